/*
 * Wraps the curried property-set build phases of IRPropertySetBuilder as F# function objects. The
 * five static phase methods each capture the expression converter and the builder. Each returns a
 * function that takes a module-building context, an optional target object, a PropertyInfo, an
 * index argument list and the assigned value, and yields an optional IR value. ExprBinder and
 * ArrayBuildStep start adapter chains that apply such a phase one argument per Invoke, wrapping
 * each partial result so its parameter types narrow to TProperty and TValue. PhaseInvokeState
 * works the other way round: it holds all six arguments and applies whatever phase it is given in
 * one call.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using IRValue = Alea.Constructs.IRValue;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class OptionPropertyPartial<TProperty, TValue> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>
            where TProperty : PropertyInfo
            where TValue : IRValue
        {
            /// <summary>
            /// Keeps the phase after the context has been applied to it; Invoke supplies the next
            /// argument, the optional target object.
            /// </summary>
            internal OptionPropertyPartial(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>> Invoke(FSharpOption<IRValue> irObject)
            {
                // Applying the optional object yields a function still typed on PropertyInfo;
                // PropertyInfoStage wraps it so that the returned function accepts TProperty
                // instead.
                var infoBinding = Inner.Invoke(irObject);
                return new PropertyInfoStage<TProperty, TValue>(infoBinding);
            }
        }

        /// <summary>
        /// First adapter of the chain begun by ArrayBuildStep: it feeds the module-building context
        /// to the captured phase and wraps the rest in OptionPropertyPartial.
        /// </summary>
        internal class ContextArgBinder2<TProperty, TValue> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>
            where TProperty : PropertyInfo
            where TValue : IRValue
        {
            /// <summary>
            /// Phase with the expression converter already bound; in the ArrayBuildStep chain it is
            /// the PropertySetInvokeClosure returned by ArrayPropertySetPhase.
            /// </summary>
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> contextBinding;

            internal ContextArgBinder2(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> contextBinding)
            {
                this.contextBinding = contextBinding;
            }

            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>> Invoke(IRModuleBuildingContext ctx)
            {
                // FSharpFunc is a class and carries no variance, so a function over PropertyInfo
                // and IRValue cannot be returned as one over TProperty and TValue; wrapping each
                // partial result is how that narrowing is done.
                var objectBinding = contextBinding.Invoke(ctx);
                return new OptionPropertyPartial<TProperty, TValue>(objectBinding);
            }
        }

        /// <summary>
        /// Entry of the chain for step 4: it takes the builder now and the expression converter on
        /// Invoke, and returns a context-taking function whose later parameters are typed as
        /// TProperty and TValue.
        /// </summary>
        internal class ArrayBuildStep<TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>>
            where TProperty : PropertyInfo
            where TValue : IRValue
        {
            /// <summary>
            /// Builder later handed to ArrayPropertySetPhase together with the converter.
            /// </summary>
            public IRPropertySetBuilder @this;

            internal ArrayBuildStep(IRPropertySetBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> exprConverter)
            {
                // Nothing is built yet; the phase runs only after the remaining five arguments
                // have been supplied one Invoke at a time.
                var contextBinding = Builders.ArrayPropertySetPhase(this.@this, exprConverter);
                return new ContextArgBinder2<TProperty, TValue>(contextBinding);
            }
        }

        internal partial class PropertySetInvokeClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, IRValue, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Converter from a quotation expression to an IR value, passed on unchanged to
            /// TryBuildCustomProperty.
            /// </summary>
            public FSharpFunc<FSharpExpr, IRValue> exprConverter;

            public IRPropertySetBuilder @this;

            internal PropertySetInvokeClosure(FSharpFunc<FSharpExpr, IRValue> exprConverter, IRPropertySetBuilder builder)
            {
                this.exprConverter = exprConverter;
                this.@this = builder;
            }

            /// <summary>
            /// Deriving from the OptimizedClosures five-argument FSharpFunc lets a caller using
            /// InvokeFast pass all five arguments in one direct call; curried one-at-a-time
            /// application is still served by the base class.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams, IRValue irValue)
            {
                // The builder's result is returned as is, so an empty option from
                // TryBuildCustomProperty passes straight back to the caller.
                return this.@this.TryBuildCustomProperty(this.exprConverter, ctx, irObject, info, irParams, irValue);
            }
        }

        /// <summary>
        /// Last link of the ExprBinder chain: it accepts a TValue, which is an IRValue, and passes
        /// it to the function already bound to every earlier argument.
        /// </summary>
        internal class ValueArgAdapter<TValue> : FSharpFunc<TValue, FSharpOption<IRValue>>
            where TValue : IRValue
        {
            public FSharpFunc<IRValue, FSharpOption<IRValue>> valueConverter;

            internal ValueArgAdapter(FSharpFunc<IRValue, FSharpOption<IRValue>> valueConverter)
            {
                this.valueConverter = valueConverter;
            }

            public override FSharpOption<IRValue> Invoke(TValue irValue)
            {
                // The phase's final optional result is returned unchanged.
                return valueConverter.Invoke(irValue);
            }
        }

        /// <summary>
        /// Supplies the index argument list, whose element type is not narrowed, and then wraps the
        /// value-taking remainder in ValueArgAdapter.
        /// </summary>
        internal class ListArgAdapter<TValue> : FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>
            where TValue : IRValue
        {
            public FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> paramsBinding;

            internal ListArgAdapter(FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> paramsBinding)
            {
                this.paramsBinding = paramsBinding;
            }

            public override FSharpFunc<TValue, FSharpOption<IRValue>> Invoke(FSharpList<IRValue> irParams)
            {
                // Applying the list leaves a function of IRValue; ValueArgAdapter re-exposes it as
                // a function of TValue.
                var valueConverter = paramsBinding.Invoke(irParams);
                return new ValueArgAdapter<TValue>(valueConverter);
            }
        }

        /// <summary>
        /// Accepts a TProperty; because TProperty derives from PropertyInfo, it can be handed to
        /// the wrapped function directly.
        /// </summary>
        internal class PropertyInfoAdapter<TProperty, TValue> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>
            where TProperty : PropertyInfo
            where TValue : IRValue
        {
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> infoBinding;

            internal PropertyInfoAdapter(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> infoBinding)
            {
                this.infoBinding = infoBinding;
            }

            public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>> Invoke(TProperty info)
            {
                // The wrapped function still expects the list typed on IRValue, which
                // ListArgAdapter keeps, while narrowing only the final value parameter.
                var paramsBinding = infoBinding.Invoke(info);
                return new ListArgAdapter<TValue>(paramsBinding);
            }
        }

        /// <summary>
        /// Binds the optional target object and wraps the PropertyInfo-taking remainder in
        /// PropertyInfoAdapter.
        /// </summary>
        internal class ObjectArgBinder<TProperty, TValue> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>
            where TProperty : PropertyInfo
            where TValue : IRValue
        {
            public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> objectBinding;

            internal ObjectArgBinder(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> objectBinding)
            {
                this.objectBinding = objectBinding;
            }

            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>> Invoke(FSharpOption<IRValue> irObject)
            {
                // The option is forwarded untouched, whether it holds an object or is empty.
                var infoBinding = objectBinding.Invoke(irObject);
                return new PropertyInfoAdapter<TProperty, TValue>(infoBinding);
            }
        }

        /// <summary>
        /// Counterpart of ContextArgBinder2 for the ExprBinder chain; it feeds the context and
        /// hands the rest to ObjectArgBinder.
        /// </summary>
        internal class ContextBinder2<TProperty, TValue> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>
            where TProperty : PropertyInfo
            where TValue : IRValue
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> contextBinding;

            internal ContextBinder2(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> contextBinding)
            {
                this.contextBinding = contextBinding;
            }

            public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>> Invoke(IRModuleBuildingContext ctx)
            {
                // Each adapter in this chain performs exactly one application and one allocation,
                // so the phase sees its arguments in the same order the caller supplied them.
                var objectBinding = contextBinding.Invoke(ctx);
                return new ObjectArgBinder<TProperty, TValue>(objectBinding);
            }
        }

        /// <summary>
        /// Entry of the chain for step 5, built like ArrayBuildStep but over ExprPropertySetPhase;
        /// the full sequence of Invoke calls is converter, context, object, property, index list,
        /// then value.
        /// </summary>
        internal class ExprBinder<TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>>
            where TProperty : PropertyInfo
            where TValue : IRValue
        {
            public IRPropertySetBuilder @this;

            internal ExprBinder(IRPropertySetBuilder builder)
            {
                this.@this = builder;
            }

            public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> exprConverter)
            {
                // Only the closure is created here; the builder is not consulted until the final
                // value argument arrives.
                var contextBinding = Builders.ExprPropertySetPhase(this.@this, exprConverter);
                return new ContextBinder2<TProperty, TValue>(contextBinding);
            }
        }

        /// <summary>
        /// A string-to-TResult function that never returns: each call throws System.Exception
        /// carrying the message, which lets it stand wherever a function of any result type is
        /// expected.
        /// </summary>
        internal class ExceptionThrower2<TResult> : FSharpFunc<string, TResult>
        {
            internal ExceptionThrower2()
            {
            }

            public override TResult Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Inverts the usual application: it stores every argument of one property-set call and
        /// takes the phase as its single parameter, so one instance can be applied to several
        /// phases in turn.
        /// </summary>
        internal class PhaseInvokeState : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>>>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// The six stored arguments, kept in the order the phase takes them.
            /// </summary>
            public FSharpFunc<FSharpExpr, IRValue> exprConverter;
            public IRModuleBuildingContext ctx;
            public FSharpOption<IRValue> irObject;
            public PropertyInfo info;
            public FSharpList<IRValue> irParams;
            public IRValue irValue;

            internal PhaseInvokeState(FSharpFunc<FSharpExpr, IRValue> exprConverter, IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams, IRValue irValue)
            {
                this.exprConverter = exprConverter;
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irParams = irParams;
                this.irValue = irValue;
            }

            public override FSharpOption<IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>>> phase)
            {
                // InvokeFast passes the first five arguments in one call when phase is an
                // optimized closure of matching arity, and otherwise applies them one by one; it
                // returns the value-taking function that remains.
                var valueStep = FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, IRModuleBuildingContext>
                    .InvokeFast<FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>(
                        phase, exprConverter, ctx, irObject, info, irParams);
                // The sixth argument is applied separately, and whatever the phase yields, an
                // empty option included, is returned unchanged.
                return valueStep.Invoke(irValue);
            }
        }

        internal partial class DefaultBuildStep : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>>>, FSharpOption<IRValue>>
        {
            /// <summary>
            /// Holds the same six call arguments as PhaseInvokeState, with the expression converter
            /// stored under the name ExprValueConverter.
            /// </summary>
            public FSharpFunc<FSharpExpr, IRValue> ExprValueConverter;
            public IRModuleBuildingContext ctx;
            public FSharpOption<IRValue> irObject;
            public PropertyInfo info;
            public FSharpList<IRValue> irParams;
            public IRValue irValue;
        }

        // The five build steps of IRPropertySetBuilder, in the order GetBuildSteps tries them.

        /// <summary>Step 1: the builders registered for the property.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> RegisteredPropertySetPhase(IRPropertySetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            // Each phase method only allocates a closure over buildExpr and builder; no work on
            // the property happens until the closure receives its five remaining arguments.
            return new PropertySetBuilderClosure(buildExpr, builder);
        }

        /// <summary>Step 2: ICustomPropertySetBuilder attributes on the property.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> BuildPropertySetter(IRPropertySetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            // Same shape as step 1, with ExprSetterCapture as the capturing closure.
            return new ExprSetterCapture(buildExpr, builder);
        }

        /// <summary>Step 3: ICustomPropertySetBuilder attributes on the type the property was reflected from.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> BuildContextPropertySetter(IRPropertySetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            // Same shape again, with ExprSetterCapture2 holding the converter and the builder.
            return new ExprSetterCapture2(buildExpr, builder);
        }

        /// <summary>Step 4: an instance whose host object is itself an ICustomPropertySetBuilder.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> ArrayPropertySetPhase(IRPropertySetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            // ArrayBuildStep reaches this step; the returned PropertySetInvokeClosure forwards all
            // five later arguments to TryBuildCustomProperty.
            return new PropertySetInvokeClosure(buildExpr, builder);
        }

        /// <summary>Step 5: a call to the public setter.</summary>
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> ExprPropertySetPhase(IRPropertySetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
        {
            // ExprBinder reaches this step, and its adapters narrow the parameter types of the
            // returned PropertySetClosure.
            return new PropertySetClosure(buildExpr, builder);
        }
    }
}
