/*
 * Adapts F# function values for use around Alea CUDA code, with every class nested in
 * ClosureHelpers. Most classes form curried chains: each stage stores a function, applies it to
 * one argument in Invoke and wraps the partly applied result in the next stage. The last stage
 * forwards the final argument and returns the real result. The remaining classes are standalone
 * function objects: identity functions, throwers that turn a message into an exception while
 * fitting a given result type, adapters from .NET delegates to F# unit functions, CUDA result-code
 * handlers, and a Context factory keyed by device id.
 */
namespace Licensing
{
  internal static partial class ClosureHelpers
  {
    /// This is the implementation class of a closure
    internal partial class ThreeIntCurryWrapper : global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.Unit>>> {
      /// <summary>
      /// Applies Inner to the first int and wraps the returned two-int function in IntIntDecorator,
      /// so the caller again gets a one-argument function. Inner runs now, once per call, not when
      /// the later ints arrive. Calling this twice with the same int therefore calls Inner twice.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> Invoke(global::System.Int32 arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> next = this.Inner.Invoke(arg10);
        return new ClosureHelpers.IntIntDecorator(next);
      }
    }
    /// <summary>
    /// Last stage of the string-then-int chain that StringIntCurryWrapper starts. It holds the
    /// function that has already been given its string and runs it on the int.
    /// </summary>
    [global::System.Serializable()]
    internal class IntActionPassthrough : global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.Unit> {
      /// <summary>
      /// Hidden from debugger variable windows. Because the class is Serializable, serializing an
      /// instance also serializes Inner, so Inner must be serializable too.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> Inner;

      /// <summary>
      /// Stores the function without a null check. A null Inner only fails later, with a
      /// NullReferenceException, when Invoke runs.
      /// </summary>
      internal IntActionPassthrough(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns whatever Unit value Inner returns, and F# represents Unit as null. Any exception
      /// thrown by Inner propagates unchanged.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Int32 arg20) {
        return this.Inner.Invoke(arg20);
      }
    }
    /// <summary>
    /// First stage of a string-then-int action. For example, new
    /// StringIntCurryWrapper(f).Invoke("a") returns IntActionPassthrough(f "a"), and calling that
    /// with 5 runs f "a" 5 and returns Unit.
    /// </summary>
    [global::System.Serializable()]
    internal class StringIntCurryWrapper : global::Microsoft.FSharp.Core.FSharpFunc<System.String, global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.String, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> Inner;

      internal StringIntCurryWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.String, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Peels off the string argument and returns the stage that waits for the int.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> Invoke(global::System.String arg10) {
        // Inner is applied at once. Any work f does after receiving only its string happens here,
        // before the int is known.
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(arg10);
        return new ClosureHelpers.IntActionPassthrough(next);
      }
    }
    /// <summary>
    /// Third and last stage of the three-int chain: IntCurryOuterWrapper, then
    /// IntCurriedTwoArgWrapper, then this class. By this point Inner has received two ints, and
    /// this call supplies the third.
    /// </summary>
    [global::System.Serializable()]
    internal class IntActionRelay : global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> Inner;

      internal IntActionRelay(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Runs the fully applied function. Its Unit result is passed straight back.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Int32 arg30) {
        return this.Inner.Invoke(arg30);
      }
    }
    /// <summary>
    /// Middle stage of the three-int chain. Inner has received its first int, and this call
    /// supplies the second before handing off to IntActionRelay.
    /// </summary>
    [global::System.Serializable()]
    internal class IntCurriedTwoArgWrapper : global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> Inner;

      internal IntCurriedTwoArgWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies Inner to the second int and wraps the remaining one-int function so the caller can
      /// supply the last value.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> Invoke(global::System.Int32 arg20) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(arg20);
        return new ClosureHelpers.IntActionRelay(next);
      }
    }
    /// <summary>
    /// Entry point of the three-int chain. For example, new IntCurryOuterWrapper(f).Invoke(1) gives
    /// IntCurriedTwoArgWrapper(f 1). Invoking that with 2 gives IntActionRelay(f 1 2), and invoking
    /// that with 3 runs f 1 2 3.
    /// </summary>
    [global::System.Serializable()]
    internal class IntCurryOuterWrapper : global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.Unit>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>>> Inner;

      internal IntCurryOuterWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Each stage calls Inner exactly once per Invoke. Partly applied stages can therefore be
      /// reused with different later arguments without reapplying the earlier ones.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> Invoke(global::System.Int32 arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> next = this.Inner.Invoke(arg10);
        return new ClosureHelpers.IntCurriedTwoArgWrapper(next);
      }
    }
    /// <summary>
    /// Final stage of the two-int chain started by IntCurryInnerWrapper. It supplies the second int
    /// to the function held in Inner.
    /// </summary>
    [global::System.Serializable()]
    internal class IntActionTrampoline : global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> Inner;

      internal IntActionTrampoline(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Forwards the int and returns Inner's Unit result, which is null in F#'s representation.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Int32 arg20) {
        return this.Inner.Invoke(arg20);
      }
    }
    /// <summary>
    /// First stage of a two-int action. For example, new IntCurryInnerWrapper(f).Invoke(7) returns
    /// IntActionTrampoline(f 7), and invoking that with 8 runs f 7 8.
    /// </summary>
    [global::System.Serializable()]
    internal class IntCurryInnerWrapper : global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<System.Int32, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> Inner;

      internal IntCurryInnerWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies Inner to the first int right away and returns the stage that waits for the second.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> Invoke(global::System.Int32 arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.Unit> next = this.Inner.Invoke(arg10);
        return new ClosureHelpers.IntActionTrampoline(next);
      }
    }
    /// <summary>
    /// A string-to-int function that never returns a value. The int result type only lets it stand
    /// where such a function is expected.
    /// </summary>
    [global::System.Serializable()]
    internal class StringToIntThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, int> {
      internal StringToIntThrower() {
      }
      /// <summary>
      /// Always throws a plain System.Exception carrying the given message. A null message gives
      /// the exception's default message instead.
      /// </summary>
      public override int Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }
    /// <summary>
    /// Identity on strings: returns the same reference it receives, and null passes through as
    /// null.
    /// </summary>
    [global::System.Serializable()]
    internal class StringIdentityFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal StringIdentityFunction() {
      }
      public override string Invoke(string x) {
        return x;
      }
    }
    /// <summary>
    /// Last stage of the int, int, int, string chain. It passes the string to the function that
    /// already holds all three ints.
    /// </summary>
    [global::System.Serializable()]
    internal class StringForwarder : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

      internal StringForwarder(global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns Inner's string result unchanged. Exceptions from Inner propagate.
      /// </summary>
      public override string Invoke(string arg40) {
        return this.Inner.Invoke(arg40);
      }
    }
    /// <summary>
    /// Third stage of the int, int, int, string chain. Inner has two ints, and this call supplies
    /// the third.
    /// </summary>
    [global::System.Serializable()]
    internal class IntToStringCurry : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

      internal IntToStringCurry(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies Inner to the third int and wraps the remaining string function in StringForwarder.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(int arg30) {
        global::Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.Inner.Invoke(arg30);
        return new ClosureHelpers.StringForwarder(next);
      }
    }
    /// <summary>
    /// Second stage of the int, int, int, string chain. It supplies the second int and hands off to
    /// IntToStringCurry.
    /// </summary>
    [global::System.Serializable()]
    internal class IntIntToStringCurry : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.String, global::System.String>>> Inner;

      internal IntIntToStringCurry(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Inner is invoked immediately with the second int. The result is wrapped so the caller can
      /// still supply the third int and the string.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(int arg20) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.String, global::System.String>> next = this.Inner.Invoke(arg20);
        return new ClosureHelpers.IntToStringCurry(next);
      }
    }
    /// <summary>
    /// Entry of a chain taking three ints and then a string and returning a string. For example,
    /// Invoke(1) gives IntIntToStringCurry(f 1), then Invoke(2) gives IntToStringCurry(f 1 2), then
    /// Invoke(3) gives StringForwarder(f 1 2 3). Invoking that with "s" returns f 1 2 3 "s".
    /// </summary>
    [global::System.Serializable()]
    internal class IntCurryOuterStringWrapper : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.String, global::System.String>>>> Inner;

      internal IntCurryOuterStringWrapper(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Peels off the first int and returns the next stage. Nothing is cached, so each call
      /// reapplies Inner.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(int arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Int32, global::Microsoft.FSharp.Core.FSharpFunc<global::System.String, global::System.String>>> next = this.Inner.Invoke(arg10);
        return new ClosureHelpers.IntIntToStringCurry(next);
      }
    }
    /// <summary>
    /// Stateless function that passes a CUDA result code to Alea.CUDAInterop.cuSafeCall.
    /// </summary>
    [global::System.Serializable()]
    internal class CudaSafeCallAdapter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDAInterop.cudaError_enum, global::Microsoft.FSharp.Core.Unit> {
      internal CudaSafeCallAdapter() {
      }
      /// <summary>
      /// All handling of the code is left to cuSafeCall. Anything it throws propagates to the
      /// caller of Invoke, and normal completion yields Unit.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Alea.CUDAInterop.cudaError_enum result) {
        global::Alea.CUDAInterop.cuSafeCall(result);
        // Null is the F# Unit value.
        return null;
      }
    }
    /// <summary>
    /// Same shape as CudaSafeCallAdapter, but it routes the code to cuSafeCallNoThrow instead. The
    /// adapter itself adds no handling of its own.
    /// </summary>
    [global::System.Serializable()]
    internal class CudaSafeCallNoThrowAdapter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDAInterop.cudaError_enum, global::Microsoft.FSharp.Core.Unit> {
      internal CudaSafeCallNoThrowAdapter() {
      }
      /// <summary>
      /// Forwards the result code, then returns Unit as null.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Alea.CUDAInterop.cudaError_enum result) {
        global::Alea.CUDAInterop.cuSafeCallNoThrow(result);
        return null;
      }
    }
    /// <summary>
    /// Stateless holder marked with F# closure metadata. Its only job is building a Context for a
    /// device id.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Serializable()]
    [global::System.Runtime.CompilerServices.SpecialName()]
    internal sealed class DeviceContextProvider {
      public DeviceContextProvider() {
      }
      /// <summary>
      /// Looks up the device with Device.Get and builds a new Context around it. Nothing is cached,
      /// so each call yields a separate Context. Which ids are accepted, and what happens on a bad
      /// one, is decided by Device.Get.
      /// </summary>
      internal global::Alea.Context CreateContext(int deviceId) {
        return new global::Alea.Context(global::Alea.Device.Get(deviceId));
      }
    }
    /// <summary>
    /// Adapts a .NET Func&lt;T&gt; to an F# function from Unit to T, so delegate code can be passed
    /// where F# expects a thunk.
    /// </summary>
    [global::System.Serializable()]
    internal class FuncThunk<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, T> {
      /// <summary>
      /// Must be set before Invoke. A null Producer fails with a NullReferenceException only when
      /// invoked.
      /// </summary>
      public global::System.Func<T> Producer;

      internal FuncThunk(global::System.Func<T> producer) {
        this.Producer = producer;
      }
      /// <summary>
      /// The Unit argument is ignored. Producer is called on every Invoke with no caching, so each
      /// call reruns its work and may return a different value.
      /// </summary>
      public override T Invoke(global::Microsoft.FSharp.Core.Unit _arg3) {
        return this.Producer.Invoke();
      }
    }
    /// <summary>
    /// Adapts a .NET Action to an F# function from Unit to Unit.
    /// </summary>
    [global::System.Serializable()]
    internal class ActionThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::System.Action Callback;

      internal ActionThunk(global::System.Action callback) {
        this.Callback = callback;
      }
      /// <summary>
      /// Ignores its Unit argument and runs Callback once per call. Exceptions from Callback
      /// propagate.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg4) {
        this.Callback.Invoke();
        // Returning null gives F# its Unit value.
        return null;
      }
    }
    /// <summary>
    /// Returns its string argument unchanged, the same reference, including null.
    /// </summary>
    [global::System.Serializable()]
    internal class StringNoOp : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal StringNoOp() {
      }
      public override string Invoke(string x) {
        return x;
      }
    }
    /// <summary>
    /// Returns its input through F#'s Operators.Identity, which gives back the same string.
    /// </summary>
    [global::System.Serializable()]
    internal class StringIdentityOperator : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal StringIdentityOperator() {
      }
      public override string Invoke(string x) {
        return global::Microsoft.FSharp.Core.Operators.Identity<System.String>(x);
      }
    }
    /// <summary>
    /// String identity that goes through Operators.Identity. The result equals the input, with null
    /// passed through.
    /// </summary>
    [global::System.Serializable()]
    internal class StringOperatorIdentity : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal StringOperatorIdentity() {
      }
      public override string Invoke(string x) {
        return global::Microsoft.FSharp.Core.Operators.Identity<System.String>(x);
      }
    }
    /// <summary>
    /// A string-to-Unit function that always throws System.Exception with the given message, so it
    /// never completes normally.
    /// </summary>
    [global::System.Serializable()]
    internal class StringToUnitThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
      internal StringToUnitThrower() {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }
    /// <summary>
    /// Despite the name, no copy is made: the same string reference comes back.
    /// </summary>
    [global::System.Serializable()]
    internal class StringCopy : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal StringCopy() {
      }
      public override string Invoke(string x) {
        return x;
      }
    }
    /// <summary>
    /// Returns the input string as is.
    /// </summary>
    [global::System.Serializable()]
    internal class StringEcho : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal StringEcho() {
      }
      public override string Invoke(string x) {
        return x;
      }
    }
    /// <summary>
    /// Sixth and last stage of the string, nint, Memory, nint, Memory, nint chain. It applies the
    /// final pointer and yields the string result.
    /// </summary>
    [global::System.Serializable()]
    internal class PointerToStringForwarder : global::Microsoft.FSharp.Core.FSharpFunc<nint, string> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<nint, string> Inner;

      internal PointerToStringForwarder(global::Microsoft.FSharp.Core.FSharpFunc<nint, string> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Passes the last nint to the fully prepared function and returns its string.
      /// </summary>
      public override string Invoke(nint arg60) {
        return this.Inner.Invoke(arg60);
      }
    }
    /// <summary>
    /// Fifth stage of the six-argument chain. It takes the second Memory and hands off to
    /// PointerToStringForwarder.
    /// </summary>
    [global::System.Serializable()]
    internal class MemoryPointerFormatterWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>> Inner;

      internal MemoryPointerFormatterWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies Inner to the Memory argument at once and wraps the remaining nint-to-string
      /// function.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<nint, string> Invoke(global::Alea.Memory arg50) {
        global::Microsoft.FSharp.Core.FSharpFunc<nint, string> next = this.Inner.Invoke(arg50);
        return new ClosureHelpers.PointerToStringForwarder(next);
      }
    }
    /// <summary>
    /// Fourth stage of the six-argument chain. It takes the second nint and returns
    /// MemoryPointerFormatterWrapper.
    /// </summary>
    [global::System.Serializable()]
    internal class PointerMemoryCurryOuter : global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>> Inner;

      internal PointerMemoryCurryOuter(global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Inner is invoked with the pointer now, and the result waits for a Memory and then a final
      /// nint.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>> Invoke(nint arg40) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>> next = this.Inner.Invoke(arg40);
        return new ClosureHelpers.MemoryPointerFormatterWrapper(next);
      }
    }
    /// <summary>
    /// Third stage of the six-argument chain. It takes the first Memory and returns
    /// PointerMemoryCurryOuter.
    /// </summary>
    [global::System.Serializable()]
    internal class MemoryCurryMiddle : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>> Inner;

      internal MemoryCurryMiddle(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies Inner to the Memory and wraps what remains: nint, then Memory, then nint.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>> Invoke(global::Alea.Memory arg30) {
        global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>> next = this.Inner.Invoke(arg30);
        return new ClosureHelpers.PointerMemoryCurryOuter(next);
      }
    }
    /// <summary>
    /// Second stage of the six-argument chain. It takes the first nint and returns
    /// MemoryCurryMiddle.
    /// </summary>
    [global::System.Serializable()]
    internal class PointerCurryInner : global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>>> Inner;

      internal PointerCurryInner(global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies Inner to the pointer value and wraps the four-argument remainder.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>> Invoke(nint arg20) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>> next = this.Inner.Invoke(arg20);
        return new ClosureHelpers.MemoryCurryMiddle(next);
      }
    }
    /// <summary>
    /// Entry of a six-argument chain: string, nint, Memory, nint, Memory, nint, returning a string.
    /// For example, Invoke("s") gives PointerCurryInner(f "s"), and Invoke(p1) then gives
    /// MemoryCurryMiddle(f "s" p1). Further calls with m1, p2 and m2 step through
    /// PointerMemoryCurryOuter, MemoryPointerFormatterWrapper and PointerToStringForwarder, and the
    /// final Invoke(p3) returns f "s" p1 m1 p2 m2 p3.
    /// </summary>
    [global::System.Serializable()]
    internal class StringCurryOuter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>>>> Inner;

      internal StringCurryOuter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>>>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Supplies the string first. Each later stage calls Inner once as its own argument arrives.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>>> Invoke(string arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<nint, string>>>>> next = this.Inner.Invoke(arg10);
        return new ClosureHelpers.PointerCurryInner(next);
      }
    }
    /// <summary>
    /// A function that never produces a dictionary. It always throws System.Exception with the
    /// message, and its type lets it fit where a string-to-ConcurrentDictionary function is needed.
    /// </summary>
    [global::System.Serializable()]
    internal class StringToDictionaryThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::System.Collections.Concurrent.ConcurrentDictionary<object, object>> {
      internal StringToDictionaryThrower() {
      }
      public override global::System.Collections.Concurrent.ConcurrentDictionary<object,object> Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }
    /// <summary>
    /// Always throws System.Exception with the message. The Memory result type is never actually
    /// returned.
    /// </summary>
    [global::System.Serializable()]
    internal class StringToMemoryThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.Memory> {
      internal StringToMemoryThrower() {
      }
      public override global::Alea.Memory Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }
    /// <summary>
    /// A string-to-nint function whose Invoke always throws System.Exception, so no pointer value
    /// is ever returned.
    /// </summary>
    [global::System.Serializable()]
    internal class StringToPointerThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, nint> {
      internal StringToPointerThrower() {
      }
      public override nint Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }
    /// <summary>
    /// Last stage of the Memory-then-Memory chain. It applies the second Memory and returns the
    /// nint from Inner.
    /// </summary>
    [global::System.Serializable()]
    internal class MemoryToPointerForwarder : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, nint> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, nint> Inner;

      internal MemoryToPointerForwarder(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, nint> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Forwards the second Memory and returns the resulting pointer-sized integer unchanged.
      /// </summary>
      public override nint Invoke(global::Alea.Memory arg20) {
        return this.Inner.Invoke(arg20);
      }
    }
    /// <summary>
    /// First stage of a two-Memory function returning nint. For example, Invoke(m1) gives
    /// MemoryToPointerForwarder(f m1), and invoking that with m2 returns f m1 m2.
    /// </summary>
    [global::System.Serializable()]
    internal class MemoryPairToPointerCurry : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, nint>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, nint>> Inner;

      internal MemoryPairToPointerCurry(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, nint>> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Applies Inner to the first Memory immediately and wraps the one-argument remainder.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, nint> Invoke(global::Alea.Memory arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, nint> next = this.Inner.Invoke(arg10);
        return new ClosureHelpers.MemoryToPointerForwarder(next);
      }
    }
    /// <summary>
    /// String-to-Unit function that always throws System.Exception carrying the message.
    /// </summary>
    [global::System.Serializable()]
    internal class StringThrowUnit : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
      internal StringThrowUnit() {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }
    /// <summary>
    /// Single-argument forwarder from Type to Unit. It passes the Type to Inner and returns Inner's
    /// Unit result, which is null.
    /// </summary>
    [global::System.Serializable()]
    internal class TypeActionForwarder : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> Inner;

      internal TypeActionForwarder(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Exceptions raised by Inner for the given Type propagate to the caller.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Type arg20) {
        return this.Inner.Invoke(arg20);
      }
    }
  }
}
