/*
 * Converts curried F# property-setter functions whose parameters are typed PropertyInfo and
 * IRValue into curried functions whose parameters are the generic TProperty and TValue, one
 * argument at a time. Each stage class keeps the base-typed function in Inner. Its Invoke applies
 * Inner to the single argument it receives and wraps the returned function in the class for the
 * next argument, so the arguments come in this order: converter, context, target option, property,
 * argument list, value. The -Closure/-Thunk classes start from BuildPropertySetter and the -Stage
 * classes start from BuildContextPropertySetter. ExprSetterCapture and ExprSetterCapture2 take the
 * five post-converter arguments in one call and forward them to a builder method.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using static Alea.Constructs;
using NetReflection = System.Reflection;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class OptionThunk2<TProperty, TValue> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>
                                                where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            /// <summary>
            /// Because FSharpFunc is a class and not a variant interface, Inner cannot be used
            /// directly as a function over TProperty and TValue. This step applies Inner to the
            /// target option and passes the property-level result to PropertyInfoThunk, which
            /// narrows the next argument.
            /// </summary>
            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>> Invoke(FSharpOption<IRValue> target)
            {
                // Inner runs here, at the moment the target is supplied, not when the chain
                // reaches its last argument.
                FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> propertyStep = Inner.Invoke(target);
                return new PropertyInfoThunk<TProperty, TValue>(propertyStep);
            }
        }

        /// <summary>
        /// Second stage of the BuildPropertySetter chain, reached after the converter has been
        /// applied. It narrows the function that takes the building context.
        /// </summary>
        [Serializable]
        internal class ContextPropertyClosure<TProperty, TValue> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>
                                                where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            /// <summary>
            /// Curried function still typed with the base PropertyInfo and IRValue; every later
            /// stage is derived from the result of applying it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> Inner;

            internal ContextPropertyClosure(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies Inner to the context and passes the target-level function to OptionThunk2,
            /// so a context given once can be followed by many targets.
            /// </summary>
            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>> Invoke(IRModuleBuildingContext context)
            {
                FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> targetStep = Inner.Invoke(context);
                return new OptionThunk2<TProperty, TValue>(targetStep);
            }
        }

        /// <summary>
        /// Entry point of the BuildPropertySetter chain. It captures only the builder and narrows
        /// the function that takes the expression converter.
        /// </summary>
        [Serializable]
        internal class ExprSetterClosure<TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>>
                                                where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            /// <summary>
            /// Builder passed to BuildPropertySetter on every call; the closure keeps a reference
            /// to it and never reassigns it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertySetBuilder @this;

            internal ExprSetterClosure(IRPropertySetBuilder builder)
            {
                this.@this = builder;
            }

            /// <summary>
            /// Calls BuildPropertySetter again on every Invoke, so each converter gets its own
            /// freshly built inner function and nothing is cached between calls.
            /// </summary>
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> converter)
            {
                // The builder comes first and the converter second, matching the parameter order
                // of BuildPropertySetter.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> contextStep = BuildPropertySetter(this.@this, converter);
                return new ContextPropertyClosure<TProperty, TValue>(contextStep);
            }
        }

        /// <summary>
        /// Holds the converter and builder for the flattened five-argument form.
        /// </summary>
        [Serializable]
        internal class ExprSetterCapture : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, NetReflection.PropertyInfo, FSharpList<IRValue>, IRValue, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Converter from F# quotation expressions to IR values. It is passed unchanged as the
            /// first argument of TryBuildFromCustomAttributes.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, IRValue> ExprConverter;
            /// <summary>
            /// Builder whose TryBuildFromCustomAttributes method receives all five arguments.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertySetBuilder @this;

            /// <summary>
            /// Both values are stored as given; Invoke does not check them for null.
            /// </summary>
            internal ExprSetterCapture(FSharpFunc<FSharpExpr, IRValue> converter, IRPropertySetBuilder builder)
            {
                ExprConverter = converter;
                this.@this = builder;
            }

            /// <summary>
            /// The FSharp.Core base class handles one-argument-at-a-time application. A caller that
            /// supplies all five arguments at once reaches this override directly and builds no
            /// intermediate closures.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, NetReflection.PropertyInfo info, FSharpList<IRValue> irParams, IRValue irValue)
            {
                // The option returned by the builder is passed back unchanged, so whether a setter
                // was produced is decided entirely by TryBuildFromCustomAttributes.
                return this.@this.TryBuildFromCustomAttributes(this.ExprConverter, ctx, irObject, info, irParams, irValue);
            }
        }

        /// <summary>
        /// Final stage of the closure set. It accepts a TValue and forwards it as an IRValue; the
        /// upcast is implicit because TValue is constrained to IRValue.
        /// </summary>
        [Serializable]
        internal class ValueOptionClosure<TValue> : FSharpFunc<TValue, FSharpOption<IRValue>> where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpOption<IRValue>> Inner;

            internal ValueOptionClosure(FSharpFunc<IRValue, FSharpOption<IRValue>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Returns whatever option Inner produces; this stage adds no check of its own.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(TValue value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Narrows the stage that takes the index-argument list. The list type is already
        /// IRValue-based, so only the following value stage changes type.
        /// </summary>
        [Serializable]
        internal class ListValueClosure<TValue> : FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> Inner;

            internal ListValueClosure(FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies Inner to the argument list and wraps the value-level function in
            /// ValueOptionClosure, so only the final value parameter becomes TValue.
            /// </summary>
            public override FSharpFunc<TValue, FSharpOption<IRValue>> Invoke(FSharpList<IRValue> arguments)
            {
                FSharpFunc<IRValue, FSharpOption<IRValue>> valueStep = Inner.Invoke(arguments);
                return new ValueOptionClosure<TValue>(valueStep);
            }
        }

        /// <summary>
        /// Narrows the property stage. The TProperty it receives is passed to Inner as a plain
        /// PropertyInfo.
        /// </summary>
        [Serializable]
        internal class PropertyInfoClosure2<TProperty, TValue> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>
                                                                                                            where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> Inner;

            internal PropertyInfoClosure2(FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies Inner to the property and wraps the resulting list-level function in
            /// ListValueClosure.
            /// </summary>
            public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> Invoke(TProperty property)
            {
                FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> argumentStep = Inner.Invoke(property);
                return new ListValueClosure<TValue>(argumentStep);
            }
        }

        /// <summary>
        /// Target stage of the BuildContextPropertySetter chain. The target option is already
        /// base-typed, so it is passed through as received.
        /// </summary>
        [Serializable]
        internal class PropertyOptionStage<TProperty, TValue> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>
                                                                                                            where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> Inner;

            internal PropertyOptionStage(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies Inner to the target and passes the property-level function to
            /// PropertyInfoStage.
            /// </summary>
            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>> Invoke(FSharpOption<IRValue> target)
            {
                FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> propertyStep = Inner.Invoke(target);
                return new PropertyInfoClosure2<TProperty, TValue>(propertyStep);
            }
        }

        /// <summary>
        /// Context stage of the BuildContextPropertySetter chain, created by
        /// ExprContextSetterClosure.
        /// </summary>
        [Serializable]
        internal class ContextPropertyStage<TProperty, TValue> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>
                                                                                                            where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> Inner;

            internal ContextPropertyStage(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies Inner to the context and wraps the target-level function in
            /// PropertyOptionStage.
            /// </summary>
            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>> Invoke(IRModuleBuildingContext context)
            {
                FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> targetStep = Inner.Invoke(context);
                return new PropertyOptionStage<TProperty, TValue>(targetStep);
            }
        }

        /// <summary>
        /// Entry point of the -Stage chain. It matches ExprSetterClosure except that its inner
        /// function comes from BuildContextPropertySetter. A full call with converter, context,
        /// target, property, list and value makes six Invoke calls and allocates five stage objects
        /// before the final option is returned.
        /// </summary>
        [Serializable]
        internal class ExprContextSetterClosure<TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>>
                                                                                                            where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertySetBuilder @this;

            internal ExprContextSetterClosure(IRPropertySetBuilder builder)
            {
                this.@this = builder;
            }

            /// <summary>
            /// BuildContextPropertySetter is called once per converter, and the fresh result is
            /// wrapped in ContextPropertyStage.
            /// </summary>
            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> converter)
            {
                // The builder comes before the converter, matching the parameter order of
                // BuildContextPropertySetter.
                FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> contextStep = BuildContextPropertySetter(this.@this, converter);
                return new ContextPropertyStage<TProperty, TValue>(contextStep);
            }
        }

        /// <summary>
        /// Converter and builder capture for the flattened form used by the second chain.
        /// </summary>
        [Serializable]
        internal class ExprSetterCapture2 : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, NetReflection.PropertyInfo, FSharpList<IRValue>, IRValue, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Passed unchanged as the first argument of TryBuildFromReflectedTypeAttributes.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, IRValue> ExprConverter;
            /// <summary>
            /// Builder whose TryBuildFromReflectedTypeAttributes method handles every call to this
            /// capture.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRPropertySetBuilder @this;

            internal ExprSetterCapture2(FSharpFunc<FSharpExpr, IRValue> converter, IRPropertySetBuilder builder)
            {
                ExprConverter = converter;
                this.@this = builder;
            }

            /// <summary>
            /// Same five-argument form as ExprSetterCapture, but the call goes to
            /// TryBuildFromReflectedTypeAttributes instead of TryBuildFromCustomAttributes.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, NetReflection.PropertyInfo info, FSharpList<IRValue> irParams, IRValue irValue)
            {
                // The builder's option result is returned as is.
                return this.@this.TryBuildFromReflectedTypeAttributes(this.ExprConverter, ctx, irObject, info, irParams, irValue);
            }
        }

        /// <summary>
        /// Last link of the -Stage chain. It forwards the TValue to Inner as an IRValue and returns
        /// the resulting option.
        /// </summary>
        [Serializable]
        internal class ValueOptionStage<TValue> : FSharpFunc<TValue, FSharpOption<IRValue>> where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpOption<IRValue>> Inner;

            internal ValueOptionStage(FSharpFunc<IRValue, FSharpOption<IRValue>> inner)
            {
                Inner = inner;
            }

            public override FSharpOption<IRValue> Invoke(TValue value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Applies Inner to the index-argument list and wraps the value-level function in
        /// ValueOptionStage.
        /// </summary>
        [Serializable]
        internal class ListValueStage<TValue> : FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> Inner;

            internal ListValueStage(FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<TValue, FSharpOption<IRValue>> Invoke(FSharpList<IRValue> arguments)
            {
                FSharpFunc<IRValue, FSharpOption<IRValue>> valueStep = Inner.Invoke(arguments);
                return new ValueOptionStage<TValue>(valueStep);
            }
        }

        /// <summary>
        /// Property stage of the -Stage chain. It passes the TProperty to Inner as a PropertyInfo
        /// and wraps the list-level result in ListValueStage.
        /// </summary>
        [Serializable]
        internal class PropertyInfoStage<TProperty, TValue> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>> where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> Inner;

            internal PropertyInfoStage(FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> Invoke(TProperty property)
            {
                FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> argumentStep = Inner.Invoke(property);
                return new ListValueStage<TValue>(argumentStep);
            }
        }

        [Serializable]
        internal partial class OptionPropertyPartial<TProperty, TValue> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>
                                                                                                            where TProperty : NetReflection.PropertyInfo where TValue : IRValue
        {
            /// <summary>
            /// Target-level function still typed with the base PropertyInfo and IRValue, the same
            /// shape PropertyOptionStage keeps in its own Inner field.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<NetReflection.PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> Inner;
        }
    }
}
