/*
 * Orders two CUipcEventHandle_st values lexicographically, treating __reserved as the most
 * significant field and then Byte1 through Byte63 in ascending order. It supplies the
 * structural-comparison overload of CompareTo, matching the IStructuralComparable listed among the
 * struct's interfaces. Each field pair goes through FSharp.Core's Operators.Compare, and the first
 * pair that differs decides the sign of the result, so later fields are not read once a difference
 * is found. Nothing is mutated; the method reads only the two struct values.
 */
namespace Alea
{
    using System;
    using Microsoft.FSharp.Core;

    public static partial class CUDAInterop
    {
        public partial struct CUipcEventHandle_st : IEquatable<CUipcEventHandle_st>, System.Collections.IStructuralEquatable, IComparable<CUipcEventHandle_st>, IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Returns a negative number when this handle sorts before obj and a positive number
            /// when it sorts after. It returns zero only when __reserved and each of Byte1 to
            /// Byte63 compare equal, after 64 field comparisons in all.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                // The unboxing cast needs obj to be a boxed CUipcEventHandle_st. A null obj throws
                // NullReferenceException and a boxed value of another type throws
                // InvalidCastException, both before any field is compared. t is an unboxed copy,
                // so the comparison cannot change the value obj refers to.
                var t = (CUipcEventHandle_st) obj;
                // __reserved is compared before every numbered field, so a difference here decides
                // the result even when all later fields would order the two handles the other way.
                var cmp = Operators.Compare(__reserved, t.__reserved);
                // This test and the next together return on any nonzero cmp and fall through only
                // on zero, which is what makes the walk lexicographic; reordering the steps would
                // change how handles sort.
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                // Byte1 is reached only when __reserved compared equal. Example: with __reserved
                // and Byte1 equal but this.Byte2 less than t.Byte2, the Byte2 step returns a
                // negative value and Byte3 onward are never examined.
                cmp = Operators.Compare(this.Byte1, t.Byte1);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                // Each following step repeats the same three-line pattern for the next numbered
                // field. A field added to the struct is ignored by this order unless a matching
                // step is inserted at the position of its intended significance.
                cmp = Operators.Compare(this.Byte2, t.Byte2);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte3, t.Byte3);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte4, t.Byte4);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte5, t.Byte5);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte6, t.Byte6);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte7, t.Byte7);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte8, t.Byte8);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte9, t.Byte9);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte10, t.Byte10);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte11, t.Byte11);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte12, t.Byte12);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte13, t.Byte13);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte14, t.Byte14);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte15, t.Byte15);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                // Example: two handles that differ at Byte16 and again at Byte40 are ordered by
                // Byte16 alone, because this step returns before the walk reaches Byte40.
                cmp = Operators.Compare(this.Byte16, t.Byte16);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte17, t.Byte17);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte18, t.Byte18);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte19, t.Byte19);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte20, t.Byte20);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte21, t.Byte21);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte22, t.Byte22);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte23, t.Byte23);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte24, t.Byte24);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte25, t.Byte25);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte26, t.Byte26);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte27, t.Byte27);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte28, t.Byte28);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte29, t.Byte29);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte30, t.Byte30);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte31, t.Byte31);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                // Fields past Byte32 only matter for handles whose first 33 compared fields are
                // all equal, so in a sorted list they break ties within runs that share that whole
                // prefix.
                cmp = Operators.Compare(this.Byte32, t.Byte32);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte33, t.Byte33);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte34, t.Byte34);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte35, t.Byte35);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte36, t.Byte36);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte37, t.Byte37);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte38, t.Byte38);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte39, t.Byte39);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte40, t.Byte40);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte41, t.Byte41);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte42, t.Byte42);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte43, t.Byte43);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte44, t.Byte44);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte45, t.Byte45);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte46, t.Byte46);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte47, t.Byte47);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                // The tail fields act like the low-order digits of a long number: they decide the
                // order only after every more significant field has tied.
                cmp = Operators.Compare(this.Byte48, t.Byte48);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte49, t.Byte49);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte50, t.Byte50);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte51, t.Byte51);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte52, t.Byte52);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte53, t.Byte53);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte54, t.Byte54);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte55, t.Byte55);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte56, t.Byte56);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte57, t.Byte57);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte58, t.Byte58);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte59, t.Byte59);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte60, t.Byte60);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte61, t.Byte61);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                cmp = Operators.Compare(this.Byte62, t.Byte62);
                if (cmp < 0) return cmp;
                if (cmp > 0) return cmp;
                // Byte63 is the last and least significant field, so there is no later field to
                // fall through to and its result is handed back without the sign tests.
                cmp = Operators.Compare(this.Byte63, t.Byte63);
                // The value is returned exactly as Operators.Compare produced it; this method does
                // not normalise it to -1, 0 or 1, so callers should rely only on its sign. A zero
                // here means the two handles tied on every compared field.
                return cmp;
            }
        }
    }
}
