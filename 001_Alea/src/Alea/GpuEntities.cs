#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Gpu entities.
    /// </summary>
    [Serializable]
    [HostOnly]
    public partial class GpuEntities : DisposableObject
    {
        /// <summary>
        /// GPU ReaderWriterLock
        /// </summary>
        internal ReaderWriterLockSlim @lock;

        /// <summary>
        /// Globals map to lists because several modules may each define the same global symbol,
        /// while kernels allow only one per key.
        /// </summary>
        internal Dictionary<GlobalVariableSymbol, List<GlobalVariable>> globalVariables;
        internal Dictionary<GlobalArraySymbol, List<GlobalArray>> globalArrays;
        internal Dictionary<Constructs.FunctionKey, Kernel> kernels;

        internal Dictionary<GlobalVariableSymbol, Array> globalVariableHosts;
        internal Dictionary<GlobalArraySymbol, Array> globalArrayHosts;

        /// <summary>
        /// Returns null, which F# reads as None, when no kernel is registered under the key.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpOption<Kernel> TryGetKernel(Constructs.FunctionKey key)
        {
            var v = default(Kernel);
            var exists = kernels.TryGetValue(key, out v);
            return exists ? new Microsoft.FSharp.Core.FSharpOption<Kernel>(v) : null;
        }

        /// <summary>
        /// Entities are added and merged before the event fires, so listeners see the new module's
        /// kernels already registered.
        /// </summary>
        public void AddModule(GpuModuleEntities moduleEntities)
        {
            var description = moduleEntities.description;
            Add(moduleEntities);
            MergeGlobals(moduleEntities);
            MergeKernels(moduleEntities);

            Events.Instance.jitCompiledEvent.Trigger(new object[] { description });
            Licensing.FeatureFlags.LifeCycleWriter.Invoke(
                ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(
                        Licensing.StringPool.ReadString(21252))).Invoke(description));
        }

        /// <summary>
        /// Throws on a duplicate key, so a second module can never replace a kernel that is already
        /// loaded; kernels added before the duplicate stay registered.
        /// </summary>
        internal void MergeKernels(GpuModuleEntities moduleEntities)
        {
            foreach (var kv in moduleEntities.kernels)
            {
                var key = kv.Key;
                var kernel = kv.Value;
                if (kernels.ContainsKey(key))
                    throw new Exception(
                        ExtraTopLevelOperators.PrintFormatToString(
                            new PrintfFormat<FSharpFunc<Constructs.FunctionKey, string>, Unit, string, string, Constructs.FunctionKey>(
                                Licensing.StringPool.ReadString(21418))).Invoke(key));
                else
                    kernels.Add(key, kernel);
            }
        }
    }
}
