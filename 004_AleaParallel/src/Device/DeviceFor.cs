/*
 * Runs a delegate once for each index of a half-open range [fromInclusive, toExclusive) on the
 * GPU. Every For overload launches the same grid-stride Kernel through a Gpu, Stream or Session,
 * with the launch shape picked by LaunchParam.AutoByBlockSizeLimit. Int and long ranges have
 * separate kernels. Because each thread loops by the whole grid's thread count, the result does
 * not depend on how many blocks the launcher picks.
 */
using System;
using Alea;
using Alea.CSharp;

namespace Alea.Parallel.Device
{
    public static class DeviceFor
    {
        /// <summary>
        /// Cap on threads per block passed to AutoByBlockSizeLimit by every overload.
        /// </summary>
        private const int DefaultBlockSizeLimit = 512;

        private static void Kernel(int fromInclusive, int toExclusive, Action<int> op)
        {
            // Thread t of block b starts at b * blockDim + t + fromInclusive and then steps by the
            // grid's thread count. Example: 2 blocks of 4 threads over [10, 20), block 1 thread 1
            // starts at 15 with stride 8, so it handles only 15. If fromInclusive >= toExclusive,
            // op never runs.
            var i = blockIdx.x * blockDim.x + threadIdx.x + fromInclusive;
            var stride = gridDim.x * blockDim.x;
            var j = i;
            while (j < toExclusive)
            {
                op(j);
                j += stride;
            }
        }

        private static void Kernel(long fromInclusive, long toExclusive, Action<long> op)
        {
            // The block and thread index product is an int here, and it is widened to long when
            // fromInclusive is added.
            var i = blockIdx.x * blockDim.x + threadIdx.x + fromInclusive;
            var stride = gridDim.x * blockDim.x;
            var j = i;
            while (j < toExclusive)
            {
                op(j);
                j += stride;
            }
        }

        [GpuManaged]
        public static void For(Gpu gpu, int fromInclusive, int toExclusive, Action<int> op)
        {
            gpu.Launch(Kernel, LaunchParam.AutoByBlockSizeLimit(DefaultBlockSizeLimit), fromInclusive, toExclusive, op);
        }

        [GpuManaged]
        public static void For(Gpu gpu, long fromInclusive, long toExclusive, Action<long> op)
        {
            gpu.Launch(Kernel, LaunchParam.AutoByBlockSizeLimit(DefaultBlockSizeLimit), fromInclusive, toExclusive, op);
        }

        [GpuManaged]
        public static void For(Stream stream, int fromInclusive, int toExclusive, Action<int> op)
        {
            stream.Launch(Kernel, LaunchParam.AutoByBlockSizeLimit(DefaultBlockSizeLimit), fromInclusive, toExclusive, op);
        }

        [GpuManaged]
        public static void For(Stream stream, long fromInclusive, long toExclusive, Action<long> op)
        {
            stream.Launch(Kernel, LaunchParam.AutoByBlockSizeLimit(DefaultBlockSizeLimit), fromInclusive, toExclusive, op);
        }

        public static void For(Session session, int fromInclusive, int toExclusive, Action<int> op)
        {
            session.Launch(Kernel, LaunchParam.AutoByBlockSizeLimit(DefaultBlockSizeLimit), fromInclusive, toExclusive, op);
        }

        public static void For(Session session, long fromInclusive, long toExclusive, Action<long> op)
        {
            session.Launch(Kernel, LaunchParam.AutoByBlockSizeLimit(DefaultBlockSizeLimit), fromInclusive, toExclusive, op);
        }
    }
}
