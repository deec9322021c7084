using System;
using Microsoft.FSharp.Core;

namespace Alea {
    /// <summary>
    /// Device attributes.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class DeviceAttributes {
        /// <summary>
        /// Identifies the device that every lazy attribute below describes.
        /// </summary>
        internal int deviceId;
        /// <summary>
        /// Each attribute is a Lazy&lt;int&gt;, so it is computed only on its first Value access
        /// and then reused. Reading one attribute does not compute the others.
        /// </summary>
        internal Lazy<int> lazyMaxThreadsPerBlock;
        internal Lazy<int> lazyMaxBlockDimX;
        internal Lazy<int> lazyMaxBlockDimY;
        internal Lazy<int> lazyMaxBlockDimZ;
        internal Lazy<int> lazyMaxGridDimX;
        internal Lazy<int> lazyMaxGridDimY;
        internal Lazy<int> lazyMaxGridDimZ;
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
        internal Lazy<int> lazyMaximumTexture3dWidthAlternate;
        internal Lazy<int> lazyMaximumTexture3dHeightAlternate;
        internal Lazy<int> lazyMaximumTexture3dDepthAlternate;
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
        /// The major and minor parts of the compute capability are held separately and are read
        /// together when a full version is needed.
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
        /// Last entry of the attribute list.
        /// </summary>
        internal Lazy<int> lazyMax;

        public int MaxThreadsPerBlock { get { return lazyMaxThreadsPerBlock.Value; } }

        public int WarpSize { get { return lazyWarpSize.Value; } }

        public int MultiprocessorCount { get { return lazyMultiprocessorCount.Value; } }

        public int MaxThreadsPerMultiprocessor { get { return lazyMaxThreadsPerMultiprocessor.Value; } }
    }
}
