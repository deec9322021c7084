using System;
using Alea;

namespace Alea.Parallel.LibRandom
{
    /// <summary>
    /// MRG32k3a, L'Ecuyer's combined multiple recursive generator: two third-order recurrences
    /// modulo M1 and M2, whose last three values each are held in StateMrg32k3a.
    /// </summary>
    public static class DeviceMrg32k3a
    {
        private const ulong M1 = 4294967087;
        private const ulong M2 = 4294944443;
        private const int Mrg32k3aSequenceSpacing = 76;

        /// <summary>
        /// Sets the state from the seed, then moves it subsequence * 2^76 and offset steps ahead.
        /// </summary>
        public unsafe static void Initialize(ulong seed, ulong subsequence, ulong offset, ref StateMrg32k3a state)
        {
            // Each half of the seed goes into both recurrences; the third word of each stays
            // 12345, so neither can start at all zeros.
            ulong lo = (uint)seed;
            ulong hi = seed >> 32;
            state.S1[0] = (12345 + lo) % M1;
            state.S1[1] = (12345 + hi) % M1;
            state.S1[2] = 12345;
            state.S2[0] = (12345 + hi) % M2;
            state.S2[1] = (12345 + lo) % M2;
            state.S2[2] = 12345;
            state.BoxmullerFlag = 0;
            state.BoxmullerFlagDouble = 0;
            state.BoxmullerExtra = 0f;
            state.BoxmullerExtraDouble = 0.0;
            SkipAhead(subsequence, Mrg32k3aSequenceSpacing, ref state);
            SkipAhead(offset, 0, ref state);
        }

        /// <summary>
        /// Steps both recurrences once and returns their combination, a whole number in 1..M1.
        /// The products stay below 2^53, so the double arithmetic is exact.
        /// </summary>
        public unsafe static double StateUpdate(ref StateMrg32k3a state)
        {
            double p1 = DeviceRandom.MRG32K3A_A12 * state.S1[1] - DeviceRandom.MRG32K3A_A13N * state.S1[0];
            long k = (long)(p1 / M1);
            p1 -= k * (double)M1;
            if (p1 < 0.0) p1 += M1;
            state.S1[0] = state.S1[1];
            state.S1[1] = state.S1[2];
            state.S1[2] = p1;
            double p2 = DeviceRandom.MRG32K3A_A21 * state.S2[2] - DeviceRandom.MRG32K3A_A23N * state.S2[0];
            k = (long)(p2 / M2);
            p2 -= k * (double)M2;
            if (p2 < 0.0) p2 += M2;
            state.S2[0] = state.S2[1];
            state.S2[1] = state.S2[2];
            state.S2[2] = p2;
            return p1 <= p2 ? p1 - p2 + M1 : p1 - p2;
        }

        public static uint Random(ref StateMrg32k3a state)
        {
            return (uint)StateUpdate(ref state);
        }

        /// <summary>
        /// Moves the state n * 2^spacing steps ahead. Each recurrence is a 3x3 matrix modulo its
        /// modulus; the matrices are squared spacing times, then applied once for every set bit of
        /// n, squared again between bits.
        /// </summary>
        private unsafe static void SkipAhead(ulong n, int spacing, ref StateMrg32k3a state)
        {
            var a1 = __local__.Array<ulong>(9);
            var a2 = __local__.Array<ulong>(9);
            var temp = __local__.Array<ulong>(9);
            var v1 = __local__.Array<ulong>(3);
            var v2 = __local__.Array<ulong>(3);
            for (int i = 0; i < 9; i++)
            {
                a1[i] = 0;
                a2[i] = 0;
            }
            // Rows 0 and 1 shift the words down; row 2 is the recurrence.
            a1[1] = 1;
            a1[5] = 1;
            a1[6] = M1 - (ulong)DeviceRandom.MRG32K3A_A13N;
            a1[7] = (ulong)DeviceRandom.MRG32K3A_A12;
            a2[1] = 1;
            a2[5] = 1;
            a2[6] = M2 - (ulong)DeviceRandom.MRG32K3A_A23N;
            a2[8] = (ulong)DeviceRandom.MRG32K3A_A21;
            for (int i = 0; i < 3; i++)
            {
                v1[i] = (ulong)state.S1[i];
                v2[i] = (ulong)state.S2[i];
            }
            for (int i = 0; i < spacing; i++)
            {
                MatrixSquare(a1.AddressOfArray(), temp.AddressOfArray(), M1);
                MatrixSquare(a2.AddressOfArray(), temp.AddressOfArray(), M2);
            }
            while (n != 0)
            {
                if ((n & 1) != 0)
                {
                    MatrixVectorMultiply(a1.AddressOfArray(), v1.AddressOfArray(), temp.AddressOfArray(), M1);
                    MatrixVectorMultiply(a2.AddressOfArray(), v2.AddressOfArray(), temp.AddressOfArray(), M2);
                }
                n >>= 1;
                if (n != 0)
                {
                    MatrixSquare(a1.AddressOfArray(), temp.AddressOfArray(), M1);
                    MatrixSquare(a2.AddressOfArray(), temp.AddressOfArray(), M2);
                }
            }
            for (int i = 0; i < 3; i++)
            {
                state.S1[i] = v1[i];
                state.S2[i] = v2[i];
            }
        }

        /// <summary>
        /// Entries are below m &lt; 2^32, so each product fits in 64 bits before it is reduced.
        /// </summary>
        private static void MatrixSquare(deviceptr<ulong> matrix, deviceptr<ulong> temp, ulong m)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    ulong sum = 0;
                    for (int k = 0; k < 3; k++)
                    {
                        sum = (sum + matrix[i * 3 + k] * matrix[k * 3 + j] % m) % m;
                    }
                    temp[i * 3 + j] = sum;
                }
            }
            for (int i = 0; i < 9; i++)
            {
                matrix[i] = temp[i];
            }
        }

        private static void MatrixVectorMultiply(deviceptr<ulong> matrix, deviceptr<ulong> vector, deviceptr<ulong> temp, ulong m)
        {
            for (int i = 0; i < 3; i++)
            {
                ulong sum = 0;
                for (int k = 0; k < 3; k++)
                {
                    sum = (sum + matrix[i * 3 + k] * vector[k] % m) % m;
                }
                temp[i] = sum;
            }
            for (int i = 0; i < 3; i++)
            {
                vector[i] = temp[i];
            }
        }
    }
}
