/*
 * Adapts curried F# call-building functions, whose method stage takes a plain MethodInfo, into
 * functions of the same shape whose method stage takes a generic TMethod derived from MethodInfo.
 * A call runs in stages: an expression converter, then a module building context, then an optional
 * IR value for the target, then the method, then the IR argument list, and finally an optional IR
 * result. Each wrapper class handles one stage. It passes its argument to the inner function it
 * holds and wraps the returned function in the wrapper for the next stage, so TMethod stays in the
 * signature until the method is supplied and upcast. Two chains start from an IRCallBuilder, one
 * through BuildCallClosure and one through BuildOptimizedCallClosure. Two four-argument closures
 * forward straight to the call builder's TryBuildCustomCall and TryBuildLambdaInvoke. A third set
 * of wrappers, from ContextMethodBinder down, follows the same pattern over any context-first
 * function.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using IRValue = Alea.Constructs.IRValue;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class MethodArgAdapter<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TMethod : MethodInfo
        {
            /// <summary>
            /// Receives the method as TMethod and hands it to MethodStage, which expects
            /// MethodInfo; the where constraint makes that an implicit upcast. This layer exists
            /// because FSharpFunc is a class with no variance, so a function over MethodInfo cannot
            /// be used directly where one over TMethod is required.
            /// </summary>
            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TMethod method)
            {
                FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> next = MethodStage.Invoke(method);
                // The argument-list function from MethodStage is wrapped rather than returned, but
                // ArgListClosure forwards every call unchanged, so the final optional IR value,
                // None included, is exactly what MethodStage's function produces.
                return new ArgListClosure(next);
            }

            /// <summary>
            /// Method stage of the underlying MethodInfo-based chain; the constructor stores it
            /// without a null check, so a null only surfaces as an exception when Invoke runs.
            /// </summary>
            public FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> MethodStage;

            internal MethodArgAdapter(FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> methodStage)
            {
                MethodStage = methodStage;
            }
        }

        /// <summary>
        /// Instance stage of the BuildCallClosure chain: given the optional IR value for the call's
        /// target object, it applies Inner and returns a MethodArgAdapter so the next stage still
        /// accepts TMethod.
        /// </summary>
        [Serializable]
        internal class OptionArgBinder2<TMethod> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TMethod : MethodInfo
        {
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Inner;

            internal OptionArgBinder2(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> instance)
            {
                // The instance option is passed through as is; whether None is acceptable is up to
                // Inner, not this wrapper.
                FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> next = Inner.Invoke(instance);
                return new MethodArgAdapter<TMethod>(next);
            }
        }

        /// <summary>
        /// Context stage of the BuildCallClosure chain: applies Inner to the module building
        /// context and wraps the result in OptionArgBinder2, keeping TMethod in the returned type.
        /// </summary>
        [Serializable]
        internal class ContextBinder<TMethod> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where TMethod : MethodInfo
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Inner;

            internal ContextBinder(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(IRModuleBuildingContext context)
            {
                // The context is never inspected here, only handed on, so the wrappers add no
                // state of their own beyond Inner.
                FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> next = Inner.Invoke(context);
                return new OptionArgBinder2<TMethod>(next);
            }
        }

        /// <summary>
        /// Entry of the first chain: holds an IRCallBuilder and, once given an expression
        /// converter, builds the MethodInfo-based function with BuildCallClosure and wraps it for
        /// TMethod.
        /// </summary>
        [Serializable]
        internal class CallBuilderContextFactory<TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TMethod : MethodInfo
        {
            public Builders.IRCallBuilder CallBuilder;

            internal CallBuilderContextFactory(Builders.IRCallBuilder callBuilder)
            {
                CallBuilder = callBuilder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> converter)
            {
                // BuildCallClosure runs anew on each Invoke, so every converter gets its own
                // underlying function, while the call builder captured at construction is shared
                // by all of them.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> next = Builders.BuildCallClosure(CallBuilder, converter);
                return new ContextBinder<TMethod>(next);
            }
        }

        [Serializable]
        internal partial class CallBuilderClosure3 : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, MethodInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Converter from F# quotation expressions to IR values, passed to the call builder on
            /// every call.
            /// </summary>
            public FSharpFunc<FSharpExpr, IRValue> ExprConverter;

            public Builders.IRCallBuilder CallBuilder;

            internal CallBuilderClosure3(FSharpFunc<FSharpExpr, IRValue> exprConverter, Builders.IRCallBuilder callBuilder)
            {
                ExprConverter = exprConverter;
                CallBuilder = callBuilder;
            }

            /// <summary>
            /// With all four arguments supplied together this calls TryBuildCustomCall directly.
            /// The OptimizedClosures base turns one-at-a-time application into partial closures
            /// that end in this same method, so either route returns the call builder's optional
            /// result unchanged.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                return this.CallBuilder.TryBuildCustomCall(this.ExprConverter, ctx, irObject, info, irParams);
            }
        }

        /// <summary>
        /// Final stage of the first two chains: holds the argument-list function and only forwards
        /// to it.
        /// </summary>
        [Serializable]
        internal class ArgListClosure : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Inner;

            internal ArgListClosure(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> inner)
            {
                Inner = inner;
            }

            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> arguments)
            {
                // The argument list, empty or not, goes to Inner as given, and Inner's result is
                // returned without change.
                return Inner.Invoke(arguments);
            }
        }

        /// <summary>
        /// Method stage of the BuildOptimizedCallClosure chain, behaving like MethodArgAdapter: it
        /// upcasts TMethod to MethodInfo for Inner and wraps the result in ArgListClosure.
        /// </summary>
        [Serializable]
        internal class MethodInfoClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TMethod : MethodInfo
        {
            public FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Inner;

            internal MethodInfoClosure(FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TMethod method)
            {
                FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> next = Inner.Invoke(method);
                return new ArgListClosure(next);
            }
        }

        /// <summary>
        /// Instance stage of the second chain, applying Inner to the optional target value and
        /// returning a MethodInfoClosure.
        /// </summary>
        [Serializable]
        internal class OptionBinder<TMethod> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TMethod : MethodInfo
        {
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Inner;

            internal OptionBinder(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> instance)
            {
                FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> next = Inner.Invoke(instance);
                return new MethodInfoClosure<TMethod>(next);
            }
        }

        /// <summary>
        /// Context stage of the second chain, returning OptionBinder so the TMethod-typed shape
        /// carries on to the instance stage.
        /// </summary>
        [Serializable]
        internal class ContextOptionBinder<TMethod> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where TMethod : MethodInfo
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Inner;

            internal ContextOptionBinder(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(IRModuleBuildingContext context)
            {
                FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> next = Inner.Invoke(context);
                return new OptionBinder<TMethod>(next);
            }
        }

        /// <summary>
        /// Entry of the second chain; it mirrors CallBuilderContextFactory but builds the inner
        /// function with BuildOptimizedCallClosure.
        /// </summary>
        [Serializable]
        internal class CallBuilderExprBinder<TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TMethod : MethodInfo
        {
            public Builders.IRCallBuilder CallBuilder;

            internal CallBuilderExprBinder(Builders.IRCallBuilder callBuilder)
            {
                CallBuilder = callBuilder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> converter)
            {
                // As in the first chain, the inner function is rebuilt for each converter while
                // CallBuilder stays shared.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> next = Builders.BuildOptimizedCallClosure(CallBuilder, converter);
                return new ContextOptionBinder<TMethod>(next);
            }
        }

        [Serializable]
        internal partial class CallBuilderOptimizedClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, MethodInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            public FSharpFunc<FSharpExpr, IRValue> ExprConverter;

            public Builders.IRCallBuilder CallBuilder;

            internal CallBuilderOptimizedClosure(FSharpFunc<FSharpExpr, IRValue> exprConverter, Builders.IRCallBuilder callBuilder)
            {
                ExprConverter = exprConverter;
                CallBuilder = callBuilder;
            }

            /// <summary>
            /// Same four-argument shape as CallBuilderClosure3, but the call is routed to
            /// TryBuildLambdaInvoke instead of TryBuildCustomCall, with the stored converter passed
            /// first and the other arguments in the order received.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                return this.CallBuilder.TryBuildLambdaInvoke(this.ExprConverter, ctx, irObject, info, irParams);
            }
        }

        /// <summary>
        /// Forwarding final stage used by MethodInfoInvoker; like ArgListClosure, it returns
        /// Inner's optional result unchanged.
        /// </summary>
        [Serializable]
        internal class ArgListInvoker : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Inner;

            internal ArgListInvoker(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> inner)
            {
                Inner = inner;
            }

            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> arguments)
            {
                return Inner.Invoke(arguments);
            }
        }

        /// <summary>
        /// Method stage of the third chain, upcasting TMethod to MethodInfo for Inner and wrapping
        /// the result in ArgListInvoker.
        /// </summary>
        [Serializable]
        internal class MethodInfoInvoker<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TMethod : MethodInfo
        {
            public FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Inner;

            internal MethodInfoInvoker(FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TMethod method)
            {
                FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> next = Inner.Invoke(method);
                return new ArgListInvoker(next);
            }
        }

        /// <summary>
        /// Instance stage of the third chain, applying Inner to the optional target and returning a
        /// MethodInfoInvoker.
        /// </summary>
        [Serializable]
        internal class OptionMethodBinder<TMethod> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TMethod : MethodInfo
        {
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Inner;

            internal OptionMethodBinder(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> instance)
            {
                FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> next = Inner.Invoke(instance);
                return new MethodInfoInvoker<TMethod>(next);
            }
        }

        /// <summary>
        /// Context stage heading the third chain: it takes any context-first MethodInfo-based
        /// function, with no call builder of its own, and yields the TMethod-typed equivalent
        /// through OptionMethodBinder.
        /// </summary>
        [Serializable]
        internal class ContextMethodBinder<TMethod> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where TMethod : MethodInfo
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Inner;

            internal ContextMethodBinder(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Each stage allocates a fresh wrapper. Applying this chain to a context, an instance
            /// and a method creates three wrapper objects, an OptionMethodBinder, a
            /// MethodInfoInvoker and an ArgListInvoker, before any argument list is given.
            /// </summary>
            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(IRModuleBuildingContext context)
            {
                FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> next = Inner.Invoke(context);
                return new OptionMethodBinder<TMethod>(next);
            }
        }
    }
}
