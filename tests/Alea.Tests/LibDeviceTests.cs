using Xunit;

namespace Alea.Tests
{
    /// <summary>
    /// The host forms of the directed-rounding conversions round the exact value, not the value
    /// already rounded to nearest; nextafter gives the adjacent value.
    /// </summary>
    public class LibDeviceTests
    {
        [Fact]
        public void DirectedRoundingOfLargeUnsignedValuesRoundsTheExactValue()
        {
            // 2^24 + 3 rounds to nearest at 2^24 + 4; rounded down it is 2^24 + 2.
            Assert.Equal(16777218f, LibDevice.__nv_uint2float_rd(16777219u));
            // 2^53 + 1 rounds to nearest at 2^53; rounded up it is 2^53 + 2.
            Assert.Equal(9007199254740994.0, LibDevice.__nv_ull2double_ru(9007199254740993UL));
        }

        [Fact]
        public void NextAfterGivesTheAdjacentValueTowardY()
        {
            Assert.Equal(1.0000000000000002, LibDevice.__nv_nextafter(1.0, 2.0));
            Assert.Equal(-1.0000000000000002, LibDevice.__nv_nextafter(-1.0, -2.0));
            Assert.Equal(-double.Epsilon, LibDevice.__nv_nextafter(0.0, -1.0));
            Assert.Equal(0.99999994f, LibDevice.__nv_nextafterf(1f, 0f));
            Assert.Equal(float.Epsilon, LibDevice.__nv_nextafterf(-0f, 1f));
        }
    }
}
