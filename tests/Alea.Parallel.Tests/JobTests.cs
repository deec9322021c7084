using System;
using Alea;
using Alea.Parallel.Block;
using Alea.Parallel.LibRandom;
using Alea.Parallel.Linq;
using Alea.Parallel.Warp;
using Xunit;

namespace Alea.Parallel.Tests
{
    /// <summary>
    /// The host-side parts of Alea.Parallel's jobs: building GPU queries and planning block
    /// reductions. Running them needs a session on a GPU, which stops at the device (see
    /// Alea.Tests).
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void QueryOverAFlatArrayTakesItsShapeOnlyWhenTheLengthFits()
        {
            var e = Assert.Throws<Exception>(() => new int[12].AsGpuQuery2D(3, 5));
            Assert.Equal("Array length 12 does't match 3 x 5.", e.Message);

            var query = new int[12].AsGpuQuery2D(3, 4);
            Assert.Equal(3, query.GetRowLength(null));
            Assert.Equal(4, query.GetColLength(null));
        }

        [Fact]
        public void SelectOverARangeFusesIntoOneGetter()
        {
            var query = GpuQuery.Range(5, 3).Select(x => x * x);
            var getter = query.GetGetter(null);

            Assert.Equal(3, query.GetLength(null));
            Assert.Equal(new[] { 25, 36, 49 }, new[] { getter(0), getter(1), getter(2) });
        }

        [Fact]
        public void BlockReductionIsPlannedInWholeWarpsOnly()
        {
            var e = Assert.Throws<Exception>(() => BlockReduceWarpReduction.Create(WarpReduceSmem.Create(32), 100));
            Assert.Equal("BlockThreads must be multiple of WarpThreads.", e.Message);

            Assert.Equal(8, BlockReduceWarpReduction.Create(WarpReduceSmem.Create(32), 256).Value.BlockWarps.Value);
        }

        [Fact]
        public void DoubleBoxMullerTurnsItsDrawsIntoAnAngleInRadians()
        {
            // u = 1/2 gives the radius sqrt(2 ln 2); v = 1/2 is a quarter turn, so all of it goes to the sine.
            var normals = DeviceRandom.BoxMullerDouble(0, 1u << 31, 0, 1u << 30);

            Assert.Equal(Math.Sqrt(2 * Math.Log(2)), normals.x, 12);
            Assert.Equal(0, normals.y, 12);
        }
    }
}
