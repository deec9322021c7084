/*
 * A two-byte value type of fields x and y, stored in that order in exactly two bytes. Equality and
 * hashing both use both fields, so equal values hash equally. Ordering is lexicographic, with x
 * first and y consulted only on a tie. The object and comparer overloads share that logic and
 * never consult their comparer arguments.
 */
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
	/// <summary>
	/// Alea uchar2 value type.
	/// </summary>
	[System.Serializable]
	[StructLayout(LayoutKind.Sequential,Size=2)]
	[Align(2)]
	[StructAttribute]
	[CompilationMapping(SourceConstructFlags.ObjectType)]
	public struct uchar2:  System.IEquatable<Alea.uchar2>,System.Collections.IStructuralEquatable,
	System.IComparable<Alea.uchar2>,System.IComparable,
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
		/// ReflectedDefinition makes this constructor's body available as an F# quotation at
		/// runtime.
		/// </summary>
		[ReflectedDefinition]
		public uchar2(byte x,byte y)
		{
			this.x = x;
			this.y = y;
		}
		/// <summary>
		/// Compares x first and returns as soon as it differs, so (1,9) against (2,0) gives -1;
		/// only equal x values fall through to y.
		/// </summary>
		public int CompareTo(Alea.uchar2 obj)
		{
			Alea.uchar2 objTyped = obj;
			Alea.uchar2 left = this;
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
			if(num2 < num3)
				return -1;
			return (num2 > num3 ? 1 : 0);
		}
		public int CompareTo(object obj)
		{
			// Unboxing throws if obj is null or not a uchar2, rather than returning a sign.
			return this.CompareTo((Alea.uchar2)obj);
		}
		public int CompareTo(object obj,System.Collections.IComparer comp)
		{
			Alea.uchar2 objTyped = (Alea.uchar2)obj;
			Alea.uchar2 left = this;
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
			if(num2 < num3)
				return -1;
			return (num2 > num3 ? 1 : 0);
		}
		/// <summary>
		/// Folds y and then x into the hash, each step adding 217 and the byte to twice the
		/// previous hash; for (1,2) that is 217+2=219, then 217+1+438=656. With byte inputs the sum
		/// stays small, so the shift by 28 adds nothing and no wrapping occurs.
		/// </summary>
		public int GetHashCode(System.Collections.IEqualityComparer comp)
		{
			int hash;
			hash = 0;
			hash = unchecked (217 + (y + ((hash << 1) + (hash >> 28))));
			hash = unchecked (217 + (x + ((hash << 1) + (hash >> 28))));
			return hash;
		}
		public override int GetHashCode()
		{
			return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}
		public bool Equals(object obj,System.Collections.IEqualityComparer comp)
		{
			bool result;
			if(!(obj is Alea.uchar2))
			{
				result = false;
			}
			else
			{
				Alea.uchar2 objTyped;
				objTyped = (Alea.uchar2)obj;
				Alea.uchar2 left;
				left = this;
				if(left.x == objTyped.x)
					result = left.y == objTyped.y;
				else
					result = false;
			}
			return result;
		}
		public override string ToString()
		{
			FSharpFunc<byte,FSharpFunc<byte,string>> format = PrintfModule.PrintFormatToStringThen<string,FSharpFunc<byte,FSharpFunc<byte,string>>>(
				FSharpFunc<string,string>.FromConverter(text => text),
				new PrintfFormat<FSharpFunc<byte,FSharpFunc<byte,string>>,Unit,string,string,System.Tuple<byte,byte>>(StringPool.GetMessage(3996)));
			// Applies the curried formatter to x and then y; the identity continuation returns the
			// formatted text unchanged.
			return FSharpFunc<byte,byte>.InvokeFast<string>(format,this.x,this.y);
		}
		public bool Equals(Alea.uchar2 obj)
		{
			Alea.uchar2 other = obj;
			Alea.uchar2 left = this;
			if(left.x == other.x)
				return left.y == other.y;
			else
				return false;
		}
		public override bool Equals(object obj)
		{
			if(!(obj is Alea.uchar2))
				return false;
			else
				return this.Equals((Alea.uchar2)obj);
		}
	}
}
