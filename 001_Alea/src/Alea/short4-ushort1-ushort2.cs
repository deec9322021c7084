/*
 * Defines three small value types: one with four signed 16-bit fields, one with a single unsigned
 * 16-bit field and one with two unsigned 16-bit fields, in fixed sequential layouts of 8, 2 and 4
 * bytes. Each type orders its values field by field starting from x, tests equality by exact field
 * matches, and hashes by folding its fields from last to first into an int. The overloads that
 * take an IComparer or IEqualityComparer return the same results as the plain ones, and the
 * parameterless GetHashCode routes through the structural one. ToString applies an F# printf
 * formatter built from a pooled format string.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Size 8 is exactly four 2-byte fields with no padding, so adding or widening a field also
    /// means changing Size and the alignment.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [Align(8)]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public struct short4 : IEquatable<short4>, IStructuralEquatable, IComparable<short4>, IComparable, IStructuralComparable
    {
        public short x;

        public short y;

        public short z;

        public short w;

        /// <summary>
        /// ReflectedDefinition keeps the constructor body available as an F# quotation at runtime.
        /// </summary>
        [ReflectedDefinition]
        public short4(short x, short y, short z, short w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public int CompareTo(short4 obj)
        {
            // This is a three-way test that yields -1, 0 or 1. For example, x = 1 against obj.x =
            // 2 fails the first test and gives -1.
            int compareX = (x >= obj.x) ? ((x <= obj.x) ? 0 : 1) : (-1);
            // Any nonzero result ends the comparison, so y, z and w only matter when every earlier
            // field is equal. This makes the ordering lexicographic: (1,9,9,9) sorts before
            // (2,0,0,0).
            if (compareX < 0)
            {
                return compareX;
            }
            if (compareX > 0)
            {
                return compareX;
            }
            int compareY = (y >= obj.y) ? ((y <= obj.y) ? 0 : 1) : (-1);
            if (compareY < 0)
            {
                return compareY;
            }
            if (compareY > 0)
            {
                return compareY;
            }
            int compareZ = (z >= obj.z) ? ((z <= obj.z) ? 0 : 1) : (-1);
            if (compareZ < 0)
            {
                return compareZ;
            }
            if (compareZ > 0)
            {
                return compareZ;
            }
            // The last field needs no early exit, so its -1, 0 or 1 is returned directly.
            if (w < obj.w)
            {
                return -1;
            }
            return (w <= obj.w) ? 0 : 1;
        }

        public int CompareTo(object obj)
        {
            // Unboxing throws when obj is null or is not a boxed short4; unlike Equals(object),
            // this does not return a default.
            return CompareTo((short4)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // Gives the same ordering as CompareTo(short4), and the same unboxing throws when obj
            // is null or another type.
            short4 other = (short4)obj;
            int compareX = (x >= other.x) ? ((x <= other.x) ? 0 : 1) : (-1);
            if (compareX < 0)
            {
                return compareX;
            }
            if (compareX > 0)
            {
                return compareX;
            }
            int compareY = (y >= other.y) ? ((y <= other.y) ? 0 : 1) : (-1);
            if (compareY < 0)
            {
                return compareY;
            }
            if (compareY > 0)
            {
                return compareY;
            }
            int compareZ = (z >= other.z) ? ((z <= other.z) ? 0 : 1) : (-1);
            if (compareZ < 0)
            {
                return compareZ;
            }
            if (compareZ > 0)
            {
                return compareZ;
            }
            if (w < other.w)
            {
                return -1;
            }
            return (w <= other.w) ? 0 : 1;
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int hash = 0;
            // Each 16-bit field is spread to 32 bits by OR-ing its zero-extended value with itself
            // shifted left 16. For w = 1 this gives 65537. For w = -1 the sign-extended shift
            // makes the result -1. That value is then added to the running hash, which is mixed by
            // shifting and adding.
            hash = -1640531527 + (((ushort)w | (w << 16)) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (((ushort)z | (z << 16)) + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (((ushort)y | (y << 16)) + ((hash << 6) + (hash >> 2)));
            // x is folded in last, so it goes through the fewest mixing rounds. Fields are folded
            // from w back to x, so swapping two fields generally changes the hash.
            hash = -1640531527 + (((ushort)x | (x << 16)) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            // Both hashing entry points give one value for a given struct. This keeps the hash
            // consistent with Equals: equal fields always produce equal hashes.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            // A null or a boxed value of another type gives false rather than throwing.
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<short4>(obj))
            {
                return false;
            }
            short4 other = (short4)obj;
            if (x == other.x)
            {
                if (y == other.y)
                {
                    if (z == other.z)
                    {
                        return w == other.w;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        public override string ToString()
        {
            // The pooled format string is wrapped in a PrintfFormat typed to take four shorts. The
            // result is a curried function that yields the formatted string.
            FSharpFunc<short, FSharpFunc<short, FSharpFunc<short, FSharpFunc<short, string>>>> formatter = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<short, FSharpFunc<short, FSharpFunc<short, FSharpFunc<short, string>>>>>(new SourceComparers.Short4FormatIdentity(), new PrintfFormat<FSharpFunc<short, FSharpFunc<short, FSharpFunc<short, FSharpFunc<short, string>>>>, Unit, string, string, Tuple<short, short, short, short>>(StringPool.ReadString(4032)));
            // InvokeFast applies x, y, z and w to the curried formatter in one call, in that
            // order.
            return FSharpFunc<short, short>.InvokeFast<short, short, string>(new SourceComparers.ShortShortShortShortToStringWrapper(formatter), x, y, z, w);
        }

        /// <summary>
        /// Compares the same four fields exactly as CompareTo does, so Equals returns true exactly
        /// when CompareTo returns 0.
        /// </summary>
        public bool Equals(short4 obj)
        {
            if (x == obj.x)
            {
                if (y == obj.y)
                {
                    if (z == obj.z)
                    {
                        return w == obj.w;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<short4>(obj))
            {
                return false;
            }
            return Equals((short4)obj);
        }
    }

    /// <summary>
    /// Size 2 matches the single ushort field, so the struct has the same size as a bare ushort.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 2)]
    [Align(2)]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public struct ushort1 : IEquatable<ushort1>, IStructuralEquatable, IComparable<ushort1>, IComparable, IStructuralComparable
    {
        public ushort x;

        [ReflectedDefinition]
        public ushort1(ushort x)
        {
            this.x = x;
        }

        public int CompareTo(ushort1 obj)
        {
            // Operates on ushort values, which promote to int without sign extension. Only values
            // 0 through 65535 are possible, so comparisons never see negatives.
            ushort left = x;
            ushort right = obj.x;
            if (left < right)
            {
                return -1;
            }
            return (left <= right) ? 0 : 1;
        }

        public int CompareTo(object obj)
        {
            return CompareTo((ushort1)obj);
        }

        /// <summary>
        /// Matches CompareTo(ushort1) and throws the same way when obj is null or not a boxed
        /// ushort1.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            ushort1 other = (ushort1)obj;
            ushort left = x;
            ushort right = other.x;
            if (left < right)
            {
                return -1;
            }
            return (left <= right) ? 0 : 1;
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int hash = 0;
            // Starting from 0, the mixing term is 0, so the hash is the constant plus x. For x =
            // 5, this gives -1640531522.
            hash = -1640531527 + (x + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ushort1>(obj))
            {
                return false;
            }
            ushort1 other = (ushort1)obj;
            return x == other.x;
        }

        public override string ToString()
        {
            // Builds a one-argument formatter from the pooled format string and invokes it with x.
            return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ushort, string>>(new SourceComparers.UShort1FormatIdentity(), new PrintfFormat<FSharpFunc<ushort, string>, Unit, string, string, ushort>(StringPool.ReadString(3987))).Invoke(x);
        }

        /// <summary>
        /// Equality is plain value equality of x and agrees with CompareTo returning 0.
        /// </summary>
        public bool Equals(ushort1 obj)
        {
            return x == obj.x;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ushort1>(obj))
            {
                return false;
            }
            return Equals((ushort1)obj);
        }
    }

    /// <summary>
    /// Size 4 holds two unsigned 16-bit fields with no padding.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [Align(4)]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public struct ushort2 : IEquatable<ushort2>, IStructuralEquatable, IComparable<ushort2>, IComparable, IStructuralComparable
    {
        public ushort x;

        public ushort y;

        [ReflectedDefinition]
        public ushort2(ushort x, ushort y)
        {
            this.x = x;
            this.y = y;
        }

        public int CompareTo(ushort2 obj)
        {
            ushort leftX = x;
            ushort rightX = obj.x;
            // A three-way result on x alone. A nonzero value decides the order; y is consulted
            // only when both x values match, so (1, 65535) sorts before (2, 0).
            int compareX = (leftX >= rightX) ? ((leftX <= rightX) ? 0 : 1) : (-1);
            if (compareX < 0)
            {
                return compareX;
            }
            if (compareX > 0)
            {
                return compareX;
            }
            ushort leftY = y;
            ushort rightY = obj.y;
            if (leftY < rightY)
            {
                return -1;
            }
            // The final field returns -1, 0 or 1 directly without an intermediate variable.
            return (leftY <= rightY) ? 0 : 1;
        }

        public int CompareTo(object obj)
        {
            return CompareTo((ushort2)obj);
        }

        /// <summary>
        /// Gives the same ordering as CompareTo(ushort2), including the throw when obj is null or
        /// not a boxed ushort2.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            ushort2 other = (ushort2)obj;
            ushort leftX = x;
            ushort rightX = other.x;
            int compareX = (leftX >= rightX) ? ((leftX <= rightX) ? 0 : 1) : (-1);
            if (compareX < 0)
            {
                return compareX;
            }
            if (compareX > 0)
            {
                return compareX;
            }
            ushort leftY = y;
            ushort rightY = other.y;
            if (leftY < rightY)
            {
                return -1;
            }
            return (leftY <= rightY) ? 0 : 1;
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int hash = 0;
            // y is folded before x, following the same last-to-first order as short4. Because
            // ushort values are non-negative, each field is added without the sign-extension step
            // that short4 needs.
            hash = -1640531527 + (y + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (x + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            // A null or a non-ushort2 argument returns false instead of throwing.
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ushort2>(obj))
            {
                return false;
            }
            ushort2 other = (ushort2)obj;
            if (x == other.x)
            {
                return y == other.y;
            }
            return false;
        }

        public override string ToString()
        {
            // The format string is typed for two ushort arguments, and the result is a curried
            // two-step formatter.
            FSharpFunc<ushort, FSharpFunc<ushort, string>> formatter = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ushort, FSharpFunc<ushort, string>>>(new SourceComparers.UShort2FormatIdentity(), new PrintfFormat<FSharpFunc<ushort, FSharpFunc<ushort, string>>, Unit, string, string, Tuple<ushort, ushort>>(StringPool.ReadString(3996)));
            // Passes x and then y in one InvokeFast call, so the formatted text lists x before y.
            return FSharpFunc<ushort, ushort>.InvokeFast<string>(new SourceComparers.UShortUShortToStringWrapper1(formatter), x, y);
        }

        /// <summary>
        /// Both fields must match, and x is checked first. This agrees with CompareTo returning 0
        /// and with the hash.
        /// </summary>
        public bool Equals(ushort2 obj)
        {
            if (x == obj.x)
            {
                return y == obj.y;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<ushort2>(obj))
            {
                return false;
            }
            return Equals((ushort2)obj);
        }
    }
}
