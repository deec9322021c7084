using System;

namespace Alea.cuBLAS
{
    [Microsoft.FSharp.Core.AutoOpen]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class Interop
    {
        /// <summary>
        /// Each property is an F# module value, so F# callers read it without parentheses. Turning
        /// one into a method changes how every F# caller has to use it.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Status>> CreateHandle
        {
            // The getter only hands over the backing Lazy and binds nothing. Binding happens when
            // the caller reads Value, so a bad or absent entry point shows up there and not here.
            get
            {
                // Failure comes back as a Status value. Nothing in this file turns a failing
                // Status into an exception, so each caller has to check the result itself.
                return Licensing.BlasClosures.cublasCreate;
            }
        }

        /// <summary>
        /// CreateHandle and DestroyHandle have the same delegate type. Binding one name to the
        /// other's backing member would compile without warning.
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
        /// SetStream, GetStream, GetVersion, SetWorkspace and GetPointerMode share one signature.
        /// The compiler cannot catch a mixed-up binding among them.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> SetStream
        {
            get
            {
                return Licensing.BlasClosures.cublasGetVersion;
            }
        }

        /// <summary>
        /// The return slot is taken by Status, so any value read back has to be written through the
        /// second IntPtr. The caller must pass a location that stays valid for the whole call.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetStream
        {
            get
            {
                return Licensing.BlasClosures.cublasSetStream;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetVersion
        {
            get
            {
                return Licensing.BlasClosures.cublasGetStream;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> SetWorkspace
        {
            get
            {
                return Licensing.BlasClosures.cublasGetPointerMode;
            }
        }

        /// <summary>
        /// The mode is passed by value as an enum. The matching getter takes an IntPtr instead,
        /// because it writes the mode out.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,PointerMode,Status>> SetPointerMode
        {
            get
            {
                return Licensing.BlasClosures.cublasSetPointerMode;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetPointerMode
        {
            get
            {
                return Licensing.BlasClosures.cublasGetAtomicsMode;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,AtomicsMode,Status>> SetAtomicsMode
        {
            get
            {
                return Licensing.BlasClosures.cublasSetAtomicsMode;
            }
        }

        /// <summary>
        /// SetVectorAsync and GetVectorAsync have identical signatures. Swapping them compiles and
        /// reverses the direction of the transfer.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> SetVectorAsync
        {
            get
            {
                return Licensing.BlasClosures.cublasSetVector;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> GetVectorAsync
        {
            get
            {
                return Licensing.BlasClosures.cublasGetVector;
            }
        }

        /// <summary>
        /// SetMatrixAsync and GetMatrixAsync have identical signatures. Swapping them compiles and
        /// reverses the direction of the transfer.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> SetMatrixAsync
        {
            get
            {
                return Licensing.BlasClosures.cublasSetMatrix;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> GetMatrixAsync
        {
            get
            {
                return Licensing.BlasClosures.cublasGetMatrix;
            }
        }

        /// <summary>
        /// AxpyBatched and ScalBatched share one delegate type. Only the backing member's name
        /// tells them apart.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> AxpyBatched
        {
            get
            {
                return Licensing.BlasClosures.cublasSetVectorAsync;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> ScalBatched
        {
            get
            {
                return Licensing.BlasClosures.cublasGetVectorAsync;
            }
        }

        /// <summary>
        /// GemvBatched and GemmBatched share one delegate type. A wrong binding between them would
        /// still compile.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> GemvBatched
        {
            get
            {
                return Licensing.BlasClosures.cublasSetMatrixAsync;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> GemmBatched
        {
            get
            {
                return Licensing.BlasClosures.cublasGetMatrixAsync;
            }
        }

        /// <summary>
        /// This is the one member here that returns nothing. There is no Status to check, and a
        /// failure inside it cannot be seen through the return value.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Action<string,int>> LogMessage
        {
            get
            {
                return Licensing.BlasClosures.cublasXerbla;
            }
        }

        /// <summary>
        /// int and Int32 are the same type in C#. The mixed spelling in these signatures does not
        /// change how arguments are passed.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,Int32,IntPtr,Status>> DotProduct
        {
            get
            {
                return Licensing.BlasClosures.cublasSnrm2;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Nrm2Norm
        {
            get
            {
                return Licensing.BlasClosures.cublasDnrm2;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,Int32,IntPtr,Status>> AsumSum
        {
            get
            {
                return Licensing.BlasClosures.cublasScnrm2;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,Int32,IntPtr,Status>> IamaxIndex
        {
            get
            {
                return Licensing.BlasClosures.cublasDznrm2;
            }
        }

        /// <summary>
        /// RotgRotation through ScaleVector all use the same seven-argument shape. Reordering
        /// arguments or bindings inside this group is never caught at compile time.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> RotgRotation
        {
            get
            {
                return Licensing.BlasClosures.cublasSdot;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> RotmRotation
        {
            get
            {
                return Licensing.BlasClosures.cublasDdot;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> RotmgRotation
        {
            get
            {
                return Licensing.BlasClosures.cublasCdotu;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> SwapVectors
        {
            get
            {
                return Licensing.BlasClosures.cublasCdotc;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> CopyVectors
        {
            get
            {
                return Licensing.BlasClosures.cublasZdotu;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> ScaleVector
        {
            get
            {
                return Licensing.BlasClosures.cublasZdotc;
            }
        }

        /// <summary>
        /// SymvSymmetric through TrsvSolve share one five-argument shape. Keep each name tied to
        /// its own backing member.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> SymvSymmetric
        {
            get
            {
                return Licensing.BlasClosures.cublasSscal;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> HemvHermitian
        {
            get
            {
                return Licensing.BlasClosures.cublasDscal;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> SbmvBand
        {
            get
            {
                return Licensing.BlasClosures.cublasCscal;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> SpmvPacked
        {
            get
            {
                return Licensing.BlasClosures.cublasCsscal;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> TrmvTriangular
        {
            get
            {
                return Licensing.BlasClosures.cublasZscal;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> TrsvSolve
        {
            get
            {
                return Licensing.BlasClosures.cublasZdscal;
            }
        }

        /// <summary>
        /// GerRankOne, SyrRankUpdate, HerRankUpdate and Syr2Update share one signature. A mismatch
        /// between them cannot be seen by the compiler.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> GerRankOne
        {
            get
            {
                return Licensing.BlasClosures.cublasSaxpy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> SyrRankUpdate
        {
            get
            {
                return Licensing.BlasClosures.cublasDaxpy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> HerRankUpdate
        {
            get
            {
                return Licensing.BlasClosures.cublasCaxpy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> Syr2Update
        {
            get
            {
                return Licensing.BlasClosures.cublasZaxpy;
            }
        }

        /// <summary>
        /// GemmStrided through HerkUpdate all use one six-argument shape. The backing member's name
        /// is the only check that the right routine is bound.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> GemmStrided
        {
            get
            {
                return Licensing.BlasClosures.cublasScopy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> TrmmMultiply
        {
            get
            {
                return Licensing.BlasClosures.cublasDcopy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> TrsmSolve
        {
            get
            {
                return Licensing.BlasClosures.cublasCcopy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> SymmMultiply
        {
            get
            {
                return Licensing.BlasClosures.cublasZcopy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> SyrkUpdate
        {
            get
            {
                return Licensing.BlasClosures.cublasSswap;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Syr2kUpdate
        {
            get
            {
                return Licensing.BlasClosures.cublasDswap;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> HemmMultiply
        {
            get
            {
                return Licensing.BlasClosures.cublasCswap;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> HerkUpdate
        {
            get
            {
                return Licensing.BlasClosures.cublasZswap;
            }
        }

        /// <summary>
        /// DgmmScale through Swap2 share one five-argument shape. Keep each name tied to its own
        /// backing member when adding or moving entries.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> DgmmScale
        {
            get
            {
                return Licensing.BlasClosures.cublasIsamax;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> GeamAdd
        {
            get
            {
                return Licensing.BlasClosures.cublasIdamax;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Gemv2
        {
            get
            {
                return Licensing.BlasClosures.cublasIcamax;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Gemm2
        {
            get
            {
                return Licensing.BlasClosures.cublasIzamax;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Trsm2
        {
            get
            {
                return Licensing.BlasClosures.cublasIsamin;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> GetSetVector
        {
            get
            {
                return Licensing.BlasClosures.cublasIdamin;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Nrm2Batched
        {
            get
            {
                return Licensing.BlasClosures.cublasIcamin;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> DotBatched
        {
            get
            {
                return Licensing.BlasClosures.cublasIzamin;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Dot2
        {
            get
            {
                return Licensing.BlasClosures.cublasSasum;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Axpy2
        {
            get
            {
                return Licensing.BlasClosures.cublasDasum;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Copy2
        {
            get
            {
                return Licensing.BlasClosures.cublasScasum;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Swap2
        {
            get
            {
                return Licensing.BlasClosures.cublasDzasum;
            }
        }

        /// <summary>
        /// The extended products and solves share one eight-argument shape. Two IntPtr values come
        /// last, so argument order has to be kept by hand.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> GemmEx
        {
            get
            {
                return Licensing.BlasClosures.cublasSrot;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> GemmExBatched
        {
            get
            {
                return Licensing.BlasClosures.cublasDrot;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> TrsmBatchedEx
        {
            get
            {
                return Licensing.BlasClosures.cublasCrot;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> SyrkEx
        {
            get
            {
                return Licensing.BlasClosures.cublasCsrot;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> HerkEx
        {
            get
            {
                return Licensing.BlasClosures.cublasZrot;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> Gemm3mEx
        {
            get
            {
                return Licensing.BlasClosures.cublasZdrot;
            }
        }

        /// <summary>
        /// GetLastError, ResetDevice, SetFlags and ReleaseLibrary all share one signature. Pointing
        /// one of them at the wrong backing member would still compile and would run a different
        /// operation, so the backing member's name is the only guard.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> GetLastError
        {
            get
            {
                return Licensing.BlasClosures.cublasSrotg;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> ResetDevice
        {
            get
            {
                return Licensing.BlasClosures.cublasDrotg;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> SetFlags
        {
            get
            {
                return Licensing.BlasClosures.cublasCrotg;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> ReleaseLibrary
        {
            get
            {
                return Licensing.BlasClosures.cublasZrotg;
            }
        }

        /// <summary>
        /// RotgEx and RotmEx use the same seven-argument shape as the rotation group above. A
        /// mix-up between any of them still compiles.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> RotgEx
        {
            get
            {
                return Licensing.BlasClosures.cublasSrotm;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> RotmEx
        {
            get
            {
                return Licensing.BlasClosures.cublasDrotm;
            }
        }

        /// <summary>
        /// DotEx and NrmEx take only IntPtr arguments. Every value, including any counts, goes
        /// through pointers that must stay valid for the whole call.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> DotEx
        {
            get
            {
                return Licensing.BlasClosures.cublasSrotmg;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> NrmEx
        {
            get
            {
                return Licensing.BlasClosures.cublasDrotmg;
            }
        }

        /// <summary>
        /// The Operation enum is passed by value in second place. These three members share one
        /// twelve-argument shape, so a swapped binding is not caught at compile time.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Operation,int,int,IntPtr,IntPtr,int,IntPtr,int,IntPtr,IntPtr,int,Status>> GemmComplexEx
        {
            get
            {
                return Licensing.BlasClosures.cublasSgemv;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Operation,int,int,IntPtr,IntPtr,int,IntPtr,int,IntPtr,IntPtr,int,Status>> GemmComplexBatched
        {
            get
            {
                return Licensing.BlasClosures.cublasDgemv;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Operation,int,int,IntPtr,IntPtr,int,IntPtr,int,IntPtr,IntPtr,int,Status>> Trsm3Ex
        {
            get
            {
                return Licensing.BlasClosures.cublasCgemv;
            }
        }
    }
}
