/*
 * Holds 32 unsigned 32-bit values and gives them value semantics by comparing, equating and
 * hashing every field by hand. The ordering and equality both walk the same fields in the same
 * order: __directions first, then DirectionVector1 through DirectionVector31. The hash folds those
 * same fields in reverse order, so any two values that Equals calls equal also hash alike. The
 * non-generic and structural overloads cast or test the argument and then forward to the typed
 * CompareTo or Equals. None of them uses the comparer they are given.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea.cuRAND
{
    /// <summary>
    /// Being a struct, every assignment or argument pass copies all 32 fields, 128 bytes of field
    /// data, so changing a copy never touches the original.
    /// </summary>
    [Serializable]
    public struct DirectionVectors32 : IEquatable<DirectionVectors32>, IStructuralEquatable, IComparable<DirectionVectors32>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// This is the first field examined by CompareTo and Equals, so it has the most weight in
        /// the ordering. It is the last one folded into the hash, so it has the least spread-out
        /// effect there.
        /// </summary>
        public uint __directions;
        /// <summary>
        /// The numbered fields that follow are compared in ascending order after __directions.
        /// Reordering or inserting a field changes the sort order of existing values, and all three
        /// of CompareTo, Equals and GetHashCode would need the same edit to stay consistent.
        /// </summary>
        public uint DirectionVector1;
        public uint DirectionVector2;
        public uint DirectionVector3;
        public uint DirectionVector4;
        public uint DirectionVector5;
        public uint DirectionVector6;
        public uint DirectionVector7;
        public uint DirectionVector8;
        public uint DirectionVector9;
        public uint DirectionVector10;
        public uint DirectionVector11;
        public uint DirectionVector12;
        public uint DirectionVector13;
        public uint DirectionVector14;
        public uint DirectionVector15;
        public uint DirectionVector16;
        public uint DirectionVector17;
        public uint DirectionVector18;
        public uint DirectionVector19;
        public uint DirectionVector20;
        public uint DirectionVector21;
        public uint DirectionVector22;
        public uint DirectionVector23;
        public uint DirectionVector24;
        public uint DirectionVector25;
        public uint DirectionVector26;
        public uint DirectionVector27;
        public uint DirectionVector28;
        public uint DirectionVector29;
        public uint DirectionVector30;
        /// <summary>
        /// This is the last field compared and the first one folded into the hash.
        /// </summary>
        public uint DirectionVector31;

        /// <summary>
        /// Returns -1, 0 or 1 for one pair of fields using unsigned comparison. For example, left =
        /// 3 and right = 7 gives -1, and left = 0x80000000 and right = 1 gives 1. If the values
        /// were cast to int first, the second case would reverse.
        /// </summary>
        private static int CompareElement(uint left, uint right)
        {
            // The less-than test comes first, so the remaining expression only has to separate
            // greater from equal.
            if (left < right)
            {
                return -1;
            }
            // Equal inputs fall through both tests and yield 0, which tells CompareTo to move on
            // to the next field.
            return left > right ? 1 : 0;
        }

        /// <summary>
        /// Orders two values lexicographically over their 32 fields and stops at the first field
        /// that differs. For example, if both __directions are 5 and DirectionVector1 is 2 here
        /// versus 9 in obj, the result is -1. Fields from DirectionVector2 onward are never read in
        /// that case.
        /// </summary>
        public int CompareTo(DirectionVectors32 obj) {
            // The result is only ever -1, 0 or 1, since every path returns a CompareElement value
            // directly.
            int res = CompareElement(__directions, obj.__directions);
            if (res != 0) return res;
            // Each check below repeats the same pattern: a nonzero result ends the comparison, and
            // zero falls through to the next field.
            res = CompareElement(DirectionVector1, obj.DirectionVector1);
            if (res != 0) return res;
            res = CompareElement(DirectionVector2, obj.DirectionVector2);
            if (res != 0) return res;
            res = CompareElement(DirectionVector3, obj.DirectionVector3);
            if (res != 0) return res;
            res = CompareElement(DirectionVector4, obj.DirectionVector4);
            if (res != 0) return res;
            res = CompareElement(DirectionVector5, obj.DirectionVector5);
            if (res != 0) return res;
            res = CompareElement(DirectionVector6, obj.DirectionVector6);
            if (res != 0) return res;
            res = CompareElement(DirectionVector7, obj.DirectionVector7);
            if (res != 0) return res;
            res = CompareElement(DirectionVector8, obj.DirectionVector8);
            if (res != 0) return res;
            res = CompareElement(DirectionVector9, obj.DirectionVector9);
            if (res != 0) return res;
            res = CompareElement(DirectionVector10, obj.DirectionVector10);
            if (res != 0) return res;
            res = CompareElement(DirectionVector11, obj.DirectionVector11);
            if (res != 0) return res;
            res = CompareElement(DirectionVector12, obj.DirectionVector12);
            if (res != 0) return res;
            res = CompareElement(DirectionVector13, obj.DirectionVector13);
            if (res != 0) return res;
            res = CompareElement(DirectionVector14, obj.DirectionVector14);
            if (res != 0) return res;
            res = CompareElement(DirectionVector15, obj.DirectionVector15);
            if (res != 0) return res;
            res = CompareElement(DirectionVector16, obj.DirectionVector16);
            if (res != 0) return res;
            res = CompareElement(DirectionVector17, obj.DirectionVector17);
            if (res != 0) return res;
            res = CompareElement(DirectionVector18, obj.DirectionVector18);
            if (res != 0) return res;
            res = CompareElement(DirectionVector19, obj.DirectionVector19);
            if (res != 0) return res;
            res = CompareElement(DirectionVector20, obj.DirectionVector20);
            if (res != 0) return res;
            res = CompareElement(DirectionVector21, obj.DirectionVector21);
            if (res != 0) return res;
            res = CompareElement(DirectionVector22, obj.DirectionVector22);
            if (res != 0) return res;
            res = CompareElement(DirectionVector23, obj.DirectionVector23);
            if (res != 0) return res;
            res = CompareElement(DirectionVector24, obj.DirectionVector24);
            if (res != 0) return res;
            res = CompareElement(DirectionVector25, obj.DirectionVector25);
            if (res != 0) return res;
            res = CompareElement(DirectionVector26, obj.DirectionVector26);
            if (res != 0) return res;
            res = CompareElement(DirectionVector27, obj.DirectionVector27);
            if (res != 0) return res;
            res = CompareElement(DirectionVector28, obj.DirectionVector28);
            if (res != 0) return res;
            res = CompareElement(DirectionVector29, obj.DirectionVector29);
            if (res != 0) return res;
            res = CompareElement(DirectionVector30, obj.DirectionVector30);
            if (res != 0) return res;
            // Reaching this line means the first 31 fields all matched, so this last comparison
            // alone decides the result. It returns 0 only when the two values are field-for-field
            // identical.
            return CompareElement(DirectionVector31, obj.DirectionVector31);
        }
        /// <summary>
        /// The unboxing cast throws InvalidCastException when obj is a different type, and
        /// NullReferenceException when obj is null. It does not return a sentinel value for those
        /// cases.
        /// </summary>
        public int CompareTo(object obj) {
            return CompareTo((DirectionVectors32)obj);
        }
        /// <summary>
        /// The IStructuralComparable overload ignores comp and uses the same unsigned
        /// field-by-field ordering as the typed CompareTo. Its cast fails the same way on null or a
        /// foreign type.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
            return CompareTo((DirectionVectors32)obj);
        }
        /// <summary>
        /// Builds the hash by folding each field into a running int, starting from
        /// DirectionVector31 and ending with __directions. comp is not used, so every caller gets
        /// the same hash for the same field values.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            // The seed of 0 means the first step depends only on DirectionVector31 and the added
            // constant.
            int num = 0;
            // Each step mixes the previous total with a left shift by 6 and an arithmetic right
            // shift by 2, adds the field reinterpreted as int, and adds a fixed constant. With
            // DirectionVector31 = 1 this first step gives -1640531527 + (1 + (0 + 0)) =
            // -1640531526. In the default unchecked context, both the cast of values of 2^31 or
            // more and the additions wrap instead of throwing.
            num = -1640531527 + (((int) DirectionVector31) + ((num << 6) + (num >> 2)));
            // Because the shifts are applied to the running total, the same value placed in two
            // different fields generally yields different hashes, so swapping fields usually
            // changes the result.
            num = -1640531527 + (((int) DirectionVector30) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector29) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector28) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector27) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector26) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector25) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector24) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector23) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector22) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector21) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector20) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector19) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector18) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector17) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector16) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector15) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector14) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector13) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector12) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector11) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector10) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector9) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector8) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector7) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector6) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector5) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector4) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector3) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector2) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((int) DirectionVector1) + ((num << 6) + (num >> 2)));
            // __directions is mixed in last, so a change to it alters the final value directly,
            // without the later spreading that earlier fields receive.
            num = -1640531527 + (((int) __directions) + ((num << 6) + (num >> 2)));
            // Equal values always produce equal hashes here, since the result depends only on the
            // 32 field values that Equals compares. Unequal values may still collide.
            return num;
        }
        /// <summary>
        /// Passes the F# generic equality comparer only to satisfy the structural overload's
        /// signature. That overload does not read it, so this returns the same number as
        /// GetHashCode(comp) for any comp.
        /// </summary>
        public override int GetHashCode() {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// The type test returns false for null and for any boxed value of another type, so this
        /// overload never throws. comp is ignored, and the comparison is the same as the typed
        /// Equals.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
            // The type test runs before the unboxing cast, so the cast below can never fail.
            if (!(obj is DirectionVectors32))
            {
                return false;
            }
            return Equals((DirectionVectors32)obj);
        }
        /// <summary>
        /// Returns true only when all 32 fields match exactly, and it stops at the first mismatch.
        /// Each nested level checks one further field, and a false at depth k means fields before k
        /// matched and field k did not.
        /// </summary>
        public bool Equals(DirectionVectors32 obj) {
            // Working on a local copy keeps every later read on the same snapshot of obj. Because
            // obj is a struct parameter, it is already a copy of the caller's value.
            DirectionVectors32 _obj = obj;
            // Mismatches in __directions are caught at the outermost level, which matches its
            // position as the first key in CompareTo.
            if (__directions == _obj.__directions)
            {
                if (DirectionVector1 == _obj.DirectionVector1)
                {
                    if (DirectionVector2 == _obj.DirectionVector2)
                    {
                        if (DirectionVector3 == _obj.DirectionVector3)
                        {
                            if (DirectionVector4 == _obj.DirectionVector4)
                            {
                                if (DirectionVector5 == _obj.DirectionVector5)
                                {
                                    if (DirectionVector6 == _obj.DirectionVector6)
                                    {
                                        if (DirectionVector7 == _obj.DirectionVector7)
                                        {
                                            if (DirectionVector8 == _obj.DirectionVector8)
                                            {
                                                if (DirectionVector9 == _obj.DirectionVector9)
                                                {
                                                    if (DirectionVector10 == _obj.DirectionVector10)
                                                    {
                                                        if (DirectionVector11 == _obj.DirectionVector11)
                                                        {
                                                            if (DirectionVector12 == _obj.DirectionVector12)
                                                            {
                                                                if (DirectionVector13 == _obj.DirectionVector13)
                                                                {
                                                                    if (DirectionVector14 == _obj.DirectionVector14)
                                                                    {
                                                                        if (DirectionVector15 == _obj.DirectionVector15)
                                                                        {
                                                                            if (DirectionVector16 == _obj.DirectionVector16)
                                                                            {
                                                                                if (DirectionVector17 == _obj.DirectionVector17)
                                                                                {
                                                                                    if (DirectionVector18 == _obj.DirectionVector18)
                                                                                    {
                                                                                        if (DirectionVector19 == _obj.DirectionVector19)
                                                                                        {
                                                                                            if (DirectionVector20 == _obj.DirectionVector20)
                                                                                            {
                                                                                                if (DirectionVector21 == _obj.DirectionVector21)
                                                                                                {
                                                                                                    if (DirectionVector22 == _obj.DirectionVector22)
                                                                                                    {
                                                                                                        if (DirectionVector23 == _obj.DirectionVector23)
                                                                                                        {
                                                                                                            if (DirectionVector24 == _obj.DirectionVector24)
                                                                                                            {
                                                                                                                if (DirectionVector25 == _obj.DirectionVector25)
                                                                                                                {
                                                                                                                    if (DirectionVector26 == _obj.DirectionVector26)
                                                                                                                    {
                                                                                                                        if (DirectionVector27 == _obj.DirectionVector27)
                                                                                                                        {
                                                                                                                            if (DirectionVector28 == _obj.DirectionVector28)
                                                                                                                            {
                                                                                                                                if (DirectionVector29 == _obj.DirectionVector29)
                                                                                                                                {
                                                                                                                                    if (DirectionVector30 == _obj.DirectionVector30)
                                                                                                                                    {
                                                                                                                                        // Only here, with the first 31 fields already equal,
                                                                                                                                        // does the final field decide the outcome. This
                                                                                                                                        // mirrors the last line of CompareTo.
                                                                                                                                        return (DirectionVector31 == _obj.DirectionVector31);
                                                                                                                                    }
                                                                                                                                    // Each return false from here outward reports a
                                                                                                                                    // mismatch in one field, moving outward from
                                                                                                                                    // DirectionVector30 to __directions.
                                                                                                                                    return false;
                                                                                                                                }
                                                                                                                                return false;
                                                                                                                            }
                                                                                                                            return false;
                                                                                                                        }
                                                                                                                        return false;
                                                                                                                    }
                                                                                                                    return false;
                                                                                                                }
                                                                                                                return false;
                                                                                                            }
                                                                                                            return false;
                                                                                                        }
                                                                                                        return false;
                                                                                                    }
                                                                                                    return false;
                                                                                                }
                                                                                                return false;
                                                                                            }
                                                                                            return false;
                                                                                        }
                                                                                        return false;
                                                                                    }
                                                                                    return false;
                                                                                }
                                                                                return false;
                                                                            }
                                                                            return false;
                                                                        }
                                                                        return false;
                                                                    }
                                                                    return false;
                                                                }
                                                                return false;
                                                            }
                                                            return false;
                                                        }
                                                        return false;
                                                    }
                                                    return false;
                                                }
                                                return false;
                                            }
                                            return false;
                                        }
                                        return false;
                                    }
                                    return false;
                                }
                                return false;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            // Reached when __directions itself differs, so none of the numbered fields are read.
            return false;
        }
        /// <summary>
        /// Backs object.Equals and the default equality used by hashed collections, which pair it
        /// with the overridden GetHashCode above.
        /// </summary>
        public override bool Equals(object obj) {
            // A null or differently typed argument gives false rather than an exception. This is
            // unlike CompareTo(object), which casts without checking.
            if (!(obj is DirectionVectors32))
            {
                return false;
            }
            return Equals((DirectionVectors32)obj);
        }
    }
}
