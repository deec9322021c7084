/*
 * Defines structural ordering, hashing and equality for a CUDA resource view descriptor so values
 * can be sorted, used as dictionary keys and compared field by field. All three walk the same
 * twenty-four fields: format, width, height, depth, the mipmap and layer bounds, __reserved and
 * Reserved1 through Reserved15. CompareTo and Equals visit them in that order and stop at the
 * first field that decides the result, while the structural GetHashCode folds them in the reverse
 * order into one accumulator. Many constants these methods use, such as per-field results, range
 * bounds, seed, shifts and additive terms, are read from Licensing.EmbeddedData at each call
 * rather than written inline. The typed properties at the end read and write the backing fields
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Alea;

namespace Alea {
    public static partial class CUDAInterop {
        public partial struct CUDA_RESOURCE_VIEW_DESC_st : IEquatable<CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st>, System.Collections.IStructuralEquatable, IComparable<CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st>, IComparable, System.Collections.IStructuralComparable {

            /// <summary>
            /// Lexicographic comparison: each field gives a three-way result (a value read from
            /// embedded data when this field is smaller, 1 when larger, 0 when equal), and only
            /// when that result lies within the range bounded by two further embedded reads does
            /// the next field get a say. The comparer argument is not consulted for any field, so
            /// every field is compared with its own built-in ordering.
            /// </summary>
            public int CompareTo(Object obj, System.Collections.IComparer comp) {
              // Unboxing to the struct type throws NullReferenceException for a null argument and
              // InvalidCastException for a boxed value of any other type, so this method never
              // returns a result for mismatched input.
              CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st _ = (CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st) obj;
              // The enum is compared through its int value. Whatever value the "less" branch reads
              // from Licensing.EmbeddedData is what callers receive, and the two checks below compare
              // against values read the same way.
              int num = (int) this.__format < (int) _.__format ? Licensing.EmbeddedData.ReadInt32(140815) : ((int) this.__format > (int) _.__format ? 1 : 0);
              // A result below the first bound or above the second ends the comparison here, and
              // the remaining fields are never read.
              if (num < Licensing.EmbeddedData.ReadInt32(140819))
                return num;
              if (num > Licensing.EmbeddedData.ReadInt32(140823))
                return num;
              // Width, height and depth are pointer-sized, so they are widened to long before
              // comparing; this gives a signed 64-bit comparison in both 32-bit and 64-bit
              // processes.
              IntPtr intPtr1 = this.__width;
              IntPtr intPtr2 = _.__width;
              int num0;
              // Same three-way pattern as for format, with the "less" result again taken from
              // embedded data and "greater" fixed at 1.
              if ((long) intPtr1 < (long) intPtr2)
                num0 = Licensing.EmbeddedData.ReadInt32(140827);
              else
                num0 = (long) intPtr1 > (long) intPtr2 ? 1 : 0;
              // The per-field result is copied into its own local so the two range checks below
              // test exactly the value that may be returned.
              int num1 = num0;
              if (num1 < Licensing.EmbeddedData.ReadInt32(140831))
                return num1;
              if (num1 > Licensing.EmbeddedData.ReadInt32(140835))
                return num1;
              // Height is only compared once format and width have both fallen inside the bounds.
              IntPtr intPtr3 = this.__height;
              IntPtr intPtr4 = _.__height;
              int num2;
              if ((long) intPtr3 < (long) intPtr4)
                num2 = Licensing.EmbeddedData.ReadInt32(140839);
              else
                num2 = (long) intPtr3 > (long) intPtr4 ? 1 : 0;
              int num3 = num2;
              if (num3 < Licensing.EmbeddedData.ReadInt32(140843))
                return num3;
              if (num3 > Licensing.EmbeddedData.ReadInt32(140847))
                return num3;
              // Depth is the last of the three pointer-sized extents; the fields after it are all
              // uint.
              IntPtr intPtr5 = this.__depth;
              IntPtr intPtr6 = _.__depth;
              int num4;
              if ((long) intPtr5 < (long) intPtr6)
                num4 = Licensing.EmbeddedData.ReadInt32(140851);
              else
                num4 = (long) intPtr5 > (long) intPtr6 ? 1 : 0;
              int num5 = num4;
              if (num5 < Licensing.EmbeddedData.ReadInt32(140855))
                return num5;
              if (num5 > Licensing.EmbeddedData.ReadInt32(140859))
                return num5;
              // The uint fields are compared as unsigned, so 3000000000 sorts above 1 and yields 1
              // here, where a signed comparison would put it below.
              uint num6 = this.__firstMipmapLevel;
              uint num7 = _.__firstMipmapLevel;
              int num8;
              if (num6 < num7)
                num8 = Licensing.EmbeddedData.ReadInt32(140863);
              else
                num8 = num6 > num7 ? 1 : 0;
              int num9 = num8;
              if (num9 < Licensing.EmbeddedData.ReadInt32(140867))
                return num9;
              if (num9 > Licensing.EmbeddedData.ReadInt32(140871))
                return num9;
              // The last mipmap level is only reached when the first mipmap levels, and every
              // field before them, fell inside the bounds.
              uint num10 = this.__lastMipmapLevel;
              uint num11 = _.__lastMipmapLevel;
              int num12;
              if (num10 < num11)
                num12 = Licensing.EmbeddedData.ReadInt32(140875);
              else
                num12 = num10 > num11 ? 1 : 0;
              int num13 = num12;
              if (num13 < Licensing.EmbeddedData.ReadInt32(140879))
                return num13;
              if (num13 > Licensing.EmbeddedData.ReadInt32(140883))
                return num13;
              // The layer range is compared first layer before last layer, in the same order the
              // fields are declared in Equals.
              uint num14 = this.__firstLayer;
              uint num15 = _.__firstLayer;
              int num16;
              if (num14 < num15)
                num16 = Licensing.EmbeddedData.ReadInt32(140887);
              else
                num16 = num14 > num15 ? 1 : 0;
              int num17 = num16;
              if (num17 < Licensing.EmbeddedData.ReadInt32(140891))
                return num17;
              if (num17 > Licensing.EmbeddedData.ReadInt32(140895))
                return num17;
              // Last layer closes the named descriptor fields; every comparison after this works
              // on the reserved words.
              uint num18 = this.__lastLayer;
              uint num19 = _.__lastLayer;
              int num20;
              if (num18 < num19)
                num20 = Licensing.EmbeddedData.ReadInt32(140899);
              else
                num20 = num18 > num19 ? 1 : 0;
              int num21 = num20;
              if (num21 < Licensing.EmbeddedData.ReadInt32(140903))
                return num21;
              if (num21 > Licensing.EmbeddedData.ReadInt32(140907))
                return num21;
              // The reserved words take part in ordering just like the named fields, so two
              // descriptors that differ only in a reserved word can still order differently.
              uint num22 = this.__reserved;
              uint num23 = _.__reserved;
              int num24;
              if (num22 < num23)
                num24 = Licensing.EmbeddedData.ReadInt32(140911);
              else
                num24 = num22 > num23 ? 1 : 0;
              int num25 = num24;
              if (num25 < Licensing.EmbeddedData.ReadInt32(140915))
                return num25;
              if (num25 > Licensing.EmbeddedData.ReadInt32(140919))
                return num25;
              // Reserved1 through Reserved15 repeat the same unsigned three-way step and range
              // check one after another.
              uint num26 = this.Reserved1;
              uint num27 = _.Reserved1;
              int num28;
              if (num26 < num27)
                num28 = Licensing.EmbeddedData.ReadInt32(140923);
              else
                num28 = num26 > num27 ? 1 : 0;
              int num29 = num28;
              if (num29 < Licensing.EmbeddedData.ReadInt32(140927))
                return num29;
              if (num29 > Licensing.EmbeddedData.ReadInt32(140931))
                return num29;
              uint num30 = this.Reserved2;
              uint num31 = _.Reserved2;
              int num32;
              if (num30 < num31)
                num32 = Licensing.EmbeddedData.ReadInt32(140935);
              else
                num32 = num30 > num31 ? 1 : 0;
              int num33 = num32;
              if (num33 < Licensing.EmbeddedData.ReadInt32(140939))
                return num33;
              if (num33 > Licensing.EmbeddedData.ReadInt32(140943))
                return num33;
              // Same step for Reserved3; the embedded offsets advance by four per read, one 32-bit
              // value each.
              uint num34 = this.Reserved3;
              uint num35 = _.Reserved3;
              int num36;
              if (num34 < num35)
                num36 = Licensing.EmbeddedData.ReadInt32(140947);
              else
                num36 = num34 > num35 ? 1 : 0;
              int num37 = num36;
              if (num37 < Licensing.EmbeddedData.ReadInt32(140951))
                return num37;
              if (num37 > Licensing.EmbeddedData.ReadInt32(140955))
                return num37;
              uint num38 = this.Reserved4;
              uint num39 = _.Reserved4;
              int num40;
              if (num38 < num39)
                num40 = Licensing.EmbeddedData.ReadInt32(140959);
              else
                num40 = num38 > num39 ? 1 : 0;
              int num41 = num40;
              if (num41 < Licensing.EmbeddedData.ReadInt32(140963))
                return num41;
              if (num41 > Licensing.EmbeddedData.ReadInt32(140967))
                return num41;
              uint num42 = this.Reserved5;
              uint num43 = _.Reserved5;
              int num44;
              if (num42 < num43)
                num44 = Licensing.EmbeddedData.ReadInt32(140971);
              else
                num44 = num42 > num43 ? 1 : 0;
              int num45 = num44;
              if (num45 < Licensing.EmbeddedData.ReadInt32(140975))
                return num45;
              if (num45 > Licensing.EmbeddedData.ReadInt32(140979))
                return num45;
              uint num46 = this.Reserved6;
              uint num47 = _.Reserved6;
              int num48;
              if (num46 < num47)
                num48 = Licensing.EmbeddedData.ReadInt32(140983);
              else
                num48 = num46 > num47 ? 1 : 0;
              int num49 = num48;
              if (num49 < Licensing.EmbeddedData.ReadInt32(140987))
                return num49;
              if (num49 > Licensing.EmbeddedData.ReadInt32(140991))
                return num49;
              // Reserved7 follows the same unsigned three-way step and the same pair of range
              // checks.
              uint num50 = this.Reserved7;
              uint num51 = _.Reserved7;
              int num52;
              if (num50 < num51)
                num52 = Licensing.EmbeddedData.ReadInt32(140995);
              else
                num52 = num50 > num51 ? 1 : 0;
              int num53 = num52;
              if (num53 < Licensing.EmbeddedData.ReadInt32(140999))
                return num53;
              if (num53 > Licensing.EmbeddedData.ReadInt32(141003))
                return num53;
              uint num54 = this.Reserved8;
              uint num55 = _.Reserved8;
              int num56;
              if (num54 < num55)
                num56 = Licensing.EmbeddedData.ReadInt32(141007);
              else
                num56 = num54 > num55 ? 1 : 0;
              int num57 = num56;
              if (num57 < Licensing.EmbeddedData.ReadInt32(141011))
                return num57;
              if (num57 > Licensing.EmbeddedData.ReadInt32(141015))
                return num57;
              uint num58 = this.Reserved9;
              uint num59 = _.Reserved9;
              int num60;
              if (num58 < num59)
                num60 = Licensing.EmbeddedData.ReadInt32(141019);
              else
                num60 = num58 > num59 ? 1 : 0;
              int num61 = num60;
              if (num61 < Licensing.EmbeddedData.ReadInt32(141023))
                return num61;
              if (num61 > Licensing.EmbeddedData.ReadInt32(141027))
                return num61;
              uint num62 = this.Reserved10;
              uint num63 = _.Reserved10;
              int num64;
              if (num62 < num63)
                num64 = Licensing.EmbeddedData.ReadInt32(141031);
              else
                num64 = num62 > num63 ? 1 : 0;
              int num65 = num64;
              if (num65 < Licensing.EmbeddedData.ReadInt32(141035))
                return num65;
              if (num65 > Licensing.EmbeddedData.ReadInt32(141039))
                return num65;
              // Reserved11 follows the same pattern; a result outside the bounds still returns
              // before the last four words are read.
              uint num66 = this.Reserved11;
              uint num67 = _.Reserved11;
              int num68;
              if (num66 < num67)
                num68 = Licensing.EmbeddedData.ReadInt32(141043);
              else
                num68 = num66 > num67 ? 1 : 0;
              int num69 = num68;
              if (num69 < Licensing.EmbeddedData.ReadInt32(141047))
                return num69;
              if (num69 > Licensing.EmbeddedData.ReadInt32(141051))
                return num69;
              uint num70 = this.Reserved12;
              uint num71 = _.Reserved12;
              int num72;
              if (num70 < num71)
                num72 = Licensing.EmbeddedData.ReadInt32(141055);
              else
                num72 = num70 > num71 ? 1 : 0;
              int num73 = num72;
              if (num73 < Licensing.EmbeddedData.ReadInt32(141059))
                return num73;
              if (num73 > Licensing.EmbeddedData.ReadInt32(141063))
                return num73;
              uint num74 = this.Reserved13;
              uint num75 = _.Reserved13;
              int num76;
              if (num74 < num75)
                num76 = Licensing.EmbeddedData.ReadInt32(141067);
              else
                num76 = num74 > num75 ? 1 : 0;
              int num77 = num76;
              if (num77 < Licensing.EmbeddedData.ReadInt32(141071))
                return num77;
              if (num77 > Licensing.EmbeddedData.ReadInt32(141075))
                return num77;
              uint num78 = this.Reserved14;
              uint num79 = _.Reserved14;
              int num80;
              if (num78 < num79)
                num80 = Licensing.EmbeddedData.ReadInt32(141079);
              else
                num80 = num78 > num79 ? 1 : 0;
              int num81 = num80;
              if (num81 < Licensing.EmbeddedData.ReadInt32(141083))
                return num81;
              if (num81 > Licensing.EmbeddedData.ReadInt32(141087))
                return num81;
              // Reserved15 is the final field, so its result is returned without range checks: the
              // embedded "less" value, 1 when greater, or 0 when this field is equal too.
              uint num82 = this.Reserved15;
              uint num83 = _.Reserved15;
              if (num82 < num83)
                return Licensing.EmbeddedData.ReadInt32(141091);
              return num82 > num83 ? 1 : 0;
            }

            /// <summary>
            /// Folds every field into one int, starting from an embedded seed and working from
            /// Reserved15 back to format; each step computes c + (f + ((h &lt;&lt; a) + (h &gt;&gt;
            /// b))), where h is the previous accumulator, f the field, and c, a and b are embedded
            /// reads. The hash depends only on field values, so two values that Equals treats as
            /// equal always hash alike. The comparer argument is not passed to any field.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp) {
              // The seed and every shift amount and additive term come from Licensing.EmbeddedData.
              // Changing any of them changes every hash, so hashes computed before a change must
              // not be mixed with hashes computed after it.
              int num = Licensing.EmbeddedData.ReadInt32(141095);
              // The right shift on int is arithmetic, so a negative accumulator keeps its sign
              // bits as they move down; additions wrap on overflow in the default unchecked
              // context.
              int num2 = Licensing.EmbeddedData.ReadInt32(141099) + ((int)Reserved15 + ((num << Licensing.EmbeddedData.ReadInt32(141103)) + (num >> Licensing.EmbeddedData.ReadInt32(141107))));
              int num3 = Licensing.EmbeddedData.ReadInt32(141111) + ((int)Reserved14 + ((num2 << Licensing.EmbeddedData.ReadInt32(141115)) + (num2 >> Licensing.EmbeddedData.ReadInt32(141119))));
              int num4 = Licensing.EmbeddedData.ReadInt32(141123) + ((int)Reserved13 + ((num3 << Licensing.EmbeddedData.ReadInt32(141127)) + (num3 >> Licensing.EmbeddedData.ReadInt32(141131))));
              int num5 = Licensing.EmbeddedData.ReadInt32(141135) + ((int)Reserved12 + ((num4 << Licensing.EmbeddedData.ReadInt32(141139)) + (num4 >> Licensing.EmbeddedData.ReadInt32(141143))));
              int num6 = Licensing.EmbeddedData.ReadInt32(141147) + ((int)Reserved11 + ((num5 << Licensing.EmbeddedData.ReadInt32(141151)) + (num5 >> Licensing.EmbeddedData.ReadInt32(141155))));
              int num7 = Licensing.EmbeddedData.ReadInt32(141159) + ((int)Reserved10 + ((num6 << Licensing.EmbeddedData.ReadInt32(141163)) + (num6 >> Licensing.EmbeddedData.ReadInt32(141167))));
              int num8 = Licensing.EmbeddedData.ReadInt32(141171) + ((int)Reserved9 + ((num7 << Licensing.EmbeddedData.ReadInt32(141175)) + (num7 >> Licensing.EmbeddedData.ReadInt32(141179))));
              int num9 = Licensing.EmbeddedData.ReadInt32(141183) + ((int)Reserved8 + ((num8 << Licensing.EmbeddedData.ReadInt32(141187)) + (num8 >> Licensing.EmbeddedData.ReadInt32(141191))));
              int num10 = Licensing.EmbeddedData.ReadInt32(141195) + ((int)Reserved7 + ((num9 << Licensing.EmbeddedData.ReadInt32(141199)) + (num9 >> Licensing.EmbeddedData.ReadInt32(141203))));
              int num11 = Licensing.EmbeddedData.ReadInt32(141207) + ((int)Reserved6 + ((num10 << Licensing.EmbeddedData.ReadInt32(141211)) + (num10 >> Licensing.EmbeddedData.ReadInt32(141215))));
              int num12 = Licensing.EmbeddedData.ReadInt32(141219) + ((int)Reserved5 + ((num11 << Licensing.EmbeddedData.ReadInt32(141223)) + (num11 >> Licensing.EmbeddedData.ReadInt32(141227))));
              int num13 = Licensing.EmbeddedData.ReadInt32(141231) + ((int)Reserved4 + ((num12 << Licensing.EmbeddedData.ReadInt32(141235)) + (num12 >> Licensing.EmbeddedData.ReadInt32(141239))));
              int num14 = Licensing.EmbeddedData.ReadInt32(141243) + ((int)Reserved3 + ((num13 << Licensing.EmbeddedData.ReadInt32(141247)) + (num13 >> Licensing.EmbeddedData.ReadInt32(141251))));
              int num15 = Licensing.EmbeddedData.ReadInt32(141255) + ((int)Reserved2 + ((num14 << Licensing.EmbeddedData.ReadInt32(141259)) + (num14 >> Licensing.EmbeddedData.ReadInt32(141263))));
              // The uint fields are cast to int, which keeps their bit pattern; 4294967295 enters
              // the sum as -1.
              int num16 = Licensing.EmbeddedData.ReadInt32(141267) + ((int)Reserved1 + ((num15 << Licensing.EmbeddedData.ReadInt32(141271)) + (num15 >> Licensing.EmbeddedData.ReadInt32(141275))));
              int num17 = Licensing.EmbeddedData.ReadInt32(141279) + ((int)__reserved + ((num16 << Licensing.EmbeddedData.ReadInt32(141283)) + (num16 >> Licensing.EmbeddedData.ReadInt32(141287))));
              int num18 = Licensing.EmbeddedData.ReadInt32(141291) + ((int)__lastLayer + ((num17 << Licensing.EmbeddedData.ReadInt32(141295)) + (num17 >> Licensing.EmbeddedData.ReadInt32(141299))));
              int num19 = Licensing.EmbeddedData.ReadInt32(141303) + ((int)__firstLayer + ((num18 << Licensing.EmbeddedData.ReadInt32(141307)) + (num18 >> Licensing.EmbeddedData.ReadInt32(141311))));
              int num20 = Licensing.EmbeddedData.ReadInt32(141315) + ((int)__lastMipmapLevel + ((num19 << Licensing.EmbeddedData.ReadInt32(141319)) + (num19 >> Licensing.EmbeddedData.ReadInt32(141323))));
              int num21 = Licensing.EmbeddedData.ReadInt32(141327) + ((int)__firstMipmapLevel + ((num20 << Licensing.EmbeddedData.ReadInt32(141331)) + (num20 >> Licensing.EmbeddedData.ReadInt32(141335))));
              // Pointer-sized extents go through long to int, keeping only the low 32 bits, so a
              // depth of 0x100000005 contributes the same 5 as a depth of 5; Equals still tells
              // such values apart.
              int num22 = Licensing.EmbeddedData.ReadInt32(141339) + ((int) (long) __depth + ((num21 << Licensing.EmbeddedData.ReadInt32(141343)) + (num21 >> Licensing.EmbeddedData.ReadInt32(141347))));
              int num23 = Licensing.EmbeddedData.ReadInt32(141351) + ((int) (long) __height + ((num22 << Licensing.EmbeddedData.ReadInt32(141355)) + (num22 >> Licensing.EmbeddedData.ReadInt32(141359))));
              int num24 = Licensing.EmbeddedData.ReadInt32(141363) + ((int) (long) __width + ((num23 << Licensing.EmbeddedData.ReadInt32(141367)) + (num23 >> Licensing.EmbeddedData.ReadInt32(141371))));
              // Format is folded in last through its int value, and the final step's result is
              // returned as the hash.
              return Licensing.EmbeddedData.ReadInt32(141375) + ((int) __format + ((num24 << Licensing.EmbeddedData.ReadInt32(141379)) + (num24 >> Licensing.EmbeddedData.ReadInt32(141383))));
            }

            /// <summary>
            /// Delegates to the structural overload with F#'s generic equality comparer, so this
            /// hash and the structural hash are always the same number.
            /// </summary>
            public override int GetHashCode() {
              return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Field-by-field equality in the same order CompareTo uses; the first field that
            /// differs decides the result through a value read from embedded data, and the comparer
            /// argument is not consulted.
            /// </summary>
            public bool Equals(Object obj, System.Collections.IEqualityComparer comp) {
              // The type test is false for null and for boxed values of any other type, so neither
              // input reaches the unboxing cast below.
              if (!(obj is CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st))
                return Licensing.EmbeddedData.ReadInt32(141387) != 0;
              CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st _ = (CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st) obj;
              // The enum and the pointer-sized extents are compared with their own equality
              // operators, so widths are compared at full pointer width.
              if (this.__format != _.__format)
                return Licensing.EmbeddedData.ReadInt32(141479) != 0;
              if (this.__width != _.__width)
                return Licensing.EmbeddedData.ReadInt32(141475) != 0;
              if (this.__height != _.__height)
                return Licensing.EmbeddedData.ReadInt32(141471) != 0;
              if (this.__depth != _.__depth)
                return Licensing.EmbeddedData.ReadInt32(141467) != 0;
              // Casting both uint values to int keeps their bits, so this test agrees with
              // comparing the uint values directly.
              if ((int) this.__firstMipmapLevel != (int) _.__firstMipmapLevel)
                return Licensing.EmbeddedData.ReadInt32(141463) != 0;
              if ((int) this.__lastMipmapLevel != (int) _.__lastMipmapLevel)
                return Licensing.EmbeddedData.ReadInt32(141459) != 0;
              if ((int) this.__firstLayer != (int) _.__firstLayer)
                return Licensing.EmbeddedData.ReadInt32(141455) != 0;
              if ((int) this.__lastLayer != (int) _.__lastLayer)
                return Licensing.EmbeddedData.ReadInt32(141451) != 0;
              // The reserved words are checked like the named fields, so descriptors that differ
              // only there are unequal.
              if ((int) this.__reserved != (int) _.__reserved)
                return Licensing.EmbeddedData.ReadInt32(141447) != 0;
              if ((int) this.Reserved1 != (int) _.Reserved1)
                return Licensing.EmbeddedData.ReadInt32(141443) != 0;
              if ((int) this.Reserved2 != (int) _.Reserved2)
                return Licensing.EmbeddedData.ReadInt32(141439) != 0;
              if ((int) this.Reserved3 != (int) _.Reserved3)
                return Licensing.EmbeddedData.ReadInt32(141435) != 0;
              if ((int) this.Reserved4 != (int) _.Reserved4)
                return Licensing.EmbeddedData.ReadInt32(141431) != 0;
              if ((int) this.Reserved5 != (int) _.Reserved5)
                return Licensing.EmbeddedData.ReadInt32(141427) != 0;
              if ((int) this.Reserved6 != (int) _.Reserved6)
                return Licensing.EmbeddedData.ReadInt32(141423) != 0;
              if ((int) this.Reserved7 != (int) _.Reserved7)
                return Licensing.EmbeddedData.ReadInt32(141419) != 0;
              if ((int) this.Reserved8 != (int) _.Reserved8)
                return Licensing.EmbeddedData.ReadInt32(141415) != 0;
              if ((int) this.Reserved9 != (int) _.Reserved9)
                return Licensing.EmbeddedData.ReadInt32(141411) != 0;
              if ((int) this.Reserved10 != (int) _.Reserved10)
                return Licensing.EmbeddedData.ReadInt32(141407) != 0;
              if ((int) this.Reserved11 != (int) _.Reserved11)
                return Licensing.EmbeddedData.ReadInt32(141403) != 0;
              if ((int) this.Reserved12 != (int) _.Reserved12)
                return Licensing.EmbeddedData.ReadInt32(141399) != 0;
              if ((int) this.Reserved13 != (int) _.Reserved13)
                return Licensing.EmbeddedData.ReadInt32(141395) != 0;
              if ((int) this.Reserved14 != (int) _.Reserved14)
                return Licensing.EmbeddedData.ReadInt32(141391) != 0;
              // Reached only when all earlier fields matched, so the result is true exactly when
              // Reserved15 matches as well.
              return (int) this.Reserved15 == (int) _.Reserved15;
            }

            /// <summary>
            /// Typed accessor over the backing field, with no validation on set; because the type
            /// is a struct, setting it on a copy leaves the original unchanged.
            /// </summary>
            public CUDAInterop.CUresourceViewFormat_enum format {
              get {
                return this.__format;
              }
              set {
                this.__format = value;
              }
            }

            /// <summary>
            /// Width is pointer-sized: 32 bits in a 32-bit process and 64 bits in a 64-bit one.
            /// </summary>
            public IntPtr width {
              get {
                return this.__width;
              }
              set {
                this.__width = value;
              }
            }

            /// <summary>
            /// Height is stored and compared the same way as width.
            /// </summary>
            public IntPtr height {
              get {
                return this.__height;
              }
              set {
                this.__height = value;
              }
            }

            /// <summary>
            /// Depth is stored and compared the same way as width and height.
            /// </summary>
            public IntPtr depth {
              get {
                return this.__depth;
              }
              set {
                this.__depth = value;
              }
            }

            /// <summary>
            /// Plain accessor over the unsigned first mipmap level, which CompareTo orders as
            /// unsigned.
            /// </summary>
            public uint firstMipmapLevel {
              get {
                return this.__firstMipmapLevel;
              }
              set {
                this.__firstMipmapLevel = value;
              }
            }
        }
    }
}
