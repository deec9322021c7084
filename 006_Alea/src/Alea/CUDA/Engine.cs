/*
 * Wraps the CUDA driver's device queries and the threads that own CUDA contexts. A Device caches
 * its name, compute capability, properties, attributes and total memory in Lazy fields, so each
 * driver query runs only on first access. The small FSharpFunc classes are closures that these
 * Lazy values, the F# Seq/Map/Array functions and the registry locks call. A WorkerThread starts a
 * background thread, registers its Guid in the process-wide WorkerThreadRegistry and creates a
 * context on that thread. From then on, Eval sends work to the thread through a
 * WorkerThreadSynchronizationContext and a locked job queue, then blocks until the job is done.
 */
namespace Alea.CUDA
{
    using System;
    using System.Numerics;
    using System.Linq;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;

    public static partial class Engine
    {
        [Serializable]
        internal class MaxTexture2DLinearWidthGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_WIDTH);
            }
        }

        [Serializable]
        internal class MaxTexture2DLinearHeightGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_HEIGHT);
            }
        }

        [Serializable]
        internal class MaxTexture2DLinearPitchGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_PITCH);
            }
        }

        [Serializable]
        internal class MaxTexture2DMipmappedWidthGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_MIPMAPPED_WIDTH);
            }
        }

        [Serializable]
        internal class MaxTexture2DMipmappedHeightGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_MIPMAPPED_HEIGHT);
            }
        }

        /// <summary>
        /// Reads only the major half of the compute capability through the attributes object;
        /// getDeviceArchVersion queries the driver directly for both halves.
        /// </summary>
        [Serializable]
        internal class ComputeCapabilityMajorGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MAJOR);
            }
        }

        [Serializable]
        internal class ComputeCapabilityMinorGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MINOR);
            }
        }

        [Serializable]
        internal class MaxTexture1DMipmappedWidthGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_MIPMAPPED_WIDTH);
            }
        }

        [Serializable]
        internal class StreamPrioritiesSupportedGetter : FSharpFunc<Unit, int>
        {
            public DeviceAttributes @this;

            public override int Invoke(Unit unitVar)
            {
                return @this.attr(CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_STREAM_PRIORITIES_SUPPORTED);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class Device
        {
            internal int deviceId;
            /// <summary>
            /// Each Lazy runs its factory on the first .Value and then returns the cached result,
            /// so none of these driver queries happen in the constructor.
            /// </summary>
            internal Lazy<string> lazyName;
            internal Lazy<Common.DeviceArch> lazyArch;
            internal Lazy<DeviceProperties> lazyProperties;
            internal Lazy<DeviceAttributes> lazyAttributes;
            internal Lazy<IntPtr> lazyTotalMemory;

            /// <summary>
            /// Maps driver device ordinals to Device objects, keeping only devices that pass
            /// IsArchVersionAtLeast2. The keys can therefore have gaps.
            /// </summary>
            internal static Lazy<FSharpMap<int, Device>> lazyDeviceDict;
            public static FSharpMap<int, Device> DeviceDict { get { return lazyDeviceDict.Value; } }

            /// <summary>
            /// Built from the dictionary's values by DeviceArrayFactory, so an array index need not
            /// equal a device ID.
            /// </summary>
            internal static Lazy<Device[]> lazyDevices;
            public static Device[] Devices { get { return lazyDevices.Value; } }

            public int ID { get { return deviceId; } }
            public string Name { get { return lazyName.Value; } }
            public Common.DeviceArch Arch { get { return lazyArch.Value; } }
            public DeviceProperties Properties { get { return lazyProperties.Value; } }
            public DeviceAttributes Attributes { get { return lazyAttributes.Value; } }
            public IntPtr TotalMemory { get { return lazyTotalMemory.Value; } }

            public override string ToString()
            {
                // The first call to ToString triggers the driver name query.
                return lazyName.Value;
            }

            internal static int staticInitStage;

            static Device()
            {
                w.ad.CUDA.Engine.InitStage = 0;
            }

            /// <summary>
            /// Makes no driver calls; it stores the ordinal and closures that capture this instance
            /// for the later lazy queries.
            /// </summary>
            internal Device(int deviceId)
            {
                this.deviceId = deviceId;
                this.lazyName = LazyExtensions.Create(new DeviceNameGetter { @this = this });
                this.lazyArch = LazyExtensions.Create(new DeviceArchGetter { @this = this });
                this.lazyProperties = LazyExtensions.Create(new DevicePropertiesFactory { @this = this });
                this.lazyAttributes = LazyExtensions.Create(new DeviceAttributesFactory { @this = this });
                // The memory closure captures the deviceId parameter directly, not this.deviceId;
                // both hold the same value.
                this.lazyTotalMemory = LazyExtensions.Create(FSharpFunc<Unit, IntPtr>.FromConverter(_ =>
                {
                    // The byte count comes back as IntPtr, so its width follows the process
                    // pointer size.
                    IntPtr bytes;
                    CUDAInteropEx.cuSafeCall(CUDAInterop.cuDeviceTotalMem(out bytes, deviceId));
                    return bytes;
                }));
            }

            /// <summary>
            /// The compute capability of a device as (major, minor).
            /// </summary>
            internal static Tuple<int, int> getDeviceArchVersion(int deviceId)
            {
                // Two separate attribute queries; the tuple is (major, minor), so for compute
                // capability 3.5 it is (3, 5).
                int major, minor;
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuDeviceGetAttribute(out major, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MAJOR, deviceId));
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuDeviceGetAttribute(out minor, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MINOR, deviceId));
                return Tuple.Create(major, minor);
            }
        }

        [Serializable]
        internal class DeviceNameGetter : FSharpFunc<Unit, string>
        {
            public Device @this;

            public override string Invoke(Unit unitVar)
            {
                // The buffer capacity and the length passed to cuDeviceGetName are both 256, so
                // the driver is told exactly how much room it has.
                var name = new StringBuilder(256);
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuDeviceGetName(name, 256, @this.deviceId));
                return name.ToString();
            }
        }

        [Serializable]
        internal class DeviceArchGetter : FSharpFunc<Unit, Common.DeviceArch>
        {
            public Device @this;

            public override Common.DeviceArch Invoke(Unit unitVar)
            {
                // Item1 (major) becomes the first DeviceArch argument and Item2 (minor) the
                // second; for 5.2 this yields DeviceArch(5, 2).
                Tuple<int, int> a = Device.getDeviceArchVersion(@this.deviceId);
                var classVersion = a.Item2;
                var machineVersion = a.Item1;
                return new Common.DeviceArch(machineVersion, classVersion);
            }
        }

        [Serializable]
        internal class DevicePropertiesFactory : FSharpFunc<Unit, DeviceProperties>
        {
            public Device @this;

            public override DeviceProperties Invoke(Unit unitVar)
            {
                return new DeviceProperties(@this.deviceId);
            }
        }

        [Serializable]
        internal class DeviceAttributesFactory : FSharpFunc<Unit, DeviceAttributes>
        {
            public Device @this;

            public override DeviceAttributes Invoke(Unit unitVar)
            {
                return new DeviceAttributes(@this.deviceId);
            }
        }

        /// <summary>
        /// Produces the (id, Device) pairs that MapModule.OfSeq turns into the device map; the new
        /// Device makes no driver call yet.
        /// </summary>
        [Serializable]
        internal class DeviceTupleFactory : FSharpFunc<int, Tuple<int, Device>>
        {
            public override Tuple<int, Device> Invoke(int deviceId)
            {
                return Tuple.Create(deviceId, new Device(deviceId));
            }
        }

        [Serializable]
        internal class IsArchVersionAtLeast2 : FSharpFunc<int, bool>
        {
            /// <summary>
            /// Compares only the major number, so 1.3 is rejected while 2.0 and 2.1 are accepted.
            /// </summary>
            public override bool Invoke(int deviceId)
            {
                var a = Device.getDeviceArchVersion(deviceId);
                var arch = a.Item1;
                return arch >= 2;
            }
        }

        [Serializable]
        internal partial class DeviceDictFactory : FSharpFunc<Unit, FSharpMap<int, Device>>
        {
            public override FSharpMap<int, Device> Invoke(Unit unitVar)
            {
                // Devices below arch 2.0 are left out of the map.
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuInit(0U));
                // cuInit runs before any other driver call in this factory; the count covers all
                // devices, including those filtered out below.
                int count;
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuDeviceGetCount(out count));
                // SeqModule.Filter is lazy, so the two attribute queries per ordinal run only when
                // OfSeq enumerates the sequence.
                var ids = SeqModule.Filter(new IsArchVersionAtLeast2(), Enumerable.Range(0, count));
                // With 3 devices whose majors are 1, 3 and 5, the ids are 1 and 2, and the map is
                // {1 -> Device 1, 2 -> Device 2}.
                return MapModule.OfSeq(SeqModule.Map(new DeviceTupleFactory(), ids));
            }
        }

        [Serializable]
        internal class PairValueSelector : FSharpFunc<KeyValuePair<int, Device>, Device>
        {
            /// <summary>
            /// Discards the key so only the Device objects remain.
            /// </summary>
            public override Device Invoke(KeyValuePair<int, Device> pair)
            {
                return pair.Value;
            }
        }

        [Serializable]
        internal class DeviceArrayFactory : FSharpFunc<Unit, Device[]>
        {
            public override Device[] Invoke(Unit unitVar)
            {
                // Forcing lazyDeviceDict here means the array always reflects the same filtered
                // map. An F# map enumerates in ascending key order, so the map {1, 2} gives
                // [Device 1; Device 2].
                var deviceDict = Device.lazyDeviceDict.Value;
                return ArrayModule.OfSeq(SeqModule.Map(new PairValueSelector(), deviceDict));
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class WorkerThreadJob : Common.DisposableObject
        {
            /// <summary>
            /// Callback and state are the arguments of one Send or Post request; the worker thread
            /// invokes the callback with the state.
            /// </summary>
            internal object state;
            internal SendOrPostCallback callback;
            internal ManualResetEvent finishedEvent;
            internal bool disposed = false;

            internal WorkerThreadJob(SendOrPostCallback callback, object state)
            {
                this.callback = callback;
                this.state = state;
                // A manual-reset event starts unsignaled and stays signaled once set, so a waiter
                // that arrives after the job finished still returns at once.
                this.finishedEvent = new ManualResetEvent(false);
            }

            public override void Dispose(bool disposing)
            {
                // The flag makes a second Dispose skip disposing the event again; the base Dispose
                // is still called each time.
                if (!disposed)
                {
                    if (disposing)
                    {
                        finishedEvent.Dispose();
                    }

                    disposed = true;
                }

                base.Dispose(disposing);
            }

            internal ManualResetEvent FinishedEvent { get { return finishedEvent; } }
            internal SendOrPostCallback Callback { get { return callback; } }
            internal object State { get { return state; } }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal partial class WorkerThreadSynchronizationContext : SynchronizationContext
        {
            /// <summary>
            /// The managed ID of the worker thread; a call on that thread runs inline instead of
            /// being queued.
            /// </summary>
            internal int threadId2;
            /// <summary>
            /// Enqueues a (callback, state) pair on the worker and returns the job's finished
            /// handle.
            /// </summary>
            internal FSharpFunc<Tuple<SendOrPostCallback, object>, WaitHandle> addJob;

            internal WorkerThreadSynchronizationContext(int threadId, FSharpFunc<Tuple<SendOrPostCallback, object>, WaitHandle> addJob)
            {
                this.threadId2 = threadId;
                this.addJob = addJob;
            }

            /// <summary>
            /// A copy shares the thread ID and the enqueue function, so it targets the same worker
            /// thread.
            /// </summary>
            public override SynchronizationContext CreateCopy()
            {
                return new WorkerThreadSynchronizationContext(threadId2, addJob);
            }

            /// <summary>
            /// Post does not wait: the returned finished handle is dropped, and the caller
            /// continues while the job sits in the queue.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                if (isWorkerThread())
                {
                    d(state); // If on the same thread already, then simply call it.
                }
                else
                {
                    var _ = addJob.Invoke(Tuple.Create(d, state)); // Post asynchronous request
                }
            }

            /// <summary>
            /// Send runs the job inline on the worker thread; elsewhere it blocks on the job's
            /// handle. The inline path keeps a job that calls Send on its own worker from waiting
            /// on itself.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state)
            {
                if (isWorkerThread())
                {
                    d(state); // If on the same thread already, then simply call it.
                }
                else
                {
                    // Send synchronous request. 
                    var _ = addJob.Invoke(Tuple.Create(d, state)).WaitOne(); // Block until the d request has been processed.
                }
            }

            /// <summary>
            /// Compares managed thread IDs rather than Thread objects.
            /// </summary>
            internal bool isWorkerThread()
            {
                return Thread.CurrentThread.ManagedThreadId == threadId2;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Sealed]
        internal sealed partial class WorkerThreadRegistry
        {
            /// <summary>
            /// Guards workers; reads take the read lock and changes take the write lock through
            /// Util.readLock and Util.writeLock.
            /// </summary>
            internal ReaderWriterLockSlim @lock;
            /// <summary>
            /// Holds the IDs of live WorkerThread instances; a HashSet ignores a duplicate
            /// Register.
            /// </summary>
            internal HashSet<Guid> workers;
            /// <summary>
            /// When set, Register prints the count before and after each registration.
            /// </summary>
            internal bool debug = false;
            internal static int registryInitStage;

            static WorkerThreadRegistry()
            {
                w.ad.CUDA.Engine.InitStage = 0;
            }

            internal WorkerThreadRegistry()
            {
                this.@lock = new ReaderWriterLockSlim();
                this.workers = new HashSet<Guid>();
            }

            /// <summary>
            /// A single registry for the process, reached through Instance and created by
            /// WorkerThreadRegistryFactory.
            /// </summary>
            internal static Lazy<WorkerThreadRegistry> instance;
            internal static WorkerThreadRegistry Instance { get { return instance.Value; } }

            /// <summary>
            /// The count is read under the read lock, so it never sees a half-finished Add or
            /// Remove.
            /// </summary>
            internal int Count { get { return Util.readLock(@lock, new WorkerCountGetter(this)); } }

            internal bool Has(Guid id)
            {
                return Util.readLock(@lock, new WorkerContainsPredicate(this, id));
            }

            /// <summary>
            /// Takes the write lock to add the ID; a duplicate ID leaves the set unchanged.
            /// </summary>
            internal void Register(Guid id)
            {
                Util.writeLock(@lock, new RegisterWorkerAction(this, id));
            }

            /// <summary>
            /// Takes the write lock to remove the ID; an ID that is not present leaves the set
            /// unchanged.
            /// </summary>
            internal void Unregister(Guid id)
            {
                Util.writeLock(@lock, new WorkerUnregisterClosure(this, id));
            }
        }

        [Serializable]
        internal class WorkerThreadRegistryFactory : FSharpFunc<Unit, WorkerThreadRegistry>
        {
            public override WorkerThreadRegistry Invoke(Unit unitVar)
            {
                return new WorkerThreadRegistry();
            }
        }

        [Serializable]
        internal partial class WorkerCountGetter : FSharpFunc<Unit, int>
        {
            public WorkerThreadRegistry @this;

            internal WorkerCountGetter(WorkerThreadRegistry registry)
            {
                this.@this = registry;
            }

            public override int Invoke(Unit unitVar0)
            {
                // Runs inside the read lock taken by Count.
                return @this.workers.Count;
            }
        }

        [Serializable]
        internal partial class WorkerContainsPredicate : FSharpFunc<Unit, bool>
        {
            public WorkerThreadRegistry @this;
            public Guid id;

            internal WorkerContainsPredicate(WorkerThreadRegistry registry, Guid id)
            {
                this.@this = registry;
                this.id = id;
            }

            public override bool Invoke(Unit unitVar0)
            {
                // Runs inside the read lock taken by Has.
                return @this.workers.Contains(id);
            }
        }

        /// <summary>
        /// Forwards its argument unchanged to the wrapped int-to-unit function.
        /// </summary>
        [Serializable]
        internal class UnitActionWrapper : FSharpFunc<int, Unit>
        {
            public FSharpFunc<int, Unit> innerFunc;

            internal UnitActionWrapper(FSharpFunc<int, Unit> innerFunc)
            {
                this.innerFunc = innerFunc;
            }

            public override Unit Invoke(int value)
            {
                return innerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the first int to the curried function, then wraps the returned function in a
        /// UnitActionWrapper.
        /// </summary>
        [Serializable]
        internal class CurriedUnitClosure : FSharpFunc<int, FSharpFunc<int, Unit>>
        {
            public FSharpFunc<int, FSharpFunc<int, Unit>> innerFunc;

            internal CurriedUnitClosure(FSharpFunc<int, FSharpFunc<int, Unit>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }

            public override FSharpFunc<int, Unit> Invoke(int value)
            {
                var inner = innerFunc.Invoke(value);
                return new UnitActionWrapper(inner);
            }
        }

        [Serializable]
        internal partial class RegisterWorkerAction : FSharpFunc<Unit, Unit>
        {
            public WorkerThreadRegistry @this;
            public Guid id;

            internal RegisterWorkerAction(WorkerThreadRegistry registry, Guid id)
            {
                this.@this = registry;
                this.id = id;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                // The counts around Add are used only for the debug message; for a duplicate ID
                // both are equal, for example "count: 2 -> 2".
                var oldCount = @this.workers.Count;
                var _ = @this.workers.Add(id);
                var newCount = @this.workers.Count;

                if (@this.debug)
                {
                    Console.Out.WriteLine("Registering worker thread {0}, count: {1} -> {2}.", id, oldCount, newCount);
                }

                // Null is the runtime value of F# unit.
                return null;
            }
        }

        [Serializable]
        internal partial class ForwardingUnitClosure : FSharpFunc<int, Unit>
        {
            public FSharpFunc<int, Unit> Inner;

            internal ForwardingUnitClosure(FSharpFunc<int, Unit> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Forwards the call to Inner unchanged.
            /// </summary>
            public override Unit Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }

        [Serializable]
        internal class WorkerUnregisterClosure : FSharpFunc<Unit, Unit>
        {
            public WorkerThreadRegistry @this;
            public Guid id;

            internal WorkerUnregisterClosure(WorkerThreadRegistry registry, Guid id)
            {
                this.@this = registry;
                this.id = id;
            }

            public override Unit Invoke(Unit unitVar0)
            {
                // The result of Remove is ignored, so removing an unknown ID is silent.
                var _ = @this.workers.Remove(id);
                return null;
            }
        }

        /// <summary>
        /// One thread that owns a CUDA context on a device. Every driver call for that context
        /// runs on it: Eval sends the work through the thread's synchronization context and waits.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class WorkerThread : Common.DisposableObject
        {
            internal Device device;
            internal Guid id;
            /// <summary>
            /// Shared between callers that enqueue and the worker that dequeues; every access is
            /// made inside lock(jobs).
            /// </summary>
            internal Queue<WorkerThreadJob> jobs;
            /// <summary>
            /// An auto-reset event wakes the worker once per Set. Repeated Sets coalesce, but Run
            /// drains the whole queue before waiting again, so no job is left behind.
            /// </summary>
            internal AutoResetEvent jobAdded;
            internal Thread thread;
            /// <summary>
            /// Cleared by Dispose; Run exits only when this is false and the queue is empty.
            /// </summary>
            internal bool running;
            /// <summary>
            /// The context handle that cuCtxCreate writes on the worker thread; Dispose destroys
            /// it.
            /// </summary>
            internal IntPtr context;
            internal Lazy<SynchronizationContext> synchronizationContext;

            /// <summary>
            /// The order is: start the thread, register the ID, then create the context through
            /// Eval. Eval blocks until the worker has run the creation job.
            /// </summary>
            public WorkerThread(Device device)
            {
                this.device = device;
                this.id = Guid.NewGuid();
                this.jobs = new Queue<WorkerThreadJob>();
                this.jobAdded = new AutoResetEvent(false);
                this.running = true;
                this.thread = new Thread(this.Run);
                // As a background thread, it does not keep the process alive.
                this.thread.IsBackground = true;
                var addJob = FSharpFunc<Tuple<SendOrPostCallback, object>, WaitHandle>.FromConverter(this.AddJob);
                // A Thread has its managed ID from construction, so the ID can be read before
                // Start and captured for the synchronization context.
                var threadId = this.thread.ManagedThreadId;
                // The first .Value can come from Run on the worker or from Eval below. Both see
                // the same instance because the Lazy is created with the default thread-safe mode.
                this.synchronizationContext = new Lazy<SynchronizationContext>(() => new WorkerThreadSynchronizationContext(threadId, addJob));
                this.thread.Start();
                WorkerThreadRegistry.Instance.Register(id);
                // The context is created on the thread itself, so it is current there for every
                // later driver call.
                Eval(FSharpFunc<Unit, Unit>.FromConverter(_ =>
                {
                    CUDAInteropEx.cuSafeCall(CUDAInterop.cuCtxCreate(out this.context, 0U, device.ID));
                    return null;
                }));
            }

            public Guid ID { get { return id; } }

            public Device Device { get { return device; } }

            public override string ToString()
            {
                return string.Format("[{0}|{1}]", device.ID, id);
            }

            internal WaitHandle AddJob(Tuple<SendOrPostCallback, object> request)
            {
                // Each request gets its own job and its own finished event, which the caller may
                // wait on.
                var job = new WorkerThreadJob(request.Item1, request.Item2);
                lock (jobs)
                {
                    jobs.Enqueue(job);
                }
                // The event is set after the lock is released, so the woken worker can take the
                // lock at once.
                jobAdded.Set();
                return job.FinishedEvent;
            }

            /// <summary>
            /// Installs the worker's synchronization context, then loops: run a job if one is
            /// queued; otherwise exit if stopped, or sleep until jobAdded is set.
            /// </summary>
            internal void Run()
            {
                SynchronizationContext.SetSynchronizationContext(synchronizationContext.Value);
                while (true)
                {
                    FSharpOption<WorkerThreadJob> job;
                    lock (jobs)
                    {
                        // Dequeues under the same lock that AddJob uses; a null option means the
                        // queue was empty.
                        job = Engine.TryDequeueJob(this, null);
                    }
                    if (job != null)
                    {
                        job.Value.Callback(job.Value.State);
                        // Signals the finished event only after the callback returns, which is
                        // what Send waits for.
                        job.Value.FinishedEvent.Set();
                    }
                    else if (!running)
                    {
                        // Reached only after the queue is drained, so jobs queued before Dispose
                        // still run.
                        return;
                    }
                    else
                    {
                        // A Set that arrived while a job was running leaves the event signaled, so
                        // this wait returns at once and the queue is checked again.
                        jobAdded.WaitOne();
                    }
                }
            }

            /// <summary>
            /// Runs f on the worker thread through Send and blocks until it completes. Called on
            /// the worker itself, it runs f inline.
            /// </summary>
            public T Eval<T>(FSharpFunc<Unit, T> f)
            {
                var result = default(T);
                System.Runtime.ExceptionServices.ExceptionDispatchInfo error = null;
                // The delegate writes result and error from the worker; the caller reads them only
                // after Send returns, when the job is done.
                synchronizationContext.Value.Send(_ =>
                {
                    try
                    {
                        result = f.Invoke(null);
                    }
                    catch (Exception e)
                    {
                        // The exception is caught on the worker so the job still completes and
                        // signals its event.
                        error = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e);
                    }
                }, null);
                // Rethrows on the calling thread and keeps the original stack trace.
                if (error != null) error.Throw();
                return result;
            }

            public override void Dispose(bool disposing)
            {
                // running gates the teardown, so a second Dispose skips straight to the base call.
                if (running)
                {
                    try
                    {
                        // Any exception from destroying the context is swallowed, so the thread
                        // still stops and is unregistered.
                        Eval(FSharpFunc<Unit, Unit>.FromConverter(_ => { CUDAInteropEx.cuSafeCall(CUDAInterop.cuCtxDestroy(context)); return null; }));
                    }
                    catch (Exception)
                    {
                    }
                    running = false;
                    // Wakes the worker so it sees running == false once the queue is empty.
                    jobAdded.Set();
                    // Joining from the worker thread would wait on itself, so the join is skipped
                    // there.
                    if (Thread.CurrentThread != thread) thread.Join();
                    // Unregistering comes after the thread has stopped, except when Dispose runs
                    // on the worker thread, where the join is skipped.
                    WorkerThreadRegistry.Instance.Unregister(id);
                }
                base.Dispose(disposing);
            }
        }
    }
}
