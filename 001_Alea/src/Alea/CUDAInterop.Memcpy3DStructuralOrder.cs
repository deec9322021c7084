/*
 * Gives the CUDA 3D copy descriptor a field-by-field structural ordering and hash. CompareTo
 * checks the source fields, then the destination fields, then the WidthInBytes/Height/Depth
 * extents, and returns at the first field whose result IsDecided accepts. GetHashCode folds the
 * same 25 fields into one int, in reverse order. Every helper reads its constants by key from
 * Licensing.EmbeddedData on each call, so all results depend on that store.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_MEMCPY3D_st : IStructuralEquatable, IStructuralComparable
        {
            public int CompareTo(object obj, IComparer comp)
            {
                // Unboxing throws InvalidCastException when obj is another type, and
                // NullReferenceException when obj is null, before any field is read.
                CUDA_MEMCPY3D_st other = (CUDA_MEMCPY3D_st)obj;

                // Comparison is lexicographic: a later field only matters while every earlier
                // field's result falls inside the range that IsDecided treats as undecided.
                int result = CompareNative(__srcXInBytes, other.__srcXInBytes, 136971);
                if (IsDecided(result, 136975, 136979)) return result;
                result = CompareNative(__srcY, other.__srcY, 136983);
                if (IsDecided(result, 136987, 136991)) return result;
                result = CompareNative(__srcZ, other.__srcZ, 136995);
                if (IsDecided(result, 136999, 137003)) return result;
                result = CompareNative(__srcLOD, other.__srcLOD, 137007);
                if (IsDecided(result, 137011, 137015)) return result;
                result = CompareMemoryType(__srcMemoryType, other.__srcMemoryType, 137019);
                if (IsDecided(result, 137023, 137027)) return result;
                result = CompareNative(__srcHost, other.__srcHost, 137031);
                if (IsDecided(result, 137035, 137039)) return result;
                result = CompareNative(__srcDevice, other.__srcDevice, 137043);
                if (IsDecided(result, 137047, 137051)) return result;
                result = CompareNative(__srcArray, other.__srcArray, 137055);
                if (IsDecided(result, 137059, 137063)) return result;
                result = CompareNative(__reserved0, other.__reserved0, 137067);
                if (IsDecided(result, 137071, 137075)) return result;
                result = CompareNative(__srcPitch, other.__srcPitch, 137079);
                if (IsDecided(result, 137083, 137087)) return result;
                result = CompareNative(__srcHeight, other.__srcHeight, 137091);
                if (IsDecided(result, 137095, 137099)) return result;
                result = CompareNative(__dstXInBytes, other.__dstXInBytes, 137103);
                if (IsDecided(result, 137107, 137111)) return result;
                result = CompareNative(__dstY, other.__dstY, 137115);
                if (IsDecided(result, 137119, 137123)) return result;
                result = CompareNative(__dstZ, other.__dstZ, 137127);
                if (IsDecided(result, 137131, 137135)) return result;
                result = CompareNative(__dstLOD, other.__dstLOD, 137139);
                if (IsDecided(result, 137143, 137147)) return result;
                result = CompareMemoryType(__dstMemoryType, other.__dstMemoryType, 137151);
                if (IsDecided(result, 137155, 137159)) return result;
                result = CompareNative(__dstHost, other.__dstHost, 137163);
                if (IsDecided(result, 137167, 137171)) return result;
                result = CompareNative(__dstDevice, other.__dstDevice, 137175);
                if (IsDecided(result, 137179, 137183)) return result;
                result = CompareNative(__dstArray, other.__dstArray, 137187);
                if (IsDecided(result, 137191, 137195)) return result;
                result = CompareNative(__reserved1, other.__reserved1, 137199);
                if (IsDecided(result, 137203, 137207)) return result;
                result = CompareNative(__dstPitch, other.__dstPitch, 137211);
                if (IsDecided(result, 137215, 137219)) return result;
                result = CompareNative(__dstHeight, other.__dstHeight, 137223);
                if (IsDecided(result, 137227, 137231)) return result;
                result = CompareNative(__WidthInBytes, other.__WidthInBytes, 137235);
                if (IsDecided(result, 137239, 137243)) return result;
                result = CompareNative(__Height, other.__Height, 137247);
                if (IsDecided(result, 137251, 137255)) return result;
                // Depth is the last key, so its result is returned as is, without an IsDecided
                // check.
                return CompareNative(__Depth, other.__Depth, 137259);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // The start value comes from the store. Fields are then folded from Depth back to
                // srcXInBytes, the reverse of the comparison order. The two memory-type enums are
                // mixed in through a plain int cast instead of LowBits.
                int hash = Licensing.EmbeddedData.ReadInt32(137263);
                hash = MixHash(hash, LowBits(__Depth), 137267, 137271, 137275);
                hash = MixHash(hash, LowBits(__Height), 137279, 137283, 137287);
                hash = MixHash(hash, LowBits(__WidthInBytes), 137291, 137295, 137299);
                hash = MixHash(hash, LowBits(__dstHeight), 137303, 137307, 137311);
                hash = MixHash(hash, LowBits(__dstPitch), 137315, 137319, 137323);
                hash = MixHash(hash, LowBits(__reserved1), 137327, 137331, 137335);
                hash = MixHash(hash, LowBits(__dstArray), 137339, 137343, 137347);
                hash = MixHash(hash, LowBits(__dstDevice), 137351, 137355, 137359);
                hash = MixHash(hash, LowBits(__dstHost), 137363, 137367, 137371);
                hash = MixHash(hash, (int)__dstMemoryType, 137375, 137379, 137383);
                hash = MixHash(hash, LowBits(__dstLOD), 137387, 137391, 137395);
                hash = MixHash(hash, LowBits(__dstZ), 137399, 137403, 137407);
                hash = MixHash(hash, LowBits(__dstY), 137411, 137415, 137419);
                hash = MixHash(hash, LowBits(__dstXInBytes), 137423, 137427, 137431);
                hash = MixHash(hash, LowBits(__srcHeight), 137435, 137439, 137443);
                hash = MixHash(hash, LowBits(__srcPitch), 137447, 137451, 137455);
                hash = MixHash(hash, LowBits(__reserved0), 137459, 137463, 137467);
                hash = MixHash(hash, LowBits(__srcArray), 137471, 137475, 137479);
                hash = MixHash(hash, LowBits(__srcDevice), 137483, 137487, 137491);
                hash = MixHash(hash, LowBits(__srcHost), 137495, 137499, 137503);
                hash = MixHash(hash, (int)__srcMemoryType, 137507, 137511, 137515);
                hash = MixHash(hash, LowBits(__srcLOD), 137519, 137523, 137527);
                hash = MixHash(hash, LowBits(__srcZ), 137531, 137535, 137539);
                hash = MixHash(hash, LowBits(__srcY), 137543, 137547, 137551);
                hash = MixHash(hash, LowBits(__srcXInBytes), 137555, 137559, 137563);
                return hash;
            }

            public override int GetHashCode()
            {
                // Routes through the comparer overload with F#'s generic equality comparer, so
                // both GetHashCode overloads give the same value for a struct.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Both pointers are widened to 64 bits and compared as signed numbers, so an address
            /// with its top bit set sorts below small addresses. Less-than returns the stored value
            /// for lessKey, greater-than returns 1 and equal returns 0.
            /// </summary>
            private static int CompareNative(IntPtr left, IntPtr right, int lessKey)
            {
                long leftValue = left.ToInt64();
                long rightValue = right.ToInt64();
                if (leftValue < rightValue)
                {
                    return Licensing.EmbeddedData.ReadInt32(lessKey);
                }
                return leftValue > rightValue ? 1 : 0;
            }

            /// <summary>
            /// Memory types are ordered by their underlying enum values. The less-than result is
            /// read from the store, as in CompareNative.
            /// </summary>
            private static int CompareMemoryType(CUmemorytype_enum left, CUmemorytype_enum right, int lessKey)
            {
                if (left < right)
                {
                    return Licensing.EmbeddedData.ReadInt32(lessKey);
                }
                return left > right ? 1 : 0;
            }

            /// <summary>
            /// True when result lies below the value stored at lowKey or above the value stored at
            /// highKey. A result inside that inclusive range lets CompareTo move on to the next
            /// field.
            /// </summary>
            private static bool IsDecided(int result, int lowKey, int highKey)
            {
                return result < Licensing.EmbeddedData.ReadInt32(lowKey)
                    || result > Licensing.EmbeddedData.ReadInt32(highKey);
            }

            /// <summary>
            /// Keeps only the low 32 bits. For example, 0x100000005 gives 5, so pointers that
            /// differ only in their high half hash alike, while equal pointers still hash equally.
            /// </summary>
            private static int LowBits(IntPtr value)
            {
                return unchecked((int)value.ToInt64());
            }

            /// <summary>
            /// Each step shifts the running hash left and right by counts read from the store, then
            /// adds the field value and a stored seed.
            /// </summary>
            private static int MixHash(int hash, int value, int seedKey, int leftKey, int rightKey)
            {
                int seed = Licensing.EmbeddedData.ReadInt32(seedKey);
                // C# masks int shift counts to their low five bits, so any stored count acts
                // modulo 32. The right shift is arithmetic, so a negative hash fills with sign
                // bits.
                return seed + (value + ((hash << Licensing.EmbeddedData.ReadInt32(leftKey)) + (hash >> Licensing.EmbeddedData.ReadInt32(rightKey))));
            }
        }
    }
}
