/*
 * Wraps a single int as a value type that orders, equates, hashes and prints by that one field
 * alone. The typed and object-based comparisons both yield only -1, 0 or 1 from x, and the object
 * overloads unbox their argument first. Both hash entry points share one formula over x, so values
 * that compare equal always hash alike.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Sequential layout with Size = 4 holds exactly the one int field, so the struct occupies four
    /// bytes with nothing around it.
    /// </summary>
    [Align(4)]
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public struct IntVector1 : IEquatable<IntVector1>, IStructuralEquatable, IComparable<IntVector1>, IComparable,
        IStructuralComparable
    {
        public int x;
        [ReflectedDefinition]
        public IntVector1(int x)
        {
            this.x = x;
        }

        /// <summary>
        /// Uses &lt; and &gt; instead of subtracting, so extremes such as int.MinValue against 1
        /// cannot overflow; comparing 3 with 7 returns -1.
        /// </summary>
        public int CompareTo(IntVector1 obj)
        {
            var obj2 = obj;
            ref var obj3 = ref obj2;
            int x = this.x;
            int num = obj3.x;
            if (x < num)
            {
                return -1;
            }
            return (x > num) ? 1 : 0;
        }

        /// <summary>
        /// The unboxing cast throws when obj is null or boxes some other type.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((IntVector1) obj);
        }

        /// <summary>
        /// comp is never consulted, so the result always matches the typed CompareTo.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var input = (IntVector1) obj;
            var obj2 = input;
            ref var obj3 = ref obj2;
            int x = this.x;
            int num = obj3.x;
            if (x < num)
            {
                return -1;
            }
            return (x > num) ? 1 : 0;
        }

        /// <summary>
        /// comp is ignored; because the accumulator starts at zero, the mixing step reduces to
        /// -862048943 + x, so x = 5 hashes to -862048938.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = 0;
            int arg = this.x;
            num = -862048943 + (int) (arg + (((uint) (num << 6) + (num >> 2))));
            return num;
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Unlike CompareTo(object), this returns false instead of throwing when obj is not an
        /// IntVector1.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<IntVector1>(obj))
            {
                return false;
            }
            var input = (IntVector1) obj;
            var obj2 = input;
            return this.x == obj2.x;
        }

        /// <summary>
        /// Builds an F# printf formatter and applies it to x; the two zeros are literal text, so x
        /// = 5 prints as (5, 0, 0).
        /// </summary>
        public override string ToString()
        {
            var pf =
                PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(
                    new SourceComparers.IntVector1FormatIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("(%d, 0, 0)"));
            return pf.Invoke(this.x);
        }

        public bool Equals(IntVector1 obj)
        {
            ref var obj2 = ref obj;
            return this.x == obj2.x;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<IntVector1>(obj))
            {
                return false;
            }
            var input = (IntVector1) obj;
            var obj2 = input;
            return this.x == obj2.x;
        }
    }
}
