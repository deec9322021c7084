/*
 * Holds the globals and kernels of every loaded GPU module, plus the latest host value copied to
 * each global symbol. AddModule is the entry point for a newly loaded module. It first copies any
 * stored host values into that module's globals, then appends those globals to per-symbol lists,
 * then adds its kernels. Copy does the reverse: it stores a host value and pushes it into every
 * global of that symbol already loaded. Between the two paths, a global receives the latest host
 * value whether its module loads before or after the copy.
 */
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
        /// Each symbol maps to a list because several loaded modules can each hold a global for the
        /// same symbol, and MergeGlobals appends one entry per module.
        /// </summary>
        internal Dictionary<GlobalVariableSymbol, List<GlobalVariable>> globalVariables;
        internal Dictionary<GlobalArraySymbol, List<GlobalArray>> globalArrays;
        /// <summary>
        /// Only one kernel per function key across all modules; MergeKernels throws when a key is
        /// already present.
        /// </summary>
        internal Dictionary<Constructs.FunctionKey, Kernel> kernels;

        /// <summary>
        /// Holds the last host value given to Copy for each symbol; a new Copy replaces the
        /// previous one.
        /// </summary>
        internal Dictionary<GlobalVariableSymbol, Array> globalVariableHosts;
        internal Dictionary<GlobalArraySymbol, Array> globalArrayHosts;

        public GpuEntities()
        {
            this.@lock = new ReaderWriterLockSlim();
            this.globalVariables = new Dictionary<GlobalVariableSymbol, List<GlobalVariable>>();
            this.globalArrays = new Dictionary<GlobalArraySymbol, List<GlobalArray>>();
            this.kernels = new Dictionary<Constructs.FunctionKey, Kernel>();
            this.globalVariableHosts = new Dictionary<GlobalVariableSymbol, Array>();
            this.globalArrayHosts = new Dictionary<GlobalArraySymbol, Array>();
        }

        /// <summary>
        /// A host value is copied into every loaded global of the symbol, and kept, so a module
        /// loaded later gets it too.
        /// </summary>
        internal void Copy<T>(FSharpOption<Stream> streamOpt, T value, GlobalVariableSymbol<T> symbol)
        {
            // Wrapping the scalar in a one-element array lets variables and arrays share the
            // CopyToGlobal path, which then copies a length of 1.
            var host = new T[] { value };
            globalVariableHosts[symbol] = host;
            List<GlobalVariable> loaded;
            // A symbol with no loaded global yet is only stored here; Add copies it once a module
            // with that symbol arrives.
            if (globalVariables.TryGetValue(symbol, out loaded))
                foreach (var variable in loaded) CopyToGlobal(streamOpt, host, variable.context, variable.handle);
        }

        internal void Copy(FSharpOption<Stream> streamOpt, Array values, GlobalArraySymbol symbol)
        {
            // The array reference is kept, not a copy of it, so a module added later receives the
            // array's contents as they are at that time.
            globalArrayHosts[symbol] = values;
            List<GlobalArray> loaded;
            if (globalArrays.TryGetValue(symbol, out loaded))
                foreach (var array in loaded) CopyToGlobal(streamOpt, values, array.context, array.handle);
        }

        internal static void CopyToGlobal(FSharpOption<Stream> streamOpt, Array host, Context context, IntPtr handle)
        {
            // The device handle is wrapped as memory typed by the host's element type, and
            // host.LongLength is passed as the count from offset zero on both sides; for an
            // int[4], the count is 4.
            var device = new DevicePtrMemory(host.GetType().GetElementType(), context, handle);
            BaseModule.copyMemory(streamOpt, host, IntPtr.Zero, device, IntPtr.Zero, FSharpOption<IntPtr>.Some((IntPtr)host.LongLength));
        }

        /// <summary>
        /// The globals of a new module receive the host values already copied to their symbols.
        /// </summary>
        internal void Add(GpuModuleEntities moduleEntities)
        {
            Array host;
            // A null stream option is F# None, so these copies are issued without a stream.
            foreach (var kv in moduleEntities.globalVariables)
                if (globalVariableHosts.TryGetValue(kv.Key, out host)) CopyToGlobal(null, host, kv.Value.context, kv.Value.handle);
            foreach (var kv in moduleEntities.globalArrays)
                if (globalArrayHosts.TryGetValue(kv.Key, out host)) CopyToGlobal(null, host, kv.Value.context, kv.Value.handle);
        }

        internal void MergeGlobals(GpuModuleEntities moduleEntities)
        {
            foreach (var kv in moduleEntities.globalVariables)
            {
                // The first global seen for a symbol creates its list.
                if (!globalVariables.ContainsKey(kv.Key)) globalVariables.Add(kv.Key, new List<GlobalVariable>());
                globalVariables[kv.Key].Add(kv.Value);
            }
            foreach (var kv in moduleEntities.globalArrays)
            {
                if (!globalArrays.ContainsKey(kv.Key)) globalArrays.Add(kv.Key, new List<GlobalArray>());
                globalArrays[kv.Key].Add(kv.Value);
            }
        }

        public Microsoft.FSharp.Core.FSharpOption<Kernel> TryGetKernel(Constructs.FunctionKey key)
        {
            var v = default(Kernel);
            var exists = kernels.TryGetValue(key, out v);
            // A null return is the F# None case when no kernel has this key.
            return exists ? new Microsoft.FSharp.Core.FSharpOption<Kernel>(v) : null;
        }

        public void AddModule(GpuModuleEntities moduleEntities)
        {
            var description = moduleEntities.description;
            // Globals are filled and registered before kernels are merged, so if MergeKernels
            // throws on a duplicate key, the globals stay registered and neither the event nor the
            // log line is produced.
            Add(moduleEntities);
            MergeGlobals(moduleEntities);
            MergeKernels(moduleEntities);

            // The jit-compiled event carries the module description, and a formatted line is then
            // passed to the life-cycle writer.
            Events.Instance.jitCompiledEvent.Trigger(new object[] { description });
            Licensing.FeatureFlags.LifeCycleWriter.Invoke(
                ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(
                        Licensing.StringPool.ReadString(21252))).Invoke(description));
        }

        internal void MergeKernels(GpuModuleEntities moduleEntities)
        {
            foreach (var kv in moduleEntities.kernels)
            {
                var key = kv.Key;
                var kernel = kv.Value;
                // Kernels of the same module added before the duplicate key stay in the dictionary
                // when this throws.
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
