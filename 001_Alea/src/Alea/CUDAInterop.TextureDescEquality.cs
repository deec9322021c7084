/*
 * Gives the CUDA texture descriptor struct its property accessors and value equality, and declares
 * the resource view descriptor struct whose fields mirror a native layout for interop. The texture
 * descriptor's properties read and write its backing fields directly, with no validation. Its
 * three Equals overloads compare every field, reserved slots included. The boxed overload without
 * a comparer hands off to the typed one, while the comparer overload walks the fields itself, so
 * the two differ on NaN floats. The resource view descriptor has no behavior here; what matters is
 * the order and width of its fields when marshaled.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_TEXTURE_DESC_st : IEquatable<CUDAInterop.CUDA_TEXTURE_DESC_st>, IStructuralEquatable, IComparable<CUDAInterop.CUDA_TEXTURE_DESC_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// These accessors pass values straight through, so any enum value, even one outside
            /// the defined members, is stored as given. Because the type is a struct, setting a
            /// property on a copy leaves the original unchanged.
            /// </summary>
            public CUfilter_mode_enum filterMode
            {
                get { return __filterMode; }
                set { __filterMode = value; }
            }

            public uint flags
            {
                get { return __flags; }
                set { __flags = value; }
            }

            public uint maxAnisotropy
            {
                get { return __maxAnisotropy; }
                set { __maxAnisotropy = value; }
            }

            public CUfilter_mode_enum mipmapFilterMode
            {
                get { return __mipmapFilterMode; }
                set { __mipmapFilterMode = value; }
            }

            /// <summary>
            /// The three float properties accept NaN and infinities unchanged, which matters
            /// because the two equality paths below treat NaN differently.
            /// </summary>
            public float mipmapLevelBias
            {
                get { return __mipmapLevelBias; }
                set { __mipmapLevelBias = value; }
            }

            public float minMipmapLevelClamp
            {
                get { return __minMipmapLevelClamp; }
                set { __minMipmapLevelClamp = value; }
            }

            public float maxMipmapLevelClamp
            {
                get { return __maxMipmapLevelClamp; }
                set { __maxMipmapLevelClamp = value; }
            }

            /// <summary>
            /// The comparer argument is not consulted, and null or any other type returns false.
            /// Floats are compared with ==, so if mipmapLevelBias is NaN on both sides this returns
            /// false, whereas the typed Equals returns true for the same pair.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (!(obj is CUDA_TEXTURE_DESC_st))
                {
                    return false;
                }
                CUDA_TEXTURE_DESC_st other = (CUDA_TEXTURE_DESC_st)obj;
                // Reserved slots take part in the comparison, so two descriptors that match in
                // every named setting but differ in one reserved value are unequal.
                return __addressMode == other.__addressMode
                    && AddressModeV == other.AddressModeV
                    && AddressModeW == other.AddressModeW
                    && __filterMode == other.__filterMode
                    && __flags == other.__flags
                    && __maxAnisotropy == other.__maxAnisotropy
                    && __mipmapFilterMode == other.__mipmapFilterMode
                    && __mipmapLevelBias == other.__mipmapLevelBias
                    && __minMipmapLevelClamp == other.__minMipmapLevelClamp
                    && __maxMipmapLevelClamp == other.__maxMipmapLevelClamp
                    && __reserved == other.__reserved
                    && Reserved1 == other.Reserved1
                    && Reserved2 == other.Reserved2
                    && Reserved3 == other.Reserved3
                    && Reserved4 == other.Reserved4
                    && Reserved5 == other.Reserved5
                    && Reserved6 == other.Reserved6
                    && Reserved7 == other.Reserved7
                    && Reserved8 == other.Reserved8
                    && Reserved9 == other.Reserved9
                    && Reserved10 == other.Reserved10
                    && Reserved11 == other.Reserved11
                    && Reserved12 == other.Reserved12
                    && Reserved13 == other.Reserved13
                    && Reserved14 == other.Reserved14
                    && Reserved15 == other.Reserved15;
            }

            /// <summary>
            /// float.Equals treats NaN as equal to NaN and 0.0f as equal to -0.0f. The &amp;&amp;
            /// chain stops at the first field that differs.
            /// </summary>
            public bool Equals(CUDA_TEXTURE_DESC_st obj)
            {
                return __addressMode == obj.__addressMode
                    && AddressModeV == obj.AddressModeV
                    && AddressModeW == obj.AddressModeW
                    && __filterMode == obj.__filterMode
                    && __flags == obj.__flags
                    && __maxAnisotropy == obj.__maxAnisotropy
                    && __mipmapFilterMode == obj.__mipmapFilterMode
                    && __mipmapLevelBias.Equals(obj.__mipmapLevelBias)
                    && __minMipmapLevelClamp.Equals(obj.__minMipmapLevelClamp)
                    && __maxMipmapLevelClamp.Equals(obj.__maxMipmapLevelClamp)
                    && __reserved == obj.__reserved
                    && Reserved1 == obj.Reserved1
                    && Reserved2 == obj.Reserved2
                    && Reserved3 == obj.Reserved3
                    && Reserved4 == obj.Reserved4
                    && Reserved5 == obj.Reserved5
                    && Reserved6 == obj.Reserved6
                    && Reserved7 == obj.Reserved7
                    && Reserved8 == obj.Reserved8
                    && Reserved9 == obj.Reserved9
                    && Reserved10 == obj.Reserved10
                    && Reserved11 == obj.Reserved11
                    && Reserved12 == obj.Reserved12
                    && Reserved13 == obj.Reserved13
                    && Reserved14 == obj.Reserved14
                    && Reserved15 == obj.Reserved15;
            }

            /// <summary>
            /// The is check rejects null and other types before unboxing, so the cast cannot throw,
            /// and matching values get the NaN-tolerant comparison of the typed overload.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is CUDA_TEXTURE_DESC_st))
                {
                    return false;
                }
                return Equals((CUDA_TEXTURE_DESC_st)obj);
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public partial struct CUDA_RESOURCE_VIEW_DESC_st : IEquatable<CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st>, IStructuralEquatable, IComparable<CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// With sequential layout these fields are marshaled in declaration order, so
            /// reordering, inserting or removing a field shifts every later offset that the native
            /// side reads.
            /// </summary>
            public CUresourceViewFormat_enum __format;
            /// <summary>
            /// IntPtr is pointer-sized, so width, height and depth each take 4 bytes in a 32-bit
            /// process and 8 in a 64-bit one, which moves the offsets of every field after them.
            /// </summary>
            public IntPtr __width;
            public IntPtr __height;
            public IntPtr __depth;
            public uint __firstMipmapLevel;
            public uint __lastMipmapLevel;
            public uint __firstLayer;
            public uint __lastLayer;
            /// <summary>
            /// __reserved and Reserved1 through Reserved15 form sixteen consecutive uint slots, 64
            /// bytes in all. As separate fields they sit inline in the struct with no array
            /// reference to marshal.
            /// </summary>
            public uint __reserved;
            public uint Reserved1;
            public uint Reserved2;
            public uint Reserved3;
            public uint Reserved4;
            public uint Reserved5;
            public uint Reserved6;
            public uint Reserved7;
            public uint Reserved8;
            public uint Reserved9;
            public uint Reserved10;
            public uint Reserved11;
            public uint Reserved12;
            public uint Reserved13;
            public uint Reserved14;
            public uint Reserved15;
        }
    }
}
