/*
 * A three-byte value type of fields x, y and z, laid out sequentially in exactly three bytes with
 * byte alignment. Equality requires all three fields to match, and hashing folds in all three, so
 * equal values hash equally. Ordering is lexicographic in x, y, z order, with each later field
 * consulted only on a tie. The object and comparer overloads share that logic and ignore their
 * comparer arguments.
 */
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
	/// <summary>
	/// Alea uchar3 value type.
	/// </summary>
	[System.Serializable]
	[StructLayout(LayoutKind.Sequential,Size=3)]
	[Align(1)]
	[StructAttribute]
	[CompilationMapping(SourceConstructFlags.ObjectType)]
	public struct uchar3:  System.IEquatable<Alea.uchar3>,System.Collections.IStructuralEquatable,
	System.IComparable<Alea.uchar3>,System.IComparable,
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
		[ReflectedDefinition]
		public uchar3(byte x,byte y,byte z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		/// <summary>
		/// Each stage returns as soon as its field differs, so (2,0,0) sorts after (1,255,255)
		/// because x alone decides; z is reached only when x and y both match.
		/// </summary>
		public int CompareTo(Alea.uchar3 obj)
		{
			Alea.uchar3 objTyped = obj;
			Alea.uchar3 left = this;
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
			if(num4 < num5)
				return -1;
			return (num4 > num5 ? 1 : 0);
		}
		public int CompareTo(object obj)
		{
			return this.CompareTo((Alea.uchar3)obj);
		}
		/// <summary>
		/// Casting obj throws if it is null or not a uchar3, and the comp argument plays no part.
		/// </summary>
		public int CompareTo(object obj,System.Collections.IComparer comp)
		{
			Alea.uchar3 objTyped = (Alea.uchar3)obj;
			Alea.uchar3 left = this;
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
			if(num4 < num5)
				return -1;
			return (num4 > num5 ? 1 : 0);
		}
		/// <summary>
		/// Hashes z first, then y, then x, each step computing 217 plus the field plus twice the
		/// previous hash; for (1,2,3) the steps give 220, then 217+2+440=659, then 217+1+1318=1536.
		/// </summary>
		public int GetHashCode(System.Collections.IEqualityComparer comp)
		{
			int hash;
			hash = 0;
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
		/// Returns false rather than throwing for null or another type; fields are checked in x, y,
		/// z order and the first mismatch ends the test.
		/// </summary>
		public bool Equals(object obj,System.Collections.IEqualityComparer comp)
		{
			bool result;
			if(!(obj is Alea.uchar3))
			{
				result = false;
			}
			else
			{
				Alea.uchar3 objTyped;
				objTyped = (Alea.uchar3)obj;
				Alea.uchar3 left;
				left = this;
				if(left.x == objTyped.x)
				{
					if(left.y == objTyped.y)
						result = left.z == objTyped.z;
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
			FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,string>>> format = PrintfModule.PrintFormatToStringThen<string,FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,string>>>>(
				FSharpFunc<string,string>.FromConverter(text => text),
				new PrintfFormat<FSharpFunc<byte,FSharpFunc<byte,FSharpFunc<byte,string>>>,Unit,string,string,System.Tuple<byte,byte,byte>>(StringPool.GetMessage(4011)));
			// Supplies x, y and z to the curried formatter in that order, and the identity
			// continuation returns its text unchanged.
			return FSharpFunc<byte,byte>.InvokeFast<byte,string>(format,this.x,this.y,this.z);
		}
		public bool Equals(Alea.uchar3 obj)
		{
			Alea.uchar3 other = obj;
			Alea.uchar3 left = this;
			if(left.x == other.x)
			{
				if(left.y == other.y)
					return left.z == other.z;
				else
					return false;
			}
			else
				return false;
		}
		public override bool Equals(object obj)
		{
			if(!(obj is Alea.uchar3))
				return false;
			else
				return this.Equals((Alea.uchar3)obj);
		}
	}
}
