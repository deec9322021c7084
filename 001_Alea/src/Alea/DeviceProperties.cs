using System;

namespace Alea
{
    /// <summary>
    /// Serializable so the snapshot of device limits can be stored or passed across boundaries;
    /// HostOnly because it is read on the host to size work before launching kernels.
    /// </summary>
    [Serializable]
    [HostOnly]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public class DeviceProperties
    {
        /// <summary>
        /// Raw driver property record; every scalar getter reads straight from it, so values are
        /// only as current as when it was filled.
        /// </summary>
        internal CUDAInterop.CUdevprop_st prop;
        /// <summary>
        /// Kept as a separate dim3 rather than read from prop, so block extents come back as a
        /// ready x, y, z triple.
        /// </summary>
        internal dim3 maxThreadsDim;
        internal dim3 maxGridSize;

        /// <summary>
        /// The properties of the device, read from the driver at once.
        /// </summary>
        internal unsafe DeviceProperties(int deviceId)
        {
            CUDAInterop.CUdevprop_st value = default(CUDAInterop.CUdevprop_st);
            CUDAInterop.cuSafeCall(CUDAInterop.ErrorFromPtrIntB.Value.Invoke((IntPtr)(&value), deviceId));
            this.prop = value;
            this.maxThreadsDim = new dim3(value.__maxThreadsDim, value.MaxThreadsDimY, value.MaxThreadsDimZ);
            this.maxGridSize = new dim3(value.__maxGridSize, value.MaxGridSizeY, value.MaxGridSizeZ);
        }

        /// <summary>Maximum number of threads per block. </summary>
        public int MaxThreadsPerBlock
        {
            get { return prop.__maxThreadsPerBlock; }
        }

        /// <summary> Maximum size of each dimension of a block. </summary>
        public dim3 MaxThreadsDim
        {
            get { return maxThreadsDim; }
        }

        /// <summary>
        /// Maximum size of each dimension of a grid.
        /// </summary>
        public dim3 MaxGridSize
        {
            get { return maxGridSize; }
        }

        /// <summary>
        /// Shared memory available per block in bytes
        /// </summary>
        public int SharedMemPerBlock
        {
            get { return prop.__sharedMemPerBlock; }
        }

        /// <summary>
        /// Constant memory available on device in bytes. 
        /// </summary>
        public int TotalConstantMemory
        {
            get { return prop.__totalConstantMemory; }
        }

        /// <summary>
        /// Warp size in threads. 
        /// </summary>
        public int SIMDWidth
        {
            get { return prop.__SIMDWidth; }
        }

        /// <summary>
        /// Maximum pitch in bytes allowed by memory copies
        /// </summary>
        public int MemPitch
        {
            get { return prop.__memPitch; }
        }

        /// <summary>
        /// 32-bit registers available per block.
        /// </summary>
        public int RegsPerBlock
        {
            get { return prop.__regsPerBlock; }
        }

        /// <summary>
        /// Clock frequency in kilohertz
        /// </summary>
        public int ClockRate
        {
            // Kilohertz, so a reading of 1500000 means 1.5 GHz.
            get { return prop.__clockRate; }
        }

        /// <summary>
        /// Alignment requirement for textures
        /// </summary>
        public int TextureAlign
        {
            get { return prop.__textureAlign; }
        }
    }
}
