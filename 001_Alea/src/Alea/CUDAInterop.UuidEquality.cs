/*
 * Gives the 16-byte CUuuid_st value equality and a hash, and declares the 64-byte
 * CUipcEventHandle_st. Both the equality and hash paths put the struct's fields, in declaration
 * order, into an array through Fields. Wherever these methods return a constant outcome, such as a
 * mismatch, the wrong type or the hash's seeds and shift counts, they read it as an integer from
 * Licensing.EmbeddedData at fixed offsets. A boolean result is true when that integer is nonzero.
 */
namespace Alea
{
    using System;
    using System.Collections;
    using Microsoft.FSharp.Core;

    public static partial class CUDAInterop
    {
        public partial struct CUuuid_st
        {
            /// <summary>
            /// Builds a fresh 16-element array on each call, with __bytes at index 0 and ByteN at
            /// index N, so index order matches field order.
            /// </summary>
            private sbyte[] Fields()
            {
                return new[]
                {
                    __bytes, Byte1, Byte2, Byte3, Byte4, Byte5, Byte6, Byte7,
                    Byte8, Byte9, Byte10, Byte11, Byte12, Byte13, Byte14, Byte15
                };
            }

            /// <summary>
            /// mismatchKey selects the embedded table that gives the answer when a byte differs, so
            /// each public Equals overload passes its own base offset.
            /// </summary>
            private bool EqualsCore(CUuuid_st other, int mismatchKey)
            {
                sbyte[] mine = Fields();
                sbyte[] theirs = other.Fields();
                // Checks only indices 0 to 14 here, because the last byte is compared directly
                // after the loop.
                for (int i = 0; i < mine.Length - 1; i++)
                {
                    if (mine[i] != theirs[i])
                    {
                        // The first differing index picks an entry 4 bytes lower for each step: a
                        // mismatch at i = 2 with key 129075 reads offset 129067.
                        return Licensing.EmbeddedData.ReadInt32(mismatchKey - 4 * i) != 0;
                    }
                }
                // Reached only when the first 15 bytes all match, so this comparison alone decides
                // the result.
                return Byte15 == other.Byte15;
            }

            /// <summary>
            /// comp is never consulted, so every comparer yields the same hash.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                sbyte[] values = Fields();
                int hash = Licensing.EmbeddedData.ReadInt32(128755);
                int key = 128759;
                // Walks the fields from Byte15 back to __bytes, 16 steps in all, each using its
                // own block of four embedded integers.
                for (int i = values.Length - 1; i >= 0; i--)
                {
                    int seed = Licensing.EmbeddedData.ReadInt32(key);
                    sbyte value = values[i];
                    // Each step adds that block's seed to the byte mixed with itself under one
                    // shift, plus the running hash shifted left and right by two more embedded
                    // counts.
                    hash = seed + ((value << Licensing.EmbeddedData.ReadInt32(key + 4) ^ value) + ((hash << Licensing.EmbeddedData.ReadInt32(key + 8)) + (hash >> Licensing.EmbeddedData.ReadInt32(key + 12))));
                    // Blocks are 16 bytes apart, so the last step (index 0) reads from 128999 to
                    // 129011.
                    key += 16;
                }
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (!(obj is CUuuid_st))
                {
                    // A non-CUuuid_st argument, null included, gets its answer from embedded data
                    // rather than a literal false.
                    return Licensing.EmbeddedData.ReadInt32(129015) != 0;
                }
                // The comparer is ignored and the bytes are compared through EqualsCore.
                return EqualsCore((CUuuid_st)obj, 129075);
            }

            public bool Equals(CUuuid_st obj)
            {
                return EqualsCore(obj, 129159);
            }

            public override bool Equals(object obj)
            {
                if (!(obj is CUuuid_st))
                {
                    return Licensing.EmbeddedData.ReadInt32(129163) != 0;
                }
                // Unboxes and defers to the typed overload, so both object paths share the 129159
                // mismatch table.
                return Equals((CUuuid_st)obj);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Struct]
        public partial struct CUipcEventHandle_st : IEquatable<CUipcEventHandle_st>, IStructuralEquatable, IComparable<CUipcEventHandle_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The 64 sbyte fields are stored in declaration order: __reserved first, then Byte1 to
            /// Byte63.
            /// </summary>
            public sbyte __reserved;
            public sbyte Byte1;
            public sbyte Byte2;
            public sbyte Byte3;
            public sbyte Byte4;
            public sbyte Byte5;
            public sbyte Byte6;
            public sbyte Byte7;
            public sbyte Byte8;
            public sbyte Byte9;
            public sbyte Byte10;
            public sbyte Byte11;
            public sbyte Byte12;
            public sbyte Byte13;
            public sbyte Byte14;
            public sbyte Byte15;
            public sbyte Byte16;
            public sbyte Byte17;
            public sbyte Byte18;
            public sbyte Byte19;
            public sbyte Byte20;
            public sbyte Byte21;
            public sbyte Byte22;
            public sbyte Byte23;
            public sbyte Byte24;
            public sbyte Byte25;
            public sbyte Byte26;
            public sbyte Byte27;
            public sbyte Byte28;
            public sbyte Byte29;
            public sbyte Byte30;
            public sbyte Byte31;
            public sbyte Byte32;
            public sbyte Byte33;
            public sbyte Byte34;
            public sbyte Byte35;
            public sbyte Byte36;
            public sbyte Byte37;
            public sbyte Byte38;
            public sbyte Byte39;
            public sbyte Byte40;
            public sbyte Byte41;
            public sbyte Byte42;
            public sbyte Byte43;
            public sbyte Byte44;
            public sbyte Byte45;
            public sbyte Byte46;
            public sbyte Byte47;
            public sbyte Byte48;
            public sbyte Byte49;
            public sbyte Byte50;
            public sbyte Byte51;
            public sbyte Byte52;
            public sbyte Byte53;
            public sbyte Byte54;
            public sbyte Byte55;
            public sbyte Byte56;
            public sbyte Byte57;
            public sbyte Byte58;
            public sbyte Byte59;
            public sbyte Byte60;
            public sbyte Byte61;
            public sbyte Byte62;
            public sbyte Byte63;
        }
    }
}
