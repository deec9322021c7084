/*
 * Represents a naming choice as one of three cases: a shared Auto value with no data, Specified
 * holding a string, and AutoWithName holding a string. Callers get values only through the static
 * Auto property and the NewSpecified and NewAutoWithName factories, and test the case with the Is
 * properties or Tag. Comparison, equality and hashing all tell cases apart first, by Tag or by
 * type tests on the nested classes, and look at the string only when both values hold one.
 * Constants in these answers come from EmbeddedData and StringPool lookups by offset.
 */
#pragma warning disable 1591

namespace Alea
{
  using System;
  using System.Diagnostics;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Microsoft.FSharp.Core;
  using Licensing;


  /// <summary>
  /// Abstract base of the cases; the SumType CompilationMapping attribute presents it to F# code as
  /// a union type, and the internal constructor keeps new cases inside this assembly.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class NameSchema : IEquatable<NameSchema>, IStructuralEquatable, IComparable<NameSchema>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// The one Auto object, created when the type loads and returned by the Auto property, so code
    /// outside this assembly cannot make another.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Alea.NameSchema AutoInstance = new Alea.NameSchema._Auto();

    [DebuggerNonUserCode]
    internal NameSchema() { }

    /// <summary>
    /// The UnionCase index 0 maps this property as the first case for F# code.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static Alea.NameSchema Auto { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return AutoInstance; } }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsAuto { [DebuggerNonUserCode] get { return this is Alea.NameSchema._Auto; } }

    /// <summary>
    /// Wraps the string with no checks, so null and empty names are kept as given; each call
    /// allocates a new object.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static Alea.NameSchema NewSpecified(string item) { return new Alea.NameSchema.Specified(item); }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsSpecified { [DebuggerNonUserCode] get { return this is Alea.NameSchema.Specified; } }

    /// <summary>
    /// A Specified and an AutoWithName holding the same string are still told apart, because every
    /// comparison below checks the case before the string.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    public static Alea.NameSchema NewAutoWithName(string item) { return new Alea.NameSchema.AutoWithName(item); }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsAutoWithName { [DebuggerNonUserCode] get { return this is Alea.NameSchema.AutoWithName; } }

    /// <summary>
    /// Case number read from EmbeddedData at a fixed offset per case; AutoWithName is tested first,
    /// and anything that is neither string case takes the last read. CompareTo and Equals subtract
    /// these values, so changing an offset changes how cases order and match.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag { 
      [DebuggerNonUserCode]
      get { var _src_ = this; return
             (_src_ is Alea.NameSchema.AutoWithName) ? EmbeddedData.ReadInt32(7516) : 
             (_src_ is Alea.NameSchema.Specified) ? EmbeddedData.ReadInt32(7520) : 
             EmbeddedData.ReadInt32(7524); 
           }
    }
    

    /// <summary>
    /// Formats this value with F# printf, using a format taken from StringPool whose function type
    /// takes a NameSchema and yields a string.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay35() { return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Alea.NameSchema,string>,Microsoft.FSharp.Core.Unit,string,string,string>(StringPool.ReadString(655))).Invoke(this); }

    /// <summary>
    /// Orders by case through Tag, then ordinally by string for two Specified or two AutoWithName
    /// values. A null argument, and two values of the stringless case, get fixed EmbeddedData
    /// results.
    /// </summary>
    public int CompareTo(NameSchema obj) {
      if (this == null) {
        return obj == null ? EmbeddedData.ReadInt32(7564) : EmbeddedData.ReadInt32(7560);
      } else  if (obj == null) {
        return EmbeddedData.ReadInt32(7556);
      } else {
        // A nonzero difference is returned as is, so callers should rely only on its sign.
        int tagCompare = Tag - obj.Tag;
        if (tagCompare != 0) { return tagCompare; }
        else {
          Alea.NameSchema _src_ = this;

          if ((_src_ is Alea.NameSchema.Specified)) {
            Alea.NameSchema.Specified thisCase = ((Alea.NameSchema.Specified)_src_);
            Alea.NameSchema.Specified otherCase = ((Alea.NameSchema.Specified)obj);
            // Ordinal comparison goes by UTF-16 code unit with no culture rules, so for example
            // "Zeta" sorts before "alpha" because 'Z' (90) is below 'a' (97).
            return System.String.CompareOrdinal(thisCase.item , otherCase.item);
          } else  if ((_src_ is Alea.NameSchema.AutoWithName)) {
            Alea.NameSchema.AutoWithName thisCase = ((Alea.NameSchema.AutoWithName)_src_);
            Alea.NameSchema.AutoWithName otherCase = ((Alea.NameSchema.AutoWithName)obj);
            return System.String.CompareOrdinal(thisCase.item , otherCase.item);
          } else {
            return EmbeddedData.ReadInt32(7552);
          }
        }
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException for an object that is not a NameSchema, while null
    /// passes through to the typed overload.
    /// </summary>
    public int CompareTo(object obj) { return CompareTo((NameSchema)obj); }

    /// <summary>
    /// IStructuralComparable form; it takes the same steps as the typed CompareTo and never uses
    /// comp, so a custom comparer cannot change how strings order.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      var _unboxed = (NameSchema)obj;
      if (this == null) {
      return _unboxed == null ? EmbeddedData.ReadInt32(7604) : EmbeddedData.ReadInt32(7600);
      } else  if (_unboxed == null) {
      return EmbeddedData.ReadInt32(7596);
      } else {
        int tagCompare = Tag - _unboxed.Tag;
        if (tagCompare != 0) { return tagCompare; }
        else {
          Alea.NameSchema _src_ = this;

          if ((_src_ is Alea.NameSchema.Specified)) {
            Alea.NameSchema.Specified thisCase = ((Alea.NameSchema.Specified)_src_);
            Alea.NameSchema.Specified otherCase = ((Alea.NameSchema.Specified)_unboxed);
            return System.String.CompareOrdinal(thisCase.item , otherCase.item);
          } else  if ((_src_ is Alea.NameSchema.AutoWithName)) {
            Alea.NameSchema.AutoWithName thisCase = ((Alea.NameSchema.AutoWithName)_src_);
            Alea.NameSchema.AutoWithName otherCase = ((Alea.NameSchema.AutoWithName)_unboxed);
            return System.String.CompareOrdinal(thisCase.item , otherCase.item);
          } else {
            return EmbeddedData.ReadInt32(7592);
          }
        }
      }
    }

    /// <summary>
    /// IStructuralEquatable hash, with comp unused; each string case mixes a start value, a seed
    /// and the string's hash, and the stringless case returns a fixed value.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      if (this == null) {
        return EmbeddedData.ReadInt32(7656);
      } else {
        int h;
        Alea.NameSchema _src_ = this;

        if ((_src_ is Alea.NameSchema.Specified)) {
          Alea.NameSchema.Specified thisCase = ((Alea.NameSchema.Specified)_src_);
          h = EmbeddedData.ReadInt32(7616);
          int seed = EmbeddedData.ReadInt32(7620);
          // A null string gets a fixed hash instead of calling GetHashCode on null.
          int itemHash = thisCase.item == null ? EmbeddedData.ReadInt32(7624) : thisCase.item.GetHashCode();
          // Computes seed + itemHash + (h << a) + (h >> b), all four constants read from
          // EmbeddedData; unchecked int arithmetic wraps on overflow, so the result can turn
          // negative rather than throw.
          h = seed + (itemHash + ((h << EmbeddedData.ReadInt32(7628)) + (h >> EmbeddedData.ReadInt32(7632))));
          return h;
        } else  if ((_src_ is Alea.NameSchema.AutoWithName)) {
          Alea.NameSchema.AutoWithName thisCase = ((Alea.NameSchema.AutoWithName)_src_);
          h = EmbeddedData.ReadInt32(7636);
          int seed = EmbeddedData.ReadInt32(7640);
          int itemHash = thisCase.item == null ? EmbeddedData.ReadInt32(7644) : thisCase.item.GetHashCode();
          h = seed + (itemHash + ((h << EmbeddedData.ReadInt32(7648)) + (h >> EmbeddedData.ReadInt32(7652))));
          return h;
        } else {
          h = EmbeddedData.ReadInt32(7612);
          return h;
        }
      }
    }

    /// <summary>
    /// Sealed so no case can change hashing; routes through the F# generic equality comparer to the
    /// structural overload above.
    /// </summary>
    public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

    /// <summary>
    /// IStructuralEquatable equality with comp unused; non-NameSchema objects and differing Tags
    /// get fixed EmbeddedData results, and same string cases compare with case-sensitive ordinal
    /// String.Equals.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) {
      if (this == null) {
      return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(7696);
      } else  {
      // The as cast turns null and objects of other types into null, so both take the same branch.
      var target = ((obj as NameSchema));
      if (target == null) {
      return EmbeddedData.ReadInt32(7692) != 0;
      } else {
      var _unboxed = target;
      int tagCompare = Tag - _unboxed.Tag;
        if (tagCompare != 0) { return EmbeddedData.ReadInt32(7688) != 0; }
        else {
          Alea.NameSchema _src_ = this;

          if ((_src_ is Alea.NameSchema.Specified)) {
            Alea.NameSchema.Specified thisCase = ((Alea.NameSchema.Specified)_src_);
            Alea.NameSchema.Specified otherCase = ((Alea.NameSchema.Specified)_unboxed);
            return System.String.Equals(thisCase.item , otherCase.item);
          } else  if ((_src_ is Alea.NameSchema.AutoWithName)) {
            Alea.NameSchema.AutoWithName thisCase = ((Alea.NameSchema.AutoWithName)_src_);
            Alea.NameSchema.AutoWithName otherCase = ((Alea.NameSchema.AutoWithName)_unboxed);
            return System.String.Equals(thisCase.item , otherCase.item);
          } else {
            return EmbeddedData.ReadInt32(7684) != 0;
          }
        }
      }
      }
    }

    /// <summary>
    /// Typed equality for IEquatable; for string cases two null strings count as equal and a null
    /// never equals a non-null string, as String.Equals decides.
    /// </summary>
    public bool Equals(NameSchema obj) {
      if (this == null) {
        return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(7736);
      }
      else {
        if (obj == null) {
          return EmbeddedData.ReadInt32(7732) != 0;
        } else {
          int tagCompare = Tag - obj.Tag;
          if (tagCompare != 0) { return EmbeddedData.ReadInt32(7728) != 0; }
          else {
            Alea.NameSchema _src_ = this;

            if ((_src_ is Alea.NameSchema.Specified)) {
              Alea.NameSchema.Specified thisCase = ((Alea.NameSchema.Specified)_src_);
              Alea.NameSchema.Specified otherCase = ((Alea.NameSchema.Specified)obj);
              return System.String.Equals(thisCase.item , otherCase.item);
            } else  if ((_src_ is Alea.NameSchema.AutoWithName)) {
              Alea.NameSchema.AutoWithName thisCase = ((Alea.NameSchema.AutoWithName)_src_);
              Alea.NameSchema.AutoWithName otherCase = ((Alea.NameSchema.AutoWithName)obj);
              return System.String.Equals(thisCase.item , otherCase.item);
            } else {
              return EmbeddedData.ReadInt32(7724) != 0;
            }
          }
        }
      }
    }

    /// <summary>
    /// Any NameSchema, even one passed as object, goes to the typed Equals; every other object,
    /// null included, gets a fixed EmbeddedData result.
    /// </summary>
    public sealed override bool Equals(object obj) {
      var _unboxed = obj as NameSchema;
      if (_unboxed != null) {
        return Equals(_unboxed);
      } else {
        return EmbeddedData.ReadInt32(7740) != 0;
      }
    }

    /// <summary>
    /// Stringless case behind AutoInstance; its constructor is internal and it holds no state.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(AutoDebugView))]
    [SpecialName]
    internal class _Auto : NameSchema { [DebuggerNonUserCode] internal _Auto() { } }

    /// <summary>
    /// Case holding one string, set once in the constructor and exposed read-only through Item.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(SpecifiedDebugView))]
    [SpecialName]
    public class Specified : NameSchema { 
      /// <summary>
      /// Mapped for F# as field 0 of case 1.
      /// </summary>
      [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.Field, 1, 0)] public string Item { [DebuggerNonUserCode] get{ return item; } }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item; 
      [DebuggerNonUserCode]
      internal Specified(string item)
      {
        this.item = item;
      }
    }

    /// <summary>
    /// Case holding one string like Specified, but a separate case, so the two never compare equal
    /// on the string alone.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(AutoWithNameDebugView))]
    [SpecialName]
    public class AutoWithName : NameSchema { 
      /// <summary>
      /// Mapped for F# as field 0 of case 2.
      /// </summary>
      [DebuggerNonUserCode] [CompilationMapping(SourceConstructFlags.Field, 2, 0)] public string Item { [DebuggerNonUserCode] get{ return item; } }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item; 
      [DebuggerNonUserCode]
      internal AutoWithName(string item)
      {
        this.item = item;
      }
    }

    /// <summary>
    /// Debugger proxy for the stringless case; it keeps the value in Target, which the debugger is
    /// told to hide.
    /// </summary>
    [SpecialName]
    internal class AutoDebugView { [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal Alea.NameSchema._Auto Target; [DebuggerNonUserCode] public AutoDebugView(Alea.NameSchema._Auto value) { Target = value; } }

    /// <summary>
    /// Debugger proxy for Specified; it shows only Item, read from the hidden Target's field.
    /// </summary>
    [SpecialName]
    internal class SpecifiedDebugView { [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal Alea.NameSchema.Specified Target; [DebuggerNonUserCode] public SpecifiedDebugView(Alea.NameSchema.Specified value) { Target = value; } [CompilationMapping(SourceConstructFlags.Field, 1, 0)] [DebuggerNonUserCode] public string Item { [DebuggerNonUserCode] get{ return Target.item; } } }

    /// <summary>
    /// Debugger proxy for AutoWithName; it shows only Item, read from the hidden Target's field.
    /// </summary>
    [SpecialName]
    internal class AutoWithNameDebugView { [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal Alea.NameSchema.AutoWithName Target; [DebuggerNonUserCode] public AutoWithNameDebugView(Alea.NameSchema.AutoWithName value) { Target = value; } [CompilationMapping(SourceConstructFlags.Field, 2, 0)] [DebuggerNonUserCode] public string Item { [DebuggerNonUserCode] get{ return Target.item; } } }
  }
}
