using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Alea.Parallel.LibRandom
{
    /// <summary>
    /// A sequential layout keeps field order fixed for code that reads this state by layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct StateXorwow
    {
        public uint D;

        /// <summary>
        /// Five fixed words are stored inline, so the struct has no managed references.
        /// </summary>
        public fixed uint V[5];

        /// <summary>Flag to determine if box-muller should be used.</summary>
        public int BoxmullerFlag;

        /// <summary>Flag to determine if box-muller should be used for double normal.</summary>
        public int BoxmullerFlagDouble;

        /// <summary>Extra saved normal.</summary>
        public float BoxmullerExtra;

        /// <summary>Extra saved normal for double precision.</summary>
        public double BoxmullerExtraDouble;
    }
}
