/*
 * Builds three parallel chains of curried F# closures. Each chain takes an untyped marshaling
 * function over context, IR type, object and native buffer and gives it IR-type and object
 * parameters typed as TIRType and TObject. In each chain, an outer binder takes a writer and
 * passes it, with its stored ToUnmanagedMarshaler, to a Builders helper: InvokeMarshaler,
 * CurryMarshaler or BindMarshaler. The result is wrapped in a context binder, and applying
 * context, IR type, object and pointer in that order steps through one wrapper per argument until
 * an FSharpOption<Unit> comes back. Alongside each chain, a four-argument optimized closure keeps
 * a writer and marshaler and forwards all four arguments at once to MarshalValue, TryMarshalUnion
 * or MarshalDelegateTarget.
 */
namespace Alea
{
    using static Alea.Constructs;
    using System;
    using System.Diagnostics;
    using Microsoft.FSharp.Core;

    public static partial class Builders
    {
        /// <summary>
        /// IR-type step of the first chain. It accepts a TIRType where the stored function takes
        /// any IRType, which the where TIRType : IRType constraint allows without a cast.
        /// </summary>
        [Serializable]
        internal class IRTypeFirstBinder<TIRType, TObject> : FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>> where TIRType : IRType
        {
            /// <summary>
            /// Untyped function from an IRType to the object-level step, set by the constructor and
            /// only read by Invoke; DebuggerBrowsableState.Never hides it from debugger variable
            /// windows.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> InnerBinder;
            internal IRTypeFirstBinder(FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> innerBinder)
            {
                InnerBinder = innerBinder; 
            }
            /// <summary>
            /// Applies the stored function to the IR type and hands the resulting object-level
            /// function to ObjectBinderClosure&lt;TObject&gt;, so the next argument is typed
            /// TObject instead of object.
            /// </summary>
            public override FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>> Invoke(TIRType irType)
            {
                // The TIRType argument is passed where IRType is expected, an implicit conversion
                // permitted by the generic constraint.
                FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> objectFunc = this.InnerBinder.Invoke(irType);
                return new ObjectBinderClosure<TObject>(objectFunc);
            }
        }

        /// <summary>
        /// Context step of the first chain. Applying a context yields an IRTypeFirstBinder, so the
        /// following IR-type argument is already typed as TIRType.
        /// </summary>
        [Serializable]
        internal class MarshalContextFirstBinder<TIRType, TObject> : FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> where TIRType : IRType
        {
            /// <summary>
            /// In this chain it holds the result of Builders.InvokeMarshaler, passed in by
            /// MarshalerInvokeBinder.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> ContextBinder;
            internal MarshalContextFirstBinder(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> contextBinder)
            {
                ContextBinder = contextBinder; 
            }
            /// <summary>
            /// Runs the stored function once for the given context and builds a new
            /// IRTypeFirstBinder around the result on every call; nothing is cached between
            /// contexts.
            /// </summary>
            public override FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>> Invoke(ToUnmanagedMarshalContext context)
            {
                FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> typeFunc = this.ContextBinder.Invoke(context);
                return new IRTypeFirstBinder<TIRType, TObject>(typeFunc);
            }
        }

        /// <summary>
        /// Entry point of the first chain: a function from a writer, which returns Unit for
        /// context, IR type, object and pointer, to a typed chain returning
        /// FSharpOption&lt;Unit&gt;. Use order:
        /// binder.Invoke(writer).Invoke(ctx).Invoke(irType).Invoke(value).Invoke(buffer), five
        /// applications in all, yields the option result.
        /// </summary>
        [Serializable]
        internal class MarshalerInvokeBinder<TIRType, TObject> : FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>> where TIRType : IRType
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler @this;
            internal MarshalerInvokeBinder(Builders.ToUnmanagedMarshaler marshaler)
            {
                this.@this = marshaler;
            }
            /// <summary>
            /// Calls Builders.InvokeMarshaler with the stored marshaler and the given writer.
            /// Nothing is cached, so applying the binder to two writers calls the helper twice and
            /// gives two separate chains.
            /// </summary>
            public override FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> Invoke(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> writer)
            {
                FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> contextFunc = Builders.InvokeMarshaler(this.@this, writer);
                // Wraps the untyped context-first function so that the later IR-type and object
                // arguments are typed TIRType and TObject.
                return new MarshalContextFirstBinder<TIRType, TObject>(contextFunc);
            }
        }

        /// <summary>
        /// Holds the writer and marshaler for a four-argument optimized closure.
        /// </summary>
        [Serializable]
        internal class MarshalerPartialClosure : OptimizedClosures.FSharpFunc<ToUnmanagedMarshalContext, IRType, object, IntPtr, FSharpOption<Unit>>
        {
            /// <summary>
            /// Writer that MarshalValue receives on every call. It returns Unit, while the
            /// FSharpOption&lt;Unit&gt; this closure returns comes from MarshalValue.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> ContextFunction;
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler @this;
            /// <summary>
            /// The constructor takes the writer first and the marshaler second; Invoke uses the
            /// marshaler as the call target and passes the writer as the first argument.
            /// </summary>
            internal MarshalerPartialClosure(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> contextFunction, Builders.ToUnmanagedMarshaler marshaler)
            {
                this.ContextFunction = contextFunction;
                this.@this = marshaler;
            }

            /// <summary>
            /// When the F# runtime calls this through FSharpFunc.InvokeFast with all four
            /// arguments, it dispatches straight to this override. Applying one argument at a time
            /// instead goes through the base class's partial-application closures before reaching
            /// here.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, object clrObject, global::System.IntPtr buffer)
            {
                // Returns MarshalValue's result unchanged and adds no checks of its own, so null
                // context, type or object values reach MarshalValue as given.
                return this.@this.MarshalValue(this.ContextFunction, ctx, irType, clrObject, buffer);
            }
        }

        /// <summary>
        /// Pointer step of the second chain, built by ObjectArgClosure2 around the function that
        /// remains once context, IR type and object are applied.
        /// </summary>
        [Serializable]
        internal class NativeOffsetClosure : FSharpFunc<IntPtr, FSharpOption<Unit>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, FSharpOption<Unit>> Function;
            internal NativeOffsetClosure(FSharpFunc<IntPtr, FSharpOption<Unit>> function)
            {
                Function = function; 
            }
            /// <summary>
            /// Forwards the pointer and returns the inner option unchanged, so the result equals
            /// calling Function directly.
            /// </summary>
            public override FSharpOption<Unit> Invoke(IntPtr ptr)
            {
                return this.Function.Invoke(ptr);
            }
        }

        /// <summary>
        /// Object step of the second chain. It accepts a TObject, passes it to a function over
        /// object, and wraps the pointer-level result in NativeOffsetClosure.
        /// </summary>
        [Serializable]
        internal class ObjectArgClosure2<TObject> : FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> Function;
            internal ObjectArgClosure2(FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> function)
            {
                Function = function; 
            }
            public override FSharpFunc<IntPtr, FSharpOption<Unit>> Invoke(TObject value)
            {
                // TObject is converted to object at this call. For TObject = int, a value of 5 is
                // boxed and the inner function sees an object holding 5; reference types pass
                // through without boxing.
                FSharpFunc<IntPtr, FSharpOption<Unit>> pointerFunc = this.Function.Invoke(value);
                return new NativeOffsetClosure(pointerFunc);
            }
        }

        /// <summary>
        /// Second chain's counterpart of IRTypeFirstBinder. It differs only in handing the
        /// object-level function to ObjectArgClosure2&lt;TObject&gt;.
        /// </summary>
        [Serializable]
        internal class IRTypeSecondBinder<TIRType, TObject> : FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>> where TIRType : IRType
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> InnerBinder;
            internal IRTypeSecondBinder(FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> innerBinder)
            {
                InnerBinder = innerBinder; 
            }
            public override FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>> Invoke(TIRType irType)
            {
                FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> objectFunc = this.InnerBinder.Invoke(irType);
                return new ObjectArgClosure2<TObject>(objectFunc);
            }
        }

        /// <summary>
        /// Context step of the second chain. Applying a context yields an IRTypeSecondBinder around
        /// the function returned for that context.
        /// </summary>
        [Serializable]
        internal class MarshalContextSecondBinder<TIRType, TObject> : FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> where TIRType : IRType
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> ContextBinder;
            internal MarshalContextSecondBinder(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> contextBinder)
            {
                ContextBinder = contextBinder; 
            }
            public override FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>> Invoke(ToUnmanagedMarshalContext context)
            {
                FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> typeFunc = this.ContextBinder.Invoke(context);
                return new IRTypeSecondBinder<TIRType, TObject>(typeFunc);
            }
        }

        /// <summary>
        /// Entry point of the second chain, with the same shape and use order as
        /// MarshalerInvokeBinder but building its untyped function with Builders.CurryMarshaler.
        /// </summary>
        [Serializable]
        internal class MarshalerCurriedBinder<TIRType, TObject> : FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>> where TIRType : IRType
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler @this;
            internal MarshalerCurriedBinder(Builders.ToUnmanagedMarshaler marshaler)
            {
                this.@this = marshaler;
            }
            public override FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> Invoke(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> writer)
            {
                // Passes the captured marshaler and the writer to CurryMarshaler;
                // MarshalContextSecondBinder then types the context-first result.
                FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> contextFunc = Builders.CurryMarshaler(this.@this, writer);
                return new MarshalContextSecondBinder<TIRType, TObject>(contextFunc);
            }
        }

        /// <summary>
        /// Stores the writer and marshaler for the curried chain as a four-argument optimized
        /// closure.
        /// </summary>
        [Serializable]
        internal class MarshalerCurriedClosure : OptimizedClosures.FSharpFunc<ToUnmanagedMarshalContext, IRType, object, IntPtr, FSharpOption<Unit>>
        {
            /// <summary>
            /// Writer passed to TryMarshalUnion on every call.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> ContextFunction;
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler @this;
            internal MarshalerCurriedClosure(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> contextFunction, Builders.ToUnmanagedMarshaler marshaler)
            {
                this.ContextFunction = contextFunction;
                this.@this = marshaler;
            }

            /// <summary>
            /// All four arguments arrive together here through the optimized-closure path, as in
            /// MarshalerPartialClosure.
            /// </summary>
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, object clrObject, global::System.IntPtr buffer)
            {
                // Returns TryMarshalUnion's option as is, with no checks added.
                return this.@this.TryMarshalUnion(this.ContextFunction, ctx, irType, clrObject, buffer);
            }
        }

        /// <summary>
        /// Pointer step of the third chain; it forwards the pointer exactly as NativeOffsetClosure
        /// does.
        /// </summary>
        [Serializable]
        internal class NativeOffsetWrapper : FSharpFunc<IntPtr, FSharpOption<Unit>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, FSharpOption<Unit>> Function;
            internal NativeOffsetWrapper(FSharpFunc<IntPtr, FSharpOption<Unit>> function)
            {
                Function = function; 
            }
            public override FSharpOption<Unit> Invoke(IntPtr ptr)
            {
                return this.Function.Invoke(ptr);
            }
        }

        /// <summary>
        /// Object step of the third chain. Like ObjectArgClosure2, it boxes a value-type TObject
        /// before calling the inner function, then wraps the pointer-level result in
        /// NativeOffsetWrapper.
        /// </summary>
        [Serializable]
        internal class ObjectArgWrapper<TObject> : FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> Function;
            internal ObjectArgWrapper(FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> function)
            {
                Function = function; 
            }
            public override FSharpFunc<IntPtr, FSharpOption<Unit>> Invoke(TObject value)
            {
                FSharpFunc<IntPtr, FSharpOption<Unit>> pointerFunc = this.Function.Invoke(value);
                return new NativeOffsetWrapper(pointerFunc);
            }
        }

        /// <summary>
        /// IR-type step of the third chain. It applies the stored function to the TIRType argument
        /// and hands the object-level result to ObjectArgWrapper&lt;TObject&gt;.
        /// </summary>
        [Serializable]
        internal class IRTypeBinderWrapper<TIRType, TObject> : FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>> where TIRType : IRType
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> InnerBinder;
            internal IRTypeBinderWrapper(FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> innerBinder)
            {
                InnerBinder = innerBinder; 
            }
            public override FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>> Invoke(TIRType irType)
            {
                FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>> objectFunc = this.InnerBinder.Invoke(irType);
                return new ObjectArgWrapper<TObject>(objectFunc);
            }
        }

        /// <summary>
        /// Context step of the third chain. Applying a context yields an IRTypeBinderWrapper around
        /// the function returned for that context.
        /// </summary>
        [Serializable]
        internal class MarshalContextBinderWrapper<TIRType, TObject> : FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> where TIRType : IRType
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> ContextBinder;
            internal MarshalContextBinderWrapper(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> contextBinder)
            {
                ContextBinder = contextBinder; 
            }
            public override FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>> Invoke(ToUnmanagedMarshalContext context)
            {
                FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>> typeFunc = this.ContextBinder.Invoke(context);
                return new IRTypeBinderWrapper<TIRType, TObject>(typeFunc);
            }
        }

        /// <summary>
        /// Entry point of the third chain; it builds its untyped function with
        /// Builders.BindMarshaler and types it through MarshalContextBinderWrapper.
        /// </summary>
        [Serializable]
        internal class MarshalerBinderCurried<TIRType, TObject> : FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>> where TIRType : IRType
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler @this;
            internal MarshalerBinderCurried(Builders.ToUnmanagedMarshaler marshaler)
            {
                this.@this = marshaler;
            }
            public override FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> Invoke(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> writer)
            {
                // A new context-first function is requested from BindMarshaler on each call, with
                // the captured marshaler and this writer.
                FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, FSharpOption<Unit>>>>> contextFunc = Builders.BindMarshaler(this.@this, writer);
                return new MarshalContextBinderWrapper<TIRType, TObject>(contextFunc);
            }
        }

        /// <summary>
        /// Keeps writer and marshaler for the third chain as a four-argument optimized closure.
        /// </summary>
        [Serializable]
        internal class MarshalerPartialOptimized : OptimizedClosures.FSharpFunc<ToUnmanagedMarshalContext, IRType, object, IntPtr, FSharpOption<Unit>>
        {
            /// <summary>
            /// Writer passed to MarshalDelegateTarget on every call.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> ContextFunction;
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler @this;
            /// <summary>
            /// Same argument order as the other optimized closures: writer first, marshaler second.
            /// </summary>
            internal MarshalerPartialOptimized(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> contextFunction, Builders.ToUnmanagedMarshaler marshaler)
            {
                this.ContextFunction = contextFunction;
                this.@this = marshaler;
            }

            public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, object clrObject, global::System.IntPtr buffer)
            {
                // Forwards the writer and all four arguments to MarshalDelegateTarget and returns
                // its option unchanged.
                return this.@this.MarshalDelegateTarget(this.ContextFunction, ctx, irType, clrObject, buffer);
            }
        }

        [Serializable]
        internal partial class BufferForwarder : FSharpFunc<nint, FSharpOption<Unit>>
        {
            /// <summary>
            /// Pointer-level function held by this forwarder. It is typed over IntPtr while the
            /// class is declared over nint, which is the same type, because nint is the C# alias
            /// for System.IntPtr.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, FSharpOption<Unit>> Function;
            /// <summary>
            /// Keeps the function exactly as passed in; the constructor does no other work.
            /// </summary>
            internal BufferForwarder(FSharpFunc<IntPtr, FSharpOption<Unit>> function)
            {
                Function = function; 
            }
        }
    }
}
