/*
 * Converts numeric values to a target type picked by overload resolution. Each static __gfloat,
 * __gint, __guint or __gint2float overload takes the value plus a second argument whose static
 * type names the result type, and no overload reads that argument's value. The overloads sit on
 * four sealed classes marked as F# single-case unions. Each class builds one SharedInstance in its
 * static constructor and hands it out through Instance. Tag, comparison, hashing and part of
 * equality return integers read from Licensing.EmbeddedData at fixed offsets, and the debugger
 * text uses a printf format read from Licensing.StringPool.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Alea;
namespace Alea
{
  public static partial class LibDeviceEx
  {
    /// <summary>
    /// GFloat converts between float and double through four __gfloat overloads, one for each
    /// source and target pair, so a caller can convert any pair with a single call name.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay12(),nq}")]
    public sealed class GFloat : IEquatable<GFloat>, IStructuralEquatable, IComparable<GFloat>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Assigned once by the static constructor before the type is first used; Instance returns
      /// this object, so every caller that goes through Instance holds the same GFloat.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly GFloat SharedInstance;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag
      {
        [DebuggerNonUserCode]
        get
        {
          // The union tag is not stored in a field; it is read from embedded data at an offset
          // specific to GFloat, and each of the four classes uses its own offset.
          return Licensing.EmbeddedData.ReadInt32(51539);
        }
      }

      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay12()
      {
        // Builds an F# format from string pool entry 655 and applies it to this; the
        // DebuggerDisplay attribute calls this method and its nq flag shows the result without
        // quotes. All four classes use the same pool entry.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<GFloat, string>>(new PrintfFormat<FSharpFunc<GFloat, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
      }

      /// <summary>
      /// Internal, so assemblies outside this one cannot create instances; the static constructor
      /// is the caller here.
      /// </summary>
      [DebuggerNonUserCode]
      internal GFloat()
      {
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public static GFloat Instance
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        get
        {
          return GFloat.SharedInstance;
        }
      }

      /// <summary>
      /// The class has no fields to compare, so the result depends only on which of this and obj
      /// are null, each of the four cases reading its own embedded-data offset.
      /// </summary>
      public int CompareTo(GFloat obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            return Licensing.EmbeddedData.ReadInt32(51543);
          }
          return Licensing.EmbeddedData.ReadInt32(51547);
        }
        if (obj != null)
        {
          return Licensing.EmbeddedData.ReadInt32(51551);
        }
        return Licensing.EmbeddedData.ReadInt32(51555);
      }

      public int CompareTo(object obj)
      {
        // The explicit cast throws InvalidCastException for an object of another type; a null obj
        // passes through as null and takes the obj-null branch of the typed overload.
        return this.CompareTo((GFloat) obj);
      }

      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        GFloat x = (GFloat) obj;
        // Follows the same null-based choice as CompareTo(GFloat) but reads a separate set of four
        // offsets, so the two overloads are kept consistent only through that embedded data.
        if (this != null)
        {
          if ((GFloat) obj != null)
          {
            return Licensing.EmbeddedData.ReadInt32(51559);
          }
          return Licensing.EmbeddedData.ReadInt32(51563);
        }
        if ((GFloat) obj != null)
        {
          return Licensing.EmbeddedData.ReadInt32(51567);
        }
        return Licensing.EmbeddedData.ReadInt32(51571);
      }

      /// <summary>
      /// The hash is chosen only by whether this is null and comes from embedded data, not from the
      /// comparer.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          int num = Licensing.EmbeddedData.ReadInt32(51575);
          num = Licensing.EmbeddedData.ReadInt32(51579);
          return num;
        }
        return Licensing.EmbeddedData.ReadInt32(51583);
      }

      public sealed override int GetHashCode()
      {
        // Routes through the structural overload with the F# generic equality comparer, so both
        // hash methods return the same value.
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          // The is test is false for null, so a null obj on a non-null instance takes the second
          // offset rather than the first.
          if (obj is GFloat)
          {
            return Licensing.EmbeddedData.ReadInt32(51587) != 0;
          }
          return Licensing.EmbeddedData.ReadInt32(51591) != 0;
        }
        return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(51595);
      }

      /// <summary>
      /// Narrows double to float by rounding to the nearest float: 0.1 becomes about
      /// 0.100000001490116, and a magnitude past the float range such as 1e40 becomes infinity.
      /// </summary>
      public static float __gfloat(double x, float _arg1)
      {
        return (float) x;
      }

      /// <summary>
      /// Same source and target type: the value is returned unchanged so generic callers need no
      /// special case.
      /// </summary>
      public static double __gfloat(double x, double _arg2)
      {
        return x;
      }

      public static float __gfloat(float x, float _arg3)
      {
        return x;
      }

      public static double __gfloat(float x, double _arg4)
      {
        // Widening float to double is exact because every float is representable as a double; 0.1f
        // gives about 0.100000001490116, the float's own value.
        return (double) x;
      }

      public bool Equals(GFloat obj)
      {
        // Any two non-null GFloat values compare equal; with a single shared instance this matches
        // reference identity, and a null obj gives false.
        if (this != null)
        {
          return obj != null;
        }
        return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(51599);
      }

      public sealed override bool Equals(object obj)
      {
        // The as cast yields null for both null and foreign types, which then take the
        // embedded-data result; a GFloat goes to the typed Equals and, being non-null, compares
        // equal.
        GFloat fSharpVariant0 = obj as GFloat;
        if (fSharpVariant0 != null)
        {
          return this.Equals(fSharpVariant0);
        }
        return Licensing.EmbeddedData.ReadInt32(51603) != 0;
      }

      static GFloat()
      {
        // The runtime runs a static constructor once, before the first use of the type and without
        // racing threads, so SharedInstance is never seen unset.
        GFloat.SharedInstance = new GFloat();
      }
    }

    /// <summary>
    /// GInt converts among sbyte, short, int and long through 16 __gint overloads, one per source
    /// and target pair, widening with sign extension and narrowing with explicit casts.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay15(),nq}")]
    public sealed class GInt : IEquatable<GInt>, IStructuralEquatable, IComparable<GInt>, IComparable, IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly GInt SharedInstance;

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static GInt Instance
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        get
        {
          return GInt.SharedInstance;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag
      {
        [DebuggerNonUserCode]
        get
        {
          // GInt reads its tag from its own embedded-data offset, separate from the other classes.
          return Licensing.EmbeddedData.ReadInt32(51607);
        }
      }

      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay15()
      {
        // Same format entry 655 as the other classes, applied to this GInt for the debugger
        // display.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<GInt, string>>(new PrintfFormat<FSharpFunc<GInt, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
      }

      [DebuggerNonUserCode]
      internal GInt()
      {
      }

      /// <summary>
      /// Returns one of four embedded-data values chosen by the null state of this and obj,
      /// matching the GFloat pattern with GInt's own offsets.
      /// </summary>
      public int CompareTo(GInt obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            return Licensing.EmbeddedData.ReadInt32(51611);
          }
          return Licensing.EmbeddedData.ReadInt32(51615);
        }
        if (obj != null)
        {
          return Licensing.EmbeddedData.ReadInt32(51619);
        }
        return Licensing.EmbeddedData.ReadInt32(51623);
      }

      public int CompareTo(object obj)
      {
        // A non-GInt argument throws InvalidCastException at this cast instead of reaching the
        // comparison.
        return this.CompareTo((GInt) obj);
      }

      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        GInt x = (GInt) obj;
        if (this != null)
        {
          if ((GInt) obj != null)
          {
            return Licensing.EmbeddedData.ReadInt32(51627);
          }
          return Licensing.EmbeddedData.ReadInt32(51631);
        }
        if ((GInt) obj != null)
        {
          return Licensing.EmbeddedData.ReadInt32(51635);
        }
        return Licensing.EmbeddedData.ReadInt32(51639);
      }

      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        // The hash for a non-null instance comes from embedded data only.
        if (this != null)
        {
          int num = Licensing.EmbeddedData.ReadInt32(51643);
          num = Licensing.EmbeddedData.ReadInt32(51647);
          return num;
        }
        return Licensing.EmbeddedData.ReadInt32(51651);
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          // Being a GInt is all that decides the non-null branch; there is no value to compare.
          if (obj is GInt)
          {
            return Licensing.EmbeddedData.ReadInt32(51655) != 0;
          }
          return Licensing.EmbeddedData.ReadInt32(51659) != 0;
        }
        return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(51663);
      }

      public static sbyte __gint(sbyte x, sbyte _arg1)
      {
        return x;
      }

      /// <summary>
      /// Widening an sbyte sign-extends, so -5 stays -5 as a short; the int and long overloads do
      /// the same.
      /// </summary>
      public static short __gint(sbyte x, short _arg2)
      {
        return x;
      }

      public static int __gint(sbyte x, int _arg3)
      {
        return x;
      }

      public static long __gint(sbyte x, long _arg4)
      {
        return x;
      }

      /// <summary>
      /// Explicit narrowing keeps the low 8 bits in the default unchecked context: 300 (0x012C)
      /// becomes 0x2C = 44, and 200 becomes -56; a checked context would throw OverflowException.
      /// </summary>
      public static sbyte __gint(short x, sbyte _arg5)
      {
        return (sbyte) x;
      }

      public static short __gint(short x, short _arg6)
      {
        return x;
      }

      public static int __gint(short x, int _arg7)
      {
        return x;
      }

      public static long __gint(short x, long _arg8)
      {
        return x;
      }

      public static sbyte __gint(int x, sbyte _arg9)
      {
        return (sbyte) x;
      }

      /// <summary>
      /// Keeps the low 16 bits when unchecked: 70000 minus 65536 gives 4464, and 40000 becomes
      /// -25536.
      /// </summary>
      public static short __gint(int x, short _arg10)
      {
        return (short) x;
      }

      public static int __gint(int x, int _arg11)
      {
        return x;
      }

      public static long __gint(int x, long _arg12)
      {
        return x;
      }

      public static sbyte __gint(long x, sbyte _arg13)
      {
        return (sbyte) x;
      }

      public static short __gint(long x, short _arg14)
      {
        return (short) x;
      }

      public static int __gint(long x, int _arg15)
      {
        // Keeps the low 32 bits when unchecked: 4294967297 (0x1_0000_0001) becomes 1, and
        // 2147483648 becomes -2147483648.
        return (int) x;
      }

      public static long __gint(long x, long _arg16)
      {
        return x;
      }

      public bool Equals(GInt obj)
      {
        // Every non-null GInt equals every other, which for the shared instance is the same as
        // reference equality.
        if (this != null)
        {
          return obj != null;
        }
        return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(51667);
      }

      public sealed override bool Equals(object obj)
      {
        GInt fSharpVariant0 = obj as GInt;
        if (fSharpVariant0 != null)
        {
          return this.Equals(fSharpVariant0);
        }
        return Licensing.EmbeddedData.ReadInt32(51671) != 0;
      }

      static GInt()
      {
        // Runs once per process before first use, so Instance always returns this single object.
        GInt.SharedInstance = new GInt();
      }
    }

    /// <summary>
    /// GUInt converts among byte, ushort, uint and ulong through 16 __guint overloads; widening
    /// zero-extends and narrowing drops high bits, so no result is ever negative.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay20(),nq}")]
    public sealed class GUInt : IEquatable<GUInt>, IStructuralEquatable, IComparable<GUInt>, IComparable, IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly GUInt SharedInstance;

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static GUInt Instance
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        get
        {
          return GUInt.SharedInstance;
        }
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag
      {
        [DebuggerNonUserCode]
        get
        {
          // GUInt's tag is read from its own embedded-data offset.
          return Licensing.EmbeddedData.ReadInt32(51675);
        }
      }

      [DebuggerNonUserCode]
      [SpecialName]
      internal object __DebugDisplay20()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<GUInt, string>>(new PrintfFormat<FSharpFunc<GUInt, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
      }

      [DebuggerNonUserCode]
      internal GUInt()
      {
      }

      public int CompareTo(GUInt obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            // With no fields, the comparison result is picked from embedded data by null state
            // alone.
            return Licensing.EmbeddedData.ReadInt32(51679);
          }
          return Licensing.EmbeddedData.ReadInt32(51683);
        }
        if (obj != null)
        {
          return Licensing.EmbeddedData.ReadInt32(51687);
        }
        return Licensing.EmbeddedData.ReadInt32(51691);
      }

      public int CompareTo(object obj)
      {
        // The cast rejects objects of other types with InvalidCastException before any comparison.
        return this.CompareTo((GUInt) obj);
      }

      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        GUInt x = (GUInt) obj;
        if (this != null)
        {
          if ((GUInt) obj != null)
          {
            return Licensing.EmbeddedData.ReadInt32(51695);
          }
          return Licensing.EmbeddedData.ReadInt32(51699);
        }
        if ((GUInt) obj != null)
        {
          return Licensing.EmbeddedData.ReadInt32(51703);
        }
        return Licensing.EmbeddedData.ReadInt32(51707);
      }

      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          int num = Licensing.EmbeddedData.ReadInt32(51711);
          num = Licensing.EmbeddedData.ReadInt32(51715);
          return num;
        }
        return Licensing.EmbeddedData.ReadInt32(51719);
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          // A null obj fails the is test and takes the second embedded-data offset.
          if (obj is GUInt)
          {
            return Licensing.EmbeddedData.ReadInt32(51723) != 0;
          }
          return Licensing.EmbeddedData.ReadInt32(51727) != 0;
        }
        return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(51731);
      }

      public static byte __guint(byte x, byte _arg1)
      {
        return x;
      }

      public static ushort __guint(byte x, ushort _arg2)
      {
        // Zero extension keeps the value: byte 255 stays 255 as a ushort, and the uint and ulong
        // overloads behave alike.
        return x;
      }

      public static uint __guint(byte x, uint _arg3)
      {
        return x;
      }

      public static ulong __guint(byte x, ulong _arg4)
      {
        return x;
      }

      public static byte __guint(ushort x, byte _arg5)
      {
        // Keeps the low 8 bits when unchecked: 300 becomes 44 and 65535 becomes 255.
        return (byte) x;
      }

      public static ushort __guint(ushort x, ushort _arg6)
      {
        return x;
      }

      public static uint __guint(ushort x, uint _arg7)
      {
        return x;
      }

      public static ulong __guint(ushort x, ulong _arg8)
      {
        return x;
      }

      public static byte __guint(uint x, byte _arg9)
      {
        return (byte) x;
      }

      public static ushort __guint(uint x, ushort _arg10)
      {
        // Keeps the low 16 bits when unchecked: 70000 becomes 4464, and 65536 becomes 0.
        return (ushort) x;
      }

      public static uint __guint(uint x, uint _arg11)
      {
        return x;
      }

      public static ulong __guint(uint x, ulong _arg12)
      {
        return x;
      }

      public static byte __guint(ulong x, byte _arg13)
      {
        return (byte) x;
      }

      public static ushort __guint(ulong x, ushort _arg14)
      {
        return (ushort) x;
      }

      public static uint __guint(ulong x, uint _arg15)
      {
        // Keeps the low 32 bits when unchecked: 4294967301 (0x1_0000_0005) becomes 5.
        return (uint) x;
      }

      public static ulong __guint(ulong x, ulong _arg16)
      {
        return x;
      }

      public bool Equals(GUInt obj)
      {
        if (this != null)
        {
          // True for any non-null GUInt; a null obj gives false.
          return obj != null;
        }
        return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(51735);
      }

      public sealed override bool Equals(object obj)
      {
        GUInt fSharpVariant0 = obj as GUInt;
        if (fSharpVariant0 != null)
        {
          return this.Equals(fSharpVariant0);
        }
        return Licensing.EmbeddedData.ReadInt32(51739) != 0;
      }

      static GUInt()
      {
        // Runs once before GUInt is first used, creating the single shared instance.
        GUInt.SharedInstance = new GUInt();
      }
    }

    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay16(),nq}")]
    public sealed partial class GInt2Float : IEquatable<GInt2Float>, IStructuralEquatable, IComparable<GInt2Float>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// GInt2Float turns an sbyte into float or double; it shares the single-instance and
      /// embedded-data patterns of the other three classes.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly GInt2Float SharedInstance;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag
      {
        [DebuggerNonUserCode]
        get
        {
          // The tag is read from GInt2Float's own embedded-data offset.
          return Licensing.EmbeddedData.ReadInt32(51743);
        }
      }

      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay16()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<GInt2Float, string>>(new PrintfFormat<FSharpFunc<GInt2Float, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public static GInt2Float Instance
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        get
        {
          return GInt2Float.SharedInstance;
        }
      }

      [DebuggerNonUserCode]
      internal GInt2Float()
      {
      }

      public int CompareTo(GInt2Float obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            // Chooses among four embedded-data values by the null state of this and obj, with
            // GInt2Float's own offsets.
            return Licensing.EmbeddedData.ReadInt32(51747);
          }
          return Licensing.EmbeddedData.ReadInt32(51751);
        }
        if (obj != null)
        {
          return Licensing.EmbeddedData.ReadInt32(51755);
        }
        return Licensing.EmbeddedData.ReadInt32(51759);
      }

      public int CompareTo(object obj)
      {
        // The cast throws InvalidCastException for an object of another type.
        return this.CompareTo((GInt2Float) obj);
      }

      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        GInt2Float x = (GInt2Float) obj;
        if (this != null)
        {
          if ((GInt2Float) obj != null)
          {
            return Licensing.EmbeddedData.ReadInt32(51763);
          }
          return Licensing.EmbeddedData.ReadInt32(51767);
        }
        if ((GInt2Float) obj != null)
        {
          return Licensing.EmbeddedData.ReadInt32(51771);
        }
        return Licensing.EmbeddedData.ReadInt32(51775);
      }

      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          int num = Licensing.EmbeddedData.ReadInt32(51779);
          num = Licensing.EmbeddedData.ReadInt32(51783);
          return num;
        }
        return Licensing.EmbeddedData.ReadInt32(51787);
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          if (obj is GInt2Float)
          {
            return Licensing.EmbeddedData.ReadInt32(51791) != 0;
          }
          return Licensing.EmbeddedData.ReadInt32(51795) != 0;
        }
        return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(51799);
      }

      public bool Equals(GInt2Float obj)
      {
        // Unlike the other three classes this overload has no branch on this and returns true for
        // any non-null argument.
        return obj != null;
      }

      public sealed override bool Equals(object obj)
      {
        GInt2Float other = obj as GInt2Float;
        // True exactly when obj is a non-null GInt2Float, since the typed Equals then returns
        // true; null and foreign types give false without reading embedded data.
        return other != null && this.Equals(other);
      }

      public static float __gint2float(sbyte x, float _arg1)
      {
        // Every sbyte from -128 to 127 fits float's 24-bit significand, so the conversion is
        // exact: -128 becomes -128f.
        return x;
      }

      public static double __gint2float(sbyte x, double _arg2)
      {
        // Conversion to double is also exact for the full sbyte range, so 127 becomes 127.0.
        return x;
      }

      static GInt2Float()
      {
        // Creates the shared instance once, before GInt2Float is first used.
        GInt2Float.SharedInstance = new GInt2Float();
      }
    }
  }
}
