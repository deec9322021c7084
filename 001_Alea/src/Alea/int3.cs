/*
 * Holds three ints, x, y and z, as one value type with field-wise equality, lexicographic ordering
 * over x, y and z in turn, a hash that folds z, then y, then x, and text from an F# printf
 * formatter. The object-typed Equals, CompareTo and GetHashCode forward to the typed or
 * comparer-taking overloads, so one rule governs each operation for all callers. Several branch
 * results and every hash constant come from Licensing.EmbeddedData.GetValue lookups instead of
 * literals, so their values depend on that store's entries for the listed indices.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Sequential layout with Size = 12 packs x, y and z at offsets 0, 4 and 8 with no padding;
    /// Align receives sizeof(int), which is 4.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [Align(sizeof(int))]
    public struct int3 : IEquatable<int3>, IComparable<int3>, IComparable, IStructuralEquatable, IStructuralComparable
    {
        public int x;
        public int y;
        public int z;

        /// <summary>
        /// ReflectedDefinition keeps an F# quotation of this constructor retrievable at run time.
        /// </summary>
        [ReflectedDefinition]
        public int3(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Null and any object that is not an int3 fail the type test and take the stored-value
            // branch without reading fields.
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<int3>(obj))
                return Licensing.EmbeddedData.GetValue(5344) != 0;
            int3 other = (int3)obj;
            // Fields are tested in order x, y, z. A mismatch on x or on y returns a stored value
            // at once, and only a full x and y match reaches the z test.
            if (x == other.x)
            {
                if (y == other.y)
                    return z == other.z;
                return Licensing.EmbeddedData.GetValue(5348) != 0;
            }
            return Licensing.EmbeddedData.GetValue(5352) != 0;
        }

        public override string ToString()
        {
            // Builds a curried three-int formatter from a pooled format string on each call;
            // InvokeFast then supplies x, y and z in that order.
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>(
                new Licensing.SourceComparers.IntVectorFormatIdentity(),
                new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>(Licensing.StringPool.GetString(4011)));
            return FSharpFunc<int, int>.InvokeFast<int, string>(new Licensing.SourceComparers.IntIntIntToStringWrapper1(printer), x, y, z);
        }

        public bool Equals(int3 obj)
        {
            // Follows the same x, y, z nesting as the comparer overload above, so both equality
            // paths agree whenever fields match.
            if (x == obj.x)
            {
                if (y == obj.y)
                    return z == obj.z;
                return Licensing.EmbeddedData.GetValue(5356) != 0;
            }
            return Licensing.EmbeddedData.GetValue(5360) != 0;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<int3>(obj))
                return Licensing.EmbeddedData.GetValue(5364) != 0;
            return Equals((int3)obj);
        }

        /// <summary>
        /// Works in three stages, x, then y, then z. Each stage yields a stored value when left
        /// &lt; right, 1 when left &gt; right and 0 on a tie, and it returns early when that result
        /// lies outside the two stored bounds checked after it. A tie of 0 passes on to the next
        /// field only if it sits within those bounds. For example, (4, 2, 9) against (4, 2, 1) ties
        /// on x and y and returns 1 from the z stage.
        /// </summary>
        public int CompareTo(int3 obj)
        {
            int3 other = obj;
            int output;
            int left = x;
            int right = other.x;
            if (left < right)
                output = Licensing.EmbeddedData.GetValue(5248);
            else
                output = left > right ? 1 : 0;
            if (output < Licensing.EmbeddedData.GetValue(5252))
                return output;
            if (output > Licensing.EmbeddedData.GetValue(5256))
                return output;
            left = y;
            right = other.y;
            if (left < right)
                output = Licensing.EmbeddedData.GetValue(5260);
            else
                output = left > right ? 1 : 0;
            if (output < Licensing.EmbeddedData.GetValue(5264))
                return output;
            if (output > Licensing.EmbeddedData.GetValue(5268))
                return output;
            left = z;
            right = other.z;
            if (left < right)
                return Licensing.EmbeddedData.GetValue(5272);
            return left > right ? 1 : 0;
        }

        public int CompareTo(object obj)
        {
            // Unboxing throws InvalidCastException for a non-int3 object and
            // NullReferenceException for null.
            return CompareTo((int3)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            // Repeats the x, y, z stages of CompareTo(int3), each with its own stored indices.
            int3 other = (int3)obj;
            int output;
            int left = x;
            int right = other.x;
            if (left < right)
                output = Licensing.EmbeddedData.GetValue(5276);
            else
                output = left > right ? 1 : 0;
            if (output < Licensing.EmbeddedData.GetValue(5280))
                return output;
            if (output > Licensing.EmbeddedData.GetValue(5284))
                return output;
            left = y;
            right = other.y;
            if (left < right)
                output = Licensing.EmbeddedData.GetValue(5288);
            else
                output = left > right ? 1 : 0;
            if (output < Licensing.EmbeddedData.GetValue(5292))
                return output;
            if (output > Licensing.EmbeddedData.GetValue(5296))
                return output;
            left = z;
            right = other.z;
            if (left < right)
                return Licensing.EmbeddedData.GetValue(5300);
            return left > right ? 1 : 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Starts from a stored seed and folds z, then y, then x. At each step the hash is
            // shifted left and right by stored amounts, the shifts and the field are summed, and a
            // stored constant is added. Because x is mixed in last, permuting the fields generally
            // changes the hash. Overflow wraps in C#'s default unchecked context.
            int hash = Licensing.EmbeddedData.GetValue(5304);
            hash = Licensing.EmbeddedData.GetValue(5308) + (z + ((hash << Licensing.EmbeddedData.GetValue(5312)) + (hash >> Licensing.EmbeddedData.GetValue(5316))));
            hash = Licensing.EmbeddedData.GetValue(5320) + (y + ((hash << Licensing.EmbeddedData.GetValue(5324)) + (hash >> Licensing.EmbeddedData.GetValue(5328))));
            hash = Licensing.EmbeddedData.GetValue(5332) + (x + ((hash << Licensing.EmbeddedData.GetValue(5336)) + (hash >> Licensing.EmbeddedData.GetValue(5340))));
            return hash;
        }

        public override int GetHashCode()
        {
            // Uses F#'s generic equality comparer. The hash reads only x, y, z and stored values,
            // so values that Equals reports equal hash equally.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
