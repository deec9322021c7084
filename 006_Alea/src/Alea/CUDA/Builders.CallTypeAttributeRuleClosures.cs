/*
 * Turns two four-argument call builders into curried F# functions whose context and method
 * parameters are typed as the generic TContext and TMethod instead of the base
 * IRModuleBuildingContext and MethodInfo. A quoted-closure entry point takes an expression
 * converter and pairs it with its captured IRCallBuilder in a four-argument optimized closure. It
 * then returns wrappers that take the context, the object option, the method and the argument list
 * one at a time. Each wrapper only forwards its argument and wraps the partial result, so no IR is
 * built until the argument list arrives. One chain ends in TryBuildFromTypeAttributes and the
 * other in TryBuildFromCustomBuilders.
 */
namespace Alea.CUDA{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Quotations;

    public static partial class Builders{
        /// <summary>
        /// FSharpFunc is a class and is not variant in its type parameters, so a function over
        /// IRModuleBuildingContext cannot stand where one over TContext is expected. This wrapper
        /// accepts a TContext and passes it on as the base type.
        /// </summary>
        [Serializable]
        internal class ContextCallClosure<TContext, TMethod> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>
            where TContext : Contexts.IRModuleBuildingContext
            where TMethod : MethodInfo
        {
            /// <summary>
            /// This is a curried function over the base types. Each TContext reaches it unchanged,
            /// which compiles because TContext derives from IRModuleBuildingContext.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoker;

            /// <summary>
            /// The field is public and not readonly, and it is set once here. Invoke reads it on
            /// every call, so reassigning it later would change what every later context
            /// application runs.
            /// </summary>
            internal ContextCallClosure(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> invoker){
                Invoker = invoker;
            }

            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(TContext context){
                var objectFunc = Invoker.Invoke(context);
                // The partial result still expects a MethodInfo. It is wrapped in
                // OptionMethodInfoWrapperClosure so the returned function has the TMethod-typed
                // signature this override must return.
                return new Builders.OptionMethodInfoWrapperClosure<TMethod>(objectFunc);
            }
        }

        /// <summary>
        /// This is the entry point of the type-attribute path. Given an expression converter, it
        /// returns the context-first chain, and that chain ends in TryBuildFromTypeAttributes.
        /// </summary>
        [Serializable]
        internal class QuotedCallClosure<TContext, TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>>
            where TContext : Contexts.IRModuleBuildingContext
            where TMethod : MethodInfo
        {
            /// <summary>
            /// Every chain made by this instance shares this builder, because each Invoke hands it
            /// to a new CallEmitClosure.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRCallBuilder CallBuilder;

            internal QuotedCallClosure(Builders.IRCallBuilder callBuilder){
                CallBuilder = callBuilder;
            }

            /// <summary>
            /// The converter is captured in the CallEmitClosure made here. Every call
            /// built through the returned chain uses this same converter.
            /// </summary>
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter){
                var contextFunc = new Builders.CallEmitClosure(exprConverter, CallBuilder);
                // This step only changes the closure's type to TContext and TMethod. Applying the
                // converter builds nothing.
                return new Builders.ContextCallClosure<TContext, TMethod>(contextFunc);
            }
        }

        /// <summary>
        /// The four-argument OptimizedClosures base lets callers supply context, object option,
        /// method and argument list one at a time through its inherited single-argument Invoke. The
        /// override below runs only once all four are present.
        /// </summary>
        [Serializable]
        internal class CallEmitClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, MethodInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRCallBuilder CallBuilder;

            internal CallEmitClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, Builders.IRCallBuilder callBuilder){
                ExprConverter = exprConverter;
                CallBuilder = callBuilder;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams){
                // The converter and builder come from the QuotedCallClosure that made this
                // closure. Context, object option, method and argument list come from the caller's
                // successive applications, in that order.
                return CallBuilder.TryBuildFromTypeAttributes(ExprConverter, context, irObject, method, irParams);
            }
        }

        /// <summary>
        /// This is the last link of the chain that ContextClosure starts. Supplying the argument
        /// list runs the wrapped function, and its option result is returned as is, so a None from
        /// the builder reaches the caller unchanged.
        /// </summary>
        [Serializable]
        internal class ArgsClosure : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> ArgsFunc;

            internal ArgsClosure(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> argsFunc){
                ArgsFunc = argsFunc;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> irParams){
                return ArgsFunc.Invoke(irParams);
            }
        }

        /// <summary>
        /// This accepts a TMethod and passes it to a function over MethodInfo. That is an implicit
        /// upcast, allowed because TMethod derives from MethodInfo.
        /// </summary>
        [Serializable]
        internal class MethodClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>
            where TMethod : MethodInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> MethodFunc;

            internal MethodClosure(FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> methodFunc){
                MethodFunc = methodFunc;
            }

            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TMethod method){
                var argsFunc = MethodFunc.Invoke(method);
                // The partial result already has the right type. ArgsClosure adds no conversion
                // and only gives this step its own link in the chain.
                return new Builders.ArgsClosure(argsFunc);
            }
        }

        /// <summary>
        /// This takes the object option, which stays optional all the way to the builder, and
        /// returns the TMethod-typed next step.
        /// </summary>
        [Serializable]
        internal class ObjectClosure<TMethod> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>
            where TMethod : MethodInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> ObjectFunc;

            internal ObjectClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> objectFunc){
                ObjectFunc = objectFunc;
            }

            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject){
                var methodFunc = ObjectFunc.Invoke(irObject);
                return new Builders.MethodClosure<TMethod>(methodFunc);
            }
        }

        /// <summary>
        /// This is the custom-builder counterpart of ContextCallClosure. It handles the context
        /// step itself, then builds the object, method and argument steps from ObjectClosure,
        /// MethodClosure and ArgsClosure.
        /// </summary>
        [Serializable]
        internal class ContextClosure<TContext, TMethod> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>
            where TContext : Contexts.IRModuleBuildingContext
            where TMethod : MethodInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> ContextFunc;

            internal ContextClosure(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> contextFunc){
                ContextFunc = contextFunc;
            }

            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(TContext context){
                // When QuotedContextClosure builds this closure, ContextFunc is a
                // CallInvokeClosure. Applying one argument to it yields a partial application
                // instead of running the builder.
                var objectFunc = ContextFunc.Invoke(context);
                return new Builders.ObjectClosure<TMethod>(objectFunc);
            }
        }

        /// <summary>
        /// This is the entry point for the invoke path. It differs from QuotedCallClosure only in
        /// binding through CallInvokeClosure, so the chain ends in TryBuildFromCustomBuilders rather than
        /// TryBuildFromTypeAttributes.
        /// </summary>
        [Serializable]
        internal class QuotedContextClosure<TContext, TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>>
            where TContext : Contexts.IRModuleBuildingContext
            where TMethod : MethodInfo
        {
            /// <summary>
            /// This builder is captured once and reused for every converter passed to Invoke.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRCallBuilder CallBuilder;

            internal QuotedContextClosure(Builders.IRCallBuilder callBuilder){
                CallBuilder = callBuilder;
            }

            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter){
                var contextFunc = new Builders.CallInvokeClosure(exprConverter, CallBuilder);
                // Trace with builder b and converter c: QuotedContextClosure(b).Invoke(c) gives a
                // ContextClosure over CallInvokeClosure(c, b). Applying ctx gives an
                // ObjectClosure, o gives a MethodClosure and m gives an ArgsClosure. Applying ps
                // then calls b.TryBuildFromCustomBuilders(c, ctx, o, m, ps).
                return new Builders.ContextClosure<TContext, TMethod>(contextFunc);
            }
        }

        /// <summary>
        /// This has the same four-argument shape as CallEmitClosure, and only the builder method it
        /// calls differs. Any change to the argument order has to be made in both closures.
        /// </summary>
        [Serializable]
        internal class CallInvokeClosure : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, MethodInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRCallBuilder CallBuilder;

            internal CallInvokeClosure(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, Builders.IRCallBuilder callBuilder){
                ExprConverter = exprConverter;
                CallBuilder = callBuilder;
            }

            /// <summary>
            /// This is the only place on the invoke path where the build happens, and it goes
            /// through TryBuildFromCustomBuilders rather than TryBuildFromTypeAttributes.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams){
                // The object option, method and argument list are passed through in the order the
                // chain received them. Whatever option the builder returns is the chain's result.
                return CallBuilder.TryBuildFromCustomBuilders(ExprConverter, context, irObject, method, irParams);
            }
        }

        /// <summary>
        /// This is the last step of the invoke chain. Supplying the argument list is what runs
        /// TryBuildFromCustomBuilders.
        /// </summary>
        [Serializable]
        internal class ArgsInvokeClosure : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>{
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> ArgsFunc;

            internal ArgsInvokeClosure(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> argsFunc){
                ArgsFunc = argsFunc;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> irParams){
                return ArgsFunc.Invoke(irParams);
            }
        }

        /// <summary>
        /// This mirrors MethodClosure, except that it wraps the partial result in ArgsInvokeClosure
        /// instead of ArgsClosure.
        /// </summary>
        [Serializable]
        internal class MethodArgsClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>
            where TMethod : MethodInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> MethodFunc;

            internal MethodArgsClosure(FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> methodFunc){
                MethodFunc = methodFunc;
            }

            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TMethod method){
                var argsFunc = MethodFunc.Invoke(method);
                return new Builders.ArgsInvokeClosure(argsFunc);
            }
        }

        /// <summary>
        /// This mirrors ObjectClosure, typing the method step as TMethod through MethodArgsClosure.
        /// </summary>
        [Serializable]
        internal class ObjectMethodClosure<TMethod> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>
            where TMethod : MethodInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> ObjectFunc;

            internal ObjectMethodClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> objectFunc){
                ObjectFunc = objectFunc;
            }

            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject){
                // Applying the object option only yields the next partial application. Nothing is
                // built until the method and argument list have also been supplied.
                var methodFunc = ObjectFunc.Invoke(irObject);
                return new Builders.MethodArgsClosure<TMethod>(methodFunc);
            }
        }
    }
}
