/*
 * Maps CLR types to IR types inside a module-building context. Small F# function objects bind a
 * context and a struct-or-union field builder into per-field type resolvers, and
 * FieldTypeRuleApplier applies a curried context-then-field rule to one fixed pair. IRTypeBuilder
 * exposes Build overloads that fall back to lazily created 32-bit or 64-bit contexts, and it
 * builds device and kernel function types by choosing by-value or by-reference slots. Its Try*
 * lookup steps share one signature; each returns none when it does not apply and, except the plain
 * cache read, stores a found IR type in the context's cache.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// Curried rule that takes a context and returns a field resolver. The resolver comes from
        /// FieldTypeResolver and is narrowed to TField through an adapter.
        /// </summary>
        [Serializable]
        internal class AttributeFieldTypeRule<TContext, TField> : FSharpFunc<TContext, FSharpFunc<TField, FSharpOption<IRType>>>
            where TContext : IRModuleBuildingContext
            where TField : FieldInfo
        {
            /// <summary>
            /// Builder shared by every resolver that Invoke creates; only the context differs
            /// between calls.
            /// </summary>
            public IRStructOrUnionFieldTypeBuilder structFieldBuilder;

            internal AttributeFieldTypeRule(IRStructOrUnionFieldTypeBuilder builder)
            {
                structFieldBuilder = builder;
            }

            /// <summary>
            /// Each call captures the given context in a fresh resolver, so one rule object can
            /// serve many contexts.
            /// </summary>
            public override FSharpFunc<TField, FSharpOption<IRType>> Invoke(TContext ctx)
            {
                FSharpFunc<FieldInfo, FSharpOption<IRType>> resolver = new FieldTypeResolver(ctx, structFieldBuilder);
                return new FieldInfoCurriedAdapter<TField>(resolver);
            }
        }

        /// <summary>
        /// Binds a context and a builder so that the field is the only argument left.
        /// </summary>
        [Serializable]
        internal class StructFieldTypeResolver : FSharpFunc<FieldInfo, FSharpOption<IRType>>
        {
            public IRModuleBuildingContext moduleContext;
            public IRStructOrUnionFieldTypeBuilder structFieldBuilder;

            internal StructFieldTypeResolver(IRModuleBuildingContext ctx, IRStructOrUnionFieldTypeBuilder builder)
            {
                moduleContext = ctx;
                structFieldBuilder = builder;
            }

            public override FSharpOption<IRType> Invoke(FieldInfo field)
            {
                // Returns the builder's option unchanged, so none means this builder has no custom
                // type for the field.
                return structFieldBuilder.TryGetReflectedCustomFieldType(moduleContext, field);
            }
        }

        /// <summary>
        /// FSharpFunc is a class and has no variance, so a FieldInfo function cannot be used where
        /// a TField function is expected. This wrapper narrows the input, and any TField passes
        /// straight through because TField derives from FieldInfo.
        /// </summary>
        [Serializable]
        internal class FieldInfoFuncAdapter<TField> : FSharpFunc<TField, FSharpOption<IRType>>
            where TField : FieldInfo
        {
            public FSharpFunc<FieldInfo, FSharpOption<IRType>> innerFunc;

            internal FieldInfoFuncAdapter(FSharpFunc<FieldInfo, FSharpOption<IRType>> func)
            {
                innerFunc = func;
            }

            public override FSharpOption<IRType> Invoke(TField field)
            {
                return innerFunc.Invoke(field);
            }
        }

        /// <summary>
        /// Same shape as AttributeFieldTypeRule, but the resolver comes from
        /// StructFieldTypeResolver.
        /// </summary>
        [Serializable]
        internal class FieldInfoResolverFactory<TContext, TField> : FSharpFunc<TContext, FSharpFunc<TField, FSharpOption<IRType>>>
            where TContext : IRModuleBuildingContext
            where TField : FieldInfo
        {
            public IRStructOrUnionFieldTypeBuilder structFieldBuilder;

            internal FieldInfoResolverFactory(IRStructOrUnionFieldTypeBuilder builder)
            {
                structFieldBuilder = builder;
            }

            /// <summary>
            /// Builds a StructFieldTypeResolver for this context and narrows it to TField for the
            /// caller.
            /// </summary>
            public override FSharpFunc<TField, FSharpOption<IRType>> Invoke(TContext ctx)
            {
                FSharpFunc<FieldInfo, FSharpOption<IRType>> resolver = new StructFieldTypeResolver(ctx, structFieldBuilder);
                return new FieldInfoFuncAdapter<TField>(resolver);
            }
        }

        /// <summary>
        /// Holds one context and one field and turns any curried rule into that rule's result for
        /// the pair.
        /// </summary>
        [Serializable]
        internal class FieldTypeRuleApplier : FSharpFunc<FSharpFunc<IRModuleBuildingContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>, FSharpOption<IRType>>
        {
            public IRModuleBuildingContext moduleContext;
            public FieldInfo fieldInfo;

            internal FieldTypeRuleApplier(IRModuleBuildingContext ctx, FieldInfo field)
            {
                moduleContext = ctx;
                fieldInfo = field;
            }

            public override FSharpOption<IRType> Invoke(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>> phase)
            {
                // InvokeFast gives the same result as
                // phase.Invoke(moduleContext).Invoke(fieldInfo), but it can skip the intermediate
                // closure when phase is an optimized two-argument function.
                return FSharpFunc<IRModuleBuildingContext, FieldInfo>.InvokeFast<FSharpOption<IRType>>(phase, moduleContext, fieldInfo);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Sealed]
        public sealed partial class IRTypeBuilder : OverloadableBuilder<Type, ICustomTypeBuilder>
        {
            /// <summary>
            /// Reference cell pointing at this instance, set in the constructor; the custom-builder
            /// lookups read customBuilders through it.
            /// </summary>
            internal FSharpRef<IRTypeBuilder> SelfRef = null;

            /// <summary>
            /// One context per address size, created on first access by factories that receive this
            /// builder.
            /// </summary>
            internal Lazy<IRModuleBuildingContext> Address32Context;
            internal Lazy<IRModuleBuildingContext> Address64Context;

            internal IRTypeBuilder()
            {
                SelfRef = new FSharpRef<IRTypeBuilder>(this);
                Address32Context = Microsoft.FSharp.Control.LazyExtensions.Create(new Address32ContextFactory(this));
                Address64Context = Microsoft.FSharp.Control.LazyExtensions.Create(new Address64ContextFactory(this));
            }

            internal static Lazy<IRTypeBuilder> instanceLazy;
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static IRTypeBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }
            internal static int instanceInitState;

            /// <summary>
            /// Reads instanceLazy.Value, so the first access forces the shared lazy instance.
            /// </summary>
            public static IRTypeBuilder Instance { get { return instanceLazy.Value; } }

            /// <summary>
            /// Picks the lazy context that matches the current address size and forces it, so each
            /// call returns that context's single instance.
            /// </summary>
            public IRModuleBuildingContext DummyContext 
            {
                get
                {
                    return GetContextForAddressSize(Common.AddressSize.Current).Value;
                } 
            }

            public IRModuleBuildingContext DummyContext32
            {
                get
                {
                    return Address32Context.Value;
                }
            }

            public IRModuleBuildingContext DummyContext64
            {
                get
                {
                    return Address64Context.Value;
                }
            }

            public IRType Build(IRModuleBuildingContext ctx, Type clrType)
            {
                // Every overload ends here; the context argument decides which context's cache and
                // settings the build uses.
                return BuildIRType(ctx, clrType);
            }

            public IRType Build(Type clrType)
            {
                // Build32 and Build64 below pin the address size; this overload follows
                // Common.AddressSize.Current.
                return Build(DummyContext, clrType);
            }

            public IRType Build32(Type clrType)
            {
                return Build(DummyContext32, clrType);
            }

            public IRType Build64(Type clrType)
            {
                return Build(DummyContext64, clrType);
            }

            public IRType BuildDeviceFunctionType(IRModuleBuildingContext ctx, IRType irReturnType, FSharpList<IRType> irParamTypes)
            {
                IRFunctionParamSlot irReturnSlot;
                // The order of tests matters: void is checked first, and bool is checked before
                // size information, so a bool return is rejected even if it carries size info.
                if (irReturnType.TryVoid != null)
                {
                    irReturnSlot = IRFunctionParamSlot.NewByVal(irReturnType);
                }
                else if (irReturnType.TryBool != null)
                {
                    irReturnSlot = Common.compilefailwith<IRFunctionParamSlot>(Common.CompileError.NewInvalidFunctionExpression("bool"));
                }
                else if (irReturnType.TrySizeInfo != null)
                {
                    // Sized value structs and reference types are returned by reference in the
                    // generic address space, with a qualifier built from two false flags; other
                    // sized types go by value.
                    if (irReturnType.IsValStruct)
                    {
                        irReturnSlot = IRFunctionParamSlot.NewByRef(irReturnType, new Common.TypeQualifier(false, false), Common.AddressSpace.Generic);
                    }
                    else if (irReturnType.IsRefType)
                    {
                        irReturnSlot = IRFunctionParamSlot.NewByRef(irReturnType, new Common.TypeQualifier(false, false), Common.AddressSpace.Generic);
                    }
                    else
                    {
                        irReturnSlot = IRFunctionParamSlot.NewByVal(irReturnType);
                    }
                }
                else
                {
                    // Types without size information fail compilation, and the %A-formatted type
                    // goes into the message.
                    irReturnSlot = Common.compilefailwith<IRFunctionParamSlot>
                        ( Common.CompileError.NewInvalidFunctionExpression
                            ( PrintfModule
                                .PrintFormatToStringThen<FSharpFunc<IRType, string>>
                                (
                                new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string, IRType>
                                    ("type %A has no size information and thus cannot be used as return type of a device function")
                                )
                                .Invoke(irReturnType)
                            )
                        );
                }

                // Each parameter type gets a slot from ParamSlotChooser; Map keeps the list order,
                // so the slots line up with irParamTypes.
                var irParamSlots = ListModule.Map<IRType, IRFunctionParamSlot>(new ParamSlotChooser(), irParamTypes);

                var irCtx = ctx.IRContext;
                return new IRFunctionType(irCtx, irReturnSlot, irParamSlots);
            }

            /// <summary>
            /// Kernels accept only a void result; unlike device functions, every parameter becomes
            /// a by-value slot through ByValParamSlotFactory.
            /// </summary>
            public IRType BuildKernelFunctionType(IRModuleBuildingContext ctx, IRType irReturnType, FSharpList<IRType> irParamTypes)
            {
                IRFunctionParamSlot irReturnSlot;
                if (irReturnType.TryVoid != null)
                {
                    irReturnSlot = IRFunctionParamSlot.NewByVal(irReturnType);
                }
                else
                {
                    irReturnSlot = Common.compilefailwith<IRFunctionParamSlot>
                        (Common.CompileError.NewInvalidFunctionExpression
                            (PrintfModule
                                .PrintFormatToStringThen<FSharpFunc<IRType, string>>(
                                    new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string, IRType>
                                        ("kernel result type must be void but is %A"))
                                .Invoke(irReturnType)));
                }

                var irParamSlots = ListModule.Map<IRType, IRFunctionParamSlot>(new ByValParamSlotFactory(), irParamTypes);


                var irCtx = ctx.IRContext;
                return new IRFunctionType(irCtx, irReturnSlot, irParamSlots);
            }

            public IRType BuildDeviceFunctionTypeFromLambdaType(IRModuleBuildingContext ctx, IRType irLambdaType)
            {
                var irTopParamType = irLambdaType.Lambda.InputType;

                // A void input type means a parameterless lambda, so a lambda from void to T
                // becomes a device function with return type T and an empty parameter list.
                if (irTopParamType.TryVoid != null)
                {
                    return this.BuildDeviceFunctionType(ctx, irLambdaType.Lambda.OutputType, FSharpList<IRType>.Empty);
                }
                else
                {
                    return CreateDeviceFunctionType(this, ctx, irLambdaType);
                }
            }

            public IRType BuildKernelFunctionTypeFromLambdaType(IRModuleBuildingContext ctx, IRType irLambdaType)
            {
                var irTopParamType = irLambdaType.Lambda.InputType;

                // Kernels need at least one parameter, so a void input throws a plain Exception
                // here rather than raising a compile error.
                if (irTopParamType.TryVoid != null)
                {
                    throw (new Exception("kernel function type must at least have one parameter"));
                }
                else
                {
                    return CreateKernelFunctionType(this, ctx, irLambdaType);
                }
            }

            internal FSharpOption<IRType> TryGetCached(FSharpFunc<Type, IRType> build, IRModuleBuildingContext ctx, Type clrType)
            {
                // build and clrType handling are not needed here; the parameter exists so this
                // method has the same signature as the other lookup steps.
                return ctx.TryGetCachedIRType(clrType);
            }

            internal FSharpOption<IRType> TryGetFromAttribute(FSharpFunc<Type, IRType> build, IRModuleBuildingContext ctx, Type clrType)
            {
                var attributeType = typeof(ICustomTypeBuilder);
                // Scans only attributes declared on clrType itself (inherit false) that are
                // assignable to ICustomTypeBuilder; TryPick returns the first non-none result in
                // attribute order.
                var picked = ArrayModule.TryPick<object, IRType>(new CustomAttributeTypeResolver(ctx, clrType), clrType.GetCustomAttributes(attributeType, false));
                // When no attribute yields a type, nothing is cached, so a later call scans the
                // attributes again.
                if (picked == null)
                {
                    return null;
                }
                var irType = picked.Value;
                ctx.CacheIRType(clrType, irType);
                return FSharpOption<IRType>.Some(irType);
            }

            internal FSharpOption<IRType> TryGetFromCustomBuilders(FSharpFunc<Type, IRType> build, IRModuleBuildingContext ctx, Type clrType)
            {
                // Open generic definitions are skipped here, and the dictionary is keyed by exact
                // type, so only a registered non-definition type matches.
                bool hasBuilders = !clrType.IsGenericTypeDefinition && SelfRef.contents.customBuilders.ContainsKey(clrType);
                if (!hasBuilders)
                {
                    return null;
                }
                // Registered builders are tried in list order, and the first that returns a type
                // wins.
                var picked = ListModule.TryPick<ICustomTypeBuilder, IRType>(new CustomTypeBuildCaller(ctx, clrType), SelfRef.contents.customBuilders[clrType]);
                if (picked == null)
                {
                    return null;
                }
                var irType = picked.Value;
                ctx.CacheIRType(clrType, irType);
                return FSharpOption<IRType>.Some(irType);
            }

            internal FSharpOption<IRType> TryGetFromGenericCustomBuilders(FSharpFunc<Type, IRType> build, IRModuleBuildingContext ctx, Type clrType)
            {
                // Looks up builders by generic definition, so List<int> finds builders registered
                // for List<>. IsGenericType is also true for a definition itself, so a definition
                // can match here.
                bool hasBuilders = clrType.IsGenericType && SelfRef.contents.customBuilders.ContainsKey(clrType.GetGenericTypeDefinition());
                if (!hasBuilders)
                {
                    return null;
                }
                var picked = ListModule.TryPick<ICustomTypeBuilder, IRType>(new CustomTypeBuildFunc(ctx, clrType), SelfRef.contents.customBuilders[clrType.GetGenericTypeDefinition()]);
                if (picked == null)
                {
                    return null;
                }
                var irType = picked.Value;
                // The result is cached under the constructed type, not the definition, so each
                // closed type is built once per context.
                ctx.CacheIRType(clrType, irType);
                return FSharpOption<IRType>.Some(irType);
            }

            /// <summary>
            /// When TryEnumUnderlyingType yields an element type, this type maps to the same IR type as that element
            /// type. The recursive build result is cached under the outer type as well.
            /// </summary>
            internal FSharpOption<IRType> TryGetFromElementType(FSharpFunc<Type, IRType> build, IRModuleBuildingContext ctx, Type clrType)
            {
                var elementType = Util.CLRTypeUtil.TryEnumUnderlyingType(clrType);
                if (elementType == null)
                {
                    return null;
                }
                // Recursion goes through build rather than this method, so the element type passes
                // through the whole build path; if build throws, nothing is cached for clrType.
                var irType = build.Invoke(elementType.Value);
                ctx.CacheIRType(clrType, irType);
                return FSharpOption<IRType>.Some(irType);
            }
        }
    }
}
