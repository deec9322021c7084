/*
 * Exposes the cuBLAS Level 2 routines (matrix-vector products, triangular solves and rank-1 and
 * rank-2 updates) as lazily resolved delegates on the shared Interop class. Each property only
 * returns the matching Lazy held by Licensing.BlasClosures, so the native function is not bound
 * until a caller reads Value. The delegate is then invoked with raw pointers and sizes. Every
 * delegate returns a Status that the caller must check, because these wrappers neither validate
 * arguments nor throw on failure. The nint arguments carry the cuBLAS handle, scalar pointers and
 * matrix or vector pointers in the order of the native signature.
 */
using System;

#pragma warning disable 1591

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        /// <summary>
        /// The parameters follow the cuBLAS gemv order: handle, operation, m, n, alpha pointer, A,
        /// lda, x, incx, beta pointer, y and incy. Alpha and beta are passed by pointer, so whether
        /// they point to host or device memory must match the handle's pointer mode.
        /// </summary>
        internal static Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Zgemv { get { return Licensing.BlasClosures.cublasZgemv; } }
        /// <summary>
        /// The gbmv signatures insert kl and ku, the sub- and super-diagonal counts, after m and n.
        /// A is in band storage, so lda must be at least kl+ku+1. For example, kl=1 and ku=2 need
        /// lda of at least 4.
        /// </summary>
        internal static Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Sgbmv { get { return Licensing.BlasClosures.cublasSgbmv; } }
        internal static Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Dgbmv { get { return Licensing.BlasClosures.cublasDgbmv; } }
        internal static Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Cgbmv { get { return Licensing.BlasClosures.cublasCgbmv; } }
        internal static Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Zgbmv { get { return Licensing.BlasClosures.cublasZgbmv; } }
        /// <summary>
        /// The trmv order is handle, fill mode, operation, diag type, n, A, lda, x and incx. There
        /// is no alpha, beta or output vector because the result overwrites x in place. The caller
        /// must therefore keep a copy if the input is still needed.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> Strmv { get { return Licensing.BlasClosures.cublasStrmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> Dtrmv { get { return Licensing.BlasClosures.cublasDtrmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> Ctrmv { get { return Licensing.BlasClosures.cublasCtrmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> Ztrmv { get { return Licensing.BlasClosures.cublasZtrmv; } }
        /// <summary>
        /// The tbmv signatures add k after n, the number of off-diagonals of the triangular band.
        /// lda must then be at least k+1; for example, k=2 needs lda of at least 3.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> Stbmv { get { return Licensing.BlasClosures.cublasStbmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> Dtbmv { get { return Licensing.BlasClosures.cublasDtbmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> Ctbmv { get { return Licensing.BlasClosures.cublasCtbmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> Ztbmv { get { return Licensing.BlasClosures.cublasZtbmv; } }
        /// <summary>
        /// The packed variants drop lda: the nint after n points to the triangle stored as n(n+1)/2
        /// contiguous elements. For example, n=4 stores 10 elements. The fill mode tells cuBLAS
        /// whether that packing holds the upper or the lower triangle.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> Stpmv { get { return Licensing.BlasClosures.cublasStpmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> Dtpmv { get { return Licensing.BlasClosures.cublasDtpmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> Ctpmv { get { return Licensing.BlasClosures.cublasCtpmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> Ztpmv { get { return Licensing.BlasClosures.cublasZtpmv; } }
        /// <summary>
        /// The trsv signatures match trmv exactly. Swapping Strmv for Strsv therefore compiles
        /// without error but solves A·x=b in place instead of multiplying. On return, x holds the
        /// solution and no longer holds b.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> Strsv { get { return Licensing.BlasClosures.cublasStrsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> Dtrsv { get { return Licensing.BlasClosures.cublasDtrsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> Ctrsv { get { return Licensing.BlasClosures.cublasCtrsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> Ztrsv { get { return Licensing.BlasClosures.cublasZtrsv; } }
        /// <summary>
        /// This is the packed triangular solve, with the same n(n+1)/2 layout as tpmv and no
        /// leading dimension.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> Stpsv { get { return Licensing.BlasClosures.cublasStpsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> Dtpsv { get { return Licensing.BlasClosures.cublasDtpsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> Ctpsv { get { return Licensing.BlasClosures.cublasCtpsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> Ztpsv { get { return Licensing.BlasClosures.cublasZtpsv; } }
        /// <summary>
        /// This is the banded triangular solve, with the same k-then-lda layout rules as tbmv. The
        /// delegate type is identical to tbmv, so only the name distinguishes solve from multiply.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> Stbsv { get { return Licensing.BlasClosures.cublasStbsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> Dtbsv { get { return Licensing.BlasClosures.cublasDtbsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> Ctbsv { get { return Licensing.BlasClosures.cublasCtbsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> Ztbsv { get { return Licensing.BlasClosures.cublasZtbsv; } }
        /// <summary>
        /// The symv order is handle, fill mode, n, alpha, A, lda, x, incx, beta, y and incy. Only
        /// the triangle selected by the fill mode is read, and y is both input (scaled by beta) and
        /// output.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> Ssymv { get { return Licensing.BlasClosures.cublasSsymv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> Dsymv { get { return Licensing.BlasClosures.cublasDsymv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> Csymv { get { return Licensing.BlasClosures.cublasCsymv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> Zsymv { get { return Licensing.BlasClosures.cublasZsymv; } }
        /// <summary>
        /// Chemv and Zhemv share the symv delegate type. They treat A as Hermitian, so the
        /// imaginary parts of its diagonal are assumed zero rather than read.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> Chemv { get { return Licensing.BlasClosures.cublasChemv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> Zhemv { get { return Licensing.BlasClosures.cublasZhemv; } }
        /// <summary>
        /// The sbmv and hbmv signatures add k after n for the band width, with lda of at least k+1
        /// as in the triangular band routines.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Ssbmv { get { return Licensing.BlasClosures.cublasSsbmv; } }
        internal static Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Dsbmv { get { return Licensing.BlasClosures.cublasDsbmv; } }
        internal static Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Chbmv { get { return Licensing.BlasClosures.cublasChbmv; } }
        internal static Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> Zhbmv { get { return Licensing.BlasClosures.cublasZhbmv; } }
        /// <summary>
        /// The packed symmetric and Hermitian products replace A and lda with a single packed
        /// pointer of n(n+1)/2 elements, so the argument count drops by one.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> Sspmv { get { return Licensing.BlasClosures.cublasSspmv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> Dspmv { get { return Licensing.BlasClosures.cublasDspmv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> Chpmv { get { return Licensing.BlasClosures.cublasChpmv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> Zhpmv { get { return Licensing.BlasClosures.cublasZhpmv; } }
        /// <summary>
        /// The ger order is handle, m, n, alpha, x, incx, y, incy, A and lda. It has no operation
        /// or fill mode because the full m-by-n matrix A is updated as A += alpha·x·yᵀ.
        /// </summary>
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> Sger { get { return Licensing.BlasClosures.cublasSger; } }
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> Dger { get { return Licensing.BlasClosures.cublasDger; } }
        /// <summary>
        /// Cgeru and Cgerc have identical delegate types. The u form uses y as given and the c form
        /// conjugates it, so picking the wrong one compiles but gives a different result.
        /// </summary>
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> Cgeru { get { return Licensing.BlasClosures.cublasCgeru; } }
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> Cgerc { get { return Licensing.BlasClosures.cublasCgerc; } }
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> Zgeru { get { return Licensing.BlasClosures.cublasZgeru; } }
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> Zgerc { get { return Licensing.BlasClosures.cublasZgerc; } }
        /// <summary>
        /// The syr order is handle, fill mode, n, alpha, x, incx, A and lda. Only the triangle
        /// named by the fill mode is updated with alpha·x·xᵀ.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> Ssyr { get { return Licensing.BlasClosures.cublasSsyr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> Dsyr { get { return Licensing.BlasClosures.cublasDsyr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> Csyr { get { return Licensing.BlasClosures.cublasCsyr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> Zsyr { get { return Licensing.BlasClosures.cublasZsyr; } }
        /// <summary>
        /// For Cher and Zher, cuBLAS reads alpha as a real scalar (float or double), unlike Csyr
        /// and Zsyr. The nint must therefore point to a real value even though the delegate type is
        /// the same.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> Cher { get { return Licensing.BlasClosures.cublasCher; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> Zher { get { return Licensing.BlasClosures.cublasZher; } }
        /// <summary>
        /// The packed rank-1 update ends with the packed matrix pointer and has no leading
        /// dimension, which is why the delegate has one fewer int than syr.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> Sspr { get { return Licensing.BlasClosures.cublasSspr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> Dspr { get { return Licensing.BlasClosures.cublasDspr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> Chpr { get { return Licensing.BlasClosures.cublasChpr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> Zhpr { get { return Licensing.BlasClosures.cublasZhpr; } }
        /// <summary>
        /// The syr2 order is handle, fill mode, n, alpha, x, incx, y, incy, A and lda. It performs
        /// a rank-2 update of the selected triangle using both x and y.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> Ssyr2 { get { return Licensing.BlasClosures.cublasSsyr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> Dsyr2 { get { return Licensing.BlasClosures.cublasDsyr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> Csyr2 { get { return Licensing.BlasClosures.cublasCsyr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> Zsyr2 { get { return Licensing.BlasClosures.cublasZsyr2; } }
        /// <summary>
        /// The Hermitian rank-2 update keeps the syr2 shape. Unlike her, its alpha stays complex,
        /// so the alpha pointer rule differs between Cher and Cher2.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> Cher2 { get { return Licensing.BlasClosures.cublasCher2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> Zher2 { get { return Licensing.BlasClosures.cublasZher2; } }
        /// <summary>
        /// This is the packed rank-2 update. The final nint is the n(n+1)/2-element packed
        /// triangle, and no lda follows it.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> Sspr2 { get { return Licensing.BlasClosures.cublasSspr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> Dspr2 { get { return Licensing.BlasClosures.cublasDspr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> Chpr2 { get { return Licensing.BlasClosures.cublasChpr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> Zhpr2 { get { return Licensing.BlasClosures.cublasZhpr2; } }
    }
}
