/*
 * Supplies the code generator with custom builders that turn boxed CLR constants into IR constant
 * values, and exposes the type-builder entries used to map CLR types to IR types. Each primitive
 * constant builder implements ICustomConstantBuilder, unboxes obj to one primitive and passes it
 * to the shared IRCommonInstructionBuilder, always answering Some. Tuple constants are built field
 * by field: TupleConstantBuilder gathers per-field constants and combines them into one tuple
 * value, while the item functions read a field through its numbered Item property and recurse into
 * IRConstantBuilder. The CustomTypeBuilders properties hold no state of their own and read entries
 * from CudaBuilderRegistry.CustomBuilderTables, and VoidTypeBuilder creates a void IR type on
 * demand.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Alea.CUDA.Builders;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA
{
  /// <summary>
/// Overrides module - overriden codegen operations
/// </summary>
public static partial class Overrides
{
  /// <summary>
  /// Custom constant builders
  /// </summary>
  public static partial class CustomConstantBuilders
  {
    /// <summary>
    /// uint32 constant builder
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class UInt32ConstantBuilder : ICustomConstantBuilder
    {
      /// <summary>
      /// Interface for 'uint32 constant builder'
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType type, Object obj)
      {
        // The unbox (uint)obj needs obj to be exactly a boxed uint: a boxed int or long throws
        // InvalidCastException and null throws NullReferenceException, so no widening happens
        // here. The type argument is not consulted; the kind of the IR constant follows from which
        // BuildConstant overload the cast selects.
        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (uint)obj));
      }
    }
    /// <summary>
    /// int64 constant builder
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class Int64ConstantBuilder : ICustomConstantBuilder
    {
      /// <summary>
      /// Interface for 'int64 constant builder'
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType type, Object obj)
      {
        // Only a boxed long unboxes here; a boxed int is rejected rather than widened, and the
        // cast picks the 64-bit signed BuildConstant overload.
        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (long)obj));
      }
    }
    /// <summary>
    /// uint64 constant builder
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class UInt64ConstantBuilder : ICustomConstantBuilder
    {
      /// <summary>
      /// Interface for 'uint64 constant builder'
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType type, Object obj)
      {
        // Selects the ulong overload of BuildConstant; a boxed long with the same bits fails the
        // unbox instead of being reinterpreted.
        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (ulong)obj));
      }
    }
    /// <summary>
    /// single constant builder
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class SingleConstantBuilder : ICustomConstantBuilder
    {
      /// <summary>
      /// Interface for 'single constant builder'
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType type, Object obj)
      {
        // A boxed double passed here fails the float unbox rather than being narrowed, so only a
        // boxed float produces a single-precision constant.
        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (float)obj));
      }
    }
    /// <summary>
    /// double constant builder
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class DoubleConstantBuilder : ICustomConstantBuilder
    {
      /// <summary>
      /// Interface for 'double constant builder'
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType type, Object obj)
      {
        // Selects the double overload of BuildConstant; a boxed float or int is rejected by the
        // unbox instead of being converted.
        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (double)obj));
      }
    }
    /// <summary>
    /// string constant builder
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class StringConstantBuilder : ICustomConstantBuilder
    {
      /// <summary>
      /// Interface for 'string constant builder'
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType type, Object obj)
      {
        // Unlike the value-type builders, this is a reference cast: null passes through to
        // BuildConstant as a null string, and any non-string object throws InvalidCastException.
        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, (string)obj));
      }
    }
    /// <summary>
    /// Builds the constant of one tuple field, read through reflection
    /// </summary>
    [Serializable]
    internal class LongTupleItemConstantFunc : FSharpFunc<IRStructFieldInfo, IRValue>
    {
      /// <summary>
      /// Module-building context handed on to IRConstantBuilder for every field this function
      /// builds; hidden from debugger views.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRModuleBuildingContext Context;

      /// <summary>
      /// Tuple instance whose numbered properties are read; it is captured once at construction and
      /// reused for every field the function is applied to.
      /// </summary>
      public Object Target;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal LongTupleItemConstantFunc(IRModuleBuildingContext context, Object obj)
      {
        this.Context = context;
        this.Target = obj;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override IRValue Invoke(IRStructFieldInfo info)
      {
        // clrIndex is zero-based while the tuple properties start at Item1, so one is added before
        // formatting: clrIndex 0 reads Item1, and clrIndex 2 reads Item3.
        string propertyName = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("Item%d")).Invoke(info.clrIndex + 1);
        // Reads the property by name through reflection, passing no arguments. If the runtime type
        // has no property of that name, GetProperty returns null and the chain throws
        // NullReferenceException.
        Object val = Target.GetType().GetProperty(propertyName).GetGetMethod().Invoke(Target, new object[0]);
        // The field value goes back through the general IRConstantBuilder with the field's IR
        // type, so a field that is itself a tuple is built by the same path recursively.
        return IRConstantBuilder.Instance.Build<Object>(Context, info.fieldType, val);
      }
    }
    /// <summary>
    /// Builds the constant of one tuple field, read through reflection
    /// </summary>
    [Serializable]
    internal class ShortTupleItemConstantFunc : FSharpFunc<IRStructFieldInfo, IRValue>
    {
      /// <summary>
      /// Context for the nested constant builds, hidden from debugger views in the same way as in
      /// LongTupleItemConstantFunc.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRModuleBuildingContext Context;

      /// <summary>
      /// Tuple object read by every invocation; it is not replaced after construction.
      /// </summary>
      public Object Target;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ShortTupleItemConstantFunc(IRModuleBuildingContext context, Object obj)
      {
        this.Context = context;
        this.Target = obj;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override IRValue Invoke(IRStructFieldInfo info)
      {
        // Applies the same numbering rule as the long form: the struct field at clrIndex 1 is read
        // from Item2.
        string propertyName = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("Item%d")).Invoke(info.clrIndex + 1);
        // The lookup uses the runtime type of Target, not the IR type, so the object must actually
        // expose the numbered property.
        Object val = Target.GetType().GetProperty(propertyName).GetGetMethod().Invoke(Target, new object[0]);
        // Each field constant is typed by info.fieldType, which comes from the IR struct layout
        // rather than from the runtime type of val.
        return IRConstantBuilder.Instance.Build<Object>(Context, info.fieldType, val);
      }
    }
    /// <summary>
    /// Value builder for generic reflected tuple types
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class TupleConstantBuilder : ICustomConstantBuilder
    {
      /// <summary>
      /// Interface for 'Value builder for generic reflected tuple types'
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType type, Object obj)
      {
        // Field constants for obj are first gathered against the IR type as an F# list. Any
        // failure while reading or building a field surfaces here, before a tuple value is
        // created.
        FSharpList<IRValue> constantValues = Overrides.CustomConstantBuilders.BuildStructConstants(context, type, obj);
        // BuildTupleValue assembles the gathered list into one IR value, so the tuple constant
        // depends entirely on the order and types of the list returned above.
        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildTupleValue(context, constantValues));
      }
    }
  }
  /// <summary>
  /// Custom type builders
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Module)]
  public static partial class CustomTypeBuilders
  {
    /// <summary>
    /// unit
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Unit
    {
      // The getter only forwards to the shared table, so the entry and its builder are owned by
      // CudaBuilderRegistry.CustomBuilderTables. NoInlining keeps each getter a real call rather
      // than letting the JIT inline it.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.UnitTypeEntry;
      }
    }
    /// <summary>
    /// void
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Void
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.VoidTypeEntry;
      }
    }
    /// <summary>
    /// bool
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Bool
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.SInt8TypeEntry;
      }
    }
    /// <summary>
    /// int8
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> SInt8Type
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.SInt16TypeEntry;
      }
    }
    /// <summary>
    /// uint8
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> UInt8Type
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.ByteTypeEntry;
      }
    }
    /// <summary>
    /// int16
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> SInt16Type
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.SInt64TypeEntry;
      }
    }
    /// <summary>
    /// uint16
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> UInt16Type
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.UInt8TypeEntry;
      }
    }
    /// <summary>
    /// int32
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> SInt32Type
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.UInt16TypeEntry;
      }
    }
    /// <summary>
    /// uint32
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> UInt32Type
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.UInt32TypeEntry;
      }
    }
    /// <summary>
    /// int64
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> SInt64Type
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.UInt64TypeEntry;
      }
    }
    /// <summary>
    /// uint64
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> UInt64Type
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.SIntPtrTypeEntry;
      }
    }
    /// <summary>
    /// native int
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> SIntPtr
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.UIntPtrTypeEntry;
      }
    }
    /// <summary>
    /// uintptr
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> UIntPtr
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.BoolTypeEntry;
      }
    }
    /// <summary>
    /// single
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Single
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.SingleTypeEntry;
      }
    }
    /// <summary>
    /// double
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Double
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.DoubleTypeEntry;
      }
    }
    /// <summary>
    /// string
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> String
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.StringTypeEntry;
      }
    }
    /// <summary>
    /// ref
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> FSharpRef
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.FSharpRefTypeEntry;
      }
    }
    /// <summary>
    /// Internal companion that exposes a bare CLR Type from the tables, alongside the public pairs
    /// of Type and builder.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type FSharpRefClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.FSharpRefType;
      }
    }
    /// <summary>
    /// function
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> FSharpFunc
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.FSharpFuncTypeEntry;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type Tuple1ClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.FSharpFuncType;
      }
    }
    /// <summary>
    /// tuple builder creator
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static ICustomTypeBuilder TupleBuilder
    {
      // Returns a single builder rather than a Type-builder pair, so unlike its neighbours it is
      // not a lookup entry on its own.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.OpaqueTypeBuilder;
      }
    }
    /// <summary>
    /// tuple 1 builder
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Tuple1
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple1TypeEntry;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type Tuple2ClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple1Type;
      }
    }
    /// <summary>
    /// tuple 2 builder
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Tuple2
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple2TypeEntry;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type Tuple3ClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple2Type;
      }
    }
    /// <summary>
    /// tuple 3 builder
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Tuple3
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple3TypeEntry;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type Tuple4ClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple3Type;
      }
    }
    /// <summary>
    /// tuple 4 builder
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Tuple4
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple4TypeEntry;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type Tuple5ClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple4Type;
      }
    }
    /// <summary>
    /// tuple 5 builder
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Tuple5
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple5TypeEntry;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type Tuple6ClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple5Type;
      }
    }
    /// <summary>
    /// tuple 6 builder
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Tuple6
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple6TypeEntry;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type Tuple7ClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple6Type;
      }
    }
    /// <summary>
    /// tuple 7 builder
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Tuple7
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple7TypeEntry;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type Tuple8ClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple7Type;
      }
    }
    /// <summary>
    /// tuple 8 builder
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, ICustomTypeBuilder> Tuple8
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple8TypeEntry;
      }
    }
    /// <summary>
    /// Internal CLR Type read from the tables, like the other ClrType companions, rather than a
    /// Type-builder pair.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type LastTupleClrType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.Tuple8Type;
      }
    }
    /// <summary>
    /// Exposes the primitive Type-builder pairs as one F# list, read from the tables on every
    /// access instead of being cached in this module.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpList<Tuple<Type, ICustomTypeBuilder>> builders
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaBuilderRegistry.CustomBuilderTables.PrimitiveTypeBuilderList;
      }
    }
    /// <summary>
    /// void type builder
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class VoidTypeBuilder : ICustomTypeBuilder
    {
      /// <summary>
      /// The CLR type argument is not inspected, so every call returns Some void type whatever type
      /// it is asked about.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext context, Type type)
      {
        // The void type is bound to the IRContext taken from the module-building context, and a
        // new IRVoidType instance is made on each call.
        IRContext irContext = context.IRContext;
        return FSharpOption<IRType>.Some(new IRVoidType(irContext));
      }
    }
  }
}
}
