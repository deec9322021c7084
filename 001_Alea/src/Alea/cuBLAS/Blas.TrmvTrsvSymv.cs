/*
 * Provides overloaded Blas methods whose parameters follow the BLAS matrix-vector conventions
 * (uplo, trans, diag, leading dimension lda, strides incx and incy) over float, double, float2 and
 * double2 data. Every method does the same two things: it packs its arguments into a matching
 * closure object from BlasClosures and passes that object to Invoke<Unit>, discarding the unit
 * result. No method keeps state of its own; each closure receives the current Blas instance as its
 * first argument. Where alpha and beta arrive as host values rather than device pointers, they are
 * first wrapped in FSharpRef cells and handed to a separate closure type.
 */
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public partial class Blas : DisposableObject
    {
        /// <summary>
        /// In this single-precision complex banded overload, alpha and beta are device pointers, so
        /// they go to the closure unchanged and in signature order, between the band sizes and the
        /// vector arguments.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gbmv(Operation trans, int m, int n, int kl, int ku, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> beta, deviceptr<float2> y, int incy)
        {
            // The closure gets this instance first, then every argument exactly as received;
            // nothing is checked here, so any validation of m, n, kl, ku, lda or the strides
            // happens beyond this method.
            this.Invoke<Unit>(new BlasClosures.CgbmvSingleComplex(this, trans, m, n, kl, ku, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// This is the host-value counterpart of the overload above. C# picks between the two by
        /// the static type of alpha and beta: float2 values select this one, and
        /// deviceptr&lt;float2&gt; values select the previous one.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gbmv(Operation trans, int m, int n, int kl, int ku, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, float2 beta, deviceptr<float2> y, int incy)
        {
            // Each scalar goes into its own FSharpRef cell, so the closure receives a reference
            // object holding the value instead of the bare value.
            var _alpha = new FSharpRef<float2>(alpha);
            var _beta = new FSharpRef<float2>(beta);

            // The host-scalar closure takes alpha and beta last, after y and incy, rather than in
            // signature order. Both refs have the same type, so swapping them in a new overload
            // would still compile and would silently exchange the two scaling factors.
            this.Invoke<Unit>(new BlasClosures.CgbmvSingleComplexHostScalars(this, trans, m, n, kl, ku, _A, lda, x, incx, y, incy, _alpha, _beta));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gbmv(Operation trans, int m, int n, int kl, int ku, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> beta, deviceptr<double2> y, int incy)
        {
            this.Invoke<Unit>(new BlasClosures.ZgbmvDoubleComplex(this, trans, m, n, kl, ku, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// This double-precision complex host-scalar form uses the same wrapping and the same
        /// argument order as the float2 version above; only the element type and closure class
        /// change.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gbmv(Operation trans, int m, int n, int kl, int ku, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, double2 beta, deviceptr<double2> y, int incy)
        {
            var _alpha = new FSharpRef<double2>(alpha);
            var _beta = new FSharpRef<double2>(beta);

            this.Invoke<Unit>(new BlasClosures.ComplexDoubleBandedMvThunk(this, trans, m, n, kl, ku, _A, lda, x, incx, y, incy, _alpha, _beta));
        }

        /// <summary>
        /// The triangular overloads describe the matrix through uplo, trans and diag, and take no
        /// alpha, beta or separate output vector. Here x, with its stride incx, is the only vector
        /// passed on. The four overloads differ only in element type and in which closure class
        /// they build.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trmv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float> _A, int lda, deviceptr<float> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.FloatTriangularMvThunk(this, uplo, trans, diag, n, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trmv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double> _A, int lda, deviceptr<double> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.DoubleTriangularMvThunk(this, uplo, trans, diag, n, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trmv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.ComplexFloatTriangularMvThunk(this, uplo, trans, diag, n, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trmv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleTriangularMvThunk(this, uplo, trans, diag, n, _A, lda, x, incx));
        }

        /// <summary>
        /// The banded triangular forms add k after n, and the closure receives it in that same
        /// position, ahead of the matrix pointer.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Tbmv(FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<float> _A, int lda, deviceptr<float> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.FloatTriangularBandedMvThunk(this, uplo, trans, diag, n, k, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tbmv(FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<double> _A, int lda, deviceptr<double> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.DoubleTriangularBandedMvThunk(this, uplo, trans, diag, n, k, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tbmv(FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.ComplexFloatTriangularBandedMvThunk(this, uplo, trans, diag, n, k, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tbmv(FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleTriangularBandedMvThunk(this, uplo, trans, diag, n, k, _A, lda, x, incx));
        }

        /// <summary>
        /// The packed forms take _AP and no lda, so no leading dimension is passed. The closure
        /// gets uplo, trans, diag, n, the packed pointer, x and incx, in that order.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Tpmv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float> _AP, deviceptr<float> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.FloatTriangularPackedMvThunk(this, uplo, trans, diag, n, _AP, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tpmv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double> _AP, deviceptr<double> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.DoubleTriangularPackedMvThunk(this, uplo, trans, diag, n, _AP, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tpmv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float2> _AP, deviceptr<float2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.ComplexFloatTriangularPackedMvThunk(this, uplo, trans, diag, n, _AP, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tpmv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double2> _AP, deviceptr<double2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleTriangularPackedMvThunk(this, uplo, trans, diag, n, _AP, x, incx));
        }

        /// <summary>
        /// The solve overloads have exactly the same parameter lists as the matching Trmv ones.
        /// Only the closure class differs, so the method name, not the arguments, decides which
        /// closure is built.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trsv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float> _A, int lda, deviceptr<float> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.FloatTriangularSolveThunk(this, uplo, trans, diag, n, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trsv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double> _A, int lda, deviceptr<double> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TrsvDouble(this, uplo, trans, diag, n, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trsv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TrsvComplexFloat(this, uplo, trans, diag, n, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trsv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TrsvComplexDouble(this, uplo, trans, diag, n, _A, lda, x, incx));
        }

        /// <summary>
        /// Tpsv has the same argument shape as Tpmv. For example, a call with
        /// deviceptr&lt;double&gt; for _AP and x resolves to the second overload below purely by
        /// element type.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Tpsv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float> _AP, deviceptr<float> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TpsvFloat(this, uplo, trans, diag, n, _AP, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tpsv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double> _AP, deviceptr<double> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TpsvDouble(this, uplo, trans, diag, n, _AP, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tpsv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<float2> _AP, deviceptr<float2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TpsvComplexFloat(this, uplo, trans, diag, n, _AP, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tpsv(FillMode uplo, Operation trans, DiagType diag, int n, deviceptr<double2> _AP, deviceptr<double2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TpsvComplexDouble(this, uplo, trans, diag, n, _AP, x, incx));
        }

        /// <summary>
        /// The banded solve forms add k after n, as Tbmv does, and pass it through in that
        /// position.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Tbsv(FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<float> _A, int lda, deviceptr<float> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TbsvFloat(this, uplo, trans, diag, n, k, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tbsv(FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<double> _A, int lda, deviceptr<double> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TbsvDouble(this, uplo, trans, diag, n, k, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tbsv(FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TbsvComplexFloat(this, uplo, trans, diag, n, k, _A, lda, x, incx));
        }

        [GpuManagedHostAccess(false, false)]
        public void Tbsv(FillMode uplo, Operation trans, DiagType diag, int n, int k, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx)
        {
            this.Invoke<Unit>(new BlasClosures.TbsvComplexDouble(this, uplo, trans, diag, n, k, _A, lda, x, incx));
        }

        /// <summary>
        /// The symmetric forms take no trans or diag; uplo and n describe the matrix, and alpha,
        /// beta and y complete the inputs. This overload passes alpha and beta as device pointers
        /// in signature order, with no wrapping.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Symv(FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> x, int incx, deviceptr<float> beta, deviceptr<float> y, int incy)
        {
            this.Invoke<Unit>(new BlasClosures.SsymvFloat(this, uplo, n, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// For example, Symv(uplo, 3, 1.0f, A, 3, x, 1, 0.0f, y, 1) binds here, because 1.0f and
        /// 0.0f are float rather than deviceptr&lt;float&gt;. The call then wraps those two values
        /// as shown below.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Symv(FillMode uplo, int n, float alpha, deviceptr<float> _A, int lda, deviceptr<float> x, int incx, float beta, deviceptr<float> y, int incy)
        {
            // Since float is a value type, the cells hold copies taken when this method runs.
            // Later changes to the caller's own variables do not reach the closure.
            var _alpha = new FSharpRef<float>(alpha);
            var _beta = new FSharpRef<float>(beta);

            // As with the host-scalar Gbmv, alpha and beta go last, after y and incy. Both are
            // FSharpRef<float>, so the compiler cannot catch them being swapped.
            this.Invoke<Unit>(new BlasClosures.SsymvFloatRefs(this, uplo, n, _A, lda, x, incx, y, incy, _alpha, _beta));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symv(FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, deviceptr<double> beta, deviceptr<double> y, int incy)
        {
            this.Invoke<Unit>(new BlasClosures.DsymvDeviceClosure(this, uplo, n, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// This is the double host-value form, with the same wrapping and trailing alpha and beta
        /// order as the float version above.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Symv(FillMode uplo, int n, double alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, double beta, deviceptr<double> y, int incy)
        {
            // These are copies of the double values, taken at call time into fresh cells, one per
            // call, so concurrent calls do not share them.
            var _alpha = new FSharpRef<double>(alpha);
            var _beta = new FSharpRef<double>(beta);

            this.Invoke<Unit>(new BlasClosures.DsymvHostScalarClosure(this, uplo, n, _A, lda, x, incx, y, incy, _alpha, _beta));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symv(FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> beta, deviceptr<float2> y, int incy)
        {
            this.Invoke<Unit>(new BlasClosures.CsymvDeviceClosure(this, uplo, n, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// This is the single-precision complex host-value form. Passing float2 scalars selects it
        /// over the deviceptr&lt;float2&gt; overload directly above.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Symv(FillMode uplo, int n, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, float2 beta, deviceptr<float2> y, int incy)
        {
            var _alpha = new FSharpRef<float2>(alpha);
            var _beta = new FSharpRef<float2>(beta);

            this.Invoke<Unit>(new BlasClosures.CsymvHostScalarClosure(this, uplo, n, _A, lda, x, incx, y, incy, _alpha, _beta));
        }

        /// <summary>
        /// The double-precision complex device-pointer form passes alpha and beta through
        /// untouched, in signature order like the other device-pointer Symv overloads.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Symv(FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> beta, deviceptr<double2> y, int incy)
        {
            this.Invoke<Unit>(new BlasClosures.ZsymvDeviceClosure(this, uplo, n, alpha, _A, lda, x, incx, beta, y, incy));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symv(FillMode uplo, int n, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, double2 beta, deviceptr<double2> y, int incy)
        {
            // The double2 host-value form wraps alpha and beta the same way as the float2 version.
            var _alpha = new FSharpRef<double2>(alpha);
            var _beta = new FSharpRef<double2>(beta);

            // Keep the trailing order _alpha, _beta here too. The closure constructor expects the
            // refs after y and incy.
            this.Invoke<Unit>(new BlasClosures.ZsymvHostScalarClosure(this, uplo, n, _A, lda, x, incx, y, incy, _alpha, _beta));
        }

        /// <summary>
        /// Hemv takes alpha and beta as deviceptr&lt;float2&gt; and builds its closure with the
        /// same argument order as the device-pointer Symv overloads: instance, uplo, n, alpha,
        /// matrix, lda, x, incx, beta, y, incy.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Hemv(FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> beta, deviceptr<float2> y, int incy)
        {
            this.Invoke<Unit>(new BlasClosures.ChemvDeviceClosure(this, uplo, n, alpha, _A, lda, x, incx, beta, y, incy));
        }
    }
}
