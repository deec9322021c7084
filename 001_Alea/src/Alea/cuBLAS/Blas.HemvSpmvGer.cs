/*
 * Exposes level-2 BLAS operations on device memory as overloads of the partial Blas class:
 * Hermitian and symmetric matrix-vector products in dense, band and packed storage, and rank-1
 * updates. Each element type, and each way of passing the scalars, has its own overload. Every
 * method first reads initState2 with Volatile.Read and calls FailInit when that value is below an
 * integer fetched from EmbeddedData. It then packs its arguments into a closure from BlasClosures
 * and runs it through Invoke<Unit>. Overloads taking alpha and beta as deviceptr hand them
 * straight to the closure. Overloads taking host values first wrap each one in an FSharpRef cell
 * and pass the cells after the other arguments. No method returns a value; under the BLAS contract
 * each result lands in the y or A buffer the caller supplies.
 */
using System.Threading;
using Alea;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public partial class Blas : DisposableObject
    {
        /// <summary>
        /// Hermitian matrix-vector product on single-precision complex (float2) data with alpha and
        /// beta given as host values. Under the BLAS hemv contract it computes y = alpha*A*x +
        /// beta*y, reading only the triangle of A that uplo selects. n, lda and the strides reach
        /// the closure unchanged; no range check is made on them here.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hemv(FillMode uplo, int n, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, float2 beta, deviceptr<float2> y, int incy)
        {
            // initState2 is read with Volatile.Read so that a value written by another thread's
            // initialization is seen, not a stale cached copy. Only a value strictly below the
            // integer that EmbeddedData.ReadInt32 returns fails; an equal or larger value passes.
            // The same check opens every method in this file, each with its own argument to
            // ReadInt32.
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18516))
            {
                // FailInit throws, so when the check fails no closure is built and nothing reaches
                // Invoke.
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            // The host scalars are copied into FSharpRef cells, heap objects the closure holds by
            // reference. In this form both cells are the last two closure arguments, after y and
            // incy. The pointer overloads keep alpha and beta in their parameter positions
            // instead.
            Microsoft.FSharp.Core.FSharpRef<float2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float2>(alpha);
            Microsoft.FSharp.Core.FSharpRef<float2> beta0 = new Microsoft.FSharp.Core.FSharpRef<float2>(beta);
            // The call runs through Invoke, so the library call happens inside the
            // context this object manages and not on whatever context the caller has current.
            this.Invoke<Unit>(new BlasClosures.ChemvHostScalarClosure(this, uplo, n, _A, lda, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Double-precision complex Hemv where alpha and beta are device pointers. The scalars
        /// already live in device memory, so no FSharpRef wrapping is done.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hemv(FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> beta, deviceptr<double2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18520))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            // All ten arguments go to the closure in signature order, with alpha before _A and
            // beta before y. The host-scalar closures use a different order, so keep the two forms
            // apart when editing either one.
            this.Invoke<Unit>(new BlasClosures.ZhemvDeviceClosure(this, uplo, n, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Host-scalar double2 counterpart of the float2 Hemv above: the same gate and cell
        /// wrapping, with ZhemvClosure as the closure type.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hemv(FillMode uplo, int n, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, double2 beta, deviceptr<double2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18524))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            // Each call allocates two fresh cells, so concurrent calls on the same Blas object
            // never share scalar storage.
            Microsoft.FSharp.Core.FSharpRef<double2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<double2>(alpha);
            Microsoft.FSharp.Core.FSharpRef<double2> beta0 = new Microsoft.FSharp.Core.FSharpRef<double2>(beta);
            this.Invoke<Unit>(new BlasClosures.ZhemvClosure(this, uplo, n, _A, lda, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Symmetric band matrix-vector product on float data with device-pointer scalars. k counts
        /// the stored off-diagonals. Under band storage, lda must be at least k+1. For example, n=5
        /// and k=1 keeps A in a column-major block of 2 rows by 5 columns, so lda &gt;= 2. Neither
        /// k nor lda is checked here.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Sbmv(FillMode uplo, int n, int k, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> x, int incx, deviceptr<float> beta, deviceptr<float> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18528))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.SsbmvClosure(this, uplo, n, k, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Sbmv on float data with host alpha and beta. Both cells are passed to SsbmvRefClosure
        /// after incy, in the trailing position used by every host-scalar form.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Sbmv(FillMode uplo, int n, int k, float alpha, deviceptr<float> _A, int lda, deviceptr<float> x, int incx, float beta, deviceptr<float> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18532))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<float> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float>(alpha);
            Microsoft.FSharp.Core.FSharpRef<float> beta0 = new Microsoft.FSharp.Core.FSharpRef<float>(beta);
            this.Invoke<Unit>(new BlasClosures.SsbmvRefClosure(this, uplo, n, k, _A, lda, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Double-precision Sbmv with device-pointer scalars, forwarded in signature order to
        /// DsbmvClosure.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Sbmv(FillMode uplo, int n, int k, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, deviceptr<double> beta, deviceptr<double> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18536))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.DsbmvClosure(this, uplo, n, k, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Double-precision Sbmv with host scalars. alpha and beta are wrapped before
        /// DsbmvRefClosure is built.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Sbmv(FillMode uplo, int n, int k, double alpha, deviceptr<double> _A, int lda, deviceptr<double> x, int incx, double beta, deviceptr<double> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18540))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<double> alpha0 = new Microsoft.FSharp.Core.FSharpRef<double>(alpha);
            Microsoft.FSharp.Core.FSharpRef<double> beta0 = new Microsoft.FSharp.Core.FSharpRef<double>(beta);
            this.Invoke<Unit>(new BlasClosures.DsbmvRefClosure(this, uplo, n, k, _A, lda, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Hermitian band product for float2 with device-pointer scalars. n, k and lda follow the
        /// same band layout as Sbmv, counted in complex elements.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hbmv(FillMode uplo, int n, int k, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, deviceptr<float2> beta, deviceptr<float2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18544))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.ChbmvClosure(this, uplo, n, k, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Host-scalar float2 Hbmv. Band sizes pass through unchanged, and the two cells go last to
        /// ChbmvRefClosure.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hbmv(FillMode uplo, int n, int k, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> x, int incx, float2 beta, deviceptr<float2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18548))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<float2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float2>(alpha);
            Microsoft.FSharp.Core.FSharpRef<float2> beta0 = new Microsoft.FSharp.Core.FSharpRef<float2>(beta);
            this.Invoke<Unit>(new BlasClosures.ChbmvRefClosure(this, uplo, n, k, _A, lda, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Double-precision complex Hbmv with alpha and beta read from device memory.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hbmv(FillMode uplo, int n, int k, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, deviceptr<double2> beta, deviceptr<double2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18552))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.ZhbmvClosure(this, uplo, n, k, alpha, _A, lda, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Host-scalar double2 Hbmv, which allocates two cells per call like the other host forms.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hbmv(FillMode uplo, int n, int k, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> x, int incx, double2 beta, deviceptr<double2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18556))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<double2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<double2>(alpha);
            Microsoft.FSharp.Core.FSharpRef<double2> beta0 = new Microsoft.FSharp.Core.FSharpRef<double2>(beta);
            this.Invoke<Unit>(new BlasClosures.ZhbmvRefClosure(this, uplo, n, k, _A, lda, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Symmetric packed matrix-vector product on float data. _AP holds one triangle packed
        /// column by column, so it needs n*(n+1)/2 elements and takes no lda. For example, n=4
        /// gives 4*5/2 = 10 floats. uplo tells which triangle was packed.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Spmv(FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float> _AP, deviceptr<float> x, int incx, deviceptr<float> beta, deviceptr<float> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18560))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.SspmvClosure(this, uplo, n, alpha, _AP, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Host-scalar float Spmv. With no lda, the closure gets uplo, n, _AP, the vectors and then
        /// the two cells.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Spmv(FillMode uplo, int n, float alpha, deviceptr<float> _AP, deviceptr<float> x, int incx, float beta, deviceptr<float> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18564))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<float> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float>(alpha);
            Microsoft.FSharp.Core.FSharpRef<float> beta0 = new Microsoft.FSharp.Core.FSharpRef<float>(beta);
            // The cells follow incy, which mirrors the layout the band and dense host-scalar
            // closures use.
            this.Invoke<Unit>(new BlasClosures.SspmvRefClosure(this, uplo, n, _AP, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Double-precision Spmv with device-pointer scalars. The packed length is again n*(n+1)/2,
        /// now in doubles.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Spmv(FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double> _AP, deviceptr<double> x, int incx, deviceptr<double> beta, deviceptr<double> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18568))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.DspmvClosure(this, uplo, n, alpha, _AP, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Host-scalar double Spmv, forwarded to DspmvRefClosure.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Spmv(FillMode uplo, int n, double alpha, deviceptr<double> _AP, deviceptr<double> x, int incx, double beta, deviceptr<double> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18572))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<double> alpha0 = new Microsoft.FSharp.Core.FSharpRef<double>(alpha);
            Microsoft.FSharp.Core.FSharpRef<double> beta0 = new Microsoft.FSharp.Core.FSharpRef<double>(beta);
            this.Invoke<Unit>(new BlasClosures.DspmvRefClosure(this, uplo, n, _AP, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Hermitian packed product for float2 with device scalars. _AP uses the same packed length
        /// as Spmv, counted in float2 values, so n=3 needs 6 complex entries.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hpmv(FillMode uplo, int n, deviceptr<float2> alpha, deviceptr<float2> _AP, deviceptr<float2> x, int incx, deviceptr<float2> beta, deviceptr<float2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18576))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.ChpmvClosure(this, uplo, n, alpha, _AP, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Host-scalar float2 Hpmv. The cells are built per call and handed to ChpmvRefClosure.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hpmv(FillMode uplo, int n, float2 alpha, deviceptr<float2> _AP, deviceptr<float2> x, int incx, float2 beta, deviceptr<float2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18580))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<float2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float2>(alpha);
            Microsoft.FSharp.Core.FSharpRef<float2> beta0 = new Microsoft.FSharp.Core.FSharpRef<float2>(beta);
            this.Invoke<Unit>(new BlasClosures.ChpmvRefClosure(this, uplo, n, _AP, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Double-precision complex Hpmv with device-pointer scalars.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hpmv(FillMode uplo, int n, deviceptr<double2> alpha, deviceptr<double2> _AP, deviceptr<double2> x, int incx, deviceptr<double2> beta, deviceptr<double2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18584))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.ZhpmvClosure(this, uplo, n, alpha, _AP, x, incx, beta, y, incy));
        }

        /// <summary>
        /// Host-scalar double2 Hpmv, the last of the matrix-vector products before the rank-1
        /// updates.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Hpmv(FillMode uplo, int n, double2 alpha, deviceptr<double2> _AP, deviceptr<double2> x, int incx, double2 beta, deviceptr<double2> y, int incy)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18588))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<double2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<double2>(alpha);
            Microsoft.FSharp.Core.FSharpRef<double2> beta0 = new Microsoft.FSharp.Core.FSharpRef<double2>(beta);
            this.Invoke<Unit>(new BlasClosures.ZhpmvRefClosure(this, uplo, n, _AP, x, incx, y, incy, alpha0, beta0));
        }

        /// <summary>
        /// Rank-1 update of a general m-by-n matrix on float data with a device-pointer alpha, A =
        /// alpha*x*y^T + A. With no beta, only alpha travels as a scalar. x supplies m elements at
        /// stride incx. For example, m=3 and incx=2 reads x[0], x[2] and x[4].
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Ger(int m, int n, deviceptr<float> alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18592))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.SgerClosure(this, m, n, alpha, x, incx, y, incy, _A, lda));
        }

        /// <summary>
        /// Host-alpha float Ger. A single FSharpRef cell is made, and it is the final closure
        /// argument, after lda.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Ger(int m, int n, float alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18596))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<float> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float>(alpha);
            this.Invoke<Unit>(new BlasClosures.SgerRefClosure(this, m, n, x, incx, y, incy, _A, lda, alpha0));
        }

        /// <summary>
        /// Double-precision Ger with alpha in device memory, passed in signature order to
        /// DgerClosure.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Ger(int m, int n, deviceptr<double> alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18600))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.DgerClosure(this, m, n, alpha, x, incx, y, incy, _A, lda));
        }

        /// <summary>
        /// Host-alpha double Ger. Its layout matches the float form, with one trailing cell.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Ger(int m, int n, double alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18604))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<double> alpha0 = new Microsoft.FSharp.Core.FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.DgerRefClosure(this, m, n, x, incx, y, incy, _A, lda, alpha0));
        }

        /// <summary>
        /// Unconjugated complex rank-1 update for float2 with device-pointer alpha, A = alpha*x*y^T
        /// + A. The Gerc form differs by conjugating y.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Geru(int m, int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18608))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.CgeruClosure(this, m, n, alpha, x, incx, y, incy, _A, lda));
        }

        /// <summary>
        /// Host-alpha float2 Geru. The closure type is CgeruBufferedInvoker, but alpha is wrapped
        /// into one trailing cell exactly as in the real-valued Ger overloads.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Geru(int m, int n, float2 alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18612))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<float2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float2>(alpha);
            this.Invoke<Unit>(new BlasClosures.CgeruBufferedInvoker(this, m, n, x, incx, y, incy, _A, lda, alpha0));
        }

        /// <summary>
        /// Conjugated complex rank-1 update for float2 with device-pointer alpha, A =
        /// alpha*x*conj(y)^T + A. Its arguments are identical to Geru's, so the closure type alone
        /// decides conjugation.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Gerc(int m, int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18616))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.CgercPointerInvoker(this, m, n, alpha, x, incx, y, incy, _A, lda));
        }

        /// <summary>
        /// Host-alpha float2 Gerc, with one cell passed last to CgercBufferedInvoker.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Gerc(int m, int n, float2 alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18620))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<float2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float2>(alpha);
            this.Invoke<Unit>(new BlasClosures.CgercBufferedInvoker(this, m, n, x, incx, y, incy, _A, lda, alpha0));
        }

        /// <summary>
        /// Double-precision complex Geru with device-pointer alpha.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Geru(int m, int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18624))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.ZgeruPointerInvoker(this, m, n, alpha, x, incx, y, incy, _A, lda));
        }

        /// <summary>
        /// Host-alpha double2 Geru. It allocates one cell per call before building
        /// ZgeruBufferedInvoker.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Geru(int m, int n, double2 alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18628))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<double2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<double2>(alpha);
            this.Invoke<Unit>(new BlasClosures.ZgeruBufferedInvoker(this, m, n, x, incx, y, incy, _A, lda, alpha0));
        }

        /// <summary>
        /// Double-precision complex Gerc with device-pointer alpha. Swapping it with the matching
        /// Geru would silently change results, because the argument lists match.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Gerc(int m, int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18632))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.ZgercPointerInvoker(this, m, n, alpha, x, incx, y, incy, _A, lda));
        }

        /// <summary>
        /// Host-alpha double2 Gerc, following the same single-cell pattern.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Gerc(int m, int n, double2 alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18636))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<double2> alpha0 = new Microsoft.FSharp.Core.FSharpRef<double2>(alpha);
            this.Invoke<Unit>(new BlasClosures.ZgercBufferedInvoker(this, m, n, x, incx, y, incy, _A, lda, alpha0));
        }

        /// <summary>
        /// Symmetric rank-1 update on float data with device-pointer alpha, A = alpha*x*x^T + A.
        /// Only the triangle that uplo selects is touched. There is one vector, so there is no y or
        /// incy.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Syr(FillMode uplo, int n, deviceptr<float> alpha, deviceptr<float> x, int incx, deviceptr<float> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18640))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.SsyrPointerInvoker(this, uplo, n, alpha, x, incx, _A, lda));
        }

        /// <summary>
        /// Host-alpha float Syr. The one cell goes after lda to SsyrRefAlphaClosure.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Syr(FillMode uplo, int n, float alpha, deviceptr<float> x, int incx, deviceptr<float> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18644))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            Microsoft.FSharp.Core.FSharpRef<float> alpha0 = new Microsoft.FSharp.Core.FSharpRef<float>(alpha);
            this.Invoke<Unit>(new BlasClosures.SsyrRefAlphaClosure(this, uplo, n, x, incx, _A, lda, alpha0));
        }

        /// <summary>
        /// Double-precision Syr with device-pointer alpha. As in every method here, the gate runs
        /// before the closure is built.
        /// </summary>
        [GpuManagedHostAccess(false,false)]
        public void Syr(FillMode uplo, int n, deviceptr<double> alpha, deviceptr<double> x, int incx, deviceptr<double> _A, int lda)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18648))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }

            this.Invoke<Unit>(new BlasClosures.DsyrPointerInvoker(this, uplo, n, alpha, x, incx, _A, lda));
        }
    }
}
