/*
 * Holds the process-wide native minimize binding and runs a minimization on a given Gpu. The
 * static constructor creates the lazy binding, gives Minimizer a new empty GPU object cache and
 * sets Minimizer.InstanceCount from embedded data. RunMinimize wraps its arguments in a
 * MinimizeClosure and evaluates it through gpu.Eval. The closure's Invoke forces the lazy binding
 * on its first call and passes the arguments as native values. CostFunctionCallback turns raw
 * pointers from native code into deviceptr<float> values for a CostFunctionSGpu.
 */
using System;
using System.Threading;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Alea;
using Alea.CSharp;
using Alea.LBFGS;

namespace Licensing
{
    internal static class InteropHolder
    {
        internal static readonly Lazy<Func<IntPtr, RawCostFunction, IntPtr, IntPtr, IntPtr, float, Status>> MinimizeBinding;

        static InteropHolder()
        {
            MinimizeBinding = LazyExtensions.Create<Func<IntPtr, RawCostFunction, IntPtr, IntPtr, IntPtr, float, Status>>(new Interop.MinimizeBindingFactory());
            Minimizer.GpuObjectCache = new ConcurrentDictionary<Gpu, object>();
            // Volatile.Write keeps the two earlier assignments in this constructor from being
            // reordered past this store.
            Volatile.Write(ref Minimizer.InstanceCount, EmbeddedData.ReadInt32(29880));
        }

        internal static Status RunMinimize
        (
            deviceptr<float> x_, long maxIter, long maxEvals, float gradientEps, Gpu gpu, int dims,
            RawCostFunction costf, Unit _core
        )
        {
            // gpu.Eval runs the closure's Invoke and returns its Status unchanged; the closure
            // itself holds no reference to gpu.
            return gpu.Eval<Status>(new MinimizeClosure(x_, maxIter, maxEvals, gradientEps, dims, costf));
        }

        [Serializable]
        internal sealed class CostFunctionCallback
        {
            public CostFunctionSGpu costf;

            public CostFunctionCallback(CostFunctionSGpu costf)
            {
                this.costf = costf;
            }

            /// <summary>
            /// Wraps the three pointers supplied by native code as deviceptr&lt;float&gt;, keeping
            /// their order, before calling costf.
            /// </summary>
            internal void InvokeCostFunction(IntPtr ptrx, IntPtr ptrfx, IntPtr ptrgx)
            {
                var x = new deviceptr<float>(ptrx);
                var fx = new deviceptr<float>(ptrfx);
                var gx = new deviceptr<float>(ptrgx);
                costf(x, fx, gx);
            }
        }

        [Serializable]
        internal sealed class GpuStateProvider
        {
            public GpuStateProvider()
            {
            }

            /// <summary>
            /// Each call returns a new plain object, whatever gpu is passed.
            /// </summary>
            internal object CreateState(Gpu gpu)
            {
                return new object();
            }
        }

        [Serializable]
        internal class MinimizeClosure : FSharpFunc<Unit, Status>
        {
            public deviceptr<float> x;
            public long maxIter;
            public long maxEvals;
            public float gradientEps;
            public int dims;
            public RawCostFunction _costf;

            internal MinimizeClosure(deviceptr<float> x, long maxIter, long maxEvals, float gradientEps, int dims, RawCostFunction costf)
            {
                this.x = x;
                this.maxIter = maxIter;
                this.maxEvals = maxEvals;
                this.gradientEps = gradientEps;
                this.dims = dims;
                this._costf = costf;
            }

            public override Status Invoke(Unit _arg2)
            {
                // The argument order matches argTypes in the factory. new IntPtr(long) throws
                // OverflowException in a 32-bit process when maxIter or maxEvals is outside the
                // Int32 range.
                return MinimizeBinding.Value(new IntPtr(dims), _costf, x.handle, new IntPtr(maxIter), new IntPtr(maxEvals), gradientEps);
            }
        }
    }
}
