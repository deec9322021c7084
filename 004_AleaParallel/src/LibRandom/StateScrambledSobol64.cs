/*
 * Sequential, unmanaged state for one scrambled Sobol64 sequence: three 64-bit counters plus 64
 * inline direction vectors.
 */
using System.Runtime.InteropServices;
using Alea.CSharp;
using System.Runtime.CompilerServices;

namespace Alea.Parallel.LibRandom
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct StateScrambledSobol64
    {
        public ulong I;
        public ulong X;
        public ulong C;

        public fixed ulong DirectionVectors[64];
    }
}
