/*
 * Packs four floats into a 16-byte, 16-aligned value type with F#-style structural equality,
 * ordering, hashing and text form. Ordering is lexicographic: x decides unless equal, then y, then
 * z, then w. Hashing folds the fields in reverse order, w, z, y, x. Typed Equals treats matching
 * NaNs as equal, while the comparer-taking Equals uses plain == per field and so rejects any NaN.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea
{
    using align = AlignAttribute;

    /// <summary>
    /// Size and alignment are both 4 * sizeof(float), 16 bytes, with fields in declaration order,
    /// so the struct maps onto four consecutive floats.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 4 * sizeof(float))]
    [align(4 * sizeof(float))]
    public struct float4 : IEquatable<float4>, IStructuralEquatable, IComparable<float4>, IComparable, IStructuralComparable
    {
        public float x;
        public float y;
        public float z;
        public float w;

        [ReflectedDefinition]
        public float4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public int CompareTo(float4 obj)
        {
            float4 y = obj;
            IComparer comp = LanguagePrimitives.GenericComparer;
            float fst = this.x;
            float snd = y.x;
            // Direct tests settle every pair that is ordered or equal; only a NaN on either side
            // reaches the F# generic comparison.
            int cmp = fst < snd ? -1 : fst > snd ? 1 : fst == snd ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, fst, snd);
            // Any nonzero result ends the comparison, so later fields matter only when all earlier
            // ones compare equal. For example, (1, 9, 0, 0) sorts before (2, 0, 0, 0) because x
            // alone decides.
            if (cmp < 0) return cmp;
            else if (cmp > 0) return cmp;
            IComparer comp1 = LanguagePrimitives.GenericComparer;
            float fst1 = this.y;
            float snd1 = y.y;
            int cmp1 = fst1 < snd1 ? -1 : fst1 > snd1 ? 1 : fst1 == snd1 ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp1, fst1, snd1);
            if (cmp1 < 0) return cmp1;
            else if (cmp1 > 0) return cmp1;
            IComparer comp2 = LanguagePrimitives.GenericComparer;
            float fst2 = this.z;
            float snd2 = y.z;
            int cmp2 = fst2 < snd2 ? -1 : fst2 > snd2 ? 1 : fst2 == snd2 ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp2, fst2, snd2);
            if (cmp2 < 0) return cmp2;
            else if (cmp2 > 0) return cmp2;
            IComparer comp3 = LanguagePrimitives.GenericComparer;
            float fst3 = this.w;
            float snd3 = y.w;
            // w is the last tie-breaker, so its result is returned as is, including 0 when all
            // four fields match.
            return fst3 < snd3 ? -1 : fst3 > snd3 ? 1 : fst3 == snd3 ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp3, fst3, snd3);
        }

        public int CompareTo(object obj)
        {
            // Unboxing throws if obj is null or not a float4.
            return this.CompareTo((float4)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            float4 _unboxPatternInput = (float4)obj;
            float4 y = _unboxPatternInput;
            float fst = this.x;
            float snd = y.x;
            // Mirrors the typed CompareTo field by field, but every NaN fallback goes to the
            // caller's comparer instead of the F# generic one.
            int cmp = fst < snd ? -1 : fst > snd ? 1 : fst == snd ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, fst, snd);
            if (cmp < 0) return cmp;
            else if (cmp > 0) return cmp;
            float fst1 = this.y;
            float snd1 = y.y;
            int cmp1 = fst1 < snd1 ? -1 : fst1 > snd1 ? 1 : fst1 == snd1 ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, fst1, snd1);
            if (cmp1 < 0) return cmp1;
            else if (cmp1 > 0) return cmp1;
            float fst2 = this.z;
            float snd2 = y.z;
            int cmp2 = fst2 < snd2 ? -1 : fst2 > snd2 ? 1 : fst2 == snd2 ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, fst2, snd2);
            if (cmp2 < 0) return cmp2;
            else if (cmp2 > 0) return cmp2;
            float fst3 = this.w;
            float snd3 = y.w;
            return fst3 < snd3 ? -1 : fst3 > snd3 ? 1 : fst3 == snd3 ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, fst3, snd3);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int tmp = 0;
            // tmp starts at 0, so this first step yields just the constant plus the hash of w.
            // Each later step adds tmp shifted left 6 and tmp arithmetically shifted right 2, then
            // adds the next field hash and the constant.
            tmp = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, this.w) + ((tmp << 6) + (tmp >> 2)));
            tmp = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, this.z) + ((tmp << 6) + (tmp >> 2)));
            tmp = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, this.y) + ((tmp << 6) + (tmp >> 2)));
            // x is folded last, so swapping two field values can change the hash; int overflow
            // wraps in an unchecked context.
            tmp = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, this.x) + ((tmp << 6) + (tmp >> 2)));
            return tmp;
        }

        public override int GetHashCode()
        {
            // Routes through the structural overload with the F# generic equality comparer, so
            // both hash paths use one formula.
            return ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (obj is float4)
            {
                float4 _unboxPatternInput = (float4)obj;
                float4 y = _unboxPatternInput;
                // Nested == tests stop at the first differing field; because == is false for NaN,
                // any NaN field makes the structs unequal here.
                if (this.x == y.x)
                {
                    if (this.y == y.y)
                    {
                        if (this.z == y.z)
                        {
                            return this.w == y.w;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public override string ToString()
        {
            FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>> format4 = ExtraTopLevelOperators.PrintFormatToString
            <FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>>
            (new PrintfFormat<FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>>, Unit, string, string, Tuple
            <float, float, float, float>>("(%.g, %.g, %.g, %.g)"));
            // format4 is curried over four floats, and InvokeFast applies all four at once. The
            // result has the shape (x, y, z, w), with each value printed by %.g.
            return FSharpFunc
            <float, float>.InvokeFast
            <float, float, string>(format4, this.x, this.y, this.z, this.w);
        }

        public bool Equals(float4 obj)
        {
            float4 y = obj;
            float fst = this.x;
            float snd = y.x;
            // A NaN in this.x (fst != fst) matches only a NaN in obj.x; otherwise == decides. The
            // same rule repeats for y, z and w, and the method returns false at the first
            // mismatch.
            if (!(fst != fst ? snd != snd : fst == snd))
            {
                return false;
            }
            float fst1 = this.y;
            float snd1 = y.y;
            if (!(fst1 != fst1 ? snd1 != snd1 : fst1 == snd1))
            {
                return false;
            }
            float fst2 = this.z;
            float snd2 = y.z;
            if (!(fst2 != fst2 ? snd2 != snd2 : fst2 == snd2))
            {
                return false;
            }
            float fst3 = this.w;
            float snd3 = y.w;
            return fst3 != fst3 ? snd3 != snd3 : fst3 == snd3;
        }

        public override bool Equals(object obj)
        {
            if (obj is float4)
            {
                float4 _unboxPatternInput = (float4)obj;
                // Objects that are not a float4, including null, go to the false branch before the
                // cast, so no unboxing exception can occur here.
                return ((IEquatable<float4>)this).Equals(_unboxPatternInput);
            }
            else
            {
                return false;
            }
        }
    }
}
