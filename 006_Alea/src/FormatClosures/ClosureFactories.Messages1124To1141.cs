/*
 * Builds message-formatting functions from a string paired with an F# printf format. Each
 * factory's Invoke splits its tuple, passes the string and the format to
 * Messages.MessageCatalog.ApplyFormat, and wraps the returned function in a small closure object
 * whose Invoke forwards to it. There are two shapes: formats that take two curried strings, where
 * the outer wrapper wraps each partial result in a one-argument forwarder, and formats that take
 * one string. Every constructor declared here calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized before it stores anything. Wrappers share no
 * state; each one holds only the closure in its public Inner field.
 */
using System;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
  internal static partial class ClosureFactories
  {
    internal partial class PrintfBinaryLiftFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      /// <summary>
      /// Invoke splits the tuple, lets ApplyFormat build the two-argument function, and returns it
      /// inside a CurriedStringPartialB. A new object is built on every call, so two calls with
      /// equal arguments give distinct results.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
      {
        // Item1 goes to ApplyFormat unchanged. Nothing here checks it for null or empty, so
        // ApplyFormat alone decides what such input produces.
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> b = tupledArg.Item2;
        // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter one. This
        // assignment is therefore a reference upcast that drops the tuple type from the static
        // type, and it creates no new format object.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> c = b;
        // The type argument matches the format's first type parameter, so ApplyFormat returns a
        // function taking two strings one at a time, as the format describes.
        FSharpFunc<string, FSharpFunc<string, string>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(a, c);
        return new CurriedStringPartialB(d);
      }
    }

    /// <summary>
    /// Single-argument stage used by CurriedStringFuncAdapter. It exists so the second string of a
    /// curried call also passes through a wrapper of this file rather than straight to
    /// ApplyFormat's function.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncAdapter3 : FSharpFunc<string, string>
    {
      /// <summary>
      /// The field is hidden from debugger views. It is public and writable, so assigning a new
      /// closure after construction changes what every later Invoke returns.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override string Invoke(string a)
      {
        // Pure forwarding: the result is exactly Inner's result for a. If Inner is null, this line
        // throws NullReferenceException, because the constructor does not check it.
        return Inner.Invoke(a);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal StringFuncAdapter3(FSharpFunc<string, string> clo2)
      {
        // Runtime initialization runs before the captured closure is stored. Any exception from it
        // leaves the object unconstructed.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo2;
      }
    }

    /// <summary>
    /// Outer stage of a curried two-string function produced by PrintfBinaryCurriedFactory. Invoke
    /// takes the first string, and the StringFuncAdapter3 it returns takes the second.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedStringFuncAdapter : FSharpFunc<string, FSharpFunc<string, string>>
    {
      /// <summary>
      /// Holds the function that ApplyFormat returned. Serialization of this wrapper carries this
      /// closure along with it.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        // Worked trace: Invoke("x") calls Inner.Invoke("x") to get a one-argument function g. A
        // later call of the returned adapter with "y" yields g("y"), which is Inner("x")("y").
        FSharpFunc<string, string> inner_1 = this.Inner.Invoke(a);
        // Each call wraps a new StringFuncAdapter3, so partial applications with the same first
        // string are separate objects that share nothing.
        return new StringFuncAdapter3(inner_1);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal CurriedStringFuncAdapter(FSharpFunc<string, FSharpFunc<string, string>> clo1)
      {
        // Initialization comes before the assignment, matching every other constructor here.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo1;
      }
    }

    /// <summary>
    /// Factory whose Invoke turns (string, two-string format) into a CurriedStringFuncAdapter. The
    /// Invoke path reads only its argument, so one instance can be reused for many formats.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfBinaryCurriedFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
      {
        // The string half of the tuple is passed through as ApplyFormat's first argument, with no
        // validation here.
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> b = tupledArg.Item2;
        // This is a reference upcast to the base PrintfFormat type that ApplyFormat accepts. The
        // object is the same one that Item2 holds.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> c = b;
        // ApplyFormat is asked for a curried function of two strings. Any failure it raises
        // propagates out of this Invoke before any wrapper is created.
        FSharpFunc<string, FSharpFunc<string, string>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(a, c);
        // Wrapping means the first argument later goes through CurriedStringFuncAdapter.Invoke,
        // and the second goes through a StringFuncAdapter3.
        return new CurriedStringFuncAdapter(d);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal PrintfBinaryCurriedFactory()
      {
        // The factory has no fields, so initialization is the whole constructor.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    }

    /// <summary>
    /// Second-stage forwarder for CurriedStringFuncForwarder. Its behavior is identical to
    /// StringFuncAdapter3, but it is a distinct type.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncForwarder3 : FSharpFunc<string, string>
    {
      /// <summary>
      /// Set once by the constructor but publicly writable. Replacing it redirects all later calls.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override string Invoke(string a)
      {
        // Returns Inner's output unchanged. No formatting or null handling happens in the wrapper
        // itself.
        return Inner.Invoke(a);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal StringFuncForwarder3(FSharpFunc<string, string> clo2)
      {
        // This keeps the same constructor order as the other wrappers: initialize first, then
        // capture.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo2;
      }
    }

    /// <summary>
    /// Curried outer stage created by PrintfCurriedStringFactory. Calling it with the first string
    /// yields a StringFuncForwarder3 for the second.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedStringFuncForwarder : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, string> Invoke(string a)
      {
        // Example: with Inner built from a two-string format, Invoke("a") gives the function still
        // waiting for the second string. That function is then wrapped below.
        FSharpFunc<string, string> inner_1 = this.Inner.Invoke(a);
        // A new forwarder is allocated per first argument. The returned object holds only that
        // partial function.
        return new StringFuncForwarder3(inner_1);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal CurriedStringFuncForwarder(FSharpFunc<string, FSharpFunc<string, string>> clo1)
      {
        // Initialization must happen before Inner is assigned, matching the other wrappers.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo1;
      }
    }

    /// <summary>
    /// Same input shape as PrintfBinaryCurriedFactory, but this factory wraps the result in
    /// CurriedStringFuncForwarder instead.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfCurriedStringFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
      {
        // Item1 is forwarded to ApplyFormat as is.
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> b = tupledArg.Item2;
        // This upcast loses nothing at runtime. The fifth type parameter is not part of the base
        // type that ApplyFormat takes.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> c = b;
        // The result is the two-step curried function for this format.
        FSharpFunc<string, FSharpFunc<string, string>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(a, c);
        // The wrapper makes every later application pass through
        // CurriedStringFuncForwarder.Invoke.
        return new CurriedStringFuncForwarder(d);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal PrintfCurriedStringFactory()
      {
        // No fields to set, so only runtime initialization runs.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    }

    /// <summary>
    /// One-argument forwarder paired with PrintfStringFactory6. Its Invoke returns whatever the
    /// formatted function produces for the single string.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncRelay9 : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override string Invoke(string a)
      {
        // Direct delegation. A null Inner would throw here on first use.
        return Inner.Invoke(a);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal StringFuncRelay9(FSharpFunc<string, string> clo1)
      {
        // Initializes the runtime, then captures the function ApplyFormat built.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo1;
      }
    }

    /// <summary>
    /// Single-string counterpart of the curried factories. The format's first type parameter is
    /// FSharpFunc&lt;string,string&gt; and its fifth is string, not a tuple.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfStringFactory6 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        // The string part of the pair is handed to ApplyFormat unchanged.
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        // Same base-type upcast as in the curried factories, applied here to the single-argument
        // format.
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        // Requesting FSharpFunc<string,string> gives a function that completes the message from
        // one string.
        FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        // The format function is wrapped in StringFuncRelay9. Calling the result with "s" returns
        // d.Invoke("s").
        return new StringFuncRelay9(d);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal PrintfStringFactory6()
      {
        // This factory is stateless, so the constructor only initializes.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    }

    /// <summary>
    /// Single-argument forwarder built by PrintfStringBridgeFactory. It behaves the same as
    /// StringFuncRelay9.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncBridge : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override string Invoke(string a)
      {
        // The output is exactly Inner's output for a.
        return Inner.Invoke(a);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal StringFuncBridge(FSharpFunc<string, string> clo1)
      {
        // The runtime initializer runs before Inner is set.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo1;
      }
    }

    /// <summary>
    /// Same pipeline as PrintfStringFactory6. Only the wrapper type returned differs.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfStringBridgeFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        // This conversion is an upcast to the base format type; the object is not copied.
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        // Exceptions from ApplyFormat surface directly from this Invoke.
        FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        // Each call returns a new StringFuncBridge around a new formatted function.
        return new StringFuncBridge(d);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal PrintfStringBridgeFactory()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    }

    /// <summary>
    /// Forwarding wrapper returned by PrintfStringCarrierFactory.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncCarrier5 : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override string Invoke(string a)
      {
        // No transformation is applied to the string Inner returns.
        return Inner.Invoke(a);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal StringFuncCarrier5(FSharpFunc<string, string> clo1)
      {
        // Initialization precedes capture of the closure.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo1;
      }
    }

    /// <summary>
    /// Single-string factory producing StringFuncCarrier5 wrappers.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfStringCarrierFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        // The type argument fixes the result as a one-string function.
        FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        // Wrapping keeps the ApplyFormat result reachable only through the carrier's Inner field.
        return new StringFuncCarrier5(d);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal PrintfStringCarrierFactory()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    }

    /// <summary>
    /// Forwarder for functions from PrintfStringHolderFactory. Its Invoke is identical to the other
    /// single-argument wrappers.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncHolder10 : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override string Invoke(string a)
      {
        // Delegates directly. Replacing Inner changes the result of the next call.
        return Inner.Invoke(a);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal StringFuncHolder10(FSharpFunc<string, string> clo1)
      {
        // The constructor stores the closure only after initialization.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo1;
      }
    }

    /// <summary>
    /// Single-string factory producing StringFuncHolder10 wrappers.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfStringHolderFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        // This upcast to the four-parameter base format is what ApplyFormat accepts.
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        // A new holder is created on every Invoke.
        return new StringFuncHolder10(d);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal PrintfStringHolderFactory()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    }

    /// <summary>
    /// Forwarding wrapper produced by PrintfStringWrapperFactory.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncWrapperCore : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override string Invoke(string a)
      {
        // Returns Inner's result for a without change.
        return Inner.Invoke(a);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal StringFuncWrapperCore(FSharpFunc<string, string> clo1)
      {
        // Same order as every constructor here: initialize, then assign.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo1;
      }
    }

    /// <summary>
    /// Single-string factory returning StringFuncWrapperCore.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfStringWrapperFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        // ApplyFormat turns the string and the format into a one-argument function.
        FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        // The returned wrapper forwards each call straight to d.
        return new StringFuncWrapperCore(d);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal PrintfStringWrapperFactory()
      {
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    }

    /// <summary>
    /// Forwarder returned by PrintfStringCapsuleFactory.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncCapsule : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override string Invoke(string a)
      {
        // Pure delegation to the captured function.
        return Inner.Invoke(a);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal StringFuncCapsule(FSharpFunc<string, string> clo1)
      {
        // The initializer runs before the function is captured.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        Inner = clo1;
      }
    }

    /// <summary>
    /// The last single-string factory here. It wraps its ApplyFormat result in StringFuncCapsule.
    /// </summary>
    [global::System.Serializable]
    internal class PrintfStringCapsuleFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
    {
      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
      {
        string a = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
        // The result is a one-string function built from the given format.
        FSharpFunc<string, string> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
        // Each Invoke creates a new capsule holding only d.
        return new StringFuncCapsule(d);
      }

      [global::System.Runtime.CompilerServices.MethodImpl((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
      internal PrintfStringCapsuleFactory()
      {
        // This factory is stateless, so the constructor just initializes.
        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
      }
    }

    [global::System.Serializable]
    internal partial class StringFuncAdapter10 : FSharpFunc<string, string>
    {
      /// <summary>
      /// This field is hidden from debugger displays and is publicly writable, like the Inner
      /// fields of the other wrappers.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute((global::System.Diagnostics.DebuggerBrowsableState.Never))]
      public FSharpFunc<string, string> Inner;
    }
  }
}
