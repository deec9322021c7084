using System;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Threading;
using Alea;
using Microsoft.FSharp.Core;

namespace Licensing
{
    internal static partial class IRTypeCacheHelpers
    {
        /// <summary>
        /// Only the first IR type registered for a runtime type is kept. Later calls for the same
        /// type are ignored without error and do not overwrite it. The unit argument is unused and
        /// only gives the F# call site its shape.
        /// </summary>
        internal static void CacheIRType(Alea.IRModuleBuildingContext context, Alea.Constructs.IRType irType, Type type, Unit unit)
        {
            // The check keeps Add from throwing ArgumentException when the same type is cached
            // twice while a module is being built.
            if (!context.irTypeCache.ContainsKey(type)) {
                context.irTypeCache.Add(type, irType);
            };
        }

        /// <summary>
        /// Returns None when the type has never been cached. Because F# represents None as null at
        /// runtime, callers must test the result with the option helpers rather than dereferencing
        /// it.
        /// </summary>
        internal static FSharpOption<Alea.Constructs.IRType> TryGetCachedIRType(Alea.IRModuleBuildingContext context, Type type, Unit unit)
        {
            if (context.irTypeCache.ContainsKey(type)) {
                return FSharpOption<Alea.Constructs.IRType>.Some(context.irTypeCache[type]);
            };
            // A null FSharpOption is None, so this is the cache-miss result, not a failure.
            return null;
        }

        /// <summary>
        /// Returns its argument unchanged, null included. The serializable wrappers here can be
        /// serialized only when their Inner functions are serializable too.
        /// </summary>
        [Serializable]
        internal class StringIdentity : FSharpFunc<string, string>
        {
            internal StringIdentity() : base()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Last stage of the chain: it forwards the int to Inner and returns its string. A null
        /// Inner fails only when Invoke runs, not at construction.
        /// </summary>
        [Serializable]
        internal class CurryWrapper1 : FSharpFunc<int, string>
        {
            public FSharpFunc<int, string> Inner;
        
            internal CurryWrapper1(FSharpFunc<int, string> inner) : base()
            {
                this.Inner = inner;
            }

            public override string Invoke(int arg)
            {
                return (this.Inner).Invoke(arg);
            }
        }

        [Serializable]
        internal class CurryWrapper2 : FSharpFunc<string, FSharpFunc<int, string>>
        {
            public FSharpFunc<string, FSharpFunc<int, string>> Inner;
        
            internal CurryWrapper2(FSharpFunc<string, FSharpFunc<int, string>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<int, string> Invoke(string arg)
            {
                FSharpFunc<int, string> next = (this.Inner).Invoke(arg);
                // Each stage calls Inner right away and wraps the partial result. Any side effects
                // in Inner therefore happen as each argument arrives, not when the final int is
                // supplied.
                return new IRTypeCacheHelpers.CurryWrapper1(next);
            }
        }

        [Serializable]
        internal class CurryWrapper3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> Inner;
        
            internal CurryWrapper3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, FSharpFunc<int, string>> Invoke(string arg)
            {
                FSharpFunc<string, FSharpFunc<int, string>> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.CurryWrapper2(next);
            }
        }

        /// <summary>
        /// Argument order is string, string, string, int. The wrappers peel them off one per
        /// Invoke, ending in CurryWrapper1.
        /// </summary>
        [Serializable]
        internal class CurryWrapper4 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>> Inner;
        
            internal CurryWrapper4(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> Invoke(string arg)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.CurryWrapper3(next);
            }
        }

        [Serializable]
        internal class StringSelf : FSharpFunc<string, string>
        {
            internal StringSelf() : base()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class StringWrapper : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner;
        
            internal StringWrapper(FSharpFunc<string, string> inner) : base()
            {
                this.Inner = inner;
            }

            public override string Invoke(string arg)
            {
                return (this.Inner).Invoke(arg);
            }
        }

        [Serializable]
        internal class CurryStringWrapper2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
        
            internal CurryStringWrapper2(FSharpFunc<string, FSharpFunc<string, string>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, string> Invoke(string arg)
            {
                FSharpFunc<string, string> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.StringWrapper(next);
            }
        }

        /// <summary>
        /// This is the only stage in its chain that takes an int rather than a string. Keep the
        /// type order in step with CurryWrapper5 when changing either one.
        /// </summary>
        [Serializable]
        internal class CurryIntWrapper3 : FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            public FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
        
            internal CurryIntWrapper3(FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(int arg)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.CurryStringWrapper2(next);
            }
        }

        [Serializable]
        internal class CurryWrapper5 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            public FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
        
            internal CurryWrapper5(FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(string arg)
            {
                FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.CurryIntWrapper3(next);
            }
        }

        [Serializable]
        internal class CurryWrapper6 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>> Inner;
        
            internal CurryWrapper6(FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> Invoke(string arg)
            {
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.CurryWrapper5(next);
            }
        }

        /// <summary>
        /// Argument order is string, string, string, int, string, string. This is unwound by
        /// CurryWrapper6, CurryWrapper5, CurryIntWrapper3, CurryStringWrapper2 and StringWrapper in
        /// turn.
        /// </summary>
        [Serializable]
        internal class CurryWrapper7 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>> Inner;
        
            internal CurryWrapper7(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>> Invoke(string arg)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.CurryWrapper6(next);
            }
        }

        [Serializable]
        internal partial class UnitStringFunc : FSharpFunc<string, Unit>
        {
            internal UnitStringFunc() : base()
            {
            }
        }

        [Serializable]
        internal partial class UnitStringFuncAlt : FSharpFunc<string, Unit>
        {
            internal UnitStringFuncAlt() : base()
            {
            }
        }

        [Serializable]
        internal class IdentityViaOperator : FSharpFunc<string, string>
        {
            internal IdentityViaOperator() : base()
            {
            }

            public override string Invoke(string x)
            {
                // Behaves the same as returning x directly.
                return Operators.Identity<string>(x);
            }
        }

        [Serializable]
        internal class StringPassThrough : FSharpFunc<string, string>
        {
            internal StringPassThrough() : base()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class IntStringWrapper : FSharpFunc<int, string>
        {
            public FSharpFunc<int, string> Inner;
        
            internal IntStringWrapper(FSharpFunc<int, string> inner) : base()
            {
                this.Inner = inner;
            }

            public override string Invoke(int arg)
            {
                return (this.Inner).Invoke(arg);
            }
        }

        /// <summary>
        /// Takes a DeviceArch and then an int. The stage after it is IntStringWrapper.
        /// </summary>
        [Serializable]
        internal class DeviceArchWrapper : FSharpFunc<DeviceArch, FSharpFunc<int, string>>
        {
            public FSharpFunc<DeviceArch, FSharpFunc<int, string>> Inner;
        
            internal DeviceArchWrapper(FSharpFunc<DeviceArch, FSharpFunc<int, string>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<int, string> Invoke(DeviceArch arg)
            {
                FSharpFunc<int, string> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.IntStringWrapper(next);
            }
        }

        /// <summary>
        /// Argument order is string, DeviceArch, int, producing a string.
        /// </summary>
        [Serializable]
        internal class StringDeviceArchWrapper : FSharpFunc<string, FSharpFunc<DeviceArch, FSharpFunc<int, string>>>
        {
            public FSharpFunc<string, FSharpFunc<DeviceArch, FSharpFunc<int, string>>> Inner;
        
            internal StringDeviceArchWrapper(FSharpFunc<string, FSharpFunc<DeviceArch, FSharpFunc<int, string>>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<DeviceArch, FSharpFunc<int, string>> Invoke(string arg)
            {
                FSharpFunc<DeviceArch, FSharpFunc<int, string>> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.DeviceArchWrapper(next);
            }
        }

        [Serializable]
        internal class DisposeReaderWriterLock : FSharpFunc<ReaderWriterLockSlim, Unit>
        {
            internal DisposeReaderWriterLock() : base()
            {
            }

            /// <summary>
            /// ReaderWriterLockSlim.Dispose throws SynchronizationLockException while any thread
            /// still holds the lock. Call this only after every reader and writer has released it.
            /// A null lock throws NullReferenceException here.
            /// </summary>
            public override Unit Invoke(ReaderWriterLockSlim @lock)
            {
                @lock.Dispose();
                // F# unit is null at runtime, so returning null is the unit result.
                return null;
            }
        }

        [Serializable]
        internal class LlvmReleaseHandler : FSharpFunc<IntPtr, Unit>
        {
            internal LlvmReleaseHandler() : base()
            {
            }

            public override Unit Invoke(IntPtr dib)
            {
                // The handle goes to kce.Value along with two empty strings. This handler never
                // checks or changes the handle, so a zero IntPtr is forwarded as is.
                LLVMInterop.DIBuilderCreateCompileUnit.Value.Invoke(dib, "", "");
                return null;
            }
        }

        [Serializable]
        internal class UnitStringWrapper : FSharpFunc<string, Unit>
        {
            public FSharpFunc<string, Unit> Inner;
        
            internal UnitStringWrapper(FSharpFunc<string, Unit> inner) : base()
            {
                this.Inner = inner;
            }

            public override Unit Invoke(string arg)
            {
                return (this.Inner).Invoke(arg);
            }
        }

        /// <summary>
        /// Takes two strings and returns unit. The second stage is UnitStringWrapper, which passes
        /// Inner's unit result through unchanged.
        /// </summary>
        [Serializable]
        internal class UnitStringCurry2 : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            public FSharpFunc<string, FSharpFunc<string, Unit>> Inner;
        
            internal UnitStringCurry2(FSharpFunc<string, FSharpFunc<string, Unit>> inner) : base()
            {
                this.Inner = inner;
            }

            public override FSharpFunc<string, Unit> Invoke(string arg)
            {
                FSharpFunc<string, Unit> next = (this.Inner).Invoke(arg);
                return new IRTypeCacheHelpers.UnitStringWrapper(next);
            }
        }

        [Serializable]
        internal partial class IRValueEntryHandler : FSharpFunc<System.Collections.Generic.KeyValuePair<string, Alea.Constructs.IRValue>, Unit>
        {
            internal IRValueEntryHandler() : base()
            {
            }
        }
    }
}
