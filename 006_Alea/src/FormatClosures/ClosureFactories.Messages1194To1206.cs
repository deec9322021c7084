/*
 * Turns message formats into curried string functions that take their arguments one call at a
 * time. Each applier class receives a tuple of a string and a PrintfFormat, and passes both to
 * MessageCatalog.ApplyFormat with the format's printer type as the generic argument. It then wraps
 * the returned function in a closure object. Each wrapper holds the function it was given; on
 * Invoke it feeds that function one string and either returns the final string or wraps the
 * shorter remaining function in the next wrapper. Formats taking three, two and one string are
 * handled, so a three-string message is finished by one applier call and three Invoke calls.
 */
namespace FormatClosures {
  using System;
  using Microsoft.FSharp.Core;
  using RuntimeSupport;
  static partial class ClosureFactories {
    /// <summary>
    /// Applier for formats whose printer takes three strings. Its result is a
    /// PartialApplyThreeArgs, so the first argument goes through that class and the remainder
    /// continues in StringFuncChain2.
    /// </summary>
    [global::System.Serializable]
    internal class FormatTripleApplier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
      /// <summary>
      /// NoInlining stops the JIT from inlining the marked method into its callers; every
      /// constructor and Invoke in this file carries it, so each keeps its own call frame.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatTripleApplier() {
        // The shared initializer is called first in every constructor in this file; in the wrapper
        // classes it runs before the captured function is stored.
        RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>> tupledArg) {
        // Item1 is passed unchanged as the first argument of ApplyFormat; nothing here checks it
        // for null or empty.
        string arg10 = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>> arg11 = tupledArg.Item2;
        // Assigning the five-parameter format to the four-parameter type is an implicit upcast,
        // because in FSharp.Core the tuple-carrying PrintfFormat derives from the four-parameter
        // one. ApplyFormat takes the latter, and no copy of the format is made.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> format61 = arg11;
        // The generic argument equals the format's printer type, a function of three strings
        // returning a string, so the returned value can be applied one string at a time.
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> arg12 = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(arg10, format61);
        // The function is wrapped rather than returned directly, so the caller receives a
        // PartialApplyThreeArgs, whose Invoke takes the first argument.
        return new ClosureFactories.PartialApplyThreeArgs(arg12);
      }
    }
    internal partial class PartialApplyThreeArgs : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
      /// <summary>
      /// Stores the three-string function in CurriedValue, which Invoke below reads. A null
      /// argument is not rejected here; it would fail only later, with NullReferenceException, when
      /// Invoke runs.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PartialApplyThreeArgs(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1) {
        RuntimeInitializer.EnsureInitialized();
        CurriedValue = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a) {
        // Applying the first string yields the function still waiting for two strings, and
        // StringFuncChain2 receives that remainder. Each call creates a new object, so this
        // instance can be invoked again with a different first argument without affecting earlier
        // results.
        FSharpFunc<string, FSharpFunc<string, string>> arg20 = this.CurriedValue.Invoke(a);
        return new ClosureFactories.StringFuncChain2(arg20);
      }
    }
    /// <summary>
    /// First wrapper in the two-string chain started by FormatCurryClosure. It takes the first
    /// string and returns a StringChainWrapper for the second.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedChainWrapper : FSharpFunc<string, FSharpFunc<string, string>> {
      /// <summary>
      /// DebuggerBrowsable Never hides the captured function from debugger variable views. The
      /// field stays public, but in this file it is set only by the constructor below.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> WrappedChain;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedChainWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1) {
        RuntimeInitializer.EnsureInitialized();
        WrappedChain = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a) {
        // Worked trace: for a two-string format, FormatCurryClosure returns this object,
        // Invoke("a") returns a StringChainWrapper, and that wrapper's Invoke("b") returns the
        // finished string.
        FSharpFunc<string, string> arg20 = this.WrappedChain.Invoke(a);
        return new ClosureFactories.StringChainWrapper(arg20);
      }
    }
    /// <summary>
    /// Last stage of the two-string chain. It holds a function of one string.
    /// </summary>
    [global::System.Serializable]
    internal class StringChainWrapper : FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedStringChain;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringChainWrapper(FSharpFunc<string, string> clo2) {
        RuntimeInitializer.EnsureInitialized();
        WrappedStringChain = clo2;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a) {
        // Forwards the final string and returns the held function's result as is, with no further
        // wrapping.
        return this.WrappedStringChain.Invoke(a);
      }
    }
    /// <summary>
    /// First stage of the three-string chain built by FormatPairApplier. It has the same shape as
    /// PartialApplyThreeArgs but hands the remainder to PartialApplyTwoArgs.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedThreeArgBinder : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> WrappedThreeArgBinder;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CurriedThreeArgBinder(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1) {
        RuntimeInitializer.EnsureInitialized();
        WrappedThreeArgBinder = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a) {
        // Worked trace with arguments x, y, z: this call takes x and returns a
        // PartialApplyTwoArgs. Its Invoke(y) returns a StringFuncAdapter7, and that object's
        // Invoke(z) returns the formatted string. The arguments must arrive in the order the
        // format expects them.
        FSharpFunc<string, FSharpFunc<string, string>> arg20 = this.WrappedThreeArgBinder.Invoke(a);
        return new ClosureFactories.PartialApplyTwoArgs(arg20);
      }
    }
    /// <summary>
    /// Middle stage of the three-string chain. It holds the function left over after the first
    /// argument has been applied.
    /// </summary>
    [global::System.Serializable]
    internal class PartialApplyTwoArgs : FSharpFunc<string, FSharpFunc<string, string>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> WrappedTwoArgs;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal PartialApplyTwoArgs(FSharpFunc<string, FSharpFunc<string, string>> clo2) {
        RuntimeInitializer.EnsureInitialized();
        WrappedTwoArgs = clo2;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(string a) {
        // Each Invoke builds a fresh StringFuncAdapter7, so one middle stage can be reused with
        // different second arguments without the results sharing state.
        FSharpFunc<string, string> arg20 = this.WrappedTwoArgs.Invoke(a);
        return new ClosureFactories.StringFuncAdapter7(arg20);
      }
    }
    /// <summary>
    /// Runs the same steps as FormatTripleApplier on the same tuple type and differs only in the
    /// first wrapper it returns, which is CurriedThreeArgBinder here.
    /// </summary>
    [global::System.Serializable]
    internal class FormatPairApplier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatPairApplier() {
        RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>> tupledArg) {
        string arg10 = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>> arg11 = tupledArg.Item2;
        // As in FormatTripleApplier, the upcast only drops the Tuple type parameter; the same
        // format object reaches ApplyFormat.
        PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> format91 = arg11;
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> arg12 = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(arg10, format91);
        return new ClosureFactories.CurriedThreeArgBinder(arg12);
      }
    }
    [global::System.Serializable]
    internal partial class FormatCurryClosure : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatCurryClosure() {
        RuntimeInitializer.EnsureInitialized();
      }

      /// <summary>
      /// Does in two statements what the other appliers do in five. Item1 and the upcast Item2 go
      /// to ApplyFormat, and the resulting two-string function starts the CurriedChainWrapper
      /// chain.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
      {
          // The upcast to the four-parameter PrintfFormat happens through the declared type of
          // this local, as in the other appliers.
          PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format = tupledArg.Item2;
          return new ClosureFactories.CurriedChainWrapper(Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg.Item1, format));
      }
    }
    /// <summary>
    /// Final stage of the CurriedThreeArgBinder chain. The third string goes straight to the held
    /// function, and its string result is returned.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncAdapter7 : FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedStringFunc;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncAdapter7(FSharpFunc<string, string> clo3) {
        RuntimeInitializer.EnsureInitialized();
        WrappedStringFunc = clo3;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a) {
        return this.WrappedStringFunc.Invoke(a);
      }
    }
    /// <summary>
    /// Applier for formats that take a single string. The function from ApplyFormat needs only one
    /// more Invoke, which is made through StringOutputWrapper.
    /// </summary>
    [global::System.Serializable]
    internal class FormatOutputApplier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatOutputApplier() {
        RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
        string arg10 = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> arg11 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> format121 = arg11;
        // With one argument, the generic argument is just a function from string to string, so no
        // further currying stage is needed.
        FSharpFunc<string, string> arg12 = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg10, format121);
        // Wrapping adds one object and one forwarding call but does not change the result, because
        // StringOutputWrapper.Invoke returns whatever the held function returns.
        return new ClosureFactories.StringOutputWrapper(arg12);
      }
    }
    /// <summary>
    /// One-string wrapper returned by FormatSingleApplier. Invoke forwards its argument and result
    /// without change.
    /// </summary>
    [global::System.Serializable]
    internal class StringFuncForwarder : FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedStringAdapter;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringFuncForwarder(FSharpFunc<string, string> clo1) {
        RuntimeInitializer.EnsureInitialized();
        WrappedStringAdapter = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a) {
        // A null held function makes this throw NullReferenceException, since the constructor
        // stores whatever it is given.
        return this.WrappedStringAdapter.Invoke(a);
      }
    }
    /// <summary>
    /// One-string wrapper returned by FormatStringApplier, with the same shape as
    /// StringFuncForwarder.
    /// </summary>
    [global::System.Serializable]
    internal class StringTransformWrapper3 : FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedTransform;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringTransformWrapper3(FSharpFunc<string, string> clo1) {
        RuntimeInitializer.EnsureInitialized();
        WrappedTransform = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a) {
        return this.WrappedTransform.Invoke(a);
      }
    }
    /// <summary>
    /// The five single-string appliers in this file (FormatOutputApplier, FormatStringApplier,
    /// FormatSingleApplier, FormatResultApplier and FormatValueApplier) run identical steps on the
    /// same tuple type. They differ only in which wrapper class they construct.
    /// </summary>
    [global::System.Serializable]
    internal class FormatStringApplier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatStringApplier() {
        RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
        string arg10 = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> arg11 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> format61 = arg11;
        // Each Invoke call produces a new function and a new wrapper, even for an identical tuple;
        // nothing is cached between calls in this class.
        FSharpFunc<string, string> arg12 = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg10, format61);
        return new ClosureFactories.StringTransformWrapper3(arg12);
      }
    }
    /// <summary>
    /// Single-string applier paired with StringFuncForwarder; the steps match FormatStringApplier.
    /// </summary>
    [global::System.Serializable]
    internal class FormatSingleApplier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatSingleApplier() {
        RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
        string arg10 = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> arg11 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> format61 = arg11;
        FSharpFunc<string, string> arg12 = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg10, format61);
        return new ClosureFactories.StringFuncForwarder(arg12);
      }
    }
    /// <summary>
    /// Single-string applier paired with StringResultWrapper; the steps match FormatStringApplier.
    /// </summary>
    [global::System.Serializable]
    internal class FormatResultApplier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatResultApplier() {
        RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
        string arg10 = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> arg11 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> format61 = arg11;
        FSharpFunc<string, string> arg12 = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg10, format61);
        return new ClosureFactories.StringResultWrapper(arg12);
      }
    }
    /// <summary>
    /// One-string wrapper returned by FormatResultApplier. Invoke forwards its argument and result
    /// without change.
    /// </summary>
    [global::System.Serializable]
    internal class StringResultWrapper : FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedStringResult;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringResultWrapper(FSharpFunc<string, string> clo1) {
        RuntimeInitializer.EnsureInitialized();
        WrappedStringResult = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a) {
        return this.WrappedStringResult.Invoke(a);
      }
    }
    /// <summary>
    /// Single-string applier paired with StringValueWrapper. Worked trace: Invoke((s, fmt)) returns
    /// a StringValueWrapper w, and w.Invoke("v") returns the string that the function from
    /// ApplyFormat produces for "v".
    /// </summary>
    [global::System.Serializable]
    internal class FormatValueApplier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>> {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal FormatValueApplier() {
        RuntimeInitializer.EnsureInitialized();
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
        string arg10 = tupledArg.Item1;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> arg11 = tupledArg.Item2;
        PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> format61 = arg11;
        FSharpFunc<string, string> arg12 = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg10, format61);
        return new ClosureFactories.StringValueWrapper(arg12);
      }
    }
    /// <summary>
    /// One-string wrapper returned by FormatValueApplier, with the same shape as the other
    /// single-stage wrappers.
    /// </summary>
    [global::System.Serializable]
    internal class StringValueWrapper : FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedStringValue;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringValueWrapper(FSharpFunc<string, string> clo1) {
        RuntimeInitializer.EnsureInitialized();
        WrappedStringValue = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a) {
        // The result is exactly what the held function returns for this argument; no null or empty
        // check is made on either side.
        return this.WrappedStringValue.Invoke(a);
      }
    }
    /// <summary>
    /// One-string wrapper returned by FormatOutputApplier; it holds the function ApplyFormat built
    /// for a single-string format.
    /// </summary>
    [global::System.Serializable]
    internal class StringOutputWrapper : FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> WrappedStringOutput;
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal StringOutputWrapper(FSharpFunc<string, string> clo1) {
        RuntimeInitializer.EnsureInitialized();
        WrappedStringOutput = clo1;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string Invoke(string a) {
        // Forwards the one argument and returns the held function's result, ending the chain
        // started by FormatOutputApplier.
        return this.WrappedStringOutput.Invoke(a);
      }
    }
  }
}
