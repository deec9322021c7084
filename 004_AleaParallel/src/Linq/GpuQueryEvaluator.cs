/*
 * Materializes a 1D query. It resolves the length and getter, fills a fresh device buffer with one
 * parallel index per element, and copies the buffer to a new host array. The using block disposes
 * the device buffer after the copy.
 */
using System.Threading.Tasks;
using Alea.Parallel.Device;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    internal class GpuQueryEvaluator<T> : IGpuWorkflow<T[]>
    {
        private readonly IGpuQuery<T> query;

        public GpuQueryEvaluator(IGpuQuery<T> query)
        {
            this.query = query;
        }

        public T[] Run(Session session)
        {
            var length = query.GetLength(session);
            var getter = query.GetGetter(session);
            using (var devMem = session.Gpu.AllocateDevice<T>(length))
            {
                var dptr = devMem.Ptr;
                DeviceFor.For(session, 0, length, i => dptr[i] = getter(i));
                return Gpu.CopyToHost(devMem);
            }
        }
    }
}
