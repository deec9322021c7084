/*
 * Builds typed delegates on request for a set of cuBLAS level-2 and level-3 routines: the
 * Hermitian packed rank-1 update, the symmetric and Hermitian rank-2 updates in full and packed
 * storage, and general matrix multiply. Each loader is an F# function from Unit, and each Invoke
 * takes the same path. It takes the shared InteropUtil.Instance and names the exported function.
 * It gives Status as the return type and lists the argument types in the same order as the
 * delegate's parameters. It then passes all of these to readCUBLASDllMethod, typed to that
 * delegate. Each Invoke reads no state except InteropUtil.Instance, and no loader's call depends
 * on another's, so they can be run in any order.
 */
namespace Alea.cuBLAS
{
    using System;
    using Microsoft.FSharp.Core;

    public static partial class Interop
    {
        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`8[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,Alea.cuBLAS.Status]]
        /// </remarks>
        internal partial class ZhprLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// Ignores its Unit argument and returns what readCUBLASDllMethod gives for
            /// cublasZhpr_v2. The delegate takes seven parameters and returns Status, which is why
            /// the Func has eight type arguments.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // Every loader in this file goes through this one shared InteropUtil object, so a
                // change to how it resolves functions affects all of them at once.
                var instance = InteropUtil.Instance;
                // The name must match the exported cuBLAS symbol exactly, including the _v2
                // suffix. It is a plain string, so a misspelling is not caught at build time.
                var funcName = "cublasZhpr_v2";
                // Every loader here declares Status as the return type, matching the last type
                // argument of its Func.
                var returnType = typeof(Status);
                // The array length equals the delegate's parameter count: eight Func type
                // arguments minus the Status result gives 7.
                var argTypes = new Type[7];
                // The positions follow the cuBLAS argument order: handle, fill mode (upper or
                // lower triangle), order n, pointer to alpha, vector x, its stride incx, and the
                // packed matrix. Packed storage has no leading dimension, so the list ends with a
                // pointer.
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                // The Func type argument and the argTypes array describe the same signature twice,
                // so a change to one must be made the same way in the other to keep them in step.
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`11[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,System.Int32,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Ssyr2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// Being internal, this constructor lets only code in this assembly create the loader.
            /// The class declares no fields, so an instance carries nothing but its type.
            /// </summary>
            internal Ssyr2Loader() { }

            /// <summary>
            /// Returns the delegate for cublasSsyr2_v2, the single-precision real symmetric rank-2
            /// update. It has ten parameters plus the Status result, hence a Func with eleven type
            /// arguments.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var funcName = "cublasSsyr2_v2";
                var returnType = typeof(Status);
                // The ten entries are handle, fill mode, n, alpha, x, incx, y, incy, the full
                // matrix A and its leading dimension lda. That is why this list ends in an int,
                // while the packed spr2 lists further down end in a pointer.
                var argTypes = new Type[10];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                argTypes[9] = typeof(int);
                // No field keeps the result, so each call to Invoke builds a new argument array
                // and asks readCUBLASDllMethod again.
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`11[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,System.Int32,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Dsyr2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// Like the other loaders, it can be created only inside this assembly and holds no
            /// state for serialization to carry.
            /// </summary>
            internal Dsyr2Loader() { }

            /// <summary>
            /// The double-precision real variant has the same ten-argument signature as
            /// Ssyr2Loader. Alpha and the arrays are passed as IntPtr, so the element type is not
            /// visible in the delegate, and a buffer of the wrong precision is not caught here.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The D prefix selects double precision; the rest of the name and the argument
                // list match the S loader above.
                var funcName = "cublasDsyr2_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[10];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                argTypes[9] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`11[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,System.Int32,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Csyr2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor takes no arguments and is internal, so only this assembly can create
            /// the loader.
            /// </summary>
            internal Csyr2Loader() { }

            /// <summary>
            /// Single-precision complex symmetric (not Hermitian) rank-2 update. The signature is
            /// identical to the real versions because the complex alpha is also passed by pointer.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The C prefix means single-precision complex. Only the name separates this from
                // the S and D loaders.
                var funcName = "cublasCsyr2_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[10];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                argTypes[9] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`11[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,System.Int32,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Zsyr2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal Zsyr2Loader() { }

            /// <summary>
            /// The double-precision complex symmetric rank-2 update has the same ten-argument list
            /// as every other syr2 loader here.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The Z prefix means double-precision complex.
                var funcName = "cublasZsyr2_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[10];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                argTypes[9] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`11[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,System.Int32,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Cher2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal Cher2Loader() { }

            /// <summary>
            /// Single-precision complex Hermitian rank-2 update. Its list is identical to
            /// Csyr2Loader's, so swapping the two name strings would still compile and would bind
            /// the other operation without any type error.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // her2 rather than syr2 is the only thing that picks the Hermitian routine; the
                // argument types give no hint of it.
                var funcName = "cublasCher2_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[10];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                argTypes[9] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`11[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,System.Int32,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Zher2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal Zher2Loader() { }

            /// <summary>
            /// Double-precision complex Hermitian rank-2 update, with the same ten-parameter
            /// signature as the loader above.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var funcName = "cublasZher2_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[10];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                argTypes[9] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`10[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Sspr2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal Sspr2Loader() { }

            /// <summary>
            /// Packed single-precision symmetric rank-2 update. It takes nine parameters, so its
            /// Func has ten type arguments, one fewer than the syr2 loaders.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var funcName = "cublasSspr2_v2";
                var returnType = typeof(Status);
                // The nine entries are the syr2 list without the final lda. The packed matrix AP
                // is stored as one contiguous triangle and has no leading dimension.
                var argTypes = new Type[9];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`10[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Dspr2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal Dspr2Loader() { }

            /// <summary>
            /// Double-precision packed symmetric rank-2 update; apart from the name, it matches
            /// Sspr2Loader entry for entry.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var funcName = "cublasDspr2_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[9];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`10[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Chpr2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal Chpr2Loader() { }

            /// <summary>
            /// Single-precision complex packed Hermitian rank-2 update. It uses the same
            /// nine-argument list as the spr2 loaders, and only hpr2 in the name sets it apart.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var funcName = "cublasChpr2_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[9];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`10[System.IntPtr,Alea.cuBLAS.FillMode,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class Zhpr2Loader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal Zhpr2Loader() { }

            /// <summary>
            /// Double-precision complex packed Hermitian rank-2 update. Compared with ZhprLoader's
            /// seven arguments, it adds two: the second vector y and its stride incy.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var funcName = "cublasZhpr2_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[9];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(FillMode);
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(System.IntPtr);
                argTypes[4] = typeof(System.IntPtr);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(int);
                argTypes[8] = typeof(System.IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`15[System.IntPtr,Alea.cuBLAS.Operation,Alea.cuBLAS.Operation,System.Int32,System.Int32,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,System.IntPtr,System.Int32,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class SgemmLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal SgemmLoader() { }

            /// <summary>
            /// Returns the delegate for cublasSgemm_v2, single-precision general matrix multiply.
            /// It is the longest signature in this file, with fourteen parameters plus Status, so
            /// its Func has fifteen type arguments.
            /// </summary>
            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var funcName = "cublasSgemm_v2";
                var returnType = typeof(Status);
                // The fourteen entries are handle, transa, transb, m, n, k, alpha, A, lda, B, ldb,
                // beta, C and ldc. The two Operation values come before the three sizes, and each
                // matrix pointer is followed by its own leading dimension.
                var argTypes = new Type[14];
                argTypes[0] = typeof(System.IntPtr);
                // The two Operation slots are adjacent and have the same type, so passing them in
                // the wrong order is not caught by the delegate's types.
                argTypes[1] = typeof(Operation);
                argTypes[2] = typeof(Operation);
                argTypes[3] = typeof(int);
                argTypes[4] = typeof(int);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(System.IntPtr);
                argTypes[8] = typeof(int);
                argTypes[9] = typeof(System.IntPtr);
                argTypes[10] = typeof(int);
                // Beta is passed by pointer just like alpha, which is why two IntPtr entries sit
                // side by side here before the C pointer.
                argTypes[11] = typeof(System.IntPtr);
                argTypes[12] = typeof(System.IntPtr);
                argTypes[13] = typeof(int);
                // Example of the count check: fifteen Func type arguments minus the Status result
                // gives 14, matching the argTypes length set above.
                return instance.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(funcName, returnType, argTypes);
            }
        }

        /// <summary>
        /// FSharpFunc
        /// </summary>
        /// <remarks>
        /// FSharpFunc`2[Microsoft.FSharp.Core.Unit,System.Func`15[System.IntPtr,Alea.cuBLAS.Operation,Alea.cuBLAS.Operation,System.Int32,System.Int32,System.Int32,System.IntPtr,System.IntPtr,System.Int32,System.IntPtr,System.Int32,System.IntPtr,System.IntPtr,System.Int32,Alea.cuBLAS.Status]]
        /// </remarks>
        [Serializable]
        internal class DgemmLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is internal and takes no arguments.
            /// </summary>
            internal DgemmLoader() { }

            /// <summary>
            /// Double-precision general matrix multiply. Its argument list is identical to
            /// SgemmLoader's, and only the D prefix in the name tells the two apart.
            /// </summary>
            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The element type behind every pointer must be double to match this routine;
                // nothing in the delegate's types enforces that.
                var funcName = "cublasDgemm_v2";
                var returnType = typeof(Status);
                var argTypes = new Type[14];
                argTypes[0] = typeof(System.IntPtr);
                argTypes[1] = typeof(Operation);
                argTypes[2] = typeof(Operation);
                argTypes[3] = typeof(int);
                argTypes[4] = typeof(int);
                argTypes[5] = typeof(int);
                argTypes[6] = typeof(System.IntPtr);
                argTypes[7] = typeof(System.IntPtr);
                argTypes[8] = typeof(int);
                argTypes[9] = typeof(System.IntPtr);
                argTypes[10] = typeof(int);
                argTypes[11] = typeof(System.IntPtr);
                argTypes[12] = typeof(System.IntPtr);
                argTypes[13] = typeof(int);
                return instance.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(funcName, returnType, argTypes);
            }
        }
    }
}
