/*
 * Each nested loader is an F# function value that takes unit and returns a typed .NET delegate for
 * one native routine. Its Invoke reads the InteropUtil.Instance singleton and looks up the
 * routine's name in StringPool by a fixed numeric id. It then describes the signature twice: once
 * as the Func type arguments and once as a Type array. The name, the Status return type and that
 * array go to readCUBLASDllMethod. The loaders keep no state of their own, and they come in four
 * signature shapes of 12, 14, 15 and 13 arguments; loaders of one shape differ only in the id.
 */
using System;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        internal partial class ZtrsmLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// Produces the 12-argument delegate: IntPtr, then SideMode, FillMode, Operation and
            /// DiagType, then two ints, then IntPtr, IntPtr, int, IntPtr, int. The unit argument
            /// carries no data, so every call repeats the same lookup with the same inputs.
            /// </summary>
            public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                // The singleton is read on each Invoke rather than kept in a field, so the loader
                // object itself carries no state.
                var util = InteropUtil.Instance;
                // The numeric id selects the routine name from the pool. Each loader in this file
                // uses a different id, so a new loader needs an id that resolves to its own
                // routine's name.
                var name = StringPool.GetMessage(39951);
                // Every loader here passes Status, which matches the last type argument of its
                // Func.
                var returnType = typeof (Status);
                // The array lists the same types, in the same order, as the Func's parameters
                // before Status. readCUBLASDllMethod gets both descriptions, so changing one
                // without the other leaves them disagreeing. The size 12 must equal the number of
                // entries, or the code does not compile.
                var argTypes = new Type[12]
                {
                    typeof (IntPtr),
                    typeof (SideMode),
                    typeof (FillMode),
                    typeof (Operation),
                    typeof (DiagType),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                }
                ;
                // The generic argument fixes the delegate type that Invoke returns, so callers get
                // a Func with typed parameters instead of an untyped delegate.
                return
                    util.readCUBLASDllMethod
                        <Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int
                            , Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// This loader has a 14-argument shape: the 12-argument shape above with one more IntPtr
        /// and int pair at the end. The next three loaders share this exact shape. Serializable
        /// lets the runtime's serialization machinery handle instances; the class declares no
        /// fields.
        /// </summary>
        [Serializable]
        internal class StrmmLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr,
            IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// Being internal, this constructor limits creation to this assembly. It is empty
            /// because Invoke gathers everything it needs at call time.
            /// </summary>
            internal StrmmLoader()
            {
            }

            /// <summary>
            /// Follows the same steps as the 12-argument loader, but with a 14-entry type array.
            /// </summary>
            public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr
                , int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // A different id from the other loaders, so a different routine name is requested
                // under the same 14-argument signature.
                var name = StringPool.GetMessage(39980);
                var returnType = typeof (Status);
                // The last two entries, IntPtr and int, are the pair absent from the 12-argument
                // array. Positions 2 to 5 keep the four enum types in the order SideMode,
                // FillMode, Operation, DiagType.
                var argTypes = new Type[14]
                {
                    typeof (IntPtr),
                    typeof (SideMode),
                    typeof (FillMode),
                    typeof (Operation),
                    typeof (DiagType),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                }
                ;
                // The Func type argument lists exactly the 14 array entries followed by Status.
                return
                    util.readCUBLASDllMethod
                        <Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int
                            , IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same 14-argument shape as the loader above; only the message id differs.
        /// </summary>
        [Serializable]
        internal class DtrmmLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr,
            IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// Internal and empty, like every loader constructor in this file.
            /// </summary>
            internal DtrmmLoader()
            {
            }

            /// <summary>
            /// Invoke ignores its unit argument and rebuilds the name and type array on every call.
            /// </summary>
            public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr
                , int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // This id differs from the neighbouring trmm-shaped loaders, which is the only
                // thing that tells these four classes apart.
                var name = StringPool.GetMessage(40009);
                var returnType = typeof (Status);
                // Identical to the previous 14-entry array. Keep all four in step with their Func
                // types if the shape changes.
                var argTypes = new Type[14]
                {
                    typeof (IntPtr),
                    typeof (SideMode),
                    typeof (FillMode),
                    typeof (Operation),
                    typeof (DiagType),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                }
                ;
                // Returns whatever delegate readCUBLASDllMethod builds for this name and
                // signature.
                return
                    util.readCUBLASDllMethod
                        <Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int
                            , IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// A third loader with the 14-argument shape; its signature matches the two before it.
        /// </summary>
        [Serializable]
        internal class CtrmmLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr,
            IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// No initialisation is needed, since the class has no fields.
            /// </summary>
            internal CtrmmLoader()
            {
            }

            public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr
                , int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The id picks this loader's routine name; the rest of Invoke matches its
                // siblings.
                var name = StringPool.GetMessage(40038);
                var returnType = typeof (Status);
                // Same order as the Func parameters: handle-like IntPtr first, then the four
                // enums, two ints, and three IntPtr-int groups, with the first group holding two
                // IntPtrs.
                var argTypes = new Type[14]
                {
                    typeof (IntPtr),
                    typeof (SideMode),
                    typeof (FillMode),
                    typeof (Operation),
                    typeof (DiagType),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                }
                ;
                // Type arguments and array entries agree one for one, 14 each.
                return
                    util.readCUBLASDllMethod
                        <Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int
                            , IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// The last loader with the 14-argument shape.
        /// </summary>
        [Serializable]
        internal class ZtrmmLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr,
            IntPtr, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal ZtrmmLoader()
            {
            }

            public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr
                , int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // A separate id, so a separate name is resolved under the same signature as the
                // three loaders above.
                var name = StringPool.GetMessage(40067);
                var returnType = typeof (Status);
                var argTypes = new Type[14]
                {
                    typeof (IntPtr),
                    typeof (SideMode),
                    typeof (FillMode),
                    typeof (Operation),
                    typeof (DiagType),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int)
                }
                ;
                // Returns the delegate for the 14-argument signature.
                return
                    util.readCUBLASDllMethod
                        <Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int
                            , IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// This loader has a 15-argument shape with no side, fill or diag enums. It takes an
        /// IntPtr, two Operation values, three ints, then IntPtr, IntPtr, int, IntPtr, int, IntPtr,
        /// IntPtr, int, and a final int. The next three loaders share it.
        /// </summary>
        [Serializable]
        internal class SgemmBatchedLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int,
            IntPtr, int, IntPtr, IntPtr, int, int, Status>>
        {
            /// <summary>
            /// Internal, empty constructor; creation stays inside the assembly.
            /// </summary>
            internal SgemmBatchedLoader()
            {
            }

            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr
                , IntPtr, int, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The id selects this loader's name; the Operation and int layout below is what
                // sets it apart from the trmm-shaped loaders.
                var name = StringPool.GetMessage(40096);
                var returnType = typeof (Status);
                // Two Operation entries follow the first IntPtr, where the 14-argument arrays have
                // four different enums. The final two ints have no IntPtr between them.
                var argTypes = new Type[15]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (int)
                }
                ;
                // The Func lists the same 15 types followed by Status.
                return
                    util.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr,
                        int, IntPtr, IntPtr, int, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same 15-argument shape as the loader above, with a different id.
        /// </summary>
        [Serializable]
        internal class DgemmBatchedLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int,
            IntPtr, int, IntPtr, IntPtr, int, int, Status>>
        {
            internal DgemmBatchedLoader()
            {
            }

            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr
                , int, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Only this id separates the loader from its 15-argument siblings.
                var name = StringPool.GetMessage(40133);
                var returnType = typeof (Status);
                // Must stay identical to its Func's first 15 type arguments, entry for entry.
                var argTypes = new Type[15]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (int)
                }
                ;
                return
                    util.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr,
                        int, IntPtr, IntPtr, int, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// The third 15-argument loader.
        /// </summary>
        [Serializable]
        internal class CgemmBatchedLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int,
            IntPtr, int, IntPtr, IntPtr, int, int, Status>>
        {
            internal CgemmBatchedLoader()
            {
            }

            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr
                , int, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Its own id; everything else in Invoke matches the other batched loaders.
                var name = StringPool.GetMessage(40170);
                var returnType = typeof (Status);
                // Fifteen entries, so the declared size must stay 15 for the initializer to
                // compile.
                var argTypes = new Type[15]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (int)
                }
                ;
                return
                    util.readCUBLASDllMethod<Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr,
                        int, IntPtr, IntPtr, int, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// The last 15-argument loader.
        /// </summary>
        [Serializable]
        internal class ZgemmBatchedLoader
            : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int,
                IntPtr, IntPtr, int, int, Status>>
        {
            internal ZgemmBatchedLoader()
            {
            }

            public override Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int,
                IntPtr, IntPtr, int, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Looks up this loader's own name under the shared 15-argument signature.
                var name = StringPool.GetMessage(40207);
                var returnType = typeof (Status);
                var argTypes = new Type[15]
                {
                    typeof (IntPtr),
                    typeof (Operation),
                    typeof (Operation),
                    typeof (int),
                    typeof (int),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (IntPtr),
                    typeof (IntPtr),
                    typeof (int),
                    typeof (int)
                }
                ;
                // Returns the delegate typed with the 15 parameters and Status.
                return
                    util.readCUBLASDllMethod
                        <Func<IntPtr, Operation, Operation, int, int, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr,
                            IntPtr, int, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// This loader has a 13-argument shape: IntPtr, two Operation values, two ints, then
        /// IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int.
        /// </summary>
        [Serializable]
        internal class SgeamLoader
            : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int,
                IntPtr, int, Status>>
        {
            /// <summary>
            /// Internal, empty constructor, as with every other loader.
            /// </summary>
            internal SgeamLoader()
            {
            }

            /// <summary>
            /// Follows the same lookup steps, but with a 13-entry array.
            /// </summary>
            public override Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int
                , Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The id resolves this loader's name; the array below defines the signature it is
                // requested under.
                var name = StringPool.GetMessage(40244);
                var returnType = typeof (Status);
                // Compared with the 15-argument arrays, this one drops one int after the
                // Operations and ends on a single IntPtr and int pair. It has two IntPtr, IntPtr,
                // int groups before that pair.
                var argTypes = new Type[13]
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
                }
                ;
                // The Func type arguments repeat the 13 array entries and end with Status.
                return
                    util.readCUBLASDllMethod
                        <Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr,
                            int, Status>>(name, returnType, argTypes);
            }
        }

        [Serializable]
        internal partial class DgeamLoader : FSharpFunc<Unit, Func<IntPtr, Operation, Operation, int, int, IntPtr, IntPtr, int, IntPtr,
            IntPtr, int, IntPtr, int, Status>>
        {
            /// <summary>
            /// This constructor is empty and internal. The class's Func type has the same
            /// 13-argument shape as the loader above.
            /// </summary>
            internal DgeamLoader()
            {
            }
        }
    }
}
