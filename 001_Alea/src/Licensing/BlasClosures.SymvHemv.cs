/*
 * Wraps each symmetric or Hermitian matrix-vector product from cuBLAS (y = alpha*A*x + beta*y, in
 * double, single-complex and double-complex precision) in an F# unit-to-unit function, so the call
 * can be stored and run later. Each closure captures the owning Blas instance, the matrix and
 * vector pointers, strides and scalars when it is built. Invoke then sets the pointer mode on that
 * instance's shared handle, places the scalars where that mode expects them, and passes everything
 * to the native routine. The returned status is passed to cublasSafeCall. Device variants pass
 * alpha and beta as pointers. Host-scalar variants read them from F# ref cells when Invoke runs.
 */
namespace Licensing
{
    using System;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Quotations;
    using System.Linq.Expressions;
    using Alea;
    using Alea.cuBLAS;

    internal static partial class BlasClosures
    {
        internal partial class DsymvDeviceClosure : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Only stores its arguments; nothing is checked or sent to the library until Invoke
            /// runs. uplo picks which triangle of the n-by-n matrix A is read, and the other
            /// triangle is ignored. lda is the stride between columns of A in elements. For
            /// example, with n = 3 and lda = 4, column j starts at element 4*j.
            /// </summary>
            internal DsymvDeviceClosure(Blas _this, FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, deviceptr<double> beta, deviceptr<double> y, int incy)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this.MatrixA = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }

            /// <summary>
            /// The argument is F# unit and carries no data; every input comes from the fields set
            /// in the constructor.
            /// </summary>
            public override unsafe Unit Invoke(Unit _arg148)
            {
                // The pointer mode belongs to the shared handle, not to this call, so it is set
                // again on each run: another closure on the same Blas instance may have changed it
                // in the meantime.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43920));
                // alpha and beta are passed as raw pointers taken from their deviceptr handles,
                // not as values, so the library reads them through those addresses during the
                // call. y is both input and output and is overwritten in place.
                Interop.cublasSafeCall(Interop.cublasDsymv(this.@this.handle, this.uplo, this.n, (double*)this.alpha.handle, (double*)this.MatrixA.handle, this.lda, (double*)this.x.handle, this.incx, (double*)this.beta.handle, (double*)this.y.handle, this.incy));
                // F# represents the unit value as null, so returning null satisfies the
                // FSharpFunc<Unit, Unit> contract.
                return null;
            }
        }

        /// <summary>
        /// Same double-precision symmetric product as DsymvDeviceClosure, but alpha and beta are
        /// plain doubles held in ref cells rather than pointers.
        /// </summary>
        [Serializable]
        internal class DsymvHostScalarClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            public deviceptr<double> _A;

            public int lda;

            public deviceptr<double> x;

            public int incx;

            public deviceptr<double> y;

            public int incy;

            /// <summary>
            /// A mutable ref cell. Its contents are read inside Invoke, so a value assigned after
            /// construction but before the call is the one used.
            /// </summary>
            public FSharpRef<double> alpha;

            public FSharpRef<double> beta;

            /// <summary>
            /// Takes the matrix and vector arguments in the same meaning as the device variant. The
            /// scalars come last and are ref cells rather than pointers.
            /// </summary>
            internal DsymvHostScalarClosure(Blas _this, FillMode uplo, int n, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, deviceptr<double> y, int incy, FSharpRef<double> alpha, FSharpRef<double> beta)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The scalars are copied into locals so that their addresses can be passed below.
                // A local on the stack does not move, so taking its address needs no fixed block.
                double alphaValue = this.alpha.contents;
                double betaValue = this.beta.contents;
                // The mode must be switched before the call, or the library would interpret the
                // two local addresses under whatever mode the handle was left in.
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // The pointers to alphaValue and betaValue stay valid only while this method is
                // running, which covers the whole synchronous interop call.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDsymv(this.@this.handle, this.uplo, this.n, &alphaValue, (double*)this._A.handle, this.lda, (double*)this.x.handle, this.incx, &betaValue, (double*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Single-precision complex (float2) counterpart of DsymvDeviceClosure. A is complex
        /// symmetric, not Hermitian, so it is used without conjugation.
        /// </summary>
        [Serializable]
        internal class CsymvDeviceClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            /// <summary>
            /// alpha and beta are complex pointers here, each addressing one float2 (real and
            /// imaginary parts).
            /// </summary>
            public deviceptr<float2> alpha;

            public deviceptr<float2> _A;

            public int lda;

            public deviceptr<float2> x;

            public int incx;

            public deviceptr<float2> beta;

            public deviceptr<float2> y;

            public int incy;

            internal CsymvDeviceClosure(Blas _this, FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> beta, deviceptr<float2> y, int incy)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }

            /// <summary>
            /// Follows the same steps as the double variant: set the mode read from embedded data
            /// on the shared handle, then make the call with pointer scalars.
            /// </summary>
            public override unsafe Unit Invoke(Unit _arg150)
            {
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43928));
                Interop.cublasSafeCall(Interop.cublasCsymv(this.@this.handle, this.uplo, this.n, (float2*)this.alpha.handle, (float2*)this._A.handle, this.lda, (float2*)this.x.handle, this.incx, (float2*)this.beta.handle, (float2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Complex single-precision symmetric product whose scalars arrive as float2 ref cells and
        /// are staged through a buffer owned by the Blas instance instead of stack locals.
        /// </summary>
        [Serializable]
        internal class CsymvHostScalarClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            public deviceptr<float2> _A;

            public int lda;

            public deviceptr<float2> x;

            public int incx;

            public deviceptr<float2> y;

            public int incy;

            /// <summary>
            /// As in the double variant, the contents of the ref cell are read only at invoke time.
            /// </summary>
            public FSharpRef<float2> alpha;

            public FSharpRef<float2> beta;

            internal CsymvHostScalarClosure(Blas _this, FillMode uplo, int n, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, FSharpRef<float2> alpha, FSharpRef<float2> beta)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }

            /// <summary>
            /// Steps run in this order: copy both scalars into slots of the shared buffer, set the
            /// pointer mode, take pointers to those slots, then call. Each write has to come before
            /// the call, because the library reads the scalars through the slot pointers.
            /// </summary>
            public override unsafe Unit Invoke(Unit _arg151)
            {
                // hostScalarBufferComplexF is shared with ChemvHostScalarClosure on the same Blas
                // instance. The slots are overwritten on every run and keep only the most recent
                // scalars.
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43932)] = this.alpha.contents;
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43936)] = this.beta.contents;
                // The mode is set after the buffer writes but before the call, so the pointers
                // passed next are read under this mode.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43940));
                // The offsets given to Ptr have to match the indexes written above, or the library
                // would read a slot other than the one holding alpha or beta.
                deviceptr<float2> alphaPtr = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43944));
                deviceptr<float2> betaPtr = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43948));
                // Identical to the device variant apart from where the scalar pointers come from:
                // here they point into the shared buffer.
                Interop.cublasSafeCall(Interop.cublasCsymv(this.@this.handle, this.uplo, this.n, (float2*)alphaPtr.handle, (float2*)this._A.handle, this.lda, (float2*)this.x.handle, this.incx, (float2*)betaPtr.handle, (float2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-precision complex (double2) version of the symmetric product, with alpha and beta
        /// given by pointer.
        /// </summary>
        [Serializable]
        internal class ZsymvDeviceClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            public deviceptr<double2> alpha;

            public deviceptr<double2> _A;

            public int lda;

            public deviceptr<double2> x;

            public int incx;

            public deviceptr<double2> beta;

            public deviceptr<double2> y;

            public int incy;

            internal ZsymvDeviceClosure(Blas _this, FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> beta, deviceptr<double2> y, int incy)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }

            /// <summary>
            /// Sets the handle's pointer mode from embedded data on every run, then calls
            /// cublasZsymv. y is updated in place.
            /// </summary>
            public override unsafe Unit Invoke(Unit _arg152)
            {
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43952));
                Interop.cublasSafeCall(Interop.cublasZsymv(this.@this.handle, this.uplo, this.n, (double2*)this.alpha.handle, (double2*)this._A.handle, this.lda, (double2*)this.x.handle, this.incx, (double2*)this.beta.handle, (double2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-complex counterpart of CsymvHostScalarClosure. It stages alpha and beta through
        /// hostScalarBufferComplexD rather than the single-precision buffer.
        /// </summary>
        [Serializable]
        internal class ZsymvHostScalarClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            public deviceptr<double2> _A;

            public int lda;

            public deviceptr<double2> x;

            public int incx;

            public deviceptr<double2> y;

            public int incy;

            public FSharpRef<double2> alpha;

            public FSharpRef<double2> beta;

            internal ZsymvHostScalarClosure(Blas _this, FillMode uplo, int n, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, FSharpRef<double2> alpha, FSharpRef<double2> beta)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }

            /// <summary>
            /// Same order as the single-precision version: write both scalars, set the mode, take
            /// slot pointers, call. Moving the writes after the call would make the library read
            /// stale scalars.
            /// </summary>
            public override unsafe Unit Invoke(Unit _arg153)
            {
                // The double-complex buffer is separate from the float2 buffer, so this closure
                // and the single-precision ones do not overwrite each other's slots.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43956)] = this.alpha.contents;
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43960)] = this.beta.contents;
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43964));
                deviceptr<double2> alphaPtr = this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43968));
                deviceptr<double2> betaPtr = this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43972));
                Interop.cublasSafeCall(Interop.cublasZsymv(this.@this.handle, this.uplo, this.n, (double2*)alphaPtr.handle, (double2*)this._A.handle, this.lda, (double2*)this.x.handle, this.incx, (double2*)betaPtr.handle, (double2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Hermitian matrix-vector product in single-precision complex. A is taken to equal its
        /// conjugate transpose, so only the triangle chosen by uplo is read, and the imaginary
        /// parts of its diagonal are assumed to be zero.
        /// </summary>
        [Serializable]
        internal class ChemvDeviceClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            public deviceptr<float2> alpha;

            public deviceptr<float2> _A;

            public int lda;

            public deviceptr<float2> x;

            public int incx;

            public deviceptr<float2> beta;

            public deviceptr<float2> y;

            public int incy;

            internal ChemvDeviceClosure(Blas _this, FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> beta, deviceptr<float2> y, int incy)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }

            /// <summary>
            /// Same call shape as CsymvDeviceClosure; the only change is the native routine, which
            /// gives Hermitian rather than symmetric semantics.
            /// </summary>
            public override unsafe Unit Invoke(Unit _arg154)
            {
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43976));
                Interop.cublasSafeCall(Interop.cublasChemv(this.@this.handle, this.uplo, this.n, (float2*)this.alpha.handle, (float2*)this._A.handle, this.lda, (float2*)this.x.handle, this.incx, (float2*)this.beta.handle, (float2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Hermitian counterpart of CsymvHostScalarClosure that stages its scalars through the same
        /// hostScalarBufferComplexF slots structure.
        /// </summary>
        [Serializable]
        internal class ChemvHostScalarClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            public deviceptr<float2> _A;

            public int lda;

            public deviceptr<float2> x;

            public int incx;

            public deviceptr<float2> y;

            public int incy;

            public FSharpRef<float2> alpha;

            public FSharpRef<float2> beta;

            internal ChemvHostScalarClosure(Blas _this, FillMode uplo, int n, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, FSharpRef<float2> alpha, FSharpRef<float2> beta)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }

            /// <summary>
            /// Because it writes the same shared buffer as CsymvHostScalarClosure, running both on
            /// one Blas instance from different threads at once would let one closure's scalars
            /// replace the other's before the call.
            /// </summary>
            public override unsafe Unit Invoke(Unit _arg155)
            {
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43980)] = this.alpha.contents;
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43984)] = this.beta.contents;
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43988));
                deviceptr<float2> alphaPtr = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43992));
                deviceptr<float2> betaPtr = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43996));
                Interop.cublasSafeCall(Interop.cublasChemv(this.@this.handle, this.uplo, this.n, (float2*)alphaPtr.handle, (float2*)this._A.handle, this.lda, (float2*)this.x.handle, this.incx, (float2*)betaPtr.handle, (float2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-precision complex Hermitian product with pointer scalars, the double2 counterpart
        /// of ChemvDeviceClosure.
        /// </summary>
        [Serializable]
        internal class ZhemvDeviceClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            public deviceptr<double2> alpha;

            public deviceptr<double2> _A;

            public int lda;

            public deviceptr<double2> x;

            public int incx;

            public deviceptr<double2> beta;

            public deviceptr<double2> y;

            public int incy;

            internal ZhemvDeviceClosure(Blas _this, FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> beta, deviceptr<double2> y, int incy)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this.alpha = alpha;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }

            /// <summary>
            /// Sets the pointer mode read from embedded data, then calls cublasZhemv. y is
            /// overwritten in place.
            /// </summary>
            public override unsafe Unit Invoke(Unit _arg156)
            {
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44000));
                Interop.cublasSafeCall(Interop.cublasZhemv(this.@this.handle, this.uplo, this.n, (double2*)this.alpha.handle, (double2*)this._A.handle, this.lda, (double2*)this.x.handle, this.incx, (double2*)this.beta.handle, (double2*)this.y.handle, this.incy));
                return null;
            }
        }

        [Serializable]
        internal partial class ZhemvClosure : FSharpFunc<Unit, Unit>
        {
            public Blas @this;

            public FillMode uplo;

            public int n;

            public deviceptr<double2> _A;

            public int lda;

            public deviceptr<double2> x;

            public int incx;

            public deviceptr<double2> y;

            public int incy;

            /// <summary>
            /// The alpha and beta ref cells hold double2 complex values, as in
            /// ZsymvHostScalarClosure.
            /// </summary>
            public FSharpRef<double2> alpha;

            public FSharpRef<double2> beta;

            /// <summary>
            /// Takes the same parameters, in the same order, as ZsymvHostScalarClosure, with the
            /// scalars as ref cells after the matrix and vector arguments. The constructor only
            /// assigns fields.
            /// </summary>
            internal ZhemvClosure(Blas _this, FillMode uplo, int n, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, FSharpRef<double2> alpha, FSharpRef<double2> beta)
            {
                this.@this = _this;
                this.uplo = uplo;
                this.n = n;
                this._A = _A;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }
        }
    }
}
