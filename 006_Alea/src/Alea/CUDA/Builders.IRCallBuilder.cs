/*
 * Turns a reflected method call into an IR value by trying an ordered list of strategies and
 * keeping the first one that yields a result. BuildCore and TryBuildCore both walk the list from
 * GetStrategies with ListModule.TryPick. BuildCore turns an empty result into an unsupported-call
 * compile error through FailUnsupportedCall, while TryBuildCore, reached from the public TryBuild,
 * returns None to its caller. Five helpers each search one source of builders: ICustomCallBuilder
 * attributes on the method, the same attributes on its reflected type, the customBuilders table
 * keyed by the exact MethodInfo, that table keyed by a generic method definition, and the shared
 * common instruction builder. Factory closures create fresh builder instances, and
 * CustomCallObjectClosure carries one call's context, target, method and arguments into
 * per-attribute callbacks.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
namespace Alea.CUDA
{
  public static partial class Builders
  {
    public sealed partial class IRCallBuilder : global::Alea.CUDA.Builders.OverloadableBuilder<global::System.Reflection.MethodInfo, global::Alea.CUDA.Builders.ICustomCallBuilder>
    {
      /// <summary>
      /// Public entry point that may decline a call. It returns Some with the built IR value, or
      /// None when no strategy handles the call, so callers can fall back to other handling instead
      /// of getting a compile error as with BuildCore.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuild(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> buildExpr, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        // Keeps a local reference to the current instance so the delegation below goes through the
        // same object whose initialization state was just checked.
        global::Alea.CUDA.Builders.IRCallBuilder builder = this;
        // An initState value below 1 means construction has not finished. FailInit raises the F#
        // error for an object used before it is fully initialized, so no strategy ever runs on a
        // half-built builder.
        if (initState < 1)
        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        // All of the real work happens in TryBuildCore. This wrapper adds only the initialization
        // guard above.
        return builder.TryBuildCore(buildExpr, ctx, irObject, info, irParams);
      }
      
      /// <summary>
      /// Searches the called method's own custom attributes for ones that implement
      /// ICustomCallBuilder. Attributes are tried in the order reflection returns them, and the
      /// first that gives Some wins. If the method has no such attributes or every one declines,
      /// the result is None.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1})]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildFromMethodAttributes(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> buildExpr, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        // GetCustomAttributes with inherit set to false ignores attributes declared only on
        // overridden base methods. The closure captures ctx, irObject, info and irParams so that
        // TryPick can pass it just one attribute object at a time.
        return global::Microsoft.FSharp.Collections.ArrayModule.TryPick<object, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.CustomCallObjectClosure(ctx, irObject, info, irParams), info.GetCustomAttributes(typeof(global::Alea.CUDA.Builders.ICustomCallBuilder), false));
      }
      
      /// <summary>
      /// Works like TryBuildFromMethodAttributes, but reads the ICustomCallBuilder attributes on
      /// the method's ReflectedType. One attribute on a type can then supply builders for every
      /// method reached through that type.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1})]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildFromTypeAttributes(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> buildExpr, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        // ReflectedType is the type the MethodInfo was obtained from, which can differ from the
        // declaring type for inherited members. The lookup is also non-inheriting, so attributes
        // on base types are not consulted.
        return global::Microsoft.FSharp.Collections.ArrayModule.TryPick<object, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.CustomCallObjectWithArgsClosure(ctx, irObject, info, irParams), info.ReflectedType.GetCustomAttributes(typeof(global::Alea.CUDA.Builders.ICustomCallBuilder), false));
      }
      
      /// <summary>
      /// Looks up builders registered for this exact MethodInfo in the customBuilders table. The
      /// builders in the list are tried in order until one returns Some.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1})]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildFromCustomBuilders(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> buildExpr, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        // ContainsKey guards the indexer below, so a method with no registration returns None
        // instead of throwing. CheckThis fails with the F# initialization error if selfRef has not
        // yet been filled in; otherwise it returns the builder stored there.
        if (global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.CUDA.Builders.IRCallBuilder>(selfRef.contents).customBuilders.ContainsKey(info))
        return global::Microsoft.FSharp.Collections.ListModule.TryPick<global::Alea.CUDA.Builders.ICustomCallBuilder, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.CustomCallBuildClosure(ctx, irObject, info, irParams), global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.CUDA.Builders.IRCallBuilder>(selfRef.contents).customBuilders[info]);
        else
        return null;
      }
      
      /// <summary>
      /// Covers calls to constructed generic methods, whose MethodInfo is a different object from
      /// the generic definition and so never matches a table entry registered under that
      /// definition. For example, a call to Foo&lt;int&gt; is looked up here under Foo&lt;T&gt;.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1})]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildFromGenericCustomBuilders(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> buildExpr, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        // All three conditions must hold. IsGenericMethod without IsGenericMethodDefinition
        // selects closed or constructed instantiations only, and GetGenericMethodDefinition is
        // valid on those. A non-generic method or an open definition falls through to None.
        if (info.IsGenericMethod && !info.IsGenericMethodDefinition && global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.CUDA.Builders.IRCallBuilder>(selfRef.contents).customBuilders.ContainsKey(info.GetGenericMethodDefinition()))
        return global::Microsoft.FSharp.Collections.ListModule.TryPick<global::Alea.CUDA.Builders.ICustomCallBuilder, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.CustomCallBuildWithArgsClosure(ctx, irObject, info, irParams), global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.CUDA.Builders.IRCallBuilder>(selfRef.contents).customBuilders[info.GetGenericMethodDefinition()]);
        else
        return null;
      }
      
      /// <summary>
      /// Last-resort style helper that hands the call to the shared IRCommonInstructionBuilder
      /// instance. Its result, Some or None, is returned unchanged.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1})]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildCommonCall(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> buildExpr, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        // TryBuildReflectedCall takes ctx before buildExpr, the reverse of the order this class's
        // helpers use, so keep the argument order as written when editing.
        return global::Alea.CUDA.Builders.IRCommonInstructionBuilder.Instance.TryBuildReflectedCall(ctx, buildExpr, irObject, info, irParams);
      }
      
      /// <summary>
      /// Builds the ordered strategy list that BuildCore and TryBuildCore scan. Each entry is a
      /// curried function of buildExpr, context, optional target, method and arguments that returns
      /// an optional IR value. Because TryPick stops at the first Some, the position of each
      /// closure decides which strategy wins when several could handle the same call.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TMethod, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>> GetStrategies<TContext, TMethod>() where TContext : global::Alea.CUDA.Contexts.IRModuleBuildingContext where TMethod : global::System.Reflection.MethodInfo
      {
        // The list is assembled by nested Cons calls ending in Empty. Its order is
        // IRCallPartialClosure, QuotedCallClosure, QuotedContextClosure, ExprCallPartial, then
        // CallBuilderPartial. Each closure captures this builder, and a new list is allocated on
        // every call.
        return global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TMethod, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>>.Cons(new global::Alea.CUDA.Builders.IRCallPartialClosure<TContext, TMethod>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TMethod, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>>.Cons(new global::Alea.CUDA.Builders.QuotedCallClosure<TContext, TMethod>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TMethod, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>>.Cons(new global::Alea.CUDA.Builders.QuotedContextClosure<TContext, TMethod>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TMethod, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>>.Cons(new global::Alea.CUDA.Builders.ExprCallPartial<TContext, TMethod>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TMethod, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>>.Cons(new global::Alea.CUDA.Builders.CallBuilderPartial<TContext, TMethod>(this), global::Microsoft.FSharp.Collections.FSharpList<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TMethod, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>>.Empty)))));
      }
      
      /// <summary>
      /// Raises an unsupported-call compile error that describes the call. The generic return type
      /// lets callers use it wherever a value of any type is expected, as BuildCore does for
      /// IRValue.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1})]
      internal T FailUnsupportedCall<T>(global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        // The format takes four values in this order: the MethodInfo and the Type, both rendered
        // with %A, a preformatted string, and the argument list rendered with %A. The string slot
        // is where the optional target text is spliced in.
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.MethodInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, string>>>> format = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.MethodInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, string>>>>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.MethodInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, string>>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<global::System.Reflection.MethodInfo, global::System.Type, string, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>>>("Unsupported call '%A.%A%s(%A)'"));
        // Wraps the curried formatter so that all four values can be supplied in one InvokeFast
        // call below.
        global::Alea.CUDA.Builders.MethodToTypeClosure formatter = new global::Alea.CUDA.Builders.MethodToTypeClosure(format);
        global::System.Reflection.MethodInfo method = info;
        // Uses the reflected type, as TryBuildFromTypeAttributes does, so the message names the
        // type the method was looked up through.
        global::System.Type reflectedType = info.ReflectedType;
        // The receiver is shown only for instance-style calls. A call without a target contributes
        // an empty string, so the message gets no extra parentheses.
        string objectText;
        // In F#, None is represented as null, so a non-null irObject means a target value is
        // present.
        if (irObject != null)
        objectText = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>("(%A)")).Invoke(irObject);
        else
        objectText = "";
        // Applies the formatter to method, reflected type, target text and arguments in a single
        // call. With no target, the message reads as method, type and the printed argument list
        // with nothing in between.
        string message = global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.MethodInfo, global::System.Type>.InvokeFast<string, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, string>(formatter, method, reflectedType, objectText, irParams);
        // The error carries both the MethodInfo and the formatted text, so handlers can inspect
        // the method without parsing the message.
        return global::Alea.CUDA.Common.compilefailwith<T>(global::Alea.CUDA.Common.CompileError.NewUnsupportedCall(info, message));
      }
      
      /// <summary>
      /// Strict counterpart of TryBuildCore: it always yields an IRValue or reports a compile
      /// error. Strategies are tried in GetStrategies order and the first Some is returned.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1})]
      internal global::Alea.CUDA.Constructs.IRValue BuildCore(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> buildExpr, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        global::Alea.CUDA.Builders.IRCallBuilder builder = this;
        // CheckActivation runs on the instance held in selfRef, which CheckThis verifies is set,
        // before any strategy is consulted.
        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.CUDA.Builders.IRCallBuilder>(selfRef.contents).CheckActivation();
        // BuildPhaseClosure captures the five call inputs and applies each strategy function to
        // them in turn. TryPick returns None when the list is exhausted without a result.
        global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> result = global::Microsoft.FSharp.Collections.ListModule.TryPick<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.MethodInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.BuildPhaseClosure(buildExpr, ctx, irObject, info, irParams), builder.GetStrategies<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::System.Reflection.MethodInfo>());
        // A null result is F# None, meaning no strategy handled the call, so control moves to the
        // error path.
        if (result == null)
        return builder.FailUnsupportedCall<global::Alea.CUDA.Constructs.IRValue>(ctx, irObject, info, irParams);
        else
        return result.Value;
      }
      
      /// <summary>
      /// Non-throwing core used by TryBuild. It runs the same activation check and the same
      /// strategy list as BuildCore, but returns the TryPick result directly, so an unhandled call
      /// gives None.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {1, 1, 1, 1, 1})]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildCore(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> buildExpr, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
      {
        global::Alea.CUDA.Builders.IRCallBuilder builder = this;
        // The activation check must come before the strategies run, matching BuildCore, so both
        // entry points enforce the same precondition.
        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.CUDA.Builders.IRCallBuilder>(selfRef.contents).CheckActivation();
        // FieldGetStrategyClosure plays the role that BuildPhaseClosure plays in BuildCore. It
        // captures the call inputs and applies them to each strategy until one returns Some.
        return global::Microsoft.FSharp.Collections.ListModule.TryPick<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.MethodInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.FieldGetStrategyClosure(buildExpr, ctx, irObject, info, irParams), builder.GetStrategies<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::System.Reflection.MethodInfo>());
      }
      
      /// <summary>
      /// Type initializer. It runs once, before the first use of IRCallBuilder, and sets the shared
      /// BuildersStartupState.InitializationState to 0.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static IRCallBuilder()
      {
        // This writes to a global, so any code that reads InitializationState sees it reset
        // whenever this type is first initialized.
        global::Globals.BuildersStartupState.InitializationState = 0;
      }
    }
    
    /// <summary>
    /// Unit-to-builder function that creates a new IRCommonInstructionBuilder each time it is
    /// invoked. Callers that need one shared instance must cache the result themselves.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class IRCommonInstructionBuilderFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.CUDA.Builders.IRCommonInstructionBuilder>
    {
      /// <summary>
      /// The unit argument carries no data. It exists only so the factory fits the F# function
      /// shape.
      /// </summary>
      public override global::Alea.CUDA.Builders.IRCommonInstructionBuilder Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
        return new global::Alea.CUDA.Builders.IRCommonInstructionBuilder();
      }
    }

    /// <summary>
    /// Unit-to-builder function that creates IRCallBuilder instances. Each Invoke returns a
    /// separate builder with its own state rather than a shared one.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class IRCallBuilderFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.CUDA.Builders.IRCallBuilder>
    {
      /// <summary>
      /// Parameterless constructor. The factory holds no captured state, so one instance can be
      /// reused for any number of Invoke calls.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal IRCallBuilderFactory() : base()
      {
      }
      
      /// <summary>
      /// Allocates a new IRCallBuilder on every call. The instance guards in TryBuild and BuildCore
      /// then apply to that new object.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override global::Alea.CUDA.Builders.IRCallBuilder Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
        // Constructing the builder here also triggers the static initializer the first time, which
        // resets the shared startup state.
        return new global::Alea.CUDA.Builders.IRCallBuilder();
      }
    }
    
    [global::System.SerializableAttribute()]
    internal partial class CustomCallObjectClosure : global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>
    {
      /// <summary>
      /// IR building context captured from the call, handed to each ICustomCallBuilder attribute
      /// that TryBuildFromMethodAttributes examines.
      /// </summary>
      public global::Alea.CUDA.Contexts.IRModuleBuildingContext Context;
      /// <summary>
      /// Optional receiver value. It is None (null) for calls without a target object, and each
      /// attribute must handle both cases.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Target;
      /// <summary>
      /// The reflected method being lowered. It is the same MethodInfo whose attributes are being
      /// enumerated.
      /// </summary>
      public global::System.Reflection.MethodInfo Method;
      /// <summary>
      /// Already built IR values for the call's arguments, in the order they were supplied.
      /// </summary>
      public global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> Arguments;
      
      /// <summary>
      /// Copies the four call inputs into public fields so that a single-argument callback, applied
      /// to each attribute object, can still reach the whole call. The fields are assigned as
      /// given, with no null checks.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal CustomCallObjectClosure(global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.MethodInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams) : base()
      {
        this.Context = ctx;
        this.Target = irObject;
        this.Method = info;
        this.Arguments = irParams;
      }
    }
  }
}
