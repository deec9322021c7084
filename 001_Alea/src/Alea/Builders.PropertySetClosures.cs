/*
 * Provides F# closure objects that build IR for property setter calls. The first group captures
 * one setter call's context, optional target, PropertyInfo, index parameter list and assigned
 * value, and passes them to an ICustomPropertySetBuilder's Build, either from an untyped object by
 * unboxing or from a typed builder. A second group binds a converter and an IRPropertySetBuilder
 * into five-argument optimized closures that forward to TryBuildSetterCall or
 * TryBuildFromRegisteredBuilders. The remaining classes form curried adapter chains: each Invoke
 * applies one argument to a curried function over PropertyInfo and IRValue, then wraps the
 * remainder so callers can pass narrower TInfo and TValue types. Every builder result is an
 * FSharpOption<IRValue>, and the wrappers pass it back unchanged.
 */
namespace Alea
{
    public static partial class Builders
    {
        internal partial class BuilderTryPick : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Applies the given phase function to the five values this closure holds and returns
            /// the phase's result unchanged. The phase parameter is curried as converter, context,
            /// optional target, PropertyInfo, parameter list, and then the result option, so
            /// exactly five applications produce the FSharpOption. No IRValue for the assigned
            /// value is passed here, because the phase type has no slot for it.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> phase)
            {
                // InvokeFast applies all five arguments in one call. When the phase object is an
                // F# optimized multi-argument closure, it can take them together instead of
                // allocating an intermediate closure for each partial application. The order here
                // must match the phase's curried order: Converter, ctx, irObject, info, irParams.
                return global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr,global::Alea.Constructs.IRValue>,global::Alea.IRModuleBuildingContext>.InvokeFast<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>(phase, Converter, ctx, irObject, info, irParams);
            }
        }
        
        /// <summary>
        /// Wraps one setter call so that it can be mapped over a sequence of untyped objects, for
        /// example custom attributes. Each object is treated as an ICustomPropertySetBuilder and
        /// asked to build the call.
        /// </summary>
        [global::System.Serializable]
        internal class BuildFromAttributeClosure : global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Module-building context passed unchanged as the first argument to Build.
            /// </summary>
            public global::Alea.IRModuleBuildingContext ctx;
            /// <summary>
            /// IR value of the object whose property is set, as an F# option, passed to Build as
            /// given.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject;
            /// <summary>
            /// Reflection handle of the property being set.
            /// </summary>
            public global::System.Reflection.PropertyInfo info;
            /// <summary>
            /// IR values of the property's index arguments; an empty list is forwarded as-is.
            /// </summary>
            public global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams;
            /// <summary>
            /// IR value being assigned to the property.
            /// </summary>
            public global::Alea.Constructs.IRValue irValue;
            /// <summary>
            /// Captures the five setter-call values. The same values are reused on every Invoke, so
            /// one instance can be applied to many candidate objects.
            /// </summary>
            internal BuildFromAttributeClosure(global::Alea.IRModuleBuildingContext context,global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> target,global::System.Reflection.PropertyInfo property,global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> parameters,global::Alea.Constructs.IRValue value)
            {
                this.ctx = context;
                this.irObject = target;
                this.info = property;
                this.irParams = parameters;
                this.irValue = value;
            }
            /// <summary>
            /// Returns whatever the candidate's Build returns. This closure does not pick among
            /// candidates or combine results; any search over candidates happens in the code that
            /// applies it.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(object attr)
            {
                // UnboxGeneric casts the object to ICustomPropertySetBuilder, so an object of any
                // other type raises a cast exception here instead of yielding an option. The
                // argument order ctx, irObject, info, irParams, irValue matches the constructor's
                // capture order.
                return global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Alea.Builders.ICustomPropertySetBuilder>(attr).Build(ctx, irObject, info, irParams, irValue);
            }
        }
        
        /// <summary>
        /// Has the same shape and behaviour as BuildFromAttributeClosure: it holds one setter call
        /// and, given an untyped object, unboxes it to ICustomPropertySetBuilder and calls Build
        /// with the stored values.
        /// </summary>
        [global::System.Serializable]
        internal class AttributeBuildClosure : global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Context handed to Build on every Invoke.
            /// </summary>
            public global::Alea.IRModuleBuildingContext ctx;
            /// <summary>
            /// Optional IR target object forwarded to Build.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject;
            /// <summary>
            /// Property whose setter is being built.
            /// </summary>
            public global::System.Reflection.PropertyInfo info;
            /// <summary>
            /// Index argument IR values, forwarded as given.
            /// </summary>
            public global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams;
            /// <summary>
            /// Assigned IR value, forwarded as the last Build argument.
            /// </summary>
            public global::Alea.Constructs.IRValue irValue;
            /// <summary>
            /// Stores the five setter-call values for reuse across calls to Invoke.
            /// </summary>
            internal AttributeBuildClosure(global::Alea.IRModuleBuildingContext context,global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> target,global::System.Reflection.PropertyInfo property,global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> parameters,global::Alea.Constructs.IRValue value)
            {
                this.ctx = context;
                this.irObject = target;
                this.info = property;
                this.irParams = parameters;
                this.irValue = value;
            }
            /// <summary>
            /// Gives the untyped candidate the captured call and returns its option result
            /// directly.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(object attr)
            {
                // The unbox throws for an object that does not implement
                // ICustomPropertySetBuilder, so callers must pass only builder objects.
                return global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Alea.Builders.ICustomPropertySetBuilder>(attr).Build(ctx, irObject, info, irParams, irValue);
            }
        }

        /// <summary>
        /// Typed counterpart of the two attribute closures. Its argument is already an
        /// ICustomPropertySetBuilder, so no unboxing step is needed before Build.
        /// </summary>
        [global::System.Serializable]
        internal class BuilderBuildClosure : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Builders.ICustomPropertySetBuilder, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Context passed to the builder.
            /// </summary>
            public global::Alea.IRModuleBuildingContext ctx;
            /// <summary>
            /// Optional IR target, passed through to Build.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject;
            /// <summary>
            /// Property being assigned.
            /// </summary>
            public global::System.Reflection.PropertyInfo info;
            /// <summary>
            /// Index arguments in IR form.
            /// </summary>
            public global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams;
            /// <summary>
            /// Value to assign, in IR form.
            /// </summary>
            public global::Alea.Constructs.IRValue irValue;
            /// <summary>
            /// Captures one setter call so the same closure can be applied to several builders in
            /// turn.
            /// </summary>
            internal BuilderBuildClosure(global::Alea.IRModuleBuildingContext context,global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> target,global::System.Reflection.PropertyInfo property,global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> parameters,global::Alea.Constructs.IRValue value)
            {
                this.ctx = context;
                this.irObject = target;
                this.info = property;
                this.irParams = parameters;
                this.irValue = value;
            }
            /// <summary>
            /// Calls Build on the given builder with the captured values and returns its option.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Alea.Builders.ICustomPropertySetBuilder builder)
            {
                // The argument order must stay aligned with ICustomPropertySetBuilder.Build's
                // parameters: context, target, property, index list, value.
                return builder.Build(ctx, irObject, info, irParams, irValue);
            }
        }

        [global::System.Serializable]
        internal partial class PropertySetClosure : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Converter from F# quotation expressions to IRValue, bound once and passed as the
            /// first argument of TryBuildSetterCall. Both fields are hidden from debugger variable
            /// windows. This is a five-argument optimized closure: its Invoke takes context,
            /// target, property, index list and value together.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> Converter;
            /// <summary>
            /// IRPropertySetBuilder instance whose TryBuildSetterCall receives every call.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.Builders.IRPropertySetBuilder @this;

            /// <summary>
            /// Binds the converter and builder. Afterwards the closure acts as a function of the
            /// five setter-call values.
            /// </summary>
            internal PropertySetClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> converter, global::Alea.Builders.IRPropertySetBuilder builder)
            {
                // Stored first because TryBuildSetterCall takes the converter ahead of the
                // per-call values.
                this.Converter = converter;
                // Kept as the receiver for TryBuildSetterCall.
                this.@this = builder;
            }

            /// <summary>
            /// Taking all five arguments at once lets F# callers that apply them together skip the
            /// intermediate one-argument closures.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams, global::Alea.Constructs.IRValue irValue)
            {
                // Forwards directly to the builder. The bound converter is placed before ctx, and
                // the result option is returned without inspection.
                return this.@this.TryBuildSetterCall(this.Converter, ctx, irObject, info, irParams, irValue);
            }
        }

        /// <summary>
        /// Last link of the first adapter chain. It accepts a TValue, which is a subtype of
        /// IRValue, and passes it to an inner function over IRValue. A wrapper class is needed
        /// because a C# class such as FSharpFunc cannot be declared variant, so a function over
        /// IRValue is not itself a function over TValue.
        /// </summary>
        [global::System.Serializable]
        internal class ValueUpcastClosure<TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Inner function expecting the base IRValue type; it produces the final option.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> Inner;

            /// <summary>
            /// Wraps the function that remains after the parameter list has been applied.
            /// </summary>
            internal ValueUpcastClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> inner)
            {
                // Kept unchanged; this adapter adds only the narrower argument type.
                this.Inner = inner;
            }
            /// <summary>
            /// Takes the assigned value and returns the setter's option result.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(TValue value)
            {
                // TValue converts implicitly to IRValue under the class constraint, so no cast can
                // fail here.
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Fourth link of the first chain. It applies the index parameter list and wraps the
        /// remaining value step so it accepts TValue.
        /// </summary>
        [global::System.Serializable]
        internal class ArgListClosure2<TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Curried function from the parameter list to a function over IRValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> Inner;

            /// <summary>
            /// Receives the function that remains after the PropertyInfo has been applied.
            /// </summary>
            internal ArgListClosure2(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> inner)
            {
                // Stored for the single application in Invoke.
                this.Inner = inner;
            }
            /// <summary>
            /// Returns a function that still waits for the assigned value.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> Invoke(global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> parameters)
            {
                // Applies the list as given, with no copying or checking, and receives the
                // value-taking function.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> next = this.Inner.Invoke(parameters);
                // Wraps that function so its argument type becomes TValue, matching the declared
                // return type.
                return new global::Alea.Builders.ValueUpcastClosure<TValue>(next);
            }
        }

        /// <summary>
        /// Third link of the first chain. It accepts a TInfo, which is a subtype of PropertyInfo,
        /// applies it to an inner function over PropertyInfo, and continues the chain with
        /// ArgListClosure2.
        /// </summary>
        [global::System.Serializable]
        internal class PropertyInfoClosure<TInfo, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> where TInfo : global::System.Reflection.PropertyInfo where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Curried function taking PropertyInfo, then the parameter list, then the IRValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> Inner;

            /// <summary>
            /// Receives the function that remains after the target option has been applied.
            /// </summary>
            internal PropertyInfoClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> inner)
            {
                // Held for use in Invoke.
                this.Inner = inner;
            }
            /// <summary>
            /// Takes the property, upcasts it implicitly to PropertyInfo, and returns the next
            /// adapter.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> Invoke(TInfo property)
            {
                // Each call allocates a new wrapper, so applying one instance to two properties
                // yields two independent continuations.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> next = this.Inner.Invoke(property);
                // Keeps TValue on the result type so the last step still accepts the narrower
                // value type.
                return new global::Alea.Builders.ArgListClosure2<TValue>(next);
            }
        }

        /// <summary>
        /// Second link of the first chain. The optional target already has the shared
        /// FSharpOption&lt;IRValue&gt; type, so this adapter only re-wraps the result to carry
        /// TInfo and TValue forward.
        /// </summary>
        [global::System.Serializable]
        internal class OptionClosure<TInfo, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> where TInfo : global::System.Reflection.PropertyInfo where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Curried function from the optional target through PropertyInfo, parameter list and
            /// IRValue to the result option.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> Inner;

            /// <summary>
            /// Receives the function that remains after the context has been applied.
            /// </summary>
            internal OptionClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> inner)
            {
                // Stored for the single application in Invoke.
                this.Inner = inner;
            }
            /// <summary>
            /// Applies the target option and returns a function typed over TInfo for the next step.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<TInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> Invoke(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> target)
            {
                // The option is passed through as given, so None and Some both reach the inner
                // function.
                global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> next = this.Inner.Invoke(target);
                // Continues with PropertyInfoClosure, which narrows the property parameter.
                return new global::Alea.Builders.PropertyInfoClosure<TInfo, TValue>(next);
            }
        }

        /// <summary>
        /// First link of the first chain after the converter. It applies the module-building
        /// context and hands the remainder to OptionClosure.
        /// </summary>
        [global::System.Serializable]
        internal class ContextClosure2<TInfo, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> where TInfo : global::System.Reflection.PropertyInfo where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Fully curried function over base types, as returned by RegisteredPropertySetPhase.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> Inner;

            /// <summary>
            /// Receives that function from PropertySetPartial.Invoke.
            /// </summary>
            internal ContextClosure2(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> inner)
            {
                // Kept for the context application in Invoke.
                this.Inner = inner;
            }
            /// <summary>
            /// Applies the context and returns a function that waits for the optional target.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> Invoke(global::Alea.IRModuleBuildingContext context)
            {
                // Application happens one argument at a time here, so each step produces an
                // intermediate function object.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> next = this.Inner.Invoke(context);
                // Wraps the remainder so TInfo and TValue stay on the declared result type.
                return new global::Alea.Builders.OptionClosure<TInfo, TValue>(next);
            }
        }

        /// <summary>
        /// Entry point of the first adapter chain. Given a converter, it obtains a curried setter
        /// function from RegisteredPropertySetPhase and exposes it with TInfo and TValue parameter
        /// types. For example, f.Invoke(conv), then .Invoke(ctx), .Invoke(target), .Invoke(prop),
        /// .Invoke(args) and .Invoke(value) takes six calls and creates five adapter objects
        /// (ContextClosure2, OptionClosure, PropertyInfoClosure, ArgListClosure2,
        /// ValueUpcastClosure) before the option is returned.
        /// </summary>
        [global::System.Serializable]
        internal class PropertySetPartial<TInfo, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>>> where TInfo : global::System.Reflection.PropertyInfo where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// IRPropertySetBuilder passed to RegisteredPropertySetPhase on each Invoke.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.Builders.IRPropertySetBuilder @this;

            /// <summary>
            /// Binds only the builder. The converter arrives later as the first curried argument.
            /// </summary>
            internal PropertySetPartial(global::Alea.Builders.IRPropertySetBuilder builder)
            {
                // Stored so every converter applied to this instance uses the same builder.
                this.@this = builder;
            }
            /// <summary>
            /// Takes the converter and returns the context-taking adapter. Each call builds a new
            /// chain, so different converters do not share state.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> converter)
            {
                // RegisteredPropertySetPhase receives the builder first and the converter second.
                // Its result is typed over PropertyInfo and IRValue, which is why it needs the
                // adapter wrapping below.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>>> next = global::Alea.Builders.RegisteredPropertySetPhase(this.@this,converter);
                // Starts the wrapper chain that narrows the property and value parameter types.
                return new global::Alea.Builders.ContextClosure2<TInfo, TValue>(next);
            }
        }

        [global::System.Serializable]
        internal partial class PropertySetBuilderClosure : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>
        {
            /// <summary>
            /// Converter bound for TryBuildFromRegisteredBuilders. This five-argument optimized
            /// closure has the same shape as PropertySetClosure but forwards to
            /// TryBuildFromRegisteredBuilders.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> Converter;
            /// <summary>
            /// Builder instance that receives every forwarded call.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.Builders.IRPropertySetBuilder @this;

            /// <summary>
            /// Binds the converter and builder; the five setter-call values come with each Invoke.
            /// </summary>
            internal PropertySetBuilderClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.Constructs.IRValue> converter, global::Alea.Builders.IRPropertySetBuilder builder)
            {
                // Passed first on every call, ahead of the per-call values.
                this.Converter = converter;
                // Receiver for TryBuildFromRegisteredBuilders.
                this.@this = builder;
            }

            /// <summary>
            /// Accepts context, optional target, property, index list and value in a single call.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(global::Alea.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> irParams, global::Alea.Constructs.IRValue irValue)
            {
                // Returns the builder's option unchanged. The argument order must match
                // TryBuildFromRegisteredBuilders: converter, ctx, irObject, info, irParams,
                // irValue.
                return this.@this.TryBuildFromRegisteredBuilders(this.Converter, ctx, irObject, info, irParams, irValue);
            }
        }

        /// <summary>
        /// Final value step of the second adapter chain. It narrows the accepted argument to TValue
        /// and forwards it to a function over IRValue.
        /// </summary>
        [global::System.Serializable]
        internal class ValueUpcastThunk<TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Function over the base IRValue type that yields the result option.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> Inner;

            /// <summary>
            /// Receives the remainder produced after ArgListThunk applies the parameter list.
            /// </summary>
            internal ValueUpcastThunk(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> inner)
            {
                // Stored unchanged for Invoke.
                this.Inner = inner;
            }
            /// <summary>
            /// Takes the value and returns the inner function's option.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> Invoke(TValue value)
            {
                // The class constraint makes TValue an IRValue, so the call needs no runtime cast.
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Parameter-list step of the second chain. It applies the list and wraps the value-taking
        /// remainder in ValueUpcastThunk.
        /// </summary>
        [global::System.Serializable]
        internal class ArgListThunk<TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Curried function from the index list to a function over IRValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> Inner;

            /// <summary>
            /// Receives the remainder produced after PropertyInfoThunk applies the property.
            /// </summary>
            internal ArgListThunk(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> inner)
            {
                // Kept for the list application in Invoke.
                this.Inner = inner;
            }
            /// <summary>
            /// Applies the list and returns a function that accepts TValue.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> Invoke(global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue> parameters)
            {
                // The list is forwarded as given, including when it is empty.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>> next = this.Inner.Invoke(parameters);
                // Wraps the remainder so the next step's argument type is TValue.
                return new global::Alea.Builders.ValueUpcastThunk<TValue>(next);
            }
        }

        /// <summary>
        /// Property step of the second chain. It accepts TInfo, upcasts it to PropertyInfo for the
        /// inner function, and continues with ArgListThunk.
        /// </summary>
        [global::System.Serializable]
        internal class PropertyInfoThunk<TInfo, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> where TInfo : global::System.Reflection.PropertyInfo where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Curried function taking PropertyInfo, then the parameter list, then the IRValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> Inner;

            /// <summary>
            /// Receives the function that remains after the optional target has been applied.
            /// </summary>
            internal PropertyInfoThunk(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>> inner)
            {
                // Held for the property application in Invoke.
                this.Inner = inner;
            }
            /// <summary>
            /// Applies the property and returns the list-taking adapter.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> Invoke(TInfo property)
            {
                // TInfo converts implicitly to PropertyInfo, so this application cannot fail on
                // type grounds.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>> next = this.Inner.Invoke(property);
                // Continues the chain with ArgListThunk, carrying TValue forward.
                return new global::Alea.Builders.ArgListThunk<TValue>(next);
            }
        }

        [global::System.Serializable]
        internal partial class OptionThunk2<TProperty, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TProperty, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> where TProperty : global::System.Reflection.PropertyInfo where TValue : global::Alea.Constructs.IRValue
        {
            /// <summary>
            /// Curried function over base types, starting from the optional target. The class's
            /// declared result type for a target is a function over TProperty, the same type that
            /// PropertyInfoThunk implements. The attribute hides this field in debugger windows.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> Inner;

            /// <summary>
            /// Receives the curried function whose arguments, after the target, are PropertyInfo,
            /// the index list and the IRValue.
            /// </summary>
            internal OptionThunk2(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>>>>> inner)
            {
                // Stored unchanged; the class's generic parameters narrow only the types that
                // callers see.
                this.Inner = inner;
            }
        }
    }
}
