/*
 * Adapts marshal writers that take their value as object into curried F# functions with a typed
 * value parameter: sbyte, byte, a generic TValue, and ushort through IRTypeUshortClosure. It also
 * builds four-argument closures that route calls to ToUnmanagedMarshaler's MarshalDelegateStruct
 * and TryMarshalCustom. Each adapter keeps the next, looser-typed stage in a field. Applying the
 * adapter to one argument applies that stage to the same argument at once and wraps the result in
 * the adapter for the following argument. Arguments arrive in the order context, IR type, value,
 * buffer, so a fully applied chain ends with the inner writer receiving the value converted to
 * object and the target IntPtr. The Unit-returning chains give back F# unit, and the
 * option-returning chains hand back the inner writer's FSharpOption<Unit> unchanged.
 */
using System;
using static Alea.Constructs;

namespace Alea
{
    public static partial class Builders { 
    internal partial class ContextObjectAdapter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<ushort, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> {
      /// <summary>
      /// Applies InnerFunction to the context immediately, so any work that function does on this
      /// partial application happens here rather than when the buffer arrives. The resulting
      /// object-valued stage is wrapped in IRTypeUshortClosure, which is the function that takes
      /// the IR type next.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<ushort, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> Invoke(global::Alea.ToUnmanagedMarshalContext context) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> next = this.InnerFunction.Invoke(context);
        return new global::Alea.Builders.IRTypeUshortClosure(next);
      }
    }

    /// <summary>
    /// Last stage of the sbyte chain. It holds the writer already applied to context, IR type and
    /// value, and hands it the target buffer. Its result is F# unit, which is null at runtime, so
    /// callers get no data back from it.
    /// </summary>
    [Serializable]
    internal class PointerWriter : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> {
      /// <summary>
      /// The fully applied inner writer. Because the class is [Serializable], this field's runtime
      /// object must itself be serializable for the closure to go through the runtime serializer.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> Writer;

      internal PointerWriter(global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// Pure forwarding: the buffer reaches the inner writer unchanged, and any exception the
      /// writer throws propagates straight to the caller.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.IntPtr buffer) {
        return this.Writer.Invoke(buffer);
      }
    }

    /// <summary>
    /// Third stage of the sbyte chain, reached after the context and IR type have been applied. It
    /// accepts the value typed as sbyte, so callers cannot pass another numeric type at this step.
    /// </summary>
    [Serializable]
    internal class SbyteObjectAdapter : global::Microsoft.FSharp.Core.FSharpFunc<sbyte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> Writer;

      internal SbyteObjectAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// Passing the sbyte to a function over object boxes it, so the inner writer sees a boxed
      /// System.SByte and must unbox it as sbyte exactly; unboxing it as int or byte throws
      /// InvalidCastException. For example, -5 reaches the inner writer as (object)(sbyte)-5. Every
      /// call allocates a new box and a new PointerWriter.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> Invoke(sbyte value) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> next = this.Writer.Invoke(value);
        return new global::Alea.Builders.PointerWriter(next);
      }
    }

    /// <summary>
    /// Second stage of the sbyte chain. It takes the IR type, applies the object-valued writer to
    /// it immediately, and returns a SbyteObjectAdapter for the value.
    /// </summary>
    [Serializable]
    internal class IRTypeSbyteAdapter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<sbyte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> Writer;

      internal IRTypeSbyteAdapter(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// The IR type is passed on unchanged; this closure and the one it wraps differ only in the
      /// type of the value parameter further down.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<sbyte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> Invoke(global::Alea.Constructs.IRType irType) {
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> next = this.Writer.Invoke(irType);
        return new global::Alea.Builders.SbyteObjectAdapter(next);
      }
    }

    /// <summary>
    /// Entry point of the sbyte chain, letting a writer over context, IR type, object and buffer be
    /// used where the value is typed as sbyte. Trace: new
    /// ContextSbyteAdapter(w).Invoke(ctx).Invoke(t).Invoke((sbyte)3).Invoke(p) ends in
    /// w.Invoke(ctx).Invoke(t).Invoke((object)(sbyte)3).Invoke(p). One new adapter is allocated per
    /// step.
    /// </summary>
    [Serializable]
    internal class ContextSbyteAdapter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<sbyte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> {
      /// <summary>
      /// The untyped four-stage writer. Each application of this adapter starts again from it, so
      /// one ContextSbyteAdapter can be applied to many contexts.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> ContextWriter;

      internal ContextSbyteAdapter(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> contextWriter) {
        this.ContextWriter = contextWriter;
      }

      /// <summary>
      /// The context goes to ContextWriter first, and the partially applied result becomes the
      /// writer held by the new IRTypeSbyteAdapter.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<sbyte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> Invoke(global::Alea.ToUnmanagedMarshalContext context) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> next = this.ContextWriter.Invoke(context);
        return new global::Alea.Builders.IRTypeSbyteAdapter(next);
      }
    }

    /// <summary>
    /// Final stage of the byte chain; it behaves exactly like PointerWriter, forwarding the buffer
    /// to the already applied writer and returning its unit result.
    /// </summary>
    [Serializable]
    internal class PointerWriterCopy : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> Writer;

      internal PointerWriterCopy(global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> writer) {
        this.Writer = writer;
      }

      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.IntPtr buffer) {
        return this.Writer.Invoke(buffer);
      }
    }

    /// <summary>
    /// Value stage of the byte chain, the byte counterpart of SbyteObjectAdapter.
    /// </summary>
    [Serializable]
    internal class ByteObjectAdapter : global::Microsoft.FSharp.Core.FSharpFunc<byte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> Writer;

      internal ByteObjectAdapter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// The byte is boxed as System.Byte, so the inner writer must unbox it as byte. For example,
      /// 200 arrives as (object)(byte)200, and unboxing that as sbyte or int throws
      /// InvalidCastException.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> Invoke(byte value) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit> next = this.Writer.Invoke(value);
        return new global::Alea.Builders.PointerWriterCopy(next);
      }
    }

    /// <summary>
    /// IR type stage of the byte chain. It returns a ByteObjectAdapter once the object-valued
    /// writer has been applied to the IR type.
    /// </summary>
    [Serializable]
    internal class IRTypeByteAdapter : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<byte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> Writer;

      internal IRTypeByteAdapter(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> writer) {
        this.Writer = writer;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<byte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> Invoke(global::Alea.Constructs.IRType irType) {
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>> next = this.Writer.Invoke(irType);
        return new global::Alea.Builders.ByteObjectAdapter(next);
      }
    }

    /// <summary>
    /// Entry point of the byte chain, taking arguments in the same order as ContextSbyteAdapter
    /// (context, IR type, value, buffer). Only the value type and the final class,
    /// PointerWriterCopy, differ.
    /// </summary>
    [Serializable]
    internal class ByteMarshaler : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<byte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> ContextWriter;

      internal ByteMarshaler(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> contextWriter) {
        this.ContextWriter = contextWriter;
      }

      /// <summary>
      /// Each call creates a fresh IRTypeByteAdapter holding the result of applying ContextWriter
      /// to this context, so stages built for different contexts share no fields.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<byte, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> Invoke(global::Alea.ToUnmanagedMarshalContext context) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>> next = this.ContextWriter.Invoke(context);
        return new global::Alea.Builders.IRTypeByteAdapter(next);
      }
    }

    /// <summary>
    /// Binds the context, IR type, CLR object and buffer of one marshaling request. That way an
    /// ICustomToUnmanagedMarshaler can be tried by applying this function to the marshaler alone.
    /// The same captured arguments are reused for every marshaler it is applied to.
    /// </summary>
    [Serializable]
    internal class CustomBuilderMatcher : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Builders.ICustomToUnmanagedMarshaler, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> {
      /// <summary>
      /// The captured arguments are public, writable fields; assigning one after construction
      /// changes what later Invoke calls pass to Marshal.
      /// </summary>
      public global::Alea.ToUnmanagedMarshalContext ctx;
      public global::Alea.Constructs.IRType irType;
      public object clrObject;
      public global::System.IntPtr buffer;

      internal CustomBuilderMatcher(global::Alea.ToUnmanagedMarshalContext context, global::Alea.Constructs.IRType type, object value, global::System.IntPtr target) {
        this.ctx = context;
        this.irType = type;
        this.clrObject = value;
        this.buffer = target;
      }

      /// <summary>
      /// Returns the marshaler's option unchanged: None, which is null at runtime, or Some unit.
      /// Nothing here catches exceptions, so a throwing marshaler ends the caller's attempt too.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.Builders.ICustomToUnmanagedMarshaler marshaler) {
        return marshaler.Marshal(this.ctx, this.irType, this.clrObject, this.buffer);
      }
    }

    /// <summary>
    /// A four-argument closure built on OptimizedClosures, so a caller holding context, IR type,
    /// object and buffer can invoke it in one call instead of through four nested single-argument
    /// applications. The FSharp.Core base class supplies the curried single-argument form.
    /// </summary>
    [Serializable]
    internal class MarshalWriterClosure : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Alea.Constructs.IRType, object, global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> {
      /// <summary>
      /// Writer handed to MarshalDelegateStruct as its first argument on every call, ahead of the
      /// four call arguments.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> ContextWriter;
      /// <summary>
      /// The ToUnmanagedMarshaler whose method does the work; the field name is escaped with @
      /// because this is a C# keyword.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.Builders.ToUnmanagedMarshaler @this;

      internal MarshalWriterClosure(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> contextWriter, global::Alea.Builders.ToUnmanagedMarshaler marshaler) {
        this.ContextWriter = contextWriter;
        this.@this = marshaler;
      }

        /// <summary>
        /// The four arguments are passed on in the order they arrive, after ContextWriter, and the
        /// option result is returned unchanged.
        /// </summary>
        public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, object clrObject, global::System.IntPtr buffer)
        {
            return this.@this.MarshalDelegateStruct(this.ContextWriter, ctx, irType, clrObject, buffer);
        }
    }

    /// <summary>
    /// Final stage of the generic option-returning chain. It passes the buffer to the already
    /// applied writer and returns its FSharpOption&lt;Unit&gt; as is.
    /// </summary>
    [Serializable]
    internal class PointerOptionWriter : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> Writer;

      internal PointerOptionWriter(global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> writer) {
        this.Writer = writer;
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::System.IntPtr buffer) {
        return this.Writer.Invoke(buffer);
      }
    }

    /// <summary>
    /// Value stage of the option-returning chain, generic over the value type. Boxing happens only
    /// when TValue is a value type; for a reference type the same reference is passed on as object.
    /// </summary>
    [Serializable]
    internal class ValueOptionWriter<TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> Writer;

      internal ValueOptionWriter(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// Example: with TValue as int and value 42, the inner writer receives (object)42, a boxed
      /// System.Int32, and a PointerOptionWriter then waits for the buffer. A null reference-type
      /// value reaches the inner writer as null.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> Invoke(TValue value) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> next = this.Writer.Invoke(value);
        return new global::Alea.Builders.PointerOptionWriter(next);
      }
    }

    /// <summary>
    /// IR type stage that accepts any TIRType constrained to IRType and hands it on through an
    /// implicit conversion. A signature can therefore require a narrower IR type while the inner
    /// writer still takes IRType.
    /// </summary>
    [Serializable]
    internal class IRTypeValueWriter<TIRType, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TIRType, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>> where TIRType: global::Alea.Constructs.IRType {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>> Writer;

      internal IRTypeValueWriter(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// Applies the writer to the IR type immediately, then wraps the result in
      /// ValueOptionWriter&lt;TValue&gt;, carrying the TValue type argument forward to the value
      /// stage.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> Invoke(TIRType irType) {
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> next = this.Writer.Invoke(irType);
        return new global::Alea.Builders.ValueOptionWriter<TValue>(next);
      }
    }

    /// <summary>
    /// Entry stage of the generic option-returning chain. It gives the untyped writer the signature
    /// context, TIRType, TValue, IntPtr, option; MarshalerBinder is where it is constructed.
    /// </summary>
    [Serializable]
    internal class ContextTypedWriter<TIRType, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<TIRType, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> where TIRType: global::Alea.Constructs.IRType {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> Writer;

      internal ContextTypedWriter(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// The context is applied first, and the result is wrapped in IRTypeValueWriter&lt;TIRType,
      /// TValue&gt; so that both type arguments flow down the chain.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<TIRType, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>> Invoke(global::Alea.ToUnmanagedMarshalContext context) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>> next = this.Writer.Invoke(context);
        return new global::Alea.Builders.IRTypeValueWriter<TIRType, TValue>(next);
      }
    }

    /// <summary>
    /// Turns a Unit-returning marshal function into a typed, option-returning one.
    /// SelfMarshalingObjectStep combines the function with the ToUnmanagedMarshaler, and
    /// ContextTypedWriter fixes the IR type and value types of the result.
    /// </summary>
    [Serializable]
    internal class MarshalerBinder<TIRType, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<TIRType, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>>> where TIRType: global::Alea.Constructs.IRType {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.Builders.ToUnmanagedMarshaler @this;

      internal MarshalerBinder(global::Alea.Builders.ToUnmanagedMarshaler marshaler) {
        this.@this = marshaler;
      }

      public override global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<TIRType, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> marshal) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>>> next = global::Alea.Builders.SelfMarshalingObjectStep(this.@this, marshal);
        return new global::Alea.Builders.ContextTypedWriter<TIRType, TValue>(next);
      }
    }

    /// <summary>
    /// Same four-argument closure shape as MarshalWriterClosure, but each call goes to
    /// TryMarshalCustom with the captured writer and marshaler.
    /// </summary>
    [Serializable]
    internal class MarshalWriterFactory : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Alea.Constructs.IRType, object, global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> ContextWriter;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Alea.Builders.ToUnmanagedMarshaler @this;

      internal MarshalWriterFactory(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.ToUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.Unit>>>> contextWriter, global::Alea.Builders.ToUnmanagedMarshaler marshaler) {
        this.ContextWriter = contextWriter;
        this.@this = marshaler;
      }

        /// <summary>
        /// Arguments are forwarded in arrival order after ContextWriter, and TryMarshalCustom's
        /// option is returned unchanged.
        /// </summary>
        public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::Alea.ToUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, object clrObject, global::System.IntPtr buffer)
        {
            return this.@this.TryMarshalCustom(this.ContextWriter, ctx, irType, clrObject, buffer);
        }
    }

    /// <summary>
    /// Buffer stage with the same behaviour as PointerOptionWriter: it forwards the buffer and
    /// returns the inner option.
    /// </summary>
    [Serializable]
    internal class PointerOptionWrapper : global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> Writer;

      internal PointerOptionWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> writer) {
        this.Writer = writer;
      }

      public override global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit> Invoke(global::System.IntPtr buffer) {
        return this.Writer.Invoke(buffer);
      }
    }

    /// <summary>
    /// Value stage with the same behaviour as ValueOptionWriter&lt;TValue&gt;, except that it ends
    /// in PointerOptionWrapper.
    /// </summary>
    [Serializable]
    internal class ValueOptionWrapper<TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> Writer;

      internal ValueOptionWrapper(global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// TValue is converted to object exactly as in ValueOptionWriter, which boxes value types.
      /// One box, where needed, and one wrapper are allocated per call.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> Invoke(TValue value) {
        global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>> next = this.Writer.Invoke(value);
        return new global::Alea.Builders.PointerOptionWrapper(next);
      }
    }

    /// <summary>
    /// IR type stage matching IRTypeValueWriter. It produces a ValueOptionWrapper&lt;TValue&gt;
    /// after applying the writer to the converted IR type.
    /// </summary>
    [Serializable]
    internal class IRTypeValueWrapper<TIRType, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TIRType, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>> where TIRType: global::Alea.Constructs.IRType {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>> Writer;

      internal IRTypeValueWrapper(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>>> writer) {
        this.Writer = writer;
      }

      /// <summary>
      /// The IR type is applied at once, so any work the inner writer does for it runs now, before
      /// the value or buffer is known.
      /// </summary>
      public override global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> Invoke(TIRType irType) {
        global::Microsoft.FSharp.Core.FSharpFunc<object, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Microsoft.FSharp.Core.Unit>>> next = this.Writer.Invoke(irType);
        return new global::Alea.Builders.ValueOptionWrapper<TValue>(next);
      }
    }
}
}
