using Alea.CSharp;
using Alea.cuRAND;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UInt32 = System.UInt32;
using UInt64 = System.UInt64;

namespace Alea.Parallel.LibRandom
{
    /// <summary>
    /// A sequential layout keeps the counter, output, key and Box-Muller fields in this order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StatePhilox4_32_10
    {
        // 128-bit counter.
        public uint4 Ctr;

        // 128-bit result.
        public uint4 Output;

        // 64-bit State To Save
        public uint2 Key;

        // Current Output from p_Ctr.
        public uint State;

        //Flag to determine if box-muller should be used.

        public int BoxmullerFlag;
        //Flag to determine if box-muller should be used for double normal.
        public int BoxmullerFlagDouble;
        //Extra saved normal.
        public float BoxmullerExtra;
        //Extra saved normal for double precision.
        public double BoxmullerExtraDouble;
    }
}
