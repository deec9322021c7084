/*
 * Materializes a 2D query into a host array. It resolves the dimensions and the getter, then fills
 * a rows x cols device allocation with one parallel index per column, each walking every row. The
 * result is copied to the host before the device memory is freed.
 */
using System.Threading.Tasks;
using Alea.Parallel.Device;
using Alea.Parallel.Lang;

namespace Alea.Parallel.Linq
{
    class GpuQuery2DEvaluator<T> : IGpuWorkflow<T[,]>
    {
        private readonly IGpuQuery2D<T> query;

        public GpuQuery2DEvaluator(IGpuQuery2D<T> query)
        {
            this.query = query;
        }

        public T[,] Run(Session session)
        {
            var rows = query.GetRowLength(session);
            var cols = query.GetColLength(session);
            var getter = query.GetGetter(session);
            var devPtr = session.Gpu.Allocate<T>(rows, cols);
            DeviceFor.For(session, 0, cols, col =>
            {
                for (int row = 0; row < rows; row++)
                {
                    devPtr[row, col] = getter(row, col);
                }
            });
            var output = new T[rows, cols];
            Gpu.Copy(devPtr, output);
            Gpu.Free(devPtr);
            return output;
        }
    }
}
