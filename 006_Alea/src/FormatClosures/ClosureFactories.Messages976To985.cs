/*
 * Turns a message key plus an F# printf format into a curried string function, and wraps each
 * stage of that function in a small forwarding closure. Each builder takes a (string,
 * PrintfFormat) tuple and passes both parts to Messages.MessageCatalog.ApplyFormat. It then wraps
 * the function that comes back in a wrapper of the matching arity. The curried wrappers hand out a
 * new wrapper for the next stage each time an argument is applied, down to a one-argument wrapper
 * whose call yields the final string. Every constructor here calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized before storing anything, and wrappers share
 * no state beyond the closure each one holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Linq.Expressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace FormatClosures
{
  internal static partial class ClosureFactories
  {
    internal partial class CurriedFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      /// <summary>
      /// NoInlining keeps this method as its own frame in stack traces. The same attribute is on
      /// every constructor and Invoke in this file.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
      {
        // A null tupledArg throws NullReferenceException here, before ApplyFormat is reached. The
        // first tuple item is the key handed to ApplyFormat.
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> item2 = tupledArg.Item2;
        // This is an implicit upcast, since the five-parameter PrintfFormat derives from the
        // four-parameter one that ApplyFormat accepts. It drops only the Tuple<string, string,
        // string> type argument.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> fsf = item2;
        // The type argument is the format's first type parameter, so fn takes three strings one at
        // a time and then returns a string, as in fn.Invoke("a").Invoke("b").Invoke("c").
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> fn = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, fsf);
        // Unlike PrintfCurried3BuilderWithFormat, which takes the same tuple type, this wraps fn
        // in CurriedDoubleFuncWrapper. fn is not null-checked, so a null result only fails when
        // the wrapper is first invoked.
        return new ClosureFactories.CurriedDoubleFuncWrapper(fn);
      }
    }

    /// <summary>
    /// Innermost stage of the three-argument chain; CurriedFuncWrapper2.Invoke creates it after the
    /// second string is applied. Binary serialization of this wrapper also needs WrappedFunc to be
    /// serializable, because the field is serialized with it.
    /// </summary>
    [Serializable]
    internal class StringFuncWrapper5 : FSharpFunc<string, string>
    {
      /// <summary>
      /// Hidden from debugger variable windows. It stays public and writable, so code that replaces
      /// it after construction changes what Invoke forwards to.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringFuncWrapper5(FSharpFunc<string, string> clo3) : base()
      {
        // The initializer runs before the field is assigned, so a throwing initializer leaves no
        // wrapper behind.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedFunc = clo3;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Passes the third string straight through. The string returned is whatever the last stage
        // of the ApplyFormat result produces, and a null WrappedFunc throws NullReferenceException
        // here.
        return this.WrappedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Middle stage of the three-argument chain. It holds the function left after the first string
    /// is applied and is built by CurriedFuncWrapper3.Invoke.
    /// </summary>
    [Serializable]
    internal class CurriedFuncWrapper2 : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> WrappedCurried2;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CurriedFuncWrapper2(FSharpFunc<string, FSharpFunc<string, string>> clo2) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedCurried2 = clo2;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        // Every call allocates a new StringFuncWrapper5, and nothing is cached. Applying the same
        // string twice gives two distinct wrappers around the stages this returns.
        FSharpFunc<string, string> fn = this.WrappedCurried2.Invoke(a);
        return new ClosureFactories.StringFuncWrapper5(fn);
      }
    }

    /// <summary>
    /// Outermost stage of the three-argument chain, built by PrintfCurried3BuilderWithFormat around
    /// the ApplyFormat result.
    /// </summary>
    [Serializable]
    internal class CurriedFuncWrapper3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> WrappedCurried3;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CurriedFuncWrapper3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedCurried3 = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
      {
        // For example, calling Invoke("a") on this wrapper returns CurriedFuncWrapper2 around
        // stage("a"). Invoke("b") on that returns StringFuncWrapper5 around stage("a")("b"), and
        // Invoke("c") returns the string itself, so three wrapper layers match the three curried
        // arguments.
        FSharpFunc<string, FSharpFunc<string, string>> fn = this.WrappedCurried3.Invoke(a);
        return new ClosureFactories.CurriedFuncWrapper2(fn);
      }
    }

    /// <summary>
    /// Takes a key and a three-argument format and returns the curried function wrapped layer by
    /// layer in CurriedFuncWrapper3, CurriedFuncWrapper2 and StringFuncWrapper5. The constructor
    /// stores no state, so one instance can build any number of functions.
    /// </summary>
    [Serializable]
    internal class PrintfCurried3BuilderWithFormat : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfCurried3BuilderWithFormat() : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
      {
        string item = tupledArg.Item1;
        // Item2's fifth type argument, Tuple<string, string, string>, matches the three curried
        // string arguments of the format's function type.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> item2 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> fsf = item2;
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> fn = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, fsf);
        // Only the outer layer is created here. The inner wrappers appear lazily as each argument
        // is applied.
        return new ClosureFactories.CurriedFuncWrapper3(fn);
      }
    }

    /// <summary>
    /// Innermost stage of the two-argument chain, created by CurriedPartialWrapper.Invoke once the
    /// first string has been applied.
    /// </summary>
    [Serializable]
    internal class FormatStringWrapper2 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FormatStringWrapper2(FSharpFunc<string, string> clo2) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedFunc = clo2;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Forwards the second string unchanged and returns the finished string from the
        // ApplyFormat result.
        return this.WrappedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Outer stage of the two-argument chain, built by PrintfCurried2Builder around the ApplyFormat
    /// result.
    /// </summary>
    [Serializable]
    internal class CurriedPartialWrapper : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> WrappedCurried2;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CurriedPartialWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedCurried2 = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        // For example, with f from PrintfCurried2Builder, f.Invoke("x") returns
        // FormatStringWrapper2 around stage("x"), and its Invoke("y") returns the final string. A
        // new inner wrapper is made on every call.
        FSharpFunc<string, string> fn = this.WrappedCurried2.Invoke(a);
        return new ClosureFactories.FormatStringWrapper2(fn);
      }
    }

    /// <summary>
    /// Two-argument counterpart of PrintfCurried3BuilderWithFormat, with the same steps but one
    /// curried level fewer.
    /// </summary>
    [Serializable]
    internal class PrintfCurried2Builder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfCurried2Builder() : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
        // Upcast as in the other builders; the Tuple<string, string> type argument matches the two
        // curried arguments.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> fsf = item2;
        FSharpFunc<string, FSharpFunc<string, string>> fn = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(item, fsf);
        // The result is a two-level chain, CurriedPartialWrapper then FormatStringWrapper2, and
        // each level forwards to the matching stage of fn.
        return new ClosureFactories.CurriedPartialWrapper(fn);
      }
    }

    /// <summary>
    /// Single-stage wrapper produced by PrintfStringBuilderOne. One Invoke forwards directly to the
    /// ApplyFormat result, with no further wrapping.
    /// </summary>
    [Serializable]
    internal class StringFormatWrapper : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringFormatWrapper(FSharpFunc<string, string> clo1) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.WrappedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Builds a one-argument string function from a key and a format whose fifth type argument is
    /// plain string. There is no currying, so the returned wrapper is the whole chain.
    /// </summary>
    [Serializable]
    internal class PrintfStringBuilderOne : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfStringBuilderOne() : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> fsf = item2;
        // Applying fn once yields the string, so the only extra cost per call is one forwarding
        // Invoke through the wrapper.
        FSharpFunc<string, string> fn = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, fsf);
        return new ClosureFactories.StringFormatWrapper(fn);
      }
    }

    /// <summary>
    /// One-argument forwarding wrapper created only by PrintfStringBuilderTwo.
    /// </summary>
    [Serializable]
    internal class StringTransformWrapper4 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringTransformWrapper4(FSharpFunc<string, string> clo1) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.WrappedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Same steps and types as PrintfStringBuilderOne; only the wrapper class it returns differs.
    /// </summary>
    [Serializable]
    internal class PrintfStringBuilderTwo : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfStringBuilderTwo() : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> fsf = item2;
        FSharpFunc<string, string> fn = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, fsf);
        // Returns StringTransformWrapper4, so callers get a different runtime type than from
        // PrintfStringBuilderOne for the same input.
        return new ClosureFactories.StringTransformWrapper4(fn);
      }
    }

    /// <summary>
    /// One-argument forwarding wrapper created only by PrintfStringBuilderThree.
    /// </summary>
    [Serializable]
    internal class StringChainWrapper2 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringChainWrapper2(FSharpFunc<string, string> clo1) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.WrappedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Same steps and types as PrintfStringBuilderOne, returning StringChainWrapper2.
    /// </summary>
    [Serializable]
    internal class PrintfStringBuilderThree : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfStringBuilderThree() : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> fsf = item2;
        FSharpFunc<string, string> fn = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, fsf);
        return new ClosureFactories.StringChainWrapper2(fn);
      }
    }

    /// <summary>
    /// One-argument forwarding wrapper created only by PrintfStringBuilderFour.
    /// </summary>
    [Serializable]
    internal class StringPipeWrapper : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringPipeWrapper(FSharpFunc<string, string> clo1) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.WrappedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Same steps and types as PrintfStringBuilderOne, returning StringPipeWrapper.
    /// </summary>
    [Serializable]
    internal class PrintfStringBuilderFour : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfStringBuilderFour() : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> fsf = item2;
        FSharpFunc<string, string> fn = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, fsf);
        return new ClosureFactories.StringPipeWrapper(fn);
      }
    }

    /// <summary>
    /// One-argument forwarding wrapper created only by PrintfStringBuilderFive.
    /// </summary>
    [Serializable]
    internal class StringSplitWrapper : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringSplitWrapper(FSharpFunc<string, string> clo1) : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.WrappedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Same steps and types as PrintfStringBuilderOne, returning StringSplitWrapper.
    /// </summary>
    [Serializable]
    internal class PrintfStringBuilderFive : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfStringBuilderFive() : base()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string item = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> fsf = item2;
        FSharpFunc<string, string> fn = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, fsf);
        // As with the other builders, a null tupledArg fails on Item1, and a null fn is stored as
        // is and fails only when the wrapper is invoked.
        return new ClosureFactories.StringSplitWrapper(fn);
      }
    }

    [Serializable]
    internal partial class StringLookupWrapper : FSharpFunc<string, string>
    {
      /// <summary>
      /// Holds the one-argument string function this wrapper carries. Like the other wrappers'
      /// fields, it is public and hidden from the debugger.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      /// <summary>
      /// Assigns the field with no null check, after the runtime initializer has run.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringLookupWrapper(FSharpFunc<string, string> clo2) : base()
      {
        // The initializer call comes first here too, so construction order matches every other
        // wrapper in this file.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        this.WrappedFunc = clo2;
      }
    }
  }
}
