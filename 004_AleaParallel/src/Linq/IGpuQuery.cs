/*
 * Describes GPU queries in one and two dimensions. Each reports its size for a Session, supplies
 * an index-based element getter, and builds a workflow that produces an array. The random variants
 * add a settable Batch.
 */
using System;
using Alea.Parallel.Device;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    public interface IGpuQuery<T>
    {
        int GetLength(Session session);

        /// <summary>
        /// The getter maps an element index, or a row and column pair in the 2D form, to its value
        /// within the given session.
        /// </summary>
        Func<int, T> GetGetter(Session session);

        IGpuWorkflow<T[]> ToArray();
    }

    public interface IGpuRandomQuery<T> : IGpuQuery<T>
    {
        int Batch { get; set; }
    }

    public interface IGpuQuery2D<T>
    {
        int GetRowLength(Session session);

        int GetColLength(Session session);

        Func<int, int, T> GetGetter(Session session);

        IGpuWorkflow<T[,]> ToArray();
    }

    public interface IGpuRandomQuery2D<T> : IGpuQuery2D<T>
    {
        int Batch { get; set; }
    }
}
