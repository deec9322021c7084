/*
 * MTGP32 generator state as a sequential struct: a fixed inline buffer of 1024 words, plus offset,
 * index and flag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Alea.Parallel.LibRandom
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct StateMtgp32
    {
        public fixed uint S[1024];

        public int Offset;
        public int PIdx;
        public int PreciseDoubleFlag;
    }
}
