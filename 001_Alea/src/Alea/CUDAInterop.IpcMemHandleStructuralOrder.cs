
/*
 * Orders CUDA IPC memory handles structurally by comparing their 64 signed bytes in sequence,
 * first byte first. CompareTo copies both handles into arrays through ToSByteArray and walks them
 * with CompareByte. CompareByte returns 1 for greater, 0 for equal, and a value read from
 * Licensing.EmbeddedData for less. Each position uses its own group of three embedded integers,
 * spaced 12 apart: the less-than result and two bounds that decide whether the walk stops there.
 */
namespace Alea
{
    /// <summary>
    /// This module contains some of the CUDA structures copied from cuda.h.
    /// </summary>
    public static partial class CUDAInterop
    {
        public partial struct CUipcMemHandle_st : System.Collections.IStructuralComparable
        {
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                // Unboxing means a null or non-handle argument throws rather than being compared.
                CUipcMemHandle_st other = (CUipcMemHandle_st)obj;
                sbyte[] mine = ToSByteArray();
                sbyte[] theirs = other.ToSByteArray();
                int last = mine.Length - 1;
                int key = 133011;
                // Key starts at 133011 and grows by 12 per byte, so position 2 reads at 133035,
                // 133039 and 133043.
                for (int index = 0; index < last; index++, key += 12)
                {
                    int result = CompareByte(mine[index], theirs[index], key);
                    // A result below the bound at key+4 or above the one at key+8 ends the walk,
                    // while results between them go on to the next byte.
                    if (result < global::Licensing.EmbeddedData.ReadInt32(key + 4))
                    {
                        return result;
                    }
                    if (result > global::Licensing.EmbeddedData.ReadInt32(key + 8))
                    {
                        return result;
                    }
                }
                // The final byte uses the key left after 63 steps, 133767, and its result is
                // returned whatever it is.
                return CompareByte(mine[last], theirs[last], key);
            }

            private static int CompareByte(sbyte left, sbyte right, int lessKey)
            {
                // Comparison is signed, so a byte of -1 sorts before 0.
                if (left < right)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(lessKey);
                }
                return left > right ? 1 : 0;
            }

            private sbyte[] ToSByteArray()
            {
                // The order here fixes comparison precedence: __reserved decides first and
                // HandleByte63 last.
                return new sbyte[]
                {
                    __reserved,
                    HandleByte01, HandleByte02, HandleByte03, HandleByte04, HandleByte05, HandleByte06, HandleByte07,
                    HandleByte08, HandleByte09, HandleByte10, HandleByte11, HandleByte12, HandleByte13, HandleByte14,
                    HandleByte15, HandleByte16, HandleByte17, HandleByte18, HandleByte19, HandleByte20, HandleByte21,
                    HandleByte22, HandleByte23, HandleByte24, HandleByte25, HandleByte26, HandleByte27, HandleByte28,
                    HandleByte29, HandleByte30, HandleByte31, HandleByte32, HandleByte33, HandleByte34, HandleByte35,
                    HandleByte36, HandleByte37, HandleByte38, HandleByte39, HandleByte40, HandleByte41, HandleByte42,
                    HandleByte43, HandleByte44, HandleByte45, HandleByte46, HandleByte47, HandleByte48, HandleByte49,
                    HandleByte50, HandleByte51, HandleByte52, HandleByte53, HandleByte54, HandleByte55, HandleByte56,
                    HandleByte57, HandleByte58, HandleByte59, HandleByte60, HandleByte61, HandleByte62, HandleByte63
                };
            }
        }
    }
}
