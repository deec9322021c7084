#pragma warning disable 1591

using System;

namespace Alea
{
    /// <summary>
    /// Static facade over one shared ImplicitMemoryTracker; every member forwards to Instance, so
    /// all callers in the process see the same set of tracked host objects.
    /// </summary>
    [Serializable]
    [HostOnly]
    public static class GlobalImplicitMemoryTracker
    {
        /// <summary>
        /// Must be assigned before any member here is called; each forwarding call dereferences it,
        /// so an unset field throws NullReferenceException.
        /// </summary>
        internal static ImplicitMemoryTracker Instance;
        internal static int initState;

        /// <summary>
        /// The shared tracker is made by the start-up of the runtime module (ClosureHelpers), as
        /// for Device.
        /// </summary>
        static GlobalImplicitMemoryTracker()
        {
            _ = Licensing.ClosureHelpers.initState;
        }

        /// <summary>
        /// Get the GPU global implicit memory tracker.
        /// </summary>
        public static ImplicitMemoryTracker Tracker
        {
            // Returns the shared tracker itself, so work done through it and through this facade
            // reaches the same state.
            get { return Instance; }
        }

        /// <summary>
        /// Whether an instance is tracked.
        /// </summary>
        public static bool IsTracked(object instance)
        {
            return Instance.IsTracked(instance);
        }

        /// <summary>
        /// Get the device memory of an instance.
        /// </summary>
        public static Memory GetDeviceMemory(object instance, Context context)
        {
            return Instance.GetDeviceMemory(instance, context);
        }

        /// <summary>
        /// Read barrier to implicitly synchronize the device memory for CPU read.
        /// </summary>
        /// <param name="instance">CPU instance.</param>
        /// <param name="context">GPU context.</param>
        public static void DeviceReadBarrier(object instance, Context context)
        {
            // Call before the device reads the object, so the device copy is brought in line with
            // the host copy first.
            Instance.DeviceReadBarrier(instance, context);
        }

        /// <summary>
        /// Write barrier to implicitly synchronize the device memory for CPU write.
        /// </summary>
        /// <param name="instance">CPU instance.</param>
        /// <param name="context">GPU context.</param>
        public static void DeviceWriteBarrier(object instance, Context context)
        {
            // Call before the device writes the object; the device copy becomes the one the host
            // must later be brought in line with.
            Instance.DeviceWriteBarrier(instance, context);
        }

        /// <summary>
        /// Read+write barrier to implictly synchronize the device memory for CPU write.
        /// </summary>
        public static void DeviceReadWriteBarrier(object instance, Context context)
        {
            Instance.DeviceReadWriteBarrier(instance, context);
        }

        /// <summary>
        /// Read barrier to implictly synchronize the host memory for CPU read.
        /// </summary>
        public static void HostReadBarrier(object instance)
        {
            // Call before host code reads a tracked object, so changes made on the device are
            // visible to that read.
            Instance.HostReadBarrier(instance);
        }

        /// <summary>
        /// Write barrier to implictly synchronize the host memory for CPU write.
        /// </summary>
        public static void HostWriteBarrier(object instance)
        {
            // Call before host code writes a tracked object, so the copies stay consistent once
            // the write is done.
            Instance.HostWriteBarrier(instance);
        }

        /// <summary>
        /// Read+write barrier to implictly synchronize the host memory for CPU write.
        /// </summary>
        public static void HostReadWriteBarrier(object instance)
        {
            Instance.HostReadWriteBarrier(instance);
        }

        /// <summary>
        /// Read barrier to implictly synchronize the host memory of all tracked objects.
        /// </summary>
        public static void HostReadBarrierAll()
        {
            // Same as HostReadBarrier, applied to every tracked object at once rather than a
            // single instance.
            Instance.HostReadBarrierAll();
        }

        /// <summary>
        /// Write barrier to implictly synchronize the host memory of all tracked objects.
        /// </summary>
        public static void HostWriteBarrierAll()
        {
            Instance.HostWriteBarrierAll();
        }

        /// <summary>
        /// Read+write to implictly synchronize the host memory of all tracked objects.
        /// </summary>
        public static void HostReadWriteBarrierAll()
        {
            Instance.HostReadWriteBarrierAll();
        }

        /// <summary>
        /// Free GPU memory of an object.
        /// </summary>
        public static void Free(object instance)
        {
            // Releases only the device copy of this one object; the host object is left as it is.
            Instance.Free(instance);
        }

        /// <summary>
        /// Free GPU allocated memory for all objects which has been implicitly tracked.
        /// </summary>
        /// <param name="waitForGC">Whether waits for the GC to free the CPU object first, if you are sure all CPU objects have been deleted, set it to false to speed up the deletion process, for usually use cases, just set it to false at the end of the program to speed up the process termination since at this time we do not bother the performance penalty of waiting for GC.</param>
        public static void FreeAll(bool waitForGC)
        {
            // Pass false when no further host objects will be collected, for example at program
            // exit, to skip waiting for the GC.
            Instance.FreeAll(waitForGC);
        }

        /// <summary>
        /// Reads a flag kept by the tracker; its meaning is decided inside ImplicitMemoryTracker.
        /// </summary>
        public static bool GetInManagedFlag()
        {
            return Instance.GetInManagedFlag();
        }

        /// <summary>
        /// Sets that same tracker flag; there is no member here to clear it.
        /// </summary>
        public static void SetInManagedFlag()
        {
            Instance.SetInManagedFlag();
        }
    }
}
