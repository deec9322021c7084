/*
 * Exposes the cuBLAS routines to the rest of Alea in two layers. The first layer is a set of
 * F#-style module values. Each property returns a Lazy delegate from Licensing.BlasClosures, typed
 * only with IntPtr, int and enum arguments, and returns a Status. The second layer is a set of
 * unsafe wrappers that take typed pointers (float*, double*, float2*, double2*, ushort1*). Each
 * wrapper casts them to IntPtr and invokes the Value of the BlasClosures member with the same
 * name. A caller first obtains a handle through CreateHandle and may set a stream or pointer mode
 * on it. The caller then calls the compute wrappers, which take that handle first, and can pass
 * each returned Status to cublasSafeCall, which throws on anything but SUCCESS.
 */
using System;

namespace Alea.cuBLAS
{
    [Microsoft.FSharp.Core.AutoOpen]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class Interop
    {
        /// <summary>
        /// Takes one IntPtr that points at storage for the new handle. The native call writes the
        /// handle there and returns a Status. Every handle-taking routine in this class needs a
        /// handle made this way first, and that handle stays usable until DestroyHandle is called
        /// on it.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Status>> CreateHandle
        {
            get
            {
                // The getter returns the Lazy itself, not its Value, so nothing is bound when the
                // property is read. Binding happens only when some caller reads Value, as every
                // typed wrapper further down does on each call.
                return Licensing.BlasClosures.cublasCreate;
            }
        }

        /// <summary>
        /// Takes the handle value itself, not a pointer to it as CreateHandle does. Once this
        /// returns SUCCESS, the handle must not be passed to any other routine here.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Status>> DestroyHandle
        {
            get
            {
                return Licensing.BlasClosures.cublasDestroy;
            }
        }

        /// <summary>
        /// GetVersion, SetStream, GetStream, GetPointerMode and GetAtomicsMode share one signature.
        /// The compiler cannot catch a mixed-up binding among them.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetVersion
        {
            // The first IntPtr is the handle. The meaning of the second IntPtr differs across this
            // shared signature: it is an output location for some members and an input value for
            // others.
            get
            {
                // The second IntPtr points at an int that receives the library version, so it must
                // address writable memory of at least int size.
                return Licensing.BlasClosures.cublasGetVersion;
            }
        }

        /// <summary>
        /// Here the second IntPtr is the stream value itself, not a pointer to one. Later work
        /// issued on this handle is queued on that stream, and the Async transfers and the caller's
        /// own kernels must use the same stream to stay in order with it.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> SetStream
        {
            get
            {
                return Licensing.BlasClosures.cublasSetStream;
            }
        }

        /// <summary>
        /// The second IntPtr points at storage that receives the stream currently set on the
        /// handle, so it is an output even though SetStream takes the same position as an input.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetStream
        {
            get
            {
                return Licensing.BlasClosures.cublasGetStream;
            }
        }

        /// <summary>
        /// Writes the handle's current PointerMode through the second IntPtr. That mode decides
        /// whether the alpha, beta and result pointers passed to the routines below are read and
        /// written as host addresses or as device addresses.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetPointerMode
        {
            get
            {
                return Licensing.BlasClosures.cublasGetPointerMode;
            }
        }

        /// <summary>
        /// Takes the PointerMode by value, unlike GetPointerMode. Switching it changes how every
        /// scalar and result pointer passed afterwards on this handle is interpreted. A host
        /// address passed while device mode is set is treated as a device address.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,PointerMode,Status>> SetPointerMode
        {
            get
            {
                return Licensing.BlasClosures.cublasSetPointerMode;
            }
        }

        /// <summary>
        /// Writes the handle's current AtomicsMode through the second IntPtr, which must point at
        /// writable storage for the enum value.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetAtomicsMode
        {
            get
            {
                return Licensing.BlasClosures.cublasGetAtomicsMode;
            }
        }

        /// <summary>
        /// Takes the AtomicsMode by value. When atomics are allowed, some routines may accumulate
        /// in a varying order, so results can differ in their last bits from run to run. Keep them
        /// disallowed where bit-for-bit repeatable output is needed.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,AtomicsMode,Status>> SetAtomicsMode
        {
            get
            {
                return Licensing.BlasClosures.cublasSetAtomicsMode;
            }
        }

        /// <summary>
        /// SetVector and GetVector have identical signatures. Swapping them compiles and
        /// reverses the direction of the transfer.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> SetVector
        {
            // Arguments are count, element size in bytes, source, source stride, destination and
            // destination stride, with no handle. Example: n = 3, element size 4, incx = 2 reads
            // x[0], x[2] and x[4], 12 bytes in all. Host memory is the source.
            get
            {
                return Licensing.BlasClosures.cublasSetVector;
            }
        }

        /// <summary>
        /// Same argument order as SetVector, but the source is device memory and the destination is
        /// host memory. Strides count elements, not bytes; the element size argument turns them
        /// into byte offsets.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> GetVector
        {
            get
            {
                return Licensing.BlasClosures.cublasGetVector;
            }
        }

        /// <summary>
        /// SetMatrix and GetMatrix have identical signatures. Swapping them compiles and
        /// reverses the direction of the transfer.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> SetMatrix
        {
            // Arguments are rows, columns, element size, source, source leading dimension,
            // destination and destination leading dimension. Storage is column-major: with rows =
            // 3 and a leading dimension of 5, each column starts 5 elements after the previous
            // one, and the last 2 slots of every column are left untouched.
            get
            {
                return Licensing.BlasClosures.cublasSetMatrix;
            }
        }

        /// <summary>
        /// Mirror of SetMatrix, copying from device to host. Each leading dimension must be at
        /// least the row count, or columns would overlap.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> GetMatrix
        {
            get
            {
                return Licensing.BlasClosures.cublasGetMatrix;
            }
        }

        /// <summary>
        /// SetVectorAsync and GetVectorAsync share one delegate type. Only the backing member's name
        /// tells them apart.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> SetVectorAsync
        {
            // Same arguments as SetVector with a stream IntPtr added last. The call may return
            // before the copy has run, so the host source must stay valid and unchanged until the
            // stream has finished with it.
            get
            {
                return Licensing.BlasClosures.cublasSetVectorAsync;
            }
        }

        /// <summary>
        /// The host destination holds the copied data only after the stream has been synchronized.
        /// Reading it right after this returns may still show the old contents.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> GetVectorAsync
        {
            get
            {
                return Licensing.BlasClosures.cublasGetVectorAsync;
            }
        }

        /// <summary>
        /// SetMatrixAsync and GetMatrixAsync share one delegate type. A wrong binding between them would
        /// still compile.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> SetMatrixAsync
        {
            // Same arguments as SetMatrix with a stream IntPtr last. As with SetVectorAsync, the
            // host matrix must outlive the queued copy, not just this call.
            get
            {
                return Licensing.BlasClosures.cublasSetMatrixAsync;
            }
        }

        /// <summary>
        /// Device-to-host matrix copy queued on the stream. The host matrix must not be read, or
        /// freed, before that stream is synchronized.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> GetMatrixAsync
        {
            get
            {
                return Licensing.BlasClosures.cublasGetMatrixAsync;
            }
        }

        /// <summary>
        /// Unlike every other entry here, this is an Action: it returns no Status, so there is
        /// nothing to pass to cublasSafeCall. It takes a routine name and an int argument position.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Action<string,int>> Xerbla
        {
            get
            {
                return Licensing.BlasClosures.cublasXerbla;
            }
        }

        /// <summary>
        /// Arguments are handle, n, x, incx and result. Writes the Euclidean norm of n strided
        /// elements to result; x = {3, 4} with incx = 1 gives 5. Int32 and int are the same type,
        /// so the mixed spelling changes nothing.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,Int32,IntPtr,Status>> Snrm2
        {
            get
            {
                return Licensing.BlasClosures.cublasSnrm2;
            }
        }

        /// <summary>
        /// Double version of Snrm2. Where result is read depends on the handle's pointer mode: it
        /// is a host or a device address accordingly.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Dnrm2
        {
            get
            {
                return Licensing.BlasClosures.cublasDnrm2;
            }
        }

        /// <summary>
        /// Complex single-precision input with a real single-precision result, so result points at
        /// a float although x holds float2 values. x = {(3, 4)} gives 5.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,Int32,IntPtr,Status>> Scnrm2
        {
            get
            {
                return Licensing.BlasClosures.cublasScnrm2;
            }
        }

        /// <summary>
        /// Complex double-precision input with a real double-precision result; the typed wrapper
        /// below takes double2* for x and double* for result.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,Int32,IntPtr,Status>> Dznrm2
        {
            get
            {
                return Licensing.BlasClosures.cublasDznrm2;
            }
        }

        /// <summary>
        /// Sdot through Zdotc all use the same seven-argument shape. Reordering
        /// arguments or bindings inside this group is never caught at compile time.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> Sdot
        {
            get
            {
                // Arguments are handle, n, x, incx, y, incy and result. The sum of x[i]·y[i] over
                // n strided pairs goes to result; x = {1, 2} and y = {3, 4} give 11.
                return Licensing.BlasClosures.cublasSdot;
            }
        }

        /// <summary>
        /// Double version of Sdot. n = 0 is a valid count for this argument shape and gives an
        /// empty sum.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> Ddot
        {
            get
            {
                return Licensing.BlasClosures.cublasDdot;
            }
        }

        /// <summary>
        /// Unconjugated complex product: x = {(0, 1)} and y = {(0, 1)} give (-1, 0).
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> Cdotu
        {
            get
            {
                return Licensing.BlasClosures.cublasCdotu;
            }
        }

        /// <summary>
        /// Conjugates x before multiplying: the same x = {(0, 1)} and y = {(0, 1)} give (1, 0).
        /// Cdotu and Cdotc therefore differ whenever x has an imaginary part.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> Cdotc
        {
            get
            {
                return Licensing.BlasClosures.cublasCdotc;
            }
        }

        /// <summary>
        /// Double-complex unconjugated product, with result holding a double2.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> Zdotu
        {
            get
            {
                return Licensing.BlasClosures.cublasZdotu;
            }
        }

        /// <summary>
        /// Double-complex product with x conjugated first, as in Cdotc.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> Zdotc
        {
            get
            {
                return Licensing.BlasClosures.cublasZdotc;
            }
        }

        /// <summary>
        /// Sscal through Zdscal share one five-argument shape. Keep each name tied to
        /// its own backing member.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> Sscal
        {
            get
            {
                // Arguments are handle, n, alpha and x, followed by incx, and x is scaled in
                // place. alpha = 2 on {1, 3} leaves {2, 6}.
                return Licensing.BlasClosures.cublasSscal;
            }
        }

        /// <summary>
        /// Double version of Sscal. alpha is read through a pointer, so under device pointer mode
        /// it must already reside in device memory.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> Dscal
        {
            get
            {
                return Licensing.BlasClosures.cublasDscal;
            }
        }

        /// <summary>
        /// Complex alpha on complex x: alpha = (0, 1) turns (1, 0) into (0, 1).
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> Cscal
        {
            get
            {
                return Licensing.BlasClosures.cublasCscal;
            }
        }

        /// <summary>
        /// Real alpha on complex x. alpha points at a float while x holds float2, so both parts of
        /// each element are scaled by the same number: 2 on (1, 3) gives (2, 6).
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> Csscal
        {
            get
            {
                return Licensing.BlasClosures.cublasCsscal;
            }
        }

        /// <summary>
        /// Double-complex scale with a double2 alpha.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> Zscal
        {
            get
            {
                return Licensing.BlasClosures.cublasZscal;
            }
        }

        /// <summary>
        /// Real double alpha applied to double2 elements, the double counterpart of Csscal.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> Zdscal
        {
            get
            {
                return Licensing.BlasClosures.cublasZdscal;
            }
        }

        /// <summary>
        /// Saxpy, Daxpy, Caxpy and Zaxpy share one signature. A mismatch
        /// between them cannot be seen by the compiler.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> Saxpy
        {
            get
            {
                // Arguments are handle, n, alpha, x, incx, y and incy. y becomes alpha·x + y in
                // place and x is left as it was. alpha = 2, x = {1, 2} and y = {10, 20} give y =
                // {12, 24}.
                return Licensing.BlasClosures.cublasSaxpy;
            }
        }

        /// <summary>
        /// Double version of Saxpy.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> Daxpy
        {
            get
            {
                return Licensing.BlasClosures.cublasDaxpy;
            }
        }

        /// <summary>
        /// Complex axpy with a float2 alpha.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> Caxpy
        {
            get
            {
                return Licensing.BlasClosures.cublasCaxpy;
            }
        }

        /// <summary>
        /// Double-complex axpy with a double2 alpha.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> Zaxpy
        {
            get
            {
                return Licensing.BlasClosures.cublasZaxpy;
            }
        }

        /// <summary>
        /// Scopy through Zswap all use one six-argument shape. The backing member's name
        /// is the only check that the right routine is bound.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Scopy
        {
            get
            {
                // Arguments are handle, n, x, incx, y and incy. Copies n strided elements of x
                // into y; with incy = 2, y[0], y[2] and so on are written, and the slots between
                // them are left unchanged.
                return Licensing.BlasClosures.cublasScopy;
            }
        }

        /// <summary>
        /// Double version of Scopy.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Dcopy
        {
            get
            {
                return Licensing.BlasClosures.cublasDcopy;
            }
        }

        /// <summary>
        /// Single-complex copy; the strides count float2 elements.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Ccopy
        {
            get
            {
                return Licensing.BlasClosures.cublasCcopy;
            }
        }

        /// <summary>
        /// Double-complex copy; the strides count double2 elements.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Zcopy
        {
            get
            {
                return Licensing.BlasClosures.cublasZcopy;
            }
        }

        /// <summary>
        /// Exchanges x and y element by element, so both buffers are written.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Sswap
        {
            get
            {
                return Licensing.BlasClosures.cublasSswap;
            }
        }

        /// <summary>
        /// Double version of Sswap.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Dswap
        {
            get
            {
                return Licensing.BlasClosures.cublasDswap;
            }
        }

        /// <summary>
        /// Single-complex swap.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Cswap
        {
            get
            {
                return Licensing.BlasClosures.cublasCswap;
            }
        }

        /// <summary>
        /// Double-complex swap.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Zswap
        {
            get
            {
                return Licensing.BlasClosures.cublasZswap;
            }
        }

        /// <summary>
        /// Isamax through Dzasum share one five-argument shape. Keep each name tied to its own
        /// backing member when adding or moving entries.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Isamax
        {
            get
            {
                // Arguments are handle, n, x, incx and result, where result receives an int. The
                // index is 1-based: x = {1, -5, 3} gives 2, because |-5| is the largest. Subtract
                // 1 before using it as a C# index.
                return Licensing.BlasClosures.cublasIsamax;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Idamax
        {
            // Double version of Isamax; the result is still an int index.
            get
            {
                return Licensing.BlasClosures.cublasIdamax;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Icamax
        {
            // For complex elements the magnitude compared is |re| + |im|, so (3, 0) and (1, -2)
            // tie at 3 and the first of them is reported.
            get
            {
                return Licensing.BlasClosures.cublasIcamax;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Izamax
        {
            // Double-complex version of Icamax.
            get
            {
                return Licensing.BlasClosures.cublasIzamax;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Isamin
        {
            // Smallest magnitude instead of largest, still 1-based: {4, -1, 2} gives 2.
            get
            {
                return Licensing.BlasClosures.cublasIsamin;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Idamin
        {
            // Double version of Isamin.
            get
            {
                return Licensing.BlasClosures.cublasIdamin;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Icamin
        {
            // Complex minimum, using the same |re| + |im| magnitude as Icamax.
            get
            {
                return Licensing.BlasClosures.cublasIcamin;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Izamin
        {
            // Double-complex version of Icamin.
            get
            {
                return Licensing.BlasClosures.cublasIzamin;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Sasum
        {
            get
            {
                // Writes the sum of absolute values to result: {1, -2, 3} gives 6.
                return Licensing.BlasClosures.cublasSasum;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Dasum
        {
            // Double version of Sasum.
            get
            {
                return Licensing.BlasClosures.cublasDasum;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Scasum
        {
            // For complex x each element adds |re| + |im|, not its modulus: {(1, -2), (3, 0)}
            // gives 6.
            get
            {
                return Licensing.BlasClosures.cublasScasum;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Dzasum
        {
            // Double-complex version of Scasum, with a double result.
            get
            {
                return Licensing.BlasClosures.cublasDzasum;
            }
        }

        /// <summary>
        /// Arguments are handle, n, x, incx, y, incy, c and s. Each pair becomes x' = c·x + s·y and
        /// y' = c·y - s·x, both in place. c = 0 and s = 1 turn (1, 2) into (2, -1).
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> Srot
        {
            get
            {
                return Licensing.BlasClosures.cublasSrot;
            }
        }

        /// <summary>
        /// Double version of Srot.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> Drot
        {
            get
            {
                return Licensing.BlasClosures.cublasDrot;
            }
        }

        /// <summary>
        /// Complex vectors rotated with c real and s complex, as the typed wrapper below shows by
        /// taking float* c and float2* s.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> Crot
        {
            get
            {
                return Licensing.BlasClosures.cublasCrot;
            }
        }

        /// <summary>
        /// Complex vectors rotated with both c and s real.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> Csrot
        {
            get
            {
                return Licensing.BlasClosures.cublasCsrot;
            }
        }

        /// <summary>
        /// Double-complex vectors with a real c and a complex s.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> Zrot
        {
            get
            {
                return Licensing.BlasClosures.cublasZrot;
            }
        }

        /// <summary>
        /// Double-complex vectors with both c and s real.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> Zdrot
        {
            get
            {
                return Licensing.BlasClosures.cublasZdrot;
            }
        }

        /// <summary>
        /// Srotg, Drotg, Crotg and Zrotg all share one signature. Pointing
        /// one of them at the wrong backing member would still compile and would run a different
        /// operation, so the backing member's name is the only guard.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> Srotg
        {
            get
            {
                // All four pointers after the handle are in/out. a and b go in, a comes back
                // holding r, and c and s receive the rotation. a = 3 and b = 4 give r = 5, c = 0.6
                // and s = 0.8.
                return Licensing.BlasClosures.cublasSrotg;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> Drotg
        {
            // Double version of Srotg.
            get
            {
                return Licensing.BlasClosures.cublasDrotg;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> Crotg
        {
            // Complex a and b, with c real, as the typed wrapper's float* for its third pointer
            // shows.
            get
            {
                return Licensing.BlasClosures.cublasCrotg;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> Zrotg
        {
            // Double-complex version of Crotg, again with a real c.
            get
            {
                return Licensing.BlasClosures.cublasZrotg;
            }
        }

        /// <summary>
        /// Srotm and Drotm use the same seven-argument shape as the rotation group above. A
        /// mix-up between any of them still compiles.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> Srotm
        {
            get
            {
                // Arguments are handle, n, x, incx, y, incy and param. param holds five values: a
                // flag followed by the entries of a 2×2 matrix, and the flag decides which of
                // those entries are used.
                return Licensing.BlasClosures.cublasSrotm;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> Drotm
        {
            get
            {
                // Double version of Srotm; param is read as five doubles.
                return Licensing.BlasClosures.cublasDrotm;
            }
        }

        /// <summary>
        /// Srotmg and Drotmg take only IntPtr arguments. Every value, including any counts, goes
        /// through pointers that must stay valid for the whole call.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> Srotmg
        {
            get
            {
                // The pointers after the handle are d1, d2, x1, y1 and param. It builds the
                // five-value param that Srotm then applies, and it updates d1, d2 and x1 in place.
                return Licensing.BlasClosures.cublasSrotmg;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> Drotmg
        {
            get
            {
                // Double version of Srotmg.
                return Licensing.BlasClosures.cublasDrotmg;
            }
        }

        /// <summary>
        /// Arguments are handle, trans, m, n, alpha, A, lda, x, incx, beta, y and incy. y becomes
        /// alpha·op(A)·x + beta·y, where A is m×n and column-major with lda ≥ m. With trans = N, x
        /// has n elements and y has m; transposed, the two lengths swap.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Operation,int,int,IntPtr,IntPtr,int,IntPtr,int,IntPtr,IntPtr,int,Status>> Sgemv
        {
            get
            {
                return Licensing.BlasClosures.cublasSgemv;
            }
        }

        /// <summary>
        /// Double version of Sgemv. Element (i, j) of A sits at A[i + j·lda]; with lda = 4, (1, 2)
        /// is at index 9.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Operation,int,int,IntPtr,IntPtr,int,IntPtr,int,IntPtr,IntPtr,int,Status>> Dgemv
        {
            get
            {
                return Licensing.BlasClosures.cublasDgemv;
            }
        }

        /// <summary>
        /// Complex version of Sgemv, with float2 alpha and beta.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Operation,int,int,IntPtr,IntPtr,int,IntPtr,int,IntPtr,IntPtr,int,Status>> Cgemv
        {
            get
            {
                return Licensing.BlasClosures.cublasCgemv;
            }
        }
    }
}

// The entry points that callers use as functions.

namespace Alea.cuBLAS
{
    /// <summary>
    /// The cuBLAS entry points as the closures call them: each takes typed pointers and calls the
    /// lazily bound function of the same name in BlasClosures (BlasClosures.NativeBindings.cs).
    /// </summary>
    public static partial class Interop
    {
        /// <summary>
        /// Raises when a cuBLAS call returns anything but SUCCESS, so the caller stops at the failing call.
        /// </summary>
        internal static void cublasSafeCall(Status status)
        {
            // Any value other than SUCCESS throws System.Exception. The message ends with the
            // status as Enum formatting prints it, which is its name or, for an undefined value,
            // its number.
            if (status != Status.SUCCESS)
                throw new System.Exception(string.Format("cuBLAS error: {0}", status));
        }

        /// <summary>
        /// Typed wrapper. Each pointer is cast to IntPtr, which keeps the address but drops the
        /// element type, so this parameter list is the last place a mismatched element type is
        /// caught at compile time.
        /// </summary>
        internal static unsafe Status cublasCaxpy(System.IntPtr handle, int n, float2* alpha, float2* x, int incx, float2* y, int incy)
        {
            // Value is read on every call. On the first read the Lazy runs its factory, and later
            // reads of the same Lazy return the delegate it produced then.
            return Licensing.BlasClosures.cublasCaxpy.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Copies complex single-precision x into y. A null typed pointer becomes IntPtr.Zero and
        /// is passed on as it is.
        /// </summary>
        internal static unsafe Status cublasCcopy(System.IntPtr handle, int n, float2* x, int incx, float2* y, int incy)
        {
            return Licensing.BlasClosures.cublasCcopy.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Conjugated dot product, as in the Cdotc entry above; result receives one float2.
        /// </summary>
        internal static unsafe Status cublasCdotc(System.IntPtr handle, int n, float2* x, int incx, float2* y, int incy, float2* result)
        {
            return Licensing.BlasClosures.cublasCdotc.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)result);
        }

        /// <summary>
        /// Unconjugated dot product; result receives one float2.
        /// </summary>
        internal static unsafe Status cublasCdotu(System.IntPtr handle, int n, float2* x, int incx, float2* y, int incy, float2* result)
        {
            return Licensing.BlasClosures.cublasCdotu.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)result);
        }

        /// <summary>
        /// kl and ku count the sub- and super-diagonals. The band is stored with lda ≥ kl + ku + 1,
        /// so a tridiagonal matrix (kl = ku = 1) needs lda of at least 3.
        /// </summary>
        internal static unsafe Status cublasCgbmv(System.IntPtr handle, Operation trans, int m, int n, int kl, int ku, float2* alpha, float2* a, int lda, float2* x, int incx, float2* beta, float2* y, int incy)
        {
            return Licensing.BlasClosures.cublasCgbmv.Value.Invoke(handle, trans, m, n, kl, ku, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// rows, cols and depth fill the m, n and k slots: C (rows×cols) becomes alpha·op(A)·op(B)
        /// + beta·C. Example: rows = 2, cols = 3, depth = 4 with no transposes needs A 2×4 (leadA ≥
        /// 2), B 4×3 (leadB ≥ 4) and C 2×3 (leadC ≥ 2).
        /// </summary>
        internal static unsafe Status cublasCgemm(System.IntPtr handle, Operation transa, Operation transb, int rows, int cols, int depth, float2* alpha, float2* matrixA, int leadA, float2* matrixB, int leadB, float2* beta, float2* matrixC, int leadC)
        {
            return Licensing.BlasClosures.cublasCgemm.Value.Invoke(handle, transa, transb, rows, cols, depth, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadA, (System.IntPtr)matrixB, leadB, (System.IntPtr)beta, (System.IntPtr)matrixC, leadC);
        }

        /// <summary>
        /// Complex gemv: with trans = N, x holds n float2 values and y holds m.
        /// </summary>
        internal static unsafe Status cublasCgemv(System.IntPtr handle, Operation trans, int m, int n, float2* alpha, float2* matrixA, int lda, float2* x, int incx, float2* beta, float2* y, int incy)
        {
            return Licensing.BlasClosures.cublasCgemv.Value.Invoke(handle, trans, m, n, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Matrix (rows×columns) gains alpha·x·conj(y)ᵀ in place. vectorX has rows elements and
        /// vectorY has columns elements.
        /// </summary>
        internal static unsafe Status cublasCgerc(System.IntPtr handle, int rows, int columns, float2* alpha, float2* vectorX, int incx, float2* vectorY, int incy, float2* matrix, int leadingDim)
        {
            return Licensing.BlasClosures.cublasCgerc.Value.Invoke(handle, rows, columns, (System.IntPtr)alpha, (System.IntPtr)vectorX, incx, (System.IntPtr)vectorY, incy, (System.IntPtr)matrix, leadingDim);
        }

        /// <summary>
        /// Unconjugated rank-1 update: a gains alpha·x·yᵀ with y used as stored.
        /// </summary>
        internal static unsafe Status cublasCgeru(System.IntPtr handle, int m, int n, float2* alpha, float2* x, int incx, float2* y, int incy, float2* a, int lda)
        {
            return Licensing.BlasClosures.cublasCgeru.Value.Invoke(handle, m, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)a, lda);
        }

        /// <summary>
        /// Hermitian band multiply with k super- or sub-diagonals. Only the triangle named by uplo
        /// is read, and y becomes alpha·A·x + beta·y.
        /// </summary>
        internal static unsafe Status cublasChbmv(System.IntPtr handle, FillMode uplo, int n, int k, float2* alpha, float2* a, int lda, float2* x, int incx, float2* beta, float2* y, int incy)
        {
            return Licensing.BlasClosures.cublasChbmv.Value.Invoke(handle, uplo, n, k, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// sideMode chooses whether the Hermitian A multiplies B from the left or from the right.
        /// The pointer after leadingDimB fills the beta slot and scales the old matrixC.
        /// </summary>
        internal static unsafe Status cublasChemm(System.IntPtr blasHandle, SideMode sideMode, FillMode fillMode, int rows, int columns, float2* alphaHandle, float2* matrixAHandle, int leadingDimA, float2* matrixBHandle, int leadingDimB, float2* scalarPtr, float2* matrixC, int leadingDimC)
        {
            return Licensing.BlasClosures.cublasChemm.Value.Invoke(blasHandle, sideMode, fillMode, rows, columns, (System.IntPtr)alphaHandle, (System.IntPtr)matrixAHandle, leadingDimA, (System.IntPtr)matrixBHandle, leadingDimB, (System.IntPtr)scalarPtr, (System.IntPtr)matrixC, leadingDimC);
        }

        /// <summary>
        /// Hermitian matrix-vector multiply. Only the uplo triangle of a is read, and the diagonal
        /// is treated as real.
        /// </summary>
        internal static unsafe Status cublasChemv(System.IntPtr handle, FillMode uplo, int n, float2* alpha, float2* a, int lda, float2* x, int incx, float2* beta, float2* y, int incy)
        {
            return Licensing.BlasClosures.cublasChemv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// alpha is a float*, a real scale, while x and the matrix are complex. The update adds
        /// alpha·x·conj(x)ᵀ to the uplo triangle.
        /// </summary>
        internal static unsafe Status cublasCher(System.IntPtr handle, FillMode uplo, int n, float* alpha, float2* x, int incx, float2* matrix, int lda)
        {
            return Licensing.BlasClosures.cublasCher.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)matrix, lda);
        }

        /// <summary>
        /// Rank-2 Hermitian update with a complex alpha: a gains alpha·x·conj(y)ᵀ +
        /// conj(alpha)·y·conj(x)ᵀ in its uplo triangle.
        /// </summary>
        internal static unsafe Status cublasCher2(System.IntPtr handle, FillMode uplo, int n, float2* alpha, float2* x, int incx, float2* y, int incy, float2* a, int lda)
        {
            return Licensing.BlasClosures.cublasCher2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)a, lda);
        }

        /// <summary>
        /// alpha and beta are both real (float*) though A and C are complex. C is n×n, and A is n×k
        /// when trans is N or k×n when it is the conjugate transpose.
        /// </summary>
        internal static unsafe Status cublasCherk(System.IntPtr handle, FillMode uplo, Operation trans, int n, int k, float* alpha, float2* matrixA, int lda, float* beta, float2* matrixC, int ldc)
        {
            return Licensing.BlasClosures.cublasCherk.Value.Invoke(handle, uplo, trans, n, k, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)beta, (System.IntPtr)matrixC, ldc);
        }

        /// <summary>
        /// aP is packed: the chosen triangle is stored column by column in n(n+1)/2 elements, so n
        /// = 4 needs 10, and there is no leading dimension.
        /// </summary>
        internal static unsafe Status cublasChpmv(System.IntPtr handle, FillMode uplo, int n, float2* alpha, float2* aP, float2* x, int incx, float2* beta, float2* y, int incy)
        {
            return Licensing.BlasClosures.cublasChpmv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)aP, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Packed counterpart of Cher, again with a real float alpha.
        /// </summary>
        internal static unsafe Status cublasChpr(System.IntPtr handle, FillMode uplo, int n, float* alpha, float2* x, int incx, float2* packedMatrix)
        {
            return Licensing.BlasClosures.cublasChpr.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)packedMatrix);
        }

        /// <summary>
        /// Packed counterpart of Cher2; packedA holds n(n+1)/2 float2 values.
        /// </summary>
        internal static unsafe Status cublasChpr2(System.IntPtr handle, FillMode uplo, int n, float2* alpha, float2* x, int incx, float2* y, int incy, float2* packedA)
        {
            return Licensing.BlasClosures.cublasChpr2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)packedA);
        }

        /// <summary>
        /// c is real (float*) and s is complex (float2*), unlike Csrot, where both are real.
        /// </summary>
        internal static unsafe Status cublasCrot(System.IntPtr handle, int n, float2* x, int incx, float2* y, int incy, float* c, float2* s)
        {
            return Licensing.BlasClosures.cublasCrot.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)c, (System.IntPtr)s);
        }

        /// <summary>
        /// The four pointers fill the a, b, c and s slots in that order. c alone is a float, the
        /// other three are float2.
        /// </summary>
        internal static unsafe Status cublasCrotg(System.IntPtr handle, float2* aBuffer, float2* bBuffer, float* cBuffer, float2* sBuffer)
        {
            return Licensing.BlasClosures.cublasCrotg.Value.Invoke(handle, (System.IntPtr)aBuffer, (System.IntPtr)bBuffer, (System.IntPtr)cBuffer, (System.IntPtr)sBuffer);
        }

        /// <summary>
        /// In-place complex scale of n strided float2 values.
        /// </summary>
        internal static unsafe Status cublasCscal(System.IntPtr handle, int n, float2* alpha, float2* x, int incx)
        {
            return Licensing.BlasClosures.cublasCscal.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Both rotation scalars are real floats applied to complex vectors.
        /// </summary>
        internal static unsafe Status cublasCsrot(System.IntPtr handle, int n, float2* x, int incx, float2* y, int incy, float* c, float* s)
        {
            return Licensing.BlasClosures.cublasCsrot.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)c, (System.IntPtr)s);
        }

        /// <summary>
        /// Real float alpha applied to float2 elements, scaling real and imaginary parts alike.
        /// </summary>
        internal static unsafe Status cublasCsscal(System.IntPtr handle, int n, float* alpha, float2* x, int incx)
        {
            return Licensing.BlasClosures.cublasCsscal.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Swaps n strided float2 values between x and y.
        /// </summary>
        internal static unsafe Status cublasCswap(System.IntPtr handle, int n, float2* x, int incx, float2* y, int incy)
        {
            return Licensing.BlasClosures.cublasCswap.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Symmetric, not Hermitian: nothing is conjugated, and only the uplo triangle of a is
        /// read.
        /// </summary>
        internal static unsafe Status cublasCsymm(System.IntPtr handle, SideMode side, FillMode uplo, int m, int n, float2* alpha, float2* a, int lda, float2* b, int ldb, float2* beta, float2* c, int ldc)
        {
            return Licensing.BlasClosures.cublasCsymm.Value.Invoke(handle, side, uplo, m, n, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)b, ldb, (System.IntPtr)beta, (System.IntPtr)c, ldc);
        }

        /// <summary>
        /// Complex symmetric matrix-vector multiply, with y becoming alpha·A·x + beta·y.
        /// </summary>
        internal static unsafe Status cublasCsymv(System.IntPtr handle, FillMode uplo, int n, float2* alpha, float2* a, int lda, float2* x, int incx, float2* beta, float2* y, int incy)
        {
            return Licensing.BlasClosures.cublasCsymv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// The int named order fills the dimension slot of the native call and gives the size of
        /// the square matrix being updated.
        /// </summary>
        internal static unsafe Status cublasCsyr(System.IntPtr handle, FillMode fillMode, int order, float2* alphaPtr, float2* vectorX, int incx, float2* matrix, int leadingDim)
        {
            return Licensing.BlasClosures.cublasCsyr.Value.Invoke(handle, fillMode, order, (System.IntPtr)alphaPtr, (System.IntPtr)vectorX, incx, (System.IntPtr)matrix, leadingDim);
        }

        /// <summary>
        /// Complex symmetric rank-2 update of the uplo triangle of a, with no conjugation.
        /// </summary>
        internal static unsafe Status cublasCsyr2(System.IntPtr handle, FillMode uplo, int n, float2* alpha, float2* x, int incx, float2* y, int incy, float2* a, int lda)
        {
            return Licensing.BlasClosures.cublasCsyr2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)a, lda);
        }

        /// <summary>
        /// Unlike Cherk, alpha and beta here are complex (float2*), because the update is symmetric
        /// rather than Hermitian.
        /// </summary>
        internal static unsafe Status cublasCsyrk(System.IntPtr handle, FillMode uplo, Operation trans, int n, int k, float2* alpha, float2* matrixA, int lda, float2* beta, float2* matrixC, int ldc)
        {
            return Licensing.BlasClosures.cublasCsyrk.Value.Invoke(handle, uplo, trans, n, k, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)beta, (System.IntPtr)matrixC, ldc);
        }

        /// <summary>
        /// x is overwritten with op(A)·x. With diag set to unit, the diagonal is taken as ones and
        /// is not read.
        /// </summary>
        internal static unsafe Status cublasCtbmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, int k, float2* a, int lda, float2* x, int incx)
        {
            return Licensing.BlasClosures.cublasCtbmv.Value.Invoke(handle, uplo, trans, diag, n, k, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Solves op(A)·x = b for a triangular band matrix: b is passed in x and replaced by the
        /// solution. The routine does not test for a singular matrix.
        /// </summary>
        internal static unsafe Status cublasCtbsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, int k, float2* matrixA, int lda, float2* x, int incx)
        {
            return Licensing.BlasClosures.cublasCtbsv.Value.Invoke(handle, uplo, trans, diag, n, k, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Packed triangular multiply; aP holds n(n+1)/2 float2 values and x is overwritten.
        /// </summary>
        internal static unsafe Status cublasCtpmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, float2* aP, float2* x, int incx)
        {
            return Licensing.BlasClosures.cublasCtpmv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)aP, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Packed triangular solve; x enters as the right-hand side and leaves as the solution.
        /// </summary>
        internal static unsafe Status cublasCtpsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, float2* packedMatrix, float2* x, int incx)
        {
            return Licensing.BlasClosures.cublasCtpsv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)packedMatrix, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Writes the result to matrixC and leaves matrixB unchanged unless the same pointer is
        /// passed for both. B and C are rows×columns, and A is rows×rows for a left side or
        /// columns×columns for a right side.
        /// </summary>
        internal static unsafe Status cublasCtrmm(System.IntPtr handle, SideMode side, FillMode uplo, Operation trans, DiagType diag, int rows, int columns, float2* alpha, float2* matrixA, int leadingDimA, float2* matrixB, int leadingDimB, float2* matrixC, int leadingDimC)
        {
            return Licensing.BlasClosures.cublasCtrmm.Value.Invoke(handle, side, uplo, trans, diag, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB, (System.IntPtr)matrixC, leadingDimC);
        }

        /// <summary>
        /// Triangular matrix-vector multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasCtrmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, float2* a, int lda, float2* x, int incx)
        {
            return Licensing.BlasClosures.cublasCtrmv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// In place, unlike Ctrmm: matrixB is replaced by X solving op(A)·X = alpha·B (left side)
        /// or X·op(A) = alpha·B (right side). There is no C argument.
        /// </summary>
        internal static unsafe Status cublasCtrsm(System.IntPtr handle, SideMode side, FillMode uplo, Operation trans, DiagType diag, int rows, int columns, float2* alpha, float2* matrixA, int leadingDimA, float2* matrixB, int leadingDimB)
        {
            return Licensing.BlasClosures.cublasCtrsm.Value.Invoke(handle, side, uplo, trans, diag, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB);
        }

        /// <summary>
        /// Triangular solve for one vector, in place on x.
        /// </summary>
        internal static unsafe Status cublasCtrsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, float2* matrixA, int lda, float2* x, int incx)
        {
            return Licensing.BlasClosures.cublasCtrsv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Sum of |x[i]| over n strided doubles, written to result.
        /// </summary>
        internal static unsafe Status cublasDasum(System.IntPtr handle, int n, double* x, int incx, double* result)
        {
            return Licensing.BlasClosures.cublasDasum.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// y becomes alpha·x + y; alpha is read as one double through its pointer.
        /// </summary>
        internal static unsafe Status cublasDaxpy(System.IntPtr handle, int n, double* alpha, double* x, int incx, double* y, int incy)
        {
            return Licensing.BlasClosures.cublasDaxpy.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Copies n strided doubles from x to y.
        /// </summary>
        internal static unsafe Status cublasDcopy(System.IntPtr handle, int n, double* x, int incx, double* y, int incy)
        {
            return Licensing.BlasClosures.cublasDcopy.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Writes the sum of x[i]·y[i] to result; result must be valid for the handle's pointer
        /// mode.
        /// </summary>
        internal static unsafe Status cublasDdot(System.IntPtr handle, int n, double* x, int incx, double* y, int incy, double* result)
        {
            return Licensing.BlasClosures.cublasDdot.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)result);
        }

        /// <summary>
        /// General band multiply, with the same kl/ku storage rule as Cgbmv but for doubles.
        /// </summary>
        internal static unsafe Status cublasDgbmv(System.IntPtr handle, Operation trans, int m, int n, int kl, int ku, double* alpha, double* a, int lda, double* x, int incx, double* beta, double* y, int incy)
        {
            return Licensing.BlasClosures.cublasDgbmv.Value.Invoke(handle, trans, m, n, kl, ku, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Same argument layout as Cgemm with double elements. rows, cols and depth are m, n and k.
        /// </summary>
        internal static unsafe Status cublasDgemm(System.IntPtr handle, Operation transa, Operation transb, int rows, int cols, int depth, double* alpha, double* matrixA, int leadA, double* matrixB, int leadB, double* beta, double* matrixC, int leadC)
        {
            return Licensing.BlasClosures.cublasDgemm.Value.Invoke(handle, transa, transb, rows, cols, depth, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadA, (System.IntPtr)matrixB, leadB, (System.IntPtr)beta, (System.IntPtr)matrixC, leadC);
        }

        /// <summary>
        /// Double gemv. With trans = T, x must hold m values and y must hold n.
        /// </summary>
        internal static unsafe Status cublasDgemv(System.IntPtr handle, Operation trans, int m, int n, double* alpha, double* matrixA, int lda, double* x, int incx, double* beta, double* y, int incy)
        {
            return Licensing.BlasClosures.cublasDgemv.Value.Invoke(handle, trans, m, n, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// a gains alpha·x·yᵀ in place; x has m elements and y has n.
        /// </summary>
        internal static unsafe Status cublasDger(System.IntPtr handle, int m, int n, double* alpha, double* x, int incx, double* y, int incy, double* a, int lda)
        {
            return Licensing.BlasClosures.cublasDger.Value.Invoke(handle, m, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)a, lda);
        }

        /// <summary>
        /// Euclidean norm of n strided doubles into result.
        /// </summary>
        internal static unsafe Status cublasDnrm2(System.IntPtr handle, int n, double* x, int incx, double* result)
        {
            return Licensing.BlasClosures.cublasDnrm2.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// Plane rotation in place on x and y, using the c and s values read through the last two
        /// pointers.
        /// </summary>
        internal static unsafe Status cublasDrot(System.IntPtr handle, int n, double* x, int incx, double* y, int incy, double* c, double* s)
        {
            return Licensing.BlasClosures.cublasDrot.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)c, (System.IntPtr)s);
        }

        /// <summary>
        /// The four pointers fill the a, b, c and s slots in that order, so the first two are
        /// inputs that are overwritten, and the last two receive the rotation.
        /// </summary>
        internal static unsafe Status cublasDrotg(System.IntPtr handle, double* alphaRefValue, double* betaRefValue, double* xValue, double* yValue)
        {
            return Licensing.BlasClosures.cublasDrotg.Value.Invoke(handle, (System.IntPtr)alphaRefValue, (System.IntPtr)betaRefValue, (System.IntPtr)xValue, (System.IntPtr)yValue);
        }

        /// <summary>
        /// Applies the five-value param built by Drotmg to x and y in place.
        /// </summary>
        internal static unsafe Status cublasDrotm(System.IntPtr handle, int n, double* x, int incx, double* y, int incy, double* param)
        {
            return Licensing.BlasClosures.cublasDrotm.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)param);
        }

        /// <summary>
        /// Symmetric band multiply with k off-diagonals; y becomes alphaValue·A·x + betaValue·y.
        /// </summary>
        internal static unsafe Status cublasDsbmv(System.IntPtr handle, FillMode uplo, int n, int k, double* alphaValue, double* a, int lda, double* x, int incx, double* betaValue, double* y, int incy)
        {
            return Licensing.BlasClosures.cublasDsbmv.Value.Invoke(handle, uplo, n, k, (System.IntPtr)alphaValue, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)betaValue, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Scales n strided doubles of x in place by the double that alpha points to.
        /// </summary>
        internal static unsafe Status cublasDscal(System.IntPtr handle, int n, double* alpha, double* x, int incx)
        {
            return Licensing.BlasClosures.cublasDscal.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Symmetric packed multiply; aP holds n(n+1)/2 doubles.
        /// </summary>
        internal static unsafe Status cublasDspmv(System.IntPtr handle, FillMode uplo, int n, double* alpha, double* aP, double* x, int incx, double* beta, double* y, int incy)
        {
            return Licensing.BlasClosures.cublasDspmv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)aP, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Adds alpha·x·xᵀ to the packed uplo triangle.
        /// </summary>
        internal static unsafe Status cublasDspr(System.IntPtr handle, FillMode uplo, int n, double* alpha, double* x, int incx, double* packedMatrix)
        {
            return Licensing.BlasClosures.cublasDspr.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)packedMatrix);
        }

        /// <summary>
        /// Adds alpha·(x·yᵀ + y·xᵀ) to the packed uplo triangle held in packedA.
        /// </summary>
        internal static unsafe Status cublasDspr2(System.IntPtr handle, FillMode uplo, int n, double* alpha, double* x, int incx, double* y, int incy, double* packedA)
        {
            return Licensing.BlasClosures.cublasDspr2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)packedA);
        }

        /// <summary>
        /// Swaps n strided doubles between x and y.
        /// </summary>
        internal static unsafe Status cublasDswap(System.IntPtr handle, int n, double* x, int incx, double* y, int incy)
        {
            return Licensing.BlasClosures.cublasDswap.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Symmetric matrix multiply; side selects A·B or B·A, and C becomes alpha times that plus
        /// beta·C.
        /// </summary>
        internal static unsafe Status cublasDsymm(System.IntPtr handle, SideMode side, FillMode uplo, int m, int n, double* alpha, double* a, int lda, double* b, int ldb, double* beta, double* c, int ldc)
        {
            return Licensing.BlasClosures.cublasDsymm.Value.Invoke(handle, side, uplo, m, n, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)b, ldb, (System.IntPtr)beta, (System.IntPtr)c, ldc);
        }

        /// <summary>
        /// Symmetric matrix-vector multiply reading only the uplo triangle of matrixA.
        /// </summary>
        internal static unsafe Status cublasDsymv(System.IntPtr handle, FillMode uplo, int n, double* alpha, double* matrixA, int lda, double* x, int incx, double* beta, double* y, int incy)
        {
            return Licensing.BlasClosures.cublasDsymv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// order fills the dimension slot, so matrix is order×order with leadingDim ≥ order.
        /// </summary>
        internal static unsafe Status cublasDsyr(System.IntPtr handle, FillMode uplo, int order, double* alpha, double* vectorX, int incx, double* matrix, int leadingDim)
        {
            return Licensing.BlasClosures.cublasDsyr.Value.Invoke(handle, uplo, order, (System.IntPtr)alpha, (System.IntPtr)vectorX, incx, (System.IntPtr)matrix, leadingDim);
        }

        /// <summary>
        /// Symmetric rank-2 update of the uplo triangle of a.
        /// </summary>
        internal static unsafe Status cublasDsyr2(System.IntPtr handle, FillMode uplo, int n, double* alpha, double* x, int incx, double* y, int incy, double* a, int lda)
        {
            return Licensing.BlasClosures.cublasDsyr2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)a, lda);
        }

        /// <summary>
        /// C (n×n) becomes alpha·op(A)·op(A)ᵀ + beta·C. A is n×k when trans is N, so lda ≥ n;
        /// otherwise it is k×n with lda ≥ k.
        /// </summary>
        internal static unsafe Status cublasDsyrk(System.IntPtr handle, FillMode uplo, Operation trans, int n, int k, double* alpha, double* matrixA, int lda, double* beta, double* matrixC, int ldc)
        {
            return Licensing.BlasClosures.cublasDsyrk.Value.Invoke(handle, uplo, trans, n, k, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)beta, (System.IntPtr)matrixC, ldc);
        }

        /// <summary>
        /// Triangular band multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasDtbmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, int k, double* a, int lda, double* x, int incx)
        {
            return Licensing.BlasClosures.cublasDtbmv.Value.Invoke(handle, uplo, trans, diag, n, k, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Triangular band solve; x carries b in and the solution out.
        /// </summary>
        internal static unsafe Status cublasDtbsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, int k, double* matrixA, int lda, double* x, int incx)
        {
            return Licensing.BlasClosures.cublasDtbsv.Value.Invoke(handle, uplo, trans, diag, n, k, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Packed triangular multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasDtpmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, double* aP, double* x, int incx)
        {
            return Licensing.BlasClosures.cublasDtpmv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)aP, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Packed triangular solve, in place on x.
        /// </summary>
        internal static unsafe Status cublasDtpsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, double* packedMatrix, double* x, int incx)
        {
            return Licensing.BlasClosures.cublasDtpsv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)packedMatrix, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Result goes to matrixC, as in Ctrmm; matrixB stays the input.
        /// </summary>
        internal static unsafe Status cublasDtrmm(System.IntPtr handle, SideMode side, FillMode uplo, Operation trans, DiagType diag, int rows, int columns, double* alpha, double* matrixA, int leadingDimA, double* matrixB, int leadingDimB, double* matrixC, int leadingDimC)
        {
            return Licensing.BlasClosures.cublasDtrmm.Value.Invoke(handle, side, uplo, trans, diag, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB, (System.IntPtr)matrixC, leadingDimC);
        }

        /// <summary>
        /// Triangular multiply, in place on x; lda must be at least n.
        /// </summary>
        internal static unsafe Status cublasDtrmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, double* a, int lda, double* x, int incx)
        {
            return Licensing.BlasClosures.cublasDtrmv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// In-place triangular solve with several right-hand sides held in matrixB.
        /// </summary>
        internal static unsafe Status cublasDtrsm(System.IntPtr handle, SideMode side, FillMode uplo, Operation trans, DiagType diag, int rows, int columns, double* alpha, double* matrixA, int leadingDimA, double* matrixB, int leadingDimB)
        {
            return Licensing.BlasClosures.cublasDtrsm.Value.Invoke(handle, side, uplo, trans, diag, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB);
        }

        /// <summary>
        /// Solves op(A)·x = b in place for one right-hand side.
        /// </summary>
        internal static unsafe Status cublasDtrsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, double* matrixA, int lda, double* x, int incx)
        {
            return Licensing.BlasClosures.cublasDtrsv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Complex double input with a real double result, each element adding |re| + |im|.
        /// </summary>
        internal static unsafe Status cublasDzasum(System.IntPtr handle, int n, double2* x, int incx, double* result)
        {
            return Licensing.BlasClosures.cublasDzasum.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// Norm of double2 values written as one double.
        /// </summary>
        internal static unsafe Status cublasDznrm2(System.IntPtr handle, int n, double2* x, int incx, double* result)
        {
            return Licensing.BlasClosures.cublasDznrm2.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// Same argument order as Sgemm. Matrices and both scalars are passed as ushort1 pointers,
        /// so alpha and beta have the same element type as the matrices.
        /// </summary>
        internal static unsafe Status cublasHgemm(System.IntPtr handle, Operation transa, Operation transb, int rows, int cols, int depth, ushort1* alpha, ushort1* matrixA, int leadA, ushort1* matrixB, int leadB, ushort1* beta, ushort1* matrixC, int leadC)
        {
            return Licensing.BlasClosures.cublasHgemm.Value.Invoke(handle, transa, transb, rows, cols, depth, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadA, (System.IntPtr)matrixB, leadB, (System.IntPtr)beta, (System.IntPtr)matrixC, leadC);
        }

        /// <summary>
        /// 1-based index of the float2 element with the largest |re| + |im|, written as an int.
        /// </summary>
        internal static unsafe Status cublasIcamax(System.IntPtr handle, int n, float2* x, int incx, int* result)
        {
            return Licensing.BlasClosures.cublasIcamax.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// 1-based index of the float2 element with the smallest |re| + |im|.
        /// </summary>
        internal static unsafe Status cublasIcamin(System.IntPtr handle, int n, float2* x, int incx, int* result)
        {
            return Licensing.BlasClosures.cublasIcamin.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// 1-based index of the largest |x[i]| among the doubles.
        /// </summary>
        internal static unsafe Status cublasIdamax(System.IntPtr handle, int n, double* x, int incx, int* result)
        {
            return Licensing.BlasClosures.cublasIdamax.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// 1-based index of the smallest |x[i]| among the doubles.
        /// </summary>
        internal static unsafe Status cublasIdamin(System.IntPtr handle, int n, double* x, int incx, int* result)
        {
            return Licensing.BlasClosures.cublasIdamin.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// 1-based index of the largest |x[i]|; {2, -7, 7} gives 2, the first of the tied values.
        /// </summary>
        internal static unsafe Status cublasIsamax(System.IntPtr handle, int n, float* x, int incx, int* result)
        {
            return Licensing.BlasClosures.cublasIsamax.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// 1-based index of the smallest |x[i]| among the floats.
        /// </summary>
        internal static unsafe Status cublasIsamin(System.IntPtr handle, int n, float* x, int incx, int* result)
        {
            return Licensing.BlasClosures.cublasIsamin.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// 1-based index over double2 values by |re| + |im|.
        /// </summary>
        internal static unsafe Status cublasIzamax(System.IntPtr handle, int n, double2* x, int incx, int* result)
        {
            return Licensing.BlasClosures.cublasIzamax.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// Minimum counterpart of cublasIzamax.
        /// </summary>
        internal static unsafe Status cublasIzamin(System.IntPtr handle, int n, double2* x, int incx, int* result)
        {
            return Licensing.BlasClosures.cublasIzamin.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// Sum of absolute values of n strided floats into result.
        /// </summary>
        internal static unsafe Status cublasSasum(System.IntPtr handle, int n, float* x, int incx, float* result)
        {
            return Licensing.BlasClosures.cublasSasum.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// y becomes alpha·x + y for floats, in place on y.
        /// </summary>
        internal static unsafe Status cublasSaxpy(System.IntPtr handle, int n, float* alpha, float* x, int incx, float* y, int incy)
        {
            return Licensing.BlasClosures.cublasSaxpy.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Sums |re| + |im| over float2 values into a float.
        /// </summary>
        internal static unsafe Status cublasScasum(System.IntPtr handle, int n, float2* x, int incx, float* result)
        {
            return Licensing.BlasClosures.cublasScasum.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// Norm of float2 values written as one float.
        /// </summary>
        internal static unsafe Status cublasScnrm2(System.IntPtr handle, int n, float2* x, int incx, float* result)
        {
            return Licensing.BlasClosures.cublasScnrm2.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// Copies n strided floats from x to y.
        /// </summary>
        internal static unsafe Status cublasScopy(System.IntPtr handle, int n, float* x, int incx, float* y, int incy)
        {
            return Licensing.BlasClosures.cublasScopy.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Writes the float dot product to result.
        /// </summary>
        internal static unsafe Status cublasSdot(System.IntPtr handle, int n, float* x, int incx, float* y, int incy, float* result)
        {
            return Licensing.BlasClosures.cublasSdot.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)result);
        }

        /// <summary>
        /// Float band multiply; lda must be at least kl + ku + 1.
        /// </summary>
        internal static unsafe Status cublasSgbmv(System.IntPtr handle, Operation trans, int m, int n, int kl, int ku, float* alpha, float* a, int lda, float* x, int incx, float* beta, float* y, int incy)
        {
            return Licensing.BlasClosures.cublasSgbmv.Value.Invoke(handle, trans, m, n, kl, ku, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Float gemm using the usual m, n and k names: C (m×n) becomes alpha·op(A)·op(B) + beta·C,
        /// with k as the inner size.
        /// </summary>
        internal static unsafe Status cublasSgemm(System.IntPtr handle, Operation transa, Operation transb, int m, int n, int k, float* alpha, float* matrixA, int lda, float* matrixB, int ldb, float* beta, float* matrixC, int ldc)
        {
            return Licensing.BlasClosures.cublasSgemm.Value.Invoke(handle, transa, transb, m, n, k, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)matrixB, ldb, (System.IntPtr)beta, (System.IntPtr)matrixC, ldc);
        }

        /// <summary>
        /// Float gemv; y has m elements when trans is N.
        /// </summary>
        internal static unsafe Status cublasSgemv(System.IntPtr handle, Operation trans, int m, int n, float* alpha, float* matrixA, int lda, float* x, int incx, float* beta, float* y, int incy)
        {
            return Licensing.BlasClosures.cublasSgemv.Value.Invoke(handle, trans, m, n, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Float rank-1 update of the m×n matrix a, column-major with lda ≥ m.
        /// </summary>
        internal static unsafe Status cublasSger(System.IntPtr handle, int m, int n, float* alpha, float* x, int incx, float* y, int incy, float* a, int lda)
        {
            return Licensing.BlasClosures.cublasSger.Value.Invoke(handle, m, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)a, lda);
        }

        /// <summary>
        /// Euclidean norm of n strided floats.
        /// </summary>
        internal static unsafe Status cublasSnrm2(System.IntPtr handle, int n, float* x, int incx, float* result)
        {
            return Licensing.BlasClosures.cublasSnrm2.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)result);
        }

        /// <summary>
        /// Rotates pairs of x and y in place with the floats c and s.
        /// </summary>
        internal static unsafe Status cublasSrot(System.IntPtr handle, int n, float* x, int incx, float* y, int incy, float* c, float* s)
        {
            return Licensing.BlasClosures.cublasSrot.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)c, (System.IntPtr)s);
        }

        /// <summary>
        /// a and b go in and are overwritten; c and s receive the rotation. a = 3 and b = 4 give c
        /// = 0.6 and s = 0.8.
        /// </summary>
        internal static unsafe Status cublasSrotg(System.IntPtr handle, float* a, float* b, float* c, float* s)
        {
            return Licensing.BlasClosures.cublasSrotg.Value.Invoke(handle, (System.IntPtr)a, (System.IntPtr)b, (System.IntPtr)c, (System.IntPtr)s);
        }

        /// <summary>
        /// Applies param's flag-selected 2×2 matrix to each (x, y) pair in place.
        /// </summary>
        internal static unsafe Status cublasSrotm(System.IntPtr handle, int n, float* x, int incx, float* y, int incy, float* param)
        {
            return Licensing.BlasClosures.cublasSrotm.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)param);
        }

        /// <summary>
        /// Symmetric band multiply for floats, with the scales read through alphaValue and
        /// betaValue.
        /// </summary>
        internal static unsafe Status cublasSsbmv(System.IntPtr handle, FillMode uplo, int n, int k, float* alphaValue, float* a, int lda, float* x, int incx, float* betaValue, float* y, int incy)
        {
            return Licensing.BlasClosures.cublasSsbmv.Value.Invoke(handle, uplo, n, k, (System.IntPtr)alphaValue, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)betaValue, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Scales n strided floats in place.
        /// </summary>
        internal static unsafe Status cublasSscal(System.IntPtr handle, int n, float* alpha, float* x, int incx)
        {
            return Licensing.BlasClosures.cublasSscal.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Symmetric packed multiply; aP holds n(n+1)/2 floats.
        /// </summary>
        internal static unsafe Status cublasSspmv(System.IntPtr handle, FillMode uplo, int n, float* alphaValue, float* aP, float* x, int incx, float* betaValue, float* y, int incy)
        {
            return Licensing.BlasClosures.cublasSspmv.Value.Invoke(handle, uplo, n, (System.IntPtr)alphaValue, (System.IntPtr)aP, (System.IntPtr)x, incx, (System.IntPtr)betaValue, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Rank-1 update of a packed symmetric matrix.
        /// </summary>
        internal static unsafe Status cublasSspr(System.IntPtr handle, FillMode uplo, int n, float* alpha, float* x, int incx, float* packedMatrix)
        {
            return Licensing.BlasClosures.cublasSspr.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)packedMatrix);
        }

        /// <summary>
        /// Rank-2 update of a packed symmetric matrix held in packedA.
        /// </summary>
        internal static unsafe Status cublasSspr2(System.IntPtr handle, FillMode uplo, int n, float* alpha, float* x, int incx, float* y, int incy, float* packedA)
        {
            return Licensing.BlasClosures.cublasSspr2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)packedA);
        }

        /// <summary>
        /// Swaps n strided floats between x and y.
        /// </summary>
        internal static unsafe Status cublasSswap(System.IntPtr handle, int n, float* x, int incx, float* y, int incy)
        {
            return Licensing.BlasClosures.cublasSswap.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Symmetric multiply; only the uplo triangle of matrixA is read.
        /// </summary>
        internal static unsafe Status cublasSsymm(System.IntPtr handle, SideMode side, FillMode uplo, int m, int n, float* alpha, float* matrixA, int lda, float* matrixB, int ldb, float* beta, float* matrixC, int ldc)
        {
            return Licensing.BlasClosures.cublasSsymm.Value.Invoke(handle, side, uplo, m, n, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)matrixB, ldb, (System.IntPtr)beta, (System.IntPtr)matrixC, ldc);
        }

        /// <summary>
        /// Symmetric matrix-vector multiply for floats.
        /// </summary>
        internal static unsafe Status cublasSsymv(System.IntPtr handle, FillMode uplo, int n, float* alpha, float* matrixA, int lda, float* x, int incx, float* beta, float* y, int incy)
        {
            return Licensing.BlasClosures.cublasSsymv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// order fills the dimension slot; matrix receives alpha·x·xᵀ in its uplo triangle.
        /// </summary>
        internal static unsafe Status cublasSsyr(System.IntPtr handle, FillMode uplo, int order, float* alpha, float* vectorX, int incx, float* matrix, int leadingDim)
        {
            return Licensing.BlasClosures.cublasSsyr.Value.Invoke(handle, uplo, order, (System.IntPtr)alpha, (System.IntPtr)vectorX, incx, (System.IntPtr)matrix, leadingDim);
        }

        /// <summary>
        /// Rank-2 update of the uplo triangle of the n×n matrix.
        /// </summary>
        internal static unsafe Status cublasSsyr2(System.IntPtr handle, FillMode uplo, int n, float* alpha, float* x, int incx, float* y, int incy, float* matrix, int lda)
        {
            return Licensing.BlasClosures.cublasSsyr2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)matrix, lda);
        }

        /// <summary>
        /// order and depth fill the n and k slots: C is order×order, and A is order×depth when
        /// trans is N.
        /// </summary>
        internal static unsafe Status cublasSsyrk(System.IntPtr handle, FillMode uplo, Operation trans, int order, int depth, float* alpha, float* matrixA, int leadA, float* beta, float* matrixC, int leadC)
        {
            return Licensing.BlasClosures.cublasSsyrk.Value.Invoke(handle, uplo, trans, order, depth, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadA, (System.IntPtr)beta, (System.IntPtr)matrixC, leadC);
        }

        /// <summary>
        /// Triangular band multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasStbmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, int k, float* a, int lda, float* x, int incx)
        {
            return Licensing.BlasClosures.cublasStbmv.Value.Invoke(handle, uplo, trans, diag, n, k, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Triangular band solve, in place on x.
        /// </summary>
        internal static unsafe Status cublasStbsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, int k, float* matrixA, int lda, float* x, int incx)
        {
            return Licensing.BlasClosures.cublasStbsv.Value.Invoke(handle, uplo, trans, diag, n, k, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Packed triangular multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasStpmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, float* aP, float* x, int incx)
        {
            return Licensing.BlasClosures.cublasStpmv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)aP, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Packed triangular solve, in place on x.
        /// </summary>
        internal static unsafe Status cublasStpsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, float* packedMatrix, float* x, int incx)
        {
            return Licensing.BlasClosures.cublasStpsv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)packedMatrix, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Out-of-place triangular multiply, writing to matrixC.
        /// </summary>
        internal static unsafe Status cublasStrmm(System.IntPtr handle, SideMode side, FillMode uplo, Operation trans, DiagType diag, int rows, int columns, float* alpha, float* matrixA, int leadingDimA, float* matrixB, int leadingDimB, float* matrixC, int leadingDimC)
        {
            return Licensing.BlasClosures.cublasStrmm.Value.Invoke(handle, side, uplo, trans, diag, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB, (System.IntPtr)matrixC, leadingDimC);
        }

        /// <summary>
        /// Triangular multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasStrmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, float* a, int lda, float* x, int incx)
        {
            return Licensing.BlasClosures.cublasStrmv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// In-place triangular solve over the columns or rows of matrixB, depending on side.
        /// </summary>
        internal static unsafe Status cublasStrsm(System.IntPtr handle, SideMode side, FillMode uplo, Operation trans, DiagType diag, int rows, int columns, float* alpha, float* matrixA, int leadingDimA, float* matrixB, int leadingDimB)
        {
            return Licensing.BlasClosures.cublasStrsm.Value.Invoke(handle, side, uplo, trans, diag, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB);
        }

        /// <summary>
        /// Triangular solve, in place on x.
        /// </summary>
        internal static unsafe Status cublasStrsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, float* a, int lda, float* x, int incx)
        {
            return Licensing.BlasClosures.cublasStrsv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Double-complex axpy: y becomes alpha·x + y with a double2 alpha.
        /// </summary>
        internal static unsafe Status cublasZaxpy(System.IntPtr handle, int n, double2* alpha, double2* x, int incx, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZaxpy.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Copies n strided double2 values from x to y.
        /// </summary>
        internal static unsafe Status cublasZcopy(System.IntPtr handle, int n, double2* x, int incx, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZcopy.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Conjugates x before the product; result receives one double2.
        /// </summary>
        internal static unsafe Status cublasZdotc(System.IntPtr handle, int n, double2* x, int incx, double2* y, int incy, double2* result)
        {
            return Licensing.BlasClosures.cublasZdotc.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)result);
        }

        /// <summary>
        /// Unconjugated double-complex dot product.
        /// </summary>
        internal static unsafe Status cublasZdotu(System.IntPtr handle, int n, double2* x, int incx, double2* y, int incy, double2* result)
        {
            return Licensing.BlasClosures.cublasZdotu.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)result);
        }

        /// <summary>
        /// Rotates double2 vectors with both c and s real doubles.
        /// </summary>
        internal static unsafe Status cublasZdrot(System.IntPtr handle, int n, double2* x, int incx, double2* y, int incy, double* c, double* s)
        {
            return Licensing.BlasClosures.cublasZdrot.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)c, (System.IntPtr)s);
        }

        /// <summary>
        /// Scales double2 values by one real double, so both parts get the same factor.
        /// </summary>
        internal static unsafe Status cublasZdscal(System.IntPtr handle, int n, double* alpha, double2* x, int incx)
        {
            return Licensing.BlasClosures.cublasZdscal.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Double-complex band multiply; lda must be at least kl + ku + 1.
        /// </summary>
        internal static unsafe Status cublasZgbmv(System.IntPtr handle, Operation trans, int m, int n, int kl, int ku, double2* alpha, double2* a, int lda, double2* x, int incx, double2* beta, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZgbmv.Value.Invoke(handle, trans, m, n, kl, ku, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Double-complex gemm with rows, cols and depth as m, n and k.
        /// </summary>
        internal static unsafe Status cublasZgemm(System.IntPtr handle, Operation transa, Operation transb, int rows, int cols, int depth, double2* alpha, double2* matrixA, int leadA, double2* matrixB, int leadB, double2* beta, double2* matrixC, int leadC)
        {
            return Licensing.BlasClosures.cublasZgemm.Value.Invoke(handle, transa, transb, rows, cols, depth, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadA, (System.IntPtr)matrixB, leadB, (System.IntPtr)beta, (System.IntPtr)matrixC, leadC);
        }

        /// <summary>
        /// Double-complex gemv with double2 alpha and beta.
        /// </summary>
        internal static unsafe Status cublasZgemv(System.IntPtr handle, Operation trans, int m, int n, double2* alpha, double2* matrixA, int lda, double2* x, int incx, double2* beta, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZgemv.Value.Invoke(handle, trans, m, n, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// matrix gains alpha·x·conj(y)ᵀ; vectorX has rows elements and vectorY has columns.
        /// </summary>
        internal static unsafe Status cublasZgerc(System.IntPtr handle, int rows, int columns, double2* alpha, double2* vectorX, int incx, double2* vectorY, int incy, double2* matrix, int leadingDim)
        {
            return Licensing.BlasClosures.cublasZgerc.Value.Invoke(handle, rows, columns, (System.IntPtr)alpha, (System.IntPtr)vectorX, incx, (System.IntPtr)vectorY, incy, (System.IntPtr)matrix, leadingDim);
        }

        /// <summary>
        /// matrix gains alpha·x·yᵀ with no conjugation.
        /// </summary>
        internal static unsafe Status cublasZgeru(System.IntPtr handle, int rows, int columns, double2* alpha, double2* vectorX, int incx, double2* vectorY, int incy, double2* matrix, int leadingDim)
        {
            return Licensing.BlasClosures.cublasZgeru.Value.Invoke(handle, rows, columns, (System.IntPtr)alpha, (System.IntPtr)vectorX, incx, (System.IntPtr)vectorY, incy, (System.IntPtr)matrix, leadingDim);
        }

        /// <summary>
        /// Hermitian band multiply reading the uplo triangle only.
        /// </summary>
        internal static unsafe Status cublasZhbmv(System.IntPtr handle, FillMode uplo, int n, int k, double2* alpha, double2* a, int lda, double2* x, int incx, double2* beta, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZhbmv.Value.Invoke(handle, uplo, n, k, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Hermitian multiply from the side given; C becomes alpha·A·B or alpha·B·A, plus beta·C.
        /// </summary>
        internal static unsafe Status cublasZhemm(System.IntPtr handle, SideMode side, FillMode uplo, int rows, int columns, double2* alpha, double2* matrixA, int leadingDimA, double2* matrixB, int leadingDimB, double2* beta, double2* matrixC, int leadingDimC)
        {
            return Licensing.BlasClosures.cublasZhemm.Value.Invoke(handle, side, uplo, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB, (System.IntPtr)beta, (System.IntPtr)matrixC, leadingDimC);
        }

        /// <summary>
        /// Hermitian matrix-vector multiply for double2 values.
        /// </summary>
        internal static unsafe Status cublasZhemv(System.IntPtr handle, FillMode uplo, int n, double2* alpha, double2* a, int lda, double2* x, int incx, double2* beta, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZhemv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// alpha is a real double applied to a Hermitian rank-1 update of complex data.
        /// </summary>
        internal static unsafe Status cublasZher(System.IntPtr handle, FillMode uplo, int n, double* alpha, double2* x, int incx, double2* matrix, int lda)
        {
            return Licensing.BlasClosures.cublasZher.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)matrix, lda);
        }

        /// <summary>
        /// count fills the dimension slot and scalarPtr fills the complex alpha slot of the rank-2
        /// Hermitian update.
        /// </summary>
        internal static unsafe Status cublasZher2(System.IntPtr handle, FillMode fillMode, int count, double2* scalarPtr, double2* x, int incx, double2* y, int incy, double2* matrixA, int lda)
        {
            return Licensing.BlasClosures.cublasZher2.Value.Invoke(handle, fillMode, count, (System.IntPtr)scalarPtr, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)matrixA, lda);
        }

        /// <summary>
        /// alpha and beta are real doubles, while matrixA and matrixC hold double2.
        /// </summary>
        internal static unsafe Status cublasZherk(System.IntPtr handle, FillMode uplo, Operation trans, int n, int k, double* alpha, double2* matrixA, int lda, double* beta, double2* matrixC, int ldc)
        {
            return Licensing.BlasClosures.cublasZherk.Value.Invoke(handle, uplo, trans, n, k, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)beta, (System.IntPtr)matrixC, ldc);
        }

        /// <summary>
        /// Hermitian packed multiply; aP holds n(n+1)/2 double2 values.
        /// </summary>
        internal static unsafe Status cublasZhpmv(System.IntPtr handle, FillMode uplo, int n, double2* alpha, double2* aP, double2* x, int incx, double2* beta, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZhpmv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)aP, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Packed Hermitian rank-1 update with a real double alpha.
        /// </summary>
        internal static unsafe Status cublasZhpr(System.IntPtr handle, FillMode uplo, int n, double* alpha, double2* x, int incx, double2* packedMatrix)
        {
            return Licensing.BlasClosures.cublasZhpr.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)packedMatrix);
        }

        /// <summary>
        /// Packed Hermitian rank-2 update with a complex alpha.
        /// </summary>
        internal static unsafe Status cublasZhpr2(System.IntPtr handle, FillMode uplo, int n, double2* alpha, double2* x, int incx, double2* y, int incy, double2* packedA)
        {
            return Licensing.BlasClosures.cublasZhpr2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)packedA);
        }

        /// <summary>
        /// c is a real double and s is a complex double2.
        /// </summary>
        internal static unsafe Status cublasZrot(System.IntPtr handle, int n, double2* x, int incx, double2* y, int incy, double* c, double2* s)
        {
            return Licensing.BlasClosures.cublasZrot.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)c, (System.IntPtr)s);
        }

        /// <summary>
        /// The four pointers fill the a, b, c and s slots; c alone is a double, the rest are
        /// double2.
        /// </summary>
        internal static unsafe Status cublasZrotg(System.IntPtr handle, double2* aBuffer, double2* bBuffer, double* cBuffer, double2* sBuffer)
        {
            return Licensing.BlasClosures.cublasZrotg.Value.Invoke(handle, (System.IntPtr)aBuffer, (System.IntPtr)bBuffer, (System.IntPtr)cBuffer, (System.IntPtr)sBuffer);
        }

        /// <summary>
        /// In-place double-complex scale with a double2 alpha.
        /// </summary>
        internal static unsafe Status cublasZscal(System.IntPtr handle, int n, double2* alpha, double2* x, int incx)
        {
            return Licensing.BlasClosures.cublasZscal.Value.Invoke(handle, n, (System.IntPtr)alpha, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Swaps n strided double2 values between x and y.
        /// </summary>
        internal static unsafe Status cublasZswap(System.IntPtr handle, int n, double2* x, int incx, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZswap.Value.Invoke(handle, n, (System.IntPtr)x, incx, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Complex symmetric multiply with no conjugation.
        /// </summary>
        internal static unsafe Status cublasZsymm(System.IntPtr handle, SideMode side, FillMode uplo, int m, int n, double2* alpha, double2* a, int lda, double2* b, int ldb, double2* beta, double2* c, int ldc)
        {
            return Licensing.BlasClosures.cublasZsymm.Value.Invoke(handle, side, uplo, m, n, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)b, ldb, (System.IntPtr)beta, (System.IntPtr)c, ldc);
        }

        /// <summary>
        /// Complex symmetric matrix-vector multiply.
        /// </summary>
        internal static unsafe Status cublasZsymv(System.IntPtr handle, FillMode uplo, int n, double2* alpha, double2* a, int lda, double2* x, int incx, double2* beta, double2* y, int incy)
        {
            return Licensing.BlasClosures.cublasZsymv.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)a, lda, (System.IntPtr)x, incx, (System.IntPtr)beta, (System.IntPtr)y, incy);
        }

        /// <summary>
        /// Complex symmetric rank-1 update with a double2 alpha, unlike Zher's real alpha.
        /// </summary>
        internal static unsafe Status cublasZsyr(System.IntPtr handle, FillMode uplo, int n, double2* alpha, double2* x, int incx, double2* matrix, int lda)
        {
            return Licensing.BlasClosures.cublasZsyr.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)matrix, lda);
        }

        /// <summary>
        /// Complex symmetric rank-2 update of the uplo triangle of a.
        /// </summary>
        internal static unsafe Status cublasZsyr2(System.IntPtr handle, FillMode uplo, int n, double2* alpha, double2* x, int incx, double2* y, int incy, double2* a, int lda)
        {
            return Licensing.BlasClosures.cublasZsyr2.Value.Invoke(handle, uplo, n, (System.IntPtr)alpha, (System.IntPtr)x, incx, (System.IntPtr)y, incy, (System.IntPtr)a, lda);
        }

        /// <summary>
        /// Complex symmetric rank-k update; alpha and beta are double2, unlike Zherk.
        /// </summary>
        internal static unsafe Status cublasZsyrk(System.IntPtr handle, FillMode uplo, Operation trans, int n, int k, double2* alpha, double2* matrixA, int lda, double2* beta, double2* matrixC, int ldc)
        {
            return Licensing.BlasClosures.cublasZsyrk.Value.Invoke(handle, uplo, trans, n, k, (System.IntPtr)alpha, (System.IntPtr)matrixA, lda, (System.IntPtr)beta, (System.IntPtr)matrixC, ldc);
        }

        /// <summary>
        /// Triangular band multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasZtbmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, int k, double2* a, int lda, double2* x, int incx)
        {
            return Licensing.BlasClosures.cublasZtbmv.Value.Invoke(handle, uplo, trans, diag, n, k, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Triangular band solve, in place on x.
        /// </summary>
        internal static unsafe Status cublasZtbsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, int k, double2* matrixA, int lda, double2* x, int incx)
        {
            return Licensing.BlasClosures.cublasZtbsv.Value.Invoke(handle, uplo, trans, diag, n, k, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Packed triangular multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasZtpmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, double2* aP, double2* x, int incx)
        {
            return Licensing.BlasClosures.cublasZtpmv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)aP, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Packed triangular solve, in place on x.
        /// </summary>
        internal static unsafe Status cublasZtpsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, double2* packedMatrix, double2* x, int incx)
        {
            return Licensing.BlasClosures.cublasZtpsv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)packedMatrix, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// Out-of-place triangular multiply, writing to matrixC.
        /// </summary>
        internal static unsafe Status cublasZtrmm(System.IntPtr handle, SideMode side, FillMode uplo, Operation trans, DiagType diag, int rows, int columns, double2* alpha, double2* matrixA, int leadingDimA, double2* matrixB, int leadingDimB, double2* matrixC, int leadingDimC)
        {
            return Licensing.BlasClosures.cublasZtrmm.Value.Invoke(handle, side, uplo, trans, diag, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB, (System.IntPtr)matrixC, leadingDimC);
        }

        /// <summary>
        /// Triangular multiply, in place on x.
        /// </summary>
        internal static unsafe Status cublasZtrmv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, double2* a, int lda, double2* x, int incx)
        {
            return Licensing.BlasClosures.cublasZtrmv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)a, lda, (System.IntPtr)x, incx);
        }

        /// <summary>
        /// In-place triangular solve over matrixB, with alpha scaling the right-hand sides first.
        /// </summary>
        internal static unsafe Status cublasZtrsm(System.IntPtr handle, SideMode side, FillMode uplo, Operation trans, DiagType diag, int rows, int columns, double2* alpha, double2* matrixA, int leadingDimA, double2* matrixB, int leadingDimB)
        {
            return Licensing.BlasClosures.cublasZtrsm.Value.Invoke(handle, side, uplo, trans, diag, rows, columns, (System.IntPtr)alpha, (System.IntPtr)matrixA, leadingDimA, (System.IntPtr)matrixB, leadingDimB);
        }

        /// <summary>
        /// Triangular solve for one double2 vector, in place on x.
        /// </summary>
        internal static unsafe Status cublasZtrsv(System.IntPtr handle, FillMode uplo, Operation trans, DiagType diag, int n, double2* matrixA, int lda, double2* x, int incx)
        {
            return Licensing.BlasClosures.cublasZtrsv.Value.Invoke(handle, uplo, trans, diag, n, (System.IntPtr)matrixA, lda, (System.IntPtr)x, incx);
        }
    }
}
