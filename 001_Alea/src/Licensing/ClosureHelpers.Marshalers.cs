/*
 * Wraps F# function values and small delegate targets used around GPU kernel lookup, printf-style
 * formatting, moving arrays between managed memory and native struct layouts, and CUDA occupancy
 * and attribute queries. The curried wrappers apply their inner function to the first argument and
 * wrap the partial result in a one-argument forwarder, so the caller gets back the same values the
 * inner function produces. The throwing closures are continuations for PrintFormatToStringThen:
 * they turn a formatted message into an exception while matching whatever result type the call
 * site expects. StreamMemoryBinding and ReferenceHandleGetter share a Memory's References
 * dictionary, so an object is copied to the device on first use and is then looked up in
 * GlobalExplicitMemoryTracker by the stored reference. The two struct marshalers write or read a
 * native handle plus one 64-bit length per array dimension, at offsets taken from the IR struct's
 * field layouts.
 */
namespace Licensing
{
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Diagnostics;
    using System.Text;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Collections.Concurrent;
    using Alea;

    internal static partial class ClosureHelpers
    {
        /// <summary>
        /// Second stage of a curried MethodInfo-then-Type kernel lookup; KernelResolver creates it
        /// around the partially applied inner function.
        /// </summary>
        [Serializable]
        internal class TypeToKernelFunc : FSharpFunc<Type, Kernel>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, Kernel> Inner;
            internal TypeToKernelFunc(FSharpFunc<Type, Kernel> inner)
            {
                this.Inner = inner;
            }
            /// <summary>
            /// Pure forwarding, so any exception thrown by Inner reaches the caller unchanged.
            /// </summary>
            public override Kernel Invoke(Type type)
            {
                return this.Inner.Invoke(type);
            }
        }
        /// <summary>
        /// Curried kernel lookup: applying a MethodInfo gives a function that still needs a Type
        /// before it yields a Kernel.
        /// </summary>
        [Serializable]
        internal class KernelResolver : FSharpFunc<MethodInfo, FSharpFunc<Type, Kernel>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, FSharpFunc<Type, Kernel>> Inner;
            internal KernelResolver(FSharpFunc<MethodInfo, FSharpFunc<Type, Kernel>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Type, Kernel> Invoke(MethodInfo method)
            {
                FSharpFunc<Type, Kernel> applied;
                // The inner function is applied once per method, and its partial result is kept
                // inside the wrapper for the second argument.
                applied = this.Inner.Invoke(method);
                // The wrapper only forwards, so resolving a Type later gives exactly what the
                // partial result would give.
                return new TypeToKernelFunc(applied);
            }
        }
        /// <summary>
        /// Predicate that is true only when a line is strictly longer than a threshold read from
        /// EmbeddedData; a null line throws NullReferenceException.
        /// </summary>
        [Serializable]
        internal class LongLineFilter2 : FSharpFunc<string, bool>
        {
            internal LongLineFilter2() : base()
            {
            }
            public override bool Invoke(string line)
            {
                // The threshold is read again on every call rather than cached, so every line is
                // compared against the current stored value.
                return line.Length > EmbeddedData.ReadInt32(48707);
            }
        }
        /// <summary>
        /// Identity on strings; the argument is returned as the same reference.
        /// </summary>
        [Serializable]
        internal class StringIdentity2 : FSharpFunc<string, string>
        {
            internal StringIdentity2() : base()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Another identity closure on strings, with the same behaviour as StringIdentity2.
        /// </summary>
        [Serializable]
        internal class StringPassThrough : FSharpFunc<string, string>
        {
            internal StringPassThrough() : base()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Second stage of a curried Type-then-MethodInfo name selector; it forwards to the partial
        /// result built by TypeMethodNameSelector.
        /// </summary>
        [Serializable]
        internal class MethodNameSelector : FSharpFunc<MethodInfo, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, string> Inner;
            internal MethodNameSelector(FSharpFunc<MethodInfo, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(MethodInfo method)
            {
                return this.Inner.Invoke(method);
            }
        }
        /// <summary>
        /// Applies the inner function to a Type and wraps the result, so the caller can finish the
        /// name lookup with a MethodInfo.
        /// </summary>
        [Serializable]
        internal class TypeMethodNameSelector : FSharpFunc<Type, FSharpFunc<MethodInfo, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<MethodInfo, string>> Inner;
            internal TypeMethodNameSelector(FSharpFunc<Type, FSharpFunc<MethodInfo, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<MethodInfo, string> Invoke(Type type)
            {
                FSharpFunc<MethodInfo, string> applied;
                applied = this.Inner.Invoke(type);
                return new MethodNameSelector(applied);
            }
        }
        /// <summary>
        /// Identity through Operators.Identity; a null input comes back as null, the same as with
        /// the plain identity closures.
        /// </summary>
        [Serializable]
        internal class StringIdentityOperator2 : FSharpFunc<string, string>
        {
            internal StringIdentityOperator2() : base()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }
        /// <summary>
        /// Identity used by LineAppender as the PrintFormatToStringThen continuation, so the
        /// formatted text is returned unchanged.
        /// </summary>
        [Serializable]
        internal class StringEcho2 : FSharpFunc<string, string>
        {
            internal StringEcho2() : base()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Final stage of a formatter that takes an int and then an object and produces a string.
        /// </summary>
        [Serializable]
        internal class ObjectToStringFunc : FSharpFunc<object, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, string> Inner;
            internal ObjectToStringFunc(FSharpFunc<object, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(object value)
            {
                return this.Inner.Invoke(value);
            }
        }
        [Serializable]
        internal class IntObjectFormatter2 : FSharpFunc<int, FSharpFunc<object, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<object, string>> Inner;
            internal IntObjectFormatter2(FSharpFunc<int, FSharpFunc<object, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<object, string> Invoke(int index)
            {
                FSharpFunc<object, string> applied;
                applied = this.Inner.Invoke(index);
                return new ObjectToStringFunc(applied);
            }
        }
        /// <summary>
        /// Two-argument closure derived from OptimizedClosures, so callers can pass the index and
        /// the value in one call; each call appends one formatted line to the shared Builder.
        /// </summary>
        [Serializable]
        internal class LineAppender : OptimizedClosures.FSharpFunc<int, object, Unit>
        {
            /// <summary>
            /// The builder is shared with whoever created the closure, so lines build up across
            /// calls in call order.
            /// </summary>
            public StringBuilder Builder;
            internal LineAppender(StringBuilder builder)
            {
                this.Builder = builder;
            }
            public override Unit Invoke(int i, object argument)
            {
                StringBuilder builder;
                builder = this.Builder;
                StringBuilder appended;
                FSharpFunc<int, FSharpFunc<object, string>> format;
                // The format is rebuilt from the pooled string on each call; its type says it
                // takes an int and then an object and yields a string.
                format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<object, string>>>(new StringEcho2(), 
                new PrintfFormat<FSharpFunc<int, FSharpFunc<object, string>>, Unit, string, string, Tuple<int, object>>(
                StringPool.ReadString(45012)));
                // InvokeFast supplies both arguments at once. For example, i = 2 with some
                // argument appends the format result for (2, argument) followed by a newline.
                appended = 
                builder.AppendLine(
                FSharpFunc<int, object>.InvokeFast<string>(new IntObjectFormatter2(format), i, argument));
                // Null is the runtime value of F# unit.
                return null;
            }
        }
        /// <summary>
        /// Captures a Gpu and a template, so Evaluate can be passed wherever a one-argument object
        /// delegate is needed; the value it receives is forwarded to LoadTemplateModule.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        internal sealed class GpuTemplateBinding<T>
        {
            public Gpu @this;
            public Template<Entry<T>> template;
            public GpuTemplateBinding(Gpu gpu, Template<Entry<T>> template)
            {
                this.@this = gpu;
                this.template = template;
            }
            internal object Evaluate(object value)
            {
                return ClosureHelpers.LoadTemplateModule<T>(this.@this, this.template, value);
            }
        }
        /// <summary>
        /// Continuation that raises the formatted message as an exception; it never returns, and
        /// its object result type only satisfies the closure signature.
        /// </summary>
        [Serializable]
        internal class ObjectFormatter2 : FSharpFunc<string, object>
        {
            internal ObjectFormatter2() : base()
            {
            }
            public override object Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Delegate target that copies a value to the device memory dst, on the stream when
        /// streamOpt is Some; ReferenceHandleGetter uses Evaluate as its GetOrAdd value factory.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        internal sealed class StreamMemoryBinding
        {
            public FSharpOption<Alea.Stream> streamOpt;
            public Memory dst;
            public StreamMemoryBinding(FSharpOption<Alea.Stream> streamOpt, Memory dst)
            {
                this.streamOpt = streamOpt;
                this.dst = dst;
            }
            internal object Evaluate(object value)
            {
                return ClosureHelpers.CopyArrayToDevice(this.streamOpt, this.dst, value);
            }
        }
        /// <summary>
        /// Throwing continuation typed to return a native pointer, so the caller's failure branch
        /// type-checks where a handle is expected.
        /// </summary>
        [Serializable]
        internal class ThrowNativePointerError : FSharpFunc<string, nint>
        {
            internal ThrowNativePointerError() : base()
            {
            }
            public override nint Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Maps a managed object to the native handle of the device memory that tracks it, copying
        /// the object to the device the first time it is seen.
        /// </summary>
        [Serializable]
        internal class ReferenceHandleGetter : FSharpFunc<object, nint>
        {
            public FSharpOption<Alea.Stream> streamOpt;
            public Memory dst;
            internal ReferenceHandleGetter(FSharpOption<Alea.Stream> streamOpt, Memory dst)
            {
                this.streamOpt = streamOpt;
                this.dst = dst;
            }
            public override nint Invoke(object o)
            {
                object reference;
                // GetOrAdd runs the factory only for a key not yet present; later calls with the
                // same object return the stored reference without copying again. A new binding and
                // delegate are still allocated on every call.
                reference = this.dst.References.GetOrAdd(o, new Func<object, object>(new StreamMemoryBinding(this.streamOpt, this.dst).Evaluate));
                FSharpOption<Tuple<Memory, long[]>> tracked;
                // The tracker is queried with the stored reference returned by GetOrAdd, not with
                // the original object.
                tracked = GlobalExplicitMemoryTracker.TryGetTracked(reference);
                if (tracked == null)
                {
                    // With no tracking entry, the pooled message is formatted and thrown through
                    // ThrowNativePointerError, so no handle is returned.
                    return PrintfModule.PrintFormatToStringThen<nint, nint>(new ThrowNativePointerError(), new PrintfFormat<nint, Unit, string, nint, Unit>(StringPool.ReadString(45051)));
                }
                else
                {
                    FSharpOption<Tuple<Memory, long[]>> found;
                    found = tracked;
                    // Only the Memory handle is used; the recorded length array is ignored on this
                    // path.
                    return found.Value.Item1.Handle;
                }
            }
        }
        /// <summary>
        /// Throwing continuation with a unit result, for call sites whose format ends in unit.
        /// </summary>
        [Serializable]
        internal class ThrowUnitError : FSharpFunc<string, Unit>
        {
            internal ThrowUnitError() : base()
            {
            }
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Throwing continuation typed as a two-dimensional array of T, so it fits where such an
        /// array is returned.
        /// </summary>
        [Serializable]
        internal class ThrowRectArrayError<T> : FSharpFunc<string, T[,]>
        {
            internal ThrowRectArrayError() : base()
            {
            }
            public override T[,] Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Two-argument multiply. For example, Invoke(3, 4) returns 12; in the default unchecked
        /// context, overflow wraps around rather than throwing.
        /// </summary>
        [Serializable]
        internal class LongMultiplier : OptimizedClosures.FSharpFunc<long, long, long>
        {
            internal LongMultiplier() : base()
            {
            }
            public override long Invoke(long x, long y)
            {
                return 
                x * y;
            }
        }
        /// <summary>
        /// Throwing continuation typed to return long.
        /// </summary>
        [Serializable]
        internal class ThrowLongError : FSharpFunc<string, long>
        {
            internal ThrowLongError() : base()
            {
            }
            public override long Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Final stage of a curried int-then-int function that returns a long.
        /// </summary>
        [Serializable]
        internal class IntToLongFunc : FSharpFunc<int, long>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, long> Inner;
            internal IntToLongFunc(FSharpFunc<int, long> inner)
            {
                this.Inner = inner;
            }
            public override long Invoke(int value)
            {
                return 
                this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Applies the first int and wraps the partial function, so the second int completes the
        /// call.
        /// </summary>
        [Serializable]
        internal class IntToIntLongFactory : FSharpFunc<int, FSharpFunc<int, long>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, long>> Inner;
            internal IntToIntLongFactory(FSharpFunc<int, FSharpFunc<int, long>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int, long> Invoke(int value)
            {
                FSharpFunc<int, long> applied;
                applied = this.Inner.Invoke(value);
                return new IntToLongFunc(applied);
            }
        }
        /// <summary>
        /// Marshals a managed array into a native struct whose first slot is a pointer to device
        /// memory and whose later field holds the per-dimension lengths.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        internal sealed class StructToUnmanagedMarshaler : Alea.Builders.ICustomToUnmanagedMarshaler
        {
            Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Alea.Builders.ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext context, Alea.Constructs.IRType irType, object value, nint ptr)
            {
                // Only IR struct types are handled; any other type gets None, meaning this
                // marshaler did not write anything.
                if (irType.TryStruct != null)
                {
                    Array array;
                    // The value is assumed to be an Array; anything else fails here with
                    // InvalidCastException.
                    array = (Array)value;
                    Tuple<nint, long[]> handleAndLengths;
                    nint handle;
                    long[] lengths;
                    int rank, index, last;
                    FSharpOption<Tuple<Memory, long[]>> tracked;
                    // An array that is already tracked reuses its Memory handle and recorded
                    // lengths, and takes no new tracking step.
                    tracked = GlobalExplicitMemoryTracker.TryGetTracked(array);
                    if (tracked == null)
                    {
                        FSharpOption<FSharpFunc<object, nint>> track;
                        track = context.trackingOption;
                        // An untracked array needs a tracking function from the context; without
                        // one, marshaling throws before anything is written.
                        if (track == null)
                        {
                            throw new Exception(StringPool.ReadString(45076));
                        }
                        FSharpOption<FSharpFunc<object, nint>> someTrack;
                        someTrack = track;
                        nint trackedHandle;
                        // The tracking function runs before the lengths are read and returns the
                        // native handle written into the struct.
                        trackedHandle = someTrack.Value.Invoke(array);
                        rank = array.Rank;
                        // The rank is checked against a stored bound, and a failure throws
                        // ArgumentException with the standard non-negative input message.
                        if (rank < EmbeddedData.ReadInt32(48711))
                        {
                            throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, StringPool.ReadString(19730));
                        }
                        lengths = new long[rank];
                        handle = trackedHandle;
                        index = EmbeddedData.ReadInt32(48715);
                        last = rank - EmbeddedData.ReadInt32(48719);
                        // The do-while is guarded so an empty index range writes nothing; the loop
                        // ends only when index lands exactly on last plus the read value.
                        if (last >= index)
                        {
                            do
                            {
                                // GetLongLength gives each dimension's size; for example, a 3-by-4
                                // array yields 3 for dimension 0 and 4 for dimension 1.
                                lengths[index] = array.GetLongLength(index);
                                index = index + EmbeddedData.ReadInt32(48723);
                            } while (index != last + EmbeddedData.ReadInt32(48727));
                        }
                        handleAndLengths = new Tuple<nint, long[]>(handle, lengths);
                    }
                    else
                    {
                        FSharpOption<Tuple<Memory, long[]>> found;
                        found = tracked;
                        Memory memory;
                        memory = found.Value.Item1;
                        lengths = found.Value.Item2;
                        // On the tracked path the lengths come from the tracker record, not from
                        // the array itself.
                        handleAndLengths = new Tuple<nint, long[]>(memory.Handle, lengths);
                    }
                    Tuple<nint, long[]> pair;
                    pair = handleAndLengths;
                    lengths = pair.Item2;
                    handle = pair.Item1;
                    Alea.Constructs.IRStructFieldLayout[] layouts;
                    layouts = irType.Struct.FieldLayouts;
                    // The handle goes at offset zero of the native struct, so the struct's first
                    // field must be pointer-sized.
                    Marshal.WriteIntPtr(ptr, handle);
                    nint lengthsPtr;
                    // The lengths block starts at the offset of one field layout, selected by a
                    // stored index.
                    lengthsPtr = ptr + layouts[EmbeddedData.ReadInt32(48731)].OffsetBytes;
                    rank = lengths.Length;
                    index = EmbeddedData.ReadInt32(48735);
                    last = rank - EmbeddedData.ReadInt32(48739);
                    if (last >= index)
                    {
                        do
                        {
                            // Lengths are written contiguously as 8-byte values; for example,
                            // index 1 is written at lengthsPtr plus 8.
                            Marshal.WriteInt64(lengthsPtr + sizeof(long) * index, lengths[index]);
                            index = index + EmbeddedData.ReadInt32(48743);
                        } while (index != last + EmbeddedData.ReadInt32(48747));
                    }
                    // Some(unit) signals that this marshaler handled the value and wrote it into
                    // ptr.
                    return FSharpOption<Unit>.Some(null);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Reverse of StructToUnmanagedMarshaler: it either routes an in-place target to the
        /// context's tracking function or builds a new array sized from native lengths and fills
        /// it.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        internal sealed class StructOfUnmanagedMarshaler : Alea.Builders.ICustomOfUnmanagedMarshaler
        {
            Microsoft.FSharp.Core.FSharpOption<Alea.OfUnmanagedMarshalResult> Alea.Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, Alea.Constructs.IRType irType, System.Type type, nint ptr)
            {
                if (irType.TryStruct != null)
                {
                    FSharpOption<object> inplace;
                    // When the context supplies an object to fill in place, that path is tried
                    // before a new array is allocated.
                    inplace = context.inplaceObject;
                    Array array;
                    if (inplace != null)
                    {
                        FSharpOption<object> someInplace;
                        someInplace = inplace;
                        object target;
                        target = someInplace.Value;
                        // The null test gives 1 for null and 0 otherwise; the in-place path runs
                        // only when that result matches the stored value, and otherwise control
                        // falls through to allocating a new array.
                        if ((LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(target, null) ? 1 : 0) == 
                        EmbeddedData.ReadInt32(48751))
                        {
                            target = someInplace.Value;
                            array = (Array)target;
                            // Only untracked in-place arrays go to context.trackOption; a tracked
                            // in-place array throws at the else branch instead.
                            if (GlobalExplicitMemoryTracker.TryGetTracked(array) == null)
                            {
                                FSharpOption<FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>>> track;
                                track = context.trackOption;
                                if (track == null)
                                {
                                    throw new Exception(StringPool.ReadString(45193));
                                }
                                FSharpOption<FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>>> someTrack;
                                someTrack = track;
                                FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>> trackFunc;
                                trackFunc = someTrack.Value;
                                FSharpOption<OfUnmanagedMarshalResult> result;
                                result = trackFunc.Invoke(array);
                                // A tracking function that returns None is an error, because the
                                // in-place path has no result of its own.
                                if (result == null)
                                {
                                    throw new Exception(StringPool.ReadString(45316));
                                }
                                else
                                {
                                    FSharpOption<OfUnmanagedMarshalResult> someResult;
                                    someResult = result;
                                    // The tracking function's result is wrapped again in a new
                                    // Some and returned as it is.
                                    return FSharpOption<OfUnmanagedMarshalResult>.Some(someResult.Value);
                                }
                            }
                            else
                            {
                                throw new Exception(StringPool.ReadString(45443));
                            }
                        }
                    }
                    int rank;
                    // GetArrayRank throws ArgumentException if the target type is not an array
                    // type.
                    rank = type.GetArrayRank();
                    if (rank < EmbeddedData.ReadInt32(48755))
                    {
                        throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputMustBeNonNegativeString, StringPool.ReadString(19730));
                    }
                    int index, last;
                    long[] lengths;
                    long[] buffer;
                    buffer = new long[rank];
                    index = EmbeddedData.ReadInt32(48759);
                    last = rank - EmbeddedData.ReadInt32(48763);
                    if (last >= index)
                    {
                        do
                        {
                            // One long per dimension is read from native memory through
                            // ReadLongSlot, building the shape of the new array.
                            buffer[index] = ClosureHelpers.ReadLongSlot(ptr, index);
                            index = index + EmbeddedData.ReadInt32(48767);
                        } while (index != last + EmbeddedData.ReadInt32(48771));
                    }
                    lengths = buffer;
                    // CreateInstance with long lengths gives an array of the element type; for
                    // example, lengths {2, 5} give a 2-by-5 array.
                    array = Array.CreateInstance(type.GetElementType(), lengths);
                    // The new array is filled from the native data at ptr after its shape is
                    // fixed.
                    ClosureHelpers.CopyNativeToArray(ptr, array);
                    // The result is marked as a newly created object, unlike the in-place path,
                    // which returns the tracker's result.
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(array));
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Each call builds a separate MarshalerRegistry; nothing is cached here.
        /// </summary>
        [Serializable]
        internal class LazyMarshalerRegistryFactory : FSharpFunc<Unit, MarshalerRegistry>
        {
            internal LazyMarshalerRegistryFactory() : base()
            {
            }
            public override MarshalerRegistry Invoke(Unit unitVar)
            {
                return new MarshalerRegistry();
            }
        }
        /// <summary>
        /// Generic throwing continuation for any result type T.
        /// </summary>
        [Serializable]
        internal class ThrowGenericError<T> : FSharpFunc<string, T>
        {
            internal ThrowGenericError() : base()
            {
            }
            public override T Invoke(string message)
            {
                throw new Exception(message);
            }
        }
        /// <summary>
        /// Final stage of a curried int-then-pointer action that returns unit.
        /// </summary>
        [Serializable]
        internal class PointerUnitAction : FSharpFunc<nint, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<nint, Unit> Inner;
            internal PointerUnitAction(FSharpFunc<nint, Unit> inner)
            {
                this.Inner = inner;
            }
            public override Unit Invoke(nint pointer)
            {
                return 
                this.Inner.Invoke(pointer);
            }
        }
        /// <summary>
        /// Applies the int and wraps the partial action, so a native pointer completes the call.
        /// </summary>
        [Serializable]
        internal class IntPointerActionFactory : FSharpFunc<int, FSharpFunc<nint, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<nint, Unit>> Inner;
            internal IntPointerActionFactory(FSharpFunc<int, FSharpFunc<nint, Unit>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<nint, Unit> Invoke(int value)
            {
                FSharpFunc<nint, Unit> applied;
                applied = this.Inner.Invoke(value);
                return new PointerUnitAction(applied);
            }
        }
        /// <summary>
        /// Holds a kernel together with block size and dynamic shared memory size as a deferred
        /// request.
        /// </summary>
        [Serializable]
        internal class EvalActiveBlocks : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Kernel @this;
            public int blockSize;
            public int dynamicSMemSize;
            internal EvalActiveBlocks(Kernel kernel, int blockSize, int dynamicSMemSize)
            {
                this.@this = kernel;
                this.blockSize = blockSize;
                this.dynamicSMemSize = dynamicSMemSize;
            }

            /// <summary>
            /// Asks the driver how many blocks of this kernel fit on one multiprocessor, given the
            /// captured block size and dynamic shared memory size.
            /// </summary>
            public override unsafe int Invoke(Unit unitVar)
            {
                int blocks = 0;
                // The driver writes into the stack local through its address, which is valid only
                // during the call; the shared memory size is passed as a pointer-sized integer,
                // and the status goes to cuSafeCall.
                CUDAInterop.cuSafeCall(DriverEntryPoints.OccupancyMaxActiveBlocksPerMultiprocessor.Value.Invoke((IntPtr)(&blocks), this.@this.handle, this.blockSize, (IntPtr)this.dynamicSMemSize));
                return blocks;
            }
        }
        /// <summary>
        /// Same occupancy query as EvalActiveBlocks, with an extra OccupancyFlag value that changes
        /// how the driver computes the result.
        /// </summary>
        [Serializable]
        internal class EvalActiveBlocksWithFlags : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Kernel @this;
            public int blockSize;
            public int dynamicSMemSize;
            public OccupancyFlag flags;
            internal EvalActiveBlocksWithFlags(Kernel kernel, int blockSize, int dynamicSMemSize, OccupancyFlag flags)
            {
                this.@this = kernel;
                this.blockSize = blockSize;
                this.dynamicSMemSize = dynamicSMemSize;
                this.flags = flags;
            }

            public override unsafe int Invoke(Unit unitVar)
            {
                int blocks = 0;
                // The flags are passed to the driver as an unsigned 32-bit value.
                CUDAInterop.cuSafeCall(DriverEntryPoints.OccupancyMaxActiveBlocksPerMultiprocessorWithFlags.Value.Invoke((IntPtr)(&blocks), this.@this.handle, this.blockSize, (IntPtr)this.dynamicSMemSize, (uint)this.flags));
                return blocks;
            }
        }
        /// <summary>
        /// Deferred read of a single integer function attribute for this kernel's handle.
        /// </summary>
        [Serializable]
        internal class EvalFunctionAttribute : FSharpFunc<Unit, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Kernel @this;
            public CUDAInterop.CUfunction_attribute_enum attr;
            internal EvalFunctionAttribute(Kernel kernel, CUDAInterop.CUfunction_attribute_enum attr)
            {
                this.@this = kernel;
                this.attr = attr;
            }

            public override unsafe int Invoke(Unit unitVar)
            {
                int value = 0;
                // The driver entry point takes the output address first, then the attribute and
                // the function handle; the value is filled in place.
                CUDAInterop.cuSafeCall(DriverEntryPoints.FuncGetAttribute.Value.Invoke((IntPtr)(&value), this.attr, this.@this.handle));
                return value;
            }
        }
        /// <summary>
        /// Each call returns a fresh empty list, so callers never share one instance.
        /// </summary>
        [Serializable]
        internal class ObjectListFactory : FSharpFunc<Unit, List<object>>
        {
            internal ObjectListFactory() : base()
            {
            }
            public override List<object> Invoke(Unit unitVar)
            {
                return new List<object>();
            }
        }
    }
}
