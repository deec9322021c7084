/*
 * Gives two CUDA interop structs value semantics: field-by-field equality for the device-property
 * struct, and a lexicographic ordering for the 2D-copy descriptor. Equality stops at the first
 * field that differs. Ordering compares the source fields, then the destination fields, then the
 * copy extents, and returns the sign of the first difference. Both only read the two values being
 * compared, so calls can come in any order.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUdevprop_st : IEquatable<CUdevprop_st>, IStructuralEquatable, IComparable<CUdevprop_st>, IComparable, IStructuralComparable {
            public bool Equals(CUdevprop_st obj){
                // Taking the copy by reference avoids copying the struct again for each field read
                // below.
                ref var other = ref obj;
                // The chain short-circuits on the first unequal field, and the texture alignment
                // decides the result only when all earlier fields match.
                if ((this.__maxThreadsPerBlock == other.__maxThreadsPerBlock) && 
                    (this.__maxThreadsDim == other.__maxThreadsDim) && 
                    (this.MaxThreadsDimY == other.MaxThreadsDimY) && 
                    (this.MaxThreadsDimZ == other.MaxThreadsDimZ) && 
                    (this.__maxGridSize == other.__maxGridSize) && 
                    (this.MaxGridSizeY == other.MaxGridSizeY) && 
                    (this.MaxGridSizeZ == other.MaxGridSizeZ) && 
                    (this.__sharedMemPerBlock == other.__sharedMemPerBlock) && 
                    (this.__totalConstantMemory == other.__totalConstantMemory) && 
                    (this.__SIMDWidth == other.__SIMDWidth) && 
                    (this.__memPitch == other.__memPitch) && 
                    (this.__regsPerBlock == other.__regsPerBlock) && 
                    (this.__clockRate == other.__clockRate))
                    return this.__textureAlign == other.__textureAlign;
                return false;
            }
            /// <summary>
            /// The type test rejects null and any boxed value of another type with false before the
            /// unboxing cast can run.
            /// </summary>
            public override bool Equals(object obj) {
                if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<CUdevprop_st>(obj))
                    return this.Equals((CUdevprop_st) obj);
                return false;
            }
        }

        [Serializable]
        public partial struct CUDA_MEMCPY2D_st : IEquatable<CUDA_MEMCPY2D_st>, IStructuralEquatable, IComparable<CUDA_MEMCPY2D_st>, IComparable, IStructuralComparable {
            /// <summary>
            /// Source-side descriptor fields; the two memory-type fields are the only
            /// non-pointer-sized members.
            /// </summary>
            public nint __srcXInBytes;
            public nint __srcY;
            public CUmemorytype_enum __srcMemoryType;
            public nint __srcHost;
            public nint __srcDevice;
            public nint __srcArray;
            public nint __srcPitch;
            /// <summary>
            /// Destination-side fields, in the same order as the source group, so the ordering
            /// compares them in parallel.
            /// </summary>
            public nint __dstXInBytes;
            public nint __dstY;
            public CUmemorytype_enum __dstMemoryType;
            public nint __dstHost;
            public nint __dstDevice;
            public nint __dstArray;
            public nint __dstPitch;
            /// <summary>
            /// The copy extents come last, so they only decide the order when every source and
            /// destination field ties.
            /// </summary>
            public nint __WidthInBytes;
            public nint __Height;

            /// <summary>
            /// Maps any pair to a normalized sign: for 3 and 7 it returns -1, for 7 and 3 it
            /// returns 1, and equal values give 0.
            /// </summary>
            private static int CompareValues(nint left, nint right){
                if (left < right)
                    return -1;
                return (left > right) ? 1 : 0;
            }

            /// <summary>
            /// Lexicographic walk in declaration order: if two values share srcXInBytes but have
            /// srcY 2 and 5, the result is -1 and later fields are never read.
            /// </summary>
            private int CompareFields(CUDA_MEMCPY2D_st other){
                int result = CompareValues(this.__srcXInBytes, other.__srcXInBytes);
                if (result != 0)
                    return result;
                result = CompareValues(this.__srcY, other.__srcY);
                if (result != 0)
                    return result;
                // The enum is cast to int and widened to nint, so memory types are ordered by
                // their numeric values.
                result = CompareValues((int)this.__srcMemoryType, (int)other.__srcMemoryType);
                if (result != 0)
                    return result;
                result = CompareValues(this.__srcHost, other.__srcHost);
                if (result != 0)
                    return result;
                result = CompareValues(this.__srcDevice, other.__srcDevice);
                if (result != 0)
                    return result;
                result = CompareValues(this.__srcArray, other.__srcArray);
                if (result != 0)
                    return result;
                result = CompareValues(this.__srcPitch, other.__srcPitch);
                if (result != 0)
                    return result;
                result = CompareValues(this.__dstXInBytes, other.__dstXInBytes);
                if (result != 0)
                    return result;
                result = CompareValues(this.__dstY, other.__dstY);
                if (result != 0)
                    return result;
                result = CompareValues((int)this.__dstMemoryType, (int)other.__dstMemoryType);
                if (result != 0)
                    return result;
                result = CompareValues(this.__dstHost, other.__dstHost);
                if (result != 0)
                    return result;
                result = CompareValues(this.__dstDevice, other.__dstDevice);
                if (result != 0)
                    return result;
                result = CompareValues(this.__dstArray, other.__dstArray);
                if (result != 0)
                    return result;
                result = CompareValues(this.__dstPitch, other.__dstPitch);
                if (result != 0)
                    return result;
                result = CompareValues(this.__WidthInBytes, other.__WidthInBytes);
                if (result != 0)
                    return result;
                return CompareValues(this.__Height, other.__Height);
            }

            public int CompareTo(CUDA_MEMCPY2D_st obj){
                return this.CompareFields(obj);
            }

            /// <summary>
            /// Unboxing throws if obj is null or holds a different type, instead of returning a
            /// sign.
            /// </summary>
            public int CompareTo(object obj){
                return this.CompareTo((CUDA_MEMCPY2D_st) obj);
            }

            /// <summary>
            /// The supplied comparer is not used, so this overload always gives the same order as
            /// the typed CompareTo.
            /// </summary>
            public int CompareTo(object obj,IComparer comp){
                CUDA_MEMCPY2D_st other = (CUDA_MEMCPY2D_st) obj;
                return this.CompareFields(other);
            }
        }
    }
}
