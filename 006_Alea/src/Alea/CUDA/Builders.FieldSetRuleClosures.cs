/*
 * Packages a field assignment as F# function values so it can be passed to code that applies
 * arguments one at a time. There are two parallel chains. One ends in TryBuildCustomFieldSet and
 * the other in TryBuildAttributeFieldSet. Each is reached by applying, in order, an
 * expression-to-value converter, a module building context, an optional target object, the
 * FieldInfo and the value being stored. Each link applies its captured inner function to one
 * argument and wraps the partial result in the next link, so the builder runs only once the value
 * arrives. FieldSetAttributeClosure holds all four field-set arguments and forwards them to
 * whatever custom builder object it is given.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
  public static partial class Builders
  {
    internal partial class FieldSetAttributeClosure : FSharpFunc<object, FSharpOption<Constructs.IRValue>>
    {
      /// <summary>
      /// Captures the four arguments of one field assignment, so the same closure can be applied to
      /// several candidate attribute objects without restating them.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FieldSetAttributeClosure(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, System.Reflection.FieldInfo field, Constructs.IRValue value)
      {
        this.Context = context;
        this.IrObject = irObject;
        this.Field = field;
        this.Value = value;
      }

      /// <summary>
      /// Treats the argument as an ICustomFieldSetBuilder and returns that builder's option result
      /// unchanged, so the caller learns from it whether this attribute produced a value.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpOption<Constructs.IRValue> Invoke(object attribute)
      {
        // UnboxGeneric is the F# unbox; an attribute that is not an ICustomFieldSetBuilder makes
        // the cast fail here instead of being skipped.
        return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomFieldSetBuilder>(attribute).Build(this.Context, this.IrObject, this.Field, this.Value);
      }
    }

    /// <summary>
    /// Four-argument closure whose call goes to the builder's TryBuildCustomFieldSet with the
    /// captured converter prepended, turning a five-argument method into a function of context,
    /// object, field and value.
    /// </summary>
    [Serializable]
    internal class FieldSetBuildCurried : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, System.Reflection.FieldInfo, Constructs.IRValue, FSharpOption<Constructs.IRValue>>
    {
      /// <summary>
      /// Converter from F# quotation expressions to IR values; it is stored, not called here, and
      /// passed through as the first argument to the builder.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprToValue;

      /// <summary>
      /// Builder whose TryBuildCustomFieldSet method receives every call to this closure.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.IRFieldSetBuilder FieldSetBuilder;

      /// <summary>
      /// Fixes the converter and builder for the closure's lifetime; one instance can then serve
      /// any number of field assignments.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FieldSetBuildCurried(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValue, Builders.IRFieldSetBuilder fieldSetBuilder)
      {
        this.ExprToValue = exprToValue;
        this.FieldSetBuilder = fieldSetBuilder;
      }

      /// <summary>
      /// Arguments arrive in the same order as the builder method's remaining parameters, so they
      /// are forwarded positionally with no reordering.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, System.Reflection.FieldInfo field, Constructs.IRValue value)
      {
        return this.FieldSetBuilder.TryBuildCustomFieldSet(this.ExprToValue, context, irObject, field, value);
      }
    }

    /// <summary>
    /// Last link of the custom chain: it accepts a value typed as TValue, a subtype of IRValue, and
    /// passes it to an inner function that expects the base type.
    /// </summary>
    [Serializable]
    internal class ValueApply<TValue> : FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> Inner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ValueApply(FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> inner)
      {
        this.Inner = inner;
      }

      /// <summary>
      /// Applying the value completes the chain; for a chain built from FieldSetBuildCurried, this
      /// call is what finally reaches TryBuildCustomFieldSet.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpOption<Constructs.IRValue> Invoke(TValue value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Link that takes the FieldInfo (narrowed to TField) and returns the value-taking link,
    /// keeping the generic parameter types visible to callers.
    /// </summary>
    [Serializable]
    internal class FieldApply<TField, TValue> : FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> where TField : System.Reflection.FieldInfo where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> Inner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FieldApply(FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> inner)
      {
        this.Inner = inner;
      }

      /// <summary>
      /// Partially applies the inner function to the field and wraps what it returns, so the next
      /// argument is again typed as TValue rather than IRValue.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> Invoke(TField field)
      {
        FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> next = this.Inner.Invoke(field);
        // A fresh wrapper per call means one partially applied chain can be applied to different
        // fields without the results sharing state.
        return new Builders.ValueApply<TValue>(next);
      }
    }

    /// <summary>
    /// Link that takes the optional target object, which is an FSharpOption and may be None, and
    /// passes it through unchanged.
    /// </summary>
    [Serializable]
    internal class OptionApply<TField, TValue> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> where TField : System.Reflection.FieldInfo where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> Inner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal OptionApply(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> inner)
      {
        this.Inner = inner;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
      {
        FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> next = this.Inner.Invoke(irObject);
        return new Builders.FieldApply<TField, TValue>(next);
      }
    }

    /// <summary>
    /// First argument link after the converter: it narrows the context to TContext and starts the
    /// wrapping that the other links continue.
    /// </summary>
    [Serializable]
    internal class ContextApply<TContext, TField, TValue> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> where TContext : Contexts.IRModuleBuildingContext where TField : System.Reflection.FieldInfo where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> Inner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ContextApply(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> inner)
      {
        this.Inner = inner;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> Invoke(TContext context)
      {
        FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> next = this.Inner.Invoke(context);
        return new Builders.OptionApply<TField, TValue>(next);
      }
    }

    /// <summary>
    /// Entry point of the custom chain; given a converter it produces a function of context,
    /// object, field and value that ends in TryBuildCustomFieldSet.
    /// </summary>
    [Serializable]
    internal class CustomFieldSetPhase<TContext, TField, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> where TContext : Contexts.IRModuleBuildingContext where TField : System.Reflection.FieldInfo where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.IRFieldSetBuilder Builder;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CustomFieldSetPhase(Builders.IRFieldSetBuilder builder)
      {
        this.Builder = builder;
      }

      /// <summary>
      /// Example trace: Invoke(conv), then ctx, then obj, then field, then value, runs
      /// CustomFieldSetPhase, ContextApply, OptionApply, FieldApply and ValueApply in turn, and
      /// only the last step calls Builder.TryBuildCustomFieldSet(conv, ctx, obj, field, value).
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValue)
      {
        // The converter is captured together with the builder here, so every later link carries it
        // implicitly instead of passing it along.
        FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> next = new Builders.FieldSetBuildCurried(exprToValue, this.Builder);
        return new Builders.ContextApply<TContext, TField, TValue>(next);
      }
    }

    /// <summary>
    /// Four-argument closure for the attribute chain, shaped like FieldSetBuildCurried but
    /// forwarding to TryBuildAttributeFieldSet.
    /// </summary>
    [Serializable]
    internal class FieldSetBuildInvoker : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, System.Reflection.FieldInfo, Constructs.IRValue, FSharpOption<Constructs.IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprToValue;

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.IRFieldSetBuilder FieldSetBuilder;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FieldSetBuildInvoker(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValue, Builders.IRFieldSetBuilder fieldSetBuilder)
      {
        this.ExprToValue = exprToValue;
        this.FieldSetBuilder = fieldSetBuilder;
      }

      /// <summary>
      /// Forwards the four arguments positionally, with the captured converter placed first, and
      /// returns the builder's option result as is.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpOption<Constructs.IRValue> Invoke(Contexts.IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irObject, System.Reflection.FieldInfo field, Constructs.IRValue value)
      {
        return this.FieldSetBuilder.TryBuildAttributeFieldSet(this.ExprToValue, context, irObject, field, value);
      }
    }

    /// <summary>
    /// Last link of the attribute chain: it widens the TValue argument to IRValue and applies the
    /// inner partial function, which triggers TryBuildAttributeFieldSet.
    /// </summary>
    [Serializable]
    internal class ValueFunction<TValue> : FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> Inner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ValueFunction(FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> inner)
      {
        this.Inner = inner;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpOption<Constructs.IRValue> Invoke(TValue value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Field link of the attribute chain; it partially applies the inner function to the field and
    /// wraps the rest in a ValueFunction.
    /// </summary>
    [Serializable]
    internal class FieldValueApply<TField, TValue> : FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> where TField : System.Reflection.FieldInfo where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> Inner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FieldValueApply(FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> inner)
      {
        this.Inner = inner;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<TValue, FSharpOption<Constructs.IRValue>> Invoke(TField field)
      {
        FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>> next = this.Inner.Invoke(field);
        return new Builders.ValueFunction<TValue>(next);
      }
    }

    /// <summary>
    /// Object-option link of the attribute chain; None and Some are both handed straight to the
    /// inner function.
    /// </summary>
    [Serializable]
    internal class OptionFieldApply<TField, TValue> : FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> where TField : System.Reflection.FieldInfo where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> Inner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal OptionFieldApply(FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> inner)
      {
        this.Inner = inner;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>> Invoke(FSharpOption<Constructs.IRValue> irObject)
      {
        FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>> next = this.Inner.Invoke(irObject);
        return new Builders.FieldValueApply<TField, TValue>(next);
      }
    }

    /// <summary>
    /// Context link of the attribute chain; applying a context yields an OptionFieldApply, so the
    /// order stays context, object, field, value.
    /// </summary>
    [Serializable]
    internal class ContextOptionFieldApply<TContext, TField, TValue> : FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> where TContext : Contexts.IRModuleBuildingContext where TField : System.Reflection.FieldInfo where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> Inner;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ContextOptionFieldApply(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> inner)
      {
        this.Inner = inner;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>> Invoke(TContext context)
      {
        FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>> next = this.Inner.Invoke(context);
        return new Builders.OptionFieldApply<TField, TValue>(next);
      }
    }

    /// <summary>
    /// Entry point of the attribute chain: the converter goes in first and a curried field-set
    /// function comes out.
    /// </summary>
    [Serializable]
    internal class FieldSetBuilderApply<TContext, TField, TValue> : FSharpFunc<FSharpFunc<FSharpExpr, Constructs.IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> where TContext : Contexts.IRModuleBuildingContext where TField : System.Reflection.FieldInfo where TValue : Constructs.IRValue
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.IRFieldSetBuilder Builder;

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FieldSetBuilderApply(Builders.IRFieldSetBuilder builder)
      {
        this.Builder = builder;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<TContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<TField, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, Constructs.IRValue> exprToValue)
      {
        // Same shape as CustomFieldSetPhase but built on FieldSetBuildInvoker; the two chains must stay
        // separate because each wraps a different inner function from the builder.
        FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpOption<Constructs.IRValue>, FSharpFunc<System.Reflection.FieldInfo, FSharpFunc<Constructs.IRValue, FSharpOption<Constructs.IRValue>>>>> next = new Builders.FieldSetBuildInvoker(exprToValue, this.Builder);
        // Wrapping the optimized closure in the generic link types lets callers apply the
        // arguments one at a time with their narrowed types.
        return new Builders.ContextOptionFieldApply<TContext, TField, TValue>(next);
      }
    }

    [Serializable]
    internal partial class FieldSetBuildFunction : OptimizedClosures.FSharpFunc<Contexts.IRModuleBuildingContext, FSharpOption<Constructs.IRValue>, System.Reflection.FieldInfo, Constructs.IRValue, FSharpOption<Constructs.IRValue>>
    {
      /// <summary>
      /// Converter from quotation expressions to IR values, the same kind of value the other
      /// four-argument closures capture.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpExpr, Constructs.IRValue> ExprToValue;

      /// <summary>
      /// Field-set builder held alongside the converter, as in FieldSetBuildCurried and
      /// FieldSetBuildInvoker.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Builders.IRFieldSetBuilder FieldSetBuilder;
    }
  }
}
