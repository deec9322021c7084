/*
 * Adapts curried F# functions that build IR for a method call so that their method parameter is
 * typed as a chosen MethodInfo subtype, TMethod. There are three chains: reflected, lambda and
 * array. Each starts with a builder closure that takes an expression-to-IR converter, gets a
 * MethodInfo-typed curried function (from a Builders method or through CallPhaseClosure) and wraps
 * it. Each later application, of context, optional target, method and argument list in that order,
 * passes its one argument to the wrapped function at once and wraps the result in the next stage.
 * The inner function therefore sees each input at the same moment the caller supplies it.
 * ReflectedCallClosure and LambdaCallClosure instead take all four call inputs together and pass
 * them to a method on the stored IRCallBuilder.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.Constructs;
using Type = System.Type;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class MethodInfoPartialClosure<TMethod> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> where TMethod : System.Reflection.MethodInfo
        {
            /// <summary>
            /// Applies the optional target to the MethodInfo-typed inner function immediately, then
            /// wraps the result so that the next stage can be called with a TMethod.
            /// </summary>
            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> instance)
            {
                FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> next = this.Inner.Invoke(instance);
                // The wrap is needed because next accepts any MethodInfo, while this override must
                // return a function whose parameter is typed TMethod.
                return new MethodInfoArgClosure<TMethod>(next);
            }
        }
        /// <summary>
        /// Second stage of the reflected chain: receives the module-building context and hands back
        /// a stage that expects the optional target.
        /// </summary>
        [Serializable]
        internal class ReflectedCallContextClosure<TMethod> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> where TMethod : System.Reflection.MethodInfo
        {
            /// <summary>
            /// Curried function produced by BuildReflectedCall for one converter; it is typed over
            /// MethodInfo, so every TMethod value passed down to it fits through an implicit
            /// upcast.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Inner;
            internal ReflectedCallContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext context)
            {
                // The context goes to the inner function right away rather than being stored, so
                // any work the inner function does on receiving it happens here.
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> next = this.Inner.Invoke(context);
                // Keeps the TMethod-typed signature for the remaining target, method and argument
                // steps.
                return new MethodInfoPartialClosure<TMethod>(next);
            }
        }
        /// <summary>
        /// Entry point of the reflected chain: a function from an expression converter to the
        /// context-taking stage, with the method position typed TMethod.
        /// </summary>
        [Serializable]
        internal class ReflectedCallBuilder<TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> where TMethod : System.Reflection.MethodInfo
        {
            /// <summary>
            /// IRCallBuilder shared by every chain this builder creates; only the converter differs
            /// between calls to Invoke.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public Builders.IRCallBuilder @this;
            internal ReflectedCallBuilder(Builders.IRCallBuilder builder)
            {
                this.@this = builder;
            }
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
            {
                // BuildReflectedCall runs on every Invoke, not once in the constructor, so two
                // converters produce two independent inner functions over the same builder.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> next = Builders.BuildReflectedCall(this.@this, buildExpr);
                // Wrapping narrows only the static type of the method parameter; the inner
                // function still receives a plain MethodInfo.
                return new ReflectedCallContextClosure<TMethod>(next);
            }
        }
        /// <summary>
        /// Holds the expression converter and the builder for a call that takes the context,
        /// target, method and arguments in one step.
        /// </summary>
        [Serializable]
        internal class ReflectedCallClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, System.Reflection.MethodInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Converter handed to TryBuildByReturnType so that it can turn quoted expressions into
            /// IR values.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr;
            /// <summary>
            /// Builder whose TryBuildByReturnType does the work on each call.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public Builders.IRCallBuilder @this;
            internal ReflectedCallClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Builders.IRCallBuilder builder)
            {
                this.buildExpr = buildExpr;
                this.@this = builder;
            }

            /// <summary>
            /// Overriding the four-argument Invoke of OptimizedClosures lets a caller supply
            /// context, target, method and arguments in one call without allocating intermediate
            /// closures; one-at-a-time application is still available through the base class.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // The option from TryBuildByReturnType is returned unchanged, whether or not it
                // holds a value.
                return this.@this.TryBuildByReturnType(this.buildExpr, ctx, irObject, info, irParams);
            }
        }
        /// <summary>
        /// Last stage of the lambda chain: takes the IR argument list and ends the curried
        /// sequence.
        /// </summary>
        [Serializable]
        internal class ArgumentsClosure : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Function left after context, target and method have been applied to
            /// BuildLambdaCall's result.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Inner;
            internal ArgumentsClosure(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> args)
            {
                // Pure pass-through: the list, including an empty one, goes to the inner function
                // as is, and its optional result comes back unchanged.
                return this.Inner.Invoke(args);
            }
        }
        /// <summary>
        /// Lambda-chain stage that accepts the method as TMethod.
        /// </summary>
        [Serializable]
        internal class MethodClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> where TMethod : System.Reflection.MethodInfo
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Inner;
            internal MethodClosure(FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// TMethod is constrained to MethodInfo, so method can be passed to Inner without a
            /// cast.
            /// </summary>
            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TMethod method)
            {
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> next = this.Inner.Invoke(method);
                // The argument-list parameter type is identical on both sides, so ArgumentsClosure
                // only keeps the chain's shape; it does not convert anything.
                return new ArgumentsClosure(next);
            }
        }
        /// <summary>
        /// Lambda-chain stage that accepts the optional target IR value.
        /// </summary>
        [Serializable]
        internal class InstanceClosure<TMethod> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> where TMethod : System.Reflection.MethodInfo
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Inner;
            internal InstanceClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> instance)
            {
                // The option is forwarded without inspection, so an empty target and a present one
                // take the same path here.
                FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> next = this.Inner.Invoke(instance);
                // Hands back the stage that expects the method typed as TMethod.
                return new MethodClosure<TMethod>(next);
            }
        }
        /// <summary>
        /// Lambda-chain stage that takes the module-building context.
        /// </summary>
        [Serializable]
        internal class LambdaCallContextClosure<TMethod> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> where TMethod : System.Reflection.MethodInfo
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Inner;
            internal LambdaCallContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext context)
            {
                // Applying the context now keeps BuildLambdaCall's function receiving inputs in
                // the order the caller gives them.
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> next = this.Inner.Invoke(context);
                return new InstanceClosure<TMethod>(next);
            }
        }
        /// <summary>
        /// Entry point of the lambda chain. Applying it to a converter, then to ctx, Some t, m and
        /// [a; b] in turn, passes through LambdaCallContextClosure, InstanceClosure, MethodClosure
        /// and ArgumentsClosure. The last Invoke returns exactly what BuildLambdaCall's function
        /// gives for those inputs.
        /// </summary>
        [Serializable]
        internal class LambdaCallBuilder<TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> where TMethod : System.Reflection.MethodInfo
        {
            /// <summary>
            /// IRCallBuilder given to BuildLambdaCall for each converter.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public Builders.IRCallBuilder @this;
            internal LambdaCallBuilder(Builders.IRCallBuilder builder)
            {
                this.@this = builder;
            }
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
            {
                // A new inner function is built for each converter; nothing is cached between
                // calls.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> next = Builders.BuildLambdaCall(this.@this, buildExpr);
                return new LambdaCallContextClosure<TMethod>(next);
            }
        }
        /// <summary>
        /// Four-argument counterpart of the lambda chain's inner work. It routes to
        /// TryBuildByMethodAttribute instead of TryBuildByReturnType.
        /// </summary>
        [Serializable]
        internal class LambdaCallClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, System.Reflection.MethodInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Converter passed through to TryBuildByMethodAttribute.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr;
            /// <summary>
            /// Builder whose TryBuildByMethodAttribute is called on every Invoke.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public Builders.IRCallBuilder @this;
            internal LambdaCallClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr, Builders.IRCallBuilder builder)
            {
                this.buildExpr = buildExpr;
                this.@this = builder;
            }

            /// <summary>
            /// Accepts all call inputs in one call, so there is no per-argument closure allocation.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // Returns TryBuildByMethodAttribute's option unchanged, so the caller decides what
                // an empty result means.
                return this.@this.TryBuildByMethodAttribute(this.buildExpr, ctx, irObject, info, irParams);
            }
        }
        /// <summary>
        /// Last stage of the array chain; it behaves like ArgumentsClosure but wraps the array
        /// builder's function.
        /// </summary>
        [Serializable]
        internal class ArrayArgumentsClosure : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Inner;
            internal ArrayArgumentsClosure(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> args)
            {
                // Forwards the argument list unchanged and returns the inner option as is.
                return this.Inner.Invoke(args);
            }
        }
        /// <summary>
        /// Array-chain stage that accepts the method as TMethod and passes it on as a MethodInfo.
        /// </summary>
        [Serializable]
        internal class ArrayMethodClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> where TMethod : System.Reflection.MethodInfo
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Inner;
            internal ArrayMethodClosure(FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TMethod method)
            {
                // The method is applied immediately, so whatever the array builder does with it
                // happens before the argument list is known.
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> next = this.Inner.Invoke(method);
                return new ArrayArgumentsClosure(next);
            }
        }
        /// <summary>
        /// Array-chain stage that accepts the optional target IR value.
        /// </summary>
        [Serializable]
        internal class ArrayInstanceClosure<TMethod> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> where TMethod : System.Reflection.MethodInfo
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Inner;
            internal ArrayInstanceClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> instance)
            {
                // Target forwarded unchanged, including an empty option.
                FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> next = this.Inner.Invoke(instance);
                return new ArrayMethodClosure<TMethod>(next);
            }
        }
        /// <summary>
        /// Array-chain stage that takes the module-building context.
        /// </summary>
        [Serializable]
        internal class ArrayCallContextClosure<TMethod> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> where TMethod : System.Reflection.MethodInfo
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Inner;
            internal ArrayCallContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext context)
            {
                // Inner here is the CallPhaseClosure created in ArrayCallBuilder.Invoke, so the
                // context is passed to it.
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> next = this.Inner.Invoke(context);
                return new ArrayInstanceClosure<TMethod>(next);
            }
        }
        [Serializable]
        internal partial class ArrayCallBuilder<TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> where TMethod : System.Reflection.MethodInfo
        {
            /// <summary>
            /// IRCallBuilder whose BuildArrayCall method backs the array chain.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]public Builders.IRCallBuilder @this;
            internal ArrayCallBuilder(Builders.IRCallBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> buildExpr)
            {
                // Unlike the reflected and lambda builders, the MethodInfo-typed inner function
                // here is a CallPhaseClosure built from the converter and this builder's
                // BuildArrayCall, rather than the result of a static Builders method.
                return new ArrayCallContextClosure<TMethod>(new CallPhaseClosure(buildExpr, this.@this.BuildArrayCall));
            }
        }
    }
}
