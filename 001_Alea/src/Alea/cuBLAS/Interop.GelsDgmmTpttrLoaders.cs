using System;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop 
    {
        internal partial class IntIntPointerLoaderD : FSharpFunc<Unit, Func<nint, int, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Invoke ignores its Unit argument; calling it is what starts the lookup. This method
            /// keeps nothing between calls, so each call repeats the binding.
            /// </summary>
            public override Func<nint, int, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                // The native routine's exported name is kept in a string table under a numeric id.
                // The text it yields must match the exported symbol exactly, or the lookup cannot
                // find it.
                var name = Licensing.StringPool.GetString(41233);
                // Must equal the last generic argument of the delegate type, which is Status in
                // every loader here.
                var returnType = typeof(Status);
                // The count and order must match the delegate type below: eight entries for eight
                // arguments, with Status as the return.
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
                // Native failures come back as the Status value from calling this delegate. This
                // loader does not look at it, so callers must check it.
                return util.readCUBLASDllMethod<Func<nint, int, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class BatchedOperationLoader : FSharpFunc<Unit, Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>
        {
            /// <summary>
            /// Internal and empty, so instances can only be created inside this assembly and carry
            /// no state.
            /// </summary>
            internal BatchedOperationLoader()
            {
            }
        
            /// <summary>
            /// Same steps as the other loaders: fetch the name, describe the signature, bind. Only
            /// the id and the argument shape change.
            /// </summary>
            public override Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = Licensing.StringPool.GetString(41272);
                var returnType = typeof(Status);
                // Each entry must match, in count and order, the generic arguments of the delegate
                // type given to CreateUnmanagedFunction. Nothing checks the two against each other
                // at compile time. nint is pointer-sized, so the same list fits both 32-bit and
                // 64-bit processes.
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
                // The generic arguments here and the paramTypes entries above must be edited
                // together.
                return util.readCUBLASDllMethod<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        /// <summary>
        /// Same delegate signature as BatchedOperationLoader, ScaledOperationLoader and
        /// ExtendedOperationLoader. Only the string table id tells these four apart, so a wrong id
        /// binds a different routine with no compile-time error.
        /// </summary>
        [Serializable]
        internal class StridedOperationLoader : FSharpFunc<Unit, Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>
        {
            internal StridedOperationLoader()
            {
            }
        
            public override Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = Licensing.StringPool.GetString(41309);
                var returnType = typeof(Status);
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
                // The generic arguments here and the paramTypes entries above must be edited
                // together.
                return util.readCUBLASDllMethod<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class ScaledOperationLoader : FSharpFunc<Unit, Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>
        {
            internal ScaledOperationLoader()
            {
            }
        
            public override Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = Licensing.StringPool.GetString(41346);
                var returnType = typeof(Status);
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
                // The generic arguments here and the paramTypes entries above must be edited
                // together.
                return util.readCUBLASDllMethod<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class ExtendedOperationLoader : FSharpFunc<Unit, Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>
        {
            internal ExtendedOperationLoader()
            {
            }
        
            public override Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = Licensing.StringPool.GetString(41383);
                var returnType = typeof(Status);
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
                // The generic arguments here and the paramTypes entries above must be edited
                // together.
                return util.readCUBLASDllMethod<Func<nint, Operation, int, int, int, nint, int, nint, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        /// <summary>
        /// SideModeLoader, SideModeWideLoader, SideModeCompactLoader and SideModeTrailingLoader
        /// share one signature and differ only by string table id, so an id mix-up is silent.
        /// </summary>
        [Serializable]
        internal class SideModeLoader : FSharpFunc<Unit, Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>
        {
            internal SideModeLoader()
            {
            }
        
            public override Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = Licensing.StringPool.GetString(41420);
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
                // With ten arguments, the delegate type and the ten paramTypes entries must line
                // up one for one.
                return util.readCUBLASDllMethod<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class SideModeWideLoader : FSharpFunc<Unit, Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>
        {
            internal SideModeWideLoader()
            {
            }
        
            public override Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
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
                return util.readCUBLASDllMethod<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class SideModeCompactLoader : FSharpFunc<Unit, Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>
        {
            internal SideModeCompactLoader()
            {
            }
        
            public override Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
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
                return util.readCUBLASDllMethod<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class SideModeTrailingLoader : FSharpFunc<Unit, Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>
        {
            internal SideModeTrailingLoader()
            {
            }
        
            public override Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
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
                return util.readCUBLASDllMethod<Func<nint, SideMode, int, int, nint, int, nint, int, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        /// <summary>
        /// FillModeLoader, FillModeOffsetLoader, FillModeStridedLoader and FillModeCompactLoader
        /// share this signature and differ only by id. FillModeSwappedLoader looks alike but orders
        /// its arguments differently.
        /// </summary>
        [Serializable]
        internal class FillModeLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, Status>>
        {
            internal FillModeLoader()
            {
            }
        
            public override Func<nint, FillMode, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = Licensing.StringPool.GetString(41512);
                var returnType = typeof(Status);
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(FillMode),
                    typeof(int),
                    typeof(nint),
                    typeof(nint),
                    typeof(int)
                };
                // With six arguments, the delegate type and the six paramTypes entries must line
                // up one for one.
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class FillModeOffsetLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, Status>>
        {
            internal FillModeOffsetLoader()
            {
            }
        
            public override Func<nint, FillMode, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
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
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class FillModeStridedLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, Status>>
        {
            internal FillModeStridedLoader()
            {
            }
        
            public override Func<nint, FillMode, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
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
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        [Serializable]
        internal class FillModeCompactLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, Status>>
        {
            internal FillModeCompactLoader()
            {
            }
        
            public override Func<nint, FillMode, int, nint, nint, int, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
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
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, nint, int, Status>>(name, returnType, paramTypes);
            }
        }
        
        /// <summary>
        /// The only loader here whose pointer and int arguments are not in the order of its
        /// FillMode siblings. Do not copy their type lists into it.
        /// </summary>
        [Serializable]
        internal class FillModeSwappedLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, int, nint, Status>>
        {
            internal FillModeSwappedLoader()
            {
            }
        
            public override Func<nint, FillMode, int, nint, int, nint, Status> Invoke(Unit _arg1)
            {
                var util = InteropUtil.Instance;
                var name = Licensing.StringPool.GetString(41612);
                var returnType = typeof(Status);
                // The order here is nint, int, nint, unlike the nint, nint, int of the other
                // FillMode loaders. Keep it in step with the delegate type this method returns; if
                // the two differ, every later argument lands in the wrong slot when passed to
                // native code.
                var paramTypes = new [] {
                    typeof(nint),
                    typeof(FillMode),
                    typeof(int),
                    typeof(nint),
                    typeof(int),
                    typeof(nint)
                };
                return util.readCUBLASDllMethod<Func<nint, FillMode, int, nint, int, nint, Status>>(name, returnType, paramTypes);
            }
        }
    }
}
