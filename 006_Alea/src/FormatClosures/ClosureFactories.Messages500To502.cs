/*
 * Wraps curried F# format functions so that each argument applied returns a new wrapper object
 * rather than the bare partial application. Three entry points (PrintfThreeIntInvoker,
 * PrintfTwoIntInvoker and PrintfTwoIntInvokerAlt) take a tuple of a string and a PrintfFormat and
 * pass both to Messages.MessageCatalog.ApplyFormat. Each then wraps the curried function it gets
 * back. From there, each Invoke applies its stored function to one argument and passes the partial
 * result to the constructor of the next wrapper, until a final wrapper returns the string itself.
 * All the constructors shown call RuntimeSupport.RuntimeInitializer.EnsureInitialized before
 * storing their function, and no wrapper keeps any other state.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
namespace FormatClosures
{
  
  internal static partial class ClosureFactories
  {
    internal partial class IntIntIntStringWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>
    {
      /// <summary>
      /// Applies the stored function to the first int and gives the remaining int → int → string →
      /// string function to IntIntStringWrapper. The next int argument is therefore taken by that
      /// wrapper's Invoke.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(int a)
      {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> b = InnerFunc.Invoke(a);
        return new ClosureFactories.IntIntStringWrapper(b);
      }
    }
    /// <summary>
    /// Takes the leading string of the string, int, int, int, string chain; PrintfThreeIntInvoker
    /// builds it from the ApplyFormat result.
    /// </summary>
    [Serializable]
    internal class StringToIntIntIntStringFunc : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>
    {
      /// <summary>
      /// Set only by the constructor and called directly by Invoke, so it must be non-null before
      /// the first Invoke.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> InnerFunc;

      
      
      
      /// <summary>
      /// EnsureInitialized runs on every construction and before the field is assigned, so it has
      /// run before any wrapper in the chain can be invoked.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringToIntIntIntStringFunc(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> clo1)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo1;
      }

      
      /// <summary>
      /// Example: for f "a" 1 2 3 "b", this step takes "a" and returns an IntIntIntStringWrapper
      /// whose Invoke then takes 1; a new wrapper is allocated on each call.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(string a)
      {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> b = InnerFunc.Invoke(a);
        return new ClosureFactories.IntIntIntStringWrapper(b);
      }
    }
    /// <summary>
    /// Entry point for formats whose printer takes a string, three ints and a string. It has no
    /// fields, so one instance can serve any number of calls.
    /// </summary>
    [Serializable]
    internal class PrintfThreeIntInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>>>, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>>
    {
      
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfThreeIntInvoker()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      
      /// <summary>
      /// Splits the tuple, applies the format and returns the first link of the wrapper chain; the
      /// tuple's items are read once and not kept.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>>> tupledArg)
      {
        // Item1 goes to ApplyFormat together with the format; how that string is used is decided
        // inside ApplyFormat.
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>> b = tupledArg.Item2;
        // Implicit upcast from the five-type-parameter format to its four-parameter base, the type
        // ApplyFormat takes. Only the static type changes and the same object is passed on.
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string> c = b;
        // ApplyFormat is instantiated with the full printer type, so its result has exactly the
        // type the StringToIntIntIntStringFunc constructor expects.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>>(a, c);
        return new ClosureFactories.StringToIntIntIntStringFunc(d);
      }
    }
    /// <summary>
    /// Last link of the PrintfTwoIntInvoker chain: it takes the trailing string and returns the
    /// finished text.
    /// </summary>
    [Serializable]
    internal class StringToStringWrapper2 : FSharpFunc<string, string>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> InnerFunc;
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringToStringWrapper2(FSharpFunc<string, string> clo4)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo4;
      }
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Returns the inner result unchanged; nothing further is wrapped because the result is a
        // plain string.
        return InnerFunc.Invoke(a);
      }
    }
    /// <summary>
    /// Third link of the PrintfTwoIntInvoker chain, holding the function that still needs the
    /// second int and the trailing string.
    /// </summary>
    [Serializable]
    internal class IntToStringChain : FSharpFunc<int, FSharpFunc<string, string>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<string, string>> InnerFunc;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntToStringChain(FSharpFunc<int, FSharpFunc<string, string>> clo3)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo3;
      }

      
      
      /// <summary>
      /// Takes the second int and passes the remaining string → string function to
      /// StringToStringWrapper2.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(int a)
      {
        FSharpFunc<string, string> b = InnerFunc.Invoke(a);
        return new ClosureFactories.StringToStringWrapper2(b);
      }
    }
    /// <summary>
    /// Second link of the PrintfTwoIntInvoker chain, holding the function that still needs two ints
    /// and a string.
    /// </summary>
    [Serializable]
    internal class IntIntToStringFuncWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> InnerFunc;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntIntToStringFuncWrapper(FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> clo2)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo2;
      }

      
      
      /// <summary>
      /// Takes the first int. Example: after "a", the call with 1 here returns an IntToStringChain
      /// that waits for 2.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(int a)
      {
        FSharpFunc<int, FSharpFunc<string, string>> b = InnerFunc.Invoke(a);
        return new ClosureFactories.IntToStringChain(b);
      }
    }
    /// <summary>
    /// First link of the PrintfTwoIntInvoker chain, built from the ApplyFormat result.
    /// </summary>
    [Serializable]
    internal class StringToIntIntStringFunc : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> InnerFunc;
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringToIntIntStringFunc(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> clo1)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo1;
      }
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(string a)
      {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> b = InnerFunc.Invoke(a);
        return new ClosureFactories.IntIntToStringFuncWrapper(b);
      }
    }
    /// <summary>
    /// Follows the same steps as PrintfThreeIntInvoker, for a printer taking a string, two ints and
    /// a string; its result starts the StringToIntIntStringFunc chain.
    /// </summary>
    [Serializable]
    internal class PrintfTwoIntInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>>, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>
    {
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfTwoIntInvoker()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>> tupledArg)
      {
        // Item1 and the format are both passed to ApplyFormat; the invoker keeps neither.
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>> b = tupledArg.Item2;
        // Upcast to the four-parameter PrintfFormat base that ApplyFormat accepts; the tuple type
        // argument is dropped from the static type only.
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> c = b;
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>(a, c);
        return new ClosureFactories.StringToIntIntStringFunc(d);
      }
    }
    /// <summary>
    /// Has the same shape as StringToStringWrapper2, but it ends the chain started by
    /// PrintfTwoIntInvokerAlt.
    /// </summary>
    [Serializable]
    internal class StringToStringCapture : FSharpFunc<string, string>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> InnerFunc;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringToStringCapture(FSharpFunc<string, string> clo4)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo4;
      }

      
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Returns the formatted string from the stored function as is.
        return InnerFunc.Invoke(a);
      }
    }
    /// <summary>
    /// Third link of the PrintfTwoIntInvokerAlt chain. The types match IntToStringChain, but it
    /// continues with StringToStringCapture instead.
    /// </summary>
    [Serializable]
    internal class IntStringChainAlt : FSharpFunc<int, FSharpFunc<string, string>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<string, string>> InnerFunc;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntStringChainAlt(FSharpFunc<int, FSharpFunc<string, string>> clo3)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo3;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(int a)
      {
        // Takes the second int; the remaining string step is handled by StringToStringCapture.
        FSharpFunc<string, string> b = InnerFunc.Invoke(a);
        return new ClosureFactories.StringToStringCapture(b);
      }
    }
    /// <summary>
    /// Second link of the PrintfTwoIntInvokerAlt chain.
    /// </summary>
    [Serializable]
    internal class IntIntStringChain : FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> InnerFunc;
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntIntStringChain(FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> clo2)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo2;
      }

      
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(int a)
      {
        // Takes the first int and hands the int → string → string remainder to IntStringChainAlt.
        FSharpFunc<int, FSharpFunc<string, string>> b = InnerFunc.Invoke(a);
        return new ClosureFactories.IntStringChainAlt(b);
      }
    }
    /// <summary>
    /// First link of the PrintfTwoIntInvokerAlt chain, with the same type as
    /// StringToIntIntStringFunc.
    /// </summary>
    [Serializable]
    internal class StringIntIntStringChain : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> InnerFunc;
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringIntIntStringChain(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> clo1)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo1;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(string a)
      {
        // Takes the leading string and continues with IntIntStringChain.
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> b = InnerFunc.Invoke(a);
        return new ClosureFactories.IntIntStringChain(b);
      }
    }
    /// <summary>
    /// Has the same type and steps as PrintfTwoIntInvoker. It differs only in the first wrapper it
    /// creates, so each of the two invokers leads to its own set of wrapper classes.
    /// </summary>
    [Serializable]
    internal class PrintfTwoIntInvokerAlt : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>>, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>
    {
      
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfTwoIntInvokerAlt()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> c = b;
        // The result has the same type as in PrintfTwoIntInvoker; only the wrapper chosen on the
        // next line differs.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>(a, c);
        return new ClosureFactories.StringIntIntStringChain(d);
      }
    }
    /// <summary>
    /// Final link for a string → int → string function: it takes the int and returns the text.
    /// </summary>
    [Serializable]
    internal class IntToStringWrapper2 : FSharpFunc<int, string>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> InnerFunc;
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntToStringWrapper2(FSharpFunc<int, string> clo4)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo4;
      }
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(int a)
      {
        // Returns the inner result unchanged.
        return InnerFunc.Invoke(a);
      }
    }
    /// <summary>
    /// Wraps a two-argument string → int → string function so that applying the string gives an
    /// IntToStringWrapper2.
    /// </summary>
    [Serializable]
    internal class CurriedStringIntWrapper : FSharpFunc<string, FSharpFunc<int, string>>
    {
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, string>> InnerFunc;
            
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CurriedStringIntWrapper(FSharpFunc<string, FSharpFunc<int, string>> clo3)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo3;
      }

      
      
      /// <summary>
      /// Example: f "a" 5 takes "a" here and passes the int → string remainder to
      /// IntToStringWrapper2, whose Invoke takes 5.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, string> Invoke(string a)
      {
        FSharpFunc<int, string> b = InnerFunc.Invoke(a);
        return new ClosureFactories.IntToStringWrapper2(b);
      }
    }
    [Serializable]
    internal partial class IntStringIntCurry : FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>
    {
      /// <summary>
      /// This field is named Inner, not InnerFunc as in the other wrappers. It holds an int →
      /// string → int → string function.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>> Inner;

      /// <summary>
      /// As in the other wrappers, EnsureInitialized runs before the function is stored.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntStringIntCurry(FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>> clo2)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo2;
      }
    }
  }
}
