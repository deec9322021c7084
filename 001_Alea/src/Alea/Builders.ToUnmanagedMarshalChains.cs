/*
 * Turns three of the ToUnmanagedMarshaler steps (attribute, registered builder and primitive) into
 * curried F# functions over a generic IR type and value, and maps each of the eight steps to the
 * closure that runs it. A binder takes the recursive marshal writer and asks a static step method
 * for an untyped four-argument closure. Applying the context, IR type, value and buffer pointer
 * one at a time then passes through a context binder, an IR-type binder, an object adapter and a
 * pointer adapter, each wrapping the partly applied closure. The last application calls the
 * marshaler's Try method and returns its option unchanged.
 */
namespace Alea {
  using System;
  using System.Diagnostics;
  using Microsoft.FSharp.Core;

  public static partial class Builders {

    /// <summary>
    /// Second link of the attribute chain. It holds the step closure from AttributeMarshalerStep
    /// and, for each context, applies it and wraps the rest so callers see TType and TValue instead
    /// of IRType and Object. Serializable lets the chain go through .NET serialization as long as
    /// the captured closures can too.
    /// </summary>
    [Serializable]
    internal class ContextBinder3<TType, TValue> : FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> where TType : Constructs.IRType
    {
      /// <summary>
      /// Hidden from debugger variable views, like every captured field in this file. It takes
      /// IRType and Object, so any TType, constrained to IRType, fits it without a cast.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> ContextFunc;
      /// <summary>
      /// Stores the closure without checking it. A null argument would surface only as a
      /// NullReferenceException at the first Invoke.
      /// </summary>
      internal ContextBinder3 (FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> contextFunc)
      {
        this.ContextFunc = contextFunc;
      }
      /// <summary>
      /// Applying the context to the optimized closure only yields a closure that remembers it;
      /// nothing is marshaled yet. Each call allocates a new wrapper, so separate partial
      /// applications never share state.
      /// </summary>
      public override FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(ToUnmanagedMarshalContext context)
      {
        FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> irTypeFunc = this.ContextFunc.Invoke(context);
        // IRTypeValueWrapper takes the context-applied closure and receives the remaining IR type,
        // value and pointer arguments in turn.
        return new IRTypeValueWrapper<TType, TValue>(irTypeFunc);
      }
    }

    /// <summary>
    /// Entry of the attribute chain: a function from the recursive marshal writer to a typed
    /// marshal step. The writer answers Unit, while the step it yields answers an option, so it can
    /// report whether it handled the value.
    /// </summary>
    [Serializable]
    internal class MarshalerBinder2<TType, TValue> : FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> where TType : Constructs.IRType
    {
      /// <summary>
      /// The marshaler whose TryMarshalByAttribute finally runs. The verbatim identifier is needed
      /// because this is a C# keyword.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public ToUnmanagedMarshaler @this;
      internal MarshalerBinder2 (ToUnmanagedMarshaler marshaler)
      {
        this.@this = marshaler;
      }
      /// <summary>
      /// Runs once per writer. The same marshaler can be bound to different writers, and each
      /// binding produces an independent chain.
      /// </summary>
      public override FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> Invoke(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> writer)
      {
        // AttributeMarshalerStep only constructs a MarshalInvoker here; the marshaler is not
        // consulted until all four arguments have arrived.
        FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> contextFunc = AttributeMarshalerStep(this.@this, writer);
        return new ContextBinder3<TType, TValue>(contextFunc);
      }
    }

    /// <summary>
    /// Four-argument closure for the attribute step. Deriving from OptimizedClosures.FSharpFunc
    /// lets F# callers pass all four arguments in one call. Curried callers, like the binders here,
    /// go through the base class, which gathers the arguments one by one and ends in this same
    /// Invoke.
    /// </summary>
    [Serializable]
    internal class MarshalInvoker : OptimizedClosures.FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType, object, nint, FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      /// <summary>
      /// The recursive marshal function, forwarded unchanged as the first argument of
      /// TryMarshalByAttribute.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> Inner;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public ToUnmanagedMarshaler @this;
      internal MarshalInvoker (FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> inner, ToUnmanagedMarshaler marshaler)
      {
        this.Inner = inner;
        this.@this = marshaler;
      }

        /// <summary>
        /// Reached with all four arguments at once. The marshaler's own Some or None is returned as
        /// is, so it alone decides whether this step counts as having written the value.
        /// </summary>
        public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, object clrObject, global::System.IntPtr buffer)
        {
            return this.@this.TryMarshalByAttribute(this.Inner, ctx, irType, clrObject, buffer);
        }
    }

    /// <summary>
    /// Last link of the registered-builder chain: a pass-through over the pointer-taking function
    /// left once context, IR type and value are applied.
    /// </summary>
    [Serializable]
    internal class PointerAdapter : FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>> PointerFunc;
      internal PointerAdapter (FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>> pointerFunc)
      {
        this.PointerFunc = pointerFunc;
      }
      /// <summary>
      /// Supplying the pointer completes the four arguments, so this is where TryMarshalByBuilder
      /// actually runs against the buffer address.
      /// </summary>
      public override FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(nint pointer)
      {
        return PointerFunc.Invoke(pointer);
      }
    }

    /// <summary>
    /// Fourth link of the registered-builder chain: narrows the Object parameter to TValue and
    /// wraps what remains in PointerAdapter.
    /// </summary>
    [Serializable]
    internal class ObjectAdapter<TValue> : FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> ObjectFunc;
      internal ObjectAdapter (FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> objectFunc)
      {
        this.ObjectFunc = objectFunc;
      }
      /// <summary>
      /// A value-type TValue is boxed when passed on as Object, so the marshaler receives a boxed
      /// copy of the value.
      /// </summary>
      public override FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>> Invoke(TValue value)
      {
        FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>> pointerFunc = this.ObjectFunc.Invoke(value);
        return new PointerAdapter(pointerFunc);
      }
    }

    /// <summary>
    /// Third link of the registered-builder chain: accepts the typed IR type after the context has
    /// been applied, then hands the object-taking remainder to ObjectAdapter.
    /// </summary>
    [Serializable]
    internal class IRTypeBinder<TType, TValue> : FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> where TType : Constructs.IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> IRTypeFunc;
      internal IRTypeBinder (FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> irTypeFunc)
      {
        this.IRTypeFunc = irTypeFunc;
      }
      /// <summary>
      /// irType converts to IRType implicitly because TType is constrained to it; no runtime type
      /// check happens at this point.
      /// </summary>
      public override FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> Invoke(TType irType)
      {
        FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> objectFunc = this.IRTypeFunc.Invoke(irType);
        return new ObjectAdapter<TValue>(objectFunc);
      }
    }

    /// <summary>
    /// Second link of the registered-builder chain: applies each context to the closure from
    /// RegisteredMarshalerStep and continues with IRTypeBinder.
    /// </summary>
    [Serializable]
    internal class ContextStepBinder<TType, TValue> : FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> where TType : Constructs.IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> ContextFunc;
      internal ContextStepBinder (FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> contextFunc)
      {
        this.ContextFunc = contextFunc;
      }
      public override FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(ToUnmanagedMarshalContext context)
      {
        // Partial application of the optimized closure to the context; the IR type, value and
        // pointer are still outstanding.
        FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> irTypeFunc = this.ContextFunc.Invoke(context);
        return new IRTypeBinder<TType, TValue>(irTypeFunc);
      }
    }

    /// <summary>
    /// Entry of the registered-builder chain. Like MarshalerBinder2, it turns a writer into a typed
    /// step, but the step defers to the marshaler's builder lookup instead of attributes.
    /// </summary>
    [Serializable]
    internal class MarshalerStepBinder<TType, TValue> : FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> where TType : Constructs.IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public ToUnmanagedMarshaler @this;
      internal MarshalerStepBinder (ToUnmanagedMarshaler marshaler)
      {
        this.@this = marshaler;
      }
      /// <summary>
      /// Trace: Invoke(w) gives a ContextStepBinder over MarshalStepInvoker(w, m). Applying ctx, t
      /// and v in turn yields IRTypeBinder, ObjectAdapter&lt;TValue&gt; and PointerAdapter.
      /// Applying p then runs m.TryMarshalByBuilder(w, ctx, t, v, p) and returns its option.
      /// </summary>
      public override FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> Invoke(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> writer)
      {
        // RegisteredMarshalerStep takes the marshaler first and the writer second, the reverse of
        // the order the invoker constructor uses.
        FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> contextFunc = RegisteredMarshalerStep(this.@this, writer);
        return new ContextStepBinder<TType, TValue>(contextFunc);
      }
    }

    /// <summary>
    /// Four-argument closure for the registered-builder step, built the same way as MarshalInvoker
    /// but calling TryMarshalByBuilder.
    /// </summary>
    [Serializable]
    internal class MarshalStepInvoker : OptimizedClosures.FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType, object, nint, FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      /// <summary>
      /// The recursive writer, passed through so the builder-based step can marshal further values
      /// with the same function.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> Inner;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public ToUnmanagedMarshaler @this;
      internal MarshalStepInvoker (FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> inner, ToUnmanagedMarshaler marshaler)
      {
        this.Inner = inner;
        this.@this = marshaler;
      }

        public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, object clrObject, global::System.IntPtr buffer)
        {
            // Returns the marshaler's option unchanged. None means this step did not handle the
            // object.
            return this.@this.TryMarshalByBuilder(this.Inner, ctx, irType, clrObject, buffer);
        }
    }

    /// <summary>
    /// Last link of the primitive chain: forwards the buffer pointer to the function left after
    /// context, IR type and value.
    /// </summary>
    [Serializable]
    internal class PointerStepAdapter : FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>> PointerFunc;
      internal PointerStepAdapter (FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>> pointerFunc)
      {
        this.PointerFunc = pointerFunc;
      }
      /// <summary>
      /// Completing the arguments here runs TryMarshalPrimitive through MarshalChainInvoker.
      /// </summary>
      public override FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(nint pointer)
      {
        return PointerFunc.Invoke(pointer);
      }
    }

    /// <summary>
    /// Fourth link of the primitive chain: narrows Object to TValue, boxing value types, and wraps
    /// the remainder in PointerStepAdapter.
    /// </summary>
    [Serializable]
    internal class ObjectStepAdapter<TValue> : FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> ObjectFunc;
      internal ObjectStepAdapter (FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> objectFunc)
      {
        this.ObjectFunc = objectFunc;
      }
      public override FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>> Invoke(TValue value)
      {
        FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>> pointerFunc = this.ObjectFunc.Invoke(value);
        return new PointerStepAdapter(pointerFunc);
      }
    }

    /// <summary>
    /// Third link of the primitive chain: accepts the typed IR type and continues with
    /// ObjectStepAdapter.
    /// </summary>
    [Serializable]
    internal class IRTypeStepBinder<TType, TValue> : FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> where TType : Constructs.IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> IRTypeFunc;
      internal IRTypeStepBinder (FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> irTypeFunc)
      {
        this.IRTypeFunc = irTypeFunc;
      }
      public override FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> Invoke(TType irType)
      {
        FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> objectFunc = this.IRTypeFunc.Invoke(irType);
        return new ObjectStepAdapter<TValue>(objectFunc);
      }
    }

    /// <summary>
    /// Second link of the primitive chain: applies each context to the closure from
    /// PrimitiveMarshalStep and continues with IRTypeStepBinder.
    /// </summary>
    [Serializable]
    internal class ContextChainBinder<TType, TValue> : FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> where TType : Constructs.IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> ContextFunc;
      internal ContextChainBinder (FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> contextFunc)
      {
        this.ContextFunc = contextFunc;
      }
      public override FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(ToUnmanagedMarshalContext context)
      {
        // Only a partial application; no primitive is inspected or written until the pointer
        // arrives.
        FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>> irTypeFunc = this.ContextFunc.Invoke(context);
        return new IRTypeStepBinder<TType, TValue>(irTypeFunc);
      }
    }

    /// <summary>
    /// Entry of the primitive chain, with the same shape as the other two binders but bound to the
    /// primitive step.
    /// </summary>
    [Serializable]
    internal class MarshalerChainBinder<TType, TValue> : FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> where TType : Constructs.IRType
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public ToUnmanagedMarshaler @this;
      internal MarshalerChainBinder (ToUnmanagedMarshaler marshaler)
      {
        this.@this = marshaler;
      }
      /// <summary>
      /// Trace: Invoke(w) gives a ContextChainBinder over MarshalChainInvoker(w, m). ctx, t and v
      /// then yield IRTypeStepBinder, ObjectStepAdapter&lt;TValue&gt; and PointerStepAdapter, and p
      /// finally calls m.TryMarshalPrimitive(w, ctx, t, v, p).
      /// </summary>
      public override FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> Invoke(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> writer)
      {
        FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> contextFunc = PrimitiveMarshalStep(this.@this, writer);
        return new ContextChainBinder<TType, TValue>(contextFunc);
      }
    }

    /// <summary>
    /// Four-argument closure for the primitive step, mirroring MarshalInvoker and
    /// MarshalStepInvoker apart from the marshaler method it calls.
    /// </summary>
    [Serializable]
    internal class MarshalChainInvoker : OptimizedClosures.FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType, object, nint, FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> Inner;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public ToUnmanagedMarshaler @this;
      internal MarshalChainInvoker (FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Object, FSharpFunc<IntPtr, Microsoft.FSharp.Core.Unit>>>> inner, ToUnmanagedMarshaler marshaler)
      {
        this.Inner = inner;
        this.@this = marshaler;
      }

        /// <summary>
        /// The whole primitive decision sits in TryMarshalPrimitive; this override adds nothing but
        /// argument forwarding.
        /// </summary>
        public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, object clrObject, global::System.IntPtr buffer)
        {
            return this.@this.TryMarshalPrimitive(this.Inner, ctx, irType, clrObject, buffer);
        }
    }

    /// <summary>
    /// Pointer pass-through built by ObjectBinderClosure. It returns whatever option the wrapped
    /// function produces.
    /// </summary>
    [Serializable]
    internal class PointerChainAdapter : FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>> PointerFunc;
      internal PointerChainAdapter (FSharpFunc<nint, FSharpOption<Microsoft.FSharp.Core.Unit>> pointerFunc)
      {
        this.PointerFunc = pointerFunc;
      }
      public override FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(nint pointer)
      {
        return PointerFunc.Invoke(pointer);
      }
    }

    /// <summary>
    /// Narrows an Object-taking function to TValue and wraps the pointer-taking remainder in
    /// PointerChainAdapter, following the same pattern as the other object adapters.
    /// </summary>
    [Serializable]
    internal class ObjectBinderClosure<TValue> : FSharpFunc<TValue, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> ObjectFunc;
      internal ObjectBinderClosure (FSharpFunc<Object, FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>>> objectFunc)
      {
        this.ObjectFunc = objectFunc;
      }
      /// <summary>
      /// As in the other adapters, a value-type TValue is boxed on its way to ObjectFunc.
      /// </summary>
      public override FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>> Invoke(TValue value)
      {
        FSharpFunc<IntPtr, FSharpOption<Microsoft.FSharp.Core.Unit>> pointerFunc = this.ObjectFunc.Invoke(value);
        return new PointerChainAdapter(pointerFunc);
      }
    }


      // The eight steps of ToUnmanagedMarshaler, in the order GetMarshalers tries them. Each pairs the
      // marshaler with the recursive marshal function and answers Some once it has written the value.

      /// <summary>Step 1: an object that marshals itself (and the self-reference and null cases).</summary>
      internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> SelfMarshalingObjectStep(global::Alea.Builders.ToUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal)
      {
          // The step methods take the marshaler first and the writer second, but every closure
          // they build takes the writer first and the marshaler second, as this one does.
          return new global::Alea.Builders.MarshalWriterFactory(marshal, marshaler);
      }

      /// <summary>Step 2: marshaler attributes on the object's type.</summary>
      internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> AttributeMarshalerStep(global::Alea.Builders.ToUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal)
      {
          // Returns a fresh MarshalInvoker per call. MarshalerBinder2 reaches the attribute step
          // through this method.
          return new global::Alea.Builders.MarshalInvoker(marshal, marshaler);
      }

      /// <summary>Step 3: marshalers registered for the object's type.</summary>
      internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> RegisteredMarshalerStep(global::Alea.Builders.ToUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal)
      {
          // Builds the closure that defers to TryMarshalByBuilder; MarshalerStepBinder reaches
          // step 3 through this method.
          return new global::Alea.Builders.MarshalStepInvoker(marshal, marshaler);
      }

      /// <summary>Step 4: primitive values.</summary>
      internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> PrimitiveMarshalStep(global::Alea.Builders.ToUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal)
      {
          // Builds the closure that defers to TryMarshalPrimitive; MarshalerChainBinder reaches
          // step 4 through this method.
          return new global::Alea.Builders.MarshalChainInvoker(marshal, marshaler);
      }

      /// <summary>Step 5: structs, enums, fixed-length arrays and arrays of structs.</summary>
      internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> InvokeMarshaler(global::Alea.Builders.ToUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal)
      {
          // Passes the writer and marshaler to MarshalerPartialClosure in the writer-first order
          // shared by every step closure here.
          return new global::Alea.Builders.MarshalerPartialClosure(marshal, marshaler);
      }

      /// <summary>Step 6: F# union values.</summary>
      internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> CurryMarshaler(global::Alea.Builders.ToUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal)
      {
          // Step 6 hands the same pair, writer first, to MarshalerCurriedClosure.
          return new global::Alea.Builders.MarshalerCurriedClosure(marshal, marshaler);
      }

      /// <summary>Step 7: delegates, through their target object.</summary>
      internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> BindMarshaler(global::Alea.Builders.ToUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal)
      {
          // Step 7 hands the pair to MarshalerPartialOptimized, again writer first.
          return new global::Alea.Builders.MarshalerPartialOptimized(marshal, marshaler);
      }

      /// <summary>Step 8: closure objects, field by field.</summary>
      internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> LiftPhase(global::Alea.Builders.ToUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal)
      {
          // Step 8, the last in the order given above, builds a MarshalWriterClosure from the same
          // writer and marshaler pair.
          return new global::Alea.Builders.MarshalWriterClosure(marshal, marshaler);
      }
  }
}
