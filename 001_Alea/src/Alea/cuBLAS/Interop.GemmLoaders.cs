/*
 * Turns lookups of native cuBLAS functions into F# functions that take unit. Each loader
 * subclasses FSharpFunc<Unit, delegate>, and its Invoke passes three things to
 * InteropUtil.Instance.readCUBLASDllMethod: a string from Licensing.StringPool, Status as the
 * return type, and an ordered array of parameter types. It returns the delegate that call
 * produces. The loaders have no fields, so nothing is cached here and every Invoke repeats the
 * lookup. Three loaders share one fourteen-parameter delegate shape, and the fourth needs
 * seventeen parameters.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        /// <summary>
        /// Serializable so the function value can be serialized along with whatever holds it; with
        /// no fields, the class's type is all that gets recorded.
        /// </summary>
        [Serializable]
        internal class CgemmLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// Takes nothing and sets nothing, so every instance behaves identically.
            /// </summary>
            internal CgemmLoader()
            {
            }

            /// <summary>
            /// The unit argument is never read; the delegate returned depends only on the
            /// ReadString index and the type array.
            /// </summary>
            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The Type array lists the fourteen parameter types in the same order as the Func
                // generic arguments, with Status passed separately as the return type.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39072), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(Operation), typeof(Operation),
                    typeof(int), typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(int), typeof(IntPtr),
                    typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class ZgemmLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZgemmLoader()
            {
            }

            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Same delegate type and type array as CgemmLoader; only the ReadString index,
                // 39101, differs.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39101), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(Operation), typeof(Operation),
                    typeof(int), typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(int), typeof(IntPtr),
                    typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class HgemmLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal HgemmLoader()
            {
            }

            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The fourteen-parameter shape again, with index 39130 selecting the string.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39130), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(Operation), typeof(Operation),
                    typeof(int), typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(int), typeof(IntPtr),
                    typeof(IntPtr), typeof(int) });
            }
        }

        /// <summary>
        /// Uses FuncEx instead of Func because System.Func accepts at most sixteen parameters, and
        /// this signature has seventeen plus the Status result.
        /// </summary>
        [Serializable]
        internal class GemmExLoader : FSharpFunc<Unit, FuncEx<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, DataType, int, IntPtr, DataType, int, IntPtr, IntPtr, DataType, int, Status>>
        {
            internal GemmExLoader()
            {
            }

            public override FuncEx<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, DataType, int, IntPtr, DataType, int, IntPtr, IntPtr, DataType, int, Status> Invoke(Unit unit)
            {
                // Compared with the gemm loaders above, a DataType sits between the IntPtr and the
                // int of each of the three pointer-and-int pairs, giving seventeen entries that
                // must follow FuncEx's generic arguments exactly.
                return InteropUtil.Instance.readCUBLASDllMethod<FuncEx<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, DataType, int, IntPtr, DataType, int, IntPtr, IntPtr, DataType, int, Status>>(
                    Licensing.StringPool.ReadString(39153), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(Operation), typeof(Operation), typeof(int), typeof(int), typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr), typeof(DataType), typeof(int),
                    typeof(IntPtr), typeof(DataType), typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr), typeof(DataType), typeof(int) });
            }
        }
    }
}
