/*
 * Maps per-method cache and shared-memory settings onto the driver's enumerations, and declares
 * the driver and device-runtime enumerations with their numeric values. Each attribute keeps one
 * value of its own enum. Its static ToConfigEnum turns that value into the matching CUDAInterop
 * member through a switch, and throws an Exception for any value the switch does not name. The
 * CUDAInterop enums carry the driver API's codes and options, and the Intrinsic enums carry the
 * runtime's. The two error enums number the same conditions differently, so a value of one cannot
 * be cast to the other.
 */
using System;

namespace Alea
{
    /// <summary>
    /// Marks a method with a cache preference; AllowMultiple is false, so a method carries at most
    /// one of these attributes.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class CacheConfigAttribute : Attribute
    {
        /// <summary>
        /// Stored as given: the constructor does no check, so a value with no named member is only
        /// caught later, when ToConfigEnum reaches its default branch.
        /// </summary>
        internal CacheConfig config;

        public CacheConfigAttribute(CacheConfig config)
        {
            this.config = config;
        }

        public CacheConfig Config => this.config;

        /// <summary>
        /// Translates member by member rather than by casting, so CacheConfig and CUfunc_cache_enum
        /// need not share numbers. An integer cast to CacheConfig that names no member falls
        /// through to the default branch.
        /// </summary>
        public static CUDAInterop.CUfunc_cache_enum ToConfigEnum(CacheConfig config)
        {
            switch (config)
            {
                // Each case names its source member, so reordering or renumbering CacheConfig
                // leaves this mapping correct.
                case CacheConfig.PreferNone:
                    return CUDAInterop.CUfunc_cache_enum.CU_FUNC_CACHE_PREFER_NONE;

                case CacheConfig.PreferShared:
                    return CUDAInterop.CUfunc_cache_enum.CU_FUNC_CACHE_PREFER_SHARED;

                case CacheConfig.PreferL1:
                    return CUDAInterop.CUfunc_cache_enum.CU_FUNC_CACHE_PREFER_L1;

                case CacheConfig.PreferEqual:
                    return CUDAInterop.CUfunc_cache_enum.CU_FUNC_CACHE_PREFER_EQUAL;

                default:
                    // F#'s printf writes the value with %A into the text
                    // "CacheConfigAttribute.ToConfigEnum: Invalid cache config" and passes the
                    // string to the continuation, which throws it as a plain Exception, so this
                    // branch never returns a value.
                    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<CUDAInterop.CUfunc_cache_enum, Microsoft.FSharp.Core.FSharpFunc<CacheConfig, CUDAInterop.CUfunc_cache_enum>>(Microsoft.FSharp.Core.FSharpFunc<string, CUDAInterop.CUfunc_cache_enum>.FromConverter(message => { throw new Exception(message); }), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CacheConfig, CUDAInterop.CUfunc_cache_enum>, Microsoft.FSharp.Core.Unit, string, CUDAInterop.CUfunc_cache_enum, CacheConfig>("CacheConfigAttribute.ToConfigEnum: Invalid cache config %A")).Invoke(config);
            }
        }
    }

    /// <summary>
    /// Same pattern as CacheConfigAttribute, for a method's shared-memory bank size.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class SharedMemConfigAttribute : Attribute
    {
        /// <summary>
        /// Stored unchecked, as in CacheConfigAttribute.
        /// </summary>
        internal SharedMemConfig config;

        public SharedMemConfigAttribute(SharedMemConfig config)
        {
            this.config = config;
        }

        public SharedMemConfig Config => this.config;

        /// <summary>
        /// Maps the three bank-size settings by name onto CUsharedconfig_enum; any other value
        /// throws from the default branch.
        /// </summary>
        public static CUDAInterop.CUsharedconfig_enum ToConfigEnum(SharedMemConfig config)
        {
            switch (config)
            {
                // Matching is by member name, so the numbers of SharedMemConfig play no part.
                case SharedMemConfig.DefaultBankSize:
                    return CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_DEFAULT_BANK_SIZE;

                case SharedMemConfig.FourBytesBankSize:
                    return CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_FOUR_BYTE_BANK_SIZE;

                case SharedMemConfig.EightBytesBankSize:
                    return CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_EIGHT_BYTE_BANK_SIZE;

                default:
                    // Throws a plain Exception whose text is
                    // "SharedMemConfigAttribute.ToConfigEnum: Invalid shared memory config"
                    // followed by the value as %A prints it; no value is returned.
                    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<CUDAInterop.CUsharedconfig_enum, Microsoft.FSharp.Core.FSharpFunc<SharedMemConfig, CUDAInterop.CUsharedconfig_enum>>(Microsoft.FSharp.Core.FSharpFunc<string, CUDAInterop.CUsharedconfig_enum>.FromConverter(message => { throw new Exception(message); }), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<SharedMemConfig, CUDAInterop.CUsharedconfig_enum>, Microsoft.FSharp.Core.Unit, string, CUDAInterop.CUsharedconfig_enum, SharedMemConfig>("SharedMemConfigAttribute.ToConfigEnum: Invalid shared memory config %A")).Invoke(config);
            }
        }
    }

    /// <summary>
    /// Enumerations of the driver API, with the values of the public cuda.h.
    /// </summary>
    public static partial class CUDAInterop
    {
        /// <summary>
        /// Status codes of the driver API (cuda.h); every binding below returns one.
        /// </summary>
        public enum cudaError_enum
        {
            /// <summary>
            /// Zero is the only success code. The failures cluster by hundreds: 100s for devices;
            /// 200s for images, contexts and mappings; 300s for sources and shared objects; 400 for
            /// handles; 500 for not found; 600 for not ready; 700s for launch and execution faults;
            /// 800s for permission and support. A value in a gap, such as 203, has no member, so
            /// ToString prints it as a bare number.
            /// </summary>
            CUDA_SUCCESS = 0,
            CUDA_ERROR_INVALID_VALUE = 1,
            CUDA_ERROR_OUT_OF_MEMORY = 2,
            CUDA_ERROR_NOT_INITIALIZED = 3,
            CUDA_ERROR_DEINITIALIZED = 4,
            /// <summary>
            /// The profiler codes 5 to 8 sit in the low range beside the basic failures, not in a
            /// group of their own.
            /// </summary>
            CUDA_ERROR_PROFILER_DISABLED = 5,
            CUDA_ERROR_PROFILER_NOT_INITIALIZED = 6,
            CUDA_ERROR_PROFILER_ALREADY_STARTED = 7,
            CUDA_ERROR_PROFILER_ALREADY_STOPPED = 8,
            CUDA_ERROR_NO_DEVICE = 100,
            CUDA_ERROR_INVALID_DEVICE = 101,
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
            CUDA_ERROR_INVALID_SOURCE = 300,
            CUDA_ERROR_FILE_NOT_FOUND = 301,
            CUDA_ERROR_SHARED_OBJECT_SYMBOL_NOT_FOUND = 302,
            CUDA_ERROR_SHARED_OBJECT_INIT_FAILED = 303,
            CUDA_ERROR_OPERATING_SYSTEM = 304,
            CUDA_ERROR_INVALID_HANDLE = 400,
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
            CUDA_ERROR_NOT_PERMITTED = 800,
            CUDA_ERROR_NOT_SUPPORTED = 801,
            /// <summary>
            /// Set apart at 999, well past the last grouped code.
            /// </summary>
            CUDA_ERROR_UNKNOWN = 999
        }

        public enum CUmemorytype_enum
        {
            /// <summary>
            /// Numbering starts at 1, so default(CUmemorytype_enum), which is 0, names no member.
            /// </summary>
            CU_MEMORYTYPE_HOST = 1,
            CU_MEMORYTYPE_DEVICE = 2,
            CU_MEMORYTYPE_ARRAY = 3,
            CU_MEMORYTYPE_UNIFIED = 4
        }

        /// <summary>
        /// Target of CacheConfigAttribute.ToConfigEnum; PREFER_NONE is 0 and is therefore also the
        /// enum's default value.
        /// </summary>
        public enum CUfunc_cache_enum
        {
            CU_FUNC_CACHE_PREFER_NONE = 0,
            CU_FUNC_CACHE_PREFER_SHARED = 1,
            CU_FUNC_CACHE_PREFER_L1 = 2,
            CU_FUNC_CACHE_PREFER_EQUAL = 3
        }

        /// <summary>
        /// Target of SharedMemConfigAttribute.ToConfigEnum; DEFAULT_BANK_SIZE is 0 and is therefore
        /// also the default value.
        /// </summary>
        public enum CUsharedconfig_enum
        {
            CU_SHARED_MEM_CONFIG_DEFAULT_BANK_SIZE = 0,
            CU_SHARED_MEM_CONFIG_FOUR_BYTE_BANK_SIZE = 1,
            CU_SHARED_MEM_CONFIG_EIGHT_BYTE_BANK_SIZE = 2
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
            /// <summary>
            /// Sits one past the last attribute, CACHE_MODE_CA at 7, and marks the end of the list
            /// rather than a further attribute.
            /// </summary>
            CU_FUNC_ATTRIBUTE_MAX = 8
        }

        public enum CUarray_format_enum
        {
            /// <summary>
            /// The values are not contiguous. Unsigned sizes are 1 to 3, signed sizes 8 to 0x0a,
            /// half is 0x10 and float 0x20, so stepping from one format to the next by adding 1
            /// leaves the named set.
            /// </summary>
            CU_AD_FORMAT_UNSIGNED_INT8 = 0x01,
            CU_AD_FORMAT_UNSIGNED_INT16 = 0x02,
            CU_AD_FORMAT_UNSIGNED_INT32 = 0x03,
            CU_AD_FORMAT_SIGNED_INT8 = 0x08,
            CU_AD_FORMAT_SIGNED_INT16 = 0x09,
            CU_AD_FORMAT_SIGNED_INT32 = 0x0a,
            CU_AD_FORMAT_HALF = 0x10,
            CU_AD_FORMAT_FLOAT = 0x20
        }

        public enum CUpointer_attribute_enum
        {
            /// <summary>
            /// Numbered from 1, so 0 names no attribute.
            /// </summary>
            CU_POINTER_ATTRIBUTE_CONTEXT = 1,
            CU_POINTER_ATTRIBUTE_MEMORY_TYPE = 2,
            CU_POINTER_ATTRIBUTE_DEVICE_POINTER = 3,
            CU_POINTER_ATTRIBUTE_HOST_POINTER = 4,
            CU_POINTER_ATTRIBUTE_P2P_TOKENS = 5,
            CU_POINTER_ATTRIBUTE_SYNC_MEMOPS = 6,
            CU_POINTER_ATTRIBUTE_BUFFER_ID = 7,
            CU_POINTER_ATTRIBUTE_IS_MANAGED = 8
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
            /// <summary>
            /// Shares 8 with the line above, just as REGISTERS_PER_BLOCK shares 12 with
            /// MAX_REGISTERS_PER_BLOCK: each pair is two names for one value, and .NET does not
            /// define which of the two names ToString returns.
            /// </summary>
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
            /// <summary>
            /// These two give a device's version as two separate integers, for example 3 and 5 for
            /// a 3.5 device.
            /// </summary>
            CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MAJOR = 75,
            CU_DEVICE_ATTRIBUTE_COMPUTE_CAPABILITY_MINOR = 76,
            CU_DEVICE_ATTRIBUTE_MAXIMUM_TEXTURE1D_MIPMAPPED_WIDTH = 77,
            CU_DEVICE_ATTRIBUTE_STREAM_PRIORITIES_SUPPORTED = 78,
            CU_DEVICE_ATTRIBUTE_GLOBAL_L1_CACHE_SUPPORTED = 79,
            CU_DEVICE_ATTRIBUTE_LOCAL_L1_CACHE_SUPPORTED = 80,
            CU_DEVICE_ATTRIBUTE_MAX_SHARED_MEMORY_PER_MULTIPROCESSOR = 81,
            CU_DEVICE_ATTRIBUTE_MAX_REGISTERS_PER_MULTIPROCESSOR = 82,
            CU_DEVICE_ATTRIBUTE_MANAGED_MEMORY = 83,
            CU_DEVICE_ATTRIBUTE_MULTI_GPU_BOARD = 84,
            CU_DEVICE_ATTRIBUTE_MULTI_GPU_BOARD_GROUP_ID = 85,
            CU_DEVICE_ATTRIBUTE_HOST_NATIVE_ATOMIC_SUPPORTED = 86,
            CU_DEVICE_ATTRIBUTE_SINGLE_TO_DOUBLE_PRECISION_PERF_RATIO = 87,
            CU_DEVICE_ATTRIBUTE_PAGEABLE_MEMORY_ACCESS = 88,
            CU_DEVICE_ATTRIBUTE_CONCURRENT_MANAGED_ACCESS = 89,
            CU_DEVICE_ATTRIBUTE_COMPUTE_PREEMPTION_SUPPORTED = 90,
            CU_DEVICE_ATTRIBUTE_CAN_USE_HOST_POINTER_FOR_REGISTERED_MEM = 91,
            /// <summary>
            /// One past the last attribute (91); an end marker, as in CUfunction_attribute_enum.
            /// </summary>
            CU_DEVICE_ATTRIBUTE_MAX = 92
        }

        public enum CUfilter_mode_enum
        {
            /// <summary>
            /// POINT is 0 and so is the default value of a CUfilter_mode_enum field.
            /// </summary>
            CU_TR_FILTER_MODE_POINT = 0,
            CU_TR_FILTER_MODE_LINEAR = 1
        }

        public enum CUaddress_mode_enum
        {
            /// <summary>
            /// WRAP is 0, so an unset address mode reads as WRAP.
            /// </summary>
            CU_TR_ADDRESS_MODE_WRAP = 0,
            CU_TR_ADDRESS_MODE_CLAMP = 1,
            CU_TR_ADDRESS_MODE_MIRROR = 2,
            CU_TR_ADDRESS_MODE_BORDER = 3
        }

        public enum CUlimit_enum
        {
            CU_LIMIT_STACK_SIZE = 0,
            CU_LIMIT_PRINTF_FIFO_SIZE = 1,
            CU_LIMIT_MALLOC_HEAP_SIZE = 2,
            CU_LIMIT_DEV_RUNTIME_SYNC_DEPTH = 3,
            CU_LIMIT_DEV_RUNTIME_PENDING_LAUNCH_COUNT = 4,
            /// <summary>
            /// End marker, one past DEV_RUNTIME_PENDING_LAUNCH_COUNT (4).
            /// </summary>
            CU_LIMIT_MAX = 5
        }

        public enum CUjitInputType_enum
        {
            CU_JIT_INPUT_CUBIN = 0,
            CU_JIT_INPUT_PTX = 1,
            CU_JIT_INPUT_FATBINARY = 2,
            CU_JIT_INPUT_OBJECT = 3,
            CU_JIT_INPUT_LIBRARY = 4,
            /// <summary>
            /// Counts the input kinds 0 to 4 above; it is not itself an input kind.
            /// </summary>
            CU_JIT_NUM_INPUT_TYPES = 5
        }

        /// <summary>
        /// The Direct3D 9, 10 and 11 and OpenGL device-list enums repeat the same 1 to 3 numbering,
        /// but each is its own type, so passing one where another is expected needs a cast.
        /// </summary>
        public enum CUd3d9DeviceList_enum
        {
            CU_D3D9_DEVICE_LIST_ALL = 1,
            CU_D3D9_DEVICE_LIST_CURRENT_FRAME = 2,
            CU_D3D9_DEVICE_LIST_NEXT_FRAME = 3
        }

        public enum CUd3d10DeviceList_enum
        {
            CU_D3D10_DEVICE_LIST_ALL = 1,
            CU_D3D10_DEVICE_LIST_CURRENT_FRAME = 2,
            CU_D3D10_DEVICE_LIST_NEXT_FRAME = 3
        }

        public enum CUd3d11DeviceList_enum
        {
            CU_D3D11_DEVICE_LIST_ALL = 1,
            CU_D3D11_DEVICE_LIST_CURRENT_FRAME = 2,
            CU_D3D11_DEVICE_LIST_NEXT_FRAME = 3
        }

        public enum CUGLDeviceList_enum
        {
            CU_GL_DEVICE_LIST_ALL = 1,
            CU_GL_DEVICE_LIST_CURRENT_FRAME = 2,
            CU_GL_DEVICE_LIST_NEXT_FRAME = 3
        }

        public enum CUresourceViewFormat_enum
        {
            /// <summary>
            /// NONE is 0, the default. For each width of 8, 16 and 32 bits the integer formats
            /// follow, unsigned then signed, in 1, 2 or 4 channels, so UINT_2X16 is 8. Floats of 16
            /// and 32 bits take 19 to 24, and block-compressed formats take 25 to 34.
            /// </summary>
            CU_RES_VIEW_FORMAT_NONE = 0,
            CU_RES_VIEW_FORMAT_UINT_1X8 = 1,
            CU_RES_VIEW_FORMAT_UINT_2X8 = 2,
            CU_RES_VIEW_FORMAT_UINT_4X8 = 3,
            CU_RES_VIEW_FORMAT_SINT_1X8 = 4,
            CU_RES_VIEW_FORMAT_SINT_2X8 = 5,
            CU_RES_VIEW_FORMAT_SINT_4X8 = 6,
            CU_RES_VIEW_FORMAT_UINT_1X16 = 7,
            CU_RES_VIEW_FORMAT_UINT_2X16 = 8,
            CU_RES_VIEW_FORMAT_UINT_4X16 = 9,
            CU_RES_VIEW_FORMAT_SINT_1X16 = 10,
            CU_RES_VIEW_FORMAT_SINT_2X16 = 11,
            CU_RES_VIEW_FORMAT_SINT_4X16 = 12,
            CU_RES_VIEW_FORMAT_UINT_1X32 = 13,
            CU_RES_VIEW_FORMAT_UINT_2X32 = 14,
            CU_RES_VIEW_FORMAT_UINT_4X32 = 15,
            CU_RES_VIEW_FORMAT_SINT_1X32 = 16,
            CU_RES_VIEW_FORMAT_SINT_2X32 = 17,
            CU_RES_VIEW_FORMAT_SINT_4X32 = 18,
            CU_RES_VIEW_FORMAT_FLOAT_1X16 = 19,
            CU_RES_VIEW_FORMAT_FLOAT_2X16 = 20,
            CU_RES_VIEW_FORMAT_FLOAT_4X16 = 21,
            CU_RES_VIEW_FORMAT_FLOAT_1X32 = 22,
            CU_RES_VIEW_FORMAT_FLOAT_2X32 = 23,
            CU_RES_VIEW_FORMAT_FLOAT_4X32 = 24,
            CU_RES_VIEW_FORMAT_UNSIGNED_BC1 = 25,
            CU_RES_VIEW_FORMAT_UNSIGNED_BC2 = 26,
            CU_RES_VIEW_FORMAT_UNSIGNED_BC3 = 27,
            CU_RES_VIEW_FORMAT_UNSIGNED_BC4 = 28,
            CU_RES_VIEW_FORMAT_SIGNED_BC4 = 29,
            CU_RES_VIEW_FORMAT_UNSIGNED_BC5 = 30,
            CU_RES_VIEW_FORMAT_SIGNED_BC5 = 31,
            CU_RES_VIEW_FORMAT_UNSIGNED_BC6H = 32,
            CU_RES_VIEW_FORMAT_SIGNED_BC6H = 33,
            CU_RES_VIEW_FORMAT_UNSIGNED_BC7 = 34
        }

        public enum CUoutput_mode_enum
        {
            CU_OUT_KEY_VALUE_PAIR = 0,
            CU_OUT_CSV = 1
        }
    }

    /// <summary>
    /// What the device runtime's entry points (DeviceRuntime) return and take: its status codes,
    /// with the values of the public runtime header, and the opaque stream record.
    /// </summary>
    public static partial class Intrinsic
    {
        public enum cudaMemcpyKind
        {
            /// <summary>
            /// Codes 0 to 3 name source and destination explicitly; cudaMemcpyDefault (4) leaves
            /// the runtime to infer the direction from the pointers.
            /// </summary>
            cudaMemcpyHostToHost = 0,
            cudaMemcpyHostToDevice = 1,
            cudaMemcpyDeviceToHost = 2,
            cudaMemcpyDeviceToDevice = 3,
            cudaMemcpyDefault = 4,
        }

        public enum cudaError
        {
            /// <summary>
            /// Numbered apart from the driver's cudaError_enum: both use 0 for success, but an
            /// invalid value is 11 here and 1 there, so results from the two APIs must not be
            /// compared as integers.
            /// </summary>
            cudaSuccess = 0,
            cudaErrorMissingConfiguration = 1,
            cudaErrorMemoryAllocation = 2,
            cudaErrorInitializationError = 3,
            cudaErrorLaunchFailure = 4,
            cudaErrorPriorLaunchFailure = 5,
            cudaErrorLaunchTimeout = 6,
            cudaErrorLaunchOutOfResources = 7,
            cudaErrorInvalidDeviceFunction = 8,
            cudaErrorInvalidConfiguration = 9,
            cudaErrorInvalidDevice = 10,
            cudaErrorInvalidValue = 11,
            cudaErrorInvalidPitchValue = 12,
            cudaErrorInvalidSymbol = 13,
            cudaErrorMapBufferObjectFailed = 14,
            cudaErrorUnmapBufferObjectFailed = 15,
            cudaErrorInvalidHostPointer = 16,
            cudaErrorInvalidDevicePointer = 17,
            cudaErrorInvalidTexture = 18,
            cudaErrorInvalidTextureBinding = 19,
            cudaErrorInvalidChannelDescriptor = 20,
            cudaErrorInvalidMemcpyDirection = 21,
            cudaErrorAddressOfConstant = 22,
            cudaErrorTextureFetchFailed = 23,
            cudaErrorTextureNotBound = 24,
            cudaErrorSynchronizationError = 25,
            cudaErrorInvalidFilterSetting = 26,
            cudaErrorInvalidNormSetting = 27,
            cudaErrorMixedDeviceExecution = 28,
            cudaErrorCudartUnloading = 29,
            cudaErrorUnknown = 30,
            cudaErrorNotYetImplemented = 31,
            cudaErrorMemoryValueTooLarge = 32,
            cudaErrorInvalidResourceHandle = 33,
            cudaErrorNotReady = 34,
            cudaErrorInsufficientDriver = 35,
            cudaErrorSetOnActiveProcess = 36,
            cudaErrorInvalidSurface = 37,
            cudaErrorNoDevice = 38,
            cudaErrorECCUncorrectable = 39,
            cudaErrorSharedObjectSymbolNotFound = 40,
            cudaErrorSharedObjectInitFailed = 41,
            cudaErrorUnsupportedLimit = 42,
            cudaErrorDuplicateVariableName = 43,
            cudaErrorDuplicateTextureName = 44,
            cudaErrorDuplicateSurfaceName = 45,
            cudaErrorDevicesUnavailable = 46,
            cudaErrorInvalidKernelImage = 47,
            cudaErrorNoKernelImageForDevice = 48,
            cudaErrorIncompatibleDriverContext = 49,
            cudaErrorPeerAccessAlreadyEnabled = 50,
            cudaErrorPeerAccessNotEnabled = 51,
            /// <summary>
            /// 52 and 53 have no member, so a status with either value prints as a number.
            /// </summary>
            cudaErrorDeviceAlreadyInUse = 54,
            cudaErrorProfilerDisabled = 55,
            cudaErrorProfilerNotInitialized = 56,
            cudaErrorProfilerAlreadyStarted = 57,
            cudaErrorProfilerAlreadyStopped = 58,
            cudaErrorAssert = 59,
            cudaErrorTooManyPeers = 60,
            cudaErrorHostMemoryAlreadyRegistered = 61,
            cudaErrorHostMemoryNotRegistered = 62,
            cudaErrorOperatingSystem = 63,
            cudaErrorPeerAccessUnsupported = 64,
            cudaErrorLaunchMaxDepthExceeded = 65,
            cudaErrorLaunchFileScopedTex = 66,
            cudaErrorLaunchFileScopedSurf = 67,
            cudaErrorSyncDepthExceeded = 68,
            cudaErrorLaunchPendingCountExceeded = 69,
            cudaErrorNotPermitted = 70,
            cudaErrorNotSupported = 71,
            cudaErrorHardwareStackError = 72,
            cudaErrorIllegalInstruction = 73,
            cudaErrorMisalignedAddress = 74,
            cudaErrorInvalidAddressSpace = 75,
            cudaErrorInvalidPc = 76,
            cudaErrorIllegalAddress = 77,
            cudaErrorInvalidPtx = 78,
            cudaErrorInvalidGraphicsContext = 79,
            cudaErrorNvlinkUncorrectable = 80,
            /// <summary>
            /// 0x7f is 127, set apart from the contiguous run that ends at 80; ApiFailureBase at
            /// 10000 lies further out still.
            /// </summary>
            cudaErrorStartupFailure = 0x7f,
            cudaErrorApiFailureBase = 10000
        }

        /// <summary>
        /// Opaque: only pointers to it are passed.
        /// </summary>
        public struct Stream_st
        {
        }
    }
}
