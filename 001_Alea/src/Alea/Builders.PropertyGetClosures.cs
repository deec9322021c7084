/*
 * Supplies the function objects that the field-set and property-get builders pass around as
 * curried F# functions. On the field-set side, a chain of wrappers takes an expression converter,
 * then a building context, an optional IR object, a field and an IR value. Each wrapper applies
 * one argument to a non-generic function built by CreateFieldSetPhase or
 * CreateFieldSetContextPhase, then re-wraps the partial result so the chain keeps its generic
 * TInfo and TValue signature. Other classes capture all the arguments of one build step up front
 * and apply them to a phase function or a custom builder, returning an optional IR value. Small
 * helpers throw on a message, format a property name, read an IR value's Properties3.Object, or
 * wrap an object as Some.
 */
using System;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class ContextFieldClosureThree<TInfo, TValue> : Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> where TInfo : System.Reflection.FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// Presents the non-generic curried function in ContextBuilder as one typed over TInfo
            /// and TValue. FSharpFunc is a class and is not variant, so a function over FieldInfo
            /// and IRValue cannot be passed where the generic signature is required. Each applied
            /// argument therefore yields a new wrapper. The constructor only stores the function,
            /// and nothing runs until Invoke.
            /// </summary>
            internal ContextFieldClosureThree(Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> contextBuilder)
            {
                // Stored as given: a null function is not caught here and only fails when Invoke
                // calls it.
                this.ContextBuilder = contextBuilder;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext arg10)
            {
                // Applying the context is the only work done at this step. The remaining three
                // arguments stay pending in c, which OptionFieldClosureThree takes over.
                Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>> c = this.ContextBuilder.Invoke(arg10);
                return new Alea.Builders.OptionFieldClosureThree<TInfo, TValue>(c);
            }
        }
        /// <summary>
        /// Entry point of the first field-set chain. Given an expression converter, it has
        /// CreateFieldSetPhase build the full non-generic field-set function for the captured
        /// builder. It then wraps that function, so the caller receives context, then optional
        /// object, then TInfo, then TValue, ending in an optional IR value.
        /// </summary>
        [Serializable()]
        internal class FieldSetExprClosure<TInfo, TValue> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>> where TInfo : System.Reflection.FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// The field-set builder handed to CreateFieldSetPhase on every Invoke; it is set once,
            /// by the constructor.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Alea.Builders.IRFieldSetBuilder @this;
            internal FieldSetExprClosure(Alea.Builders.IRFieldSetBuilder fieldSetBuilder)
            {
                this.@this = fieldSetBuilder;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> arg00)
            {
                // The builder goes first and the converter second. The converter is not kept in
                // this object, so each Invoke calls CreateFieldSetPhase again with whatever
                // converter it receives.
                Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> c = Alea.Builders.CreateFieldSetPhase(this.@this, arg00);
                // Only the outermost generic wrapper is created here; the later wrappers appear
                // one per argument as the caller keeps applying.
                return new Alea.Builders.ContextFieldClosureThree<TInfo, TValue>(c);
            }
        }
        /// <summary>
        /// Four-argument closure built on the optimized F# closure base. Callers that use
        /// InvokeFast can therefore pass the context, optional object, field and value in one call
        /// instead of one at a time. It forwards them, with the stored ValueConverter, to the
        /// builder's TryBuildFromCustomBuilders and returns that result unchanged.
        /// </summary>
        [Serializable()]
        internal class FieldSetValueClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, System.Reflection.FieldInfo, Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Turns an F# quotation expression into an IR value. It is handed to
            /// TryBuildFromCustomBuilders on every call, ahead of the four per-call arguments.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> ValueConverter;
            /// <summary>
            /// The field-set builder whose TryBuildFromCustomBuilders does the actual work for each
            /// call.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Alea.Builders.IRFieldSetBuilder @this;
            internal FieldSetValueClosure(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> valueConverter, Alea.Builders.IRFieldSetBuilder fieldSetBuilder)
            {
                this.ValueConverter = valueConverter;
                this.@this = fieldSetBuilder;
                return;
            }

            /// <summary>
            /// Single-argument application is inherited from the optimized base class, which
            /// collects arguments until all four are present and only then reaches this override.
            /// </summary>
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.FieldInfo field, Constructs.IRValue irValue)
            {
                // The argument order converter, context, object, field, value must match
                // TryBuildFromCustomBuilders. The Some or None it gives back is passed on without
                // inspection.
                return this.@this.TryBuildFromCustomBuilders(this.ValueConverter, ctx, irObject, field, irValue);
            }
        }
        /// <summary>
        /// Last link of the field-set chains: it narrows a function over IRValue to one over
        /// TValue. Because TValue is constrained to IRValue, the argument goes on unchanged. The
        /// Converter's result, Some or None, is returned as it is.
        /// </summary>
        [Serializable()]
        internal class ValueOptionAdapter<TValue> : Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>> where TValue : Constructs.IRValue
        {
            /// <summary>
            /// The function left once context, optional object and field have all been applied;
            /// only the IR value is still missing.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>> Converter;
            internal ValueOptionAdapter(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>> converter)
            {
                this.Converter = converter;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(TValue arg40)
            {
                return this.Converter.Invoke(arg40);
            }
        }
        /// <summary>
        /// Applies the field argument. TInfo is constrained to FieldInfo, so the argument goes
        /// straight to CurriedFunction. The returned function still awaits the IR value and is
        /// wrapped in ValueOptionAdapter.
        /// </summary>
        [Serializable()]
        internal class FieldInfoCurryClosure<TInfo, TValue> : Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>> where TInfo : System.Reflection.FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// The function left once the context and the optional object have been applied.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>> CurriedFunction;
            internal FieldInfoCurryClosure(Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>> curriedFunction)
            {
                this.CurriedFunction = curriedFunction;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>> Invoke(TInfo arg30)
            {
                Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>> c = this.CurriedFunction.Invoke(arg30);
                return new Alea.Builders.ValueOptionAdapter<TValue>(c);
            }
        }
        /// <summary>
        /// Applies the optional IR object. This layer does not look inside the option, so None is
        /// passed through exactly like Some. The result still needs the field and the value, and is
        /// wrapped in FieldInfoCurryClosure.
        /// </summary>
        [Serializable()]
        internal class OptionFieldSetClosure<TInfo, TValue> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>> where TInfo : System.Reflection.FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// The function left once only the context has been applied.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>> PartialFunction;
            internal OptionFieldSetClosure(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>> partialFunction)
            {
                this.PartialFunction = partialFunction;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>> Invoke(Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> arg20)
            {
                Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>> c = this.PartialFunction.Invoke(arg20);
                return new Alea.Builders.FieldInfoCurryClosure<TInfo, TValue>(c);
            }
        }
        /// <summary>
        /// Applies the building context and wraps the rest in OptionFieldSetClosure. With
        /// FieldInfoCurryClosure and ValueOptionAdapter it forms a four-step chain over context,
        /// optional object, field and value. For example, applying c, None, f and v in turn creates
        /// three new wrappers and finally returns the underlying function's result for those four
        /// values.
        /// </summary>
        [Serializable()]
        internal class ContextFieldSetClosure<TInfo, TValue> : Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> where TInfo : System.Reflection.FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// The full non-generic field-set function, still waiting for all four arguments.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> ContextFunction;
            internal ContextFieldSetClosure(Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> contextFunction)
            {
                this.ContextFunction = contextFunction;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>> Invoke(IRModuleBuildingContext arg10)
            {
                Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>> c = this.ContextFunction.Invoke(arg10);
                // A new wrapper is created on every call, so one ContextFieldSetClosure can be
                // applied to different contexts without the results interfering.
                return new Alea.Builders.OptionFieldSetClosure<TInfo, TValue>(c);
            }
        }
        /// <summary>
        /// Like FieldSetExprClosure, but built from CreateFieldSetContextPhase and wrapped in
        /// ContextFieldSetClosure, so its whole chain consists of classes in this file. The
        /// returned function has the same curried shape, so either result can be used where that
        /// signature is expected.
        /// </summary>
        [Serializable()]
        internal class FieldSetExprContextClosure<TInfo, TValue> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>> where TInfo : System.Reflection.FieldInfo where TValue : Constructs.IRValue
        {
            /// <summary>
            /// The field-set builder given to CreateFieldSetContextPhase on each Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Alea.Builders.IRFieldSetBuilder @this;
            internal FieldSetExprContextClosure(Alea.Builders.IRFieldSetBuilder fieldSetBuilder)
            {
                this.@this = fieldSetBuilder;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TInfo, Microsoft.FSharp.Core.FSharpFunc<TValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> arg00)
            {
                // As in FieldSetExprClosure, the converter arrives per call and is passed with the
                // builder rather than stored.
                Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>> c = Alea.Builders.CreateFieldSetContextPhase(this.@this, arg00);
                return new Alea.Builders.ContextFieldSetClosure<TInfo, TValue>(c);
            }
        }
        /// <summary>
        /// A function that never returns normally: Invoke throws a System.Exception carrying the
        /// message it receives. The result type TResult is never produced, which lets this object
        /// stand wherever a string-to-TResult function is required, such as a continuation that
        /// receives a formatted message.
        /// </summary>
        [Serializable()]
        internal class FieldSetFailure<TResult> : Microsoft.FSharp.Core.FSharpFunc<string, TResult>
        {
            internal FieldSetFailure()
            {
                return;
            }
            public override TResult Invoke(string message)
            {
                // The message becomes the exception text as given; an empty or null message is not
                // replaced.
                throw new System.Exception(message);
            }
        }
        /// <summary>
        /// Captures all five arguments of one field-set attempt. The same object can then be
        /// applied to several phase functions in turn. Each phase takes converter, context,
        /// optional object, field and value, and yields an optional IR value.
        /// </summary>
        [Serializable()]
        internal class FieldSetPhaseInvoker : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// These public fields are set only by the constructor and hold one attempt's arguments
            /// for every phase this object is applied to.
            /// </summary>
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> ExprConverter;
            public IRModuleBuildingContext ctx;
            public Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject;
            public System.Reflection.FieldInfo info;
            public Constructs.IRValue irValue;
            internal FieldSetPhaseInvoker(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> exprConverter, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.FieldInfo info, Constructs.IRValue irValue)
            {
                this.ExprConverter = exprConverter;
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irValue = irValue;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>> phase)
            {
                // InvokeFast calls the phase in one step when it is an optimized five-argument
                // closure; otherwise it applies the arguments one at a time. The result is the
                // same either way. The argument order must match the phase's parameter order.
                return Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, IRModuleBuildingContext>.InvokeFast<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, System.Reflection.FieldInfo, Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>(phase, this.ExprConverter, this.ctx, this.irObject, this.info, this.irValue);
            }
        }
        /// <summary>
        /// Same fields and the same Invoke as FieldSetPhaseInvoker, so the two behave identically
        /// when applied to the same phase with the same captured arguments.
        /// </summary>
        [Serializable()]
        internal class FieldSetPhaseRunner : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>>, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> ExprConverter;
            public IRModuleBuildingContext ctx;
            public Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject;
            public System.Reflection.FieldInfo info;
            public Constructs.IRValue irValue;
            internal FieldSetPhaseRunner(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> exprConverter, IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.FieldInfo info, Constructs.IRValue irValue)
            {
                this.ExprConverter = exprConverter;
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irValue = irValue;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>>> phase)
            {
                // Same five-argument InvokeFast call as in FieldSetPhaseInvoker, with the
                // arguments in the same order.
                return Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue>, IRModuleBuildingContext>.InvokeFast<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, System.Reflection.FieldInfo, Constructs.IRValue, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>(phase, this.ExprConverter, this.ctx, this.irObject, this.info, this.irValue);
            }
        }
        /// <summary>
        /// Captures the arguments of one property-get build: the context, the optional IR object,
        /// the property and its IR parameters. It applies them to a value received as a plain
        /// object.
        /// </summary>
        [Serializable()]
        internal class CustomPropertyGetInvoker : Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            public IRModuleBuildingContext ctx;
            public Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObjectOpt;
            public System.Reflection.PropertyInfo info;
            /// <summary>
            /// An F# list of IR values passed to Build unchanged; an empty list goes through as it
            /// is.
            /// </summary>
            public Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams;
            internal CustomPropertyGetInvoker(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObjectOpt, System.Reflection.PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObjectOpt = irObjectOpt;
                this.info = info;
                this.irParams = irParams;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(object attr)
            {
                // UnboxGeneric casts attr to ICustomPropertyGetBuilder and raises
                // InvalidCastException when the object does not implement it. Only builder objects
                // can be passed in without failing. Build's Some or None is returned unchanged.
                return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Alea.Builders.ICustomPropertyGetBuilder>(attr).Build(this.ctx, this.irObjectOpt, this.info, this.irParams);
            }
        }
        /// <summary>
        /// Same fields and the same Invoke as CustomPropertyGetInvoker, with the same cast
        /// requirement on its argument.
        /// </summary>
        [Serializable()]
        internal class CustomPropertyGetRunner : Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            public IRModuleBuildingContext ctx;
            public Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObjectOpt;
            public System.Reflection.PropertyInfo info;
            public Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams;
            internal CustomPropertyGetRunner(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObjectOpt, System.Reflection.PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObjectOpt = irObjectOpt;
                this.info = info;
                this.irParams = irParams;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(object attr)
            {
                return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Alea.Builders.ICustomPropertyGetBuilder>(attr).Build(this.ctx, this.irObjectOpt, this.info, this.irParams);
            }
        }
        /// <summary>
        /// Makes the same Build call as the two classes above, but over an
        /// ICustomPropertyGetBuilder that is already typed, so no cast is performed and none can
        /// fail. It returns that one builder's Some or None as given.
        /// </summary>
        [Serializable()]
        internal class CustomGetterPicker : Microsoft.FSharp.Core.FSharpFunc<Builders.ICustomPropertyGetBuilder, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            public IRModuleBuildingContext ctx;
            public Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject;
            public System.Reflection.PropertyInfo info;
            public Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams;
            internal CustomGetterPicker(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObject = irObject;
                this.info = info;
                this.irParams = irParams;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(Builders.ICustomPropertyGetBuilder builder)
            {
                return builder.Build(this.ctx, this.irObject, this.info, this.irParams);
            }
        }
        /// <summary>
        /// Returns its input unchanged. PropertyNameFormatter passes it as the continuation of
        /// PrintFormatToStringThen, so the formatted text comes back unaltered.
        /// </summary>
        [Serializable()]
        internal class IdentityString : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal IdentityString()
            {
                return;
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Takes unit, so the text is produced only when Invoke runs, not when the object is
        /// created. Each call formats again from the current property name.
        /// </summary>
        [Serializable()]
        internal class PropertyNameFormatter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, string>
        {
            public System.Reflection.PropertyInfo info;
            internal PropertyNameFormatter(System.Reflection.PropertyInfo info)
            {
                this.info = info;
                return;
            }
            public override string Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                // The format string from Licensing.StringPool expects one string argument. The
                // resulting function is invoked at once with the property's Name, and the identity
                // continuation returns the formatted text.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>(new Alea.Builders.IdentityString(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(Licensing.StringPool.GetString(76460))).Invoke(this.info.Name);
            }
        }
        /// <summary>
        /// Returns an IR value's Properties3.Object and does nothing more; the argument is read
        /// directly, with no null check.
        /// </summary>
        [Serializable()]
        internal class IRValueObjectGetter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, object>
        {
            internal IRValueObjectGetter()
            {
                return;
            }
            public override object Invoke(Constructs.IRValue irParam)
            {
                return irParam.Properties3.Object;
            }
        }
        /// <summary>
        /// Captures one object and returns it inside Some on every call. A null clrObject still
        /// yields Some holding null, not None, so a caller matching on None never gets it from
        /// here.
        /// </summary>
        [Serializable()]
        internal class ClrObjectOptionProvider : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<object>>
        {
            public object clrObject;
            internal ClrObjectOptionProvider(object clrObject)
            {
                this.clrObject = clrObject;
                return;
            }
            public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                // A new option is created per call; the captured object itself is returned by
                // reference, not copied.
                return Microsoft.FSharp.Core.FSharpOption<object>.Some(this.clrObject);
            }
        }
        /// <summary>
        /// Same body as IRValueObjectGetter: it reads Properties3.Object from the given IR value.
        /// </summary>
        [Serializable()]
        internal class IRValueObjectExtractor : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, object>
        {
            internal IRValueObjectExtractor()
            {
                return;
            }
            public override object Invoke(Constructs.IRValue irParam)
            {
                return irParam.Properties3.Object;
            }
        }
        /// <summary>
        /// Four-argument closure on the optimized F# closure base for property gets. It forwards
        /// the context, optional object, property and parameter list, with the stored Converter, to
        /// TryBuildCustomProperty on the captured IRPropertyGetBuilder. The result is returned
        /// unchanged.
        /// </summary>
        [Serializable()]
        internal class PropertyGetBuildClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, System.Reflection.PropertyInfo, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>
        {
            /// <summary>
            /// Turns an F# quotation expression into an IR value; it is passed to
            /// TryBuildCustomProperty on every call.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> Converter;
            /// <summary>
            /// The property-get builder whose TryBuildCustomProperty performs each build.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Builders.IRPropertyGetBuilder @this;
            internal PropertyGetBuildClosure(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> converter, Builders.IRPropertyGetBuilder propertyGetBuilder)
            {
                this.Converter = converter;
                this.@this = propertyGetBuilder;
                return;
            }

            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> Invoke(IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, System.Reflection.PropertyInfo info, Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams)
            {
                // The argument order converter, context, object, property, parameters must match
                // TryBuildCustomProperty. Its optional result is passed back without inspection.
                return this.@this.TryBuildCustomProperty(this.Converter, ctx, irObject, info, irParams);
            }
        }
    }
}
