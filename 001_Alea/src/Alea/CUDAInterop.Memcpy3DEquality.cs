/*
 * Gives the 3D memory-copy descriptor value equality and property access. Two descriptors are
 * equal only when every field the == chain lists matches: 11 source fields, 11 destination fields
 * and the three copy-extent fields. The object-taking overloads first reject anything that is not
 * a boxed CUDA_MEMCPY3D_st, null included. They then run the same field-by-field comparison as the
 * typed Equals. The peer descriptor declared below has the same named fields, except that
 * __srcContext and __dstContext appear where this struct compares __reserved0 and __reserved1.
 */
using System;
using System.Collections;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_MEMCPY3D_st
        {
            /// <summary>
            /// The `is` test fails for null and for every other type, so those return false without
            /// throwing. Otherwise the value is unboxed and compared field by field, and the
            /// comparer argument does not enter the chain.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (!(obj is CUDA_MEMCPY3D_st))
                {
                    return false;
                }
                // The cast unboxes into a local copy, so the comparison works on that copy.
                CUDA_MEMCPY3D_st a = (CUDA_MEMCPY3D_st)obj;
                // && short-circuits, so the first differing field ends the check. For example, two
                // descriptors that differ only in __Depth (1 versus 2) pass all 24 earlier tests
                // and fail on the last.
                return __srcXInBytes == a.__srcXInBytes
                    && __srcY == a.__srcY
                    && __srcZ == a.__srcZ
                    && __srcLOD == a.__srcLOD
                    && __srcMemoryType == a.__srcMemoryType
                    && __srcHost == a.__srcHost
                    && __srcDevice == a.__srcDevice
                    && __srcArray == a.__srcArray
                    && __reserved0 == a.__reserved0
                    && __srcPitch == a.__srcPitch
                    && __srcHeight == a.__srcHeight
                    && __dstXInBytes == a.__dstXInBytes
                    && __dstY == a.__dstY
                    && __dstZ == a.__dstZ
                    && __dstLOD == a.__dstLOD
                    && __dstMemoryType == a.__dstMemoryType
                    && __dstHost == a.__dstHost
                    && __dstDevice == a.__dstDevice
                    && __dstArray == a.__dstArray
                    && __reserved1 == a.__reserved1
                    && __dstPitch == a.__dstPitch
                    && __dstHeight == a.__dstHeight
                    && __WidthInBytes == a.__WidthInBytes
                    && __Height == a.__Height
                    && __Depth == a.__Depth;
            }

            /// <summary>
            /// Each property reads or writes its underscored field directly with no checks. Any
            /// IntPtr value, including zero or negative, is stored exactly as given and counts
            /// toward equality.
            /// </summary>
            public IntPtr srcXInBytes
            {
                get { return __srcXInBytes; }
                set { __srcXInBytes = value; }
            }

            public IntPtr srcY
            {
                get { return __srcY; }
                set { __srcY = value; }
            }

            public IntPtr srcZ
            {
                get { return __srcZ; }
                set { __srcZ = value; }
            }

            public IntPtr srcLOD
            {
                get { return __srcLOD; }
                set { __srcLOD = value; }
            }

            /// <summary>
            /// In the CUDA driver's 3D copy descriptor, this value says which of srcHost, srcDevice
            /// or srcArray names the source. The struct keeps and compares all three fields
            /// whatever the type is.
            /// </summary>
            public CUmemorytype_enum srcMemoryType
            {
                get { return __srcMemoryType; }
                set { __srcMemoryType = value; }
            }

            public IntPtr srcHost
            {
                get { return __srcHost; }
                set { __srcHost = value; }
            }

            public IntPtr srcDevice
            {
                get { return __srcDevice; }
                set { __srcDevice = value; }
            }

            public IntPtr srcArray
            {
                get { return __srcArray; }
                set { __srcArray = value; }
            }

            /// <summary>
            /// The reserved slot is exposed like the other fields and is part of equality, so two
            /// descriptors with different reserved values are unequal.
            /// </summary>
            public IntPtr reserved0
            {
                get { return __reserved0; }
                set { __reserved0 = value; }
            }

            public IntPtr srcPitch
            {
                get { return __srcPitch; }
                set { __srcPitch = value; }
            }

            public IntPtr srcHeight
            {
                get { return __srcHeight; }
                set { __srcHeight = value; }
            }

            public IntPtr dstXInBytes
            {
                get { return __dstXInBytes; }
                set { __dstXInBytes = value; }
            }

            public IntPtr dstY
            {
                get { return __dstY; }
                set { __dstY = value; }
            }

            public IntPtr dstZ
            {
                get { return __dstZ; }
                set { __dstZ = value; }
            }

            public IntPtr dstLOD
            {
                get { return __dstLOD; }
                set { __dstLOD = value; }
            }

            /// <summary>
            /// This is the destination counterpart of srcMemoryType and picks among dstHost,
            /// dstDevice and dstArray in the same way.
            /// </summary>
            public CUmemorytype_enum dstMemoryType
            {
                get { return __dstMemoryType; }
                set { __dstMemoryType = value; }
            }

            public IntPtr dstHost
            {
                get { return __dstHost; }
                set { __dstHost = value; }
            }

            public IntPtr dstDevice
            {
                get { return __dstDevice; }
                set { __dstDevice = value; }
            }

            public IntPtr dstArray
            {
                get { return __dstArray; }
                set { __dstArray = value; }
            }

            public IntPtr reserved1
            {
                get { return __reserved1; }
                set { __reserved1 = value; }
            }

            public IntPtr dstPitch
            {
                get { return __dstPitch; }
                set { __dstPitch = value; }
            }

            public IntPtr dstHeight
            {
                get { return __dstHeight; }
                set { __dstHeight = value; }
            }

            /// <summary>
            /// WidthInBytes, Height and Depth give the extent of the copied region. Width is
            /// counted in bytes, while Height and Depth count rows and slices.
            /// </summary>
            public IntPtr WidthInBytes
            {
                get { return __WidthInBytes; }
                set { __WidthInBytes = value; }
            }

            public IntPtr Height
            {
                get { return __Height; }
                set { __Height = value; }
            }

            public IntPtr Depth
            {
                get { return __Depth; }
                set { __Depth = value; }
            }

            /// <summary>
            /// Taking the struct directly avoids boxing. This chain repeats the one in the
            /// structural Equals, so a field added to the struct must be added to both, or the two
            /// overloads will disagree.
            /// </summary>
            public bool Equals(CUDA_MEMCPY3D_st obj)
            {
                return __srcXInBytes == obj.__srcXInBytes
                    && __srcY == obj.__srcY
                    && __srcZ == obj.__srcZ
                    && __srcLOD == obj.__srcLOD
                    && __srcMemoryType == obj.__srcMemoryType
                    && __srcHost == obj.__srcHost
                    && __srcDevice == obj.__srcDevice
                    && __srcArray == obj.__srcArray
                    && __reserved0 == obj.__reserved0
                    && __srcPitch == obj.__srcPitch
                    && __srcHeight == obj.__srcHeight
                    && __dstXInBytes == obj.__dstXInBytes
                    && __dstY == obj.__dstY
                    && __dstZ == obj.__dstZ
                    && __dstLOD == obj.__dstLOD
                    && __dstMemoryType == obj.__dstMemoryType
                    && __dstHost == obj.__dstHost
                    && __dstDevice == obj.__dstDevice
                    && __dstArray == obj.__dstArray
                    && __reserved1 == obj.__reserved1
                    && __dstPitch == obj.__dstPitch
                    && __dstHeight == obj.__dstHeight
                    && __WidthInBytes == obj.__WidthInBytes
                    && __Height == obj.__Height
                    && __Depth == obj.__Depth;
            }

            /// <summary>
            /// Object overload for general use: after the type check, it forwards to the typed
            /// Equals, so both paths apply the same field rules.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is CUDA_MEMCPY3D_st))
                {
                    return false;
                }
                return Equals((CUDA_MEMCPY3D_st)obj);
            }
        }

        [Serializable]
        public partial struct CUDA_MEMCPY3D_PEER_st : IEquatable<CUDA_MEMCPY3D_PEER_st>, IStructuralEquatable, IComparable<CUDA_MEMCPY3D_PEER_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The fields are public and laid out in declaration order, which C# uses for structs
            /// by default. Reordering them changes the layout seen by native code that receives
            /// this struct.
            /// </summary>
            public IntPtr __srcXInBytes;
            public IntPtr __srcY;
            public IntPtr __srcZ;
            public IntPtr __srcLOD;
            /// <summary>
            /// The enum field sits between the IntPtr fields, matching the position of the
            /// memory-type field in the non-peer descriptor's comparison order.
            /// </summary>
            public CUmemorytype_enum __srcMemoryType;
            public IntPtr __srcHost;
            public IntPtr __srcDevice;
            public IntPtr __srcArray;
            /// <summary>
            /// In the CUDA driver's peer copy descriptor, this slot names the context that owns the
            /// source memory, so copies can cross contexts.
            /// </summary>
            public IntPtr __srcContext;
            public IntPtr __srcPitch;
            public IntPtr __srcHeight;
            public IntPtr __dstXInBytes;
            public IntPtr __dstY;
            public IntPtr __dstZ;
            public IntPtr __dstLOD;
            public CUmemorytype_enum __dstMemoryType;
            public IntPtr __dstHost;
            public IntPtr __dstDevice;
            public IntPtr __dstArray;
            /// <summary>
            /// This is the destination counterpart of __srcContext and names the context that owns
            /// the destination memory.
            /// </summary>
            public IntPtr __dstContext;
            public IntPtr __dstPitch;
            public IntPtr __dstHeight;
            public IntPtr __WidthInBytes;
            public IntPtr __Height;
            public IntPtr __Depth;
        }
    }
}
