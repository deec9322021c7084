/*
 * Attributes that tell the IR builder how to lay out a host .NET type. Each reads an optional
 * Align attribute, gathers the type's members in a sorted order and turns them into per-field
 * entries through FieldTypeBuilder, then wraps those in a struct or union IR type. RecordAttribute
 * also builds constant values, turns parameterless property gets and sets into struct field
 * accesses, and copies instances to and from unmanaged memory using the struct's field layouts.
 * Type building and unmarshaling both take their field order from GetOrderedFields, so IR field
 * order and constructor argument order agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static Alea.Constructs;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using F = Alea.Builders.IRCommonInstructionBuilder;

namespace Alea
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
    public partial class ClassAttribute : System.Attribute, Builders.ICustomTypeBuilder, Builders.ICustomNewObjectBuilder
    {
        /// <summary>
        /// Public properties and public fields are merged into one array. ArrayModule.Choose keeps
        /// only members whose selector returns Some, so rejected members get no slot. The merged
        /// tuples are sorted, the first item is dropped after sorting, and the remaining three
        /// items go to BuildArrayFieldEntry.
        /// </summary>
        FSharpOption<IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeBuilderContext, Type hostType)
        {
            var alignAttribute = PlatformInterop.ReflectionUtil.TryGetAttribute<AlignAttribute>(hostType, true);
            // An Align attribute (inherited ones included) fixes the alignment at its Alignment
            // value; without one the layout uses natural alignment.
            var align = alignAttribute != null ? IRStructOrUnionAlignmentKind.NewSpecified(alignAttribute.Value.Alignment) : IRStructOrUnionAlignmentKind.Natural;
            var props = ArrayModule.SortBy(new FieldTypeBuilder.MetadataTokenSelector(), ArrayModule.Concat(new[]
                {
                    ArrayModule.Choose(new FieldTypeBuilder.PropertyFieldSelector(), hostType.GetProperties() ?? new PropertyInfo[0]),
                    ArrayModule.Choose(new FieldTypeBuilder.FieldSelector(), hostType.GetFields() ?? new FieldInfo[0])
                })).Select(p => Tuple.Create(p.Item2, p.Item3, p.Item4)).ToArray();
            var fieldSpecs = props.Select(p => FieldTypeBuilder.BuildArrayFieldEntry(context, p.Item1, p.Item2, p.Item3)).ToArray();
            var structParam = IRStructOrUnionBuildingParam.Create(fieldSpecs, FSharpOption<IRStructOrUnionAlignmentKind>.Some(align), null);
            // Value types get a plain struct with no reference hint. Reference types get a hint in
            // the generic address space with an all-false qualifier.
            return FSharpOption<IRType>.Some(
                hostType.IsValueType
                ? new IRStructType(context.IRContext, structParam, null)
                : new IRStructType(context.IRContext, structParam, FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(new TypeQualifier(false, false), AddressSpace.Generic))));
        }

        /// <summary>
        /// None: a new object of the type is built by the default path, which runs its
        /// constructor on the laid-out struct.
        /// </summary>
        FSharpOption<IRValue> Builders.ICustomNewObjectBuilder.Build(IRModuleBuildingContext context, IRType irType, ConstructorInfo ctor, FSharpList<IRValue> args)
        {
            return null;
        }
    }

    /// <summary>
    /// Builds a struct from the type's public fields only, sorted by FieldMetadataToken; properties
    /// are not included, unlike ClassAttribute. No reference hint is attached.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Struct, AllowMultiple = false)]
    public class DeviceStructAttribute : System.Attribute, Builders.ICustomTypeBuilder
    {
        FSharpOption<IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeBuilderContext, Type hostType)
        {
            var alignAttribute = PlatformInterop.ReflectionUtil.TryGetAttribute<AlignAttribute>(hostType, true);
            var align = alignAttribute != null ? IRStructOrUnionAlignmentKind.NewSpecified(alignAttribute.Value.Alignment) : IRStructOrUnionAlignmentKind.Natural;
            var fieldInfos = ArrayModule.SortBy(new FieldTypeBuilder.FieldMetadataToken(), hostType.GetFields() ?? new FieldInfo[0]);
            var structParam = IRStructOrUnionBuildingParam.Create(fieldInfos.Select(f => FieldTypeBuilder.BuildFieldEntry(context, f)).ToArray(), FSharpOption<IRStructOrUnionAlignmentKind>.Some(align), null);
            return FSharpOption<IRType>.Some(new IRStructType(context.IRContext, structParam, null));
        }
    }

    /// <summary>
    /// Lays a struct out as a union: its fields share offset zero.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Struct, AllowMultiple = false)]
    public class UnionAttribute : System.Attribute, Builders.ICustomTypeBuilder
    {
        /// <summary>
        /// Gathers fields exactly as DeviceStructAttribute does; the only difference is that the
        /// entries go to IRUnionType.Create instead of IRStructType.
        /// </summary>
        FSharpOption<IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeBuilderContext, Type hostType)
        {
            var alignAttribute = PlatformInterop.ReflectionUtil.TryGetAttribute<AlignAttribute>(hostType, true);
            var align = alignAttribute != null ? IRStructOrUnionAlignmentKind.NewSpecified(alignAttribute.Value.Alignment) : IRStructOrUnionAlignmentKind.Natural;
            var fieldInfos = ArrayModule.SortBy(new FieldTypeBuilder.FieldMetadataToken(), hostType.GetFields() ?? new FieldInfo[0]);
            var unionParam = IRStructOrUnionBuildingParam.Create(fieldInfos.Select(f => FieldTypeBuilder.BuildFieldEntry(context, f)).ToArray(), FSharpOption<IRStructOrUnionAlignmentKind>.Some(align), null);
            return FSharpOption<IRType>.Some(IRUnionType.Create(context.IRContext, unionParam, null));
        }
    }

    /// <summary>
    /// Lays out a class as a struct from the fields GetOrderedFields selects. It also supplies
    /// constants, property access and unmanaged marshaling for that layout.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class RecordAttribute : System.Attribute, Builders.ICustomTypeBuilder, Builders.ICustomConstantBuilder, Builders.ICustomPropertyGetBuilder, Builders.ICustomPropertySetBuilder,
        Builders.ICustomToUnmanagedMarshaler, Builders.ICustomOfUnmanagedMarshaler
    {
        FSharpOption<IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeBuilderContext, Type hostType)
        {
            var alignAttribute = PlatformInterop.ReflectionUtil.TryGetAttribute<AlignAttribute>(hostType, true);
            var align = alignAttribute != null ? IRStructOrUnionAlignmentKind.NewSpecified(alignAttribute.Value.Alignment) : IRStructOrUnionAlignmentKind.Natural;
            // The field order here must match GetOrderedFields in the unmarshaler, because that
            // order decides which constructor is looked up there.
            var fieldInfos = GetOrderedFields(hostType);
            // A mutable cell shared by every BuildRecordFieldEntry call, which can set it. Select
            // is lazy, so the ToArray on the next line must run before the cell is read below.
            var containsEnum = new FSharpRef<bool>(false);
            var fieldSpecs = fieldInfos.Select(fieldInfo => FieldTypeBuilder.BuildRecordFieldEntry(context, hostType, containsEnum, fieldInfo)).ToArray();
            var structParam = IRStructOrUnionBuildingParam.Create(fieldSpecs, FSharpOption<IRStructOrUnionAlignmentKind>.Some(align), null);
            // If any field entry set the cell, the reference hint gets a (true, true) qualifier;
            // otherwise it gets an all-false one. The address space comes from the generic hint
            // built on the next line.
            var qualifier = containsEnum.contents ? new TypeQualifier(true, true) : new TypeQualifier(false, false);
            var refTypeHint = new IRRefTypeHint(new TypeQualifier(true, false), AddressSpace.Generic);
            return FSharpOption<IRType>.Some(new IRStructType(context.IRContext, structParam, FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(qualifier, refTypeHint.addressSpace2))));
        }

        FSharpOption<IRValue> Builders.ICustomConstantBuilder.Build(IRModuleBuildingContext context, IRType irType, object constant)
        {
            // A null constant makes GetType throw.
            var constantType = constant.GetType();
            // Each IR struct field info is mapped to a value read from the host object by
            // StructFieldValueGetter, and the resulting list is assembled into one struct value.
            var constants = F.Instance.BuildStructValue(context, irType, SeqModule.ToList(SeqModule.Map(new FieldTypeBuilder.StructFieldValueGetter(context, constant, constantType), irType.Struct.FieldInfos)));
            var properties = IRValueProperties.Default;
            // The host object is kept in the first properties slot; the remaining slots are copied
            // from the defaults.
            return FSharpOption<IRValue>.Some(new IRValue(constants.LLVM, constants.Type, new IRValueProperties(FSharpOption<object>.Some(constant), properties.ExprSlot, properties.ExtraSlot, properties.AutoTagFlag)));
        }

        FSharpOption<IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> objArg, PropertyInfo property, FSharpList<IRValue> args)
        {
            var name = property.Name;
            // Only instance access with an empty argument list is handled: an empty F# list has a
            // null tail. A property whose name is not a struct field returns None, so the default
            // property path takes over.
            if (objArg != null && args.TailOrNull == null)
            {
                var value = objArg.Value;
                if (value.Type.Struct.HasField(name))
                    return FSharpOption<IRValue>.Some(F.Instance.BuildStructFieldGet(context, value, name));
            }
            return null;
        }

        FSharpOption<IRValue> Builders.ICustomPropertySetBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> objArg, PropertyInfo property, FSharpList<IRValue> args, IRValue value)
        {
            var name = property.Name;
            // Same rule as the getter: no index arguments, and the property name must be a struct
            // field, for the value to be stored.
            if (objArg != null && args.TailOrNull == null)
            {
                var arg = objArg.Value;
                if (arg.Type.Struct.HasField(name))
                    return FSharpOption<IRValue>.Some(F.Instance.BuildStructFieldSet(context, arg, name, value));
            }
            return null;
        }

        FSharpOption<Microsoft.FSharp.Core.Unit> Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, IRType irType, object target, nint offset)
        {
            var targetType = target.GetType();
            var fieldInfos = irType.Struct.FieldInfos;
            var fieldLayouts = irType.Struct.FieldLayouts;
            // Field infos and layouts are walked pairwise, and StructFieldMarshaler writes each
            // field relative to offset. Iterate2 throws if the two arrays differ in length.
            ArrayModule.Iterate2(new FieldTypeBuilder.StructFieldMarshaler(context, target, offset, targetType), fieldInfos, fieldLayouts);
            // Some of unit, which is null in .NET, signals that marshaling was handled here.
            return FSharpOption<Microsoft.FSharp.Core.Unit>.Some(null);
        }

        FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, System.Type hostType, nint offset)
        {
            var fieldLayouts = irType.Struct.FieldLayouts;
            var fieldInfos = irType.Struct.FieldInfos;
            // Uses the same ordering as type building, so the values gathered below line up with
            // the IR fields and with the constructor's parameters.
            var fieldInfo = GetOrderedFields(hostType);
            var result = new List<object>(fieldLayouts.Length);
            // Reads each field at offset plus its layout and appends the result in field order.
            ArrayModule.IterateIndexed2(new FieldTypeBuilder.StructFieldUnmarshaler(offset, fieldInfos, result), fieldInfo.Select(f => f.FieldType).ToArray(), fieldLayouts);
            // Requires a public constructor whose parameter types equal the field types in that
            // exact order. For fields (int A, string B), the lookup is for ctor(int, string);
            // GetConstructor returns null when there is none.
            var constructor = hostType.GetConstructor(fieldInfo.Select(f => f.FieldType).ToArray());
            var obj = constructor.Invoke(result.ToArray());
            return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(obj));
        }

        internal FieldInfo[] GetOrderedFields(Type hostType)
        {
            // Public instance fields, filtered by ExcludedFieldFilter for this host type, then
            // sorted by FieldTokenSelector.
            return ArrayModule.SortBy(new FieldTypeBuilder.FieldTokenSelector(), ArrayModule.Choose(new FieldTypeBuilder.ExcludedFieldFilter(hostType), hostType.GetFields(BindingFlags.Public | BindingFlags.Instance)));
        }
    }

    [Serializable, AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class RecordEmbeddedArrayFieldAttribute : Attribute, Builders.ICustomPropertyGetBuilder
    {
        internal int length;

        public RecordEmbeddedArrayFieldAttribute(int length)
        {
            this.length = length;
        }

        /// <summary>
        /// Handles only instance gets with no arguments. It reads the struct field named after the
        /// property and does not check HasField first, unlike RecordAttribute's getter.
        /// </summary>
        FSharpOption<IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<IRValue> objArg, PropertyInfo property, FSharpList<IRValue> args)
        {
            if (objArg != null)
                if (args.TailOrNull == null)
                    return FSharpOption<IRValue>.Some(F.Instance.BuildStructFieldGet(context, objArg.Value, property.Name));
            return null;
        }
    }
}
