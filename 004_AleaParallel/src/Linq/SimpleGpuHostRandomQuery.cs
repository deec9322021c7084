/*
 * A random query backed by settable delegates that receive this instance, which lets them read
 * Batch and use the instance as a memory tag. ToArray wraps the query in the 1D evaluator.
 */
using System;
using System.Threading.Tasks;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    public class SimpleGpuHostRandomQuery<T> : IGpuRandomQuery<T>
    {
        public Func<SimpleGpuHostRandomQuery<T>, Session, int> _GetLength { get; set; }

        public Func<SimpleGpuHostRandomQuery<T>, Session, Func<int, T>> _GetGetter { get; set; }

        public int Batch { get; set; }

        public int GetLength(Session session)
        {
            return _GetLength(this, session);
        }

        public Func<int, T> GetGetter(Session session)
        {
            return _GetGetter(this, session);
        }

        public IGpuWorkflow<T[]> ToArray()
        {
            return new GpuQueryEvaluator<T>(this);
        }
    }
}
