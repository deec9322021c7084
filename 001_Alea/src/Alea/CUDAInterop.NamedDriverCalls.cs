/*
 * Publishes CUDA driver calls as named static properties on CUDAInterop, each handing back a
 * Lazy-wrapped delegate instead of calling anything itself. Every getter just returns a Lazy from
 * CudaDriverBindings, DriverEntryPoints or another CUDAInterop member. Nothing behind it runs
 * until a caller first reads Value, and later reads of that same Lazy reuse the delegate it built.
 * Callers then invoke the delegate with raw handles, sizes and flags and get a cudaError_enum
 * back, which they must check themselves because nothing here turns it into an exception.
 */
using Licensing;
using System;

namespace Alea
{
    public static partial class CUDAInterop
    {
        /// <summary>
        /// Reading the property alone reaches no driver code; only ModuleLoadWithOptions.Value
        /// followed by an Invoke does, and its three pointer-sized arguments are passed through
        /// unchanged.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>> ModuleLoadWithOptions => CudaDriverBindings.PtrTripleSetterLazy;
        /// <summary>
        /// ContextPop and ContextPush share the two-pointer delegate type but return different
        /// bindings, so swapping one name for the other still compiles yet calls a different
        /// function.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> ContextPop => CudaDriverBindings.PtrPairQueryLazy;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> ContextPush => CudaDriverBindings.PtrPairReaderLazy;
        /// <summary>
        /// ContextDestroy and ContextSynchronize take one pointer each. The property name, not the
        /// signature, decides which binding runs.
        /// </summary>
        public static Lazy<Func<IntPtr, cudaError_enum>> ContextDestroy => CudaDriverBindings.PtrLoaderLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> ContextSynchronize => CudaDriverBindings.PtrSetterLazy;
        /// <summary>
        /// The trailing uint goes through as given, with no checking or defaulting here.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemoryAllocManagedWithFlags => CudaDriverBindings.PtrPairUIntLoaderLazy;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> StreamCreate => CudaDriverBindings.PtrPairStarterLazy;
        /// <summary>
        /// MemoryAllocHost and MemoryAlloc take only a ulong and no output pointer, so the status
        /// code is all the caller gets back.
        /// </summary>
        public static Lazy<Func<ulong, cudaError_enum>> MemoryAllocHost => CudaDriverBindings.ULongLoaderLazy;
        public static Lazy<Func<IntPtr, ulong, cudaError_enum>> MemoryReserveRange => CudaDriverBindings.PtrULongLoaderLazy;
        public static Lazy<Func<IntPtr, ulong, cudaError_enum>> MemoryMapRange => CudaDriverBindings.PtrULongSetterLazy;
        public static Lazy<Func<ulong, cudaError_enum>> MemoryAlloc => CudaDriverBindings.ULongSetterLazy;
        /// <summary>
        /// After the handle come two separate int arguments, passed in the order the caller gives
        /// them.
        /// </summary>
        public static Lazy<Func<IntPtr, int, int, cudaError_enum>> FunctionSetAttribute => CudaDriverBindings.PtrIntPairLoaderLazy;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> StreamDestroy => CudaDriverBindings.PtrUIntFetcherLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> ModuleUnload => CudaDriverBindings.PtrReaderLazy;
        /// <summary>
        /// Unlike its neighbours, this returns a member of CUDAInterop itself rather than a field
        /// of a binding class.
        /// </summary>
        public static Lazy<Func<IntPtr, cudaError_enum>> EventDestroy => InvokeH8;
        /// <summary>
        /// From here to ModuleGetGlobal the Lazy comes from DriverEntryPoints instead of
        /// CudaDriverBindings.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> MemcpyAsyncStride => DriverEntryPoints.Memcpy2DAsync;
        /// <summary>
        /// The name is a managed string, so any conversion to native text happens inside the bound
        /// delegate, not in this getter.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, string, cudaError_enum>> ModuleGetFunction => DriverEntryPoints.ModuleGetFunction;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, string, cudaError_enum>> ModuleGetGlobal => DriverEntryPoints.ModuleGetGlobal;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> StreamWaitEvent => DriverEntryPoints.StreamWaitEvent;
        /// <summary>
        /// The attribute parameter is typed as CUdevice_attribute_enum, so callers pass a named
        /// enum value instead of a bare int.
        /// </summary>
        public static Lazy<Func<IntPtr, CUdevice_attribute_enum, int, cudaError_enum>> DeviceGetAttribute => ErrorFromPtrAttribute;
        public static Lazy<Func<IntPtr, int, cudaError_enum>> DeviceGetProperties => ErrorFromPtrIntB;
        /// <summary>
        /// The caller supplies the StringBuilder as the text buffer, along with two int arguments.
        /// </summary>
        public static Lazy<Func<System.Text.StringBuilder, int, int, cudaError_enum>> DeviceGetName => ErrorFromBuffer;
        /// <summary>
        /// Takes two strings plus a CUoutput_mode_enum, the only use of that enum in this list.
        /// </summary>
        public static Lazy<Func<string, string, CUoutput_mode_enum, cudaError_enum>> ProfilerInitialize => CudaDriverBindings.StringStringOutputModeStatusLoaderLazy;
        /// <summary>
        /// DriverShutdown, DriverReset and ContextGetCurrentState take no arguments and differ only
        /// in which Lazy they return.
        /// </summary>
        public static Lazy<Func<cudaError_enum>> DriverShutdown => CudaDriverBindings.StatusLoaderLazy;
        public static Lazy<Func<cudaError_enum>> DriverReset => CudaDriverBindings.StatusLoader2Lazy;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> StreamCreateWithFlags => DriverEntryPoints.StreamCreate;
        /// <summary>
        /// The argument order is pointer, uint, int, uint, and it must be kept because each type
        /// appears in two places.
        /// </summary>
        public static Lazy<Func<IntPtr, uint, int, uint, cudaError_enum>> LaunchKernelGrid => CudaDriverBindings.NintUintIntUintStatusLoaderLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> ContextGetDevice => DriverEntryPoints.CtxGetDevice;
        /// <summary>
        /// The last argument is a CUGLDeviceList_enum. The D3D9, D3D10 and D3D11 variants below
        /// follow the same pattern with their own list enums.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, CUGLDeviceList_enum, cudaError_enum>> GraphicsGLDevices => CudaDriverBindings.NintNintUintGLDeviceListStatusLoaderLazy;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> EventCreateWithFlags => DriverEntryPoints.EventCreate;
        public static Lazy<Func<cudaError_enum>> ContextGetCurrentState => CudaDriverBindings.StatusLoader3Lazy;
        public static Lazy<Func<IntPtr, int, cudaError_enum>> DeviceGet => DriverEntryPoints.DeviceGet;
        /// <summary>
        /// Six pointer-sized arguments, all IntPtr, so the compiler cannot catch a swapped pair;
        /// callers must keep the exact positional order.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>> MemcpyPeerAsync => ErrorFromSixPtrs;
        public static Lazy<Func<IntPtr, cudaError_enum>> DeviceGetCount => DriverEntryPoints.DeviceGetCount;
        public static Lazy<Func<IntPtr, int, cudaError_enum>> DeviceTotalMemory => DriverEntryPoints.DeviceTotalMem;
        /// <summary>
        /// Two uint arguments and no handle, so any context handle has to come from elsewhere.
        /// </summary>
        public static Lazy<Func<uint, uint, cudaError_enum>> ContextCreateFlags => CudaDriverBindings.UintUintStatusLoaderLazy;
        /// <summary>
        /// In current C#, nint and IntPtr name the same runtime type, so this delegate has three
        /// pointer-sized parameters around one uint.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, cudaError_enum>> MemcpyAsyncWithOffset => CudaDriverBindings.NintNintUintNintStatusLoaderLazy;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>> MemoryGetAddressRange => DriverEntryPoints.MemGetAddressRange;
        public static Lazy<Func<IntPtr, string, cudaError_enum>> ModuleLoadData => DriverEntryPoints.ModuleLoadData;
        /// <summary>
        /// The final CUd3d9DeviceList_enum comes after a uint and an nint, matching the layout of
        /// GraphicsGLDevices plus one pointer.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, CUd3d9DeviceList_enum, cudaError_enum>> GraphicsD3D9Devices => CudaDriverBindings.D3d9DeviceListPtrFactoryLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, cudaError_enum>> MemcpyAsyncDevice => CudaDriverBindings.PtrPtrUintPtrFactoryLazy;
        public static Lazy<Func<IntPtr, uint, nint, int, cudaError_enum>> EventRecordWithFlags => CudaDriverBindings.PtrUintPtrIntFactoryLazy;
        /// <summary>
        /// EventQuery, StreamQuery, ArrayDestroy and the other one-pointer properties each return a
        /// differently suffixed Lazy, so each one resolves to a separate delegate.
        /// </summary>
        public static Lazy<Func<IntPtr, cudaError_enum>> EventQuery => CudaDriverBindings.PtrOnlyFactoryLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemsetAsyncRegion => CudaDriverBindings.PtrPtrUintOnlyFactoryLazy;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> MemoryFreeHost => CudaDriverBindings.PtrUintOnlyFactoryLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> StreamQuery => CudaDriverBindings.PtrOnlySecondFactoryLazy;
        /// <summary>
        /// Here the uint comes before the pointer, the reverse of EventElapsedCheck, so the two
        /// delegate types are not interchangeable.
        /// </summary>
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> DeviceGetPointerAttribute => CudaDriverBindings.UintPtrOnlyFactoryLazy;
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> MemoryGetInfoForPointer => CudaDriverBindings.UintPtrAltFactoryLazy;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> EventElapsedCheck => CudaDriverBindings.PtrUintAltFactoryLazy;
        /// <summary>
        /// Four pointers and then two uints. These are the only six-argument memcpy shapes besides
        /// MemcpyPeerAsync.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyBatch2D => CudaDriverBindings.PtrPtrPtrPtrUintUintFactoryLazy;
        /// <summary>
        /// MemcpyRegion2D, MemcpyRegion3D and MemcpyRegionAsync2D share one signature but point at
        /// first, second and third factories.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyRegion2D => CudaDriverBindings.PtrPtrUintUintFactoryLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyRegion3D => CudaDriverBindings.PtrPtrUintUintSecondFactoryLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyRegionAsync2D => CudaDriverBindings.PtrPtrUintUintThirdFactoryLazy;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, uint, uint, cudaError_enum>> MemcpyRegionAsync3D => CudaDriverBindings.PtrPtrPtrUintUintFactoryLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> ArrayDestroy => CudaDriverBindings.PtrOnlyThirdFactoryLazy;
        /// <summary>
        /// Takes no arguments, so the status code is its only result.
        /// </summary>
        public static Lazy<Func<cudaError_enum>> ContextGetLimitsReset => CudaDriverBindings.NoArgFactoryLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> GraphicsUnregister => CudaDriverBindings.PtrOnlyFourthFactoryLazy;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>> GraphicsMapResources => CudaDriverBindings.PtrPtrPtrFactoryLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> GraphicsUnmapResources => CudaDriverBindings.PtrOnlyFifthFactoryLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> TextureReferenceDestroy => CudaDriverBindings.PtrOnlySixthFactoryLazy;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> ModuleLoadFile => CudaDriverBindings.PtrPtrOnlyFactoryLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, CUd3d10DeviceList_enum, cudaError_enum>> GraphicsD3D10Devices => CudaDriverBindings.D3d10DeviceListPtrFactoryLazy;
        /// <summary>
        /// From here the bindings carry a Binding suffix, with ordinal words separating entries
        /// that share the same delegate shape.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> StreamAttachMemory => CudaDriverBindings.NintNintUintBindingLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, cudaError_enum>> MemcpyAsyncFromHost => CudaDriverBindings.NintNintUintNintBindingLazy;
        public static Lazy<Func<IntPtr, uint, nint, int, cudaError_enum>> EventRecordOnStream => CudaDriverBindings.NintUintNintIntBindingLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> SurfaceReferenceDestroy => CudaDriverBindings.NintBindingLazy;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> MemoryUnregisterHost => CudaDriverBindings.NintUintBindingLazy;
        public static Lazy<Func<IntPtr, cudaError_enum>> GraphicsResourceDestroy => CudaDriverBindings.NintBindingSecondLazy;
        /// <summary>
        /// DeviceGetByOrdinal and ContextSetLimit share the uint-then-pointer shape but return
        /// different Lazy instances.
        /// </summary>
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> DeviceGetByOrdinal => CudaDriverBindings.UintNintBindingLazy;
        public static Lazy<Func<uint, IntPtr, cudaError_enum>> ContextSetLimit => CudaDriverBindings.UintNintBindingSecondLazy;
        public static Lazy<Func<IntPtr, uint, cudaError_enum>> MemoryPrefetchAsync => CudaDriverBindings.NintUintBindingSecondLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemsetAsyncWithValue => CudaDriverBindings.NintNintUintBindingSecondLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemcpyAsyncToDevice => CudaDriverBindings.NintNintUintBindingThirdLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> MemcpyAsyncPeer => CudaDriverBindings.NintNintUintBindingFourthLazy;
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, uint, cudaError_enum>> MemcpyAsyncStrided => CudaDriverBindings.NintNintNintUintBindingLazy;
        /// <summary>
        /// Four pointer-sized arguments and a trailing uint, the widest shape in the Binding group.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, cudaError_enum>> MemcpyAsyncPitched => CudaDriverBindings.NintNintNintNintUintBindingLazy;
        public static Lazy<Func<IntPtr, IntPtr, cudaError_enum>> GraphicsQueryResource => CudaDriverBindings.NintNintBindingLazy;
        /// <summary>
        /// Its last argument is a CUd3d11DeviceList_enum, mirroring the D3D9 and D3D10 properties
        /// above.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, CUd3d11DeviceList_enum, cudaError_enum>> GraphicsD3D11Devices => CudaDriverBindings.NintNintUintNintDeviceListBindingLazy;
        public static Lazy<Func<IntPtr, IntPtr, uint, cudaError_enum>> StreamSetPriority => CudaDriverBindings.NintNintUintBindingFifthLazy;
        /// <summary>
        /// This has the same delegate type as MemcpyAsyncFromHost but uses its second binding, so
        /// callers need the right name to reach the intended function.
        /// </summary>
        public static Lazy<Func<IntPtr, IntPtr, uint, nint, cudaError_enum>> MemcpyAsyncHostRange => CudaDriverBindings.NintNintUintNintBindingSecondLazy;
    }
}
