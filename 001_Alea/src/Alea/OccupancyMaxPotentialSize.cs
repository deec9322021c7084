/*
 * OccupancyMaxPotentialSize is an immutable pair of a minimum grid size and a block size, with
 * value equality, ordering and hashing. Both fields are set only by the constructor. Ordering is
 * lexicographic, with minGridSize first, and hashing folds blockSize and then minGridSize with a
 * shift mix.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using Microsoft.FSharp.Core;

namespace Alea
{
    // occupancy calculator result of a specific kernel launch configuration
    [Serializable]
    public struct OccupancyMaxPotentialSize : IEquatable<OccupancyMaxPotentialSize>, IStructuralEquatable, IComparable<OccupancyMaxPotentialSize>, IComparable, IStructuralComparable
    {
        // internal parameters, we use access methods to read this record
        internal int minGridSize;
        internal int blockSize;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int MinGridSize
        {
            get { return this.minGridSize; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int BlockSize
        {
            get { return this.blockSize; }
        }

        public OccupancyMaxPotentialSize(int minGridSize, int blockSize)
        {
            this.minGridSize = minGridSize;
            this.blockSize = blockSize;
        }

        public int CompareTo(OccupancyMaxPotentialSize obj)
        {
            // Block size decides only on a tie: (2, 512) sorts before (3, 64) because 2 < 3.
            int num = this.minGridSize.CompareTo(obj.minGridSize);
            if (num != 0)
            {
                return num;
            }
            return this.blockSize.CompareTo(obj.blockSize);
        }

        public int CompareTo(object obj)
        {
            // Unboxing throws for a null argument or a boxed value of another type instead of
            // returning a sign.
            return this.CompareTo((OccupancyMaxPotentialSize)obj);
        }

        /// <summary>
        /// comp is ignored, so the result matches the typed CompareTo.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            OccupancyMaxPotentialSize occupancyMaxPotentialSize = (OccupancyMaxPotentialSize)obj;
            int num = this.minGridSize.CompareTo(occupancyMaxPotentialSize.minGridSize);
            if (num != 0)
            {
                return num;
            }
            return this.blockSize.CompareTo(occupancyMaxPotentialSize.blockSize);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int num = 0;
            // Since num starts at 0, this step gives blockSize; the next gives minGridSize +
            // (blockSize << 6) + (blockSize >> 2), e.g. blockSize 256 and minGridSize 10 give 10 +
            // 16384 + 64 = 16458. comp is unused.
            num = 0 + (this.blockSize + ((num << 6) + (num >> 2)));
            return 0 + (this.minGridSize + ((num << 6) + (num >> 2)));
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Null or another type yields false; otherwise both fields must match, and comp is not
            // consulted.
            return LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<OccupancyMaxPotentialSize>(obj) && this.Equals((OccupancyMaxPotentialSize)obj);
        }

        public override string ToString()
        {
            return String.Format("min grid size: {0}, block size: {1}", this.minGridSize, this.blockSize);
        }

        public bool Equals(OccupancyMaxPotentialSize obj)
        {
            return this.minGridSize == obj.minGridSize && this.blockSize == obj.blockSize;
        }

        public override bool Equals(object obj)
        {
            return LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<OccupancyMaxPotentialSize>(obj) && this.Equals((OccupancyMaxPotentialSize)obj);
        }
    }
}
