/*
 * Orders two CUDA resource view descriptors field by field, comparing 24 fields in a fixed
 * sequence: the view format, then width, height and depth, then first and last mipmap level, then
 * first and last layer, then __reserved, then Reserved1 through Reserved15. Each field gives a
 * step result. It is 1 when this instance's field is larger and 0 when the two are equal. When
 * this instance's field is smaller, the result is a value read from Licensing.EmbeddedData. Each
 * step result except the last is returned at once if it lies below or above a pair of bounds also
 * read from Licensing.EmbeddedData; otherwise the next field is examined. The object overload
 * unboxes its argument and delegates to the typed overload, so both overloads share one ordering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_RESOURCE_VIEW_DESC_st : IEquatable<CUDA_RESOURCE_VIEW_DESC_st>, IStructuralEquatable, IComparable<CUDA_RESOURCE_VIEW_DESC_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Walks the fields in declaration-like order and stops at the first step result that
            /// passes its bound checks, so earlier fields dominate later ones. For example, two
            /// descriptors differing in both format and width are ordered by format alone whenever
            /// the format step result is returned. Moving a block up or down changes which field
            /// wins such ties, and every caller that sorts descriptors sees that change.
            /// </summary>
            public int CompareTo(CUDA_RESOURCE_VIEW_DESC_st obj)
            {
                // The struct parameter arrives as a copy, so reading its fields through this local
                // cannot alter the caller's descriptor.
                CUDA_RESOURCE_VIEW_DESC_st structuralComparable = obj;
                IComparer fSharpStyle = LanguagePrimitives.GenericComparer;
                // Enum operands compare by their underlying integer values, so format order
                // follows the numeric codes of CUresourceViewFormat_enum, not the alphabetical
                // order of their names.
                CUresourceViewFormat_enum left = this.__format;
                CUresourceViewFormat_enum right = structuralComparable.__format;
                int compareTo;
                // Three-way comparison built from two relational tests. Smaller takes the embedded
                // value; otherwise the conditional gives 1 for larger or 0 for equal. Example:
                // equal formats reach the else branch and give 0, while a larger format on this
                // instance gives 1.
                if (left < right)
                {
                    compareTo = Licensing.EmbeddedData.ReadInt32(140535);
                }
                else
                {
                    compareTo = left > right ? 1 : 0;
                }
                int num = compareTo;
                // The step result ends the comparison only when it falls strictly below the bound
                // read here or strictly above the bound read on the next check. A result at or
                // between both bounds falls through to the width comparison.
                if (num < Licensing.EmbeddedData.ReadInt32(140539))
                {
                    return num;
                }
                // Second half of the bound pair; both checks return the same step result
                // unchanged, so the bounds only decide whether to stop, never what is returned.
                if (num > Licensing.EmbeddedData.ReadInt32(140543))
                {
                    return num;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Width, height and depth are nint, so they compare as signed native-size
                // integers. The locals __width and num2 are reused below for height and depth, so
                // each block must load both locals before comparing.
                nint __width = this.__width;
                nint num2 = structuralComparable.__width;
                int num3;
                // Example: a width of 128 on this instance against 64 takes the else branch and
                // yields 1. A width of 64 against 128 takes the less-than branch and yields the
                // embedded value instead.
                if (__width < num2)
                {
                    num3 = Licensing.EmbeddedData.ReadInt32(140547);
                }
                else
                {
                    num3 = __width > num2 ? 1 : 0;
                }
                int num4 = num3;
                if (num4 < Licensing.EmbeddedData.ReadInt32(140551))
                {
                    return num4;
                }
                if (num4 > Licensing.EmbeddedData.ReadInt32(140555))
                {
                    return num4;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Height reuses the width locals with new values; the signed nint comparison and
                // the bound checks behave exactly as they do for width.
                __width = this.__height;
                num2 = structuralComparable.__height;
                int num5;
                if (__width < num2)
                {
                    num5 = Licensing.EmbeddedData.ReadInt32(140559);
                }
                else
                {
                    num5 = __width > num2 ? 1 : 0;
                }
                int num6 = num5;
                if (num6 < Licensing.EmbeddedData.ReadInt32(140563))
                {
                    return num6;
                }
                if (num6 > Licensing.EmbeddedData.ReadInt32(140567))
                {
                    return num6;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Depth is the last nint field. After it, the comparison switches to uint fields
                // held in num9 and num10.
                __width = this.__depth;
                num2 = structuralComparable.__depth;
                int num7;
                if (__width < num2)
                {
                    num7 = Licensing.EmbeddedData.ReadInt32(140571);
                }
                else
                {
                    num7 = __width > num2 ? 1 : 0;
                }
                int num8 = num7;
                if (num8 < Licensing.EmbeddedData.ReadInt32(140575))
                {
                    return num8;
                }
                if (num8 > Licensing.EmbeddedData.ReadInt32(140579))
                {
                    return num8;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // From here every field is uint and compares unsigned. For example, 4294967295
                // ranks above 1 here, whereas the same bit pattern read as a signed int would rank
                // below it.
                uint num9 = this.__firstMipmapLevel;
                uint num10 = structuralComparable.__firstMipmapLevel;
                int num11;
                // Example: first mipmap level 0 against 2 takes the less-than branch, and 3
                // against 2 yields 1. Equal levels of 2 yield 0, which moves on to the last mipmap
                // level only if 0 sits within the two bounds read next.
                if (num9 < num10)
                {
                    num11 = Licensing.EmbeddedData.ReadInt32(140583);
                }
                else
                {
                    num11 = num9 > num10 ? 1 : 0;
                }
                int num12 = num11;
                if (num12 < Licensing.EmbeddedData.ReadInt32(140587))
                {
                    return num12;
                }
                if (num12 > Licensing.EmbeddedData.ReadInt32(140591))
                {
                    return num12;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Last mipmap level is compared only after the first levels fail to decide, so mip
                // ranges order by their start first and by their end second.
                num9 = this.__lastMipmapLevel;
                num10 = structuralComparable.__lastMipmapLevel;
                int num13;
                if (num9 < num10)
                {
                    num13 = Licensing.EmbeddedData.ReadInt32(140595);
                }
                else
                {
                    num13 = num9 > num10 ? 1 : 0;
                }
                int num14 = num13;
                if (num14 < Licensing.EmbeddedData.ReadInt32(140599))
                {
                    return num14;
                }
                if (num14 > Licensing.EmbeddedData.ReadInt32(140603))
                {
                    return num14;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // The layer range follows the mip range with the same rule: start layer first,
                // then end layer.
                num9 = this.__firstLayer;
                num10 = structuralComparable.__firstLayer;
                int num15;
                if (num9 < num10)
                {
                    num15 = Licensing.EmbeddedData.ReadInt32(140607);
                }
                else
                {
                    num15 = num9 > num10 ? 1 : 0;
                }
                int num16 = num15;
                if (num16 < Licensing.EmbeddedData.ReadInt32(140611))
                {
                    return num16;
                }
                if (num16 > Licensing.EmbeddedData.ReadInt32(140615))
                {
                    return num16;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // End layer is the last named range field; any descriptors still undecided here
                // differ, if at all, only in reserved values.
                num9 = this.__lastLayer;
                num10 = structuralComparable.__lastLayer;
                int num17;
                if (num9 < num10)
                {
                    num17 = Licensing.EmbeddedData.ReadInt32(140619);
                }
                else
                {
                    num17 = num9 > num10 ? 1 : 0;
                }
                int num18 = num17;
                if (num18 < Licensing.EmbeddedData.ReadInt32(140623))
                {
                    return num18;
                }
                if (num18 > Licensing.EmbeddedData.ReadInt32(140627))
                {
                    return num18;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // __reserved and all numbered reserved fields take part in ordering. Two
                // descriptors equal in format, size, mip and layer fields can therefore still
                // order unequal when any reserved value differs.
                num9 = this.__reserved;
                num10 = structuralComparable.__reserved;
                int num19;
                if (num9 < num10)
                {
                    num19 = Licensing.EmbeddedData.ReadInt32(140631);
                }
                else
                {
                    num19 = num9 > num10 ? 1 : 0;
                }
                int num20 = num19;
                if (num20 < Licensing.EmbeddedData.ReadInt32(140635))
                {
                    return num20;
                }
                if (num20 > Licensing.EmbeddedData.ReadInt32(140639))
                {
                    return num20;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Numbered reserved fields are visited in ascending order from 1 to 15. Each one
                // goes through the same three-way step and bound pair as the named fields above.
                num9 = this.Reserved1;
                num10 = structuralComparable.Reserved1;
                int num21;
                if (num9 < num10)
                {
                    num21 = Licensing.EmbeddedData.ReadInt32(140643);
                }
                else
                {
                    num21 = num9 > num10 ? 1 : 0;
                }
                int num22 = num21;
                if (num22 < Licensing.EmbeddedData.ReadInt32(140647))
                {
                    return num22;
                }
                if (num22 > Licensing.EmbeddedData.ReadInt32(140651))
                {
                    return num22;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Same pattern as Reserved1. Only the field read and the embedded offsets change;
                // the offsets advance by 4 for each read in this method.
                num9 = this.Reserved2;
                num10 = structuralComparable.Reserved2;
                int num23;
                if (num9 < num10)
                {
                    num23 = Licensing.EmbeddedData.ReadInt32(140655);
                }
                else
                {
                    num23 = num9 > num10 ? 1 : 0;
                }
                int num24 = num23;
                if (num24 < Licensing.EmbeddedData.ReadInt32(140659))
                {
                    return num24;
                }
                if (num24 > Licensing.EmbeddedData.ReadInt32(140663))
                {
                    return num24;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved3;
                num10 = structuralComparable.Reserved3;
                int num25;
                if (num9 < num10)
                {
                    num25 = Licensing.EmbeddedData.ReadInt32(140667);
                }
                else
                {
                    num25 = num9 > num10 ? 1 : 0;
                }
                int num26 = num25;
                if (num26 < Licensing.EmbeddedData.ReadInt32(140671))
                {
                    return num26;
                }
                if (num26 > Licensing.EmbeddedData.ReadInt32(140675))
                {
                    return num26;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved4;
                num10 = structuralComparable.Reserved4;
                int num27;
                if (num9 < num10)
                {
                    num27 = Licensing.EmbeddedData.ReadInt32(140679);
                }
                else
                {
                    num27 = num9 > num10 ? 1 : 0;
                }
                int num28 = num27;
                if (num28 < Licensing.EmbeddedData.ReadInt32(140683))
                {
                    return num28;
                }
                if (num28 > Licensing.EmbeddedData.ReadInt32(140687))
                {
                    return num28;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved5;
                num10 = structuralComparable.Reserved5;
                int num29;
                if (num9 < num10)
                {
                    num29 = Licensing.EmbeddedData.ReadInt32(140691);
                }
                else
                {
                    num29 = num9 > num10 ? 1 : 0;
                }
                int num30 = num29;
                if (num30 < Licensing.EmbeddedData.ReadInt32(140695))
                {
                    return num30;
                }
                if (num30 > Licensing.EmbeddedData.ReadInt32(140699))
                {
                    return num30;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved6;
                num10 = structuralComparable.Reserved6;
                int num31;
                if (num9 < num10)
                {
                    num31 = Licensing.EmbeddedData.ReadInt32(140703);
                }
                else
                {
                    num31 = num9 > num10 ? 1 : 0;
                }
                int num32 = num31;
                if (num32 < Licensing.EmbeddedData.ReadInt32(140707))
                {
                    return num32;
                }
                if (num32 > Licensing.EmbeddedData.ReadInt32(140711))
                {
                    return num32;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved7;
                num10 = structuralComparable.Reserved7;
                int num33;
                if (num9 < num10)
                {
                    num33 = Licensing.EmbeddedData.ReadInt32(140715);
                }
                else
                {
                    num33 = num9 > num10 ? 1 : 0;
                }
                int num34 = num33;
                if (num34 < Licensing.EmbeddedData.ReadInt32(140719))
                {
                    return num34;
                }
                if (num34 > Licensing.EmbeddedData.ReadInt32(140723))
                {
                    return num34;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Reserved8 sits in the middle of the reserved run; inserting or removing a block
                // here shifts which reserved value decides ties but leaves the named fields'
                // priority intact.
                num9 = this.Reserved8;
                num10 = structuralComparable.Reserved8;
                int num35;
                if (num9 < num10)
                {
                    num35 = Licensing.EmbeddedData.ReadInt32(140727);
                }
                else
                {
                    num35 = num9 > num10 ? 1 : 0;
                }
                int num36 = num35;
                if (num36 < Licensing.EmbeddedData.ReadInt32(140731))
                {
                    return num36;
                }
                if (num36 > Licensing.EmbeddedData.ReadInt32(140735))
                {
                    return num36;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved9;
                num10 = structuralComparable.Reserved9;
                int num37;
                if (num9 < num10)
                {
                    num37 = Licensing.EmbeddedData.ReadInt32(140739);
                }
                else
                {
                    num37 = num9 > num10 ? 1 : 0;
                }
                int num38 = num37;
                if (num38 < Licensing.EmbeddedData.ReadInt32(140743))
                {
                    return num38;
                }
                if (num38 > Licensing.EmbeddedData.ReadInt32(140747))
                {
                    return num38;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved10;
                num10 = structuralComparable.Reserved10;
                int num39;
                if (num9 < num10)
                {
                    num39 = Licensing.EmbeddedData.ReadInt32(140751);
                }
                else
                {
                    num39 = num9 > num10 ? 1 : 0;
                }
                int num40 = num39;
                if (num40 < Licensing.EmbeddedData.ReadInt32(140755))
                {
                    return num40;
                }
                if (num40 > Licensing.EmbeddedData.ReadInt32(140759))
                {
                    return num40;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved11;
                num10 = structuralComparable.Reserved11;
                int num41;
                if (num9 < num10)
                {
                    num41 = Licensing.EmbeddedData.ReadInt32(140763);
                }
                else
                {
                    num41 = num9 > num10 ? 1 : 0;
                }
                int num42 = num41;
                if (num42 < Licensing.EmbeddedData.ReadInt32(140767))
                {
                    return num42;
                }
                if (num42 > Licensing.EmbeddedData.ReadInt32(140771))
                {
                    return num42;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Reserved12 through Reserved14 continue the same unsigned three-way step; none of
                // them is special-cased.
                num9 = this.Reserved12;
                num10 = structuralComparable.Reserved12;
                int num43;
                if (num9 < num10)
                {
                    num43 = Licensing.EmbeddedData.ReadInt32(140775);
                }
                else
                {
                    num43 = num9 > num10 ? 1 : 0;
                }
                int num44 = num43;
                if (num44 < Licensing.EmbeddedData.ReadInt32(140779))
                {
                    return num44;
                }
                if (num44 > Licensing.EmbeddedData.ReadInt32(140783))
                {
                    return num44;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved13;
                num10 = structuralComparable.Reserved13;
                int num45;
                if (num9 < num10)
                {
                    num45 = Licensing.EmbeddedData.ReadInt32(140787);
                }
                else
                {
                    num45 = num9 > num10 ? 1 : 0;
                }
                int num46 = num45;
                if (num46 < Licensing.EmbeddedData.ReadInt32(140791))
                {
                    return num46;
                }
                if (num46 > Licensing.EmbeddedData.ReadInt32(140795))
                {
                    return num46;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                num9 = this.Reserved14;
                num10 = structuralComparable.Reserved14;
                int num47;
                if (num9 < num10)
                {
                    num47 = Licensing.EmbeddedData.ReadInt32(140799);
                }
                else
                {
                    num47 = num9 > num10 ? 1 : 0;
                }
                int num48 = num47;
                if (num48 < Licensing.EmbeddedData.ReadInt32(140803))
                {
                    return num48;
                }
                if (num48 > Licensing.EmbeddedData.ReadInt32(140807))
                {
                    return num48;
                }
                fSharpStyle = LanguagePrimitives.GenericComparer;
                // Reserved15 is the final tie-breaker, and its step result is returned directly
                // without the bound pair applied to every earlier field.
                num9 = this.Reserved15;
                num10 = structuralComparable.Reserved15;
                // Example: Reserved15 of 5 against 7 returns the embedded less-than value, 7
                // against 5 returns 1, and equal values return 0. That 0 is also the outcome for
                // two descriptors whose earlier steps all fell through.
                if (num9 < num10)
                {
                    return Licensing.EmbeddedData.ReadInt32(140811);
                }
                return num9 > num10 ? 1 : 0;
            }

            /// <summary>
            /// Non-generic overload for callers that go through IComparable, such as non-generic
            /// sorting. It adds no type check of its own before the cast.
            /// </summary>
            public int CompareTo(object obj)
            {
                // Unboxing cast to the struct type. A null argument raises NullReferenceException
                // and a boxed value of any other type raises InvalidCastException, so collections
                // mixing types cannot be ordered through this path.
                return this.CompareTo((CUDA_RESOURCE_VIEW_DESC_st)obj);
            }
        }
    }
}
