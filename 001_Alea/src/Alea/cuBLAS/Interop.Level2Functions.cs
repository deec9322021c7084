using System;

#pragma warning disable 1591

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        /// <summary>
        /// Each property forwards to the matching Lazy held in Licensing.BlasClosures and does not
        /// create its own, so every caller shares one instance and the native entry point is
        /// resolved only once, on the first read of Value. Reading the property alone never
        /// triggers the lookup. Any failure during that lookup surfaces when Value is first read,
        /// not when the class is loaded.
        /// </summary>
        internal static Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> OperationKernel01 { get { return Licensing.BlasClosures.cublasZgemv; } }
        /// <summary>
        /// These four share one delegate type. The two extra int parameters before the nint
        /// pointers give the banded form its extents on top of the row and column counts. Keep the
        /// argument order exactly as declared, because the delegate is bound positionally to the
        /// native signature and a swapped int compiles without complaint.
        /// </summary>
        internal static Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> OperationKernel02 { get { return Licensing.BlasClosures.cublasSgbmv; } }
        internal static Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> OperationKernel03 { get { return Licensing.BlasClosures.cublasDgbmv; } }
        internal static Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> OperationKernel04 { get { return Licensing.BlasClosures.cublasCgbmv; } }
        internal static Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> OperationKernel05 { get { return Licensing.BlasClosures.cublasZgbmv; } }
        /// <summary>
        /// The triangular group takes FillMode, Operation and DiagType ahead of the size. Together
        /// these choose which half of the matrix is read, whether it is transposed, and whether the
        /// diagonal is read or taken as unit. Each call returns a Status rather than throwing, so
        /// the caller has to check it after every call.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> TriangularOperationKernel06 { get { return Licensing.BlasClosures.cublasStrmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> TriangularOperationKernel07 { get { return Licensing.BlasClosures.cublasDtrmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> TriangularOperationKernel08 { get { return Licensing.BlasClosures.cublasCtrmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> TriangularOperationKernel09 { get { return Licensing.BlasClosures.cublasZtrmv; } }
        /// <summary>
        /// This variant adds a second int after the size, which sets the band width of a triangular
        /// banded matrix. Passing the size twice here would still compile and run against the wrong
        /// layout.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> TriangularOperationKernel10 { get { return Licensing.BlasClosures.cublasStbmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> TriangularOperationKernel11 { get { return Licensing.BlasClosures.cublasDtbmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> TriangularOperationKernel12 { get { return Licensing.BlasClosures.cublasCtbmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> TriangularOperationKernel13 { get { return Licensing.BlasClosures.cublasZtbmv; } }
        /// <summary>
        /// This shape matches 10–13 exactly. The numbered names are the only thing that tells the
        /// entry points apart, so a property must never be pointed at a neighbour's closure.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> TriangularOperationKernel14 { get { return Licensing.BlasClosures.cublasStpmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> TriangularOperationKernel15 { get { return Licensing.BlasClosures.cublasDtpmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> TriangularOperationKernel16 { get { return Licensing.BlasClosures.cublasCtpmv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> TriangularOperationKernel17 { get { return Licensing.BlasClosures.cublasZtpmv; } }
        /// <summary>
        /// The symmetric group has no Operation or DiagType parameters, only FillMode to say which
        /// triangle holds the data. The other triangle is not read.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> TriangularOperationKernel18 { get { return Licensing.BlasClosures.cublasStrsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> TriangularOperationKernel19 { get { return Licensing.BlasClosures.cublasDtrsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> TriangularOperationKernel20 { get { return Licensing.BlasClosures.cublasCtrsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> TriangularOperationKernel21 { get { return Licensing.BlasClosures.cublasZtrsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> TriangularOperationKernel22 { get { return Licensing.BlasClosures.cublasStpsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> TriangularOperationKernel23 { get { return Licensing.BlasClosures.cublasDtpsv; } }
        /// <summary>
        /// The extra int after the size is the band count. Apart from that, this shape is the same
        /// as 30–35.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> TriangularOperationKernel24 { get { return Licensing.BlasClosures.cublasCtpsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> TriangularOperationKernel25 { get { return Licensing.BlasClosures.cublasZtpsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> TriangularOperationKernel26 { get { return Licensing.BlasClosures.cublasStbsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> TriangularOperationKernel27 { get { return Licensing.BlasClosures.cublasDtbsv; } }
        /// <summary>
        /// This form drops the leading-dimension int that follows the matrix pointer in 30–35. It
        /// therefore fits packed storage, where the matrix is a single contiguous array with no row
        /// or column stride.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> TriangularOperationKernel28 { get { return Licensing.BlasClosures.cublasCtbsv; } }
        internal static Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> TriangularOperationKernel29 { get { return Licensing.BlasClosures.cublasZtbsv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel30 { get { return Licensing.BlasClosures.cublasSsymv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel31 { get { return Licensing.BlasClosures.cublasDsymv; } }
        /// <summary>
        /// The strided group carries no FillMode or Operation. Its first two ints are the
        /// dimensions, and each pointer is followed by its own int increment.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel32 { get { return Licensing.BlasClosures.cublasCsymv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel33 { get { return Licensing.BlasClosures.cublasZsymv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel34 { get { return Licensing.BlasClosures.cublasChemv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel35 { get { return Licensing.BlasClosures.cublasZhemv; } }
        internal static Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel36 { get { return Licensing.BlasClosures.cublasSsbmv; } }
        internal static Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel37 { get { return Licensing.BlasClosures.cublasDsbmv; } }
        /// <summary>
        /// This is a rank update form. It takes one input vector with its increment and writes back
        /// into the matrix, and that matrix is then the output.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel38 { get { return Licensing.BlasClosures.cublasChbmv; } }
        internal static Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> SymmetricKernel39 { get { return Licensing.BlasClosures.cublasZhbmv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> SymmetricKernel40 { get { return Licensing.BlasClosures.cublasSspmv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> SymmetricKernel41 { get { return Licensing.BlasClosures.cublasDspmv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> SymmetricKernel42 { get { return Licensing.BlasClosures.cublasChpmv; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> SymmetricKernel43 { get { return Licensing.BlasClosures.cublasZhpmv; } }
        /// <summary>
        /// The same as 50–55 but with no trailing int. The matrix pointer is last, which fits
        /// packed storage.
        /// </summary>
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> StridedKernel44 { get { return Licensing.BlasClosures.cublasSger; } }
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> StridedKernel45 { get { return Licensing.BlasClosures.cublasDger; } }
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> StridedKernel46 { get { return Licensing.BlasClosures.cublasCgeru; } }
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> StridedKernel47 { get { return Licensing.BlasClosures.cublasCgerc; } }
        /// <summary>
        /// This is the two-vector variant. Each vector pointer is followed by its own increment, so
        /// 50–55 and 60–65 must not be swapped despite sharing a prefix.
        /// </summary>
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> StridedKernel48 { get { return Licensing.BlasClosures.cublasZgeru; } }
        internal static Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> StridedKernel49 { get { return Licensing.BlasClosures.cublasZgerc; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> SymmetricKernel50 { get { return Licensing.BlasClosures.cublasSsyr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> SymmetricKernel51 { get { return Licensing.BlasClosures.cublasDsyr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> SymmetricKernel52 { get { return Licensing.BlasClosures.cublasCsyr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> SymmetricKernel53 { get { return Licensing.BlasClosures.cublasZsyr; } }
        /// <summary>
        /// This shape ends in a bare nint after two vector-and-increment pairs, with no stride for
        /// the last pointer. It is the packed counterpart of 60–65.
        /// </summary>
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> SymmetricKernel54 { get { return Licensing.BlasClosures.cublasCher; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> SymmetricKernel55 { get { return Licensing.BlasClosures.cublasZher; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> SymmetricKernel56 { get { return Licensing.BlasClosures.cublasSspr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> SymmetricKernel57 { get { return Licensing.BlasClosures.cublasDspr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> SymmetricKernel58 { get { return Licensing.BlasClosures.cublasChpr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> SymmetricKernel59 { get { return Licensing.BlasClosures.cublasZhpr; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> SymmetricKernel60 { get { return Licensing.BlasClosures.cublasSsyr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> SymmetricKernel61 { get { return Licensing.BlasClosures.cublasDsyr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> SymmetricKernel62 { get { return Licensing.BlasClosures.cublasCsyr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> SymmetricKernel63 { get { return Licensing.BlasClosures.cublasZsyr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> SymmetricKernel64 { get { return Licensing.BlasClosures.cublasCher2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> SymmetricKernel65 { get { return Licensing.BlasClosures.cublasZher2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> BandedKernel66 { get { return Licensing.BlasClosures.cublasSspr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> BandedKernel67 { get { return Licensing.BlasClosures.cublasDspr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> BandedKernel68 { get { return Licensing.BlasClosures.cublasChpr2; } }
        internal static Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> BandedKernel69 { get { return Licensing.BlasClosures.cublasZhpr2; } }
    }
}
