/*
 * Holds CUDA array descriptor and 3D peer-copy parameters as sequential-layout value types, with
 * structural equality, ordering and hashing. Each struct keeps its data in public
 * double-underscore fields, and the properties simply read and write those fields, so callers may
 * set either. The 2D descriptor and the peer-copy struct compare every field for equality. The 2D
 * descriptor orders its values by Width, Height, Format, then NumChannels, and builds its hash
 * from the same four fields taken in reverse order.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
namespace Alea
{
  /// <summary>
  /// CUDAInterop
  /// </summary>
  [AutoOpen]
  public static partial class CUDAInterop
  {
    [Serializable]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
		[StructLayout(LayoutKind.Sequential)]
    public struct CUDA_ARRAY_DESCRIPTOR_st : IEquatable<CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st>, IComparable<CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st>, IComparable, System.Collections.IStructuralEquatable, System.Collections.IStructuralComparable {
      /// <summary>
      /// Sequential layout means the declaration order of these four fields is the memory order
      /// native code sees, so reordering, inserting or retyping a field changes the layout handed
      /// across interop; nint follows the process pointer width.
      /// </summary>
      public nint __Width;
      public nint __Height;
      public CUDAInterop.CUarray_format_enum __Format;
      public uint __NumChannels;
      /// <summary>
      /// The properties read and write the backing fields directly and do no range or zero checks,
      /// so a zero or negative size is stored as given.
      /// </summary>
      public nint Width {
        get { return this.__Width; }
        set { this.__Width = value; }
      }
      public nint Height {
        get { return this.__Height; }
        set { this.__Height = value; }
      }
      public CUDAInterop.CUarray_format_enum Format {
        get { return this.__Format; }
        set { this.__Format = value; }
      }
      public uint NumChannels {
        get { return this.__NumChannels; }
        set { this.__NumChannels = value; }
      }
      /// <summary>
      /// Every field must match, so two descriptors that differ only in NumChannels are unequal.
      /// </summary>
      public bool Equals(CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st obj) {
        var other = obj;
        return other.__Width == __Width && other.__Height == __Height && other.__Format == __Format && other.__NumChannels == __NumChannels;
      }
      /// <summary>
      /// A boxed value of another type, or null, fails the type test and yields false instead of
      /// throwing.
      /// </summary>
      public override bool Equals(object obj) {
        return obj is CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st && Equals((CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st)obj);
      }
      /// <summary>
      /// The comparer argument is not used; the four fields are compared directly, giving the same
      /// answer as the typed Equals.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        if (obj is CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st) {
          var other = (CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st)obj;
          return __Width == other.__Width && __Height == other.__Height && __Format == other.__Format && __NumChannels == other.__NumChannels;
        } else {
          return false;
        }
      }
      /// <summary>
      /// Orders lexicographically and stops at the first field that differs. For example, Width 4
      /// against Width 8 returns -1 whatever Height, Format and NumChannels hold, and only fully
      /// equal descriptors return 0.
      /// </summary>
      public int CompareTo(CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st obj) {
        var other = obj;
        int c;
        c = __Width < other.__Width ? -1 : __Width > other.__Width ? 1 : 0;
        if (c != 0) {
          return c;
        } else {
          c = __Height < other.__Height ? -1 : __Height > other.__Height ? 1 : 0;
          if (c != 0) {
            return c;
          } else {
            // Enum values compare by their underlying numeric value, so the order of formats
            // follows the enum's numbering, not its names.
            c = __Format < other.__Format ? -1 : __Format > other.__Format ? 1 : 0;
            if (c != 0) {
              return c;
            } else {
              return __NumChannels < other.__NumChannels ? -1 : __NumChannels > other.__NumChannels ? 1 : 0;
            }
          }
        }
      }
      /// <summary>
      /// Unboxing assumes obj is this struct; any other type throws InvalidCastException, and null
      /// throws NullReferenceException.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo((CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st)obj);
      }
      /// <summary>
      /// Repeats the typed comparison field by field; the comparer argument is ignored and the same
      /// cast rules apply to obj.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        var other = (CUDAInterop.CUDA_ARRAY_DESCRIPTOR_st)obj;
        int c;
        c = __Width < other.__Width ? -1 : __Width > other.__Width ? 1 : 0;
        if (c != 0) {
          return c;
        } else {
          c = __Height < other.__Height ? -1 : __Height > other.__Height ? 1 : 0;
          if (c != 0) {
            return c;
          } else {
            c = __Format < other.__Format ? -1 : __Format > other.__Format ? 1 : 0;
            if (c != 0) {
              return c;
            } else {
              return __NumChannels < other.__NumChannels ? -1 : __NumChannels > other.__NumChannels ? 1 : 0;
            }
          }
        }
      }
      /// <summary>
      /// Folds the fields one at a time into a running value: each step shifts the previous hash
      /// left by 6 and right by 2, adds the field, then adds a fixed constant. Starting from hash
      /// 0, the first step yields the constant plus NumChannels. The comparer argument is not
      /// consulted.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        int hash;
        hash = 0;
        // The int casts keep only the low 32 bits of the nint fields. Descriptors that differ only
        // above those bits therefore hash alike, which still agrees with equality, because equal
        // values always give equal hashes.
        hash = -1640531527 + ((int)__NumChannels + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((int)__Format + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((int)__Height + ((hash << 6) + (hash >> 2)));
        // Width is mixed in last, so changing it alters the final value most directly.
        hash = -1640531527 + ((int)__Width + ((hash << 6) + (hash >> 2)));
        return hash;
      }
      /// <summary>
      /// Delegates to the structural overload so both hash paths stay identical.
      /// </summary>
      public override int GetHashCode() {
        return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }
    }
    [Serializable]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
		[StructLayout(LayoutKind.Sequential)]
    public partial struct CUDA_ARRAY3D_DESCRIPTOR_st : IEquatable<CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st>, IComparable<CUDAInterop.CUDA_ARRAY3D_DESCRIPTOR_st>, IComparable, System.Collections.IStructuralEquatable, System.Collections.IStructuralComparable {
      /// <summary>
      /// The same sequential-layout rule applies: these six fields define the native memory order,
      /// with Depth adding a third extent after Height and Flags placed last.
      /// </summary>
      public nint __Width;
      public nint __Height;
      public nint __Depth;
      public CUDAInterop.CUarray_format_enum __Format;
      public uint __NumChannels;
      public uint __Flags;
    }
    public partial struct CUDA_MEMCPY3D_PEER_st : IEquatable<CUDAInterop.CUDA_MEMCPY3D_PEER_st>, IComparable<CUDAInterop.CUDA_MEMCPY3D_PEER_st>, IComparable, System.Collections.IStructuralEquatable, System.Collections.IStructuralComparable {
      public nint srcXInBytes {
        get { return this.__srcXInBytes; }
        set { this.__srcXInBytes = value; }
      }
      public nint srcY {
        get { return this.__srcY; }
        set { this.__srcY = value; }
      }
      public nint srcZ {
        get { return this.__srcZ; }
        set { this.__srcZ = value; }
      }
      public nint srcLOD {
        get { return this.__srcLOD; }
        set { this.__srcLOD = value; }
      }
      /// <summary>
      /// The memory type is an enum, so assigning a value outside its named members is allowed and
      /// stored unchanged.
      /// </summary>
      public CUDAInterop.CUmemorytype_enum srcMemoryType {
        get { return this.__srcMemoryType; }
        set { this.__srcMemoryType = value; }
      }
      public nint srcHost {
        get { return this.__srcHost; }
        set { this.__srcHost = value; }
      }
      public nint srcDevice {
        get { return this.__srcDevice; }
        set { this.__srcDevice = value; }
      }
      public nint srcArray {
        get { return this.__srcArray; }
        set { this.__srcArray = value; }
      }
      public nint srcContext {
        get { return this.__srcContext; }
        set { this.__srcContext = value; }
      }
      public nint srcPitch {
        get { return this.__srcPitch; }
        set { this.__srcPitch = value; }
      }
      public nint srcHeight {
        get { return this.__srcHeight; }
        set { this.__srcHeight = value; }
      }
      public nint dstXInBytes {
        get { return this.__dstXInBytes; }
        set { this.__dstXInBytes = value; }
      }
      public nint dstY {
        get { return this.__dstY; }
        set { this.__dstY = value; }
      }
      public nint dstZ {
        get { return this.__dstZ; }
        set { this.__dstZ = value; }
      }
      public nint dstLOD {
        get { return this.__dstLOD; }
        set { this.__dstLOD = value; }
      }
      public CUDAInterop.CUmemorytype_enum dstMemoryType {
        get { return this.__dstMemoryType; }
        set { this.__dstMemoryType = value; }
      }
      public nint dstHost {
        get { return this.__dstHost; }
        set { this.__dstHost = value; }
      }
      public nint dstDevice {
        get { return this.__dstDevice; }
        set { this.__dstDevice = value; }
      }
      public nint dstArray {
        get { return this.__dstArray; }
        set { this.__dstArray = value; }
      }
      public nint dstContext {
        get { return this.__dstContext; }
        set { this.__dstContext = value; }
      }
      public nint dstPitch {
        get { return this.__dstPitch; }
        set { this.__dstPitch = value; }
      }
      public nint dstHeight {
        get { return this.__dstHeight; }
        set { this.__dstHeight = value; }
      }
      /// <summary>
      /// The extent is a single set of values, not one per side, so the source and destination
      /// regions always have the same byte width, height and depth.
      /// </summary>
      public nint WidthInBytes {
        get { return this.__WidthInBytes; }
        set { this.__WidthInBytes = value; }
      }
      public nint Height {
        get { return this.__Height; }
        set { this.__Height = value; }
      }
      public nint Depth {
        get { return this.__Depth; }
        set { this.__Depth = value; }
      }
      /// <summary>
      /// Equality needs all 25 fields to match: 11 for the source, 11 for the destination, and the
      /// three shared extents. Handles compare by numeric value, not by what they point to.
      /// </summary>
      public bool Equals(CUDAInterop.CUDA_MEMCPY3D_PEER_st obj) {
        var other = obj;
        return other.__srcXInBytes == __srcXInBytes && other.__srcY == __srcY && other.__srcZ == __srcZ && other.__srcLOD == __srcLOD && other.__srcMemoryType == __srcMemoryType && other.__srcHost == __srcHost && other.__srcDevice == __srcDevice && other.__srcArray == __srcArray && other.__srcContext == __srcContext && other.__srcPitch == __srcPitch && other.__srcHeight == __srcHeight && other.__dstXInBytes == __dstXInBytes && other.__dstY == __dstY && other.__dstZ == __dstZ && other.__dstLOD == __dstLOD && other.__dstMemoryType == __dstMemoryType && other.__dstHost == __dstHost && other.__dstDevice == __dstDevice && other.__dstArray == __dstArray && other.__dstContext == __dstContext && other.__dstPitch == __dstPitch && other.__dstHeight == __dstHeight && other.__WidthInBytes == __WidthInBytes && other.__Height == __Height && other.__Depth == __Depth;
      }
      /// <summary>
      /// Non-matching types and null return false before any cast.
      /// </summary>
      public override bool Equals(object obj) {
        return obj is CUDAInterop.CUDA_MEMCPY3D_PEER_st && Equals((CUDAInterop.CUDA_MEMCPY3D_PEER_st)obj);
      }
      /// <summary>
      /// Duplicates the typed field-by-field check in the same order. The comparer is unused, so a
      /// custom comparer cannot change the result.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        if (obj is CUDAInterop.CUDA_MEMCPY3D_PEER_st) {
          var other = (CUDAInterop.CUDA_MEMCPY3D_PEER_st)obj;
          return __srcXInBytes == other.__srcXInBytes && __srcY == other.__srcY && __srcZ == other.__srcZ && __srcLOD == other.__srcLOD && __srcMemoryType == other.__srcMemoryType && __srcHost == other.__srcHost && __srcDevice == other.__srcDevice && __srcArray == other.__srcArray && __srcContext == other.__srcContext && __srcPitch == other.__srcPitch && __srcHeight == other.__srcHeight && __dstXInBytes == other.__dstXInBytes && __dstY == other.__dstY && __dstZ == other.__dstZ && __dstLOD == other.__dstLOD && __dstMemoryType == other.__dstMemoryType && __dstHost == other.__dstHost && __dstDevice == other.__dstDevice && __dstArray == other.__dstArray && __dstContext == other.__dstContext && __dstPitch == other.__dstPitch && __dstHeight == other.__dstHeight && __WidthInBytes == other.__WidthInBytes && __Height == other.__Height && __Depth == other.__Depth;
        } else {
          // Returns false for a different type or null instead of throwing, matching the
          // non-comparer overload.
          return false;
        }
      }
    }
  }
}
