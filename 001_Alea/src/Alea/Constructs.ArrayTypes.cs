/*
 * Defines the intermediate-representation array types and the alignment-kind union used for
 * structs or unions. IRArrayType describes a fixed-length array of an element type. IRArray2DType
 * derives from it: it passes rows times cols to the base as the length and adds its own shape and
 * storage order. The properties and instance methods of both array classes first check an
 * initialization stamp with a volatile read and call FailInit when the stamp is below a threshold
 * read from embedded data, so using an object before its construction finishes fails instead of
 * returning unset fields. The static Create methods build array types and supply a default
 * reference-type hint in the generic address space when none is given; CreateDIType turns an array
 * type into an LLVM debug-info array descriptor. IRStructOrUnionAlignmentKind is an F#
 * discriminated union of Natural, Specified carrying an int, and Packed, with tag-based ordering
 * and hashing.
 */
namespace Alea
{
  public static partial class Constructs
  {
    public partial class IRArrayType : global::Alea.Constructs.IRType
    {
      /// <summary>
      /// Rank is virtual and returns a constant read from embedded data. IRArray2DType overrides it
      /// with its own constant, so code that branches on rank sees the derived value for 2D arrays.
      /// </summary>
      public virtual int Rank
      {
        get
        {
          // Each accessor starts with this guard. Volatile.Read gives acquire semantics, so the
          // field read that follows cannot be moved ahead of the stamp check. FailInit raises the
          // F# error for an object used before its initialization completed.
          if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119055))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return global::Licensing.EmbeddedData.ReadInt32(119059);
        }
      }

      /// <summary>
      /// Returns the stored element type. ToString uses it in the formatted name, and CreateDIType
      /// asks it for the element's debug type.
      /// </summary>
      public global::Alea.Constructs.IRType ElementType
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119063))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.elementType;
        }
      }

      /// <summary>
      /// Total element count. For an IRArray2DType it is the product passed up by its constructor;
      /// for example, 3 rows by 4 cols gives 12.
      /// </summary>
      public int Length
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119067))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.length;
        }
      }

      /// <summary>
      /// TryRefTypeHint, TryLLVM and TrySizeInfo override base options and just return the option
      /// held in a field. Whether each is Some or None is decided where that field is assigned, not
      /// in these getters.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRRefTypeHint> TryRefTypeHint
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119071))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.tryRefTypeHint;
        }
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::System.IntPtr> TryLLVM
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119075))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.tryLLVM;
        }
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRTypeSizeInfo> TrySizeInfo
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119079))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.trySizeInfo;
        }
      }

      /// <summary>
      /// Lets a caller holding a plain IRType reach the array view without a type test. It returns
      /// the stored option.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRArrayType> TryArray
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119083))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.tryArray;
        }
      }

      public override string ToString()
      {
        if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119087))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        // PrintFormatToStringThen builds a curried formatter from the pooled format string. Its
        // type takes an int and then an IRType, and ArrayTypeFormatter is the continuation that
        // receives the finished string.
        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>> format = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>>(new global::Alea.Constructs.ArrayTypeFormatter(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<int, global::Alea.Constructs.IRType>>(global::Licensing.StringPool.ReadString(78344)));
        // Arguments are applied in the order the curried type fixes: the length first, then the
        // element type.
        return (new global::Alea.Constructs.ArrayTypeFormatClosure(format)).Invoke(this.length).Invoke(this.elementType);
      }

      /// <summary>
      /// Builds the LLVM debug-info array type. It gets the element's debug type, fills one
      /// subscript with a subrange that covers Length elements, and then creates the array
      /// descriptor from this type's size, alignment, element type and subscripts.
      /// </summary>
      public override global::System.IntPtr CreateDIType(global::Alea.Constructs.DIBuilder diBuilder, global::Alea.Constructs.DITypeBuildHelper diHelper)
      {
        global::Alea.Constructs.IRArrayType that = this;
        if (global::System.Threading.Volatile.Read(ref this.InitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119091))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        // The element's debug type is obtained first because the array descriptor built at the end
        // refers to it.
        global::System.IntPtr elementTy = that.ElementType.GetOrCreateDIType(diBuilder, diHelper);
        // The length of the subscript array and the slot written next both come from embedded
        // data. Only that one slot is filled.
        global::System.IntPtr[] subscripts = new global::System.IntPtr[global::Licensing.EmbeddedData.ReadInt32(119095)];
        global::System.IntPtr[] target = subscripts;
        int index = global::Licensing.EmbeddedData.ReadInt32(119099);
        global::System.IntPtr[] elements;
        // The subrange runs from a lower bound read from embedded data and spans Length elements.
        // Length is widened to ulong for the interop call.
        target[index] = global::Alea.LLVMInterop.DIBuilderGetOrCreateSubrange.Value.Invoke(diBuilder.LLVM, (ulong)global::Licensing.EmbeddedData.ReadInt64(119103), (ulong)that.Length);
        elements = subscripts;
        // Size and Alignment are each multiplied by a factor read from embedded data before they
        // are passed. LLVMDIBuilderGetOrCreateArrayEx packs the subscripts into the node the
        // descriptor takes, and the descriptor's handle is returned.
        return global::Alea.LLVMInterop.DIBuilderCreateArrayType.Value.Invoke(diBuilder.LLVM, (ulong)(that.Size * global::Licensing.EmbeddedData.ReadInt32(119111)), (ulong)(that.Alignment * global::Licensing.EmbeddedData.ReadInt32(119115)), elementTy, global::Alea.LLVMInterop.LLVMDIBuilderGetOrCreateArrayEx(diBuilder.LLVM, elements));
      }

      /// <summary>
      /// Factory for one-dimensional array types. The result is typed as IRType, so callers that
      /// need array members go through TryArray.
      /// </summary>
      public static global::Alea.Constructs.IRType Create(global::Alea.Constructs.IRContext irContext, global::Alea.Constructs.IRType elementType, int length, [global::Microsoft.FSharp.Core.OptionalArgument] global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRRefTypeHint> refTypeInfo)
      {
        // DefaultArg returns the value inside refTypeInfo when it is Some. Otherwise it returns
        // the hint built here: a TypeQualifier whose two flags are true when their embedded values
        // are nonzero, and the Generic address space. This default is constructed on every call,
        // even when a hint is supplied, because C# evaluates the argument before DefaultArg runs.
        global::Alea.Constructs.IRRefTypeHint refTypeHint = global::Microsoft.FSharp.Core.Operators.DefaultArg<global::Alea.Constructs.IRRefTypeHint>(refTypeInfo, new global::Alea.Constructs.IRRefTypeHint(new global::Alea.TypeQualifier(global::Licensing.EmbeddedData.ReadInt32(119119) != 0, global::Licensing.EmbeddedData.ReadInt32(119123) != 0), global::Alea.AddressSpace.Generic));
        return new global::Alea.Constructs.IRArrayType(irContext, elementType, length, refTypeHint);
      }
    }

    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public partial class IRArray2DType : global::Alea.Constructs.IRArrayType
    {
      /// <summary>
      /// The shape fields of the 2D type are set once in the constructor. The base class receives
      /// only their product, as its length.
      /// </summary>
      internal int rows;
      internal global::Alea.MatrixStorageOrder order;
      internal global::Alea.Constructs.IRType elementType;
      internal int cols;
      /// <summary>
      /// Holds Some of this same instance, so TryArray2D on a 2D array yields the array itself.
      /// </summary>
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRArray2DType> tryArray2D;
      /// <summary>
      /// Guard stamp for the 2D members. It is separate from the base InitializationStamp and is
      /// assigned at the very end of the constructor.
      /// </summary>
      internal int Array2DInitializationStamp;

      /// <summary>
      /// The base constructor runs first with rows * cols as the length; for example, rows 2 and
      /// cols 5 give Length 10. The 2D fields are assigned after it returns.
      /// </summary>
      public IRArray2DType(global::Alea.Constructs.IRContext irContext, global::Alea.Constructs.IRType elementType, int rows, int cols, global::Alea.MatrixStorageOrder order, global::Alea.Constructs.IRRefTypeHint refTypeHint)
        : base(irContext, elementType, rows * cols, refTypeHint)
      {
        this.elementType = elementType;
        this.rows = rows;
        this.cols = cols;
        this.order = order;
        this.tryArray2D = global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRArray2DType>.Some(this);
        // Assigned last, so the stamp changes only after every 2D field holds its value. The 2D
        // getters compare the stamp against an embedded threshold before they read those fields.
        this.Array2DInitializationStamp = 1;
      }

      /// <summary>
      /// Rows, Cols and StorageOrder return the values given to the constructor, each behind the 2D
      /// stamp guard.
      /// </summary>
      public int Rows
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.Array2DInitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119131))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.rows;
        }
      }

      public int Cols
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.Array2DInitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119135))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.cols;
        }
      }

      public global::Alea.MatrixStorageOrder StorageOrder
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.Array2DInitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119139))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.order;
        }
      }

      /// <summary>
      /// Overrides the base rank with a different embedded constant. It is guarded by the 2D stamp
      /// rather than the base stamp.
      /// </summary>
      public override int Rank
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.Array2DInitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119143))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return global::Licensing.EmbeddedData.ReadInt32(119147);
        }
      }

      /// <summary>
      /// Returns the option set in the constructor, which always wraps this instance.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRArray2DType> TryArray2D
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.Array2DInitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119151))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }
          return this.tryArray2D;
        }
      }

      /// <summary>
      /// Chooses between two pooled format strings by comparing the storage order's Tag with an
      /// embedded value.
      /// </summary>
      public override string ToString()
      {
        if (global::System.Threading.Volatile.Read(ref this.Array2DInitializationStamp) < global::Licensing.EmbeddedData.ReadInt32(119155))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        // When the tag matches, the Array2DRowMajorFormatter path is taken. Any other tag falls
        // through to the Array2DColumnMajorFormatter path.
        if (this.order.Tag == global::Licensing.EmbeddedData.ReadInt32(119159))
        {
          global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>> format = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>>>(new global::Alea.Constructs.Array2DRowMajorFormatter(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<int, int, global::Alea.Constructs.IRType>>(global::Licensing.StringPool.ReadString(78363)));
          // Both paths apply rows, then cols, then the element type, matching the curried int,
          // int, IRType formatter type.
          return (new global::Alea.Constructs.ApplyTwoIntsToTypeNameClosure(format)).Invoke(this.rows).Invoke(this.cols).Invoke(this.elementType);
        }

        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>> format_1 = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>>>(new global::Alea.Constructs.Array2DColumnMajorFormatter(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<int, int, global::Alea.Constructs.IRType>>(global::Licensing.StringPool.ReadString(78400)));
        return (new global::Alea.Constructs.ApplyTwoIntsToTypeNameWrapper(format_1)).Invoke(this.rows).Invoke(this.cols).Invoke(this.elementType);
      }

      /// <summary>
      /// Mirrors IRArrayType.Create. It uses the same default hint when refTypeInfo is None, builds
      /// that hint eagerly in the same way, and returns the result typed as IRType.
      /// </summary>
      public static global::Alea.Constructs.IRType Create(global::Alea.Constructs.IRContext irContext, global::Alea.Constructs.IRType elementType, int rows, int cols, global::Alea.MatrixStorageOrder order, [global::Microsoft.FSharp.Core.OptionalArgument] global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRRefTypeHint> refTypeInfo)
      {
        global::Alea.Constructs.IRRefTypeHint refTypeHint = global::Microsoft.FSharp.Core.Operators.DefaultArg<global::Alea.Constructs.IRRefTypeHint>(refTypeInfo, new global::Alea.Constructs.IRRefTypeHint(new global::Alea.TypeQualifier(global::Licensing.EmbeddedData.ReadInt32(119163) != 0, global::Licensing.EmbeddedData.ReadInt32(119167) != 0), global::Alea.AddressSpace.Generic));
        return new global::Alea.Constructs.IRArray2DType(irContext, elementType, rows, cols, order, refTypeHint);
      }
    }

    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay7(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract partial class IRStructOrUnionAlignmentKind : global::System.IEquatable<global::Alea.Constructs.IRStructOrUnionAlignmentKind>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.Constructs.IRStructOrUnionAlignmentKind>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Natural and Packed carry no data, so each is one shared instance. The Natural and Packed
      /// properties return these same objects every time, while NewSpecified allocates a new case
      /// on each call.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly global::Alea.Constructs.IRStructOrUnionAlignmentKind NaturalInstance = new global::Alea.Constructs.IRStructOrUnionAlignmentKind._Natural();
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly global::Alea.Constructs.IRStructOrUnionAlignmentKind PackedInstance = new global::Alea.Constructs.IRStructOrUnionAlignmentKind._Packed();

      /// <summary>
      /// Internal, so types outside this assembly cannot derive new cases from the union.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal IRStructOrUnionAlignmentKind()
      {
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static global::Alea.Constructs.IRStructOrUnionAlignmentKind Natural
      {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        get
        {
          return global::Alea.Constructs.IRStructOrUnionAlignmentKind.NaturalInstance;
        }
      }

      /// <summary>
      /// Identifies the case by a type test against the _Natural case class, not by reading Tag.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsNatural
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this is global::Alea.Constructs.IRStructOrUnionAlignmentKind._Natural;
        }
      }

      /// <summary>
      /// Wraps the given int in a new Specified case. No range check is applied to the value.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      public static global::Alea.Constructs.IRStructOrUnionAlignmentKind NewSpecified(int item)
      {
        return new global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified(item);
      }

      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool IsSpecified
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static global::Alea.Constructs.IRStructOrUnionAlignmentKind Packed
      {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        get
        {
          return global::Alea.Constructs.IRStructOrUnionAlignmentKind.PackedInstance;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsPacked
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          return this is global::Alea.Constructs.IRStructOrUnionAlignmentKind._Packed;
        }
      }

      /// <summary>
      /// Classifies by type tests in a fixed order: _Packed, then Specified, and anything else
      /// counts as Natural. The numeric tags are read from embedded data, and CompareTo and
      /// GetHashCode repeat this same classification inline.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public int Tag
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        {
          global::Alea.Constructs.IRStructOrUnionAlignmentKind obj = this;
          return obj is global::Alea.Constructs.IRStructOrUnionAlignmentKind._Packed ? global::Licensing.EmbeddedData.ReadInt32(119175) : (obj is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified ? global::Licensing.EmbeddedData.ReadInt32(119179) : global::Licensing.EmbeddedData.ReadInt32(119183));
        }
      }

      /// <summary>
      /// Feeds the DebuggerDisplay attribute on the class. It formats this value with F# printf
      /// using a pooled format string.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal object __DebugDisplay7()
      {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRStructOrUnionAlignmentKind, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRStructOrUnionAlignmentKind, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(global::Licensing.StringPool.ReadString(655))).Invoke(this);
      }

      /// <summary>
      /// Orders values first by case tag and then, for two Specified values, by their int item. For
      /// example, Specified(4) against Specified(8) has equal tags and 4 is less than 8, so the
      /// less-than branch returns its embedded value. Specified(8) against Specified(4) returns 1,
      /// and equal items return 0.
      /// </summary>
      public int CompareTo(global::Alea.Constructs.IRStructOrUnionAlignmentKind obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            global::Alea.Constructs.IRStructOrUnionAlignmentKind obj1 = this;
            int num = obj1 is global::Alea.Constructs.IRStructOrUnionAlignmentKind._Packed ? global::Licensing.EmbeddedData.ReadInt32(119187) : (obj1 is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified ? global::Licensing.EmbeddedData.ReadInt32(119191) : global::Licensing.EmbeddedData.ReadInt32(119195));
            global::Alea.Constructs.IRStructOrUnionAlignmentKind obj2 = obj;
            int num1 = obj2 is global::Alea.Constructs.IRStructOrUnionAlignmentKind._Packed ? global::Licensing.EmbeddedData.ReadInt32(119199) : (obj2 is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified ? global::Licensing.EmbeddedData.ReadInt32(119203) : global::Licensing.EmbeddedData.ReadInt32(119207));
            // Values with different tags return the difference of the tags, so callers should rely
            // only on the sign of the result.
            if (num == num1)
            {
              if (this is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified)
              {
                global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified specified = (global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified)this;
                global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified specified1 = (global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified)obj;
                global::System.Collections.IComparer genericComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                int item = specified.item;
                int num2 = specified1.item;
                if (item < num2)
                  return global::Licensing.EmbeddedData.ReadInt32(119211);
                return item > num2 ? 1 : 0;
              }

              // Equal tags that are not Specified mean both values are Natural or both are Packed.
              // These cases carry no data, so the embedded result for equal values is returned.
              return global::Licensing.EmbeddedData.ReadInt32(119215);
            }

            return num - num1;
          }

          // A null obj compared with a non-null instance returns an embedded constant, which gives
          // null a fixed place in the order.
          return global::Licensing.EmbeddedData.ReadInt32(119219);
        }

        if (obj != null)
          return global::Licensing.EmbeddedData.ReadInt32(119223);
        return global::Licensing.EmbeddedData.ReadInt32(119227);
      }

      /// <summary>
      /// Casts to the union type before comparing. An object of any other type makes the cast throw
      /// InvalidCastException, while null passes through to the null handling of the typed
      /// overload.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((global::Alea.Constructs.IRStructOrUnionAlignmentKind)obj);
      }

      /// <summary>
      /// Follows the same tag-then-item ordering as the typed CompareTo. The argument is cast once
      /// up front and that cast value is used for the item comparison.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp)
      {
        global::Alea.Constructs.IRStructOrUnionAlignmentKind structOrUnionAlignmentKind = (global::Alea.Constructs.IRStructOrUnionAlignmentKind)obj;
        if (this != null)
        {
          if ((global::Alea.Constructs.IRStructOrUnionAlignmentKind)obj != null)
          {
            global::Alea.Constructs.IRStructOrUnionAlignmentKind obj1 = this;
            int num = obj1 is global::Alea.Constructs.IRStructOrUnionAlignmentKind._Packed ? global::Licensing.EmbeddedData.ReadInt32(119231) : (obj1 is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified ? global::Licensing.EmbeddedData.ReadInt32(119235) : global::Licensing.EmbeddedData.ReadInt32(119239));
            global::Alea.Constructs.IRStructOrUnionAlignmentKind obj2 = structOrUnionAlignmentKind;
            int num1 = obj2 is global::Alea.Constructs.IRStructOrUnionAlignmentKind._Packed ? global::Licensing.EmbeddedData.ReadInt32(119243) : (obj2 is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified ? global::Licensing.EmbeddedData.ReadInt32(119247) : global::Licensing.EmbeddedData.ReadInt32(119251));
            if (num == num1)
            {
              if (this is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified)
              {
                global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified specified = (global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified)this;
                global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified specified1 = (global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified)structOrUnionAlignmentKind;
                int item = specified.item;
                int num2 = specified1.item;
                if (item < num2)
                  return global::Licensing.EmbeddedData.ReadInt32(119255);
                return item > num2 ? 1 : 0;
              }

              return global::Licensing.EmbeddedData.ReadInt32(119259);
            }

            return num - num1;
          }

          return global::Licensing.EmbeddedData.ReadInt32(119263);
        }

        if ((global::Alea.Constructs.IRStructOrUnionAlignmentKind)obj != null)
          return global::Licensing.EmbeddedData.ReadInt32(119267);
        return global::Licensing.EmbeddedData.ReadInt32(119271);
      }

      /// <summary>
      /// Natural and Packed return fixed embedded hashes. Specified mixes its item into a seed, so
      /// Specified values with the same item always hash alike, which matches CompareTo returning 0
      /// for them.
      /// </summary>
      public int GetHashCode(global::System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          int h = global::Licensing.EmbeddedData.ReadInt32(119275);
          global::Alea.Constructs.IRStructOrUnionAlignmentKind structOrUnionAlignmentKind = this;
          if (structOrUnionAlignmentKind is global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified)
          {
            global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified specified = (global::Alea.Constructs.IRStructOrUnionAlignmentKind.Specified)this;
            h = global::Licensing.EmbeddedData.ReadInt32(119283);
            // The seed is set just before this line. The item is then added to two shifted copies
            // of the seed plus a constant, with the shift amounts and the constant read from
            // embedded data.
            h = global::Licensing.EmbeddedData.ReadInt32(119287) + (specified.item + ((h << global::Licensing.EmbeddedData.ReadInt32(119291)) + (h >> global::Licensing.EmbeddedData.ReadInt32(119295))));
            return h;
          }
          if (structOrUnionAlignmentKind is global::Alea.Constructs.IRStructOrUnionAlignmentKind._Packed)
          {
            h = global::Licensing.EmbeddedData.ReadInt32(119299);
            return h;
          }
          h = global::Licensing.EmbeddedData.ReadInt32(119279);
          return h;
        }
        else
          return global::Licensing.EmbeddedData.ReadInt32(119303);
      }

      /// <summary>
      /// Delegates to the comparer overload, passing the F# generic equality comparer. Sealed, so a
      /// case class cannot change how values hash.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }
    }
  }
}
