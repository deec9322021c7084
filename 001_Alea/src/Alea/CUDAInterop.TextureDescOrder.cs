/*
 * Orders two texture descriptor values lexicographically, field by field. The typed CompareTo
 * walks the fields in a fixed sequence and returns the first nonzero result from the F# generic
 * comparer, moving on to the next field only when the current pair compares equal. The object
 * overload unboxes its argument and delegates to the typed one, so both comparison interfaces
 * share one ordering.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_TEXTURE_DESC_st :
          IEquatable<CUDA_TEXTURE_DESC_st>,
          IStructuralEquatable,
          IComparable<CUDA_TEXTURE_DESC_st>,
          IComparable,
          IStructuralComparable
        {
          /// <summary>
          /// The field sequence here is the sort key order, so moving a comparison changes how
          /// descriptors sort. For example, two values that differ in both __filterMode and __flags
          /// are ordered by __filterMode alone. Returns zero only when every listed field compares
          /// equal.
          /// </summary>
          public int CompareTo(CUDA_TEXTURE_DESC_st obj)
          {
            // The parameter is already this method's own copy of the argument, so reading through
            // local never touches the caller's struct.
            ref CUDA_TEXTURE_DESC_st local = ref obj;
            // The address mode fields come first and dominate the ordering. The separate negative
            // and positive checks return the same value, and only a zero result moves on to the
            // next field.
            int num = LanguagePrimitives.GenericComparer.Compare(__addressMode, local.__addressMode);
            if (num < 0)
              return num;
            if (num > 0)
              return num;
            int num2 = LanguagePrimitives.GenericComparer.Compare(AddressModeV, local.AddressModeV);
            if (num2 < 0)
              return num2;
            if (num2 > 0)
              return num2;
            int num3 = LanguagePrimitives.GenericComparer.Compare(AddressModeW, local.AddressModeW);
            if (num3 < 0)
              return num3;
            if (num3 > 0)
              return num3;
            // The filter mode and flags count only after all three address mode comparisons
            // returned zero.
            int num4 = LanguagePrimitives.GenericComparer.Compare(__filterMode, local.__filterMode);
            if (num4 < 0)
              return num4;
            if (num4 > 0)
              return num4;
            int num5 = LanguagePrimitives.GenericComparer.Compare(__flags, local.__flags);
            if (num5 < 0)
              return num5;
            if (num5 > 0)
              return num5;
            // Anisotropy and the mipmap settings follow, and a difference in any earlier field
            // makes them irrelevant.
            int num6 = LanguagePrimitives.GenericComparer.Compare(__maxAnisotropy, local.__maxAnisotropy);
            if (num6 < 0)
              return num6;
            if (num6 > 0)
              return num6;
            int num7 = LanguagePrimitives.GenericComparer.Compare(__mipmapFilterMode, local.__mipmapFilterMode);
            if (num7 < 0)
              return num7;
            if (num7 > 0)
              return num7;
            int num8 = LanguagePrimitives.GenericComparer.Compare(__mipmapLevelBias, local.__mipmapLevelBias);
            if (num8 < 0)
              return num8;
            if (num8 > 0)
              return num8;
            int num9 = LanguagePrimitives.GenericComparer.Compare(__minMipmapLevelClamp, local.__minMipmapLevelClamp);
            if (num9 < 0)
              return num9;
            if (num9 > 0)
              return num9;
            int num10 = LanguagePrimitives.GenericComparer.Compare(__maxMipmapLevelClamp, local.__maxMipmapLevelClamp);
            if (num10 < 0)
              return num10;
            if (num10 > 0)
              return num10;
            // From here num11 is reused for every reserved field. Overwriting it loses nothing,
            // because any nonzero result has already been returned.
            int num11 = LanguagePrimitives.GenericComparer.Compare(__reserved, local.__reserved);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            // Reserved1 through Reserved15 take part in the ordering, so descriptors identical in
            // every named setting can still differ here.
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved1, local.Reserved1);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved2, local.Reserved2);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved3, local.Reserved3);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved4, local.Reserved4);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved5, local.Reserved5);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved6, local.Reserved6);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved7, local.Reserved7);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved8, local.Reserved8);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved9, local.Reserved9);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved10, local.Reserved10);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved11, local.Reserved11);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved12, local.Reserved12);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved13, local.Reserved13);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            num11 = LanguagePrimitives.GenericComparer.Compare(Reserved14, local.Reserved14);
            if (num11 < 0)
              return num11;
            if (num11 > 0)
              return num11;
            // The last field's result is returned directly whether negative, zero or positive, so
            // equality of all fields yields zero.
            return LanguagePrimitives.GenericComparer.Compare(Reserved15, local.Reserved15);
          }

          /// <summary>
          /// Unboxes to satisfy the nongeneric IComparable. A null argument throws
          /// NullReferenceException and a boxed value of another type throws InvalidCastException,
          /// instead of returning a sign.
          /// </summary>
          public int CompareTo(object obj)
          {
            // The cast produces a copy of the boxed struct, and the typed overload compares
            // against that copy.
            return this.CompareTo((CUDA_TEXTURE_DESC_st) obj);
          }
        }
    }
}
