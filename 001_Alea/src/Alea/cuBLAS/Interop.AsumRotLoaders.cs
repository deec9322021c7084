/*
 * Binds native routines to .NET delegates, one small loader class per routine, each an F# function
 * from Unit to a typed Func. Invoking a loader fetches the routine's name from
 * Licensing.StringPool by a fixed numeric id, then hands that name, the Status return type and an
 * array of parameter types to InteropUtil.Instance.readCUBLASDllMethod, which returns the
 * delegate. The loaders share no state and keep no fields, so Invoke can be called in any order
 * and at any time. Four argument shapes occur: five slots alternating nint and int, eight slots
 * alternating and ending in two nints, five nints, and seven alternating slots.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        internal partial class IcaminLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, Status>>
        {
            /// <summary>
            /// The Unit argument is ignored. The returned delegate comes straight from
            /// readCUBLASDllMethod, so a failure to resolve the name or the signature surfaces from
            /// that call and is not caught here.
            /// </summary>
            public override Func<nint, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                // The helper is reached through its static Instance member on each call rather
                // than being cached in a field, which keeps the class field-free.
                var _instance = InteropUtil.Instance;
                // The routine name is held in the string pool and looked up by id on every Invoke.
                // Changing the id binds a different entry, and nothing here checks that the entry
                // found has this argument shape.
                var dllName = Licensing.StringPool.GetString(36366);
                // The result type passed here has to agree with the last type argument of the Func
                // requested below, since both describe the same native return value.
                var returnType = typeof (Status);
                // The array length has to equal the number of delegate parameters, five here. Each
                // slot's type must match the delegate's argument at the same position.
                var paramTypes = new Type[5];
                // The slots run left to right as nint, int, nint, int, nint, mirroring the order
                // of the Func type arguments on the class declaration.
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                // The generic argument is written with IntPtr and Int32, while the override
                // declares nint and int. In C# nint aliases IntPtr and int aliases Int32, so these
                // are the same delegate type and the value is returned without conversion.
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Serializable lets the function object pass through .NET serialization; with no fields,
        /// nothing beyond its type needs to be stored.
        /// </summary>
        [Serializable]
        internal class IzaminLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, Status>>
        {
            /// <summary>
            /// An empty internal constructor means only code in this assembly can create loader
            /// instances.
            /// </summary>
            internal IzaminLoader()
            {
            }

            /// <summary>
            /// Same five-slot layout as IcaminLoader. Only the resource id differs, and the
            /// same holds for loaders C to F.
            /// </summary>
            public override Func<nint, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36397);
                var returnType = typeof (Status);
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Shares the five-slot pointer and int shape used by the min-index loaders above, so only
        /// the string-pool id sets it apart from them.
        /// </summary>
        [Serializable]
        internal class SasumLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, Status>>
        {
            internal SasumLoader()
            {
            }

            /// <summary>
            /// Builds the same five-entry type array as the loaders above and resolves the entry
            /// named by id 36428.
            /// </summary>
            public override Func<nint, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                // Every pool id in this file is distinct. Copying a loader without changing the id
                // would make two classes resolve the same native entry.
                var dllName = Licensing.StringPool.GetString(36428);
                var returnType = typeof (Status);
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Same five-slot shape as SasumLoader, bound under its own pool id.
        /// </summary>
        [Serializable]
        internal class DasumLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, Status>>
        {
            internal DasumLoader()
            {
            }

            /// <summary>
            /// The steps match SasumLoader's Invoke exactly; only the id passed to GetString
            /// changes.
            /// </summary>
            public override Func<nint, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36457);
                var returnType = typeof (Status);
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Another five-slot loader whose delegate is identical in type to SasumLoader's, so
        /// callers cannot tell the two apart by signature alone.
        /// </summary>
        [Serializable]
        internal class ScasumLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, Status>>
        {
            internal ScasumLoader()
            {
            }

            /// <summary>
            /// Because the signature is shared, the id at the next line decides which native
            /// routine the returned Func actually calls.
            /// </summary>
            public override Func<nint, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36486);
                var returnType = typeof (Status);
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Five-slot loader like the others in this group, differing only by pool id.
        /// </summary>
        [Serializable]
        internal class DzasumLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, Status>>
        {
            internal DzasumLoader()
            {
            }

            /// <summary>
            /// Resolves by id 36517 with the same Status result and five-entry parameter array.
            /// </summary>
            public override Func<nint, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36517);
                var returnType = typeof (Status);
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Eight-slot shape: three pointer and int pairs followed by two trailing pointers with no
        /// int after them.
        /// </summary>
        [Serializable]
        internal class SrotLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, int, nint, nint, Status>>
        {
            internal SrotLoader()
            {
            }

            /// <summary>
            /// Builds the eight-entry array and resolves the entry named by id 36548. The returned
            /// Func therefore takes eight arguments, and a caller passing them in another order
            /// would still compile if the types lined up.
            /// </summary>
            public override Func<nint, int, nint, int, nint, int, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36548);
                var returnType = typeof (Status);
                // Traced position by position, the array is {nint, int, nint, int, nint, int,
                // nint, nint}, so the delegate's seventh and eighth arguments are both nint.
                var paramTypes = new Type[8];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                paramTypes[5] = (typeof(int));
                paramTypes[6] = (typeof(nint));
                paramTypes[7] = (typeof(nint));
                // The eight type arguments here must stay in step with the eight array entries
                // above. Editing one without the other would pair a mismatched delegate with the
                // parameter list.
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Int32, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        [Serializable]
        internal class DrotLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, int, nint, nint, Status>>
        {
            internal DrotLoader()
            {
            }

            /// <summary>
            /// Same eight-slot layout as SrotLoader. Only the resource id differs, and
            /// the same holds for loaders C to F.
            /// </summary>
            public override Func<nint, int, nint, int, nint, int, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36575);
                var returnType = typeof (Status);
                var paramTypes = new Type[8];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                paramTypes[5] = (typeof(int));
                paramTypes[6] = (typeof(nint));
                paramTypes[7] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Int32, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Eight-slot loader with the same layout as SrotLoader, bound under its own id.
        /// </summary>
        [Serializable]
        internal class CrotLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, int, nint, nint, Status>>
        {
            internal CrotLoader()
            {
            }

            /// <summary>
            /// Identical steps to SrotLoader's Invoke apart from the id 36602.
            /// </summary>
            public override Func<nint, int, nint, int, nint, int, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36602);
                var returnType = typeof (Status);
                var paramTypes = new Type[8];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                paramTypes[5] = (typeof(int));
                paramTypes[6] = (typeof(nint));
                paramTypes[7] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Int32, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Same eight-slot delegate type as the other rotation loaders here.
        /// </summary>
        [Serializable]
        internal class CsrotLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, int, nint, nint, Status>>
        {
            internal CsrotLoader()
            {
            }

            /// <summary>
            /// Resolves by id 36629. The delegate type alone does not distinguish this loader from
            /// CrotLoader.
            /// </summary>
            public override Func<nint, int, nint, int, nint, int, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36629);
                var returnType = typeof (Status);
                var paramTypes = new Type[8];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                paramTypes[5] = (typeof(int));
                paramTypes[6] = (typeof(nint));
                paramTypes[7] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Int32, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Eight-slot loader, same layout and Status result as SrotLoader.
        /// </summary>
        [Serializable]
        internal class ZrotLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, int, nint, nint, Status>>
        {
            internal ZrotLoader()
            {
            }

            /// <summary>
            /// Resolves by id 36658 using the same eight-entry parameter array.
            /// </summary>
            public override Func<nint, int, nint, int, nint, int, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36658);
                var returnType = typeof (Status);
                var paramTypes = new Type[8];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                paramTypes[5] = (typeof(int));
                paramTypes[6] = (typeof(nint));
                paramTypes[7] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Int32, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Last of the eight-slot loaders, again differing only by pool id.
        /// </summary>
        [Serializable]
        internal class ZdrotLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, int, nint, nint, Status>>
        {
            internal ZdrotLoader()
            {
            }

            /// <summary>
            /// Resolves by id 36685. Its steps mirror ZrotLoader's Invoke.
            /// </summary>
            public override Func<nint, int, nint, int, nint, int, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36685);
                var returnType = typeof (Status);
                var paramTypes = new Type[8];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                paramTypes[5] = (typeof(int));
                paramTypes[6] = (typeof(nint));
                paramTypes[7] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Int32, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Five-slot loader in which every argument is a pointer and none is an int, unlike the
        /// five-slot loaders near the top of the file.
        /// </summary>
        [Serializable]
        internal class SrotgLoader: FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, Status>>
        {
            internal SrotgLoader()
            {
            }

            /// <summary>
            /// Resolves by id 36714, passing five nint entries and the Status result.
            /// </summary>
            public override Func<nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36714);
                var returnType = typeof (Status);
                // Although the length matches the first group, the types differ: {nint, nint,
                // nint, nint, nint} rather than {nint, int, nint, int, nint}. Swapping the two
                // arrays would request a different signature.
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(nint));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(nint));
                paramTypes[4] = (typeof(nint));
                // The Func is built from five IntPtr arguments, matching the five nint entries.
                return _instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        [Serializable]
        internal class DrotgLoader: FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, Status>>
        {
            internal DrotgLoader()
            {
            }

            /// <summary>
            /// Same all-pointer layout as SrotgLoader. Only the resource id differs,
            /// and the same holds for loaders C and D.
            /// </summary>
            public override Func<nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36743);
                var returnType = typeof (Status);
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(nint));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(nint));
                paramTypes[4] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// All-pointer loader like SrotgLoader, bound under its own id.
        /// </summary>
        [Serializable]
        internal class CrotgLoader: FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, Status>>
        {
            internal CrotgLoader()
            {
            }

            /// <summary>
            /// Resolves by id 36772 with the same five nint entries.
            /// </summary>
            public override Func<nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36772);
                var returnType = typeof (Status);
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(nint));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(nint));
                paramTypes[4] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// All-pointer loader like SrotgLoader, bound under its own id.
        /// </summary>
        [Serializable]
        internal class ZrotgLoader: FSharpFunc<Unit, Func<nint, nint, nint, nint, nint, Status>>
        {
            internal ZrotgLoader()
            {
            }

            /// <summary>
            /// Resolves by id 36801. The array and delegate type are identical to CrotgLoader's.
            /// </summary>
            public override Func<nint, nint, nint, nint, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36801);
                var returnType = typeof (Status);
                var paramTypes = new Type[5];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(nint));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(nint));
                paramTypes[4] = (typeof(nint));
                return _instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        /// <summary>
        /// Seven-slot shape: three pointer and int pairs followed by one trailing pointer.
        /// </summary>
        [Serializable]
        internal class SrotmLoader: FSharpFunc<Unit, Func<nint, int, nint, int, nint, int, nint, Status>>
        {
            internal SrotmLoader()
            {
            }

            /// <summary>
            /// Resolves by id 36830 and returns a seven-argument Func producing Status.
            /// </summary>
            public override Func<nint, int, nint, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                var _instance = InteropUtil.Instance;
                var dllName = Licensing.StringPool.GetString(36830);
                var returnType = typeof (Status);
                // The array has seven entries because the delegate has seven parameters. Compared
                // with the eight-slot rotation loaders, the second trailing pointer is absent.
                var paramTypes = new Type[7];
                paramTypes[0] = (typeof(nint));
                paramTypes[1] = (typeof(int));
                paramTypes[2] = (typeof(nint));
                paramTypes[3] = (typeof(int));
                paramTypes[4] = (typeof(nint));
                paramTypes[5] = (typeof(int));
                // The single trailing nint closes the list, so the array is {nint, int, nint, int,
                // nint, int, nint}.
                paramTypes[6] = (typeof(nint));
                // The seven type arguments mirror the seven array entries, and DrotmLoader below
                // declares the same Func type for its own result.
                return _instance.readCUBLASDllMethod<Func<IntPtr, Int32, IntPtr, Int32, IntPtr, Int32, IntPtr, Status>>(dllName, returnType, paramTypes);
            }
        }

        [Serializable]
        internal partial class DrotmLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// Same delegate shape as SrotmLoader, with seven arguments and a Status
            /// result.
            /// </summary>
            internal DrotmLoader()
            {
            }
        }
    }
}
