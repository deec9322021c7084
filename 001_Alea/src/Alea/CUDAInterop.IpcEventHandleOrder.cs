/*
 * Gives the handle struct a total ordering by comparing its 64 fields as a sequence, starting with
 * __reserved and then Byte1 through Byte63 in ascending order. The first field where the two
 * values differ decides the result, so the ordering is lexicographic, like comparing two strings
 * character by character. The method keeps no state and calls nothing else; it only reads fields
 * of the current instance and of its argument. The struct is declared partial and lists several
 * equality and comparison interfaces, and the strongly typed CompareTo is the one member given
 * here.
 */
using System;
using System.Collections;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUipcEventHandle_st : IEquatable<CUipcEventHandle_st>, IComparable<CUipcEventHandle_st>, IStructuralEquatable, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Returns -1 when this handle sorts before obj, 1 when it sorts after, and 0 only when
            /// all 64 fields are pairwise equal; no other values are produced. Each pair is tested
            /// in both directions and the scan stops at the first difference, so swapping the
            /// operands flips the sign. Because obj is a struct parameter it cannot be null, so no
            /// null case arises. Example: if __reserved and Byte1 match, and Byte2 is 3 here but 7
            /// in obj, the method returns -1 without reading Byte3 onward.
            /// </summary>
            public int CompareTo(CUipcEventHandle_st obj) {
                // The local other holds the argument, and every following comparison reads the
                // other side from it, so each test always pairs the same field of the two handles.
                var other = obj;
                // __reserved is the most significant position: a difference here decides the
                // result even if every ByteN field differs the other way. Each test uses the
                // field's own numeric less-than and greater-than operators, so the ordering
                // follows the values of its declared type.
                if (__reserved < other.__reserved) return -1;
                else
                if (__reserved > other.__reserved) return 1;
                // This test is reached only when __reserved is equal on both sides, so Byte1
                // becomes the deciding field. Each later pair of tests runs only if every earlier
                // field matched, and that is what makes the ordering lexicographic.
                if (Byte1 < other.Byte1) return -1;
                else
                if (Byte1 > other.Byte1) return 1;
                if (Byte2 < other.Byte2) return -1;
                else
                if (Byte2 > other.Byte2) return 1;
                if (Byte3 < other.Byte3) return -1;
                else
                if (Byte3 > other.Byte3) return 1;
                if (Byte4 < other.Byte4) return -1;
                else
                if (Byte4 > other.Byte4) return 1;
                if (Byte5 < other.Byte5) return -1;
                else
                if (Byte5 > other.Byte5) return 1;
                if (Byte6 < other.Byte6) return -1;
                else
                if (Byte6 > other.Byte6) return 1;
                if (Byte7 < other.Byte7) return -1;
                else
                if (Byte7 > other.Byte7) return 1;
                if (Byte8 < other.Byte8) return -1;
                else
                if (Byte8 > other.Byte8) return 1;
                if (Byte9 < other.Byte9) return -1;
                else
                if (Byte9 > other.Byte9) return 1;
                if (Byte10 < other.Byte10) return -1;
                else
                if (Byte10 > other.Byte10) return 1;
                if (Byte11 < other.Byte11) return -1;
                else
                if (Byte11 > other.Byte11) return 1;
                if (Byte12 < other.Byte12) return -1;
                else
                if (Byte12 > other.Byte12) return 1;
                if (Byte13 < other.Byte13) return -1;
                else
                if (Byte13 > other.Byte13) return 1;
                if (Byte14 < other.Byte14) return -1;
                else
                if (Byte14 > other.Byte14) return 1;
                if (Byte15 < other.Byte15) return -1;
                else
                if (Byte15 > other.Byte15) return 1;
                if (Byte16 < other.Byte16) return -1;
                else
                if (Byte16 > other.Byte16) return 1;
                if (Byte17 < other.Byte17) return -1;
                else
                if (Byte17 > other.Byte17) return 1;
                if (Byte18 < other.Byte18) return -1;
                else
                if (Byte18 > other.Byte18) return 1;
                if (Byte19 < other.Byte19) return -1;
                else
                if (Byte19 > other.Byte19) return 1;
                if (Byte20 < other.Byte20) return -1;
                else
                if (Byte20 > other.Byte20) return 1;
                if (Byte21 < other.Byte21) return -1;
                else
                if (Byte21 > other.Byte21) return 1;
                if (Byte22 < other.Byte22) return -1;
                else
                if (Byte22 > other.Byte22) return 1;
                if (Byte23 < other.Byte23) return -1;
                else
                if (Byte23 > other.Byte23) return 1;
                if (Byte24 < other.Byte24) return -1;
                else
                if (Byte24 > other.Byte24) return 1;
                if (Byte25 < other.Byte25) return -1;
                else
                if (Byte25 > other.Byte25) return 1;
                if (Byte26 < other.Byte26) return -1;
                else
                if (Byte26 > other.Byte26) return 1;
                if (Byte27 < other.Byte27) return -1;
                else
                if (Byte27 > other.Byte27) return 1;
                if (Byte28 < other.Byte28) return -1;
                else
                if (Byte28 > other.Byte28) return 1;
                if (Byte29 < other.Byte29) return -1;
                else
                if (Byte29 > other.Byte29) return 1;
                if (Byte30 < other.Byte30) return -1;
                else
                if (Byte30 > other.Byte30) return 1;
                if (Byte31 < other.Byte31) return -1;
                else
                if (Byte31 > other.Byte31) return 1;
                // Byte32 is reached only when the 32 fields from __reserved through Byte31 all
                // match. Reordering these blocks would change the sort order of any collection of
                // handles that is sorted or keyed by this comparison.
                if (Byte32 < other.Byte32) return -1;
                else
                if (Byte32 > other.Byte32) return 1;
                if (Byte33 < other.Byte33) return -1;
                else
                if (Byte33 > other.Byte33) return 1;
                if (Byte34 < other.Byte34) return -1;
                else
                if (Byte34 > other.Byte34) return 1;
                if (Byte35 < other.Byte35) return -1;
                else
                if (Byte35 > other.Byte35) return 1;
                if (Byte36 < other.Byte36) return -1;
                else
                if (Byte36 > other.Byte36) return 1;
                if (Byte37 < other.Byte37) return -1;
                else
                if (Byte37 > other.Byte37) return 1;
                if (Byte38 < other.Byte38) return -1;
                else
                if (Byte38 > other.Byte38) return 1;
                if (Byte39 < other.Byte39) return -1;
                else
                if (Byte39 > other.Byte39) return 1;
                if (Byte40 < other.Byte40) return -1;
                else
                if (Byte40 > other.Byte40) return 1;
                if (Byte41 < other.Byte41) return -1;
                else
                if (Byte41 > other.Byte41) return 1;
                if (Byte42 < other.Byte42) return -1;
                else
                if (Byte42 > other.Byte42) return 1;
                if (Byte43 < other.Byte43) return -1;
                else
                if (Byte43 > other.Byte43) return 1;
                if (Byte44 < other.Byte44) return -1;
                else
                if (Byte44 > other.Byte44) return 1;
                if (Byte45 < other.Byte45) return -1;
                else
                if (Byte45 > other.Byte45) return 1;
                if (Byte46 < other.Byte46) return -1;
                else
                if (Byte46 > other.Byte46) return 1;
                if (Byte47 < other.Byte47) return -1;
                else
                if (Byte47 > other.Byte47) return 1;
                if (Byte48 < other.Byte48) return -1;
                else
                if (Byte48 > other.Byte48) return 1;
                if (Byte49 < other.Byte49) return -1;
                else
                if (Byte49 > other.Byte49) return 1;
                if (Byte50 < other.Byte50) return -1;
                else
                if (Byte50 > other.Byte50) return 1;
                if (Byte51 < other.Byte51) return -1;
                else
                if (Byte51 > other.Byte51) return 1;
                if (Byte52 < other.Byte52) return -1;
                else
                if (Byte52 > other.Byte52) return 1;
                if (Byte53 < other.Byte53) return -1;
                else
                if (Byte53 > other.Byte53) return 1;
                if (Byte54 < other.Byte54) return -1;
                else
                if (Byte54 > other.Byte54) return 1;
                if (Byte55 < other.Byte55) return -1;
                else
                if (Byte55 > other.Byte55) return 1;
                if (Byte56 < other.Byte56) return -1;
                else
                if (Byte56 > other.Byte56) return 1;
                if (Byte57 < other.Byte57) return -1;
                else
                if (Byte57 > other.Byte57) return 1;
                if (Byte58 < other.Byte58) return -1;
                else
                if (Byte58 > other.Byte58) return 1;
                if (Byte59 < other.Byte59) return -1;
                else
                if (Byte59 > other.Byte59) return 1;
                if (Byte60 < other.Byte60) return -1;
                else
                if (Byte60 > other.Byte60) return 1;
                if (Byte61 < other.Byte61) return -1;
                else
                if (Byte61 > other.Byte61) return 1;
                if (Byte62 < other.Byte62) return -1;
                else
                if (Byte62 > other.Byte62) return 1;
                // Byte63 is the last and least significant field, and it decides only when the
                // previous 63 fields are all equal. Example: two handles that differ only here,
                // holding 0 and 1, give -1 for the handle holding 0.
                if (Byte63 < other.Byte63) return -1;
                else
                if (Byte63 > other.Byte63) return 1;
                // Every field matched, so the handles are equal under this ordering. A field added
                // to the struct needs its own pair of tests before this line to take part in the
                // ordering.
                return 0;
            }
        }
    }
}
