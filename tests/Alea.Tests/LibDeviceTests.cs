using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Xunit;

namespace Alea.Tests
{
    /// <summary>
    /// The host forms of the directed-rounding conversions round the exact value, not the value
    /// already rounded to nearest; nextafter gives the adjacent value; ldexp's call goes to the device
    /// library.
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

        [Fact]
        public void AnLdexpCallOfAValueAndAnExponentIsBuiltAsADeviceLibraryCall()
        {
            var type = typeof(Overrides.CustomCallBuilders).GetNestedType("LdexpBuilder", BindingFlags.NonPublic);
            var builder = (Builders.ICustomCallBuilder)Activator.CreateInstance(type, true);
            var args = FSharpList<Constructs.IRValue>.Cons(null, FSharpList<Constructs.IRValue>.Cons(null, FSharpList<Constructs.IRValue>.Empty));
            // Taken, the call stops at the hidden minimum arch of the device library call.
            var e = Record.Exception(() => { builder.Build(null, null, null, args); });
            Assert.NotNull(e);
            Assert.Contains("LibDeviceFunctionAttribute.CreateCall", e.StackTrace);
        }
    }
}
