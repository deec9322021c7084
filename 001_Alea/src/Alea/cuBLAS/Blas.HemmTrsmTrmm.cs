/*
 * Exposes cuBLAS level-3 Hermitian multiply (Hemm), triangular solve (Trsm) and triangular
 * multiply (Trmm) as overloads on the Blas handle, for real and complex values in single and
 * double precision. Every public overload takes the same two steps. First, a guard compares the
 * volatile-read initState2 with a threshold read from embedded data and calls FailInit when it is
 * lower. Second, the arguments are packed into a BlasClosures object and run through
 * this.Invoke<Unit>. Overloads differ in how alpha and beta arrive: deviceptr scalars go to the
 * closure unchanged, while host values are first placed in FSharpRef cells. SetPointerMode changes
 * the pointer mode on the handle field.
 */
using System;
using System.Threading;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public partial class Blas : DisposableObject
    {
        /// <summary>
        /// With host-value scalars, this computes the cuBLAS Hemm result C = alpha*A*B + beta*C, or
        /// alpha*B*A + beta*C when side selects the right, where A is Hermitian and uplo picks
        /// which triangle of it is read. All matrices are column-major device buffers, and lda, ldb
        /// and ldc give the element distance between column starts.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Hemm(SideMode side, FillMode uplo, int m, int n, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, float2 beta, deviceptr<float2> _C, int ldc)
        {
            // The guard runs before any closure is built, so a handle whose initState2 is below
            // the required threshold stops here and never reaches Invoke. Volatile.Read makes the
            // check see the latest value written by any thread.
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18924))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            // alpha and beta are plain float2 values here, so they are wrapped in FSharpRef cells
            // and handed to the closure by reference rather than as device pointers.
            FSharpRef<float2> alphaRef = new FSharpRef<float2>(alpha);
            FSharpRef<float2> betaRef = new FSharpRef<float2>(beta);
            // Invoke<Unit> runs the closure on this handle, and the Unit type argument means no
            // value comes back. The result is written into the C buffer.
            this.Invoke<Unit>(new BlasClosures.ChemmComplexFloatScalarState(this, side, uplo, m, n, _A, lda, _B, ldb, _C, ldc, alphaRef, betaRef));
        }

        /// <summary>
        /// Double-complex Hemm that takes alpha and beta as deviceptr&lt;double2&gt;, so both
        /// scalars are given as device addresses rather than host values.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Hemm(SideMode side, FillMode uplo, int m, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb, deviceptr<double2> beta, deviceptr<double2> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18928))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            this.Invoke<Unit>(new BlasClosures.ZhemmDirectThunk(this, side, uplo, m, n, alpha, _A, lda, _B, ldb, beta, _C, ldc));
        }

        /// <summary>
        /// Double-complex Hemm with host scalars. It has the same shape as the float2 overload but
        /// uses ZhemmHostScalarThunk and double2 reference cells.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Hemm(SideMode side, FillMode uplo, int m, int n, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb, double2 beta, deviceptr<double2> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18932))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<double2> alphaRef = new FSharpRef<double2>(alpha);
            FSharpRef<double2> betaRef = new FSharpRef<double2>(beta);
            this.Invoke<Unit>(new BlasClosures.ZhemmHostScalarThunk(this, side, uplo, m, n, _A, lda, _B, ldb, _C, ldc, alphaRef, betaRef));
        }

        /// <summary>
        /// Single-precision Trsm with alpha as a device pointer. In cuBLAS terms it solves op(A)*X
        /// = alpha*B when side is left, or X*op(A) = alpha*B when side is right, and overwrites B
        /// with X. A is triangular as chosen by uplo, trans selects op, and diag says whether its
        /// diagonal is taken as all ones. For side left A is m by m; for side right it is n by n.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trsm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> _B, int ldb)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18936))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            // Unlike the host-scalar overloads, no FSharpRef is made here: the device pointer
            // alpha goes straight into the closure with the other arguments.
            this.Invoke<Unit>(new BlasClosures.StrsmThunk(this, side, uplo, trans, diag, m, n, alpha, _A, lda, _B, ldb));
        }

        /// <summary>
        /// Host-scalar float Trsm; alpha is stored in an FSharpRef cell so the closure receives it
        /// by reference.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trsm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, float alpha, deviceptr<float> _A, int lda, deviceptr<float> _B, int ldb)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18940))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            this.Invoke<Unit>(new BlasClosures.StrsmRefThunk(this, side, uplo, trans, diag, m, n, _A, lda, _B, ldb, alphaRef));
        }

        /// <summary>
        /// Double-precision Trsm taking alpha as a device pointer. The argument order mirrors the
        /// float overload, so callers switch precision by changing only the element types.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trsm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> _B, int ldb)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18944))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            this.Invoke<Unit>(new BlasClosures.DtrsmThunk(this, side, uplo, trans, diag, m, n, alpha, _A, lda, _B, ldb));
        }

        /// <summary>
        /// Host-scalar double Trsm, which wraps alpha in FSharpRef&lt;double&gt; before invoking
        /// DtrsmRefThunk.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trsm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, double alpha, deviceptr<double> _A, int lda, deviceptr<double> _B, int ldb)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18948))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.DtrsmRefThunk(this, side, uplo, trans, diag, m, n, _A, lda, _B, ldb, alphaRef));
        }

        /// <summary>
        /// Single-complex Trsm with a float2 device pointer for alpha; B is solved in place as in
        /// the real overloads.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trsm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18952))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            this.Invoke<Unit>(new BlasClosures.CtrsmThunk(this, side, uplo, trans, diag, m, n, alpha, _A, lda, _B, ldb));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trsm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18956))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<float2> alphaRef = new FSharpRef<float2>(alpha);
            this.Invoke<Unit>(new BlasClosures.CtrsmHostScalarThunk(this, side, uplo, trans, diag, m, n, _A, lda, _B, ldb, alphaRef));
        }

        /// <summary>
        /// This double-complex overload reads alpha through a deviceptr&lt;double2&gt;, while the
        /// next one takes a host double2 in a reference cell.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trsm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18960))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleTrsmPtr(this, side, uplo, trans, diag, m, n, alpha, _A, lda, _B, ldb));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trsm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18964))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<double2> alphaRef = new FSharpRef<double2>(alpha);
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleTrsmScalar(this, side, uplo, trans, diag, m, n, _A, lda, _B, ldb, alphaRef));
        }

        /// <summary>
        /// Single-precision Trmm with a device alpha. Unlike Trsm it has a separate output: in
        /// cuBLAS terms C = alpha*op(A)*B when side is left, or alpha*B*op(A) when side is right,
        /// with A triangular per uplo and diag. B is m by n, and C, with leading dimension ldc,
        /// receives the product.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trmm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, deviceptr<float> alpha, deviceptr<float> _A, int lda, deviceptr<float> _B, int ldb, deviceptr<float> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18968))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            this.Invoke<Unit>(new BlasClosures.SingleTrmmPtr(this, side, uplo, trans, diag, m, n, alpha, _A, lda, _B, ldb, _C, ldc));
        }

        /// <summary>
        /// Host-scalar float Trmm; only alpha needs an FSharpRef because Trmm has no beta term.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trmm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, float alpha, deviceptr<float> _A, int lda, deviceptr<float> _B, int ldb, deviceptr<float> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18972))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<float> alphaRef = new FSharpRef<float>(alpha);
            this.Invoke<Unit>(new BlasClosures.SingleTrmmScalar(this, side, uplo, trans, diag, m, n, _A, lda, _B, ldb, _C, ldc, alphaRef));
        }

        /// <summary>
        /// Double-precision Trmm with the scalar and all three matrices given as device pointers.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trmm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, deviceptr<double> alpha, deviceptr<double> _A, int lda, deviceptr<double> _B, int ldb, deviceptr<double> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18976))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            this.Invoke<Unit>(new BlasClosures.DoubleTrmmPtr(this, side, uplo, trans, diag, m, n, alpha, _A, lda, _B, ldb, _C, ldc));
        }

        /// <summary>
        /// Host-scalar double Trmm. A new FSharpRef cell is created on each call, so concurrent
        /// calls never share one scalar cell.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trmm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, double alpha, deviceptr<double> _A, int lda, deviceptr<double> _B, int ldb, deviceptr<double> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18980))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<double> alphaRef = new FSharpRef<double>(alpha);
            this.Invoke<Unit>(new BlasClosures.DoubleTrmmScalar(this, side, uplo, trans, diag, m, n, _A, lda, _B, ldb, _C, ldc, alphaRef));
        }

        /// <summary>
        /// Single-complex Trmm with a device-pointer alpha, passed unchanged to
        /// ComplexSingleTrmmPtr.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trmm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, deviceptr<float2> alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, deviceptr<float2> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18984))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            this.Invoke<Unit>(new BlasClosures.ComplexSingleTrmmPtr(this, side, uplo, trans, diag, m, n, alpha, _A, lda, _B, ldb, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trmm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, float2 alpha, deviceptr<float2> _A, int lda, deviceptr<float2> _B, int ldb, deviceptr<float2> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18988))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<float2> alphaRef = new FSharpRef<float2>(alpha);
            this.Invoke<Unit>(new BlasClosures.ComplexSingleTrmmScalar(this, side, uplo, trans, diag, m, n, _A, lda, _B, ldb, _C, ldc, alphaRef));
        }

        /// <summary>
        /// Double-complex Trmm with a deviceptr&lt;double2&gt; alpha. The host-value overload that
        /// follows differs only in building an FSharpRef cell.
        /// </summary>
        [GpuManagedHostAccess(false, false)]
        public void Trmm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, deviceptr<double2> alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb, deviceptr<double2> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18992))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleTrmmPtr(this, side, uplo, trans, diag, m, n, alpha, _A, lda, _B, ldb, _C, ldc));
        }

        [GpuManagedHostAccess(false, false)]
        public void Trmm(SideMode side, FillMode uplo, Operation trans, DiagType diag, int m, int n, double2 alpha, deviceptr<double2> _A, int lda, deviceptr<double2> _B, int ldb, deviceptr<double2> _C, int ldc)
        {
            if (Volatile.Read(ref initState2) < EmbeddedData.ReadInt32(18996))
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            FSharpRef<double2> alphaRef = new FSharpRef<double2>(alpha);
            this.Invoke<Unit>(new BlasClosures.ComplexDoubleTrmmScalar(this, side, uplo, trans, diag, m, n, _A, lda, _B, ldb, _C, ldc, alphaRef));
        }

        /// <summary>
        /// Sets the cuBLAS pointer mode on this handle. In cuBLAS, this mode decides whether
        /// scalars such as alpha and beta are read as host values or as device addresses, so it
        /// must match the form a call passes. Being internal, it can only be called from inside the
        /// assembly.
        /// </summary>
        internal void SetPointerMode(PointerMode mode)
        {
            IntPtr blasHandle = handle;
            // The interop setter returns a cuBLAS status, and that status is passed to
            // cublasSafeCall rather than discarded.
            Interop.cublasSafeCall(Interop.SetPointerMode.Value.Invoke(blasHandle, mode));
        }
    }
}
