/*
 * Lets the steps of building one call be supplied one argument at a time, in the order expression
 * mapper, building context, optional target value, method and argument values. Each Invoke applies
 * one argument to the function it holds and returns the next wrapper. In the ExprCallPartial
 * chain, the end result comes from IRCallBuilder.TryBuildFromGenericCustomBuilders. In the
 * CallBuilderPartial chain, it comes from what IRCallBuilderClosure wraps. The generic wrappers
 * let functions typed for IRModuleBuildingContext and MethodInfo stand where a narrower TContext
 * or TMethod is expected, because FSharpFunc is a class and so cannot be variant. A second chain
 * maps a method, a type, a string and an argument list to a string.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.CUDA.Contexts;
using static Alea.CUDA.Constructs;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// Second stage of the ExprCallPartial chain: it fixes the building context and returns a
        /// closure that still needs the target value, the method and the argument values.
        /// </summary>
        [Serializable]
        internal class ContextCallPartial<TContext, TMethod> : FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>
            where TContext : IRModuleBuildingContext
            where TMethod : MethodInfo
        {
            /// <summary>
            /// ExprCallPartial sets this to a CallInvoker. It is typed for the base
            /// IRModuleBuildingContext, so any TContext passed to Invoke can be handed to it
            /// unchanged.
            /// </summary>
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextCallPartial(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc)
            {
                this.contextFunc = contextFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(TContext context)
            {
                // When contextFunc is a CallInvoker, this single-argument call goes through the F#
                // core partial application of its four-argument form. The context is held until
                // the other three arguments arrive.
                var optionFunc = contextFunc.Invoke(context);
                // The wrapped function still takes a plain MethodInfo. The returned wrapper is the
                // part the caller sees as taking TMethod.
                return new Builders.ObjectMethodClosure<TMethod>(optionFunc);
            }
        }

        /// <summary>
        /// Entry stage of the chain that ends in TryBuildFromGenericCustomBuilders. One
        /// IRCallBuilder is kept here and passed to every invoker this stage creates.
        /// </summary>
        [Serializable]
        internal class ExprCallPartial<TContext, TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>
            where TContext : IRModuleBuildingContext
            where TMethod : MethodInfo
        {
            /// <summary>
            /// Shared by every closure built from this instance, so any state it holds is seen by
            /// each call routed through them.
            /// </summary>
            public Builders.IRCallBuilder CallBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ExprCallPartial(Builders.IRCallBuilder callBuilder)
            {
                CallBuilder = callBuilder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> exprToValue)
            {
                // A new invoker is made for each expression mapper, so two mappers applied to the
                // same stage never share an invoker.
                var contextFunc = new Builders.CallInvoker(exprToValue, CallBuilder);
                return new Builders.ContextCallPartial<TContext, TMethod>(contextFunc);
            }
        }

        /// <summary>
        /// Four-argument closure over the expression mapper and the builder. Because it derives
        /// from OptimizedClosures, F# callers that hold all four arguments can reach the override
        /// directly through InvokeFast, without building intermediate closures.
        /// </summary>
        [Serializable]
        internal class CallInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, MethodInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Passed first to TryBuildFromGenericCustomBuilders and used by it to turn quoted
            /// expressions into IR values.
            /// </summary>
            public FSharpFunc<FSharpExpr, IRValue> ExprToValue;
            public Builders.IRCallBuilder Builder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CallInvoker(FSharpFunc<FSharpExpr, IRValue> exprToValue, Builders.IRCallBuilder builder)
            {
                ExprToValue = exprToValue;
                Builder = builder;
            }

            /// <summary>
            /// Example: InvokeFast(c, Some t, mi, [a; b]) on an invoker holding mapper m and
            /// builder B returns B.TryBuildFromGenericCustomBuilders(m, c, Some t, mi, [a; b]). A
            /// None result is passed back unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, MethodInfo methodInfo, FSharpList<IRValue> irParams)
            {
                // The argument order must match what TryBuildFromGenericCustomBuilders expects: expression mapper first,
                // then context, target, method and argument values.
                return Builder.TryBuildFromGenericCustomBuilders(ExprToValue, context, irObject, methodInfo, irParams);
            }
        }

        /// <summary>
        /// Last stage of the CallBuilderPartial chain. It receives the argument values and forwards
        /// them, unaltered, to the function captured at the method stage.
        /// </summary>
        [Serializable]
        internal class GenericCustomCallParamsClosure : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> listFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GenericCustomCallParamsClosure(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> listFunc)
            {
                this.listFunc = listFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> irParams)
            {
                // An empty list is passed on as is. Whether the result is None or Some is decided
                // only by listFunc.
                return listFunc.Invoke(irParams);
            }
        }

        /// <summary>
        /// Method stage of the CallBuilderPartial chain. A TMethod is always a MethodInfo, so it
        /// can be given to methodFunc with no conversion or check.
        /// </summary>
        [Serializable]
        internal class GenericCustomCallMethodClosure<TMethod> : FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>
            where TMethod : MethodInfo
        {
            public FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> methodFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GenericCustomCallMethodClosure(FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> methodFunc)
            {
                this.methodFunc = methodFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TMethod methodInfo)
            {
                // Applying the method here yields the function that still waits for the argument
                // values.
                var listFunc = methodFunc.Invoke(methodInfo);
                return new Builders.GenericCustomCallParamsClosure(listFunc);
            }
        }

        /// <summary>
        /// Target-value stage of the CallBuilderPartial chain. None and Some are forwarded alike,
        /// with no inspection at this stage.
        /// </summary>
        [Serializable]
        internal class OptionContextClosure<TMethod> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>
            where TMethod : MethodInfo
        {
            /// <summary>
            /// Typed for a plain MethodInfo in the next stage. The wrapper returned by Invoke
            /// presents it as taking TMethod.
            /// </summary>
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> optionFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal OptionContextClosure(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> optionFunc)
            {
                this.optionFunc = optionFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> irObject)
            {
                var methodFunc = optionFunc.Invoke(irObject);
                return new Builders.GenericCustomCallMethodClosure<TMethod>(methodFunc);
            }
        }

        /// <summary>
        /// Context stage of the CallBuilderPartial chain: it narrows the accepted context to
        /// TContext while the captured function keeps the base type.
        /// </summary>
        [Serializable]
        internal class ContextBindClosure<TContext, TMethod> : FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>
            where TContext : IRModuleBuildingContext
            where TMethod : MethodInfo
        {
            /// <summary>
            /// Set by CallBuilderPartial to an IRCallBuilderClosure that pairs an expression mapper
            /// with the shared builder.
            /// </summary>
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextBindClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc)
            {
                this.contextFunc = contextFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(TContext context)
            {
                var optionFunc = contextFunc.Invoke(context);
                // Only the context is applied here. The object and the method are applied by
                // OptionContextClosure and GenericCustomCallMethodClosure as the caller gives them, so each
                // stage allocates one wrapper.
                return new Builders.OptionContextClosure<TMethod>(optionFunc);
            }
        }

        /// <summary>
        /// Entry stage of the second chain. It has the same curried shape as ExprCallPartial but
        /// routes through IRCallBuilderClosure and one wrapper per remaining argument instead of
        /// CallInvoker.
        /// </summary>
        [Serializable]
        internal class CallBuilderPartial<TContext, TMethod> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>
            where TContext : IRModuleBuildingContext
            where TMethod : MethodInfo
        {
            /// <summary>
            /// Shared by every closure built from this instance.
            /// </summary>
            public Builders.IRCallBuilder CallBuilder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CallBuilderPartial(Builders.IRCallBuilder callBuilder)
            {
                CallBuilder = callBuilder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TMethod, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> exprToValue)
            {
                // Pairs the mapper with the shared builder before any context is known. Each call
                // to Invoke makes a fresh pair.
                var contextFunc = new Builders.IRCallBuilderClosure(exprToValue, CallBuilder);
                return new Builders.ContextBindClosure<TContext, TMethod>(contextFunc);
            }
        }

        /// <summary>
        /// Last stage of the string chain. It forwards the argument list and returns whatever
        /// string the captured function produces.
        /// </summary>
        [Serializable]
        internal class ListToStringClosure : FSharpFunc<FSharpList<IRValue>, string>
        {
            public FSharpFunc<FSharpList<IRValue>, string> listToStringFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ListToStringClosure(FSharpFunc<FSharpList<IRValue>, string> listToStringFunc)
            {
                this.listToStringFunc = listToStringFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(FSharpList<IRValue> irParams)
            {
                // No check is made on the list or the result, so an empty list or a null string
                // passes through as the inner function gives it.
                return listToStringFunc.Invoke(irParams);
            }
        }

        /// <summary>
        /// Third stage of the string chain: it fixes the string argument and wraps the remaining
        /// list step.
        /// </summary>
        [Serializable]
        internal class StringToFuncClosure : FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>
        {
            public FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>> stringFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringToFuncClosure(FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>> stringFunc)
            {
                this.stringFunc = stringFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<IRValue>, string> Invoke(string text)
            {
                // The returned function still needs the argument list before it produces a string.
                var listToStringFunc = stringFunc.Invoke(text);
                return new Builders.ListToStringClosure(listToStringFunc);
            }
        }

        /// <summary>
        /// Second stage of the string chain: it fixes the type argument and wraps the remaining
        /// string step.
        /// </summary>
        [Serializable]
        internal class TypeToFuncClosure : FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>>
        {
            public FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>> typeFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeToFuncClosure(FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>> typeFunc)
            {
                this.typeFunc = typeFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>> Invoke(Type type)
            {
                // Each stage allocates one wrapper around the partial result it receives.
                var stringFunc = typeFunc.Invoke(type);
                return new Builders.StringToFuncClosure(stringFunc);
            }
        }

        /// <summary>
        /// Entry of the string chain. Applying a method, a type, a string and an argument list in
        /// that order yields the string from methodToTypeFunc's fully applied result.
        /// </summary>
        [Serializable]
        internal class MethodToTypeClosure : FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>>>
        {
            public FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>>> methodToTypeFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MethodToTypeClosure(FSharpFunc<MethodInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>>> methodToTypeFunc)
            {
                this.methodToTypeFunc = methodToTypeFunc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>> Invoke(MethodInfo methodInfo)
            {
                // Only the method is applied here. The type, the string and the list are applied
                // by the wrappers that follow.
                var typeFunc = methodToTypeFunc.Invoke(methodInfo);
                return new Builders.TypeToFuncClosure(typeFunc);
            }
        }

        [Serializable]
        internal partial class BuildPhaseClosure : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<MethodInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// These five fields match, in order, the five parameters of the curried function type
            /// this closure takes as input: mapper, context, optional target value, method and
            /// argument values.
            /// </summary>
            public FSharpFunc<FSharpExpr, IRValue> ExprToValue;
            public IRModuleBuildingContext Context;
            public FSharpOption<IRValue> IrObject;
            public MethodInfo Method;
            public FSharpList<IRValue> IrParams;
        }
    }
}
