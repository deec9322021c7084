/*
 * Turns a constructor call in a quoted expression into an IR value. BuildNewObject gets an ordered
 * list of candidate builders from GetConstructorBuilders and tries them in turn. It takes the
 * first result that is Some, and reports an unsupported-new-object compile error when every
 * candidate yields None. The curry classes below re-type a curried function over the base context,
 * IR type and constructor types to the generic a, b and c parameters, one argument at a time. The
 * matcher classes hand their captured build inputs to an ICustomNewObjectBuilder that is supplied
 * as an object.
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
  using Alea.CUDA;
  using static Constructs;
  using static Contexts;

  public static partial class Builders
  {
    public sealed partial class IRNewObjectBuilder : OverloadableBuilder<ConstructorInfo, ICustomNewObjectBuilder>
    {
      /// <summary>
      /// Passes null as the instance, so the reflected call is built with no target object. Only
      /// the context, the expression builder, the constructor and the IR arguments are forwarded;
      /// irType is not used.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal Microsoft.FSharp.Core.FSharpOption<IRValue> TryBuildConstructorCall(FSharpFunc<FSharpExpr, IRValue> build, IRModuleBuildingContext context, IRType irType, ConstructorInfo ci, FSharpList<IRValue> irParams) { return IRCommonInstructionBuilder.Instance.TryBuildReflectedCall(context, build, null, ci, irParams); }

      /// <summary>
      /// Order of the list is BuilderCapture, then DeclaringTypeAttributesBuilderFunc, then
      /// NewObjectBuilderFunc; BuildNewObject relies on this order for precedence. A new builder
      /// must return None, not throw, when it does not apply, or later builders never get a chance.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>> GetConstructorBuilders<a, b, c>() where a : IRModuleBuildingContext where b : IRType where c : ConstructorInfo { return FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Cons(new BuilderCapture<a, b, c>(this), FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Cons(new DeclaringTypeAttributesBuilderFunc<a, b, c>(this), FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Cons(new NewObjectBuilderFunc<a, b, c>(this), FSharpList<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>>.Empty))); }
      /// <summary>
      /// The generic A lets this call sit wherever any result type is expected. The result is
      /// whatever compilefailwith gives for an UnsupportedNewObject error built from ci and the
      /// formatted message.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal A FailUnsupportedConstructor<A>(IRModuleBuildingContext context, IRType irType, ConstructorInfo ci, FSharpList<IRValue> irParams)
      {
        // The format takes three arguments in order: the constructor, its type and the IR argument
        // list. The curried function it yields produces the final string.
        var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<ConstructorInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>>>>(new PrintfFormat<FSharpFunc<ConstructorInfo, FSharpFunc<Type, FSharpFunc<FSharpList<IRValue>, string>>>, Unit, string, string, Tuple<ConstructorInfo, Type, FSharpList<IRValue>>>(Resources2.StringTable.GetString2(265922)));
        // ci.ReflectedType fills the type slot, so the message names the type the constructor was
        // obtained through. InvokeFast applies all three arguments in one call rather than one at
        // a time.
        var message = FSharpFunc<ConstructorInfo, Type>.InvokeFast<FSharpList<IRValue>, string>(new ConstructorArgumentFunc(format), ci, ci.ReflectedType, irParams);
        return Common.compilefailwith<A>(Common.CompileError.NewUnsupportedNewObject(ci, message));
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal IRValue BuildNewObject(FSharpFunc<FSharpExpr, IRValue> build, IRModuleBuildingContext context, IRType irType, ConstructorInfo ci, FSharpList<IRValue> irParams)
      { 
        // CheckThis on SelfRef.contents guards against using the builder before its own
        // construction has finished. CheckActivation is then called on it before any candidate
        // builder runs.
        LanguagePrimitives.IntrinsicFunctions.CheckThis(this.SelfRef.contents).CheckActivation();
        // PhaseInvocationFunc carries the five build inputs to each candidate. TryPick walks the
        // candidates in list order and stops at the first Some. For example, if the first
        // candidate yields None and the second yields Some v, the third is never invoked and v is
        // returned.
        var result = ListModule.TryPick<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>, IRValue>(new PhaseInvocationFunc(build, context, irType, ci, irParams), this.GetConstructorBuilders<IRModuleBuildingContext, IRType, ConstructorInfo>());
        // TryPick gives null for None, so a non-null result always carries a value.
        if (result != null) { return result.Value; }
        // Reached only when no candidate matched.
        return this.FailUnsupportedConstructor<IRValue>(context, irType, ci, irParams);
      }
    }

    /// <summary>
    /// A unit-to-builder function. Each Invoke makes a new, separate IRNewObjectBuilder rather than
    /// returning a shared one.
    /// </summary>
    [Serializable]
    internal class InstanceFactory : FSharpFunc<Unit, IRNewObjectBuilder>
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal InstanceFactory() { }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override IRNewObjectBuilder Invoke(Unit _unitVar0) { return new IRNewObjectBuilder(); }
    }

    /// <summary>
    /// Captures the four build inputs so that a single-argument function can be applied to objects.
    /// Each object is unboxed to ICustomNewObjectBuilder, and whatever its Build returns is passed
    /// back.
    /// </summary>
    [Serializable]
    internal class ConstructorAttributeMatcher : FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<IRValue>>
    {
      public IRModuleBuildingContext Context;
      public IRType ValueType;
      public ConstructorInfo Constructor;
      public FSharpList<IRValue> Arguments;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ConstructorAttributeMatcher(IRModuleBuildingContext context, IRType irType, ConstructorInfo ci, FSharpList<IRValue> irParams) { this.Context = context; this.ValueType = irType; this.Constructor = ci; this.Arguments = irParams; }
      /// <summary>
      /// The unbox fails for an object that does not implement ICustomNewObjectBuilder, so only
      /// such objects may be passed in.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<IRValue> Invoke(object x) { return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomNewObjectBuilder>(x).Build(this.Context, this.ValueType, this.Constructor, this.Arguments); }
    }

    /// <summary>
    /// Same captured state and the same Invoke body as ConstructorAttributeMatcher, so the two give
    /// equal results for any input.
    /// </summary>
    [Serializable]
    internal class CustomBuildWrapper : FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<IRValue>>
    {
      public IRModuleBuildingContext Context;
      public IRType ValueType;
      public ConstructorInfo Constructor;
      public FSharpList<IRValue> Arguments;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal CustomBuildWrapper(IRModuleBuildingContext context, IRType irType, ConstructorInfo ci, FSharpList<IRValue> irParams) { this.Context = context; this.ValueType = irType; this.Constructor = ci; this.Arguments = irParams; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<IRValue> Invoke(object x) { return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomNewObjectBuilder>(x).Build(this.Context, this.ValueType, this.Constructor, this.Arguments); }
    }

    /// <summary>
    /// A four-argument closure that fixes the expression builder and the builder instance. Callers
    /// can supply the remaining arguments at once through the optimized closure path, and Invoke
    /// forwards them all to TryBuildFromConstructorAttributes.
    /// </summary>
    [Serializable]
    internal class NewObjectBuildClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRType, ConstructorInfo, FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>
    {
      /// <summary>
      /// The expression-to-IR function handed on to the attribute-based build.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpExpr, IRValue> ExprToValue;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRNewObjectBuilder Builder;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal NewObjectBuildClosure(FSharpFunc<FSharpExpr, IRValue> clo3, IRNewObjectBuilder builder) { this.ExprToValue = clo3; this.Builder = builder; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<IRValue> Invoke(IRModuleBuildingContext arg10, IRType arg20, ConstructorInfo arg30, FSharpList<IRValue> arg40) { return this.Builder.TryBuildFromConstructorAttributes(this.ExprToValue, arg10, arg20, arg30, arg40); }
    }

    /// <summary>
    /// Innermost step of the curry chain. It forwards the IR argument list to the wrapped function
    /// unchanged.
    /// </summary>
    [Serializable]
    internal class ArgumentsFunction : FSharpFunc<FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>> Inner;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ArgumentsFunction(FSharpFunc<FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>> clo4) { this.Inner = clo4; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Microsoft.FSharp.Core.FSharpOption<IRValue> Invoke(FSharpList<IRValue> arg40) { return this.Inner.Invoke(arg40); }
    }

    /// <summary>
    /// Applies the constructor argument, typed as c, to a function that expects a plain
    /// ConstructorInfo. The call is valid because c derives from ConstructorInfo, and the result is
    /// wrapped so the chain keeps its typed shape.
    /// </summary>
    [Serializable]
    internal class ConstructorCurry<c> : FSharpFunc<c, FSharpFunc<FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>> where c : ConstructorInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<ConstructorInfo, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>> CurriedBuilder;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ConstructorCurry(FSharpFunc<ConstructorInfo, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>> o) { this.CurriedBuilder = o; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>> Invoke(c arg30)
      {
        var clo4 = this.CurriedBuilder.Invoke(arg30);
        return new ArgumentsFunction(clo4);
      }
    }

    /// <summary>
    /// The same pattern one level up: it applies the IR type as b, then hands the rest to
    /// ConstructorCurry.
    /// </summary>
    [Serializable]
    internal class TypeCurry<b, c> : FSharpFunc<b, FSharpFunc<c, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>>> where b : IRType where c : ConstructorInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>>> CurriedBuilder;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal TypeCurry(FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>>> o) { this.CurriedBuilder = o; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<c, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>> Invoke(b arg20)
      {
        var clo3 = this.CurriedBuilder.Invoke(arg20);
        return new ConstructorCurry<c>(clo3);
      }
    }

    /// <summary>
    /// Outermost step of the chain. Applying ContextCurry(f) to a context, then a type, then a
    /// constructor, then arguments ends in f applied to those same four values. The difference is
    /// that the wrapper carries the generic a, b, c signature that GetConstructorBuilders needs. F#
    /// function types do not vary with their input type, so a plain function over the base types
    /// cannot stand in for one over a, b and c without this adaptation.
    /// </summary>
    [Serializable]
    internal class ContextCurry<a, b, c> : FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>>>> where a : IRModuleBuildingContext where b : IRType where c : ConstructorInfo
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>>>> CurriedBuilder;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ContextCurry(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>>>> o) { this.CurriedBuilder = o; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override FSharpFunc<b, FSharpFunc<c, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>>> Invoke(a arg10)
      {
        var clo2 = this.CurriedBuilder.Invoke(arg10);
        return new TypeCurry<b, c>(clo2);
      }
    }

    [Serializable]
    internal partial class BuilderCapture<a, b, c> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<a, FSharpFunc<b, FSharpFunc<c, FSharpFunc<Microsoft.FSharp.Collections.FSharpList<IRValue>, Microsoft.FSharp.Core.FSharpOption<IRValue>>>>>> where a : IRModuleBuildingContext where b : IRType where c : ConstructorInfo
    {
      /// <summary>
      /// The builder whose members the captured function works with.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IRNewObjectBuilder Builder;
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal BuilderCapture(IRNewObjectBuilder builder) { this.Builder = builder; }
    }
  }
}
