/*
 * Maps CLR types to IR types and turns IR lambda types into device or kernel function types.
 * BuildType first checks the module cache and then asks each overload rule in turn, keeping the
 * first that yields a type. Each Try rule returns null (F# None) to decline, so the next rule can
 * try. Rules receive a curried build function for their own recursive lookups, as the enum rule
 * does for its underlying type. BuildClrObjectType accepts any type and sets whether its result
 * may be cached.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Alea.Constructs;

namespace Alea
{
    public static partial class Builders
    {
        public sealed partial class IRTypeBuilder : OverloadableBuilder<Type, ICustomTypeBuilder>
        {
            /// <summary>
            /// A lambda whose input type is void becomes a device function with no parameters. Any
            /// other lambda is passed to the shared lambda builder.
            /// </summary>
            public IRType BuildDeviceFunctionTypeFromLambdaType(IRModuleBuildingContext ctx, IRType irLambdaType)
            {
                var @this = this;
                IRType voidInputOpt = irLambdaType.Lambda.InputType;
                // TryVoid is non-null only when the input is the void type.
                if (voidInputOpt.TryVoid != null) {
                    return @this.BuildDeviceFunctionType(ctx, irLambdaType.Lambda.OutputType, ListModule.Empty<IRType>());
                } else {
                    return Builders.BuildDeviceFunctionTypeFromLambda(this, ctx, irLambdaType);
                }
            }
            /// <summary>
            /// Same split as the device case, but a kernel cannot come from a void-input lambda, so
            /// that case throws instead of yielding an empty parameter list.
            /// </summary>
            public IRType BuildKernelFunctionTypeFromLambdaType(IRModuleBuildingContext ctx, IRType irLambdaType)
            {
                IRType voidInputOpt = irLambdaType.Lambda.InputType;
                if (voidInputOpt.TryVoid != null) {
                    throw new System.Exception(Licensing.StringPool.GetMessage(71089));
                } else {
                    return Builders.BuildKernelFunctionTypeFromLambda(this, ctx, irLambdaType);
                }
            }
            /// <summary>
            /// Runs the pooled format string through F# printf with a callback continuation, so the
            /// caller receives the formatted message as any T, given the CLR type as the one format
            /// argument.
            /// </summary>
            internal T FormatTypeMessage<T>(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<Type, T>>(
                    new FormatStringCallback<T>(),
                    new PrintfFormat<FSharpFunc<Type, T>, Unit, string, T, Type>(Licensing.StringPool.GetMessage(71188))).Invoke(clrType);
            }
            /// <summary>
            /// Builds the IR type of a CLR type: the module's cache first, then the rules of
            /// CreateOverloadBuilders in order, the first that accepts the type winning. A type
            /// that allows it is cached for the module.
            /// </summary>
            internal IRType BuildType(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // This must run before any cache lookup or rule, so nothing is built while the
                // builder is inactive.
                this.CheckActivation();
                var cached = ctx.TryGetCachedIRType(clrType);
                if (cached != null)
                    return cached.Value;
                // TryPick stops at the first rule returning Some. ResolvePhaseInvoker gives every
                // rule the same ctx, typeCtx and clrType.
                var irType = ListModule.TryPick(new ResolvePhaseInvoker(ctx, typeCtx, clrType, new TypeBuilderInvoker(this, ctx)), this.CreateOverloadBuilders<Type>());
                if (irType == null)
                    throw new Exception(string.Format("IRType is not supported by class IRTypeBuilder: {0}.", clrType));
                // A missing canCacheOpt counts as cacheable. Only an explicit Some(false) keeps
                // the type out of the cache, so it is built again on the next request.
                if (irType.Value.canCacheOpt == null || irType.Value.canCacheOpt.Value)
                    ctx.CacheIRType(clrType, irType.Value);
                return irType.Value;
            }

            /// <summary>The builders registered for the type itself, newest first.</summary>
            internal FSharpOption<IRType> TryBuildFromCustomBuilders(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // Only exact-type registrations count here. A closed generic type with no entry of
                // its own falls to the generic-definition rule.
                if (!this.customBuilders.ContainsKey(clrType))
                    return null;
                // Registered builders are tried in list order, and the first that returns a type
                // wins.
                return ListModule.TryPick(new CustomTypeBuildClosure(ctx, typeCtx, clrType), this.customBuilders[clrType]);
            }

            /// <summary>
            /// The builders registered for the generic definition of the type, as the ref cell,
            /// function and tuple builders are.
            /// </summary>
            internal FSharpOption<IRType> TryBuildFromGenericCustomBuilders(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // For example, a closed generic type is looked up by its open definition, so one
                // registration covers every instantiation. Non-generic types are declined before
                // GetGenericTypeDefinition, which would throw on them.
                if (!clrType.IsGenericType || !this.customBuilders.ContainsKey(clrType.GetGenericTypeDefinition()))
                    return null;
                return ListModule.TryPick(new CustomTypeBuilderBuildClosure(ctx, typeCtx, clrType), this.customBuilders[clrType.GetGenericTypeDefinition()]);
            }

            internal FSharpOption<IRType> TryBuildFromCustomAttributes(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // Each attribute implementing ICustomTypeBuilder is tried in the array order
                // reflection returns, and the first match wins. Whether inherited attributes count
                // depends on an embedded setting.
                return ArrayModule.TryPick<object, IRType>(
                    new CustomAttributeMatcher(ctx, typeCtx, clrType),
                    clrType.GetCustomAttributes(typeof(ICustomTypeBuilder), Licensing.EmbeddedData.GetInt(115279) != 0));
            }
            internal FSharpOption<IRType> TryBuildEnum(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                if (clrType.IsEnum) {
                    Type underlyingTypeArg = clrType.GetEnumUnderlyingType();
                    // An enum has no IR form of its own. It goes back through the build function
                    // as its underlying integer type, so it gets the same IR type as that integer.
                    return FSharpOption<IRType>.Some(FSharpFunc<IRTypeBuilderContext, Type>.InvokeFast<IRType>(build, typeCtx, underlyingTypeArg));
                } else {
                    return null;
                }
            }
            internal FSharpOption<IRType> TryBuildStructOrUnion(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // Only simple value types become structs or unions. Other value types are declined
                // here.
                if (Licensing.PlatformInterop.ReflectionUtil.IsSimpleValueType(clrType)) {
                    // Blittability drives both the field order request and, further down, whether
                    // marshalled offsets and size are recorded.
                    bool autoNaturalAlignmentOpt = Licensing.PlatformInterop.ReflectionUtil.IsBlittable(clrType);
                    System.Reflection.FieldInfo[] clrFieldsOpt = Licensing.PlatformInterop.ReflectionUtil.GetFieldsInLayoutOrder(clrType, FSharpOption<bool>.Some(autoNaturalAlignmentOpt));
                    if (clrFieldsOpt == null) {
                        // A null field array is rejected outright rather than treated as an empty
                        // struct.
                        throw new ArgumentNullException(Licensing.StringPool.GetMessage(4068));
                    }
                    var fields = clrFieldsOpt.Select(fieldInfo => Builders.BuildStructField(build, ctx, typeCtx, clrType, fieldInfo)).ToArray();
                    IRStructOrUnionAlignmentKind alignmentKindOpt;
                    // A packed type must not also give an explicit alignment. Packing together
                    // with a specified alignment is an error.
                    if (Licensing.PlatformInterop.PackedPattern(clrType).IsChoice1Of2) {
                        if (Licensing.PlatformInterop.AlignmentPattern(clrType).IsChoice2Of2) {
                            alignmentKindOpt = IRStructOrUnionAlignmentKind.Packed;
                        } else {
                            throw new System.Exception(Licensing.StringPool.GetMessage(71233));
                        }
                    } else {
                        // An explicit alignment value is kept as Specified. With none, alignment
                        // is natural.
                        var alignmentClr = Licensing.PlatformInterop.AlignmentPattern(clrType);
                        if (alignmentClr.IsChoice1Of2) {
                            alignmentKindOpt = IRStructOrUnionAlignmentKind.NewSpecified(((FSharpChoice<int, Unit>.Choice1Of2)alignmentClr).Item);
                        } else {
                            alignmentKindOpt = IRStructOrUnionAlignmentKind.Natural;
                        }
                    }
                    IRStructOrUnionBuildingParam structOrUnionBuildingParamArg;
                    // The layout hint is built only for blittable types, because Marshal.OffsetOf
                    // and Marshal.SizeOf describe the marshalled layout that such types share with
                    // managed memory.
                    if (autoNaturalAlignmentOpt) {
                        int[] offsets = clrFieldsOpt.Select(fieldInfo => System.Runtime.InteropServices.Marshal.OffsetOf(clrType, fieldInfo.Name).ToInt32()).ToArray();
                        // Marshal.SizeOf(Type) rejects generic types, so a generic struct is
                        // measured through a default instance from Activator.CreateInstance
                        // instead.
                        int size = clrType.IsGenericType ? System.Runtime.InteropServices.Marshal.SizeOf(System.Activator.CreateInstance(clrType)) : System.Runtime.InteropServices.Marshal.SizeOf(clrType);
                        structOrUnionBuildingParamArg = IRStructOrUnionBuildingParam.Create(fields, FSharpOption<IRStructOrUnionAlignmentKind>.Some(alignmentKindOpt), FSharpOption<IRStructOrUnionLayoutHint>.Some(new IRStructOrUnionLayoutHint(offsets, size)));
                    } else {
                        structOrUnionBuildingParamArg = IRStructOrUnionBuildingParam.Create(fields, FSharpOption<IRStructOrUnionAlignmentKind>.Some(alignmentKindOpt), null);
                    }
                    // The union pattern only chooses the IR node kind. Fields, alignment and hint
                    // are the same for both kinds.
                    bool isUnion = Licensing.PlatformInterop.UnionPattern(clrType).IsChoice1Of2;
                    var mk_ctx = ctx.IRContext;
                    return FSharpOption<IRType>.Some(isUnion ? new IRUnionType(mk_ctx, structOrUnionBuildingParamArg, null) : new IRStructType(mk_ctx, structOrUnionBuildingParamArg, null));
                } else {
                    return null;
                }
            }
            internal FSharpOption<IRType> TryBuildArray(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                if (clrType.IsArray) {
                    return Builders.BuildArrayType(build, ctx, typeCtx, clrType, null);
                } else {
                    return null;
                }
            }
            internal FSharpOption<IRType> TryBuildDelegate(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // The test is on the base type, so only direct subclasses of MulticastDelegate or
                // its subclasses match. For System.Object the base type is null, and
                // IsAssignableFrom returns false.
                if (typeof(System.MulticastDelegate).IsAssignableFrom(clrType.BaseType)) {
                    return Builders.BuildDelegateType(build, typeCtx, clrType, null);
                } else {
                    return null;
                }
            }
            internal FSharpOption<IRType> TryBuildNonDelegateType(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // This is the complement of the delegate test among reference types. Value types
                // that were not simple value types are declined here as well.
                if (!clrType.IsValueType && !typeof(System.MulticastDelegate).IsAssignableFrom(clrType.BaseType)) {
                    return Builders.BuildClassType(build, ctx, typeCtx, clrType, null);
                } else {
                    return null;
                }
            }
            internal FSharpOption<IRType> BuildClrObjectType(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build, IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // This fallback accepts any type, wrapping the CLR type as an opaque object type
                // without looking at its members.
                IRType clrObjectType = new IRCLRObjectType(ctx.IRContext, clrType);
                // An embedded setting decides this flag. BuildType caches the result only when the
                // flag is true.
                clrObjectType.canCacheOpt = FSharpOption<bool>.Some(Licensing.EmbeddedData.GetInt(115331) != 0);
                return FSharpOption<IRType>.Some(clrObjectType);
            }
        }
    }
}
