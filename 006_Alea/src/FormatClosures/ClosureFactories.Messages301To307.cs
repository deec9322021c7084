/*
 * Turns a pair of a string and an F# format into a curried string function, then keeps each
 * partial result wrapped as arguments are applied one at a time. Each Printf…Adapter upcasts the
 * format in its tuple to the four-parameter PrintfFormat base. It passes that format and the
 * tuple's string to MessageCatalog.ApplyFormat and wraps the returned function in a closure of the
 * same arity. Invoking a two- or three-argument closure returns another wrapper that holds the
 * partly applied remainder, until the last wrapper forwards the final argument and returns the
 * string. The wrappers share no state; each holds only the function it was constructed with.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Messages;
using Unit = Microsoft.FSharp.Core.Unit;

namespace FormatClosures
{
  internal static partial class ClosureFactories
  {
    internal partial class CurriedStringClosure2 : FSharpFunc<string, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Hidden from debugger variable windows; holds the two-argument function that this closure
      /// applies one argument at a time.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedFunc;

      /// <summary>
      /// NoInlining, used on every constructor and Invoke here, stops the JIT from inlining these
      /// small methods into their callers, so each one stays a separate frame in stack traces.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CurriedStringClosure2(FSharpFunc<string, FSharpFunc<string, string>> clo1)
      {
        // The function is stored as given with no null check, so a null only fails, with a
        // NullReferenceException, when Invoke runs.
        this.InnerCurriedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        // Applying the first argument yields a function still waiting for the second; StringFuncPassthrough
        // wraps that remainder, so the finished text comes only on the second call.
        FSharpFunc<string, string> b = this.InnerCurriedFunc.Invoke(a);
        return new ClosureFactories.StringFuncPassthrough(b);
      }
    }

    /// <summary>
    /// Adapter for two-argument formats; it has no fields, so one instance can serve any number of
    /// calls because Invoke reads only its tuple.
    /// </summary>
    [Serializable]
    internal class PrintfTwoArgAdapter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfTwoArgAdapter()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
      {
        // Item1 is handed to ApplyFormat unchanged and is not inspected here.
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> b = tupledArg.Item2;
        // In FSharp.Core the five-parameter format type derives from the four-parameter
        // PrintfFormat, so this assignment is an upcast that drops the tuple type parameter to fit
        // ApplyFormat's parameter.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> c = b;
        // The type argument fixes the shape of function ApplyFormat must return: here string to
        // string to string.
        FSharpFunc<string, FSharpFunc<string, string>> d = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(a, c);
        // Because the result is wrapped, applying the first argument returns another wrapper
        // rather than a bare F# function; adapter.Invoke(tuple).Invoke("x").Invoke("y") gives the
        // string after two argument calls.
        return new ClosureFactories.CurriedStringClosure2(d);
      }
    }

    /// <summary>
    /// Last link of the chain built by PrintfTripleAdapter: it receives the function left after two
    /// arguments and returns the finished string.
    /// </summary>
    [Serializable]
    internal class StringFuncWrapper6 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> InnerStringFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal StringFuncWrapper6(FSharpFunc<string, string> clo3)
      {
        this.InnerStringFunc = clo3;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Pure forwarding: the string comes entirely from the stored function, and any exception
        // that function throws passes through unchanged.
        return this.InnerStringFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Middle link of the PrintfTripleAdapter chain; it holds the function left after the first
    /// argument.
    /// </summary>
    [Serializable]
    internal class PartialStringClosure : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> InnerPartialFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PartialStringClosure(FSharpFunc<string, FSharpFunc<string, string>> clo2)
      {
        this.InnerPartialFunc = clo2;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        // Applies the second argument and wraps the remainder in StringFuncWrapper6, so exactly
        // one more Invoke yields the string.
        return new ClosureFactories.StringFuncWrapper6(this.InnerPartialFunc.Invoke(a));
      }
    }

    /// <summary>
    /// First link of the PrintfTripleAdapter chain; it holds the full three-argument function that
    /// ApplyFormat returned.
    /// </summary>
    [Serializable]
    internal class TripleCurriedClosure : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerTripleFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal TripleCurriedClosure(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
      {
        this.InnerTripleFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
      {
        FSharpFunc<string, FSharpFunc<string, string>> b = this.InnerTripleFunc.Invoke(a);
        // Every step allocates a new object: arguments "x", "y" and "z" pass through
        // TripleCurriedClosure, PartialStringClosure and StringFuncWrapper6, three objects in all,
        // before the string comes back.
        return new ClosureFactories.PartialStringClosure(b);
      }
    }

    /// <summary>
    /// Takes the same tuple type and makes the same ApplyFormat call as PrintfTripleCurriedAdapter;
    /// the two differ only in which wrapper chain holds the result.
    /// </summary>
    [Serializable]
    internal class PrintfTripleAdapter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfTripleAdapter()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> b = tupledArg.Item2;
        // Same upcast as in the two-argument adapter; the dropped tuple parameter here is a
        // three-string tuple.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> c = b;
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> d = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(a, c);
        // Callers must supply all three arguments in separate Invoke calls; no string is produced
        // until the third.
        return new ClosureFactories.TripleCurriedClosure(d);
      }
    }

    /// <summary>
    /// Last link of the PrintfTripleCurriedAdapter chain; it turns the final argument into the
    /// string.
    /// </summary>
    [Serializable]
    internal class PartialForwardingFunc : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> ForwardedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PartialForwardingFunc(FSharpFunc<string, string> clo3)
      {
        this.ForwardedFunc = clo3;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // Forwards the third argument; nothing is cached, so each call runs the stored function
        // again.
        return this.ForwardedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Middle link of the PrintfTripleCurriedAdapter chain; it holds the function left after the
    /// first argument.
    /// </summary>
    [Serializable]
    internal class CurriedStringPartial : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> InnerPartialCurried;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CurriedStringPartial(FSharpFunc<string, FSharpFunc<string, string>> clo2)
      {
        this.InnerPartialCurried = clo2;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        // The second argument goes in here, and the PartialForwardingFunc it returns waits for the
        // third.
        return new ClosureFactories.PartialForwardingFunc(this.InnerPartialCurried.Invoke(a));
      }
    }

    /// <summary>
    /// First link of the PrintfTripleCurriedAdapter chain; it holds the full three-argument
    /// function.
    /// </summary>
    [Serializable]
    internal class CurriedTripleWrapper3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerCurriedTriple;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CurriedTripleWrapper3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
      {
        this.InnerCurriedTriple = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
      {
        FSharpFunc<string, FSharpFunc<string, string>> b = this.InnerCurriedTriple.Invoke(a);
        // Chain order is CurriedTripleWrapper3, then CurriedStringPartial, then
        // PartialForwardingFunc, one new object per applied argument.
        return new ClosureFactories.CurriedStringPartial(b);
      }
    }

    /// <summary>
    /// Three-argument adapter whose chain begins with CurriedTripleWrapper3; its steps otherwise
    /// match PrintfTripleAdapter.
    /// </summary>
    [Serializable]
    internal class PrintfTripleCurriedAdapter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfTripleCurriedAdapter()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> c = b;
        // ApplyFormat is asked for a three-level curried function, which matches the wrapper this
        // method returns.
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> d = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(a, c);
        return new ClosureFactories.CurriedTripleWrapper3(d);
      }
    }

    /// <summary>
    /// Holds the one-argument function that PrintfSingleAdapter builds; Invoke simply forwards to
    /// it.
    /// </summary>
    [Serializable]
    internal class DelegatingStringFunc2 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> DelegatedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal DelegatingStringFunc2(FSharpFunc<string, string> clo1)
      {
        this.DelegatedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.DelegatedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// PrintfSingleAdapter, PrintfFormatStringAdapter, PrintfWrappedAdapter and
    /// PrintfForwardingAdapter share one tuple type and run identical steps; only the wrapper class
    /// they return differs.
    /// </summary>
    [Serializable]
    internal class PrintfSingleAdapter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfSingleAdapter()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        // The dropped tuple parameter is plain string here, since a one-argument format takes a
        // single string.
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        // With one argument left, ApplyFormat's result already takes the last value, so a single
        // wrapper suffices and one Invoke gives the string.
        FSharpFunc<string, string> d = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.DelegatingStringFunc2(d);
      }
    }

    /// <summary>
    /// Wrapper returned by PrintfFormatStringAdapter; it holds no state beyond the stored function.
    /// </summary>
    [Serializable]
    internal class ChainedStringFunc : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> ChainedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ChainedStringFunc(FSharpFunc<string, string> clo1)
      {
        this.ChainedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        // The argument is passed through untouched; any formatting happens inside the stored
        // function.
        return this.ChainedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Same steps as PrintfSingleAdapter, but the result is wrapped in ChainedStringFunc.
    /// </summary>
    [Serializable]
    internal class PrintfFormatStringAdapter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfFormatStringAdapter()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        FSharpFunc<string, string> d = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.ChainedStringFunc(d);
      }
    }

    /// <summary>
    /// Wrapper returned by PrintfWrappedAdapter; it behaves like the other one-argument forwarders.
    /// </summary>
    [Serializable]
    internal class WrappedStringFunc2 : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal WrappedStringFunc2(FSharpFunc<string, string> clo1)
      {
        this.WrappedFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.WrappedFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Same steps as PrintfSingleAdapter, but the result is wrapped in WrappedStringFunc2.
    /// </summary>
    [Serializable]
    internal class PrintfWrappedAdapter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfWrappedAdapter()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        FSharpFunc<string, string> d = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        // One Invoke on the returned wrapper yields the finished string.
        return new ClosureFactories.WrappedStringFunc2(d);
      }
    }

    /// <summary>
    /// Wrapper returned by PrintfForwardingAdapter.
    /// </summary>
    [Serializable]
    internal class ForwardedStringFunc : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> ForwardedInnerFunc;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ForwardedStringFunc(FSharpFunc<string, string> clo1)
      {
        this.ForwardedInnerFunc = clo1;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
        return this.ForwardedInnerFunc.Invoke(a);
      }
    }

    /// <summary>
    /// Same steps as PrintfSingleAdapter, but the result is wrapped in ForwardedStringFunc.
    /// </summary>
    [Serializable]
    internal class PrintfForwardingAdapter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal PrintfForwardingAdapter()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        FSharpFunc<string, string> d = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        return new ClosureFactories.ForwardedStringFunc(d);
      }
    }

    [Serializable]
    internal partial class StoredStringFunc : FSharpFunc<string, string>
    {
      /// <summary>
      /// Hidden from debugger views like the other stored functions; it is set once in the
      /// constructor and never reassigned.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> InnerFuncA;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StoredStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
      {
          InnerFuncA = clo1;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a)
      {
          // Forwards the single argument and returns the stored function's result as it stands.
          return InnerFuncA.Invoke(a);
      }
    }
  }
}
