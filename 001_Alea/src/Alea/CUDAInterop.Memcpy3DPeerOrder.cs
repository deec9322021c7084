/*
 * Orders copy descriptors of this struct by comparing their fields one at a time in a fixed
 * sequence: the source block first, then the destination block, then the extent (width in bytes,
 * height, depth). The first field that differs decides the result, so a later field only matters
 * when every earlier one is equal. The object overload unboxes its argument and passes it to the
 * typed overload, so both overloads give the same order.
 */
#pragma warning disable 1591

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_MEMCPY3D_PEER_st : global::System.IEquatable<CUDA_MEMCPY3D_PEER_st>, global::System.Collections.IStructuralEquatable, global::System.IComparable<CUDA_MEMCPY3D_PEER_st>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Returns only -1, 0 or 1, built with &lt; and &gt;, which cannot overflow the way
            /// subtracting two nint values could. Example: two descriptors with equal srcXInBytes
            /// (0) and srcY 4 versus 7 give -1 at the Y step, and no later field is read.
            /// </summary>
            public int CompareTo(CUDA_MEMCPY3D_PEER_st obj)
            {
                var obj2 = obj;
                {
                    // Both sides are read as nint and compared signed, so a value whose top bit is
                    // set (negative as nint) sorts before any non-negative value.
                    nint num = __srcXInBytes;
                    nint num2 = obj2.__srcXInBytes;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    // Together, the two early returns leave on the first difference in either
                    // direction. Only r == 0 falls through to the next field, which makes the
                    // whole method a lexicographic comparison.
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __srcY;
                    nint num2 = obj2.__srcY;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __srcZ;
                    nint num2 = obj2.__srcZ;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __srcLOD;
                    nint num2 = obj2.__srcLOD;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    // Memory type is compared with its own type's < and > rather than being
                    // widened to nint. For an enum, that compares the underlying numeric values,
                    // not the names.
                    var num = __srcMemoryType;
                    var num2 = obj2.__srcMemoryType;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    // These fields are ordered by their numeric values alone, like the others. Two
                    // descriptors that differ only here still compare as unequal, and their order
                    // depends only on which number is larger.
                    nint num = __srcHost;
                    nint num2 = obj2.__srcHost;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __srcDevice;
                    nint num2 = obj2.__srcDevice;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __srcArray;
                    nint num2 = obj2.__srcArray;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __srcContext;
                    nint num2 = obj2.__srcContext;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __srcPitch;
                    nint num2 = obj2.__srcPitch;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __srcHeight;
                    nint num2 = obj2.__srcHeight;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    // The destination fields repeat the source sequence in the same order, so any
                    // difference in the source block outranks every destination difference.
                    // Example: srcPitch 256 versus 512 gives -1 even if dstPitch differs the other
                    // way.
                    nint num = __dstXInBytes;
                    nint num2 = obj2.__dstXInBytes;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstY;
                    nint num2 = obj2.__dstY;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstZ;
                    nint num2 = obj2.__dstZ;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstLOD;
                    nint num2 = obj2.__dstLOD;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    // As with the source memory type, this uses the type's own comparison, so its
                    // position among the destination fields is the only thing that makes it differ
                    // from the source step.
                    var num = __dstMemoryType;
                    var num2 = obj2.__dstMemoryType;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstHost;
                    nint num2 = obj2.__dstHost;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstDevice;
                    nint num2 = obj2.__dstDevice;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstArray;
                    nint num2 = obj2.__dstArray;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstContext;
                    nint num2 = obj2.__dstContext;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstPitch;
                    nint num2 = obj2.__dstPitch;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __dstHeight;
                    nint num2 = obj2.__dstHeight;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    // The extent fields come last. Two copies with identical source and
                    // destination fields but different sizes are ordered by WidthInBytes first,
                    // then Height, then Depth.
                    nint num = __WidthInBytes;
                    nint num2 = obj2.__WidthInBytes;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    nint num = __Height;
                    nint num2 = obj2.__Height;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    if (r < 0)
                        return r;
                    if (r > 0)
                        return r;
                }
                {
                    // Depth is the final tie-breaker, and its result is returned as is. A 0 here
                    // means every compared field matched, so the method returns 0 only when all of
                    // the compared fields are equal.
                    nint num = __Depth;
                    nint num2 = obj2.__Depth;
                    var r = num < num2 ? -1 : num > num2 ? 1 : 0;
                    return r;
                }
            }
            /// <summary>
            /// This is the non-generic IComparable entry point. The cast unboxes obj, so a null
            /// argument throws NullReferenceException, and a boxed value of any other type throws
            /// InvalidCastException instead of returning an order.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((CUDA_MEMCPY3D_PEER_st) obj);
            }
        }
    }
}
