/*
 * Defines two closed sets of values for the CUDA layer: AddressSpace with six cases and
 * AddressSize with two. Each is an F# union class whose instances carry only an integer tag. Each
 * case comes from a static property that returns one shared instance held in a static field, and
 * every query property switches on that tag. Equality, hashing and ordering look at the tag alone,
 * so instances with the same tag are interchangeable and sort in case order. AddressSize.Current
 * picks a case from the pointer width of the running process, and the Array2DStorageOrder part
 * adds tag-based Equals overloads to that type.
 */
namespace Alea.CUDA
{
  /// <summary>
  /// Common types.
  /// </summary>
  public static partial class Common
  {
    [global::System.Serializable()]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public partial class AddressSpace : global::System.Collections.IStructuralEquatable, global::System.IEquatable<Common.AddressSpace>, global::System.IComparable<Common.AddressSpace>, global::System.Collections.IStructuralComparable, global::System.IComparable
    {
      /// <summary>
      /// Case index in declaration order: Code 0, Generic 1, Global 2, Shared 3, Constant 4, Local
      /// 5. It is set once by the constructor and drives every switch, comparison and hash below.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// One instance per case is built when the type is initialized. The static case properties
      /// hand out these shared objects, so callers never allocate, and values obtained through
      /// those properties are also reference-equal.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Common.AddressSpace _unique_Code = new Common.AddressSpace(0);
      /// <summary>Constructs a DU case</summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Common.AddressSpace _unique_Generic = new Common.AddressSpace(1);
      /// <summary>Constructs a DU case</summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Common.AddressSpace _unique_Global = new Common.AddressSpace(2);
      /// <summary>Constructs a DU case</summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Common.AddressSpace _unique_Shared = new Common.AddressSpace(3);
      /// <summary>Constructs a DU case</summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Common.AddressSpace _unique_Constant = new Common.AddressSpace(4);
      /// <summary>Constructs a DU case</summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly Common.AddressSpace _unique_Local = new Common.AddressSpace(5);

      /// <summary>
      /// Internal, so only this assembly creates cases. The tag is stored without a range check; a
      /// tag outside 0 to 5 reaches the default branches below, where Int gives 0, ToString gives
      /// "code" and the hash is 0.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal AddressSpace(int _tag)
      {
        this._tag = _tag;
      }
      
      /// <summary>
      /// Backs the DebuggerDisplay attribute on the class: it formats this value with the F# printf
      /// pattern "%+A" and returns the string the debugger shows in place of the raw fields.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal object __DebugDisplay()
      {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Common.AddressSpace, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Common.AddressSpace, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+A")).Invoke(this);
      }
            
      /// <summary>Constructs a DU for union case 'Code'</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Common.AddressSpace Code
      {
        // Returns the shared instance for tag 0. The CompilationMapping attribute records this
        // getter as union case 0, which F# reflection and pattern matching use to find the case.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        get
        {
          return Common.AddressSpace._unique_Code;
        }
      }
      /// <summary>Returns true if this is the 'Code' case.</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsCode
      {
        // Tests the tag, not the reference, so any instance carrying tag 0 counts as Code, not
        // only the shared one.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.Tag == 0;
        }
      }
      /// <summary>Constructs a DU for union case 'Generic'</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Common.AddressSpace Generic
      {
        // Tag 1. Generic is the one case whose Int value equals another case's (Code, both 0) and
        // the only case whose Description is empty.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        get
        {
          return Common.AddressSpace._unique_Generic;
        }
      }
      /// <summary>Returns true if this is the 'Generic' case.</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsGeneric
      {
        // Tag test only; it agrees with Equals against Generic because equality also compares tags
        // alone.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.Tag == 1;
        }
      }
      /// <summary>Constructs a DU for union case 'Global'</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Common.AddressSpace Global
      {
        // Tag 2, but Int reports 1 for it. Generic and Global are the two cases whose Int differs
        // from their tag.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        get
        {
          return Common.AddressSpace._unique_Global;
        }
      }
      /// <summary>Returns true if this is the 'Global' case.</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsGlobal
      {
        // Compares against tag 2, not against Int, so this check is unaffected by the Int value of
        // 1.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.Tag == 2;
        }
      }
      /// <summary>Constructs a DU for union case 'Shared'</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Common.AddressSpace Shared
      {
        // Tag 3. From this case on, Int equals the tag: Shared 3, Constant 4, Local 5.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        get
        {
          return Common.AddressSpace._unique_Shared;
        }
      }
      /// <summary>Returns true if this is the 'Shared' case.</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsShared
      {
        // True only for tag 3; Shared is ordered after Global and before Constant by CompareTo.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.Tag == 3;
        }
      }
      /// <summary>Constructs a DU for union case 'Constant'</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Common.AddressSpace Constant
      {
        // Tag 4, union case index 4 in the CompilationMapping attribute, and Int also gives 4.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
        get
        {
          return Common.AddressSpace._unique_Constant;
        }
      }
      /// <summary>Returns true if this is the 'Constant' case.</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsConstant
      {
        // True only for tag 4.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.Tag == 4;
        }
      }
      /// <summary>Constructs a DU for union case 'Local'</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static Common.AddressSpace Local
      {
        // Tag 5, the highest, so Local sorts after every other case under CompareTo.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
        get
        {
          return Common.AddressSpace._unique_Local;
        }
      }
      /// <summary>Returns true if this is the 'Local' case.</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsLocal
      {
        // True only for tag 5.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this.Tag == 5;
        }
      }
      
      /// <summary>Returns the integer tag for this union case.</summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public int Tag
      {
        // Exposes the stored tag. All Is properties and the switches read through this getter,
        // while the comparison and equality methods read _tag directly, with the same value.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this._tag;
        }
      }
      
      /// <summary>
      /// Maps each case to an integer that is not always its tag: Code and Generic both give 0,
      /// Global gives 1, and Shared, Constant and Local give 3, 4 and 5. Because Code and Generic
      /// collide, an Int value cannot be turned back into a single case; Tag is the one-to-one
      /// value.
      /// </summary>
      public int Int
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          int result = default(int);
          // The default branch is reached only by a tag outside 0 to 5. It yields 0, the same as
          // Code and Generic.
          switch (this.Tag)
          {
            case 0:
              {
                result = 0;
              }
              break;
            case 1:
              {
                // Generic shares the value 0 with Code.
                result = 0;
              }
              break;
            case 2:
              {
                // Global reports 1 even though its tag is 2.
                result = 1;
              }
              break;
            case 3:
              {
                result = 3;
              }
              break;
            case 4:
              {
                result = 4;
              }
              break;
            case 5:
              {
                result = 5;
              }
              break;
            default:
              {
                result = 0;
              }
              break;
          }
          return result;
        }
      }
      
      /// <summary>
      /// Reinterprets Int as unsigned. Every case gives 0 to 5, so the cast never wraps and UInt
      /// equals Int numerically; for example, Shared gives 3u.
      /// </summary>
      public uint UInt
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          uint result = default(uint);
          result = (uint)this.Int;
          return result;
        }
      }

      /// <summary>
      /// Returns Some of the lower-case name from ToString for every case except Generic, which
      /// gives None. For example, Shared yields Some "shared". FSharpOption represents None as
      /// null, so a C# caller must null-check the result for Generic.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpOption<string> Description
      {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          global::Microsoft.FSharp.Core.FSharpOption<string> result = default(global::Microsoft.FSharp.Core.FSharpOption<string>);
          // Only tag 1, Generic, is left without a description.
          if (this.Tag != 1)
          {
            result = new global::Microsoft.FSharp.Core.FSharpOption<string>(this.ToString());
          }
          else
          {
            result = null;
          }
          return result;
        }
      }
      
      /// <summary>
      /// Returns the lower-case case name. Description wraps this text, so renaming a case here
      /// changes Description too. An out-of-range tag falls through to the default and reads as
      /// "code".
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override string ToString()
      {
        string result = default(string);
        switch (this.Tag)
        {
          case 0:
            {
              result = "code";
            }
            break;
          case 1:
            {
              result = "generic";
            }
            break;
          case 2:
            {
              result = "global";
            }
            break;
          case 3:
            {
              result = "shared";
            }
            break;
          case 4:
            {
              result = "constant";
            }
            break;
          case 5:
            {
              result = "local";
            }
            break;
          default:
            {
              result = "code";
            }
            break;
        }
        return result;
      }
      /// <summary>
      /// Orders by tag, which gives declaration order: Code &lt; Generic &lt; Global &lt; Shared
      /// &lt; Constant &lt; Local. A null argument sorts before any case, so the result is 1. The
      /// result is the tag difference, not just its sign: Local against Generic gives 5 - 1 = 4.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public int CompareTo(Common.AddressSpace obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int tag1 = this._tag;
            int tag2 = obj._tag;
            if (tag1 == tag2)
            {
              return 0;
            }
            // Tags lie in 0 to 5, so the subtraction cannot overflow and its sign gives the order.
            return tag1 - tag2;
          }
          return 1;
        }
        else
        {
          if (obj != null)
            return -1;
          return 0;
        }
      }
      
      /// <summary>
      /// Casts and delegates to the typed overload. An argument of another type throws
      /// InvalidCastException, while null casts to null and compares as 1.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public int CompareTo(object obj)
      {
        return this.CompareTo((Common.AddressSpace)obj);
      }
            
      /// <summary>
      /// Gives the same ordering as the typed overload. The comparer argument is never consulted,
      /// because cases hold no fields beyond the tag.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public int CompareTo(object obj, global::System.Collections.IComparer comp)
      {
        // The cast runs before any null test, so an argument of the wrong type throws before the
        // checks below are reached.
        Common.AddressSpace obj2 = (Common.AddressSpace)obj;
        if (this != null)
        {
          if ((Common.AddressSpace)obj != null)
          {
            int tag1 = this._tag;
            int tag2 = obj2._tag;
            if (tag1 == tag2)
            {
              return 0;
            }
            return tag1 - tag2;
          }
          return 1;
        }
        else
        {
          if ((Common.AddressSpace)obj != null)
            return -1;
          return 0;
        }
      }
      
      /// <summary>
      /// The hash is the tag itself (0 to 5) and the comparer is ignored. Equal tags give equal
      /// hashes, which keeps hashing consistent with the tag-based Equals.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public int GetHashCode(global::System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          switch (this.Tag)
          {
            case 0:
              {
                return 0;
              }
            case 1:
              {
                return 1;
              }
            case 2:
              {
                return 2;
              }
            case 3:
              {
                return 3;
              }
            case 4:
              {
                return 4;
              }
            case 5:
              {
                return 5;
              }
            // An out-of-range tag hashes as 0, like Code.
            default:
              {
                return 0;
              }
          }
        }
        return 0;
      }
      
      /// <summary>
      /// Routes through the structural overload with the F# generic equality comparer, so both hash
      /// paths return the same tag value.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }
      
      /// <summary>
      /// Structural equality: true only when obj is an AddressSpace with the same tag. Any other
      /// type, or null, gives false, and the comparer is unused.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          Common.AddressSpace tmp = obj as Common.AddressSpace;
          if (tmp != null)
          {
            Common.AddressSpace obj2 = tmp;
            return this._tag == obj2._tag;
          }
          return false;
        }
        return obj == null;
      }
    }
    
    public partial class Array2DStorageOrder : global::System.Collections.IStructuralEquatable, global::System.IEquatable<Common.Array2DStorageOrder>, global::System.IComparable<Common.Array2DStorageOrder>, global::System.Collections.IStructuralComparable, global::System.IComparable
    {
      /// <summary>
      /// Typed equality for Array2DStorageOrder compares only the tags, the same rule AddressSpace
      /// uses; a null argument gives false.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool Equals(Common.Array2DStorageOrder obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            return this._tag == obj._tag;
          }
          return false;
        }
        return obj == null;
      }
      
      /// <summary>
      /// Anything that is not an Array2DStorageOrder, including null, is unequal. Otherwise it
      /// defers to the typed overload, so both paths share one rule.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public sealed override bool Equals(object obj)
      {
        Common.Array2DStorageOrder _that = obj as Common.Array2DStorageOrder;
        if (_that != null)
        {
          return this.Equals(_that);
        }
        return false;
      }
    }
    
    /// <summary>
    /// Two-case union for pointer width: Address32 (tag 0) and Address64 (tag 1). It is built like
    /// AddressSpace, with one shared instance per case and tag-only equality, hashing and ordering.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public class AddressSize : global::System.Collections.IStructuralEquatable, global::System.IEquatable<Common.AddressSize>, global::System.IComparable<Common.AddressSize>, global::System.Collections.IStructuralComparable, global::System.IComparable
    {
        /// <summary>Returns the integer tag for this union case.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            // Returns the stored tag; IsAddress32, IsAddress64, Size, ToString and GetHashCode all
            // switch on it.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._tag;
            }
        }
        
        /// <summary>
        /// 0 for Address32, 1 for Address64. It is set once in the constructor and never changes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Shared instances returned by the Address32 and Address64 properties and by Current, so
        /// callers get the same object for each case.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Common.AddressSize _unique_Address32 = new Common.AddressSize(0);
        /// <summary>Constructs a DU case</summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Common.AddressSize _unique_Address64 = new Common.AddressSize(1);

        /// <summary>
        /// Named constants for the tag values, for switching on Tag without literal numbers. They
        /// must stay in step with the tags passed to the constructor in the static fields above.
        /// </summary>
        public static class Tags
        {
            public const int Address32 = 0;
            public const int Address64 = 1;
        }

        /// <summary>
        /// Stores the tag without a range check. Size, ToString and GetHashCode treat any tag other
        /// than 1 as Address32.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal AddressSize(int _tag)
        {
            this._tag = _tag;
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Feeds the DebuggerDisplay attribute with the "%+A" structured format of this value.
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Common.AddressSize, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Common.AddressSize, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+A")).Invoke(this);
        }
        
        /// <summary>Constructs a DU for union case 'Address32'</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Common.AddressSize Address32
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return Common.AddressSize._unique_Address32;
            }
        }
        /// <summary>Returns true if this is the 'Address32' case.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsAddress32
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // Tag test only, so it is true for any instance holding tag 0.
                return this.Tag == 0;
            }
        }
        /// <summary>Constructs a DU for union case 'Address64'</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Common.AddressSize Address64
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return Common.AddressSize._unique_Address64;
            }
        }
        /// <summary>Returns true if this is the 'Address64' case.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsAddress64
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // True only for tag 1; this is the same test Size and ToString use to choose the
                // 64-bit values.
                return this.Tag == 1;
            }
        }
        
        /// <summary>
        /// Pointer width in bytes: 8 for Address64 and 4 otherwise. Only tag 1 is tested, so tag 0
        /// and any stray value both give 4.
        /// </summary>
        public int Size
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int result = default(int);
                switch (this.Tag)
                {
                    case 1:
                        {
                            result = 8;
                        }
                        break;
                    default:
                        {
                            result = 4;
                        }
                        break;
                }
                return result;
            }
        }
        
        /// <summary>
        /// Returns "64-bit" for tag 1 and "32-bit" for anything else, matching the split used by
        /// Size.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string result = default(string);
            switch (this.Tag)
            {
                case 1:
                    {
                        result = "64-bit";
                    }
                    break;
                default:
                    {
                        result = "32-bit";
                    }
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Picks the case from IntPtr.Size, the pointer width of the running process: 4 bytes gives
        /// Address32 and 8 gives Address64, so Current.Size equals IntPtr.Size in both cases. Any
        /// other width throws a plain Exception instead of returning a case.
        /// </summary>
        public static Common.AddressSize Current
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                switch (global::System.IntPtr.Size)
                {
                    case 4:
                        {
                            return Common.AddressSize.Address32;
                        }
                    case 8:
                        {
                            return Common.AddressSize.Address64;
                        }
                    default:
                        {
                            throw new global::System.Exception("Unsupported address size.");
                        }
                }
            }
        }
        /// <summary>
        /// Orders Address32 before Address64 by tag difference; Address32 against Address64 gives 0
        /// - 1 = -1. A null argument sorts first, so the result is 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int CompareTo(Common.AddressSize obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int tag1 = this._tag;
                    int tag2 = obj._tag;
                    if (tag1 == tag2)
                    {
                        return 0;
                    }
                    return tag1 - tag2;
                }
                return 1;
            }
            else
            {
                if (obj != null)
                    return -1;
                return 0;
            }
        }
        
        /// <summary>
        /// Casts and delegates to the typed overload. A non-AddressSize argument throws
        /// InvalidCastException, and null compares as 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int CompareTo(object obj)
        {
            return this.CompareTo((Common.AddressSize)obj);
        }
        
        /// <summary>
        /// The comparer is ignored, and the ordering matches the typed overload. The cast comes
        /// first, so a wrong-typed argument throws before the null checks.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            Common.AddressSize obj2 = (Common.AddressSize)obj;
            if (this != null)
            {
                if ((Common.AddressSize)obj != null)
                {
                    int tag1 = this._tag;
                    int tag2 = obj2._tag;
                    if (tag1 == tag2)
                    {
                        return 0;
                    }
                    return tag1 - tag2;
                }
                return 1;
            }
            else
            {
                if ((Common.AddressSize)obj != null)
                    return -1;
                return 0;
            }
        }
        
        /// <summary>
        /// The hash is 0 for Address32 and 1 for anything else, equal to the tag for both cases.
        /// The comparer is ignored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                switch (this.Tag)
                {
                    case 0:
                        {
                            return 0;
                        }
                    default:
                        {
                            return 1;
                        }
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Delegates to the structural overload, so both hash paths agree with tag-based equality.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        
        /// <summary>
        /// Equal only to another AddressSize with the same tag. Other types and null give false,
        /// and the comparer is unused.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                Common.AddressSize tmp = obj as Common.AddressSize;
                if (tmp != null)
                {
                    Common.AddressSize obj2 = tmp;
                    return this._tag == obj2._tag;
                }
                return false;
            }
            return obj == null;
        }
        
        /// <summary>
        /// Typed equality on tags alone, so two Address64 instances are equal even when neither is
        /// the shared one; a null argument gives false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Equals(Common.AddressSize obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return this._tag == obj._tag;
                }
                return false;
            }
            return obj == null;
        }
        
        /// <summary>
        /// Casts with as, so null and other types return false. Otherwise it uses the typed
        /// overload, which keeps Equals(object) consistent with GetHashCode.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public sealed override bool Equals(object obj)
        {
            Common.AddressSize _this = this;
            Common.AddressSize _that = obj as Common.AddressSize;
            if (_that != null)
            {
                return _this.Equals(_that);
            }
            return false;
        }
    }
  }
}
