/*
 * Turns CLR types into IR type descriptions and decides how function parameters are passed.
 * BuildIRType runs an ordered list of curried rules through TryPick. Each rule gets a recursive
 * type-building function, the module context and the CLR type, and the first rule to return Some
 * wins. If none match, UnsupportedTypeFallback formats a failure message with the type.
 * BuildStructType maps a struct's fields to named members with marshalled offsets and size, picks
 * an alignment kind from marker attributes, and caches any struct it builds in the context. Small
 * closure classes build release-option contexts for a fixed address size and reject or choose
 * by-ref and by-value parameter slots.
 */
#pragma warning disable 1591

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    /// <summary>
    /// Type description builders.
    /// </summary>
    public static partial class Builders
    {
        public sealed partial class IRTypeBuilder : OverloadableBuilder<Type, ICustomTypeBuilder>
        {
            /// <summary>
            /// Builds the struct with members, offsets and size in the field order that
            /// TryGetStructFields returns, so members[i] and offsets[i] always describe the same
            /// field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpOption<Constructs.IRType> BuildStructType(FSharpFunc<Type, Constructs.IRType> buildType, Contexts.IRModuleBuildingContext context, Type clrType)
            {
                FSharpOption<Constructs.IRType> result;
                // A None from TryGetStructFields means this type is not handled as a struct. The method then
                // returns None so the caller can try the next rule.
                FSharpOption<FieldInfo[]> fieldsOption = Util.CLRTypeUtil.TryGetStructFields(clrType);
                if (fieldsOption == null)
                {
                    result = null;
                }
                else
                {
                    FieldInfo[] fields = fieldsOption.Value;
                    // The option can be Some while holding a null array; that case fails here
                    // instead of with a NullReferenceException at fields.Length.
                    if (fields == null)
                    {
                        throw new ArgumentNullException(Resources2.StringTable.GetString2(261906));
                    }

                    // Each member's IR type comes from the struct-field builder, which also
                    // receives buildType, so a field of a nested struct type is resolved through
                    // the same rule chain.
                    Tuple<string, Constructs.IRType>[] members = new Tuple<string, Constructs.IRType>[fields.Length];
                    for (int index = 0; index < fields.Length; index++)
                    {
                        members[index] = new Tuple<string, Constructs.IRType>(fields[index].Name, IRStructOrUnionFieldTypeBuilder.Instance.Build(buildType, context, fields[index]));
                    }

                    // Offsets come from the marshalled layout, not the managed one. For a
                    // sequential struct { int a; double b; } with default packing, this gives
                    // offsets 0 and 8, and Marshal.SizeOf below gives 16. Marshal.OffsetOf throws
                    // ArgumentException for a field name it cannot find in a marshallable layout.
                    int[] offsets = new int[fields.Length];
                    for (int index = 0; index < fields.Length; index++)
                    {
                        offsets[index] = Marshal.OffsetOf(clrType, fields[index].Name).ToInt32();
                    }

                    // The hint carries both the per-field offsets and the total marshalled size,
                    // so trailing padding is kept.
                    Constructs.IRStructOrUnionLayoutHint layoutHint = new Constructs.IRStructOrUnionLayoutHint(offsets, Marshal.SizeOf(clrType));

                    // There are three cases. With the second marker attribute, the type must have
                    // no alignment value, or an exception is thrown, and the result is Packed.
                    // Without that attribute, an int from TryGetAlignment becomes Specified (for
                    // example 16 gives Specified 16). No value gives Natural.
                    Constructs.IRStructOrUnionAlignmentKind alignment;
                    if (Util.CLRTypeUtil.HasSecondMarkerAttribute(clrType).IsChoice1Of2)
                    {
                        FSharpChoice<int, Unit> packedAlignment = Util.CLRTypeUtil.TryGetAlignment(clrType);
                        // Choice2Of2 means no alignment value was found; a packed type that also
                        // declares an alignment is refused.
                        if (!packedAlignment.IsChoice2Of2)
                        {
                            throw new Exception(Resources2.StringTable.GetString2(261934));
                        }
                        alignment = Constructs.IRStructOrUnionAlignmentKind.Packed;
                    }
                    else
                    {
                        FSharpChoice<int, Unit> explicitAlignment = Util.CLRTypeUtil.TryGetAlignment(clrType);
                        if (explicitAlignment.IsChoice1Of2)
                        {
                            alignment = Constructs.IRStructOrUnionAlignmentKind.NewSpecified(((FSharpChoice<int, Unit>.Choice1Of2)explicitAlignment).Item);
                        }
                        else
                        {
                            alignment = Constructs.IRStructOrUnionAlignmentKind.Natural;
                        }
                    }

                    Constructs.IRStructOrUnionBuildingParam buildingParam = Constructs.IRStructOrUnionBuildingParam.Create(
                        members,
                        FSharpOption<Constructs.IRStructOrUnionAlignmentKind>.Some(alignment),
                        FSharpOption<Constructs.IRStructOrUnionLayoutHint>.Some(layoutHint));

                    // A type with the first marker attribute is refused here, after its members
                    // and layout have already been built, so no IRStructType or cache entry is
                    // produced for it.
                    if (Util.CLRTypeUtil.HasFirstMarkerAttribute(clrType).IsChoice1Of2)
                    {
                        throw new Exception(Resources2.StringTable.GetString2(262004));
                    }

                    // No reference-type hint is given, so the struct type is created without one.
                    FSharpOption<Constructs.IRRefTypeHint> refTypeHint = null;
                    result = FSharpOption<Constructs.IRType>.Some(new Constructs.IRStructType(context.IRContext, buildingParam, refTypeHint));
                }

                // The result is cached in the context only when it is Some. A type that TryGetStructFields
                // declines leaves no cache entry, so the other rules can still try it.
                OptionModule.Iterate(new CacheTypeAction(context, clrType), result);
                return result;
            }

            /// <summary>
            /// Always returns Some and wraps the CLR type as an object type without looking at its
            /// members.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpOption<Constructs.IRType> BuildClrObjectType(FSharpFunc<Type, Constructs.IRType> buildType, Contexts.IRModuleBuildingContext context, Type clrType)
            {
                return FSharpOption<Constructs.IRType>.Some(new Constructs.IRCLRObjectType(context.IRContext, clrType));
            }

            /// <summary>
            /// Returns seven rules as a fresh F# list on every call. Their order matters because
            /// BuildIRType stops at the first rule that yields Some. Each rule is curried: it takes
            /// buildType, then the context, then the type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FSharpList<FSharpFunc<FSharpFunc<Type, Constructs.IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>>> GetTypeBuilderRules<TContext, TType>()
                where TContext : Contexts.IRModuleBuildingContext
                where TType : Type
            {
                // Every rule holds a reference to this builder so it can call back into its build
                // methods.
                FSharpFunc<FSharpFunc<Type, Constructs.IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>>[] rules =
                {
                    new ReferenceTypeRule<TContext, TType>(this),
                    new ObjectTypeRule<TContext, TType>(this),
                    new TypeBuilderBridge<TContext, TType>(this),
                    new ArrayTypeRule<TContext, TType>(this),
                    new PointerTypeRule<TContext, TType>(this),
                    new DelegateTypeRule<TContext, TType>(this),
                    new ContextResolverPartialClosure<TContext, TType>(this)
                };
                return ListModule.OfArray(rules);
            }

            /// <summary>
            /// Formats a resource string with the CLR type and passes the text to FailureFunction,
            /// whose result is returned. The generic return type lets the call stand in for any
            /// expected value, as BuildIRType does for IRType.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal T UnsupportedTypeFallback<T>(Contexts.IRModuleBuildingContext context, Type clrType)
            {
                return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<Type, T>>(
                    new FailureFunction<T>(),
                    new PrintfFormat<FSharpFunc<Type, T>, Unit, string, T, Type>(Resources2.StringTable.GetString2(262034))).Invoke(clrType);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Constructs.IRType BuildIRType(Contexts.IRModuleBuildingContext context, Type clrType)
            {
                // Checks, through the F# self-reference cell, that the builder has finished
                // construction before any rule runs.
                LanguagePrimitives.IntrinsicFunctions.CheckThis<IRTypeBuilder>(SelfRef.contents).CheckActivation();
                // This resolver is the recursive entry passed to every rule, so nested types
                // (fields, elements, pointees) are built against the same context.
                FSharpFunc<Type, Constructs.IRType> buildType = new ModuleTypeResolver(this, context);
                var rules = GetTypeBuilderRules<Contexts.IRModuleBuildingContext, Type>();
                // CandidateTypeMatcher applies each rule to the context, type and resolver in list
                // order, and TryPick stops at the first Some.
                FSharpOption<Constructs.IRType> found = ListModule.TryPick(new CandidateTypeMatcher(context, clrType, buildType), rules);
                if (found == null)
                {
                    return UnsupportedTypeFallback<Constructs.IRType>(context, clrType);
                }
                return found.Value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Contexts.IRModuleBuildingContext CreateModuleContext(Common.CompileOptions options)
            {
                // The context gets the given options, an empty byte array wrapped in Some, and the
                // flag true.
                return new Contexts.IRModuleBuildingContext(options, FSharpOption<byte[]>.Some(new byte[0]), true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Lazy<Contexts.IRModuleBuildingContext> GetContextForAddressSize(Common.AddressSize addressSize)
            {
                // Any address size tag other than Address64 falls through to the 32-bit context.
                if (addressSize.Tag == Common.AddressSize.Tags.Address64)
                {
                    return Address64Context;
                }
                return Address32Context;
            }
        }

        /// <summary>
        /// On each call this copies every field of CompileOptions.Release into a new options value,
        /// setting only the address size to Address32, and then builds a context from it through
        /// the owner.
        /// </summary>
        [Serializable]
        internal class Address32ContextFactory : FSharpFunc<Unit, Contexts.IRModuleBuildingContext>
        {
            /// <summary>
            /// The builder whose CreateModuleContext is used; it is set once in the constructor.
            /// </summary>
            public IRTypeBuilder OwnerBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Address32ContextFactory(IRTypeBuilder ownerBuilder)
            {
                OwnerBuilder = ownerBuilder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Contexts.IRModuleBuildingContext Invoke(Unit unit)
            {
                IRTypeBuilder owner = OwnerBuilder;
                Common.CompileOptions release = Common.CompileOptions.Release;
                return owner.CreateModuleContext(new Common.CompileOptions(release.moduleName, Common.AddressSize.Address32, release.deviceArch, release.varDebug, release.fixInlineFunctionIssue, release.debug, release.linkageOpt, release.flushToZero, release.linkagePrecSqrt, release.linkagePrecDiv, release.fma2, release.jitMaxRegisters, release.cacheMode));
            }
        }

        /// <summary>
        /// Works like the 32-bit factory, except that the copied release options get Address64.
        /// </summary>
        [Serializable]
        internal class Address64ContextFactory : FSharpFunc<Unit, Contexts.IRModuleBuildingContext>
        {
            public IRTypeBuilder OwnerBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Address64ContextFactory(IRTypeBuilder ownerBuilder)
            {
                OwnerBuilder = ownerBuilder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Contexts.IRModuleBuildingContext Invoke(Unit unit)
            {
                IRTypeBuilder owner = OwnerBuilder;
                Common.CompileOptions release = Common.CompileOptions.Release;
                return owner.CreateModuleContext(new Common.CompileOptions(release.moduleName, Common.AddressSize.Address64, release.deviceArch, release.varDebug, release.fixInlineFunctionIssue, release.debug, release.linkageOpt, release.flushToZero, release.linkagePrecSqrt, release.linkagePrecDiv, release.fma2, release.jitMaxRegisters, release.cacheMode));
            }
        }

        /// <summary>
        /// Each call returns a new, separate IRTypeBuilder.
        /// </summary>
        [Serializable]
        internal class IRTypeBuilderFactory : FSharpFunc<Unit, IRTypeBuilder>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeBuilderFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IRTypeBuilder Invoke(Unit unit)
            {
                return new IRTypeBuilder();
            }
        }

        /// <summary>
        /// Chooses a parameter slot by checking in this order: bool types fail, unsized types fail,
        /// value structs and reference types go by reference, and everything else goes by value.
        /// </summary>
        [Serializable]
        internal class ParamSlotChooser : FSharpFunc<Constructs.IRType, Constructs.IRFunctionParamSlot>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamSlotChooser()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRFunctionParamSlot Invoke(Constructs.IRType paramType)
            {
                // TryBool being Some marks a bool type, which is refused as a parameter before any
                // size check.
                if (paramType.TryBool != null)
                {
                    return Common.compilefailwith<Constructs.IRFunctionParamSlot>(Common.CompileError.NewInvalidFunctionExpression(Resources2.StringTable.GetString2(262080)));
                }
                // A type without size info cannot be laid out as a parameter, so compilation fails
                // with a message that includes the type.
                if (paramType.TrySizeInfo == null)
                {
                    return Common.compilefailwith<Constructs.IRFunctionParamSlot>(Common.CompileError.NewInvalidFunctionExpression(
                        PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, string>>(
                            new PrintfFormat<FSharpFunc<Constructs.IRType, string>, Unit, string, string, Constructs.IRType>(Resources2.StringTable.GetString2(262196))).Invoke(paramType)));
                }
                if (paramType.IsValStruct)
                {
                    // A value struct is passed by reference with the qualifier TypeQualifier(true,
                    // false) in the generic address space, instead of being copied.
                    return Constructs.IRFunctionParamSlot.NewByRef(paramType, new Common.TypeQualifier(true, false), Common.AddressSpace.Generic);
                }
                if (paramType.IsRefType)
                {
                    // A reference type keeps the qualifier and address space stored in its own
                    // reference-type hint.
                    return Constructs.IRFunctionParamSlot.NewByRef(paramType, paramType.RefTypeHint.typeQualifier, paramType.RefTypeHint.addressSpace2);
                }
                // A sized, non-bool scalar reaches this point and is passed by value.
                return Constructs.IRFunctionParamSlot.NewByVal(paramType);
            }
        }

        /// <summary>
        /// Runs the same bool and size checks as ParamSlotChooser, but then always returns a
        /// by-value slot, even for value structs and reference types.
        /// </summary>
        [Serializable]
        internal class ByValParamSlotFactory : FSharpFunc<Constructs.IRType, Constructs.IRFunctionParamSlot>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ByValParamSlotFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRFunctionParamSlot Invoke(Constructs.IRType paramType)
            {
                if (paramType.TryBool != null)
                {
                    return Common.compilefailwith<Constructs.IRFunctionParamSlot>(Common.CompileError.NewInvalidFunctionExpression(Resources2.StringTable.GetString2(262270)));
                }
                if (paramType.TrySizeInfo == null)
                {
                    return Common.compilefailwith<Constructs.IRFunctionParamSlot>(Common.CompileError.NewInvalidFunctionExpression(
                        PrintfModule.PrintFormatToStringThen<FSharpFunc<Constructs.IRType, string>>(
                            new PrintfFormat<FSharpFunc<Constructs.IRType, string>, Unit, string, string, Constructs.IRType>(Resources2.StringTable.GetString2(262386))).Invoke(paramType)));
                }
                return Constructs.IRFunctionParamSlot.NewByVal(paramType);
            }
        }

        [Serializable]
        internal class ParamSlotTypeMapper : FSharpFunc<Constructs.IRFunctionParamSlot, Constructs.IRType>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamSlotTypeMapper()
            {
            }

            /// <summary>
            /// Gives back the slot's IR type whether the slot is by-ref or by-value, so the passing
            /// mode is dropped.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Constructs.IRFunctionParamSlot slot)
            {
                return slot.Type;
            }
        }

        [Serializable]
        internal class KernelParamSlotTypeMapper : FSharpFunc<Constructs.IRFunctionParamSlot, Constructs.IRType>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal KernelParamSlotTypeMapper()
            {
            }

            /// <summary>
            /// Like ParamSlotTypeMapper, this returns only the slot's type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRType Invoke(Constructs.IRFunctionParamSlot slot)
            {
                return slot.Type;
            }
        }

        /// <summary>
        /// Adapts an attribute object found on a type into a call to the ICustomTypeBuilder it
        /// implements, using the captured context and type.
        /// </summary>
        [Serializable]
        internal class CustomAttributeTypeResolver : FSharpFunc<object, FSharpOption<Constructs.IRType>>
        {
            public Contexts.IRModuleBuildingContext Context;
            public Type ClrType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CustomAttributeTypeResolver(Contexts.IRModuleBuildingContext context, Type clrType)
            {
                Context = context;
                ClrType = clrType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRType> Invoke(object attribute)
            {
                // F# UnboxGeneric throws InvalidCastException if the attribute does not implement
                // ICustomTypeBuilder. A None result from Build lets the caller move on to other
                // builders.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomTypeBuilder>(attribute).Build(Context, ClrType);
            }
        }

        /// <summary>
        /// Does the same as CustomAttributeTypeResolver for a value that is already typed as
        /// ICustomTypeBuilder, so no unboxing is needed.
        /// </summary>
        [Serializable]
        internal class CustomTypeBuildCaller : FSharpFunc<ICustomTypeBuilder, FSharpOption<Constructs.IRType>>
        {
            public Contexts.IRModuleBuildingContext Context;
            public Type ClrType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CustomTypeBuildCaller(Contexts.IRModuleBuildingContext context, Type clrType)
            {
                Context = context;
                ClrType = clrType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRType> Invoke(ICustomTypeBuilder builder)
            {
                return builder.Build(Context, ClrType);
            }
        }

        [Serializable]
        internal partial class CustomTypeBuildFunc : FSharpFunc<ICustomTypeBuilder, FSharpOption<Constructs.IRType>>
        {
            public Contexts.IRModuleBuildingContext BuildingContext;
            public Type ClrType;
        }
    }
}
