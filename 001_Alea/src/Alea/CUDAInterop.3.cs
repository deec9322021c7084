using Licensing;
using System;

namespace Alea
{
    public static partial class CUDAInterop
    {
        /// <summary>
        /// Every member here forwards to the matching CudaDriverBindings field, so each getter
        /// returns that same Lazy instance and resolution happens once there, on first Value
        /// access, not when this property is read.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>> ModuleLoadWithOptions => CudaDriverBindings.ModuleLoadWithOptions;
        /// <summary>
        /// Pop and push are kept as a pair; a context pushed on a thread should be popped on that
        /// same thread before it is destroyed.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> ContextPop => CudaDriverBindings.ContextPop;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> ContextPush => CudaDriverBindings.ContextPush;
        /// <summary>
        /// Destroying a context invalidates its streams, events, modules and allocations, so
        /// release those handles first or treat them as gone afterwards.
        /// </summary>
        public static Lazy<Func<IntPtr, cudaError_enum>> ContextDestroy => CudaDriverBindings.ContextDestroy;
        public static Lazy<Func<IntPtr, cudaError_enum>> ContextSynchronize => CudaDriverBindings.ContextSynchronize;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemoryAllocManagedWithFlags => CudaDriverBindings.MemoryAllocManagedWithFlags;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> StreamCreate => CudaDriverBindings.StreamCreate;
        /// <summary>
        /// This takes only a size, so any returned host pointer comes back by another route than
        /// this signature.
        /// </summary>
        public static Lazy<Func<ulong, cudaError_enum>> MemoryAllocHost => CudaDriverBindings.MemoryAllocHost;
        public static Lazy<Func<IntPtr, ulong, cudaError_enum>> MemoryReserveRange => CudaDriverBindings.MemoryReserveRange;
        public static Lazy<Func<IntPtr, ulong, cudaError_enum>> MemoryMapRange => CudaDriverBindings.MemoryMapRange;
        public static Lazy<Func<ulong, cudaError_enum>> MemoryAlloc => CudaDriverBindings.MemoryAlloc;
        public static Lazy<Func<IntPtr, int, int, cudaError_enum>> FunctionSetAttribute => CudaDriverBindings.FunctionSetAttribute;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> StreamDestroy => CudaDriverBindings.StreamDestroy;
        /// <summary>
        /// Unloading a module invalidates function and global handles obtained from it through
        /// ModuleGetFunction and ModuleGetGlobal.
        /// </summary>
        public static Lazy<Func<IntPtr, cudaError_enum>> ModuleUnload => CudaDriverBindings.ModuleUnload;
        public static Lazy<Func<IntPtr, cudaError_enum>> EventDestroy => CudaDriverBindings.EventDestroy;
        public static Lazy<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyAsyncStride => CudaDriverBindings.MemcpyAsyncStride;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> ModuleGetFunction => CudaDriverBindings.ModuleGetFunction;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>> ModuleGetGlobal => CudaDriverBindings.ModuleGetGlobal;
        /// <summary>
        /// The stream does not block the host; later work queued on the stream waits until the
        /// event has been recorded and reached.
        /// </summary>
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> StreamWaitEvent => CudaDriverBindings.StreamWaitEvent;
        public static Lazy<Func<uint, IntPtr, IntPtr, cudaError_enum>> DeviceGetAttribute => CudaDriverBindings.DeviceGetAttribute;
        public static Lazy<Func<uint, IntPtr, IntPtr, cudaError_enum>> DeviceGetProperties => CudaDriverBindings.DeviceGetProperties;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> DeviceGetName => CudaDriverBindings.DeviceGetName;
        /// <summary>
        /// The two strings are marshalled by the default delegate rules for string arguments, so
        /// their encoding follows those rules rather than any explicit setting here.
        /// </summary>
        public static Lazy<Func<string, string, CUoutput_mode_enum, cudaError_enum>> ProfilerInitialize => CudaDriverBindings.ProfilerInitialize;
        /// <summary>
        /// After shutdown or reset, handles created earlier should not be reused; later calls may
        /// return an error status.
        /// </summary>
        public static Lazy<Func<cudaError_enum>> DriverShutdown => CudaDriverBindings.DriverShutdown;
        public static Lazy<Func<cudaError_enum>> DriverReset => CudaDriverBindings.DriverReset;
        public static Lazy<Func<IntPtr, uint, uint, cudaError_enum>> StreamCreateWithFlags => CudaDriverBindings.StreamCreateWithFlags;
        /// <summary>
        /// The launch is queued and may return before the kernel runs, so a success status does not
        /// mean the kernel completed.
        /// </summary>
        public static Lazy<Func<IntPtr, uint, int, uint, cudaError_enum>> LaunchKernelGrid => CudaDriverBindings.LaunchKernelGrid;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> ContextGetDevice => CudaDriverBindings.ContextGetDevice;
        public static Lazy<Func<IntPtr, IntPtr, uint, CUGLDeviceList_enum, cudaError_enum>> GraphicsGLDevices => CudaDriverBindings.GraphicsGLDevices;
        public static Lazy<Func<IntPtr, uint, int, cudaError_enum>> EventCreateWithFlags => CudaDriverBindings.EventCreateWithFlags;
        public static Lazy<Func<cudaError_enum>> ContextGetCurrentState => CudaDriverBindings.ContextGetCurrentState;
        public static Lazy<Func<uint, cudaError_enum>> DeviceGet => CudaDriverBindings.DeviceGet;
        /// <summary>
        /// The async copies below are ordered only within the stream they are queued on; source and
        /// destination buffers must stay valid until that stream passes the copy.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemcpyPeerAsync => CudaDriverBindings.MemcpyPeerAsync;
        public static Lazy<Func<uint, cudaError_enum>> DeviceGetCount => CudaDriverBindings.DeviceGetCount;
        public static Lazy<Func<uint, cudaError_enum>> DeviceTotalMemory => CudaDriverBindings.DeviceTotalMemory;
        public static Lazy<Func<uint, uint, cudaError_enum>> ContextCreateFlags => CudaDriverBindings.ContextCreateFlags;
        /// <summary>
        /// The nint parameters are native-sized, so their range matches the process bitness: 32
        /// bits in a 32-bit process and 64 bits in a 64-bit one.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, cudaError_enum>> MemcpyAsyncWithOffset => CudaDriverBindings.MemcpyAsyncWithOffset;
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> MemoryGetAddressRange => CudaDriverBindings.MemoryGetAddressRange;
        public static Lazy<Func<IntPtr, string, cudaError_enum>> ModuleLoadData => CudaDriverBindings.ModuleLoadData;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, CUd3d9DeviceList_enum, cudaError_enum>> GraphicsD3D9Devices => CudaDriverBindings.GraphicsD3D9Devices;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, cudaError_enum>> MemcpyAsyncDevice => CudaDriverBindings.MemcpyAsyncDevice;
        public static Lazy<Func<IntPtr, uint, nint, int, cudaError_enum>> EventRecordWithFlags => CudaDriverBindings.EventRecordWithFlags;
        /// <summary>
        /// A query can report not-ready without that being a failure, so callers must tell it apart
        /// from real error codes.
        /// </summary>
        public static Lazy<Func<IntPtr, cudaError_enum>> EventQuery => CudaDriverBindings.EventQuery;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemsetAsyncRegion => CudaDriverBindings.MemsetAsyncRegion;
        /// <summary>
        /// Host memory is freed here rather than through a managed allocator, and should be paired
        /// with the driver call that allocated it.
        /// </summary>
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> MemoryFreeHost => CudaDriverBindings.MemoryFreeHost;
        public static Lazy<Func<IntPtr, cudaError_enum>> StreamQuery => CudaDriverBindings.StreamQuery;
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> DeviceGetPointerAttribute => CudaDriverBindings.DeviceGetPointerAttribute;
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> MemoryGetInfoForPointer => CudaDriverBindings.MemoryGetInfoForPointer;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> EventElapsedCheck => CudaDriverBindings.EventElapsedCheck;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyBatch2D => CudaDriverBindings.MemcpyBatch2D;
        public static Lazy<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyRegion2D => CudaDriverBindings.MemcpyRegion2D;
        public static Lazy<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyRegion3D => CudaDriverBindings.MemcpyRegion3D;
        public static Lazy<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyRegionAsync2D => CudaDriverBindings.MemcpyRegionAsync2D;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyRegionAsync3D => CudaDriverBindings.MemcpyRegionAsync3D;
        public static Lazy<Func<IntPtr, cudaError_enum>> ArrayDestroy => CudaDriverBindings.ArrayDestroy;
        public static Lazy<Func<cudaError_enum>> ContextGetLimitsReset => CudaDriverBindings.ContextGetLimitsReset;
        /// <summary>
        /// Graphics resources must be unmapped before they are unregistered or destroyed, and
        /// mapped before their device pointers are queried.
        /// </summary>
        public static Lazy<Func<IntPtr, cudaError_enum>> GraphicsUnregister => CudaDriverBindings.GraphicsUnregister;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>> GraphicsMapResources => CudaDriverBindings.GraphicsMapResources;
        public static Lazy<Func<IntPtr, cudaError_enum>> GraphicsUnmapResources => CudaDriverBindings.GraphicsUnmapResources;
        public static Lazy<Func<IntPtr, cudaError_enum>> TextureReferenceDestroy => CudaDriverBindings.TextureReferenceDestroy;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> ModuleLoadFile => CudaDriverBindings.ModuleLoadFile;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, CUd3d10DeviceList_enum, cudaError_enum>> GraphicsD3D10Devices => CudaDriverBindings.GraphicsD3D10Devices;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> StreamAttachMemory => CudaDriverBindings.StreamAttachMemory;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, cudaError_enum>> MemcpyAsyncFromHost => CudaDriverBindings.MemcpyAsyncFromHost;
        public static Lazy<Func<IntPtr, uint, nint, int, cudaError_enum>> EventRecordOnStream => CudaDriverBindings.EventRecordOnStream;
        public static Lazy<Func<IntPtr, cudaError_enum>> SurfaceReferenceDestroy => CudaDriverBindings.SurfaceReferenceDestroy;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> MemoryUnregisterHost => CudaDriverBindings.MemoryUnregisterHost;
        public static Lazy<Func<IntPtr, cudaError_enum>> GraphicsResourceDestroy => CudaDriverBindings.GraphicsResourceDestroy;
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> DeviceGetByOrdinal => CudaDriverBindings.DeviceGetByOrdinal;
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> ContextSetLimit => CudaDriverBindings.ContextSetLimit;
        /// <summary>
        /// A prefetch is queued on a stream, so it only affects performance and ordering; data
        /// access stays valid whether or not it has finished.
        /// </summary>
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> MemoryPrefetchAsync => CudaDriverBindings.MemoryPrefetchAsync;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemsetAsyncWithValue => CudaDriverBindings.MemsetAsyncWithValue;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemcpyAsyncToDevice => CudaDriverBindings.MemcpyAsyncToDevice;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemcpyAsyncPeer => CudaDriverBindings.MemcpyAsyncPeer;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, uint, cudaError_enum>> MemcpyAsyncStrided => CudaDriverBindings.MemcpyAsyncStrided;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, cudaError_enum>> MemcpyAsyncPitched => CudaDriverBindings.MemcpyAsyncPitched;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> GraphicsQueryResource => CudaDriverBindings.GraphicsQueryResource;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, CUd3d11DeviceList_enum, cudaError_enum>> GraphicsD3D11Devices => CudaDriverBindings.GraphicsD3D11Devices;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> StreamSetPriority => CudaDriverBindings.StreamSetPriority;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, cudaError_enum>> MemcpyAsyncHostRange => CudaDriverBindings.MemcpyAsyncHostRange;
    }
}
