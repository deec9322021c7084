using System;
using System.Collections.Concurrent;

namespace Alea.LBFGS
{
    [Serializable]
    public static class Minimizer
    {
        /// <summary>
        /// Keyed by Gpu, so each device keeps at most one cached object; safe for concurrent
        /// access.
        /// </summary>
        internal static ConcurrentDictionary<Gpu, object> GpuObjectCache;
        internal static int InstanceCount;
    }
}
