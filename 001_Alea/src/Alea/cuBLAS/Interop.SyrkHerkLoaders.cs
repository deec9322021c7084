/*
 * Supplies loaders for native cuBLAS functions in two signature groups. Each is an
 * FSharpFunc<Unit, Func<...>> whose Invoke hands three things to
 * InteropUtil.Instance.readCUBLASDllMethod: a Licensing.StringPool string, the Status return type
 * and a matching parameter-type array. The six loaders in the first group, including CherkLoader
 * and ZherkLoader, share one eleven-parameter signature, and Ssyr2kLoader and Dsyr2kLoader use a
 * thirteen-parameter one. No loader stores anything, so every Invoke repeats the lookup; the
 * loaders differ only in the string index passed to ReadString and in which group's signature they
 * use.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        // SYRK

        [Serializable]
        internal class SsyrkLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// Empty and stateless like every constructor here, so instances carry no configuration
            /// and any two are interchangeable.
            /// </summary>
            internal SsyrkLoader()
            {
            }

            /// <summary>
            /// Ignores its unit argument and returns whatever readCUBLASDllMethod yields on this
            /// call.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // The eleven types follow the Func generic arguments in order: IntPtr, FillMode,
                // Operation, two ints, then IntPtr, IntPtr, int, IntPtr, IntPtr, int. Keeping
                // count and order identical to the delegate's own parameters is what ties the
                // array to the returned Func type.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39180), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(FillMode), typeof(Operation),
                    typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class DsyrkLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal DsyrkLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Identical delegate type and type array to SsyrkLoader; only index 39209 differs.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39209), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(FillMode), typeof(Operation),
                    typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class CsyrkLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CsyrkLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Same eleven-type array; index 39238 picks the string.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39238), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(FillMode), typeof(Operation),
                    typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class ZsyrkLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZsyrkLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Same eleven-type array; index 39267 picks the string.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39267), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(FillMode), typeof(Operation),
                    typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        /// <summary>
        /// Reuses exactly the syrk loaders' delegate type, so a caller receives the same Func type
        /// from all six loaders in this group.
        /// </summary>
        [Serializable]
        internal class CherkLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal CherkLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Index 39296 is the only difference from the syrk loaders' Invoke bodies.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39296), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(FillMode), typeof(Operation),
                    typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal class ZherkLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            internal ZherkLoader()
            {
            }

            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Index 39325; the last loader using the eleven-parameter array.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39325), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(FillMode), typeof(Operation),
                    typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int) });
            }
        }

        // SYR2K

        [Serializable]
        internal class Ssyr2kLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// Constructs nothing beyond the object itself, matching the other loaders.
            /// </summary>
            internal Ssyr2kLoader()
            {
            }

            /// <summary>
            /// As with the other loaders, each call performs a new lookup rather than reusing an
            /// earlier result.
            /// </summary>
            public override Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit unit)
            {
                // Compared with the eleven-type array, an extra IntPtr and int pair follows the
                // first IntPtr, IntPtr, int run, giving thirteen types in Func order, read with
                // index 39354.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(
                    Licensing.StringPool.ReadString(39354), typeof(Status), new Type[] {
                    typeof(IntPtr), typeof(FillMode), typeof(Operation),
                    typeof(int), typeof(int),
                    typeof(IntPtr), typeof(IntPtr), typeof(int),
                    typeof(IntPtr), typeof(int), typeof(IntPtr),
                    typeof(IntPtr), typeof(int) });
            }
        }

        [Serializable]
        internal partial class Dsyr2kLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, Operation, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
        {
            /// <summary>
            /// Takes nothing and sets nothing; the class is declared partial, and its base type
            /// uses the same thirteen-parameter Func as Ssyr2kLoader.
            /// </summary>
            internal Dsyr2kLoader()
            {
            }
        }
    }
}
