/*
 * Models the three directions of a memory copy as a union with integer tags: 0 HostToDevice, 1
 * DeviceToHost and 2 DeviceToDevice. Each case is exposed through a shared static instance.
 * Equality, hashing and ordering all work on the tag alone, so two instances with the same tag are
 * equal and sort together. Get picks a direction from the memory spaces of a copy's source and
 * destination.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
  [Serializable]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed class MemoryCopyDirection : IEquatable<MemoryCopyDirection>, IStructuralEquatable, IComparable<MemoryCopyDirection>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Stores the tag as given; the three static instances at the end of the class are built here
    /// with tags 0 to 2.
    /// </summary>
    [DebuggerNonUserCode()]
    internal MemoryCopyDirection(int tag) { this._tag = tag; }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode()]
    public bool IsHostToDevice { [DebuggerNonUserCode()] get { return this.Tag == 0; } }

    [DebuggerNonUserCode()]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MemoryCopyDirection HostToDevice { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return MemoryCopyDirection.HostToDeviceCase; } }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode()]
    public bool IsDeviceToHost { [DebuggerNonUserCode()] get { return this.Tag == 1; } }

    [DebuggerNonUserCode()]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MemoryCopyDirection DeviceToHost { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return MemoryCopyDirection.DeviceToHostCase; } }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode()]
    public bool IsDeviceToDevice { [DebuggerNonUserCode()] get { return this.Tag == 2; } }

    [DebuggerNonUserCode()]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MemoryCopyDirection DeviceToDevice { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return MemoryCopyDirection.DeviceToDeviceCase; } }

    [DebuggerNonUserCode()]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag { [DebuggerNonUserCode()] get { return this._tag; } }

    [DebuggerNonUserCode()]
    [SpecialName()]
    internal object __DebugDisplay34()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<MemoryCopyDirection, string>>(new PrintfFormat<FSharpFunc<MemoryCopyDirection, string>, Unit, string, string, string>("%A")).Invoke(this);
    }

    public int CompareTo(MemoryCopyDirection obj)
    {
      if (this != null) {
        if (obj != null) {
          int a = this._tag;
          int b = obj._tag;

          // Order follows the tag order: HostToDevice against DeviceToDevice gives 0 - 2 = -2, so
          // callers should rely only on the sign. A null argument gives 1, so null sorts before
          // any case.
          return a == b ? 0 : a - b;
        } else {
          return 1;
        }
      } else {
        if (obj != null) {
          return -1;
        } else {
          return 0;
        }
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException when obj is some other type; null passes through and
    /// sorts first.
    /// </summary>
    public int CompareTo(object obj) { return this.CompareTo((MemoryCopyDirection)obj); }

    /// <summary>
    /// The comparer is not consulted, so the result matches CompareTo(MemoryCopyDirection).
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      MemoryCopyDirection x = (MemoryCopyDirection)obj;

      if (this != null) {
        if ((MemoryCopyDirection)obj != null) {
          int a = this._tag;
          int b = x._tag;

          return a == b ? 0 : a - b;
        } else {
          return 1;
        }
      } else {
        if ((MemoryCopyDirection)obj != null) {
          return -1;
        } else {
          return 0;
        }
      }
    }

    /// <summary>
    /// The hash is the tag itself (0, 1 or 2), and the comparer is ignored; this keeps the hash
    /// consistent with tag-based equality.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this != null) {
        int a = 0;

        switch (this.Tag) {
          case 0:
            {
              a = 0;
              return a;
            }
          case 1:
            {
              a = 1;
              return a;
            }
          case 2:
            {
              a = 2;
              return a;
            }
          default:
            {
              return a;
            }
        }
      } else {
        return 0;
      }
    }

    public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

    /// <summary>
    /// An argument of another type, or null, gives false; otherwise the tags decide, as in
    /// Equals(MemoryCopyDirection).
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null) {
        MemoryCopyDirection x = obj as MemoryCopyDirection;

        if (x != null) {
          int a = this._tag;
          int b = x._tag;

          return a == b;
        }

        return false;
      } else {
        return (obj != null ? 1 : 0) == 0;
      }
    }

    /// <summary>
    /// A source in device space always counts as a device-side copy. It gives DeviceToDevice when
    /// the destination is also device space and DeviceToHost for any other destination space. A
    /// non-device source gives HostToDevice only when the destination is device space.
    /// </summary>
    public static MemoryCopyDirection Get(MemorySpace src, MemorySpace dst)
    {
      if (src is MemorySpace.Device) {
        if (dst is MemorySpace.Device) {
          return MemoryCopyDirection.DeviceToDevice;
        }

        return MemoryCopyDirection.DeviceToHost;
      }

      if (dst is MemorySpace.Device) {
        return MemoryCopyDirection.HostToDevice;
      }

      // Two non-device spaces have no case of their own: both spaces are formatted with the pooled
      // format text, and that text goes to ThrowingStringToDirection, whose result is what Get
      // returns.
      FSharpFunc<MemorySpace, FSharpFunc<MemorySpace, MemoryCopyDirection>> a = PrintfModule.PrintFormatToStringThen<MemoryCopyDirection, FSharpFunc<MemorySpace, FSharpFunc<MemorySpace, MemoryCopyDirection>>>(new FunctionClosures.ThrowingStringToDirection(), new PrintfFormat<FSharpFunc<MemorySpace, FSharpFunc<MemorySpace, MemoryCopyDirection>>, Unit, string, MemoryCopyDirection, Tuple<MemorySpace, MemorySpace>>(StringPool.ReadString(22575)));

      return FSharpFunc<MemorySpace, MemorySpace>.InvokeFast<MemoryCopyDirection>(new FunctionClosures.SpaceToDirectionCurry(a), src, dst);
    }

    /// <summary>
    /// Reads the spaces from the buffers at both ends of the copy record and applies the rules
    /// above.
    /// </summary>
    public static MemoryCopyDirection Get(MemoryCopyInfo info)
    {
      return MemoryCopyDirection.Get(info.SourceBuffer.Space, info.DestinationBuffer.Space);
    }

    public bool Equals(MemoryCopyDirection obj)
    {
      if (this != null) {
        if (obj != null) {
          int a = this._tag;
          int b = obj._tag;

          return a == b;
        } else {
          return false;
        }
      } else {
        return (obj != null ? 1 : 0) == 0;
      }
    }

    public sealed override bool Equals(object obj)
    {
      var x = obj as MemoryCopyDirection;

      // Null or a value of another type is unequal; everything else compares by tag.
      return x == null ? false : this.Equals(x);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MemoryCopyDirection HostToDeviceCase = new MemoryCopyDirection(0);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MemoryCopyDirection DeviceToHostCase = new MemoryCopyDirection(1);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MemoryCopyDirection DeviceToDeviceCase = new MemoryCopyDirection(2);
  }
}
