/*
 * Implements a query by passing GetLength and GetGetter on to settable delegates that receive this
 * instance and the session. Nothing is cached, so each call reruns the delegate, and ToArray
 * builds a 1D evaluator.
 */
using System;
using System.Threading.Tasks;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    public class SimpleGpuQuery<T> : IGpuQuery<T>
    {
        public Func<SimpleGpuQuery<T>, Session, int> _GetLength { get; set; }

        public Func<SimpleGpuQuery<T>, Session, Func<int, T>> _GetGetter { get; set; }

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
