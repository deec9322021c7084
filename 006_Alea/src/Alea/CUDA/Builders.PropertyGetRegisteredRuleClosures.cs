/*
 * Builds curried F# function objects that turn an IR property-get builder into a rule of the form
 * expression converter, then context, then optional target value, then PropertyInfo, then argument
 * list, giving an optional IR value. The real work is done by two four-argument closures:
 * PropertyGetInvoker delegates to TryBuildFromRegisteredBuilders and PropertyGetResolver delegates
 * to TryBuildReflectedGet. Each remaining class takes one argument, applies its inner function to
 * it, and wraps the result so that the next argument is again typed by the generic parameters a
 * and b. ConstantPropertyGetRule wires PropertyGetInvoker through ConstantPropertyContextBinder,
 * ObjectArgBinder, PropertyInfoBinder and ParamsInvoker. The IndexedPropertyContextClosure chain
 * has the same shape. The builder is reached only once the last argument, the list, is supplied.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Alea.CUDA;
using static Alea.CUDA.Contexts;
using static Alea.CUDA.Constructs;

namespace Alea.CUDA
{
    #region IR construct building

    public static partial class Builders
    {
        /// <summary>
        /// First stage of a rule: it holds the builder and, once given the expression converter,
        /// returns the binder chain. The generic a and b let the rule be typed at narrower context
        /// and property types than the invoker's fixed IRModuleBuildingContext and PropertyInfo.
        /// Because a and b derive from those types, every value passes through without conversion.
        /// </summary>
        [Serializable]
        internal class ConstantPropertyGetRule<a, b> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where a : IRModuleBuildingContext where b : System.Reflection.PropertyInfo
        {
            /// <summary>
            /// Set by the constructor and read on every Invoke, so each invoker created from this
            /// rule shares the same builder instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public IRPropertyGetBuilder Builder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConstantPropertyGetRule(IRPropertyGetBuilder builder) { Builder = builder; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> arg00)
            {
                // The helper turns the builder and expression converter into a function taking
                // context, target, property and arguments. ConstantPropertyContextBinder then peels off one
                // argument per call.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc = new Builders.PropertyGetInvoker(arg00, Builder);
                // Traced call: rule.Invoke(conv).Invoke(ctx).Invoke(obj).Invoke(prop).Invoke(args)
                // ends in Builder.TryBuildFromRegisteredBuilders(conv, ctx, obj, prop, args), and
                // that method's result is returned unchanged.
                return new Builders.ConstantPropertyContextBinder<a, b>(contextFunc);
            }
        }
        /// <summary>
        /// Four-argument closure that adds the captured converter and sends everything to
        /// TryBuildReflectedGet. Because it derives from OptimizedClosures.FSharpFunc, F# callers
        /// that supply all four arguments at once reach Invoke directly. Applying one argument at a
        /// time goes through the base class's partial-application objects and arrives here too.
        /// </summary>
        [Serializable]
        internal class PropertyGetResolver : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Passed on to the builder so it can turn nested quotation expressions into IR values
            /// while building the property get.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<FSharpExpr, IRValue> ExprConverter;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public IRPropertyGetBuilder PropertyGetBuilder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertyGetResolver(FSharpFunc<FSharpExpr, IRValue> exprConverter, IRPropertyGetBuilder builder) { ExprConverter = exprConverter; PropertyGetBuilder = builder; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams)
            {
                // The converter goes first, ahead of the four rule arguments, which are passed in
                // their original order.
                return PropertyGetBuilder.TryBuildReflectedGet(ExprConverter, context, irObject, property, irParams);
            }
        }
        /// <summary>
        /// Last stage of the IndexedPropertyContextClosure chain; it forwards the argument list
        /// unchanged to the function it holds.
        /// </summary>
        [Serializable]
        internal class ParamsClosure : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> ParamsFunc;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamsClosure(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> clo4) { ParamsFunc = clo4; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> arg40) { return ParamsFunc.Invoke(arg40); }
        }
        /// <summary>
        /// Accepts the property typed as b, which is a PropertyInfo, so it can be handed to
        /// PropertyFunc without a cast.
        /// </summary>
        [Serializable]
        internal class PropertyInfoClosure<b> : FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where b : System.Reflection.PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> PropertyFunc;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertyInfoClosure(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> clo3) { PropertyFunc = clo3; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(b arg30)
            {
                // Applying the property leaves a function that waits only for the argument list;
                // wrapping it keeps the returned closure type concrete.
                FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> paramsFunc = PropertyFunc.Invoke(arg30);
                return new Builders.ParamsClosure(paramsFunc);
            }
        }
        /// <summary>
        /// Accepts the optional target value and returns the stage that expects a property typed as
        /// b.
        /// </summary>
        [Serializable]
        internal class ObjectPropertyClosure<b> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where b : System.Reflection.PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> ObjectFunc;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ObjectPropertyClosure(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> clo2) { ObjectFunc = clo2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> arg20)
            {
                // The option is forwarded without inspection; F# represents None as null at
                // runtime, so a missing target travels on as null.
                FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> propertyFunc = ObjectFunc.Invoke(arg20);
                return new Builders.PropertyInfoClosure<b>(propertyFunc);
            }
        }
		    /// <summary>
		    /// Context stage of the second chain. It has the same role as
		    /// ConstantPropertyContextBinder but continues through ObjectPropertyClosure,
		    /// PropertyInfoClosure and ParamsClosure.
		    /// </summary>
		    [Serializable]
    internal class IndexedPropertyContextClosure<a, b> : FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where a : IRModuleBuildingContext where b : System.Reflection.PropertyInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> ContextFunc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IndexedPropertyContextClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> clo1)
        {
            ContextFunc = clo1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(a arg10)
        {
            // The context typed as a is passed where IRModuleBuildingContext is expected; the
            // generic constraint makes this an implicit upcast.
            FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> objectFunc = ContextFunc.Invoke(arg10);
            return new Builders.ObjectPropertyClosure<b>(objectFunc);
        }
    }

    /// <summary>
    /// Four-argument closure built by ConstantPropertyGetRule. Unlike PropertyGetResolver, it asks
    /// the builder to try its registered builders.
    /// </summary>
    [Serializable]
    internal class PropertyGetInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
    {
        /// <summary>
        /// Captured at construction; it is the converter that ConstantPropertyGetRule received as
        /// its first argument.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<FSharpExpr, IRValue> ExprConverter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IRPropertyGetBuilder PropertyGetBuilder;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PropertyGetInvoker(FSharpFunc<FSharpExpr, IRValue> exprConverter, IRPropertyGetBuilder builder)
        {
            ExprConverter = exprConverter;
            PropertyGetBuilder = builder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams)
        {
            // Only runs once context, target, property and argument list have all been supplied,
            // either at once or through the binder chain.
            return PropertyGetBuilder.TryBuildFromRegisteredBuilders(ExprConverter, context, irObject, property, irParams);
        }
    }

    internal partial class BuilderHolder<a, b> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where a : IRModuleBuildingContext where b : System.Reflection.PropertyInfo
    {
        /// <summary>
        /// Pairs the converter with the propertyGetBuilder field in a PropertyGetClosure and wraps
        /// it in ContextPropertyBinder, so later arguments are accepted at types a and b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> arg00)
        {
            FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunc = new Builders.PropertyGetClosure(arg00, propertyGetBuilder);
            return new Builders.ContextPropertyBinder<a, b>(contextFunc);
        }
    }

    /// <summary>
    /// Property stage of the ConstantPropertyGetRule chain; it passes the b-typed property to
    /// PropertyFunc and wraps the result in ParamsInvoker.
    /// </summary>
    [Serializable]
    internal class PropertyInfoBinder<b> : FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where b : System.Reflection.PropertyInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> PropertyFunc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PropertyInfoBinder(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> clo3)
        {
            PropertyFunc = clo3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(b arg30)
        {
            // The property is applied now, but nothing is built until the argument list arrives.
            FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> paramsFunc = PropertyFunc.Invoke(arg30);
            return new Builders.ParamsInvoker(paramsFunc);
        }
    }

    /// <summary>
    /// Target-value stage of the ConstantPropertyGetRule chain; it applies the option and returns a
    /// PropertyInfoBinder typed at b.
    /// </summary>
    [Serializable]
    internal class ObjectArgBinder<b> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where b : System.Reflection.PropertyInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> ObjectFunc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ObjectArgBinder(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> clo2)
        {
            ObjectFunc = clo2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> arg20)
        {
            // The option, including None as null, reaches PropertyGetInvoker unchanged once the
            // remaining arguments are applied.
            FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> propertyFunc = ObjectFunc.Invoke(arg20);
            return new Builders.PropertyInfoBinder<b>(propertyFunc);
        }
    }

    /// <summary>
    /// Created by ConstantPropertyGetRule around a PropertyGetInvoker. Because that invoker derives
    /// from the optimized closure base class, ContextFunc.Invoke yields a partial application
    /// holding the context.
    /// </summary>
    [Serializable]
    internal class ConstantPropertyContextBinder<a, b> : FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where a : IRModuleBuildingContext where b : System.Reflection.PropertyInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> ContextFunc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConstantPropertyContextBinder(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> clo1)
        {
            ContextFunc = clo1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(a arg10)
        {
            // The context typed as a is upcast to IRModuleBuildingContext; the result still awaits
            // target, property and argument list.
            FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> objectFunc = ContextFunc.Invoke(arg10);
            return new Builders.ObjectArgBinder<b>(objectFunc);
        }
    }

    /// <summary>
    /// Final stage of the ConstantPropertyGetRule chain; applying the argument list completes the
    /// call into the builder.
    /// </summary>
    [Serializable]
    internal class ParamsInvoker : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> ParamsFunc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ParamsInvoker(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> clo4)
        {
            ParamsFunc = clo4;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> arg40)
        {
            // Returns the builder's option unchanged; this class neither checks nor transforms it.
            return ParamsFunc.Invoke(arg40);
        }
    }
    }
    #endregion
}
