/*
 * Adapts curried F# functions for a property set into versions whose argument types are generic
 * subtypes. Each such function takes a module-building context, an optional IR object, the
 * property, a list of IR parameters and the assigned IR value, and returns an optional IR result.
 * Each wrapper holds the less specific function, applies it to one argument, and wraps the
 * returned function in the next wrapper, so supplying the arguments in order walks down a chain of
 * closures until the last call yields the option. CustomBuilderRule starts one chain from a
 * converter and a property-set builder, and ContextPropertyApplication starts another from an
 * existing five-stage function that ends at IRValueOptionFunction.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Alea.CUDA;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;


namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class PropertyPartialApplication<b, c> : FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>
          where b : PropertyInfo
          where c : IRValue
        {
          /// <summary>
          /// Keeps the stage that still expects a property, so that Invoke can apply it once the
          /// property is supplied; this is the innermost wrapper created by the CustomBuilderRule
          /// chain.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal PropertyPartialApplication(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> clo3) : base()
          {
            this.Continuation = clo3;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>> Invoke(b arg30)
          {
            // arg30 is a b and therefore a PropertyInfo, so it fits the stored function directly;
            // the resulting function of parameters and value is wrapped in ValueListThunk<c> so
            // the final argument stays typed as c.
            return new ValueListThunk<c>(Continuation.Invoke(arg30));
          }
        }

        /// <summary>
        /// Second stage of the CustomBuilderRule chain, reached after a context has been applied;
        /// it narrows the property argument from PropertyInfo to b for its caller.
        /// </summary>
        [Serializable]
        internal class OptionalObjectApplication<b, c> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>>
          where b : PropertyInfo
          where c : IRValue
        {
          /// <summary>
          /// Function still awaiting the optional object, the property, the parameters and the
          /// value, with its property argument typed as plain PropertyInfo.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> Function;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal OptionalObjectApplication(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> clo2) : base()
          {
            this.Function = clo2;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>> Invoke(FSharpOption<IRValue> arg20)
          {
            // The option is forwarded as given, None included, and the returned function is
            // re-wrapped so that the next argument is typed b.
            return new PropertyPartialApplication<b, c>(Function.Invoke(arg20));
          }
        }

        /// <summary>
        /// First stage returned by CustomBuilderRule, accepting a context typed a and handing it to
        /// a function that takes any IRModuleBuildingContext.
        /// </summary>
        [Serializable]
        internal class ContextApplication<a, b, c> : FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>>>
          where a : IRModuleBuildingContext
          where b : PropertyInfo
          where c : IRValue
        {
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> Function;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal ContextApplication(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> clo1) : base()
          {
            this.Function = clo1;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>> Invoke(a arg10)
          {
            // Because a derives from IRModuleBuildingContext, arg10 converts implicitly; the
            // wrapper exists only so the exposed signature uses the generic types a, b and c.
            return new OptionalObjectApplication<b, c>(Function.Invoke(arg10));
          }
        }

        /// <summary>
        /// Entry point of the first chain: given a converter from quotation expressions to IR
        /// values, it yields a function curried over context, optional object, property, parameters
        /// and value.
        /// </summary>
        [Serializable]
        internal class CustomBuilderRule<a, b, c> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>>>>
          where a : IRModuleBuildingContext
          where b : PropertyInfo
          where c : IRValue
        {
          /// <summary>
          /// Builder captured when the rule is created and handed to every invoker this rule
          /// produces.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public IRPropertySetBuilder Builder;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal CustomBuilderRule(IRPropertySetBuilder builder) : base()
          {
            this.Builder = builder;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> arg00)
          {
            // A new invoker is built for each converter passed in, so different converters never
            // share one invoker.
            var gen0 = new Builders.PropertySetInvoker(arg00, Builder);
            // Tracing rule.Invoke(conv).Invoke(ctx).Invoke(obj).Invoke(prop) creates
            // ContextApplication, OptionalObjectApplication, PropertyPartialApplication and then
            // ValueListThunk, one object per step.
            return new ContextApplication<a, b, c>(gen0);
          }
        }

        /// <summary>
        /// Deriving from the optimized five-argument closure lets a caller holding all five
        /// arguments call Invoke at once, while one-at-a-time application goes through the base
        /// class's partial application.
        /// </summary>
        [Serializable]
        internal class CustomBuilderPropertySetInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, IRValue, FSharpOption<IRValue>>
        {
          /// <summary>
          /// Converter from quotation expression to IR value, stored at construction and passed to
          /// the builder on every call.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public FSharpFunc<FSharpExpr, IRValue> Converter;
          /// <summary>
          /// Builder whose custom-builder lookup produces the result.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public IRPropertySetBuilder Builder;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal CustomBuilderPropertySetInvoker(FSharpFunc<FSharpExpr, IRValue> converter, IRPropertySetBuilder builder) : base()
          {
            this.Converter = converter;
            this.Builder = builder;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams, IRValue value)
          {
            // The builder's option, Some or None, is returned unchanged; no argument is checked
            // here, so null inputs reach the builder as they are.
            return Builder.TryBuildFromCustomBuilders(Converter, context, irObject, property, irParams, value);
          }
        }


        /// <summary>
        /// Last stage of the ContextPropertyApplication chain, taking the assigned value typed as
        /// c.
        /// </summary>
        [Serializable]
        internal class IRValueOptionFunction<c> : FSharpFunc<c, FSharpOption<IRValue>>
          where c : IRValue
        {
          /// <summary>
          /// Function from any IRValue to the optional result.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public FSharpFunc<IRValue, FSharpOption<IRValue>> Function;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal IRValueOptionFunction(FSharpFunc<IRValue, FSharpOption<IRValue>> clo5) : base()
          {
            this.Function = clo5;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpOption<IRValue> Invoke(c arg50)
          {
            // arg50 is a c and so an IRValue; the call returns whatever option the held function
            // produces.
            return Function.Invoke(arg50);
          }
        }

        /// <summary>
        /// Fourth stage of the ContextPropertyApplication chain, taking the IR parameter list.
        /// </summary>
        [Serializable]
        internal class ParamsApplication<c> : FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>
          where c : IRValue
        {
          /// <summary>
          /// Function awaiting the parameter list and then the value, with the value typed as plain
          /// IRValue.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> Function;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal ParamsApplication(FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>> clo4) : base()
          {
            this.Function = clo4;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpFunc<c, FSharpOption<IRValue>> Invoke(FSharpList<IRValue> arg40)
          {
            // The list is forwarded unchanged, empty or not, and the resulting value function is
            // wrapped so its argument is typed c.
            return new IRValueOptionFunction<c>(Function.Invoke(arg40));
          }
        }

        /// <summary>
        /// Third stage of the ContextPropertyApplication chain, taking the property typed as b.
        /// </summary>
        [Serializable]
        internal class PropertyApplication<b, c> : FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>
          where b : PropertyInfo
          where c : IRValue
        {
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> Function;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal PropertyApplication(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>> clo3) : base()
          {
            this.Function = clo3;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>> Invoke(b arg30)
          {
            // Applying the property and wrapping the result in ParamsApplication keeps the later
            // value argument typed as c.
            return new ParamsApplication<c>(Function.Invoke(arg30));
          }
        }

        /// <summary>
        /// Second stage of the ContextPropertyApplication chain, taking the optional IR object.
        /// </summary>
        [Serializable]
        internal class OptionalPropertyApplication<b, c> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>>
          where b : PropertyInfo
          where c : IRValue
        {
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> Function;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal OptionalPropertyApplication(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>> clo2) : base()
          {
            this.Function = clo2;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>> Invoke(FSharpOption<IRValue> arg20)
          {
            // The option passes through untouched and the next wrapper narrows the property
            // argument to b.
            return new PropertyApplication<b, c>(Function.Invoke(arg20));
          }
        }

        /// <summary>
        /// Entry of the second chain; applying context, object, property, parameters and value in
        /// that order creates OptionalPropertyApplication, PropertyApplication, ParamsApplication
        /// and IRValueOptionFunction, and the fifth call returns the option.
        /// </summary>
        [Serializable]
        internal class ContextPropertyApplication<a, b, c> : FSharpFunc<a, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>>>
          where a : IRModuleBuildingContext
          where b : PropertyInfo
          where c : IRValue
        {
          /// <summary>
          /// Five-stage function whose context argument is typed as plain IRModuleBuildingContext.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> Function;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal ContextPropertyApplication(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, FSharpOption<IRValue>>>>>> clo1) : base()
          {
            this.Function = clo1;
          }
          
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpFunc<c, FSharpOption<IRValue>>>>> Invoke(a arg10)
          {
            // arg10, being an a, converts implicitly to IRModuleBuildingContext before the held
            // function is applied.
            return new OptionalPropertyApplication<b, c>(Function.Invoke(arg10));
          }
        }

        [Serializable]
        internal partial class ExpressionPropertySetClosure<TContext, TProperty, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpFunc<TValue, FSharpOption<IRValue>>>>>>>
          where TContext : IRModuleBuildingContext
          where TProperty : PropertyInfo
          where TValue : IRValue
        {
          /// <summary>
          /// Property-set builder stored when the closure is created, for use once the closure is
          /// applied.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public IRPropertySetBuilder Builder;
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal ExpressionPropertySetClosure(IRPropertySetBuilder builder) : base()
          {
            this.Builder = builder;
          }
        }
    }
}
