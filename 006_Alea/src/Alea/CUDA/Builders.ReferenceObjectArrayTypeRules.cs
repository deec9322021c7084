/*
 * Turns the type builder's lookup strategies into curried F# function values of the form resolver
 * → context → CLR type → optional IRType. There are four parallel chains, one for each of
 * TryGetCached, TryGetFromAttribute, TryGetFromCustomBuilders and TryGetFromGenericCustomBuilders.
 * In each chain, a rule class binds a Type-to-IRType resolver and an IRTypeBuilder into a
 * two-argument closure, a context wrapper applies that closure to a TContext, and a type wrapper
 * finally supplies the TType that triggers the builder call. Separately, one closure runs an
 * ICustomTypeBuilder against a stored context and CLR type, and another writes a finished IRType
 * into the context's cache.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class CustomTypeBuildFunc : FSharpFunc<ICustomTypeBuilder, FSharpOption<IRType>>
        {
            /// <summary>
            /// Captures the context and CLR type once, so the same pair can be handed to any number
            /// of ICustomTypeBuilder instances through Invoke.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CustomTypeBuildFunc(Contexts.IRModuleBuildingContext buildingContext, Type clrType)
            {
                this.BuildingContext = buildingContext;
                this.ClrType = clrType;
            }

            /// <summary>
            /// Returns the builder's own option unchanged; this closure adds no fallback, so a None
            /// here is exactly what Build produced for the captured pair.
            /// </summary>
            public override FSharpOption<IRType> Invoke(ICustomTypeBuilder builder)
            {
                return builder.Build(this.BuildingContext, this.ClrType);
            }
        }

        /// <summary>
        /// Callback that receives a finished IRType and records it in the building context under
        /// the captured TargetType; it is used for its side effect and yields Unit.
        /// </summary>
        [Serializable]
        internal class CacheTypeAction : FSharpFunc<IRType, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CacheTypeAction(Contexts.IRModuleBuildingContext buildingContext, Type targetType)
            {
                this.BuildingContext = buildingContext;
                this.TargetType = targetType;
            }

            public override Unit Invoke(IRType irType)
            {
                // The cache entry is keyed by TargetType, the CLR type supplied at construction,
                // not by anything derived from irType, so one closure always fills the same slot.
                this.BuildingContext.CacheIRType(this.TargetType, irType);
                // F# represents its Unit value as null, so returning null is the correct Unit
                // result for FSharpFunc<IRType, Unit>.
                return null;
            }

            public IRModuleBuildingContext BuildingContext;
            public Type TargetType;
        }

        /// <summary>
        /// Two-argument closure for the cached lookup; deriving from OptimizedClosures.FSharpFunc
        /// lets a caller pass context and type in one Invoke, while a one-argument Invoke yields a
        /// partially applied function still waiting for the type.
        /// </summary>
        [Serializable]
        internal class IRTypeBuildFunc : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Type, FSharpOption<IRType>>
        {
            /// <summary>
            /// Resolver captured at rule application and passed through untouched to the builder on
            /// every call.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, IRType> TypeResolver;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilder TypeBuilder;

            /// <summary>
            /// Both fields are set here and never reassigned in this class, so every later Invoke
            /// uses the same resolver and builder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeBuildFunc(FSharpFunc<Type, IRType> typeResolver, IRTypeBuilder typeBuilder)
            {
                this.TypeResolver = typeResolver;
                this.TypeBuilder = typeBuilder;
            }

            /// <summary>
            /// Does the real work of the cached chain; nothing before this point in the chain
            /// queries the builder.
            /// </summary>
            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext buildingContext, Type clrType)
            {
                // Example: ReferenceTypeRule(b).Invoke(r).Invoke(ctx).Invoke(typeof(int[])) ends
                // here as b.TryGetCached(r, ctx, typeof(int[])).
                return this.TypeBuilder.TryGetCached(this.TypeResolver, buildingContext, clrType);
            }
        }

        /// <summary>
        /// Narrows the parameter from Type to TType so the curried function matches a caller's
        /// generic signature, while the inner function keeps accepting any Type.
        /// </summary>
        [Serializable]
        internal class TypeArgumentAdapter<TType> : FSharpFunc<TType, FSharpOption<IRType>> where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpOption<IRType>> TypeResolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeArgumentAdapter(FSharpFunc<Type, FSharpOption<IRType>> clo2)
            {
                this.TypeResolver = clo2;
            }

            public override FSharpOption<IRType> Invoke(TType arg20)
            {
                // Because TType is constrained to Type, this is a plain reference upcast; the same
                // object reaches the inner function.
                Type typeOfT = arg20;
                return this.TypeResolver.Invoke(typeOfT);
            }
        }

        /// <summary>
        /// Applies only the context to the two-argument closure and returns a function of the
        /// narrowed type.
        /// </summary>
        [Serializable]
        internal class ReferenceTypeContextAdapter<TContext, TType> : FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> where TContext : IRModuleBuildingContext where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> ContextResolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ReferenceTypeContextAdapter(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> clo1)
            {
                this.ContextResolver = clo1;
            }

            /// <summary>
            /// TContext is constrained to IRModuleBuildingContext, so the argument can be passed
            /// where the base context type is expected.
            /// </summary>
            public override FSharpFunc<TType, FSharpOption<IRType>> Invoke(TContext arg10)
            {
                IRModuleBuildingContext moduleBuildingCtx = arg10;
                // Applying just the context produces a function still waiting for the CLR type; no
                // lookup runs at this step.
                FSharpFunc<Type, FSharpOption<IRType>> clo2 = this.ContextResolver.Invoke(moduleBuildingCtx);
                // A fresh wrapper is allocated for each context application, so functions obtained
                // for different contexts do not share captured state.
                return new TypeArgumentAdapter<TType>(clo2);
            }
        }

        /// <summary>
        /// Entry point of the cached chain: applying it to a resolver yields the context-then-type
        /// function whose last step calls TryGetCached.
        /// </summary>
        [Serializable]
        internal class ReferenceTypeRule<TContext, TType> : FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>> where TContext : IRModuleBuildingContext where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilder TypeBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ReferenceTypeRule(IRTypeBuilder typeBuilder)
            {
                this.TypeBuilder = typeBuilder;
            }

            /// <summary>
            /// The resolver is bound first, then the IRTypeBuildFunc rule is wrapped so it
            /// accepts the narrower TContext and TType parameters the caller's signature requires.
            /// </summary>
            public override FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> Invoke(FSharpFunc<Type, IRType> arg00)
            {
                // The resolver and TypeBuilder are captured here, so the same rule instance can be
                // applied to different resolvers without the results interfering.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> clo1 = new IRTypeBuildFunc(arg00, this.TypeBuilder);
                return new ReferenceTypeContextAdapter<TContext, TType>(clo1);
            }
        }

        /// <summary>
        /// Two-argument closure for the attribute-based chain; like IRTypeBuildFunc, it can be
        /// invoked with both arguments at once or applied to the context alone.
        /// </summary>
        [Serializable]
        internal class IRTypeBuilderOptimizedFunc : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Type, FSharpOption<IRType>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, IRType> TypeResolver;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilder TypeBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRTypeBuilderOptimizedFunc(FSharpFunc<Type, IRType> typeResolver, IRTypeBuilder typeBuilder)
            {
                this.TypeResolver = typeResolver;
                this.TypeBuilder = typeBuilder;
            }

            /// <summary>
            /// Final step of the attribute chain, reached only once context and type have both been
            /// supplied.
            /// </summary>
            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext buildingContext, Type clrType)
            {
                // Example: ObjectTypeRule(b).Invoke(r).Invoke(ctx).Invoke(t) ends here as
                // b.TryGetFromAttribute(r, ctx, t), and that call's option is returned unchanged.
                return this.TypeBuilder.TryGetFromAttribute(this.TypeResolver, buildingContext, clrType);
            }
        }

        /// <summary>
        /// Type-narrowing wrapper for the attribute chain; it holds the function that already has
        /// the context applied.
        /// </summary>
        [Serializable]
        internal class TypeArgumentThunk<TType> : FSharpFunc<TType, FSharpOption<IRType>> where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpOption<IRType>> TypeResolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeArgumentThunk(FSharpFunc<Type, FSharpOption<IRType>> clo2)
            {
                this.TypeResolver = clo2;
            }

            public override FSharpOption<IRType> Invoke(TType arg20)
            {
                // Upcast from TType to Type with no conversion, so the inner function sees the
                // caller's Type object itself.
                Type typeOfT = arg20;
                return this.TypeResolver.Invoke(typeOfT);
            }
        }

        /// <summary>
        /// Context step of the attribute chain: it applies the context and wraps the resulting
        /// function for TType.
        /// </summary>
        [Serializable]
        internal class ContextCurryThunk<TContext, TType> : FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> where TContext : IRModuleBuildingContext where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> ContextResolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextCurryThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> clo1)
            {
                this.ContextResolver = clo1;
            }

            public override FSharpFunc<TType, FSharpOption<IRType>> Invoke(TContext arg10)
            {
                IRModuleBuildingContext moduleBuildingCtx = arg10;
                // Partial application of the two-argument closure; the attribute lookup is
                // deferred until the type is known.
                FSharpFunc<Type, FSharpOption<IRType>> clo2 = this.ContextResolver.Invoke(moduleBuildingCtx);
                return new TypeArgumentThunk<TType>(clo2);
            }
        }

        /// <summary>
        /// Entry point of the attribute chain: applying it to a resolver yields the curried
        /// context-then-type function.
        /// </summary>
        [Serializable]
        internal class ObjectTypeRule<TContext, TType> : FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>> where TContext : IRModuleBuildingContext where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilder TypeBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ObjectTypeRule(IRTypeBuilder typeBuilder)
            {
                this.TypeBuilder = typeBuilder;
            }

            /// <summary>
            /// The resolver is bound to the IRTypeBuilderOptimizedFunc rule, then wrapped so it
            /// takes TContext and TType instead of the base context and Type.
            /// </summary>
            public override FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> Invoke(FSharpFunc<Type, IRType> arg00)
            {
                // Each application to a resolver builds a new closure, so different resolvers
                // produce independent functions.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> clo1 = new IRTypeBuilderOptimizedFunc(arg00, this.TypeBuilder);
                return new ContextCurryThunk<TContext, TType>(clo1);
            }
        }

        /// <summary>
        /// Two-argument closure for the chain that consults custom type builders.
        /// </summary>
        [Serializable]
        internal class TypeResolverBuildFunc : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Type, FSharpOption<IRType>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, IRType> TypeResolver;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilder TypeBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeResolverBuildFunc(FSharpFunc<Type, IRType> typeResolver, IRTypeBuilder typeBuilder)
            {
                this.TypeResolver = typeResolver;
                this.TypeBuilder = typeBuilder;
            }

            /// <summary>
            /// Final step of the custom-builder chain; the resolver and builder captured at rule
            /// application are used here.
            /// </summary>
            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext buildingContext, Type clrType)
            {
                // Example: TypeBuilderBridge(b).Invoke(r).Invoke(ctx).Invoke(t) ends here as
                // b.TryGetFromCustomBuilders(r, ctx, t).
                return this.TypeBuilder.TryGetFromCustomBuilders(this.TypeResolver, buildingContext, clrType);
            }
        }

        /// <summary>
        /// Type-narrowing wrapper for the custom-builder chain.
        /// </summary>
        [Serializable]
        internal class TypeArgumentBridge<TType> : FSharpFunc<TType, FSharpOption<IRType>> where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpOption<IRType>> TypeResolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeArgumentBridge(FSharpFunc<Type, FSharpOption<IRType>> clo2)
            {
                this.TypeResolver = clo2;
            }

            public override FSharpOption<IRType> Invoke(TType arg20)
            {
                // The constraint TType : Type makes this a reference upcast that needs no check.
                Type typeOfT = arg20;
                return this.TypeResolver.Invoke(typeOfT);
            }
        }

        /// <summary>
        /// Context step of the custom-builder chain.
        /// </summary>
        [Serializable]
        internal class ContextBridge<TContext, TType> : FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> where TContext : IRModuleBuildingContext where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> ContextResolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextBridge(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> clo1)
            {
                this.ContextResolver = clo1;
            }

            public override FSharpFunc<TType, FSharpOption<IRType>> Invoke(TContext arg10)
            {
                IRModuleBuildingContext moduleBuildingCtx = arg10;
                // Applying only the context leaves a function of the CLR type; the custom builders
                // are not consulted yet.
                FSharpFunc<Type, FSharpOption<IRType>> clo2 = this.ContextResolver.Invoke(moduleBuildingCtx);
                // A new bridge is created for each context, so functions returned for different
                // contexts are separate objects.
                return new TypeArgumentBridge<TType>(clo2);
            }
        }

        /// <summary>
        /// Entry point of the custom-builder chain, with the same shape as the other three rules.
        /// </summary>
        [Serializable]
        internal class TypeBuilderBridge<TContext, TType> : FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>> where TContext : IRModuleBuildingContext where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilder TypeBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeBuilderBridge(IRTypeBuilder typeBuilder)
            {
                this.TypeBuilder = typeBuilder;
            }

            /// <summary>
            /// The resolver is bound to the TypeResolverBuildFunc rule, then wrapped for
            /// the generic TContext and TType parameters.
            /// </summary>
            public override FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> Invoke(FSharpFunc<Type, IRType> arg00)
            {
                // The resolver becomes part of the closure, and every later lookup through this
                // function reuses it.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> clo1 = new TypeResolverBuildFunc(arg00, this.TypeBuilder);
                return new ContextBridge<TContext, TType>(clo1);
            }
        }

        /// <summary>
        /// Two-argument closure for the chain that consults generic custom builders.
        /// </summary>
        [Serializable]
        internal class TypeLookupFunc : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Type, FSharpOption<IRType>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, IRType> TypeResolver;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilder TypeBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeLookupFunc(FSharpFunc<Type, IRType> typeResolver, IRTypeBuilder typeBuilder)
            {
                this.TypeResolver = typeResolver;
                this.TypeBuilder = typeBuilder;
            }

            /// <summary>
            /// Final step of the generic-builder chain, reached only when both context and type
            /// have been supplied.
            /// </summary>
            public override FSharpOption<IRType> Invoke(IRModuleBuildingContext buildingContext, Type clrType)
            {
                // Example: ArrayTypeRule(b).Invoke(r).Invoke(ctx).Invoke(t) ends here as
                // b.TryGetFromGenericCustomBuilders(r, ctx, t).
                return this.TypeBuilder.TryGetFromGenericCustomBuilders(this.TypeResolver, buildingContext, clrType);
            }
        }

        /// <summary>
        /// Type-narrowing wrapper for the generic-builder chain.
        /// </summary>
        [Serializable]
        internal class TypeLookupArgument<TType> : FSharpFunc<TType, FSharpOption<IRType>> where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpOption<IRType>> TypeResolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeLookupArgument(FSharpFunc<Type, FSharpOption<IRType>> clo2)
            {
                this.TypeResolver = clo2;
            }

            public override FSharpOption<IRType> Invoke(TType arg20)
            {
                // Upcast from TType to Type, needed because the captured function takes the base
                // Type.
                Type typeOfT = arg20;
                return this.TypeResolver.Invoke(typeOfT);
            }
        }

        /// <summary>
        /// Context step of the generic-builder chain.
        /// </summary>
        [Serializable]
        internal class ContextLookupBridge<TContext, TType> : FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> where TContext : IRModuleBuildingContext where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> ContextResolver;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextLookupBridge(FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> clo1)
            {
                this.ContextResolver = clo1;
            }

            public override FSharpFunc<TType, FSharpOption<IRType>> Invoke(TContext arg10)
            {
                IRModuleBuildingContext moduleBuildingCtx = arg10;
                // Partial application of the two-argument closure, which defers the
                // generic-builder lookup until the type arrives.
                FSharpFunc<Type, FSharpOption<IRType>> clo2 = this.ContextResolver.Invoke(moduleBuildingCtx);
                return new TypeLookupArgument<TType>(clo2);
            }
        }

        /// <summary>
        /// Entry point of the generic-builder chain: applying it to a resolver yields the curried
        /// context-then-type function.
        /// </summary>
        [Serializable]
        internal class ArrayTypeRule<TContext, TType> : FSharpFunc<FSharpFunc<Type, IRType>, FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>>> where TContext : IRModuleBuildingContext where TType : Type
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRTypeBuilder TypeBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ArrayTypeRule(IRTypeBuilder typeBuilder)
            {
                this.TypeBuilder = typeBuilder;
            }

            /// <summary>
            /// The resolver is bound to the TypeLookupFunc rule, then
            /// wrapped for the generic TContext and TType parameters.
            /// </summary>
            public override FSharpFunc<TContext, FSharpFunc<TType, FSharpOption<IRType>>> Invoke(FSharpFunc<Type, IRType> arg00)
            {
                // Captures the resolver and builder for the lookup; the wrapper returned next only
                // adds the narrowing to TContext and TType.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<Type, FSharpOption<IRType>>> clo1 = new TypeLookupFunc(arg00, this.TypeBuilder);
                return new ContextLookupBridge<TContext, TType>(clo1);
            }
        }
    }
}
