using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.FSharp.Control;
using Alea;
using Alea.cuBLAS;
using static Alea.cuBLAS.Interop;

namespace Licensing
{
    internal static partial class BlasClosures
    {
        /// <summary>
        /// Set by the static constructor of Blas once this table is in place.
        /// </summary>
        internal static int Loaded;

        /// <summary>
        /// Each field wraps its loader in a Lazy, so the loader runs only when Value is first read
        /// and the delegate is then reused. Field initializers run in textual order before the
        /// static constructor body, so all of them exist before Blas state is set below. If any
        /// initializer throws, the type fails to initialize and every later access to BlasClosures
        /// fails too.
        /// </summary>
        internal static readonly Lazy<Func<nint, Status>> cublasCreate = LazyExtensions.Create(new StatusFunctionLoaderA());
        internal static readonly Lazy<Func<nint, Status>> cublasDestroy = LazyExtensions.Create(new StatusFunctionLoaderB());
        /// <summary>
        /// The second argument is the address of an int that receives the version number.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasGetVersion = LazyExtensions.Create(new NativePairStatusLoaderA());
        /// <summary>
        /// SetStream takes the stream by value, while GetStream takes the address to write the
        /// current stream to. The delegate types are identical, so swapping the two compiles
        /// without error.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasSetStream = LazyExtensions.Create(new NativePairStatusLoaderB());
        internal static readonly Lazy<Func<nint, nint, Status>> cublasGetStream = LazyExtensions.Create(new NativePairStatusLoaderC());
        /// <summary>
        /// The pointer mode decides whether alpha, beta and result pointers in the routines below
        /// are read and written as host or device addresses. The default is host. A device-mode
        /// handle given a host scalar address reads the wrong memory.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasGetPointerMode = LazyExtensions.Create(new NativePairStatusLoaderD());
        internal static readonly Lazy<Func<nint, PointerMode, Status>> cublasSetPointerMode = LazyExtensions.Create(new PointerModeStatusLoader());
        /// <summary>
        /// As with the pointer mode, Get writes through an address and Set takes the enum value.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasGetAtomicsMode = LazyExtensions.Create(new NativePairStatusLoaderE());
        internal static readonly Lazy<Func<nint, AtomicsMode, Status>> cublasSetAtomicsMode = LazyExtensions.Create(new AtomicsModeStatusLoader());

        /// <summary>
        /// The transfer helpers take no handle. Their arguments are element count, element size in
        /// bytes, source and source stride, then destination and destination stride. With n = 3 and
        /// a source stride of 2, elements 0, 2 and 4 are copied.
        /// </summary>
        internal static readonly Lazy<Func<int, int, nint, int, nint, int, Status>> cublasSetVector = LazyExtensions.Create(new GemmExStatusLoaderA());
        internal static readonly Lazy<Func<int, int, nint, int, nint, int, Status>> cublasGetVector = LazyExtensions.Create(new GemmExStatusLoaderB());
        /// <summary>
        /// Arguments are rows, cols, element size, source, source leading dimension, destination
        /// and destination leading dimension. Storage is column-major, so each leading dimension
        /// must be at least rows. With rows = 3, lda = 4 and cols = 3, the source spans 4*2 + 3 =
        /// 11 elements.
        /// </summary>
        internal static readonly Lazy<Func<int, int, int, nint, int, nint, int, Status>> cublasSetMatrix = LazyExtensions.Create(new BatchedGemmStatusLoaderA());
        internal static readonly Lazy<Func<int, int, int, nint, int, nint, int, Status>> cublasGetMatrix = LazyExtensions.Create(new BatchedGemmStatusLoaderB());
        /// <summary>
        /// The trailing nint is the stream. The call can return before the copy finishes, so the
        /// host buffer must stay valid until that stream has completed.
        /// </summary>
        internal static readonly Lazy<Func<int, int, nint, int, nint, int, nint, Status>> cublasSetVectorAsync = LazyExtensions.Create(new StridedGemmStatusLoaderA());
        internal static readonly Lazy<Func<int, int, nint, int, nint, int, nint, Status>> cublasGetVectorAsync = LazyExtensions.Create(new StridedGemmStatusLoaderB());
        internal static readonly Lazy<Func<int, int, int, nint, int, nint, int, nint, Status>> cublasSetMatrixAsync = LazyExtensions.Create(new BatchedStridedGemmStatusLoaderA());
        internal static readonly Lazy<Func<int, int, int, nint, int, nint, int, nint, Status>> cublasGetMatrixAsync = LazyExtensions.Create(new BatchedStridedGemmStatusLoaderB());

        /// <summary>
        /// This is the only entry with no Status result, so a failure cannot be detected from its
        /// return value.
        /// </summary>
        internal static readonly Lazy<Action<string, int>> cublasXerbla = LazyExtensions.Create(new UnitStringIntActionLoader());

        /// <summary>
        /// The last pointer receives the result, at a host or device address depending on the
        /// handle's pointer mode. The Sc and Dz forms take complex input and return a real norm.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasSnrm2 = LazyExtensions.Create(new PtrQuintStatusLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasDnrm2 = LazyExtensions.Create(new PtrQuintStatusLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasScnrm2 = LazyExtensions.Create(new PtrQuintStatusLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasDznrm2 = LazyExtensions.Create(new PtrQuintStatusLoaderD());
        /// <summary>
        /// The arguments are n, x and its stride, y and its stride, then the result address. The u
        /// forms use x as it is. The c forms conjugate x first, so for complex data the two give
        /// different results from the same arguments.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasSdot = LazyExtensions.Create(new PtrSeptetStatusLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasDdot = LazyExtensions.Create(new PtrSeptetStatusLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasCdotu = LazyExtensions.Create(new PtrSeptetStatusLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasCdotc = LazyExtensions.Create(new PtrSeptetStatusLoaderD());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasZdotu = LazyExtensions.Create(new PtrSeptetStatusLoaderE());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasZdotc = LazyExtensions.Create(new PtrSeptetStatusLoaderF());
        /// <summary>
        /// Alpha is passed by address, not by value, and is read according to the pointer mode.
        /// Csscal and Zdscal scale complex vectors by a real alpha, so alpha must point to a real
        /// value, not a complex one.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasSscal = LazyExtensions.Create(new PtrQuintPtrPairStatusLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasDscal = LazyExtensions.Create(new PtrQuintPtrPairStatusLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasCscal = LazyExtensions.Create(new PtrQuintPtrPairStatusLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasCsscal = LazyExtensions.Create(new PtrQuintPtrPairStatusLoaderD());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasZscal = LazyExtensions.Create(new PtrQuintPtrPairStatusLoaderE());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasZdscal = LazyExtensions.Create(new PtrQuintPtrPairStatusLoaderF());
        /// <summary>
        /// Computes y = alpha*x + y in place over y. A zero-length n leaves y untouched.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, nint, int, nint, int, Status>> cublasSaxpy = LazyExtensions.Create(new PtrSeptetIntStatusLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, nint, int, Status>> cublasDaxpy = LazyExtensions.Create(new SevenArgFuncLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, nint, int, Status>> cublasCaxpy = LazyExtensions.Create(new SevenArgFuncLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, nint, int, Status>> cublasZaxpy = LazyExtensions.Create(new SevenArgFuncLoaderD());
        /// <summary>
        /// Copy writes y from x. Swap, at line 62, exchanges them in place. Both take n followed by
        /// x and y, each with its stride.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasScopy = LazyExtensions.Create(new SixArgFuncLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasDcopy = LazyExtensions.Create(new SixArgFuncLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasCcopy = LazyExtensions.Create(new SixArgFuncLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasZcopy = LazyExtensions.Create(new SixArgFuncLoaderD());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasSswap = LazyExtensions.Create(new SixArgFuncLoaderE());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasDswap = LazyExtensions.Create(new SixArgFuncLoaderF());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasCswap = LazyExtensions.Create(new SixArgFuncLoaderG());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasZswap = LazyExtensions.Create(new SixArgFuncLoaderH());
        /// <summary>
        /// The returned index is 1-based. For x = {1, -5, 3} the result is 2, not 1. Magnitude is
        /// the absolute value, or |re| + |im| for complex data.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIsamax = LazyExtensions.Create(new FiveArgFuncLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIdamax = LazyExtensions.Create(new FiveArgFuncLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIcamax = LazyExtensions.Create(new FiveArgFuncLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIzamax = LazyExtensions.Create(new FiveArgFuncLoaderD());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIsamin = LazyExtensions.Create(new FiveArgFuncLoaderE());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIdamin = LazyExtensions.Create(new FiveArgFuncLoaderF());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIcamin = LazyExtensions.Create(new FiveArgFuncLoaderG());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIzamin = LazyExtensions.Create(new MixedArgsStatusLoaderB());
        /// <summary>
        /// The complex forms (Scasum, Dzasum) sum |re| + |im| per element and return a real result.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasSasum = LazyExtensions.Create(new MixedArgsStatusLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasDasum = LazyExtensions.Create(new MixedArgsStatusLoaderD());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasScasum = LazyExtensions.Create(new MixedArgsStatusLoaderE());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasDzasum = LazyExtensions.Create(new MixedArgsStatusLoaderF());
        /// <summary>
        /// The last two pointers are c and s of the plane rotation applied to x and y in place.
        /// Csrot and Zdrot take a real s, while Crot and Zrot take a complex s.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasSrot = LazyExtensions.Create(new EightArgStatusLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasDrot = LazyExtensions.Create(new EightArgStatusLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasCrot = LazyExtensions.Create(new EightArgStatusLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasCsrot = LazyExtensions.Create(new EightArgStatusLoaderD());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasZrot = LazyExtensions.Create(new EightArgStatusLoaderE());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasZdrot = LazyExtensions.Create(new EightArgStatusLoaderF());
        /// <summary>
        /// The four pointers are a, b, c and s. On return a holds r and b holds z. For a = 3 and b
        /// = 4, r = 5, c = 0.6 and s = 0.8.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, Status>> cublasSrotg = LazyExtensions.Create(new PointerArgStatusLoaderA());
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, Status>> cublasDrotg = LazyExtensions.Create(new PointerArgStatusLoaderB());
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, Status>> cublasCrotg = LazyExtensions.Create(new PointerArgStatusLoaderC());
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, Status>> cublasZrotg = LazyExtensions.Create(new PointerArgStatusLoaderD());
        /// <summary>
        /// The last pointer is a 5-element parameter array. Its first entry is a flag that selects
        /// which of the other four entries are used.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasSrotm = LazyExtensions.Create(new SevenArgStatusLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasDrotm = LazyExtensions.Create(new IntPtrIntStatusLoader());
        /// <summary>
        /// Builds the rotm parameter array from d1, d2, x1 and y1. d1, d2 and x1 are overwritten.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, nint, Status>> cublasSrotmg = LazyExtensions.Create(new PointerSextetStatusLoader());
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, nint, Status>> cublasDrotmg = LazyExtensions.Create(new PointerSextetStatusLoaderB());

        /// <summary>
        /// Computes y = alpha*op(A)*x + beta*y. m and n describe A before op is applied. With a
        /// transpose, x has m elements and y has n.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSgemv = LazyExtensions.Create(new OperationStridedStatusLoaderA());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDgemv = LazyExtensions.Create(new OperationStridedStatusLoaderB());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCgemv = LazyExtensions.Create(new OperationStridedStatusLoaderC());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZgemv = LazyExtensions.Create(new OperationStridedStatusLoaderD());
        /// <summary>
        /// The two extra ints are kl and ku, the sub- and super-diagonal counts. Band storage needs
        /// lda &gt;= kl + ku + 1, for example lda &gt;= 4 when kl = 1 and ku = 2.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSgbmv = LazyExtensions.Create(new OperationQuadStatusLoaderA());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDgbmv = LazyExtensions.Create(new OperationQuadStatusLoaderB());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCgbmv = LazyExtensions.Create(new OperationQuadStatusLoaderC());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZgbmv = LazyExtensions.Create(new OperationQuadStatusLoaderD());
        /// <summary>
        /// Triangular routines overwrite x in place. With a unit DiagType the diagonal of A is not
        /// read and is taken as 1.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasStrmv = LazyExtensions.Create(new FillModeDiagStatusLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasDtrmv = LazyExtensions.Create(new FillModeDiagStatusLoaderBase());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasCtrmv = LazyExtensions.Create(new TriangularSolveVariantFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasZtrmv = LazyExtensions.Create(new TriangularSolveBatchFactory());
        /// <summary>
        /// The extra int is k, the band width. lda must be at least k + 1.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasStbmv = LazyExtensions.Create(new TriangularSolveOffsetFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasDtbmv = LazyExtensions.Create(new TriangularSolveStrideFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasCtbmv = LazyExtensions.Create(new TriangularSolveWideFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasZtbmv = LazyExtensions.Create(new TriangularSolveComplexFactory());
        /// <summary>
        /// Packed forms take no lda. AP holds n(n+1)/2 elements, for example 10 when n = 4, in the
        /// order given by FillMode.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasStpmv = LazyExtensions.Create(new TriangularMultiplyFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasDtpmv = LazyExtensions.Create(new TriangularMultiplyBatchFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasCtpmv = LazyExtensions.Create(new TriangularMultiplyStrideFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasZtpmv = LazyExtensions.Create(new TriangularMultiplyWideFactory());
        /// <summary>
        /// The solve forms (trsv, tpsv, tbsv) take the same arguments as the matching multiply
        /// forms. They overwrite x with the solution and do not check for a singular matrix.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasStrsv = LazyExtensions.Create(new SymmetricUpdateFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasDtrsv = LazyExtensions.Create(new SymmetricUpdateBatchFactory());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasCtrsv = LazyExtensions.Create(new LoadFillOpDiagFuncA());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasZtrsv = LazyExtensions.Create(new LoadFillOpDiagFuncB());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasStpsv = LazyExtensions.Create(new LoadFillOpDiagPtrFuncA());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasDtpsv = LazyExtensions.Create(new LoadFillOpDiagPtrFuncB());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasCtpsv = LazyExtensions.Create(new LoadFillOpDiagPtrFuncC());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasZtpsv = LazyExtensions.Create(new LoadFillOpDiagPtrFuncD());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasStbsv = LazyExtensions.Create(new LoadFillOpDiagIntIntFuncA());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasDtbsv = LazyExtensions.Create(new LoadFillOpDiagIntIntFuncB());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasCtbsv = LazyExtensions.Create(new LoadFillOpDiagIntIntFuncC());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasZtbsv = LazyExtensions.Create(new LoadFillOpDiagIntIntFuncD());
        /// <summary>
        /// Only the triangle named by FillMode is read. The other half of A is never accessed.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsymv = LazyExtensions.Create(new LoadFillModeIntPtrFuncA());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsymv = LazyExtensions.Create(new LoadFillModeIntPtrFuncB());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCsymv = LazyExtensions.Create(new LoadFillModeIntPtrFuncC());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZsymv = LazyExtensions.Create(new EmptyFuncLoader());
        /// <summary>
        /// The hemv forms assume a Hermitian A, so the imaginary parts on its diagonal are taken as
        /// zero.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasChemv = LazyExtensions.Create(new PointerFillModeLoaderB());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZhemv = LazyExtensions.Create(new PointerFillModeLoaderC());
        /// <summary>
        /// The int after n is k, the band width, as in tbmv.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsbmv = LazyExtensions.Create(new PointerFillModeIntLoaderA());
        internal static readonly Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsbmv = LazyExtensions.Create(new PointerFillModeIntLoaderB());
        internal static readonly Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasChbmv = LazyExtensions.Create(new PointerFillModeIntLoaderC());
        internal static readonly Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZhbmv = LazyExtensions.Create(new PointerFillModeIntLoaderD());
        /// <summary>
        /// Packed symmetric or Hermitian storage of n(n+1)/2 elements with no lda.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> cublasSspmv = LazyExtensions.Create(new PointerFillModeTripleLoaderA());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> cublasDspmv = LazyExtensions.Create(new PointerFillModeTripleLoaderB());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> cublasChpmv = LazyExtensions.Create(new PointerFillModeTripleLoaderC());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> cublasZhpmv = LazyExtensions.Create(new PointerFillModeTripleLoaderD());
        /// <summary>
        /// Computes A += alpha*x*y^T. A is m by n with leading dimension lda &gt;= m.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasSger = LazyExtensions.Create(new PointerIntLoaderA());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasDger = LazyExtensions.Create(new LoadSignatureOne());
        /// <summary>
        /// The geru forms use y as it is, while the gerc forms conjugate it.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasCgeru = LazyExtensions.Create(new LoadSignatureTwo());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasCgerc = LazyExtensions.Create(new LoadSignatureThree());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasZgeru = LazyExtensions.Create(new LoadSignatureFour());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasZgerc = LazyExtensions.Create(new LoadSignatureFive());
        /// <summary>
        /// Rank-1 update of the FillMode triangle only. The her forms take a real alpha.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasSsyr = LazyExtensions.Create(new LoadFillModeSignatureOne());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasDsyr = LazyExtensions.Create(new LoadFillModeSignatureTwo());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasCsyr = LazyExtensions.Create(new LoadFillModeSignatureThree());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasZsyr = LazyExtensions.Create(new LoadFillModeSignatureFour());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasCher = LazyExtensions.Create(new LoadFillModeSignatureFive());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasZher = LazyExtensions.Create(new LoadFillModeSignatureSix());
        /// <summary>
        /// Same as syr, but on packed AP, so no lda follows.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> cublasSspr = LazyExtensions.Create(new LoadFillModeShortSignatureOne());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> cublasDspr = LazyExtensions.Create(new LoadFillModeShortSignatureTwo());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> cublasChpr = LazyExtensions.Create(new LoadFillModeShortSignatureThree());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> cublasZhpr = LazyExtensions.Create(new FillModeSevenArgLoader());
        /// <summary>
        /// Rank-2 update, A += alpha*(x*y^T + y*x^T), touching only the FillMode triangle. The her2
        /// forms use conjugate transposes instead.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasSsyr2 = LazyExtensions.Create(new FillModeTenArgLoaderA());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasDsyr2 = LazyExtensions.Create(new FillModeTenArgLoaderB());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasCsyr2 = LazyExtensions.Create(new FillModeTenArgLoaderC());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasZsyr2 = LazyExtensions.Create(new FillModeTenArgLoaderD());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasCher2 = LazyExtensions.Create(new FillModeTenArgLoaderE());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasZher2 = LazyExtensions.Create(new FillModeTenArgLoaderF());
        /// <summary>
        /// Packed rank-2 update with no lda.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> cublasSspr2 = LazyExtensions.Create(new FillModeNineArgLoaderA());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> cublasDspr2 = LazyExtensions.Create(new FillModeNineArgLoaderB());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> cublasChpr2 = LazyExtensions.Create(new FillModeNineArgLoaderC());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> cublasZhpr2 = LazyExtensions.Create(new FillModeNineArgLoaderD());

        /// <summary>
        /// Computes C = alpha*op(A)*op(B) + beta*C, where op(A) is m by k and op(B) is k by n. With
        /// no transposes and m = 2, n = 3, k = 4, the leading dimensions need lda &gt;= 2, ldb
        /// &gt;= 4 and ldc &gt;= 2.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSgemm = LazyExtensions.Create(new OperationFourteenArgLoaderA());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDgemm = LazyExtensions.Create(new OperationFourteenArgLoaderB());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCgemm = LazyExtensions.Create(new OperationPairScaledLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZgemm = LazyExtensions.Create(new OperationPairLoader());
        /// <summary>
        /// Hgemm reads alpha and beta as half-precision values through the same nint slots, so they
        /// must not point to float data.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasHgemm = LazyExtensions.Create(new OperationPairStridedLoader());
        /// <summary>
        /// This routine takes 17 parameters, one more than the largest System.Func accepts, so it
        /// uses FuncEx. Each DataType gives the element type of the matrix pointer right before it.
        /// </summary>
        internal static readonly Lazy<FuncEx<nint, Operation, Operation, int, int, int, nint, nint, DataType, int, nint, DataType, int, nint, nint, DataType, int, Status>> cublasGemmEx = LazyExtensions.Create(new DataTypeFuncExLoader());
        /// <summary>
        /// C is n by n and only its FillMode triangle is written. k is the inner dimension of
        /// op(A). The herk forms take real alpha and beta.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasSsyrk = LazyExtensions.Create(new FillModeOperationLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasDsyrk = LazyExtensions.Create(new FillModeOperationSmallLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasCsyrk = LazyExtensions.Create(new FillModeOperationStridedLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasZsyrk = LazyExtensions.Create(new FillModeOperationBatchLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasCherk = LazyExtensions.Create(new FillModeOperationWideLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasZherk = LazyExtensions.Create(new FillModeOperationExtendedLoader());
        /// <summary>
        /// Computes C = alpha*(op(A)*op(B)^T + op(B)*op(A)^T) + beta*C, using the FillMode triangle
        /// of C.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsyr2k = LazyExtensions.Create(new FillModeOperationPairLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsyr2k = LazyExtensions.Create(new FillModeEmptyLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCsyr2k = LazyExtensions.Create(new NativeFunctionLoader02());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZsyr2k = LazyExtensions.Create(new NativeFunctionLoader03());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCher2k = LazyExtensions.Create(new NativeFunctionLoader04());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZher2k = LazyExtensions.Create(new NativeFunctionLoader05());
        /// <summary>
        /// The syrkx forms compute alpha*op(A)*op(B)^T + beta*C. This gives a symmetric result only
        /// when the product is symmetric, for example when B equals A.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsyrkx = LazyExtensions.Create(new NativeFunctionLoader06());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsyrkx = LazyExtensions.Create(new NativeFunctionLoader07());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCsyrkx = LazyExtensions.Create(new NativeFunctionLoader08());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZsyrkx = LazyExtensions.Create(new NativeFunctionLoader09());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCherkx = LazyExtensions.Create(new NativeFunctionLoader10());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZherkx = LazyExtensions.Create(new FillOperationLoader());
        /// <summary>
        /// SideMode puts the symmetric or Hermitian A on the left (C = alpha*A*B + beta*C) or on
        /// the right. A is m by m or n by n to match.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsymm = LazyExtensions.Create(new SideFillLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsymm = LazyExtensions.Create(new SideFillLoaderTwo());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCsymm = LazyExtensions.Create(new SideFillLoaderThree());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZsymm = LazyExtensions.Create(new SideFillLoaderFour());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasChemm = LazyExtensions.Create(new SideFillLoaderFive());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZhemm = LazyExtensions.Create(new SideFillLoaderSix());
        /// <summary>
        /// trsm solves in place and overwrites B with X. It has no C argument, unlike trmm below.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>> cublasStrsm = LazyExtensions.Create(new SideFillOperationDiagLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>> cublasDtrsm = LazyExtensions.Create(new SideFillOperationDiagLoaderTwo());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>> cublasCtrsm = LazyExtensions.Create(new SideFillOperationDiagLoaderThree());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>> cublasZtrsm = LazyExtensions.Create(new SideFillOperationDiagLoaderFour());
        /// <summary>
        /// These trmm entries carry a separate C and ldc, so the result is written out of place and
        /// B is left unchanged.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasStrmm = LazyExtensions.Create(new TrsmBatchedLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasDtrmm = LazyExtensions.Create(new TrsmStridedBatchedLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasCtrmm = LazyExtensions.Create(new TrsmBatchedExLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasZtrmm = LazyExtensions.Create(new TrsmBatchedV2Loader());

        /// <summary>
        /// A, B and C are device arrays of device pointers, one per problem. The final int is the
        /// batch count. Every problem shares the same m, n, k and leading dimensions.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, int, Status>> cublasSgemmBatched = LazyExtensions.Create(new GemmLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, int, Status>> cublasDgemmBatched = LazyExtensions.Create(new GemmBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, int, Status>> cublasCgemmBatched = LazyExtensions.Create(new GemmStridedBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, int, Status>> cublasZgemmBatched = LazyExtensions.Create(new GemmExLoader());
        /// <summary>
        /// Computes C = alpha*op(A) + beta*op(B), with C m by n. There is no k, and scalar pointers
        /// follow the pointer mode.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, nint, nint, int, nint, nint, int, nint, int, Status>> cublasSgeam = LazyExtensions.Create(new GeamLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, nint, nint, int, nint, nint, int, nint, int, Status>> cublasDgeam = LazyExtensions.Create(new GeamVariantLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, nint, nint, int, nint, nint, int, nint, int, Status>> cublasCgeam = LazyExtensions.Create(new GemmOpsLoaderB());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, nint, nint, int, nint, nint, int, nint, int, Status>> cublasZgeam = LazyExtensions.Create(new GemmOpsLoaderC());
        /// <summary>
        /// A is a device array of matrix pointers. The pivot array needs n ints per matrix, and the
        /// info array needs one int per matrix. A nonzero info marks a matrix whose factorisation
        /// hit a zero pivot.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, Status>> cublasSgetrfBatched = LazyExtensions.Create(new StridedLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, Status>> cublasDgetrfBatched = LazyExtensions.Create(new StridedLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, Status>> cublasCgetrfBatched = LazyExtensions.Create(new StridedLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, Status>> cublasZgetrfBatched = LazyExtensions.Create(new StridedLoaderD());
        /// <summary>
        /// This takes the getrf output (LU matrices and pivots) and writes the inverses into the
        /// separate C pointer array. That array must not alias A.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, nint, int, Status>> cublasSgetriBatched = LazyExtensions.Create(new StridedBatchLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, nint, int, Status>> cublasDgetriBatched = LazyExtensions.Create(new StridedBatchLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, nint, int, Status>> cublasCgetriBatched = LazyExtensions.Create(new StridedBatchLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, nint, int, Status>> cublasZgetriBatched = LazyExtensions.Create(new StridedBatchLoaderD());
        /// <summary>
        /// Solves with the LU factors from getrf. The int before the final batch count is the
        /// address of an info value, not a count.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, int, nint, nint, int, nint, int, Status>> cublasSgetrsBatched = LazyExtensions.Create(new MixedOpsLoaderA());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, int, nint, nint, int, nint, int, Status>> cublasDgetrsBatched = LazyExtensions.Create(new MixedOpsLoaderB());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, int, nint, nint, int, nint, int, Status>> cublasCgetrsBatched = LazyExtensions.Create(new MixedOpsLoaderC());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, int, nint, nint, int, nint, int, Status>> cublasZgetrsBatched = LazyExtensions.Create(new OperationLoaderB());
        /// <summary>
        /// This is the batched form of the in-place trsm. All matrices share the same side, fill,
        /// operation and sizes.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, int, Status>> cublasStrsmBatched = LazyExtensions.Create(new SideFillDiagLoaderA());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, int, Status>> cublasDtrsmBatched = LazyExtensions.Create(new SideFillDiagLoaderB());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, int, Status>> cublasCtrsmBatched = LazyExtensions.Create(new SideFillDiagLoaderC());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, int, Status>> cublasZtrsmBatched = LazyExtensions.Create(new SideFillDiagLoaderD());
        /// <summary>
        /// This inverts in one call without a prior getrf. The result goes to the second pointer
        /// array, and info is written per matrix.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, int, Status>> cublasSmatinvBatched = LazyExtensions.Create(new IntPointerLoaderA());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, int, Status>> cublasDmatinvBatched = LazyExtensions.Create(new IntPointerLoaderB());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, int, Status>> cublasCmatinvBatched = LazyExtensions.Create(new IntPointerLoaderC());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, int, Status>> cublasZmatinvBatched = LazyExtensions.Create(new IntPointerLoaderD());
        /// <summary>
        /// The first two ints are m and n. The tau pointer array receives the Householder scalars
        /// for each matrix.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, int, nint, int, nint, nint, int, Status>> cublasSgeqrfBatched = LazyExtensions.Create(new IntIntPointerLoaderA());
        internal static readonly Lazy<Func<nint, int, int, nint, int, nint, nint, int, Status>> cublasDgeqrfBatched = LazyExtensions.Create(new IntIntPointerLoaderB());
        internal static readonly Lazy<Func<nint, int, int, nint, int, nint, nint, int, Status>> cublasCgeqrfBatched = LazyExtensions.Create(new IntIntPointerLoaderC());
        internal static readonly Lazy<Func<nint, int, int, nint, int, nint, nint, int, Status>> cublasZgeqrfBatched = LazyExtensions.Create(new IntIntPointerLoaderD());
        /// <summary>
        /// The two info arguments differ: the first nint is a single info address, while the later
        /// nint receives per-matrix info.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>> cublasSgelsBatched = LazyExtensions.Create(new BatchedOperationLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>> cublasDgelsBatched = LazyExtensions.Create(new StridedOperationLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>> cublasCgelsBatched = LazyExtensions.Create(new ScaledOperationLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>> cublasZgelsBatched = LazyExtensions.Create(new ExtendedOperationLoader());
        /// <summary>
        /// Computes C = A*diag(x) when SideMode is right, so x holds n elements, or C = diag(x)*A
        /// when it is left, so x holds m elements.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>> cublasSdgmm = LazyExtensions.Create(new SideModeLoader());
        internal static readonly Lazy<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>> cublasDdgmm = LazyExtensions.Create(new SideModeWideLoader());
        internal static readonly Lazy<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>> cublasCdgmm = LazyExtensions.Create(new SideModeCompactLoader());
        internal static readonly Lazy<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>> cublasZdgmm = LazyExtensions.Create(new SideModeTrailingLoader());
        /// <summary>
        /// Unpacks AP into the FillMode triangle of A. The other triangle of A is not written.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, Status>> cublasStpttr = LazyExtensions.Create(new FillModeLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, Status>> cublasDtpttr = LazyExtensions.Create(new FillModeOffsetLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, Status>> cublasCtpttr = LazyExtensions.Create(new FillModeStridedLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, Status>> cublasZtpttr = LazyExtensions.Create(new FillModeCompactLoader());
        /// <summary>
        /// The reverse direction. lda comes before the packed output here, but after it in tpttr,
        /// so the two delegate types differ even though the routines mirror each other.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, int, nint, Status>> cublasStrttp = LazyExtensions.Create(new FillModeSwappedLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, int, nint, Status>> cublasDtrttp = LazyExtensions.Create(new LoadFillModeRoutineA());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, int, nint, Status>> cublasCtrttp = LazyExtensions.Create(new LoadFillModeRoutineB());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, int, nint, Status>> cublasZtrttp = LazyExtensions.Create(new LoadFillModeRoutineC());

        /// <summary>
        /// Runs once, after every Lazy field above has been created. It sets up shared Blas state.
        /// </summary>
        static BlasClosures()
        {
            // Created empty before either volatile write, so a thread that reads initState with a
            // volatile read and sees either value also sees this dictionary.
            Blas.instancesByDevice = new ConcurrentDictionary<int, Blas>();
            // Volatile.Write has release semantics, so the dictionary assignment above cannot
            // appear after this value to a reader that uses a volatile read.
            Volatile.Write(ref Blas.initState, EmbeddedData.ReadInt32(43256));
            // Creating the Lazy does not run the probe. It runs on the first read of Value, so a
            // missing native library does not fail type initialization here.
            Blas.isAvailableLazy = LazyExtensions.Create(new CapabilityProbe());
            // Written only after isAvailableLazy is assigned. A volatile reader that sees this
            // value is therefore guaranteed to see the probe's Lazy.
            Volatile.Write(ref Blas.initState, EmbeddedData.ReadInt32(43260));
        }
    }
}
