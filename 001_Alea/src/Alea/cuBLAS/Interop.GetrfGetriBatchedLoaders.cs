/*
 * Binds cuBLAS exports to typed delegates for matrix add/transpose (geam) and for batched LU
 * factorization (getrf), inversion (getri) and solve (getrs). Each loader is an F# function object
 * from Unit to a Func, so callers hold it as a value and only trigger the native lookup when they
 * invoke it. Invoke passes the export name, typeof(Status) as the return type and a parameter Type
 * array to InteropUtil.Instance.readCUBLASDllMethod, and returns its result unchanged. The loaders
 * keep no fields, so they share no state. Within each family the precision prefix in the export
 * name is the only difference, because every matrix and scalar travels as IntPtr.
 */
using System;
using Alea;
using Alea.cuBLAS;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    /// <summary>
    /// This module is automatically opened, so scripters can use interop functions without explicitly loading it.
    /// </summary>
    public static partial class Interop
    {

        internal partial class DgeamLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// Ignores its Unit argument and asks InteropUtil again on every call. Nothing in this
            /// class stores the delegate, so any reuse has to happen in the caller.
            /// </summary>
            public override Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(
                Unit _arg1)
            {
                // The Type array must list the Func's first thirteen type arguments in the same
                // order, and typeof(Status) must match its last one. In cuBLAS geam order these
                // are the handle, the transpose operations for A and B, m, n, the alpha pointer,
                // A, lda, the beta pointer, B, ldb, C and ldc.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasDgeam", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }

        /// <summary>
        /// Has the same delegate shape as DgeamLoader and binds the single-precision complex geam.
        /// </summary>
        [Serializable]
        internal class CgeamLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is parameterless and sets no state, so any two instances behave
            /// identically.
            /// </summary>
            internal CgeamLoader()
            {
            }

            /// <summary>
            /// Alpha and beta are passed as IntPtr rather than by value, so the complex scalar
            /// needs no extra managed type and the signature matches the real-valued one.
            /// </summary>
            public override Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(
                Unit _arg1)
            {
                // Only the "C" prefix separates this from cublasDgeam. The CLR cannot check the
                // element type behind the IntPtrs, so the caller's buffers must hold
                // single-precision complex data.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasCgeam", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }

        /// <summary>
        /// This is the double-precision complex geam loader, and it has the same thirteen-parameter
        /// shape as the other geam loaders.
        /// </summary>
        [Serializable]
        internal class ZgeamLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZgeamLoader()
            {
            }

            public override Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(
                Unit _arg1)
            {
                // Any edit to the Func type arguments must be mirrored in this array entry for
                // entry. For example, thirteen arguments before Status means thirteen entries
                // here.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasZgeam", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }

        /// <summary>
        /// The getrf batched loaders share one delegate shape and differ only in the exported name
        /// they bind.
        /// </summary>
        [Serializable]
        internal class SgetrfBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// Has no fields or setup, so constructing one does no native work until Invoke runs.
            /// </summary>
            internal SgetrfBatchedLoader()
            {
            }

            /// <summary>
            /// Returns a delegate whose seven arguments are all passed straight to the native
            /// batched LU routine.
            /// </summary>
            public override Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The seven types follow cuBLAS getrfBatched: handle, n, device array of matrix
                // pointers, lda, pivot array, info array and batch size. For a batch of 4 matrices
                // of size 3x3, n is 3, lda is at least 3 and the last int is 4.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>("cublasSgetrfBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// This is the double-precision getrf loader.
        /// </summary>
        [Serializable]
        internal class DgetrfBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal DgetrfBatchedLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // Because the managed signature is identical across precisions, only this string
                // decides how the native side reads the matrices. A wrong prefix would pass type
                // checks and misread the data.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>("cublasDgetrfBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// This is the single-precision complex getrf loader.
        /// </summary>
        [Serializable]
        internal class CgetrfBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CgetrfBatchedLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The pivot and info pointers keep the same positions for every precision, so
                // callers can share argument-building code across this family.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>("cublasCgetrfBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// This is the double-precision complex getrf loader.
        /// </summary>
        [Serializable]
        internal class ZgetrfBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZgetrfBatchedLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // Type order must stay aligned with the Func type arguments above, ending with the
                // batch-size int before Status.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>("cublasZgetrfBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// The getri batched loaders share one delegate shape.
        /// </summary>
        [Serializable]
        internal class SgetriBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// Stateless constructor.
            /// </summary>
            internal SgetriBatchedLoader()
            {
            }

            /// <summary>
            /// Maps to cuBLAS getriBatched: handle, n, input pointer array, lda, pivot array,
            /// output pointer array, ldc, info array and batch size. The inverses are written to
            /// separate output matrices, so the pivots from a matching getrf call are needed as
            /// input.
            /// </summary>
            public override Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // This shape has nine parameter types, two more than the getrf batched shape: a
                // trailing pointer and int pair. Keep the array length at nine to match the Func.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasSgetriBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// This is the double-precision getri loader.
        /// </summary>
        [Serializable]
        internal class DgetriBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal DgetriBatchedLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The sixth and seventh entries are the output matrix pointer array and its
                // leading dimension. They sit between the pivot pointer and the info pointer.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasDgetriBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// This is the single-precision complex getri loader.
        /// </summary>
        [Serializable]
        internal class CgetriBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal CgetriBatchedLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // Apart from the prefixed export name, this matches the other getri loaders.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasCgetriBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// This is the double-precision complex getri loader.
        /// </summary>
        [Serializable]
        internal class ZgetriBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZgetriBatchedLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The final int is the batch count. With 8 matrices it is 8, and each pointer
                // array must then hold 8 device pointers.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasZgetriBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// The getrs batched loaders share this 11-parameter shape and differ only in the exported
        /// name.
        /// </summary>
        [Serializable]
        internal class SgetrsBatchedLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// No state.
            /// </summary>
            internal SgetrsBatchedLoader()
            {
            }

            /// <summary>
            /// Returns a delegate for the batched solve that uses LU factors from getrf, so getrf
            /// has to run on the same matrices first.
            /// </summary>
            public override Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // Follows cuBLAS getrsBatched: handle, transpose operation, n, nrhs, factored
                // matrix array, lda, pivot pointer, right-hand-side array, ldb, a single info
                // pointer and batch size. For example, solving 2 right-hand sides per 5x5 system
                // gives n 5 and nrhs 2.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasSgetrsBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        /// <summary>
        /// This is the double-precision getrs loader, with the same eleven-parameter shape.
        /// </summary>
        [Serializable]
        internal class DgetrsBatchedLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal DgetrsBatchedLoader()
            {
            }

            public override Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // Unlike getrf and getri, info is the tenth argument and comes after ldb. Keep
                // that position when editing the array.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>("cublasDgetrsBatched", typeof (Status), new[]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                });
            }
        }


        [Serializable]
        internal partial class CgetrsBatchedLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// CgetrsBatchedLoader is partial, and this part declares only its internal constructor and
            /// base type.
            /// </summary>
            internal CgetrsBatchedLoader()
            {
            }
        }
    }
}
