/*
 * Builds typed delegates for native routines in the cuBLAS interop layer, with one small loader
 * class per routine. Each loader subclasses FSharpFunc from unit to a Func delegate, so F# code
 * can apply it to unit and get the delegate back. Invoke looks up a routine name in
 * Licensing.StringPool by a numeric id, sets Status as the return type, and lists the parameter
 * types in call order. It passes all three to InteropUtil.Instance.readCUBLASDllMethod with the
 * matching Func type. The loaders hold no fields, and within each family the classes differ only
 * by the id they pass.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop 
    {
        internal partial class ZgeqrfBatchedLoader : FSharpFunc<Unit, Func<nint, int, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// The unit argument is ignored. Each call repeats the name lookup and the read,
            /// because this method does not store the delegate it returns.
            /// </summary>
            public override Func<nint, int, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                // Fetched on every call from the shared InteropUtil.Instance, so every loader in
                // this file goes through the same helper object.
                var util = InteropUtil.Instance;
                // The id decides which name is bound. Changing it rebinds the delegate to whatever
                // that pool entry yields, and nothing checks that name against the signature
                // below.
                var name = Licensing.StringPool.GetString(41233);
                // Must agree with the last type argument of the Func that Invoke returns. That
                // argument is Status here, as it is in every loader in this file.
                var returnType = typeof(Status);
                // Eight entries, in the same order as the Func's first eight type arguments.
                // Reordering or dropping one here without changing the delegate type still
                // compiles, because the compiler never compares this array with the generic
                // argument.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // The generic argument restates the shape already given by returnType and
                // paramTypes, so all three must be edited together when the signature changes.
                return util.readCUBLASDllMethod<Func<nint, int, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        /// <summary>
        /// Serializable marks the type for .NET runtime serialization. The class declares no
        /// fields, so an instance carries no state.
        /// </summary>
        [Serializable]
        internal class SgelsBatchedLoader : FSharpFunc<Unit, Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Internal, so only code in this assembly can create the loader.
            /// </summary>
            internal SgelsBatchedLoader()
            {
            }
        
            /// <summary>
            /// Produces a twelve-parameter delegate: nint at positions 1, 6, 8, 10 and 11,
            /// Operation at position 2, and int everywhere else.
            /// </summary>
            public override Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Resolved again on each Invoke. The loader does not keep the resulting string.
                var name = Licensing.StringPool.GetString(41272);
                var returnType = typeof(Status);
                // Checked against the delegate: the array holds twelve types, matching the twelve
                // inputs before Status. So index 1 is typeof(Operation), just as the Func's second
                // argument is Operation.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(Operation),
                    typeof(int),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // Returns whatever the helper yields, and this method adds no handling of its own
                // around the call.
                return util.readCUBLASDllMethod<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        /// <summary>
        /// Same delegate signature as SgelsBatchedLoader, CgelsBatchedLoader and
        /// ZgelsBatchedLoader. Only the string table id tells these four apart, so a wrong id
        /// binds a different routine with no compile-time error.
        /// </summary>
        [Serializable]
        internal class DgelsBatchedLoader : FSharpFunc<Unit, Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Internal, like the other loaders, so instances are created only inside this
            /// assembly.
            /// </summary>
            internal DgelsBatchedLoader()
            {
            }
        
            /// <summary>
            /// Same body as SgelsBatchedLoader.Invoke apart from the id, so a signature change must
            /// be applied to all four gels loaders at once.
            /// </summary>
            public override Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Resolved per call, like the other ids in this family.
                var name = Licensing.StringPool.GetString(41309);
                var returnType = typeof(Status);
                // After the leading nint and Operation come three ints, then two nint and int
                // pairs, then two nints and a final int.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(Operation),
                    typeof(int),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // The returned delegate's argument order is fixed by the generic argument here,
                // not by the array.
                return util.readCUBLASDllMethod<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class CgelsBatchedLoader : FSharpFunc<Unit, Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Creation is limited to this assembly.
            /// </summary>
            internal CgelsBatchedLoader()
            {
            }
        
            /// <summary>
            /// Twelve inputs and a Status result, identical to the other gels loaders.
            /// </summary>
            public override Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // This id is the only part of the class that differs from its three siblings.
                var name = Licensing.StringPool.GetString(41346);
                var returnType = typeof(Status);
                // The array must stay element-for-element equal to the sibling loaders' arrays, or
                // the shared signature no longer holds.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(Operation),
                    typeof(int),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // A new delegate is requested on every Invoke. Nothing here caches it.
                return util.readCUBLASDllMethod<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class ZgelsBatchedLoader : FSharpFunc<Unit, Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Creation is limited to this assembly.
            /// </summary>
            internal ZgelsBatchedLoader()
            {
            }
        
            /// <summary>
            /// Same twelve-parameter shape as the other gels loaders.
            /// </summary>
            public override Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Changing this id alone rebinds the delegate while the signature stays the same.
                var name = Licensing.StringPool.GetString(41383);
                var returnType = typeof(Status);
                // Position 2 is Operation. The remaining slots are nint or int, in the order the
                // Func declares.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(Operation),
                    typeof(int),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // The helper receives the name, the Status return type and this twelve-entry array
                // together.
                return util.readCUBLASDllMethod<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        /// <summary>
        /// SdgmmLoader, DdgmmLoader, CdgmmLoader and ZdgmmLoader
        /// share one signature and differ only by string table id, so an id mix-up is silent.
        /// </summary>
        [Serializable]
        internal class SdgmmLoader : FSharpFunc<Unit, Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>
        {
            /// <summary>
            /// Internal constructor, with no setup of its own.
            /// </summary>
            internal SdgmmLoader()
            {
            }
        
            /// <summary>
            /// Produces a ten-parameter delegate: nint, SideMode, two ints, then three nint and int
            /// pairs, for example nint at 5 with int at 6.
            /// </summary>
            public override Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The id is looked up on each call, and the resulting name goes straight to the
                // helper.
                var name = Licensing.StringPool.GetString(41420);
                var returnType = typeof(Status);
                // Ten entries, matching the ten inputs before Status. Index 1 is typeof(SideMode),
                // the only enum in this signature.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(SideMode),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int)
                };
                // The generic argument and the array must describe the same ten parameters in the
                // same order.
                return util.readCUBLASDllMethod<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class DdgmmLoader : FSharpFunc<Unit, Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>
        {
            /// <summary>
            /// Creation is limited to this assembly.
            /// </summary>
            internal DdgmmLoader()
            {
            }
        
            /// <summary>
            /// Same body as SdgmmLoader.Invoke except for the id.
            /// </summary>
            public override Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Selects this loader's routine name. The rest of the method is shared with the
                // other dgmm loaders.
                var name = Licensing.StringPool.GetString(41443);
                var returnType = typeof(Status);
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(SideMode),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int)
                };
                // Returns a fresh delegate on each Invoke.
                return util.readCUBLASDllMethod<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class CdgmmLoader : FSharpFunc<Unit, Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>
        {
            /// <summary>
            /// Creation is limited to this assembly.
            /// </summary>
            internal CdgmmLoader()
            {
            }
        
            /// <summary>
            /// Ten inputs and a Status result, like every dgmm loader here.
            /// </summary>
            public override Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The only value that distinguishes this class from the other dgmm loaders.
                var name = Licensing.StringPool.GetString(41466);
                var returnType = typeof(Status);
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(SideMode),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int)
                };
                // Passes the same ten-entry shape as its siblings.
                return util.readCUBLASDllMethod<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class ZdgmmLoader : FSharpFunc<Unit, Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>
        {
            /// <summary>
            /// Creation is limited to this assembly.
            /// </summary>
            internal ZdgmmLoader()
            {
            }
        
            /// <summary>
            /// Same ten-parameter shape as the other dgmm loaders.
            /// </summary>
            public override Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Editing this id alone rebinds the delegate while the signature stays the same.
                var name = Licensing.StringPool.GetString(41489);
                var returnType = typeof(Status);
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(SideMode),
                    typeof(int),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint),
                    typeof(int)
                };
                // All three arguments to the helper must stay consistent with the Func type.
                return util.readCUBLASDllMethod<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        /// <summary>
        /// StpttrLoader, DtpttrLoader, CtpttrLoader and ZtpttrLoader
        /// share this signature and differ only by id. StrttpLoader looks alike but orders
        /// its arguments differently.
        /// </summary>
        [Serializable]
        internal class StpttrLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Internal constructor, with no setup of its own.
            /// </summary>
            internal StpttrLoader()
            {
            }
        
            /// <summary>
            /// Produces a six-parameter delegate: nint, FillMode, int, then two nints, then an int
            /// last.
            /// </summary>
            public override Func<nint, FillMode, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Looked up per call, like the ids in the other families.
                var name = Licensing.StringPool.GetString(41512);
                var returnType = typeof(Status);
                // Positions 4 and 5 are both nint, and the int comes last. StrttpLoader puts an
                // int between its two nint slots instead.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(FillMode),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // Returns the delegate as resolved, with no caching and no handling of its own.
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class DtpttrLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Creation is limited to this assembly.
            /// </summary>
            internal DtpttrLoader()
            {
            }
        
            /// <summary>
            /// Same body as StpttrLoader.Invoke apart from the id.
            /// </summary>
            public override Func<nint, FillMode, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Selects this loader's name. The six-entry signature is shared with the other
                // tpttr loaders.
                var name = Licensing.StringPool.GetString(41537);
                var returnType = typeof(Status);
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(FillMode),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // A new delegate is requested on every Invoke.
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class CtpttrLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Creation is limited to this assembly.
            /// </summary>
            internal CtpttrLoader()
            {
            }
        
            /// <summary>
            /// Six inputs and a Status result, matching the other tpttr loaders.
            /// </summary>
            public override Func<nint, FillMode, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The id is the only part that differs from the sibling loaders.
                var name = Licensing.StringPool.GetString(41562);
                var returnType = typeof(Status);
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(FillMode),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // The generic argument and the array must list the same six types in the same
                // order.
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class ZtpttrLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Creation is limited to this assembly.
            /// </summary>
            internal ZtpttrLoader()
            {
            }
        
            /// <summary>
            /// Same six-parameter shape as the other tpttr loaders.
            /// </summary>
            public override Func<nint, FillMode, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Changing this id alone rebinds the delegate while the signature stays the same.
                var name = Licensing.StringPool.GetString(41587);
                var returnType = typeof(Status);
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(FillMode),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // Passes the name, the Status return type and the six types to the shared helper.
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class StrttpLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, int, nint, Status>>
        {
            /// <summary>
            /// Internal constructor, with no setup of its own.
            /// </summary>
            internal StrttpLoader()
            {
            }
        
            /// <summary>
            /// Six inputs in the order nint, FillMode, int, nint, int, nint. This differs from the
            /// tpttr loaders only in the last two slots.
            /// </summary>
            public override Func<nint, FillMode, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // Looked up on each call, like every other id in this file.
                var name = Licensing.StringPool.GetString(41612);
                var returnType = typeof(Status);
                // Index 4 is int and index 5 is nint. Copying the tpttr array here would swap them
                // and no longer match this Func type.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(FillMode),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint)
                };
                // The generic argument fixes the order nint, FillMode, int, nint, int, nint, and
                // the array above must list the same order.
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, int, nint, Status>>(name, returnType, paramTypes);
            }
        }
    }
}
