/*
 * Gives the 3D array descriptor structural equality, hashing and a field-by-field ordering, and
 * declares the texture descriptor as a set of public fields. Comparison and equality both walk the
 * descriptor's fields in one fixed order (Width, Height, Depth, Format, NumChannels, Flags) and
 * stop at the first field that settles the result. The hash folds the same six fields in the
 * reverse order. The untyped overloads cast or type-test their argument and then apply the same
 * field logic as the typed ones. Many constants here are read from
 * Licensing.EmbeddedData.ReadInt32 at fixed offsets instead of being literals, so that data sets
 * their values.
 */
#pragma warning disable 1591

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_ARRAY3D_DESCRIPTOR_st : global::System.IEquatable<global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Orders two descriptors lexicographically by Width, Height, Depth, Format,
            /// NumChannels and Flags. Each field yields one of three results: an embedded-data
            /// value when this side is smaller, 1 when it is larger, and 0 when equal. A field's
            /// result is returned at once when it lies outside the range bounded by the next two
            /// embedded values. Otherwise the next field decides. The last field, Flags, is
            /// returned unchecked.
            /// </summary>
            public int CompareTo(global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st obj)
            {
                // obj is already a by-value copy of the caller's struct, so this ref only gives it
                // a second name. Writes through it would not reach the caller.
                ref global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st obj2 = ref obj;
                int num;
                global::System.Collections.IComparer withComparison = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                nint width = __Width;
                nint width2 = obj2.__Width;
                int num2;
                // Width is a native-size integer, so the comparison uses the full pointer width.
                // For example, Width 64 against 128 takes this first branch, and 128 against 64
                // gives 1.
                if (width < width2)
                {
                    num2 = global::Licensing.EmbeddedData.ReadInt32(139019);
                }
                else
                {
                    int num3;
                    if (width > width2)
                    {
                        num3 = 1;
                    }
                    else
                    {
                        int num4 = 0;
                        num3 = num4;
                    }
                    num2 = num3;
                }
                num = num2;
                // These two checks decide whether Width alone settles the order. For example,
                // equal widths give 0, and if 0 falls inside the embedded range, control moves on
                // to Height.
                if (num < global::Licensing.EmbeddedData.ReadInt32(139023))
                {
                    return num;
                }
                if (num > global::Licensing.EmbeddedData.ReadInt32(139027))
                {
                    return num;
                }
                withComparison = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // Height is compared only after Width did not settle the result, and the same
                // three-way pattern is reused on the same locals.
                width = __Height;
                width2 = obj2.__Height;
                int num5;
                if (width < width2)
                {
                    num5 = global::Licensing.EmbeddedData.ReadInt32(139031);
                }
                else
                {
                    int num3;
                    if (width > width2)
                    {
                        num3 = 1;
                    }
                    else
                    {
                        int num4 = 0;
                        num3 = num4;
                    }
                    num5 = num3;
                }
                int result = num5;
                if (result < global::Licensing.EmbeddedData.ReadInt32(139035))
                {
                    return result;
                }
                if (result > global::Licensing.EmbeddedData.ReadInt32(139039))
                {
                    return result;
                }
                withComparison = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // Depth is the third key, so it only breaks ties between descriptors whose Width
                // and Height compare as undecided.
                width = __Depth;
                width2 = obj2.__Depth;
                int num6;
                if (width < width2)
                {
                    num6 = global::Licensing.EmbeddedData.ReadInt32(139043);
                }
                else
                {
                    int num3;
                    if (width > width2)
                    {
                        num3 = 1;
                    }
                    else
                    {
                        int num4 = 0;
                        num3 = num4;
                    }
                    num6 = num3;
                }
                int result2 = num6;
                if (result2 < global::Licensing.EmbeddedData.ReadInt32(139047))
                {
                    return result2;
                }
                if (result2 > global::Licensing.EmbeddedData.ReadInt32(139051))
                {
                    return result2;
                }
                withComparison = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                int num7;
                // Format is an enum, so it is ordered by its underlying numeric value and not by
                // name.
                global::Alea.CUDAInterop.CUarray_format_enum x = __Format;
                global::Alea.CUDAInterop.CUarray_format_enum y = obj2.__Format;
                int num8;
                if (x < y)
                {
                    num8 = global::Licensing.EmbeddedData.ReadInt32(139055);
                }
                else
                {
                    int num3;
                    if (x > y)
                    {
                        num3 = 1;
                    }
                    else
                    {
                        int num4 = 0;
                        num3 = num4;
                    }
                    num8 = num3;
                }
                num7 = num8;
                if (num7 < global::Licensing.EmbeddedData.ReadInt32(139059))
                {
                    return num7;
                }
                if (num7 > global::Licensing.EmbeddedData.ReadInt32(139063))
                {
                    return num7;
                }
                withComparison = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                int result3;
                // NumChannels and Flags are unsigned, so the comparison is unsigned. For example,
                // a value of 0xFFFFFFFF ranks above 1 instead of below it.
                uint width3 = __NumChannels;
                uint width4 = obj2.__NumChannels;
                int num9;
                if (width3 < width4)
                {
                    num9 = global::Licensing.EmbeddedData.ReadInt32(139067);
                }
                else
                {
                    int num3;
                    if (width3 > width4)
                    {
                        num3 = 1;
                    }
                    else
                    {
                        int num4 = 0;
                        num3 = num4;
                    }
                    num9 = num3;
                }
                result3 = num9;
                if (result3 < global::Licensing.EmbeddedData.ReadInt32(139071))
                {
                    return result3;
                }
                if (result3 > global::Licensing.EmbeddedData.ReadInt32(139075))
                {
                    return result3;
                }
                withComparison = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                width3 = __Flags;
                width4 = obj2.__Flags;
                // Flags is the final key. Its three-way result is returned directly, with no range
                // check after it, and 0 here means all six fields compared equal.
                if (width3 < width4)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(139079);
                }
                if (width3 > width4)
                {
                    return 1;
                }
                return 0;
            }

            /// <summary>
            /// Unboxes obj and reuses the typed comparison. A null argument throws
            /// NullReferenceException and a boxed value of another type throws
            /// InvalidCastException, because the cast is a plain unboxing conversion.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st)obj);
            }

            /// <summary>
            /// Runs the same six-field sequence as the typed CompareTo, with the same early-return
            /// checks. However, it reads its constants from a separate run of embedded-data
            /// offsets, so the two overloads agree only as far as that data agrees.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                // Same unboxing rules as the object overload: null or a different type throws
                // before any field is read.
                global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st cUDA_ARRAY3D_DESCRIPTOR_st = (global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st)obj;
                ref global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st obj2 = ref cUDA_ARRAY3D_DESCRIPTOR_st;
                int result;
                nint width = __Width;
                nint width2 = obj2.__Width;
                int num;
                if (width < width2)
                {
                    num = global::Licensing.EmbeddedData.ReadInt32(139083);
                }
                else
                {
                    int num2;
                    if (width > width2)
                    {
                        num2 = 1;
                    }
                    else
                    {
                        int num3 = 0;
                        num2 = num3;
                    }
                    num = num2;
                }
                result = num;
                // Width decides here exactly as in the typed overload: a result outside the
                // embedded range is returned, anything else falls through to Height.
                if (result < global::Licensing.EmbeddedData.ReadInt32(139087))
                {
                    return result;
                }
                if (result > global::Licensing.EmbeddedData.ReadInt32(139091))
                {
                    return result;
                }
                int result2;
                width = __Height;
                width2 = obj2.__Height;
                int num4;
                if (width < width2)
                {
                    num4 = global::Licensing.EmbeddedData.ReadInt32(139095);
                }
                else
                {
                    int num2;
                    if (width > width2)
                    {
                        num2 = 1;
                    }
                    else
                    {
                        int num3 = 0;
                        num2 = num3;
                    }
                    num4 = num2;
                }
                result2 = num4;
                if (result2 < global::Licensing.EmbeddedData.ReadInt32(139099))
                {
                    return result2;
                }
                if (result2 > global::Licensing.EmbeddedData.ReadInt32(139103))
                {
                    return result2;
                }
                int result3;
                width = __Depth;
                width2 = obj2.__Depth;
                int num5;
                if (width < width2)
                {
                    num5 = global::Licensing.EmbeddedData.ReadInt32(139107);
                }
                else
                {
                    int num2;
                    if (width > width2)
                    {
                        num2 = 1;
                    }
                    else
                    {
                        int num3 = 0;
                        num2 = num3;
                    }
                    num5 = num2;
                }
                result3 = num5;
                if (result3 < global::Licensing.EmbeddedData.ReadInt32(139111))
                {
                    return result3;
                }
                if (result3 > global::Licensing.EmbeddedData.ReadInt32(139115))
                {
                    return result3;
                }
                // Format is again ordered by its underlying enum value.
                int num6;
                global::Alea.CUDAInterop.CUarray_format_enum width3 = __Format;
                global::Alea.CUDAInterop.CUarray_format_enum height = obj2.__Format;
                int num7;
                if (width3 < height)
                {
                    num7 = global::Licensing.EmbeddedData.ReadInt32(139119);
                }
                else
                {
                    int num2;
                    if (width3 > height)
                    {
                        num2 = 1;
                    }
                    else
                    {
                        int num3 = 0;
                        num2 = num3;
                    }
                    num7 = num2;
                }
                num6 = num7;
                if (num6 < global::Licensing.EmbeddedData.ReadInt32(139123))
                {
                    return num6;
                }
                if (num6 > global::Licensing.EmbeddedData.ReadInt32(139127))
                {
                    return num6;
                }
                // NumChannels reuses the unsigned locals that the final Flags step also uses.
                int result4;
                uint num8 = __NumChannels;
                uint num9 = obj2.__NumChannels;
                int num10;
                if (num8 < num9)
                {
                    num10 = global::Licensing.EmbeddedData.ReadInt32(139131);
                }
                else
                {
                    int num2;
                    if (num8 > num9)
                    {
                        num2 = 1;
                    }
                    else
                    {
                        int num3 = 0;
                        num2 = num3;
                    }
                    num10 = num2;
                }
                result4 = num10;
                if (result4 < global::Licensing.EmbeddedData.ReadInt32(139135))
                {
                    return result4;
                }
                if (result4 > global::Licensing.EmbeddedData.ReadInt32(139139))
                {
                    return result4;
                }
                // As in the typed overload, Flags closes the chain and its result is returned
                // without a range check.
                num8 = __Flags;
                num9 = obj2.__Flags;
                if (num8 < num9)
                {
                    return global::Licensing.EmbeddedData.ReadInt32(139143);
                }
                if (num8 > num9)
                {
                    return 1;
                }
                return 0;
            }

            /// <summary>
            /// Builds the hash by starting from an embedded seed and folding in Flags, NumChannels,
            /// Format, Depth, Height and Width, in that order. Each step adds the field to a
            /// shifted mix of the running value plus an embedded constant. Arithmetic wraps
            /// silently in C#'s default unchecked context, so large intermediate values never
            /// throw.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                int num = global::Licensing.EmbeddedData.ReadInt32(139147);
                // The step shape is num = C + (field + ((num << a) + (num >> b))), where C, a and
                // b are read from embedded data. The field enters as an int after the running
                // value is shifted both ways, so later fields are spread across the earlier bits.
                num = global::Licensing.EmbeddedData.ReadInt32(139151) + ((int)__Flags + ((num << global::Licensing.EmbeddedData.ReadInt32(139155)) + (num >> global::Licensing.EmbeddedData.ReadInt32(139159))));
                num = global::Licensing.EmbeddedData.ReadInt32(139163) + ((int)__NumChannels + ((num << global::Licensing.EmbeddedData.ReadInt32(139167)) + (num >> global::Licensing.EmbeddedData.ReadInt32(139171))));
                num = global::Licensing.EmbeddedData.ReadInt32(139175) + ((int)__Format + ((num << global::Licensing.EmbeddedData.ReadInt32(139179)) + (num >> global::Licensing.EmbeddedData.ReadInt32(139183))));
                // Casting the native-size Depth, Height and Width to int keeps only their low 32
                // bits on a 64-bit process. Values that differ only above bit 31 feed the same
                // number into the hash, which is still consistent with equality.
                num = global::Licensing.EmbeddedData.ReadInt32(139187) + ((int)__Depth + ((num << global::Licensing.EmbeddedData.ReadInt32(139191)) + (num >> global::Licensing.EmbeddedData.ReadInt32(139195))));
                num = global::Licensing.EmbeddedData.ReadInt32(139199) + ((int)__Height + ((num << global::Licensing.EmbeddedData.ReadInt32(139203)) + (num >> global::Licensing.EmbeddedData.ReadInt32(139207))));
                // Width is folded in last, so it has the least mixing applied on top of it before
                // the value is returned.
                num = global::Licensing.EmbeddedData.ReadInt32(139211) + ((int)__Width + ((num << global::Licensing.EmbeddedData.ReadInt32(139215)) + (num >> global::Licensing.EmbeddedData.ReadInt32(139219))));
                return num;
            }

            /// <summary>
            /// Delegates to the structural overload with F#'s generic equality comparer. Ordinary
            /// .NET hashing and structural hashing therefore give the same value for a descriptor.
            /// </summary>
            public override int GetHashCode()
            {
                return ((global::System.Collections.IStructuralEquatable)this).GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality: the argument must be this struct type, and then all six fields
            /// must match exactly, checked in the same order as the comparison.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                // A null argument or a value of another type takes this branch, and the result
                // comes from an embedded-data value instead of any field check.
                if (!global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st>(obj))
                {
                    return global::Licensing.EmbeddedData.ReadInt32(139223) != 0;
                }
                global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st cUDA_ARRAY3D_DESCRIPTOR_st = (global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st)obj;
                ref global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st obj2 = ref cUDA_ARRAY3D_DESCRIPTOR_st;
                // The nested checks stop at the first unequal field. Each mismatch level returns a
                // boolean built from its own embedded value, and only the Flags level returns a
                // direct comparison.
                if (__Width == obj2.__Width)
                {
                    if (__Height == obj2.__Height)
                    {
                        if (__Depth == obj2.__Depth)
                        {
                            if (__Format == obj2.__Format)
                            {
                                if (__NumChannels == obj2.__NumChannels)
                                {
                                    // Reaching Flags means the first five fields matched, so
                                    // equality now depends on Flags alone.
                                    return __Flags == obj2.__Flags;
                                }
                                return global::Licensing.EmbeddedData.ReadInt32(139227) != 0;
                            }
                            return global::Licensing.EmbeddedData.ReadInt32(139231) != 0;
                        }
                        return global::Licensing.EmbeddedData.ReadInt32(139235) != 0;
                    }
                    return global::Licensing.EmbeddedData.ReadInt32(139239) != 0;
                }
                return global::Licensing.EmbeddedData.ReadInt32(139243) != 0;
            }

            /// <summary>
            /// Width of 3D array [in,out]
            /// </summary>
            public nint Width
            {
                // Plain pass-through to the backing field with no validation. Negative or zero
                // sizes are stored as given.
                get
                {
                    return __Width;
                }
                set
                {
                    __Width = value;
                }
            }

            /// <summary>
            /// Height of 3D array [in,out]
            /// </summary>
            public nint Height
            {
                get
                {
                    return __Height;
                }
                set
                {
                    __Height = value;
                }
            }

            /// <summary>
            /// Depth of 3D array [in,out]
            /// </summary>
            public nint Depth
            {
                // Depth is stored as given as well, and so is every other field; no property here
                // checks consistency between fields.
                get
                {
                    return __Depth;
                }
                set
                {
                    __Depth = value;
                }
            }

            /// <summary>
            /// Array format [in,out]
            /// </summary>
            public global::Alea.CUDAInterop.CUarray_format_enum Format
            {
                get
                {
                    global::Alea.CUDAInterop.CUarray_format_enum format = __Format;
                    return format;
                }
                set
                {
                    __Format = value;
                }
            }

            /// <summary>
            /// Number of channels per array element [in,out]
            /// </summary>
            public uint NumChannels
            {
                get
                {
                    return __NumChannels;
                }
                set
                {
                    __NumChannels = value;
                }
            }

            /// <summary>
            /// Flags has no documentation comment. Any bit pattern of the unsigned value is
            /// accepted and stored unchanged.
            /// </summary>
            public uint Flags
            {
                get
                {
                    return __Flags;
                }
                set
                {
                    __Flags = value;
                }
            }

            /// <summary>
            /// Typed equality with no boxing. It applies the same field order and nested early
            /// exits as the structural Equals, but with its own embedded constants for the mismatch
            /// results.
            /// </summary>
            public bool Equals(global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st obj)
            {
                ref global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st obj2 = ref obj;
                if (__Width == obj2.__Width)
                {
                    if (__Height == obj2.__Height)
                    {
                        if (__Depth == obj2.__Depth)
                        {
                            if (__Format == obj2.__Format)
                            {
                                if (__NumChannels == obj2.__NumChannels)
                                {
                                    return __Flags == obj2.__Flags;
                                }
                                return global::Licensing.EmbeddedData.ReadInt32(139247) != 0;
                            }
                            return global::Licensing.EmbeddedData.ReadInt32(139251) != 0;
                        }
                        return global::Licensing.EmbeddedData.ReadInt32(139255) != 0;
                    }
                    return global::Licensing.EmbeddedData.ReadInt32(139259) != 0;
                }
                return global::Licensing.EmbeddedData.ReadInt32(139263) != 0;
            }

            /// <summary>
            /// Object equality: the argument is type-tested first, so null or another type never
            /// reaches the unboxing cast below.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st>(obj))
                {
                    return global::Licensing.EmbeddedData.ReadInt32(139267) != 0;
                }
                global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st obj2 = (global::Alea.CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st)obj;
                // Forwards to the typed Equals, so this overload and the typed one share a single
                // field check.
                return Equals(obj2);
            }
        }

        /// <summary>
        /// Texture descriptor
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.StructAttribute()]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public partial struct CUDA_TEXTURE_DESC_st : global::System.IEquatable<global::Alea.CUDAInterop.CUDA_TEXTURE_DESC_st>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.CUDAInterop.CUDA_TEXTURE_DESC_st>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Address modes [in]
            /// </summary>
            public global::Alea.CUDAInterop.CUaddress_mode_enum __addressMode;

            /// <summary>
            /// Address modes [in]
            /// </summary>
            public global::Alea.CUDAInterop.CUaddress_mode_enum AddressModeV;

            /// <summary>
            /// Address modes [in]
            /// </summary>
            public global::Alea.CUDAInterop.CUaddress_mode_enum AddressModeW;

            /// <summary>
            /// Filter mode [in]
            /// </summary>
            public global::Alea.CUDAInterop.CUfilter_mode_enum __filterMode;

            /// <summary>
            /// Flags [in]
            /// </summary>
            public uint __flags;

            /// <summary>
            /// Maximum anisotropy ratio [in]
            /// </summary>
            public uint __maxAnisotropy;

            /// <summary>
            /// Mipmap filter mode [in]
            /// </summary>
            public global::Alea.CUDAInterop.CUfilter_mode_enum __mipmapFilterMode;

            /// <summary>
            /// Mipmap level bias [in]
            /// </summary>
            public float __mipmapLevelBias;

            /// <summary>
            /// Mipmap minimum level clamp [in]
            /// </summary>
            public float __minMipmapLevelClamp;

            /// <summary>
            /// Mipmap maximum level clamp [in]
            /// </summary>
            public float __maxMipmapLevelClamp;

            /// <summary>
            /// [in]
            /// </summary>
            public int __reserved;

            /// <summary>
            /// C# structs default to sequential layout, so declaration order sets the struct's
            /// layout. Together with __reserved, these fifteen fields make sixteen ints of trailing
            /// space, and removing or reordering any of them changes the struct's size and field
            /// offsets.
            /// </summary>
            public int Reserved1;

            public int Reserved2;

            public int Reserved3;

            public int Reserved4;

            public int Reserved5;

            public int Reserved6;

            public int Reserved7;

            /// <summary>
            /// Each reserved field is a public int with no accessor, so callers can write to it
            /// directly.
            /// </summary>
            public int Reserved8;

            public int Reserved9;

            public int Reserved10;

            public int Reserved11;

            public int Reserved12;

            public int Reserved13;

            public int Reserved14;

            /// <summary>
            /// Reserved15 is the last declared field, so it ends the struct's sequential layout.
            /// </summary>
            public int Reserved15;
        }
    }
}
