/*
 * Exposes the BLAS level-3 routines for general, symmetric and Hermitian matrix products and for
 * symmetric and Hermitian rank-k updates, as overloads for float, double, float2, double2 and, for
 * Gemm only, ushort1 elements. No method computes anything itself: each packs its arguments into a
 * new BlasClosures object and hands it to Invoke<Unit>, dropping the unit result because the
 * output is written into the device matrix C. Most operations come in pairs that differ only in
 * where alpha and beta live: as device pointers passed through unchanged, or as host values
 * wrapped in FSharpRef cells. None of the methods checks its arguments before handing them on.
 */
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public partial class Blas : DisposableObject
    {
        /// <summary>
        /// In BLAS terms this computes C = alpha * op(A) * op(B) + beta * C, where op applies
        /// transa or transb, op(A) is m by k, op(B) is k by n and C is m by n, all column-major.
        /// Here alpha and beta are pointers to single elements in device memory, not host values.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<float> alpha, deviceptr<float> _A, int lda,
            deviceptr<float> _B, int ldb, deviceptr<float> beta,
            deviceptr<float> _C, int ldc)
        {
            // The closure receives this instance first and then every argument in the caller's
            // order; in the host-scalar closures the two reference cells come last instead.
            this.Invoke<Unit>(new BlasClosures.SgemmClosure(this, transa, transb, m, n, k, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        /// <summary>
        /// Leading dimensions work as in BLAS: with transa none, m = 4 and k = 3, A is read as 4 by
        /// 3, so lda must be at least 4 and element (i, j) sits at offset i + j * lda; with lda = 6
        /// the first column uses offsets 0 to 3 and the second starts at 6.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, float alpha, deviceptr<float> _A, int lda,
            deviceptr<float> _B, int ldb, float beta,
            deviceptr<float> _C, int ldc)
        {
            // The scalars go to the closure in reference cells; the library reads them from host
            // memory with the pointer mode set to host.
            this.Invoke<Unit>(new BlasClosures.SgemmRefClosure(this, transa, transb, m, n, k, _A, lda, _B, ldb, _C, ldc, new FSharpRef<float>(alpha), new FSharpRef<float>(beta)));
        }

        /// <summary>
        /// Double-precision counterpart of the device-pointer float overload; argument order and
        /// meaning are the same.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<double> alpha, deviceptr<double> _A, int lda,
            deviceptr<double> _B, int ldb, deviceptr<double> beta,
            deviceptr<double> _C, int ldc)
        {
            this.Invoke<Unit>(new BlasClosures.DgemmClosure(this, transa, transb, m, n, k, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        /// <summary>
        /// In BLAS, when beta is zero C is not read as input, so C need not be initialised before
        /// the call.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, double alpha, deviceptr<double> _A, int lda,
            deviceptr<double> _B, int ldb, double beta,
            deviceptr<double> _C, int ldc)
        {
            // Each call builds fresh cells, so separate calls never share scalar storage.
            this.Invoke<Unit>(new BlasClosures.DgemmWithScalarRefs(this, transa, transb, m, n, k, _A, lda, _B, ldb, _C, ldc, new FSharpRef<double>(alpha), new FSharpRef<double>(beta)));
        }

        /// <summary>
        /// Single-precision complex version; float2 holds a real and an imaginary part, and all
        /// five pointers share that type.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<float2> alpha, deviceptr<float2> _A, int lda,
            deviceptr<float2> _B, int ldb, deviceptr<float2> beta,
            deviceptr<float2> _C, int ldc)
        {
            this.Invoke<Unit>(new BlasClosures.CgemmInvoker(this, transa, transb, m, n, k, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        /// <summary>
        /// Complex host scalars: alpha = (1, 0) with beta = (0, 0) gives the plain product C =
        /// op(A) * op(B), overwriting C.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, float2 alpha, deviceptr<float2> _A, int lda,
            deviceptr<float2> _B, int ldb, float2 beta,
            deviceptr<float2> _C, int ldc)
        {
            this.Invoke<Unit>(new BlasClosures.CgemmWithHostScalars(this, transa, transb, m, n, k, _A, lda, _B, ldb, _C, ldc, new FSharpRef<float2>(alpha), new FSharpRef<float2>(beta)));
        }

        /// <summary>
        /// Double-precision complex version with both scalars as device pointers to one double2
        /// each.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<double2> alpha, deviceptr<double2> _A, int lda,
            deviceptr<double2> _B, int ldb, deviceptr<double2> beta,
            deviceptr<double2> _C, int ldc)
        {
            this.Invoke<Unit>(new BlasClosures.ZgemmInvoker(this, transa, transb, m, n, k, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        /// <summary>
        /// Double-precision complex version with both scalars given as host double2 values.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, double2 alpha, deviceptr<double2> _A, int lda,
            deviceptr<double2> _B, int ldb, double2 beta,
            deviceptr<double2> _C, int ldc)
        {
            this.Invoke<Unit>(new BlasClosures.ZgemmWithHostScalars(this, transa, transb, m, n, k, _A, lda, _B, ldb, _C, ldc, new FSharpRef<double2>(alpha), new FSharpRef<double2>(beta)));
        }

        /// <summary>
        /// The ushort1 version with device scalars; A, B, C, alpha and beta all share the ushort1
        /// type.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<ushort1> alpha, deviceptr<ushort1> _A, int lda,
            deviceptr<ushort1> _B, int ldb, deviceptr<ushort1> beta,
            deviceptr<ushort1> _C, int ldc)
        {
            this.Invoke<Unit>(new BlasClosures.HgemmInvoker(this, transa, transb, m, n, k, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, ushort1 alpha, deviceptr<ushort1> _A, int lda,
            deviceptr<ushort1> _B, int ldb, ushort1 beta,
            deviceptr<ushort1> _C, int ldc)
        {
            // As with the other host overloads, the half-precision scalars go to the closure in
            // reference cells.
            this.Invoke<Unit>(new BlasClosures.HgemmWithScalarRefs(this, transa, transb, m, n, k, _A, lda, _B, ldb, _C, ldc, new FSharpRef<ushort1>(alpha), new FSharpRef<ushort1>(beta)));
        }

        // symmetric matrix-matrix multiplication
        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> _B, int ldb, deviceptr<float> beta, deviceptr<float> _C, int ldc)
        {
            // Symm: side chooses whether the symmetric A multiplies from the left, C = alpha * A *
            // B + beta * C, or from the right, C = alpha * B * A + beta * C, and only the triangle
            // of A named by uplo is read. For example, with side left, m = 3 and n = 5, A is 3 by
            // 3 with lda at least 3 while B and C are 3 by 5.
            this.Invoke<Unit>(new BlasClosures.SingleSymmState(this, side, uplo, m, n, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        /// <summary>
        /// Same as the device-pointer Symm above, but alpha and beta are host floats wrapped in
        /// reference cells.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, float alpha, deviceptr<float> _A, int lda, deviceptr<float> _B, int ldb, float beta, deviceptr<float> _C, int ldc)
        {
            this.Invoke<Unit>(new BlasClosures.SsymmFloatScalarState(this, side, uplo, m, n, _A, lda, _B, ldb, _C, ldc, new FSharpRef<float>(alpha), new FSharpRef<float>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> _B, int ldb, deviceptr<double> beta, deviceptr<double> _C, int ldc)
        {
            // Double-precision Symm with device-pointer scalars.
            this.Invoke<Unit>(new BlasClosures.SsymmDoubleDeviceCall(this, side, uplo, m, n, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, double alpha, deviceptr<double> _A, int lda, deviceptr<double> _B, int ldb, double beta, deviceptr<double> _C, int ldc)
        {
            // Double-precision Symm with host scalars in reference cells.
            this.Invoke<Unit>(new BlasClosures.SsymmDoubleScalarState(this, side, uplo, m, n, _A, lda, _B, ldb, _C, ldc, new FSharpRef<double>(alpha), new FSharpRef<double>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, deviceptr<float2> beta, deviceptr<float2> _C, int ldc)
        {
            // Complex Symm: A is symmetric, not Hermitian, so its mirrored triangle is used
            // without conjugation.
            this.Invoke<Unit>(new BlasClosures.CsymmComplexFloatDeviceCall(this, side, uplo, m, n, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, float2 beta, deviceptr<float2> _C, int ldc)
        {
            // Complex single-precision Symm with host float2 scalars.
            this.Invoke<Unit>(new BlasClosures.CsymmComplexFloatScalarCall(this, side, uplo, m, n, _A, lda, _B, ldb, _C, ldc, new FSharpRef<float2>(alpha), new FSharpRef<float2>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb, deviceptr<double2> beta, deviceptr<double2> _C, int ldc)
        {
            // Double-precision complex Symm with device-pointer scalars.
            this.Invoke<Unit>(new BlasClosures.ZsymmComplexDoubleDeviceCall(this, side, uplo, m, n, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb, double2 beta, deviceptr<double2> _C, int ldc)
        {
            // Double-precision complex Symm with host double2 scalars.
            this.Invoke<Unit>(new BlasClosures.ZsymmComplexDoubleScalarCall(this, side, uplo, m, n, _A, lda, _B, ldb, _C, ldc, new FSharpRef<double2>(alpha), new FSharpRef<double2>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Hemm(SideMode side, FillMode uplo, int m, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, deviceptr<float2> beta, deviceptr<float2> _C, int ldc)
        {
            // Hemm works like Symm, but A is Hermitian: the unread triangle is taken as the
            // conjugate of the stored one, and in BLAS the imaginary parts of A's diagonal are
            // taken as zero.
            this.Invoke<Unit>(new BlasClosures.ChemmComplexFloatDeviceCall(this, side, uplo, m, n, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        // symmetric matrix rank-k update
        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> beta, deviceptr<float> _C, int ldc)
        {
            // Syrk computes C = alpha * op(A) * op(A)^T + beta * C, with C n by n and op(A) n by
            // k. With trans none A is n by k, so lda is at least n; transposed, A is k by n, so
            // lda is at least k. Only the triangle of C named by uplo is written.
            this.Invoke<Unit>(new BlasClosures.SsyrkInvoker(this, uplo, trans, n, k, alpha, _A, lda, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, float alpha, deviceptr<float> _A, int lda, float beta, deviceptr<float> _C, int ldc)
        {
            // Host-scalar float Syrk; the other triangle of C is left as it was.
            this.Invoke<Unit>(new BlasClosures.SsyrkWithScalarRefs(this, uplo, trans, n, k, _A, lda, _C, ldc, new FSharpRef<float>(alpha), new FSharpRef<float>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> beta, deviceptr<double> _C, int ldc)
        {
            // Double-precision Syrk with device-pointer scalars.
            this.Invoke<Unit>(new BlasClosures.DoubleSyrkCall(this, uplo, trans, n, k, alpha, _A, lda, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, double alpha, deviceptr<double> _A, int lda, double beta, deviceptr<double> _C, int ldc)
        {
            // Double-precision Syrk with host scalars in reference cells.
            this.Invoke<Unit>(new BlasClosures.DoubleSyrkState(this, uplo, trans, n, k, _A, lda, _C, ldc, new FSharpRef<double>(alpha), new FSharpRef<double>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> beta, deviceptr<float2> _C, int ldc)
        {
            // Complex Syrk uses a plain transpose, not a conjugate one, so the result is complex
            // symmetric rather than Hermitian.
            this.Invoke<Unit>(new BlasClosures.SingleComplexSyrkCall(this, uplo, trans, n, k, alpha, _A, lda, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, float2 alpha, deviceptr<float2> _A, int lda, float2 beta, deviceptr<float2> _C, int ldc)
        {
            // Complex single-precision Syrk with host float2 scalars.
            this.Invoke<Unit>(new BlasClosures.SingleComplexSyrkHostCall(this, uplo, trans, n, k, _A, lda, _C, ldc, new FSharpRef<float2>(alpha), new FSharpRef<float2>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> beta, deviceptr<double2> _C, int ldc)
        {
            // Double-precision complex Syrk with device-pointer scalars.
            this.Invoke<Unit>(new BlasClosures.DoubleComplexSyrkCall(this, uplo, trans, n, k, alpha, _A, lda, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, double2 alpha, deviceptr<double2> _A, int lda, double2 beta, deviceptr<double2> _C, int ldc)
        {
            // Double-precision complex Syrk with host double2 scalars.
            this.Invoke<Unit>(new BlasClosures.DoubleComplexSyrkHostCall(this, uplo, trans, n, k, _A, lda, _C, ldc, new FSharpRef<double2>(alpha), new FSharpRef<double2>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Herk(FillMode uplo, Operation trans, int n, int k, deviceptr<float> alpha, deviceptr<float2> _A, int lda, deviceptr<float> beta, deviceptr<float2> _C, int ldc)
        {
            // Herk computes C = alpha * op(A) * op(A)^H + beta * C. Its alpha and beta are real
            // (float pointers here) while A and C are complex, since real scalars keep C
            // Hermitian.
            this.Invoke<Unit>(new BlasClosures.SingleComplexHerkCall(this, uplo, trans, n, k, alpha, _A, lda, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Herk(FillMode uplo, Operation trans, int n, int k, float alpha, deviceptr<float2> _A, int lda, float beta, deviceptr<float2> _C, int ldc)
        {
            // Host-scalar Herk; the cells hold real floats even though the matrices are float2.
            this.Invoke<Unit>(new BlasClosures.SingleComplexHerkState(this, uplo, trans, n, k, _A, lda, _C, ldc, new FSharpRef<float>(alpha), new FSharpRef<float>(beta)));
        }

        [GpuManagedHostAccess(false, false)]
        public void Herk(FillMode uplo, Operation trans, int n, int k, deviceptr<double> alpha, deviceptr<double2> _A, int lda, deviceptr<double> beta, deviceptr<double2> _C, int ldc)
        {
            // Double-precision Herk: real double device scalars with double2 matrices.
            this.Invoke<Unit>(new BlasClosures.DoubleComplexHerkCall(this, uplo, trans, n, k, alpha, _A, lda, beta, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Herk(FillMode uplo, Operation trans, int n, int k, double alpha, deviceptr<double2> _A, int lda, double beta, deviceptr<double2> _C, int ldc)
        {
            // Double-precision Herk with real host scalars in reference cells and double2
            // matrices.
            this.Invoke<Unit>(new BlasClosures.DoubleComplexHerkState(this, uplo, trans, n, k, _A, lda, _C, ldc, new FSharpRef<double>(alpha), new FSharpRef<double>(beta)));
        }
    }
}
