/*
 * Exposes the CUDA driver version, which is queried once, on the first read of Version.
 */
using System;
using System.Runtime;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    [Serializable]
    [Sealed]
    [HostOnly]
    [AbstractClass]
    public static class Driver 
    {
        internal static Lazy<int> versionValue = new Lazy<int>(() => 
        {
            var ver = 0; 
            // Lazy's default thread safety runs this only once; an exception thrown here is cached
            // for later reads.
            CUDAInterop.cuSafeCall(CUDAInterop.cuDriverGetVersion(ref ver)); 
            return ver; 
        });

        public static int Version { get { return versionValue.Value; } }

        internal static int driverInitState;
    }
}
