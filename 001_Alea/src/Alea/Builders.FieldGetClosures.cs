/*
 * Provides the F# closure objects that the IR builders pass around when they build method calls
 * and field reads. Most are thin layers: each captures a few values in its constructor and
 * forwards to a Builders helper or an IRFieldGetBuilder method once the remaining arguments
 * arrive. The field-get chains curry context, then optional receiver, then field, and generic
 * adapters retype the final FieldInfo parameter as a subtype TField. The attribute closures cast a
 * candidate attribute object to a builder interface and let it build the read. FieldValueReader
 * attaches the runtime value of a field to an IR value when a concrete owner object can be found.
 */
namespace Alea
{
  public static partial class Builders
  {
    /// <summary>
    /// Takes the expression converter first and returns the rest of the call-building pipeline as a
    /// curried function of context, optional receiver, method and argument list. TMethod lets the
    /// returned function be typed over a MethodInfo subtype while the underlying binder works on
    /// plain MethodInfo.
    /// </summary>
    [System.Serializable]
    internal class CallBuilderPhaseClosure<TMethod> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TMethod, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>>>> where TMethod : System.Reflection.MethodInfo
    {
      /// <summary>
      /// The call builder passed to BuildCommonCallClosure when the converter arrives; hidden from
      /// debugger views like the other captured builders in this file.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRCallBuilder @this;

      /// <summary>
      /// Only captures the builder; no call-building work happens until Invoke receives the
      /// converter.
      /// </summary>
      internal CallBuilderPhaseClosure(Builders.IRCallBuilder callBuilder)
        : base()
      {
        this.@this = callBuilder;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TMethod, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>>> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue> exprConverter)
      {
        // Binds the converter into the MethodInfo-typed pipeline, so every later stage of this
        // pipeline uses the same converter.
        Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>>> binder = Builders.BuildCommonCallClosure(this.@this, exprConverter);
        // Wrapped so the method parameter of the returned function is typed as TMethod, matching
        // this closure's declared result type; the binder itself is passed in unchanged.
        return new Builders.ContextMethodBinder<TMethod>(binder);
      }
    }

    /// <summary>
    /// Holds all five inputs of a call-building phase and, given a phase function, applies that
    /// phase to them. The arguments are fixed first and the phase comes later, so the same captured
    /// inputs can be handed to any function of that curried shape.
    /// </summary>
    [System.Serializable]
    internal class CallBuildStep : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>>>>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>
    {
      /// <summary>
      /// Public fields set by the constructor and read on each Invoke, so changing one after
      /// construction changes what the next phase receives.
      /// </summary>
      public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue> ExprConverter;
      public Alea.IRModuleBuildingContext ctx;
      public Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObject;
      public System.Reflection.MethodInfo info;
      public Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> irParams;

      internal CallBuildStep(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue> exprConverter, Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> irParams)
        : base()
      {
        this.ExprConverter = exprConverter;
        this.ctx = ctx;
        this.irObject = irObject;
        this.info = info;
        this.irParams = irParams;
      }
      public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>>>> phase)
      {
        // InvokeFast supplies all five arguments at once. For an optimized multi-argument closure
        // this skips building the intermediate partial applications, and otherwise it applies them
        // one by one. The order converter, context, receiver, method, arguments must match the
        // phase's curried signature.
        return Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue>, Alea.IRModuleBuildingContext>.InvokeFast<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, System.Reflection.MethodInfo, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>(phase, this.ExprConverter, this.ctx, this.irObject, this.info, this.irParams);
      }
    }

    /// <summary>
    /// Same captured inputs and same forwarding as CallBuildStep; its behavior is identical, only
    /// the type differs.
    /// </summary>
    [System.Serializable]
    internal class CallBuildStepAlt : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>>>>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>
    {
      public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue> ExprConverter;
      public Alea.IRModuleBuildingContext ctx;
      public Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObject;
      public System.Reflection.MethodInfo info;
      public Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> irParams;

      /// <summary>
      /// Captures the five phase inputs unchanged; nothing is evaluated until a phase is supplied.
      /// </summary>
      internal CallBuildStepAlt(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue> exprConverter, Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObject, System.Reflection.MethodInfo info, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue> irParams)
        : base()
      {
        this.ExprConverter = exprConverter;
        this.ctx = ctx;
        this.irObject = irObject;
        this.info = info;
        this.irParams = irParams;
      }
      public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>>>> phase)
      {
        return Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Alea.Constructs.IRValue>, Alea.IRModuleBuildingContext>.InvokeFast<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, System.Reflection.MethodInfo, Microsoft.FSharp.Collections.FSharpList<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>(phase, this.ExprConverter, this.ctx, this.irObject, this.info, this.irParams);
      }
    }

    /// <summary>
    /// A function from a message to any result type that never returns. It always throws, so it can
    /// stand wherever a TResult-valued function is required.
    /// </summary>
    [System.Serializable]
    internal class FailWith2<TResult> : Microsoft.FSharp.Core.FSharpFunc<string, TResult>
    {
      internal FailWith2()
        : base()
      {
      }
      public override TResult Invoke(string message)
      {
        // Throws the base System.Exception, so a catch for a narrower exception type won't
        // intercept it; the message is passed through as given.
        throw new System.Exception(message);
      }
    }

    /// <summary>
    /// Applied to a candidate attribute object: it treats the object as an
    /// ICustomFieldGetByFieldTypeBuilder and returns whatever option that builder's Build gives for
    /// the captured context, receiver and field.
    /// </summary>
    [System.Serializable]
    internal class FieldGetByFieldTypeClosure : Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>
    {
      /// <summary>
      /// Context, optional receiver and field are fixed at construction, so the closure needs only
      /// the attribute at call time.
      /// </summary>
      public Alea.IRModuleBuildingContext ctx;
      public Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt;
      public System.Reflection.FieldInfo info;

      internal FieldGetByFieldTypeClosure(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.FieldInfo info)
        : base()
      {
        this.ctx = ctx;
        this.irObjectOpt = irObjectOpt;
        this.info = info;
      }
      public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(object attr)
      {
        // UnboxGeneric casts and doesn't test: an object that doesn't implement the interface
        // raises InvalidCastException instead of yielding None, so callers must pass only objects
        // of that interface.
        return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomFieldGetByFieldTypeBuilder>(attr).Build(this.ctx, this.irObjectOpt, this.info);
      }
    }

    /// <summary>
    /// Same pattern as FieldGetByFieldTypeClosure, but it casts the attribute to
    /// ICustomFieldGetBuilder and calls that interface's Build with the captured context, receiver
    /// and field.
    /// </summary>
    [System.Serializable]
    internal class FieldAttributeBuilderSearch : Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>
    {
      public Alea.IRModuleBuildingContext ctx;
      public Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt;
      public System.Reflection.FieldInfo info;

      internal FieldAttributeBuilderSearch(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.FieldInfo info)
        : base()
      {
        this.ctx = ctx;
        this.irObjectOpt = irObjectOpt;
        this.info = info;
      }
      public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(object attr)
      {
        // A non-matching attribute object throws on the cast here as well and doesn't produce
        // None.
        return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomFieldGetBuilder>(attr).Build(this.ctx, this.irObjectOpt, this.info);
      }
    }

    /// <summary>
    /// Behaves exactly like FieldAttributeBuilderSearch: same captured values, same
    /// ICustomFieldGetBuilder cast and the same Build call.
    /// </summary>
    [System.Serializable]
    internal class DeclaringTypeAttributeBuilderSearch : Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>
    {
      public Alea.IRModuleBuildingContext ctx;
      public Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt;
      public System.Reflection.FieldInfo info;

      internal DeclaringTypeAttributeBuilderSearch(Alea.IRModuleBuildingContext ctx, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.FieldInfo info)
        : base()
      {
        this.ctx = ctx;
        this.irObjectOpt = irObjectOpt;
        this.info = info;
      }
      /// <summary>
      /// The result option comes straight from the attribute's builder, with no fallback if it is
      /// None.
      /// </summary>
      public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(object attr)
      {
        return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomFieldGetBuilder>(attr).Build(this.ctx, this.irObjectOpt, this.info);
      }
    }

    /// <summary>
    /// Post-processes the IR value produced for a field read. When the receiver IR value carries a
    /// concrete runtime object, it reads the field from that object by reflection and stores the
    /// result on the IR value itself.
    /// </summary>
    [System.Serializable]
    internal class FieldValueReader : Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRValue, Alea.Constructs.IRValue>
    {
      /// <summary>
      /// None means there is no receiver IR value; in that case Invoke returns its argument
      /// untouched.
      /// </summary>
      public Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt;
      public System.Reflection.FieldInfo info;

      internal FieldValueReader(Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt, System.Reflection.FieldInfo info)
        : base()
      {
        this.irObjectOpt = irObjectOpt;
        this.info = info;
      }
      public override Alea.Constructs.IRValue Invoke(Alea.Constructs.IRValue irValue)
      {
        // F# represents None as null, which is why the checks below compare references. owner
        // stays None unless one of the two branches below sets it.
        Microsoft.FSharp.Core.FSharpOption<object> owner = null;
        // Both tests are needed: Value on a None receiver would dereference null, and
        // Properties3.Object is read only after HasObject reports that an object is present.
        if (!object.ReferenceEquals(this.irObjectOpt, null) && this.irObjectOpt.Value.HasObject)
        {
          object obj = this.irObjectOpt.Value.Properties3.Object;
          // TryResolveDelegate may map the object to a pair of an optional target and a
          // MethodInfo. Only the target part matters here.
          Microsoft.FSharp.Core.FSharpOption<System.Tuple<Microsoft.FSharp.Core.FSharpOption<object>, System.Reflection.MethodInfo>> resolved = Licensing.PlatformInterop.ReflectionUtil.TryResolveDelegate(obj);
          if (object.ReferenceEquals(resolved, null))
          {
            // The object doesn't resolve, so the object itself is taken as the field's owner.
            owner = Microsoft.FSharp.Core.FSharpOption<object>.Some(obj);
          }
          else if (!object.ReferenceEquals(resolved.Value.Item1, null))
          {
            // The object resolved with a target, so the field is read from that target and not
            // from the object. If it resolved without a target, owner stays None and no field is
            // read.
            owner = Microsoft.FSharp.Core.FSharpOption<object>.Some(resolved.Value.Item1.Value);
          }
        }
        // Example: a receiver Some(v) where v.HasObject is true and the object doesn't resolve
        // gives owner Some(obj), so GetValue(obj) runs. A receiver of None gives owner None, and
        // irValue comes back unmodified.
        if (!object.ReferenceEquals(owner, null))
        {
          // FieldInfo.GetValue can throw, for example ArgumentException when the owner isn't an
          // instance of the field's declaring type; nothing here catches it.
          object fieldValue = this.info.GetValue(owner.Value);
          // Mutates the passed IR value in place instead of creating a new one; the same instance
          // is returned below.
          irValue.Properties3.TryObject = Microsoft.FSharp.Core.FSharpOption<object>.Some(fieldValue);
        }
        return irValue;
      }
    }

    /// <summary>
    /// A two-argument closure over context and builder that forwards receiver and field to
    /// TryBuildFromFieldTypeAttributes. Deriving from the optimized two-argument FSharpFunc lets
    /// callers supply both arguments in one call, while a one-argument application goes through the
    /// base class's partial application.
    /// </summary>
    [System.Serializable]
    internal class FieldGetBuildClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>
    {
      /// <summary>
      /// Captured once, so every receiver and field passed to this closure is built against the
      /// same context and builder.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Alea.IRModuleBuildingContext ctx;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRFieldGetBuilder @this;

      internal FieldGetBuildClosure(Alea.IRModuleBuildingContext ctx, Builders.IRFieldGetBuilder fieldGetBuilder)
        : base()
      {
        this.ctx = ctx;
        this.@this = fieldGetBuilder;
      }

        public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObject, System.Reflection.FieldInfo field)
        {
            // The option from the builder method is returned as is; this closure adds no fallback.
            return this.@this.TryBuildFromFieldTypeAttributes(this.ctx, irObject, field);
        }
    }

    /// <summary>
    /// Narrows a function over FieldInfo to one over TField by forwarding. Every TField is already
    /// a FieldInfo, so no conversion or check takes place.
    /// </summary>
    [System.Serializable]
    internal class FieldInfoAdapter<TField> : Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> where TField : System.Reflection.FieldInfo
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> Continuation;

      internal FieldInfoAdapter(Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> continuation)
        : base()
      {
        this.Continuation = continuation;
      }
      public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(TField info)
      {
        return this.Continuation.Invoke(info);
      }
    }

    /// <summary>
    /// Middle layer of the field-get chain built by BuilderStepOne. Given the optional receiver, it
    /// gets the FieldInfo function from the continuation and wraps it so the parameter is typed as
    /// TField.
    /// </summary>
    [System.Serializable]
    internal class FieldGetCurried<TField> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> where TField : System.Reflection.FieldInfo
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> Continuation;

      internal FieldGetCurried(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> continuation)
        : base()
      {
        this.Continuation = continuation;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> Invoke(Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt)
      {
        // The continuation is applied on each call, so each receiver gets its own field function
        // and nothing is cached between receivers.
        Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> fieldFunc = this.Continuation.Invoke(irObjectOpt);
        return new Builders.FieldInfoAdapter<TField>(fieldFunc);
      }
    }

    /// <summary>
    /// Outer layer of a three-step curried field getter. Invoking it with a context calls
    /// BuildFieldGetFromFieldTypeAttributes and wraps the result, so the whole chain runs
    /// BuilderStepOne(ctx), then FieldGetCurried(receiver), then FieldInfoAdapter(field), and
    /// yields the result option.
    /// </summary>
    [System.Serializable]
    internal class BuilderStepOne<TField> : Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>> where TField : System.Reflection.FieldInfo
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRFieldGetBuilder @this;

      internal BuilderStepOne(Builders.IRFieldGetBuilder fieldGetBuilder)
        : base()
      {
        this.@this = fieldGetBuilder;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> Invoke(Alea.IRModuleBuildingContext ctx)
      {
        // The helper receives the captured builder and this context; the receiver and field are
        // supplied later through the wrappers.
        Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> curried = Builders.BuildFieldGetFromFieldTypeAttributes(this.@this, ctx);
        return new Builders.FieldGetCurried<TField>(curried);
      }
    }
    /// <summary>
    /// Same two-argument forwarding shape as FieldGetBuildClosure, but it routes receiver and field
    /// to TryBuildFromFieldAttributes.
    /// </summary>
    [System.Serializable]
    internal class FieldGetOptimizedClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Alea.IRModuleBuildingContext ctx;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRFieldGetBuilder @this;

      internal FieldGetOptimizedClosure(Alea.IRModuleBuildingContext ctx, Builders.IRFieldGetBuilder fieldGetBuilder)
        : base()
      {
        this.ctx = ctx;
        this.@this = fieldGetBuilder;
      }

        public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObject, System.Reflection.FieldInfo field)
        {
            // Context and builder come from construction, and the receiver and field from this
            // call.
            return this.@this.TryBuildFromFieldAttributes(this.ctx, irObject, field);
        }
    }

    /// <summary>
    /// Forwards a TField to the FieldInfo-typed continuation exactly like FieldInfoAdapter;
    /// FieldGetCurriedAlt creates it.
    /// </summary>
    [System.Serializable]
    internal class FieldInfoAdapterAlt<TField> : Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> where TField : System.Reflection.FieldInfo
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> Continuation;

      internal FieldInfoAdapterAlt(Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> continuation)
        : base()
      {
        this.Continuation = continuation;
      }
      public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(TField info)
      {
        return this.Continuation.Invoke(info);
      }
    }

    /// <summary>
    /// Middle layer of the chain that BuilderStepTwo starts: it applies the continuation to the
    /// receiver and wraps the FieldInfo function in FieldInfoAdapterAlt.
    /// </summary>
    [System.Serializable]
    internal class FieldGetCurriedAlt<TField> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> where TField : System.Reflection.FieldInfo
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> Continuation;

      internal FieldGetCurriedAlt(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> continuation)
        : base()
      {
        this.Continuation = continuation;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> Invoke(Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObjectOpt)
      {
        Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> fieldFunc = this.Continuation.Invoke(irObjectOpt);
        return new Builders.FieldInfoAdapterAlt<TField>(fieldFunc);
      }
    }

    /// <summary>
    /// Outer layer of the second curried field getter. With a context it calls
    /// BuildFieldGetFromFieldAttributes, so the chain is BuilderStepTwo(ctx), then
    /// FieldGetCurriedAlt(receiver), then FieldInfoAdapterAlt(field).
    /// </summary>
    [System.Serializable]
    internal class BuilderStepTwo<TField> : Microsoft.FSharp.Core.FSharpFunc<Alea.IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>>> where TField : System.Reflection.FieldInfo
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRFieldGetBuilder @this;

      internal BuilderStepTwo(Builders.IRFieldGetBuilder fieldGetBuilder)
        : base()
      {
        this.@this = fieldGetBuilder;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> Invoke(Alea.IRModuleBuildingContext ctx)
      {
        // Same structure as BuilderStepOne; only the Builders helper called differs.
        Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> curried = Builders.BuildFieldGetFromFieldAttributes(this.@this, ctx);
        return new Builders.FieldGetCurriedAlt<TField>(curried);
      }
    }
    /// <summary>
    /// Two-argument closure with the same shape as FieldGetOptimizedClosure that forwards to
    /// TryBuildStaticField; the receiver option is passed along as received, None or Some.
    /// </summary>
    [System.Serializable]
    internal class FieldGetOptimizedClosureAlt : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Alea.IRModuleBuildingContext ctx;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRFieldGetBuilder @this;

      internal FieldGetOptimizedClosureAlt(Alea.IRModuleBuildingContext ctx, Builders.IRFieldGetBuilder fieldGetBuilder)
        : base()
      {
        this.ctx = ctx;
        this.@this = fieldGetBuilder;
      }

        public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> irObject, System.Reflection.FieldInfo field)
        {
            // Returns the builder method's option unchanged.
            return this.@this.TryBuildStaticField(this.ctx, irObject, field);
        }
    }

    /// <summary>
    /// Another TField-to-FieldInfo forwarder with the same behavior as FieldInfoAdapter.
    /// </summary>
    [System.Serializable]
    internal class FieldInfoAdapterSecond<TField> : Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> where TField : System.Reflection.FieldInfo
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> Continuation;

      internal FieldInfoAdapterSecond(Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>> continuation)
        : base()
      {
        this.Continuation = continuation;
      }
      public override Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue> Invoke(TField info)
      {
        return this.Continuation.Invoke(info);
      }
    }

    [System.Serializable]
    internal partial class FieldGetBindingClosure<TField> : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> where TField : System.Reflection.FieldInfo
    {
      /// <summary>
      /// Curried receiver-then-field function held by this closure. It is typed over FieldInfo,
      /// while the closure's own signature takes TField.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> BoundFunction;

      /// <summary>
      /// Stores the function without applying it.
      /// </summary>
      internal FieldGetBindingClosure(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Alea.Constructs.IRValue>>> boundFunction)
        : base()
      {
        this.BoundFunction = boundFunction;
      }
    }
  }
}
