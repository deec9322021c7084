using System;
using System.Runtime.InteropServices;
using System.Text;
using Alea.CUDA.Driver;

namespace Alea.CUDA
{
    /// <summary>
    /// The CUDA driver API functions, enums and structs that the engine uses, with the values of
    /// cuda.h. The library is named "nvcuda.dll" as on Windows; under Mono, Alea.CUDA.dll.config
    /// maps it to libcuda.so.1, which the NVIDIA driver installs. Each function returns the
    /// driver's status; CUDAInteropEx.cuSafeCall turns a failure into a CUDAException.
    /// </summary>
    public static partial class CUDAInterop
    {
        internal const string CUDALibrary = "nvcuda.dll";

        public enum cudaError_enum
        {
            CUDA_SUCCESS = 0,
            CUDA_ERROR_INVALID_VALUE = 1,
            CUDA_ERROR_OUT_OF_MEMORY = 2,
            CUDA_ERROR_NOT_INITIALIZED = 3,
            CUDA_ERROR_DEINITIALIZED = 4,
            CUDA_ERROR_PROFILER_DISABLED = 5,
            CUDA_ERROR_PROFILER_NOT_INITIALIZED = 6,
            CUDA_ERROR_PROFILER_ALREADY_STARTED = 7,
            CUDA_ERROR_PROFILER_ALREADY_STOPPED = 8,
            CUDA_ERROR_STUB_LIBRARY = 34,
            CUDA_ERROR_CALL_REQUIRES_NEWER_DRIVER = 36,
            CUDA_ERROR_DEVICE_UNAVAILABLE = 46,
            CUDA_ERROR_NO_DEVICE = 100,
            CUDA_ERROR_INVALID_DEVICE = 101,
            CUDA_ERROR_DEVICE_NOT_LICENSED = 102,
            CUDA_ERROR_INVALID_IMAGE = 200,
            CUDA_ERROR_INVALID_CONTEXT = 201,
            CUDA_ERROR_CONTEXT_ALREADY_CURRENT = 202,
            CUDA_ERROR_MAP_FAILED = 205,
            CUDA_ERROR_UNMAP_FAILED = 206,
            CUDA_ERROR_ARRAY_IS_MAPPED = 207,
            CUDA_ERROR_ALREADY_MAPPED = 208,
            CUDA_ERROR_NO_BINARY_FOR_GPU = 209,
            CUDA_ERROR_ALREADY_ACQUIRED = 210,
            CUDA_ERROR_NOT_MAPPED = 211,
            CUDA_ERROR_NOT_MAPPED_AS_ARRAY = 212,
            CUDA_ERROR_NOT_MAPPED_AS_POINTER = 213,
            CUDA_ERROR_ECC_UNCORRECTABLE = 214,
            CUDA_ERROR_UNSUPPORTED_LIMIT = 215,
            CUDA_ERROR_CONTEXT_ALREADY_IN_USE = 216,
            CUDA_ERROR_PEER_ACCESS_UNSUPPORTED = 217,
            CUDA_ERROR_INVALID_PTX = 218,
            CUDA_ERROR_INVALID_GRAPHICS_CONTEXT = 219,
            CUDA_ERROR_NVLINK_UNCORRECTABLE = 220,
            CUDA_ERROR_JIT_COMPILER_NOT_FOUND = 221,
            CUDA_ERROR_UNSUPPORTED_PTX_VERSION = 222,
            CUDA_ERROR_JIT_COMPILATION_DISABLED = 223,
            CUDA_ERROR_UNSUPPORTED_EXEC_AFFINITY = 224,
            CUDA_ERROR_UNSUPPORTED_DEVSIDE_SYNC = 225,
            CUDA_ERROR_CONTAINED = 226,
            CUDA_ERROR_INVALID_SOURCE = 300,
            CUDA_ERROR_FILE_NOT_FOUND = 301,
            CUDA_ERROR_SHARED_OBJECT_SYMBOL_NOT_FOUND = 302,
            CUDA_ERROR_SHARED_OBJECT_INIT_FAILED = 303,
            CUDA_ERROR_OPERATING_SYSTEM = 304,
            CUDA_ERROR_INVALID_HANDLE = 400,
            CUDA_ERROR_ILLEGAL_STATE = 401,
            CUDA_ERROR_LOSSY_QUERY = 402,
            CUDA_ERROR_NOT_FOUND = 500,
            CUDA_ERROR_NOT_READY = 600,
            CUDA_ERROR_ILLEGAL_ADDRESS = 700,
            CUDA_ERROR_LAUNCH_OUT_OF_RESOURCES = 701,
            CUDA_ERROR_LAUNCH_TIMEOUT = 702,
            CUDA_ERROR_LAUNCH_INCOMPATIBLE_TEXTURING = 703,
            CUDA_ERROR_PEER_ACCESS_ALREADY_ENABLED = 704,
            CUDA_ERROR_PEER_ACCESS_NOT_ENABLED = 705,
            CUDA_ERROR_PRIMARY_CONTEXT_ACTIVE = 708,
            CUDA_ERROR_CONTEXT_IS_DESTROYED = 709,
            CUDA_ERROR_ASSERT = 710,
            CUDA_ERROR_TOO_MANY_PEERS = 711,
            CUDA_ERROR_HOST_MEMORY_ALREADY_REGISTERED = 712,
            CUDA_ERROR_HOST_MEMORY_NOT_REGISTERED = 713,
            CUDA_ERROR_HARDWARE_STACK_ERROR = 714,
            CUDA_ERROR_ILLEGAL_INSTRUCTION = 715,
            CUDA_ERROR_MISALIGNED_ADDRESS = 716,
            CUDA_ERROR_INVALID_ADDRESS_SPACE = 717,
            CUDA_ERROR_INVALID_PC = 718,
            CUDA_ERROR_LAUNCH_FAILED = 719,
            CUDA_ERROR_COOPERATIVE_LAUNCH_TOO_LARGE = 720,
            CUDA_ERROR_TENSOR_MEMORY_LEAK = 721,
            CUDA_ERROR_NOT_PERMITTED = 800,
            CUDA_ERROR_NOT_SUPPORTED = 801,
            CUDA_ERROR_SYSTEM_NOT_READY = 802,
            CUDA_ERROR_SYSTEM_DRIVER_MISMATCH = 803,
            CUDA_ERROR_COMPAT_NOT_SUPPORTED_ON_DEVICE = 804,
            CUDA_ERROR_MPS_CONNECTION_FAILED = 805,
            CUDA_ERROR_MPS_RPC_FAILURE = 806,
            CUDA_ERROR_MPS_SERVER_NOT_READY = 807,
            CUDA_ERROR_MPS_MAX_CLIENTS_REACHED = 808,
            CUDA_ERROR_MPS_MAX_CONNECTIONS_REACHED = 809,
            CUDA_ERROR_MPS_CLIENT_TERMINATED = 810,
            CUDA_ERROR_CDP_NOT_SUPPORTED = 811,
            CUDA_ERROR_CDP_VERSION_MISMATCH = 812,
            CUDA_ERROR_STREAM_CAPTURE_UNSUPPORTED = 900,
            CUDA_ERROR_STREAM_CAPTURE_INVALIDATED = 901,
            CUDA_ERROR_STREAM_CAPTURE_MERGE = 902,
            CUDA_ERROR_STREAM_CAPTURE_UNMATCHED = 903,
            CUDA_ERROR_STREAM_CAPTURE_UNJOINED = 904,
            CUDA_ERROR_STREAM_CAPTURE_ISOLATION = 905,
            CUDA_ERROR_STREAM_CAPTURE_IMPLICIT = 906,
            CUDA_ERROR_CAPTURED_EVENT = 907,
            CUDA_ERROR_STREAM_CAPTURE_WRONG_THREAD = 908,
            CUDA_ERROR_TIMEOUT = 909,
            CUDA_ERROR_GRAPH_EXEC_UPDATE_FAILURE = 910,
            CUDA_ERROR_EXTERNAL_DEVICE = 911,
            CUDA_ERROR_INVALID_CLUSTER_SIZE = 912,
            CUDA_ERROR_FUNCTION_NOT_LOADED = 913,
            CUDA_ERROR_INVALID_RESOURCE_TYPE = 914,
            CUDA_ERROR_INVALID_RESOURCE_CONFIGURATION = 915,
            CUDA_ERROR_KEY_ROTATION = 916,
            CUDA_ERROR_UNKNOWN = 999,
        }

        public enum CUdevice_attribute_enum
        {
            CU_DEVICE_ATTRIBUTE_MAX_THREADS_PER_BLOCK = 1,
            CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_X = 2,
            CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_Y = 3,
            CU_DEVICE_ATTRIBUTE_MAX_BLOCK_DIM_Z = 4,
            CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_X = 5,
            CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_Y = 6,
            CU_DEVICE_ATTRIBUTE_MAX_GRID_DIM_Z = 7,
            CU_DEVICE_ATTRIBUTE_MAX_SHARED_MEMORY_PER_BLOCK = 8,
            CU_DEVICE_ATTRIBUTE_SHARED_MEMORY_PER_BLOCK = 8,
            CU_DEVICE_ATTRIBUTE_TOTAL_CONSTANT_MEMORY = 9,
            CU_DEVICE_ATTRIBUTE_WARP_SIZE = 10,
            CU_DEVICE_ATTRIBUTE_MAX_PITCH = 11,
            CU_DEVICE_ATTRIBUTE_MAX_REGISTERS_PER_BLOCK = 12,
            CU_DEVICE_ATTRIBUTE_REGISTERS_PER_BLOCK = 12,
            CU_DEVICE_ATTRIBUTE_CLOCK_RATE = 13,
            CU_DEVICE_ATTRIBUTE_TEXTURE_ALIGNMENT = 14,
            CU_DEVICE_ATTRIBUTE_GPU_OVERLAP = 15,
            CU_DEVICE_ATTRIBUTE_MULTIPROCESSOR_COUNT = 16,
            CU_DEVICE_ATTRIBUTE_KERNEL_EXEC_TIMEOUT = 17,
            CU_DEVICE_ATTRIBUTE_INTEGRATED = 18,
            CU_DEVICE_ATTRIBUTE_CAN_MAP_HOST_MEMORY = 19,
            CU_DEVICE_ATTRIBUTE_COMPUTE_MODE = 20,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_WIDTH = 21,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_WIDTH = 22,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_HEIGHT = 23,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_WIDTH = 24,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_HEIGHT = 25,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_DEPTH = 26,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_WIDTH = 27,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_HEIGHT = 28,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LAYERED_LAYERS = 29,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_ARRAY_WIDTH = 27,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_ARRAY_HEIGHT = 28,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_ARRAY_NUMSLICES = 29,
            CU_DEVICE_ATTRIBUTE_SURFACE_ALIGNMENT = 30,
            CU_DEVICE_ATTRIBUTE_CONCURRENT_KERNELS = 31,
            CU_DEVICE_ATTRIBUTE_ECC_ENABLED = 32,
            CU_DEVICE_ATTRIBUTE_PCI_BUS_ID = 33,
            CU_DEVICE_ATTRIBUTE_PCI_DEVICE_ID = 34,
            CU_DEVICE_ATTRIBUTE_TCC_DRIVER = 35,
            CU_DEVICE_ATTRIBUTE_MEMORY_CLOCK_RATE = 36,
            CU_DEVICE_ATTRIBUTE_GLOBAL_MEMORY_BUS_WIDTH = 37,
            CU_DEVICE_ATTRIBUTE_L2_CACHE_SIZE = 38,
            CU_DEVICE_ATTRIBUTE_MAX_THREADS_PER_MULTIPROCESSOR = 39,
            CU_DEVICE_ATTRIBUTE_ASYNC_ENGINE_COUNT = 40,
            CU_DEVICE_ATTRIBUTE_UNIFIED_ADDRESSING = 41,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LAYERED_WIDTH = 42,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LAYERED_LAYERS = 43,
            CU_DEVICE_ATTRIBUTE_CAN_TEX2D_GATHER = 44,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_GATHER_WIDTH = 45,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_GATHER_HEIGHT = 46,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_WIDTH_ALTERNATE = 47,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_HEIGHT_ALTERNATE = 48,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE3D_DEPTH_ALTERNATE = 49,
            CU_DEVICE_ATTRIBUTE_PCI_DOMAIN_ID = 50,
            CU_DEVICE_ATTRIBUTE_TEXTURE_PITCH_ALIGNMENT = 51,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_WIDTH = 52,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_LAYERED_WIDTH = 53,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURECUBEMAP_LAYERED_LAYERS = 54,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_WIDTH = 55,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_WIDTH = 56,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_HEIGHT = 57,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_WIDTH = 58,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_HEIGHT = 59,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE3D_DEPTH = 60,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_LAYERED_WIDTH = 61,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE1D_LAYERED_LAYERS = 62,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_WIDTH = 63,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_HEIGHT = 64,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACE2D_LAYERED_LAYERS = 65,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_WIDTH = 66,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_LAYERED_WIDTH = 67,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_SURFACECUBEMAP_LAYERED_LAYERS = 68,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_LINEAR_WIDTH = 69,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_WIDTH = 70,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_HEIGHT = 71,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_LINEAR_PITCH = 72,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_MIPMAPPED_WIDTH = 73,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE2D_MIPMAPPED_HEIGHT = 74,
            CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MAJOR = 75,
            CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MINOR = 76,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_MIPMAPPED_WIDTH = 77,
            CU_DEVICE_ATTRIBUTE_STREAM_PRIORITIES_SUPPORTED = 78,
        }

        public enum CUfunction_attribute_enum
        {
            CU_FUNC_ATTRIBUTE_MAX_THREADS_PER_BLOCK = 0,
            CU_FUNC_ATTRIBUTE_SHARED_SIZE_BYTES = 1,
            CU_FUNC_ATTRIBUTE_CONST_SIZE_BYTES = 2,
            CU_FUNC_ATTRIBUTE_LOCAL_SIZE_BYTES = 3,
            CU_FUNC_ATTRIBUTE_NUM_REGS = 4,
            CU_FUNC_ATTRIBUTE_PTX_VERSION = 5,
            CU_FUNC_ATTRIBUTE_BINARY_VERSION = 6,
            CU_FUNC_ATTRIBUTE_CACHE_MODE_CA = 7,
        }

        public enum CUfunc_cache_enum
        {
            CU_FUNC_CACHE_PREFER_NONE = 0,
            CU_FUNC_CACHE_PREFER_SHARED = 1,
            CU_FUNC_CACHE_PREFER_L1 = 2,
            CU_FUNC_CACHE_PREFER_EQUAL = 3,
        }

        public enum CUsharedconfig_enum
        {
            CU_SHARED_MEM_CONFIG_DEFAULT_BANK_SIZE = 0,
            CU_SHARED_MEM_CONFIG_FOUR_BYTE_BANK_SIZE = 1,
            CU_SHARED_MEM_CONFIG_EIGHT_BYTE_BANK_SIZE = 2,
        }

        /// <summary>
        /// The JIT options that a module load passes with the values in the same order.
        /// </summary>
        public enum CUjit_option
        {
            CU_JIT_MAX_REGISTERS = 0,
            CU_JIT_CACHE_MODE = 14,
        }

        /// <summary>
        /// The driver's device property record (CUdevprop); field order is the native layout.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct CUdevprop_st
        {
            public int __maxThreadsPerBlock;
            public int __maxThreadsDim;
            public int MaxThreadsDimY;
            public int MaxThreadsDimZ;
            public int __maxGridSize;
            public int MaxGridSizeY;
            public int MaxGridSizeZ;
            public int __sharedMemPerBlock;
            public int __totalConstantMemory;
            public int __SIMDWidth;
            public int __memPitch;
            public int __regsPerBlock;
            public int __clockRate;
            public int __textureAlign;
        }

        [DllImport(CUDALibrary)] public static extern cudaError_enum cuDeviceGetName(StringBuilder name, int len, int dev);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuCtxSynchronize();
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuProfilerStart();
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuProfilerStop();
        [DllImport(CUDALibrary, EntryPoint = "cuMemAlloc_v2")] public static extern cudaError_enum cuMemAlloc(out IntPtr dptr, SizeT bytesize);
        [DllImport(CUDALibrary, EntryPoint = "cuMemFree_v2")] public static extern cudaError_enum cuMemFree(IntPtr dptr);
        [DllImport(CUDALibrary, EntryPoint = "cuMemcpyHtoD_v2")] public static extern cudaError_enum cuMemcpyHtoD(IntPtr dstDevice, IntPtr srcHost, SizeT ByteCount);
        [DllImport(CUDALibrary, EntryPoint = "cuMemcpyDtoH_v2")] public static extern cudaError_enum cuMemcpyDtoH(IntPtr dstHost, IntPtr srcDevice, SizeT ByteCount);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuStreamCreateWithPriority(out hstream_t phStream, uint flags, int priority);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuEventCreate(out hevent_t phEvent, uint Flags);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuModuleLoadDataEx(out IntPtr module, byte[] image, uint numOptions, CUjit_option[] options, IntPtr[] optionValues);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuModuleUnload(IntPtr hmod);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuModuleGetFunction(out IntPtr hfunc, IntPtr hmod, string name);
        [DllImport(CUDALibrary, EntryPoint = "cuModuleGetGlobal_v2")] public static extern cudaError_enum cuModuleGetGlobal(out IntPtr dptr, out IntPtr bytes, IntPtr hmod, string name);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuLaunchKernel(IntPtr f, uint gridDimX, uint gridDimY, uint gridDimZ, uint blockDimX, uint blockDimY, uint blockDimZ, uint sharedMemBytes, IntPtr hStream, IntPtr kernelParams, IntPtr extra);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuInit(uint Flags);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuDeviceGetCount(out int count);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuDeviceGetAttribute(out int pi, CUdevice_attribute_enum attrib, int dev);
        [DllImport(CUDALibrary, EntryPoint = "cuDeviceTotalMem_v2")] public static extern cudaError_enum cuDeviceTotalMem(out IntPtr bytes, int dev);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuDeviceGetProperties(out CUdevprop_st prop, int dev);
        [DllImport(CUDALibrary, EntryPoint = "cuCtxCreate_v2")] public static extern cudaError_enum cuCtxCreate(out IntPtr pctx, uint flags, int dev);
        [DllImport(CUDALibrary, EntryPoint = "cuCtxDestroy_v2")] public static extern cudaError_enum cuCtxDestroy(IntPtr ctx);
        [DllImport(CUDALibrary, EntryPoint = "cuStreamDestroy_v2")] public static extern cudaError_enum cuStreamDestroy(IntPtr hStream);
        [DllImport(CUDALibrary, EntryPoint = "cuEventDestroy_v2")] public static extern cudaError_enum cuEventDestroy(IntPtr hEvent);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuEventRecord(IntPtr hEvent, IntPtr hStream);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuEventSynchronize(IntPtr hEvent);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuEventElapsedTime(out float pMilliseconds, IntPtr hStart, IntPtr hEnd);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuFuncGetAttribute(out int pi, CUfunction_attribute_enum attrib, IntPtr hfunc);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuFuncSetCacheConfig(IntPtr hfunc, CUfunc_cache_enum config);
        [DllImport(CUDALibrary)] public static extern cudaError_enum cuFuncSetSharedMemConfig(IntPtr hfunc, CUsharedconfig_enum config);
    }
}

namespace Alea.CUDA.Driver
{
    /// <summary>
    /// A size_t of the driver API: pointer-sized, so it is passed as the native call expects.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct SizeT
    {
        public UIntPtr value;

        public SizeT(int value)
        {
            this.value = (UIntPtr)(uint)value;
        }

        public static implicit operator SizeT(int value)
        {
            return new SizeT(value);
        }
    }

    /// <summary>A CUstream handle as the driver writes it.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct hstream_t
    {
        public IntPtr Handle;
    }

    /// <summary>A CUevent handle as the driver writes it.</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct hevent_t
    {
        public IntPtr Handle;
    }
}
