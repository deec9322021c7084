/*
 * Represents the two matrix storage layouts as shared instances identified by an integer tag: 0
 * for row-major and 1 for column-major. Equality, hashing and ordering all reduce to that tag, so
 * instances compare by value rather than by reference, and row-major sorts before column-major.
 */
namespace Alea
{
  using System;
  using System.Collections;
  using System.Diagnostics;
  using Microsoft.FSharp.Core;

  /// <summary>
  /// Matrix storage order
  /// </summary>
  [Serializable]
  [DebuggerDisplay("{__DebugDisplay38(),nq}")]
  public sealed class MatrixStorageOrder : IEquatable<MatrixStorageOrder>, IStructuralEquatable, IComparable<MatrixStorageOrder>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Only tags 0 and 1 have meaning through IsRowMajor and IsColMajor; any other value makes both
    /// false.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    // C uses RowMajor, FSharp matrix Row Major
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MatrixStorageOrder RowMajorInstance = new MatrixStorageOrder(0);

    // Cuda used ColMajor
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MatrixStorageOrder ColMajorInstance = new MatrixStorageOrder(1);

    [DebuggerNonUserCode]
    internal MatrixStorageOrder(int tag)
    {
      _tag = tag;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MatrixStorageOrder RowMajor
    {
      get { return RowMajorInstance; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsRowMajor
    {
      [DebuggerNonUserCode]
      get { return Tag == 0; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static MatrixStorageOrder ColMajor
    {
      get { return ColMajorInstance; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsColMajor
    {
      [DebuggerNonUserCode]
      get { return Tag == 1; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public int Tag
    {
      [DebuggerNonUserCode]
      get { return _tag; }
    }

    [DebuggerNonUserCode]
    internal object __DebugDisplay38()
    {
      return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<MatrixStorageOrder, string>, Unit, string, string>("%A")).Invoke(this);
    }

    public int CompareTo(MatrixStorageOrder obj)
    {
      if (obj == null)
      {
        return 1;
      }
      // The tag difference gives the sign; for example, RowMajor compared with ColMajor yields 0 -
      // 1 = -1.
      return _tag - obj._tag;
    }

    public int CompareTo(object obj)
    {
      // A null argument casts to null and returns 1; an object of another type makes the cast
      // throw InvalidCastException.
      return CompareTo((MatrixStorageOrder)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
      // The supplied comparer is ignored, so the ordering matches the plain overload.
      return CompareTo((MatrixStorageOrder)obj);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
      // The tag itself is the hash, so instances with the same tag hash alike under both
      // overloads.
      return Tag;
    }

    public override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
      return Equals(obj as MatrixStorageOrder);
    }

    public bool Equals(MatrixStorageOrder obj)
    {
      if (obj == null)
      {
        return false;
      }
      // Tags are compared, not references, so an instance built through the internal constructor
      // equals the shared one with the same tag.
      return _tag == obj._tag;
    }

    public override bool Equals(object obj)
    {
      return Equals(obj as MatrixStorageOrder);
    }
  }
}
