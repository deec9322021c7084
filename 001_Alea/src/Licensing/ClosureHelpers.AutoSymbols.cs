/*
 * Defines F# function objects (FSharpFunc subclasses) that the licensing code passes around as
 * closures. Three of them form a chain that builds a GPU module template. BindTemplateToSymbols
 * creates a GpuModuleSymbols object and binds the wrapped template to BindAutoSymbols.
 * BindAutoSymbols binds the auto global symbol lookup to AutoSymbolsContinuation, which adds those
 * symbols and returns an entry built by TupleEntryBinder. Other closures wrap one CUDA driver call
 * each, dispose memory or objects, or test a device against a core-count constraint, and many
 * forward curried arguments one stage at a time. Several constants come from EmbeddedData and
 * StringPool at call time rather than from literals.
 */
using Alea;
using System;
using System.Collections.Generic;

namespace Licensing {
  static partial class ClosureHelpers {
    internal partial class AutoSymbolsContinuation<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Collections.Generic.Dictionary<global::Alea.GlobalSymbol, string>, global::Alea.Template<global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>>> {
      /// <summary>
      /// Last stage of the template chain, run by gpumodule.Bind with the dictionary that
      /// GetAutoGlobalSymbols produced. It uses the symbols object and entry this continuation was
      /// built with.
      /// </summary>
      public override global::Alea.Template<global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>> Invoke(global::System.Collections.Generic.Dictionary<global::Alea.GlobalSymbol, string> autoSymbols) {
        // The auto symbols go into the same symbols object that is passed to TupleEntryBinder on
        // the next line. Because of this order, the binder is given an object that already holds
        // them.
        this.symbols.AddAutoGlobalSymbols (autoSymbols);
        // gpumodule.Return lifts the finished entry into a template without binding anything
        // further, so the chain of Bind calls ends here.
        return global::Alea.Compilation.gpumodule.Return<global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>> (new global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>> (new Licensing.ClosureHelpers.TupleEntryBinder<T> (this.symbols, this.entry)));
      }
    }
    /// <summary>
    /// Middle stage of the chain. It receives the entry produced by the outer template and defers
    /// the auto symbol lookup to AutoSymbolsContinuation.
    /// </summary>
    [global::System.Serializable]
    internal class BindAutoSymbols<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Entry<T>, global::Alea.Template<global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>>> {
      /// <summary>
      /// Symbols object created by BindTemplateToSymbols for one invocation. It is passed on
      /// unchanged to the continuation, which adds the auto symbols to it.
      /// </summary>
      public global::Alea.GpuModuleSymbols symbols;
      internal BindAutoSymbols (global::Alea.GpuModuleSymbols symbols) {
        this.symbols = symbols;
      }
      /// <summary>
      /// Binds the template from GetAutoGlobalSymbols to a new continuation that captures both this
      /// stage's symbols and the entry just received. The tuple-typed result therefore keeps the
      /// original entry type T.
      /// </summary>
      public override global::Alea.Template<global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>> Invoke(global::Alea.Entry<T> entry) => global::Alea.Compilation.gpumodule.Bind<global::System.Collections.Generic.Dictionary<global::Alea.GlobalSymbol, string>, global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>> (global::Alea.GpuModuleSymbols.GetAutoGlobalSymbols (), new Licensing.ClosureHelpers.AutoSymbolsContinuation<T> (this.symbols, entry));
    }
    /// <summary>
    /// Outermost stage, invoked with unit. It turns a template yielding Entry&lt;T&gt; into one
    /// yielding an entry over a tuple of T and a unit-to-GpuModuleEntities function.
    /// </summary>
    [global::System.Serializable]
    internal class BindTemplateToSymbols<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.Template<global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>>> {
      /// <summary>
      /// Template whose entry result is fed to BindAutoSymbols. It is stored at construction and
      /// read on each Invoke.
      /// </summary>
      public global::Alea.Template<global::Alea.Entry<T>> template;
      internal BindTemplateToSymbols (global::Alea.Template<global::Alea.Entry<T>> template) {
        this.template = template;
      }
      public override global::Alea.Template<global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar) {
        // Each invocation builds a new GpuModuleSymbols from a string read out of StringPool, so
        // separate runs of the chain do not share one symbols object.
        global::Alea.GpuModuleSymbols moduleSymbols = new global::Alea.GpuModuleSymbols (Licensing.StringPool.ReadString (44785));
        // First Bind of the chain: once the wrapped template yields its entry, BindAutoSymbols
        // continues with the symbols object created just above.
        return global::Alea.Compilation.gpumodule.Bind<global::Alea.Entry<T>, global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>> (this.template, new Licensing.ClosureHelpers.BindAutoSymbols<T> (moduleSymbols));
      }
    }
    /// <summary>
    /// Closure that disposes an Alea Memory object. It then suppresses finalization for that
    /// object.
    /// </summary>
    [global::System.Serializable]
    internal class DisposeMemory : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Memory, global::Microsoft.FSharp.Core.Unit> {
      internal DisposeMemory () {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Alea.Memory m) {
        // The boolean passed to Dispose is not a literal: it is true when the embedded integer
        // read here is nonzero.
        m.Dispose (Licensing.EmbeddedData.ReadInt32 (48471) != 0);
        // Removes m from the finalization queue after the explicit Dispose call, so the runtime
        // does not also run its finalizer later.
        global::System.GC.SuppressFinalize (m);
        return null;
      }
    }
    /// <summary>
    /// Closure that calls Dispose on any IDisposable handed to it, with nothing else around the
    /// call.
    /// </summary>
    [global::System.Serializable]
    internal class DisposeObject : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IDisposable, global::Microsoft.FSharp.Core.Unit> {
      internal DisposeObject () {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.IDisposable o) {
        o.Dispose ();
        // F# represents the unit value as null in compiled code, so returning null is how these
        // closures return unit.
        return null;
      }
    }
    /// <summary>
    /// Closure class with no captured state. Its one method passes a device index straight to
    /// Gpu.GetByDeviceIndex and returns that result.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class GpuFactory {
      public GpuFactory() {
      }
      internal global::Alea.Gpu GetGpu(int deviceIndex) {
        return global::Alea.Gpu.GetByDeviceIndex (deviceIndex);
      }
    }
    /// <summary>
    /// Runs a single driver call with no arguments and hands the returned status code to
    /// cuSafeCall.
    /// </summary>
    [global::System.Serializable]
    internal class ProfilerStartCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      internal ProfilerStartCall () {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unitVar) {
        // Forcing Value creates the lazily loaded DriverShutdown delegate on first use. Its result
        // is passed straight to cuSafeCall.
        global::Alea.CUDAInterop.cuSafeCall (global::Alea.CUDAInterop.DriverShutdown.Value.Invoke ());
        return null;
      }
    }
    /// <summary>
    /// Same shape as ProfilerStartCall, but the delegate it forces and calls is DriverReset.
    /// </summary>
    [global::System.Serializable]
    internal class ProfilerStopCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      internal ProfilerStopCall () {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unitVar) {
        // The delegate is created on first access to Value and then invoked with no arguments.
        global::Alea.CUDAInterop.cuSafeCall (global::Alea.CUDAInterop.DriverReset.Value.Invoke ());
        return null;
      }
    }
    /// <summary>
    /// Same shape again, here calling the ErrorNoArguments delegate once per Invoke.
    /// </summary>
    [global::System.Serializable]
    internal class SynchronizeCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      internal SynchronizeCall () {
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unitVar) {
        // Nothing is captured, so every invocation makes the same driver call and returns unit.
        global::Alea.CUDAInterop.cuSafeCall (global::Alea.CUDAInterop.ErrorNoArguments.Value.Invoke ());
        return null;
      }
    }
    [global::System.Serializable]
    internal partial class NativeIntThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.IntPtr> {
      /// <summary>
      /// Closure with no captured state. Invoke reads a driver limit into a stack local and returns
      /// it.
      /// </summary>
      internal NativeIntThunk () {
      }
      /// <summary>
      /// The context's printf buffer size, the limit that SetCudaLimit sets.
      /// </summary>
      public override unsafe global::System.IntPtr Invoke(global::Microsoft.FSharp.Core.Unit unitVar) {
        // Starts at zero, so the returned value is zero unless the driver call writes through the
        // pointer to this local.
        global::System.IntPtr size = global::System.IntPtr.Zero;
        // Takes the local's address in unsafe code and passes it as an IntPtr together with
        // CU_LIMIT_PRINTF_FIFO_SIZE. cuSafeCall receives the driver's status.
        global::Alea.CUDAInterop.cuSafeCall (global::Alea.CUDAInterop.ErrorFromPtrAndLimit.Value.Invoke ((global::System.IntPtr) (&size), global::Alea.CUDAInterop.CUlimit_enum.CU_LIMIT_PRINTF_FIFO_SIZE));
        // Returns the value the driver wrote into the local. It is a native-sized integer, 8 bytes
        // in a 64-bit process.
        return size;
      }
    }
    /// <summary>
    /// Captures one native-sized value and passes it to the driver's limit-setting call on each
    /// Invoke.
    /// </summary>
    [global::System.Serializable]
    internal class SetCudaLimit : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      /// <summary>
      /// Value handed to the driver as the new limit. It is set once in the constructor.
      /// </summary>
      public global::System.IntPtr limit;
      internal SetCudaLimit (global::System.IntPtr limit) {
        this.limit = limit;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unitVar) {
        // The limit kind is not fixed here: an embedded integer is cast to CUlimit_enum. Only the
        // value comes from the captured field.
        global::Alea.CUDAInterop.cuSafeCall (global::Alea.CUDAInterop.ErrorFromLimitAndPtr.Value.Invoke ((global::Alea.CUDAInterop.CUlimit_enum) Licensing.EmbeddedData.ReadInt32 (48487), limit));
        return null;
      }
    }
    /// <summary>
    /// Identity on strings: Invoke returns its argument unchanged, including null.
    /// </summary>
    [global::System.Serializable]
    internal class IdentityString : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal IdentityString () {
      }
      /// <summary>
      /// No copy is made; the same string reference comes back.
      /// </summary>
      public override string Invoke(string x) => x;
    }
    /// <summary>
    /// Last stage of a two-argument curried int chain. It applies the inner function to the second
    /// argument.
    /// </summary>
    [global::System.Serializable]
    internal class ComposeIntToString : global::Microsoft.FSharp.Core.FSharpFunc<int, string> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, string> Inner;
      internal ComposeIntToString (global::Microsoft.FSharp.Core.FSharpFunc<int, string> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns whatever the inner function returns for this int, with no transformation.
      /// </summary>
      public override string Invoke(int value) => this.Inner.Invoke (value);
    }
    /// <summary>
    /// Curried int-to-int-to-string wrapper. Each argument is applied to the inner function, and
    /// the partial result is wrapped again.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedIntToString : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> Inner;
      internal CurriedIntToString (global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int value) {
        // For f applied to 3 then 4: Invoke(3) calls Inner(3) here, and the wrapper built next
        // later applies 4 to that result.
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.ComposeIntToString (next);
      }
    }
    /// <summary>
    /// Predicate over (device id, constraint) pairs, used to test one device with a given core
    /// count against one entry of a constraint list.
    /// </summary>
    [global::System.Serializable]
    internal class DeviceCoreMatcher : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<int, LicenseCore.DeviceCoreConstraint>, bool> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public int deviceId;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public int cudaCores;
      internal DeviceCoreMatcher (int deviceId, int cudaCores) {
        this.deviceId = deviceId;
        this.cudaCores = cudaCores;
      }
      /// <summary>
      /// Result depends on the device match first, then on the constraint case. The returned
      /// booleans come from embedded integers, not literals.
      /// </summary>
      public override bool Invoke(global::System.Tuple<int, LicenseCore.DeviceCoreConstraint> tupledArg) {
        var x = tupledArg.Item1;
        var c = tupledArg.Item2;
        // Pairs for other devices never look at the constraint; the embedded value read below
        // decides the result.
        if (x == this.deviceId) {
          // The type test picks the MaxCores case; any other constraint case falls to the else
          // branch.
          if (c is LicenseCore.DeviceCoreConstraint.MaxCores) {
            var d = (LicenseCore.DeviceCoreConstraint.MaxCores) c;
            // Turns the over-limit test into 1 or 0 and compares it with an embedded integer.
            // Example: cudaCores 2048 with item 1024 gives 1, and the result is true only if the
            // embedded value is 1. With item 4096 it gives 0.
            return (this.cudaCores > d.item ? 1 : 0) == Licensing.EmbeddedData.ReadInt32 (48491);
          } else {
            // Constraint cases other than MaxCores take their result from this embedded value.
            return Licensing.EmbeddedData.ReadInt32 (48495) != 0;
          }
        } else {
          // Device id mismatch: the result is nonzero-ness of a separate embedded value.
          return Licensing.EmbeddedData.ReadInt32 (48499) != 0;
        }
      }
    }
    /// <summary>
    /// Another string identity closure, identical in behaviour to IdentityString.
    /// </summary>
    [global::System.Serializable]
    internal class PassString : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal PassString () {
      }
      public override string Invoke(string x) => x;
    }
    /// <summary>
    /// Innermost forwarder of the int, string, string, int chain. It applies the final int.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIntToString : global::Microsoft.FSharp.Core.FSharpFunc<int, string> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, string> Inner;
      internal ForwardIntToString (global::Microsoft.FSharp.Core.FSharpFunc<int, string> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns the inner result as is.
      /// </summary>
      public override string Invoke(int value) => this.Inner.Invoke (value);
    }
    /// <summary>
    /// Third stage: applies a string and wraps the resulting int function in ForwardIntToString.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardStringToIntFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> Inner;
      internal ForwardStringToIntFunc (global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(string value) {
        // The inner call is made as soon as this argument arrives, before the next one is
        // supplied.
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.ForwardIntToString (next);
      }
    }
    /// <summary>
    /// Second stage: applies a string and wraps the rest in ForwardStringToIntFunc.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardStringToStringIntFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>> Inner;
      internal ForwardStringToStringIntFunc (global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(string value) {
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.ForwardStringToIntFunc (next);
      }
    }
    /// <summary>
    /// Entry point of an int, string, string, int curried chain. Example: applying 1, "a", "b", 2
    /// goes through this class, ForwardStringToStringIntFunc, ForwardStringToIntFunc and
    /// ForwardIntToString in turn.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIntToCurriedFunc : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>> Inner;
      internal ForwardIntToCurriedFunc (global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>> Invoke(int value) {
        // Each stage calls its inner function once per argument, so a side effect in the inner
        // function happens at that stage.
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.ForwardStringToStringIntFunc (next);
      }
    }
    /// <summary>
    /// String identity closure; its behaviour matches IdentityString and PassString.
    /// </summary>
    [global::System.Serializable]
    internal class EchoString : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal EchoString () {
      }
      public override string Invoke(string x) => x;
    }
    /// <summary>
    /// Final stage of a string-then-TargetGPU curried function. It applies the target.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardTargetToString : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string> Inner;
      internal ForwardTargetToString (global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns the inner function's string for this target unchanged.
      /// </summary>
      public override string Invoke(global::Alea.TargetGPU target) => this.Inner.Invoke (target);
    }
    /// <summary>
    /// Applies a string first and wraps the resulting TargetGPU function in ForwardTargetToString.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedTargetNameFactory : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string>> Inner;
      internal CurriedTargetNameFactory (global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string> Invoke(string value) {
        // The inner function is called with the string immediately; only the target argument is
        // left for later.
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.ForwardTargetToString (next);
      }
    }
    /// <summary>
    /// Identity through FSharp.Core's Operators.Identity, which returns its argument, so this
    /// matches the plain identity closures.
    /// </summary>
    [global::System.Serializable]
    internal class IdentityOperatorString : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal IdentityOperatorString () {
      }
      public override string Invoke(string x) => global::Microsoft.FSharp.Core.Operators.Identity<string>(x);
    }
    /// <summary>
    /// Single-argument forwarder for TargetGPU, the same shape as ForwardTargetToString.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardTargetGpuName : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string> Inner;
      internal ForwardTargetGpuName (global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TargetGPU, string> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Adds nothing around the inner call.
      /// </summary>
      public override string Invoke(global::Alea.TargetGPU target) => this.Inner.Invoke (target);
    }
    /// <summary>
    /// Same behaviour as IdentityOperatorString: it returns the string it receives.
    /// </summary>
    [global::System.Serializable]
    internal class IdentityOperatorStringAlt : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal IdentityOperatorStringAlt () {
      }
      public override string Invoke(string x) => global::Microsoft.FSharp.Core.Operators.Identity<string>(x);
    }
    /// <summary>
    /// Another plain string identity closure.
    /// </summary>
    [global::System.Serializable]
    internal class ReturnString : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal ReturnString () {
      }
      public override string Invoke(string x) => x;
    }
    /// <summary>
    /// Final stage of an int, int, int, string chain. It applies the string.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardStringTransform : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      internal ForwardStringTransform (global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns the inner function's result for this string as is.
      /// </summary>
      public override string Invoke(string value) => this.Inner.Invoke (value);
    }
    /// <summary>
    /// Applies the third int and wraps the remaining string function in ForwardStringTransform.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIntToStringTransform : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;
      internal ForwardIntToStringTransform (global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(int value) {
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.ForwardStringTransform (next);
      }
    }
    /// <summary>
    /// Applies the second int and wraps the rest in ForwardIntToStringTransform.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardIntIntToStringTransform : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Inner;
      internal ForwardIntIntToStringTransform (global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(int value) {
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.ForwardIntToStringTransform (next);
      }
    }
    /// <summary>
    /// Entry point of a curried chain of three ints then a string. Example: 1, 2, 3, "s" passes
    /// through this class, ForwardIntIntToStringTransform, ForwardIntToStringTransform and
    /// ForwardStringTransform.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedThreeIntToString : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> Inner;
      internal CurriedThreeIntToString (global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(int value) {
        // Applies the first int now and leaves the remaining two ints and the string for the
        // wrappers.
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.ForwardIntIntToStringTransform (next);
      }
    }
    /// <summary>
    /// String identity closure of the same form as ReturnString.
    /// </summary>
    [global::System.Serializable]
    internal class ReturnInput : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      internal ReturnInput () {
      }
      public override string Invoke(string x) => x;
    }
    /// <summary>
    /// Final stage of a string, LicenseInfo, string chain. It applies the last string.
    /// </summary>
    [global::System.Serializable]
    internal class ForwardStringTransformTwo : global::Microsoft.FSharp.Core.FSharpFunc<string, string> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;
      internal ForwardStringTransformTwo (global::Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
        this.Inner = inner;
      }
      /// <summary>
      /// Returns the inner result unchanged.
      /// </summary>
      public override string Invoke(string value) => this.Inner.Invoke (value);
    }
    /// <summary>
    /// Applies a LicenseInfo and wraps the remaining string function in ForwardStringTransformTwo.
    /// </summary>
    [global::System.Serializable]
    internal class LicenseInfoStringFunc : global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;
      internal LicenseInfoStringFunc (global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(LicenseCore.LicenseInfo license) {
        // The inner function sees the license object as soon as it arrives. Nothing here inspects
        // it.
        var next = this.Inner.Invoke (license);
        return new Licensing.ClosureHelpers.ForwardStringTransformTwo (next);
      }
    }
    /// <summary>
    /// Entry point of a string, LicenseInfo, string curried chain. Each stage is unwrapped by the
    /// wrapper built in the previous one.
    /// </summary>
    [global::System.Serializable]
    internal class CurriedLicenseStringFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Inner;
      internal CurriedLicenseStringFunc (global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> inner) {
        this.Inner = inner;
      }
      public override global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string value) {
        // Applies the first string now; the license and the final string are applied by
        // LicenseInfoStringFunc and ForwardStringTransformTwo.
        var next = this.Inner.Invoke (value);
        return new Licensing.ClosureHelpers.LicenseInfoStringFunc (next);
      }
    }
    [global::System.Serializable]
    internal partial class EntryAdder : global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, global::Microsoft.FSharp.Core.Unit> {
      /// <summary>
      /// List shared with whoever constructed this closure.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::System.Collections.Generic.List<string> messages;
      /// <summary>
      /// Stores the caller's list reference rather than a copy, so anything added through this
      /// field shows up in the caller's list.
      /// </summary>
      internal EntryAdder (global::System.Collections.Generic.List<string> messages) {
        this.messages = messages;
      }
    }
  }
}
