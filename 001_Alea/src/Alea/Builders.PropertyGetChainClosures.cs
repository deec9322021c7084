/*
 * Builds curried F# function objects that turn a property-get request into an optional IR value.
 * FailureStep and EmptyStep each take an expression converter, pass it with their builder to a
 * phase function, and wrap the result in a chain of adapters. That chain accepts the building
 * context, the optional IR object value, the PropertyInfo and the parameter list one at a time,
 * and ends in Some or None. The two four-argument invokers instead forward everything at once to a
 * builder getter method. BuilderSearch stores the five inputs and feeds them to a given phase in
 * one call, and FailureMessageHandler turns a message into a thrown exception.
 */
using Alea.IL;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using System;
using System.Reflection;
using System.Diagnostics;




namespace Alea
{
    public static partial class Builders
    {
        [Serializable]
        internal partial class PropertyGetInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, PropertyInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Set once by the constructor and handed unchanged to TryEvaluateGetter on every
            /// Invoke; the hidden debugger state only keeps it out of variable windows.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertyGetBuilder builder;
            internal PropertyGetInvoker(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, IRPropertyGetBuilder getBuilder)
            {
                ExprConverter = exprConverter;
                builder = getBuilder;
            }

            /// <summary>
            /// This four-argument override lets callers such as FSharpFunc.InvokeFast pass all
            /// arguments at once without building intermediate closures. The one-argument Invoke
            /// inherited from the optimized closure base class collects the arguments step by step
            /// and arrives at this method too. The result is exactly what TryEvaluateGetter
            /// returns, with None meaning the builder gave no value.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams)
            {
                return this.builder.TryEvaluateGetter(this.ExprConverter, ctx, irObject, info, irParams);
            }
        }
        /// <summary>
        /// Innermost link of the chain built by FailureStep. It wraps the function that still needs
        /// only the parameter list and returns its option result unchanged. Because it adds nothing
        /// beyond delegation, the chain's final result is exactly what the phase function produces
        /// for the five collected arguments.
        /// </summary>
        [Serializable]
        internal class ParamsHandler : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> ParamsFunc;
            internal ParamsHandler(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> paramsFunc)
            {
                ParamsFunc = paramsFunc;
            }
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> irParams)
            {
                return ParamsFunc.Invoke(irParams);
            }
        }
        /// <summary>
        /// Adapts a function that expects a PropertyInfo into one that expects TInfo, so the
        /// chain's public signature can be narrowed to a derived property type. The constraint
        /// TInfo : PropertyInfo makes the cast through object an upcast that succeeds for any
        /// instance and lets null pass through.
        /// </summary>
        [Serializable]
        internal class InfoApplier<TInfo> : FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> where TInfo : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> InfoFunc;
            internal InfoApplier(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> infoFunc)
            {
                InfoFunc = infoFunc;
            }
            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TInfo info)
            {
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> next = InfoFunc.Invoke((PropertyInfo)(object)info);
                // Wrapping the partial result keeps each curried step a separate serializable
                // object, so the chain can be applied one argument at a time.
                return new ParamsHandler(next);
            }
        }
        /// <summary>
        /// Takes the optional IR object value as the third curried argument, after converter and
        /// context and before the PropertyInfo. The order is converter, context, object, info,
        /// parameters, and every adapter here depends on it.
        /// </summary>
        [Serializable]
        internal class ObjectApplier<TInfo> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> where TInfo : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> ObjectFunc;
            internal ObjectApplier(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> objectFunc)
            {
                ObjectFunc = objectFunc;
            }
            public override FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> next = ObjectFunc.Invoke(irObject);
                return new InfoApplier<TInfo>(next);
            }
        }
        /// <summary>
        /// First adapter after the converter: applying the building context yields the object step.
        /// TInfo is threaded from here down to InfoApplier, which is the only class in this chain
        /// that casts it.
        /// </summary>
        [Serializable]
        internal class ContextApplier<TInfo> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> where TInfo : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> ContextFunc;
            internal ContextApplier(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }
            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext ctx)
            {
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> next = ContextFunc.Invoke(ctx);
                return new ObjectApplier<TInfo>(next);
            }
        }
        /// <summary>
        /// Entry point of the first chain. Invoke passes the stored builder and the given converter
        /// to PropertyGetPhase and wraps the returned function in a ContextApplier. A caller who
        /// then applies context, object, info and parameters in turn therefore reaches that phase
        /// function with all five values. A new chain is built on every call, and only the builder
        /// is kept between calls.
        /// </summary>
        [Serializable]
        internal class FailureStep<TInfo> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> where TInfo : PropertyInfo
        {
            /// <summary>
            /// Passed to PropertyGetPhase together with the converter on each Invoke.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertyGetBuilder builder;
            internal FailureStep(IRPropertyGetBuilder getBuilder)
            {
                this.builder = getBuilder;
            }
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter)
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> next = PropertyGetPhase(this.builder, exprConverter);
                return new ContextApplier<TInfo>(next);
            }
        }
        [Serializable]
        internal partial class PropertyGetFastInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, PropertyInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Set once by the constructor and passed with each call to TryBuildGetterCall, the
            /// only builder method this class calls.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertyGetBuilder builder;
            internal PropertyGetFastInvoker(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, IRPropertyGetBuilder getBuilder)
            {
                ExprConverter = exprConverter;
                builder = getBuilder;
            }

            /// <summary>
            /// Same shape as PropertyGetInvoker.Invoke, but the work goes to TryBuildGetterCall
            /// instead of TryEvaluateGetter. That is the only difference between the two invokers,
            /// including when the base class collects arguments one at a time.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, PropertyInfo info, FSharpList<Constructs.IRValue> irParams)
            {
                return this.builder.TryBuildGetterCall(this.ExprConverter, ctx, irObject, info, irParams);
            }
        }
        /// <summary>
        /// Innermost link of the chain built by EmptyStep and identical in behaviour to
        /// ParamsHandler. It returns the wrapped function's option result for the parameter list
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class ParamsClosure : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> ParamsFunc;
            internal ParamsClosure(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> paramsFunc)
            {
                ParamsFunc = paramsFunc;
            }
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> irParams)
            {
                return ParamsFunc.Invoke(irParams);
            }
        }
        /// <summary>
        /// Counterpart of InfoApplier in the EmptyStep chain. It narrows the accepted PropertyInfo
        /// to TInfo, and the cast through object is a plain upcast because TInfo derives from
        /// PropertyInfo.
        /// </summary>
        [Serializable]
        internal class InfoClosure<TInfo> : FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> where TInfo : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> InfoFunc;
            internal InfoClosure(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> infoFunc)
            {
                InfoFunc = infoFunc;
            }
            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> Invoke(TInfo info)
            {
                // A null TInfo reaches the inner function as a null PropertyInfo; nothing here
                // checks for it.
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>> next = InfoFunc.Invoke((PropertyInfo)(object)info);
                return new ParamsClosure(next);
            }
        }
        /// <summary>
        /// Counterpart of ObjectApplier in the EmptyStep chain. It applies the optional IR object
        /// value and hands back the info step, keeping the same argument order as the first chain.
        /// </summary>
        [Serializable]
        internal class ObjectClosure<TInfo> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> where TInfo : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> ObjectFunc;
            internal ObjectClosure(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> objectFunc)
            {
                ObjectFunc = objectFunc;
            }
            public override FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>> next = ObjectFunc.Invoke(irObject);
                return new InfoClosure<TInfo>(next);
            }
        }
        /// <summary>
        /// Counterpart of ContextApplier in the EmptyStep chain. It applies the building context to
        /// the inner function and wraps the rest in ObjectClosure.
        /// </summary>
        [Serializable]
        internal class ContextClosure<TInfo> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> where TInfo : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> ContextFunc;
            internal ContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> contextFunc)
            {
                ContextFunc = contextFunc;
            }
            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext ctx)
            {
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>> next = ContextFunc.Invoke(ctx);
                return new ObjectClosure<TInfo>(next);
            }
        }
        /// <summary>
        /// Entry point of the second chain and a mirror of FailureStep. Its Invoke obtains the
        /// inner function from PropertyGetFastPhase and wraps it in ContextClosure, so every later
        /// step of this chain reaches that phase instead. The two chains share no objects, only the
        /// same argument order.
        /// </summary>
        [Serializable]
        internal class EmptyStep<TInfo> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> where TInfo : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertyGetBuilder builder;
            internal EmptyStep(IRPropertyGetBuilder getBuilder)
            {
                this.builder = getBuilder;
            }
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter)
            {
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>> next = PropertyGetFastPhase(this.builder, exprConverter);
                return new ContextClosure<TInfo>(next);
            }
        }
        /// <summary>
        /// A function from a message to any result type that never returns normally. Invoke always
        /// throws a plain Exception carrying the message, so it can stand wherever a
        /// TResult-producing function is expected while aborting the build.
        /// </summary>
        [Serializable]
        internal class FailureMessageHandler<TResult> : FSharpFunc<String, TResult>
        {
            internal FailureMessageHandler()
            {
            }
            public override TResult Invoke(String message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Holds one set of property-get inputs so the same converter, context, object value,
        /// PropertyInfo and parameter list can be fed to any number of phase functions. Each call
        /// returns that phase's option result.
        /// </summary>
        [Serializable]
        internal class BuilderSearch : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// These five fields are filled only by the constructor and read on each Invoke.
            /// Because they are public, code holding the instance could change them between calls.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter;
            public IRModuleBuildingContext ctx;
            public FSharpOption<Constructs.IRValue> irObject;
            public PropertyInfo info;
            public FSharpList<Constructs.IRValue> irParams;
            internal BuilderSearch(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> objectValue, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> paramValues)
            {
                ExprConverter = exprConverter;
                ctx = context;
                irObject = objectValue;
                info = propertyInfo;
                irParams = paramValues;
            }
            public override FSharpOption<Constructs.IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>> phase)
            {
                // InvokeFast applies all five arguments in one call. If the phase object is a
                // matching multi-argument optimized closure, that closure is called directly;
                // otherwise the arguments go in step by step, as through the FailureStep or
                // EmptyStep adapter chains. Either way, the result is the phase's Some or None.
                return FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, IRModuleBuildingContext>.InvokeFast<FSharpOption<Constructs.IRValue>, PropertyInfo, FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>(phase, ExprConverter, ctx, irObject, info, irParams);
            }
        }
        [Serializable]
        internal partial class BuilderTryPick : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpOption<Constructs.IRValue>>>>>>, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Same five inputs as BuilderSearch, with the expression converter stored under the
            /// name Converter; the constructor sets each field once, in the same argument order.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> Converter;
            public IRModuleBuildingContext ctx;
            public FSharpOption<Constructs.IRValue> irObject;
            public PropertyInfo info;
            public FSharpList<Constructs.IRValue> irParams;
            internal BuilderTryPick(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> objectValue, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> paramValues)
            {
                Converter = exprConverter;
                ctx = context;
                irObject = objectValue;
                info = propertyInfo;
                irParams = paramValues;
            }
        }
    }
}
