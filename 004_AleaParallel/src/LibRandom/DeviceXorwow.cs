using System;
using Alea;

namespace Alea.Parallel.LibRandom
{
    public partial class DeviceXorwow
    {
        private const int MaxXorN = 5;
        private const int SkipaheadBlocksize = 4;
        private const int SkipaheadMask = ((1 << SkipaheadBlocksize) - 1);
        private const int PrecalcNumMatrices = 8;
        private const int PrecalcMatrixSize = (32 * MaxXorN * MaxXorN);
        private const int PrecalcBlockSize = 2;
        private const int PrecalcBlockMask = ((1 << PrecalcBlockSize) - 1);
        private const int XorwowSequenceSpacing = 67;
        private const uint WeylStep = 362437;

        public static void Initialize(ulong seed, ulong subsequence, ulong offset, ref StateXorwow state)
        {
            // Scratch for PrecalcBlockSize matrices of 800 words each plus 10 extra words, giving
            // 1610 words per thread.
            var matrix = __local__.Array<uint>(PrecalcBlockSize * PrecalcMatrixSize + 10);
            InitScratch(seed, subsequence, offset, ref state, matrix.AddressOfArray());
        }

        public static void SkipAhead(ulong n, ref StateXorwow state)
        {
            var matrix = __local__.Array<uint>(PrecalcBlockSize * PrecalcMatrixSize + 10);
            SkipAheadScratch(n, ref state, matrix.AddressOfArray());
        }

        public void SkipAheadSequence(ulong n, ref StateXorwow state)
        {
            var matrix = __local__.Array<uint>(PrecalcBlockSize * PrecalcMatrixSize + 10);
            SkipAheadSequenceScratch(n, ref state, matrix.AddressOfArray());
        }

        /// <summary>
        /// Sets the state from the seed, then moves it subsequence * 2^67 and offset steps ahead.
        /// The scratch holds PrecalcBlockSize matrices and two five-word vectors.
        /// </summary>
        public unsafe static void InitScratch(ulong seed, ulong subsequence, ulong offset, ref StateXorwow state, deviceptr<uint> scratch)
        {
            // The seed's halves are mixed into the starting words of Marsaglia's xorshift paper;
            // V2 and V0 cannot both be zero, so no seed leaves the five words all zero.
            var s0 = (uint)seed;
            var s1 = (uint)(seed >> 32);
            state.V[0] = 123456789u ^ s0;
            state.V[1] = 362436069u ^ s1;
            state.V[2] = 521288629u + s0;
            state.V[3] = 88675123u ^ s1;
            state.V[4] = 5783321u + s1;
            state.D = 6615241u + s0 + s1;
            state.BoxmullerFlag = 0;
            state.BoxmullerFlagDouble = 0;
            state.BoxmullerExtra = 0f;
            state.BoxmullerExtraDouble = 0.0;
            SkipAheadSequenceScratch(subsequence, ref state, scratch);
            SkipAheadScratch(offset, ref state, scratch);
        }

        public static void SkipAheadScratch(ulong n, ref StateXorwow state, deviceptr<uint> scratch)
        {
            // D grows by the same step on every draw, so it is moved ahead directly.
            state.D += (uint)n * WeylStep;
            GenerateSkipAheadMatrix(scratch);
            SkipAheadByMatrix(n, ref state, scratch);
        }

        public static void SkipAheadSequenceScratch(ulong n, ref StateXorwow state, deviceptr<uint> scratch)
        {
            // One subsequence is 2^67 draws: the one-step matrix is squared 67 times. D moves by a
            // multiple of 2^32 there, so it stays as it is.
            GenerateSkipAheadMatrix(scratch);
            for (int i = 0; i < XorwowSequenceSpacing; i++)
            {
                CopyMatrix(scratch + PrecalcMatrixSize, scratch, 5);
                MatrixMultiply(scratch, scratch + PrecalcMatrixSize, 5);
            }
            SkipAheadByMatrix(n, ref state, scratch);
        }

        /// <summary>
        /// xorwow: a five-word xorshift whose output is offset by a Weyl sequence in D.
        /// </summary>
        public unsafe static uint Random(ref StateXorwow state)
        {
            uint t = state.V[0] ^ (state.V[0] >> 2);
            state.V[0] = state.V[1];
            state.V[1] = state.V[2];
            state.V[2] = state.V[3];
            state.V[3] = state.V[4];
            state.V[4] = (state.V[4] ^ (state.V[4] << 4)) ^ (t ^ (t << 1));
            state.D += WeylStep;
            return state.V[4] + state.D;
        }

        /// <summary>
        /// Applies the matrix in the first scratch block n times to V. n is taken
        /// SkipaheadBlocksize bits at a time; between blocks the matrix is raised to the 16th
        /// power, so it always stands for one unit of the next block.
        /// </summary>
        private unsafe static void SkipAheadByMatrix(ulong n, ref StateXorwow state, deviceptr<uint> scratch)
        {
            var power = scratch + PrecalcMatrixSize;
            var vector = scratch + PrecalcBlockSize * PrecalcMatrixSize;
            var result = vector + 5;
            for (int j = 0; j < 5; j++)
            {
                vector[j] = state.V[j];
            }
            while (n != 0)
            {
                var p = n & SkipaheadMask;
                if (p != 0)
                {
                    MatrixPower(power, scratch, p, 5);
                    MatrixVectorMultiply(vector, power, result, 5);
                    CopyVector(vector, result, 5);
                }
                n >>= SkipaheadBlocksize;
                if (n != 0)
                {
                    MatrixPower(power, scratch, 1ul << SkipaheadBlocksize, 5);
                    CopyMatrix(scratch, power, 5);
                }
            }
            for (int j = 0; j < 5; j++)
            {
                state.V[j] = vector[j];
            }
        }

        // Use generate to generate the jump matrix
        private unsafe static void GenerateSkipAheadMatrix(deviceptr<uint> matrix)
        {
            var state = new StateXorwow();
            // Loop through all the bits
            for(int i = 0; i < 5 *32; i++) 
            {
                // D is cleared so each row depends only on the V words.
                state.D = 0;
                for(int j = 0; j < 5; j++) 
                {
                    state.V[j] = 0;
                }
                // Set one bit
                state.V[i/32] = (uint)(1 << (i & 31));
                // Run the state forward by 1
                Random(ref state);
                // Write the result to the jump matrix
                for(int j = 0; j < 5; j++) 
                {
                    matrix[i * 5 + j] = state.V[j];
                }
            }
        }

        // These routines used to perform the matrix operations necessary for skipahead.
        private static void MatrixVectorMultiply(deviceptr<uint> vector, deviceptr<uint> matrix, deviceptr<uint> result, int n)
        {
            // Set the result to zero
            for (int i = 0; i < n; i ++)
                result[i] = 0;
            // This loop computes the matrix-vector product result = matrix * vector
            for(int i = 0; i < n; i++) 
            {
                for(int iBit = 0; iBit < 32; iBit++) 
                {
                    if((vector[i] & (1 << iBit)) != 0) 
                    {
                        for(int j = 0; j < n; j ++) 
                        {
                            // Row (i*32 + iBit) of the matrix is the image of input bit iBit of
                            // word i, so XORing in that row for every set bit gives the product
                            // over GF(2).
                            result[j] ^= matrix[n * (i * 32 + iBit) + j];
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Row i has a single bit set, bit i % 32 of word i / 32, which places the ones on the
        /// diagonal.
        /// </summary>
        private static void IdentityMatrix(deviceptr<uint> matrix, int n) 
        {
            for(int i = 0; i < n * 32; i++) 
            {
                for(int j = 0; j < n; j++) 
                {
                    int col = i % 32;
                    if(i / 32 == (j)) 
                    {
                        matrix[i * n + j] = (uint)(1 << col);
                    } 
                    else 
                    {
                        matrix[i * n + j] = 0;
                    }
                }
            }
        }
        
        /// <summary>
        /// Replaces matrixA with matrixA * matrixB in place, one row at a time; each row is
        /// computed into result before being written back, so reading the old row stays valid.
        /// </summary>
        private static void MatrixMultiply(deviceptr<uint> matrixA, deviceptr<uint> matrixB, int n) 
        {
            // Sized for 5 words, so n must not exceed 5.
            var result = __local__.Array<uint>(MaxXorN);
            // This is to make sure intermediate results fit
            for (int i = 0; i < n * 32; i++) 
            {
                MatrixVectorMultiply(matrixA + i*n, matrixB, result.AddressOfArray(), n);
                for (int j = 0; j < n; j ++) 
                {
                    matrixA[i * n + j] = result[j];
                }
            }
        }
        
        private static void CopyVector(deviceptr<uint> vector, deviceptr<uint> vectorA, int n) 
        {
            for(int i = 0; i < n; i++) 
            {
                vector[i] = vectorA[i];
            }
        }
        
        private static void CopyMatrix(deviceptr<uint> matrix, deviceptr<uint> matrixA, int n) 
        {
            // An n-word matrix has n * 32 rows of n words, so n*n*32 words in all.
            for(int i = 0; i < n*n*32; i++)
            {
                matrix[i] = matrixA[i];
            }
        }
        
        private static void MatrixPower(deviceptr<uint> matrix, deviceptr<uint> matrixA, ulong p, int n) 
        {
            // Each scratch matrix holds 32 * 5 * 5 words, enough for n up to 5.
            var matrixCopy = __local__.Array<uint>(PrecalcMatrixSize);
            var matrixTemp = __local__.Array<uint>(PrecalcMatrixSize);
            IdentityMatrix(matrix, n);
            CopyMatrix(matrixCopy.AddressOfArray(), matrixA, n);
            // Square-and-multiply: after the loop matrix holds matrixA^p; for p = 6 (binary 110)
            // it multiplies in A^2 and A^4. With p = 0 the result is the identity.
            while (p != 0)
            {
                if ((p & 1) != 0) 
                {
                    MatrixMultiply(matrix, matrixCopy.AddressOfArray(), n);
                }
                // Squaring needs a separate copy because MatrixMultiply reads matrixB while
                // overwriting matrixA.
                CopyMatrix(matrixTemp.AddressOfArray(), matrixCopy.AddressOfArray(), n);
                MatrixMultiply(matrixCopy.AddressOfArray(), matrixTemp.AddressOfArray(), n);
                p >>= 1;
            }
        }
    }
}
