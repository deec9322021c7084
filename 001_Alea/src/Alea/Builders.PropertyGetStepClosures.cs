/*
 * Adapts the property-get phases of IRPropertyGetBuilder into curried F# functions. Each function
 * takes an expression converter, a module building context, an optional instance value, a property
 * and a list of argument values, and returns an optional IRValue. Each step class is given the
 * converter, builds a four-argument closure over the builder, and wraps that closure in a chain of
 * one-argument adapters so the property parameter can be typed as TProperty rather than
 * PropertyInfo. The adapters apply one curried argument at a time and wrap each partial result in
 * the next adapter down, so the phase method runs only once the context, instance, property and
 * arguments have all been supplied. Several parallel adapter sets in the file forward arguments in
 * exactly the same way.
 */
namespace Alea
{
  using System;
  using System.Linq.Expressions;
  using System.Reflection;
  using System.Diagnostics;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Quotations;
  
  using static Alea.Constructs;
  
  public static partial class Builders
  {
    /// <summary>
    /// Last layer of the first adapter chain: it receives the argument list and passes it straight
    /// to the inner function, returning the option result as is. Being marked serializable, it can
    /// only be serialized if the function it holds is serializable too.
    /// </summary>
    [Serializable]
    internal class ListOptionWrapper : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
    {
      /// <summary>
      /// Function already applied to the context, instance and property; only the argument list is
      /// still missing.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> innerFunc;
      internal ListOptionWrapper(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> arg40)
      {
        return this.innerFunc.Invoke(arg40);
        
      }
      
    }
    
    /// <summary>
    /// This layer exists because FSharpFunc is a class and so is not variant: a function over
    /// PropertyInfo cannot be used where a function over the subtype TProperty is expected. The
    /// layer accepts a TProperty, passes it to the inner function as a PropertyInfo, and wraps the
    /// partial result.
    /// </summary>
    [Serializable]
    internal class PropertyArgWrapper<TProperty> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> innerFunc;
      internal PropertyArgWrapper(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      /// <summary>
      /// Example: with TProperty = PropertyInfo and a property p, Invoke(p) applies innerFunc to p
      /// and returns a ListOptionWrapper that still waits for the argument list. A new wrapper is
      /// allocated on every call.
      /// </summary>
      public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TProperty arg30)
      {
        var b = this.innerFunc.Invoke(arg30);
        return new ListOptionWrapper(b);
        
      }
      
    }
    
    /// <summary>
    /// Adapter for the instance argument: it applies the optional IRValue, then hands the result to
    /// PropertyArgWrapper so that the next argument can be taken as TProperty.
    /// </summary>
    [Serializable]
    internal class OptionPropertyWrapper<TProperty> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> innerFunc;
      internal OptionPropertyWrapper(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      /// <summary>
      /// The option is passed on unchanged, including None, so the phase method at the end of the
      /// chain decides what a missing instance means.
      /// </summary>
      public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> arg20)
      {
        var b = this.innerFunc.Invoke(arg20);
        return new PropertyArgWrapper<TProperty>(b);
        
      }
      
    }
    
    /// <summary>
    /// Outermost adapter of the first set, and the one that ConstantStep, FallbackStep,
    /// ExpressionStep and CustomBuilderStep return. It takes the module building context first,
    /// matching the order of the phase parameters that follow the converter.
    /// </summary>
    [Serializable]
    internal class ContextPropertyWrapper<TProperty> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> innerFunc;
      internal ContextPropertyWrapper(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      /// <summary>
      /// When innerFunc is a four-argument optimized closure, as in this file, calling Invoke with
      /// only the context yields an F# partial application. That partial application holds the
      /// context until the remaining three arguments arrive.
      /// </summary>
      public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(IRModuleBuildingContext arg10)
      {
        var b = this.innerFunc.Invoke(arg10);
        return new OptionPropertyWrapper<TProperty>(b);
        
      }
      
    }
    
    /// <summary>
    /// Entry point of the custom chain. It takes the function that turns a quoted expression into
    /// an IRValue and returns the four-argument curried builder specialised to TProperty.
    /// </summary>
    /// <summary>One phase of the property-get builder, as a method of IRPropertyGetBuilder.</summary>
    internal delegate FSharpOption<IRValue> PropertyGetStep(FSharpFunc<FSharpExpr, IRValue> buildExpr, IRModuleBuildingContext context, FSharpOption<IRValue> instance, PropertyInfo property, FSharpList<IRValue> arguments);

    /// <summary>A phase of the property-get builder with the expression converter bound.</summary>
    [Serializable]
    internal class PropertyGetPhaseClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
    {
      /// <summary>
      /// Expression converter, captured once when the step receives it and passed as the first
      /// argument to every call of the phase.
      /// </summary>
      public FSharpFunc<FSharpExpr, IRValue> buildExpr;
      /// <summary>
      /// Delegate bound to an instance method of IRPropertyGetBuilder, so the target builder is
      /// captured inside the delegate rather than in a separate field.
      /// </summary>
      public PropertyGetStep phase;
      internal PropertyGetPhaseClosure(FSharpFunc<FSharpExpr, IRValue> buildExpr, PropertyGetStep phase)
      {
        this.buildExpr = buildExpr;
        this.phase = phase;
      }
      /// <summary>
      /// The bound converter goes first, then the four arguments in the order the delegate
      /// declares; the phase's option result is returned unchanged.
      /// </summary>
      public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> instance, PropertyInfo property, FSharpList<IRValue> arguments)
      {
        return phase(buildExpr, context, instance, property, arguments);
      }
    }

    /// <summary>The phase that lets the object itself build the property, when it can.</summary>
    [Serializable]
    internal class ConstantStep<TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TProperty: PropertyInfo
    {
      public IRPropertyGetBuilder @this;
      internal ConstantStep(IRPropertyGetBuilder builder)
      {
        this.@this = builder;
      }
      public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> buildExpr)
      {
        // Unlike FallbackStep and ExpressionStep, this step does not use PropertyGetPhaseClosure.
        // It builds a PropertyGetBuildClosure from the converter and builder, then wraps it so the
        // property can be typed as TProperty.
        return new ContextPropertyWrapper<TProperty>(new PropertyGetBuildClosure(buildExpr, this.@this));
      }
    }

    /// <summary>The phase that reads a property of a struct value from its backing field.</summary>
    [Serializable]
    internal class FallbackStep<TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TProperty: PropertyInfo
    {
      public IRPropertyGetBuilder @this;
      internal FallbackStep(IRPropertyGetBuilder builder)
      {
        this.@this = builder;
      }
      public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> buildExpr)
      {
        // The method group TryBuildStructProperty becomes a PropertyGetStep delegate bound to this
        // builder, so each Invoke creates a fresh delegate and closure for the converter it is
        // given.
        return new ContextPropertyWrapper<TProperty>(new PropertyGetPhaseClosure(buildExpr, this.@this.TryBuildStructProperty));
      }
    }

    /// <summary>The phase that builds the getter's reflected definition.</summary>
    [Serializable]
    internal class ExpressionStep<TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TProperty: PropertyInfo
    {
      public IRPropertyGetBuilder @this;
      internal ExpressionStep(IRPropertyGetBuilder builder)
      {
        this.@this = builder;
      }
      public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> buildExpr)
      {
        // Same shape as FallbackStep, but the bound phase is TryBuildReflectedGetter.
        return new ContextPropertyWrapper<TProperty>(new PropertyGetPhaseClosure(buildExpr, this.@this.TryBuildReflectedGetter));
      }
    }

    /// <summary>
    /// Builds the four-argument closure for the custom phase. TryBuildCustom is called only once
    /// all four arguments are supplied, not when this method runs.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildCustomPropertyGet(IRPropertyGetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
    {
      return new PropertyGetExprClosure(buildExpr, builder);
    }

    /// <summary>
    /// Like BuildCustomPropertyGet, but the closure it returns forwards to TryBuildFromAttributes.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> BuildPropertyGetWrapped(IRPropertyGetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
    {
      return new PropertyGetThunk(buildExpr, builder);
    }

    /// <summary>
    /// Returns a PropertyGetInvoker over the same converter and builder; that class decides what
    /// gets called.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> PropertyGetPhase(IRPropertyGetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
    {
      return new PropertyGetInvoker(buildExpr, builder);
    }

    /// <summary>
    /// Counterpart of PropertyGetPhase that returns a PropertyGetFastInvoker over the same
    /// converter and builder.
    /// </summary>
    internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> PropertyGetFastPhase(IRPropertyGetBuilder builder, FSharpFunc<FSharpExpr, IRValue> buildExpr)
    {
      return new PropertyGetFastInvoker(buildExpr, builder);
    }

    /// <summary>
    /// Step for the custom phase: given the converter, it builds the closure through
    /// BuildCustomPropertyGet and wraps it in ContextPropertyWrapper.
    /// </summary>
    [Serializable]
    internal class CustomBuilderStep<TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRPropertyGetBuilder@this;
      internal CustomBuilderStep(IRPropertyGetBuilder builder)
      {
        this.@this = builder;
        
      }
      /// <summary>
      /// Trace of one full call: Invoke(conv) gives a ContextPropertyWrapper; Invoke(ctx) partially
      /// applies the PropertyGetExprClosure and gives an OptionPropertyWrapper; Invoke(inst) gives
      /// a PropertyArgWrapper; Invoke(prop) gives a ListOptionWrapper; Invoke(args) finally runs
      /// TryBuildCustom(conv, ctx, inst, prop, args).
      /// </summary>
      public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> arg00)
      {
        var b = Builders.BuildCustomPropertyGet(this.@this, arg00);
        return new ContextPropertyWrapper<TProperty>(b);
        
      }
      
    }
    
    /// <summary>
    /// Holds the expression translator and the builder for the four-argument optimized closure form
    /// of the custom property get.
    /// </summary>
    [Serializable]
    internal class PropertyGetExprClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpExpr, IRValue> innerFunc;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRPropertyGetBuilder@this;
      internal PropertyGetExprClosure(FSharpFunc<FSharpExpr, IRValue> expressionBuilder, IRPropertyGetBuilder builder)
      {
        this.innerFunc = expressionBuilder;
        this.@this = builder;
        
      }
      

        /// <summary>
        /// The stored converter and all four arguments go to TryBuildCustom in the order that
        /// method takes them. Because this is the four-argument override, FSharp.Core callers that
        /// supply every argument at once skip the curried wrapper chain.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
        {
            return this.@this.TryBuildCustom(this.innerFunc, ctx, irObject, info, irParams);
        }
    }
    
    /// <summary>
    /// Start of the second adapter set, which behaves like the first: it forwards the argument list
    /// to the inner function and returns the result unchanged.
    /// </summary>
    [Serializable]
    internal class ListOptionClosure : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> innerFunc;
      internal ListOptionClosure(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> arg40)
      {
        return this.innerFunc.Invoke(arg40);
        
      }
      
    }
    
    /// <summary>
    /// Accepts the property as TProperty, passes it on as a PropertyInfo, and wraps the partial
    /// result in ListOptionClosure.
    /// </summary>
    [Serializable]
    internal class PropertyArgClosure<TProperty> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> innerFunc;
      internal PropertyArgClosure(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TProperty arg30)
      {
        var b = this.innerFunc.Invoke(arg30);
        return new ListOptionClosure(b);
        
      }
      
    }
    
    /// <summary>
    /// Applies the optional instance value and wraps the result in PropertyArgClosure.
    /// </summary>
    [Serializable]
    internal class OptionArgClosure<TProperty> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> innerFunc;
      internal OptionArgClosure(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> arg20)
      {
        var b = this.innerFunc.Invoke(arg20);
        return new PropertyArgClosure<TProperty>(b);
        
      }
      
    }
    
    /// <summary>
    /// Outermost adapter of the second set, returned by PropertyGetWrapper; it applies the context
    /// and continues with OptionArgClosure.
    /// </summary>
    [Serializable]
    internal class ContextArgClosure2<TProperty> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> innerFunc;
      internal ContextArgClosure2(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(IRModuleBuildingContext arg10)
      {
        var b = this.innerFunc.Invoke(arg10);
        return new OptionArgClosure<TProperty>(b);
        
      }
      
    }
    
    /// <summary>
    /// Step whose phase is TryBuildFromAttributes: given the converter, it builds a
    /// PropertyGetThunk through BuildPropertyGetWrapped and wraps it in ContextArgClosure2.
    /// </summary>
    [Serializable]
    internal class PropertyGetWrapper<TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRPropertyGetBuilder@this;
      internal PropertyGetWrapper(IRPropertyGetBuilder builder)
      {
        this.@this = builder;
        
      }
      /// <summary>
      /// Each call builds a new closure over the converter it is given, so calls with different
      /// converters share no state beyond the builder.
      /// </summary>
      public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> arg00)
      {
        var b = Builders.BuildPropertyGetWrapped(this.@this, arg00);
        return new ContextArgClosure2<TProperty>(b);
        
      }
      
    }
    
    /// <summary>
    /// Four-argument closure over a converter and a builder, in the same form as
    /// PropertyGetExprClosure.
    /// </summary>
    [Serializable]
    internal class PropertyGetThunk : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpExpr, IRValue> innerFunc;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRPropertyGetBuilder@this;
      internal PropertyGetThunk(FSharpFunc<FSharpExpr, IRValue> expressionBuilder, IRPropertyGetBuilder builder)
      {
        this.innerFunc = expressionBuilder;
        this.@this = builder;
        
      }
      

        /// <summary>
        /// Forwards the stored converter and all four arguments to TryBuildFromAttributes and
        /// returns its optional result.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, PropertyInfo info, FSharpList<IRValue> irParams)
        {
            return this.@this.TryBuildFromAttributes(this.innerFunc, ctx, irObject, info, irParams);
        }
    }
    
    /// <summary>
    /// Start of the third adapter set, built like the first two; this adapter forwards the argument
    /// list unchanged.
    /// </summary>
    [Serializable]
    internal class ListOptionThunk : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> innerFunc;
      internal ListOptionThunk(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> arg40)
      {
        return this.innerFunc.Invoke(arg40);
        
      }
      
    }
    
    [Serializable]
    internal class PropertyThunk<TProperty> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> innerFunc;
      internal PropertyThunk(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      /// <summary>
      /// Applies a TProperty as a PropertyInfo and wraps the partial result in ListOptionThunk.
      /// </summary>
      public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TProperty arg30)
      {
        var b = this.innerFunc.Invoke(arg30);
        return new ListOptionThunk(b);
        
      }
      
    }
    
    [Serializable]
    internal class OptionThunk<TProperty> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TProperty: PropertyInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> innerFunc;
      internal OptionThunk(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> innerFunc)
      {
        this.innerFunc = innerFunc;
        
      }
      /// <summary>
      /// Applies the optional instance value and wraps the result in PropertyThunk, which then
      /// expects the property as TProperty.
      /// </summary>
      public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> arg20)
      {
        var b = this.innerFunc.Invoke(arg20);
        return new PropertyThunk<TProperty>(b);
        
      }
      
    }
  }
}
