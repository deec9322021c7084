/*
 * Gives the 3D copy descriptor a total order, so descriptors can be sorted or used as keys in
 * ordered collections. The generic CompareTo walks every field in a fixed sequence: source
 * position and memory, then destination, then the copy extent. The first field that differs
 * decides the result. Two helpers turn each field into a signed -1/0/1 result, one for
 * pointer-sized values and one for the memory-type enum.
 */
using System;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_MEMCPY3D_st : IComparable<CUDA_MEMCPY3D_st>, IComparable
        {
            /// <summary>
            /// Orders pointer-sized values by their signed 64-bit value, so an address with the top
            /// bit set sorts below small ones. For example, 0x10 against 0x20 gives -1.
            /// </summary>
            private static int CompareNative(IntPtr x, IntPtr y)
            {
                long left = x.ToInt64();
                long right = y.ToInt64();
                // Explicit branches rather than subtraction, so the result is always -1, 0 or 1
                // and cannot overflow.
                if (left < right)
                {
                    return -1;
                }
                return left > right ? 1 : 0;
            }

            /// <summary>
            /// Orders memory types by their underlying integer values, not by the names or
            /// declaration order of the enum members.
            /// </summary>
            private static int CompareMemoryType(CUmemorytype_enum x, CUmemorytype_enum y)
            {
                int left = (int)x;
                int right = (int)y;
                if (left < right)
                {
                    return -1;
                }
                return left > right ? 1 : 0;
            }

            /// <summary>
            /// Lexicographic comparison: any nonzero result returns at once, and the descriptors
            /// compare equal only when all fields match.
            /// </summary>
            public int CompareTo(CUDA_MEMCPY3D_st obj)
            {
                int result = CompareNative(__srcXInBytes, obj.__srcXInBytes);
                if (result != 0) return result;
                result = CompareNative(__srcY, obj.__srcY);
                if (result != 0) return result;
                result = CompareNative(__srcZ, obj.__srcZ);
                if (result != 0) return result;
                result = CompareNative(__srcLOD, obj.__srcLOD);
                if (result != 0) return result;
                result = CompareMemoryType(__srcMemoryType, obj.__srcMemoryType);
                if (result != 0) return result;
                result = CompareNative(__srcHost, obj.__srcHost);
                if (result != 0) return result;
                result = CompareNative(__srcDevice, obj.__srcDevice);
                if (result != 0) return result;
                result = CompareNative(__srcArray, obj.__srcArray);
                if (result != 0) return result;
                result = CompareNative(__reserved0, obj.__reserved0);
                if (result != 0) return result;
                result = CompareNative(__srcPitch, obj.__srcPitch);
                if (result != 0) return result;
                result = CompareNative(__srcHeight, obj.__srcHeight);
                if (result != 0) return result;
                // Destination fields follow the source fields in the same sequence, so any source
                // difference outranks every destination difference.
                result = CompareNative(__dstXInBytes, obj.__dstXInBytes);
                if (result != 0) return result;
                result = CompareNative(__dstY, obj.__dstY);
                if (result != 0) return result;
                result = CompareNative(__dstZ, obj.__dstZ);
                if (result != 0) return result;
                result = CompareNative(__dstLOD, obj.__dstLOD);
                if (result != 0) return result;
                result = CompareMemoryType(__dstMemoryType, obj.__dstMemoryType);
                if (result != 0) return result;
                result = CompareNative(__dstHost, obj.__dstHost);
                if (result != 0) return result;
                result = CompareNative(__dstDevice, obj.__dstDevice);
                if (result != 0) return result;
                result = CompareNative(__dstArray, obj.__dstArray);
                if (result != 0) return result;
                result = CompareNative(__reserved1, obj.__reserved1);
                if (result != 0) return result;
                result = CompareNative(__dstPitch, obj.__dstPitch);
                if (result != 0) return result;
                result = CompareNative(__dstHeight, obj.__dstHeight);
                if (result != 0) return result;
                // The extent fields come last and break ties only between descriptors with
                // identical source and destination settings.
                result = CompareNative(__WidthInBytes, obj.__WidthInBytes);
                if (result != 0) return result;
                result = CompareNative(__Height, obj.__Height);
                if (result != 0) return result;
                // The final field's result is returned directly, so equal depth here means the
                // whole descriptor is equal.
                return CompareNative(__Depth, obj.__Depth);
            }

            public int CompareTo(object obj)
            {
                // Unboxing cast: a null argument throws NullReferenceException and an object of
                // another type throws InvalidCastException.
                return CompareTo((CUDA_MEMCPY3D_st)obj);
            }
        }
    }
}
