/*
 * Defines small serializable function objects derived from FSharpFunc, which the rest of the
 * program can pass around as F# functions. One group captures pointers, a size and sometimes a
 * stream or two contexts; when invoked with unit, each performs one CUDA memory copy and hands the
 * native result code to cuSafeCall. Four of these also call ToIntermedium on the source before the
 * copy or OfIntermedium on the destination after it. A second group adapts curried two-argument
 * functions over Type, IntPtr, MemorySpace or MemorySpace-then-MemoryLayout by applying the first
 * argument and wrapping the returned function. The rest take a message and throw System.Exception
 * with it; every instance keeps what it needs in its own fields.
 */
namespace Licensing {
  internal static partial class ClosureHelpers {
    /// <summary>
    /// Adapts a curried function of two Type arguments. Only the first application is handled here,
    /// and the function it yields is wrapped in TypeActionForwarder before being returned.
    /// </summary>
    [global::System.Serializable]
    internal class TypeCurryClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit>> Inner;
      internal TypeCurryClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }

      /// <summary>
      /// Partial application: arg10 goes to Inner at once, and the one-argument function Inner
      /// returns is wrapped rather than handed back as is. Any exception from Inner propagates
      /// unchanged, and no wrapper is built in that case.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> Invoke(global::System.Type arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> clo2 = this.Inner.Invoke(arg10);
        return new global::Licensing.ClosureHelpers.TypeActionForwarder(clo2);
      }
    }

    /// <summary>
    /// Failure callback with the shape string -&gt; unit. No call ever returns normally, because
    /// each one throws a plain System.Exception carrying the message.
    /// </summary>
    [global::System.Serializable]
    internal class ExceptionThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
      internal ExceptionThrower() {
      }

      /// <summary>
      /// The declared Unit result is never produced. The message passes straight into the
      /// System.Exception constructor, so it is not checked or altered here.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Second stage produced by PointerPairClosure. It holds the function obtained from the first
    /// IntPtr and forwards the second IntPtr to it, returning its result unchanged.
    /// </summary>
    [global::System.Serializable]
    internal class PointerActionWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> Inner;
      internal PointerActionWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.IntPtr arg20) {
        return this.Inner.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried adapter over two IntPtr arguments. The first is applied to Inner immediately; the
    /// second is applied later through the PointerActionWrapper that is returned. Example: given f,
    /// calling Invoke(p) and then Invoke(q) on the result runs f.Invoke(p).Invoke(q).
    /// </summary>
    [global::System.Serializable]
    internal class PointerPairClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> Inner;
      internal PointerPairClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> Invoke(global::System.IntPtr arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> clo2 = this.Inner.Invoke(arg10);
        // A new wrapper is built on every call, so two applications with the same first pointer
        // give two distinct objects.
        return new global::Licensing.ClosureHelpers.PointerActionWrapper(clo2);
      }
    }

    /// <summary>
    /// Deferred copy between memory belonging to two different contexts, queued on a stream.
    /// Nothing is copied when the object is built, only each time it is invoked with unit; invoking
    /// it twice issues two copies.
    /// </summary>
    [global::System.Serializable]
    internal class PeerMemcpyAsyncAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      /// <summary>
      /// Byte count passed to cuMemcpyPeerAsync. It is held as IntPtr, which has the native pointer
      /// width on each platform, matching the driver's size type.
      /// </summary>
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      /// <summary>
      /// Its Handle is read when the action runs, not when it is built, so the copy uses whatever
      /// handle the stream holds at that moment.
      /// </summary>
      public global::Alea.Stream stream;
      /// <summary>
      /// Context of srcPtr, while contextDst is the context of dstPtr. Swapping the two would pair
      /// each pointer with the other context's handle in the native call.
      /// </summary>
      public global::Alea.Context contextSrc;
      public global::Alea.Context contextDst;
      /// <summary>
      /// Only stores the captured values. No driver call happens until Invoke.
      /// </summary>
      internal PeerMemcpyAsyncAction(System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr, global::Alea.Stream stream, global::Alea.Context contextSrc, global::Alea.Context contextDst) {
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
        this.stream = stream;
        this.contextSrc = contextSrc;
        this.contextDst = contextDst;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg14) {
        // Arguments follow cuMemcpyPeerAsync order: destination pointer and its context, then
        // source pointer and its context, then byte count and stream. Example: size 1024, source A
        // in context Cs and destination B in context Cd become cuMemcpyPeerAsync(B, Cd.Handle, A,
        // Cs.Handle, 1024, stream.Handle). Because the copy is asynchronous, returning from here
        // means it was issued on the stream, not that it finished.
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.cuMemcpyPeerAsync(this.dstPtr, this.contextDst.Handle, this.srcPtr, this.contextSrc.Handle, this.size, this.stream.Handle));
        // F# represents the unit value as null at run time, so this is the normal result, not a
        // failure signal.
        return null;
      }
    }

    /// <summary>
    /// Deferred stream-ordered copy through the delegate in InvokeHHHH. It captures the same four
    /// values as MemcpyAsyncStreamAction and StreamCopyAction; only the delegate called differs.
    /// </summary>
    [global::System.Serializable]
    internal class MemcpyAsyncAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      public global::Alea.Stream stream;
      internal MemcpyAsyncAction(System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr, global::Alea.Stream stream) {
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
        this.stream = stream;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg16) {
        // Fetched here on every run, not cached at construction.
        global::System.IntPtr streamHandle = this.stream.Handle;
        // .Value yields the delegate, which is called with destination, source, size and stream
        // handle in that order. Its result code goes to cuSafeCall, and no size check happens
        // first, so a size of 0 still reaches the native call.
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.InvokeHHHH.Value.Invoke(this.dstPtr, this.srcPtr, this.size, streamHandle));
        return null;
      }
    }

    /// <summary>
    /// Behaves exactly like ExceptionThrower: each call throws System.Exception with the given
    /// message and no value is returned.
    /// </summary>
    [global::System.Serializable]
    internal class StringErrorThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
      internal StringErrorThrower() {
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Second stage of MemorySpacePairClosure. It holds the function obtained from the first
    /// MemorySpace and forwards the second MemorySpace to it.
    /// </summary>
    [global::System.Serializable]
    internal class MemorySpaceActionWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> Inner;
      internal MemorySpaceActionWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Alea.MemorySpace arg20) {
        return this.Inner.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried adapter over two MemorySpace arguments. Example: with inner function g, Invoke(a)
    /// returns a MemorySpaceActionWrapper around g.Invoke(a), and invoking that with b runs
    /// g.Invoke(a).Invoke(b).
    /// </summary>
    [global::System.Serializable]
    internal class MemorySpacePairClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit>> Inner;
      internal MemorySpacePairClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.MemorySpace arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> clo2 = this.Inner.Invoke(arg10);
        return new global::Licensing.ClosureHelpers.MemorySpaceActionWrapper(clo2);
      }
    }

    /// <summary>
    /// Deferred stream-ordered copy through the delegate in ErrorFromFourPtrF.
    /// SourceIntermediumCopyAction makes the same call, but only after running ToIntermedium on its
    /// source.
    /// </summary>
    [global::System.Serializable]
    internal class MemcpyAsyncStreamAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      public global::Alea.Stream stream;
      internal MemcpyAsyncStreamAction(System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr, global::Alea.Stream stream) {
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
        this.stream = stream;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg15) {
        global::System.IntPtr streamHandle = this.stream.Handle;
        // The argument order is destination, source, size, stream handle, as in the other stream
        // copies. Putting srcPtr first would copy in the opposite direction.
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.ErrorFromFourPtrF.Value.Invoke(this.dstPtr, this.srcPtr, this.size, streamHandle));
        return null;
      }
    }

    /// <summary>
    /// Stream copy whose source Memory goes through ToIntermedium first. srcPtr is captured at
    /// construction and is not read again from src after that step runs.
    /// </summary>
    [global::System.Serializable]
    internal class SourceIntermediumCopyAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::Alea.Memory src;
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      public global::Alea.Stream stream;
      internal SourceIntermediumCopyAction(global::Alea.Memory src, System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr, global::Alea.Stream stream) {
        this.src = src;
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
        this.stream = stream;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg11) {
        // Runs before the copy is issued; if it throws, no copy is queued. Moving it after the
        // native call would issue the copy before src had been through this step.
        this.src.ToIntermedium();
        global::System.IntPtr streamHandle = this.stream.Handle;
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.ErrorFromFourPtrF.Value.Invoke(this.dstPtr, this.srcPtr, this.size, streamHandle));
        return null;
      }
    }

    /// <summary>
    /// Mirror of SourceIntermediumCopyAction for the destination side. The copy is issued through
    /// InvokeHHHH first, and OfIntermedium is called on dst afterwards.
    /// </summary>
    [global::System.Serializable]
    internal class DestIntermediumCopyAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::Alea.Memory dst;
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      public global::Alea.Stream stream;
      internal DestIntermediumCopyAction(global::Alea.Memory dst, System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr, global::Alea.Stream stream) {
        this.dst = dst;
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
        this.stream = stream;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg12) {
        global::System.IntPtr streamHandle = this.stream.Handle;
        // Uses the same delegate as MemcpyAsyncAction, with the same argument order.
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.InvokeHHHH.Value.Invoke(this.dstPtr, this.srcPtr, this.size, streamHandle));
        // Runs only after cuSafeCall returns, and is skipped if that call throws. Nothing in this
        // method waits on the stream, so only the issuing of the copy, not its completion, comes
        // before this step.
        this.dst.OfIntermedium();
        return null;
      }
    }

    /// <summary>
    /// Stream-ordered copy through a third delegate, InvokeHHHH2. It uses the same four captured
    /// values and argument order as MemcpyAsyncAction and MemcpyAsyncStreamAction.
    /// </summary>
    [global::System.Serializable]
    internal class StreamCopyAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      public global::Alea.Stream stream;
      internal StreamCopyAction(System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr, global::Alea.Stream stream) {
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
        this.stream = stream;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg13) {
        global::System.IntPtr streamHandle = this.stream.Handle;
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.InvokeHHHH2.Value.Invoke(this.dstPtr, this.srcPtr, this.size, streamHandle));
        return null;
      }
    }

    /// <summary>
    /// Counterpart of PeerMemcpyAsyncAction with no stream. It captures the same pointers, size and
    /// two contexts.
    /// </summary>
    [global::System.Serializable]
    internal class PeerMemcpyAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      public global::Alea.Context contextSrc;
      public global::Alea.Context contextDst;
      internal PeerMemcpyAction(System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr, global::Alea.Context contextSrc, global::Alea.Context contextDst) {
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
        this.contextSrc = contextSrc;
        this.contextDst = contextDst;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg8) {
        // cuMemcpyPeer takes the same order as the async form without the stream handle. Both
        // context handles are read here, at invocation time.
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.cuMemcpyPeer(this.dstPtr, this.contextDst.Handle, this.srcPtr, this.contextSrc.Handle, this.size));
        return null;
      }
    }

    /// <summary>
    /// Copy with no stream or context. It calls the three-argument delegate in ErrorFromThreePtrD
    /// with destination, source and size; DestIntermediumSimpleCopy calls the same delegate.
    /// </summary>
    [global::System.Serializable]
    internal class SyncMemcpyAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      internal SyncMemcpyAction(System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr) {
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg10) {
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.ErrorFromThreePtrD.Value.Invoke(this.dstPtr, this.srcPtr, this.size));
        return null;
      }
    }

    /// <summary>
    /// Same throwing behavior as ExceptionThrower and StringErrorThrower.
    /// </summary>
    [global::System.Serializable]
    internal class MessageThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
      internal MessageThrower() {
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Second stage of MemorySpacePairFunc. It forwards the second MemorySpace to the function
    /// produced from the first.
    /// </summary>
    [global::System.Serializable]
    internal class MemorySpaceWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> Inner;
      internal MemorySpaceWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Alea.MemorySpace arg20) {
        return this.Inner.Invoke(arg20);
      }
    }

    /// <summary>
    /// Built like MemorySpacePairClosure, but its second stage is a MemorySpaceWrapper instead of a
    /// MemorySpaceActionWrapper. Invoking the result with a second space still runs
    /// Inner.Invoke(first).Invoke(second).
    /// </summary>
    [global::System.Serializable]
    internal class MemorySpacePairFunc : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit>> Inner;
      internal MemorySpacePairFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.MemorySpace arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.Unit> clo2 = this.Inner.Invoke(arg10);
        return new global::Licensing.ClosureHelpers.MemorySpaceWrapper(clo2);
      }
    }

    /// <summary>
    /// Streamless copy through the delegate in ErrorFromThreePtrC. SourceIntermediumSimpleCopy
    /// makes the same call after running ToIntermedium on its source.
    /// </summary>
    [global::System.Serializable]
    internal class SimpleCopyAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      internal SimpleCopyAction(System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr) {
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg9) {
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.ErrorFromThreePtrC.Value.Invoke(this.dstPtr, this.srcPtr, this.size));
        return null;
      }
    }

    /// <summary>
    /// Streamless version of SourceIntermediumCopyAction. ToIntermedium runs on src, and then the
    /// ErrorFromThreePtrC delegate copies size bytes from srcPtr to dstPtr.
    /// </summary>
    [global::System.Serializable]
    internal class SourceIntermediumSimpleCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::Alea.Memory src;
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      internal SourceIntermediumSimpleCopy(global::Alea.Memory src, System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr) {
        this.src = src;
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg5) {
        // If this throws, the copy below is never issued.
        this.src.ToIntermedium();
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.ErrorFromThreePtrC.Value.Invoke(this.dstPtr, this.srcPtr, this.size));
        return null;
      }
    }

    /// <summary>
    /// Streamless version of DestIntermediumCopyAction. The ErrorFromThreePtrD delegate copies
    /// first, and OfIntermedium on dst follows.
    /// </summary>
    [global::System.Serializable]
    internal class DestIntermediumSimpleCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::Alea.Memory dst;
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      internal DestIntermediumSimpleCopy(global::Alea.Memory dst, System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr) {
        this.dst = dst;
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg6) {
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.ErrorFromThreePtrD.Value.Invoke(this.dstPtr, this.srcPtr, this.size));
        // Reached only if cuSafeCall returns without throwing. This step always comes after the
        // copy call, never before it.
        this.dst.OfIntermedium();
        return null;
      }
    }

    /// <summary>
    /// Streamless copy through a fourth delegate, ErrorFromThreePtrE, taking destination, source
    /// and size in that order.
    /// </summary>
    [global::System.Serializable]
    internal class SimpleCopyAltAction : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> {
      public global::System.IntPtr size;
      public global::System.IntPtr srcPtr;
      public global::System.IntPtr dstPtr;
      internal SimpleCopyAltAction(System.IntPtr size, System.IntPtr srcPtr, System.IntPtr dstPtr) {
        this.size = size;
        this.srcPtr = srcPtr;
        this.dstPtr = dstPtr;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit _arg7) {
        global::Alea.CUDAInterop.cuSafeCall(global::Alea.CUDAInterop.ErrorFromThreePtrE.Value.Invoke(this.dstPtr, this.srcPtr, this.size));
        return null;
      }
    }

    /// <summary>
    /// Throws System.Exception with the message on every call, like the other string throwers here.
    /// </summary>
    [global::System.Serializable]
    internal class ArgumentThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
      internal ArgumentThrower() {
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Second stage of TypeActionPairFunc. It forwards the second Type to the function obtained
    /// from the first and returns its result unchanged.
    /// </summary>
    [global::System.Serializable]
    internal class TypeActionWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> Inner;
      internal TypeActionWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Type arg20) {
        return this.Inner.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried adapter over two Type arguments whose second stage is TypeActionWrapper. Example:
    /// with inner h, Invoke(t1).Invoke(t2) runs h.Invoke(t1).Invoke(t2).
    /// </summary>
    [global::System.Serializable]
    internal class TypeActionPairFunc : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit>> Inner;
      internal TypeActionPairFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> Invoke(global::System.Type arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit> clo2 = this.Inner.Invoke(arg10);
        return new global::Licensing.ClosureHelpers.TypeActionWrapper(clo2);
      }
    }

    /// <summary>
    /// Another string-to-unit callback that throws System.Exception with the message on every call.
    /// </summary>
    [global::System.Serializable]
    internal class FailureThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> {
      internal FailureThrower() {
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Second stage of PointerPairFunc. The second IntPtr is forwarded to the function produced
    /// from the first.
    /// </summary>
    [global::System.Serializable]
    internal class NintActionWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> Inner;
      internal NintActionWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.IntPtr arg20) {
        return this.Inner.Invoke(arg20);
      }
    }

    /// <summary>
    /// Built like PointerPairClosure, but it wraps the intermediate function in NintActionWrapper
    /// instead of PointerActionWrapper.
    /// </summary>
    [global::System.Serializable]
    internal class PointerPairFunc : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> Inner;
      internal PointerPairFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> Invoke(global::System.IntPtr arg10) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> clo2 = this.Inner.Invoke(arg10);
        return new global::Licensing.ClosureHelpers.NintActionWrapper(clo2);
      }
    }

    /// <summary>
    /// Failure callback typed to return a MemoryCopyInfo, so it fits where such a result is
    /// expected. It never returns one, because each call throws System.Exception with the message.
    /// </summary>
    [global::System.Serializable]
    internal class CopyInfoThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Alea.MemoryCopyInfo> {
      internal CopyInfoThrower() {
      }

      public override global::Alea.MemoryCopyInfo Invoke(string message) {
        throw new global::System.Exception(message);
      }
    }

    /// <summary>
    /// Second stage of SpaceCurriedCopy. It passes a MemoryLayout to the function obtained from a
    /// MemorySpace and returns the resulting MemoryCopyInfo unchanged.
    /// </summary>
    [global::System.Serializable]
    internal class LayoutCopyInfoWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo> Inner;
      internal LayoutCopyInfoWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo> inner) {
        this.Inner = inner;
      }

      public override global::Alea.MemoryCopyInfo Invoke(global::Alea.MemoryLayout arg40) {
        return this.Inner.Invoke(arg40);
      }
    }

    /// <summary>
    /// Curried adapter from a MemorySpace and then a MemoryLayout to a MemoryCopyInfo. Invoking it
    /// with space s gives a LayoutCopyInfoWrapper, and invoking that with layout l returns
    /// Inner.Invoke(s).Invoke(l).
    /// </summary>
    [global::System.Serializable]
    internal class SpaceCurriedCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>> Inner;
      internal SpaceCurriedCopy(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemorySpace, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo>> inner) {
        this.Inner = inner;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo> Invoke(global::Alea.MemorySpace arg30) {
        // Applies only the space here; the layout is supplied later through the returned wrapper.
        // Exceptions from Inner propagate before any wrapper is made.
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.MemoryLayout, global::Alea.MemoryCopyInfo> clo4 = this.Inner.Invoke(arg30);
        return new global::Licensing.ClosureHelpers.LayoutCopyInfoWrapper(clo4);
      }
    }
  }
}
