/*
 * Keeps the host copy of each tracked array and its copies on devices in step, so data is moved
 * only when a barrier says a side is about to read or write it. ImplicitMemoryTracker maps each
 * object, through a weak table, to an ImplicitMemoryTrackerEntry. That entry holds one
 * ImplicitMemoryTrackerDeviceEntry per device id, plus flags for a stale host copy and for every
 * device copy being stale. Device barriers create an entry on first use, while host barriers, Free
 * and IsTracked act only on objects already in the table. Only Array objects can get device or
 * managed memory.
 */
namespace Alea
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using global::Alea;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;


    /// <summary>
    /// The copy of one tracked object on one device, and whether that copy is out of date.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class ImplicitMemoryTrackerDeviceEntry : DisposableObject
    {
        /// <summary>
        /// The device buffer this entry owns; Dispose releases it with the entry.
        /// </summary>
        internal Memory memory;
        /// <summary>
        /// CopyHostToDevice clears this flag, and MarkDeviceCurrent and MarkHostOwned set it.
        /// </summary>
        internal bool isStale;

        /// <summary>
        /// A new device copy holds no data yet, so it starts stale.
        /// </summary>
        internal ImplicitMemoryTrackerDeviceEntry(Memory memory)
        {
            this.memory = memory;
            this.isStale = true;
        }

        internal Memory Memory { get { return memory; } }

        internal bool IsStale { get { return isStale; } set { isStale = value; } }

        internal bool IsUpToDate { get { return !isStale; } }

        /// <summary>
        /// The buffer is released only on an explicit dispose, and its finalizer is then
        /// suppressed; with disposing false the buffer is not touched.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                memory.Dispose(true);
                GC.SuppressFinalize(memory);
            }
            base.Dispose(disposing);
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal partial class ImplicitMemoryTrackerEntry : DisposableObject
    {
        /// <summary>
        /// Invoked first in Dispose, whatever the disposing flag; the tracker supplies one built
        /// from the object's weak handle.
        /// </summary>
        internal FSharpFunc<Unit, Unit> onDisposing;
        /// <summary>
        /// True when a device copy was marked current after the host copy; SyncHostIfStale and
        /// SyncHostThenMarkOwned read it to decide whether to download.
        /// </summary>
        internal bool isHostStale;
        /// <summary>
        /// Lets MarkHostOwned skip the walk over device entries when every copy is already marked
        /// stale.
        /// </summary>
        internal bool areAllDevicesStale;
        /// <summary>
        /// Keyed by device id, so there is at most one copy per device.
        /// </summary>
        internal Dictionary<int, ImplicitMemoryTrackerDeviceEntry> deviceEntries;
        /// <summary>
        /// The same ids as the dictionary keys, in the order GetOrAddDeviceEntry added them; both
        /// stale-marking walks iterate this list.
        /// </summary>
        internal List<int> deviceIds;

        /// <summary>
        /// A new entry has no device copy, so the host copy is the current one.
        /// </summary>
        internal ImplicitMemoryTrackerEntry(FSharpFunc<Unit, Unit> onDisposing)
        {
            this.onDisposing = onDisposing;
            this.isHostStale = false;
            this.areAllDevicesStale = true;
            this.deviceEntries = new Dictionary<int, ImplicitMemoryTrackerDeviceEntry>();
            this.deviceIds = new List<int>();
        }

        /// <summary>
        /// Reads a current device copy back into the host object through a temporary wrapper.
        /// </summary>
        internal void CopyDeviceToHost(FSharpFunc<Memory, Unit> setMemory, object targetObject)
        {
            // With no target object, ResolveMemory skips its host branch and takes a memory from
            // the device entries, throwing "no useable device copy" when none is picked.
            Memory src = this.ResolveMemory(setMemory, null).Item1;
            Memory dst = CreateManagedMemory(targetObject);
            // The wrapper goes to setMemory before the copy, as in ResolveMemory's host branch.
            setMemory.Invoke(dst);
            // The length is taken from the host wrapper, so the whole array is filled.
            Memory.Copy(null, src, IntPtr.Zero, dst, IntPtr.Zero, dst.IntPtrLengthOpt);
            // The wrapper is temporary and is disposed at once; the host then counts as current.
            dst.Dispose(true);
            System.GC.SuppressFinalize(dst);
            this.isHostStale = false;
        }

        /// <summary>
        /// Only a lookup: no entry is created, so this throws until a device barrier has added a
        /// copy for the context's device.
        /// </summary>
        internal Memory GetDeviceMemory(Context context)
        {
            var deviceId = context.Device.deviceId;
            ImplicitMemoryTrackerDeviceEntry result = null;
            var exists = deviceEntries.TryGetValue(deviceId, out result);
            if (exists) { return result.Memory; }
            else { throw new Exception("Logic error: trying to access a nonexisting device entry."); }
        }

        internal void CopyToDevice(FSharpFunc<Memory, Unit> setMemory, object targetObject, Context context)
        {
            // With true, a new entry is filled inside GetOrAddDeviceEntry and comes back current,
            // so CopyHostToDevice then does nothing; an existing stale entry is filled by
            // CopyHostToDevice instead. Neither path changes the host flag or other devices.
            this.CopyHostToDevice(setMemory, targetObject, this.GetOrAddDeviceEntry(setMemory, targetObject, context, true));
        }

        /// <summary>
        /// No upload, since the device will overwrite the data; then this device becomes the only
        /// current copy.
        /// </summary>
        internal void BeginDeviceWrite(FSharpFunc<Memory, Unit> setMemory, object targetObject, Context context)
        {
            var entry = this.GetOrAddDeviceEntry(setMemory, targetObject, context, false);
            this.MarkDeviceCurrent(context);
        }

        /// <summary>
        /// Uploads first if the entry is stale, so the device starts from the latest data, then
        /// makes this device the only current copy.
        /// </summary>
        internal void BeginDeviceReadWrite(FSharpFunc<Memory, Unit> setMemory, object targetObject, Context context)
        {
            var entry = this.GetOrAddDeviceEntry(setMemory, targetObject, context, false);
            this.CopyHostToDevice(setMemory, targetObject, entry);
            this.MarkDeviceCurrent(context);
        }

        /// <summary>
        /// Downloads only when a device holds newer data; device flags are unchanged, so device
        /// copies stay valid.
        /// </summary>
        internal void SyncHostIfStale(FSharpFunc<Memory, Unit> setMemory, object targetObject)
        {
            if (this.isHostStale)
                this.CopyDeviceToHost(setMemory, targetObject);
        }

        /// <summary>
        /// Both arguments are unused.
        /// </summary>
        internal void MarkHostOwnedWith<TSetMemory>(TSetMemory setMemory, object targetObject)
        {
            this.MarkHostOwned();
        }

        /// <summary>
        /// The download must come first: MarkHostOwned clears isHostStale and marks every device
        /// stale, so the reverse order would skip the download and lose the device data.
        /// </summary>
        internal void SyncHostThenMarkOwned(FSharpFunc<Memory, Unit> setMemory, object targetObject)
        {
            if (this.isHostStale)
            {
                this.CopyDeviceToHost(setMemory, targetObject);
            }
            this.MarkHostOwned();
        }

        public override void Dispose(bool disposing)
        {
            // Runs before the device buffers are released.
            onDisposing.Invoke(null);
            if (disposing)
            {
                // Each device entry goes to a helper; the dictionary itself is not cleared.
                SeqModule.Iterate<ImplicitMemoryTrackerDeviceEntry>(new Licensing.ClosureHelpers.ImplicitDeviceEntryDisposer(), deviceEntries.Values);
            }
            base.Dispose(disposing);
        }

        [CompilationArgumentCounts(new int[] { 1, 1 })]
        internal static Memory CreateDeviceMemory(object targetObject, Context context)
        {
            var array = targetObject as Array;
            if (!(array is null))
            {
                var managedArray = array;
                var elementType = managedArray.GetType().GetElementType();
                var length = (IntPtr)managedArray.LongLength;
                return new DeviceMemory(elementType, context, length);
            }
            return PrintfModule.PrintFormatToStringThen<Memory, FSharpFunc<Type, Memory>>(new Licensing.ClosureHelpers.MemoryErrorThrower(), new PrintfFormat
                <FSharpFunc<Type, Memory>, Unit, string, Memory, Type>("The arguments in the input array are not supported by the Alea GPU Execution Model")).Invoke(targetObject.GetType());
        }

        /// <summary>
        /// Same array check, but the existing array is wrapped instead of a buffer being allocated.
        /// </summary>
        internal static Memory CreateManagedMemory(object targetObject)
        {
            var array = targetObject as Array;
            if (!(array is null))
            {
                var managedArray = array;
                var elementType = managedArray.GetType().GetElementType();
                return new ManagedArrayMemory(elementType, managedArray);
            }
            return PrintfModule.PrintFormatToStringThen<Memory, FSharpFunc<Type, Memory>>(new Licensing.ClosureHelpers.MemoryErrorRaiser(), new PrintfFormat
                <FSharpFunc<Type, Memory>, Unit, string, Memory, Type>("The arguments in the input array are not supported by the Alea GPU Execution Model")).Invoke(targetObject.GetType());
        }

        [CompilationArgumentCounts(new int[] { 1, 1 })]
        internal Tuple<Memory, bool> ResolveMemory(FSharpFunc<Memory, Unit> setMemory, FSharpOption<object> targetObject)
        {
            var isHostStale_0 = isHostStale;
            // A stale host copy cannot serve as the source, so that case falls through to the
            // device copies.
            if (targetObject != null && !isHostStale_0)
            {
                var request = targetObject.Value;
                var memory = CreateManagedMemory(request);
                setMemory.Invoke(memory);
                return new Tuple<Memory, bool>(memory, true);
            }
            FSharpOption<Memory> option;
            var entries = this.deviceEntries.Values;
            // The first entry the filter helper accepts is used, in dictionary enumeration order.
            option = SeqModule.TryPick<ImplicitMemoryTrackerDeviceEntry, Memory>(new Licensing.ClosureHelpers.DeviceEntryMemoryFilter(), entries);

            if (option == null) throw new Exception("no useable device copy");
            return new Tuple<Memory, bool>(option.Value, false);
        }

        [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
        internal void CopyHostToDevice(
            FSharpFunc<Memory, Unit> setMemory, 
            object targetObject, 
            ImplicitMemoryTrackerDeviceEntry entry)
        {
            // A current entry is left untouched, so repeated calls do no copying.
            if (entry.IsStale)
            {
                var src = entry.Memory;
                // When the host is stale, ResolveMemory returns another device copy instead, so
                // the entry is filled device to device.
                var hostCopyRes = this.ResolveMemory(setMemory, FSharpOption<object>.Some(targetObject));
                Memory dst = hostCopyRes.Item1;
                var shouldDispose = hostCopyRes.Item2;
                // The locals are passed in the opposite order to CopyDeviceToHost, resolved copy
                // first and entry memory second, so data moves into this entry; the length comes
                // from the entry's buffer.
                Memory.Copy(null, dst, IntPtr.Zero, src, IntPtr.Zero, src.IntPtrLengthOpt);
                // Only a temporary host wrapper is disposed; a device copy returned by
                // ResolveMemory belongs to its own entry and must stay.
                if (shouldDispose)
                {
                    dst.Dispose(true);
                    System.GC.SuppressFinalize(dst);
                }
                entry.IsStale = false;
                // At least one device copy now holds the data.
                this.areAllDevicesStale = false;
            }
        }

        /// update the stale flag in the device entries
        internal void MarkDeviceCurrent(Context context)
        {
            // Marks the context's device as the only current copy. For example, ids [0, 1] with
            // context device 1 leave entry 0 stale, entry 1 current and isHostStale true.
            var self = this;
            var deviceId = context.Device.deviceId;
            var deviceIds_0 = self.deviceIds;
            var _enum = deviceIds_0.GetEnumerator();
            try
            {
                while (_enum.MoveNext())
                {
                    var item = _enum.Current;
                    // Entries are looked up through the id list; GetOrAddDeviceEntry adds to both
                    // together, so every listed id has an entry.
                    var deviceEntry = self.deviceEntries[item];
                    if (item != deviceId)
                        deviceEntry.IsStale = true;
                    else
                        deviceEntry.IsStale = false;
                }
            }
            finally
            {
                _enum.Dispose();
            }
            self.isHostStale = true;
            self.areAllDevicesStale = false;
        }

        internal void MarkHostOwned()
        {
            var self = this;
            // When every device is already flagged stale, nothing is changed.
            if (!self.areAllDevicesStale)
            {
                var deviceIds_0 = self.deviceIds;
                var _enum = deviceIds_0.GetEnumerator();
                try
                {
                    while (_enum.MoveNext())
                    {
                        var item = _enum.Current;
                        self.deviceEntries[item].IsStale = true;
                    }
                }
                finally
                {
                    _enum.Dispose();
                }
                // The host copy is now the only current one.
                self.isHostStale = false;
                self.areAllDevicesStale = true;
            }
        }

        /// get or create the device entry for a given Context
        [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
        internal ImplicitMemoryTrackerDeviceEntry GetOrAddDeviceEntry(
            FSharpFunc<Memory, Unit> setMemory, 
            object targetObject, 
            Context context, 
            bool setHostStale)
        {
            var self = this;
            var deviceId = context.Device.deviceId;
            ImplicitMemoryTrackerDeviceEntry result = null;
            var exists = self.deviceEntries.TryGetValue(deviceId, out result);
            // An existing entry is returned as is: the flag is ignored and nothing is copied.
            if (exists) return result;
            // The buffer is created and, when the flag is true, filled before the entry is
            // registered. ResolveMemory during that fill therefore cannot choose this empty entry,
            // and a failure leaves the dictionary and list unchanged.
            var memory = CreateDeviceMemory(targetObject, context);
            var deviceEntry = new ImplicitMemoryTrackerDeviceEntry(memory);
            if (setHostStale)
                self.CopyHostToDevice(setMemory, targetObject, deviceEntry);
            // The dictionary and list are updated together, which keeps the stale-marking walks'
            // lookups valid.
            self.deviceEntries.Add(deviceId, deviceEntry);
            self.deviceIds.Add(deviceId);
            return deviceEntry;
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Sealed]
    public sealed partial class ImplicitMemoryTracker : DisposableObject
    {
        /// <summary>
        /// Stored here but not read by the code in this class.
        /// </summary>
        internal bool bringToHostWhenDisposing;
        /// <summary>
        /// A mutable reference cell holding this instance.
        /// </summary>
        internal FSharpRef<ImplicitMemoryTracker> @this;
        /// <summary>
        /// Keys are held weakly, so a collected object's entry can go with it.
        /// </summary>
        internal ConditionalWeakTable<object, ImplicitMemoryTrackerEntry> tracker;
        /// <summary>
        /// The weak handles of tracked objects; freeAllHelper walks a copy of this set.
        /// </summary>
        internal HashSet<GCHandle> index;
        /// <summary>
        /// One flag per managed thread id, set by SetInManagedFlag and cleared by GetInManagedFlag.
        /// </summary>
        internal ConcurrentDictionary<int, bool> inManagedFlags;
        /// <summary>
        /// Built once in the constructor and reused by every GetOrAddEntry call.
        /// </summary>
        internal ConditionalWeakTable<object, ImplicitMemoryTrackerEntry>.CreateValueCallback createEntry;
        /// <summary>
        /// Static, so it counts constructions across all trackers; it is incremented atomically and
        /// is never decremented here.
        /// </summary>
        internal static int instanceCount;
        /// <summary>
        /// Stays 0 until the constructor's last step; the guarded methods call FailInit while it is
        /// below 1.
        /// </summary>
        internal int initState;

        /// <summary>
        /// The default passes true for bringToHostWhenDisposing.
        /// </summary>
        public ImplicitMemoryTracker() : this(true)
        {
        }

        /// <summary>
        /// Each object is tracked through a weak handle, so tracking does not keep it alive; the
        /// handle is released when the object's entry is disposed.
        /// </summary>
        public ImplicitMemoryTracker(bool bringToHostWhenDisposing)
        {
            this.@this = new FSharpRef<ImplicitMemoryTracker>(this);
            this.bringToHostWhenDisposing = bringToHostWhenDisposing;
            this.tracker = new ConditionalWeakTable<object, ImplicitMemoryTrackerEntry>();
            this.index = new HashSet<GCHandle>();
            this.inManagedFlags = new ConcurrentDictionary<int, bool>();
            this.createEntry = new ConditionalWeakTable<object, ImplicitMemoryTrackerEntry>.CreateValueCallback(target =>
            {
                var handle = GCHandle.Alloc(target, GCHandleType.Weak);
                // The handle goes to a helper together with this tracker, and the same handle is
                // captured in the entry's dispose action.
                Licensing.ClosureHelpers.TrackPinnedHandle(this, handle, null);
                return new ImplicitMemoryTrackerEntry(new Licensing.ClosureHelpers.TrackerHandleReleaseAction(this, handle));
            });
            Interlocked.Increment(ref instanceCount);
            // Written last, with a volatile write after every field is set, so a thread that reads
            // 1 with Volatile.Read also sees the initialized fields.
            Volatile.Write(ref this.initState, 1);
        }

        /// <summary>
        /// Runs the action on every object that is still alive and tracked.
        /// </summary>
        internal void barrierHelper(FSharpFunc<object, FSharpFunc<ImplicitMemoryTrackerEntry, Unit>> action)
        {
            Licensing.ClosureHelpers.ForEachTrackedHandle(this, action, null);
        }

        /// <summary>
        /// The action releases entries, which removes their handles from the index, so it walks a
        /// copy of the index; the emptied table then starts afresh.
        /// </summary>
        internal void freeAllHelper(FSharpFunc<object, FSharpFunc<ImplicitMemoryTrackerEntry, Unit>> action)
        {
            // The finder, built from the action and this tracker, is invoked once per handle.
            var finder = new Licensing.ClosureHelpers.HandleTrackedEntryFinder(action, this);
            foreach (var handle in new List<GCHandle>(index))
            {
                finder.Invoke(handle);
            }
            // A fresh table drops any entries left in the old one.
            this.tracker = new ConditionalWeakTable<object, ImplicitMemoryTrackerEntry>();
        }

        internal ImplicitMemoryTrackerEntry GetOrAddEntry(object instance)
        {
            // The callback runs only for an instance with no entry yet. Later calls return the
            // same entry until Free removes it or the object is collected.
            return this.tracker.GetValue(instance, this.createEntry);
        }

        public Memory GetDeviceMemory(object instance, Context context)
        {
            // An untracked object is added here, but its new entry has no device copies, so the
            // call throws the logic-error exception.
            return GetOrAddEntry(instance).GetDeviceMemory(context);
        }

        /// <summary>
        /// The device is about to read the object: its device copy is brought up to date.
        /// </summary>
        public void DeviceReadBarrier(object instance, Context context)
        {
            // Unlike the host barriers, the device barriers create the entry first, so they start
            // tracking an object.
            Licensing.ClosureHelpers.AddMemoryEntry(this, instance, context, GetOrAddEntry(instance), null);
        }

        /// <summary>
        /// The device is about to overwrite the object: no upload, and the other copies go stale.
        /// </summary>
        public void DeviceWriteBarrier(object instance, Context context)
        {
            Licensing.ClosureHelpers.RegisterDisposeHandler(this, instance, context, GetOrAddEntry(instance), null);
        }

        public void DeviceReadWriteBarrier(object instance, Context context)
        {
            // The same pattern as the other device barriers; only the helper differs.
            Licensing.ClosureHelpers.RegisterCopyHandler(this, instance, context, GetOrAddEntry(instance), null);
        }

        /// <summary>
        /// The host barriers act only on tracked objects; an untracked object is left alone.
        /// </summary>
        public void HostReadBarrier(object instance)
        {
            ImplicitMemoryTrackerEntry entry;
            if (this.tracker.TryGetValue(instance, out entry)) Licensing.ClosureHelpers.RegisterSimpleHandler(this, instance, entry, null);
        }

        public void HostWriteBarrier(object instance)
        {
            ImplicitMemoryTrackerEntry entry;
            if (this.tracker.TryGetValue(instance, out entry)) Licensing.ClosureHelpers.RegisterMemoryEventHandler(this, instance, entry, null);
        }

        public void HostReadWriteBarrier(object instance)
        {
            ImplicitMemoryTrackerEntry entry;
            // The same lookup as the other host barriers; only the helper differs.
            if (this.tracker.TryGetValue(instance, out entry)) Licensing.ClosureHelpers.RegisterFreeHandler(this, instance, entry, null);
        }

        /// <summary>
        /// Brings the object's data back to the host, then releases its device copies.
        /// </summary>
        public void Free(object instance)
        {
            ImplicitMemoryTrackerEntry entry;
            if (this.tracker.TryGetValue(instance, out entry))
            {
                // The helper runs while the entry is still in the table. After the removal, the
                // next device barrier starts a fresh entry.
                Licensing.ClosureHelpers.DisposeTrackedEntry(this, instance, entry, null);
                this.tracker.Remove(instance);
            }
        }

        // Internal implementation of IDisposable
        public override void Dispose(bool disposing)
        {
            var self = this;
            // The same guard as the other public members: use before initState reaches 1 fails
            // through FailInit.
            if (Volatile.Read(ref self.initState) < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            if (disposing)
            {
                // Disposing always frees every entry and waits for finalizers.
                self.FreeAll(true);
            }
            base.Dispose(disposing);
        }

        ///<summary>Checks whether an input object is inside the data structure which is tracking the locations.</summary>
        public bool IsTracked(object instance)
        {
            var self = this;
            if (Volatile.Read(ref self.initState) < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            ImplicitMemoryTrackerEntry result = null;
            // A pure lookup: unlike the device barriers, it never creates an entry.
            // ConditionalWeakTable rejects a null key with ArgumentNullException.
            return self.tracker.TryGetValue(instance, out result);
        }

        public void HostReadBarrierAll()
        {
            var self = this;
            if (Volatile.Read(ref self.initState) < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            // Only the action helper passed to barrierHelper differs among the three *All methods.
            self.barrierHelper(new Licensing.ClosureHelpers.TrackerEntryAction(this));
        }

        public void HostWriteBarrierAll()
        {
            var self = this;
            if (Volatile.Read(ref self.initState) < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            self.barrierHelper(new Licensing.ClosureHelpers.TrackerEntryActionAlt(this));
        }

        public void HostReadWriteBarrierAll()
        {
            var self = this;
            if (Volatile.Read(ref self.initState) < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            self.barrierHelper(new Licensing.ClosureHelpers.TrackerEntryActionExtra(this));
        }

        public void FreeAll(bool waitForGC)
        {
            var self = this;
            if (Volatile.Read(ref self.initState) < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            // The action releases each entry reached through the handle index.
            self.freeAllHelper(new Licensing.ClosureHelpers.TrackerEntryActionLast(this));
            if (waitForGC)
            {
                // Forces a full collection and waits for pending finalizers before returning, so
                // finalizers queued by released objects have run.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }

        ///<summary>Reset the in-managed flag for the current thread.</summary>
        ///<returns>The value of the flag BEFORE the reset.</returns>
        public bool GetInManagedFlag()
        {
            if (Volatile.Read(ref initState) < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            // TryUpdate writes false only when the current value is true. A true flag becomes
            // false and true is returned; a false flag, or a thread that never set one, is
            // unchanged and false is returned.
            return inManagedFlags.TryUpdate(Thread.CurrentThread.ManagedThreadId, false, true);
        }

        ///<summary>Set the in-managed flag for the current thread.</summary>
        public void SetInManagedFlag()
        {
            if (Volatile.Read(ref initState) < 1)
            {
                LanguagePrimitives.IntrinsicFunctions.FailInit();
            }
            var key = Thread.CurrentThread.ManagedThreadId;
            // The update function ignores the old value, so the flag ends true whether it was
            // absent or false.
            Func<int, bool, bool> _f = new Func<int, bool, bool>((k, v) => true);
            var _discard = inManagedFlags.AddOrUpdate(key, true, _f);
        }

        [CompilationArgumentCounts(new int[] { 1, 1, 1, 1 })]
        internal void SetUnmanagedMarshalContext(bool useOrig, bool freeOrig, Context context, Memory memory)
        {
            // The pointer function is built from this tracker, both flags and the context, and the
            // memory's marshal context carries it as Some.
            FSharpFunc<object, IntPtr> getPointer = new Licensing.ClosureHelpers.DeviceBarrierHandle(this, useOrig, freeOrig, context);
            memory.SetMarshalContext(
                new ToUnmanagedMarshalContext(
                    FSharpOption<FSharpFunc<object, IntPtr>>.Some(getPointer)));
        }

        [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
        internal void SetManagedMarshalContext(bool useOrig, bool freeOrig, Memory memory)
        {
            FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>> getObject = new Licensing.ClosureHelpers.HostBarrierMarshaler(this, useOrig, freeOrig);
            // Built only to reuse its inplaceObject, so the installed context differs from the
            // defaults only by getObject.
            var defaults = new OfUnmanagedMarshalContext(null, null);
            memory.SetMarshalContext(new OfUnmanagedMarshalContext(FSharpOption<FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>>>.Some(getObject), defaults.inplaceObject));
        }
    }
}
