/*
 * Turns a property-get rule into curried F# function values, built as serializable closure classes
 * and applied one argument at a time: value builder, building context, optional IR object,
 * property, then the IR parameter list. InstancePropertyGetRule captures an IRPropertyGetBuilder.
 * Given a value builder, it pairs both in a four-argument CustomAttributePropertyGetInvoker and
 * wraps that in ContextBindingFunction. Each later argument peels one layer: OptionBoundFunction,
 * then PropertyBoundFunction, then ParamListOptionWrapper, whose call reaches
 * TryBuildFromCustomAttributes. A parallel set of classes builds the same layers around
 * PropertyGetClosure, which calls TryBuildFromDeclaringTypeAttributes, and two small converters
 * read Properties.Object from an IRValue.
 */
namespace Alea.CUDA
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Quotations;

    using IRValue = Alea.CUDA.Constructs.IRValue;
    using IRModuleBuildingContext = Alea.CUDA.Contexts.IRModuleBuildingContext;

    public static partial class Builders
    {
        /// <summary>
        /// Maps an IRValue to the object stored in its Properties; it holds no state, so one
        /// instance can serve every call.
        /// </summary>
        [Serializable]
        internal class InstanceValueConverter : FSharpFunc<Constructs.IRValue, object>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InstanceValueConverter()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object Invoke(IRValue value)
            {
                // No null check or cast is made, so the caller gets the raw object and must cast
                // it to the type it expects.
                return value.Properties.Object;
            }
        }

        /// <summary>
        /// Does exactly the same mapping as InstanceValueConverter but as a separate type, so a
        /// change to one body does not reach the other.
        /// </summary>
        [Serializable]
        internal class StaticValueConverter : FSharpFunc<Constructs.IRValue, object>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StaticValueConverter()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object Invoke(IRValue value)
            {
                return value.Properties.Object;
            }
        }

        /// <summary>
        /// Four-argument closure at the core of the custom-attribute chain. Deriving from the
        /// optimized F# closure base lets a caller holding all four arguments invoke it in one
        /// call, while a curried caller gets FSharp.Core partial applications that end in the
        /// override below.
        /// </summary>
        [Serializable]
        internal class CustomAttributePropertyGetInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Both captures are stored as given, with no null check; a null only fails once Invoke
            /// runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CustomAttributePropertyGetInvoker(FSharpFunc<FSharpExpr, IRValue> valueBuilder, IRPropertyGetBuilder propertyGetBuilder)
            {
                this.valueBuilder = valueBuilder;
                this.propertyGetBuilder = propertyGetBuilder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams)
            {
                // Passes the captured value builder first, then the four call arguments unchanged,
                // and returns the builder's option as is to the end of the curried chain.
                return propertyGetBuilder.TryBuildFromCustomAttributes(valueBuilder, context, irObject, property, irParams);
            }

            /// <summary>
            /// Turns F# quotation expressions into IRValues; it is handed through untouched to
            /// TryBuildFromCustomAttributes.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, IRValue> valueBuilder;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertyGetBuilder propertyGetBuilder;
        }

        /// <summary>
        /// Last curried layer: holds the function still waiting for the parameter list and forwards
        /// that list to it.
        /// </summary>
        [Serializable]
        internal class ParamListOptionWrapper : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> innerFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamListOptionWrapper(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> function)
            {
                innerFunction = function;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> parameters)
            {
                // The result is returned unchanged, so this wrapper adds a type boundary but
                // alters no value.
                return innerFunction.Invoke(parameters);
            }
        }

        /// <summary>
        /// Accepts a property of the narrowed type TProperty and feeds it to a function typed over
        /// PropertyInfo; the constraint TProperty : PropertyInfo makes that upcast implicit.
        /// </summary>
        [Serializable]
        internal class PropertyBoundFunction<TProperty> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TProperty : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> propertyFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertyBoundFunction(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> function)
            {
                propertyFunction = function;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TProperty property)
            {
                var inner = propertyFunction.Invoke(property);
                // Wraps the partial result so that the next layer's type stays a function over the
                // parameter list.
                return new ParamListOptionWrapper(inner);
            }
        }

        /// <summary>
        /// Applies the optional IR object and hands the remaining function to a
        /// PropertyBoundFunction, which keeps TProperty in the result type.
        /// </summary>
        [Serializable]
        internal class OptionBoundFunction<TProperty> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TProperty : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> optionFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal OptionBoundFunction(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> function)
            {
                optionFunction = function;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> irObject)
            {
                var inner = optionFunction.Invoke(irObject);
                return new PropertyBoundFunction<TProperty>(inner);
            }
        }

        /// <summary>
        /// First layer after the value builder: it narrows the context argument to TContext, the
        /// same way PropertyBoundFunction narrows the property.
        /// </summary>
        [Serializable]
        internal class ContextBindingFunction<TContext, TProperty> : FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextBindingFunction(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> function)
            {
                contextFunction = function;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(TContext context)
            {
                // With the four-argument invoker as contextFunction, this step is only a partial
                // application that records the context; nothing is built until the parameter list
                // arrives.
                var inner = contextFunction.Invoke(context);
                return new OptionBoundFunction<TProperty>(inner);
            }
        }

        /// <summary>
        /// Entry point of the custom-attribute chain. One instance captures the builder and can be
        /// applied to many value builders, each giving a fresh chain.
        /// </summary>
        [Serializable]
        internal class InstancePropertyGetRule<TContext, TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertyGetBuilder propertyGetBuilder;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InstancePropertyGetRule(IRPropertyGetBuilder builder)
            {
                propertyGetBuilder = builder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> valueBuilder)
            {
                // Trace: rule.Invoke(vb).Invoke(ctx).Invoke(obj).Invoke(prop).Invoke(ps) passes
                // through ContextBindingFunction, OptionBoundFunction, PropertyBoundFunction and
                // ParamListOptionWrapper, then reaches
                // propertyGetBuilder.TryBuildFromCustomAttributes(vb, ctx, obj, prop, ps).
                var inner = new CustomAttributePropertyGetInvoker(valueBuilder, propertyGetBuilder);
                return new ContextBindingFunction<TContext, TProperty>(inner);
            }
        }

        /// <summary>
        /// This has the same shape as CustomAttributePropertyGetInvoker. The only difference is that it calls
        /// TryBuildFromDeclaringTypeAttributes.
        /// </summary>
        [Serializable]
        internal class PropertyGetClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// As in the custom-attribute invoker, both captures are stored without checks.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertyGetClosure(FSharpFunc<FSharpExpr, IRValue> valueBuilder, IRPropertyGetBuilder propertyGetBuilder)
            {
                this.valueBuilder = valueBuilder;
                this.propertyGetBuilder = propertyGetBuilder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams)
            {
                // Arguments are passed in the same order as in the custom-attribute call, so
                // either closure fits the same curried chain shape.
                return propertyGetBuilder.TryBuildFromDeclaringTypeAttributes(valueBuilder, context, irObject, property, irParams);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, IRValue> valueBuilder;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertyGetBuilder propertyGetBuilder;
        }

        /// <summary>
        /// Innermost layer of the declaring-type chain, forwarding the parameter list just as
        /// ParamListOptionWrapper does.
        /// </summary>
        [Serializable]
        internal class ParamListWrapper : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> innerFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamListWrapper(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> function)
            {
                innerFunction = function;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> parameters)
            {
                return innerFunction.Invoke(parameters);
            }
        }

        /// <summary>
        /// Property layer of the declaring-type chain. It wraps its partial result in
        /// ParamListWrapper rather than ParamListOptionWrapper, so the two chains stay distinct
        /// types.
        /// </summary>
        [Serializable]
        internal class PropertyBinder<TProperty> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TProperty : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> propertyFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PropertyBinder(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> function)
            {
                propertyFunction = function;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TProperty property)
            {
                var inner = propertyFunction.Invoke(property);
                return new ParamListWrapper(inner);
            }
        }

        /// <summary>
        /// Applies the optional IR object and hands on a PropertyBinder, mirroring
        /// OptionBoundFunction.
        /// </summary>
        [Serializable]
        internal class OptionPropertyBinder<TProperty> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TProperty : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> optionFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal OptionPropertyBinder(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> function)
            {
                optionFunction = function;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> irObject)
            {
                var inner = optionFunction.Invoke(irObject);
                return new PropertyBinder<TProperty>(inner);
            }
        }

        /// <summary>
        /// Context layer of the declaring-type chain; it returns an OptionPropertyBinder so the
        /// next argument lands in this chain's own types.
        /// </summary>
        [Serializable]
        internal class ContextPropertyBinder<TContext, TProperty> : FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> contextFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ContextPropertyBinder(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> function)
            {
                contextFunction = function;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(TContext context)
            {
                // If contextFunction is a PropertyGetClosure, this is only a partial application;
                // TryBuildFromDeclaringTypeAttributes runs when the last layer receives its
                // parameter list.
                var inner = contextFunction.Invoke(context);
                return new OptionPropertyBinder<TProperty>(inner);
            }
        }

        [Serializable]
        internal partial class BuilderHolder<a, b> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where a : IRModuleBuildingContext where b : PropertyInfo
        {
            /// <summary>
            /// Builder captured by this holder; the generic parameters a and b carry the same
            /// constraints as TContext and TProperty in the chains above.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertyGetBuilder propertyGetBuilder;
            /// <summary>
            /// The builder is stored as given, with no null check.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BuilderHolder(IRPropertyGetBuilder builder)
            {
                propertyGetBuilder = builder;
            }
        }
    }
}
