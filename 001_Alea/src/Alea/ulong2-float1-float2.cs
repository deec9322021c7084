/*
 * Defines three small value types for single or paired numbers: ulong2 with two 64-bit unsigned
 * fields, float1 with one single-precision field, and float2 with two. Each type carries
 * structural equality, ordering and hashing. The two-field types order lexicographically on x then
 * y, and hash y first and then x. The parameterless overrides hand off to the comparer-taking or
 * typed versions. float2 also converts to and from System.Numerics.Complex, one value or a whole
 * array at a time, and merges two (mean, weight) pairs; no state is shared and no call order is
 * needed.
 */
using System;
using System.Numerics;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using Licensing;

namespace Alea
{
    /// <summary>
    /// The sequential 16-byte layout puts x at offset 0 and y at offset 8, so an array of these is
    /// a packed run of x,y pairs.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [Align(16)]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Struct]
    public struct ulong2 : IEquatable<ulong2>, IStructuralEquatable, IComparable<ulong2>, IComparable, IStructuralComparable
    {
        public ulong x;

        public ulong y;

        /// <summary>
        /// ReflectedDefinition keeps this constructor's definition available as an F# quotation at
        /// runtime.
        /// </summary>
        [ReflectedDefinition]
        public ulong2(ulong x, ulong y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Orders lexicographically: x decides unless the two x values are equal, and only then
        /// does y decide. For example, (1,5) against (2,0) returns -1 from the x step alone, while
        /// (3,1) against (3,4) reaches the y step and returns -1. The only results are -1, 0 and 1.
        /// </summary>
        public int CompareTo(ulong2 obj)
        {
            ref ulong2 local = ref obj;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            ulong num = this.x;
            ulong num2 = local.x;
            int num3;
            if (num < num2)
            {
                num3 = -1;
            }
            else
            {
                num3 = ((num > num2) ? 1 : 0);
            }
            int num4 = num3;
            if (num4 < 0)
            {
                return num4;
            }
            if (num4 > 0)
            {
                return num4;
            }
            genericComparer = LanguagePrimitives.GenericComparer;
            num = this.y;
            num2 = local.y;
            if (num < num2)
            {
                return -1;
            }
            return ((num > num2) ? 1 : 0);
        }

        /// <summary>
        /// Unboxes obj, so a boxed value of another type throws InvalidCastException and null
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((ulong2)obj);
        }

        /// <summary>
        /// Unsigned fields have a total order, so the result comes from plain &lt; and &gt; exactly
        /// as in the typed overload, including the same unboxing exceptions.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            ulong2 value = (ulong2)obj;
            ref ulong2 ulong2 = ref value;
            ulong num = this.x;
            ulong num2 = ulong2.x;
            int num3;
            if (num < num2)
            {
                num3 = -1;
            }
            else
            {
                num3 = ((num > num2) ? 1 : 0);
            }
            int num4 = num3;
            if (num4 < 0)
            {
                return num4;
            }
            if (num4 > 0)
            {
                return num4;
            }
            num = this.y;
            num2 = ulong2.y;
            if (num < num2)
            {
                return -1;
            }
            return ((num > num2) ? 1 : 0);
        }

        /// <summary>
        /// Folds each 64-bit field to 32 bits by XOR of its low and high halves, then mixes them: y
        /// first, then x plus the y hash shifted left 6 and right 2. For x=1, y=2, the y step gives
        /// 2 and the x step gives 1 + 128 + 0 = 129.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = 0;
            int num2 = 0;
            ulong num3 = this.y;
            num = num2 + (((int)num3 ^ (int)(num3 >> 32)) + ((num << 6) + (num >> 2)));
            int num4 = 0;
            num3 = this.x;
            num = num4 + (((int)num3 ^ (int)(num3 >> 32)) + ((num << 6) + (num >> 2)));
            return num;
        }

        /// <summary>
        /// Equal values give equal hashes, because both the hash and Equals read only x and y.
        /// </summary>
        public override int GetHashCode()
        {
            return ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Returns false for null or any non-ulong2 object instead of throwing; otherwise both
        /// fields must match.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ulong2>(obj))
            {
                return false;
            }
            ulong2 value = (ulong2)obj;
            ref ulong2 ulong2 = ref value;
            if (this.x == ulong2.x)
            {
                return this.y == ulong2.y;
            }
            return false;
        }

        /// <summary>
        /// Prints both fields in decimal inside parentheses, so x=3, y=4 becomes "(3,4)".
        /// </summary>
        public override string ToString()
        {
            FSharpFunc<ulong, FSharpFunc<ulong, string>> formatter = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ulong, FSharpFunc<ulong, string>>>(new SourceComparers.ULong2FormatIdentity(), new PrintfFormat<FSharpFunc<ulong, FSharpFunc<ulong, string>>, Unit, string, string, Tuple<ulong, ulong>>("(%d,%d)"));
            return FSharpFunc<ulong, ulong>.InvokeFast<string>(new SourceComparers.ULongULongToStringWrapper1(formatter), this.x, this.y);
        }

        public bool Equals(ulong2 obj)
        {
            ref ulong2 other = ref obj;
            if (this.x == other.x)
            {
                return this.y == other.y;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ulong2>(obj))
            {
                return false;
            }
            return this.Equals((ulong2)obj);
        }
    }

    /// <summary>
    /// A single float held in a 4-byte sequential layout.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Align(4)]
    [Struct]
    public struct float1 : IEquatable<float1>, IStructuralEquatable, IComparable<float1>, IComparable, IStructuralComparable
    {
        public float x;

        [ReflectedDefinition]
        public float1(float x)
        {
            this.x = x;
        }

        /// <summary>
        /// When none of &lt;, &gt; or == holds, at least one side is NaN, and F#'s generic comparer
        /// makes the decision. Otherwise 2.5 against 3.0 returns -1, and 0.0 against -0.0 returns
        /// 0, because IEEE equality treats the two zeros as equal.
        /// </summary>
        public int CompareTo(float1 obj)
        {
            ref float1 local = ref obj;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            float num = this.x;
            float num2 = local.x;
            if (num < num2)
            {
                return -1;
            }
            if (num > num2)
            {
                return 1;
            }
            if (num == num2)
            {
                return 0;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(genericComparer, num, num2);
        }

        public int CompareTo(object obj)
        {
            return this.CompareTo((float1)obj);
        }

        /// <summary>
        /// Matches the typed overload, except that the NaN case goes to the caller's comparer, so
        /// results involving NaN depend on comp.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            float1 value = (float1)obj;
            ref float1 float2 = ref value;
            float num = this.x;
            float num2 = float2.x;
            if (num < num2)
            {
                return -1;
            }
            if (num > num2)
            {
                return 1;
            }
            if (num == num2)
            {
                return 0;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, num, num2);
        }

        /// <summary>
        /// Hashes x through comp; since num is still 0, the mixing terms add nothing and the result
        /// is just the comparer's hash of x.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = 0;
            num = 0 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, this.x) + (num << 6) + (num >> 2));
            return num;
        }

        public override int GetHashCode()
        {
            return ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Uses plain ==, so a NaN field makes two values unequal here, whereas the typed Equals
        /// treats two NaNs as equal.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<float1>(obj))
            {
                return false;
            }
            float1 value = (float1)obj;
            ref float1 float2 = ref value;
            return this.x == float2.x;
        }

        public override string ToString()
        {
            // The format string has one %g slot for the one argument, so the result is the
            // formatted string.
            return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<float, string>>(new SourceComparers.Float1FormatIdentity(), new PrintfFormat<FSharpFunc<float, string>, Unit, string, string, float>("(%g)")).Invoke(this.x);
        }

        /// <summary>
        /// num != num is true only for NaN, so two NaNs count as equal. NaN against NaN returns
        /// true, while NaN against 1.0 falls through to == and returns false. This keeps the typed
        /// Equals reflexive for values holding NaN.
        /// </summary>
        public bool Equals(float1 obj)
        {
            ref float1 other = ref obj;
            float num = this.x;
            float num2 = other.x;
            int num3;
            if (num != num)
            {
                num3 = ((num2 != num2) ? 1 : 0);
            }
            else
            {
                num3 = 0;
            }
            if (num3 != 0)
            {
                return true;
            }
            return num == num2;
        }

        /// <summary>
        /// Returns false for null or other types; otherwise it goes through the typed Equals, so
        /// NaN matches NaN here, unlike the comparer-taking Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<float1>(obj))
            {
                return false;
            }
            return ((IEquatable<float1>)this).Equals((float1)obj);
        }
    }

    /// <summary>
    /// Sequential 8-byte layout with x at offset 0 and y at offset 4.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Struct]
    [Align(8)]
    public struct float2 : IEquatable<float2>, IStructuralEquatable, IComparable<float2>, IComparable, IStructuralComparable
    {
        public float x;

        public float y;

        [ReflectedDefinition]
        public float2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Lexicographic on x then y, with each field compared as in float1: plain &lt;, &gt; and
        /// == first, and the generic comparer only when NaN is involved. The y step is reached only
        /// when the x step yields 0.
        /// </summary>
        public int CompareTo(float2 obj)
        {
            ref float2 local = ref obj;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            float num = this.x;
            float num2 = local.x;
            int num3;
            if (num < num2)
            {
                num3 = -1;
            }
            else if (num > num2)
            {
                num3 = 1;
            }
            else if (num == num2)
            {
                num3 = 0;
            }
            else
            {
                num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(genericComparer, num, num2);
            }
            int num4 = num3;
            if (num4 < 0)
            {
                return num4;
            }
            if (num4 > 0)
            {
                return num4;
            }
            genericComparer = LanguagePrimitives.GenericComparer;
            num = this.y;
            num2 = local.y;
            if (num < num2)
            {
                return -1;
            }
            if (num > num2)
            {
                return 1;
            }
            if (num == num2)
            {
                return 0;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(genericComparer, num, num2);
        }

        public int CompareTo(object obj)
        {
            return this.CompareTo((float2)obj);
        }

        /// <summary>
        /// Same order as the typed overload, with comp deciding any NaN case in either field.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            float2 value = (float2)obj;
            ref float2 other = ref value;
            float num = this.x;
            float num2 = other.x;
            int num3;
            if (num < num2)
            {
                num3 = -1;
            }
            else if (num > num2)
            {
                num3 = 1;
            }
            else if (num == num2)
            {
                num3 = 0;
            }
            else
            {
                num3 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, num, num2);
            }
            int num4 = num3;
            if (num4 < 0)
            {
                return num4;
            }
            if (num4 > 0)
            {
                return num4;
            }
            num = this.y;
            num2 = other.y;
            if (num < num2)
            {
                return -1;
            }
            if (num > num2)
            {
                return 1;
            }
            if (num == num2)
            {
                return 0;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, num, num2);
        }

        /// <summary>
        /// Mixes y first, then x: the result is h(x) + (h(y) &lt;&lt; 6) + (h(y) &gt;&gt; 2), where
        /// h is comp's hash of a float.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = 0;
            num = 0 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, this.y) + (num << 6) + (num >> 2));
            num = 0 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, this.x) + (num << 6) + (num >> 2));
            return num;
        }

        public override int GetHashCode()
        {
            return ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Plain == on both fields, so NaN in either field makes the values unequal; the typed
        /// Equals instead matches NaN to NaN.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<float2>(obj))
            {
                return false;
            }
            float2 value = (float2)obj;
            ref float2 other = ref value;
            if (this.x == other.x)
            {
                return this.y == other.y;
            }
            return false;
        }

        /// <summary>
        /// Widens x and y to double for Complex's real and imaginary parts; every float is exactly
        /// representable as a double, so no precision is lost.
        /// </summary>
        public Complex ToComplex()
        {
            return new Complex(x, y);
        }

        public static Complex ToComplex(float2 c)
        {
            return new Complex(c.x, c.y);
        }

        /// <summary>
        /// Throws on a null array. An empty array gives num2 = -1, which skips the loop and returns
        /// an empty result. Otherwise element i maps to result element i, so the output has the
        /// input's length.
        /// </summary>
        public static Complex[] ToComplex(float2[] c)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }
            int length = c.Length;
            Complex[] array = new Complex[length];
            int num = 0;
            int num2 = length - 1;
            if (num2 >= 0)
            {
                do
                {
                    array[num] = new Complex(c[num].x, c[num].y);
                    num++;
                }while (num != num2 + 1);
            }
            return array;
        }

        /// <summary>
        /// Narrows the double parts to float: values round to the nearest float, and magnitudes
        /// beyond float's range become infinity.
        /// </summary>
        public static float2 OfComplex(Complex c)
        {
            return new float2((float)c.Real, (float)c.Imaginary);
        }

        /// <summary>
        /// Same null and empty handling as the array ToComplex, with each element narrowed through
        /// OfComplex.
        /// </summary>
        public static float2[] OfComplex(Complex[] c)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }
            int length = c.Length;
            float2[] array = new float2[length];
            int num = 0;
            int num2 = length - 1;
            if (num2 >= 0)
            {
                do
                {
                    array[num] = float2.OfComplex(c[num]);
                    num++;
                }while (num != num2 + 1);
            }
            return array;
        }

        /// <summary>
        /// Builds a new (0,0) value on each read, equal to default(float2).
        /// </summary>
        public static float2 Zero
        {
            get
            {
                return new float2(0f, 0f);
            }
        }

        /// <summary>
        /// Treats x as a mean and y as its weight, and merges two such pairs into their weighted
        /// mean with the summed weight. For m1=(2,1) and m2=(5,2): (2*1 + 5*2) / 3 = 4, giving
        /// (4,3).
        /// </summary>
        [ReflectedDefinition]
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static float2 IterativeMean(float2 m1, float2 m2)
        {
            float num = m1.y;
            float num2 = m2.y;
            float num3 = m1.x;
            float num4 = m2.x;
            float num5;
            // A total weight of exactly 0 sets the mean to 0 instead of dividing by zero, so (7,0)
            // with (9,0) gives (0,0), and (7,1) with (9,-1) also gives (0,0).
            if (num + num2 == 0f)
            {
                num5 = 0f;
            }
            else
            {
                num5 = (num3 * num + num4 * num2) / (num + num2);
            }
            float num6 = num5;
            return new float2(num6, num + num2);
        }

        /// <summary>
        /// Formats both fields with %g inside parentheses, e.g. x=1.5, y=2.5 gives "(1.5,2.5)".
        /// </summary>
        public override string ToString()
        {
            FSharpFunc<float, FSharpFunc<float, string>> formatter = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<float, FSharpFunc<float, string>>>(new SourceComparers.Float2FormatIdentity(), new PrintfFormat<FSharpFunc<float, FSharpFunc<float, string>>, Unit, string, string, Tuple<float, float>>("(%g,%g)"));
            return FSharpFunc<float, float>.InvokeFast<string>(new SourceComparers.FloatFloatToStringWrapper1(formatter), this.x, this.y);
        }

        /// <summary>
        /// A field matches when both sides are NaN or when == holds; x is checked first, and y only
        /// if x matched. So (NaN,1) equals (NaN,1), while (NaN,1) against (NaN,2) fails at the y
        /// step.
        /// </summary>
        public bool Equals(float2 obj)
        {
            ref float2 other = ref obj;
            float num = this.x;
            float num2 = other.x;
            int num3;
            if (num != num)
            {
                num3 = ((num2 != num2) ? 1 : 0);
            }
            else
            {
                num3 = 0;
            }
            int num4;
            if (num3 != 0)
            {
                num4 = 1;
            }
            else
            {
                num4 = ((num == num2) ? 1 : 0);
            }
            if (num4 != 0)
            {
                num = this.y;
                num2 = other.y;
                int num5;
                if (num != num)
                {
                    num5 = ((num2 != num2) ? 1 : 0);
                }
                else
                {
                    num5 = 0;
                }
                if (num5 != 0)
                {
                    return true;
                }
                return num == num2;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null or other types; otherwise the typed Equals decides, with its
        /// NaN-matches-NaN rule.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<float2>(obj))
            {
                return false;
            }
            return ((IEquatable<float2>)this).Equals((float2)obj);
        }
    }
}
