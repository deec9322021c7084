/*
 * Pairs two index ranges, one in each of the two inputs being merged, and derives sub-ranges for
 * partitioning. Comparison and equality go by the A range first, then the B range, and hashing
 * combines both. In the Partition methods, mp counts the elements taken from A, and diag minus mp
 * counts those taken from B, up to that cross-diagonal.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    [Serializable]
    public struct MergeRange : IEquatable<MergeRange>, IStructuralEquatable, IComparable<MergeRange>, IComparable, IStructuralComparable
    {
        public Range ARange;

        public Range BRange;

		[ReflectedDefinition]
		public MergeRange(Range a, Range b)
		{
			this.ARange = a;
			this.BRange = b;
		}

		[ReflectedDefinition]
		public MergeRange(int aBegin, int aEnd, int bBegin, int bEnd)
			: this(new Range(aBegin, aEnd), new Range(bBegin, bEnd))
		{
		}

		/// <summary>
		/// Orders by ARange, and only when those are equal by BRange; the result is the sign that
		/// Range.CompareTo returns.
		/// </summary>
		public int CompareTo(MergeRange obj)
		{
			MergeRange n = obj;
			int i;
			int num = this.ARange.CompareTo(n.ARange);
			if (num >= 0)
			{
				if (num <= 0)
				{
					i = this.BRange.CompareTo(n.BRange);
				}
				else
				{
					i = num;
				}
			}
			else
			{
				i = num;
			}
			return i;
		}

		public int CompareTo(object obj)
		{
			return this.CompareTo((MergeRange)obj);
		}

		public int CompareTo(object obj, IComparer comp)
		{
			MergeRange mergeRange = (MergeRange)obj;
			MergeRange n = mergeRange;
			int i;
			int num = this.ARange.CompareTo(n.ARange, comp);
			if (num >= 0)
			{
				if (num <= 0)
				{
					i = this.BRange.CompareTo(n.BRange, comp);
				}
				else
				{
					i = num;
				}
			}
			else
			{
				i = num;
			}
			return i;
		}

		public int GetHashCode(IEqualityComparer comp)
		{
			// The shifted zero terms add nothing, so the hash is just the sum of the two range
			// hashes; swapping the A and B ranges gives the same hash.
			return 0 + (this.BRange.GetHashCode(comp) + ((0 << 6) + (0 >> 2))) + (this.ARange.GetHashCode(comp) + ((0 << 6) + (0 >> 2)));
		}

		public override int GetHashCode()
		{
			return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}

		public bool Equals(object obj, IEqualityComparer comp)
		{
			return LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MergeRange>(obj) && (this.ARange.Equals(((MergeRange)obj).ARange, comp) && this.BRange.Equals(((MergeRange)obj).BRange, comp));
		}

		[ReflectedDefinition]
		public static MergeRange Partition(MergeRange r, int mp0, int diag)
		{
			// Only the begins move, and both ends are kept: A=[10,20), B=[30,40), mp0=3, diag=5
			// gives A=[13,20), B=[32,40).
			return new MergeRange(r.ARange.Begin + mp0, r.ARange.End, r.BRange.Begin + diag - mp0, r.BRange.End);
		}

		[ReflectedDefinition]
		public static MergeRange Partition(MergeRange r, int mp0, int diag0, int mp1, int diag1)
		{
			// Cuts out the slice between two diagonals: with A starting at 10 and B at 30, mp0=2,
			// diag0=4, mp1=5, diag1=9 gives A=[12,15), B=[32,34).
			return new MergeRange(r.ARange.Begin + mp0, r.ARange.Begin + mp1, r.BRange.Begin + diag0 - mp0, r.BRange.Begin + diag1 - mp1);
		}

		[ReflectedDefinition]
		public static int Total(MergeRange range)
		{
			// The count of items in both ranges, which is also the length of the diagonal span
			// they cover.
			return range.ARange.End - range.ARange.Begin + (range.BRange.End - range.BRange.Begin);
		}

		[ReflectedDefinition]
		public static MergeRange ToLocal(MergeRange range)
		{
			int num = range.ARange.End - range.ARange.Begin;
			int num2 = range.BRange.End - range.BRange.Begin;
			// Rebases both ranges into one local buffer, with A at [0,a) followed by B at [a,a+b);
			// lengths 3 and 4 give [0,3) and [3,7).
			return new MergeRange(0, num, num, num + num2);
		}

		public bool Equals(MergeRange obj)
		{
			MergeRange n = obj;
			return this.ARange.Equals(n.ARange) ? this.BRange.Equals(n.BRange) : false;
		}

		public override bool Equals(object obj)
		{
			return LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MergeRange>(obj) && this.Equals((MergeRange)obj);
		}
	}
}
