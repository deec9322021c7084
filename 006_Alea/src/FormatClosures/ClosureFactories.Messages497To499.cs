/*
 * Builds chains of curried F# function objects that each take one argument, pass it to a wrapped
 * inner function, and wrap the function that comes back in the next class of the chain. The
 * PrintfFormatBinder classes are the entry points. Each takes a tuple of a string and a
 * PrintfFormat, passes both to Messages.MessageCatalog.ApplyFormat, and wraps the curried function
 * it returns. Each later application consumes one argument, in the order the format's tuple type
 * lists them, until a string-to-string wrapper returns the final string. Every constructor here
 * calls RuntimeSupport.RuntimeInitializer.EnsureInitialized before storing anything, and the inner
 * function is the only field any wrapper here holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
  internal static partial class ClosureFactories
  {
    internal partial class IntFuncRelay : FSharpFunc<int, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Applies the int to Inner, then wraps the string-to-string remainder in StringFuncRelay2.
      /// This makes the last step of the chain that PrintfFormatBinder3 starts go through a wrapper
      /// as well.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(int a)
      {
        FSharpFunc<string, string> b = Inner.Invoke(a);
        return new StringFuncRelay2(b);
      }
    }

    
    /// <summary>
    /// First stage of the PrintfFormatBinder3 chain, which takes the leading string argument.
    /// Because the class is marked Serializable, serializing it also serializes the inner function
    /// it holds.
    /// </summary>
    [Serializable]
    internal class StringPartialIntFunc : FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>
    {
      /// <summary>
      /// Curried function produced by ApplyFormat, hidden from debugger variable views. The
      /// constructor stores it as given with no null check, so a null value only fails, as a
      /// NullReferenceException, when Invoke first runs.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> StringIntFuncInner;

      /// <summary>
      /// The initializer runs before the field is set, as in every constructor in this file.
      /// NoInlining keeps this constructor, and each attributed method here, as its own stack
      /// frame.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringPartialIntFunc(FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> clo1)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        StringIntFuncInner = clo1;
      }
    
      /// <summary>
      /// Applies the string argument, then wraps the int-accepting remainder in IntFuncRelay so
      /// that the next argument also goes through a wrapper.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(string a)
      {
        FSharpFunc<int, FSharpFunc<string, string>> b = StringIntFuncInner.Invoke(a);
        return new IntFuncRelay(b);
      }
    }

    
    /// <summary>
    /// Entry point for messages whose arguments are string, int, string, as the Tuple&lt;string,
    /// int, string&gt; type argument of the PrintfFormat shows. It has no fields, so one instance
    /// can serve any number of calls.
    /// </summary>
    [Serializable]
    internal class PrintfFormatBinder3 : FSharpFunc<System.Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, System.Tuple<string, int, string>>>, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfFormatBinder3()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(System.Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, System.Tuple<string, int, string>>> tupledArg)
      {
        // Item1 is the string passed to ApplyFormat alongside the format, and Item2 is the format
        // itself.
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, System.Tuple<string, int, string>> b = tupledArg.Item2;
        // This is an implicit upcast, because in FSharp.Core the five-parameter PrintfFormat
        // derives from the four-parameter one that ApplyFormat accepts. Only the static type
        // changes, dropping the tuple type parameter, and no conversion runs.
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string> c = b;
        // ApplyFormat is instantiated with the full curried type, so its result already takes a
        // string, then an int, then a string.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>(a, c);
        return new StringPartialIntFunc(d);
      }
    }

    
    /// <summary>
    /// Last stage of the PrintfFormatBinder4 chain. It passes the final string to the inner
    /// function and returns that result unchanged.
    /// </summary>
    [Serializable]
    internal class StringWrapper2 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> StringInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringWrapper2(FSharpFunc<string, string> clo4)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        StringInner = clo4;
      }

      /// <summary>
      /// A direct pass-through with no wrapping, because the result here is a plain string rather
      /// than another function.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return StringInner.Invoke(a);
      }
    }
    
    /// <summary>
    /// Third stage of the PrintfFormatBinder4 chain, which takes the second string argument.
    /// </summary>
    [Serializable]
    internal class StringPairWrapper : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> StringPairInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringPairWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo3)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        StringPairInner = clo3;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        // Applying the string leaves a string-to-string function, which StringWrapper2 wraps for
        // the last argument.
        FSharpFunc<string, string> b = StringPairInner.Invoke(a);
        return new StringWrapper2(b);
      }
    }

    
    /// <summary>
    /// Second stage of the PrintfFormatBinder4 chain, which takes the int argument.
    /// </summary>
    [Serializable]
    internal class IntPairWrapper : FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> IntPairInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntPairWrapper(FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> clo2)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        IntPairInner = clo2;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(int a)
      {
        FSharpFunc<string, FSharpFunc<string, string>> b = IntPairInner.Invoke(a);
        return new StringPairWrapper(b);
      }
    }

    
    /// <summary>
    /// First stage of the PrintfFormatBinder4 chain, which takes the leading string of four
    /// arguments.
    /// </summary>
    [Serializable]
    internal class StringIntPairWrapper : FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> StringIntPairInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringIntPairWrapper(FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> clo1)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        StringIntPairInner = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(string a)
      {
        FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> b = StringIntPairInner.Invoke(a);
        return new IntPairWrapper(b);
      }
    }
    
    /// <summary>
    /// Has the same input and output types as PrintfFormatBinder5. The two differ only in which
    /// wrapper chain they build. Trace: Invoke(("k", fmt)) gives f. Then f.Invoke("x") gives an
    /// IntPairWrapper, .Invoke(3) gives a StringPairWrapper, .Invoke("y") gives a StringWrapper2,
    /// and .Invoke("z") gives the final string.
    /// </summary>
    [Serializable]
    internal class PrintfFormatBinder4 : FSharpFunc<System.Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, System.Tuple<string, int, string, string>>>, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfFormatBinder4()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> Invoke(System.Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, System.Tuple<string, int, string, string>>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, System.Tuple<string, int, string, string>> b = tupledArg.Item2;
        // This is the same upcast as in PrintfFormatBinder3. It drops the Tuple<string, int,
        // string, string> type parameter, which ApplyFormat does not take.
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> c = b;
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>(a, c);
        // Only the outer wrapper is created now. Each later wrapper in the chain is created lazily
        // when its preceding argument is applied.
        return new StringIntPairWrapper(d);
      }
    }

    
    /// <summary>
    /// Last stage of the PrintfFormatBinder5 chain. It returns the inner function's string result
    /// unchanged.
    /// </summary>
    [Serializable]
    internal class ChainedStringWrapper : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> ChainedStringInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ChainedStringWrapper(FSharpFunc<string, string> clo4)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        ChainedStringInner = clo4;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return ChainedStringInner.Invoke(a);
      }
    }
    
    /// <summary>
    /// Third stage of the PrintfFormatBinder5 chain, which takes the second string and wraps the
    /// rest in ChainedStringWrapper.
    /// </summary>
    [Serializable]
    internal class StringChainPairWrapper : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> StringChainPairInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringChainPairWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo3)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        StringChainPairInner = clo3;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        FSharpFunc<string, string> b = StringChainPairInner.Invoke(a);
        return new ChainedStringWrapper(b);
      }
    }

    
    /// <summary>
    /// Second stage of the PrintfFormatBinder5 chain, which takes the int and wraps the rest in
    /// StringChainPairWrapper.
    /// </summary>
    [Serializable]
    internal class IntChainPairWrapper : FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> IntChainPairInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntChainPairWrapper(FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> clo2)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        IntChainPairInner = clo2;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(int a)
      {
        FSharpFunc<string, FSharpFunc<string, string>> b = IntChainPairInner.Invoke(a);
        return new StringChainPairWrapper(b);
      }
    }
    
    /// <summary>
    /// First stage of the PrintfFormatBinder5 chain. It has the same type as StringIntPairWrapper
    /// but leads into the Chain classes instead.
    /// </summary>
    [Serializable]
    internal class StringIntChainWrapper : FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> StringIntChainInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringIntChainWrapper(FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> clo1)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        StringIntChainInner = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(string a)
      {
        FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> b = StringIntChainInner.Invoke(a);
        return new IntChainPairWrapper(b);
      }
    }

    
    /// <summary>
    /// Builds the same string, int, string, string shaped function as PrintfFormatBinder4, but it
    /// wraps the result in StringIntChainWrapper. Callers therefore get different wrapper classes
    /// at each stage from the same kind of input.
    /// </summary>
    [Serializable]
    internal class PrintfFormatBinder5 : FSharpFunc<System.Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, System.Tuple<string, int, string, string>>>, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfFormatBinder5()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> Invoke(System.Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, System.Tuple<string, int, string, string>>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, System.Tuple<string, int, string, string>> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string> c = b;
        // Generic instantiation matches the curried result type exactly. A format whose
        // placeholders do not match this type is rejected by the F# type checker when it is built,
        // not here.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>(a, c);
        return new StringIntChainWrapper(d);
      }
    }

    
    /// <summary>
    /// Final stage after IntStringWrapper. It passes the string through and returns the inner
    /// result as is.
    /// </summary>
    [Serializable]
    internal class EchoStringWrapper : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> EchoInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal EchoStringWrapper(FSharpFunc<string, string> clo5)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        EchoInner = clo5;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return EchoInner.Invoke(a);
      }
    }
    
    /// <summary>
    /// Takes an int and wraps the remaining string-to-string function in EchoStringWrapper.
    /// </summary>
    [Serializable]
    internal class IntStringWrapper : FSharpFunc<int, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<string, string>> IntStringInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntStringWrapper(FSharpFunc<int, FSharpFunc<string, string>> clo4)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        IntStringInner = clo4;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(int a)
      {
        FSharpFunc<string, string> b = IntStringInner.Invoke(a);
        return new EchoStringWrapper(b);
      }
    }
    
    /// <summary>
    /// Takes an int and wraps the rest in IntStringWrapper. Applying int, int, string in turn
    /// therefore ends with a string returned through EchoStringWrapper.
    /// </summary>
    [Serializable]
    internal class IntIntStringWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> IntIntStringInner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntIntStringWrapper(FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>> clo3)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        IntIntStringInner = clo3;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(int a)
      {
        FSharpFunc<int, FSharpFunc<string, string>> b = IntIntStringInner.Invoke(a);
        return new IntStringWrapper(b);
      }
    }

    
    [Serializable]
    internal partial class IntIntIntStringWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>
    {
      /// <summary>
      /// Function that takes three ints and then a string. After one int is applied, its type is
      /// exactly the one IntIntStringWrapper's constructor accepts.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> InnerFunc;

      /// <summary>
      /// Stores the given function without a null check, after the shared runtime initializer has
      /// run.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IntIntIntStringWrapper(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> clo2)
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        InnerFunc = clo2;
      }
    }
  }
}
