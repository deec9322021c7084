/*
 * Defines one- and two-byte value types of signed bytes whose fields match the CUDA runtime char1
 * and char2 vectors, with sequential layout and fixed sizes so the struct occupies exactly those
 * bytes. Each type carries a full set of equality, ordering and hashing members that all read the
 * same fields in a fixed order. Typed and object Equals agree field by field, comparisons order by
 * x and then y, and the hash mixes those same fields, so the values behave consistently as
 * dictionary keys or in sorted collections. ToString prints the fields as signed decimals
 * separated by commas.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Alea
{
    /// <summary>
    /// Mimic the CUDART.char1 type.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [Align(1)]
    public struct char1 : IEquatable<char1>, IStructuralEquatable, IComparable<char1>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Stores the signed byte as given, so char1(-3) holds x = -3, while the default value
        /// holds 0.
        /// </summary>
        [ReflectedDefinition]
        public char1(sbyte x)
        {
            this.x = x;
        }

        /// <summary>
        /// This is the only field, and StructLayout Size = 1 keeps the struct to this single byte.
        /// </summary>
        public sbyte x;

        /// <summary>
        /// Uses signed ordering through the F# generic comparer, so char1(-1) sorts before
        /// char1(5).
        /// </summary>
        public int CompareTo(char1 obj)
        {
            var comp = LanguagePrimitives.GenericComparer;
            return comp.Compare(this.x, obj.x);
        }

        /// <summary>
        /// Unboxes before comparing, so a null argument or a boxed value of another type throws
        /// instead of returning a result.
        /// </summary>
        public int CompareTo(object obj)
        {
            var trg = (char1)obj;
            return CompareTo(trg);
        }

        /// <summary>
        /// Returns exactly -1, 0 or 1 from a direct signed comparison of x, so comparing 7 with 7
        /// gives 0 and -5 with 3 gives -1.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var trg = (char1)obj;
            return this.x < trg.x ? -1 : (this.x > trg.x ? 1 : 0);
        }

        /// <summary>
        /// Starts from an embedded seed and folds in x once. It adds an embedded constant, x
        /// shifted and xored with itself, and the accumulator shifted left and right. Only x feeds
        /// the result, so equal values always hash equally.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            var acc1 = Licensing.EmbeddedData.GetValue(3500);
            acc1 = Licensing.EmbeddedData.GetValue(3504) + (((this.x << Licensing.EmbeddedData.GetValue(3508)) ^ this.x) + ((acc1 << Licensing.EmbeddedData.GetValue(3512)) + (acc1 >> Licensing.EmbeddedData.GetValue(3516))));
            return acc1;
        }

        /// <summary>
        /// Delegates to the comparer overload with the F# generic equality comparer, so both hash
        /// paths give the same number.
        /// </summary>
        public override int GetHashCode()
        {
            var comp = LanguagePrimitives.GenericEqualityComparer;
            return GetHashCode(comp);
        }

        /// <summary>
        /// A null or a boxed value of another type yields false rather than an exception; otherwise
        /// x alone decides.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            bool pattern_result = obj is char1;

            if (!pattern_result)
            {
                return false;
            }
            else
            {
                var trg = (char1)obj;

                return this.x == trg.x;
            }
        }

        /// <summary>
        /// String representation of char1.
        /// </summary>
        public override string ToString()
        {
            // Formats x with %d as a signed decimal, so char1(-7) prints -7, and the identity
            // converter returns the formatted text unchanged.
            return PrintfModule
                .PrintFormatToStringThen<string, FSharpFunc<sbyte, string>>
                    (FSharpFunc<string, string>.FromConverter(s => s), new PrintfFormat<FSharpFunc<sbyte, string>, Unit, string, string, sbyte>("%d"))
                .Invoke(this.x);
        }

        public bool Equals(char1 obj)
        {
            var trg = obj;
            return this.x == trg.x;
        }

        /// <summary>
        /// Applies the same type test and field check as the comparer overload, keeping object
        /// equality in line with the typed Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool pattern_result = obj is char1;

            if (!pattern_result)
            {
                return false;
            }
            else
            {
                var x = (char1)obj;
                var trg = x;
                return this.x == trg.x;
            }
        }
    }

    /// <summary>
    /// Mimic the CUDART.char2 type.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 2)]
    [Align(2)]
    public struct char2 : IEquatable<char2>, IStructuralEquatable, IComparable<char2>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Fills both bytes in order; together the two fields make up the two bytes fixed by
        /// StructLayout Size = 2.
        /// </summary>
        [ReflectedDefinition]
        public char2(sbyte x, sbyte y)
        {
            this.x = x;
            this.y = y;
        }

        public sbyte x;
        public sbyte y;

        /// <summary>
        /// Compares lexicographically: x decides unless the two are equal, and then y decides. For
        /// example, char2(1,9) sorts before char2(2,0), and char2(1,-1) sorts before char2(1,0).
        /// </summary>
        public int CompareTo(char2 obj)
        {
            var comp = LanguagePrimitives.GenericComparer;
            var cmp1 = comp.Compare(this.x, obj.x);
            if (cmp1 != 0) return cmp1;
            var comp2 = LanguagePrimitives.GenericComparer;
            return comp2.Compare(this.y, obj.y);
        }

        public int CompareTo(object obj)
        {
            var trg = (char2)obj;
            return CompareTo(trg);
        }

        /// <summary>
        /// Follows the same x-then-y order as the typed CompareTo, but each step yields exactly -1,
        /// 0 or 1.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var trg = (char2)obj;
            var cmp1 = this.x < trg.x ? -1 : (this.x > trg.x ? 1 : 0);
            if (cmp1 != 0) return cmp1;
            return this.y < trg.y ? -1 : (this.y > trg.y ? 1 : 0);
        }

        /// <summary>
        /// Folds y into the embedded seed first and x second, each with the same shift, xor and add
        /// step as char1. The two fields therefore enter the mix at different stages.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            var acc1 = Licensing.EmbeddedData.GetValue(3560);
            acc1 = Licensing.EmbeddedData.GetValue(3564) + (((this.y << Licensing.EmbeddedData.GetValue(3568)) ^ this.y) + ((acc1 << Licensing.EmbeddedData.GetValue(3572)) + (acc1 >> Licensing.EmbeddedData.GetValue(3576))));
            acc1 = Licensing.EmbeddedData.GetValue(3580) + (((this.x << Licensing.EmbeddedData.GetValue(3584)) ^ this.x) + ((acc1 << Licensing.EmbeddedData.GetValue(3588)) + (acc1 >> Licensing.EmbeddedData.GetValue(3592))));
            return acc1;
        }

        public override int GetHashCode()
        {
            var comp = LanguagePrimitives.GenericEqualityComparer;
            return GetHashCode(comp);
        }

        /// <summary>
        /// Both fields must match, with x tested first; a mismatch in x returns false without
        /// reading y.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            bool pattern_result = obj is char2;

            if (!pattern_result)
            {
                return false;
            }
            else
            {
                var trg = (char2)obj;

                if (this.x == trg.x)
                {
                    return this.y == trg.y;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// String representation of char2.
        /// </summary>
        public override string ToString()
        {
            // The curried format takes x and then y, so char2(1,-2) prints 1,-2.
            return PrintfModule
                .PrintFormatToStringThen<string, FSharpFunc<sbyte, FSharpFunc<sbyte, string>>>
                    (FSharpFunc<string, string>.FromConverter(s => s), new PrintfFormat<FSharpFunc<sbyte, FSharpFunc<sbyte, string>>, Unit, string, string, Tuple<sbyte, sbyte>>("%d,%d"))
                .Invoke(this.x)
                .Invoke(this.y);
        }

        public bool Equals(char2 obj)
        {
            var trg = obj;

            if (this.x == trg.x)
            {
                return this.y == trg.y;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Once the type test passes, it applies the same x-then-y check as the typed Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool pattern_result = obj is char2;

            if (!pattern_result)
            {
                return false;
            }
            else
            {
                var x = (char2)obj;
                var trg = x;

                if (this.x == trg.x)
                {
                    return this.y == trg.y;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
