/*
 * Declares two value-compared types for naming and describing global resources. GlobalResourceKey
 * is a closed three-case union: a key is a name string (case 0), a reflected field (case 1) or a
 * reflected property (case 2). GlobalResource is a record that bundles an IR value pointer with an
 * optional native metadata pointer and an optional extra object. Both types build instances
 * through static factories and keep their data in readonly fields. Equality compares the case
 * first and then each field, and hashing folds each field into a running value with a fixed mixing
 * step, so keys or records built from equal inputs compare equal and hash alike.
 */
namespace Alea
{
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
  [System.Serializable]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  public abstract class GlobalResourceKey : System.IEquatable<GlobalResourceKey>, System.Collections.IStructuralEquatable
  {
    [System.Diagnostics.DebuggerNonUserCode]
    internal GlobalResourceKey()
    {
    }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
    public static GlobalResourceKey NewByName(string item)
    {
      return new GlobalResourceKey.ByName(item);
    }
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsByName
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        // A plain type test, so it is true for any ByName instance regardless of the item it
        // holds.
        return this is GlobalResourceKey.ByName;
      }
    }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    public static GlobalResourceKey NewByField(System.Reflection.FieldInfo item)
    {
      return new GlobalResourceKey.ByField(item);
    }
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsByField
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this is GlobalResourceKey.ByField;
      }
    }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
    public static GlobalResourceKey NewByProperty(System.Reflection.PropertyInfo item)
    {
      return new GlobalResourceKey.ByProperty(item);
    }
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.Diagnostics.DebuggerNonUserCode]
    public bool IsByProperty
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this is GlobalResourceKey.ByProperty;
      }
    }
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.Diagnostics.DebuggerNonUserCode]
    public int Tag
    {
      [System.Diagnostics.DebuggerNonUserCode]
      get
      {
        // Tests ByProperty first, then ByField, and falls through to 0 for ByName, matching the
        // case indices 0, 1 and 2 declared on the factory methods.
        return ((this) is GlobalResourceKey.ByProperty) ? 2 : ((this) is GlobalResourceKey.ByField) ? 1 : 0;
      }
    }
    [System.Diagnostics.DebuggerNonUserCode]
    internal object DebugDisplay()
    {
      // Renders the key with F#'s %0A structured formatter; the DebuggerDisplay attributes on the
      // base and case classes call this to show a key in the debugger.
      return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<Alea.GlobalResourceKey, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Alea.GlobalResourceKey, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%0A")).Invoke(this);
    }
    /// <summary>
    /// Seeds the running value with the case tag and then mixes in the item hash as -1640531527 +
    /// (itemHash + (ret &lt;&lt; 6) + (ret &gt;&gt; 2)).
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp)
    {
      // Returns 0 on this branch; every other path seeds with the tag and mixes in the item.
      if (this == null)
      {
        return 0;
      }
      else
      {
        int ret;
        if (this is GlobalResourceKey.ByName)
        {
          var x = ((GlobalResourceKey.ByName)this);
          // With a seed of 0 the shift terms add nothing, so a ByName hash is just -1640531527
          // plus the string's hash. A null string adds 0 here.
          ret = 0;
          // The name's hash comes from string.GetHashCode directly and ignores comp, whereas the
          // field and property cases below route through comp.
          ret = -1640531527 + ((((x.item) != null) ? (x.item.GetHashCode()) : (0)) + ((ret << 6) + (ret >> 2)));
        }
        else
        {
          if (this is GlobalResourceKey.ByField)
          {
            var x = ((GlobalResourceKey.ByField)this);
            // Seed 1 gives (1 << 6) + (1 >> 2) = 64, so a ByField hash is -1640531527 + itemHash +
            // 64. The different seed keeps items that hash alike from colliding with other cases.
            ret = 1;
            ret = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, x.item) + ((ret << 6) + (ret >> 2)));
          }
          else
          {
            var x = ((GlobalResourceKey.ByProperty)this);
            // Seed 2 gives (2 << 6) + (2 >> 2) = 128, so a ByProperty hash is -1640531527 +
            // itemHash + 128.
            ret = 2;
            ret = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, x.item) + ((ret << 6) + (ret >> 2)));
          }
        }
        return ret;
      }
    }
    public sealed override int GetHashCode()
    {
      // Uses F#'s default generic equality comparer, so this hash agrees with the comparer-based
      // overload when that overload is given the same comparer.
      return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Returns false for null or any non-key object. It then compares case tags, so a ByName never
    /// equals a ByField even if their items look related, and only then compares the items of the
    /// matching case.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
      if (this == null)
      {
        return obj == null;
      }
      else
      {
        var matchValue = obj as GlobalResourceKey;
        if (matchValue is GlobalResourceKey)
        {
          var that = matchValue;
          int this_tag;
          if (this is GlobalResourceKey.ByProperty)
          {
            this_tag = 2;
          }
          else
          {
            if (this is GlobalResourceKey.ByField)
            {
              this_tag = 1;
            }
            else
            {
              this_tag = 0;
            }
          }
          // Computes the other object's tag with the same ByProperty, ByField, else 0 ordering
          // used for this_tag just above, so equal tags mean the same case class and the casts
          // below cannot fail.
          var that_tag = ((that) is GlobalResourceKey.ByProperty) ? 2 : ((that) is GlobalResourceKey.ByField) ? 1 : 0;
          if (this_tag == that_tag)
          {
            if (this is GlobalResourceKey.ByName)
            {
              // String.Equals(string, string) is an ordinal, case-sensitive comparison and treats
              // two nulls as equal; comp is not consulted for names.
              return System.String.Equals(((GlobalResourceKey.ByName)this).item, ((GlobalResourceKey.ByName)that).item);
            }
            else
            {
              if (this is GlobalResourceKey.ByField)
              {
                // Fields and properties are compared through the supplied comparer, which decides
                // what makes two reflection objects equal.
                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, ((GlobalResourceKey.ByField)this).item, ((GlobalResourceKey.ByField)that).item);
              }
              else
              {
                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, ((GlobalResourceKey.ByProperty)this).item, ((GlobalResourceKey.ByProperty)that).item);
              }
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
    /// Same tag-then-item structure as the comparer overload, but field and property items use F#'s
    /// equivalence-relation generic equality rather than a caller-supplied comparer.
    /// </summary>
    public bool Equals(GlobalResourceKey obj)
    {
      if (this == null)
      {
        return obj == null;
      }
      else
      {
        // A null argument is unequal to any existing key; this check must come before the tag
        // computation, which would otherwise treat null as tag 0.
        if (obj == null)
        {
          return false;
        }
        else
        {
          int this_tag;
          if (this is GlobalResourceKey.ByProperty)
          {
            this_tag = 2;
          }
          else
          {
            if (this is GlobalResourceKey.ByField)
            {
              this_tag = 1;
            }
            else
            {
              this_tag = 0;
            }
          }
          var that_tag = ((obj) is GlobalResourceKey.ByProperty) ? 2 : ((obj) is GlobalResourceKey.ByField) ? 1 : 0;
          if (this_tag == that_tag)
          {
            if (this is GlobalResourceKey.ByName)
            {
              return System.String.Equals(((GlobalResourceKey.ByName)this).item, ((GlobalResourceKey.ByName)obj).item);
            }
            else
            {
              if (this is GlobalResourceKey.ByField)
              {
                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(((GlobalResourceKey.ByField)this).item, ((GlobalResourceKey.ByField)obj).item);
              }
              else
              {
                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(((GlobalResourceKey.ByProperty)this).item, ((GlobalResourceKey.ByProperty)obj).item);
              }
            }
          }
          else
          {
            return false;
          }
        }
      }
    }
    /// <summary>
    /// Forwards to the typed Equals after a safe cast; null or a value of another type yields
    /// false.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      {
        var matchValue = obj as GlobalResourceKey;
        if (matchValue is GlobalResourceKey)
        {
          var obj_1 = matchValue;
          return this.Equals(obj_1);
        }
        else
        {
          return false;
        }
      }
    }
    [System.Diagnostics.DebuggerTypeProxy(typeof(Alea.GlobalResourceKey.ByNameDebugView))]
    [System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
    [System.Serializable]
    public class ByName : Alea.GlobalResourceKey
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal ByName(string Item)
        : base()
      {
        this.item = Item;
      }
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly string item;
      [System.Diagnostics.DebuggerNonUserCode]
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
      public string Item
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.item;
        }
      }
    }
    [System.Diagnostics.DebuggerTypeProxy(typeof(Alea.GlobalResourceKey.ByFieldDebugView))]
    [System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
    [System.Serializable]
    public class ByField : Alea.GlobalResourceKey
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal ByField(System.Reflection.FieldInfo Item)
        : base()
      {
        this.item = Item;
      }
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly System.Reflection.FieldInfo item;
      [System.Diagnostics.DebuggerNonUserCode]
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      public System.Reflection.FieldInfo Item
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.item;
        }
      }
    }
    [System.Diagnostics.DebuggerTypeProxy(typeof(Alea.GlobalResourceKey.ByPropertyDebugView))]
    [System.Diagnostics.DebuggerDisplay("{DebugDisplay(),nq}")]
    [System.Serializable]
    public class ByProperty : Alea.GlobalResourceKey
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal ByProperty(System.Reflection.PropertyInfo Item)
        : base()
      {
        this.item = Item;
      }
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly System.Reflection.PropertyInfo item;
      [System.Diagnostics.DebuggerNonUserCode]
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
      public System.Reflection.PropertyInfo Item
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.item;
        }
      }
    }
    /// <summary>
    /// Debugger proxy named by ByName's DebuggerTypeProxy attribute; it exposes only Item, so the
    /// debugger shows the wrapped name instead of the internal field.
    /// </summary>
    internal class ByNameDebugView
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal Alea.GlobalResourceKey.ByName target;
      [System.Diagnostics.DebuggerNonUserCode]
      public ByNameDebugView(Alea.GlobalResourceKey.ByName obj)
      {
        target = obj;
      }
      [System.Diagnostics.DebuggerNonUserCode]
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
      public string Item
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.target.item;
        }
      }
    }
    /// <summary>
    /// Proxy for ByField; shows the wrapped FieldInfo as Item.
    /// </summary>
    internal class ByFieldDebugView
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal Alea.GlobalResourceKey.ByField target;
      [System.Diagnostics.DebuggerNonUserCode]
      public ByFieldDebugView(Alea.GlobalResourceKey.ByField obj)
      {
        target = obj;
      }
      [System.Diagnostics.DebuggerNonUserCode]
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      public System.Reflection.FieldInfo Item
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.target.item;
        }
      }
    }
    /// <summary>
    /// Proxy for ByProperty; shows the wrapped PropertyInfo as Item.
    /// </summary>
    internal class ByPropertyDebugView
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal Alea.GlobalResourceKey.ByProperty target;
      [System.Diagnostics.DebuggerNonUserCode]
      public ByPropertyDebugView(Alea.GlobalResourceKey.ByProperty obj)
      {
        target = obj;
      }
      [System.Diagnostics.DebuggerNonUserCode]
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
      public System.Reflection.PropertyInfo Item
      {
        [System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.target.item;
        }
      }
    }
  }
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
  [System.Serializable]
  public sealed class GlobalResource : System.IEquatable<GlobalResource>, System.Collections.IStructuralEquatable
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal Alea.Constructs.IRValue pointer;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal Microsoft.FSharp.Core.FSharpOption<System.IntPtr> metadataOpt;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal Microsoft.FSharp.Core.FSharpOption<object> extraInfo;
    public GlobalResource(Alea.Constructs.IRValue pointer, Microsoft.FSharp.Core.FSharpOption<System.IntPtr> metadataOpt, Microsoft.FSharp.Core.FSharpOption<object> extraInfo)
    {
      this.pointer = pointer;
      this.metadataOpt = metadataOpt;
      this.extraInfo = extraInfo;
    }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public Alea.Constructs.IRValue Pointer
    {
      get
      {
        return this.pointer;
      }
    }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public Microsoft.FSharp.Core.FSharpOption<System.IntPtr> MetadataOpt
    {
      get
      {
        return this.metadataOpt;
      }
    }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public Microsoft.FSharp.Core.FSharpOption<object> ExtraInfo
    {
      get
      {
        return this.extraInfo;
      }
    }
    /// <summary>
    /// Folds fields in the order extraInfo, metadataOpt, pointer, starting from 0, so the first
    /// step adds no shift terms: hash_ret = -1640531527 + hash(extraInfo). Each later step shifts
    /// the previous value, so field order affects the result.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp)
    {
      if (this == null)
      {
        return 0;
      }
      else
      {
        var hash_ret = 0;
        hash_ret = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.extraInfo) + ((hash_ret << 6) + (hash_ret >> 2)));
        hash_ret = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.metadataOpt) + ((hash_ret << 6) + (hash_ret >> 2)));
        hash_ret = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.pointer) + ((hash_ret << 6) + (hash_ret >> 2)));
        return hash_ret;
      }
    }
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Checks pointer, then metadata, then extra info, stopping at the first mismatch. The order
    /// differs from the hashing order, which is harmless because all three must match.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
      if (this == null)
      {
        return obj == null;
      }
      else
      {
        var that = obj as Alea.GlobalResource;
        if (that == null)
        {
          return false;
        }
        else
        {
          if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this.pointer, that.pointer))
          {
            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this.metadataOpt, that.metadataOpt))
            {
              return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this.extraInfo, that.extraInfo);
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
    }
    /// <summary>Create a global resource with the given pointer and no metadata</summary>
    /// <param name="pointer">pointer of the resource</param>
    /// <returns>A global resource whose pointer field is the given pointer argument, and whose metadata field is empty.</returns>
    public static Alea.GlobalResource Create(Alea.Constructs.IRValue pointer)
    {
      // Passes null for both options, which F# reads as None.
      return new Alea.GlobalResource(pointer, null, null);
    }
    /// <summary>Create a global resource with the given pointer and metadata</summary>
    /// <param name="pointer">pointer of the resource</param>
    /// <param name="metadata">pointer to the metadata</param>
    /// <returns>A global resource whose pointer field is the given pointer argument, and whose metadata field is the given metadata argument</returns>
    public static Alea.GlobalResource Create(Alea.Constructs.IRValue pointer, System.IntPtr metadata)
    {
      // Wraps the metadata in Some even when it is IntPtr.Zero, so Create(p, IntPtr.Zero) is not
      // equal to Create(p).
      return new Alea.GlobalResource(pointer, Microsoft.FSharp.Core.FSharpOption<System.IntPtr>.Some(metadata), null);
    }
    /// <summary>
    /// Typed equality using F#'s equivalence-relation generic equality on each field, with the same
    /// pointer, metadata, extra-info order and early exit as the comparer overload.
    /// </summary>
    public bool Equals(Alea.GlobalResource obj)
    {
      if (this == null)
      {
        return obj == null;
      }
      else
      {
        if (obj == null)
        {
          return false;
        }
        else
        {
          if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.pointer, obj.pointer))
          {
            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.metadataOpt, obj.metadataOpt))
            {
              return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.extraInfo, obj.extraInfo);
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
    }
    /// <summary>
    /// Forwards to the typed Equals after a safe cast; null or a non-GlobalResource object yields
    /// false.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      {
        var matchValue = obj as GlobalResource;
        if (matchValue is GlobalResource)
        {
          var obj_1 = matchValue;
          return this.Equals(obj_1);
        }
        else
        {
          return false;
        }
      }
    }
  }
}
