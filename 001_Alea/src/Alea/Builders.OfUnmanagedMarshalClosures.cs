/*
 * Closure objects that let the marshalers' F# functions run through the F# function runtime, in
 * both the to-unmanaged and the of-unmanaged direction. One group narrows curried functions
 * written over the base IR type, object and Type to generic parameters the caller chooses. Each
 * binder applies its Target to one argument and wraps the function that remains in the next
 * binder, down to a forwarder that takes the native buffer pointer. A second group captures a
 * context, IR type, CLR type and buffer and hands them to a custom marshaler, passing its optional
 * result on unchanged. The rest call a marshaler's own methods, raise errors, or turn a marshaled
 * value into an enum of the requested type.
 */
using System;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class BufferForwarder : FSharpFunc<nint, FSharpOption<Unit>>
        {
            /// <summary>
            /// Applies the wrapped Function to the native buffer pointer and returns its option
            /// unchanged; this is the step where every BoxedArgPartial chain ends.
            /// </summary>
            public override FSharpOption<Unit> Invoke(nint buffer)
            {
                return Function.Invoke(buffer);
            }
        }

        /// <summary>
        /// Makes a function that takes a boxed object accept a TValue instead; FSharpFunc is a
        /// class and so invariant, and a function over object cannot stand where one over TValue is
        /// expected without such a wrapper.
        /// </summary>
        [Serializable]
        internal class BoxedArgPartial<TValue> : FSharpFunc<TValue, FSharpFunc<nint, FSharpOption<Unit>>>
        {
            public FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>> Target;

            internal BoxedArgPartial(FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>> target)
            {
                Target = target;
            }

            public override FSharpFunc<nint, FSharpOption<Unit>> Invoke(TValue value)
            {
                // Passing the value as object boxes it when TValue is a value type; for example,
                // an int 5 reaches Target as a boxed Int32.
                FSharpFunc<nint, FSharpOption<Unit>> next = Target.Invoke(value);
                return new BufferForwarder(next);
            }
        }

        /// <summary>
        /// Narrows the IR type parameter from the base IRType to TIRType; the constraint guarantees
        /// every TIRType is an IRType, so Target can take the argument directly and BoxedArgPartial
        /// narrows the value parameter that follows.
        /// </summary>
        [Serializable]
        internal class IRTypeBinder2<TIRType, TValue> : FSharpFunc<TIRType, FSharpFunc<TValue, FSharpFunc<nint, FSharpOption<Unit>>>> where TIRType : Constructs.IRType
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>>> Target;

            internal IRTypeBinder2(FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>>> target)
            {
                Target = target;
            }

            public override FSharpFunc<TValue, FSharpFunc<nint, FSharpOption<Unit>>> Invoke(TIRType irType)
            {
                FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>> next = Target.Invoke(irType);
                return new BoxedArgPartial<TValue>(next);
            }
        }

        /// <summary>
        /// Outermost binder of the to-unmanaged chain. A call with ctx, irType, value and buffer
        /// passes through IRTypeBinder2, BoxedArgPartial and BufferForwarder and reaches Target
        /// with the same four arguments, in the same order.
        /// </summary>
        [Serializable]
        internal class MarshalContextBinder<TIRType, TValue> : FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TValue, FSharpFunc<nint, FSharpOption<Unit>>>>> where TIRType : Constructs.IRType
        {
            public FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>>>> Target;

            internal MarshalContextBinder(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>>>> target)
            {
                Target = target;
            }

            public override FSharpFunc<TIRType, FSharpFunc<TValue, FSharpFunc<nint, FSharpOption<Unit>>>> Invoke(ToUnmanagedMarshalContext ctx)
            {
                // Only the context is applied here; the later arguments are bound one level at a
                // time by the wrappers that follow.
                FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>>> next = Target.Invoke(ctx);
                return new IRTypeBinder2<TIRType, TValue>(next);
            }
        }

        /// <summary>
        /// Turns a plain marshal function that returns unit into a narrowed function that returns
        /// an optional unit, with generic IR type and value parameters.
        /// </summary>
        [Serializable]
        internal class MarshalPhaseCurry<TIRType, TValue> : FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TValue, FSharpFunc<nint, FSharpOption<Unit>>>>>> where TIRType : Constructs.IRType
        {
            /// <summary>
            /// Marshaler passed to LiftPhase together with each marshal function given to Invoke.
            /// </summary>
            public ToUnmanagedMarshaler marshaler;

            internal MarshalPhaseCurry(ToUnmanagedMarshaler marshaler)
            {
                this.marshaler = marshaler;
            }

            public override FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TValue, FSharpFunc<nint, FSharpOption<Unit>>>>> Invoke(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>> marshal)
            {
                // LiftPhase pairs the marshaler with the marshal function as the last step, the
                // one for closure objects. The binder then narrows the IR type and value
                // parameters to the caller's generic types.
                FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>>>> lifted = LiftPhase(marshaler, marshal);
                return new MarshalContextBinder<TIRType, TValue>(lifted);
            }
        }

        /// <summary>
        /// Four-argument closure that calls MarshalWithPicks on the captured marshaler; the
        /// OptimizedClosures base lets F# callers supply all four arguments in one call instead of
        /// building a partial application for each one.
        /// </summary>
        [Serializable]
        internal class MarshalInvoker2 : OptimizedClosures.FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType, object, nint, Unit>
        {
            public ToUnmanagedMarshaler marshaler;

            internal MarshalInvoker2(ToUnmanagedMarshaler marshaler)
            {
                this.marshaler = marshaler;
            }

            public override Unit Invoke(ToUnmanagedMarshalContext ctx, Constructs.IRType irType, object clrObject, nint buffer)
            {
                marshaler.MarshalWithPicks(ctx, irType, clrObject, buffer);
                // F# represents the unit value as null, so this is the normal unit result.
                return null;
            }
        }

        /// <summary>
        /// Applies a marshaling phase to a fixed set of arguments captured at construction; a phase
        /// maps a marshal function to a lifted function that returns an optional unit.
        /// </summary>
        [Serializable]
        internal class MarshalPhaseApplier : FSharpFunc<FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>>>>>, FSharpOption<Unit>>
        {
            public ToUnmanagedMarshaler marshaler;
            public ToUnmanagedMarshalContext ctx;
            public Constructs.IRType irType;
            public nint buffer;
            public object clrObject;

            internal MarshalPhaseApplier(ToUnmanagedMarshaler marshaler, ToUnmanagedMarshalContext ctx, Constructs.IRType irType, nint buffer, object clrObject)
            {
                this.marshaler = marshaler;
                this.ctx = ctx;
                this.irType = irType;
                this.buffer = buffer;
                this.clrObject = clrObject;
            }

            public override FSharpOption<Unit> Invoke(FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, FSharpOption<Unit>>>>>> phase)
            {
                // The phase gets a MarshalInvoker2 as its marshal function, so a phase that calls
                // it reaches MarshalWithPicks on the same marshaler. InvokeFast then supplies ctx,
                // irType, clrObject and buffer in that order, which differs from the constructor,
                // where buffer comes before clrObject.
                return FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>>, ToUnmanagedMarshalContext>.InvokeFast<Constructs.IRType, object, nint, FSharpOption<Unit>>(phase, new MarshalInvoker2(marshaler), ctx, irType, clrObject, buffer);
            }
        }

        /// <summary>
        /// Generic over TResult, so it fits wherever a function from a message string to any result
        /// type is expected; Invoke never returns normally.
        /// </summary>
        [Serializable]
        internal class ErrorThrower2<TResult> : FSharpFunc<string, TResult>
        {
            internal ErrorThrower2()
            {
            }

            public override TResult Invoke(string message)
            {
                // Raises a plain Exception carrying the given message.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Applies Target to the IR type and returns its result; it is the last link in a
        /// ClrTypeBinder chain.
        /// </summary>
        [Serializable]
        internal class IRTypeForwarder<TResult> : FSharpFunc<Constructs.IRType, TResult>
        {
            public FSharpFunc<Constructs.IRType, TResult> Target;

            internal IRTypeForwarder(FSharpFunc<Constructs.IRType, TResult> target)
            {
                Target = target;
            }

            public override TResult Invoke(Constructs.IRType irType)
            {
                return Target.Invoke(irType);
            }
        }

        /// <summary>
        /// Binds the CLR type first, then wraps the remaining IR type step in IRTypeForwarder, so a
        /// two-argument call reaches Target with the same arguments.
        /// </summary>
        [Serializable]
        internal class ClrTypeBinder<TResult> : FSharpFunc<Type, FSharpFunc<Constructs.IRType, TResult>>
        {
            public FSharpFunc<Type, FSharpFunc<Constructs.IRType, TResult>> Target;

            internal ClrTypeBinder(FSharpFunc<Type, FSharpFunc<Constructs.IRType, TResult>> target)
            {
                Target = target;
            }

            public override FSharpFunc<Constructs.IRType, TResult> Invoke(Type clrType)
            {
                FSharpFunc<Constructs.IRType, TResult> next = Target.Invoke(clrType);
                return new IRTypeForwarder<TResult>(next);
            }
        }

        /// <summary>
        /// Applies a custom of-unmanaged marshaler that is held as an untyped attribute object to
        /// the captured context, IR type, CLR type and buffer.
        /// </summary>
        [Serializable]
        internal class OfUnmanagedAttrDispatcher : FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>>
        {
            public OfUnmanagedMarshalContext ctx;
            public Constructs.IRType irType;
            public Type clrType;
            public nint buffer;

            internal OfUnmanagedAttrDispatcher(OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, nint buffer)
            {
                this.ctx = ctx;
                this.irType = irType;
                this.clrType = clrType;
                this.buffer = buffer;
            }

            public override FSharpOption<OfUnmanagedMarshalResult> Invoke(object attr)
            {
                // The cast throws InvalidCastException when attr does not implement
                // ICustomOfUnmanagedMarshaler, so callers must pass only objects that already
                // implement it.
                return ((ICustomOfUnmanagedMarshaler)attr).Marshal(ctx, irType, clrType, buffer);
            }
        }

        /// <summary>
        /// Runs one custom marshaler against the four captured arguments and returns its option
        /// unchanged; MarshalerInvokeFunc and ArrayBuilderMatcher have the same fields and body.
        /// </summary>
        [Serializable]
        internal class CustomBuilderMatcher2 : FSharpFunc<ICustomOfUnmanagedMarshaler, FSharpOption<OfUnmanagedMarshalResult>>
        {
            public OfUnmanagedMarshalContext ctx;
            public Constructs.IRType irType;
            public Type clrType;
            public nint buffer;

            internal CustomBuilderMatcher2(OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, nint buffer)
            {
                this.ctx = ctx;
                this.irType = irType;
                this.clrType = clrType;
                this.buffer = buffer;
            }

            public override FSharpOption<OfUnmanagedMarshalResult> Invoke(ICustomOfUnmanagedMarshaler marshaler)
            {
                return marshaler.Marshal(ctx, irType, clrType, buffer);
            }
        }

        /// <summary>
        /// Same shape as CustomBuilderMatcher2: it calls Marshal on the given marshaler with the
        /// captured context, IR type, CLR type and buffer.
        /// </summary>
        [Serializable]
        internal class MarshalerInvokeFunc : FSharpFunc<ICustomOfUnmanagedMarshaler, FSharpOption<OfUnmanagedMarshalResult>>
        {
            public OfUnmanagedMarshalContext ctx;
            public Constructs.IRType irType;
            public Type clrType;
            public nint buffer;

            internal MarshalerInvokeFunc(OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, nint buffer)
            {
                this.ctx = ctx;
                this.irType = irType;
                this.clrType = clrType;
                this.buffer = buffer;
            }

            public override FSharpOption<OfUnmanagedMarshalResult> Invoke(ICustomOfUnmanagedMarshaler marshaler)
            {
                return marshaler.Marshal(ctx, irType, clrType, buffer);
            }
        }

        /// <summary>
        /// Same shape as CustomBuilderMatcher2; the marshaler's option is returned as is.
        /// </summary>
        [Serializable]
        internal class ArrayBuilderMatcher : FSharpFunc<ICustomOfUnmanagedMarshaler, FSharpOption<OfUnmanagedMarshalResult>>
        {
            public OfUnmanagedMarshalContext ctx;
            public Constructs.IRType irType;
            public Type clrType;
            public nint buffer;

            internal ArrayBuilderMatcher(OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, nint buffer)
            {
                this.ctx = ctx;
                this.irType = irType;
                this.clrType = clrType;
                this.buffer = buffer;
            }

            public override FSharpOption<OfUnmanagedMarshalResult> Invoke(ICustomOfUnmanagedMarshaler marshaler)
            {
                return marshaler.Marshal(ctx, irType, clrType, buffer);
            }
        }

        /// <summary>
        /// Post-processes a marshaled result so that the new object becomes a value of the enum
        /// type clrType.
        /// </summary>
        [Serializable]
        internal class EnumResultConverter : FSharpFunc<OfUnmanagedMarshalResult, OfUnmanagedMarshalResult>
        {
            public Type clrType;

            internal EnumResultConverter(Type clrType)
            {
                this.clrType = clrType;
            }

            public override OfUnmanagedMarshalResult Invoke(OfUnmanagedMarshalResult result)
            {
                // In-place results are rejected with an exception, because only a newly created
                // object carries a value that can be converted.
                if (result is OfUnmanagedMarshalResult._MarshaledInplace)
                {
                    throw new Exception(StringPool.ReadString(76711));
                }
                // Any other result is cast to MarshaledNewObject; the cast throws
                // InvalidCastException if the result is of another case.
                OfUnmanagedMarshalResult.MarshaledNewObject newObject = (OfUnmanagedMarshalResult.MarshaledNewObject)result;
                object value = newObject.item;
                // Enum.ToObject maps a value to the enum member with that underlying value; for
                // example, a boxed int 2 becomes the enum value 2, whether or not a named member
                // has it. It throws ArgumentException if clrType is not an enum type.
                return OfUnmanagedMarshalResult.NewMarshaledNewObject(Enum.ToObject(clrType, value));
            }
        }

        [Serializable]
        internal partial class OfUnmanagedMarshalClosure : OptimizedClosures.FSharpFunc<OfUnmanagedMarshalContext, Constructs.IRType, Type, nint, FSharpOption<OfUnmanagedMarshalResult>>
        {
            /// <summary>
            /// Converter that produces a plain result; Invoke hands it to TryMarshalCustom together
            /// with the four call arguments.
            /// </summary>
            public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>> Converter;
            /// <summary>
            /// Marshaler whose TryMarshalCustom performs the work on each call.
            /// </summary>
            public OfUnmanagedMarshaler marshaler;

            internal OfUnmanagedMarshalClosure(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>> converter, OfUnmanagedMarshaler marshaler)
            {
                Converter = converter;
                this.marshaler = marshaler;
            }

            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult> Invoke(global::Alea.OfUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, global::System.Type clrType, global::System.IntPtr buffer)
            {
                // All four arguments go straight to TryMarshalCustom along with Converter, and the
                // option it returns is passed back to the caller.
                return this.marshaler.TryMarshalCustom(this.Converter, ctx, irType, clrType, buffer);
            }
        }

        /// <summary>
        /// Last link of the of-unmanaged chain: it applies Target to the buffer pointer and returns
        /// its optional result.
        /// </summary>
        [Serializable]
        internal class NativeResultForwarder : FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>
        {
            public FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>> Target;

            internal NativeResultForwarder(FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>> target)
            {
                Target = target;
            }

            public override FSharpOption<OfUnmanagedMarshalResult> Invoke(nint buffer)
            {
                return Target.Invoke(buffer);
            }
        }

        /// <summary>
        /// Narrows the CLR type parameter to TType. Because TType is constrained to Type, passing
        /// clrType to Target is a reference conversion and involves no boxing.
        /// </summary>
        [Serializable]
        internal class ClrTypeBoxingPartial<TType> : FSharpFunc<TType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> where TType : Type
        {
            public FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> Target;

            internal ClrTypeBoxingPartial(FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> target)
            {
                Target = target;
            }

            public override FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>> Invoke(TType clrType)
            {
                FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>> next = Target.Invoke(clrType);
                return new NativeResultForwarder(next);
            }
        }

        /// <summary>
        /// Narrows the IR type parameter to TIRType, then hands the remaining function to
        /// ClrTypeBoxingPartial, which narrows the CLR type.
        /// </summary>
        [Serializable]
        internal class IRTypeClrTypeBinder<TIRType, TType> : FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> where TIRType : Constructs.IRType where TType : Type
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> Target;

            internal IRTypeClrTypeBinder(FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> target)
            {
                Target = target;
            }

            public override FSharpFunc<TType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> Invoke(TIRType irType)
            {
                FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>> next = Target.Invoke(irType);
                return new ClrTypeBoxingPartial<TType>(next);
            }
        }

        /// <summary>
        /// Outermost binder of the of-unmanaged chain, mirroring MarshalContextBinder: it applies
        /// the context, then IRTypeClrTypeBinder, ClrTypeBoxingPartial and NativeResultForwarder
        /// bind the IR type, CLR type and buffer in turn.
        /// </summary>
        [Serializable]
        internal class ContextClrTypeBinder<TIRType, TType> : FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> where TIRType : Constructs.IRType where TType : Type
        {
            public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> Target;

            internal ContextClrTypeBinder(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>>> target)
            {
                Target = target;
            }

            public override FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> Invoke(OfUnmanagedMarshalContext ctx)
            {
                // Only the context is applied here; each later argument is bound by its own
                // wrapper, so a partial application at any depth keeps the narrowed generic types.
                FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<nint, FSharpOption<OfUnmanagedMarshalResult>>>> next = Target.Invoke(ctx);
                return new IRTypeClrTypeBinder<TIRType, TType>(next);
            }
        }

        [Serializable]
        internal partial class ListBuilderFactory<TIRType, TType> : FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>> where TIRType : Constructs.IRType where TType : Type
        {
            /// <summary>
            /// Marshaler this factory is bound to. The factory's function type mirrors
            /// MarshalPhaseCurry for the of-unmanaged direction: it takes a converter that returns
            /// a plain result and yields a narrowed function that returns an optional result.
            /// </summary>
            public OfUnmanagedMarshaler marshaler;
        }
    }
}
