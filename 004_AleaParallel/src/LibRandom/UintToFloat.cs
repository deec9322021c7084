/*
 * Both fields share offset 0, so writing one and reading the other reinterprets the same 32 bits.
 */
using System.Runtime.InteropServices;

namespace Alea.Parallel.LibRandom
{
    [StructLayout(LayoutKind.Explicit)]
    public struct UintToFloat
    {
        [FieldOffset(0)]
        public uint UnsignedInteger;

        [FieldOffset(0)]
        public float Floating;
    }
}
