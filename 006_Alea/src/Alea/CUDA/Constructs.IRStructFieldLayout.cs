/*
 * Describes how a struct or union is laid out and gives those descriptions value semantics.
 * IRStructOrUnionBuildingParam bundles field name/type pairs, an alignment kind and an optional
 * IRStructOrUnionLayoutHint. Its Create factories fill in Natural alignment when none is given.
 * IRStructFieldLayout records one field's size, offset, padding and alignment figures.
 * IRStructFieldSlot marks a slot as either a named field or padding. Equality and hashing compare
 * every stored member by structure rather than by reference, and field layouts sort by size, then
 * offset, then the remaining figures through the Constructs helpers.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
  public static partial class @Constructs
  {
    public sealed partial class IRStructOrUnionLayoutHint : IStructuralEquatable, IEquatable<Constructs.IRStructOrUnionLayoutHint>, IComparable<Constructs.IRStructOrUnionLayoutHint>, IStructuralComparable, IComparable
    {
      /// <summary>
      /// Equality under a caller-supplied comparer. The Sizes arrays are compared element by
      /// element through comp, then Packing is compared by value. The this-null branch returns true
      /// only when obj is also null.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (ReferenceEquals(this, null))
        {
          return ReferenceEquals(obj, null);
        }
        else
        {
          // The as-cast yields null for any object of another type, so such arguments fall into
          // the false branch at the bottom.
          Constructs.IRStructOrUnionLayoutHint that = obj as Constructs.IRStructOrUnionLayoutHint;
          if (that != null)
          {
            // Sizes decides first, and Packing is read only when the arrays match. Example: Sizes
            // {4, 8} with Packing 4 against Sizes {4, 8} with Packing 8 passes here, then fails on
            // Packing.
            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<int[]>(comp, this.Sizes, that.Sizes))
            {
              return this.Packing == that.Packing;
            }
            else
            {
              return false;
            }
          }
          else
          {
            return false;
          }
        }
      }
      /// <summary>
      /// Typed equality with the same order of checks as the comparer overload. It uses the ER
      /// intrinsic instead of an external comparer, so the int arrays are still compared element by
      /// element. A null obj gives false.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Equals(Constructs.IRStructOrUnionLayoutHint obj)
      {
        if (ReferenceEquals(this, null))
        {
          return ReferenceEquals(obj, null);
        }
        else
        {
          if (!ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<int[]>(this.Sizes, obj.Sizes))
            {
              return this.Packing == obj.Packing;
            }
            else
            {
              return false;
            }
          }
          else
          {
            return false;
          }
        }
      }
      /// <summary>
      /// Routes through the typed overload, so Equals(object) and Equals(IRStructOrUnionLayoutHint)
      /// always agree; non-hint objects and null give false.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public sealed override bool Equals(object obj)
      {
        Constructs.IRStructOrUnionLayoutHint that = obj as Constructs.IRStructOrUnionLayoutHint;
        if (that != null)
        {
          return this.Equals(that);
        }
        else
        {
          return false;
        }
      }
    }
    /// <summary>
    /// Immutable inputs for building a struct or union type. Equality and hashing cover all three
    /// members, so two parameter sets with equal fields, alignment and hint are interchangeable as
    /// keys.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class IRStructOrUnionBuildingParam : IEquatable<Constructs.IRStructOrUnionBuildingParam>, IStructuralEquatable
    {
      /// <summary>
      /// Field name and type pairs, kept in the order given; the array is stored as passed in, so a
      /// caller who changes it later changes Fields too.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly Tuple<string, Constructs.IRType>[] fieldItems;
      /// <summary>
      /// Alignment kind; the Create factories substitute Natural when the caller omits it.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly Constructs.IRStructOrUnionAlignmentKind alignment2;
      /// <summary>
      /// Optional layout hint; None when the caller supplies no hint, and compared as an option, so
      /// None equals only None.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpOption<Constructs.IRStructOrUnionLayoutHint> layout;
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public Tuple<string, Constructs.IRType>[] Fields
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.fieldItems;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public Constructs.IRStructOrUnionAlignmentKind AlignmentKind
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.alignment2;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public FSharpOption<Constructs.IRStructOrUnionLayoutHint> LayoutHint
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.layout;
        }
      }
      /// <summary>
      /// Stores the three values as given without validation; a null fields array or hint option is
      /// accepted here.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public IRStructOrUnionBuildingParam(Tuple<string, Constructs.IRType>[] fields, Constructs.IRStructOrUnionAlignmentKind alignmentKind, FSharpOption<Constructs.IRStructOrUnionLayoutHint> layoutHint)
      {
        this.fieldItems = fields;
        this.alignment2 = alignmentKind;
        this.layout = layoutHint;
      }
      /// <summary>
      /// Mixes the hint, then the alignment, then the fields into acc with acc = C + h + (acc
      /// &lt;&lt; 6) + (acc &gt;&gt; 2), where C is the fixed constant shown. Since acc starts at
      /// 0, the first step leaves C + h1, and each later step depends on everything before it, so
      /// the order of the three steps matters. Every part is hashed through comp so the result
      /// agrees with Equals(object, comp).
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetHashCode(IEqualityComparer comp)
      {
        if (ReferenceEquals(this, null))
        {
          return 0;
        }
        else
        {
          int acc = 0;
          acc = ((-1640531527) + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Constructs.IRStructOrUnionLayoutHint>>(comp, this.layout)) + (((acc) << (6)) + ((acc) >> (2)))));
          acc = ((-1640531527) + ((this.alignment2.GetHashCode(comp)) + (((acc) << (6)) + ((acc) >> (2)))));
          acc = ((-1640531527) + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Tuple<string, Constructs.IRType>[]>(comp, this.fieldItems)) + (((acc) << (6)) + ((acc) >> (2)))));
          return acc;
        }
      }
      /// <summary>
      /// Uses the F# generic equality comparer, matching the comparer-free Equals overloads.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public sealed override int GetHashCode()
      {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// Checks fields, then alignment kind, then layout hint, stopping at the first mismatch;
      /// every check passes comp through.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (ReferenceEquals(this, null))
        {
          return ReferenceEquals(obj, null);
        }
        else
        {
          Constructs.IRStructOrUnionBuildingParam that = obj as Constructs.IRStructOrUnionBuildingParam;
          if (that != null)
          {
            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Tuple<string, Constructs.IRType>[]>(comp, this.fieldItems, that.fieldItems))
            {
              if (this.alignment2.Equals(that.alignment2, comp))
              {
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<Constructs.IRStructOrUnionLayoutHint>>(comp, this.layout, that.layout);
              }
              else
              {
                return false;
              }
            }
            else
            {
              return false;
            }
          }
          else
          {
            return false;
          }
        }
      }
      /// <summary>
      /// Builds from named fields. DefaultArg turns an omitted alignment (None) into Natural, while
      /// layoutHint passes through unchanged, so an omitted hint stays None.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Constructs.IRStructOrUnionBuildingParam Create(Tuple<string, Constructs.IRType>[] fields, [OptionalArgument()] FSharpOption<Constructs.IRStructOrUnionAlignmentKind> alignmentKind, [OptionalArgument()] FSharpOption<Constructs.IRStructOrUnionLayoutHint> layoutHint)
      {
        return new Constructs.IRStructOrUnionBuildingParam(fields, Operators.DefaultArg<Constructs.IRStructOrUnionAlignmentKind>(alignmentKind, Constructs.IRStructOrUnionAlignmentKind.Natural), layoutHint);
      }
      /// <summary>
      /// Builds from bare types. MapIndexed passes each type with its position to
      /// FieldNameTypePairFactory, so three input types give three name/type pairs in the same
      /// order; alignment defaults as in the other overload.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Constructs.IRStructOrUnionBuildingParam Create(Constructs.IRType[] fields, [OptionalArgument()] FSharpOption<Constructs.IRStructOrUnionAlignmentKind> alignmentKind, [OptionalArgument()] FSharpOption<Constructs.IRStructOrUnionLayoutHint> layoutHint)
      {
        return new Constructs.IRStructOrUnionBuildingParam(ArrayModule.MapIndexed<Constructs.IRType, Tuple<string, Constructs.IRType>>(new FieldNameTypePairFactory(), fields), Operators.DefaultArg<Constructs.IRStructOrUnionAlignmentKind>(alignmentKind, Constructs.IRStructOrUnionAlignmentKind.Natural), layoutHint);
      }
      /// <summary>
      /// Same field, alignment, hint order as the comparer overload, but with ER equality and no
      /// external comparer; a null obj gives false.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Equals(Constructs.IRStructOrUnionBuildingParam obj)
      {
        if (ReferenceEquals(this, null))
        {
          return ReferenceEquals(obj, null);
        }
        else
        {
          if (!ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<string, Constructs.IRType>[]>(this.fieldItems, obj.fieldItems))
            {
              if (this.alignment2.Equals(obj.alignment2))
              {
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<Constructs.IRStructOrUnionLayoutHint>>(this.layout, obj.layout);
              }
              else
              {
                return false;
              }
            }
            else
            {
              return false;
            }
          }
          else
          {
            return false;
          }
        }
      }
      /// <summary>
      /// Non-parameter objects and null give false; otherwise the typed overload decides.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public sealed override bool Equals(object obj)
      {
        Constructs.IRStructOrUnionBuildingParam that = obj as Constructs.IRStructOrUnionBuildingParam;
        if (that != null)
        {
          return this.Equals(that);
        }
        else
        {
          return false;
        }
      }
    }
    /// <summary>
    /// One field's placement within a struct. Sorting orders by Size first, then Offset; ties go to
    /// the Constructs comparison helpers. Padding and NaturalPadding together give HasExtraPadding
    /// and ExtraPadding.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class IRStructFieldLayout : IStructuralEquatable, IEquatable<Constructs.IRStructFieldLayout>, IComparable<Constructs.IRStructFieldLayout>, IStructuralComparable, IComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int byteSize;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int byteOffset;
      /// <summary>
      /// Exposed as NextOffset; nothing in this type ties it to offset plus size.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int nextByteOffset;
      /// <summary>
      /// Padding actually applied; set against naturalPadding by HasExtraPadding, ExtraPadding and
      /// ToString.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int padding;
      /// <summary>
      /// Padding the natural alignment alone would need; the baseline for ExtraPadding.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int naturalPadding;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int alignmentValue;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int nextAlignment;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int naturalAlignment2;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int nextNaturalAlignment;
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public int Size
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.byteSize;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public int Offset
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.byteOffset;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public int NextOffset
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.nextByteOffset;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public int Padding
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.padding;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public int NaturalPadding
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.naturalPadding;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 5)]
      public int Alignment
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.alignmentValue;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 6)]
      public int NextAlignment
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.nextAlignment;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 7)]
      public int NaturalAlignment
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.naturalAlignment2;
        }
      }
      [CompilationMapping(SourceConstructFlags.Field, 8)]
      public int NextNaturalAlignment
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.nextNaturalAlignment;
        }
      }
      /// <summary>
      /// Stores the nine figures as given without checking how they relate. For example, nothing
      /// enforces NextOffset &gt;= Offset + Size or that padding values are non-negative.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public IRStructFieldLayout(int size, int offset, int nextOffset, int padding, int naturalPadding, int alignment, int nextAlignment, int naturalAlignment, int nextNaturalAlignment)
      {
        this.byteSize = size;
        this.byteOffset = offset;
        this.nextByteOffset = nextOffset;
        this.padding = padding;
        this.naturalPadding = naturalPadding;
        this.alignmentValue = alignment;
        this.nextAlignment = nextAlignment;
        this.naturalAlignment2 = naturalAlignment;
        this.nextNaturalAlignment = nextNaturalAlignment;
      }
      /// <summary>
      /// Ordering: a null this sorts before any instance, and two nulls are equal. Otherwise Size
      /// decides, then Offset, then CompareFieldLayoutSecondary for the rest. Example: size 4 at
      /// offset 8 against size 8 at offset 0 gives -1 from size alone, and offset is never read.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int CompareTo(Constructs.IRStructFieldLayout obj)
      {
        if (ReferenceEquals(this, null))
        {
          if (ReferenceEquals(obj, null))
          {
            return 0;
          }
          else
          {
            return - 1;
          }
        }
        else
        {
          if (ReferenceEquals(obj, null))
          {
            return 1;
          }
          else
          {
            int y = this.byteSize;
            int y_1 = obj.byteSize;
            int c;
            if (y < y_1)
            {
              c = - 1;
            }
            else
            {
              if (y > y_1)
              {
                c = 1;
              }
              else
              {
                c = 0;
              }
            }
            // Offset is examined only when both sizes are equal.
            if (c == 0)
            {
              int y_2 = this.byteOffset;
              int y_3 = obj.byteOffset;
              int c_1;
              if (y_2 < y_3)
              {
                c_1 = - 1;
              }
              else
              {
                if (y_2 > y_3)
                {
                  c_1 = 1;
                }
                else
                {
                  c_1 = 0;
                }
              }
              // Only a tie on both size and offset reaches the secondary comparison.
              if (c_1 == 0)
              {
                return Constructs.CompareFieldLayoutSecondary(this, obj, null);
              }
              else
              {
                return c_1;
              }
            }
            else
            {
              if (c < 0)
              {
                return c;
              }
              else
              {
                return c;
              }
            }
          }
        }
      }
      /// <summary>
      /// The explicit cast throws InvalidCastException for a non-layout object. A null obj casts to
      /// null and so sorts after this instance.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int CompareTo(object obj)
      {
        return CompareTo((Constructs.IRStructFieldLayout)obj);
      }
      /// <summary>
      /// Same null rules and size-then-offset order as the typed overload. The comp argument is not
      /// consulted in this body, and the cast throws for objects of another type.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int CompareTo(object obj, IComparer comp)
      {
        Constructs.IRStructFieldLayout that = (Constructs.IRStructFieldLayout)obj;
        if (ReferenceEquals(this, null))
        {
          if (ReferenceEquals((Constructs.IRStructFieldLayout)obj, null))
          {
            return 0;
          }
          else
          {
            return - 1;
          }
        }
        else
        {
          if (ReferenceEquals((Constructs.IRStructFieldLayout)obj, null))
          {
            return 1;
          }
          else
          {
            int y = this.byteSize;
            int y_1 = that.byteSize;
            int c;
            if (y < y_1)
            {
              c = - 1;
            }
            else
            {
              if (y > y_1)
              {
                c = 1;
              }
              else
              {
                c = 0;
              }
            }
            // A size difference decides the result immediately in either direction.
            if (c < 0)
            {
              return c;
            }
            else
            {
              if (c > 0)
              {
                return c;
              }
              else
              {
                int y_2 = this.byteOffset;
                int y_3 = that.byteOffset;
                int c_1;
                if (y_2 < y_3)
                {
                  c_1 = - 1;
                }
                else
                {
                  if (y_2 > y_3)
                  {
                    c_1 = 1;
                  }
                  else
                  {
                    c_1 = 0;
                  }
                }
                // Only a negative offset comparison returns here. A zero or positive c_1 is
                // handed, together with both records, to CompareFieldLayoutIndexed.
                if (c_1 < 0)
                {
                  return c_1;
                }
                else
                {
                  return Constructs.CompareFieldLayoutIndexed(this, that, c_1, null);
                }
              }
            }
          }
        }
      }
      /// <summary>
      /// A null this hashes to 0; otherwise HashFieldLayout computes the value, and comp is not
      /// passed on to it.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetHashCode(IEqualityComparer comp)
      {
        if (ReferenceEquals(this, null))
        {
          return 0;
        }
        else
        {
          return Constructs.HashFieldLayout(this, null);
        }
      }
      /// <summary>
      /// Uses the generic equality comparer, matching the comparer-free Equals overloads.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public sealed override int GetHashCode()
      {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// Non-layout objects give false; matching instances are compared by FieldLayoutEquals.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (ReferenceEquals(this, null))
        {
          return ReferenceEquals(obj, null);
        }
        else
        {
          Constructs.IRStructFieldLayout that = obj as Constructs.IRStructFieldLayout;
          if (that != null)
          {
            return Constructs.FieldLayoutEquals(this, that, null);
          }
          else
          {
            return false;
          }
        }
      }
      /// <summary>
      /// True whenever the applied padding differs from the natural padding in either direction.
      /// Example: padding 8 with natural padding 4 gives true, and padding 2 with natural padding 4
      /// also gives true.
      /// </summary>
      public bool HasExtraPadding
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return ! (this.padding == this.naturalPadding);
        }
      }
      /// <summary>
      /// Applied padding minus natural padding; negative when less padding is applied than
      /// alignment alone would need. Example: 2 - 4 gives -2.
      /// </summary>
      public int ExtraPadding
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return this.padding - this.naturalPadding;
        }
      }
      /// <summary>
      /// Builds a curried formatter over five ints and applies it to offset, size, padding, natural
      /// padding and their difference, in the same order as the placeholders. The last value is
      /// computed the same way as ExtraPadding.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override string ToString()
      {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>>(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>, Unit, string, string, Tuple<int, int, int, int, int>>("offset=%i, size=%i, padding=%i, naturalPadding=%i, extraPadding=%i"));
        return FSharpFunc<int, int>.InvokeFast<int, int, int, string>(new FieldLayoutFormatter(format), this.byteOffset, this.byteSize, this.padding, this.naturalPadding, this.padding - this.naturalPadding);
      }
      /// <summary>
      /// A null this equals only a null obj. Otherwise obj, which may be null, is passed to
      /// FieldLayoutEqualsNullable.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool Equals(Constructs.IRStructFieldLayout obj)
      {
        if (ReferenceEquals(this, null))
        {
          return ReferenceEquals(obj, null);
        }
        else
        {
          return Constructs.FieldLayoutEqualsNullable(this, obj, null);
        }
      }
      /// <summary>
      /// Non-layout objects and null give false; otherwise the typed overload decides.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public sealed override bool Equals(object obj)
      {
        Constructs.IRStructFieldLayout that = obj as Constructs.IRStructFieldLayout;
        if (that != null)
        {
          return this.Equals(that);
        }
        else
        {
          return false;
        }
      }
    }
    [Serializable()]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract partial class IRStructFieldSlot : IEquatable<IRStructFieldSlot>, IStructuralEquatable
    {
      /// <summary>
      /// Two-case union of struct slots: Field carries an int, a name and a type, and Padding
      /// carries a single int. The internal constructor means every instance comes from the case
      /// types inside this assembly, normally through NewField and NewPadding.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [DebuggerNonUserCode()]
      internal IRStructFieldSlot()
      {
      }
      /// <summary>
      /// Creates the Field case, whose union case number is 0, matching what Tag reports.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      public static Constructs.IRStructFieldSlot NewField(int item1, string item2, Constructs.IRType item3)
      {
        return new Constructs.IRStructFieldSlot.Field(item1, item2, item3);
      }
      /// <summary>
      /// A type test on the concrete case, so it needs no stored tag.
      /// </summary>
      [DebuggerNonUserCode()]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsField
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerNonUserCode()]
        get
        {
          return this is Constructs.IRStructFieldSlot.Field;
        }
      }
      /// <summary>
      /// Creates the Padding case, whose union case number is 1.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      public static Constructs.IRStructFieldSlot NewPadding(int item)
      {
        return new Constructs.IRStructFieldSlot.Padding(item);
      }
      [DebuggerNonUserCode()]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsPadding
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerNonUserCode()]
        get
        {
          return this is Constructs.IRStructFieldSlot.Padding;
        }
      }
      /// <summary>
      /// Returns 1 for Padding and 0 for anything else, so the Field case reports 0 without being
      /// tested for directly.
      /// </summary>
      [DebuggerNonUserCode()]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag
      {
        [CompilerGenerated()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerNonUserCode()]
        get
        {
          if (this is Constructs.IRStructFieldSlot.Padding)
          {
            return 1;
          }
          else
          {
            return 0;
          }
        }
      }
      /// <summary>
      /// Backs the DebuggerDisplay attribute by formatting the whole value with F# structured
      /// printing (%+0.8A).
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [SpecialName()]
      [DebuggerNonUserCode()]
      internal object __DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Constructs.IRStructFieldSlot, string>>(new PrintfFormat<FSharpFunc<Constructs.IRStructFieldSlot, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }
      /// <summary>
      /// The case number seeds acc: 1 for Padding and 0 for Field. Each stored item is then mixed
      /// in with the same shift-and-add step as the other hashes. Example: Padding(4) gives C + 4 +
      /// (1 &lt;&lt; 6) + (1 &gt;&gt; 2) = C + 68, where C is the fixed constant.
      /// </summary>
      [CompilerGenerated()]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public int GetHashCode(IEqualityComparer comp)
      {
        if (ReferenceEquals(this, null))
        {
          return 0;
        }
        else
        {
          int acc = 0;
          Constructs.IRStructFieldSlot.Field _fields_11 = null;
          // Any instance that is not a Field is cast to Padding and hashed as one.
          if (!(this is Constructs.IRStructFieldSlot.Field))
          {
            Constructs.IRStructFieldSlot.Padding _fields_16 = (Constructs.IRStructFieldSlot.Padding)this;
            acc = 1;
            acc = ((-1640531527) + ((_fields_16.item) + (((acc) << (6)) + ((acc) >> (2)))));
            return acc;
          }
          else
          {
            _fields_11 = (Constructs.IRStructFieldSlot.Field)this;
            acc = 0;
            // For a Field, the type, the name and then the int are mixed in that order; only the
            // type hash goes through comp.
            acc = ((-1640531527) + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comp, _fields_11.item3)) + (((acc) << (6)) + ((acc) >> (2)))));
            string name = _fields_11.item2;
            // A null name adds 0 in place of its hash, so null names do not throw here.
            acc = ((-1640531527) + ((name != null ? name.GetHashCode() : 0) + (((acc) << (6)) + ((acc) >> (2)))));
            acc = ((-1640531527) + ((_fields_11.item1) + (((acc) << (6)) + ((acc) >> (2)))));
            return acc;
          }
        }
      }
    }
  }
}
