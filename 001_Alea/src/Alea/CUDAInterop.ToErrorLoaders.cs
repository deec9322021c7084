/*
 * The Load* classes each adapt one native CUDA entry point into a typed .NET delegate whose result
 * is cudaError_enum, and are exposed as F# unit-taking functions. Each Invoke allocates a Type
 * array whose length comes from EmbeddedData.ReadInt32. It then fills slots at
 * EmbeddedData-supplied indices with the delegate's parameter types, in the same order as the Func
 * type arguments. It reads the export name from StringPool and passes name, return type and
 * parameter types to InteropUtil.Instance.readCUDADllMethod. The classes hold no fields and share
 * no state, so every Invoke repeats the lookup from scratch.
 */
using System;
using Licensing;

namespace Alea
{
    public static partial class CUDAInterop
    {
        /// <summary>
        /// Derives from FSharpFunc&lt;Unit, ...&gt;, so an instance can stand wherever an F#
        /// function from unit to a delegate is expected. The unit argument is never read, and with
        /// no fields the Serializable attribute has no state to carry.
        /// </summary>
        [Serializable]
        internal class LoadNintToErrorOne : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        { 
            internal LoadNintToErrorOne() { }
            /// <summary>
            /// Builds a signature of one IntPtr and asks InteropUtil to bind the export named by
            /// StringPool offset 90948 as Func&lt;IntPtr, cudaError_enum&gt;. Whatever
            /// readCUDADllMethod returns or throws passes straight back to the caller.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // The length is read at run time, not written as a literal. A negative value would
                // make this allocation throw OverflowException before anything else runs.
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141847)];
                // If the index read here is not below the array length, this assignment throws
                // IndexOutOfRangeException and no lookup is attempted.
                parameterTypes[EmbeddedData.ReadInt32(141851)] = typeof(IntPtr);
                // The return type passed here is the same cudaError_enum that closes the Func type
                // argument list, so signature and delegate describe one shape.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.ReadString(90948), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Same shape as LoadNintToErrorOne. Only the EmbeddedData offsets and the StringPool
        /// offset 90985 differ, and that name alone decides which export is bound.
        /// </summary>
        [Serializable]
        internal class LoadNintToErrorTwo : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        { 
            internal LoadNintToErrorTwo() { }
            /// <summary>
            /// Performs a fresh lookup on every call. Callers that want a single binding must keep
            /// the returned delegate themselves, since nothing here caches it.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141855)];
                parameterTypes[EmbeddedData.ReadInt32(141859)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.ReadString(90985), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Another single-IntPtr loader. Its export name comes from StringPool offset 91016.
        /// </summary>
        [Serializable]
        internal class LoadNintToErrorThree : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        { 
            internal LoadNintToErrorThree() { }
            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141863)];
                parameterTypes[EmbeddedData.ReadInt32(141867)] = typeof(IntPtr);
                // Array length and slot index come from offsets 141863 and 141867, so they are
                // independent of the values used by the other single-IntPtr loaders.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.ReadString(91016), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Single-IntPtr loader bound to the name read from StringPool offset 91047.
        /// </summary>
        [Serializable]
        internal class LoadNintToErrorFour : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        { 
            internal LoadNintToErrorFour() { }
            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141871)];
                parameterTypes[EmbeddedData.ReadInt32(141875)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.ReadString(91047), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Binds an export that takes no arguments. The array is created and passed straight
        /// through with no slot assigned, matching Func&lt;cudaError_enum&gt;, which has no
        /// parameter type arguments.
        /// </summary>
        [Serializable]
        internal class LoadVoidToErrorOne : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<cudaError_enum>>
        { 
            internal LoadVoidToErrorOne() { }
            public override Func<cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // Unlike the other loaders, allocation and call share one expression because there
                // are no slots to fill between them.
                return InteropUtil.Instance.readCUDADllMethod<Func<cudaError_enum>>(StringPool.ReadString(91076), typeof(cudaError_enum), new Type[EmbeddedData.ReadInt32(141879)]); 
            }
        }

        /// <summary>
        /// The parameter order is CUlimit_enum then IntPtr. LoadNintLimitToError below uses the
        /// same two types in reverse order, so the two delegates are not interchangeable.
        /// </summary>
        [Serializable]
        internal class LoadLimitNintToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<CUlimit_enum, IntPtr, cudaError_enum>>
        { 
            internal LoadLimitNintToError() { }
            public override Func<CUlimit_enum, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141883)];
                // The limit enum type sits at the index from offset 141887, the first position of
                // the Func. Swapping it with the IntPtr slot would describe a signature that
                // disagrees with the delegate type.
                parameterTypes[EmbeddedData.ReadInt32(141887)] = typeof(CUlimit_enum);
                parameterTypes[EmbeddedData.ReadInt32(141891)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<CUlimit_enum, IntPtr, cudaError_enum>>(StringPool.ReadString(91109), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Mirror of LoadLimitNintToError with IntPtr first and CUlimit_enum second. The export
        /// name comes from StringPool offset 91136.
        /// </summary>
        [Serializable]
        internal class LoadNintLimitToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, CUlimit_enum, cudaError_enum>>
        { 
            internal LoadNintLimitToError() { }
            public override Func<IntPtr, CUlimit_enum, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141895)];
                parameterTypes[EmbeddedData.ReadInt32(141899)] = typeof(IntPtr);
                // The enum is written second here, matching the second Func type argument.
                parameterTypes[EmbeddedData.ReadInt32(141903)] = typeof(CUlimit_enum);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, CUlimit_enum, cudaError_enum>>(StringPool.ReadString(91136), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Single-IntPtr loader bound to the name at StringPool offset 91163.
        /// </summary>
        [Serializable]
        internal class LoadNintToErrorFive : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        { 
            internal LoadNintToErrorFive() { }
            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141907)];
                parameterTypes[EmbeddedData.ReadInt32(141911)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.ReadString(91163), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Takes one CUfunc_cache_enum argument. The signature carries the enum type itself rather
        /// than an integer type, and that type agrees with the Func type argument.
        /// </summary>
        [Serializable]
        internal class LoadFuncCacheToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<CUfunc_cache_enum, cudaError_enum>>
        { 
            internal LoadFuncCacheToError() { }
            public override Func<CUfunc_cache_enum, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141915)];
                // The only slot holds the cache enum type, at the index read from offset 141919.
                parameterTypes[EmbeddedData.ReadInt32(141919)] = typeof(CUfunc_cache_enum);
                return InteropUtil.Instance.readCUDADllMethod<Func<CUfunc_cache_enum, cudaError_enum>>(StringPool.ReadString(91202), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Single-IntPtr loader bound to the name at StringPool offset 91241.
        /// </summary>
        [Serializable]
        internal class LoadNintToErrorSix : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        { 
            internal LoadNintToErrorSix() { }
            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141923)];
                parameterTypes[EmbeddedData.ReadInt32(141927)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.ReadString(91241), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Takes one CUsharedconfig_enum argument. It follows the same pattern as
        /// LoadFuncCacheToError with a different enum type and name offset.
        /// </summary>
        [Serializable]
        internal class LoadSharedConfigToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<CUsharedconfig_enum, cudaError_enum>>
        { 
            internal LoadSharedConfigToError() { }
            public override Func<CUsharedconfig_enum, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141931)];
                parameterTypes[EmbeddedData.ReadInt32(141935)] = typeof(CUsharedconfig_enum);
                return InteropUtil.Instance.readCUDADllMethod<Func<CUsharedconfig_enum, cudaError_enum>>(StringPool.ReadString(91288), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Takes two IntPtr arguments. Four loaders share this Func&lt;IntPtr, IntPtr,
        /// cudaError_enum&gt; shape, and they differ only in their offsets.
        /// </summary>
        [Serializable]
        internal class LoadNintNintToErrorOne : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        { 
            internal LoadNintNintToErrorOne() { }
            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141939)];
                // Both slots receive IntPtr, so the two embedded indices only need to be distinct
                // and in range. If both read the same index, one slot would keep its default
                // value.
                parameterTypes[EmbeddedData.ReadInt32(141943)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(141947)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(StringPool.ReadString(91335), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Second two-IntPtr loader, whose name comes from StringPool offset 91372.
        /// </summary>
        [Serializable]
        internal class LoadNintNintToErrorTwo : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        { 
            internal LoadNintNintToErrorTwo() { }
            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141951)];
                parameterTypes[EmbeddedData.ReadInt32(141955)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(141959)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(StringPool.ReadString(91372), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Takes an IntPtr followed by a uint. The uint slot uses the index from offset 141971,
        /// second in the Func order.
        /// </summary>
        [Serializable]
        internal class LoadNintUintToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, uint, cudaError_enum>>
        { 
            internal LoadNintUintToError() { }
            public override Func<IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141963)];
                parameterTypes[EmbeddedData.ReadInt32(141967)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(141971)] = typeof(uint);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, uint, cudaError_enum>>(StringPool.ReadString(91427), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Single-IntPtr loader bound to the name at StringPool offset 91450.
        /// </summary>
        [Serializable]
        internal class LoadNintToErrorSeven : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        { 
            internal LoadNintToErrorSeven() { }
            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141975)];
                parameterTypes[EmbeddedData.ReadInt32(141979)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.ReadString(91450), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Takes an IntPtr and a string. Every loader here with a string parameter puts it last:
        /// this one, the three NintNintString loaders and NintNintNintString.
        /// </summary>
        [Serializable]
        internal class LoadNintStringToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, string, cudaError_enum>>
        { 
            internal LoadNintStringToError() { }
            public override Func<IntPtr, string, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141983)];
                parameterTypes[EmbeddedData.ReadInt32(141987)] = typeof(IntPtr);
                // typeof(string) is given as a managed type. The conversion applied to the string
                // at call time is left to readCUDADllMethod.
                parameterTypes[EmbeddedData.ReadInt32(141991)] = typeof(string);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, string, cudaError_enum>>(StringPool.ReadString(91473), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Third two-IntPtr loader, whose name comes from StringPool offset 91498.
        /// </summary>
        [Serializable]
        internal class LoadNintNintToErrorThree : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        { 
            internal LoadNintNintToErrorThree() { }
            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(141995)];
                parameterTypes[EmbeddedData.ReadInt32(141999)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142003)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(StringPool.ReadString(91498), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// The widest signature among the Load* classes, with five parameters. Its single uint sits
        /// third, between two leading and two trailing IntPtr values.
        /// </summary>
        [Serializable]
        internal class LoadNintNintUintNintNintToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, cudaError_enum>>
        { 
            internal LoadNintNintUintNintNintToError() { }
            public override Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(142007)];
                parameterTypes[EmbeddedData.ReadInt32(142011)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142015)] = typeof(IntPtr);
                // The uint goes at the index from offset 142019. It must line up with the third
                // Func type argument, or the signature and delegate would disagree.
                parameterTypes[EmbeddedData.ReadInt32(142019)] = typeof(uint);
                parameterTypes[EmbeddedData.ReadInt32(142023)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142027)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, cudaError_enum>>(StringPool.ReadString(91531), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Fourth two-IntPtr loader, whose name comes from StringPool offset 91568.
        /// </summary>
        [Serializable]
        internal class LoadNintNintToErrorFour : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        { 
            internal LoadNintNintToErrorFour() { }
            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(142031)];
                parameterTypes[EmbeddedData.ReadInt32(142035)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142039)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(StringPool.ReadString(91568), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Single-IntPtr loader bound to the name at StringPool offset 91611.
        /// </summary>
        [Serializable]
        internal class LoadNintToErrorEight : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        { 
            internal LoadNintToErrorEight() { }
            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(142043)];
                parameterTypes[EmbeddedData.ReadInt32(142047)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.ReadString(91611), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Takes two IntPtr values and a trailing string. The Two and Three variants below share
        /// this exact signature and differ only in their offsets.
        /// </summary>
        [Serializable]
        internal class LoadNintNintStringToErrorOne : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, string, cudaError_enum>>
        { 
            internal LoadNintNintStringToErrorOne() { }
            public override Func<IntPtr, IntPtr, string, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(142051)];
                parameterTypes[EmbeddedData.ReadInt32(142055)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142059)] = typeof(IntPtr);
                // The string slot uses the index from offset 142063, the last position in the Func
                // type arguments.
                parameterTypes[EmbeddedData.ReadInt32(142063)] = typeof(string);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, string, cudaError_enum>>(StringPool.ReadString(91640), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Takes three IntPtr values followed by a string. This gives four slots to fill, and each
        /// one reads its index from its own EmbeddedData offset.
        /// </summary>
        [Serializable]
        internal class LoadNintNintNintStringToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, IntPtr, string, cudaError_enum>>
        { 
            internal LoadNintNintNintStringToError() { }
            public override Func<IntPtr, IntPtr, IntPtr, string, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(142067)];
                parameterTypes[EmbeddedData.ReadInt32(142071)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142075)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142079)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142083)] = typeof(string);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, string, cudaError_enum>>(StringPool.ReadString(91679), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Second IntPtr, IntPtr, string loader, bound to the name at StringPool offset 91720.
        /// </summary>
        [Serializable]
        internal class LoadNintNintStringToErrorTwo : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, string, cudaError_enum>>
        { 
            internal LoadNintNintStringToErrorTwo() { }
            public override Func<IntPtr, IntPtr, string, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(142087)];
                parameterTypes[EmbeddedData.ReadInt32(142091)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142095)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142099)] = typeof(string);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, string, cudaError_enum>>(StringPool.ReadString(91720), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Third IntPtr, IntPtr, string loader, bound to the name at StringPool offset 91755.
        /// </summary>
        [Serializable]
        internal class LoadNintNintStringToErrorThree : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, string, cudaError_enum>>
        { 
            internal LoadNintNintStringToErrorThree() { }
            public override Func<IntPtr, IntPtr, string, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(142103)];
                parameterTypes[EmbeddedData.ReadInt32(142107)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142111)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142115)] = typeof(string);
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, string, cudaError_enum>>(StringPool.ReadString(91755), typeof(cudaError_enum), parameterTypes); 
            }
        }

        /// <summary>
        /// Takes a leading uint followed by three IntPtr values. It is the only loader whose first
        /// parameter is a uint.
        /// </summary>
        [Serializable]
        internal class LoadUintNintNintNintToError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<uint, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        { 
            internal LoadUintNintNintNintToError() { }
            public override Func<uint, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Type[] parameterTypes = new Type[EmbeddedData.ReadInt32(142119)];
                // The uint slot comes first, at the index from offset 142123, ahead of the three
                // IntPtr slots.
                parameterTypes[EmbeddedData.ReadInt32(142123)] = typeof(uint);
                parameterTypes[EmbeddedData.ReadInt32(142127)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142131)] = typeof(IntPtr);
                parameterTypes[EmbeddedData.ReadInt32(142135)] = typeof(IntPtr);
                return InteropUtil.Instance.readCUDADllMethod<Func<uint, IntPtr, IntPtr, IntPtr, cudaError_enum>>(StringPool.ReadString(91792), typeof(cudaError_enum), parameterTypes); 
            }
        }

        [Serializable]
        internal partial class JitInputWithNameFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, CUjitInputType_enum, IntPtr, IntPtr, string, uint, IntPtr, IntPtr, cudaError_enum>>
        { 
            /// <summary>
            /// Internal parameterless constructor with no state to set. The class is an F#
            /// unit-taking function whose delegate takes nine type arguments: pointers, a
            /// CUjitInputType_enum, a string and a uint, returning cudaError_enum.
            /// </summary>
            internal JitInputWithNameFactory() { }
        }
    }
}
