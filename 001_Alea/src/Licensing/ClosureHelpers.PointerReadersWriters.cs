/*
 * Provides F# function objects that read or write elements of an unmanaged buffer at handle +
 * elementSize * idx, so F# code can treat a raw pointer as an indexed array. Readers are
 * FSharpFunc<int, T>, and indexed writers are two-argument OptimizedClosures.FSharpFunc<int, T,
 * Unit>. Primitive variants call Marshal read, write or copy methods directly, while the marshaled
 * variants pass the computed address to OfUnmanagedMarshaler or ToUnmanagedMarshaler together with
 * an IR element type. Throwing variants raise an Exception instead of touching memory, and
 * forwarding classes wrap an inner curried function so the index and then the value reach it in
 * two steps. None of the closures checks idx against a length, so the caller owns the buffer's
 * bounds and lifetime.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Alea;
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Licensing
{
    internal static partial class ClosureHelpers
    {
        internal partial class ByteReader<T> : FSharpFunc<int, T>
        {
            /// <summary>
            /// Captures the base address of element 0 and the byte stride between elements; every
            /// Invoke call uses both unchanged.
            /// </summary>
            internal ByteReader(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // Reads one byte at handle + elementSize * idx; for example, a stride of 4 and idx
                // 3 read the byte 12 past handle. The boxed byte is then unboxed to T, which
                // throws InvalidCastException unless a boxed byte unboxes as T.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadByte(handle + elementSize * idx));
            }
        }

        /// <summary>
        /// The attribute makes the closure serializable together with its raw address, which only
        /// points into memory of the process that created it.
        /// </summary>
        [Serializable]
        internal class IntPtrReader<T> : FSharpFunc<int, T>
        {
            /// <summary>
            /// Address of element 0 in unmanaged memory.
            /// </summary>
            public nint handle;
            /// <summary>
            /// Distance in bytes between consecutive elements; it may exceed the size read, e.g. a
            /// stride of 16 with ReadIntPtr reads only the first pointer-sized field of each
            /// 16-byte element.
            /// </summary>
            public nint elementSize;

            internal IntPtrReader(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // ReadIntPtr reads a native-sized integer (4 or 8 bytes, by process bitness) at
                // the element address; the boxed nint must unbox as T.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadIntPtr(handle + elementSize * idx));
            }
        }

        [Serializable]
        internal class FloatReader<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal FloatReader(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // The arithmetic is done in nint, so idx is widened before the multiply and a
                // product beyond 32 bits does not wrap in a 64-bit process.
                nint ptr = handle + elementSize * idx;
                // Marshal offers no ReadSingle, so the value goes through a temporary managed
                // array whose length comes from an EmbeddedData lookup.
                float[] result = ArrayModule.ZeroCreate<float>(EmbeddedData.ReadInt32(48147));
                // The start index and element count of the copy out of unmanaged memory also come
                // from EmbeddedData, so they decide how many floats are taken from ptr onward.
                Marshal.Copy(ptr, result, EmbeddedData.ReadInt32(48151), EmbeddedData.ReadInt32(48155));
                // The selected array slot is boxed and unboxed to T, so any T other than float
                // throws InvalidCastException.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(result[EmbeddedData.ReadInt32(48159)]);
            }
        }

        [Serializable]
        internal class DoubleReader<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal DoubleReader(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // Same flow as FloatReader, but the element at ptr is read as a double through a
                // temporary double array.
                nint ptr = handle + elementSize * idx;
                double[] result = ArrayModule.ZeroCreate<double>(EmbeddedData.ReadInt32(48163));
                Marshal.Copy(ptr, result, EmbeddedData.ReadInt32(48167), EmbeddedData.ReadInt32(48171));
                // T must be double here; the array length, copy range and read index all come from
                // EmbeddedData lookups.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(result[EmbeddedData.ReadInt32(48175)]);
            }
        }

        /// <summary>
        /// Reader that never returns a value: every call throws, whatever idx is.
        /// </summary>
        [Serializable]
        internal class ThrowingReader<T> : FSharpFunc<int, T>
        {
            internal ThrowingReader()
            {
            }

            public override T Invoke(int idx)
            {
                // The message text is fetched from StringPool at throw time.
                throw new Exception(StringPool.ReadString(44503));
            }
        }

        /// <summary>
        /// Continuation used with PrintFormatToStringThen: it receives the fully formatted text and
        /// throws it as an Exception, so its declared result T is never produced.
        /// </summary>
        [Serializable]
        internal class ThrowingMessageFunction<T> : FSharpFunc<string, T>
        {
            internal ThrowingMessageFunction()
            {
            }

            public override T Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Reader for elements that need full conversion rather than a primitive read; the
        /// marshaler builds a fresh managed object from each element.
        /// </summary>
        [Serializable]
        internal class MarshaledObjectReader<T> : FSharpFunc<int, T>
        {
            /// <summary>
            /// Context passed to every marshaler call made by this reader.
            /// </summary>
            public OfUnmanagedMarshalContext ofUnmanagedContext;
            public nint handle;
            public nint elementSize;
            /// <summary>
            /// The .NET type the element should become, passed alongside the IR type.
            /// </summary>
            public Type ilElementType;
            /// <summary>
            /// The IR description of the element's unmanaged layout.
            /// </summary>
            public IRType irElementType;

            internal MarshaledObjectReader(OfUnmanagedMarshalContext ofUnmanagedContext, nint handle, nint elementSize, Type ilElementType, IRType irElementType)
            {
                this.ofUnmanagedContext = ofUnmanagedContext;
                this.handle = handle;
                this.elementSize = elementSize;
                this.ilElementType = ilElementType;
                this.irElementType = irElementType;
            }

            public override T Invoke(int idx)
            {
                nint ptr = handle + elementSize * idx;
                // The shared OfUnmanagedMarshaler converts the memory at ptr using the context,
                // the IR type and the .NET type.
                OfUnmanagedMarshalResult result = OfUnmanagedMarshaler.Instance.Marshal(ofUnmanagedContext, irElementType, ilElementType, ptr);
                // Only a MarshaledNewObject result yields a value, and its item is unboxed to T.
                // Any other result case falls through to a pooled format string applied to
                // typeof(T), and the formatted text goes to ThrowingMessageFunction, so the call
                // ends in an Exception.
                if (result is OfUnmanagedMarshalResult.MarshaledNewObject newObject)
                {
                    return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(newObject.item);
                }
                // try to give a sensible error message
                return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<Type, T>>(
                    new ThrowingMessageFunction<T>(),
                    new PrintfFormat<FSharpFunc<Type, T>, Unit, string, T, Type>(StringPool.ReadString(44606))).Invoke(typeof(T));
            }
        }

        /// <summary>
        /// Takes a message and throws it; its result type matches a curried index-then-value
        /// writer, so it type-checks wherever such a writer is expected.
        /// </summary>
        [Serializable]
        internal class ThrowingWriterFactory<T> : FSharpFunc<string, FSharpFunc<int, FSharpFunc<T, Unit>>>
        {
            internal ThrowingWriterFactory()
            {
            }

            public override FSharpFunc<int, FSharpFunc<T, Unit>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Second stage of a curried writer: holds a writer already applied to an index and passes
        /// each value on to it.
        /// </summary>
        [Serializable]
        internal class ForwardingWriter<T> : FSharpFunc<T, Unit>
        {
            /// <summary>
            /// Hidden from debugger variable views.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<T, Unit> innerWriter;

            internal ForwardingWriter(FSharpFunc<T, Unit> innerWriter)
            {
                this.innerWriter = innerWriter;
            }

            public override Unit Invoke(T arg30)
            {
                return innerWriter.Invoke(arg30);
            }
        }

        /// <summary>
        /// Curried adapter whose Invoke(idx) applies the inner factory to the index at once, so the
        /// index is fixed before any value arrives.
        /// </summary>
        [Serializable]
        internal class ForwardingWriterFactory<T> : FSharpFunc<int, FSharpFunc<T, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<T, Unit>> innerWriterFactory;

            internal ForwardingWriterFactory(FSharpFunc<int, FSharpFunc<T, Unit>> innerWriterFactory)
            {
                this.innerWriterFactory = innerWriterFactory;
            }

            public override FSharpFunc<T, Unit> Invoke(int arg20)
            {
                // The inner factory runs here on the index alone; for a two-argument
                // OptimizedClosures writer, this yields a partial application that the returned
                // wrapper completes with the value.
                FSharpFunc<T, Unit> innerWriter = innerWriterFactory.Invoke(arg20);
                return new ForwardingWriter<T>(innerWriter);
            }
        }

        /// <summary>
        /// Deriving from OptimizedClosures.FSharpFunc lets F# callers that supply the index and the
        /// value together call Invoke(int, T) directly. Callers that apply only the index get a
        /// partial application.
        /// </summary>
        [Serializable]
        internal class Int64Writer<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal Int64Writer(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                // (long)(object)value boxes the value and unboxes it as long, so any other T
                // throws InvalidCastException before memory is touched; 8 bytes are written at the
                // element address.
                Marshal.WriteInt64(handle + elementSize * idx, (long)(object)value);
                // F# represents the Unit value as null, so null is the normal result.
                return null;
            }
        }

        [Serializable]
        internal class Int32Writer<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal Int32Writer(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                // Writes 4 bytes at the element address; the boxed value must unbox as int.
                Marshal.WriteInt32(handle + elementSize * idx, (int)(object)value);
                return null;
            }
        }

        [Serializable]
        internal class Int16Writer<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal Int16Writer(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                // Writes 2 bytes at the element address; the boxed value must unbox as short.
                Marshal.WriteInt16(handle + elementSize * idx, (short)(object)value);
                return null;
            }
        }

        [Serializable]
        internal class ByteWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal ByteWriter(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                // Writes a single byte at the element address; the boxed value must unbox as byte.
                Marshal.WriteByte(handle + elementSize * idx, (byte)(object)value);
                return null;
            }
        }

        [Serializable]
        internal class IntPtrWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal IntPtrWriter(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                // Writes a native-sized integer at the element address; the boxed value must unbox
                // as nint.
                Marshal.WriteIntPtr(handle + elementSize * idx, (nint)(object)value);
                return null;
            }
        }

        [Serializable]
        internal class FloatWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal FloatWriter(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                nint ptr = handle + elementSize * idx;
                // Marshal has no WriteSingle, so the value is staged in a temporary float array
                // whose length comes from an EmbeddedData lookup.
                float[] result = new float[EmbeddedData.ReadInt32(48179)];
                // The slot written and the unbox to float both happen before any unmanaged memory
                // changes, so a wrong T throws with the buffer untouched.
                result[EmbeddedData.ReadInt32(48183)] = (float)(object)value;
                // Copies from the array into unmanaged memory at ptr; the start index and count
                // come from EmbeddedData and decide how many floats are written.
                Marshal.Copy(result, EmbeddedData.ReadInt32(48187), ptr, EmbeddedData.ReadInt32(48191));
                return null;
            }
        }

        [Serializable]
        internal class DoubleWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal DoubleWriter(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                nint ptr = handle + elementSize * idx;
                // Same staging as FloatWriter but with a double array, and a boxed value that must
                // unbox as double.
                double[] result = new double[EmbeddedData.ReadInt32(48195)];
                result[EmbeddedData.ReadInt32(48199)] = (double)(object)value;
                // The copy range from EmbeddedData decides how many doubles land at ptr onward.
                Marshal.Copy(result, EmbeddedData.ReadInt32(48203), ptr, EmbeddedData.ReadInt32(48207));
                return null;
            }
        }

        /// <summary>
        /// Writer that never writes: every call throws, whatever the index and value.
        /// </summary>
        [Serializable]
        internal class ThrowingWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            internal ThrowingWriter()
            {
            }

            public override Unit Invoke(int idx, T value)
            {
                throw new Exception(StringPool.ReadString(44653));
            }
        }

        /// <summary>
        /// Writer for elements that need conversion; ToUnmanagedMarshaler lays each managed value
        /// out at the element address.
        /// </summary>
        [Serializable]
        internal class ManagedObjectWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            /// <summary>
            /// Context passed to every marshaler call made by this writer.
            /// </summary>
            public ToUnmanagedMarshalContext tomctx;
            public nint handle;
            public nint elementSize;
            public IRType irElementType;

            internal ManagedObjectWriter(ToUnmanagedMarshalContext toUnmanagedContext, nint handle, nint elementSize, IRType irElementType)
            {
                this.tomctx = toUnmanagedContext;
                this.handle = handle;
                this.elementSize = elementSize;
                this.irElementType = irElementType;
            }

            public override Unit Invoke(int idx, T value)
            {
                nint ptr = handle + elementSize * idx;
                // Unlike the readers, no result is inspected and no .NET type field is passed; T
                // itself is given as the type argument.
                ToUnmanagedMarshaler.Instance.Marshal<T>(tomctx, irElementType, value, ptr);
                return null;
            }
        }

        /// <summary>
        /// Throws the supplied message; its result type matches a curried reader, so it type-checks
        /// wherever one is expected.
        /// </summary>
        [Serializable]
        internal class ThrowingReaderFactory<T> : FSharpFunc<string, FSharpFunc<int, T>>
        {
            internal ThrowingReaderFactory()
            {
            }

            public override FSharpFunc<int, T> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Passes idx unchanged to the wrapped reader and returns its result.
        /// </summary>
        [Serializable]
        internal class ForwardingReader<T> : FSharpFunc<int, T>
        {
            /// <summary>
            /// Hidden from debugger variable views.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, T> innerReader;

            internal ForwardingReader(FSharpFunc<int, T> innerReader)
            {
                this.innerReader = innerReader;
            }

            public override T Invoke(int arg20)
            {
                return innerReader.Invoke(arg20);
            }
        }

        [Serializable]
        internal class Int64Reader<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal Int64Reader(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // Reads 8 bytes at the element address; the boxed long must unbox as T.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadInt64(handle + elementSize * idx));
            }
        }

        [Serializable]
        internal class Int32Reader<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal Int32Reader(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // Reads 4 bytes at the element address; the boxed int must unbox as T.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadInt32(handle + elementSize * idx));
            }
        }

        [Serializable]
        internal class Int16Reader<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal Int16Reader(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                // Reads 2 bytes at the element address; the boxed short must unbox as T.
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadInt16(handle + elementSize * idx));
            }
        }

        /// <summary>
        /// Same reading logic as ByteReader: one byte per element, unboxed to T.
        /// </summary>
        [Serializable]
        internal class ByteReaderOf<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal ByteReaderOf(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadByte(handle + elementSize * idx));
            }
        }

        /// <summary>
        /// Same reading logic as IntPtrReader.
        /// </summary>
        [Serializable]
        internal class IntPtrReaderOf<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal IntPtrReaderOf(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(Marshal.ReadIntPtr(handle + elementSize * idx));
            }
        }

        /// <summary>
        /// Same flow as FloatReader, with its own EmbeddedData lookups for the array length, copy
        /// range and read index.
        /// </summary>
        [Serializable]
        internal class FloatReaderOf<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal FloatReaderOf(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                nint ptr = handle + elementSize * idx;
                float[] result = ArrayModule.ZeroCreate<float>(EmbeddedData.ReadInt32(48211));
                Marshal.Copy(ptr, result, EmbeddedData.ReadInt32(48215), EmbeddedData.ReadInt32(48219));
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(result[EmbeddedData.ReadInt32(48223)]);
            }
        }

        /// <summary>
        /// Same flow as DoubleReader, with its own EmbeddedData lookups.
        /// </summary>
        [Serializable]
        internal class DoubleReaderOf<T> : FSharpFunc<int, T>
        {
            public nint handle;
            public nint elementSize;

            internal DoubleReaderOf(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override T Invoke(int idx)
            {
                nint ptr = handle + elementSize * idx;
                double[] result = ArrayModule.ZeroCreate<double>(EmbeddedData.ReadInt32(48227));
                Marshal.Copy(ptr, result, EmbeddedData.ReadInt32(48231), EmbeddedData.ReadInt32(48235));
                return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(result[EmbeddedData.ReadInt32(48239)]);
            }
        }

        /// <summary>
        /// Throws on every call, using the same pooled message as ThrowingReader.
        /// </summary>
        [Serializable]
        internal class ThrowingIntReader<T> : FSharpFunc<int, T>
        {
            internal ThrowingIntReader()
            {
            }

            public override T Invoke(int idx)
            {
                throw new Exception(StringPool.ReadString(44503));
            }
        }

        /// <summary>
        /// Continuation for PrintFormatToStringThen that throws the formatted text, so no T is ever
        /// returned.
        /// </summary>
        [Serializable]
        internal class ThrowingMessageReader<T> : FSharpFunc<string, T>
        {
            internal ThrowingMessageReader()
            {
            }

            public override T Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Same flow as MarshaledObjectReader: only a MarshaledNewObject result is returned, and
        /// other results format typeof(T) into the same pooled string and throw through
        /// ThrowingMessageReader.
        /// </summary>
        [Serializable]
        internal class MarshaledValueReader<T> : FSharpFunc<int, T>
        {
            public OfUnmanagedMarshalContext ofUnmanagedContext;
            public nint handle;
            public nint elementSize;
            public Type ilElementType;
            public IRType irElementType;

            internal MarshaledValueReader(OfUnmanagedMarshalContext ofUnmanagedContext, nint handle, nint elementSize, Type ilElementType, IRType irElementType)
            {
                this.ofUnmanagedContext = ofUnmanagedContext;
                this.handle = handle;
                this.elementSize = elementSize;
                this.ilElementType = ilElementType;
                this.irElementType = irElementType;
            }

            public override T Invoke(int idx)
            {
                nint ptr = handle + elementSize * idx;
                OfUnmanagedMarshalResult result = OfUnmanagedMarshaler.Instance.Marshal(ofUnmanagedContext, irElementType, ilElementType, ptr);
                if (result is OfUnmanagedMarshalResult.MarshaledNewObject newObject)
                {
                    return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(newObject.item);
                }
                // try to give a sensible error message
                return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<Type, T>>(
                    new ThrowingMessageReader<T>(),
                    new PrintfFormat<FSharpFunc<Type, T>, Unit, string, T, Type>(StringPool.ReadString(44606))).Invoke(typeof(T));
            }
        }

        /// <summary>
        /// Takes a message and throws it; its result type matches a curried index-then-value
        /// writer.
        /// </summary>
        [Serializable]
        internal class ThrowingCurriedWriterFactory<T> : FSharpFunc<string, FSharpFunc<int, FSharpFunc<T, Unit>>>
        {
            internal ThrowingCurriedWriterFactory()
            {
            }

            public override FSharpFunc<int, FSharpFunc<T, Unit>> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Second stage of a curried writer, forwarding each value to the writer already applied to
        /// an index.
        /// </summary>
        [Serializable]
        internal class ForwardingUnitWriter<T> : FSharpFunc<T, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<T, Unit> innerWriter;

            internal ForwardingUnitWriter(FSharpFunc<T, Unit> innerWriter)
            {
                this.innerWriter = innerWriter;
            }

            public override Unit Invoke(T arg30)
            {
                return innerWriter.Invoke(arg30);
            }
        }

        /// <summary>
        /// Applies the inner factory to the index immediately and wraps the resulting one-argument
        /// writer in a ForwardingUnitWriter.
        /// </summary>
        [Serializable]
        internal class ForwardingUnitWriterFactory<T> : FSharpFunc<int, FSharpFunc<T, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<T, Unit>> innerWriterFactory;

            internal ForwardingUnitWriterFactory(FSharpFunc<int, FSharpFunc<T, Unit>> innerWriterFactory)
            {
                this.innerWriterFactory = innerWriterFactory;
            }

            public override FSharpFunc<T, Unit> Invoke(int arg20)
            {
                FSharpFunc<T, Unit> innerWriter = innerWriterFactory.Invoke(arg20);
                return new ForwardingUnitWriter<T>(innerWriter);
            }
        }

        /// <summary>
        /// Same behaviour as Int64Writer: the boxed value must unbox as long, and 8 bytes are
        /// written at handle + elementSize * idx.
        /// </summary>
        [Serializable]
        internal class Int64PointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal Int64PointerWriter(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                Marshal.WriteInt64(handle + elementSize * idx, (long)(object)value);
                return null;
            }
        }

        /// <summary>
        /// Same behaviour as Int32Writer: the boxed value must unbox as int, and 4 bytes are
        /// written at the element address.
        /// </summary>
        [Serializable]
        internal class Int32PointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            public nint handle;
            public nint elementSize;

            internal Int32PointerWriter(nint handle, nint elementSize)
            {
                this.handle = handle;
                this.elementSize = elementSize;
            }

            public override Unit Invoke(int idx, T value)
            {
                Marshal.WriteInt32(handle + elementSize * idx, (int)(object)value);
                return null;
            }
        }

        [Serializable]
        internal partial class Int16PointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
        {
            /// <summary>
            /// Address of element 0 in unmanaged memory.
            /// </summary>
            public nint handle;
            /// <summary>
            /// Byte stride between consecutive elements, multiplied by the index to locate each
            /// write.
            /// </summary>
            public nint elementSize;
        }
    }
}
