using System;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        /// <summary>
        /// Each entry point reads its Lazy from BlasClosures on every access. Nothing runs until
        /// .Value is read, so loading happens at the first call, not when this class is first
        /// touched. The numbered siblings share one delegate type, so the compiler accepts any of
        /// them in place of another. Check the name, not the signature, when choosing one.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplyFirst => BlasClosures.cublasSgemm;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplySecond => BlasClosures.cublasDgemm;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplyThird => BlasClosures.cublasCgemm;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplyFourth => BlasClosures.cublasZgemm;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> MatrixMultiplyFifth => BlasClosures.cublasHgemm;

        /// <summary>
        /// This uses FuncEx rather than Func because the routine takes 17 arguments, and
        /// System.Func stops at 16 inputs. Each DataType goes right after the pointer it describes,
        /// one for each of the three matrix operands. Keep each DataType next to its pointer when
        /// adding or reordering arguments.
        /// </summary>
        internal static Lazy<FuncEx<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, DataType, int, IntPtr, DataType, int, IntPtr, IntPtr, DataType, int, Status>> MatrixMultiplyDataTyped => BlasClosures.cublasGemmEx;

        /// <summary>
        /// The two ints after the FillMode and Operation are sizes. They share a type, so passing
        /// them in the wrong order still compiles.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateFirst => BlasClosures.cublasSsyrk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateSecond => BlasClosures.cublasDsyrk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateThird => BlasClosures.cublasCsyrk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateFourth => BlasClosures.cublasZsyrk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateFifth => BlasClosures.cublasCherk;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularUpdateSixth => BlasClosures.cublasZherk;

        /// <summary>
        /// This has the TriangularUpdate layout with one more int after the third pointer. The
        /// enums are still FillMode then Operation.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveFirst => BlasClosures.cublasSsyr2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveSecond => BlasClosures.cublasDsyr2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveThird => BlasClosures.cublasCsyr2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveFourth => BlasClosures.cublasZsyr2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveFifth => BlasClosures.cublasCher2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveSixth => BlasClosures.cublasZher2k;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveSeventh => BlasClosures.cublasSsyrkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveEighth => BlasClosures.cublasDsyrkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveNinth => BlasClosures.cublasCsyrkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveTenth => BlasClosures.cublasZsyrkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveEleventh => BlasClosures.cublasCherkx;

        internal static Lazy<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> TriangularSolveTwelfth => BlasClosures.cublasZherkx;

        /// <summary>
        /// SideMode comes before FillMode here, unlike the Triangular entries, where FillMode comes
        /// first.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateFirst => BlasClosures.cublasSsymm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateSecond => BlasClosures.cublasDsymm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateThird => BlasClosures.cublasCsymm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateFourth => BlasClosures.cublasZsymm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateFifth => BlasClosures.cublasChemm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> SymmetricUpdateSixth => BlasClosures.cublasZhemm;

        /// <summary>
        /// Like SymmetricRankUpdate and SideTriangular, this takes SideMode, FillMode, Operation
        /// and DiagType in that order before the sizes. The enum types keep these from being
        /// swapped, but the two ints that follow can be swapped without a compile error.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SymmetricSolveFirst => BlasClosures.cublasStrsm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SymmetricSolveSecond => BlasClosures.cublasDtrsm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SymmetricSolveThird => BlasClosures.cublasCtrsm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>> SymmetricSolveFourth => BlasClosures.cublasZtrsm;

        /// <summary>
        /// This is the SymmetricSolve signature with one more IntPtr and int pair at the end. A
        /// call written for SymmetricSolve will not compile here until that pair is supplied.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SymmetricRankUpdateFirst => BlasClosures.cublasStrmm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SymmetricRankUpdateSecond => BlasClosures.cublasDtrmm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SymmetricRankUpdateThird => BlasClosures.cublasCtrmm;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>> SymmetricRankUpdateFourth => BlasClosures.cublasZtrmm;

        /// <summary>
        /// This signature is the MatrixMultiply one plus one trailing int. Passing arguments in
        /// MatrixMultiply order still leaves that last int to fill, so a short call will not
        /// compile. A call with the ints shifted by one will compile, though, so count positions
        /// carefully.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> BatchedMultiplyFirst => BlasClosures.cublasSgemmBatched;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> BatchedMultiplySecond => BlasClosures.cublasDgemmBatched;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> BatchedMultiplyThird => BlasClosures.cublasCgemmBatched;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, int, Status>> BatchedMultiplyFourth => BlasClosures.cublasZgemmBatched;

        /// <summary>
        /// This has two size ints where BatchedMultiplyFirst has three, and a different pointer and
        /// int order after them. Don't copy argument lists across from the first four batched
        /// entries.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> BatchedMultiplyFifth => BlasClosures.cublasSgeam;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> BatchedMultiplySixth => BlasClosures.cublasDgeam;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> BatchedMultiplySeventh => BlasClosures.cublasCgeam;

        internal static Lazy<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> BatchedMultiplyEighth => BlasClosures.cublasZgeam;

        /// <summary>
        /// The int that follows each IntPtr is passed by position only. A wrong pairing of pointer
        /// and int still compiles, so keep each pair together as in the signature.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> VectorScaleFirst => BlasClosures.cublasSgetrfBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> VectorScaleSecond => BlasClosures.cublasDgetrfBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> VectorScaleThird => BlasClosures.cublasCgetrfBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>> VectorScaleFourth => BlasClosures.cublasZgetrfBatched;

        /// <summary>
        /// This is the VectorScale signature with one more IntPtr and int pair added.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorTransformFirst => BlasClosures.cublasSgetriBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorTransformSecond => BlasClosures.cublasDgetriBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorTransformThird => BlasClosures.cublasCgetriBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorTransformFourth => BlasClosures.cublasZgetriBatched;

        /// <summary>
        /// There is one Operation and then two size ints. This is the only entry point here where
        /// an Operation appears without a FillMode or a second Operation.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorOperationFirst => BlasClosures.cublasSgetrsBatched;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorOperationSecond => BlasClosures.cublasDgetrsBatched;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorOperationThird => BlasClosures.cublasCgetrsBatched;

        internal static Lazy<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>> VectorOperationFourth => BlasClosures.cublasZgetrsBatched;

        /// <summary>
        /// This is the SymmetricSolve signature with one more int at the end. Because the extra
        /// value is an int and not a pointer, it is easy to drop or misplace.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> SideTriangularFirst => BlasClosures.cublasStrsmBatched;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> SideTriangularSecond => BlasClosures.cublasDtrsmBatched;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> SideTriangularThird => BlasClosures.cublasCtrsmBatched;

        internal static Lazy<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>> SideTriangularFourth => BlasClosures.cublasZtrsmBatched;

        /// <summary>
        /// There are four IntPtr and int pairs in alternating order, so there are no enums to catch
        /// a misplaced argument.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DotProductFirst => BlasClosures.cublasSmatinvBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DotProductSecond => BlasClosures.cublasDmatinvBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DotProductThird => BlasClosures.cublasCmatinvBatched;

        internal static Lazy<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>> DotProductFourth => BlasClosures.cublasZmatinvBatched;

        /// <summary>
        /// This is the only entry point with two ints in a row straight after the first IntPtr. Its
        /// shape differs from every other one here.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>> ReductionProduct => BlasClosures.cublasSgeqrfBatched;
    }
}
