using Xunit;

namespace Alea.CUDA.Tests
{
    /// <summary>
    /// The host forms of the directed-rounding conversions round the exact value, not the value
    /// already rounded to nearest; nextafter gives the adjacent value, or y when x equals y; erf keeps
    /// its odd symmetry at the infinities.
    /// </summary>
    public class LibDeviceTests
    {
        [Fact]
        public void DirectedRoundingOfLargeUnsignedValuesRoundsTheExactValue()
        {
            // 2^24 + 1 rounds to nearest at 2^24; rounded up it is 2^24 + 2.
            Assert.Equal(16777218f, LibDevice.__nv_uint2float_ru(16777217u));
            // 2^53 + 3 rounds to nearest at 2^53 + 4; rounded down it is 2^53 + 2.
            Assert.Equal(9007199254740994.0, LibDevice.__nv_ull2double_rd(9007199254740995UL));
        }

        [Fact]
        public void NextAfterGivesTheAdjacentValueTowardY()
        {
            Assert.Equal(1.0000000000000002, LibDevice.__nv_nextafter(1.0, 2.0));
            Assert.Equal(0.99999994f, LibDevice.__nv_nextafterf(1f, 0f));
        }

        [Fact]
        public void NextAfterOfEqualArgumentsGivesY()
        {
            Assert.Equal(1.0, LibDevice.__nv_nextafter(1.0, 1.0));
            Assert.Equal(1f, LibDevice.__nv_nextafterf(1f, 1f));
        }

        [Fact]
        public void ErfOfNegativeInfinityIsMinusOne()
        {
            Assert.Equal(-1.0, LibDevice.__nv_erf(double.NegativeInfinity));
        }
    }
}
