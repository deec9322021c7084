/*
 * Packs three unsigned 16-bit fields into a value type that compares, equates and hashes them
 * field by field. Ordering is lexicographic over x, then y, then z, and the first unequal field
 * decides. Equality checks the fields in the same order and stops at the first mismatch. The hash
 * folds all three fields, so any two values that are equal share a hash. ToString feeds the fields
 * one at a time into a curried F# formatter.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// StructLayout fixes the size at 6 bytes, three 2-byte fields in sequence with no padding.
    /// </summary>
    [Align(2)]
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 6)]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public struct ushort3 : IEquatable<ushort3>, IStructuralEquatable, IComparable<ushort3>, IComparable,
        IStructuralComparable
    {
        public ushort x, y, z;
        [ReflectedDefinition]
        public ushort3(ushort x, ushort y, ushort z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Each field is widened to int and tested with &lt; and &gt;, so the result is only ever
        /// -1, 0 or 1; (1,9,0) against (2,0,0) returns -1 from x alone, while (1,2,3) against
        /// (1,2,5) only settles at z and also returns -1.
        /// </summary>
        public int CompareTo(ushort3 obj)
        {
            ref var obj2 = ref obj;
            int num;
            int x = this.x;
            int num2 = obj2.x;
            if (x < num2)
            {
                num = -1;
            }
            else
            {
                num = (x > num2) ? 1 : 0;
            }
            var num5 = num;
            if (num5 < 0)
            {
                return num5;
            }
            if (num5 > 0)
            {
                return num5;
            }
            // The local x is reused as a scratch value; y on the right names this instance's
            // field, so this loads this.y, not the other value's.
            x = y;
            num2 = obj2.y;
            int num3;
            if (x < num2)
            {
                num3 = -1;
            }
            else
            {
                num3 = (x > num2) ? 1 : 0;
            }
            var num4 = num3;
            if (num4 < 0)
            {
                return num4;
            }
            if (num4 > 0)
            {
                return num4;
            }
            // z is the last tie-breaker, so its comparison is returned directly, and 0 means all
            // three fields match.
            x = z;
            num2 = obj2.z;
            if (x < num2)
            {
                return -1;
            }
            return (x > num2) ? 1 : 0;
        }

        /// <summary>
        /// The unboxing cast throws when obj is null or boxes a different type.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((ushort3) obj);
        }

        /// <summary>
        /// comp is not used; the order is the same x, y, z lexicographic order as the typed
        /// overload.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var input = (ushort3) obj;
            ref var obj2 = ref input;
            int x = this.x;
            int num = obj2.x;
            int num2;
            if (x < num)
            {
                num2 = -1;
            }
            else
            {
                num2 = x > num ? 1 : 0;
            }
            var num3 = num2;
            if (num3 < 0)
            {
                return num3;
            }
            if (num3 > 0)
            {
                return num3;
            }
            x = y;
            num = obj2.y;
            int num4;
            if (x < num)
            {
                num4 = -1;
            }
            else
            {
                num4 = (x > num) ? 1 : 0;
            }
            var num5 = num4;
            if (num5 < 0)
            {
                return num5;
            }
            if (num5 > 0)
            {
                return num5;
            }
            x = z;
            num = obj2.z;
            if (x < num)
            {
                return -1;
            }
            return (x > num) ? 1 : 0;
        }

        /// <summary>
        /// Folds the fields in the order z, y, x into an accumulator that starts at 0: each step
        /// adds the field to num shifted left 6 plus num shifted right 2, offsets by -862048943 and
        /// keeps the low 32 bits when cast to int. For z = 0 the first step alone gives -862048943,
        /// and each later step mixes in the previous result, so the same fields in a different
        /// order need not hash alike.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = 0;
            int arg = z;
            num = -862048943 + (int) (arg + (((uint) (num << 6) + (num >> 2))));
            arg = y;
            num = -862048943 + (int) (arg + (((uint) (num << 6) + (num >> 2))));
            arg = x;
            num = -862048943 + (int) (arg + (((uint) (num << 6) + (num >> 2))));
            return num;
        }

        /// <summary>
        /// Passes the generic comparer to the overload above, which ignores it, so both entry
        /// points always return the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// A value of another type yields false instead of throwing; otherwise fields are checked
        /// in x, y, z order and the first mismatch returns false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ushort3>(obj))
            {
                return false;
            }
            var input = (ushort3) obj;
            var obj2 = input;
            if (this.x == obj2.x)
            {
                if (this.y != obj2.y)
                {
                    return false;
                }
                return this.z == obj2.z;
            }
            return false;
        }

        /// <summary>
        /// The formatter is curried: the wrapper takes x, y and z through three successive Invoke
        /// calls, and only the last one produces the string.
        /// </summary>
        public override string ToString()
        {
            var pf =
                PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ushort, FSharpFunc<ushort, FSharpFunc<ushort, string>>>>(
                    new SourceComparers.UShort3FormatIdentity(),
                    new PrintfFormat<FSharpFunc<ushort, FSharpFunc<ushort, FSharpFunc<ushort, string>>>, Unit, string, string, Tuple<ushort, ushort, ushort>>("(%A, %A℅°y, %Az)"));
            return new SourceComparers.UShortUShortUShortToStringWrapper1(pf).Invoke(this.x).Invoke(this.y).Invoke(this.z);
        }

        /// <summary>
        /// Takes the value directly, so nothing is boxed; the field test is the same as in the
        /// object overloads, so all three Equals agree.
        /// </summary>
        public bool Equals(ushort3 obj)
        {
            ref var obj2 = ref obj;
            if (this.x == obj2.x)
            {
                if (this.y != obj2.y)
                {
                    return false;
                }
                return this.z == obj2.z;
            }
            return false;
        }

        /// <summary>
        /// Same rule as the comparer overload: another type gives false, and otherwise all three
        /// fields must match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ushort3>(obj))
            {
                return false;
            }
            var input = (ushort3) obj;
            var obj2 = input;
            if (this.x == obj2.x)
            {
                if (this.y != obj2.y)
                {
                    return false;
                }
                return this.z == obj2.z;
            }
            return false;
        }
    }
}
