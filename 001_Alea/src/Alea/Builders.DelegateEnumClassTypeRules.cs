/*
 * These serializable F# closure classes plug type rules and constant builders into Builders'
 * curried function pipelines. Delegate, enum and class rules each take a buildType callback and
 * get a resolver from the matching Builders.BuildXTypeRule. The resolver takes a module context,
 * then a type context, then a CLR type, and the rule wraps it so that the last argument is typed
 * as TClrType. The mapper classes peel off one curried argument per Invoke and hand back the next
 * layer. The invoker and step classes capture contexts and values so that a single remaining
 * argument, such as a rule, a custom builder or an array index, completes the call.
 */
using System;
using Alea.IL;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Curried rule for delegate types: applied to a buildType callback, it yields a
        /// module-context-first resolver. The TClrType : Type constraint lets the typed final
        /// argument reach the untyped resolver without conversion.
        /// </summary>
        [Serializable]
        internal class DelegateTypeRule<TClrType> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>>>> where TClrType : Type
        {
            /// <summary>
            /// The builder handed to BuildDelegateTypeRule. Each Invoke calls BuildDelegateTypeRule
            /// again, so a new resolver is built every time the rule is applied to a callback.
            /// </summary>
            public IRTypeBuilder @this;

            internal DelegateTypeRule(IRTypeBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType)
            {
                // The resolver accepts any Type; buildType is passed straight through so the rule
                // can call back into type building.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> resolver = Builders.BuildDelegateTypeRule(this.@this, buildType);
                // Wrapping changes only the declared type of the final argument; the resolver is
                // passed to the wrapper unchanged.
                return new FourthTypeLookupBindModule<TClrType>(resolver);
            }
        }

        [Serializable]
        internal partial class TypeMapperClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, Type, FSharpOption<Constructs.IRType>>
        {
            /// <summary>
            /// Callback forwarded unchanged to TryBuildDelegate on every call; this field and the
            /// builder are the closure's whole state.
            /// </summary>
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> ResolveFunc;
            public IRTypeBuilder @this;

            internal TypeMapperClosure(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> resolveFunc, IRTypeBuilder builder)
            {
                ResolveFunc = resolveFunc;
                this.@this = builder;
            }

            /// <summary>
            /// Deriving from OptimizedClosures' three-argument FSharpFunc lets callers holding all
            /// three arguments invoke this body directly, with no intermediate partially applied
            /// closures. The option returned by TryBuildDelegate is passed through as is.
            /// </summary>
            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                return this.@this.TryBuildDelegate(this.ResolveFunc, ctx, typeCtx, clrType);
            }
        }

        /// <summary>
        /// Innermost of three mapper layers. Its only state is the resolver already applied to the
        /// module and type contexts.
        /// </summary>
        [Serializable]
        internal class ClrTypeOptionMapper<TClrType> : FSharpFunc<TClrType, FSharpOption<Constructs.IRType>> where TClrType : Type
        {
            public FSharpFunc<Type, FSharpOption<Constructs.IRType>> Resolver;

            internal ClrTypeOptionMapper(FSharpFunc<Type, FSharpOption<Constructs.IRType>> resolver)
            {
                Resolver = resolver;
            }

            public override FSharpOption<Constructs.IRType> Invoke(TClrType clrType)
            {
                // TClrType derives from Type, so the value goes straight to the resolver with no
                // check or cast.
                return Resolver.Invoke(clrType);
            }
        }

        /// <summary>
        /// Middle mapper layer. It applies the type context to the underlying resolver and wraps
        /// what comes back so that the next argument is typed as TClrType.
        /// </summary>
        [Serializable]
        internal class ContextTypeOptionMapper<TClrType> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>> where TClrType : Type
        {
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> ContextResolver;

            internal ContextTypeOptionMapper(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> contextResolver)
            {
                ContextResolver = contextResolver;
            }

            public override FSharpFunc<TClrType, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext tctx)
            {
                // The context is applied when this layer is invoked, not deferred to the final
                // call. Any work the resolver does on partial application therefore happens here.
                FSharpFunc<Type, FSharpOption<Constructs.IRType>> resolver = ContextResolver.Invoke(tctx);
                return new ClrTypeOptionMapper<TClrType>(resolver);
            }
        }

        /// <summary>
        /// Outermost mapper layer. Invoke(ctx) returns a ContextTypeOptionMapper, whose
        /// Invoke(tctx) returns a ClrTypeOptionMapper, whose Invoke(clrType) returns the resolver's
        /// option result.
        /// </summary>
        [Serializable]
        internal class ModuleTypeOptionMapper<TClrType> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>>> where TClrType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> ModuleResolver;

            internal ModuleTypeOptionMapper(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> moduleResolver)
            {
                ModuleResolver = moduleResolver;
            }

            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext ctx)
            {
                // The module context is applied first, matching the argument order of the resolver
                // built by BuildDelegateTypeRule and BuildEnumTypeRule.
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> contextResolver = ModuleResolver.Invoke(ctx);
                return new ContextTypeOptionMapper<TClrType>(contextResolver);
            }
        }

        /// <summary>
        /// Same shape as DelegateTypeRule, but the resolver comes from BuildEnumTypeRule and is
        /// wrapped by the three-layer ModuleTypeOptionMapper chain.
        /// </summary>
        [Serializable]
        internal class EnumTypeRule<TClrType> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>>>> where TClrType : Type
        {
            public IRTypeBuilder @this;

            internal EnumTypeRule(IRTypeBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType)
            {
                // A new resolver is built each time the rule is applied to a buildType callback.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> resolver = Builders.BuildEnumTypeRule(this.@this, buildType);
                return new ModuleTypeOptionMapper<TClrType>(resolver);
            }
        }

        [Serializable]
        internal partial class TypeMapperContextClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, Type, FSharpOption<Constructs.IRType>>
        {
            /// <summary>
            /// Callback forwarded unchanged to TryBuildNonDelegateType; this field and the builder
            /// are the closure's whole state.
            /// </summary>
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> ResolveFunc;
            public IRTypeBuilder @this;

            internal TypeMapperContextClosure(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> resolveFunc, IRTypeBuilder builder)
            {
                ResolveFunc = resolveFunc;
                this.@this = builder;
            }

            /// <summary>
            /// Mirrors TypeMapperClosure but routes to TryBuildNonDelegateType, returning that
            /// method's option as is.
            /// </summary>
            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                return this.@this.TryBuildNonDelegateType(this.ResolveFunc, ctx, typeCtx, clrType);
            }
        }

        /// <summary>
        /// Behaves exactly like ClrTypeOptionMapper: it forwards the typed argument to the untyped
        /// resolver. Here it is the innermost layer of the chain ClassTypeRule builds.
        /// </summary>
        [Serializable]
        internal class ClrTypeOptionMapperAlt<TClrType> : FSharpFunc<TClrType, FSharpOption<Constructs.IRType>> where TClrType : Type
        {
            public FSharpFunc<Type, FSharpOption<Constructs.IRType>> Resolver;

            internal ClrTypeOptionMapperAlt(FSharpFunc<Type, FSharpOption<Constructs.IRType>> resolver)
            {
                Resolver = resolver;
            }

            public override FSharpOption<Constructs.IRType> Invoke(TClrType clrType)
            {
                // No check or cast, since TClrType is constrained to Type.
                return Resolver.Invoke(clrType);
            }
        }

        /// <summary>
        /// Middle layer of the class-rule chain, with the same behavior as ContextTypeOptionMapper.
        /// </summary>
        [Serializable]
        internal class ContextTypeOptionMapperAlt<TClrType> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>> where TClrType : Type
        {
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> ContextResolver;

            internal ContextTypeOptionMapperAlt(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> contextResolver)
            {
                ContextResolver = contextResolver;
            }

            public override FSharpFunc<TClrType, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext tctx)
            {
                // The type context is applied here, at the time this layer is invoked.
                FSharpFunc<Type, FSharpOption<Constructs.IRType>> resolver = ContextResolver.Invoke(tctx);
                return new ClrTypeOptionMapperAlt<TClrType>(resolver);
            }
        }

        /// <summary>
        /// Outermost layer of the class-rule chain: module context, then type context, then the
        /// typed CLR type.
        /// </summary>
        [Serializable]
        internal class ModuleTypeOptionMapperAlt<TClrType> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>>> where TClrType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> ModuleResolver;

            internal ModuleTypeOptionMapperAlt(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> moduleResolver)
            {
                ModuleResolver = moduleResolver;
            }

            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext ctx)
            {
                // The module context is applied first, matching the resolver that
                // BuildClassTypeRule returns.
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> contextResolver = ModuleResolver.Invoke(ctx);
                return new ContextTypeOptionMapperAlt<TClrType>(contextResolver);
            }
        }

        /// <summary>
        /// Curried rule for class types. It uses BuildClassTypeRule and wraps the result in the Alt
        /// mapper chain; otherwise it matches the enum and delegate rules.
        /// </summary>
        [Serializable]
        internal class ClassTypeRule<TClrType> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>>>> where TClrType : Type
        {
            public IRTypeBuilder @this;

            internal ClassTypeRule(IRTypeBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TClrType, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType)
            {
                // A new resolver is built per application of the rule to a buildType callback.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> resolver = Builders.BuildClassTypeRule(this.@this, buildType);
                return new ModuleTypeOptionMapperAlt<TClrType>(resolver);
            }
        }

        /// <summary>
        /// Fixes the module context and gives a two-argument closure of the buildType shape, type
        /// context then CLR type to IRType, that the rule classes take. This lets a rule call back
        /// into the builder's BuildType.
        /// </summary>
        [Serializable]
        internal class TypeBuilderInvoker : OptimizedClosures.FSharpFunc<IRTypeBuilderContext, Type, Constructs.IRType>
        {
            public IRTypeBuilder @this;
            /// <summary>
            /// Captured module context, reused for every BuildType call made through this closure.
            /// </summary>
            public IRModuleBuildingContext ctx;

            internal TypeBuilderInvoker(IRTypeBuilder builder, IRModuleBuildingContext ctx)
            {
                this.@this = builder;
                this.ctx = ctx;
            }

            public override Constructs.IRType Invoke(IRTypeBuilderContext tctx, Type clrType)
            {
                // The captured ctx is placed first and the two call arguments follow, matching
                // BuildType's parameter order.
                return this.@this.BuildType(ctx, tctx, clrType);
            }
        }

        /// <summary>
        /// Takes a rule as its argument and applies it to the captured callback and the three
        /// captured arguments, giving that rule's option result for one fixed type.
        /// </summary>
        [Serializable]
        internal class ResolvePhaseInvoker : FSharpFunc<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>>>, FSharpOption<Constructs.IRType>>
        {
            public IRModuleBuildingContext ctx;
            public IRTypeBuilderContext tctx;
            public Type clrType;
            /// <summary>
            /// The buildType callback handed to each rule as its first argument.
            /// </summary>
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> ResolveFunc;

            internal ResolvePhaseInvoker(IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, Type clrType, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> resolveFunc)
            {
                this.ctx = ctx;
                this.tctx = tctx;
                this.clrType = clrType;
                ResolveFunc = resolveFunc;
            }

            /// <summary>
            /// The phase argument has the same curried shape as the Invoke results of
            /// DelegateTypeRule, EnumTypeRule and ClassTypeRule.
            /// </summary>
            public override FSharpOption<Constructs.IRType> Invoke(FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>>> phase)
            {
                // InvokeFast applies the four-argument curried phase in one call, in the order
                // callback, module context, type context, CLR type. When phase is an optimized
                // multi-argument closure it runs directly; otherwise it is invoked one argument at
                // a time.
                return FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, IRModuleBuildingContext>.InvokeFast<IRTypeBuilderContext, Type, FSharpOption<Constructs.IRType>>(phase, ResolveFunc, ctx, tctx, clrType);
            }
        }

        /// <summary>
        /// Applies a custom constant builder to captured build arguments. The argument arrives
        /// typed as object, for example an attribute instance.
        /// </summary>
        [Serializable]
        internal class ConstantBuilderInvoker : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            public IRModuleBuildingContext ctx;
            public Constructs.IRType irType;
            public object clrObject;

            internal ConstantBuilderInvoker(IRModuleBuildingContext ctx, Constructs.IRType irType, object clrObject)
            {
                this.ctx = ctx;
                this.irType = irType;
                this.clrObject = clrObject;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(object attr)
            {
                // The cast throws InvalidCastException if attr does not implement
                // ICustomConstantBuilder, and a null attr makes the Build call throw. The
                // builder's option is returned unchanged, so a builder can decline by returning
                // None.
                return ((ICustomConstantBuilder)attr).Build(ctx, irType, clrObject);
            }
        }

        /// <summary>
        /// Typed counterpart of ConstantBuilderInvoker. The argument is already an
        /// ICustomConstantBuilder, so no cast is needed.
        /// </summary>
        [Serializable]
        internal class ConstantBuildStep : FSharpFunc<ICustomConstantBuilder, FSharpOption<Constructs.IRValue>>
        {
            public IRModuleBuildingContext ctx;
            public Constructs.IRType irType;
            public object clrObject;

            internal ConstantBuildStep(IRModuleBuildingContext ctx, Constructs.IRType irType, object clrObject)
            {
                this.ctx = ctx;
                this.irType = irType;
                this.clrObject = clrObject;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(ICustomConstantBuilder builder)
            {
                // Calls Build with the same three captured values each time, so several builders
                // can be tried against one constant.
                return builder.Build(ctx, irType, clrObject);
            }
        }

        /// <summary>
        /// Same behavior as ConstantBuildStep, as a separate closure type.
        /// </summary>
        [Serializable]
        internal class ConstantBuildStepAlt : FSharpFunc<ICustomConstantBuilder, FSharpOption<Constructs.IRValue>>
        {
            public IRModuleBuildingContext ctx;
            public Constructs.IRType irType;
            public object clrObject;

            internal ConstantBuildStepAlt(IRModuleBuildingContext ctx, Constructs.IRType irType, object clrObject)
            {
                this.ctx = ctx;
                this.irType = irType;
                this.clrObject = clrObject;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(ICustomConstantBuilder builder)
            {
                return builder.Build(ctx, irType, clrObject);
            }
        }

        /// <summary>
        /// Maps an index to the IR value of that array element, so it suits index-driven
        /// initialisers. Each call re-reads the array, so it sees the element's current value.
        /// </summary>
        [Serializable]
        internal class ArrayElementBuilder : FSharpFunc<int, Constructs.IRValue>
        {
            /// <summary>
            /// Curried converter taking the IR element type, then the boxed element, to an IRValue.
            /// </summary>
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> ElementConverter;
            public Array array;
            public Constructs.IRType irElementType;

            internal ArrayElementBuilder(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> elementConverter, Array array, Constructs.IRType irElementType)
            {
                ElementConverter = elementConverter;
                this.array = array;
                this.irElementType = irElementType;
            }

            public override Constructs.IRValue Invoke(int i)
            {
                // GetValue with a one-element index array needs a one-dimensional array, and
                // throws ArgumentException if the rank differs. An index outside the array's
                // bounds throws IndexOutOfRangeException. Value-type elements come back boxed.
                object element = array.GetValue(new int[] { i });
                // The converter is re-applied to the element type on every call. For example, i =
                // 2 reads the element at index 2 and converts it using irElementType.
                return ElementConverter.Invoke(irElementType).Invoke(element);
            }
        }

        /// <summary>
        /// Identical behavior to ArrayElementBuilder, as a separate closure type.
        /// </summary>
        [Serializable]
        internal class ArrayElementValueAlt : FSharpFunc<int, Constructs.IRValue>
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> ElementConverter;
            public Array array;
            public Constructs.IRType irElementType;

            internal ArrayElementValueAlt(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> elementConverter, Array array, Constructs.IRType irElementType)
            {
                ElementConverter = elementConverter;
                this.array = array;
                this.irElementType = irElementType;
            }

            public override Constructs.IRValue Invoke(int i)
            {
                // Same single-index read as ArrayElementBuilder: a one-dimensional array is
                // required, and an out-of-range index throws.
                object element = array.GetValue(new int[] { i });
                return ElementConverter.Invoke(irElementType).Invoke(element);
            }
        }

        /// <summary>
        /// Typed to return an optional IRValue so that it fits where a value-producing continuation
        /// is expected, but it never returns.
        /// </summary>
        [Serializable]
        internal class FailureFormatter : FSharpFunc<string, FSharpOption<Constructs.IRValue>>
        {
            internal FailureFormatter()
            {
            }

            public override FSharpOption<Constructs.IRValue> Invoke(string message)
            {
                // Every call raises a plain Exception carrying the given message, so a failure
                // passed through this closure ends the build.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Innermost layer of a value mapper chain. It forwards the Type to a resolver already
        /// applied to the object argument.
        /// </summary>
        [Serializable]
        internal class TypeValueOptionMapper : FSharpFunc<Type, FSharpOption<Constructs.IRValue>>
        {
            public FSharpFunc<Type, FSharpOption<Constructs.IRValue>> Resolver;

            internal TypeValueOptionMapper(FSharpFunc<Type, FSharpOption<Constructs.IRValue>> resolver)
            {
                Resolver = resolver;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(Type clrType)
            {
                return Resolver.Invoke(clrType);
            }
        }

        /// <summary>
        /// Applies the object argument first, then wraps the resulting Type-taking resolver.
        /// Invoke(obj) then Invoke(type) yields the resolver's option result.
        /// </summary>
        [Serializable]
        internal class ContextValueOptionMapper : FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>
        {
            public FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>> ContextResolver;

            internal ContextValueOptionMapper(FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>> contextResolver)
            {
                ContextResolver = contextResolver;
            }

            public override FSharpFunc<Type, FSharpOption<Constructs.IRValue>> Invoke(object clrObject)
            {
                // The object is applied when this layer is invoked; the Type comes later through
                // TypeValueOptionMapper.
                FSharpFunc<Type, FSharpOption<Constructs.IRValue>> resolver = ContextResolver.Invoke(clrObject);
                return new TypeValueOptionMapper(resolver);
            }
        }

        [Serializable]
        internal partial class ConstantBuilderStep1 : FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>>
        {
            /// <summary>
            /// Curried function taking an IRType, then an object, then a Type, to an optional
            /// IRValue; it is the closure's only state. The constructor stores it without invoking
            /// it.
            /// </summary>
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>> Inner;

            internal ConstantBuilderStep1(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>> inner)
            {
                Inner = inner;
            }
        }
    }
}
