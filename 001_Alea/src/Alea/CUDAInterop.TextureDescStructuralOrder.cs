/*
 * Gives the texture descriptor struct an ordering and a hash that both cover every one of its 26
 * members. CompareTo walks the members in a fixed sequence and stops at the first one that
 * differs. The IComparer-based GetHashCode folds the same members into one int in the reverse
 * sequence, and the parameterless override passes it F#'s generic equality comparer. Only the
 * three float members ever reach the supplied comparer. Comparison reaches it only when plain
 * float tests give no answer; hashing uses it every time. Neither method changes the struct, and
 * no state is shared between calls.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_TEXTURE_DESC_st : IEquatable<CUDA_TEXTURE_DESC_st>, IStructuralEquatable, IComparable<CUDA_TEXTURE_DESC_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Orders this descriptor against obj like a dictionary orders words: the first member
            /// where the two differ decides the sign, and later members are never read. The
            /// sequence is __addressMode, AddressModeV and AddressModeW, then __filterMode,
            /// __flags, __maxAnisotropy and __mipmapFilterMode. The three float mipmap settings
            /// come next, then __reserved and Reserved1 through Reserved15. Reordering the tiers
            /// changes how sorted collections of descriptors line up.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                // obj must be a boxed CUDA_TEXTURE_DESC_st. Any other type throws
                // InvalidCastException and null throws NullReferenceException, both before any
                // member is read. Unboxing into a local copies the value, so the comparison works
                // on that copy.
                CUDA_TEXTURE_DESC_st cudaTEXTUREDESCSt = (CUDA_TEXTURE_DESC_st)obj;
                // First tier: a member the hash has to cast to int, compared with the built-in <
                // and > only, so the tier yields exactly -1, 0 or 1 and ignores comp. Example: an
                // underlying value of 0 here against 2 in the other descriptor gives -1, which is
                // returned at once.
                int num = __addressMode < cudaTEXTUREDESCSt.__addressMode ? -1 : (__addressMode > cudaTEXTUREDESCSt.__addressMode ? 1 : 0);
                int num1 = num;
                // Every tier repeats this shape: a negative or a positive result returns
                // immediately, and only a tie falls through to the else branch that compares the
                // next member.
                if (num1 < 0)
                {
                    return num1;
                }
                else if (num1 > 0)
                {
                    return num1;
                }
                else
                {
                    // Reached only when __addressMode ties. Example: equal __addressMode, with
                    // this AddressModeV lower than the other's, returns -1 here even if every
                    // later member differs.
                    num = AddressModeV < cudaTEXTUREDESCSt.AddressModeV ? -1 : (AddressModeV > cudaTEXTUREDESCSt.AddressModeV ? 1 : 0);
                    int num2 = num;
                    if (num2 < 0)
                    {
                        return num2;
                    }
                    else if (num2 > 0)
                    {
                        return num2;
                    }
                    else
                    {
                        // Third tier, reached only when both earlier address modes tie. A
                        // difference in AddressModeW alone is enough to order two descriptors.
                        num = AddressModeW < cudaTEXTUREDESCSt.AddressModeW ? -1 : (AddressModeW > cudaTEXTUREDESCSt.AddressModeW ? 1 : 0);
                        int num3 = num;
                        if (num3 < 0)
                        {
                            return num3;
                        }
                        else if (num3 > 0)
                        {
                            return num3;
                        }
                        else
                        {
                            // Filter mode is consulted only after all three address modes match,
                            // so it never outranks an address-mode difference.
                            num = __filterMode < cudaTEXTUREDESCSt.__filterMode ? -1 : (__filterMode > cudaTEXTUREDESCSt.__filterMode ? 1 : 0);
                            int num4 = num;
                            if (num4 < 0)
                            {
                                return num4;
                            }
                            else if (num4 > 0)
                            {
                                return num4;
                            }
                            else
                            {
                                // __flags is compared as one raw numeric value, not bit by bit. A
                                // value of 2 sorts after a value of 1 whichever bits each one
                                // holds.
                                num = __flags < cudaTEXTUREDESCSt.__flags ? -1 : (__flags > cudaTEXTUREDESCSt.__flags ? 1 : 0);
                                int num5 = num;
                                if (num5 < 0)
                                {
                                    return num5;
                                }
                                else if (num5 > 0)
                                {
                                    return num5;
                                }
                                else
                                {
                                    // __maxAnisotropy breaks the tie once filtering mode and flags
                                    // agree; a larger value sorts later.
                                    num = __maxAnisotropy < cudaTEXTUREDESCSt.__maxAnisotropy ? -1 : (__maxAnisotropy > cudaTEXTUREDESCSt.__maxAnisotropy ? 1 : 0);
                                    int num6 = num;
                                    if (num6 < 0)
                                    {
                                        return num6;
                                    }
                                    else if (num6 > 0)
                                    {
                                        return num6;
                                    }
                                    else
                                    {
                                        // Last of the cast-to-int settings before the float
                                        // members; it is compared the same way as the earlier
                                        // tiers.
                                        num = __mipmapFilterMode < cudaTEXTUREDESCSt.__mipmapFilterMode ? -1 : (__mipmapFilterMode > cudaTEXTUREDESCSt.__mipmapFilterMode ? 1 : 0);
                                        int num7 = num;
                                        if (num7 < 0)
                                        {
                                            return num7;
                                        }
                                        else if (num7 > 0)
                                        {
                                            return num7;
                                        }
                                        else
                                        {
                                            // First float tier. For ordinary numbers, < or >
                                            // settles the order. == catches equal values,
                                            // including 0.0f against -0.0f, which compare equal
                                            // under IEEE rules. Only when a NaN is involved are
                                            // all three tests false, and then the F# intrinsic
                                            // decides using comp. Example: 0.5f against NaN fails
                                            // <, > and ==, so it is delegated.
                                            num = __mipmapLevelBias < cudaTEXTUREDESCSt.__mipmapLevelBias ? -1 : (__mipmapLevelBias > cudaTEXTUREDESCSt.__mipmapLevelBias ? 1 : (__mipmapLevelBias == cudaTEXTUREDESCSt.__mipmapLevelBias ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, __mipmapLevelBias, cudaTEXTUREDESCSt.__mipmapLevelBias)));
                                            int num8 = num;
                                            // Results are judged by sign alone, so any negative or
                                            // positive int from the comparer short-circuits
                                            // exactly like -1 or 1.
                                            if (num8 < 0)
                                            {
                                                return num8;
                                            }
                                            else if (num8 > 0)
                                            {
                                                return num8;
                                            }
                                            else
                                            {
                                                // Same float rule as the bias tier: direct tests
                                                // first, then comp only when a NaN leaves all three
                                                // tests false.
                                                num = __minMipmapLevelClamp < cudaTEXTUREDESCSt.__minMipmapLevelClamp ? -1 : (__minMipmapLevelClamp > cudaTEXTUREDESCSt.__minMipmapLevelClamp ? 1 : (__minMipmapLevelClamp == cudaTEXTUREDESCSt.__minMipmapLevelClamp ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, __minMipmapLevelClamp, cudaTEXTUREDESCSt.__minMipmapLevelClamp)));
                                                int num9 = num;
                                                if (num9 < 0)
                                                {
                                                    return num9;
                                                }
                                                else if (num9 > 0)
                                                {
                                                    return num9;
                                                }
                                                else
                                                {
                                                    // Third and final float tier. After this one, every
                                                    // remaining member is an integer compared directly.
                                                    num = __maxMipmapLevelClamp < cudaTEXTUREDESCSt.__maxMipmapLevelClamp ? -1 : (__maxMipmapLevelClamp > cudaTEXTUREDESCSt.__maxMipmapLevelClamp ? 1 : (__maxMipmapLevelClamp == cudaTEXTUREDESCSt.__maxMipmapLevelClamp ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, __maxMipmapLevelClamp, cudaTEXTUREDESCSt.__maxMipmapLevelClamp)));
                                                    int num10 = num;
                                                    if (num10 < 0)
                                                    {
                                                        return num10;
                                                    }
                                                    else if (num10 > 0)
                                                    {
                                                        return num10;
                                                    }
                                                    else
                                                    {
                                                        // The reserved members take part in ordering too.
                                                        // Two descriptors that agree on every named setting
                                                        // still sort apart if any reserved slot differs, for
                                                        // example __reserved 0 against 1.
                                                        num = __reserved < cudaTEXTUREDESCSt.__reserved ? -1 : (__reserved > cudaTEXTUREDESCSt.__reserved ? 1 : 0);
                                                        int num11 = num;
                                                        if (num11 < 0)
                                                        {
                                                            return num11;
                                                        }
                                                        else if (num11 > 0)
                                                        {
                                                            return num11;
                                                        }
                                                        else
                                                        {
                                                            // Reserved1 is compared with plain < and >; comp
                                                            // plays no part from here to the end.
                                                            num = Reserved1 < cudaTEXTUREDESCSt.Reserved1 ? -1 : (Reserved1 > cudaTEXTUREDESCSt.Reserved1 ? 1 : 0);
                                                            int num12 = num;
                                                            if (num12 < 0)
                                                            {
                                                                return num12;
                                                            }
                                                            else if (num12 > 0)
                                                            {
                                                                return num12;
                                                            }
                                                            else
                                                            {
                                                                // Reserved2 tier; it is reached only when all
                                                                // earlier members, including Reserved1, tie.
                                                                num = Reserved2 < cudaTEXTUREDESCSt.Reserved2 ? -1 : (Reserved2 > cudaTEXTUREDESCSt.Reserved2 ? 1 : 0);
                                                                int num13 = num;
                                                                if (num13 < 0)
                                                                {
                                                                    return num13;
                                                                }
                                                                else if (num13 > 0)
                                                                {
                                                                    return num13;
                                                                }
                                                                else
                                                                {
                                                                    // Reserved3 tier, same pattern: a difference returns
                                                                    // immediately.
                                                                    num = Reserved3 < cudaTEXTUREDESCSt.Reserved3 ? -1 : (Reserved3 > cudaTEXTUREDESCSt.Reserved3 ? 1 : 0);
                                                                    int num14 = num;
                                                                    if (num14 < 0)
                                                                    {
                                                                        return num14;
                                                                    }
                                                                    else if (num14 > 0)
                                                                    {
                                                                        return num14;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Reserved4 tier.
                                                                        num = Reserved4 < cudaTEXTUREDESCSt.Reserved4 ? -1 : (Reserved4 > cudaTEXTUREDESCSt.Reserved4 ? 1 : 0);
                                                                        int num15 = num;
                                                                        if (num15 < 0)
                                                                        {
                                                                            return num15;
                                                                        }
                                                                        else if (num15 > 0)
                                                                        {
                                                                            return num15;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Reserved5 tier.
                                                                            num = Reserved5 < cudaTEXTUREDESCSt.Reserved5 ? -1 : (Reserved5 > cudaTEXTUREDESCSt.Reserved5 ? 1 : 0);
                                                                            int num16 = num;
                                                                            if (num16 < 0)
                                                                            {
                                                                                return num16;
                                                                            }
                                                                            else if (num16 > 0)
                                                                            {
                                                                                return num16;
                                                                            }
                                                                            else
                                                                            {
                                                                                // Reserved6 tier.
                                                                                num = Reserved6 < cudaTEXTUREDESCSt.Reserved6 ? -1 : (Reserved6 > cudaTEXTUREDESCSt.Reserved6 ? 1 : 0);
                                                                                int num17 = num;
                                                                                if (num17 < 0)
                                                                                {
                                                                                    return num17;
                                                                                }
                                                                                else if (num17 > 0)
                                                                                {
                                                                                    return num17;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Reserved7 tier.
                                                                                    num = Reserved7 < cudaTEXTUREDESCSt.Reserved7 ? -1 : (Reserved7 > cudaTEXTUREDESCSt.Reserved7 ? 1 : 0);
                                                                                    int num18 = num;
                                                                                    if (num18 < 0)
                                                                                    {
                                                                                        return num18;
                                                                                    }
                                                                                    else if (num18 > 0)
                                                                                    {
                                                                                        return num18;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Reserved8 tier.
                                                                                        num = Reserved8 < cudaTEXTUREDESCSt.Reserved8 ? -1 : (Reserved8 > cudaTEXTUREDESCSt.Reserved8 ? 1 : 0);
                                                                                        int num19 = num;
                                                                                        if (num19 < 0)
                                                                                        {
                                                                                            return num19;
                                                                                        }
                                                                                        else if (num19 > 0)
                                                                                        {
                                                                                            return num19;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Reserved9 tier.
                                                                                            num = Reserved9 < cudaTEXTUREDESCSt.Reserved9 ? -1 : (Reserved9 > cudaTEXTUREDESCSt.Reserved9 ? 1 : 0);
                                                                                            int num20 = num;
                                                                                            if (num20 < 0)
                                                                                            {
                                                                                                return num20;
                                                                                            }
                                                                                            else if (num20 > 0)
                                                                                            {
                                                                                                return num20;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Reserved10 tier.
                                                                                                num = Reserved10 < cudaTEXTUREDESCSt.Reserved10 ? -1 : (Reserved10 > cudaTEXTUREDESCSt.Reserved10 ? 1 : 0);
                                                                                                int num21 = num;
                                                                                                if (num21 < 0)
                                                                                                {
                                                                                                    return num21;
                                                                                                }
                                                                                                else if (num21 > 0)
                                                                                                {
                                                                                                    return num21;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Reserved11 tier.
                                                                                                    num = Reserved11 < cudaTEXTUREDESCSt.Reserved11 ? -1 : (Reserved11 > cudaTEXTUREDESCSt.Reserved11 ? 1 : 0);
                                                                                                    int num22 = num;
                                                                                                    if (num22 < 0)
                                                                                                    {
                                                                                                        return num22;
                                                                                                    }
                                                                                                    else if (num22 > 0)
                                                                                                    {
                                                                                                        return num22;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Reserved12 tier.
                                                                                                        num = Reserved12 < cudaTEXTUREDESCSt.Reserved12 ? -1 : (Reserved12 > cudaTEXTUREDESCSt.Reserved12 ? 1 : 0);
                                                                                                        int num23 = num;
                                                                                                        if (num23 < 0)
                                                                                                        {
                                                                                                            return num23;
                                                                                                        }
                                                                                                        else if (num23 > 0)
                                                                                                        {
                                                                                                            return num23;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Reserved13 tier.
                                                                                                            num = Reserved13 < cudaTEXTUREDESCSt.Reserved13 ? -1 : (Reserved13 > cudaTEXTUREDESCSt.Reserved13 ? 1 : 0);
                                                                                                            int num24 = num;
                                                                                                            if (num24 < 0)
                                                                                                            {
                                                                                                                return num24;
                                                                                                            }
                                                                                                            else if (num24 > 0)
                                                                                                            {
                                                                                                                return num24;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // Reserved14 tier, the last one that can still
                                                                                                                // short-circuit.
                                                                                                                num = Reserved14 < cudaTEXTUREDESCSt.Reserved14 ? -1 : (Reserved14 > cudaTEXTUREDESCSt.Reserved14 ? 1 : 0);
                                                                                                                int num25 = num;
                                                                                                                if (num25 < 0)
                                                                                                                {
                                                                                                                    return num25;
                                                                                                                }
                                                                                                                else if (num25 > 0)
                                                                                                                {
                                                                                                                    return num25;
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // Final tier. Its result is returned whether or not
                                                                                                                    // it is zero.
                                                                                                                    num = Reserved15 < cudaTEXTUREDESCSt.Reserved15 ? -1 : (Reserved15 > cudaTEXTUREDESCSt.Reserved15 ? 1 : 0);
                                                                                                                    // 0 here means all 26 members tied, with any
                                                                                                                    // NaN-involved float pair counted as tied by comp.
                                                                                                                    return num;
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Builds the hash by starting at 0 and folding members in reverse declaration order,
            /// from Reserved15 back to __addressMode. Each step adds the running value shifted left
            /// 5 to the running value shifted right 2, then adds the member and a per-member
            /// constant. Because each slot has its own constant, the same value in two different
            /// slots adds different amounts.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                // Seed is 0, so the first step reduces to the constant plus Reserved15. When
                // Reserved15 is 0, num becomes 1120786587.
                int num = 0;
                // Mixing step. With num at 100, (100 << 5) + (100 >> 2) is 3200 + 25 = 3225,
                // before the member and the constant are added. >> on an int is arithmetic, so a
                // negative running value keeps its sign bit.
                num = 1120786587 + (Reserved15 + ((num << 5) + (num >> 2)));
                // From here on the running value is large, and the sums go past int range. They
                // wrap around, because non-constant int arithmetic in C# is unchecked by default.
                num = -2115527432 + (Reserved14 + ((num << 5) + (num >> 2)));
                num = -1738298335 + (Reserved13 + ((num << 5) + (num >> 2)));
                num = -2032473698 + (Reserved12 + ((num << 5) + (num >> 2)));
                num = -1710454390 + (Reserved11 + ((num << 5) + (num >> 2)));
                num = -1380566790 + (Reserved10 + ((num << 5) + (num >> 2)));
                num = 1053789080 + (Reserved9 + ((num << 5) + (num >> 2)));
                num = -1413932049 + (Reserved8 + ((num << 5) + (num >> 2)));
                num = 1132442190 + (Reserved7 + ((num << 5) + (num >> 2)));
                num = -147861977 + (Reserved6 + ((num << 5) + (num >> 2)));
                num = -1586749380 + (Reserved5 + ((num << 5) + (num >> 2)));
                num = -1001992850 + (Reserved4 + ((num << 5) + (num >> 2)));
                num = 1209203657 + (Reserved3 + ((num << 5) + (num >> 2)));
                num = -2134306629 + (Reserved2 + ((num << 5) + (num >> 2)));
                num = -1824985132 + (Reserved1 + ((num << 5) + (num >> 2)));
                // __reserved enters the hash the same way as Reserved1 to Reserved15, matching its
                // role in CompareTo.
                num = 486527936 + (__reserved + ((num << 5) + (num >> 2)));
                // Float members do not go in raw. The comparer turns each one into an int through
                // the F# hashing intrinsic, so the comp passed in affects only these three steps.
                num = 663863130 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, __maxMipmapLevelClamp) + ((num << 5) + (num >> 2)));
                // Same comparer-based hashing for the minimum clamp, with its own constant.
                num = 1158255505 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, __minMipmapLevelClamp) + ((num << 5) + (num >> 2)));
                // Last float member; the members after it are all cast to int.
                num = -235961282 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, __mipmapLevelBias) + ((num << 5) + (num >> 2)));
                // Members that are not int are cast to int, so their numeric value goes straight
                // into the mix.
                num = 40197709 + ((int)__mipmapFilterMode + ((num << 5) + (num >> 2)));
                num = -1049535487 + ((int)__maxAnisotropy + ((num << 5) + (num >> 2)));
                // -unchecked(-1222068019) evaluates to 1222068019. Negating that value cannot
                // overflow, so this step adds a positive constant like the others.
                num = -unchecked(-1222068019) + ((int)__flags + ((num << 5) + (num >> 2)));
                num = -159430370 + ((int)__filterMode + ((num << 5) + (num >> 2)));
                num = 324456868 + ((int)AddressModeW + ((num << 5) + (num >> 2)));
                num = 1920841013 + ((int)AddressModeV + ((num << 5) + (num >> 2)));
                // __addressMode is folded last and is never shifted afterward. Raising it by 1
                // therefore raises the returned hash by exactly 1, modulo 2^32.
                return 1928674009 + ((int)__addressMode + ((num << 5) + (num >> 2)));
            }

            /// <summary>
            /// Used by Dictionary, HashSet and other callers that know nothing of comparers. It
            /// hashes the float members through F#'s generic equality comparer.
            /// </summary>
            public override int GetHashCode()
            {
                // Returns the same value as calling
                // GetHashCode(LanguagePrimitives.GenericEqualityComparer) directly, so both entry
                // points agree for one descriptor.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
        }
    }
}
