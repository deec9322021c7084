using System;
using Alea;

namespace Alea.Parallel.LibRandom
{
    /// <summary>
    /// Philox4x32-10 (Salmon et al., "Parallel random numbers: as easy as 1, 2, 3"): ten rounds
    /// turn the 128-bit counter and the 64-bit key into four numbers, handed out one at a time.
    /// The subsequence is the high half of the counter, the offset counts numbers.
    /// </summary>
    public static class DevicePhilox
    {
        private const uint PhiloxM0 = 0xD2511F53;
        private const uint PhiloxM1 = 0xCD9E8D57;
        private const uint PhiloxW0 = 0x9E3779B9;
        private const uint PhiloxW1 = 0xBB67AE85;
        private const int PhiloxRounds = 10;

        public static void Initialize(ulong seed, ulong subsequence, ulong offset, ref StatePhilox4_32_10 state)
        {
            state.Key = new uint2((uint)seed, (uint)(seed >> 32));
            state.Ctr = new uint4(0, 0, (uint)subsequence, (uint)(subsequence >> 32));
            state.BoxmullerFlag = 0;
            state.BoxmullerFlagDouble = 0;
            state.BoxmullerExtra = 0f;
            state.BoxmullerExtraDouble = 0.0;
            // Each counter value gives four numbers.
            Increment(ref state.Ctr, offset / 4);
            state.State = (uint)(offset % 4);
            state.Output = Rounds(state.Ctr, state.Key);
        }

        public static uint Random(ref StatePhilox4_32_10 state)
        {
            uint ret;
            switch (state.State)
            {
                case 0: ret = state.Output.x; break;
                case 1: ret = state.Output.y; break;
                case 2: ret = state.Output.z; break;
                default: ret = state.Output.w; break;
            }
            state.State++;
            if (state.State == 4)
            {
                Increment(ref state.Ctr, 1);
                state.Output = Rounds(state.Ctr, state.Key);
                state.State = 0;
            }
            return ret;
        }

        /// <summary>
        /// Adds n to the low 64 bits of the counter and carries into the high 64.
        /// </summary>
        private static void Increment(ref uint4 ctr, ulong n)
        {
            ulong low = ((ulong)ctr.y << 32) | ctr.x;
            ulong sum = low + n;
            ctr.x = (uint)sum;
            ctr.y = (uint)(sum >> 32);
            if (sum < low)
            {
                ctr.z++;
                if (ctr.z == 0) ctr.w++;
            }
        }

        private static uint4 Rounds(uint4 ctr, uint2 key)
        {
            for (int i = 0; i < PhiloxRounds; i++)
            {
                ulong p0 = (ulong)PhiloxM0 * ctr.x;
                ulong p1 = (ulong)PhiloxM1 * ctr.z;
                ctr = new uint4((uint)(p1 >> 32) ^ ctr.y ^ key.x, (uint)p1, (uint)(p0 >> 32) ^ ctr.w ^ key.y, (uint)p0);
                key.x += PhiloxW0;
                key.y += PhiloxW1;
            }
            return ctr;
        }
    }
}
