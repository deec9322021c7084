/*
 * Holds a three-part integer extent in x, y and z that stands in for the CUDA runtime dim3,
 * filling any omitted trailing dimension with 1. Equality, ordering and hashing all read the
 * fields in the same x, y, z sequence, so equal extents compare as 0 and share a hash. Size gives
 * the total element count as the product of the three fields. ToString prints the three values
 * separated by commas.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Alea
{
    /// <summary>
    /// Mimic the CUDART.dim3 type.
    /// </summary>
    [Serializable]
    public struct dim3 : IEquatable<dim3>, IStructuralEquatable, IComparable<dim3>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Unspecified dimensions become 1 rather than 0, so dim3(256) describes 256 x 1 x 1 with
        /// Size 256.
        /// </summary>
        [ReflectedDefinition]
        public dim3(int x)
        {
            this.x = x;
            this.y = 1;
            this.z = 1;
        }

        /// <summary>
        /// Leaves only z at 1, so dim3(16, 8) yields 16 x 8 x 1 with Size 128.
        /// </summary>
        [ReflectedDefinition]
        public dim3(int x, int y)
        {
            this.x = x;
            this.y = y;
            this.z = 1;
        }

        [ReflectedDefinition]
        public dim3(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public int x;
        public int y;
        public int z;

        /// <summary>
        /// Orders by x, then y, then z, each through the F# generic comparer. For example,
        /// dim3(2,1,9) sorts before dim3(2,3,0) because y decides once x ties.
        /// </summary>
        public int CompareTo(dim3 obj)
        {
            var comp = LanguagePrimitives.GenericComparer;
            var cmp1 = comp.Compare(this.x, obj.x);
            if (cmp1 != 0) return cmp1;
            var cmp2 = comp.Compare(this.y, obj.y);
            if (cmp2 != 0) return cmp2;
            return comp.Compare(this.z, obj.z);
        }

        /// <summary>
        /// Unboxes first, so a null argument or a boxed value of another type throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            var trg = (dim3)obj;
            return CompareTo(trg);
        }

        /// <summary>
        /// Uses the same x, y, z order as the typed CompareTo, with each step returning exactly -1,
        /// 0 or 1.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var trg = (dim3)obj;
            var cmp1 = this.x < trg.x ? -1 : (this.x > trg.x ? 1 : 0);
            if (cmp1 != 0) return cmp1;
            var cmp2 = this.y < trg.y ? -1 : (this.y > trg.y ? 1 : 0);
            if (cmp2 != 0) return cmp2;
            return this.z < trg.z ? -1 : (this.z > trg.z ? 1 : 0);
        }

        /// <summary>
        /// Starts from an embedded seed and folds in z, then y, then x. Each step adds the field
        /// and an embedded constant to the accumulator shifted left and right. Only the three
        /// fields feed the hash, which keeps it consistent with Equals.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            var acc1 = Licensing.EmbeddedData.GetValue(3416);
            acc1 = Licensing.EmbeddedData.GetValue(3420) + (this.z + ((acc1 << Licensing.EmbeddedData.GetValue(3424)) + (acc1 >> Licensing.EmbeddedData.GetValue(3428))));
            acc1 = Licensing.EmbeddedData.GetValue(3432) + (this.y + ((acc1 << Licensing.EmbeddedData.GetValue(3436)) + (acc1 >> Licensing.EmbeddedData.GetValue(3440))));
            acc1 = Licensing.EmbeddedData.GetValue(3444) + (this.x + ((acc1 << Licensing.EmbeddedData.GetValue(3448)) + (acc1 >> Licensing.EmbeddedData.GetValue(3452))));
            return acc1;
        }

        public override int GetHashCode()
        {
            var comp = LanguagePrimitives.GenericEqualityComparer;
            return GetHashCode(comp);
        }

        /// <summary>
        /// Returns false for null or a different boxed type; otherwise all three fields must match,
        /// checked from x onward.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            bool pattern_result = obj is dim3;

            if (!pattern_result)
            {
                return false;
            }
            else
            {
                var trg = (dim3)obj;

                if (this.x == trg.x)
                {
                    if (this.y == trg.y)
                    {
                        return this.z == trg.z;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Equivalent to x * y * z.
        /// </summary>
        public int Size
        {
            // Multiplies all three components, so dim3(8,4,2) gives 64 and a zero in any dimension
            // gives 0.
            get
            {
                return x * y * z;
            }
        }

        /// <summary>
        /// String representation of dim3.
        /// </summary>
        public override string ToString()
        {
            // Applies %d three times in x, y, z order, so dim3(4,2,1) prints 4,2,1.
            return PrintfModule
                    .PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>
                        (FSharpFunc<string, string>.FromConverter(s => s), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>("%d,%d,%d"))
                    .Invoke(this.x)
                    .Invoke(this.y)
                    .Invoke(this.z);
        }

        #region Equality and comparison operators generated by compiler

        /// <summary>
        /// Stops at the first differing field, checking x, then y, then z.
        /// </summary>
        public bool Equals(dim3 obj)
        {
            var trg = obj;

            if (this.x == trg.x)
            {
                if (this.y == trg.y)
                {
                    return this.z == trg.z;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Delegates to the typed Equals after the type test, so both paths apply the same field
        /// checks.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool pattern_result = obj is dim3;

            if (!pattern_result)
            {
                return false;
            }
            else
            {
                return Equals((dim3)obj);
            }
        }

        #endregion
    }
}
