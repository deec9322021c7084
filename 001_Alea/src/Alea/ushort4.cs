/*
 * Packs four unsigned 16-bit fields into a value type with field-wise ordering, equality, hashing
 * and printing. Comparison is lexicographic over x, y, z, then w, and returns -1, 0 or 1 from the
 * first field that differs. Equality walks the fields in the same order and stops at the first
 * mismatch. The hash folds all four fields, so equal values hash alike. The object-based overloads
 * unbox their argument and then apply the same rules as the typed ones.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// StructLayout fixes the size at 8 bytes, four 2-byte fields in declaration order with no
    /// padding between them.
    /// </summary>
    [Align(8)]
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public struct ushort4 : IEquatable<ushort4>, IStructuralEquatable, IComparable<ushort4>, IComparable,
        IStructuralComparable
    {
        public ushort x, y, z, w;
        [ReflectedDefinition]
        public ushort4(ushort x, ushort y, ushort z, ushort w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// Each ushort is widened to int before testing, and later fields are read only while every
        /// earlier field ties; (5,0,0,0) against (4,9,9,9) returns 1 from x, while (1,1,1,2)
        /// against (1,1,1,3) reaches w and returns -1.
        /// </summary>
        public int CompareTo(ushort4 obj)
        {
            var obj2 = obj;
            ref var obj3 = ref obj2;
            int x = this.x;
            int num = obj3.x;
            int num2;
            if (x < num)
            {
                num2 = -1;
            }
            else
            {
                num2 = (x > num) ? 1 : 0;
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
            // The local x is reused here; y on the right is this instance's field, so this loads
            // this.y against obj3.y.
            x = y;
            num = obj3.y;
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
            // z is reached only when x and y both tie; a nonzero result here ends the comparison
            // before w is read.
            x = z;
            num = obj3.z;
            int num6;
            if (x < num)
            {
                num6 = -1;
            }
            else
            {
                num6 = (x > num) ? 1 : 0;
            }
            var num7 = num6;
            if (num7 < 0)
            {
                return num7;
            }
            if (num7 > 0)
            {
                return num7;
            }
            // w is the last tie-breaker, so its comparison is returned as is, and 0 means all four
            // fields match.
            x = w;
            num = obj3.w;
            if (x < num)
            {
                return -1;
            }
            return (x > num) ? 1 : 0;
        }

        /// <summary>
        /// The unboxing cast throws when obj is null or holds another type, so this is stricter
        /// than Equals(object).
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((ushort4) obj);
        }

        /// <summary>
        /// comp is ignored, and the body repeats the typed comparison field for field, so both
        /// overloads always agree.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var input = (ushort4) obj;
            var obj2 = input;
            ref var obj3 = ref obj2;
            int x = this.x;
            int num = obj3.x;
            int num2;
            if (x < num)
            {
                num2 = -1;
            }
            else
            {
                num2 = (x > num) ? 1 : 0;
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
            num = obj3.y;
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
            num = obj3.z;
            int num6;
            if (x < num)
            {
                num6 = -1;
            }
            else
            {
                num6 = (x > num) ? 1 : 0;
            }
            var num7 = num6;
            if (num7 < 0)
            {
                return num7;
            }
            if (num7 > 0)
            {
                return num7;
            }
            x = w;
            num = obj3.w;
            if (x < num)
            {
                return -1;
            }
            return (x > num) ? 1 : 0;
        }

        /// <summary>
        /// Folds w, z, y, x in that order into an accumulator that starts at 0. Each step adds the
        /// field to num shifted left 6 plus num shifted right 2 (an arithmetic shift, so the sign
        /// carries), adds -862048943 and keeps the low 32 bits through the int cast. For w = 0 the
        /// first step gives -862048943. Later steps mix in earlier results, so a change in any
        /// single field feeds through every later step.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = 0;
            int arg = w;
            num = -862048943 + (int) (arg + (((uint) (num << 6) + (num >> 2))));
            arg = z;
            num = -862048943 + (int) (arg + (((uint) (num << 6) + (num >> 2))));
            arg = y;
            num = -862048943 + (int) (arg + (((uint) (num << 6) + (num >> 2))));
            arg = x;
            num = -862048943 + (int) (arg + (((uint) (num << 6) + (num >> 2))));
            return num;
        }

        /// <summary>
        /// Uses the generic comparer only to reach the overload above, which ignores it, so both
        /// hash entry points return the same value.
        /// </summary>
        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Returns false for any value that is not a ushort4; otherwise it tests x, y, z and w in
        /// order and stops at the first pair that differs.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ushort4>(obj))
            {
                return false;
            }
            var input = (ushort4) obj;
            var obj2 = input;
            if (this.x == obj2.x)
            {
                if (this.y != obj2.y)
                {
                    return false;
                }
                if (this.z != obj2.z)
                {
                    return false;
                }
                return this.w == obj2.w;
            }
            return false;
        }

        /// <summary>
        /// The curried formatter is filled through the wrapper by four Invoke calls in x, y, z, w
        /// order, and only the fourth one returns the string.
        /// </summary>
        public override string ToString()
        {
            var pf =
                PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ushort, FSharpFunc<ushort, FSharpFunc<ushort, FSharpFunc<ushort, string>>>>>(
                    new SourceComparers.UShort4FormatIdentity(),
                    new PrintfFormat<FSharpFunc<ushort, FSharpFunc<ushort, FSharpFunc<ushort, FSharpFunc<ushort, string>>>>, Unit, string, string, Tuple<ushort, ushort, ushort, ushort>>("(%A, %A℅°y, %Az, %Aw)"));
            return new SourceComparers.UShortUShortUShortUShortToStringWrapper(pf).Invoke(this.x).Invoke(this.y).Invoke(this.z).Invoke(this.w);
        }

        /// <summary>
        /// Takes the value directly, so nothing is boxed; it applies the same four-field test as
        /// the object overloads, keeping all Equals results consistent with CompareTo returning 0.
        /// </summary>
        public bool Equals(ushort4 obj)
        {
            ref var obj2 = ref obj;
            if (this.x == obj2.x)
            {
                if (this.y != obj2.y)
                {
                    return false;
                }
                if (this.z != obj2.z)
                {
                    return false;
                }
                return this.w == obj2.w;
            }
            return false;
        }

        /// <summary>
        /// Matches the comparer overload: a value of another type gives false, and otherwise all
        /// four fields must be equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ushort4>(obj))
            {
                return false;
            }
            var input = (ushort4) obj;
            var obj2 = input;
            if (this.x == obj2.x)
            {
                if (this.y != obj2.y)
                {
                    return false;
                }
                if (this.z != obj2.z)
                {
                    return false;
                }
                return this.w == obj2.w;
            }
            return false;
        }
    }
}
