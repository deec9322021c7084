/*
 * Turns IRTypeBuilder's type-building steps into curried F# functions that take a bind function,
 * then a module context, then a type-builder context, then a CLR type, and give an optional IR
 * type. Four rule classes each take a bind function and ask a Builders helper for a lookup over
 * plain Type. They then wrap that lookup so its last argument is typed as TType. Each wrapping is
 * a three-step adapter chain: the module-level wrapper applies the module context, the
 * context-level wrapper applies the type context, and the innermost wrapper passes the type
 * through. Four three-argument closures forward straight to TryBuildFromCustomAttributes,
 * TryBuildEnum, TryBuildStructOrUnion and TryBuildArray, and every field here is assigned only in
 * a constructor.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Rule for pointer types. The builder is fixed at construction and the bind function
        /// arrives later through Invoke, so one rule instance can be applied to several bind
        /// functions.
        /// </summary>
        [Serializable]
        internal class PointerTypeRule<TType> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>>> where TType : Type
        {
            /// <summary>
            /// Passed to BuildPointerTypeLookup on each Invoke. Because the class is Serializable,
            /// this builder is part of the state that must serialize with the rule.
            /// </summary>
            public IRTypeBuilder @this;

            internal PointerTypeRule(IRTypeBuilder builder)
            {
                this.@this = builder;
            }

            /// <summary>
            /// Each call builds a fresh lookup from the given bind function. Nothing is cached
            /// between calls, so calls with different bind functions give independent lookups.
            /// </summary>
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> bindFunction)
            {
                // The helper's result takes a plain Type as its last argument. C# generic classes
                // are not variant, so it cannot be returned as a TType-typed function without the
                // wrap that follows.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> lookup = BuildPointerTypeLookup(this.@this, bindFunction);
                // The wrapper is what gives the lookup the TType-typed signature this Invoke has
                // to return.
                return new TypedModuleLookupFunc<TType>(lookup);
            }
        }

        /// <summary>
        /// Three-argument closure. Deriving from OptimizedClosures.FSharpFunc lets F# callers pass
        /// module context, type context and CLR type in one call, and the base class still supplies
        /// the curried one-argument Invoke for partial application.
        /// </summary>
        [Serializable]
        internal class TypeBuilderBindingState : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, Type, FSharpOption<Constructs.IRType>>
        {
            /// <summary>
            /// Handed to TryBuildFromCustomAttributes as its first argument on every call.
            /// </summary>
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> BindFunction;

            public IRTypeBuilder @this;

            internal TypeBuilderBindingState(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> bindFunction, IRTypeBuilder builder)
            {
                BindFunction = bindFunction;
                this.@this = builder;
            }

            /// <summary>
            /// Arguments keep their order. The option from the builder comes back as is, with no
            /// check or fallback added here.
            /// </summary>
            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                return this.@this.TryBuildFromCustomAttributes(this.BindFunction, ctx, typeCtx, clrType);
            }
        }

        /// <summary>
        /// Innermost adapter of the chain that FunctionTypeRule returns. TType derives from Type,
        /// so the argument converts implicitly and the inner lookup receives the very same object.
        /// </summary>
        [Serializable]
        internal class TypeLookupFunction<TType> : FSharpFunc<TType, FSharpOption<Constructs.IRType>> where TType : Type
        {
            /// <summary>
            /// Lookup already bound to both contexts by the outer adapters; only the type is still
            /// missing.
            /// </summary>
            public FSharpFunc<Type, FSharpOption<Constructs.IRType>> TypeLookup;

            internal TypeLookupFunction(FSharpFunc<Type, FSharpOption<Constructs.IRType>> typeLookup)
            {
                TypeLookup = typeLookup;
            }

            public override FSharpOption<Constructs.IRType> Invoke(TType type)
            {
                // There is no null check here: a null type goes straight to the inner lookup, and
                // that lookup decides the result.
                return TypeLookup.Invoke(type);
            }
        }

        /// <summary>
        /// Middle adapter: it applies the type-builder context to the stored lookup and wraps what
        /// comes back.
        /// </summary>
        [Serializable]
        internal class TypeLookupBindContext<TType> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>> where TType : Type
        {
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> ContextLookup;

            internal TypeLookupBindContext(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> contextLookup)
            {
                ContextLookup = contextLookup;
            }

            public override FSharpFunc<TType, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext typeContext)
            {
                // The inner function is applied to the context here, not later when the type
                // arrives, so whatever its context stage does runs once for each call of this
                // Invoke.
                FSharpFunc<Type, FSharpOption<Constructs.IRType>> lookup = ContextLookup.Invoke(typeContext);
                return new TypeLookupFunction<TType>(lookup);
            }
        }

        /// <summary>
        /// Outer adapter of the chain that FunctionTypeRule returns; it is the only one of the
        /// three that sees the module context.
        /// </summary>
        [Serializable]
        internal class TypeLookupBindModule<TType> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>> where TType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> ModuleLookup;

            internal TypeLookupBindModule(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> moduleLookup)
            {
                ModuleLookup = moduleLookup;
            }

            /// <summary>
            /// Worked trace with lookup L: Invoke(m) calls L.Invoke(m), giving g, and returns
            /// TypeLookupBindContext(g). Invoke(c) on that gives h = g.Invoke(c) wrapped in
            /// TypeLookupFunction(h). Invoke(t) then returns h.Invoke(t).
            /// </summary>
            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext moduleContext)
            {
                // The module context is consumed immediately, so one module-level result can be
                // reused across many type contexts without reapplying the module step.
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> lookup = ModuleLookup.Invoke(moduleContext);
                return new TypeLookupBindContext<TType>(lookup);
            }
        }

        /// <summary>
        /// Rule for function types. It has the same shape as PointerTypeRule but uses
        /// BuildFunctionTypeLookup and the TypeLookup adapter chain.
        /// </summary>
        [Serializable]
        internal class FunctionTypeRule<TType> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>>> where TType : Type
        {
            public IRTypeBuilder @this;

            internal FunctionTypeRule(IRTypeBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> bindFunction)
            {
                // As in the pointer rule, each Invoke builds a new lookup; the builder captured at
                // construction is the same one on every call.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> lookup = BuildFunctionTypeLookup(this.@this, bindFunction);
                // The result is typed over TType, but the type later passed in reaches the
                // helper's lookup as a plain Type.
                return new TypeLookupBindModule<TType>(lookup);
            }
        }

        /// <summary>
        /// Three-argument closure that forwards to TryBuildEnum, with the same argument order and
        /// unchanged result as the custom-attribute closure.
        /// </summary>
        [Serializable]
        internal class TypeBuilderBindingStateTwo : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, Type, FSharpOption<Constructs.IRType>>
        {
            /// <summary>
            /// The bind function that TryBuildEnum receives first on each call.
            /// </summary>
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> BindFunction;

            public IRTypeBuilder @this;

            internal TypeBuilderBindingStateTwo(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> bindFunction, IRTypeBuilder builder)
            {
                BindFunction = bindFunction;
                this.@this = builder;
            }

            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                return this.@this.TryBuildEnum(this.BindFunction, ctx, typeCtx, clrType);
            }
        }

        /// <summary>
        /// Innermost adapter of the chain that StructTypeRule returns. It is a separate type from
        /// TypeLookupFunction, so a change to one chain leaves the other chains alone.
        /// </summary>
        [Serializable]
        internal class AltTypeLookupFunction<TType> : FSharpFunc<TType, FSharpOption<Constructs.IRType>> where TType : Type
        {
            public FSharpFunc<Type, FSharpOption<Constructs.IRType>> TypeLookup;

            internal AltTypeLookupFunction(FSharpFunc<Type, FSharpOption<Constructs.IRType>> typeLookup)
            {
                TypeLookup = typeLookup;
            }

            public override FSharpOption<Constructs.IRType> Invoke(TType type)
            {
                // Same implicit Type conversion as the other innermost adapters; the option is
                // returned without change.
                return TypeLookup.Invoke(type);
            }
        }

        /// <summary>
        /// Middle adapter of the struct chain: it binds the type-builder context, then hands back
        /// an AltTypeLookupFunction.
        /// </summary>
        [Serializable]
        internal class AltTypeLookupBindContext<TType> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>> where TType : Type
        {
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> ContextLookup;

            internal AltTypeLookupBindContext(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> contextLookup)
            {
                ContextLookup = contextLookup;
            }

            public override FSharpFunc<TType, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext typeContext)
            {
                // Applied at once, so the inner function's context stage runs for each context
                // passed in, not for each type.
                FSharpFunc<Type, FSharpOption<Constructs.IRType>> lookup = ContextLookup.Invoke(typeContext);
                return new AltTypeLookupFunction<TType>(lookup);
            }
        }

        /// <summary>
        /// Outer adapter of the struct chain. It applies the module context first, which is the
        /// order every helper lookup in this file expects.
        /// </summary>
        [Serializable]
        internal class AltTypeLookupBindModule<TType> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>> where TType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> ModuleLookup;

            internal AltTypeLookupBindModule(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> moduleLookup)
            {
                ModuleLookup = moduleLookup;
            }

            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext moduleContext)
            {
                // The result still takes Type; only the final wrapper narrows it to TType.
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> lookup = ModuleLookup.Invoke(moduleContext);
                return new AltTypeLookupBindContext<TType>(lookup);
            }
        }

        /// <summary>
        /// Rule for struct types. It builds its lookup with BuildStructTypeLookup and narrows it
        /// with the Alt adapter chain.
        /// </summary>
        [Serializable]
        internal class StructTypeRule<TType> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>>> where TType : Type
        {
            public IRTypeBuilder @this;

            internal StructTypeRule(IRTypeBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> bindFunction)
            {
                // The helper gets the captured builder and the bind function given to this call;
                // as with the other rules, there is no caching here.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> lookup = BuildStructTypeLookup(this.@this, bindFunction);
                return new AltTypeLookupBindModule<TType>(lookup);
            }
        }

        /// <summary>
        /// Three-argument closure that forwards to TryBuildStructOrUnion, with its arguments in the
        /// same order.
        /// </summary>
        [Serializable]
        internal class TypeBuilderBindingStateThree : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, Type, FSharpOption<Constructs.IRType>>
        {
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> BindFunction;

            public IRTypeBuilder @this;

            internal TypeBuilderBindingStateThree(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> bindFunction, IRTypeBuilder builder)
            {
                BindFunction = bindFunction;
                this.@this = builder;
            }

            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // The option from TryBuildStructOrUnion is returned unchanged.
                return this.@this.TryBuildStructOrUnion(this.BindFunction, ctx, typeCtx, clrType);
            }
        }

        /// <summary>
        /// Innermost adapter of the Third chain. Despite the ordinal, this chain is the one
        /// TypeBuilderBindingStageFour returns, not the struct rule.
        /// </summary>
        [Serializable]
        internal class ThirdTypeLookupFunction<TType> : FSharpFunc<TType, FSharpOption<Constructs.IRType>> where TType : Type
        {
            public FSharpFunc<Type, FSharpOption<Constructs.IRType>> TypeLookup;

            internal ThirdTypeLookupFunction(FSharpFunc<Type, FSharpOption<Constructs.IRType>> typeLookup)
            {
                TypeLookup = typeLookup;
            }

            public override FSharpOption<Constructs.IRType> Invoke(TType type)
            {
                // The TType value reaches the lookup as a plain Type.
                return TypeLookup.Invoke(type);
            }
        }

        /// <summary>
        /// Middle adapter of the Third chain: it binds the type-builder context and wraps the
        /// result in ThirdTypeLookupFunction.
        /// </summary>
        [Serializable]
        internal class ThirdTypeLookupBindContext<TType> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>> where TType : Type
        {
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> ContextLookup;

            internal ThirdTypeLookupBindContext(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> contextLookup)
            {
                ContextLookup = contextLookup;
            }

            public override FSharpFunc<TType, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext typeContext)
            {
                // Evaluated here, once per context, before any type is supplied.
                FSharpFunc<Type, FSharpOption<Constructs.IRType>> lookup = ContextLookup.Invoke(typeContext);
                return new ThirdTypeLookupFunction<TType>(lookup);
            }
        }

        /// <summary>
        /// Outer adapter of the Third chain. The one-argument-per-step order, module then context
        /// then type, matches the rule signature above.
        /// </summary>
        [Serializable]
        internal class ThirdTypeLookupBindModule<TType> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>> where TType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> ModuleLookup;

            internal ThirdTypeLookupBindModule(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> moduleLookup)
            {
                ModuleLookup = moduleLookup;
            }

            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext moduleContext)
            {
                // The module stage of the inner function runs now, and its result is kept by the
                // returned context-level wrapper.
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> lookup = ModuleLookup.Invoke(moduleContext);
                return new ThirdTypeLookupBindContext<TType>(lookup);
            }
        }

        /// <summary>
        /// Fourth rule. It builds its lookup with BuildFourthTypeLookup but wraps it in
        /// ThirdTypeLookupBindModule, so a change to the Third adapters affects this rule.
        /// </summary>
        [Serializable]
        internal class TypeBuilderBindingStageFour<TType> : FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>>> where TType : Type
        {
            public IRTypeBuilder @this;

            internal TypeBuilderBindingStageFour(IRTypeBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>> Invoke(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> bindFunction)
            {
                // The captured builder and this call's bind function go to the helper together, so
                // the builder must be set before Invoke is called.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> lookup = BuildFourthTypeLookup(this.@this, bindFunction);
                return new ThirdTypeLookupBindModule<TType>(lookup);
            }
        }

        /// <summary>
        /// Three-argument closure that forwards to TryBuildArray.
        /// </summary>
        [Serializable]
        internal class TypeBuilderBindingStateFour : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, Type, FSharpOption<Constructs.IRType>>
        {
            /// <summary>
            /// The bind function that TryBuildArray receives first.
            /// </summary>
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> BindFunction;

            public IRTypeBuilder @this;

            internal TypeBuilderBindingStateFour(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> bindFunction, IRTypeBuilder builder)
            {
                BindFunction = bindFunction;
                this.@this = builder;
            }

            public override FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, Type clrType)
            {
                // The option from TryBuildArray is returned unchanged, and the three arguments
                // keep their order.
                return this.@this.TryBuildArray(this.BindFunction, ctx, typeCtx, clrType);
            }
        }

        /// <summary>
        /// Innermost adapter of the Fourth chain, built the same way as the other three chains.
        /// </summary>
        [Serializable]
        internal class FourthTypeLookupFunction<TType> : FSharpFunc<TType, FSharpOption<Constructs.IRType>> where TType : Type
        {
            public FSharpFunc<Type, FSharpOption<Constructs.IRType>> TypeLookup;

            internal FourthTypeLookupFunction(FSharpFunc<Type, FSharpOption<Constructs.IRType>> typeLookup)
            {
                TypeLookup = typeLookup;
            }

            public override FSharpOption<Constructs.IRType> Invoke(TType type)
            {
                return TypeLookup.Invoke(type);
            }
        }

        /// <summary>
        /// Middle adapter of the Fourth chain: it binds the type-builder context and wraps the
        /// result in FourthTypeLookupFunction.
        /// </summary>
        [Serializable]
        internal class FourthTypeLookupBindContext<TType> : FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>> where TType : Type
        {
            public FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> ContextLookup;

            internal FourthTypeLookupBindContext(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> contextLookup)
            {
                ContextLookup = contextLookup;
            }

            public override FSharpFunc<TType, FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext typeContext)
            {
                FSharpFunc<Type, FSharpOption<Constructs.IRType>> lookup = ContextLookup.Invoke(typeContext);
                return new FourthTypeLookupFunction<TType>(lookup);
            }
        }

        /// <summary>
        /// Outer adapter of the Fourth chain: it takes the module context and returns a
        /// FourthTypeLookupBindContext.
        /// </summary>
        [Serializable]
        internal class FourthTypeLookupBindModule<TType> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>>> where TType : Type
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> ModuleLookup;

            internal FourthTypeLookupBindModule(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>> moduleLookup)
            {
                ModuleLookup = moduleLookup;
            }

            public override FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext moduleContext)
            {
                // As in the other outer adapters, the module context is applied here rather than
                // being held until the type arrives.
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<Constructs.IRType>>> lookup = ModuleLookup.Invoke(moduleContext);
                return new FourthTypeLookupBindContext<TType>(lookup);
            }
        }
    }
}
