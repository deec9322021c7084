/*
 * Builds IR for reading and writing .NET fields while a module is compiled, where a null
 * FSharpOption stands for None. BuildFieldGet runs the six step closures from CreateBuilderList
 * through TryPick, so the first step that returns Some supplies the value; if none does, it
 * returns DescribeField's result instead. The get and set builders each search custom builder
 * attributes and registered builders, and can lower a field access on struct or union values
 * directly. The setter can also treat an integer object as the address of a struct, but only when
 * the integer's width matches the compile options' address size.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Builders
    {
        public sealed partial class IRFieldGetBuilder : OverloadableBuilder<FieldInfo, ICustomFieldGetBuilder>
        {
            /// <summary>
            /// Searches attributes on the field's type, inherited ones included, that implement
            /// ICustomFieldGetByFieldTypeBuilder. TryPick returns the first Some the closure gives,
            /// or None when no attribute yields a value or there are no attributes.
            /// </summary>
            internal FSharpOption<Constructs.IRValue> TryBuildFromFieldTypeAttributes(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                return ArrayModule.TryPick<object, Constructs.IRValue>(
                    new FieldGetByFieldTypeClosure(context, irObject, field),
                    field.FieldType.GetCustomAttributes(typeof(ICustomFieldGetByFieldTypeBuilder), true));
            }

            /// <summary>
            /// Same search, but over attributes placed on the field itself.
            /// </summary>
            internal FSharpOption<Constructs.IRValue> TryBuildFromFieldAttributes(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                return ArrayModule.TryPick<object, Constructs.IRValue>(
                    new FieldAttributeBuilderSearch(context, irObject, field),
                    field.GetCustomAttributes(typeof(ICustomFieldGetBuilder), true));
            }

            /// <summary>
            /// Uses ReflectedType, the type the FieldInfo was obtained through, which for an
            /// inherited field can differ from DeclaringType.
            /// </summary>
            internal FSharpOption<Constructs.IRValue> TryBuildFromDeclaringTypeAttributes(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                return ArrayModule.TryPick<object, Constructs.IRValue>(
                    new DeclaringTypeAttributeBuilderSearch(context, irObject, field),
                    field.ReflectedType.GetCustomAttributes(typeof(ICustomFieldGetBuilder), true));
            }

            /// <summary>The builders registered for the field, newest first.</summary>
            internal FSharpOption<Constructs.IRValue> TryBuildFromCustomBuilders(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                // The ContainsKey check keeps the indexer from throwing for a field that has no
                // registrations; returning null gives None.
                if (!this.customBuilders.ContainsKey(field))
                    return null;
                // Each builder gets the same context, object and field, and the first Some ends
                // the walk, so an earlier entry shadows every later one.
                return ListModule.TryPick(FSharpFunc<ICustomFieldGetBuilder, FSharpOption<Constructs.IRValue>>.FromConverter(b => b.Build(context, irObject, field)), this.customBuilders[field]);
            }

            /// <summary>A field of a struct or union value is read by its name.</summary>
            internal FSharpOption<Constructs.IRValue> TryBuildStructOrUnionField(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                // No object means a static access, which this step leaves to other steps.
                if (irObject == null)
                    return null;
                // Struct is tested before union; a value of neither kind gives None.
                if (irObject.Value.Type.TryStruct != null)
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, irObject.Value, field.Name));
                if (irObject.Value.Type.TryUnion != null)
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildUnionFieldGet(context, irObject.Value, field.Name));
                return null;
            }

            /// <summary>A static field is read on the host when the kernel is built, and its value becomes a constant.</summary>
            internal FSharpOption<Constructs.IRValue> TryBuildStaticField(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                // Only an object-less read of a static field is handled here; instance fields, or
                // any read with an object, return None.
                if (irObject != null || !field.IsStatic)
                    return null;
                // The field type is converted to IR first so that the constant carries that type.
                var irType = IRTypeBuilder.Instance.Build(context, field.FieldType);
                // GetValue(null) runs on the host at build time, so a change made to the field
                // afterwards does not reach the built code.
                return FSharpOption<Constructs.IRValue>.Some(IRConstantBuilder.Instance.Build<object>(context, irType, field.GetValue(null)));
            }

            /// <summary>
            /// Makes a fresh list on each call, with all six step closures holding this builder;
            /// the list order is the order in which TryBuildWithOverloads tries them.
            /// </summary>
            internal FSharpList<FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>> CreateBuilderList<TField>() where TField : FieldInfo
            {
                var steps = new FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpOption<Constructs.IRValue>>>>[]
                {
                    new BuilderStepOne<TField>(this),
                    new BuilderStepTwo<TField>(this),
                    new BuilderStepThree<TField>(this),
                    new BuilderStepFour<TField>(this),
                    new BuilderStepFive<TField>(this),
                    new BuilderStepSix<TField>(this)
                };
                return ListModule.OfArray(steps);
            }

            internal FSharpOption<Constructs.IRValue> TryBuildWithOverloads(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                // runStep applies each step to the context, object and field it captured.
                FSharpFunc<FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<FieldInfo, FSharpOption<Constructs.IRValue>>>>, FSharpOption<Constructs.IRValue>> runStep =
                    new FieldGetPhaseInvoker(context, irObject, field);
                // TryPick stops at the first step that returns Some, so later steps run only when
                // every earlier one gave None.
                return ListModule.TryPick(runStep, CreateBuilderList<FieldInfo>());
            }

            internal Constructs.IRValue BuildFieldGet(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field)
            {
                FSharpOption<Constructs.IRValue> result = TryBuildWithOverloads(context, irObject, field);
                // Every step gave None, so the result is taken from DescribeField.
                if (result == null)
                {
                    return this.DescribeField<Constructs.IRValue>(context, irObject, field);
                }
                return result.Value;
            }
        }

        public sealed partial class IRFieldSetBuilder : OverloadableBuilder<FieldInfo, ICustomFieldSetBuilder>
        {
            /// <summary>
            /// A reference cell holding this instance, filled in by the constructor.
            /// </summary>
            internal FSharpRef<IRFieldSetBuilder> @this;

            internal IRFieldSetBuilder()
            {
                this.@this = new FSharpRef<IRFieldSetBuilder>(this);
            }

            internal static Lazy<IRFieldSetBuilder> instanceLazy;

            /// <summary>
            /// The instance is made by the start-up of its module (BuilderBootstrap).
            /// </summary>
            static IRFieldSetBuilder()
            {
                // Reading the value forces initialization of the type that holds it; the value
                // itself is discarded.
                _ = Licensing.BuilderBootstrap.Version;
            }
            internal static int staticInitState;

            public static IRFieldSetBuilder Instance
            {
                // The first access evaluates the Lazy and later accesses reuse the same instance,
                // so instanceLazy must be assigned before Instance is read.
                get { return instanceLazy.Value; }
            }

            /// <summary>
            /// Forwards all arguments unchanged to BuildFieldSet.
            /// </summary>
            public Constructs.IRValue Build(FSharpFunc<FSharpExpr, Constructs.IRValue> a, IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo info, Constructs.IRValue irValueExpr)
            {
                return BuildFieldSet(a, ctx, irObject, info, irValueExpr);
            }

            /// <summary>
            /// Forwards all arguments unchanged to TryBuildFieldSet, which returns None rather than
            /// a value when no route applies.
            /// </summary>
            public FSharpOption<Constructs.IRValue> TryBuild(FSharpFunc<FSharpExpr, Constructs.IRValue> a, IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FieldInfo info, Constructs.IRValue irValueExpr)
            {
                return TryBuildFieldSet(a, ctx, irObject, info, irValueExpr);
            }

            internal FSharpOption<Constructs.IRValue> TryBuildFromFieldAttributes(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue irValue)
            {
                // The closure also captures irValue, the value to be stored, for each attribute it
                // tries.
                return ArrayModule.TryPick<object, Constructs.IRValue>(
                    new CustomFieldSetInvoker(context, irObject, field, irValue),
                    field.GetCustomAttributes(typeof(ICustomFieldSetBuilder), true));
            }

            internal FSharpOption<Constructs.IRValue> TryBuildFromDeclaringTypeAttributes(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue irValue)
            {
                // As with reads, the attributes come from ReflectedType, not DeclaringType.
                return ArrayModule.TryPick<object, Constructs.IRValue>(
                    new CustomFieldSetClosure(context, irObject, field, irValue),
                    field.ReflectedType.GetCustomAttributes(typeof(ICustomFieldSetBuilder), true));
            }

            /// <summary>The builders registered for the field, newest first.</summary>
            internal FSharpOption<Constructs.IRValue> TryBuildFromCustomBuilders(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue irValue)
            {
                // Without a registration for the field, this returns None instead of letting the
                // indexer throw.
                if (!this.customBuilders.ContainsKey(field))
                    return null;
                // The first registered builder that returns Some decides the write.
                return ListModule.TryPick(FSharpFunc<ICustomFieldSetBuilder, FSharpOption<Constructs.IRValue>>.FromConverter(b => b.Build(context, irObject, field, irValue)), this.customBuilders[field]);
            }

            /// <summary>
            /// Writes a field of the struct that lives at an integer address: the address is taken
            /// as a pointer to the field's declaring struct.
            /// </summary>
            internal static FSharpOption<Constructs.IRValue> TryBuildFieldSetAtAddress(IRModuleBuildingContext context, FieldInfo field, Constructs.IRValue irValue, Constructs.IRValue irAddress, Unit unit)
            {
                var builder = IRCommonInstructionBuilder.Instance;
                // If the declaring type does not lower to an IR struct, there is no layout to
                // write through, so the method returns None.
                var irStructType = IRTypeBuilder.Instance.Build(context, field.DeclaringType);
                if (irStructType.TryStruct == null)
                    return null;
                // The pointer width comes from the compile options, matching the width of the
                // integer address that BuildFieldSetByType accepted.
                var irPointerType = Constructs.IRPointerType.Create(context.IRContext, context.CompileOptions.AddressSize, irStructType, new TypeQualifier(false, false), FSharpOption<AddressSpace>.Some(AddressSpace.Generic), null);
                // Example: under 64-bit addresses, a 64-bit integer is turned into a generic-space
                // pointer to the struct, then dereferenced to the struct value whose field is
                // written by name.
                var irStruct = builder.BuildReference(context, builder.BuildIntToPtr(context, irAddress, irPointerType), null);
                return FSharpOption<Constructs.IRValue>.Some(builder.BuildStructFieldSet(context, irStruct, field.Name, irValue));
            }

            internal FSharpOption<Constructs.IRValue> BuildFieldSetByType(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, FieldInfo field, Constructs.IRValue irValue)
            {
                // With no object there is nothing to write into, so the method falls through to
                // None.
                if (irObject != null)
                {
                    Constructs.IRValue irObjectS = irObject.Value;
                    Constructs.IRType irObjectSType = irObjectS.Type;
                    // Struct is tested first, then union, then integer; any other object type
                    // gives None.
                    if (irObjectSType.TryStruct != null)
                    {
                        return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructFieldSet(context, irObjectS, field.Name, irValue));
                    }
                    if (irObjectSType.TryUnion != null)
                    {
                        return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildUnionFieldSet(context, irObjectS, field.Name, irValue));
                    }
                    if (irObjectSType.TryInteger != null)
                    {
                        // An integer object is taken as a struct address only if its width matches
                        // the address size in the compile options.
                        AddressSize addressSize = context.CompileOptions.AddressSize;
                        int addrtyp = irObjectSType.Integer.Bits;
                        // Example: under 32-bit addresses a 32-bit integer is written through,
                        // while a 64-bit integer gives None; under any other address size, only
                        // 64-bit integers are accepted.
                        if (addressSize.IsAddress32)
                        {
                            return addrtyp == 32 ? TryBuildFieldSetAtAddress(context, field, irValue, irObjectS, null) : null;
                        }
                        return addrtyp == 64 ? TryBuildFieldSetAtAddress(context, field, irValue, irObjectS, null) : null;
                    }
                }
                // Reached when there is no object or when the integer's width does not match the
                // address size.
                return null;
            }
        }
    }
}
