/*
 * Half-open index range [Begin, End) with structural equality, ordering and hashing, plus tile
 * helpers. Ranges order by Begin, then by End. Count and Length both give End - Begin. GetTile
 * splits count items into tiles of nv and clips the last tile to count.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    [Serializable]
    public struct Range : IEquatable<Range>, IStructuralEquatable, IComparable<Range>, IComparable, IStructuralComparable
    {
        public int Begin;

        public int End;

        public int Length
        {
            get { return End - Begin; }
        }
        
        [ReflectedDefinition]
        public Range(int iBegin, int iEnd)
        {
            this.Begin = iBegin;
            this.End = iEnd;
        }

        public int CompareTo(Range obj)
        {
			Range n = obj;
			int i;
			// Begin decides the order; End is compared only when the begins are equal.
			int num = this.Begin < n.Begin ? -1 : (this.Begin > n.Begin ? 1 : 0);
			if (num >= 0)
			{
				if (num <= 0)
				{
					i = this.End < n.End ? -1 : (this.End > n.End ? 1 : 0);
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
            return this.CompareTo((Range)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
			Range range = (Range)obj;
			Range n = range;
			int i;
			int num = this.Begin < n.Begin ? -1 : (this.Begin > n.Begin ? 1 : 0);
			if (num >= 0)
			{
				if (num <= 0)
				{
					i = this.End < n.End ? -1 : (this.End > n.End ? 1 : 0);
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
            int num = 0;
            // Mixes End first and then Begin with a shift combine: Begin=1, End=2 gives num=2,
            // then 1 + (2<<6) + (2>>2) = 129.
            num = 0 + (End + ((num << 6) + (num >> 2)));
            num = 0 + (Begin + ((num << 6) + (num >> 2)));
            return num;
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            return LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<Range>(obj) && (this.Begin == ((Range)obj).Begin ? this.End == ((Range)obj).End : false);
        }

        [ReflectedDefinition]
        public static int Count(Range range)
        {
            return range.End - range.Begin;
        }

        [ReflectedDefinition]
        public static bool Valid(Range range)
        {
            // Empty ranges and inverted ranges, where End is not above Begin, are not valid.
            return range.End > range.Begin;
        }

        [ReflectedDefinition]
        public static Range GetTile(int cta, int nv, int count)
        {
            // Tile cta covers [nv*cta, nv*(cta+1)) clipped to count: nv=256, count=600, cta=2
            // gives [512,600). With cta=3 the tile is [768,600), whose begin is past its end, so
            // Valid rejects it.
            int begin = nv * cta;
            int num = nv * (cta + 1);
            int end = count < num ? count : num;
            return new Range(begin, end);
        }

        public bool Equals(Range obj)
        {
            Range range = obj;
            return this.Begin == range.Begin ? this.End == range.End : false;
        }

        public override bool Equals(object obj)
        {
            return LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<Range>(obj) && this.Equals((Range)obj);
        }
    }
}
