using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace Alea.LBFGS
{
    /// <summary>
    /// The result code of the native minimizer.
    /// </summary>
    public enum Status
    {
    }

    /// <summary>
    /// The cost function as the native minimizer calls it: the point, then where to put the value
    /// and the gradient, all device addresses.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void RawCostFunction(IntPtr x, IntPtr fx, IntPtr gx);

    /// <summary>
    /// A cost function on the GPU: reads the point x and writes the value to fx and the gradient
    /// to gx.
    /// </summary>
    public delegate void CostFunctionSGpu(deviceptr<float> x, deviceptr<float> fx, deviceptr<float> gx);

    [Serializable]
    public static class Minimizer
    {
        /// <summary>
        /// Keyed by Gpu, so each device keeps at most one cached object; safe for concurrent
        /// access.
        /// </summary>
        internal static ConcurrentDictionary<Gpu, object> GpuObjectCache;
        internal static int InstanceCount;

        /// <summary>
        /// Minimizes costf from the dims floats at x on the device, which hold the result after;
        /// the native minimizer calls costf back for each evaluation.
        /// </summary>
        public static Status Minimize(Gpu gpu, CostFunctionSGpu costf, deviceptr<float> x, int dims, long maxIter, long maxEvals, float gradientEps)
        {
            var callback = new Licensing.InteropHolder.CostFunctionCallback(costf);
            RawCostFunction raw = callback.InvokeCostFunction;
            var status = Licensing.InteropHolder.RunMinimize(x, maxIter, maxEvals, gradientEps, gpu, dims, raw, null);
            GC.KeepAlive(raw);
            // The minimizer's type initializer has set up the cache by now.
            GpuObjectCache.GetOrAdd(gpu, new Licensing.InteropHolder.GpuStateProvider().CreateState);
            return status;
        }
    }
}
