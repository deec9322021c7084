/*
 * Keeps a table of cuBLAS entry points as static Lazy delegates, each field built by
 * LazyExtensions.Create from its own loader object. A caller reads Value on a field and invokes
 * the delegate with a handle, sizes and raw nint addresses, and in most cases gets a Status back.
 * The fields initialize in textual order before the static constructor body runs, and that
 * constructor runs once, on first touch of any static member here. Besides the table, the
 * constructor sets up shared state on Blas: a concurrent map of Blas values keyed by int, then an
 * availability probe wrapped in Lazy, with two volatile writes to Blas.initState marking how far
 * that setup has got.
 */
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
        /// Handle management and per-handle settings. Create's single nint is the address that
        /// receives a new handle, and Destroy and every other entry in this group take the handle
        /// itself first. If any field initializer here throws, the type initializer fails, and the
        /// runtime then raises TypeInitializationException on every later access to any member of
        /// this class.
        /// </summary>
        internal static readonly Lazy<Func<nint, Status>> cublasCreate = LazyExtensions.Create(new CreateLoader());
        /// <summary>
        /// A handle released through this delegate must not be passed to any other delegate in the
        /// table afterwards, and nothing in this class tracks which handles are still live.
        /// </summary>
        internal static readonly Lazy<Func<nint, Status>> cublasDestroy = LazyExtensions.Create(new DestroyLoader());
        /// <summary>
        /// Writes the library version as an int through the second address. The delegate returns
        /// only the Status, so a caller has to read that address afterwards to get the number.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasGetVersion = LazyExtensions.Create(new GetVersionLoader());
        /// <summary>
        /// Binds a stream to the handle so later calls on that handle are queued on it. The stream
        /// travels as a raw nint, so it stays owned by whoever created it and must outlive its use
        /// by the handle.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasSetStream = LazyExtensions.Create(new SetStreamLoader());
        /// <summary>
        /// Writes the handle's current stream through the second address instead of returning it.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasGetStream = LazyExtensions.Create(new GetStreamLoader());
        /// <summary>
        /// Pointer mode decides whether the scalar arguments that the compute delegates below take
        /// as nint, such as alpha, beta or a result slot, live in host memory or device memory. The
        /// delegates cannot tell the two apart, so the managed side does not catch a mismatch
        /// between this setting and the addresses passed.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasGetPointerMode = LazyExtensions.Create(new GetPointerModeLoader());
        internal static readonly Lazy<Func<nint, PointerMode, Status>> cublasSetPointerMode = LazyExtensions.Create(new SetPointerModeLoader());
        /// <summary>
        /// Atomics mode lets some routines use atomic operations, which can make results differ
        /// slightly from run to run. Get writes the mode through the second address, and Set takes
        /// the AtomicsMode value directly.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, Status>> cublasGetAtomicsMode = LazyExtensions.Create(new GetAtomicsModeLoader());
        internal static readonly Lazy<Func<nint, AtomicsMode, Status>> cublasSetAtomicsMode = LazyExtensions.Create(new SetAtomicsModeLoader());

        /// <summary>
        /// The transfer helpers take no handle, so they start with counts. The order is element
        /// count, element size in bytes, source and its stride, then destination and its stride.
        /// For example, copying 100 doubles with unit strides is (100, 8, src, 1, dst, 1) and moves
        /// 800 bytes. With a source stride of 2 the call reads every other double, so it spans 199
        /// source slots.
        /// </summary>
        internal static readonly Lazy<Func<int, int, nint, int, nint, int, Status>> cublasSetVector = LazyExtensions.Create(new SetVectorLoader());
        /// <summary>
        /// Same argument order as SetVector with the direction reversed: the first address is on
        /// the device and the second on the host.
        /// </summary>
        internal static readonly Lazy<Func<int, int, nint, int, nint, int, Status>> cublasGetVector = LazyExtensions.Create(new GetVectorLoader());
        /// <summary>
        /// Matrix copies put the row count before the column count and use leading dimensions
        /// instead of strides, in column-major layout. A 3-by-2 block of floats is (3, 2, 4, A,
        /// lda, B, ldb), with lda and ldb at least 3. With lda = 5, the second column starts 5
        /// elements (20 bytes) after the first, and the 2 slots in between are skipped.
        /// </summary>
        internal static readonly Lazy<Func<int, int, int, nint, int, nint, int, Status>> cublasSetMatrix = LazyExtensions.Create(new SetMatrixLoader());
        internal static readonly Lazy<Func<int, int, int, nint, int, nint, int, Status>> cublasGetMatrix = LazyExtensions.Create(new GetMatrixLoader());
        /// <summary>
        /// The asynchronous variants take the same arguments plus a stream as the final nint. The
        /// call may return before the copy finishes, so host buffers must stay valid and unchanged
        /// until that stream has been synchronized.
        /// </summary>
        internal static readonly Lazy<Func<int, int, nint, int, nint, int, nint, Status>> cublasSetVectorAsync = LazyExtensions.Create(new SetVectorAsyncLoader());
        internal static readonly Lazy<Func<int, int, nint, int, nint, int, nint, Status>> cublasGetVectorAsync = LazyExtensions.Create(new GetVectorAsyncLoader());
        internal static readonly Lazy<Func<int, int, int, nint, int, nint, int, nint, Status>> cublasSetMatrixAsync = LazyExtensions.Create(new SetMatrixAsyncLoader());
        internal static readonly Lazy<Func<int, int, int, nint, int, nint, int, nint, Status>> cublasGetMatrixAsync = LazyExtensions.Create(new GetMatrixAsyncLoader());

        /// <summary>
        /// The only entry typed as Action: it takes a routine name and a parameter position and
        /// yields no Status, so a caller has nothing to check.
        /// </summary>
        internal static readonly Lazy<Action<string, int>> cublasXerbla = LazyExtensions.Create(new XerblaLoader());

        /// <summary>
        /// Level-1 reductions share the shape (handle, n, x, incx, result). The answer is written
        /// through the last nint rather than returned, and Status only reports whether the call
        /// ran. Under host pointer mode the result slot must be host memory. Under device mode it
        /// must be device memory, and reading it then needs a separate copy.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasSnrm2 = LazyExtensions.Create(new Snrm2Loader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasDnrm2 = LazyExtensions.Create(new Dnrm2Loader());
        /// <summary>
        /// Complex input with a real result: x holds single-precision complex elements, but a
        /// single float is written to the result slot, so that slot is half the size of one element
        /// of x.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasScnrm2 = LazyExtensions.Create(new Scnrm2Loader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasDznrm2 = LazyExtensions.Create(new Dznrm2Loader());
        /// <summary>
        /// Dot products add a second vector and its stride before the result slot. The u and c
        /// forms share one delegate shape, and the c form conjugates the first vector. For x = (i)
        /// and y = (i), the u form gives i*i = -1 while the c form gives conj(i)*i = 1.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasSdot = LazyExtensions.Create(new SdotLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasDdot = LazyExtensions.Create(new DdotLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasCdotu = LazyExtensions.Create(new CdotuLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasCdotc = LazyExtensions.Create(new CdotcLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasZdotu = LazyExtensions.Create(new ZdotuLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasZdotc = LazyExtensions.Create(new ZdotcLoader());
        /// <summary>
        /// Scaling takes alpha before x, as (handle, n, alpha, x, incx), and overwrites x in place.
        /// Csscal and Zdscal reuse this shape but read alpha as a real number, so that address must
        /// hold a float or double rather than a complex value.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasSscal = LazyExtensions.Create(new SscalLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasDscal = LazyExtensions.Create(new DscalLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasCscal = LazyExtensions.Create(new CscalLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasCsscal = LazyExtensions.Create(new CsscalLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasZscal = LazyExtensions.Create(new ZscalLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, Status>> cublasZdscal = LazyExtensions.Create(new ZdscalLoader());
        /// <summary>
        /// Computes y = alpha*x + y, writing only y. For alpha = 2, x = (1, 2) and y = (10, 10), y
        /// becomes (12, 14).
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, nint, int, nint, int, Status>> cublasSaxpy = LazyExtensions.Create(new SaxpyLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, nint, int, Status>> cublasDaxpy = LazyExtensions.Create(new DaxpyLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, nint, int, Status>> cublasCaxpy = LazyExtensions.Create(new CaxpyLoader());
        internal static readonly Lazy<Func<nint, int, nint, nint, int, nint, int, Status>> cublasZaxpy = LazyExtensions.Create(new ZaxpyLoader());
        /// <summary>
        /// Copy and swap share the shape (handle, n, x, incx, y, incy). Copy writes only y, while
        /// swap writes both vectors.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasScopy = LazyExtensions.Create(new ScopyLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasDcopy = LazyExtensions.Create(new DcopyLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasCcopy = LazyExtensions.Create(new CcopyLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasZcopy = LazyExtensions.Create(new ZcopyLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasSswap = LazyExtensions.Create(new SswapLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasDswap = LazyExtensions.Create(new DswapLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasCswap = LazyExtensions.Create(new CswapLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, Status>> cublasZswap = LazyExtensions.Create(new ZswapLoader());
        /// <summary>
        /// Index searches write an int through the result slot, and the index counts from 1, not 0:
        /// for x = (1, -5, 3), Isamax writes 2. The complex forms compare |re| + |im| rather than
        /// the modulus. For x = (3+4i, 6), the first element scores 7 against 6, so Icamax writes 1
        /// even though its modulus is only 5.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIsamax = LazyExtensions.Create(new IsamaxLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIdamax = LazyExtensions.Create(new IdamaxLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIcamax = LazyExtensions.Create(new IcamaxLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIzamax = LazyExtensions.Create(new IzamaxLoader());
        /// <summary>
        /// The same 1-based rule applies to the minimum searches, and a tie reports the lowest
        /// index, so for x = (2, -2) Isamin writes 1.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIsamin = LazyExtensions.Create(new IsaminLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIdamin = LazyExtensions.Create(new IdaminLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIcamin = LazyExtensions.Create(new IcaminLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasIzamin = LazyExtensions.Create(new IzaminLoader());
        /// <summary>
        /// Sums absolute values. Scasum and Dzasum add |re| + |im| for each element, so 3+4i
        /// contributes 7, not 5.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasSasum = LazyExtensions.Create(new SasumLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasDasum = LazyExtensions.Create(new DasumLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasScasum = LazyExtensions.Create(new ScasumLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, Status>> cublasDzasum = LazyExtensions.Create(new DzasumLoader());
        /// <summary>
        /// Plane rotations take x and y with their strides, then c and s as the last two nint
        /// scalars, which follow pointer mode like every other scalar. Csrot and Zdrot read s as
        /// real, while Crot and Zrot read s as complex.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasSrot = LazyExtensions.Create(new SrotLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasDrot = LazyExtensions.Create(new DrotLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasCrot = LazyExtensions.Create(new CrotLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasCsrot = LazyExtensions.Create(new CsrotLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasZrot = LazyExtensions.Create(new ZrotLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, nint, Status>> cublasZdrot = LazyExtensions.Create(new ZdrotLoader());
        /// <summary>
        /// Rotation setup takes only addresses, (handle, a, b, c, s). It overwrites a and b and
        /// fills c and s, so every argument after the handle is written.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, Status>> cublasSrotg = LazyExtensions.Create(new SrotgLoader());
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, Status>> cublasDrotg = LazyExtensions.Create(new DrotgLoader());
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, Status>> cublasCrotg = LazyExtensions.Create(new CrotgLoader());
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, Status>> cublasZrotg = LazyExtensions.Create(new ZrotgLoader());
        /// <summary>
        /// The modified rotation reads a five-element param array through the last nint. Its first
        /// element is a flag that selects which of the other four are used.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasSrotm = LazyExtensions.Create(new SrotmLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, Status>> cublasDrotm = LazyExtensions.Create(new DrotmLoader());
        /// <summary>
        /// Builds that param array from d1, d2, x1 and y1, all passed by address, and overwrites
        /// some of them in the process.
        /// </summary>
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, nint, Status>> cublasSrotmg = LazyExtensions.Create(new SrotmgLoader());
        internal static readonly Lazy<Func<nint, nint, nint, nint, nint, nint, Status>> cublasDrotmg = LazyExtensions.Create(new DrotmgLoader());

        /// <summary>
        /// Level-2 delegates start with the handle and one or more enum options, then sizes, then
        /// alpha, the matrix and its leading dimension, and the vectors with their strides. Beta
        /// comes before y wherever y is accumulated. Gemv takes m and n as the stored shape of A,
        /// so with a transposing Operation, x has m elements and y has n. A 3-by-2 A, transposed,
        /// maps a length-3 x to a length-2 y.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSgemv = LazyExtensions.Create(new SgemvLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDgemv = LazyExtensions.Create(new DgemvLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCgemv = LazyExtensions.Create(new CgemvLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZgemv = LazyExtensions.Create(new ZgemvLoader());
        /// <summary>
        /// The banded form adds kl and ku after m and n. A is stored with kl + ku + 1 rows, so lda
        /// must be at least that: a tridiagonal matrix with kl = ku = 1 needs lda &gt;= 3.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSgbmv = LazyExtensions.Create(new SgbmvLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDgbmv = LazyExtensions.Create(new DgbmvLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCgbmv = LazyExtensions.Create(new CgbmvLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZgbmv = LazyExtensions.Create(new ZgbmvLoader());
        /// <summary>
        /// Triangular multiply overwrites x in place and takes no alpha or beta. FillMode picks
        /// which triangle is read, and DiagType picks whether the diagonal is taken from A or
        /// assumed to be all ones.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasStrmv = LazyExtensions.Create(new StrmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasDtrmv = LazyExtensions.Create(new DtrmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasCtrmv = LazyExtensions.Create(new CtrmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasZtrmv = LazyExtensions.Create(new ZtrmvLoader());
        /// <summary>
        /// The banded triangular form adds k, the number of off-diagonals, before A.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasStbmv = LazyExtensions.Create(new StbmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasDtbmv = LazyExtensions.Create(new DtbmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasCtbmv = LazyExtensions.Create(new CtbmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasZtbmv = LazyExtensions.Create(new ZtbmvLoader());
        /// <summary>
        /// Packed forms drop the leading dimension. In Strmv, A is followed by lda, but here the
        /// packed array is followed directly by x. The packed array holds n(n+1)/2 elements, so n =
        /// 4 needs 10.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasStpmv = LazyExtensions.Create(new StpmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasDtpmv = LazyExtensions.Create(new DtpmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasCtpmv = LazyExtensions.Create(new CtpmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasZtpmv = LazyExtensions.Create(new ZtpmvLoader());
        /// <summary>
        /// Solves op(A)*x = b, where b is supplied in x and overwritten by the solution. The call
        /// does not test A for singularity.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasStrsv = LazyExtensions.Create(new StrsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasDtrsv = LazyExtensions.Create(new DtrsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasCtrsv = LazyExtensions.Create(new CtrsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, int, nint, int, Status>> cublasZtrsv = LazyExtensions.Create(new ZtrsvLoader());
        /// <summary>
        /// Packed counterpart of the triangular solve, with the same n(n+1)/2 storage as the packed
        /// multiply.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasStpsv = LazyExtensions.Create(new StpsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasDtpsv = LazyExtensions.Create(new DtpsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasCtpsv = LazyExtensions.Create(new CtpsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, nint, nint, int, Status>> cublasZtpsv = LazyExtensions.Create(new ZtpsvLoader());
        /// <summary>
        /// Banded solve, with k placed before A as in the banded multiply.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasStbsv = LazyExtensions.Create(new StbsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasDtbsv = LazyExtensions.Create(new DtbsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasCtbsv = LazyExtensions.Create(new CtbsvLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, DiagType, int, int, nint, int, nint, int, Status>> cublasZtbsv = LazyExtensions.Create(new ZtbsvLoader());
        /// <summary>
        /// Symmetric and Hermitian multiplies share the shape (handle, uplo, n, alpha, A, lda, x,
        /// incx, beta, y, incy). Only the triangle named by FillMode is read, and Chemv and Zhemv
        /// take the imaginary parts of the diagonal as zero.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsymv = LazyExtensions.Create(new SsymvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsymv = LazyExtensions.Create(new DsymvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCsymv = LazyExtensions.Create(new CsymvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZsymv = LazyExtensions.Create(new ZsymvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasChemv = LazyExtensions.Create(new ChemvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZhemv = LazyExtensions.Create(new ZhemvLoader());
        /// <summary>
        /// The band versions insert k after n.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsbmv = LazyExtensions.Create(new SsbmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsbmv = LazyExtensions.Create(new DsbmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasChbmv = LazyExtensions.Create(new ChbmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZhbmv = LazyExtensions.Create(new ZhbmvLoader());
        /// <summary>
        /// The packed versions replace A and lda with a single address.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> cublasSspmv = LazyExtensions.Create(new SspmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> cublasDspmv = LazyExtensions.Create(new DspmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> cublasChpmv = LazyExtensions.Create(new ChpmvLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, nint, int, nint, nint, int, Status>> cublasZhpmv = LazyExtensions.Create(new ZhpmvLoader());
        /// <summary>
        /// Rank-1 updates compute A += alpha*x*y^T, take m and n first, and write A in place. The u
        /// and c complex forms differ only in conjugating y. With x = (1, 2), y = (3) and alpha =
        /// 1, the single column of A gains 3 and 6.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasSger = LazyExtensions.Create(new SgerLoader());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasDger = LazyExtensions.Create(new DgerLoader());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasCgeru = LazyExtensions.Create(new CgeruLoader());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasCgerc = LazyExtensions.Create(new CgercLoader());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasZgeru = LazyExtensions.Create(new ZgeruLoader());
        internal static readonly Lazy<Func<nint, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasZgerc = LazyExtensions.Create(new ZgercLoader());
        /// <summary>
        /// Symmetric and Hermitian rank-1 updates write only the triangle that FillMode selects.
        /// Cher and Zher read alpha as real even though the vectors are complex.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasSsyr = LazyExtensions.Create(new SsyrLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasDsyr = LazyExtensions.Create(new DsyrLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasCsyr = LazyExtensions.Create(new CsyrLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasZsyr = LazyExtensions.Create(new ZsyrLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasCher = LazyExtensions.Create(new CherLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, Status>> cublasZher = LazyExtensions.Create(new ZherLoader());
        /// <summary>
        /// Packed variant: the list ends with the packed array and has no lda, unlike Ssyr just
        /// above.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> cublasSspr = LazyExtensions.Create(new SsprLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> cublasDspr = LazyExtensions.Create(new DsprLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> cublasChpr = LazyExtensions.Create(new ChprLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, Status>> cublasZhpr = LazyExtensions.Create(new ZhprLoader());
        /// <summary>
        /// Rank-2 updates add a second vector and stride before A, and Cher2 and Zher2 take a
        /// complex alpha.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasSsyr2 = LazyExtensions.Create(new Ssyr2Loader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasDsyr2 = LazyExtensions.Create(new Dsyr2Loader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasCsyr2 = LazyExtensions.Create(new Csyr2Loader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasZsyr2 = LazyExtensions.Create(new Zsyr2Loader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasCher2 = LazyExtensions.Create(new Cher2Loader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, int, Status>> cublasZher2 = LazyExtensions.Create(new Zher2Loader());
        /// <summary>
        /// Packed rank-2 updates end with the packed array and no lda.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> cublasSspr2 = LazyExtensions.Create(new Sspr2Loader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> cublasDspr2 = LazyExtensions.Create(new Dspr2Loader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> cublasChpr2 = LazyExtensions.Create(new Chpr2Loader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, nint, int, nint, Status>> cublasZhpr2 = LazyExtensions.Create(new Zhpr2Loader());

        /// <summary>
        /// The level-3 multiply C = alpha*op(A)*op(B) + beta*C takes transa and transb first, then
        /// m, n and k. After the operations, op(A) is m-by-k, op(B) is k-by-n and C is m-by-n. For
        /// m = 2, n = 3, k = 4 with no transposes, that means lda &gt;= 2, ldb &gt;= 4 and ldc
        /// &gt;= 2.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSgemm = LazyExtensions.Create(new SgemmLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDgemm = LazyExtensions.Create(new DgemmLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCgemm = LazyExtensions.Create(new CgemmLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZgemm = LazyExtensions.Create(new ZgemmLoader());
        /// <summary>
        /// Uses exactly the single-precision delegate shape, so the type offers no check here. A,
        /// B, C and the alpha and beta slots must all hold half-precision values, and float buffers
        /// passed through this delegate are not rejected.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasHgemm = LazyExtensions.Create(new HgemmLoader());
        /// <summary>
        /// This signature has 17 inputs, one more than the largest System.Func accepts, so the
        /// field uses FuncEx. Each matrix address is followed by a DataType naming its element type
        /// and then its leading dimension, while alpha and beta have no DataType beside them.
        /// </summary>
        internal static readonly Lazy<FuncEx<nint, Operation, Operation, int, int, int, nint, nint, DataType, int, nint, DataType, int, nint, nint, DataType, int, Status>> cublasGemmEx = LazyExtensions.Create(new GemmExLoader());
        /// <summary>
        /// Rank-k updates C = alpha*op(A)*op(A)^T + beta*C write only one triangle of C. Here n is
        /// the order of C and k is the inner dimension, so with a non-transposing Operation, A is
        /// n-by-k. Cherk and Zherk take a real alpha and beta.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasSsyrk = LazyExtensions.Create(new SsyrkLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasDsyrk = LazyExtensions.Create(new DsyrkLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasCsyrk = LazyExtensions.Create(new CsyrkLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasZsyrk = LazyExtensions.Create(new ZsyrkLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasCherk = LazyExtensions.Create(new CherkLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, nint, int, Status>> cublasZherk = LazyExtensions.Create(new ZherkLoader());
        /// <summary>
        /// The rank-2k forms add B and ldb after A. Cher2k and Zher2k take a complex alpha but a
        /// real beta.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsyr2k = LazyExtensions.Create(new Ssyr2kLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsyr2k = LazyExtensions.Create(new Dsyr2kLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCsyr2k = LazyExtensions.Create(new Csyr2kLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZsyr2k = LazyExtensions.Create(new Zsyr2kLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCher2k = LazyExtensions.Create(new Cher2kLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZher2k = LazyExtensions.Create(new Zher2kLoader());
        /// <summary>
        /// Same shape as the 2k forms, but these compute alpha*op(A)*op(B)^T + beta*C, which equals
        /// the rank-k result only when B is A.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsyrkx = LazyExtensions.Create(new SsyrkxLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsyrkx = LazyExtensions.Create(new DsyrkxLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCsyrkx = LazyExtensions.Create(new CsyrkxLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZsyrkx = LazyExtensions.Create(new ZsyrkxLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCherkx = LazyExtensions.Create(new CherkxLoader());
        internal static readonly Lazy<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZherkx = LazyExtensions.Create(new ZherkxLoader());
        /// <summary>
        /// SideMode says whether the symmetric or Hermitian A multiplies from the left or the
        /// right. That also sets the order of A, m for the left and n for the right, and so the
        /// lower bound for lda.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasSsymm = LazyExtensions.Create(new SsymmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasDsymm = LazyExtensions.Create(new DsymmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasCsymm = LazyExtensions.Create(new CsymmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZsymm = LazyExtensions.Create(new ZsymmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasChemm = LazyExtensions.Create(new ChemmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>> cublasZhemm = LazyExtensions.Create(new ZhemmLoader());
        /// <summary>
        /// Triangular solves overwrite B with the solution of op(A)*X = alpha*B or X*op(A) =
        /// alpha*B, with no separate output. Compare Strmm just below, whose shape adds C and ldc.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>> cublasStrsm = LazyExtensions.Create(new StrsmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>> cublasDtrsm = LazyExtensions.Create(new DtrsmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>> cublasCtrsm = LazyExtensions.Create(new CtrsmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>> cublasZtrsm = LazyExtensions.Create(new ZtrsmLoader());
        /// <summary>
        /// This triangular multiply reads B and writes the product to C, so B survives. The extra
        /// nint and int at the end are C and its leading dimension.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasStrmm = LazyExtensions.Create(new StrmmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasDtrmm = LazyExtensions.Create(new DtrmmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasCtrmm = LazyExtensions.Create(new CtrmmLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, nint, int, Status>> cublasZtrmm = LazyExtensions.Create(new ZtrmmLoader());

        /// <summary>
        /// Batched gemm has the gemm shape plus a final batch count. The A, B and C addresses point
        /// to arrays of device pointers, one per matrix, and every matrix in a batch shares m, n, k
        /// and the leading dimensions.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, int, Status>> cublasSgemmBatched = LazyExtensions.Create(new SgemmBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, int, Status>> cublasDgemmBatched = LazyExtensions.Create(new DgemmBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, int, Status>> cublasCgemmBatched = LazyExtensions.Create(new CgemmBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, int, nint, nint, int, nint, int, nint, nint, int, int, Status>> cublasZgemmBatched = LazyExtensions.Create(new ZgemmBatchedLoader());
        /// <summary>
        /// Has two Operation flags but only m and n, since there is no inner dimension. Alpha is
        /// followed by A and lda, beta by B and ldb, and then come C and ldc.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, nint, nint, int, nint, nint, int, nint, int, Status>> cublasSgeam = LazyExtensions.Create(new SgeamLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, nint, nint, int, nint, nint, int, nint, int, Status>> cublasDgeam = LazyExtensions.Create(new DgeamLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, nint, nint, int, nint, nint, int, nint, int, Status>> cublasCgeam = LazyExtensions.Create(new CgeamLoader());
        internal static readonly Lazy<Func<nint, Operation, Operation, int, int, nint, nint, int, nint, nint, int, nint, int, Status>> cublasZgeam = LazyExtensions.Create(new ZgeamLoader());
        /// <summary>
        /// Batched LU factorization: (handle, n, A array, lda, pivot array, info array, batch
        /// count). The pivot buffer needs n ints per matrix, so 8 matrices of order 5 need 40 ints,
        /// and each info slot reports on its own matrix.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, Status>> cublasSgetrfBatched = LazyExtensions.Create(new SgetrfBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, Status>> cublasDgetrfBatched = LazyExtensions.Create(new DgetrfBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, Status>> cublasCgetrfBatched = LazyExtensions.Create(new CgetrfBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, Status>> cublasZgetrfBatched = LazyExtensions.Create(new ZgetrfBatchedLoader());
        /// <summary>
        /// Batched inverse from LU factors. It reads the factors and pivots that getrf produced and
        /// writes each inverse to a separate C array with ldc, so getrf must run first on the same
        /// A array.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, nint, int, Status>> cublasSgetriBatched = LazyExtensions.Create(new SgetriBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, nint, int, Status>> cublasDgetriBatched = LazyExtensions.Create(new DgetriBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, nint, int, Status>> cublasCgetriBatched = LazyExtensions.Create(new CgetriBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, nint, int, nint, int, Status>> cublasZgetriBatched = LazyExtensions.Create(new ZgetriBatchedLoader());
        /// <summary>
        /// Solves using the batched LU factors. The Operation selects the transposed system, and n
        /// and nrhs follow it. After the B array and ldb comes a single info address, then the
        /// batch count.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, int, nint, nint, int, nint, int, Status>> cublasSgetrsBatched = LazyExtensions.Create(new SgetrsBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, int, nint, nint, int, nint, int, Status>> cublasDgetrsBatched = LazyExtensions.Create(new DgetrsBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, int, nint, nint, int, nint, int, Status>> cublasCgetrsBatched = LazyExtensions.Create(new CgetrsBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, nint, int, nint, nint, int, nint, int, Status>> cublasZgetrsBatched = LazyExtensions.Create(new ZgetrsBatchedLoader());
        /// <summary>
        /// Batched form of the triangular solve, with the batch count added at the end.
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, int, Status>> cublasStrsmBatched = LazyExtensions.Create(new StrsmBatchedLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, int, Status>> cublasDtrsmBatched = LazyExtensions.Create(new DtrsmBatchedLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, int, Status>> cublasCtrsmBatched = LazyExtensions.Create(new CtrsmBatchedLoader());
        internal static readonly Lazy<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, int, Status>> cublasZtrsmBatched = LazyExtensions.Create(new ZtrsmBatchedLoader());
        /// <summary>
        /// Inverts each matrix directly, reading A and writing the inverse with separate leading
        /// dimensions, followed by an info array and the batch count.
        /// </summary>
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, int, Status>> cublasSmatinvBatched = LazyExtensions.Create(new SmatinvBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, int, Status>> cublasDmatinvBatched = LazyExtensions.Create(new DmatinvBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, int, Status>> cublasCmatinvBatched = LazyExtensions.Create(new CmatinvBatchedLoader());
        internal static readonly Lazy<Func<nint, int, nint, int, nint, int, nint, int, Status>> cublasZmatinvBatched = LazyExtensions.Create(new ZmatinvBatchedLoader());
        /// <summary>
        /// Per-matrix QR factorization: (handle, m, n, A array, lda, tau array, info, batch count).
        /// </summary>
        internal static readonly Lazy<Func<nint, int, int, nint, int, nint, nint, int, Status>> cublasSgeqrfBatched = LazyExtensions.Create(new SgeqrfBatchedLoader());
        internal static readonly Lazy<Func<nint, int, int, nint, int, nint, nint, int, Status>> cublasDgeqrfBatched = LazyExtensions.Create(new DgeqrfBatchedLoader());
        internal static readonly Lazy<Func<nint, int, int, nint, int, nint, nint, int, Status>> cublasCgeqrfBatched = LazyExtensions.Create(new CgeqrfBatchedLoader());
        internal static readonly Lazy<Func<nint, int, int, nint, int, nint, nint, int, Status>> cublasZgeqrfBatched = LazyExtensions.Create(new ZgeqrfBatchedLoader());
        /// <summary>
        /// Least squares: Operation, m, n and nrhs, the A array with lda, the C array with ldc,
        /// then two nints for a single info slot and a per-matrix info array, and last the batch
        /// count.
        /// </summary>
        internal static readonly Lazy<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>> cublasSgelsBatched = LazyExtensions.Create(new SgelsBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>> cublasDgelsBatched = LazyExtensions.Create(new DgelsBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>> cublasCgelsBatched = LazyExtensions.Create(new CgelsBatchedLoader());
        internal static readonly Lazy<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>> cublasZgelsBatched = LazyExtensions.Create(new ZgelsBatchedLoader());
        /// <summary>
        /// Multiplies A by a diagonal matrix held as a vector: the left SideMode scales rows and
        /// the right scales columns. With A = [[1,2],[3,4]] and x = (10, 100), the left side gives
        /// [[10,20],[300,400]].
        /// </summary>
        internal static readonly Lazy<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>> cublasSdgmm = LazyExtensions.Create(new SdgmmLoader());
        internal static readonly Lazy<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>> cublasDdgmm = LazyExtensions.Create(new DdgmmLoader());
        internal static readonly Lazy<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>> cublasCdgmm = LazyExtensions.Create(new CdgmmLoader());
        internal static readonly Lazy<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>> cublasZdgmm = LazyExtensions.Create(new ZdgmmLoader());
        /// <summary>
        /// Unpacks a packed triangle AP into full storage A with lda. Strttp below reverses the
        /// argument order, taking A and lda first and writing AP last.
        /// </summary>
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, Status>> cublasStpttr = LazyExtensions.Create(new StpttrLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, Status>> cublasDtpttr = LazyExtensions.Create(new DtpttrLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, Status>> cublasCtpttr = LazyExtensions.Create(new CtpttrLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, nint, int, Status>> cublasZtpttr = LazyExtensions.Create(new ZtpttrLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, int, nint, Status>> cublasStrttp = LazyExtensions.Create(new StrttpLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, int, nint, Status>> cublasDtrttp = LazyExtensions.Create(new DtrttpLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, int, nint, Status>> cublasCtrttp = LazyExtensions.Create(new CtrttpLoader());
        internal static readonly Lazy<Func<nint, FillMode, int, nint, int, nint, Status>> cublasZtrttp = LazyExtensions.Create(new ZtrttpLoader());

        /// <summary>
        /// Runs once, after every field initializer, and its steps are ordered: the map is
        /// assigned, the first initState value is published, the probe wrapper is assigned, and
        /// then the second value is published. Because this constructor is explicit, touching any
        /// delegate field here also sets these Blas fields as a side effect.
        /// </summary>
        static BlasClosures()
        {
            // A ConcurrentDictionary lets several threads add or look up Blas entries by int key
            // without extra locking. Because the map is assigned before the first volatile write,
            // a thread that reads initState with an acquire read and sees the first value also
            // sees this map.
            Blas.instancesByDevice = new ConcurrentDictionary<int, Blas>();
            // The stored integer comes from EmbeddedData at a fixed offset rather than from a
            // literal. Volatile.Write gives the store release semantics, so it cannot move ahead
            // of the map assignment.
            Volatile.Write(ref Blas.initState, EmbeddedData.ReadInt32(43256));
            // Only the Lazy wrapper is stored here, and the probe's result is reached later
            // through its Value.
            Blas.isAvailableLazy = LazyExtensions.Create(new CapabilityProbe());
            // Second publish, read from the offset four past the first one. It is written only
            // after isAvailableLazy is assigned, so a reader that sees this value with an acquire
            // read also sees the probe wrapper.
            Volatile.Write(ref Blas.initState, EmbeddedData.ReadInt32(43260));
        }
    }
}
