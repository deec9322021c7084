using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Alea.Parallel.LibRandom
{
    /// <summary>
    /// A sequential layout. Both generator states are held as fixed double arrays of three each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct StateMrg32k3a
    {
        /// <summary>
        /// First generator.
        /// </summary>
        public fixed double S1[3];

        /// <summary>
        /// Second generator.
        /// </summary>
        public fixed double S2[3];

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
