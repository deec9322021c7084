using System;
using Microsoft.FSharp.Core;

namespace Alea {
    /// <summary>
    /// Cache configs defining how the chip should devide L1 and shared memory.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public enum CacheConfig {
        /// <summary>
        /// No preference for shared memory or L1 (default)
        /// </summary>
        PreferNone,

        /// <summary>
        /// Prefer larger shared memory and smaller L1
        /// </summary>
        PreferShared,

        /// <summary>
        /// Prefer larger L1 and smaller shared memory
        /// </summary>
        PreferL1,

        /// <summary>
        /// Prefer equal sized L1 and shared memory
        /// </summary>
        PreferEqual
    }

    /// <summary>
    /// Shared memory bank sizes a kernel can ask for.
    /// </summary>
    [Serializable]
    public enum SharedMemConfig {
        DefaultBankSize,
        FourBytesBankSize,
        EightBytesBankSize
    }
}
