/*
 * Adapts four-argument property-read builder calls into chains of one-argument F# closures, so
 * each call can be applied one argument at a time. A top-level rule takes an expression converter
 * and captures it, together with an IRPropertyGetBuilder, in a four-argument invoker. It then
 * wraps that invoker in nested wrapper layers, applied in the order context, optional receiver
 * value, PropertyInfo and IR parameter list. Each layer accepts the narrower TContext or
 * TProperty, forwards it upcast to the invoker's base-typed function and returns the next layer.
 * Nothing is built until the last argument, the parameter list, arrives.
 */
namespace Alea.CUDA
{
    using System;
    using System.Reflection;
    using Microsoft.FSharp.Quotations;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using static Alea.CUDA.Contexts;
    using static Alea.CUDA.Constructs;

    public static partial class Builders
    {
        /// <summary>
        /// Outermost step of the indexed rule: applying it to a converter returns a function over
        /// the context. The captured Builder is reused for every converter passed in.
        /// </summary>
        [Serializable]
        internal class IndexedPropertyGetRule<TContext, TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>
            where TContext : IRModuleBuildingContext
            where TProperty : PropertyInfo
        {
            /// <summary>
            /// Builder given at construction; shared by all functions this rule produces.
            /// </summary>
            public IRPropertyGetBuilder Builder;

            internal IndexedPropertyGetRule(IRPropertyGetBuilder builder)
            {
                Builder = builder;
            }

            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> exprConverter)
            {
                // The resolver is typed over the base types IRModuleBuildingContext and
                // PropertyInfo, so the closure built from it can accept TContext and TProperty and
                // pass them on by implicit upcast.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc = new Builders.PropertyGetResolver(exprConverter, Builder);
                return new IndexedPropertyContextClosure<TContext, TProperty>(contextFunc);
            }
        }

        /// <summary>
        /// Four-argument closure on the ref cell path. Through the OptimizedClosures base, applying
        /// it to one argument at a time gives partial applications, and the builder runs only once
        /// all four arguments are supplied.
        /// </summary>
        [Serializable]
        internal class RefCellPropertyGetInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            public FSharpFunc<FSharpExpr, IRValue> ExprConverter;
            public IRPropertyGetBuilder GetBuilder;

            internal RefCellPropertyGetInvoker(FSharpFunc<FSharpExpr, IRValue> exprConverter, IRPropertyGetBuilder getBuilder)
            {
                ExprConverter = exprConverter;
                GetBuilder = getBuilder;
            }

            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams)
            {
                // The builder's option is returned as is, so a None from it reaches the caller
                // unchanged.
                return GetBuilder.TryBuildRefCellValue(ExprConverter, context, irObject, property, irParams);
            }
        }

        /// <summary>
        /// Innermost layer of the continuation chain: it takes the IR parameter list, the last
        /// argument, and delegates to the partially applied function.
        /// </summary>
        [Serializable]
        internal class ParamsContinuation : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Function already applied to context, receiver and property; only the parameter list
            /// is still missing.
            /// </summary>
            public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Inner;

            internal ParamsContinuation(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> inner)
            {
                Inner = inner;
            }

            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> irParams)
            {
                return Inner.Invoke(irParams);
            }
        }

        /// <summary>
        /// Third layer: narrows the property argument to TProperty while the inner function takes
        /// any PropertyInfo.
        /// </summary>
        [Serializable]
        internal class PropertyContinuation<TProperty> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>
            where TProperty : PropertyInfo
        {
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Next;

            internal PropertyContinuation(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> next)
            {
                Next = next;
            }

            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TProperty property)
            {
                // Applying Next to the property alone yields a function still waiting for the
                // parameters. Wrapping it keeps every layer's return type a concrete closure of
                // this chain.
                FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> paramsFunc = Next.Invoke(property);
                return new ParamsContinuation(paramsFunc);
            }
        }

        /// <summary>
        /// Second layer: takes the optional receiver value and passes it through whether it is Some
        /// or None.
        /// </summary>
        [Serializable]
        internal class OptionContinuation<TProperty> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>
            where TProperty : PropertyInfo
        {
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Next;

            internal OptionContinuation(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> next)
            {
                Next = next;
            }

            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> irObject)
            {
                // Each call allocates a fresh PropertyContinuation over its own partial result, so
                // one partially applied function can be reused with different properties.
                FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> propertyFunc = Next.Invoke(irObject);
                return new PropertyContinuation<TProperty>(propertyFunc);
            }
        }

        /// <summary>
        /// First layer after the converter: narrows the context to TContext and starts the chain
        /// context → receiver → property → params.
        /// </summary>
        [Serializable]
        internal class ContextContinuation<TContext, TProperty> : FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>
            where TContext : IRModuleBuildingContext
            where TProperty : PropertyInfo
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> ContextFunc;

            internal ContextContinuation(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(TContext context)
            {
                // The context is upcast to IRModuleBuildingContext here; the returned wrapper
                // keeps TProperty so the later property step stays typed.
                FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> optionFunc = ContextFunc.Invoke(context);
                return new OptionContinuation<TProperty>(optionFunc);
            }
        }

        /// <summary>
        /// Same shape as IndexedPropertyGetRule, but it is built from
        /// PropertyGetCurriedInvoker and wrapped in the Continuation chain.
        /// </summary>
        [Serializable]
        internal class PropertyGetCurried<TContext, TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>
            where TContext : IRModuleBuildingContext
            where TProperty : PropertyInfo
        {
            public IRPropertyGetBuilder Builder;

            internal PropertyGetCurried(IRPropertyGetBuilder builder)
            {
                Builder = builder;
            }

            /// <summary>
            /// Full application runs through every layer in turn. For example, Invoke(conv), then
            /// ctx, then Some obj, then prop, then [a; b] goes through ContextContinuation,
            /// OptionContinuation, PropertyContinuation and ParamsContinuation. It ends in
            /// TryBuildRefCellValue(conv, ctx, Some obj, prop, [a; b]).
            /// </summary>
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> exprConverter)
            {
                // The invoker captures this call's converter, so each converter gets its own
                // closure chain while Builder is shared.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc = new Builders.RefCellPropertyGetInvoker(exprConverter, Builder);
                return new ContextContinuation<TContext, TProperty>(contextFunc);
            }
        }

        /// <summary>
        /// A four-argument closure, like RefCellPropertyGetInvoker, that routes to the struct field read
        /// instead of the ref cell read. None means the property is not handled here.
        /// </summary>
        [Serializable]
        internal class PropertyGetCurriedInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Converter handed to the builder on every read so it can turn expressions into IR
            /// values.
            /// </summary>
            public FSharpFunc<FSharpExpr, IRValue> ExprConverter;
            public IRPropertyGetBuilder GetBuilder;

            internal PropertyGetCurriedInvoker(FSharpFunc<FSharpExpr, IRValue> exprConverter, IRPropertyGetBuilder getBuilder)
            {
                ExprConverter = exprConverter;
                GetBuilder = getBuilder;
            }

            /// <summary>
            /// Forwards the captured converter and all four arguments in the same order as the ref
            /// cell invoker. The two are interchangeable under the same chain layers.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams)
            {
                return GetBuilder.TryBuildStructFieldGet(ExprConverter, context, irObject, property, irParams);
            }
        }

        /// <summary>
        /// Innermost layer of the wrapper chain; like ParamsContinuation, it only delegates the
        /// parameter list to the partially applied function.
        /// </summary>
        [Serializable]
        internal class ParamsWrapper : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Function waiting only for the IR parameter list.
            /// </summary>
            public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Inner;

            internal ParamsWrapper(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> inner)
            {
                Inner = inner;
            }

            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> irParams)
            {
                return Inner.Invoke(irParams);
            }
        }

        /// <summary>
        /// Property layer of the wrapper chain: accepts TProperty and forwards it as PropertyInfo.
        /// </summary>
        [Serializable]
        internal class PropertyWrapper<TProperty> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>
            where TProperty : PropertyInfo
        {
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Next;

            internal PropertyWrapper(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> next)
            {
                Next = next;
            }

            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TProperty property)
            {
                // Partial application over the property; the result is wrapped so the final step
                // is a ParamsWrapper.
                FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> paramsFunc = Next.Invoke(property);
                return new ParamsWrapper(paramsFunc);
            }
        }

        /// <summary>
        /// Receiver layer of the wrapper chain; the optional IR value is forwarded untouched.
        /// </summary>
        [Serializable]
        internal class OptionWrapper<TProperty> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>
            where TProperty : PropertyInfo
        {
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Next;

            internal OptionWrapper(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> next)
            {
                Next = next;
            }

            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> irObject)
            {
                // A new PropertyWrapper per receiver, holding no state beyond the partial
                // function.
                FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> propertyFunc = Next.Invoke(irObject);
                return new PropertyWrapper<TProperty>(propertyFunc);
            }
        }

        /// <summary>
        /// Context layer of the wrapper chain, taking the place of ContextContinuation for callers
        /// that build from this set of types.
        /// </summary>
        [Serializable]
        internal class ContextWrapper<TContext, TProperty> : FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>
            where TContext : IRModuleBuildingContext
            where TProperty : PropertyInfo
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> ContextFunc;

            internal ContextWrapper(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(TContext context)
            {
                // Context applied first, matching the argument order of the four-argument
                // invokers. The receiver, property and parameters follow through OptionWrapper,
                // PropertyWrapper and ParamsWrapper.
                FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> optionFunc = ContextFunc.Invoke(context);
                return new OptionWrapper<TProperty>(optionFunc);
            }
        }
    }
}
