/*
 * Holds two ints, x then y, as one value type with field-wise equality, lexicographic ordering (x
 * first, y only when x ties), a hash that folds y and then x, and text produced by an F# printf
 * formatter. Equals(object), CompareTo(object) and GetHashCode() forward to the typed or
 * comparer-taking overloads, so a rule changed in those overloads changes for every caller.
 * Several branch results come from Licensing.EmbeddedData.GetValue lookups rather than literals,
 * so those branches return whatever that store holds for the given index.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Sequential layout with Size = 8 puts x at byte offset 0 and y at offset 4; Align receives
    /// sizeof(int) * 2, which is 8.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [Align(sizeof(int) * 2)]
    public struct int2 : IEquatable<int2>, IComparable<int2>, IComparable, IStructuralEquatable, IStructuralComparable
    {
        public int x;
        public int y;

        /// <summary>
        /// ReflectedDefinition makes this constructor's F# quotation retrievable at run time
        /// through reflection.
        /// </summary>
        [ReflectedDefinition]
        public int2(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Only an int2 reaches the field comparison; any other object, including null, takes
            // the stored-value branch.
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<int2>(obj))
                return Licensing.EmbeddedData.GetValue(5232) != 0;
            int2 other = (int2)obj;
            if (x == other.x)
                return y == other.y;
            return Licensing.EmbeddedData.GetValue(5236) != 0;
        }

        public override string ToString()
        {
            // The formatter is rebuilt on every call from a pooled format string; it is curried
            // over two ints, and InvokeFast applies x and then y in one step.
            FSharpFunc<int, FSharpFunc<int, string>> printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, string>>>(
                new Licensing.SourceComparers.IntVectorFormatIdentity(),
                new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>(Licensing.StringPool.GetString(3996)));
            return FSharpFunc<int, int>.InvokeFast<string>(new Licensing.SourceComparers.IntIntToStringWrapper1(printer), x, y);
        }

        public bool Equals(int2 obj)
        {
            if (x == obj.x)
                return y == obj.y;
            return Licensing.EmbeddedData.GetValue(5240) != 0;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<int2>(obj))
                return Licensing.EmbeddedData.GetValue(5244) != 0;
            return Equals((int2)obj);
        }

        /// <summary>
        /// Compares x first and stops early when that result falls outside the two stored bounds
        /// checked next. When x ties the result is 0, and those bounds decide whether 0 falls
        /// through to the y step. For example, with a fall-through, (3, 7) against (3, 5) is
        /// decided by y and returns 1.
        /// </summary>
        public int CompareTo(int2 obj)
        {
            int2 other = obj;
            int result;
            int left = x;
            int right = other.x;
            if (left < right)
                result = Licensing.EmbeddedData.GetValue(5172);
            else
                result = left > right ? 1 : 0;
            if (result < Licensing.EmbeddedData.GetValue(5176))
                return result;
            if (result > Licensing.EmbeddedData.GetValue(5180))
                return result;
            left = y;
            right = other.y;
            if (left < right)
                return Licensing.EmbeddedData.GetValue(5184);
            return left > right ? 1 : 0;
        }

        public int CompareTo(object obj)
        {
            // Unboxing throws InvalidCastException for an object that is not an int2 and
            // NullReferenceException for null, so this overload has no mixed-type ordering.
            return CompareTo((int2)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            // Applies the same x-then-y steps as CompareTo(int2), drawing on its own set of stored
            // indices, with the same cast behaviour as the overload above.
            int2 other = (int2)obj;
            int result;
            int left = x;
            int right = other.x;
            if (left < right)
                result = Licensing.EmbeddedData.GetValue(5188);
            else
                result = left > right ? 1 : 0;
            if (result < Licensing.EmbeddedData.GetValue(5192))
                return result;
            if (result > Licensing.EmbeddedData.GetValue(5196))
                return result;
            left = y;
            right = other.y;
            if (left < right)
                return Licensing.EmbeddedData.GetValue(5200);
            return left > right ? 1 : 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Starts from a stored seed and folds y before x. Each step shifts the running hash
            // left and right by stored amounts, adds the two shifts and the field, then adds a
            // stored constant. In C#'s default unchecked context the additions wrap on overflow,
            // and >> on an int keeps the sign bit.
            int hash = Licensing.EmbeddedData.GetValue(5204);
            hash = Licensing.EmbeddedData.GetValue(5208) + (y + ((hash << Licensing.EmbeddedData.GetValue(5212)) + (hash >> Licensing.EmbeddedData.GetValue(5216))));
            hash = Licensing.EmbeddedData.GetValue(5220) + (x + ((hash << Licensing.EmbeddedData.GetValue(5224)) + (hash >> Licensing.EmbeddedData.GetValue(5228))));
            return hash;
        }

        public override int GetHashCode()
        {
            // Passes F#'s generic equality comparer. The result depends only on x, y and the
            // stored values, so two values with equal fields always hash alike.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
