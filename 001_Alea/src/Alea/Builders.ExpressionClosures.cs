/*
 * Wraps the IR building steps as serializable F# function objects, so code that expects an F#
 * function can call them. Most classes hold an IRInstructionBuilder and forward an F# quotation
 * expression to its Build method to get an IRValue. Some take the IRModuleBuildingContext on each
 * call and others capture it once, and ExprListMapper applies that forwarding across an F# list.
 * The remaining classes wrap curried functions, so that each application step returns a new
 * wrapper, or hold the four arguments of an ICustomToUnmanagedMarshaler.Marshal call so a
 * marshaler can be applied later. FailureThrower turns a message into a thrown exception.
 */
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using System;
using System.Diagnostics;

namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// A two-argument closure that takes the context on every call instead of capturing it.
        /// Deriving from OptimizedClosures.FSharpFunc lets F# callers pass ctx and expr in a single
        /// Invoke. Applying only ctx still works through the base class, which builds an
        /// intermediate closure over it.
        /// </summary>
        [Serializable]
        internal class ExprValueBinder : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpExpr, IRValue>
        {
            /// <summary>
            /// Hidden from debugger variable windows. This field holds the builder that every call
            /// is sent to.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            /// <summary>
            /// Passes both arguments straight through, so the result and any exception come
            /// unchanged from Build.
            /// </summary>
            public override IRValue Invoke(IRModuleBuildingContext ctx, FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            /// <summary>
            /// The builder is not checked here. A null builder surfaces only on the first Invoke,
            /// as a NullReferenceException.
            /// </summary>
            internal ExprValueBinder(IRInstructionBuilder builder)
                : base()
            {
                @this = builder;
            }
        }

        /// <summary>
        /// Has the same shape as ExprValueBinder: the builder is fixed and the context is passed
        /// per call. The same builder can therefore serve several contexts through one instance.
        /// </summary>
        [Serializable]
        internal class ExprValueThunk : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            /// <summary>
            /// The result depends only on the builder and the two arguments. This object itself
            /// keeps no state between calls.
            /// </summary>
            public override IRValue Invoke(IRModuleBuildingContext ctx, FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueThunk(IRInstructionBuilder builder)
                : base()
            {
                @this = builder;
            }
        }

        /// <summary>
        /// A one-argument closure that captures both the builder and the context, so a caller that
        /// deals only in expressions can produce IRValues. Every Invoke on this instance uses the
        /// same ctx object.
        /// </summary>
        [Serializable]
        internal class ExprValueLifter : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            /// <summary>
            /// A public, mutable field. Assigning it changes the context used by any later Invoke
            /// on this instance.
            /// </summary>
            public IRModuleBuildingContext ctx;
            /// <summary>
            /// Equivalent to calling Build(ctx, expr) with the captured context, so no context has
            /// to be passed at the call site.
            /// </summary>
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            /// <summary>
            /// Stores both references as given. Neither is copied or checked for null.
            /// </summary>
            internal ExprValueLifter(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Captures the builder and context in the same way as ExprValueLifter and forwards each
        /// expression to Build.
        /// </summary>
        [Serializable]
        internal class ExprValueWrapper : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            /// <summary>
            /// Binds the builder and context for the lifetime of the closure, unless a caller later
            /// overwrites the public fields.
            /// </summary>
            internal ExprValueWrapper(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Another capture-and-forward closure over Build. It behaves the same as ExprValueLifter
        /// for the same builder and context.
        /// </summary>
        [Serializable]
        internal class ExprValueCaller : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueCaller(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Despite its name, it makes no choice between targets: every expression goes to the one
        /// captured builder.
        /// </summary>
        [Serializable]
        internal class ExprValueDispatcher : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            /// <summary>
            /// Has no branching of its own. Any dispatch by expression kind happens inside Build.
            /// </summary>
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueDispatcher(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Forwards each expression to Build with the captured context and returns its IRValue
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class ExprValueForwarder : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueForwarder(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Captures the builder and context and calls Build once per Invoke.
        /// </summary>
        [Serializable]
        internal class ExprValueInvoker : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueInvoker(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Relays the expression to Build with the stored context. Nothing is cached, so invoking
        /// it twice on the same expression calls Build twice.
        /// </summary>
        [Serializable]
        internal class ExprValueRelay : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueRelay(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Sends every expression to the same captured builder and context, whatever the expression
        /// is.
        /// </summary>
        [Serializable]
        internal class ExprValueRouter : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueRouter(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// A capture-and-forward closure whose Invoke result is exactly what Build returns for the
        /// stored context.
        /// </summary>
        [Serializable]
        internal class ExprValueHandler : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueHandler(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Translation is done entirely by Build with the captured context. This class only fixes
        /// the first two arguments.
        /// </summary>
        [Serializable]
        internal class ExprValueTranslator : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueTranslator(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// The per-element function used by ExprListMapper, fixing the builder and context for each
        /// list item.
        /// </summary>
        [Serializable]
        internal class ExprValueMapper : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueMapper(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Maps a whole F# list of expressions to a list of IRValues with the shared builder and
        /// context. ListModule.Map keeps the input order. For example, [a; b] becomes [Build(ctx,
        /// a); Build(ctx, b)], and an empty list gives an empty list without calling Build.
        /// </summary>
        [Serializable]
        internal class ExprListMapper : FSharpFunc<FSharpList<FSharpExpr>, FSharpList<IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override FSharpList<IRValue> Invoke(FSharpList<FSharpExpr> exprs)
            {
                // If Build throws for any element, the exception leaves Map and no partial list is
                // returned.
                return ListModule.Map(new ExprValueMapper(@this, ctx), exprs);
            }

            internal ExprListMapper(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Emits nothing by itself. Any IR is produced by Build for the captured context.
        /// </summary>
        [Serializable]
        internal class ExprValueEmitter : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueEmitter(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Converts an expression by forwarding it, with the captured context, to Build.
        /// </summary>
        [Serializable]
        internal class ExprValueConverter : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueConverter(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Resolves nothing locally; the IRValue comes from Build with the stored builder and
        /// context.
        /// </summary>
        [Serializable]
        internal class ExprValueResolver : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueResolver(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Forwards each call to Build, so the values it produces are exactly those Build returns.
        /// </summary>
        [Serializable]
        internal class ExprValueProducer : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueProducer(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Generates values only through the captured builder's Build. It captures no other state.
        /// </summary>
        [Serializable]
        internal class ExprValueGenerator : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueGenerator(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Packs one Build step with its context so it can be passed as a plain single-argument F#
        /// function.
        /// </summary>
        [Serializable]
        internal class ExprValueBuilderStep : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueBuilderStep(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// The last capture-and-forward closure in this set, identical in behaviour to
        /// ExprValueLifter for equal fields.
        /// </summary>
        [Serializable]
        internal class ExprValueAssembler : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public override IRValue Invoke(FSharpExpr expr)
            {
                return @this.Build(ctx, expr);
            }

            internal ExprValueAssembler(IRInstructionBuilder builder, IRModuleBuildingContext buildingContext)
                : base()
            {
                @this = builder;
                ctx = buildingContext;
            }
        }

        /// <summary>
        /// Generic in its result, so it fits wherever an F# function from string to any type is
        /// expected. Invoke never returns normally.
        /// </summary>
        [Serializable]
        internal class FailureThrower<TResult> : FSharpFunc<string, TResult>
        {
            internal FailureThrower()
            {
            }

            /// <summary>
            /// The declared TResult is never produced; the method always leaves by throwing.
            /// </summary>
            public override TResult Invoke(string message)
            {
                // Throws a plain System.Exception carrying the given message, not a more specific
                // exception type.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// The final stage of FormatApplier's curried chain. It forwards the IRType to Inner and
        /// adds no behaviour of its own.
        /// </summary>
        [Serializable]
        internal class IRTypeContinuation<TResult> : FSharpFunc<IRType, TResult>
        {
            /// <summary>
            /// The function produced by applying FormatApplier's inner function to a Type.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, TResult> Inner;
            public override TResult Invoke(IRType arg20)
            {
                return Inner.Invoke(arg20);
            }

            internal IRTypeContinuation(FSharpFunc<IRType, TResult> inner)
                : base()
            {
                Inner = inner;
            }
        }

        /// <summary>
        /// The first stage of a curried Type to IRType to TResult function. For example,
        /// applier.Invoke(t).Invoke(irt) gives the same result as Inner.Invoke(t).Invoke(irt).
        /// </summary>
        [Serializable]
        internal class FormatApplier<TResult> : FSharpFunc<Type, FSharpFunc<IRType, TResult>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<IRType, TResult>> Inner;
            /// <summary>
            /// Applying the Type runs the first stage of Inner at once. Only the IRType stage is
            /// wrapped and deferred.
            /// </summary>
            public override FSharpFunc<IRType, TResult> Invoke(Type arg10)
            {
                // Any work or exception in Inner's first stage happens here, when the Type is
                // applied, and not later with the IRType.
                FSharpFunc<IRType, TResult> new_closure2 = Inner.Invoke(arg10);
                // A new wrapper is created on each Type application, so applying two different
                // Types gives two independent continuations.
                return new IRTypeContinuation<TResult>(new_closure2);
            }

            internal FormatApplier(FSharpFunc<Type, FSharpFunc<IRType, TResult>> inner)
                : base()
            {
                Inner = inner;
            }
        }

        /// <summary>
        /// Holds the four arguments of an ICustomToUnmanagedMarshaler.Marshal call. The call can
        /// then be made later by applying the closure to a marshaler.
        /// </summary>
        [Serializable]
        internal class CustomMarshalInvoker : FSharpFunc<ICustomToUnmanagedMarshaler, FSharpOption<Unit>>
        {
            public ToUnmanagedMarshalContext ctx;
            public IRType irType;
            public object clrObject;
            /// <summary>
            /// The IntPtr value is copied into the closure. The closure neither allocates nor frees
            /// the native memory it points to.
            /// </summary>
            public IntPtr buffer;
            /// <summary>
            /// Returns the marshaler's FSharpOption&lt;Unit&gt; unchanged, so the caller can tell
            /// Some from None itself.
            /// </summary>
            public override FSharpOption<Unit> Invoke(ICustomToUnmanagedMarshaler marshaler)
            {
                return marshaler.Marshal(ctx, irType, clrObject, buffer);
            }

            internal CustomMarshalInvoker(ToUnmanagedMarshalContext marshalContext, IRType type, object value, IntPtr nativeBuffer)
                : base()
            {
                ctx = marshalContext;
                irType = type;
                clrObject = value;
                buffer = nativeBuffer;
            }
        }

        /// <summary>
        /// Like CustomMarshalInvoker, but it accepts any object and treats it as the marshaler.
        /// </summary>
        [Serializable]
        internal class AttributeMarshalClosure : FSharpFunc<object, FSharpOption<Unit>>
        {
            public ToUnmanagedMarshalContext ctx;
            public IRType irType;
            public object clrObject;
            public IntPtr buffer;
            public override FSharpOption<Unit> Invoke(object attr)
            {
                // UnboxGeneric casts the object to ICustomToUnmanagedMarshaler. An object that
                // does not implement the interface throws InvalidCastException here, before
                // Marshal is reached.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<ICustomToUnmanagedMarshaler>(attr).Marshal(ctx, irType, clrObject, buffer);
            }

            internal AttributeMarshalClosure(ToUnmanagedMarshalContext marshalContext, IRType type, object value, IntPtr nativeBuffer)
                : base()
            {
                ctx = marshalContext;
                irType = type;
                clrObject = value;
                buffer = nativeBuffer;
            }
        }

        /// <summary>
        /// Holds the same four Marshal arguments as CustomMarshalInvoker and makes the same call
        /// when applied to a marshaler.
        /// </summary>
        [Serializable]
        internal class BuilderMarshalClosure : FSharpFunc<ICustomToUnmanagedMarshaler, FSharpOption<Unit>>
        {
            public ToUnmanagedMarshalContext ctx;
            public IRType irType;
            public object clrObject;
            public IntPtr buffer;
            public override FSharpOption<Unit> Invoke(ICustomToUnmanagedMarshaler marshaler)
            {
                return marshaler.Marshal(ctx, irType, clrObject, buffer);
            }

            internal BuilderMarshalClosure(ToUnmanagedMarshalContext marshalContext, IRType type, object value, IntPtr nativeBuffer)
                : base()
            {
                ctx = marshalContext;
                irType = type;
                clrObject = value;
                buffer = nativeBuffer;
            }
        }

        /// <summary>
        /// Applies whichever marshaler it receives to the captured context, type, object and
        /// buffer, and returns that marshaler's option result.
        /// </summary>
        [Serializable]
        internal class MarshalerDispatch : FSharpFunc<ICustomToUnmanagedMarshaler, FSharpOption<Unit>>
        {
            public ToUnmanagedMarshalContext ctx;
            public IRType irType;
            public object clrObject;
            public IntPtr buffer;
            /// <summary>
            /// The marshaler is supplied by the caller, so one instance can be tried against
            /// several marshalers with the same arguments.
            /// </summary>
            public override FSharpOption<Unit> Invoke(ICustomToUnmanagedMarshaler marshaler)
            {
                return marshaler.Marshal(ctx, irType, clrObject, buffer);
            }

            internal MarshalerDispatch(ToUnmanagedMarshalContext marshalContext, IRType type, object value, IntPtr nativeBuffer)
                : base()
            {
                ctx = marshalContext;
                irType = type;
                clrObject = value;
                buffer = nativeBuffer;
            }
        }

        /// <summary>
        /// The last stage of LongNativeWriter's chain. It passes the pointer to Inner and returns
        /// its Unit.
        /// </summary>
        [Serializable]
        internal class NativePointerWriter : FSharpFunc<IntPtr, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IntPtr, Unit> Inner;
            public override Unit Invoke(IntPtr arg30)
            {
                return Inner.Invoke(arg30);
            }

            internal NativePointerWriter(FSharpFunc<IntPtr, Unit> inner)
                : base()
            {
                Inner = inner;
            }
        }

        /// <summary>
        /// Gives the shape long to IntPtr to unit over an inner function whose first parameter is
        /// object.
        /// </summary>
        [Serializable]
        internal class LongNativeWriter : FSharpFunc<long, FSharpFunc<IntPtr, Unit>>
        {
            /// <summary>
            /// The first parameter is object, not long, so values reach this function boxed.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<IntPtr, Unit>> Inner;
            public override FSharpFunc<IntPtr, Unit> Invoke(long arg20)
            {
                // The long is boxed to an Int64 object to match Inner's parameter. For example,
                // Invoke(5L) passes a boxed Int64, so Inner must unbox it as long, because
                // unboxing it to int throws InvalidCastException.
                FSharpFunc<IntPtr, Unit> new_closure2 = Inner.Invoke(arg20);
                // Wraps the returned pointer stage, so the IntPtr application is delayed until the
                // caller supplies the address.
                return new NativePointerWriter(new_closure2);
            }

            internal LongNativeWriter(FSharpFunc<object, FSharpFunc<IntPtr, Unit>> inner)
                : base()
            {
                Inner = inner;
            }
        }

        [Serializable]
        internal partial class IRTypeLongClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<long, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>
        {
            /// <summary>
            /// Holds a curried function from IRType to object to IntPtr to unit. The class's own
            /// function type takes long as the second argument, the same long-to-object pairing
            /// that LongNativeWriter adapts.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>> IRTypeFunction;
        }
    }
}
