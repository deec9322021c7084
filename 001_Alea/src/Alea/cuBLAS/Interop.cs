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
                return Licensing.BlasClosures.CreateHandleLazy;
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
                return Licensing.BlasClosures.DestroyHandleLazy;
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
                return Licensing.BlasClosures.SetStreamLazy;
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
                return Licensing.BlasClosures.GetStreamLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetVersion
        {
            get
            {
                return Licensing.BlasClosures.GetVersionLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> SetWorkspace
        {
            get
            {
                return Licensing.BlasClosures.SetWorkspaceLazy;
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
                return Licensing.BlasClosures.SetPointerModeLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,Status>> GetPointerMode
        {
            get
            {
                return Licensing.BlasClosures.GetPointerModeLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,AtomicsMode,Status>> SetAtomicsMode
        {
            get
            {
                return Licensing.BlasClosures.SetAtomicsModeLazy;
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
                return Licensing.BlasClosures.SetVectorAsyncLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> GetVectorAsync
        {
            get
            {
                return Licensing.BlasClosures.GetVectorAsyncLazy;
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
                return Licensing.BlasClosures.SetMatrixAsyncLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,Status>> GetMatrixAsync
        {
            get
            {
                return Licensing.BlasClosures.GetMatrixAsyncLazy;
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
                return Licensing.BlasClosures.AxpyBatchedLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> ScalBatched
        {
            get
            {
                return Licensing.BlasClosures.ScalBatchedLazy;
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
                return Licensing.BlasClosures.GemvBatchedLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<Int32,Int32,Int32,IntPtr,Int32,IntPtr,Int32,IntPtr,Status>> GemmBatched
        {
            get
            {
                return Licensing.BlasClosures.GemmBatchedLazy;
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
                return Licensing.BlasClosures.LogMessageLazy;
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
                return Licensing.BlasClosures.DotProductLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Nrm2Norm
        {
            get
            {
                return Licensing.BlasClosures.Nrm2NormLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,Int32,IntPtr,Status>> AsumSum
        {
            get
            {
                return Licensing.BlasClosures.AsumSumLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,Int32,IntPtr,Status>> IamaxIndex
        {
            get
            {
                return Licensing.BlasClosures.IamaxIndexLazy;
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
                return Licensing.BlasClosures.RotgRotationLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> RotmRotation
        {
            get
            {
                return Licensing.BlasClosures.RotmRotationLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> RotmgRotation
        {
            get
            {
                return Licensing.BlasClosures.RotmgRotationLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> SwapVectors
        {
            get
            {
                return Licensing.BlasClosures.SwapVectorsLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> CopyVectors
        {
            get
            {
                return Licensing.BlasClosures.CopyVectorsLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> ScaleVector
        {
            get
            {
                return Licensing.BlasClosures.ScaleVectorLazy;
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
                return Licensing.BlasClosures.SymvSymmetricLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> HemvHermitian
        {
            get
            {
                return Licensing.BlasClosures.HemvHermitianLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> SbmvBand
        {
            get
            {
                return Licensing.BlasClosures.SbmvBandLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> SpmvPacked
        {
            get
            {
                return Licensing.BlasClosures.SpmvPackedLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> TrmvTriangular
        {
            get
            {
                return Licensing.BlasClosures.TrmvTriangularLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,Status>> TrsvSolve
        {
            get
            {
                return Licensing.BlasClosures.TrsvSolveLazy;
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
                return Licensing.BlasClosures.GerRankOneLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> SyrRankUpdate
        {
            get
            {
                return Licensing.BlasClosures.SyrRankUpdateLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> HerRankUpdate
        {
            get
            {
                return Licensing.BlasClosures.HerRankUpdateLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,IntPtr,Int32,IntPtr,Int32,Status>> Syr2Update
        {
            get
            {
                return Licensing.BlasClosures.Syr2UpdateLazy;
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
                return Licensing.BlasClosures.GemmStridedLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> TrmmMultiply
        {
            get
            {
                return Licensing.BlasClosures.TrmmMultiplyLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> TrsmSolve
        {
            get
            {
                return Licensing.BlasClosures.TrsmSolveLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> SymmMultiply
        {
            get
            {
                return Licensing.BlasClosures.SymmMultiplyLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> SyrkUpdate
        {
            get
            {
                return Licensing.BlasClosures.SyrkUpdateLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> Syr2kUpdate
        {
            get
            {
                return Licensing.BlasClosures.Syr2kUpdateLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> HemmMultiply
        {
            get
            {
                return Licensing.BlasClosures.HemmMultiplyLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,Status>> HerkUpdate
        {
            get
            {
                return Licensing.BlasClosures.HerkUpdateLazy;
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
                return Licensing.BlasClosures.DgmmScaleLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> GeamAdd
        {
            get
            {
                return Licensing.BlasClosures.GeamAddLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Gemv2
        {
            get
            {
                return Licensing.BlasClosures.Gemv2Lazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Gemm2
        {
            get
            {
                return Licensing.BlasClosures.Gemm2Lazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Trsm2
        {
            get
            {
                return Licensing.BlasClosures.Trsm2Lazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> GetSetVector
        {
            get
            {
                return Licensing.BlasClosures.GetSetVectorLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Nrm2Batched
        {
            get
            {
                return Licensing.BlasClosures.Nrm2BatchedLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> DotBatched
        {
            get
            {
                return Licensing.BlasClosures.DotBatchedLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Dot2
        {
            get
            {
                return Licensing.BlasClosures.Dot2Lazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Axpy2
        {
            get
            {
                return Licensing.BlasClosures.Axpy2Lazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Copy2
        {
            get
            {
                return Licensing.BlasClosures.Copy2Lazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,Status>> Swap2
        {
            get
            {
                return Licensing.BlasClosures.Swap2Lazy;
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
                return Licensing.BlasClosures.GemmExLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> GemmExBatched
        {
            get
            {
                return Licensing.BlasClosures.GemmExBatchedLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> TrsmBatchedEx
        {
            get
            {
                return Licensing.BlasClosures.TrsmBatchedExLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> SyrkEx
        {
            get
            {
                return Licensing.BlasClosures.SyrkExLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> HerkEx
        {
            get
            {
                return Licensing.BlasClosures.HerkExLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,IntPtr,Status>> Gemm3mEx
        {
            get
            {
                return Licensing.BlasClosures.Gemm3mExLazy;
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
                return Licensing.BlasClosures.GetLastErrorLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> ResetDevice
        {
            get
            {
                return Licensing.BlasClosures.ResetDeviceLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> SetFlags
        {
            get
            {
                return Licensing.BlasClosures.SetFlagsLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> ReleaseLibrary
        {
            get
            {
                return Licensing.BlasClosures.ReleaseLibraryLazy;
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
                return Licensing.BlasClosures.RotgExLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,int,IntPtr,int,IntPtr,int,IntPtr,Status>> RotmEx
        {
            get
            {
                return Licensing.BlasClosures.RotmExLazy;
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
                return Licensing.BlasClosures.DotExLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,IntPtr,Status>> NrmEx
        {
            get
            {
                return Licensing.BlasClosures.NrmExLazy;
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
                return Licensing.BlasClosures.GemmComplexExLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Operation,int,int,IntPtr,IntPtr,int,IntPtr,int,IntPtr,IntPtr,int,Status>> GemmComplexBatched
        {
            get
            {
                return Licensing.BlasClosures.GemmComplexBatchedLazy;
            }
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Lazy<Func<IntPtr,Operation,int,int,IntPtr,IntPtr,int,IntPtr,int,IntPtr,IntPtr,int,Status>> Trsm3Ex
        {
            get
            {
                return Licensing.BlasClosures.Trsm3ExLazy;
            }
        }
    }
}
