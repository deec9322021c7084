/*
 * Maps certain CLR types to IR types for the module builder: single and double precision floats, a
 * string pointer, a generic pointer, a lambda type and a struct. Each nested class implements
 * `Builders.ICustomTypeBuilder.Build` explicitly and returns `Some`, unless an exception is thrown
 * first. The pointer, lambda and struct builders take generic arguments from the incoming `Type`
 * and resolve them recursively through the shared `Builders.IRTypeBuilder.Instance`. Argument
 * indices, loop bounds and qualifier flags come from `Licensing.EmbeddedData` reads instead of
 * literals.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomTypeBuilders
        {
            internal sealed class SingleTypeBuilder : Builders.ICustomTypeBuilder
            {
                /// <summary>
                /// Ignores both `typeContext` and `type`, so every type routed here becomes a
                /// `Single` floating-point type in the module's `IRContext`.
                /// </summary>
                FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, Type type)
                {
                    Constructs.IRContext irContext = context.IRContext;
                    return FSharpOption<Constructs.IRType>.Some(new Constructs.IRFloatingPointType(irContext, FloatingPointKind.Single));
                }
            }

            internal sealed class DoubleTypeBuilder : Builders.ICustomTypeBuilder
            {
                /// <summary>
                /// Same as the single builder, except it uses the `Double` kind.
                /// </summary>
                FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, Type type)
                {
                    Constructs.IRContext irContext = context.IRContext;
                    return FSharpOption<Constructs.IRType>.Some(new Constructs.IRFloatingPointType(irContext, FloatingPointKind.Double));
                }
            }

            internal sealed class StringPointerTypeBuilder : Builders.ICustomTypeBuilder
            {
                FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, Type type)
                {
                    // Each qualifier flag is true when its embedded integer is nonzero; the
                    // `TypeQualifier` constructor decides what each position means.
                    TypeQualifier qualifier = new TypeQualifier(
                        Licensing.EmbeddedData.ReadInt32(96600) != 0,
                        Licensing.EmbeddedData.ReadInt32(96604) != 0);
                    // No element type is built here: `CreateString` supplies it. Pointer width
                    // follows the compile options' address size, and the address space is fixed at
                    // `Generic`.
                    return FSharpOption<Constructs.IRType>.Some(
                        Constructs.IRPointerType.CreateString(
                            context.IRContext,
                            context.CompileOptions.AddressSize,
                            qualifier,
                            FSharpOption<AddressSpace>.Some(AddressSpace.Generic)));
                }
            }

            internal sealed class PointerTypeBuilder : Builders.ICustomTypeBuilder
            {
                FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, Type type)
                {
                    // The embedded index picks one generic argument. A non-generic type yields an
                    // empty array, so this indexing throws.
                    Type elementType = type.GetGenericArguments()[Licensing.EmbeddedData.ReadInt32(96608)];
                    // The element type is built recursively by the shared builder, so nested
                    // pointers, structs or lambdas resolve under the same rules.
                    Constructs.IRType irElementType = Builders.IRTypeBuilder.Instance.Build(context, elementType);
                    TypeQualifier qualifier = new TypeQualifier(
                        Licensing.EmbeddedData.ReadInt32(96612) != 0,
                        Licensing.EmbeddedData.ReadInt32(96616) != 0);
                    AddressSpace addressSpace = AddressSpace.Generic;
                    AddressSize addressSize = context.CompileOptions.AddressSize;
                    // Unlike the string pointer, this passes the built element type and a trailing
                    // null argument to `Create`.
                    return FSharpOption<Constructs.IRType>.Some(
                        Constructs.IRPointerType.Create(
                            context.IRContext,
                            addressSize,
                            irElementType,
                            qualifier,
                            FSharpOption<AddressSpace>.Some(addressSpace),
                            null));
                }
            }

            internal sealed class LambdaTypeBuilder : Builders.ICustomTypeBuilder
            {
                FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, Type type)
                {
                    Type[] typeArguments = type.GetGenericArguments();
                    // Domain and range are both picked from the same argument array by separate
                    // embedded indices, so the lambda type depends on argument order.
                    Type domainType = typeArguments[Licensing.EmbeddedData.ReadInt32(96620)];
                    Type rangeType = typeArguments[Licensing.EmbeddedData.ReadInt32(96624)];
                    // The domain is built before the range; both calls go through the shared
                    // builder.
                    Constructs.IRType irDomainType = Builders.IRTypeBuilder.Instance.Build(context, domainType);
                    Constructs.IRType irRangeType = Builders.IRTypeBuilder.Instance.Build(context, rangeType);
                    return FSharpOption<Constructs.IRType>.Some(Constructs.IRLambdaType.Create(context.IRContext, irDomainType, irRangeType));
                }
            }

            internal sealed class StructTypeBuilder : Builders.ICustomTypeBuilder
            {
                FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, Type type)
                {
                    Type[] typeArguments = type.GetGenericArguments();
                    if (typeArguments == null)
                    {
                        throw new ArgumentNullException(Licensing.StringPool.ReadString(4068));
                    }

                    // Sized to the argument count; any slot the loop does not visit stays null in
                    // `fieldTypes`.
                    Constructs.IRType[] fieldTypes = new Constructs.IRType[typeArguments.Length];
                    int index = Licensing.EmbeddedData.ReadInt32(96628);
                    int last = typeArguments.Length - Licensing.EmbeddedData.ReadInt32(96632);
                    // If the computed last index is below the start index, the loop is skipped and
                    // no field type is built.
                    if (last >= index)
                    {
                        do
                        {
                            fieldTypes[index] = Builders.IRTypeBuilder.Instance.Build(context, typeArguments[index]);
                            index += Licensing.EmbeddedData.ReadInt32(96636);
                        }
                        while (index != last + Licensing.EmbeddedData.ReadInt32(96640));
                    }

                    // Only the field types are supplied; the other two building parameters are
                    // passed as null.
                    Constructs.IRStructOrUnionBuildingParam buildingParam = Constructs.IRStructOrUnionBuildingParam.Create(
                        fieldTypes,
                        null,
                        null);
                    Constructs.IRContext irContext = context.IRContext;
                    TypeQualifier qualifier = new TypeQualifier(
                        Licensing.EmbeddedData.ReadInt32(96644) != 0,
                        Licensing.EmbeddedData.ReadInt32(96648) != 0);
                    // References to this struct are hinted to use the `Generic` address space with
                    // embedded qualifier flags.
                    FSharpOption<Constructs.IRRefTypeHint> refTypeHint = FSharpOption<Constructs.IRRefTypeHint>.Some(
                        new Constructs.IRRefTypeHint(qualifier, AddressSpace.Generic));
                    return FSharpOption<Constructs.IRType>.Some(new Constructs.IRStructType(irContext, buildingParam, refTypeHint));
                }
            }
        }
    }
}
