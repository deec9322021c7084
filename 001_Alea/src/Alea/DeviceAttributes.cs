/*
 * Exposes a device's hardware limits as integers that are computed only when first read. The
 * constructor stores the device id and wraps one loader per attribute in a Lazy<int>, so building
 * the object runs none of the loaders. Each public property returns the Value of its Lazy, which
 * runs the loader on first access and returns the stored number afterwards. Most loaders are
 * AttributeIntLoader instances given this object and a CUDA driver API CUdevice_attribute_enum
 * member. The rest are dedicated reader types given only this object.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;

namespace Alea {
    /// <summary>
    /// Device attributes.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class DeviceAttributes {
        /// <summary>
        /// Set first in the constructor, so it is already in place on this instance when the
        /// loaders receive it.
        /// </summary>
        internal int deviceId;
        /// <summary>
        /// Each Lazy&lt;int&gt; field from here down holds one attribute: its loader runs on the
        /// first Value access, and later reads return the stored int without calling the loader
        /// again.
        /// </summary>
        internal Lazy<int> lazyMaxThreadsPerBlock;
        internal Lazy<int> lazyMaxBlockDimX;
        internal Lazy<int> lazyMaxBlockDimY;
        internal Lazy<int> lazyMaxBlockDimZ;
        internal Lazy<int> lazyMaxGridDimX;
        internal Lazy<int> lazyMaxGridDimY;
        internal Lazy<int> lazyMaxGridDimZ;
        /// <summary>
        /// Maximum shared memory per block and shared memory per block are two distinct attribute
        /// members with separate caches, so reading one never fills the other.
        /// </summary>
        internal Lazy<int> lazyMaxSharedMemoryPerBlock;
        internal Lazy<int> lazySharedMemoryPerBlock;
        internal Lazy<int> lazyTotalConstantMemory;
        internal Lazy<int> lazyWarpSize;
        internal Lazy<int> lazyMaxPitch;
        internal Lazy<int> lazyRegistersPerBlock;
        internal Lazy<int> lazyMaxRegistersPerBlock;
        internal Lazy<int> lazyClockRate;
        internal Lazy<int> lazyTextureAlignment;
        internal Lazy<int> lazyGpuOverlap;
        internal Lazy<int> lazyMultiprocessorCount;
        internal Lazy<int> lazyKernelExecTimeout;
        internal Lazy<int> lazyIntegrated;
        internal Lazy<int> lazyCanMapHostMemory;
        internal Lazy<int> lazyComputeMode;
        internal Lazy<int> lazyMaximumTexture1dWidth;
        internal Lazy<int> lazyMaximumTexture2dWidth;
        internal Lazy<int> lazyMaximumTexture2dHeight;
        internal Lazy<int> lazyMaximumTexture3dWidth;
        internal Lazy<int> lazyMaximumTexture3dHeight;
        internal Lazy<int> lazyMaximumTexture3dDepth;
        internal Lazy<int> lazyMaximumTexture2dArrayWidth;
        internal Lazy<int> lazyMaximumTexture2dLayeredWidth;
        internal Lazy<int> lazyMaximumTexture2dLayeredHeight;
        internal Lazy<int> lazyMaximumTexture2dArrayHeight;
        internal Lazy<int> lazyMaximumTexture2dArrayNumslices;
        internal Lazy<int> lazyMaximumTexture2dLayeredLayers;
        internal Lazy<int> lazySurfaceAlignment;
        internal Lazy<int> lazyConcurrentKernels;
        internal Lazy<int> lazyEccEnabled;
        internal Lazy<int> lazyPciBusId;
        internal Lazy<int> lazyPciDeviceId;
        internal Lazy<int> lazyTccDriver;
        internal Lazy<int> lazyMemoryClockRate;
        internal Lazy<int> lazyGlobalMemoryBusWidth;
        internal Lazy<int> lazyL2CacheSize;
        internal Lazy<int> lazyMaxThreadsPerMultiprocessor;
        internal Lazy<int> lazyAsyncEngineCount;
        internal Lazy<int> lazyUnifiedAddressing;
        internal Lazy<int> lazyMaximumTexture1dLayeredWidth;
        internal Lazy<int> lazyMaximumTexture1dLayeredLayers;
        internal Lazy<int> lazyCanTex2dGather;
        internal Lazy<int> lazyMaximumTexture2dGatherWidth;
        internal Lazy<int> lazyMaximumTexture2dGatherHeight;
        /// <summary>
        /// The three Alternate limits have their own ALTERNATE attribute members and are cached
        /// apart from the plain 3D width, height and depth above.
        /// </summary>
        internal Lazy<int> lazyMaximumTexture3dWidthAlternate;
        internal Lazy<int> lazyMaximumTexture3dHeightAlternate;
        internal Lazy<int> lazyMaximumTexture3dDepthAlternate;
        /// <summary>
        /// From here through lazyMax, each field is filled by a reader type of its own that is
        /// given only this instance, so the attribute read is fixed by that type rather than passed
        /// in.
        /// </summary>
        internal Lazy<int> lazyPciDomainId;
        internal Lazy<int> lazyTexturePitchAlignment;
        internal Lazy<int> lazyMaximumTexturecubemapWidth;
        internal Lazy<int> lazyMaximumTexturecubemapLayeredWidth;
        internal Lazy<int> lazyMaximumTexturecubemapLayeredLayers;
        internal Lazy<int> lazyMaximumSurface1dWidth;
        internal Lazy<int> lazyMaximumSurface2dWidth;
        internal Lazy<int> lazyMaximumSurface2dHeight;
        internal Lazy<int> lazyMaximumSurface3dWidth;
        internal Lazy<int> lazyMaximumSurface3dHeight;
        internal Lazy<int> lazyMaximumSurface3dDepth;
        internal Lazy<int> lazyMaximumSurface1dLayeredWidth;
        internal Lazy<int> lazyMaximumSurface1dLayeredLayers;
        internal Lazy<int> lazyMaximumSurface2dLayeredWidth;
        internal Lazy<int> lazyMaximumSurface2dLayeredHeight;
        internal Lazy<int> lazyMaximumSurface2dLayeredLayers;
        internal Lazy<int> lazyMaximumSurfacecubemapWidth;
        internal Lazy<int> lazyMaximumSurfacecubemapLayeredWidth;
        internal Lazy<int> lazyMaximumSurfacecubemapLayeredLayers;
        internal Lazy<int> lazyMaximumTexture1dLinearWidth;
        internal Lazy<int> lazyMaximumTexture2dLinearWidth;
        internal Lazy<int> lazyMaximumTexture2dLinearHeight;
        internal Lazy<int> lazyMaximumTexture2dLinearPitch;
        internal Lazy<int> lazyMaximumTexture2dMipmappedWidth;
        internal Lazy<int> lazyMaximumTexture2dMipmappedHeight;
        /// <summary>
        /// Major and minor compute capability live in separate Lazy objects, so reading one does
        /// not load the other; a version such as 3.5 needs both, major 3 and minor 5.
        /// </summary>
        internal Lazy<int> lazyComputeCapabilityMajor;
        internal Lazy<int> lazyComputeCapabilityMinor;
        internal Lazy<int> lazyMaximumTexture1dMipmappedWidth;
        internal Lazy<int> lazyStreamPrioritiesSupported;
        internal Lazy<int> lazyGlobalL1CacheSupported;
        internal Lazy<int> lazyLocalL1CacheSupported;
        internal Lazy<int> lazyMaxSharedMemoryPerMultiprocessor;
        internal Lazy<int> lazyMaxRegistersPerMultiprocessor;
        internal Lazy<int> lazyManagedMemory;
        internal Lazy<int> lazyMultiGpuBoard;
        internal Lazy<int> lazyMultiGpuBoardGroupId;
        /// <summary>
        /// Loaded by MaxReader like the other reader-based fields; it is internal, and none of the
        /// public properties in this class reads it.
        /// </summary>
        internal Lazy<int> lazyMax;

        /// <summary>
        /// The attributes of the device, each read from the driver on first use.
        /// </summary>
        internal DeviceAttributes(int deviceId)
        {
            this.deviceId = deviceId;
            // AttributeIntLoader receives this object and the enum member naming the attribute,
            // and LazyExtensions.Create wraps it without running it; creating these Lazy objects
            // is all the constructor does.
            this.lazyMaxThreadsPerBlock = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_THREADS_PER_BLOCK));
            this.lazyMaxBlockDimX = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_X));
            this.lazyMaxBlockDimY = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_Y));
            this.lazyMaxBlockDimZ = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_Z));
            this.lazyMaxGridDimX = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_X));
            this.lazyMaxGridDimY = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_Y));
            this.lazyMaxGridDimZ = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_Z));
            // The two shared-memory-per-block members are each wrapped separately here, so each
            // value is cached independently and loads on its own first read.
            this.lazyMaxSharedMemoryPerBlock = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_SHARED_MEMORY_PER_BLOCK));
            this.lazySharedMemoryPerBlock = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_SHARED_MEMORY_PER_BLOCK));
            this.lazyTotalConstantMemory = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_TOTAL_CONSTANT_MEMORY));
            // Backs the public WarpSize property; until that getter is first called, this loader
            // has not run and the Lazy holds no value.
            this.lazyWarpSize = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_WARP_SIZE));
            this.lazyMaxPitch = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_PITCH));
            this.lazyRegistersPerBlock = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_REGISTERS_PER_BLOCK));
            // REGISTERS_PER_BLOCK and MAX_REGISTERS_PER_BLOCK get separate loaders, so each cache
            // fills only on its own first read.
            this.lazyMaxRegistersPerBlock = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_REGISTERS_PER_BLOCK));
            this.lazyClockRate = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_CLOCK_RATE));
            this.lazyTextureAlignment = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_TEXTURE_ALIGNMENT));
            this.lazyGpuOverlap = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_GPU_OVERLAP));
            this.lazyMultiprocessorCount = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MULTIPROCESSOR_COUNT));
            this.lazyKernelExecTimeout = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_KERNEL_EXEC_TIMEOUT));
            this.lazyIntegrated = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_INTEGRATED));
            this.lazyCanMapHostMemory = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_CAN_MAP_HOST_MEMORY));
            this.lazyComputeMode = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_COMPUTE_MODE));
            this.lazyMaximumTexture1dWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_WIDTH));
            this.lazyMaximumTexture2dWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_WIDTH));
            this.lazyMaximumTexture2dHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_HEIGHT));
            this.lazyMaximumTexture3dWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_WIDTH));
            this.lazyMaximumTexture3dHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_HEIGHT));
            this.lazyMaximumTexture3dDepth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_DEPTH));
            // In this line and the next five, the 2D array fields and the 2D layered fields share
            // the same LAYERED_WIDTH, LAYERED_HEIGHT and LAYERED_LAYERS members: each pair yields
            // equal values, but as two Lazy objects reading both members of a pair runs the loader
            // twice.
            this.lazyMaximumTexture2dArrayWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_WIDTH));
            this.lazyMaximumTexture2dLayeredWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_WIDTH));
            this.lazyMaximumTexture2dLayeredHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_HEIGHT));
            this.lazyMaximumTexture2dArrayHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_HEIGHT));
            this.lazyMaximumTexture2dArrayNumslices = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_LAYERS));
            this.lazyMaximumTexture2dLayeredLayers = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_LAYERS));
            this.lazySurfaceAlignment = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_SURFACE_ALIGNMENT));
            this.lazyConcurrentKernels = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_CONCURRENT_KERNELS));
            this.lazyEccEnabled = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_ECC_ENABLED));
            // PCI bus and device ids load through AttributeIntLoader with an enum member, while
            // the PCI domain id further down uses its own reader type.
            this.lazyPciBusId = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_PCI_BUS_ID));
            this.lazyPciDeviceId = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_PCI_DEVICE_ID));
            this.lazyTccDriver = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_TCC_DRIVER));
            this.lazyMemoryClockRate = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MEMORY_CLOCK_RATE));
            this.lazyGlobalMemoryBusWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_GLOBAL_MEMORY_BUS_WIDTH));
            this.lazyL2CacheSize = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_L2_CACHE_SIZE));
            this.lazyMaxThreadsPerMultiprocessor = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAX_THREADS_PER_MULTIPROCESSOR));
            this.lazyAsyncEngineCount = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_ASYNC_ENGINE_COUNT));
            this.lazyUnifiedAddressing = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_UNIFIED_ADDRESSING));
            // The 1D layered width and layer count are two separate members, each with its own
            // cache; checking a 1D layered shape against both limits loads two values.
            this.lazyMaximumTexture1dLayeredWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LAYERED_WIDTH));
            this.lazyMaximumTexture1dLayeredLayers = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LAYERED_LAYERS));
            this.lazyCanTex2dGather = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_CAN_TEX2D_GATHER));
            this.lazyMaximumTexture2dGatherWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_GATHER_WIDTH));
            this.lazyMaximumTexture2dGatherHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_GATHER_HEIGHT));
            // The ALTERNATE 3D limits are wrapped separately from the plain 3D limits, so each of
            // the six values loads on its own first use.
            this.lazyMaximumTexture3dWidthAlternate = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_WIDTH_ALTERNATE));
            this.lazyMaximumTexture3dHeightAlternate = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_HEIGHT_ALTERNATE));
            this.lazyMaximumTexture3dDepthAlternate = LazyExtensions.Create(new Licensing.ClosureHelpers.AttributeIntLoader(this, CUDAInterop.CUdevice_attribute_enum.CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_DEPTH_ALTERNATE));
            // From here to the end of the constructor, no enum member is passed: the reader class
            // itself decides which attribute it yields, and it is given only this object.
            this.lazyPciDomainId = LazyExtensions.Create(new Licensing.ClosureHelpers.PciDomainIdReader(this));
            this.lazyTexturePitchAlignment = LazyExtensions.Create(new Licensing.ClosureHelpers.TexturePitchAlignmentReader(this));
            this.lazyMaximumTexturecubemapWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexturecubemapWidthReader(this));
            this.lazyMaximumTexturecubemapLayeredWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexturecubemapLayeredWidthReader(this));
            this.lazyMaximumTexturecubemapLayeredLayers = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexturecubemapLayeredLayersReader(this));
            this.lazyMaximumSurface1dWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface1dWidthReader(this));
            this.lazyMaximumSurface2dWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface2dWidthReader(this));
            this.lazyMaximumSurface2dHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface2dHeightReader(this));
            this.lazyMaximumSurface3dWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface3dWidthReader(this));
            this.lazyMaximumSurface3dHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface3dHeightReader(this));
            this.lazyMaximumSurface3dDepth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface3dDepthReader(this));
            this.lazyMaximumSurface1dLayeredWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface1dLayeredWidthReader(this));
            this.lazyMaximumSurface1dLayeredLayers = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface1dLayeredLayersReader(this));
            this.lazyMaximumSurface2dLayeredWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface2dLayeredWidthReader(this));
            this.lazyMaximumSurface2dLayeredHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface2dLayeredHeightReader(this));
            this.lazyMaximumSurface2dLayeredLayers = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurface2dLayeredLayersReader(this));
            this.lazyMaximumSurfacecubemapWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurfacecubemapWidthReader(this));
            this.lazyMaximumSurfacecubemapLayeredWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurfacecubemapLayeredWidthReader(this));
            this.lazyMaximumSurfacecubemapLayeredLayers = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumSurfacecubemapLayeredLayersReader(this));
            this.lazyMaximumTexture1dLinearWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexture1dLinearWidthReader(this));
            this.lazyMaximumTexture2dLinearWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexture2dLinearWidthReader(this));
            this.lazyMaximumTexture2dLinearHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexture2dLinearHeightReader(this));
            this.lazyMaximumTexture2dLinearPitch = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexture2dLinearPitchReader(this));
            this.lazyMaximumTexture2dMipmappedWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexture2dMipmappedWidthReader(this));
            this.lazyMaximumTexture2dMipmappedHeight = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexture2dMipmappedHeightReader(this));
            // Compute capability major and minor are separate loaders, so a check needing both,
            // such as 3.5, triggers two loads on first use.
            this.lazyComputeCapabilityMajor = LazyExtensions.Create(new Licensing.ClosureHelpers.ComputeCapabilityMajorReader(this));
            this.lazyComputeCapabilityMinor = LazyExtensions.Create(new Licensing.ClosureHelpers.ComputeCapabilityMinorReader(this));
            this.lazyMaximumTexture1dMipmappedWidth = LazyExtensions.Create(new Licensing.ClosureHelpers.MaximumTexture1dMipmappedWidthReader(this));
            this.lazyStreamPrioritiesSupported = LazyExtensions.Create(new Licensing.ClosureHelpers.StreamPrioritiesSupportedReader(this));
            this.lazyGlobalL1CacheSupported = LazyExtensions.Create(new Licensing.ClosureHelpers.GlobalL1CacheSupportedReader(this));
            this.lazyLocalL1CacheSupported = LazyExtensions.Create(new Licensing.ClosureHelpers.LocalL1CacheSupportedReader(this));
            this.lazyMaxSharedMemoryPerMultiprocessor = LazyExtensions.Create(new Licensing.ClosureHelpers.MaxSharedMemoryPerMultiprocessorReader(this));
            this.lazyMaxRegistersPerMultiprocessor = LazyExtensions.Create(new Licensing.ClosureHelpers.MaxRegistersPerMultiprocessorReader(this));
            this.lazyManagedMemory = LazyExtensions.Create(new Licensing.ClosureHelpers.ManagedMemoryReader(this));
            this.lazyMultiGpuBoard = LazyExtensions.Create(new Licensing.ClosureHelpers.MultiGpuBoardReader(this));
            this.lazyMultiGpuBoardGroupId = LazyExtensions.Create(new Licensing.ClosureHelpers.MultiGpuBoardGroupIdReader(this));
            // Last Lazy created; after this line every Lazy field is non-null, which the
            // properties below depend on, since they read Value without any null check.
            this.lazyMax = LazyExtensions.Create(new Licensing.ClosureHelpers.MaxReader(this));
        }

        /// <summary>
        /// Each getter forwards to Lazy.Value: the first call runs that attribute's loader, and
        /// every later call returns the same stored int.
        /// </summary>
        public int MaxThreadsPerBlock { get { return lazyMaxThreadsPerBlock.Value; } }

        /// <summary>
        /// Only four attributes have public getters; the remaining Lazy fields are internal and can
        /// be reached only from inside the assembly.
        /// </summary>
        public int WarpSize { get { return lazyWarpSize.Value; } }

        /// <summary>
        /// Each getter triggers only its own loader; reading MultiprocessorCount does not load
        /// MaxThreadsPerMultiprocessor or any other attribute.
        /// </summary>
        public int MultiprocessorCount { get { return lazyMultiprocessorCount.Value; } }

        /// <summary>
        /// A per-device thread total combines this with MultiprocessorCount, for example 16
        /// multiprocessors × 2048 threads = 32768, which causes up to two loads on first use.
        /// </summary>
        public int MaxThreadsPerMultiprocessor { get { return lazyMaxThreadsPerMultiprocessor.Value; } }
    }
}
