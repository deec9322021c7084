/*
 * Writes boxed .NET values into unmanaged memory and supplies IR builders for reading array
 * properties and for F# operator calls. Each primitive marshaler unboxes `ilObject` to one exact
 * type, stores it at `buffer`, and returns Some to report the value as handled. `StructMarshaler`
 * returns None for non-struct IR types. For a struct, it walks the IR field layouts, reads each
 * matching .NET property by reflection, and hands each value back to
 * `Builders.ToUnmanagedMarshaler.Instance` at the field's byte offset, so nested structs recurse.
 * The property builders answer only a getter with a target and no arguments, and return None
 * otherwise. The builder pairs and lists are read from `Licensing.BuilderRegistry2`.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Alea;
using static Alea.Constructs;

namespace Alea {
  public static partial class Overrides
  {
    public static partial class CustomToUnmanagedMarshaler
    {
      /// <summary>
      /// Marshals an sbyte into one byte at the buffer; the primitive marshalers that follow share
      /// this shape and differ only in the unboxed type and the store width.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class SByteMarshaler : Builders.ICustomToUnmanagedMarshaler
      {
        /// <summary>
        /// The caller must pass a buffer with room for the stored type at that address; `ctx` and
        /// `irType` are not read here.
        /// </summary>
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          // Unboxing needs the exact boxed type, so a boxed int or byte throws
          // InvalidCastException instead of being converted.
          sbyte value = (sbyte)ilObject;
          IntPtr ptr = buffer;
          *(sbyte*)ptr = value;
          // Some(()) tells the caller this marshaler handled the value; the primitive marshalers
          // never return None.
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a long as eight bytes at the buffer.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class Int64Marshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          long value = (long)ilObject;
          IntPtr ptr = buffer;
          *(long*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a ulong as eight bytes at the buffer; a boxed long is rejected by the unbox, not
      /// reinterpreted.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class UInt64Marshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          ulong value = (ulong)ilObject;
          IntPtr ptr = buffer;
          *(ulong*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a byte as one byte at the buffer.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class ByteMarshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          byte value = (byte)ilObject;
          IntPtr ptr = buffer;
          *(byte*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a ushort as two bytes at the buffer.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class UInt16Marshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          ushort value = (ushort)ilObject;
          IntPtr ptr = buffer;
          *(ushort*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a uint as four bytes at the buffer.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class UInt32Marshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          uint value = (uint)ilObject;
          IntPtr ptr = buffer;
          *(uint*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores an int as four bytes at the buffer.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class Int32Marshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          int value = (int)ilObject;
          IntPtr ptr = buffer;
          *(int*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Per-field step of struct marshaling, called once for each entry of the IR struct's field
      /// layouts with its index. The captured fields hold the state shared by every step.
      /// </summary>
      [Serializable]
      internal class StructFieldMarshalAction : OptimizedClosures.FSharpFunc<int, IRStructFieldLayout, Unit>
      {
        /// <summary>
        /// Passed unchanged into each recursive Marshal call.
        /// </summary>
        public ToUnmanagedMarshalContext ctx;

        /// <summary>
        /// The boxed struct whose property getters supply the field values.
        /// </summary>
        public object ilObject;

        /// <summary>
        /// Start of the struct's unmanaged storage; each field offset is added to it.
        /// </summary>
        public IntPtr buffer;

        public IRStructType irStructType;

        /// <summary>
        /// Reflected properties, indexed in parallel with the IR fields: property i must match IR
        /// field i.
        /// </summary>
        public PropertyInfo[] ilFieldInfos;

        internal StructFieldMarshalAction(ToUnmanagedMarshalContext ctx, object ilObject, IntPtr buffer, IRStructType irStructType, PropertyInfo[] ilFieldInfos)
        {
          this.ctx = ctx;
          this.ilObject = ilObject;
          this.buffer = buffer;
          this.irStructType = irStructType;
          this.ilFieldInfos = ilFieldInfos;
        }

        /// <summary>
        /// Pairs index `i` across three sequences: the IR field info, the reflected property and
        /// the layout. If the property count is lower than the layout count, indexing
        /// `ilFieldInfos` throws IndexOutOfRangeException.
        /// </summary>
        public override Unit Invoke(int i, IRStructFieldLayout layout)
        {
          IRType fieldType = irStructType.FieldInfo(i).FieldType;
          // Reads the field value through the property getter, so the value arrives boxed for the
          // recursive call.
          object fieldValue = ilFieldInfos[i].GetGetMethod().Invoke(ilObject, new object[Licensing.EmbeddedData.ReadInt32(68683)]);
          // Example: if `buffer` points at B and the layout offset is 8, the field is written
          // starting at B + 8.
          IntPtr fieldBuffer = buffer + layout.OffsetBytes;
          // Recursion goes through the shared marshaler, so a field of struct type passes through
          // `StructMarshaler` again at its own offset.
          Builders.ToUnmanagedMarshaler.Instance.Marshal(ctx, fieldType, fieldValue, fieldBuffer);
          return null;
        }
      }

      /// <summary>
      /// Runs only when the IR type is a struct, because `StructMarshaler` passes it to Option.map.
      /// </summary>
      [Serializable]
      internal class StructMarshalAction : FSharpFunc<IRStructType, Unit>
      {
        public ToUnmanagedMarshalContext ctx;

        public object ilObject;

        public IntPtr buffer;

        internal StructMarshalAction(ToUnmanagedMarshalContext ctx, object ilObject, IntPtr buffer)
        {
          this.ctx = ctx;
          this.ilObject = ilObject;
          this.buffer = buffer;
        }

        /// <summary>
        /// Builds the property list once per struct value and then visits every field layout with
        /// its index.
        /// </summary>
        public override Unit Invoke(IRStructType irStructType)
        {
          Type ilType = ilObject.GetType();
          // Uses properties rather than fields, so property order on the .NET type decides which
          // value goes to which IR field.
          PropertyInfo[] ilFieldInfos = ilType.GetProperties();
          ArrayModule.IterateIndexed<IRStructFieldLayout>(new StructFieldMarshalAction(ctx, ilObject, buffer, irStructType, ilFieldInfos), irStructType.FieldLayouts);
          return null;
        }
      }

      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class StructMarshaler : Builders.ICustomToUnmanagedMarshaler
      {
        FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          // Option.map turns a None from TryStruct into None, which declines non-struct types; for
          // a struct it yields Some(()) after every field has been written.
          return OptionModule.Map<IRStructType, Unit>(new StructMarshalAction(ctx, ilObject, buffer), irType.TryStruct);
        }
      }

      /// <summary>
      /// Stores an IntPtr at its native width: four bytes in a 32-bit process, eight in a 64-bit
      /// one.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class IntPtrMarshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          IntPtr value = (IntPtr)ilObject;
          IntPtr ptr = buffer;
          *(IntPtr*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a UIntPtr at its native width, matching the IntPtr case.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class UIntPtrMarshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          UIntPtr value = (UIntPtr)ilObject;
          IntPtr ptr = buffer;
          *(UIntPtr*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a float as four IEEE 754 bytes at the buffer.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class SingleMarshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          float value = (float)ilObject;
          IntPtr ptr = buffer;
          *(float*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a double as eight IEEE 754 bytes at the buffer.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class DoubleMarshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          double value = (double)ilObject;
          IntPtr ptr = buffer;
          *(double*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a short as two bytes at the buffer.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class Int16Marshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          short value = (short)ilObject;
          IntPtr ptr = buffer;
          *(short*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }

      /// <summary>
      /// Stores a bool as a single byte, with the byte for each truth value taken from embedded
      /// data instead of the runtime's bool layout.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class BoolMarshaler : Builders.ICustomToUnmanagedMarshaler
      {
        unsafe FSharpOption<Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object ilObject, IntPtr buffer)
        {
          bool flag = (bool)ilObject;
          int flagValue;
          // The ternary picks one of two embedded integers, and only its low byte is written.
          if (flag) {
            flagValue = Licensing.EmbeddedData.ReadInt32(68675);
          } else {
            flagValue = Licensing.EmbeddedData.ReadInt32(68679);
          }
          // The cast keeps only the low eight bits of the chosen integer.
          byte value = (byte)flagValue;
          IntPtr ptr = buffer;
          *(byte*)ptr = value;
          return FSharpOption<Unit>.Some(null);
        }
      }
    }

    /// <summary>
    /// Maps Array properties to IR builders. Each builder handles only an instance getter call with
    /// no index arguments.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class CustomPropertyGetBuilders
    {
      /// <summary>
      /// Builds a rank constant for Array.Rank. The value is known from the IR type, so no runtime
      /// instruction is emitted.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class ArrayRankPropertyBuilder : Builders.ICustomPropertyGetBuilder
      {
        FSharpOption<IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext instance, FSharpOption<IRValue> target, PropertyInfo ilPropertyInfo, FSharpList<IRValue> args)
        {
          // A null option is None, which means a static access, so there is no target to inspect.
          if (target != null) {
            FSharpOption<IRValue> targetOption = target;
            // An F# list whose tail is null is the empty list, so this accepts only calls without
            // arguments.
            if (args.TailOrNull == null) {
              IRValue targetValue = targetOption.Value;
              IRType targetType = targetValue.Type;
              // Struct-shaped targets take their rank from the named field's array type: the
              // Length of that type's Array view becomes the constant.
              if (targetType.TryStruct != null) {
                int rank = targetType.Struct.FieldInfo(Licensing.StringPool.ReadString(58388)).FieldType.Array.Length;
                return FSharpOption<IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(instance, rank));
              } else if (targetType.TryArray != null) {
                int arrayRank;
                if (targetType.TryArray2D != null) {
                  arrayRank = Licensing.EmbeddedData.ReadInt32(68687);
                } else {
                  arrayRank = Licensing.EmbeddedData.ReadInt32(68691);
                }
                return FSharpOption<IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(instance, arrayRank));
              } else {
                // A target that is neither a struct nor an array gets None.
                return null;
              }
            }
          }
          return null;
        }
      }

      /// <summary>
      /// Turns Array.LongLength into one IR instruction that computes the total element count
      /// across all dimensions.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class ArrayLongLengthPropertyBuilder : Builders.ICustomPropertyGetBuilder
      {
        FSharpOption<IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext instance, FSharpOption<IRValue> target, PropertyInfo ilPropertyInfo, FSharpList<IRValue> args)
        {
          if (target != null) {
            FSharpOption<IRValue> targetOption = target;
            if (args.TailOrNull == null) {
              IRValue targetValue = targetOption.Value;
              // The target is passed straight to the builder with no type check, unlike the rank
              // builder.
              return FSharpOption<IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayGetTotalLongLength(instance, targetValue));
            }
          }
          return null;
        }
      }

      /// <summary>
      /// Turns Array.Length into the total-length instruction, the int counterpart of LongLength.
      /// </summary>
      [Serializable]
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
      [SpecialName]
      internal sealed class ArrayLengthPropertyBuilder : Builders.ICustomPropertyGetBuilder
      {
        FSharpOption<IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext instance, FSharpOption<IRValue> target, PropertyInfo ilPropertyInfo, FSharpList<IRValue> args)
        {
          if (target != null) {
            FSharpOption<IRValue> targetOption = target;
            if (args.TailOrNull == null) {
              IRValue targetValue = targetOption.Value;
              return FSharpOption<IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayGetTotalLength(instance, targetValue));
            }
          }
          return null;
        }
      }

      /// <summary>
      /// Exposes the registry's property-to-builder list; the three pairs below come from the same
      /// registry.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Value)]
      public static FSharpList<Tuple<PropertyInfo, Builders.ICustomPropertyGetBuilder>> builders
      {
        get
        {
          return Licensing.BuilderRegistry2.PropertyBuilderPairList;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<PropertyInfo, Builders.ICustomPropertyGetBuilder> ArrayRank
      {
        get
        {
          return Licensing.BuilderRegistry2.PropertyBuilderPair1;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<PropertyInfo, Builders.ICustomPropertyGetBuilder> ArrayLongLength
      {
        get
        {
          return Licensing.BuilderRegistry2.PropertyBuilderPair2;
        }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<PropertyInfo, Builders.ICustomPropertyGetBuilder> ArrayLength
      {
        get
        {
          return Licensing.BuilderRegistry2.PropertyBuilderPair3;
        }
      }
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class CustomCallBuilders
    {
      /// <summary>
      /// Runs before the first access to any member of this class, so `RegistryVersion` is set
      /// before any builder pair is read.
      /// </summary>
      static CustomCallBuilders()
      {
        Licensing.BuilderRegistry2.RegistryVersion = Licensing.EmbeddedData.ReadInt32(76963);
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Builders.ICustomCallBuilder OperatorToIntBuilder
      {
        get { return Licensing.BuilderRegistry2.CallBuilder; }
      }

      /// <summary>
      /// Cache for `OperatorToIntPtr`; it stays null until that property is first read.
      /// </summary>
      private static Tuple<MethodInfo, Builders.ICustomCallBuilder> operatorToIntPtr;

      /// <summary>
      /// F#'s nativeint conversion, built as the other integer conversions are: to the integer
      /// type IntPtr maps to.
      /// </summary>
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToIntPtr
      {
        get
        {
          // On first access, it looks up the open generic `ToIntPtr` definition, so every
          // instantiation matches it, and pairs it with the int-conversion builder. Later reads
          // return the cached tuple.
          return operatorToIntPtr ?? (operatorToIntPtr = Tuple.Create(typeof(Microsoft.FSharp.Core.Operators).GetMethod("ToIntPtr").GetGenericMethodDefinition(), OperatorToIntBuilder));
        }
      }

      /// <summary>
      /// Each remaining property returns a fixed method-to-builder pair from the registry, with no
      /// lookup or caching here.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorDefaultOf
      {
        get { return Licensing.BuilderRegistry2.CallBuilderPair1; }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorFst
      {
        get { return Licensing.BuilderRegistry2.CallBuilderPair2; }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorSnd
      {
        get { return Licensing.BuilderRegistry2.CallBuilderPair3; }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorUnaryPlus
      {
        get { return Licensing.BuilderRegistry2.CallBuilderPair4; }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorUnaryNegation
      {
        get { return Licensing.BuilderRegistry2.CallBuilderPair5; }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorLogicalNot
      {
        get { return Licensing.BuilderRegistry2.CallBuilderPair6; }
      }

      [CompilationMapping(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorNot
      {
        get { return Licensing.BuilderRegistry2.CallBuilderPair7; }
      }
    }
  }
}
