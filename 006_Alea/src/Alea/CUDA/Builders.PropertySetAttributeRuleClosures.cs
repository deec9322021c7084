/*
 * Closure classes that let property-set building run as F# function values. Some capture the five
 * property-set arguments and, given a builder, call its Build with them. Others are five-argument
 * closures that pass an expression converter and those arguments to an IRPropertySetBuilder
 * attribute lookup. A chain of curried adapters lets a closure typed on IRModuleBuildingContext,
 * PropertyInfo and IRValue be applied to more derived types: each stage applies its continuation
 * to one argument and wraps the result in the next, narrower stage, ending at a stage that takes
 * the value.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using System;
using System.Reflection;
namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class AttributeMatchClosure : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Unboxes the untyped builder to ICustomPropertySetBuilder and forwards the captured
            /// context, target, property, parameter list and value to its Build. An argument that
            /// is not such a builder makes the unbox throw instead of yielding None.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(object builder)
            {
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomPropertySetBuilder>(builder).Build(BuildContext, IrObject, Property, IrParams, IrValue);
            }
        }

        /// <summary>
        /// Captures the arguments of one property set so they can be replayed against any builder
        /// passed in as an object. One instance can be applied to many builders, because Invoke
        /// only reads the fields.
        /// </summary>
        [Serializable]
        internal class PropertySetBuildThunk : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
        {
            public Contexts.IRModuleBuildingContext Context;
            /// <summary>
            /// Optional target value, handed to Build as is, None included.
            /// </summary>
            public FSharpOption<Constructs.IRValue> IrObject;
            public PropertyInfo Property;
            public FSharpList<Constructs.IRValue> IrParams;
            public Constructs.IRValue Value;

            internal PropertySetBuildThunk(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, PropertyInfo property, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue value)
            {
                Context = context;
                IrObject = irObject;
                Property = property;
                IrParams = irParams;
                Value = value;
            }

            /// <summary>
            /// The builder's option result is passed through unchanged; this closure adds no check
            /// or fallback of its own.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(object builder)
            {
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomPropertySetBuilder>(builder).Build(Context, IrObject, Property, IrParams, Value);
            }
        }

        /// <summary>
        /// Holds the same captured arguments as PropertySetBuildThunk but is typed on
        /// ICustomPropertySetBuilder, so no unbox is needed and a wrong argument type is rejected
        /// at compile time.
        /// </summary>
        [Serializable]
        internal class CustomPropertySetMatcher : FSharpFunc<ICustomPropertySetBuilder, FSharpOption<Constructs.IRValue>>
        {
            public Contexts.IRModuleBuildingContext Context;
            public FSharpOption<Constructs.IRValue> IrObject;
            public PropertyInfo Property;
            public FSharpList<Constructs.IRValue> IrParams;
            public Constructs.IRValue Value;

            internal CustomPropertySetMatcher(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, PropertyInfo property, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue value)
            {
                Context = context;
                IrObject = irObject;
                Property = property;
                IrParams = irParams;
                Value = value;
            }

            /// <summary>
            /// A null builder fails here with a NullReferenceException from the interface call;
            /// otherwise Build's result is returned as is.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(ICustomPropertySetBuilder builder)
            {
                return builder.Build(Context, IrObject, Property, IrParams, Value);
            }
        }

        /// <summary>
        /// Derives from the five-argument OptimizedClosures base, so a caller holding all arguments
        /// can invoke it in one call. Curried application through FSharpFunc builds partial
        /// applications and reaches the five-argument Invoke only once the last argument arrives.
        /// </summary>
        [Serializable]
        internal class PropertySetFuncAdapter : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, PropertyInfo, FSharpList<Constructs.IRValue>, Constructs.IRValue, FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Converts a quotation expression into an IR value. It is passed as the first argument
            /// of TryBuildFromAttributes on every call.
            /// </summary>
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter;
            public IRPropertySetBuilder PropertySetBuilder;

            internal PropertySetFuncAdapter(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, IRPropertySetBuilder propertySetBuilder)
            {
                ExprConverter = exprConverter;
                PropertySetBuilder = propertySetBuilder;
            }

            /// <summary>
            /// Forwards straight to TryBuildFromAttributes with the converter first, so the result
            /// and any exception are exactly those of that method.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, PropertyInfo property, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue value)
            {
                return PropertySetBuilder.TryBuildFromAttributes(ExprConverter, context, irObject, property, irParams, value);
            }
        }

        /// <summary>
        /// Final stage of the narrowing chain. It accepts a TValue, which the constraint guarantees
        /// is an IRValue, and hands it to a continuation typed on IRValue.
        /// </summary>
        [Serializable]
        internal class ValueCastFunc<TValue> : FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> where TValue : Constructs.IRValue
        {
            public FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> Continuation;

            internal ValueCastFunc(FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> continuation)
            {
                Continuation = continuation;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(TValue value)
            {
                // The argument is upcast implicitly to IRValue; the continuation's option is
                // returned unchanged.
                return Continuation.Invoke(value);
            }
        }

        /// <summary>
        /// Parameter-list stage: applies the continuation to the list, then wraps the IRValue-typed
        /// function it gets back so the next step accepts TValue.
        /// </summary>
        [Serializable]
        internal class ValueListFunc<TValue> : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> where TValue : Constructs.IRValue
        {
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> Continuation;

            internal ValueListFunc(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> continuation)
            {
                Continuation = continuation;
            }

            public override FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> Invoke(FSharpList<Constructs.IRValue> irParams)
            {
                // The continuation is applied before the value is known. With a five-argument
                // adapter at the root, this only extends a partial application, so no building
                // happens until ValueCastFunc receives the value.
                FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> next = Continuation.Invoke(irParams);
                return new ValueCastFunc<TValue>(next);
            }
        }

        /// <summary>
        /// Property stage: takes a TProperty, feeds it to the continuation as a PropertyInfo, and
        /// returns a ValueListFunc over the same value type.
        /// </summary>
        [Serializable]
        internal class PropertyFunc<TProperty, TValue> : FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> where TProperty : PropertyInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> Continuation;

            internal PropertyFunc(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> continuation)
            {
                Continuation = continuation;
            }

            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> Invoke(TProperty property)
            {
                // The PropertyInfo-typed function returned here can only be called with the
                // narrower TValue once ValueListFunc has wrapped it.
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> next = Continuation.Invoke(property);
                return new ValueListFunc<TValue>(next);
            }
        }

        /// <summary>
        /// Target stage: applies the continuation to the optional target IR value and wraps the
        /// result in PropertyFunc. This keeps TProperty and TValue flowing down the chain.
        /// </summary>
        [Serializable]
        internal class OptionFunc<TProperty, TValue> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> where TProperty : PropertyInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> Continuation;

            internal OptionFunc(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> continuation)
            {
                Continuation = continuation;
            }

            public override FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
            {
                // Some or None is passed through without inspection; the decision is left to the
                // function at the root of the chain.
                FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> next = Continuation.Invoke(irObject);
                return new PropertyFunc<TProperty, TValue>(next);
            }
        }

        /// <summary>
        /// Outermost stage of the chain. It accepts a TContext that derives from
        /// IRModuleBuildingContext and returns an OptionFunc, so each later argument is also
        /// narrowed.
        /// </summary>
        [Serializable]
        internal class ContextFunc<TContext, TProperty, TValue> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> where TContext : Contexts.IRModuleBuildingContext where TProperty : PropertyInfo where TValue : Constructs.IRValue
        {
            public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>> Continuation;

            internal ContextFunc(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>> continuation)
            {
                Continuation = continuation;
            }

            public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> Invoke(TContext context)
            {
                // Applying the continuation to the context fixes the first of the five arguments;
                // the remaining four are gathered by OptionFunc, PropertyFunc, ValueListFunc and
                // ValueCastFunc in that order.
                FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> next = Continuation.Invoke(context);
                return new OptionFunc<TProperty, TValue>(next);
            }
        }

        /// <summary>
        /// Turns an expression converter into a curried attribute rule over narrowed types. For
        /// example, rule.Invoke(conv).Invoke(ctx).Invoke(obj).Invoke(prop).Invoke(pars).Invoke(v)
        /// ends in TryBuildFromAttributes(conv, ctx, obj, prop, pars, v).
        /// </summary>
        [Serializable]
        internal class AttributeRule<TContext, TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>> where TContext : Contexts.IRModuleBuildingContext where TProperty : PropertyInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Builder whose TryBuildFromAttributes is called once all arguments are supplied. It
            /// is shared by every adapter this rule creates.
            /// </summary>
            public IRPropertySetBuilder PropertySetBuilder;

            internal AttributeRule(IRPropertySetBuilder propertySetBuilder)
            {
                PropertySetBuilder = propertySetBuilder;
            }

            /// <summary>
            /// Each call creates a new adapter around the given converter, so rules applied to
            /// different converters keep separate closures.
            /// </summary>
            public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter)
            {
                // The returned closure's behaviour is decided by PropertySetFuncAdapter and is not restated
                // here. ContextFunc only narrows its argument types so that this rule can be
                // applied to more derived context, property and value types.
                FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>>> next = new PropertySetFuncAdapter(exprConverter, PropertySetBuilder);
                return new ContextFunc<TContext, TProperty, TValue>(next);
            }
        }

        /// <summary>
        /// Same shape as PropertySetFuncAdapter, but the lookup goes to
        /// TryBuildFromDeclaringTypeAttributes, which receives the same converter-first argument
        /// order.
        /// </summary>
        [Serializable]
        internal class PropertySetInvoker : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, PropertyInfo, FSharpList<Constructs.IRValue>, Constructs.IRValue, FSharpOption<Constructs.IRValue>>
        {
            public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprConverter;
            public IRPropertySetBuilder PropertySetBuilder;

            internal PropertySetInvoker(FSharpFunc<FSharpExpr, Constructs.IRValue> exprConverter, IRPropertySetBuilder propertySetBuilder)
            {
                ExprConverter = exprConverter;
                PropertySetBuilder = propertySetBuilder;
            }

            /// <summary>
            /// All five arguments are forwarded unchanged, and the lookup's option result is
            /// returned as is.
            /// </summary>
            public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, PropertyInfo property, FSharpList<Constructs.IRValue> irParams, Constructs.IRValue value)
            {
                return PropertySetBuilder.TryBuildFromDeclaringTypeAttributes(ExprConverter, context, irObject, property, irParams, value);
            }
        }

        /// <summary>
        /// Value stage with the same behaviour as ValueCastFunc: it upcasts a TValue to IRValue and
        /// passes it on.
        /// </summary>
        [Serializable]
        internal class ValueCastThunk<TValue> : FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> where TValue : Constructs.IRValue
        {
            public FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> Continuation;

            internal ValueCastThunk(FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> continuation)
            {
                Continuation = continuation;
            }

            public override FSharpOption<Constructs.IRValue> Invoke(TValue value)
            {
                // The continuation's result, Some or None, is returned unchanged.
                return Continuation.Invoke(value);
            }
        }

        /// <summary>
        /// Parameter-list stage that pairs with ValueCastThunk: the continuation is applied to the
        /// list and its result is wrapped so the value step accepts TValue.
        /// </summary>
        [Serializable]
        internal class ValueListThunk<TValue> : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> where TValue : Constructs.IRValue
        {
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> Continuation;

            internal ValueListThunk(FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> continuation)
            {
                Continuation = continuation;
            }

            public override FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> Invoke(FSharpList<Constructs.IRValue> irParams)
            {
                // As in ValueListFunc, applying the continuation here does not yet supply the
                // value, which arrives only when ValueCastThunk is invoked.
                FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> next = Continuation.Invoke(irParams);
                return new ValueCastThunk<TValue>(next);
            }
        }

        [Serializable]
        internal partial class PropertyPartialApplication<b, c> : FSharpFunc<b, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<c, FSharpOption<Constructs.IRValue>>>> where b : PropertyInfo where c : Constructs.IRValue
        {
            /// <summary>
            /// Curried function over PropertyInfo, the parameter list and IRValue. Its argument
            /// types are broader than the type parameters this class is declared with.
            /// </summary>
            public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> Continuation;
        }
    }
}
