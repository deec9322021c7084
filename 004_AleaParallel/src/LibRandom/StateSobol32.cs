/*
 * Sequential, unmanaged state for one Sobol32 sequence: three 32-bit counters plus 32 inline
 * direction vectors.
 */
using System.Runtime.InteropServices;
using Alea.CSharp;
using System.Runtime.CompilerServices;

namespace Alea.Parallel.LibRandom
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct StateSobol32
    {
        public uint I;
        public uint X;
        public uint C;

        public fixed uint DirectionVectors[32];
    }
}
