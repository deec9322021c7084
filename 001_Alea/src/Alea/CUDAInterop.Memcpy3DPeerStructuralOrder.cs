/*
 * Gives the peer 3D copy descriptor struct a field-by-field ordering and a structural hash, so
 * that comparers working through IStructuralComparable and IStructuralEquatable can sort its
 * values or use them as keys. CompareTo walks the source fields, then the destination fields, then
 * the extent fields WidthInBytes, Height and Depth. It stops at the first field whose three-way
 * result falls outside a pair of bounds read from EmbeddedData. GetHashCode(IEqualityComparer)
 * folds the same fields into one int in the reverse order, mixing each step with shifts and
 * additive constants that also come from EmbeddedData. The parameterless override routes through
 * that overload, and neither method writes to the struct.
 */
namespace Alea
{
  using global::System;
  using global::System.Collections;
  using global::System.Collections.Generic;
  using global::System.Linq;
  using global::System.Text;
  using global::System.Diagnostics;
  using global::Microsoft.FSharp.Core;

  public static partial class CUDAInterop
  {
    public partial struct CUDA_MEMCPY3D_PEER_st : global::System.IEquatable<global::Alea.CUDAInterop.CUDA_MEMCPY3D_PEER_st>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.CUDAInterop.CUDA_MEMCPY3D_PEER_st>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Lexicographic comparison: fields are compared one at a time in a fixed order, and the
      /// first field whose result leaves its bounds decides the outcome. So a difference in
      /// __srcXInBytes outranks every later field, and __Depth only matters when all earlier fields
      /// stayed inside their bounds.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp)
      {
        // Unboxing cast: obj must be a boxed CUDA_MEMCPY3D_PEER_st. A null obj throws
        // NullReferenceException and any other type throws InvalidCastException, both before any
        // field is read.
        global::Alea.CUDAInterop.CUDA_MEMCPY3D_PEER_st source = (global::Alea.CUDAInterop.CUDA_MEMCPY3D_PEER_st)obj;
        // c holds the three-way result for the field being compared. After each field it is tested
        // against two bounds read from EmbeddedData and is returned as soon as it lies below the
        // first or above the second.
        int c;

        // left and right are reused for every field except the two memory types, so each field is
        // widened to nint and compared as a signed native integer. A field value that is negative
        // as nint therefore compares below any positive one.
        nint left = this.@__srcXInBytes;
        nint right = source.@__srcXInBytes;
        // Three-way result for this field: the embedded value when this is smaller, 1 when it is
        // larger and 0 when equal. The same shape repeats for each later field, each with its own
        // embedded offset.
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138059) : (left > right ? 1 : 0);
        // Low-side exit: a result under this bound ends the comparison with that result, and no
        // later field is read.
        if (c < global::Licensing.EmbeddedData.ReadInt32(138063))
        {
          return c;
        }
        // High-side exit: for example, when this.__srcXInBytes exceeds source.__srcXInBytes, c is
        // 1 and is returned here if 1 lies above this bound.
        if (c > global::Licensing.EmbeddedData.ReadInt32(138067))
        {
          return c;
        }

        // Y is reached only when the X result stayed inside both bounds; for equal X values that
        // means c was 0 and passed both tests.
        left = this.@__srcY;
        right = source.@__srcY;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138071) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138075))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138079))
        {
          return c;
        }

        // Z follows Y, so among source coordinates the order is X, then Y, then Z.
        left = this.@__srcZ;
        right = source.@__srcZ;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138083) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138087))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138091))
        {
          return c;
        }

        // The source LOD is the fourth key, still ahead of the memory type and every address or
        // handle field.
        left = this.@__srcLOD;
        right = source.@__srcLOD;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138095) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138099))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138103))
        {
          return c;
        }

        // The memory type is an enum, so it gets its own locals and is compared by its underlying
        // int value rather than by name; the member with the larger number gives c = 1.
        global::Alea.CUDAInterop.CUmemorytype_enum leftType = this.@__srcMemoryType;
        global::Alea.CUDAInterop.CUmemorytype_enum rightType = source.@__srcMemoryType;
        c = (int)leftType < (int)rightType ? global::Licensing.EmbeddedData.ReadInt32(138107) : ((int)leftType > (int)rightType ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138111))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138115))
        {
          return c;
        }

        // Host, device, array and context fields are compared as raw numbers, so the ordering
        // follows the address or handle values themselves and not the memory they refer to.
        left = this.@__srcHost;
        right = source.@__srcHost;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138119) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138123))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138127))
        {
          return c;
        }

        // The source device value is the next key after the host value, compared with the same
        // signed rule.
        left = this.@__srcDevice;
        right = source.@__srcDevice;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138131) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138135))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138139))
        {
          return c;
        }

        left = this.@__srcArray;
        right = source.@__srcArray;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138143) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138147))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138151))
        {
          return c;
        }

        // The source context is compared like the other handles, by its numeric value only.
        left = this.@__srcContext;
        right = source.@__srcContext;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138155) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138159))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138163))
        {
          return c;
        }

        // Pitch and height close out the source group; only after both pass does the walk move on
        // to destination fields.
        left = this.@__srcPitch;
        right = source.@__srcPitch;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138167) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138171))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138175))
        {
          return c;
        }

        left = this.@__srcHeight;
        right = source.@__srcHeight;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138179) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138183))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138187))
        {
          return c;
        }

        // Destination fields repeat the source sequence in the same order, so every source field
        // outranks every destination field.
        left = this.@__dstXInBytes;
        right = source.@__dstXInBytes;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138191) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138195))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138199))
        {
          return c;
        }

        left = this.@__dstY;
        right = source.@__dstY;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138203) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138207))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138211))
        {
          return c;
        }

        left = this.@__dstZ;
        right = source.@__dstZ;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138215) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138219))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138223))
        {
          return c;
        }

        left = this.@__dstLOD;
        right = source.@__dstLOD;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138227) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138231))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138235))
        {
          return c;
        }

        // leftType and rightType are reused from the source memory type step and overwritten here
        // with the destination values.
        leftType = this.@__dstMemoryType;
        rightType = source.@__dstMemoryType;
        c = (int)leftType < (int)rightType ? global::Licensing.EmbeddedData.ReadInt32(138239) : ((int)leftType > (int)rightType ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138243))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138247))
        {
          return c;
        }

        // The destination host value is compared after its memory type, mirroring the source
        // order.
        left = this.@__dstHost;
        right = source.@__dstHost;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138251) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138255))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138259))
        {
          return c;
        }

        left = this.@__dstDevice;
        right = source.@__dstDevice;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138263) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138267))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138271))
        {
          return c;
        }

        left = this.@__dstArray;
        right = source.@__dstArray;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138275) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138279))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138283))
        {
          return c;
        }

        // The destination context, like the source one, is ordered by its numeric handle value.
        left = this.@__dstContext;
        right = source.@__dstContext;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138287) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138291))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138295))
        {
          return c;
        }

        left = this.@__dstPitch;
        right = source.@__dstPitch;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138299) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138303))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138307))
        {
          return c;
        }

        left = this.@__dstHeight;
        right = source.@__dstHeight;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138311) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138315))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138319))
        {
          return c;
        }

        // The copy extent comes last: WidthInBytes, then Height, then Depth.
        left = this.@__WidthInBytes;
        right = source.@__WidthInBytes;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138323) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138327))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138331))
        {
          return c;
        }

        left = this.@__Height;
        right = source.@__Height;
        c = left < right ? global::Licensing.EmbeddedData.ReadInt32(138335) : (left > right ? 1 : 0);
        if (c < global::Licensing.EmbeddedData.ReadInt32(138339))
        {
          return c;
        }
        if (c > global::Licensing.EmbeddedData.ReadInt32(138343))
        {
          return c;
        }

        // Depth is the final key, so it has no bound check: the result is returned directly
        // whatever its value.
        left = this.@__Depth;
        right = source.@__Depth;
        if (left < right)
        {
          // A smaller Depth returns the embedded value itself, the same kind of value every
          // earlier field used for "smaller".
          return global::Licensing.EmbeddedData.ReadInt32(138347);
        }
        // A 0 here means Depth is equal and every earlier field produced a result inside its pair
        // of bounds.
        return left > right ? 1 : 0;
      }

      /// <summary>
      /// Structural hash: starts from an embedded seed and folds one field per step, from __Depth
      /// back to __srcXInBytes, which is the reverse of the CompareTo order.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        // The seed only fixes the starting value; every later step folds the running hash back in,
        // so it affects the final result.
        int hash = global::Licensing.EmbeddedData.ReadInt32(138351);
        // Each step adds three parts: an embedded constant, the field cast to int, and the
        // previous hash shifted left and shifted right by embedded amounts. A right shift on int
        // is arithmetic, so a negative hash spreads its sign bit into the bits it shifts in.
        hash = global::Licensing.EmbeddedData.ReadInt32(138355) + ((int)this.@__Depth + ((hash << global::Licensing.EmbeddedData.ReadInt32(138359)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138363))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138367) + ((int)this.@__Height + ((hash << global::Licensing.EmbeddedData.ReadInt32(138371)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138375))));
        // In an unchecked context, the (int) cast keeps only the low 32 bits of a 64-bit native
        // value, so two widths that differ only above bit 31 add the same amount here.
        hash = global::Licensing.EmbeddedData.ReadInt32(138379) + ((int)this.@__WidthInBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(138383)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138387))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138391) + ((int)this.@__dstHeight + ((hash << global::Licensing.EmbeddedData.ReadInt32(138395)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138399))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138403) + ((int)this.@__dstPitch + ((hash << global::Licensing.EmbeddedData.ReadInt32(138407)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138411))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138415) + ((int)this.@__dstContext + ((hash << global::Licensing.EmbeddedData.ReadInt32(138419)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138423))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138427) + ((int)this.@__dstArray + ((hash << global::Licensing.EmbeddedData.ReadInt32(138431)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138435))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138439) + ((int)this.@__dstDevice + ((hash << global::Licensing.EmbeddedData.ReadInt32(138443)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138447))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138451) + ((int)this.@__dstHost + ((hash << global::Licensing.EmbeddedData.ReadInt32(138455)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138459))));
        // The destination memory type enters as its underlying int value, the same number
        // CompareTo uses for it.
        hash = global::Licensing.EmbeddedData.ReadInt32(138463) + ((int)this.@__dstMemoryType + ((hash << global::Licensing.EmbeddedData.ReadInt32(138467)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138471))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138475) + ((int)this.@__dstLOD + ((hash << global::Licensing.EmbeddedData.ReadInt32(138479)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138483))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138487) + ((int)this.@__dstZ + ((hash << global::Licensing.EmbeddedData.ReadInt32(138491)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138495))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138499) + ((int)this.@__dstY + ((hash << global::Licensing.EmbeddedData.ReadInt32(138503)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138507))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138511) + ((int)this.@__dstXInBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(138515)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138519))));
        // Source fields are folded after all destination and extent fields, so they sit in the
        // least-shifted part of the result.
        hash = global::Licensing.EmbeddedData.ReadInt32(138523) + ((int)this.@__srcHeight + ((hash << global::Licensing.EmbeddedData.ReadInt32(138527)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138531))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138535) + ((int)this.@__srcPitch + ((hash << global::Licensing.EmbeddedData.ReadInt32(138539)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138543))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138547) + ((int)this.@__srcContext + ((hash << global::Licensing.EmbeddedData.ReadInt32(138551)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138555))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138559) + ((int)this.@__srcArray + ((hash << global::Licensing.EmbeddedData.ReadInt32(138563)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138567))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138571) + ((int)this.@__srcDevice + ((hash << global::Licensing.EmbeddedData.ReadInt32(138575)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138579))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138583) + ((int)this.@__srcHost + ((hash << global::Licensing.EmbeddedData.ReadInt32(138587)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138591))));
        // The source memory type enters as an int here too, just like the destination one.
        hash = global::Licensing.EmbeddedData.ReadInt32(138595) + ((int)this.@__srcMemoryType + ((hash << global::Licensing.EmbeddedData.ReadInt32(138599)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138603))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138607) + ((int)this.@__srcLOD + ((hash << global::Licensing.EmbeddedData.ReadInt32(138611)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138615))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138619) + ((int)this.@__srcZ + ((hash << global::Licensing.EmbeddedData.ReadInt32(138623)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138627))));
        // Every step depends on the previous hash, so swapping two values, for example dstY and
        // srcY, usually changes the result even though the same numbers are added.
        hash = global::Licensing.EmbeddedData.ReadInt32(138631) + ((int)this.@__srcY + ((hash << global::Licensing.EmbeddedData.ReadInt32(138635)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138639))));
        hash = global::Licensing.EmbeddedData.ReadInt32(138643) + ((int)this.@__srcXInBytes + ((hash << global::Licensing.EmbeddedData.ReadInt32(138647)) + (hash >> global::Licensing.EmbeddedData.ReadInt32(138651))));
        // In an unchecked context, the additions and shifts wrap on overflow, so any int, negative
        // values included, can be returned.
        return hash;
      }

      /// <summary>
      /// Plain hash used by Dictionary, HashSet and similar collections, which call the
      /// parameterless override.
      /// </summary>
      public override int GetHashCode()
      {
        // Passes F#'s LanguagePrimitives.GenericEqualityComparer to the structural overload, so
        // the plain hash comes from the same field fold.
        return this.GetHashCode((global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer));
      }
    }
  }
}
