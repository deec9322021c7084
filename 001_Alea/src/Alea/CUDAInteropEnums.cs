using System;

namespace Alea
{
    /// <summary>
    /// Marks a kernel method with the L1 cache versus shared memory preference to request from the
    /// driver; at most one per method.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class CacheConfigAttribute : Attribute
    {
        internal CacheConfig config;

        /// <summary>
        /// Maps the library's cache preference one to one onto the driver enum, so each CacheConfig
        /// case must keep a branch here.
        /// </summary>
        public static CUDAInterop.CUfunc_cache_enum ToConfigEnum(CacheConfig config)
        {
            switch (config)
            {
                case CacheConfig.PreferNone:
                    return CUDAInterop.CUfunc_cache_enum.CU_FUNC_CACHE_PREFER_NONE;

                case CacheConfig.PreferShared:
                    return CUDAInterop.CUfunc_cache_enum.CU_FUNC_CACHE_PREFER_SHARED;

                case CacheConfig.PreferL1:
                    return CUDAInterop.CUfunc_cache_enum.CU_FUNC_CACHE_PREFER_L1;

                case CacheConfig.PreferEqual:
                    return CUDAInterop.CUfunc_cache_enum.CU_FUNC_CACHE_PREFER_EQUAL;

                // Any value outside the four named cases, such as an integer cast to the enum,
                // throws an Exception whose message includes the value formatted with %A; nothing
                // is returned.
                default:
                    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<CUDAInterop.CUfunc_cache_enum, Microsoft.FSharp.Core.FSharpFunc<CacheConfig, CUDAInterop.CUfunc_cache_enum>>(Microsoft.FSharp.Core.FSharpFunc<string, CUDAInterop.CUfunc_cache_enum>.FromConverter(message => { throw new Exception(message); }), (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CacheConfig, CUDAInterop.CUfunc_cache_enum>, Microsoft.FSharp.Core.Unit, string, CUDAInterop.CUfunc_cache_enum>) new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<CacheConfig, CUDAInterop.CUfunc_cache_enum>, Microsoft.FSharp.Core.Unit, string, CUDAInterop.CUfunc_cache_enum, CacheConfig>("CacheConfigAttribute.ToConfigEnum: Invalid cache config %A")).Invoke(config);
            }
        }
    }

    /// <summary>
    /// Marks a kernel method with the shared memory bank size to request from the driver; at most
    /// one per method.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class SharedMemConfigAttribute : Attribute
    {
        internal SharedMemConfig config;

        /// <summary>
        /// Maps the library's bank size choice one to one onto the driver enum, so each
        /// SharedMemConfig case must keep a branch here.
        /// </summary>
        public static CUDAInterop.CUsharedconfig_enum ToConfigEnum(SharedMemConfig config)
        {
            switch (config)
            {
                case SharedMemConfig.DefaultBankSize:
                    return CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_DEFAULT_BANK_SIZE;

                case SharedMemConfig.FourBytesBankSize:
                    return CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_FOUR_BYTE_BANK_SIZE;

                case SharedMemConfig.EightBytesBankSize:
                    return CUDAInterop.CUsharedconfig_enum.CU_SHARED_MEM_CONFIG_EIGHT_BYTE_BANK_SIZE;

                // An unnamed enum value throws an Exception naming the value rather than falling
                // back to the default bank size.
                default:
                    return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<CUDAInterop.CUsharedconfig_enum, Microsoft.FSharp.Core.FSharpFunc<SharedMemConfig, CUDAInterop.CUsharedconfig_enum>>(Microsoft.FSharp.Core.FSharpFunc<string, CUDAInterop.CUsharedconfig_enum>.FromConverter(message => { throw new Exception(message); }), (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<SharedMemConfig, CUDAInterop.CUsharedconfig_enum>, Microsoft.FSharp.Core.Unit, string, CUDAInterop.CUsharedconfig_enum>) new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<SharedMemConfig, CUDAInterop.CUsharedconfig_enum>, Microsoft.FSharp.Core.Unit, string, CUDAInterop.CUsharedconfig_enum, SharedMemConfig>("SharedMemConfigAttribute.ToConfigEnum: Invalid shared memory config %A")).Invoke(config);
            }
        }
    }
}
