/*
 * Builds typed delegates for native cuBLAS entry points in three call shapes, one loader class per
 * entry point. Each loader is an F# function from unit to a delegate. Its Invoke reads the
 * entry-point name from Licensing.StringPool by a fixed index and passes that name to
 * InteropUtil.Instance.readCUBLASDllMethod, together with the Status return type and an ordered
 * Type array. The three shapes have ten parameters, eight parameters with a FillMode in second
 * place, and seven parameters with a FillMode. None of the classes has fields, so nothing here
 * caches a delegate or shares state between loaders.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        internal partial class DgerLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The unit argument carries no data and is ignored. The result comes entirely from
            /// readCUBLASDllMethod, and because the class holds no field, every call repeats the
            /// name read and the native lookup.
            /// </summary>
            public override Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The generic Func type and the Type array describe the same signature twice, so
                // they must match position for position, with Status as the return type in both.
                // In this ten-entry array, positions 0, 3, 4, 6 and 8 are IntPtr and positions 1,
                // 2, 5, 7 and 9 are int. If an entry is reordered or dropped in only one of the
                // two places, the delegate shape no longer matches the description passed to the
                // binder.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38311), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(int),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// Marked Serializable like the other loaders with a constructor, so an instance can be
        /// serialized where the F# function value that holds it is serialized.
        /// </summary>
        [Serializable]
        internal class CgeruLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is internal and empty, so loaders are created only inside this
            /// assembly and carry no configuration.
            /// </summary>
            internal CgeruLoader()
            {
            }

            /// <summary>
            /// This binder has the same ten-parameter shape as DgerLoader and differs only in
            /// the pool index, so the same rule holds here: keep the generic arguments and the Type
            /// array identical.
            /// </summary>
            public override Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38338), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(int),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This loader has the same ten-parameter shape as the two above it. Only the string-pool
        /// index selects a different native entry point.
        /// </summary>
        [Serializable]
        internal class CgercLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal CgercLoader()
            {
            }

            /// <summary>
            /// Works like DgerLoader.Invoke: it reads the name at its own index and binds it with
            /// the identical ten-entry signature.
            /// </summary>
            public override Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The pool index is the only part that tells this loader apart from its
                // ten-parameter siblings. Two loaders given the same index would bind the same
                // native function under different class names.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38367), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(int),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This loader uses the same ten-parameter shape as the loaders above, bound to the entry
        /// point named at pool index 38396.
        /// </summary>
        [Serializable]
        internal class ZgeruLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZgeruLoader()
            {
            }

            public override Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The Type array must stay in step with the Func arguments in exactly the same way
                // as described for DgerLoader.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38396), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(int),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This is the last loader in the ten-parameter group. The loaders after it switch to a
        /// shape that carries a FillMode.
        /// </summary>
        [Serializable]
        internal class ZgercLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZgercLoader()
            {
            }

            public override Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The lookup goes through the shared InteropUtil.Instance, so all loaders in this
                // file depend on that singleton being usable when Invoke runs.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38425), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(int),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This starts the eight-parameter shape, which places a FillMode enum directly after the
        /// leading IntPtr. The FillMode is passed to the native side as the enum type, not as a
        /// plain int.
        /// </summary>
        [Serializable]
        internal class SsyrLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal SsyrLoader()
            {
            }

            /// <summary>
            /// This method gets its delegate the same way as the ten-parameter loaders, but it
            /// describes a different signature.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // In this eight-entry array, position 1 is FillMode, positions 2, 5 and 7 are int,
                // and positions 0, 3, 4 and 6 are IntPtr. The order here must match the Func type
                // arguments above exactly.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38454), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        [Serializable]
        internal class DsyrLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal DsyrLoader()
            {
            }

            /// <summary>
            /// Same eight-parameter fill-mode shape as SsyrLoader; only the pool
            /// index differs.
            /// </summary>
            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38481), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This loader has the same eight-parameter FillMode shape as SsyrLoader and DsyrLoader.
        /// </summary>
        [Serializable]
        internal class CsyrLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal CsyrLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // Only the pool index 38508 differs from the other eight-parameter loaders. The
                // Type array is a copy of theirs and must be changed together with the Func type.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38508), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This is another eight-parameter FillMode loader, and it follows the same binding steps.
        /// </summary>
        [Serializable]
        internal class ZsyrLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZsyrLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38535), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This loader uses the eight-parameter FillMode shape. Its Invoke differs from the ones
        /// above only in the index read from the pool.
        /// </summary>
        [Serializable]
        internal class CherLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal CherLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38562), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This is the last eight-parameter loader in the file.
        /// </summary>
        [Serializable]
        internal class ZherLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZherLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(Licensing.StringPool.ReadString(38589), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(int),
                });
            }
        }

        /// <summary>
        /// This starts the seven-parameter shape. It matches the eight-parameter form except that
        /// the final int is dropped, so the signature ends with an IntPtr.
        /// </summary>
        [Serializable]
        internal class SsprLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>
        {
            internal SsprLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // In this seven-entry array, position 1 is FillMode, positions 2 and 5 are int,
                // and the rest are IntPtr. Adding back a trailing int here without also changing
                // the Func type would break the match.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>(Licensing.StringPool.ReadString(38616), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                });
            }
        }

        /// <summary>
        /// This loader has the same seven-parameter shape as SsprLoader and binds the name at pool
        /// index 38643.
        /// </summary>
        [Serializable]
        internal class DsprLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>
        {
            internal DsprLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>(Licensing.StringPool.ReadString(38643), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                });
            }
        }

        /// <summary>
        /// This loader also uses the seven-parameter FillMode shape, with the identical Type array.
        /// </summary>
        [Serializable]
        internal class ChprLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>
        {
            internal ChprLoader()
            {
            }

            public override Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                // The Status return type is passed separately from the parameter array, so it must
                // agree with the last generic argument of the Func type.
                return InteropUtil.Instance.readCUBLASDllMethod<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>(Licensing.StringPool.ReadString(38670), typeof(Status), new Type[] {
                    typeof(IntPtr),
                    typeof(FillMode),
                    typeof(int),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(int),
                    typeof(IntPtr),
                });
            }
        }

        [Serializable]
        internal partial class ZhprLoader : FSharpFunc<Unit, Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// The constructor is empty and internal, as in the other loaders. ZhprLoader declares
            /// the seven-parameter FillMode delegate shape as its base type argument.
            /// </summary>
            internal ZhprLoader()
            {
            }
        }
    }
}
