/*
 * Exposes native BLAS-style routines as typed delegates wrapped in Lazy, each property simply
 * handing back the matching BlasClosures field. Creating the delegate waits until a caller first
 * reads Value, per Lazy semantics. Every delegate takes an IntPtr first and returns a Status.
 * Every matrix, scalar and array argument is a raw IntPtr, so the types fix argument count and
 * order but not element type. Callers must match each signature position by position, and must
 * tell the precision variants apart by property name alone.
 */
using System;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        /// <summary>
        /// Fourteen parameters: two Operation values, three size ints, then pointer and int slots.
        /// Sgemm, Dgemm, Cgemm, Zgemm and Hgemm share this exact delegate type. Passing a buffer of
        /// the wrong element width still compiles, and so does calling one variant where another
        /// was meant.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Sgemm => BlasClosures.cublasSgemm;

        /// <summary>
        /// This is the same delegate type as Sgemm, so the two are interchangeable at compile time.
        /// Only the property name selects double rather than single precision.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Dgemm => BlasClosures.cublasDgemm;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Cgemm => BlasClosures.cublasCgemm;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Zgemm => BlasClosures.cublasZgemm;

        /// <summary>
        /// Although Hgemm shares Sgemm's type, its scalar arguments are also plain IntPtr. Whatever
        /// they point to must suit this routine, and the signature gives no hint of what that is.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Hgemm => BlasClosures.cublasHgemm;

        /// <summary>
        /// There are seventeen parameters here, and System.Func stops at sixteen, so this uses
        /// FuncEx instead of Func. A DataType follows each of the three matrix pointers, which lets
        /// element types be chosen per call rather than by picking a variant.
        /// </summary>
        internal static Lazy<FuncEx<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, DataType, int, IntPtr, DataType, int, IntPtr, IntPtr, DataType, int, Status>> GemmEx => BlasClosures.cublasGemmEx;

        /// <summary>
        /// Eleven parameters: FillMode comes before Operation, then two size ints. Only two
        /// pointer-and-int matrix slots follow, with no slot for a second input matrix.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> Ssyrk => BlasClosures.cublasSsyrk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> Dsyrk => BlasClosures.cublasDsyrk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> Csyrk => BlasClosures.cublasCsyrk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> Zsyrk => BlasClosures.cublasZsyrk;

        /// <summary>
        /// Cherk has exactly the same delegate type as Csyrk, so mixing up the two names goes
        /// unnoticed at compile time.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> Cherk => BlasClosures.cublasCherk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> Zherk => BlasClosures.cublasZherk;

        /// <summary>
        /// Thirteen parameters, which is Ssyrk's list plus one more IntPtr and int pair after the
        /// first matrix slot. A syrk argument list therefore shifts by two positions here.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Ssyr2k => BlasClosures.cublasSsyr2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Dsyr2k => BlasClosures.cublasDsyr2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Csyr2k => BlasClosures.cublasCsyr2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Zsyr2k => BlasClosures.cublasZsyr2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Cher2k => BlasClosures.cublasCher2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Zher2k => BlasClosures.cublasZher2k;

        /// <summary>
        /// This signature is identical to Ssyr2k's, so the syrkx and syr2k families are
        /// assignment-compatible. Only the name picks the routine.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Ssyrkx => BlasClosures.cublasSsyrkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Dsyrkx => BlasClosures.cublasDsyrkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Csyrkx => BlasClosures.cublasCsyrkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Zsyrkx => BlasClosures.cublasZsyrkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Cherkx => BlasClosures.cublasCherkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Zherkx => BlasClosures.cublasZherkx;

        /// <summary>
        /// SideMode and FillMode lead here, with no Operation argument, and the remaining positions
        /// match the syr2k shape. Reusing a syr2k argument list would silently pass a FillMode
        /// where a SideMode belongs.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Ssymm => BlasClosures.cublasSsymm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Dsymm => BlasClosures.cublasDsymm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Csymm => BlasClosures.cublasCsymm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Zsymm => BlasClosures.cublasZsymm;

        /// <summary>
        /// Chemm shares Csymm's delegate type exactly.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Chemm => BlasClosures.cublasChemm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> Zhemm => BlasClosures.cublasZhemm;

        /// <summary>
        /// Twelve parameters: four mode enums (side, fill, operation, diag), two size ints, then
        /// one IntPtr before two pointer-and-int pairs. There is no third pair, so there is no
        /// separate output slot in this signature.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> Strsm => BlasClosures.cublasStrsm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> Dtrsm => BlasClosures.cublasDtrsm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> Ctrsm => BlasClosures.cublasCtrsm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> Ztrsm => BlasClosures.cublasZtrsm;

        /// <summary>
        /// Fourteen parameters, which is Strsm's list plus a trailing IntPtr and int pair. Calls
        /// ported from Strsm must supply that extra pair or they will not compile.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> Strmm => BlasClosures.cublasStrmm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> Dtrmm => BlasClosures.cublasDtrmm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> Ctrmm => BlasClosures.cublasCtrmm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> Ztrmm => BlasClosures.cublasZtrmm;

        /// <summary>
        /// This is Sgemm's fourteen-parameter list plus one trailing int, with everything before it
        /// unchanged. The matrix slots are still bare IntPtr, so nothing here shows whether they
        /// hold arrays of pointers or single buffers.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> SgemmBatched => BlasClosures.cublasSgemmBatched;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> DgemmBatched => BlasClosures.cublasDgemmBatched;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> CgemmBatched => BlasClosures.cublasCgemmBatched;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> ZgemmBatched => BlasClosures.cublasZgemmBatched;

        /// <summary>
        /// This has two size ints where SgemmBatched has three, and a different pointer and
        /// int order after them. Don't copy argument lists across from the first four batched
        /// entries.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> Sgeam => BlasClosures.cublasSgeam;

        /// <summary>
        /// Dgeam uses the same thirteen-position type as Sgeam. Two IntPtr, IntPtr, int triples
        /// follow the sizes, then a final IntPtr and int pair.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> Dgeam => BlasClosures.cublasDgeam;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> Cgeam => BlasClosures.cublasCgeam;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> Zgeam => BlasClosures.cublasZgeam;

        /// <summary>
        /// Seven parameters with a single size int: a pointer and an int, then two consecutive
        /// pointers, then a trailing int.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SgetrfBatched => BlasClosures.cublasSgetrfBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> DgetrfBatched => BlasClosures.cublasDgetrfBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> CgetrfBatched => BlasClosures.cublasCgetrfBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> ZgetrfBatched => BlasClosures.cublasZgetrfBatched;

        /// <summary>
        /// The first six positions match SgetrfBatched, then it continues with int, IntPtr and int.
        /// A getrf argument list can be reused only up to the sixth position.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SgetriBatched => BlasClosures.cublasSgetriBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> DgetriBatched => BlasClosures.cublasDgetriBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> CgetriBatched => BlasClosures.cublasCgetriBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> ZgetriBatched => BlasClosures.cublasZgetriBatched;

        /// <summary>
        /// Eleven parameters: an Operation comes second, followed by two ints before the first
        /// pointer. That shifts every later slot relative to the getrf and getri shapes.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SgetrsBatched => BlasClosures.cublasSgetrsBatched;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> DgetrsBatched => BlasClosures.cublasDgetrsBatched;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> CgetrsBatched => BlasClosures.cublasCgetrsBatched;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> ZgetrsBatched => BlasClosures.cublasZgetrsBatched;

        /// <summary>
        /// This is Strsm's twelve-parameter list plus one trailing int, so a trsm call ported here
        /// needs exactly that one extra argument.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> StrsmBatched => BlasClosures.cublasStrsmBatched;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> DtrsmBatched => BlasClosures.cublasDtrsmBatched;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> CtrsmBatched => BlasClosures.cublasCtrsmBatched;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> ZtrsmBatched => BlasClosures.cublasZtrsmBatched;

        /// <summary>
        /// Eight parameters: one size int, then IntPtr and int alternate three times, ending on an
        /// int.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SmatinvBatched => BlasClosures.cublasSmatinvBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DmatinvBatched => BlasClosures.cublasDmatinvBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> CmatinvBatched => BlasClosures.cublasCmatinvBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> ZmatinvBatched => BlasClosures.cublasZmatinvBatched;

        /// <summary>
        /// Eight parameters with two size ints, then a pointer and an int, two consecutive
        /// pointers, and a trailing int. Unlike SgetrfBatched, it takes two size ints, so the
        /// argument lists are not interchangeable.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SgeqrfBatched => BlasClosures.cublasSgeqrfBatched;
    }
}
