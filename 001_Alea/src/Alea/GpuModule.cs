#pragma warning disable 1591

using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Options for the driver's JIT when a PTX module is loaded: a register limit and a cache
    /// mode, each optional.
    /// </summary>
    [Serializable]
    public sealed class JITOptions
    {
        internal FSharpOption<int> maxRegisters;
        internal FSharpOption<JITCacheMode> cacheMode;

        public JITOptions(FSharpOption<int> maxRegisters, FSharpOption<JITCacheMode> cacheMode)
        {
            this.maxRegisters = maxRegisters;
            this.cacheMode = cacheMode;
        }

        public FSharpOption<int> MaxRegisters { get { return maxRegisters; } }

        public FSharpOption<JITCacheMode> CacheMode { get { return cacheMode; } }
    }

    /// <summary>
    /// Entry points for building deferred GPU module templates; nothing is compiled until the
    /// template runs.
    /// </summary>
    [Serializable]
    [HostOnly]
    public static class GpuModule
    {
        public static JITOptions makeJITOptions(FSharpOption<int> maxRegisters, FSharpOption<JITCacheMode> cacheMode)
        {
            return new JITOptions(maxRegisters, cacheMode);
        }

        /// <summary>
        /// Create a template computation to use GPU.
        /// </summary>
        public static Template<Entry<FSharpFunc<Unit, GpuModuleEntities>>> TemplateOf(CompileOptions options,
            System.Reflection.MethodInfo kernelMethodInfo, FSharpOption<object> instanceOpt,
            FSharpList<object> arguments)
        {
            // The options argument is not passed on here; only the method, optional instance and
            // arguments go into the closure.
            return Compilation.gpumodule.Delay<Entry<FSharpFunc<Unit, GpuModuleEntities>>>(
                new Licensing.ClosureHelpers.KernelEntryInitializer(
                    kernelMethodInfo, instanceOpt, arguments));
        }

        /// <summary>
        /// This create a template computation which may return multiple entities of the GPU.
        /// </summary>
        public static Template<Entry<Tuple<T, FSharpFunc<Unit, GpuModuleEntities>>>> TemplateOf<T>(
            CompileOptions options, Template<Entry<T>> template)
        {
            // Combines the result of the given template with the module entities built from it;
            // options are not passed on here either.
            return
                Compilation.gpumodule
                    .Delay<Entry<
                            Tuple<T, FSharpFunc<Unit, GpuModuleEntities>>>>(
                        new Licensing.ClosureHelpers.BindTemplateToSymbols<T>(
                            template));
        }
    }
}
