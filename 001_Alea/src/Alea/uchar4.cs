/*
 * A four-byte value type of fields x, y, z and w, stored sequentially in exactly four bytes with
 * four-byte alignment. Equality needs all four fields equal, and the hash folds in all four, which
 * keeps equal values on equal hashes. Ordering is lexicographic over x, y, z, w, and a later field
 * counts only when every earlier one ties. The object and structural overloads reuse this logic
 * and never consult their comparer arguments.
 */
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
	/// <summary>
	/// Alea uchar4 value type.
	/// </summary>
	[System.Serializable]
	[StructLayout(LayoutKind.Sequential,Size=4)]
	[Align(4)]
	[StructAttribute]
	[CompilationMapping(SourceConstructFlags.ObjectType)]
	public struct uchar4:  System.IEquatable<Alea.uchar4>,System.Collections.IStructuralEquatable,
	System.IComparable<Alea.uchar4>,System.IComparable,
	System.Collections.IStructuralComparable
	{
		/// <summary>
		/// x field.
		/// </summary>
		public byte x;
		/// <summary>
		/// y field.
		/// </summary>
		public byte y;
		/// <summary>
		/// z field.
		/// </summary>
		public byte z;
		/// <summary>
		/// w field.
		/// </summary>
		public byte w;
		/// <summary>
		/// ReflectedDefinition lets F# retrieve this constructor's body as a quotation at runtime;
		/// the body only stores the four bytes.
		/// </summary>
		[ReflectedDefinition]
		public uchar4(byte x,byte y,byte z,byte w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		/// <summary>
		/// Returns at the first differing field, so (1,2,3,9) against (1,2,4,0) gives -1 at z
		/// without looking at w; only a full tie yields 0.
		/// </summary>
		public int CompareTo(Alea.uchar4 obj)
		{
			Alea.uchar4 objTyped = obj;
			Alea.uchar4 left = this;
			byte num;
			num = left.x;
			byte num1;
			num1 = objTyped.x;
			int result;
			result = num < num1 ? -1 : (num > num1 ? 1 : 0);
			if(result < 0)
				return result;
			if(result > 0)
				return result;
			byte num2;
			num2 = left.y;
			byte num3;
			num3 = objTyped.y;
			int result1;
			result1 = num2 < num3 ? -1 : (num2 > num3 ? 1 : 0);
			if(result1 < 0)
				return result1;
			if(result1 > 0)
				return result1;
			byte num4;
			num4 = left.z;
			byte num5;
			num5 = objTyped.z;
			int result2;
			result2 = num4 < num5 ? -1 : (num4 > num5 ? 1 : 0);
			if(result2 < 0)
				return result2;
			if(result2 > 0)
				return result2;
			byte num6;
			num6 = left.w;
			byte num7;
			num7 = objTyped.w;
			if(num6 < num7)
				return -1;
			return (num6 > num7 ? 1 : 0);
		}
		public int CompareTo(object obj)
		{
			return this.CompareTo((Alea.uchar4)obj);
		}
		/// <summary>
		/// Gives the same ordering as the typed overload; unboxing obj throws if it is null or
		/// another type.
		/// </summary>
		public int CompareTo(object obj,System.Collections.IComparer comp)
		{
			Alea.uchar4 objTyped = (Alea.uchar4)obj;
			Alea.uchar4 left = this;
			byte num;
			num = left.x;
			byte num1;
			num1 = objTyped.x;
			int result;
			result = num < num1 ? -1 : (num > num1 ? 1 : 0);
			if(result < 0)
				return result;
			if(result > 0)
				return result;
			byte num2;
			num2 = left.y;
			byte num3;
			num3 = objTyped.y;
			int result1;
			result1 = num2 < num3 ? -1 : (num2 > num3 ? 1 : 0);
			if(result1 < 0)
				return result1;
			if(result1 > 0)
				return result1;
			byte num4;
			num4 = left.z;
			byte num5;
			num5 = objTyped.z;
			int result2;
			result2 = num4 < num5 ? -1 : (num4 > num5 ? 1 : 0);
			if(result2 < 0)
				return result2;
			if(result2 > 0)
				return result2;
			byte num6;
			num6 = left.w;
			byte num7;
			num7 = objTyped.w;
			if(num6 < num7)
				return -1;
			return (num6 > num7 ? 1 : 0);
		}
		/// <summary>
		/// Folds in w, z, y and x in that order, each step being 217 plus the field plus twice the
		/// prior hash; for (1,2,3,4) the steps give 221, 662, 1543, then 217+1+3086=3304. Byte
		/// inputs keep every intermediate value small, so the shift by 28 adds nothing and no
		/// wrapping occurs.
		/// </summary>
		public int GetHashCode(System.Collections.IEqualityComparer comp)
		{
			int hash;
			hash = 0;
			hash = unchecked (217 + (w + ((hash << 1) + (hash >> 28))));
			hash = unchecked (217 + (z + ((hash << 1) + (hash >> 28))));
			hash = unchecked (217 + (y + ((hash << 1) + (hash >> 28))));
			hash = unchecked (217 + (x + ((hash << 1) + (hash >> 28))));
			return hash;
		}
		public override int GetHashCode()
		{
			return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}
		/// <summary>
		/// An is-test guards the unboxing, so null or a foreign type yields false; the nested
		/// checks stop at the first unequal field.
		/// </summary>
		public bool Equals(object obj,System.Collections.IEqualityComparer comp)
		{
			bool result;
			if(!(obj is Alea.uchar4))
			{
				result = false;
			}
			else
			{
				Alea.uchar4 objTyped;
				objTyped = (Alea.uchar4)obj;
				Alea.uchar4 left;
				left = this;
				if(left.x == objTyped.x)
				{
					if(left.y == objTyped.y)
					{
						if(left.z == objTyped.z)
							result = left.w == objTyped.w;
						else
							result = false;
					}
					else
						result = false;
				}
				else
					result = false;
			}
			return result;
		}
		public override string ToString()
		{
			FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,string>>>> format = PrintfModule.PrintFormatToStringThen<string,FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,string>>>>>(
				FSharpFunc<string,string>.FromConverter(text => text),
				new PrintfFormat<FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,string>>>>,Unit,string,string,System.Tuple<byte,byte,byte,byte>>(StringPool.GetMessage(4032)));
			// Passes x, y, z and w to the curried formatter built from the string pool; the
			// identity continuation hands back the formatted text.
			return FSharpFunc<byte,byte>.InvokeFast<byte,byte,string>(format,this.x,this.y,this.z,this.w);
		}
		public bool Equals(Alea.uchar4 obj)
		{
			Alea.uchar4 other = obj;
			Alea.uchar4 left = this;
			if(left.x == other.x)
			{
				if(left.y == other.y)
				{
					if(left.z == other.z)
						return left.w == other.w;
					else
						return false;
				}
				else
					return false;
			}
			else
				return false;
		}
		public override bool Equals(object obj)
		{
			if(!(obj is Alea.uchar4))
				return false;
			else
				return this.Equals((Alea.uchar4)obj);
		}
	}
}
