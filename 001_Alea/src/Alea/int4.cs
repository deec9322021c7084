/*
 * Holds four ints, x, y, z and w, as one value type with field-wise equality, lexicographic
 * ordering over the fields in declaration order, a hash that folds w, z, y and then x, and text
 * from an F# printf formatter. The object-typed Equals, CompareTo and GetHashCode route to the
 * typed or comparer-taking overloads, so each operation has a single rule. Many branch results and
 * all hash seeds, shifts and constants are fetched through Licensing.EmbeddedData.GetValue by
 * index, so those paths yield whatever that store returns for each index.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Sequential layout with Size = 16 places x, y, z and w at offsets 0, 4, 8 and 12; Align
    /// receives sizeof(int) * 4, which is 16, matching the full size.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [Align(sizeof(int) * 4)]
    public struct int4 : IEquatable<int4>, IComparable<int4>, IComparable, IStructuralEquatable, IStructuralComparable
    {
        public int x;
        public int y;
        public int z;
        public int w;

        /// <summary>
        /// ReflectedDefinition keeps this constructor's F# quotation available through reflection
        /// at run time.
        /// </summary>
        [ReflectedDefinition]
        public int4(int x, int y, int z, int w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Null and objects of any other type fail this type test and return a stored-value
            // result before any field is read.
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<int4>(obj))
                return Licensing.EmbeddedData.GetValue(5500) != 0;
            int4 other = (int4)obj;
            // Nested tests check x, then y, then z, then w. Each earlier mismatch returns its own
            // stored value, so w is compared only when the first three fields match.
            if (x == other.x)
            {
                if (y == other.y)
                {
                    if (z == other.z)
                        return w == other.w;
                    return Licensing.EmbeddedData.GetValue(5504) != 0;
                }
                return Licensing.EmbeddedData.GetValue(5508) != 0;
            }
            return Licensing.EmbeddedData.GetValue(5512) != 0;
        }

        public override string ToString()
        {
            // A curried four-int formatter is built from a pooled format string on every call;
            // InvokeFast applies x, y, z and w to it in one step.
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>(
                new Licensing.SourceComparers.IntVectorFormatIdentity(),
                new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<int, int, int, int>>(Licensing.StringPool.GetString(4032)));
            return FSharpFunc<int, int>.InvokeFast<int, int, string>(new Licensing.SourceComparers.Int4ToStringWrapper1(printer), x, y, z, w);
        }

        public bool Equals(int4 obj)
        {
            // Uses the same x, y, z, w nesting as the comparer overload, so both equality paths
            // agree whenever fields match.
            if (x == obj.x)
            {
                if (y == obj.y)
                {
                    if (z == obj.z)
                        return w == obj.w;
                    return Licensing.EmbeddedData.GetValue(5516) != 0;
                }
                return Licensing.EmbeddedData.GetValue(5520) != 0;
            }
            return Licensing.EmbeddedData.GetValue(5524) != 0;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<int4>(obj))
                return Licensing.EmbeddedData.GetValue(5528) != 0;
            return Equals((int4)obj);
        }

        /// <summary>
        /// Compares the fields in four stages, x, y, z and w. Each stage produces a stored value
        /// when left &lt; right, 1 when left &gt; right and 0 on a tie. The two stored bounds after
        /// each stage decide whether that result is returned or the next field is tried. Only the w
        /// stage returns unconditionally. For example, (1, 1, 1, 8) against (1, 1, 1, 3) ties
        /// through z and returns 1 from the w stage once the ties fall through.
        /// </summary>
        public int CompareTo(int4 obj)
        {
            int4 other = obj;
            int result;
            int left = x;
            int right = other.x;
            if (left < right)
                result = Licensing.EmbeddedData.GetValue(5368);
            else
                result = left > right ? 1 : 0;
            if (result < Licensing.EmbeddedData.GetValue(5372))
                return result;
            if (result > Licensing.EmbeddedData.GetValue(5376))
                return result;
            left = y;
            right = other.y;
            if (left < right)
                result = Licensing.EmbeddedData.GetValue(5380);
            else
                result = left > right ? 1 : 0;
            if (result < Licensing.EmbeddedData.GetValue(5384))
                return result;
            if (result > Licensing.EmbeddedData.GetValue(5388))
                return result;
            left = z;
            right = other.z;
            if (left < right)
                result = Licensing.EmbeddedData.GetValue(5392);
            else
                result = left > right ? 1 : 0;
            if (result < Licensing.EmbeddedData.GetValue(5396))
                return result;
            if (result > Licensing.EmbeddedData.GetValue(5400))
                return result;
            // w is compared last and its result is returned directly, since no later field could
            // change it.
            left = w;
            right = other.w;
            if (left < right)
                return Licensing.EmbeddedData.GetValue(5404);
            return left > right ? 1 : 0;
        }

        public int CompareTo(object obj)
        {
            // Unboxing throws InvalidCastException when obj is not an int4 and
            // NullReferenceException when it is null.
            return CompareTo((int4)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            // Repeats the four stages of CompareTo(int4) with a separate set of stored indices,
            // and has the same cast behaviour as the overload above.
            int4 other = (int4)obj;
            int result;
            int left = x;
            int right = other.x;
            if (left < right)
                result = Licensing.EmbeddedData.GetValue(5408);
            else
                result = left > right ? 1 : 0;
            if (result < Licensing.EmbeddedData.GetValue(5412))
                return result;
            if (result > Licensing.EmbeddedData.GetValue(5416))
                return result;
            left = y;
            right = other.y;
            if (left < right)
                result = Licensing.EmbeddedData.GetValue(5420);
            else
                result = left > right ? 1 : 0;
            if (result < Licensing.EmbeddedData.GetValue(5424))
                return result;
            if (result > Licensing.EmbeddedData.GetValue(5428))
                return result;
            left = z;
            right = other.z;
            if (left < right)
                result = Licensing.EmbeddedData.GetValue(5432);
            else
                result = left > right ? 1 : 0;
            if (result < Licensing.EmbeddedData.GetValue(5436))
                return result;
            if (result > Licensing.EmbeddedData.GetValue(5440))
                return result;
            left = w;
            right = other.w;
            if (left < right)
                return Licensing.EmbeddedData.GetValue(5444);
            return left > right ? 1 : 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Starts from a stored seed and folds w, z, y and then x. Each step adds the field and
            // a stored constant to the sum of the running hash shifted left and right by stored
            // amounts. x enters last, so field order affects the result. Additions wrap on
            // overflow in C#'s default unchecked context, and >> on an int keeps the sign bit.
            int hash = Licensing.EmbeddedData.GetValue(5448);
            hash = Licensing.EmbeddedData.GetValue(5452) + (w + ((hash << Licensing.EmbeddedData.GetValue(5456)) + (hash >> Licensing.EmbeddedData.GetValue(5460))));
            hash = Licensing.EmbeddedData.GetValue(5464) + (z + ((hash << Licensing.EmbeddedData.GetValue(5468)) + (hash >> Licensing.EmbeddedData.GetValue(5472))));
            hash = Licensing.EmbeddedData.GetValue(5476) + (y + ((hash << Licensing.EmbeddedData.GetValue(5480)) + (hash >> Licensing.EmbeddedData.GetValue(5484))));
            hash = Licensing.EmbeddedData.GetValue(5488) + (x + ((hash << Licensing.EmbeddedData.GetValue(5492)) + (hash >> Licensing.EmbeddedData.GetValue(5496))));
            return hash;
        }

        public override int GetHashCode()
        {
            // Supplies F#'s generic equality comparer. The hash reads only the four fields and
            // stored values, so equal values always share a hash code.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
