/*
 * Overlays a 32-bit unsigned integer and a 32-bit float on the same four bytes, so writing either
 * field changes what the other reads. On top of that overlay it provides F# structural equality,
 * ordering and hashing. Both ordering and equality test the integer view first and the float view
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
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [StructAttribute()]
    [Union()]
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public struct UInt32AndFloat32 : IEquatable<UInt32AndFloat32>, IStructuralEquatable, IComparable<UInt32AndFloat32>, IComparable, IStructuralComparable
    {
        [FieldOffset(0)]
        public uint uint32;
        [FieldOffset(0)]
        public float float32;
        public int CompareTo(UInt32AndFloat32 obj)
        {
            UInt32AndFloat32 union = obj;
            // Unsigned order of the raw bits decides first, so 1.0f (0x3F800000) sorts before
            // -1.0f (0xBF800000), and any float with the sign bit set sorts after any float
            // without it.
            int num = LanguagePrimitives.GenericComparer.Compare(uint32, union.uint32);
            if (num == 0)
            {
                // In the float tie-break, values that are neither less nor greater yield 0, and
                // that includes NaN against anything.
                if (!(float32 < union.float32))
                {
                    if (float32 > union.float32)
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
            return ((UInt32AndFloat32)this).CompareTo((UInt32AndFloat32)obj);
        }
        public int CompareTo(object obj, IComparer comp)
        {
            UInt32AndFloat32 union = (UInt32AndFloat32)obj;
            // Follows the same ordering as the typed CompareTo, except that the integer step uses
            // the supplied comparer.
            int num = comp.Compare(uint32, union.uint32);
            if (num == 0)
            {
                if (!(float32 < union.float32))
                {
                    if (float32 > union.float32)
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
            // The float hash is mixed in first, then the integer bits cast straight to int; for
            // example, uint32 0xFFFFFFFF contributes -1.
            num = (-1521134295 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, float32)) + (num << 6) + (num >> 2);
            num = (-1521134295 + (int)uint32) + (num << 6) + (num >> 2);
            return num;
        }
        public override int GetHashCode()
        {
            return ((UInt32AndFloat32)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!(obj is UInt32AndFloat32))
                return false;
            UInt32AndFloat32 union = (UInt32AndFloat32)obj;
            // Plain == on floats here means two unions holding the same NaN bits are unequal under
            // this overload.
            if (uint32 == union.uint32)
                return float32 == union.float32;
            return false;
        }
        public override string ToString()
        {
            // The format text comes from the string pool, and the resulting curried function takes
            // the integer view first and then the float view.
            FSharpFunc<uint, FSharpFunc<float, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<uint, FSharpFunc<float, string>>>(new SourceComparers.UInt32AndFloat32FormatIdentity(), new PrintfFormat<FSharpFunc<uint, FSharpFunc<float, string>>, Unit, string, string, Tuple<uint, float>>(StringPool.ReadString(4142)));
            return FSharpFunc<uint, float>.InvokeFast<string>(new SourceComparers.UIntFloatToStringWrapper(format), this.uint32, this.float32);
        }
        public bool Equals(UInt32AndFloat32 obj)
        {
            UInt32AndFloat32 union = obj;
            if (uint32 == union.uint32)
            {
                float float32 = this.float32;
                float float32_1 = union.float32;
                int num;
                // x != x is true only for NaN, so num becomes 1 when both floats are NaN, and that
                // pair is then reported equal, unlike with plain ==.
                if (float32 != float32)
                    num = float32_1 != float32_1 ? 1 : 0;
                else
                    num = 0;
                if (num != 0)
                    return true;
                return float32 == float32_1;
            }
            return false;
        }
      public override bool Equals(object obj)
      {
          // The type test before the unboxing cast makes any other type, or null, return false
          // rather than throw.
          if (!(obj is UInt32AndFloat32))
              return false;
          return ((UInt32AndFloat32)this).Equals((UInt32AndFloat32)obj);
      }
    }
}
