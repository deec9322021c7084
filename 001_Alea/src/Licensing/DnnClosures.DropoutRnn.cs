/*
 * Wraps single cuDNN dropout and recurrent-network calls as F# unit-to-unit function objects, so
 * each native call is captured with all its arguments and runs only when Invoke is called.
 * Constructors only store handles, device pointers, byte counts and pinned descriptor arrays, and
 * nothing reaches the GPU until Invoke. Invoke reads the Dnn handle and the descriptor handles at
 * that moment and passes the returned status to cudnnSafeCall. The three size closures report
 * through an FSharpRef cell that the caller supplies, so the caller creates the cell, invokes the
 * closure, then reads the cell. cuDNN expects the workspace and reserve buffers given to the RNN
 * closures to be at least those reported sizes, and the reserve space filled by forward training
 * to be passed unchanged to backward data and backward weights.
 */
namespace Licensing {
    internal static partial class DnnClosures {
        internal partial class DropoutForwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Captures every argument of cudnnDropoutForward so the call can be deferred. Only
            /// pointers are stored, not data, so x, y and reserveSpace must still be valid device
            /// memory when Invoke runs.
            /// </summary>
            internal DropoutForwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.DropoutDescriptor dropoutDesc, Alea.cuDNN.TensorDescriptor xdesc, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor ydesc, Alea.deviceptr<T> y, Alea.deviceptr<byte> reserveSpace, nint reserveSpaceSizeInBytes) {
                // The whole Dnn is kept rather than its handle, so Invoke reads handle at call
                // time, not at construction.
                this.@this = dnn;
                this.dropoutDesc = dropoutDesc;
                this.xdesc = xdesc;
                this.x = x;
                this.ydesc = ydesc;
                this.y = y;
                // cuDNN records the dropout mask in reserveSpace, and the matching
                // DropoutBackwardClosure has to receive this same buffer and byte count.
                this.reserveSpace = reserveSpace;
                this.reserveSpaceSizeInBytes = reserveSpaceSizeInBytes;
            }
            /// <summary>
            /// F# represents unit as null at runtime, so returning null is the unit result an
            /// FSharpFunc&lt;Unit, Unit&gt; must give; the incoming unit argument is ignored.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Applies dropout to x and writes y, with xdesc and ydesc giving their layouts;
                // the status goes to cudnnSafeCall instead of being returned to the caller.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.cudnnDropoutForward(this.@this.handle, dropoutDesc.Handle, xdesc.Handle, x.handle, ydesc.Handle, y.handle, reserveSpace.handle, reserveSpaceSizeInBytes));
                return null;
            }
        }
        /// <summary>
        /// Gradient counterpart of the dropout forward closure: reads dy and writes dx, using the
        /// mask that the forward call left in reserveSpace.
        /// </summary>
        [System.Serializable]
        internal class DropoutBackwardClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Fields are public and Invoke reads them when it runs, so any value changed after
            /// construction is the one the native call receives.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.DropoutDescriptor dropoutDesc;
            public Alea.cuDNN.TensorDescriptor dydesc;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.TensorDescriptor dxdesc;
            public Alea.deviceptr<T> dx;
            public Alea.deviceptr<byte> reserveSpace;
            /// <summary>
            /// A native-sized integer, so the byte count has the platform's pointer width when it
            /// is handed to the native call.
            /// </summary>
            public nint reserveSpaceSizeInBytes;
            internal DropoutBackwardClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.DropoutDescriptor dropoutDesc, Alea.cuDNN.TensorDescriptor dydesc, Alea.deviceptr<T> dy, Alea.cuDNN.TensorDescriptor dxdesc, Alea.deviceptr<T> dx, Alea.deviceptr<byte> reserveSpace, nint reserveSpaceSizeInBytes) {
                this.@this = dnn;
                this.dropoutDesc = dropoutDesc;
                this.dydesc = dydesc;
                this.dy = dy;
                this.dxdesc = dxdesc;
                this.dx = dx;
                this.reserveSpace = reserveSpace;
                this.reserveSpaceSizeInBytes = reserveSpaceSizeInBytes;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Arguments go in cudnnDropoutBackward order: handle, dropout descriptor, the dy
                // pair, the dx pair, then the reserve buffer and its length.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.cudnnDropoutBackward(this.@this.handle, dropoutDesc.Handle, dydesc.Handle, dy.handle, dxdesc.Handle, dx.handle, reserveSpace.handle, reserveSpaceSizeInBytes));
                return null;
            }
        }
        [System.Serializable]
        internal partial class RnnWorkspaceSizeClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Asks cuDNN how many bytes of scratch workspace the RNN calls need for this
            /// descriptor, sequence length and set of input descriptors; the answer is left in
            /// WorkspaceSize.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.RNNDescriptor rnnDesc;
            public int seqLength;
            /// <summary>
            /// Pinned array of input tensor descriptor handles, one per time step; pinning keeps
            /// its address fixed while native code reads it, so it has to stay pinned until Invoke
            /// returns.
            /// </summary>
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned;
            /// <summary>
            /// Caller-owned cell whose contents Invoke overwrites; reading it before Invoke yields
            /// whatever the caller stored there.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<nint> WorkspaceSize;
            internal RnnWorkspaceSizeClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.RNNDescriptor rnnDesc, int seqLength, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned, Microsoft.FSharp.Core.FSharpRef<nint> workspaceSize) {
                this.@this = dnn;
                this.rnnDesc = rnnDesc;
                this.seqLength = seqLength;
                this.xDescPinned = xDescPinned;
                WorkspaceSize = workspaceSize;
            }

            /// <summary>
            /// The library writes the result through a local; it is then stored in the caller's cell.
            /// </summary>
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // A stack local has a fixed address, so &WorkspaceSizeValue can go straight to
                // native code; a field of this heap object would need pinning because the
                // collector may move it.
                nint WorkspaceSizeValue = default(nint);
                // The size query is reached through Value before being invoked, unlike the direct
                // interop functions used by the other closures, and the descriptor array is passed
                // as the raw pinned pointer.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetRNNWorkspaceSize.Value.Invoke(this.@this.handle, this.rnnDesc.Handle, this.seqLength, this.xDescPinned.Ptr, new System.IntPtr(&WorkspaceSizeValue)));
                // The cell is written only after cudnnSafeCall returns, so if cudnnSafeCall
                // raises, the cell keeps its earlier contents.
                this.WorkspaceSize.contents = WorkspaceSizeValue;
                return null;
            }
        }
        [System.Serializable]
        internal partial class RnnReserveSizeClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Same pattern as the workspace query, but it asks for the reserve size a training
            /// forward pass needs; that buffer carries state from forward training into both
            /// backward calls.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.RNNDescriptor rnnDesc;
            public int seqLength;
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned;
            /// <summary>
            /// Holds the reported byte count after Invoke; cuDNN expects one reserve buffer of at
            /// least this size to be shared by forward training, backward data and backward
            /// weights.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<nint> ReserveSize;
            internal RnnReserveSizeClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.RNNDescriptor rnnDesc, int seqLength, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned, Microsoft.FSharp.Core.FSharpRef<nint> reserveSize) {
                this.@this = dnn;
                this.rnnDesc = rnnDesc;
                this.seqLength = seqLength;
                this.xDescPinned = xDescPinned;
                ReserveSize = reserveSize;
            }

            /// <summary>
            /// The library writes the result through a local; it is then stored in the caller's cell.
            /// </summary>
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                nint ReserveSizeValue = default(nint);
                // Takes the same handle, descriptor, length and descriptor array as the workspace
                // query, so one pinned xDescPinned can serve both closures.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetRNNTrainingReserveSize.Value.Invoke(this.@this.handle, this.rnnDesc.Handle, this.seqLength, this.xDescPinned.Ptr, new System.IntPtr(&ReserveSizeValue)));
                this.ReserveSize.contents = ReserveSizeValue;
                return null;
            }
        }
        [System.Serializable]
        internal partial class RnnStateSizeClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            /// <summary>
            /// Invoke here calls GetRNNParamsSize, so StateSize receives the byte size of the
            /// weight buffer for this descriptor, one input descriptor and dataType, which is the
            /// buffer the other closures describe with wDesc.
            /// </summary>
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.RNNDescriptor rnnDesc;
            /// <summary>
            /// A single tensor descriptor is enough here because the weight size depends on the
            /// input layout, not on sequence length.
            /// </summary>
            public Alea.cuDNN.TensorDescriptor xDesc;
            /// <summary>
            /// Sets the element width used in the byte count; the same network reports twice as
            /// many bytes for double as for float.
            /// </summary>
            public Alea.cuDNN.DataType dataType;
            public Microsoft.FSharp.Core.FSharpRef<nint> StateSize;
            internal RnnStateSizeClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.RNNDescriptor rnnDesc, Alea.cuDNN.TensorDescriptor xDesc, Alea.cuDNN.DataType dataType, Microsoft.FSharp.Core.FSharpRef<nint> stateSize) {
                this.@this = dnn;
                this.rnnDesc = rnnDesc;
                this.xDesc = xDesc;
                this.dataType = dataType;
                // Stored so Invoke can write the result back into the caller's cell.
                StateSize = stateSize;
            }

            /// <summary>
            /// The library writes the result through a local; it is then stored in the caller's cell.
            /// </summary>
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                nint StateSizeValue = default(nint);
                // The size pointer comes before dataType here, whereas in the other two queries it
                // is the last argument.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.GetRNNParamsSize.Value.Invoke(this.@this.handle, this.rnnDesc.Handle, this.xDesc.Handle, new System.IntPtr(&StateSizeValue), this.dataType));
                this.StateSize.contents = StateSizeValue;
                return null;
            }
        }
        /// <summary>
        /// Deferred cudnnRNNForwardInference: runs the network over seqLength steps from x and the
        /// initial states hx and cx, writes y and the final states hy and cy, and uses workspace as
        /// scratch without any reserve space.
        /// </summary>
        [System.Serializable]
        internal class RnnForwardInferenceClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.RNNDescriptor rnnDesc;
            public int seqLength;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor hxDesc;
            public Alea.deviceptr<T> hx;
            public Alea.cuDNN.TensorDescriptor cxDesc;
            public Alea.deviceptr<T> cx;
            /// <summary>
            /// wDesc and w describe the packed weight buffer whose size the parameter query
            /// reports.
            /// </summary>
            public Alea.cuDNN.FilterDescriptor wDesc;
            public Alea.deviceptr<T> w;
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor hyDesc;
            public Alea.deviceptr<T> hy;
            public Alea.cuDNN.TensorDescriptor cyDesc;
            public Alea.deviceptr<T> cy;
            public Alea.deviceptr<byte> workspace;
            /// <summary>
            /// Needs to be at least the size RnnWorkspaceSizeClosure reports for the same RNN
            /// descriptor, length and input descriptors.
            /// </summary>
            public nint workSpaceSizeInBytes;
            /// <summary>
            /// xDescPinned and yDescPinned hold per-step descriptor handles, while x and y are
            /// single device buffers covering all steps.
            /// </summary>
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned;
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> yDescPinned;
            internal RnnForwardInferenceClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.RNNDescriptor rnnDesc, int seqLength, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor hxDesc, Alea.deviceptr<T> hx, Alea.cuDNN.TensorDescriptor cxDesc, Alea.deviceptr<T> cx, Alea.cuDNN.FilterDescriptor wDesc, Alea.deviceptr<T> w, Alea.deviceptr<T> y, Alea.cuDNN.TensorDescriptor hyDesc, Alea.deviceptr<T> hy, Alea.cuDNN.TensorDescriptor cyDesc, Alea.deviceptr<T> cy, Alea.deviceptr<byte> workspace, nint workSpaceSizeInBytes, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> yDescPinned) {
                this.@this = dnn;
                this.rnnDesc = rnnDesc;
                this.seqLength = seqLength;
                this.x = x;
                this.hxDesc = hxDesc;
                this.hx = hx;
                this.cxDesc = cxDesc;
                this.cx = cx;
                this.wDesc = wDesc;
                this.w = w;
                this.y = y;
                this.hyDesc = hyDesc;
                this.hy = hy;
                this.cyDesc = cyDesc;
                this.cy = cy;
                this.workspace = workspace;
                this.workSpaceSizeInBytes = workSpaceSizeInBytes;
                this.xDescPinned = xDescPinned;
                this.yDescPinned = yDescPinned;
            }
            /// <summary>
            /// Invoke is unsafe because the pinned arrays' Ptr values are cast to nint*, which is
            /// the pointer-to-handles type the interop signature takes.
            /// </summary>
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // hx, cx, hy and cy each come with their own descriptor, but x and y are described
                // only through the per-step arrays.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.cudnnRNNForwardInference(this.@this.handle, rnnDesc.Handle, seqLength, (nint*)xDescPinned.Ptr, x.handle, hxDesc.Handle, hx.handle, cxDesc.Handle, cx.handle, wDesc.Handle, w.handle, (nint*)yDescPinned.Ptr, y.handle, hyDesc.Handle, hy.handle, cyDesc.Handle, cy.handle, workspace.handle, workSpaceSizeInBytes));
                return null;
            }
        }
        /// <summary>
        /// Training variant of the forward closure: same inputs and outputs as inference, plus
        /// reserveSpace, which cuDNN fills with intermediate results that the backward closures
        /// read.
        /// </summary>
        [System.Serializable]
        internal class RnnForwardTrainingClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.RNNDescriptor rnnDesc;
            public int seqLength;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor hxDesc;
            public Alea.deviceptr<T> hx;
            public Alea.cuDNN.TensorDescriptor cxDesc;
            public Alea.deviceptr<T> cx;
            public Alea.cuDNN.FilterDescriptor wDesc;
            public Alea.deviceptr<T> w;
            public Alea.deviceptr<T> y;
            public Alea.cuDNN.TensorDescriptor hyDesc;
            public Alea.deviceptr<T> hy;
            public Alea.cuDNN.TensorDescriptor cyDesc;
            public Alea.deviceptr<T> cy;
            public Alea.deviceptr<byte> workspace;
            public nint workSpaceSizeInBytes;
            public Alea.deviceptr<byte> reserveSpace;
            /// <summary>
            /// Needs to be at least what RnnReserveSizeClosure reports, and the buffer must not be
            /// reused or changed between this call and the backward calls that read it.
            /// </summary>
            public nint reserveSpaceSizeInBytes;
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned;
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> yDescPinned;
            internal RnnForwardTrainingClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.RNNDescriptor rnnDesc, int seqLength, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor hxDesc, Alea.deviceptr<T> hx, Alea.cuDNN.TensorDescriptor cxDesc, Alea.deviceptr<T> cx, Alea.cuDNN.FilterDescriptor wDesc, Alea.deviceptr<T> w, Alea.deviceptr<T> y, Alea.cuDNN.TensorDescriptor hyDesc, Alea.deviceptr<T> hy, Alea.cuDNN.TensorDescriptor cyDesc, Alea.deviceptr<T> cy, Alea.deviceptr<byte> workspace, nint workSpaceSizeInBytes, Alea.deviceptr<byte> reserveSpace, nint reserveSpaceSizeInBytes, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> yDescPinned) {
                this.@this = dnn;
                this.rnnDesc = rnnDesc;
                this.seqLength = seqLength;
                this.x = x;
                this.hxDesc = hxDesc;
                this.hx = hx;
                this.cxDesc = cxDesc;
                this.cx = cx;
                this.wDesc = wDesc;
                this.w = w;
                this.y = y;
                this.hyDesc = hyDesc;
                this.hy = hy;
                this.cyDesc = cyDesc;
                this.cy = cy;
                this.workspace = workspace;
                this.workSpaceSizeInBytes = workSpaceSizeInBytes;
                this.reserveSpace = reserveSpace;
                this.reserveSpaceSizeInBytes = reserveSpaceSizeInBytes;
                this.xDescPinned = xDescPinned;
                this.yDescPinned = yDescPinned;
            }
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // Identical to the inference call apart from the trailing reserveSpace pair.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.cudnnRNNForwardTraining(this.@this.handle, rnnDesc.Handle, seqLength, (nint*)xDescPinned.Ptr, x.handle, hxDesc.Handle, hx.handle, cxDesc.Handle, cx.handle, wDesc.Handle, w.handle, (nint*)yDescPinned.Ptr, y.handle, hyDesc.Handle, hy.handle, cyDesc.Handle, cy.handle, workspace.handle, workSpaceSizeInBytes, reserveSpace.handle, reserveSpaceSizeInBytes));
                return null;
            }
        }
        /// <summary>
        /// Deferred cudnnRNNBackwardData: from output y, its gradient dy and the final-state
        /// gradients dhy and dcy, computes the input gradient dx and the initial-state gradients
        /// dhx and dcx.
        /// </summary>
        [System.Serializable]
        internal class RnnBackwardDataClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.RNNDescriptor rnnDesc;
            public int seqLength;
            /// <summary>
            /// y has to be the output of the matching forward training call, because cuDNN reads it
            /// together with the reserve space from that call.
            /// </summary>
            public Alea.deviceptr<T> y;
            public Alea.deviceptr<T> dy;
            public Alea.cuDNN.TensorDescriptor dhyDesc;
            public Alea.deviceptr<T> dhy;
            public Alea.cuDNN.TensorDescriptor dcyDesc;
            public Alea.deviceptr<T> dcy;
            public Alea.cuDNN.FilterDescriptor wDesc;
            /// <summary>
            /// The same weights used in the forward pass; this call reads them and does not produce
            /// weight gradients.
            /// </summary>
            public Alea.deviceptr<T> w;
            public Alea.cuDNN.TensorDescriptor hxDesc;
            public Alea.deviceptr<T> hx;
            public Alea.cuDNN.TensorDescriptor cxDesc;
            public Alea.deviceptr<T> cx;
            public Alea.deviceptr<T> dx;
            public Alea.cuDNN.TensorDescriptor dhxDesc;
            public Alea.deviceptr<T> dhx;
            public Alea.cuDNN.TensorDescriptor dcxDesc;
            public Alea.deviceptr<T> dcx;
            public Alea.deviceptr<byte> workspace;
            public nint workSpaceSizeInBytes;
            public Alea.deviceptr<byte> reserveSpace;
            public nint reserveSpaceSizeInBytes;
            /// <summary>
            /// Three per-step descriptor arrays, for y, dy and dx, each read by native code through
            /// its pinned address.
            /// </summary>
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> yDescPinned;
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> dyDescPinned;
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> dxDescPinned;
            internal RnnBackwardDataClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.RNNDescriptor rnnDesc, int seqLength, Alea.deviceptr<T> y, Alea.deviceptr<T> dy, Alea.cuDNN.TensorDescriptor dhyDesc, Alea.deviceptr<T> dhy, Alea.cuDNN.TensorDescriptor dcyDesc, Alea.deviceptr<T> dcy, Alea.cuDNN.FilterDescriptor wDesc, Alea.deviceptr<T> w, Alea.cuDNN.TensorDescriptor hxDesc, Alea.deviceptr<T> hx, Alea.cuDNN.TensorDescriptor cxDesc, Alea.deviceptr<T> cx, Alea.deviceptr<T> dx, Alea.cuDNN.TensorDescriptor dhxDesc, Alea.deviceptr<T> dhx, Alea.cuDNN.TensorDescriptor dcxDesc, Alea.deviceptr<T> dcx, Alea.deviceptr<byte> workspace, nint workSpaceSizeInBytes, Alea.deviceptr<byte> reserveSpace, nint reserveSpaceSizeInBytes, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> yDescPinned, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> dyDescPinned, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> dxDescPinned) {
                this.@this = dnn;
                this.rnnDesc = rnnDesc;
                this.seqLength = seqLength;
                this.y = y;
                this.dy = dy;
                this.dhyDesc = dhyDesc;
                this.dhy = dhy;
                this.dcyDesc = dcyDesc;
                this.dcy = dcy;
                this.wDesc = wDesc;
                this.w = w;
                this.hxDesc = hxDesc;
                this.hx = hx;
                this.cxDesc = cxDesc;
                this.cx = cx;
                this.dx = dx;
                this.dhxDesc = dhxDesc;
                this.dhx = dhx;
                this.dcxDesc = dcxDesc;
                this.dcx = dcx;
                this.workspace = workspace;
                this.workSpaceSizeInBytes = workSpaceSizeInBytes;
                this.reserveSpace = reserveSpace;
                this.reserveSpaceSizeInBytes = reserveSpaceSizeInBytes;
                this.yDescPinned = yDescPinned;
                this.dyDescPinned = dyDescPinned;
                this.dxDescPinned = dxDescPinned;
            }
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // reserveSpace has to be the buffer from forward training; cuDNN also updates it
                // here for the weights call that follows.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.cudnnRNNBackwardData(this.@this.handle, rnnDesc.Handle, seqLength, (nint*)yDescPinned.Ptr, y.handle, (nint*)dyDescPinned.Ptr, dy.handle, dhyDesc.Handle, dhy.handle, dcyDesc.Handle, dcy.handle, wDesc.Handle, w.handle, hxDesc.Handle, hx.handle, cxDesc.Handle, cx.handle, (nint*)dxDescPinned.Ptr, dx.handle, dhxDesc.Handle, dhx.handle, dcxDesc.Handle, dcx.handle, workspace.handle, workSpaceSizeInBytes, reserveSpace.handle, reserveSpaceSizeInBytes));
                return null;
            }
        }
        /// <summary>
        /// Deferred cudnnRNNBackwardWeights: uses x, hx and y together with the reserve space to
        /// produce weight gradients in dw.
        /// </summary>
        [System.Serializable]
        internal class RnnBackwardWeightsClosure<T> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> {
            public Alea.cuDNN.Dnn @this;
            public Alea.cuDNN.RNNDescriptor rnnDesc;
            public int seqLength;
            public Alea.deviceptr<T> x;
            public Alea.cuDNN.TensorDescriptor hxDesc;
            public Alea.deviceptr<T> hx;
            public Alea.deviceptr<T> y;
            /// <summary>
            /// Scratch memory only; unlike reserveSpace, its contents do not need to survive
            /// between calls.
            /// </summary>
            public Alea.deviceptr<byte> workspace;
            public nint workSpaceSizeInBytes;
            public Alea.cuDNN.FilterDescriptor dwDesc;
            /// <summary>
            /// cuDNN adds into dw instead of overwriting it, so dw has to be cleared before the
            /// first accumulation of a step.
            /// </summary>
            public Alea.deviceptr<T> dw;
            public Alea.deviceptr<byte> reserveSpace;
            public nint reserveSpaceSizeInBytes;
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned;
            public Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> yDescPinned;
            internal RnnBackwardWeightsClosure(Alea.cuDNN.Dnn dnn, Alea.cuDNN.RNNDescriptor rnnDesc, int seqLength, Alea.deviceptr<T> x, Alea.cuDNN.TensorDescriptor hxDesc, Alea.deviceptr<T> hx, Alea.deviceptr<T> y, Alea.deviceptr<byte> workspace, nint workSpaceSizeInBytes, Alea.cuDNN.FilterDescriptor dwDesc, Alea.deviceptr<T> dw, Alea.deviceptr<byte> reserveSpace, nint reserveSpaceSizeInBytes, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> xDescPinned, Alea.Internal.FSharp.NativeInterop.PinnedArray<nint> yDescPinned) {
                this.@this = dnn;
                this.rnnDesc = rnnDesc;
                this.seqLength = seqLength;
                this.x = x;
                this.hxDesc = hxDesc;
                this.hx = hx;
                this.y = y;
                this.workspace = workspace;
                this.workSpaceSizeInBytes = workSpaceSizeInBytes;
                this.dwDesc = dwDesc;
                this.dw = dw;
                this.reserveSpace = reserveSpace;
                this.reserveSpaceSizeInBytes = reserveSpaceSizeInBytes;
                this.xDescPinned = xDescPinned;
                this.yDescPinned = yDescPinned;
            }
            public override unsafe Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit) {
                // The native library expects this call after forward training and backward data,
                // all sharing one reserveSpace and matching descriptors.
                Alea.cuDNN.Interop.cudnnSafeCall(Alea.cuDNN.Interop.cudnnRNNBackwardWeights(this.@this.handle, rnnDesc.Handle, seqLength, (nint*)xDescPinned.Ptr, x.handle, hxDesc.Handle, hx.handle, (nint*)yDescPinned.Ptr, y.handle, workspace.handle, workSpaceSizeInBytes, dwDesc.Handle, dw.handle, reserveSpace.handle, reserveSpaceSizeInBytes));
                return null;
            }
        }
    }
}
