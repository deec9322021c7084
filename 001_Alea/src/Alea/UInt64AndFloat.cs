/*
 * Overlays a 64-bit unsigned integer and a double on the same eight bytes, so writing either field
 * changes what the other reads. On top of that overlay it provides F# structural equality,
 * ordering and hashing. Both ordering and equality test the integer view first and the double view
 * second. ToString prints both views through a single F# printf format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
    [Serializable]
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    [StructAttribute()]
    [Union()]
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public struct UInt64AndFloat : IEquatable<UInt64AndFloat>, IStructuralEquatable, IComparable<UInt64AndFloat>, IComparable, IStructuralComparable
    {
        [FieldOffset(0)]
        public ulong uint64;
        /// <summary>
        /// Shares offset 0 with uint64; for example, setting this to 1.0 makes uint64 read
        /// 0x3FF0000000000000.
        /// </summary>
        [FieldOffset(0)]
        public double @float;

        public int CompareTo(UInt64AndFloat obj)
        {
            UInt64AndFloat union = obj;
            // Unsigned order of the raw bits decides first, so 1.0 (0x3FF0000000000000) sorts
            // before -1.0 (0xBFF0000000000000), and any double with the sign bit set sorts after
            // any double without it.
            int num = LanguagePrimitives.GenericComparer.Compare(uint64, union.uint64);
            if (num == 0)
            {
                // In the double tie-break, values that are neither less nor greater yield 0, and
                // that includes NaN against anything.
                if (!(@float < union.@float))
                {
                    if (@float > union.@float)
                        return 1;
                    else
                        return 0;
                }
                else
                    return -1;
            }
            else
                return num;
        }
        public int CompareTo(object obj)
        {
            // Unboxing throws InvalidCastException for another type and NullReferenceException for
            // null.
            return ((UInt64AndFloat)this).CompareTo((UInt64AndFloat)obj);
        }
        public int CompareTo(object obj, IComparer comp)
        {
            UInt64AndFloat union = (UInt64AndFloat)obj;
            // Follows the same ordering as the typed CompareTo, except that the integer step uses
            // the supplied comparer.
            int num = comp.Compare(uint64, union.uint64);
            if (num == 0)
            {
                if (!(@float < union.@float))
                {
                    if (@float > union.@float)
                        return 1;
                    else
                        return 0;
                }
                else
                    return -1;
            }
            else
                return num;
        }
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = -340263930;
            num = (-1521134295 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, @float)) + (num << 6) + (num >> 2);
            ulong num1 = uint64;
            // Folds the 64 bits to 32 by XORing the low and high halves, so 0x0000000100000001
            // gives 1 ^ 1 = 0; this is mixed in after the double hash.
            return (-1521134295 + ((int)num1 ^ (int)(num1 >> 32))) + (num << 6) + (num >> 2);
        }
        public override int GetHashCode()
        {
            return ((UInt64AndFloat)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!(obj is UInt64AndFloat))
                return false;
            UInt64AndFloat union = (UInt64AndFloat)obj;
            // Plain == on doubles here means two unions holding the same NaN bits are unequal
            // under this overload.
            if (uint64 == union.uint64)
                return @float == union.@float;
            return false;
        }
        public override string ToString()
        {
            // The format text comes from the string pool, and the resulting curried function takes
            // the integer view first and then the double view.
            FSharpFunc<ulong, FSharpFunc<double, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<ulong, FSharpFunc<double, string>>>(new SourceComparers.UInt64AndFloatFormatIdentity(), new PrintfFormat<FSharpFunc<ulong, FSharpFunc<double, string>>, Unit, string, string, Tuple<ulong, double>>(StringPool.ReadString(4142)));
            return FSharpFunc<ulong, double>.InvokeFast<string>(new SourceComparers.ULongDoubleToStringWrapper(format), this.uint64, this.@float);
        }
        public bool Equals(UInt64AndFloat obj)
        {
            UInt64AndFloat union = obj;
            if (uint64 == union.uint64)
            {
                double @float = this.@float;
                double float_1 = union.@float;
                int num;
                // x != x is true only for NaN, so num becomes 1 when both doubles are NaN, and
                // that pair is then reported equal, unlike with plain ==.
                if (@float != @float)
                    num = float_1 != float_1 ? 1 : 0;
                else
                    num = 0;
                if (num != 0)
                    return true;
                return @float == float_1;
            }
            return false;
        }
        public override bool Equals(object obj)
        {
            // The type test before the unboxing cast makes any other type, or null, return false
            // rather than throw.
            if (!(obj is UInt64AndFloat))
                return false;
            return ((UInt64AndFloat)this).Equals((UInt64AndFloat)obj);
        }
    }
}
