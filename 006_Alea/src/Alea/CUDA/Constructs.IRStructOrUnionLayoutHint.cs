/*
 * Holds a record of a struct or union layout: an array of field offsets and a total size. They are
 * stored in fields named Sizes and Packing and exposed as FieldOffsets and StructSize. Ordering
 * compares the offset array first and uses the size only as a tie-breaker. Hashing mixes in the
 * size first and then the array.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class IRStructOrUnionLayoutHint : IStructuralEquatable, IEquatable<IRStructOrUnionLayoutHint>, IComparable<IRStructOrUnionLayoutHint>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Backs FieldOffsets. The constructor stores the caller's array reference, so later
            /// changes to that array show through this record and change its hash and ordering.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int[] Sizes;
            /// <summary>
            /// Holds the structSize argument, which is read back through StructSize.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int Packing;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public int[] FieldOffsets { get { return Sizes; } }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int StructSize { get { return Packing; } }

            /// <summary>
            /// Does no checks: a null array or a negative size is stored as given.
            /// </summary>
            public IRStructOrUnionLayoutHint(int[] fieldOffsets, int structSize)
            {
                this.Sizes = fieldOffsets;
                this.Packing = structSize;
            }

            public int CompareTo(IRStructOrUnionLayoutHint obj)
            {
                // A null argument ranks below any hint, so the result is 1.
                if (obj == null)
                {
                    return 1;
                }
                // The array comparison decides the result unless the arrays compare equal; only
                // then is the size compared.
                int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<int[]>(LanguagePrimitives.GenericComparer, Sizes, obj.Sizes);
                if (result < 0)
                {
                    return result;
                }
                if (result > 0)
                {
                    return result;
                }
                int thisSize = Packing;
                int otherSize = obj.Packing;
                if (thisSize < otherSize)
                {
                    return -1;
                }
                return thisSize > otherSize ? 1 : 0;
            }

            public int CompareTo(object obj)
            {
                return CompareTo((IRStructOrUnionLayoutHint)obj);
            }

            /// <summary>
            /// Unlike CompareTo(object), this overload passes comp to the array comparison; the
            /// size is still compared as a plain integer.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                IRStructOrUnionLayoutHint other = (IRStructOrUnionLayoutHint)obj;
                if (other == null)
                {
                    return 1;
                }
                int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<int[]>(comp, Sizes, other.Sizes);
                if (result < 0)
                {
                    return result;
                }
                if (result > 0)
                {
                    return result;
                }
                int thisSize = Packing;
                int otherSize = other.Packing;
                if (thisSize < otherSize)
                {
                    return -1;
                }
                return thisSize > otherSize ? 1 : 0;
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Mixes in Packing first. Starting from 0, the shift term is 0, so hash =
                // -1640531527 + Packing; for example, a Packing of 16 gives -1640531511. The array
                // hash is then folded in with the same step.
                int hash = 0;
                hash = -1640531527 + (Packing + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<int[]>(comp, Sizes) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            /// <summary>
            /// Uses the generic equality comparer so that this result matches the structural
            /// overload.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
        }
    }
}
