/*
 * Supplies F# function values that, when invoked with unit, build a typed delegate for one cuBLAS
 * v2 level-1 routine: axpy, copy, swap, amax or amin, in single, double, single-complex or
 * double-complex form. Each shown Invoke follows the same path: it takes the shared
 * InteropUtil.Instance, names the exported routine, fixes Status as the return type, fills a Type
 * array with the parameter types, and passes all three to readCUBLASDllMethod with the matching
 * Func type. The loaders hold no fields, so every Invoke repeats this lookup from scratch. The
 * only thing that has to stay consistent is within each loader: the export name, the Type array
 * and the Func generic arguments must describe the same signature.
 */
namespace Alea.cuBLAS
{
    using System;
    using System.Security;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Quotations;

    public static partial class Interop
    {
        internal partial class SaxpyLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The unit argument carries no data and is ignored. The whole result comes from the
            /// readCUBLASDllMethod call at the end, which receives everything built in the lines
            /// between.
            /// </summary>
            public override Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // Every loader in this class goes through the same InteropUtil.Instance, so they
                // share whatever that object holds.
                var instance = InteropUtil.Instance;
                // The string must match the exported symbol exactly, including the _v2 suffix used
                // by the handle-based cuBLAS API. The S prefix selects the single-precision float
                // variant of axpy.
                var name = "cublasSaxpy_v2";
                // This must equal the last generic argument of the Func type requested below,
                // which is Status for every loader here.
                Type type = typeof(Status);
                // Worked count: Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> has
                // eight type arguments. The last is the return type, so seven inputs remain and
                // the array needs seven slots. For cuBLAS axpy they are handle, n, alpha, x, incx,
                // y, incy.
                var paramTypes = new Type[7];
                // The first slot is the cuBLAS handle, passed as an opaque pointer.
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                // In cuBLAS axpy, alpha is passed by pointer, not by value. That is why slot 2 is
                // IntPtr and not float, and why the real and complex variants can share one
                // signature.
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(IntPtr);
                paramTypes[4] = typeof(int);
                paramTypes[5] = typeof(IntPtr);
                paramTypes[6] = typeof(int);
                // The generic Func type and paramTypes are written out separately. When editing
                // either one, change both in the same order, or the requested delegate shape will
                // no longer match the described parameter list.
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision axpy. It is identical to the single-precision loader except for the
        /// export name, because every scalar and vector is passed as a pointer.
        /// </summary>
        [Serializable]
        internal class DaxpyLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The loader has no fields, so construction sets nothing up, and Serializable has no
            /// state to carry.
            /// </summary>
            internal DaxpyLoader()
            {
                ;
            }

            /// <summary>
            /// Builds the delegate on each call. Nothing is kept between invocations.
            /// </summary>
            public override Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The D prefix selects double precision. The parameter list that follows is the
                // same seven-entry list used for single precision.
                var name = "cublasDaxpy_v2";
                Type type = typeof(Status);
                // Seven slots again: handle, n, alpha pointer, x, incx, y, incy.
                var paramTypes = new Type[7];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(IntPtr);
                paramTypes[4] = typeof(int);
                paramTypes[5] = typeof(IntPtr);
                paramTypes[6] = typeof(int);
                // Returns the delegate unchanged. Callers get Status back from each native call
                // and must check it themselves.
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Single-precision complex axpy. Complex alpha and vectors still arrive as pointers, so
        /// the signature stays seven entries long and identical to the real variants.
        /// </summary>
        [Serializable]
        internal class CaxpyLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal CaxpyLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // Only the C prefix distinguishes this export from the real-valued axpy loaders.
                var name = "cublasCaxpy_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[7];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(IntPtr);
                paramTypes[4] = typeof(int);
                paramTypes[5] = typeof(IntPtr);
                paramTypes[6] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision complex axpy. It uses the same seven-entry pointer-based signature as
        /// the other three axpy loaders.
        /// </summary>
        [Serializable]
        internal class ZaxpyLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZaxpyLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The Z prefix selects double-precision complex.
                var name = "cublasZaxpy_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[7];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(IntPtr);
                paramTypes[4] = typeof(int);
                paramTypes[5] = typeof(IntPtr);
                paramTypes[6] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Single-precision copy. It has no scalar argument, so the signature drops to six inputs:
        /// handle, n, x, incx, y, incy.
        /// </summary>
        [Serializable]
        internal class ScopyLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal ScopyLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The export name picks the routine. The six-entry shape below is shared with the
                // swap loaders.
                var name = "cublasScopy_v2";
                Type type = typeof(Status);
                // Worked count: Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> has seven type
                // arguments, minus the Status return, which leaves six parameter slots.
                var paramTypes = new Type[6];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                // Slot 2 is the source vector pointer and slot 3 its stride. Slots 4 and 5 repeat
                // the pair for the destination.
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                paramTypes[5] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision copy, with the same six-parameter shape as single-precision copy.
        /// </summary>
        [Serializable]
        internal class DcopyLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal DcopyLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The same shared instance is used as in every other loader here.
                var instance = InteropUtil.Instance;
                var name = "cublasDcopy_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[6];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                paramTypes[5] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Single-precision complex copy. Element width only matters on the native side, because
        /// the vectors are passed as raw pointers.
        /// </summary>
        [Serializable]
        internal class CcopyLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal CcopyLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = "cublasCcopy_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[6];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                paramTypes[5] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision complex copy, which closes the copy group.
        /// </summary>
        [Serializable]
        internal class ZcopyLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZcopyLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The lookup steps are identical to the other copy loaders; only the export name
                // differs.
                var instance = InteropUtil.Instance;
                var name = "cublasZcopy_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[6];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                paramTypes[5] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Single-precision swap. Its signature is identical to copy, but both vector pointers are
        /// written through, so neither may refer to read-only memory.
        /// </summary>
        [Serializable]
        internal class SswapLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal SswapLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The swap exports reuse the copy signature, so a mismatch here would come from
                // the name, not the types.
                var name = "cublasSswap_v2";
                Type type = typeof(Status);
                // Six slots: handle, n, x, incx, y, incy.
                var paramTypes = new Type[6];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                paramTypes[5] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision swap.
        /// </summary>
        [Serializable]
        internal class DswapLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal DswapLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = "cublasDswap_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[6];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                paramTypes[5] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Single-precision complex swap.
        /// </summary>
        [Serializable]
        internal class CswapLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal CswapLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = "cublasCswap_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[6];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                paramTypes[5] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision complex swap, the last of the six-parameter loaders.
        /// </summary>
        [Serializable]
        internal class ZswapLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZswapLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = "cublasZswap_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[6];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                paramTypes[5] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Index of the element with largest magnitude, single precision. There is one vector and
        /// an output pointer, so five inputs: handle, n, x, incx, result.
        /// </summary>
        [Serializable]
        internal class IsamaxLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal IsamaxLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // cuBLAS amax and amin routines write a 1-based index into the result, so a caller
                // converting to a .NET array index subtracts one.
                var name = "cublasIsamax_v2";
                Type type = typeof(Status);
                // Worked count: Func<IntPtr, int, IntPtr, int, IntPtr, Status> has six type
                // arguments. Drop Status and five parameter slots remain.
                var paramTypes = new Type[5];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                // The final IntPtr is where the native routine stores the integer index. It is an
                // output pointer, not a second vector.
                paramTypes[4] = typeof(IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision amax, using the same five-parameter shape.
        /// </summary>
        [Serializable]
        internal class IdamaxLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal IdamaxLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // Only the D in the name separates this from the single-precision amax export.
                var name = "cublasIdamax_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[5];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Single-precision complex amax.
        /// </summary>
        [Serializable]
        internal class IcamaxLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal IcamaxLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = "cublasIcamax_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[5];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision complex amax.
        /// </summary>
        [Serializable]
        internal class IzamaxLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal IzamaxLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The name string is the only difference from the other amax loaders.
                var name = "cublasIzamax_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[5];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Index of the element with smallest magnitude, single precision. The shape matches the
        /// amax loaders, including the output pointer in the last slot.
        /// </summary>
        [Serializable]
        internal class IsaminLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal IsaminLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // Isamin writes its result through the last pointer in the same way amax does.
                var name = "cublasIsamin_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[5];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(name, type, paramTypes);
            }
        }



        /// <summary>
        /// Double-precision amin, with the same five-entry signature.
        /// </summary>
        [Serializable]
        internal class IdaminLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal IdaminLoader()
            {
                ;
            }

            public override Func<IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = "cublasIdamin_v2";
                Type type = typeof(Status);
                var paramTypes = new Type[5];
                paramTypes[0] = typeof(IntPtr);
                paramTypes[1] = typeof(int);
                paramTypes[2] = typeof(IntPtr);
                paramTypes[3] = typeof(int);
                paramTypes[4] = typeof(IntPtr);
                // Returns the delegate for the double-precision amin export.
                return instance.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, Status>>(name, type, paramTypes);
            }
        }



        [Serializable]
        internal partial class IcaminLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, Status>>
        {
            /// <summary>
            /// Its Func type is written with nint, which is the same runtime type as IntPtr, so the
            /// signature matches the other amax and amin loaders. The empty constructor follows the
            /// pattern of the stateless loaders above.
            /// </summary>
            internal IcaminLoader()
            {
                ;
            }
        }
    }
}
