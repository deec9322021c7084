/*
 * Sequential, unmanaged state for one Sobol64 sequence: three 64-bit counters plus 64 inline
 * direction vectors.
 */
using Alea.CSharp;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Alea.Parallel.LibRandom
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct StateSobol64
    {
        public ulong I;
        public ulong X;
        public ulong C;

        public fixed ulong DirectionVectors[64];
    }
}
