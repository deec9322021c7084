/*
 * Turns a property-set builder into a curried F# function. The function takes these arguments in
 * order: an expression converter, a module building context, an optional IR object, a property, a
 * list of IR parameters and an IR value. It yields an optional IR value. The entry closure binds
 * the converter and builder into a five-argument optimized closure. Each wrapper stage then
 * applies one argument to it and wraps the partial result in the next stage, narrowing that
 * argument to TContext, TProperty or TValue. In PropertySetBuildClosure and
 * RefStorePropertySetInvoker the builder runs only once the last argument is supplied.
 */
namespace Alea.CUDA
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Quotations;
    using static Constructs;
    using static Contexts;

    public static partial class Builders
    {
        internal partial class ExpressionPropertySetClosure<TContext, TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo where TValue : IRValue
        {
            /// <summary>
            /// Takes the expression converter as the first curried argument. It returns the
            /// function for the remaining five arguments: context, optional object, property,
            /// parameters and value, in that order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> expressionConverter)
            {
                // The builder and converter are bound here so that every later stage carries only
                // the remaining arguments; this stage takes the registered custom builders.
                var continuation = new Builders.CustomBuilderPropertySetInvoker(expressionConverter, this.Builder);
                return new ContextPropertyApplication<TContext, TProperty, TValue>(continuation);
            }
        }
        /// <summary>
        /// Five-argument optimized closure that holds the converter and builder and forwards every
        /// argument to TryBuildSetterCall. Because it derives from OptimizedClosures.FSharpFunc,
        /// applying only the context yields an F# partial application over the other four
        /// arguments. ModuleContextClosure relies on that to curry it stage by stage.
        /// </summary>
        [Serializable]
        internal class PropertySetBuildClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, IRValue, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Converter captured at construction; it is passed as the first argument of every
            /// TryBuildSetterCall made through this closure.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, IRValue> ExpressionConverter;
            /// <summary>
            /// Builder that does the actual work; one instance serves every call through this
            /// closure.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertySetBuilder Builder;
            /// <summary>
            /// Stores both values without checks, so a null builder surfaces only when Invoke runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertySetBuildClosure(FSharpFunc<FSharpExpr, IRValue> expressionConverter, IRPropertySetBuilder builder)
            {
                this.ExpressionConverter = expressionConverter;
                this.Builder = builder;
            }
            /// <summary>
            /// Reached once all five arguments are known, either directly or through the partial
            /// applications built by the wrapper stages. Argument order is kept exactly as
            /// received, with the converter placed in front.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams, IRValue irValue)
            {
                // The builder's option is returned unchanged; this closure adds no fallback of its
                // own.
                return this.Builder.TryBuildSetterCall(
                  this.ExpressionConverter,
                  ctx,
                  irObject,
                  property,
                  irParams,
                  irValue);
            }
        }
        /// <summary>
        /// Last stage of the setter-call chain: accepts the value as TValue and hands it to a
        /// continuation typed over IRValue. The wrapper is needed because generic classes are
        /// invariant in .NET. An FSharpFunc over IRValue is therefore not an FSharpFunc over
        /// TValue, even though every TValue is an IRValue.
        /// </summary>
        [Serializable]
        internal class ValueOptionClosure<TValue> : FSharpFunc<TValue, FSharpOption<IRValue>> where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpOption<IRValue>> ValueContinuation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ValueOptionClosure(FSharpFunc<IRValue, FSharpOption<IRValue>> continuation)
            {
                this.ValueContinuation = continuation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(TValue irValue)
            {
                // This completes the partial application, so in the setter-call chain the builder
                // runs here. For example, a value v reaches TryBuildSetterCall as its sixth
                // argument.
                return this.ValueContinuation.Invoke(irValue);
            }
        }
        /// <summary>
        /// Stage that takes the parameter list and applies it to the base-typed continuation. It
        /// wraps the resulting value function in ValueOptionClosure so the next argument can be
        /// typed as TValue.
        /// </summary>
        [Serializable]
        internal class ParameterListClosure<TValue> : FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> ParameterListContinuation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParameterListClosure(FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> continuation)
            {
                this.ParameterListContinuation = continuation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TValue, FSharpOption<IRValue>> Invoke(FSharpList<IRValue> irParams)
            {
                // An empty list is forwarded as is; no length check is made at this stage.
                var next = this.ParameterListContinuation.Invoke(irParams);
                return new ValueOptionClosure<TValue>(next);
            }
        }
        /// <summary>
        /// Stage that narrows the property argument to TProperty. The property is applied to a
        /// PropertyInfo-typed continuation, and the parameter-list function that comes back is
        /// wrapped in ParameterListClosure.
        /// </summary>
        [Serializable]
        internal class PropertySetPropertyClosure<TProperty, TValue> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>> where TProperty : PropertyInfo where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> PropertyInfoContinuation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertySetPropertyClosure(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> continuation)
            {
                this.PropertyInfoContinuation = continuation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> Invoke(TProperty property)
            {
                var next = this.PropertyInfoContinuation.Invoke(property);
                return new ParameterListClosure<TValue>(next);
            }
        }
        /// <summary>
        /// Stage that takes the optional IR object and wraps the rest in
        /// PropertySetPropertyClosure. None and Some are forwarded alike without inspection.
        /// </summary>
        [Serializable]
        internal class OptionArgumentClosure<TProperty, TValue> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>> where TProperty : PropertyInfo where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> OptionContinuation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal OptionArgumentClosure(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> continuation)
            {
                this.OptionContinuation = continuation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>> Invoke(FSharpOption<IRValue> irObject)
            {
                var next = this.OptionContinuation.Invoke(irObject);
                return new PropertySetPropertyClosure<TProperty, TValue>(next);
            }
        }
        /// <summary>
        /// First stage after the converter: it narrows the context to TContext and starts the
        /// wrapper chain.
        /// </summary>
        [Serializable]
        internal class ModuleContextClosure<TContext, TProperty, TValue> : FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo where TValue : IRValue
        {
            /// <summary>
            /// Typed over the base classes, so the five-argument build closure fits here directly.
            /// The generic parameters appear only on the stages this class returns.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> ContextContinuation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ModuleContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> continuation)
            {
                this.ContextContinuation = continuation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>> Invoke(TContext ctx)
            {
                // Invoking the five-argument closure with just the context yields an F# partial
                // application waiting for the other four arguments; the builder is not called yet.
                var next = this.ContextContinuation.Invoke(ctx);
                return new OptionArgumentClosure<TProperty, TValue>(next);
            }
        }
        /// <summary>
        /// Entry point of the setter-call chain: built from a builder alone, it receives the
        /// converter as the first curried argument. Tracing f = new PropertySetBuilderClosure(b):
        /// f.Invoke(c) gives a ModuleContextClosure. Then .Invoke(ctx), .Invoke(None), .Invoke(p),
        /// .Invoke(list) and .Invoke(v) each peel one wrapper. The chain ends in
        /// b.TryBuildSetterCall(c, ctx, None, p, list, v).
        /// </summary>
        [Serializable]
        internal class PropertySetBuilderClosure<TContext, TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo where TValue : IRValue
        {
            /// <summary>
            /// Captured builder; each converter applied to this closure is paired with it in a
            /// fresh PropertySetBuildClosure.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertySetBuilder Builder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertySetBuilderClosure(IRPropertySetBuilder builder)
            {
                this.Builder = builder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> expressionConverter)
            {
                // Every context later applied to the returned function reuses this one build
                // closure, and through it the same converter and builder.
                var continuation = new Builders.PropertySetBuildClosure(expressionConverter, this.Builder);
                return new ModuleContextClosure<TContext, TProperty, TValue>(continuation);
            }
        }
        /// <summary>
        /// Same shape as PropertySetBuildClosure, but the five collected arguments go to
        /// TryBuildRefStore instead of TryBuildSetterCall. The order is the same and the converter
        /// again comes first.
        /// </summary>
        [Serializable]
        internal class RefStorePropertySetInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, IRValue, FSharpOption<IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, IRValue> ExpressionConverter;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertySetBuilder Builder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal RefStorePropertySetInvoker(FSharpFunc<FSharpExpr, IRValue> expressionConverter, IRPropertySetBuilder builder)
            {
                this.ExpressionConverter = expressionConverter;
                this.Builder = builder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams, IRValue irValue)
            {
                // The option from TryBuildRefStore is returned as is.
                return this.Builder.TryBuildRefStore(
                  this.ExpressionConverter,
                  ctx,
                  irObject,
                  property,
                  irParams,
                  irValue);
            }
        }
        /// <summary>
        /// Value stage that behaves like ValueOptionClosure: it narrows the value to TValue and
        /// forwards it to an IRValue-typed continuation. That continuation's result is the final
        /// option.
        /// </summary>
        [Serializable]
        internal class ValueInvokeClosure<TValue> : FSharpFunc<TValue, FSharpOption<IRValue>> where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpOption<IRValue>> Continuation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ValueInvokeClosure(FSharpFunc<IRValue, FSharpOption<IRValue>> continuation)
            {
                this.Continuation = continuation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(TValue irValue)
            {
                return this.Continuation.Invoke(irValue);
            }
        }
        /// <summary>
        /// Parameter-list stage paired with ValueInvokeClosure. It mirrors ParameterListClosure,
        /// applying the list and wrapping the rest so the value can be typed as TValue.
        /// </summary>
        [Serializable]
        internal class ParameterListInvokeClosure<TValue> : FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> Continuation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParameterListInvokeClosure(FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> continuation)
            {
                this.Continuation = continuation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TValue, FSharpOption<IRValue>> Invoke(FSharpList<IRValue> irParams)
            {
                var next = this.Continuation.Invoke(irParams);
                return new ValueInvokeClosure<TValue>(next);
            }
        }
        /// <summary>
        /// Property stage that heads the ParameterListInvokeClosure and ValueInvokeClosure pair,
        /// mirroring PropertySetPropertyClosure. The property is applied to a PropertyInfo-typed
        /// continuation, and the three remaining stages end in that continuation's option result.
        /// </summary>
        [Serializable]
        internal class PropertyFuncWrapper<TProperty, TValue> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>> where TProperty : PropertyInfo where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> PropertyInfoContinuation;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertyFuncWrapper(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> continuation)
            {
                this.PropertyInfoContinuation = continuation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> Invoke(TProperty property)
            {
                var next = this.PropertyInfoContinuation.Invoke(property);
                return new ParameterListInvokeClosure<TValue>(next);
            }
        }
    }
}
