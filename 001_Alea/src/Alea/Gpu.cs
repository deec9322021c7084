/*
 * Keeps one shared Gpu per device id, each tied to its device's context. Get creates the instance
 * on the first request for an id and returns the stored one afterwards; Default and
 * GetByDeviceIndex resolve a Device first. Each Gpu owns its entities and a program cache, and
 * disposing it disposes the entities before the context.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Represents a selected GPU.
    /// </summary>
    [System.Serializable]
    public partial class Gpu : DisposableObject
    {
        /// <summary>
        /// Keyed by device id. GetOrAdd may run the constructor more than once for one id when
        /// callers race, but only one instance is stored and returned.
        /// </summary>
        internal static ConcurrentDictionary<int, Gpu> Instances = new ConcurrentDictionary<int, Gpu>();
        internal static int InitFlag;
        internal Context context;
        internal GpuEntities entities;
        internal ConcurrentDictionary<object, object> programs;

        internal Gpu(int deviceId)
        {
            // The context comes from Context.Get for the id; the entities and the program cache
            // start empty.
            this.context = Context.Get(deviceId);
            this.entities = new GpuEntities();
            this.programs = new ConcurrentDictionary<object, object>();
        }

        /// <summary>
        /// Returns the GPU device corresponding to the device ID provided.
        /// </summary>
        public static Gpu Get(int deviceId)
        {
            return Instances.GetOrAdd(deviceId, id => new Gpu(id));
        }

        /// <summary>
        /// Returns the GPU corresponding to the specified device.
        /// </summary>
        public static Gpu Get(Device device)
        {
            return Get(device.deviceId);
        }

        /// <summary>
        /// Returns the default GPU.
        /// </summary>
        public static Gpu Default
        {
            get
            {
                var device = Device.Default;
                return Get(device.deviceId);
            }
        }

        /// <summary>
        /// Starts CUDA profiling.
        /// </summary>
        public void ProfilerStart()
        {
            this.context.Eval(new Licensing.ClosureHelpers.ProfilerStartCall());
        }

        /// <summary>
        /// Stops CUDA profiling.
        /// </summary>
        public void ProfilerStop()
        {
            this.context.Eval(new Licensing.ClosureHelpers.ProfilerStopCall());
        }

        public override string ToString()
        {
            return context.ToString();
        }

        public override void Dispose(bool disposing)
        {
            // The entities are disposed first, then the context, and each is suppressed from
            // finalization after disposal.
            if (disposing)
            {
                {
                    var m = entities;
                    m.Dispose(true);
                    GC.SuppressFinalize(m);
                }
                {
                    var m = context;
                    m.Dispose(true);
                    GC.SuppressFinalize(m);
                }
            }
            base.Dispose(disposing);
        }

        public Context Context { get { return this.context; } }

        public Device Device { get { return this.context.Device; } }

        internal static Gpu GetByDeviceIndex(int deviceIndex)
        {
            // An index is resolved through Device.Get to a Device and then to its id, so instances
            // stay keyed by id, not by index.
            return Get(Device.Get(deviceIndex));
        }
    }
}
