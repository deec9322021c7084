
namespace Alea.cuBLAS
{
    public partial class Blas : DisposableObject
    {
        /// <summary>
        /// Matrices are column-major, and each leading dimension must be at least the row count of
        /// the stored matrix. For example, A stored as m by k with no transpose needs lda &gt;= m.
        /// C is overwritten with alpha*op(A)*op(B) + beta*C.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<float> alpha, deviceptr<float> _A, int lda,
            deviceptr<float> _B, int ldb, deviceptr<float> beta,
            deviceptr<float> _C, int ldc)
        {
            // These overloads pass alpha and beta as device pointers, so the handle's pointer mode
            // must be set to device for the call. If the mode is host, the library reads the
            // pointer values as host addresses.
            this.Invoke(() => cublasSgemm(this, transa, transb, m, n, k, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, float alpha, deviceptr<float> _A, int lda,
            deviceptr<float> _B, int ldb, float beta,
            deviceptr<float> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            // The scalars are copied into locals so that the lambda can pass them by ref. A lambda
            // cannot capture a method parameter and pass it by ref, so the locals are needed. The
            // library reads alpha and beta from host memory through these references when the
            // pointer mode is host.
            this.Invoke(() => cublasSgemm(this, transa, transb, m, n, k, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<double> alpha, deviceptr<double> _A, int lda,
            deviceptr<double> _B, int ldb, deviceptr<double> beta,
            deviceptr<double> _C, int ldc)
        {
            this.Invoke(() => cublasDgemm(this, transa, transb, m, n, k, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, double alpha, deviceptr<double> _A, int lda,
            deviceptr<double> _B, int ldb, double beta,
            deviceptr<double> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasDgemm(this, transa, transb, m, n, k, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<float2> alpha, deviceptr<float2> _A, int lda,
            deviceptr<float2> _B, int ldb, deviceptr<float2> beta,
            deviceptr<float2> _C, int ldc)
        {
            // float2 packs a single-precision complex value as its real part followed by its
            // imaginary part, which is the layout the library expects for complex elements.
            this.Invoke(() => cublasCgemm(this, transa, transb, m, n, k, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, float2 alpha, deviceptr<float2> _A, int lda,
            deviceptr<float2> _B, int ldb, float2 beta,
            deviceptr<float2> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasCgemm(this, transa, transb, m, n, k, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<double2> alpha, deviceptr<double2> _A, int lda,
            deviceptr<double2> _B, int ldb, deviceptr<double2> beta,
            deviceptr<double2> _C, int ldc)
        {
            // double2 is the double-precision counterpart of float2, with the real part followed
            // by the imaginary part.
            this.Invoke(() => cublasZgemm(this, transa, transb, m, n, k, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, double2 alpha, deviceptr<double2> _A, int lda,
            deviceptr<double2> _B, int ldb, double2 beta,
            deviceptr<double2> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasZgemm(this, transa, transb, m, n, k, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, deviceptr<ushort1> alpha, deviceptr<ushort1> _A, int lda,
            deviceptr<ushort1> _B, int ldb, deviceptr<ushort1> beta,
            deviceptr<ushort1> _C, int ldc)
        {
            // ushort1 carries the raw bits of a half-precision value, and the scalars must use the
            // same encoding. A value such as 1 must be given as its half bit pattern, not as the
            // integer 1.
            this.Invoke(() => cublasHgemm(this, transa, transb, m, n, k, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Gemm(Operation transa, Operation transb, int m, int n,
            int k, ushort1 alpha, deviceptr<ushort1> _A, int lda,
            deviceptr<ushort1> _B, int ldb, ushort1 beta,
            deviceptr<ushort1> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            // As with the other host overloads, the half-precision scalars are copied into locals
            // so that they can be passed by ref to the library.
            this.Invoke(() => cublasHgemm(this, transa, transb, m, n, k, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        // symmetric matrix-matrix multiplication
        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> _B, int ldb, deviceptr<float> beta, deviceptr<float> _C, int ldc)
        {
            // With side set to left, A is m by m; with side set to right, A is n by n. Only the
            // triangle of A selected by uplo is referenced. B and C are both m by n.
            this.Invoke(() => cublasSsymm(this, side, uplo, m, n, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, float alpha, deviceptr<float> _A, int lda, deviceptr<float> _B, int ldb, float beta, deviceptr<float> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasSsymm(this, side, uplo, m, n, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> _B, int ldb, deviceptr<double> beta, deviceptr<double> _C, int ldc)
        {
            this.Invoke(() => cublasDsymm(this, side, uplo, m, n, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, double alpha, deviceptr<double> _A, int lda, deviceptr<double> _B, int ldb, double beta, deviceptr<double> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasDsymm(this, side, uplo, m, n, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, deviceptr<float2> beta, deviceptr<float2> _C, int ldc)
        {
            // In the complex symmetric multiply, A is symmetric, not Hermitian, so its elements
            // are not conjugated across the diagonal.
            this.Invoke(() => cublasCsymm(this, side, uplo, m, n, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, float2 beta, deviceptr<float2> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasCsymm(this, side, uplo, m, n, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb, deviceptr<double2> beta, deviceptr<double2> _C, int ldc)
        {
            this.Invoke(() => cublasZsymm(this, side, uplo, m, n, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Symm(SideMode side, FillMode uplo, int m, int n, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb, double2 beta, deviceptr<double2> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasZsymm(this, side, uplo, m, n, ref hostAlpha, _A.Handle, lda, _B.Handle, ldb, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Hemm(SideMode side, FillMode uplo, int m, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, deviceptr<float2> beta, deviceptr<float2> _C, int ldc)
        {
            // Only the single-complex Hermitian multiply is exposed, and only with device-pointer
            // scalars. Callers that have host scalars or double2 data have no Hemm overload here.
            this.Invoke(() => cublasChemm(this, side, uplo, m, n, alpha.Handle, _A.Handle, lda, _B.Handle, ldb, beta.Handle, _C.Handle, ldc));
        }

        // symmetric matrix rank-k update
        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> beta, deviceptr<float> _C, int ldc)
        {
            // Only the triangle of C selected by uplo is read and written. The other triangle is
            // left as it was. With trans set to none, A is n by k; otherwise it is k by n.
            this.Invoke(() => cublasSsyrk(this, uplo, trans, n, k, alpha.Handle, _A.Handle, lda, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, float alpha, deviceptr<float> _A, int lda, float beta, deviceptr<float> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasSsyrk(this, uplo, trans, n, k, ref hostAlpha, _A.Handle, lda, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> beta, deviceptr<double> _C, int ldc)
        {
            this.Invoke(() => cublasDsyrk(this, uplo, trans, n, k, alpha.Handle, _A.Handle, lda, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, double alpha, deviceptr<double> _A, int lda, double beta, deviceptr<double> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasDsyrk(this, uplo, trans, n, k, ref hostAlpha, _A.Handle, lda, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> beta, deviceptr<float2> _C, int ldc)
        {
            // In the complex symmetric rank-k update, the transpose is not conjugated. Use Herk
            // when conjugation is wanted.
            this.Invoke(() => cublasCsyrk(this, uplo, trans, n, k, alpha.Handle, _A.Handle, lda, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, float2 alpha, deviceptr<float2> _A, int lda, float2 beta, deviceptr<float2> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasCsyrk(this, uplo, trans, n, k, ref hostAlpha, _A.Handle, lda, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> beta, deviceptr<double2> _C, int ldc)
        {
            this.Invoke(() => cublasZsyrk(this, uplo, trans, n, k, alpha.Handle, _A.Handle, lda, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Syrk(FillMode uplo, Operation trans, int n, int k, double2 alpha, deviceptr<double2> _A, int lda, double2 beta, deviceptr<double2> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasZsyrk(this, uplo, trans, n, k, ref hostAlpha, _A.Handle, lda, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Herk(FillMode uplo, Operation trans, int n, int k, deviceptr<float> alpha, deviceptr<float2> _A, int lda, deviceptr<float> beta, deviceptr<float2> _C, int ldc)
        {
            // Alpha and beta point to real floats on the device, not float2, even though A and C
            // hold complex elements.
            this.Invoke(() => cublasCherk(this, uplo, trans, n, k, alpha.Handle, _A.Handle, lda, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Herk(FillMode uplo, Operation trans, int n, int k, float alpha, deviceptr<float2> _A, int lda, float beta, deviceptr<float2> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            // Herk takes real alpha and beta while A and C are complex. For a Hermitian rank-k
            // update, C = alpha*op(A)*op(A)^H + beta*C, the diagonal of C stays real only if the
            // scalars are real.
            this.Invoke(() => cublasCherk(this, uplo, trans, n, k, ref hostAlpha, _A.Handle, lda, ref hostBeta, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Herk(FillMode uplo, Operation trans, int n, int k, deviceptr<double> alpha, deviceptr<double2> _A, int lda, deviceptr<double> beta, deviceptr<double2> _C, int ldc)
        {
            // Alpha and beta point to real doubles on the device, not double2, even though A and C
            // hold complex elements.
            this.Invoke(() => cublasZherk(this, uplo, trans, n, k, alpha.Handle, _A.Handle, lda, beta.Handle, _C.Handle, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Herk(FillMode uplo, Operation trans, int n, int k, double alpha, deviceptr<double2> _A, int lda, double beta, deviceptr<double2> _C, int ldc)
        {
            var hostAlpha = alpha;
            var hostBeta = beta;
            this.Invoke(() => cublasZherk(this, uplo, trans, n, k, ref hostAlpha, _A.Handle, lda, ref hostBeta, _C.Handle, ldc));
        }
    }
}
