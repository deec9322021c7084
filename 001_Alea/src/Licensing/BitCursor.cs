/*
 * Performs raw RSA block arithmetic on BouncyCastle big integers. Bind stores the key, the
 * direction and the modulus bit length, and the byte-size methods read them. Slice turns bytes
 * into a non-negative integer, Normalize raises it to the key exponent modulo the modulus, and
 * ToPaddedBytes turns the result back into bytes. Bind must run before any other method.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using BitSlice = Org.BouncyCastle.Math.BigInteger;
using IBitSource = Org.BouncyCastle.Crypto.ICipherParameters;
using SourceNode = Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters;
using ConcatNode = Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters;

namespace Licensing
{
    internal class BitCursor
    {
        private SourceNode key;
        private bool forEncryption;
        private int bitSize;
        internal void Bind(bool forEncryption, IBitSource parameters) {
            this.key = (SourceNode)parameters;
            this.forEncryption = forEncryption;
            this.bitSize = this.key.Modulus.BitLength;
        }

        /// <summary>
        /// For a 1024-bit modulus this returns 127 when encrypting and 128 when decrypting;
        /// GetLastByteIndex swaps the two.
        /// </summary>
        internal int GetFirstByteIndex() {
            if (forEncryption) {
                return (this.bitSize - 1) / 8;
            }
            else {
                return (this.bitSize + 7) / 8;
            }
        }

        internal int GetLastByteIndex() {
            if (forEncryption) {
                return (this.bitSize + 7) / 8;
            }
            else {
                return (this.bitSize - 1) / 8;
            }
        }

        internal BitSlice Slice(byte[] input, int offset, int length) {
            byte[] block;
            // Copies only for a sub-range; otherwise the caller's array is used as is. Sign 1
            // keeps the value non-negative even if the top bit is set.
            if (offset != 0 || length != input.Length) {
                block = new byte[length];
                Array.Copy(input, offset, block, 0, length);
            }
            else {
                block = input;
            }

            BitSlice value = new BitSlice(1, block);
            return value;
        }

        internal byte[] ToPaddedBytes(BitSlice value) {
            byte[] output = value.ToByteArrayUnsigned();
            if (this.forEncryption) {
                int outSize = this.GetLastByteIndex();
                // ToByteArrayUnsigned drops leading zeros, so encrypted output is left-padded with
                // zeros to the modulus byte length; decrypted output keeps its minimal length.
                if (output.Length < outSize) {
                    byte[] padded = new byte[outSize];
                    output.CopyTo(padded, padded.Length - output.Length);
                    output = padded;
                }
            }
            return output;
        }

        internal BitSlice Normalize(BitSlice input) {
            // With CRT parameters, exponentiates modulo p and q separately and recombines as mQ +
            // q·((mP − mQ)·qInv mod p); Mod, unlike Remainder, keeps h non-negative when mP < mQ.
            if (this.key is ConcatNode) {
                ConcatNode crtKey = (ConcatNode)this.key;
                BitSlice p = crtKey.P;
                BitSlice q = crtKey.Q;
                BitSlice dP = crtKey.DP;
                BitSlice dQ = crtKey.DQ;
                BitSlice qInv = crtKey.QInv;
                BitSlice mP = input.Remainder(p).ModPow(dP, p);
                BitSlice mQ = input.Remainder(q).ModPow(dQ, q);
                BitSlice h = mP.Subtract(mQ);
                h = h.Multiply(qInv);
                h = h.Mod(p);
                BitSlice result = h.Multiply(q);
                result = result.Add(mQ);
                return result;
            }
            // Without CRT parameters, computes input^Exponent mod Modulus directly.
            return input.ModPow(this.key.Exponent, this.key.Modulus);
        }
    }
}
