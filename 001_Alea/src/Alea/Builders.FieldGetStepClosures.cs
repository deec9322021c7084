/*
 * Builds curried F# functions that try to produce an IR value for reading a field: each takes an
 * optional IR object, then a FieldInfo, and returns an optional IRValue. The factory methods pair
 * an IRFieldGetBuilder with a module building context and return two-argument closures whose
 * Invoke forwards to one of the builder's attempts, such as declaring-type attributes, custom
 * builders or struct and union fields. The BuilderStep classes wait for a context before doing
 * that pairing, then wrap the result so it accepts a narrower TField argument.
 * FieldGetPhaseInvoker runs any such phase against one fixed context, object and field. The
 * remaining classes apply the same wrapping pattern to longer curried functions and to field-set
 * building, where an attribute object supplies the result.
 */
namespace Alea
{
  using System;
  using System.Diagnostics;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Control;
  using Microsoft.FSharp.Reflection;
  using Microsoft.FSharp.Quotations;
  using static Alea.Constructs;
  
  public static partial class Builders
  {
    /// <summary>
    /// Captures builder and ctx in a FieldGetBuildClosure; the function returned is curried, so
    /// callers supply the optional IR object first and the FieldInfo second, or both at once
    /// through InvokeFast.
    /// </summary>
    internal static FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BuildFieldGetFromFieldTypeAttributes(IRFieldGetBuilder builder, IRModuleBuildingContext ctx)
    {
      return new FieldGetBuildClosure(ctx, builder);
    }

    internal static FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BuildFieldGetFromFieldAttributes(IRFieldGetBuilder builder, IRModuleBuildingContext ctx)
    {
      return new FieldGetOptimizedClosure(ctx, builder);
    }

    /// <summary>
    /// The closure returned here answers by calling the builder's
    /// TryBuildFromDeclaringTypeAttributes with the captured ctx.
    /// </summary>
    internal static FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BuildFieldGetStepThree(IRFieldGetBuilder builder, IRModuleBuildingContext ctx)
    {
      return new FieldGetContextBinding(ctx, builder);
    }

    /// <summary>
    /// The closure returned here answers by calling the builder's TryBuildFromCustomBuilders with
    /// the captured ctx.
    /// </summary>
    internal static FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BuildFieldGetStepFour(IRFieldGetBuilder builder, IRModuleBuildingContext ctx)
    {
      return new FieldGetContextOptimized(ctx, builder);
    }

    /// <summary>
    /// The closure returned here answers by calling the builder's TryBuildStructOrUnionField with
    /// the captured ctx.
    /// </summary>
    internal static FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BuildFieldGetStepFive(IRFieldGetBuilder builder, IRModuleBuildingContext ctx)
    {
      return new FieldGetContextOptimizedAlt(ctx, builder);
    }

    internal static FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BuildFieldGetStepSix(IRFieldGetBuilder builder, IRModuleBuildingContext ctx)
    {
      return new FieldGetOptimizedClosureAlt(ctx, builder);
    }

    internal partial class FieldGetBindingClosure<TField> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>> where TField : FieldInfo
    {
      /// <summary>
      /// Applies the bound function to the optional IR object only, then wraps the partial result
      /// so its parameter is typed as TField. FSharpFunc is not variant, so a function over
      /// FieldInfo cannot be used as a function over TField without such a wrapper.
      /// </summary>
      public override FSharpFunc<TField, FSharpOption<IRValue>> Invoke(FSharpOption<IRValue> arg10)
      {
        FSharpFunc<FieldInfo, FSharpOption<IRValue>> next = this.BoundFunction.Invoke(arg10);
        return new Builders.FieldInfoAdapterSecond<TField>(next);
      }
    }
    
    /// <summary>
    /// Defers the choice of context: the builder is captured at construction, and each Invoke with
    /// a context builds a fresh step-three closure for that context.
    /// </summary>
    [Serializable]
    internal class BuilderStepThree<TField> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>>> where TField : FieldInfo
    {
      /// <summary>
      /// The builder whose attempt methods the produced closures end up calling.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRFieldGetBuilder @this;
      internal BuilderStepThree(IRFieldGetBuilder builder)
      {
        this.@this = builder;
      }
      public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg00)
      {
        FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> next = Builders.BuildFieldGetStepThree(this.@this, arg00);
        // Two layers of wrapping: FieldGetBindingClosure takes the object argument, and the
        // function it returns adapts the field argument to TField.
        return new Builders.FieldGetBindingClosure<TField>(next);
      }
    }
    
    /// <summary>
    /// Derives from the two-argument OptimizedClosures.FSharpFunc. A caller passing both arguments
    /// at once, for example through InvokeFast, reaches the overridden Invoke directly. A caller
    /// passing only the object gets a partial application from the base class.
    /// </summary>
    [Serializable]
    internal class FieldGetContextBinding : OptimizedClosures.FSharpFunc<FSharpOption<IRValue>, FieldInfo, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRModuleBuildingContext ctx;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRFieldGetBuilder @this;
      internal FieldGetContextBinding(IRModuleBuildingContext ctx, IRFieldGetBuilder builder)
      {
        this.ctx = ctx;
        this.@this = builder;
      }

        /// <summary>
        /// Passes the object option and the field through unchanged and returns the builder's
        /// option as is.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(FSharpOption<IRValue> irObject, FieldInfo field)
        {
            return this.@this.TryBuildFromDeclaringTypeAttributes(this.ctx, irObject, field);
        }
    }
    
    [Serializable]
    internal class FieldGetArgAdapter<TField> : FSharpFunc<TField, FSharpOption<IRValue>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FieldInfo, FSharpOption<IRValue>> WrappedFunction;
      internal FieldGetArgAdapter(FSharpFunc<FieldInfo, FSharpOption<IRValue>> wrappedFunction)
      {
        this.WrappedFunction = wrappedFunction;
      }
      /// <summary>
      /// TField derives from FieldInfo, so the argument reaches the wrapped function by implicit
      /// upcast; the result is identical to calling that function directly.
      /// </summary>
      public override FSharpOption<IRValue> Invoke(TField arg20)
      {
        return this.WrappedFunction.Invoke(arg20);
      }
    }
    
    /// <summary>
    /// Same shape as FieldGetBindingClosure, used by step four: it applies the object argument and
    /// wraps the remaining field function in FieldGetArgAdapter.
    /// </summary>
    [Serializable]
    internal class FieldGetOptionClosure<TField> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BoundFunction;
      internal FieldGetOptionClosure(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> boundFunction)
      {
        this.BoundFunction = boundFunction;
      }
      public override FSharpFunc<TField, FSharpOption<IRValue>> Invoke(FSharpOption<IRValue> arg10)
      {
        FSharpFunc<FieldInfo, FSharpOption<IRValue>> next = this.BoundFunction.Invoke(arg10);
        return new Builders.FieldGetArgAdapter<TField>(next);
      }
    }
    
    /// <summary>
    /// Step-four counterpart of BuilderStepThree; each Invoke builds a custom-builder closure for
    /// the given context and adapts it to TField.
    /// </summary>
    [Serializable]
    internal class BuilderStepFour<TField> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRFieldGetBuilder @this;
      internal BuilderStepFour(IRFieldGetBuilder builder)
      {
        this.@this = builder;
      }
      public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg00)
      {
        FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> next = Builders.BuildFieldGetStepFour(this.@this, arg00);
        return new Builders.FieldGetOptionClosure<TField>(next);
      }
    }
    
    /// <summary>
    /// Two-argument closure for step four; its captured ctx and builder are fixed at construction,
    /// so one instance always answers for the same context.
    /// </summary>
    [Serializable]
    internal class FieldGetContextOptimized : OptimizedClosures.FSharpFunc<FSharpOption<IRValue>, FieldInfo, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRModuleBuildingContext ctx;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRFieldGetBuilder @this;
      internal FieldGetContextOptimized(IRModuleBuildingContext ctx, IRFieldGetBuilder builder)
      {
        this.ctx = ctx;
        this.@this = builder;
      }

        /// <summary>
        /// Delegates to the builder's custom-builder attempt and returns its option unchanged.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(FSharpOption<IRValue> irObject, FieldInfo field)
        {
            return this.@this.TryBuildFromCustomBuilders(this.ctx, irObject, field);
        }
    }
    
    /// <summary>
    /// Behaves exactly like FieldGetArgAdapter, but is used on the step-five path.
    /// </summary>
    [Serializable]
    internal class FieldGetArgAdapterAlt<TField> : FSharpFunc<TField, FSharpOption<IRValue>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FieldInfo, FSharpOption<IRValue>> WrappedFunction;
      internal FieldGetArgAdapterAlt(FSharpFunc<FieldInfo, FSharpOption<IRValue>> wrappedFunction)
      {
        this.WrappedFunction = wrappedFunction;
      }
      public override FSharpOption<IRValue> Invoke(TField arg20)
      {
        return this.WrappedFunction.Invoke(arg20);
      }
    }
    
    /// <summary>
    /// Step-five counterpart of FieldGetOptionClosure: it applies the object argument, then wraps
    /// the result in FieldGetArgAdapterAlt.
    /// </summary>
    [Serializable]
    internal class FieldGetOptionClosureAlt<TField> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BoundFunction;
      internal FieldGetOptionClosureAlt(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> boundFunction)
      {
        this.BoundFunction = boundFunction;
      }
      public override FSharpFunc<TField, FSharpOption<IRValue>> Invoke(FSharpOption<IRValue> arg10)
      {
        FSharpFunc<FieldInfo, FSharpOption<IRValue>> next = this.BoundFunction.Invoke(arg10);
        return new Builders.FieldGetArgAdapterAlt<TField>(next);
      }
    }
    
    /// <summary>
    /// Each Invoke builds a step-five closure, the struct-or-union attempt, for the given context
    /// and adapts it to TField.
    /// </summary>
    [Serializable]
    internal class BuilderStepFive<TField> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRFieldGetBuilder @this;
      internal BuilderStepFive(IRFieldGetBuilder builder)
      {
        this.@this = builder;
      }
      public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg00)
      {
        FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> next = Builders.BuildFieldGetStepFive(this.@this, arg00);
        return new Builders.FieldGetOptionClosureAlt<TField>(next);
      }
    }
    
    /// <summary>
    /// Two-argument closure for step five; it holds the same pair of captured values as the other
    /// context closures.
    /// </summary>
    [Serializable]
    internal class FieldGetContextOptimizedAlt : OptimizedClosures.FSharpFunc<FSharpOption<IRValue>, FieldInfo, FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRModuleBuildingContext ctx;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRFieldGetBuilder @this;
      internal FieldGetContextOptimizedAlt(IRModuleBuildingContext ctx, IRFieldGetBuilder builder)
      {
        this.ctx = ctx;
        this.@this = builder;
      }

        /// <summary>
        /// Delegates to the builder's struct-or-union field attempt with the captured ctx and
        /// returns its option unchanged.
        /// </summary>
        public override FSharpOption<IRValue> Invoke(FSharpOption<IRValue> irObject, FieldInfo field)
        {
            return this.@this.TryBuildStructOrUnionField(this.ctx, irObject, field);
        }
    }
    
    /// <summary>
    /// Step-six field adapter that forwards its TField argument as a FieldInfo.
    /// </summary>
    [Serializable]
    internal class FieldGetArgAdapterB<TField> : FSharpFunc<TField, FSharpOption<IRValue>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FieldInfo, FSharpOption<IRValue>> WrappedFunction;
      internal FieldGetArgAdapterB(FSharpFunc<FieldInfo, FSharpOption<IRValue>> wrappedFunction)
      {
        this.WrappedFunction = wrappedFunction;
      }
      public override FSharpOption<IRValue> Invoke(TField arg20)
      {
        return this.WrappedFunction.Invoke(arg20);
      }
    }
    
    /// <summary>
    /// Step-six counterpart of FieldGetOptionClosure: it applies the object argument, then wraps
    /// the result in FieldGetArgAdapterB.
    /// </summary>
    [Serializable]
    internal class FieldGetOptionClosureB<TField> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> BoundFunction;
      internal FieldGetOptionClosureB(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> boundFunction)
      {
        this.BoundFunction = boundFunction;
      }
      public override FSharpFunc<TField, FSharpOption<IRValue>> Invoke(FSharpOption<IRValue> arg10)
      {
        FSharpFunc<FieldInfo, FSharpOption<IRValue>> next = this.BoundFunction.Invoke(arg10);
        return new Builders.FieldGetArgAdapterB<TField>(next);
      }
    }
    
    /// <summary>
    /// Each Invoke builds the step-six closure from BuildFieldGetStepSix for the given context and
    /// adapts it to TField.
    /// </summary>
    [Serializable]
    internal class BuilderStepSix<TField> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>>> where TField : FieldInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRFieldGetBuilder @this;
      internal BuilderStepSix(IRFieldGetBuilder builder)
      {
        this.@this = builder;
      }
      public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TField, FSharpOption<IRValue>>> Invoke(IRModuleBuildingContext arg00)
      {
        FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>> next = Builders.BuildFieldGetStepSix(this.@this, arg00);
        return new Builders.FieldGetOptionClosureB<TField>(next);
      }
    }
    
    /// <summary>
    /// Fixes the three inputs of a field-get attempt so that several phase functions, each mapping
    /// a context to the curried object-then-field function, can be tried on the same inputs by
    /// applying this invoker to each phase in turn.
    /// </summary>
    [Serializable]
    internal class FieldGetPhaseInvoker : FSharpFunc<FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>>>, FSharpOption<IRValue>>
    {
      /// <summary>
      /// Context, optional object and field given to every phase this invoker is applied to.
      /// </summary>
      public IRModuleBuildingContext ctx;
      public FSharpOption<IRValue> irObjectOpt;
      public FieldInfo info;
      internal FieldGetPhaseInvoker(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObjectOpt, FieldInfo info)
      {
        this.ctx = ctx;
        this.irObjectOpt = irObjectOpt;
        this.info = info;
      }
      public override FSharpOption<IRValue> Invoke(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<FieldInfo, FSharpOption<IRValue>>>> phase)
      {
        // InvokeFast applies ctx, object and field in one call when phase is a three-argument
        // optimized closure, and one at a time otherwise. Either way the phase's option is
        // returned unchanged.
        return FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>>.InvokeFast<FieldInfo, FSharpOption<IRValue>>(phase, this.ctx, this.irObjectOpt, this.info);
      }
    }
    
    /// <summary>
    /// A function from a message to an option that never returns a value: every call throws
    /// System.Exception with the given message. This lets it fit wherever an option-returning
    /// function over a string is required.
    /// </summary>
    [Serializable]
    internal class FieldGetFailingOption<TResult> : FSharpFunc<string, FSharpOption<TResult>>
    {
      internal FieldGetFailingOption()
      {
      }
      public override FSharpOption<TResult> Invoke(string message)
      {
        throw new Exception(message);
      }
    }
    
    /// <summary>
    /// Innermost layer of the four-argument chain: it forwards the IR value to the wrapped function
    /// and returns its option unchanged.
    /// </summary>
    [Serializable]
    internal class IRValueOptionAdapter<TResult> : FSharpFunc<IRValue, FSharpOption<TResult>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRValue, FSharpOption<TResult>> InnerOption;
      internal IRValueOptionAdapter(FSharpFunc<IRValue, FSharpOption<TResult>> innerOption)
      {
        this.InnerOption = innerOption;
      }
      public override FSharpOption<TResult> Invoke(IRValue arg40)
      {
        return this.InnerOption.Invoke(arg40);
      }
    }
    
    /// <summary>
    /// Applies the inner function to the optional IR object, then wraps what comes back in an
    /// IRValueOptionAdapter.
    /// </summary>
    [Serializable]
    internal class IRValueOptionPartial<TResult> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>> InnerFunction;
      internal IRValueOptionPartial(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>> innerFunction)
      {
        this.InnerFunction = innerFunction;
      }
      public override FSharpFunc<IRValue, FSharpOption<TResult>> Invoke(FSharpOption<IRValue> arg30)
      {
        FSharpFunc<IRValue, FSharpOption<TResult>> next = this.InnerFunction.Invoke(arg30);
        return new Builders.IRValueOptionAdapter<TResult>(next);
      }
    }
    
    /// <summary>
    /// Applies the inner function to the FieldInfo, then wraps the resulting function in an
    /// IRValueOptionPartial.
    /// </summary>
    [Serializable]
    internal class FieldInfoOptionPartial<TResult> : FSharpFunc<FieldInfo, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FieldInfo, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>> InnerFunction;
      internal FieldInfoOptionPartial(FSharpFunc<FieldInfo, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>> innerFunction)
      {
        this.InnerFunction = innerFunction;
      }
      public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>> Invoke(FieldInfo arg20)
      {
        FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>> next = this.InnerFunction.Invoke(arg20);
        return new Builders.IRValueOptionPartial<TResult>(next);
      }
    }
    
    /// <summary>
    /// Outermost layer for a curried function of Type, FieldInfo, optional object and IR value.
    /// Each layer applies one argument to its inner function and wraps the partial result in the
    /// next layer. For example, binder(t)(f)(o)(v) allocates three wrappers and yields exactly
    /// BoundFunction(t)(f)(o)(v).
    /// </summary>
    [Serializable]
    internal class FieldTypeBinder<TResult> : FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>>> BoundFunction;
      internal FieldTypeBinder(FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>>> boundFunction)
      {
        this.BoundFunction = boundFunction;
      }
      public override FSharpFunc<FieldInfo, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>> Invoke(Type arg10)
      {
        FSharpFunc<FieldInfo, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<IRValue, FSharpOption<TResult>>>> next = this.BoundFunction.Invoke(arg10);
        return new Builders.FieldInfoOptionPartial<TResult>(next);
      }
    }
    
    /// <summary>
    /// Captures the four inputs of a field store, so that each candidate attribute object can be
    /// tried in turn. Invoke treats the attribute as an ICustomFieldSetBuilder and returns whatever
    /// its Build produces.
    /// </summary>
    [Serializable]
    internal class CustomFieldSetInvoker : FSharpFunc<object, FSharpOption<IRValue>>
    {
      public IRModuleBuildingContext ctx;
      public FSharpOption<IRValue> irObject;
      public FieldInfo info;
      public IRValue irValue;
      internal CustomFieldSetInvoker(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, FieldInfo info, IRValue irValue)
      {
        this.ctx = ctx;
        this.irObject = irObject;
        this.info = info;
        this.irValue = irValue;
      }
      public override FSharpOption<IRValue> Invoke(object attr)
      {
        // Precondition: attr must implement ICustomFieldSetBuilder. For any other object,
        // UnboxGeneric throws InvalidCastException rather than the call yielding None.
        return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomFieldSetBuilder>(attr).Build(this.ctx, this.irObject, this.info, this.irValue);
      }
    }
    
    [Serializable]
    internal partial class CustomFieldSetClosure : FSharpFunc<object, FSharpOption<IRValue>>
    {
      /// <summary>
      /// Same four captured values as CustomFieldSetInvoker: the building context, the optional
      /// target object, the field being written and the IR value to store.
      /// </summary>
      public IRModuleBuildingContext ctx;
      public FSharpOption<IRValue> irObject;
      public FieldInfo info;
      public IRValue irValue;
    }
  }
}
