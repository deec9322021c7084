/*
 * The 2D counterpart of the delegate-backed random query, whose row count, column count and getter
 * delegates receive this instance and the session. ToArray wraps the query in the 2D evaluator.
 */
using System;
using System.Threading.Tasks;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    public class SimpleGpuHostRandomQuery2D<T> : IGpuRandomQuery2D<T>
    {
        public Func<SimpleGpuHostRandomQuery2D<T>, Session, int> _GetRowLength { get; set; }
        public Func<SimpleGpuHostRandomQuery2D<T>, Session, int> _GetColLength { get; set; }
        public Func<SimpleGpuHostRandomQuery2D<T>, Session, Func<int, int, T>> _GetGetter { get; set; }

        /// <summary>
        /// Multiplied by the element count to give the generator offset in GpuQuery, which starts
        /// every query at Batch 0.
        /// </summary>
        public int Batch { get; set; }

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
            return _GetGetter(this, session);
        }

        public IGpuWorkflow<T[,]> ToArray()
        {
            return new GpuQuery2DEvaluator<T>(this);
        }
    }
}
