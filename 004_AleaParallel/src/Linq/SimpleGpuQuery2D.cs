/*
 * Implements a 2D query through settable delegates for row count, column count and getter, each
 * given this instance and the session. ToArray builds the 2D evaluator.
 */
using System;
using System.Threading.Tasks;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    public class SimpleGpuQuery2D<T> : IGpuQuery2D<T>
    {
        public Func<SimpleGpuQuery2D<T>, Session, int> _GetRowLength { get; set; }
        public Func<SimpleGpuQuery2D<T>, Session, int> _GetColLength { get; set; }
        public Func<SimpleGpuQuery2D<T>, Session, Func<int, int, T>> _GetGetter { get; set; }

        public int GetRowLength(Session session)
        {
            return _GetRowLength(this, session);
        }

        public int GetColLength(Session session)
        {
            return _GetColLength(this, session);
        }

        public Func<int, int, T> GetGetter(Session session)
        {
            // Each call reruns the delegate, which can request device memory again.
            return _GetGetter(this, session);
        }

        public IGpuWorkflow<T[,]> ToArray()
        {
            return new GpuQuery2DEvaluator<T>(this);
        }
    }
}
