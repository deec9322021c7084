/*
 * A three-component single-precision value type with text formatting, lexicographic ordering,
 * hashing and equality. Ordering compares x, then y, then z, and returns at the first component
 * that differs. Equality and hashing both walk all three fields. NaN handling differs between
 * overloads: Equals(float3) and Equals(object) count NaN as equal to NaN per component, while
 * Equals(object, IEqualityComparer) uses plain == and so treats any NaN component as unequal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea {
	[Serializable, Align(4), StructLayout(LayoutKind.Sequential, Size=12), Struct]
	[CompilationMapping(SourceConstructFlags.ObjectType)]
	public struct float3 : IEquatable<float3>, IStructuralEquatable, IComparable<float3>, IComparable, IStructuralComparable
	{
		public override string ToString()
		{
			// Each component is formatted with %.5g, so (1, 2.5, 1/3) prints as (1,2.5,0.33333).
			return FSharpFunc<float, float>.InvokeFast(PrintfModule.PrintFormatToStringThen(FSharpFunc<string, string>.FromConverter(p0 => p0), new PrintfFormat<FSharpFunc<float, FSharpFunc<float, FSharpFunc<float, string>>>, Unit, string, string, Tuple<float, float, float>>("(%.5g,%.5g,%.5g)")), x, y, z);
		}
		/// <summary>
		/// The declared order x, y, z fixes the memory layout: three 4-byte floats fill the 12-byte
		/// sequential size exactly.
		/// </summary>
		public float x;
		
		public float y;
		
		public float z;
		
		[ReflectedDefinition]
		public float3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public int CompareTo(float3 obj)
		{
			float3 obj2 = obj;
			IComparer dictionary = LanguagePrimitives.GenericComparer;
			float num = x;
			float y = obj2.x;
			int num2;
			if (num < y)
			{
				num2 = -1;
			}
			else if (num > y)
			{
				num2 = 1;
			}
			else if (num == y)
			{
				num2 = 0;
			}
			else
			{
				// This branch is reached only when <, > and == all fail, which happens when either
				// value is NaN, so only NaN cases reach the F# generic comparer.
				num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(dictionary, num, y);
			}
			int num3 = num2;
			if (num3 != 0)
			{
				return num3;
			}
			dictionary = LanguagePrimitives.GenericComparer;
			num = this.y;
			y = obj2.y;
			int num4;
			if (num<y)
			{
				num4 = -1;
			}
			else if (num > y)
			{
				num4 = 1;
			}
			else if (num == y)
			{
				num4 = 0;
			}
			else
			{
				num4 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(dictionary, num, y);
			}
			int num5 = num4;
			if (num5 != 0)
			{
				return num5;
			}
			dictionary = LanguagePrimitives.GenericComparer;
			num = z;
			y = obj2.z;
			if (num<y)
			{
				return -1;
			}
			if (num > y)
			{
				return 1;
			}
			if (num == y)
			{
				return 0;
			}
			return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(dictionary, num, y);
		}
		
		public int CompareTo(object obj)
		{
			// obj must be a boxed float3; the unboxing cast throws for null or for any other type.
			return CompareTo((float3)obj);
		}
		
		/// <summary>
		/// The walk matches CompareTo(float3), but the supplied comp decides the NaN cases instead
		/// of the generic comparer.
		/// </summary>
		public int CompareTo(object obj, IComparer comp)
		{
			float3 obj2 = (float3)obj;
			IComparer dictionary = comp;
			float num = x;
			float y = obj2.x;
			int num2;
			if (num<y)
			{
				num2 = -1;
			}
			else if (num > y)
			{
				num2 = 1;
			}
			else if (num == y)
			{
				num2 = 0;
			}
			else
			{
				num2 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(dictionary, num, y);
			}
			int num3 = num2;
			if (num3 != 0)
			{
				return num3;
			}
			num = this.y;
			y = obj2.y;
			int num4;
			if (num<y)
			{
				num4 = -1;
			}
			else if (num > y)
			{
				num4 = 1;
			}
			else if (num == y)
			{
				num4 = 0;
			}
			else
			{
				num4 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(dictionary, num, y);
			}
			int num5 = num4;
			if (num5 != 0)
			{
				return num5;
			}
			num = z;
			y = obj2.z;
			if (num<y)
			{
				return -1;
			}
			if (num > y)
			{
				return 1;
			}
			if (num == y)
			{
				return 0;
			}
			return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(dictionary, num, y);
		}
		
		public int GetHashCode(IEqualityComparer comp)
		{
			int num = 0;
			IEqualityComparer dictionary = comp;
			float y = z;
			// The hash starts from z with num at 0, so the shift terms add nothing here. Each
			// later step adds the constant, the field hash and (num<<6)+(num>>2) of the running
			// value.
			num = 0 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(dictionary, y) + ((num << 6) + (num >> 2)));
			dictionary = comp;
			y = this.y;
			num =-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(dictionary, y) + ((num << 6) + (num >> 2)));
			dictionary = comp;
			y = x;
			return-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(dictionary, y) + ((num << 6) + (num >> 2)));
		}
		
		public override int GetHashCode()
		{
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}
		
		public bool Equals(object obj, IEqualityComparer comp)
		{
			// null or a non-float3 object yields false before any cast.
			if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<float3>(obj))
			{
				return false;
			}
			float3 obj2 = (float3)obj;
			// Plain == makes a NaN component unequal even to itself, so comp is never consulted.
			if (x == obj2.x)
			{
				if (this.y == obj2.y)
				{
					return z == obj2.z;
				}
				return false;
			}
			return false;
		}
		
		public bool Equals(float3 obj)
		{
			float3 obj2 = obj;
			// A component matches if it is == or both sides are NaN, so (NaN,0,0) equals itself; 0
			// and -0 also match.
			return (x == obj2.x || (float.IsNaN(x) && float.IsNaN(obj2.x))) && (y == obj2.y || (float.IsNaN(y) && float.IsNaN(obj2.y))) && (z == obj2.z || (float.IsNaN(z) && float.IsNaN(obj2.z)));
		}
		
		public override bool Equals(object obj)
		{
			if (!LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<float3>(obj))
			{
				return false;
			}
			// The object overload reuses the NaN-tolerant rule above after the type test.
			return Equals((float3)obj);
		}
	}
}
