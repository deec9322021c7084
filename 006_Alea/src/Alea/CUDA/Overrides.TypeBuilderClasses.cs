/*
 * Maps .NET runtime types to IR types through a set of stateless builder classes, each
 * implementing the custom type builder interface with a single Build method that returns Some in
 * every path shown. The scalar builders ignore the runtime type and construct a new void, bool,
 * integer or floating-point IR type in the building context's IRContext. The native-width integers
 * pick 64 or 32 bits from the compile options' address size. The pointer, lambda and struct
 * builders read the runtime type's generic arguments and pass each one back to
 * IRTypeBuilder.Instance.Build, so nested types are resolved recursively through that shared entry
 * point before being wrapped. Every pointer-like result here uses the Generic address space and
 * the compile options' address size.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Numerics;
using System.Reflection;
using System.Linq;
using System.Collections.Concurrent;
using System.Diagnostics.Contracts;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using Alea.CUDA.Utilities;

#pragma warning disable 109

namespace Alea.CUDA
{
  public static partial class Overrides
  {
    public static partial class CustomTypeBuilders
    {
      /// <summary>
      /// Builds the IR void type, and has no fields, so one instance can be reused for any number
      /// of Build calls. The CompilationMapping attribute comes from the F# core library and marks
      /// the class as a closure construct for F# tooling.
      /// </summary>
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class UnitTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          // Each IR type must be created against the module's IRContext, so every builder in this
          // class reads it from the building context first.
          irContext = buildingCtx.IRContext;
          // The unit type has no runtime value, so it maps to void rather than to a zero-width
          // integer.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRVoidType(irContext));
        }
      }
      /// <summary>
      /// Maps a boolean to the dedicated IR bool type rather than to an integer of some width, so
      /// later stages see a distinct truth type.
      /// </summary>
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class BoolTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRBoolType(irContext));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class SByteTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          // The integer builders share one IRIntegerType constructor: the second argument is the
          // bit width and the third is the signedness flag. Here 8 and true give a signed byte.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 8, true));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class ByteTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          // Same width as the signed byte builder; only the signedness flag differs (false), so an
          // 8-bit pattern such as all ones reads as 255 here rather than -1.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 8, false));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class Int16TypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          // Signed 16-bit integer; the pattern repeats for 32 and 64 bits below, each signed
          // builder paired with an unsigned one that differs only in the final flag.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 16, true));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class UInt16TypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 16, false));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class Int32TypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          // Signed 32-bit integer, the same width the native-int builders fall back to when the
          // address size is not 64-bit.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 32, true));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class UInt32TypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 32, false));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class Int64TypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          // Signed 64-bit integer, the same width the native-int builders choose under 64-bit
          // addressing.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 64, true));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class UInt64TypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 64, false));
        }
      }
      /// <summary>
      /// Builds a signed integer whose width follows the target's address size rather than being
      /// fixed, so a native int matches pointer width on the device.
      /// </summary>
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class NativeIntTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          // Only the Address64 tag selects 64 bits; any other address-size tag falls through to
          // the 32-bit result below.
          if (buildingCtx.CompileOptions.AddressSize.Tag == global::Alea.CUDA.Common.AddressSize.Tags.Address64)
          {
            irContext = buildingCtx.IRContext;
            return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 64, true));
          }
          // Reached for every non-64-bit address size. For example, a 32-bit compile produces a
          // signed 32-bit integer here.
          irContext = buildingCtx.IRContext;
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 32, true));
        }
      }
      /// <summary>
      /// Unsigned counterpart of the native-int builder: the same address-size test, with the
      /// signedness flag set to false in both branches.
      /// </summary>
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class NativeUIntTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          // Again only Address64 yields 64 bits; every other tag gives an unsigned 32-bit integer.
          if (buildingCtx.CompileOptions.AddressSize.Tag == global::Alea.CUDA.Common.AddressSize.Tags.Address64)
          {
            irContext = buildingCtx.IRContext;
            return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 64, false));
          }
          irContext = buildingCtx.IRContext;
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 32, false));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class SingleTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          // Single-precision float, distinguished from the double builder below only by the
          // FloatingPointKind passed to the same constructor.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRFloatingPointType(irContext, global::Alea.CUDA.Common.FloatingPointKind.Single));
        }
      }
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class DoubleTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext;
          irContext = buildingCtx.IRContext;
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(new global::Alea.CUDA.Constructs.IRFloatingPointType(irContext, global::Alea.CUDA.Common.FloatingPointKind.Double));
        }
      }
      /// <summary>
      /// Builds a pointer to an unsigned byte without consulting the runtime type, so the result is
      /// the same for any runtime type routed to this builder.
      /// </summary>
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class BytePointerTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::Alea.CUDA.Constructs.IRContext irContext = buildingCtx.IRContext;
          // The pointee is built in the same way as ByteTypeBuilder builds it: unsigned, 8 bits.
          global::Alea.CUDA.Constructs.IRType byteTyp = new global::Alea.CUDA.Constructs.IRIntegerType(irContext, 8, false);

          // The pointer is made with the compile options' address size, a TypeQualifier with both
          // flags false, the Generic address space and a null final argument. This is the same set
          // of arguments that PointerTypeBuilder uses, so the two builders differ only in the
          // pointee type.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(global::Alea.CUDA.Constructs.IRPointerType.Create(buildingCtx.IRContext, buildingCtx.CompileOptions.AddressSize, byteTyp, new global::Alea.CUDA.Common.TypeQualifier(false, false), FSharpOption<global::Alea.CUDA.Common.AddressSpace>.Some(global::Alea.CUDA.Common.AddressSpace.Generic), null));
        }
      }
      /// <summary>
      /// Builds a pointer whose pointee comes from the runtime type's first generic argument. The
      /// runtime type must therefore be generic with at least one argument; otherwise the index
      /// below throws IndexOutOfRangeException before any IR is built.
      /// </summary>
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class PointerTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          // Only argument 0 is read, so any further generic arguments have no effect on the
          // result.
          global::System.Type itemRuntimeTyp0 = runtimeTyp.GetGenericArguments()[0];
          // The pointee goes through the shared IRTypeBuilder entry point, so a pointer to a
          // pointer or to a struct resolves recursively before this pointer wraps it.
          global::Alea.CUDA.Constructs.IRType itemTyp0 = global::Alea.CUDA.Builders.IRTypeBuilder.Instance.Build(buildingCtx, itemRuntimeTyp0);
          global::Alea.CUDA.Common.TypeQualifier typeQual = new global::Alea.CUDA.Common.TypeQualifier(false, false);
          global::Alea.CUDA.Common.AddressSpace addressSpace = global::Alea.CUDA.Common.AddressSpace.Generic;
          // The address size taken from the compile options fixes the pointer's width in the same
          // way the native-int builders choose 64 or 32 bits.
          global::Alea.CUDA.Common.AddressSize ccx = buildingCtx.CompileOptions.AddressSize;
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(global::Alea.CUDA.Constructs.IRPointerType.Create(buildingCtx.IRContext, ccx, itemTyp0, typeQual, FSharpOption<global::Alea.CUDA.Common.AddressSpace>.Some(addressSpace), null));
        }
      }
      /// <summary>
      /// Builds a function type from a generic runtime type: argument 0 becomes the domain and
      /// argument 1 the range. Fewer than two generic arguments makes the indexing throw
      /// IndexOutOfRangeException, and any arguments after the second are ignored.
      /// </summary>
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class LambdaTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          global::System.Type[] genericArgs; genericArgs = runtimeTyp.GetGenericArguments();
          global::System.Type domainRuntimeTyp; domainRuntimeTyp = genericArgs[0];
          global::System.Type rangeRuntimeTyp; rangeRuntimeTyp = genericArgs[1];
          // The domain is built before the range. Both calls go through the shared IRTypeBuilder,
          // so nested function or struct types are resolved in that order.
          global::Alea.CUDA.Constructs.IRType domainTyp; domainTyp = global::Alea.CUDA.Builders.IRTypeBuilder.Instance.Build(buildingCtx, domainRuntimeTyp);
          global::Alea.CUDA.Constructs.IRType rangeTyp; rangeTyp = global::Alea.CUDA.Builders.IRTypeBuilder.Instance.Build(buildingCtx, rangeRuntimeTyp);
          // The two built IR types are combined in the module's IRContext. For example, a runtime
          // type whose two generic arguments build to types A and B yields a lambda type from A to
          // B.
          return FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some(global::Alea.CUDA.Constructs.IRLambdaType.Create(buildingCtx.IRContext, domainTyp, rangeTyp));
        }
      }
      /// <summary>
      /// Builds an IR struct whose fields are the runtime type's generic arguments, in order, each
      /// resolved through the shared IRTypeBuilder.
      /// </summary>
      [Serializable]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [CompilationMapping(SourceConstructFlags.Closure)]
      internal sealed class StructTypeBuilder : global::Alea.CUDA.Builders.ICustomTypeBuilder
      {

        [MethodImpl(MethodImplOptions.NoInlining)]
        FSharpOption<global::Alea.CUDA.Constructs.IRType> global::Alea.CUDA.Builders.ICustomTypeBuilder.Build(global::Alea.CUDA.Contexts.IRModuleBuildingContext buildingCtx, global::System.Type runtimeTyp)
        {
          // Field order follows the order of the generic arguments, so a type with arguments (X,
          // Y, Z) produces fields 0, 1 and 2 built from X, Y and Z respectively.
          global::System.Type[] itemRuntimeTyps; itemRuntimeTyps = runtimeTyp.GetGenericArguments();
          if (itemRuntimeTyps == null)
          {
            // The exception message is looked up from a string table by its numeric key rather
            // than written inline.
            throw new global::System.ArgumentNullException(global::Resources2.StringTable.GetString2(286518));
          }

          // A non-generic runtime type gives an empty argument array. Count is then zero, the loop
          // below never runs, and the struct is built with no fields.
          int count; count = itemRuntimeTyps.Length;

          global::Alea.CUDA.Constructs.IRType[] itemTyps;
          itemTyps = new global::Alea.CUDA.Constructs.IRType[count];

          // Each slot is filled at the same index as its source argument. A failure while building
          // any field propagates out of Build, and no struct is returned.
          for (int index = 0; index < count; index++)
          {
            itemTyps[index] =
              global::Alea.CUDA.Builders.IRTypeBuilder.Instance.Build
              (
                buildingCtx
               ,itemRuntimeTyps[index]
              )
            ;
          }

          global::Alea.CUDA.Constructs.IRStructOrUnionBuildingParam buildingParam;
          // The field types are the only input here; both remaining parameters are null.
          buildingParam =
            global::Alea.CUDA.Constructs.IRStructOrUnionBuildingParam.Create
            (
              itemTyps
             ,null
             ,null
            )
          ;

          global::Alea.CUDA.Constructs.IRContext irContext; irContext = buildingCtx.IRContext;

          global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRRefTypeHint> refTypeHint;
          // The reference hint uses the same TypeQualifier flags and the same Generic address
          // space as the pointer builders, so a reference to this struct is described in the same
          // way as those pointers.
          refTypeHint =
            Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRRefTypeHint>.Some
            (
              new global::Alea.CUDA.Constructs.IRRefTypeHint
              (
                new global::Alea.CUDA.Common.TypeQualifier(false, false)
               ,global::Alea.CUDA.Common.AddressSpace.Generic
              )
            )
          ;

          // A new IRStructType is created on each call from the context, the field list and the
          // hint. A second Build for the same runtime type therefore constructs a separate object
          // here.
          return
            FSharpOption<global::Alea.CUDA.Constructs.IRType>.Some
            (
              new global::Alea.CUDA.Constructs.IRStructType
              (
                irContext
               ,buildingParam
               ,refTypeHint
              )
            )
          ;
        }
      }
    }
  }
}
