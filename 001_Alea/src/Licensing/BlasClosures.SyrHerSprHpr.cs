/*
 * Wraps single cuBLAS rank-one updates (syr, her, spr, hpr), plus a field holder for a syr2 call,
 * as F# Unit-to-Unit closures. Each closure captures its Blas instance, fill mode, size, vectors,
 * strides and alpha at construction, and runs the native call only when Invoke is applied. Every
 * Invoke shown first sets the pointer mode on the shared Blas instance, then calls the interop
 * function and hands its status to cublasSafeCall. The mode is per-instance state that the other
 * closures also change, so each Invoke sets it immediately before its own call. Device-alpha
 * closures pass an alpha that already sits behind a deviceptr. Host-scalar closures read an
 * FSharpRef when invoked and pass either a slot in the instance's scalar buffer or the address of
 * a local copy.
 */
namespace Licensing
{
    internal static partial class BlasClosures
    {
        internal partial class CsyrHostScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// Only stores its arguments; nothing is read from alpha or sent to the library until
            /// Invoke, so the FSharpRef may still be reassigned in between and the later value is
            /// the one used.
            /// </summary>
            internal CsyrHostScalarClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int order,global::Alea.deviceptr<global::Alea.float2> x,int incx,global::Alea.deviceptr<global::Alea.float2> matrix,int leadingDim,Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha) { this.@this = blas; this.uplo = uplo; this.Order = order; this.VectorX = x; this.incx = incx; this.Matrix = matrix; this.LeadingDim = leadingDim; this.alpha = alpha; }
            /// <summary>
            /// Stages the complex alpha in the instance's single-precision complex scalar buffer
            /// and gives the library a pointer into that buffer, because the interop call takes an
            /// address for alpha rather than a value.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The slot index comes from EmbeddedData. The buffer belongs to the Blas instance
                // and is shared by every closure that writes it, so the stored alpha holds only
                // until the next write to the same slot.
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44252)] = alpha.contents;
                // The mode value is read from EmbeddedData and must match the kind of address
                // alphaPtr holds below, since the library interprets the alpha pointer according
                // to the mode in force at the call.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44256));
                // These locals only copy fields to assemble the call and do not change behaviour;
                // order is the matrix size, taken from the Order field.
                nint handle = this.@this.handle;
                global::Alea.cuBLAS.FillMode fillMode = this.uplo;
                int order = this.Order;
                global::Alea.deviceptr<global::Alea.float2> scalarBuffer = this.@this.hostScalarBufferComplexF.Value.Ptr;
                // The offset into the buffer is read from EmbeddedData separately from the write
                // index above. It has to address that same slot, or the library reads some other
                // element instead of the alpha just stored.
                global::Alea.deviceptr<global::Alea.float2> alphaPtr = scalarBuffer.Ptr(EmbeddedData.ReadInt32(44260));
                // The deviceptr handles are raw addresses cast to typed pointers, so x and Matrix
                // must really hold float2 elements; only the triangle selected by fillMode is
                // updated, using LeadingDim as the column stride.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCsyr(handle,fillMode,order,(global::Alea.float2 *)alphaPtr.handle,(global::Alea.float2 *)this.VectorX.handle,this.incx,(global::Alea.float2 *)this.Matrix.handle,this.LeadingDim));
                // F# represents the Unit value as null in .NET, so null is the normal unit result
                // here, not a failure signal.
                return null;
            }
        }
        
        /// <summary>
        /// Double-precision complex symmetric rank-one update whose alpha is already behind a
        /// deviceptr, so nothing is staged in the instance's scalar buffers before the call.
        /// </summary>
        [global::System.Serializable]
        internal class ZsyrDeviceAlphaClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The Blas instance whose handle is passed to the library and whose pointer mode this
            /// closure changes as a side effect of Invoke.
            /// </summary>
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            /// <summary>
            /// n is the matrix order and the count of x elements read. With stride incx, the last
            /// element read sits at offset (n-1)*incx; for example, n=3 and incx=2 read offsets 0,
            /// 2 and 4.
            /// </summary>
            public int n;
            /// <summary>
            /// A pointer, not a value: whatever that memory holds when the library dereferences it
            /// is the alpha used, so it must be filled before Invoke runs.
            /// </summary>
            public global::Alea.deviceptr<global::Alea.double2> alpha;
            public global::Alea.deviceptr<global::Alea.double2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.double2> Matrix;
            /// <summary>
            /// Leading dimension of Matrix, the distance in elements between the starts of
            /// consecutive columns; for an n-by-n column-major matrix it has to be at least n.
            /// </summary>
            public int lda;
            /// <summary>
            /// Stores arguments as given with no check on n, incx or lda, so any rejection of bad
            /// values can only come from the library call at Invoke.
            /// </summary>
            internal ZsyrDeviceAlphaClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<global::Alea.double2> alpha,global::Alea.deviceptr<global::Alea.double2> x,int incx,global::Alea.deviceptr<global::Alea.double2> matrix,int lda) { this.@this = blas; this.uplo = uplo; this.n = n; this.alpha = alpha; this.x = x; this.incx = incx; this.Matrix = matrix; this.lda = lda; }
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The mode comes from EmbeddedData. Since alpha is handed over as a raw deviceptr
                // address, the mode set here is what decides how the library dereferences it.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44264));
                // All captured values go straight to cublasZsyr; double2 matches the
                // complex-double element type for x, Matrix and alpha alike.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZsyr(this.@this.handle,this.uplo,this.n,(global::Alea.double2 *)this.alpha.handle,(global::Alea.double2 *)this.x.handle,this.incx,(global::Alea.double2 *)this.Matrix.handle,this.lda));
                return null;
            }
        }
        
        /// <summary>
        /// Same update as ZsyrDeviceAlphaClosure, but alpha is a host-side FSharpRef that is staged
        /// through the instance's complex-double scalar buffer each time Invoke runs.
        /// </summary>
        [global::System.Serializable]
        internal class ZsyrHostScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<global::Alea.double2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.double2> Matrix;
            public int lda;
            /// <summary>
            /// Read only inside Invoke, so assigning the ref after construction changes the alpha
            /// that the next Invoke uses.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha;
            internal ZsyrHostScalarClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<global::Alea.double2> x,int incx,global::Alea.deviceptr<global::Alea.double2> matrix,int lda,Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha) { this.@this = blas; this.uplo = uplo; this.n = n; this.x = x; this.incx = incx; this.Matrix = matrix; this.lda = lda; this.alpha = alpha; }
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The slot index is read from EmbeddedData; this writes the complex-double buffer,
                // which is separate from the complex-float buffer the Csyr closure uses, so the
                // two element types never overwrite each other.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44268)] = alpha.contents;
                // The mode is read from EmbeddedData and must agree with the buffer address passed
                // as alpha below.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44272));
                nint handle = this.@this.handle;
                global::Alea.cuBLAS.FillMode fillMode = this.uplo;
                // Despite its name, order carries n, the matrix order, exactly as the Csyr closure
                // does with its Order field.
                int order = this.n;
                global::Alea.deviceptr<global::Alea.double2> scalarBuffer = this.@this.hostScalarBufferComplexD.Value.Ptr;
                // The offset is read from EmbeddedData and must name the slot written above for
                // the staged alpha to reach the library.
                global::Alea.deviceptr<global::Alea.double2> alphaPtr = scalarBuffer.Ptr(EmbeddedData.ReadInt32(44276));
                // The status of cublasZsyr goes to cublasSafeCall, so failure handling is the same
                // as in every other closure here.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZsyr(handle,fillMode,order,(global::Alea.double2 *)alphaPtr.handle,(global::Alea.double2 *)this.x.handle,this.incx,(global::Alea.double2 *)this.Matrix.handle,this.lda));
                return null;
            }
        }
        
        /// <summary>
        /// Hermitian rank-one update in single precision: x and Matrix are complex float2, but
        /// alpha points to a real float, since a real scale on x times its conjugate transpose
        /// keeps the result Hermitian.
        /// </summary>
        [global::System.Serializable]
        internal class CherDeviceAlphaClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            /// <summary>
            /// Points to a real float, unlike the complex alpha of the Csyr closure; passing a
            /// complex scalar here would misread memory.
            /// </summary>
            public global::Alea.deviceptr<float> alpha;
            public global::Alea.deviceptr<global::Alea.float2> x;
            public int incx;
            /// <summary>
            /// Full storage with leading dimension lda; only the triangle chosen by uplo is
            /// referenced and written.
            /// </summary>
            public global::Alea.deviceptr<global::Alea.float2> Matrix;
            public int lda;
            internal CherDeviceAlphaClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<float> alpha,global::Alea.deviceptr<global::Alea.float2> x,int incx,global::Alea.deviceptr<global::Alea.float2> matrix,int lda) { this.@this = blas; this.uplo = uplo; this.n = n; this.alpha = alpha; this.x = x; this.incx = incx; this.Matrix = matrix; this.lda = lda; }
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The mode value comes from EmbeddedData and has to be the one under which the
                // library reads alpha from the deviceptr address.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44280));
                // alpha is cast to float* while x and Matrix are cast to float2*, matching the
                // real-scalar, complex-data signature of cublasCher.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCher(this.@this.handle,this.uplo,this.n,(float *)this.alpha.handle,(global::Alea.float2 *)this.x.handle,this.incx,(global::Alea.float2 *)this.Matrix.handle,this.lda));
                return null;
            }
        }
        
        [global::System.Serializable]
        internal partial class CherHostScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<global::Alea.float2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.float2> Matrix;
            public int lda;
            /// <summary>
            /// A real float held in a ref; its value is copied to a local on each Invoke rather
            /// than being staged in a shared buffer.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<float> alpha;
            /// <summary>
            /// Stores arguments only; alpha.contents is not read here, so the value at Invoke time
            /// is what counts.
            /// </summary>
            internal CherHostScalarClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<global::Alea.float2> x,int incx,global::Alea.deviceptr<global::Alea.float2> matrix,int lda,Microsoft.FSharp.Core.FSharpRef<float> alpha) { this.@this = blas; this.uplo = uplo; this.n = n; this.x = x; this.incx = incx; this.Matrix = matrix; this.lda = lda; this.alpha = alpha; }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Copying to a local gives a stack address valid for the whole native call. Unlike
                // the Csyr and Zsyr host closures, this touches none of the Blas instance's scalar
                // buffers, so other closures cannot overwrite the value.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // &alphaValue is valid only while Invoke runs, which covers the call since the
                // interop function is invoked synchronously from here.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCher(this.@this.handle, this.uplo, this.n, &alphaValue, (global::Alea.float2*)this.x.handle, this.incx, (global::Alea.float2*)this.Matrix.handle, this.lda));
                return null;
            }
        }
        
        /// <summary>
        /// Double-precision Hermitian rank-one update: complex double2 data with a real double
        /// alpha behind a deviceptr.
        /// </summary>
        [global::System.Serializable]
        internal class ZherDeviceAlphaClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            /// <summary>
            /// Real double scalar; reading it as double2 would take sixteen bytes instead of eight.
            /// </summary>
            public global::Alea.deviceptr<double> alpha;
            public global::Alea.deviceptr<global::Alea.double2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.double2> Matrix;
            public int lda;
            /// <summary>
            /// Captures the arguments unchanged; sizes and strides are checked only by the library
            /// when Invoke runs.
            /// </summary>
            internal ZherDeviceAlphaClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<double> alpha,global::Alea.deviceptr<global::Alea.double2> x,int incx,global::Alea.deviceptr<global::Alea.double2> matrix,int lda) { this.@this = blas; this.uplo = uplo; this.n = n; this.alpha = alpha; this.x = x; this.incx = incx; this.Matrix = matrix; this.lda = lda; }
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The mode is read from EmbeddedData and must suit alpha being passed as a device
                // address.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44288));
                // The status is checked by cublasSafeCall; Matrix is updated in place in the
                // triangle named by uplo.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZher(this.@this.handle,this.uplo,this.n,(double *)this.alpha.handle,(global::Alea.double2 *)this.x.handle,this.incx,(global::Alea.double2 *)this.Matrix.handle,this.lda));
                return null;
            }
        }
        
        [global::System.Serializable]
        internal partial class ZherHostScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<global::Alea.double2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.double2> Matrix;
            public int lda;
            /// <summary>
            /// A real double in a ref, read at invoke time; changing it between calls changes the
            /// scale of the next update only.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<double> alpha;
            internal ZherHostScalarClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<global::Alea.double2> x,int incx,global::Alea.deviceptr<global::Alea.double2> matrix,int lda,Microsoft.FSharp.Core.FSharpRef<double> alpha) { this.@this = blas; this.uplo = uplo; this.n = n; this.x = x; this.incx = incx; this.Matrix = matrix; this.lda = lda; this.alpha = alpha; }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Stack copy of alpha, so this closure needs no shared scalar buffer and the HOST
                // mode set next applies to this address.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Same argument order as the device variant; only the source of the alpha pointer
                // differs.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZher(this.@this.handle, this.uplo, this.n, &alphaValue, (global::Alea.double2*)this.x.handle, this.incx, (global::Alea.double2*)this.Matrix.handle, this.lda));
                return null;
            }
        }
        
        /// <summary>
        /// Single-precision symmetric rank-one update on packed storage, with alpha read through a
        /// deviceptr.
        /// </summary>
        [global::System.Serializable]
        internal class SsprDeviceAlphaClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<float> alpha;
            public global::Alea.deviceptr<float> x;
            public int incx;
            /// <summary>
            /// Holds only the uplo triangle, stored column by column in n*(n+1)/2 elements, for
            /// example 10 floats when n=4, so no leading dimension is captured.
            /// </summary>
            public global::Alea.deviceptr<float> PackedMatrix;
            internal SsprDeviceAlphaClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<float> alpha,global::Alea.deviceptr<float> x,int incx,global::Alea.deviceptr<float> packedMatrix) { this.@this = blas; this.uplo = uplo; this.n = n; this.alpha = alpha; this.x = x; this.incx = incx; this.PackedMatrix = packedMatrix; }
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The mode is taken from EmbeddedData and must match alpha being a device address.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44296));
                // cublasSspr takes no lda argument, because packed storage has no padding between
                // columns.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSspr(this.@this.handle,this.uplo,this.n,(float *)this.alpha.handle,(float *)this.x.handle,this.incx,(float *)this.PackedMatrix.handle));
                return null;
            }
        }
        
        [global::System.Serializable]
        internal partial class SsprHostScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<float> x;
            public int incx;
            public global::Alea.deviceptr<float> PackedMatrix;
            /// <summary>
            /// A real float ref, read at invoke time and copied to the stack, not staged in a
            /// buffer.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<float> alpha;
            internal SsprHostScalarClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<float> x,int incx,global::Alea.deviceptr<float> packedMatrix,Microsoft.FSharp.Core.FSharpRef<float> alpha) { this.@this = blas; this.uplo = uplo; this.n = n; this.x = x; this.incx = incx; this.PackedMatrix = packedMatrix; this.alpha = alpha; }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The local copy gives the library a stable address for exactly the duration of
                // the call below.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // The packed matrix must hold at least n*(n+1)/2 floats; with n=0 there is nothing
                // to update.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSspr(this.@this.handle, this.uplo, this.n, &alphaValue, (float*)this.x.handle, this.incx, (float*)this.PackedMatrix.handle));
                return null;
            }
        }
        
        /// <summary>
        /// Double-precision counterpart of SsprDeviceAlphaClosure; all three pointers are double.
        /// </summary>
        [global::System.Serializable]
        internal class DsprDeviceAlphaClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<double> alpha;
            public global::Alea.deviceptr<double> x;
            public int incx;
            /// <summary>
            /// Packed triangle of n*(n+1)/2 doubles, for example 6 doubles when n=3, laid out
            /// according to uplo.
            /// </summary>
            public global::Alea.deviceptr<double> PackedMatrix;
            internal DsprDeviceAlphaClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<double> alpha,global::Alea.deviceptr<double> x,int incx,global::Alea.deviceptr<double> packedMatrix) { this.@this = blas; this.uplo = uplo; this.n = n; this.alpha = alpha; this.x = x; this.incx = incx; this.PackedMatrix = packedMatrix; }
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The mode from EmbeddedData decides how alpha's address is interpreted, so it is
                // set before the library call.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44304));
                // The raw handles are cast to double*, so each buffer must contain doubles for the
                // element offsets to line up.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDspr(this.@this.handle,this.uplo,this.n,(double *)this.alpha.handle,(double *)this.x.handle,this.incx,(double *)this.PackedMatrix.handle));
                return null;
            }
        }
        
        [global::System.Serializable]
        internal partial class DsprHostScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<double> x;
            public int incx;
            public global::Alea.deviceptr<double> PackedMatrix;
            /// <summary>
            /// The ref is read at invoke time, so each Invoke uses the alpha current at that
            /// moment.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<double> alpha;
            internal DsprHostScalarClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<double> x,int incx,global::Alea.deviceptr<double> packedMatrix,Microsoft.FSharp.Core.FSharpRef<double> alpha) { this.@this = blas; this.uplo = uplo; this.n = n; this.x = x; this.incx = incx; this.PackedMatrix = packedMatrix; this.alpha = alpha; }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // A stack copy keeps alpha addressable without writing any buffer on the Blas
                // instance.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // The status goes to cublasSafeCall, as in every other closure here.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDspr(this.@this.handle, this.uplo, this.n, &alphaValue, (double*)this.x.handle, this.incx, (double*)this.PackedMatrix.handle));
                return null;
            }
        }
        
        /// <summary>
        /// Single-precision Hermitian rank-one update on packed storage: real float alpha, complex
        /// float2 vector and packed matrix.
        /// </summary>
        [global::System.Serializable]
        internal class ChprDeviceAlphaClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            /// <summary>
            /// Real-valued scale, as in the Cher closure, even though x and PackedMatrix are
            /// complex.
            /// </summary>
            public global::Alea.deviceptr<float> alpha;
            public global::Alea.deviceptr<global::Alea.float2> x;
            public int incx;
            /// <summary>
            /// Packed triangle of n*(n+1)/2 complex float2 elements, for example 10 complex values,
            /// 20 floats, when n=4.
            /// </summary>
            public global::Alea.deviceptr<global::Alea.float2> PackedMatrix;
            internal ChprDeviceAlphaClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<float> alpha,global::Alea.deviceptr<global::Alea.float2> x,int incx,global::Alea.deviceptr<global::Alea.float2> packedMatrix) { this.@this = blas; this.uplo = uplo; this.n = n; this.alpha = alpha; this.x = x; this.incx = incx; this.PackedMatrix = packedMatrix; }
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The mode is read from EmbeddedData and must correspond to alpha being a device
                // address.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44312));
                // alpha is cast to float* and the data to float2*, matching cublasChpr's
                // real-scalar, complex-data form.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasChpr(this.@this.handle,this.uplo,this.n,(float *)this.alpha.handle,(global::Alea.float2 *)this.x.handle,this.incx,(global::Alea.float2 *)this.PackedMatrix.handle));
                return null;
            }
        }
        
        [global::System.Serializable]
        internal partial class ChprHostScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<global::Alea.float2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.float2> PackedMatrix;
            /// <summary>
            /// A real float ref copied into a local on each Invoke.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<float> alpha;
            internal ChprHostScalarClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<global::Alea.float2> x,int incx,global::Alea.deviceptr<global::Alea.float2> packedMatrix,Microsoft.FSharp.Core.FSharpRef<float> alpha) { this.@this = blas; this.uplo = uplo; this.n = n; this.x = x; this.incx = incx; this.PackedMatrix = packedMatrix; this.alpha = alpha; }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The local copy makes alpha's address independent of the ref object and of any
                // shared buffer.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // No leading dimension is passed because the matrix is packed.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasChpr(this.@this.handle, this.uplo, this.n, &alphaValue, (global::Alea.float2*)this.x.handle, this.incx, (global::Alea.float2*)this.PackedMatrix.handle));
                return null;
            }
        }
        
        /// <summary>
        /// Double-precision complex Hermitian packed update with a real double alpha behind a
        /// deviceptr.
        /// </summary>
        [global::System.Serializable]
        internal class ZhprDeviceAlphaClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            /// <summary>
            /// Real double scalar, eight bytes, even though the vector elements are sixteen-byte
            /// double2.
            /// </summary>
            public global::Alea.deviceptr<double> alpha;
            public global::Alea.deviceptr<global::Alea.double2> x;
            public int incx;
            /// <summary>
            /// Packed triangle of n*(n+1)/2 double2 elements in the order set by uplo.
            /// </summary>
            public global::Alea.deviceptr<global::Alea.double2> PackedMatrix;
            internal ZhprDeviceAlphaClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<double> alpha,global::Alea.deviceptr<global::Alea.double2> x,int incx,global::Alea.deviceptr<global::Alea.double2> packedMatrix) { this.@this = blas; this.uplo = uplo; this.n = n; this.alpha = alpha; this.x = x; this.incx = incx; this.PackedMatrix = packedMatrix; }
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke (global::Microsoft.FSharp.Core.Unit arg)
            {
                // The mode from EmbeddedData has to agree with alpha being a device address.
                this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44320));
                // The result is written in place into PackedMatrix and the status is checked by
                // cublasSafeCall.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZhpr(this.@this.handle,this.uplo,this.n,(double *)this.alpha.handle,(global::Alea.double2 *)this.x.handle,this.incx,(global::Alea.double2 *)this.PackedMatrix.handle));
                return null;
            }
        }
        
        [global::System.Serializable]
        internal partial class ZhprHostScalarClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            public global::Alea.deviceptr<global::Alea.double2> x;
            public int incx;
            public global::Alea.deviceptr<global::Alea.double2> PackedMatrix;
            /// <summary>
            /// A real double ref that is read only when Invoke runs.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpRef<double> alpha;
            internal ZhprHostScalarClosure(global::Alea.cuBLAS.Blas blas,global::Alea.cuBLAS.FillMode uplo,int n,global::Alea.deviceptr<global::Alea.double2> x,int incx,global::Alea.deviceptr<global::Alea.double2> packedMatrix,Microsoft.FSharp.Core.FSharpRef<double> alpha) { this.@this = blas; this.uplo = uplo; this.n = n; this.x = x; this.incx = incx; this.PackedMatrix = packedMatrix; this.alpha = alpha; }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The stack copy of alpha lives until the call returns, which is all the library
                // needs under HOST mode.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Same argument order as ZhprDeviceAlphaClosure; only the alpha address differs.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZhpr(this.@this.handle, this.uplo, this.n, &alphaValue, (global::Alea.double2*)this.x.handle, this.incx, (global::Alea.double2*)this.PackedMatrix.handle));
                return null;
            }
        }

        [global::System.Serializable]
        internal partial class Ssyr2Closure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// Captures a symmetric rank-two update over real floats: two vectors and a full
            /// matrix.
            /// </summary>
            public global::Alea.cuBLAS.Blas @this;
            public global::Alea.cuBLAS.FillMode uplo;
            public int n;
            /// <summary>
            /// alpha is a deviceptr here, so the scalar is read from device memory, not from a host
            /// ref.
            /// </summary>
            public global::Alea.deviceptr<float> alpha;
            public global::Alea.deviceptr<float> x;
            public int incx;
            /// <summary>
            /// y has its own stride incy, independent of incx; for example, incx=1 and incy=2 pair
            /// x[i] with y[2*i].
            /// </summary>
            public global::Alea.deviceptr<float> y;
            public int incy;
            /// <summary>
            /// Full-storage matrix with leading dimension lda, at least n for an n-by-n
            /// column-major layout.
            /// </summary>
            public global::Alea.deviceptr<float> Matrix;
            public int lda;
        }
    }
}
