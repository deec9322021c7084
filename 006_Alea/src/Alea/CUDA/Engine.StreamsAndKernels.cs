/*
 * Wraps CUDA driver objects (streams, events, module globals and kernels) in .NET types that hold
 * the raw handle together with the worker and worker thread it came from. Driver calls are not
 * made inline: each is packed into a small FSharpFunc closure (the Action, Getter and Setter
 * classes) and handed to WorkerThread.Eval, whose return value is passed back to the caller.
 * Stream and Event keep their handle in an option that Dispose clears, so later reads of Handle
 * throw. Kernel reads function attributes lazily and routes its configuration through eval.
 * Kernel<T> owns an unmanaged parameter buffer and forwards each launch, with a LaunchParam's
 * grid, block, shared-memory size and optional stream, to the resource's CULaunch function.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Alea.CUDA.Driver;
using static Alea.CUDA.Common;
using static Alea.CUDA.Primitive;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
    public static partial class Engine
    {
        /// <summary>
        /// Builds an async that first switches to the worker thread's synchronization context and
        /// then runs f there, returning f's value as the async result.
        /// </summary>
        [Serializable]
        internal class ContextSwitchAsync<T> : FSharpFunc<Unit, FSharpAsync<T>>
        {
            /// <summary>
            /// Worker thread whose synchronizationContext is used; it is read when Invoke runs, not
            /// when the closure is built.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Engine.WorkerThread @this;
            public FSharpFunc<Unit, T> f;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpAsync<T> Invoke(Unit unitVar)
            {
                // Bind orders the steps: the context switch completes before the continuation
                // evaluates f, so f never runs on the thread that started the async.
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Bind<Unit, T>(FSharpAsync.SwitchToContext(this.@this.synchronizationContext.Value), new Engine.AsyncEvalClosure<T>(f));
            }
        }

        /// <summary>
        /// Continuation used after the context switch: it calls f and wraps the already computed
        /// value in a finished async via Return.
        /// </summary>
        [Serializable]
        internal class AsyncEvalClosure<T> : FSharpFunc<Unit, FSharpAsync<T>>
        {
            public FSharpFunc<Unit, T> f;

            internal AsyncEvalClosure(FSharpFunc<Unit, T> f)
            {
                this.f = f;
            }

            public override FSharpAsync<T> Invoke(Unit unitVar)
            {
                // F# compiles the unit value as null, so f.Invoke(null) is a call with ().
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Return<T>(f.Invoke(null));
            }
        }

        /// <summary>
        /// Owns one driver stream handle and remembers the worker and thread it was created for, so
        /// destruction goes through the same thread's Eval.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class Stream : DisposableObject
        {
            internal Engine.Worker worker;
            internal Engine.WorkerThread thread;
            /// <summary>
            /// Some(handle) while the stream is live and null (F# None) after Dispose; Handle
            /// relies on this to detect use after disposal.
            /// </summary>
            internal FSharpOption<nint> optionalHandle;

            /// <summary>
            /// The thread is copied from worker.thread once here, so later changes to the worker's
            /// thread field do not move this stream.
            /// </summary>
            internal Stream(Engine.Worker worker, hstream_t hstream)
            {
                this.worker = worker;
                this.thread = worker.thread;
                this.optionalHandle = FSharpOption<nint>.Some(hstream.Handle);
            }

            public nint Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<nint> handleOption = this.optionalHandle;
                    // A null option is F# None, which only Dispose produces; any later read of
                    // Handle, including from a launch or event record, throws here.
                    if (object.ReferenceEquals(handleOption, null))
                    {
                        throw new Exception("already disposed");
                    }
                    else
                    {
                        return handleOption.Value;
                    }
                }
            }

            public Engine.WorkerThread Thread
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.thread;
                }
            }

            public Engine.Worker Worker
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.worker;
                }
            }

            /// <summary>
            /// A second Dispose does nothing but call the base, because the handle option is
            /// already null after the first one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                if (this.optionalHandle != null)
                {
                    try
                    {
                        // The destroy action reads stream.Handle when it runs, so the option must
                        // still be Some at this point; clearing it first would make the action
                        // throw and the handle would never be destroyed.
                        this.thread.Eval<Unit>(new Engine.StreamDisposeAction(this));
                    }
                    catch (Exception)
                    {
                    }
                    // Errors from the destroy call are swallowed above, so the handle is marked
                    // gone even when the driver call failed.
                    this.optionalHandle = null;
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Owns one driver event handle, using the same option-based disposal pattern as Stream and
        /// sending every driver call through its thread's Eval.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class Event : DisposableObject
        {
            internal Engine.Worker worker;
            internal Engine.WorkerThread thread;
            /// <summary>
            /// Some(handle) while live, null after Dispose; Handle throws "already disposed" once
            /// it is null.
            /// </summary>
            internal FSharpOption<nint> optionalHandle;

            internal Event(Engine.Worker worker, hevent_t hevent)
            {
                this.worker = worker;
                this.thread = worker.thread;
                this.optionalHandle = FSharpOption<nint>.Some(hevent.Handle);
            }

            public nint Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<nint> handleOption = this.optionalHandle;
                    if (object.ReferenceEquals(handleOption, null))
                    {
                        throw new Exception("already disposed");
                    }
                    else
                    {
                        return handleOption.Value;
                    }
                }
            }

            public Engine.WorkerThread Thread
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.thread;
                }
            }

            public Engine.Worker Worker
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.worker;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                if (this.optionalHandle != null)
                {
                    try
                    {
                        // As in Stream, the action reads Handle itself, so the option is cleared
                        // only after the action has run.
                        this.thread.Eval<Unit>(new Engine.EventDisposeAction(this));
                    }
                    catch (Exception)
                    {
                    }
                    // Cleared even if the destroy failed, because the exception is discarded.
                    this.optionalHandle = null;
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Passing no stream records on handle 0, which the CUDA driver treats as the default
            /// (NULL) stream; a disposed stream throws from its Handle before any work is queued.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Record([OptionalArgument] FSharpOption<Engine.Stream> stream)
            {
                nint streamHandle;
                if (stream != null)
                {
                    streamHandle = stream.Value.Handle;
                }
                else
                {
                    streamHandle = 0;
                }
                // The record call runs through this event's thread, not the stream's thread, so
                // the two are expected to share a context.
                this.thread.Eval<Unit>(new Engine.EventRecordAction(this, streamHandle));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Synchronize()
            {
                // cuEventSynchronize blocks the thread running the action until the work captured
                // by the last Record has finished.
                this.thread.Eval<Unit>(new Engine.EventSynchronizeAction(this));
            }

            /// <summary>
            /// Both events must report the same thread ID, because the elapsed-time query runs on a
            /// single thread through start's Eval; otherwise an exception is thrown before any
            /// driver call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double ElapsedMilliseconds(Engine.Event start, Engine.Event stop)
            {
                Guid startThreadId = start.Thread.ID;
                Guid stopThreadId = stop.Thread.ID;
                // The Guid IDs are compared by value with F# structural equality, not by
                // reference.
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Guid>(startThreadId, stopThreadId))
                {
                    throw new Exception("events are not create in the same thread");
                }
                else
                {
                    // The driver returns a float; EventElapsedAction widens it to double, so the
                    // result has no more precision than a float.
                    return start.Thread.Eval<double>(new Engine.EventElapsedAction(start, stop));
                }
            }
        }

        /// <summary>
        /// Closure that destroys the stream's driver handle; it runs inside Eval and reads
        /// stream.Handle at that time, so it must run before the handle option is cleared.
        /// </summary>
        [Serializable]
        internal class StreamDisposeAction : FSharpFunc<Unit, Unit>
        {
            public Engine.Stream stream;

            internal StreamDisposeAction(Engine.Stream stream)
            {
                this.stream = stream;
            }

            public override Unit Invoke(Unit unitVar)
            {
                // cuSafeCall receives the driver result code for cuStreamDestroy.
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuStreamDestroy(stream.Handle));
                // Returns F# unit, which is null in compiled form.
                return null;
            }
        }

        [Serializable]
        internal class EventDisposeAction : FSharpFunc<Unit, Unit>
        {
            public Engine.Event @event;

            internal EventDisposeAction(Engine.Event @event)
            {
                this.@event = @event;
            }

            public override Unit Invoke(Unit unitVar)
            {
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuEventDestroy(@event.Handle));
                return null;
            }
        }

        /// <summary>
        /// Closure that records the event on a stream given as a raw handle; 0 selects the default
        /// stream.
        /// </summary>
        [Serializable]
        internal class EventRecordAction : FSharpFunc<Unit, Unit>
        {
            public Engine.Event @event;
            /// <summary>
            /// Captured when Record is called, so a stream disposed between Record and the action
            /// running still passes its old handle value.
            /// </summary>
            public nint streamHandle;

            internal EventRecordAction(Engine.Event @event, nint streamHandle)
            {
                this.@event = @event;
                this.streamHandle = streamHandle;
            }

            public override Unit Invoke(Unit unitVar)
            {
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuEventRecord(@event.Handle, streamHandle));
                return null;
            }
        }

        /// <summary>
        /// Closure that waits on the event through cuEventSynchronize.
        /// </summary>
        [Serializable]
        internal class EventSynchronizeAction : FSharpFunc<Unit, Unit>
        {
            public Engine.Event @event;

            internal EventSynchronizeAction(Engine.Event @event)
            {
                this.@event = @event;
            }

            public override Unit Invoke(Unit unitVar)
            {
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuEventSynchronize(@event.Handle));
                return null;
            }
        }

        /// <summary>
        /// Closure that asks the driver for the time between two recorded events.
        /// </summary>
        [Serializable]
        internal class EventElapsedAction : FSharpFunc<Unit, double>
        {
            public Engine.Event start;
            public Engine.Event stop;

            internal EventElapsedAction(Engine.Event start, Engine.Event stop)
            {
                this.start = start;
                this.stop = stop;
            }

            public override double Invoke(Unit unitVar)
            {
                float milliseconds;
                // Both Handle reads happen inside Eval, so a disposed start or stop event throws
                // on the worker side and the exception is passed back through Eval.
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuEventElapsedTime(out milliseconds, start.Handle, stop.Handle));
                // The float from the driver converts implicitly to double on return.
                return milliseconds;
            }
        }

        /// <summary>
        /// Non-generic view of a module global array: its device address plus the thread and
        /// program it belongs to. It has no Dispose of its own.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class GlobalArray
        {
            internal Engine.WorkerThread thread;
            internal Engine.Program program;
            internal nint handle;

            public nint Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.handle;
                }

            }

            public Engine.WorkerThread Thread
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.thread;
                }

            }

            public Engine.Program Program
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.program;
                }

            }
        }

        /// <summary>
        /// Typed global array that adds element-wise copy to and from the host, sized by the
        /// resource's Length.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class GlobalArray<T> : Engine.GlobalArray
        {
            /// <summary>
            /// Hides the base class thread field; the constructor sets both so the inherited Thread
            /// property and this class's methods see the same thread.
            /// </summary>
            internal Engine.WorkerThread thread;
            internal Resources.GlobalArray<T> resource;
            /// <summary>
            /// Typed device pointer built from the same raw handle as the base Handle property.
            /// </summary>
            internal deviceptr<T> ptr;

            internal GlobalArray(nint handle, Engine.WorkerThread thread, Engine.Program program, Resources.GlobalArray<T> resource)
            {
                base.thread = thread;
                this.program = program;
                this.handle = handle;
                this.thread = thread;
                this.resource = resource;
                this.ptr = new deviceptr<T>(handle);
            }

            public deviceptr<T> Ptr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.ptr;
                }

            }

            /// <summary>
            /// Copies from host to device starting at element 0, never more than either side's
            /// length; for data.Length 10 and resource.Length 8 the count is 8, and for data.Length
            /// 5 it is 5.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Scatter(T[] data)
            {
                Engine.WorkerThread workerThread = this.thread;
                T[] source = data;
                deviceptr<T> target = this.ptr;
                int offset = 0;
                // A null data array throws here, before any copy starts.
                int dataLength = data.Length;
                int resourceLength = this.resource.Length;
                int count;
                if (dataLength < resourceLength)
                {
                    count = dataLength;
                }
                else
                {
                    count = resourceLength;
                }
                Engine.MemoryUtil.scatter<T>(workerThread, source, target, offset, count);
            }

            /// <summary>
            /// Always returns an array of the full resource length, zero-initialized by ZeroCreate
            /// and then filled from device index 0 onward.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public T[] Gather()
            {
                T[] result = ArrayModule.ZeroCreate<T>(this.resource.Length);
                Engine.MemoryUtil.gather<T>(this.thread, this.ptr, result, 0, this.resource.Length);
                return result;
            }
        }

        /// <summary>
        /// Non-generic view of a module global variable: its handle, thread and program.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class GlobalVariable
        {
            internal Engine.WorkerThread thread;
            internal Engine.Program program;
            internal nint handle;

            public nint Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.handle;
                }

            }

            public Engine.WorkerThread Thread
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.thread;
                }

            }

            public Engine.Program Program
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.program;
                }

            }
        }

        /// <summary>
        /// Typed global variable; the pointer is built from the handle, and the resource argument
        /// is not kept.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class GlobalVariable<T> : Engine.GlobalVariable
        {
            /// <summary>
            /// Hides the base class thread field; both are set to the same value in the
            /// constructor.
            /// </summary>
            internal Engine.WorkerThread thread;
            internal deviceptr<T> ptr;

            internal GlobalVariable(nint handle, Engine.WorkerThread thread, Engine.Program program, Resources.GlobalVariable<T> resource)
            {
                base.thread = thread;
                this.program = program;
                this.handle = handle;
                this.thread = thread;
                this.ptr = new deviceptr<T>(handle);
            }

            public deviceptr<T> Ptr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.ptr;
                }

            }

            /// <summary>
            /// Writes a single value by wrapping it in a one-element array and copying count 1 to
            /// offset 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Scatter(T data)
            {
                Engine.MemoryUtil.scatter<T>(this.thread, new T[]{data}, this.ptr, 0, 1);
            }
        }

        /// <summary>
        /// Bundles the launch geometry, dynamic shared memory size and an optional stream that
        /// Kernel&lt;T&gt;.Launch and cuLaunch read.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class LaunchParam
        {
            /// <summary>
            /// Null (F# None) means the default stream; StreamHandle then yields 0.
            /// </summary>
            internal FSharpOption<Engine.Stream> stream;
            internal int sharedMemorySize;
            internal dim3 gridDim;
            internal dim3 blockDim;

            /// <summary>
            /// No checks are made here: the dimensions, size and stream are stored as given and
            /// checked only by the driver at launch.
            /// </summary>
            public LaunchParam(dim3 gridDim, dim3 blockDim, int sharedMemorySize, FSharpOption<Engine.Stream> stream)
            {
                this.gridDim = gridDim;
                this.blockDim = blockDim;
                this.sharedMemorySize = sharedMemorySize;
                this.stream = stream;
            }

            /// <summary>No shared memory, on the default stream.</summary>
            public LaunchParam(dim3 gridDim, dim3 blockDim) : this(gridDim, blockDim, 0, null)
            {
            }

            public dim3 GridDim
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.gridDim;
                }

            }

            public dim3 BlockDim
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.blockDim;
                }

            }

            public int SharedMemorySize
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.sharedMemorySize;
                }

            }

            public FSharpOption<Engine.Stream> Stream
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.stream;
                }
            }

            /// <summary>
            /// Reads the stream's Handle each time it is called, so a LaunchParam holding a
            /// disposed stream throws when a launch reads this property.
            /// </summary>
            public nint StreamHandle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<Engine.Stream> streamOption = this.stream;
                    if (streamOption != null)
                    {
                        return streamOption.Value.Handle;
                    }
                    return 0;
                }

            }

            /// <summary>
            /// True exactly when no stream option was supplied, whether or not some stream exists
            /// elsewhere.
            /// </summary>
            public bool IsDefaultStream
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return object.ReferenceEquals(this.stream, null);
                }

            }

            /// <summary>
            /// Builds a launch-style summary string. With shared size 0 and no stream both optional
            /// slots are empty strings; with shared size 1024 the third slot reads "shared=1024".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                string sharedText;
                if (this.sharedMemorySize == 0)
                {
                    sharedText = "";
                }
                else
                {
                    // Formats through an F# printf-style format and applies it to the shared size
                    // at once.
                    sharedText = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("shared=%i")).Invoke(this.sharedMemorySize);
                }
                FSharpOption<Engine.Stream> streamOption = this.stream;
                string streamText;
                if (streamOption != null)
                {
                    Engine.Stream launchStream = streamOption.Value;
                    // %A formats the raw handle value; reading Handle throws if the stream has
                    // been disposed.
                    streamText = PrintfModule.PrintFormatToStringThen<FSharpFunc<nint, string>>(new PrintfFormat<FSharpFunc<nint, string>, Unit, string, string, nint>("stream=%A")).Invoke(launchStream.Handle);
                }
                else
                {
                    streamText = "";
                }
                // The format is a curried function of grid, block, shared text and stream text, in
                // that order.
                FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<string, FSharpFunc<string, string>>>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<string, FSharpFunc<string, string>>>>>(new PrintfFormat<FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<dim3, dim3, string, string>>("block kernel <<< %A, %A, %s, %s >>>"));
                // InvokeFast supplies all four arguments in one call through the wrapper, which
                // passes the first argument on to format.
                return FSharpFunc<dim3, dim3>.InvokeFast<string, string, string>(new Engine.Dim3PairCurriedFunc(format), this.gridDim, this.blockDim, sharedText, streamText);
            }
        }

        /// <summary>
        /// Curried wrapper around the launch format that forwards the first argument to format and
        /// returns the rest of the curried function, so it yields the same string as calling format
        /// directly.
        /// </summary>
        [Serializable]
        internal class Dim3PairCurriedFunc : FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            public FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<string, FSharpFunc<string, string>>>> format;

            internal Dim3PairCurriedFunc(FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<string, FSharpFunc<string, string>>>> format)
            {
                this.format = format;
            }

            public override FSharpFunc<dim3, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(dim3 gridDim)
            {
                // Gives back format partially applied to the grid size; the later arguments are
                // applied to that result.
                return format.Invoke(gridDim);
            }
        }

        /// <summary>
        /// Wraps a loaded kernel function handle. Attributes are read lazily, cache and
        /// shared-memory configuration go through eval, and an initCount guard rejects member
        /// access before the constructor finishes.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class Kernel : DisposableObject
        {
            internal Engine.WorkerThread thread;
            internal Resources.Kernel resource;
            internal Engine.Program program;
            internal nint handle;
            /// <summary>
            /// Self-reference cell filled with this at the end of the constructor; eval keeps its
            /// contents alive and CheckThis fails if it is still null.
            /// </summary>
            internal FSharpRef<Engine.Kernel> @this;
            /// <summary>
            /// Holds the last value set through CacheConfig; the getter returns this field and does
            /// not ask the driver, so before any set it is the type's default value.
            /// </summary>
            internal Common.CacheConfig cacheConfig;
            /// <summary>
            /// Holds the last value set through SharedMemConfig and, like cacheConfig, is never
            /// read back from the driver.
            /// </summary>
            internal Common.SharedMemConfig sharedMemConfig;
            /// <summary>
            /// Each attribute Lazy asks the driver once, on its first Value read, and returns the
            /// cached number after that.
            /// </summary>
            internal Lazy<int> lazy_MaxThreadsPerBlock;
            internal Lazy<int> lazy_SharedSizeBytes;
            internal Lazy<int> lazy_ConstSizeBytes;
            internal Lazy<int> lazy_LocalSizeBytes;
            internal Lazy<int> lazy_NumRegs;
            internal Lazy<int> lazy_PTXVersion;
            internal Lazy<int> lazy_BinaryVersion;
            /// <summary>
            /// Set to 1 as the constructor's last step; every member checks it and calls FailInit
            /// while it is still 0.
            /// </summary>
            internal int initCount;

            internal Kernel(nint handle, Engine.WorkerThread thread, Engine.Program program, Resources.Kernel resource)
            {
                this.@this = new FSharpRef<Engine.Kernel>(null);
                this.handle = handle;
                this.thread = thread;
                this.program = program;
                this.resource = resource;
                // Creating these Lazy values makes no driver call, so they are safe to build
                // before initCount is set; attr runs only when a property forces Value.
                this.lazy_MaxThreadsPerBlock = lazyAttr(CUDAInterop.CUfunction_attribute_enum.CU_FUNC_ATTRIBUTE_MAX_THREADS_PER_BLOCK);
                this.lazy_SharedSizeBytes = lazyAttr(CUDAInterop.CUfunction_attribute_enum.CU_FUNC_ATTRIBUTE_SHARED_SIZE_BYTES);
                this.lazy_ConstSizeBytes = lazyAttr(CUDAInterop.CUfunction_attribute_enum.CU_FUNC_ATTRIBUTE_CONST_SIZE_BYTES);
                this.lazy_LocalSizeBytes = lazyAttr(CUDAInterop.CUfunction_attribute_enum.CU_FUNC_ATTRIBUTE_LOCAL_SIZE_BYTES);
                this.lazy_NumRegs = lazyAttr(CUDAInterop.CUfunction_attribute_enum.CU_FUNC_ATTRIBUTE_NUM_REGS);
                this.lazy_PTXVersion = lazyAttr(CUDAInterop.CUfunction_attribute_enum.CU_FUNC_ATTRIBUTE_PTX_VERSION);
                this.lazy_BinaryVersion = lazyAttr(CUDAInterop.CUfunction_attribute_enum.CU_FUNC_ATTRIBUTE_BINARY_VERSION);
                this.@this.contents = this;
                this.initCount = 1;
            }

            /// <summary>
            /// Defers attr(attribute) into a Lazy, so one attribute costs one Eval round trip on
            /// its first read and none afterwards.
            /// </summary>
            internal Lazy<int> lazyAttr(CUDAInterop.CUfunction_attribute_enum attribute)
            {
                return LazyExtensions.Create(FSharpFunc<Unit, int>.FromConverter(_ => attr(attribute)));
            }

            public nint Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Guards against use from code that runs during construction, before initCount
                    // reaches 1.
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.handle;
                }

            }

            public Engine.WorkerThread Thread
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.thread;
                }

            }

            public Engine.Program Program
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.program;
                }

            }

            public Resources.Kernel Resource
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.resource;
                }

            }

            public Common.CacheConfig CacheConfig
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    // Runs through eval even though it only reads a field, so the read is ordered
                    // with driver calls on the same worker thread.
                    return this.eval<Common.CacheConfig>(new Engine.KernelCacheConfigGetter(this));
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    // The setter closure calls the driver first and stores the value only after
                    // that call returns.
                    this.eval<Unit>(new Engine.KernelCacheConfigSetter(this, value));
                }
            }

            public Common.SharedMemConfig SharedMemConfig
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.eval<Common.SharedMemConfig>(new Engine.KernelSharedMemConfigGetter(this));
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    // Same order as CacheConfig: the driver call comes first, then the cached
                    // field is updated.
                    this.eval<Unit>(new Engine.KernelSharedMemConfigSetter(this, value));
                }
            }

            public int MaxThreadsPerBlock
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    // The first read triggers a driver query through eval; later reads return the
                    // cached number.
                    return this.lazy_MaxThreadsPerBlock.Value;
                }
            }

            public int SharedSizeBytes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.lazy_SharedSizeBytes.Value;
                }
            }

            public int ConstSizeBytes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.lazy_ConstSizeBytes.Value;
                }
            }

            public int LocalSizeBytes
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.lazy_LocalSizeBytes.Value;
                }
            }

            public int NumRegs
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.lazy_NumRegs.Value;
                }
            }

            public int PTXVersion
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.lazy_PTXVersion.Value;
                }
            }

            public int BinaryVersion
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.initCount < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.lazy_BinaryVersion.Value;
                }
            }

            /// <summary>
            /// Runs f through the worker thread's Eval and keeps the thread, program and this
            /// kernel reachable until Eval returns, so none of them can be collected while the
            /// driver still uses the handle.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal T eval<T>(FSharpFunc<Unit, T> f)
            {
                T result = this.thread.Eval<T>(f);
                GC.KeepAlive(this.thread);
                GC.KeepAlive(this.program);
                // CheckThis fails if the self-reference cell is still null, that is, if eval is
                // reached before the constructor has filled it.
                GC.KeepAlive(LanguagePrimitives.IntrinsicFunctions.CheckThis<Engine.Kernel>(this.@this.contents));
                return result;
            }

            /// <summary>
            /// Reads one function attribute through a KernelAttributeGetter closure run under eval.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int attr(CUDAInterop.CUfunction_attribute_enum attr)
            {
                return this.eval<int>(new Engine.KernelAttributeGetter(this, attr));
            }
        }

        /// <summary>
        /// Typed kernel whose launch result type T comes from the resource's CULaunch function; it
        /// adds a parameter buffer and launch methods.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class Kernel<T> : Engine.Kernel
        {
            internal Engine.WorkerThread thread;
            internal Resources.Kernel<T> resource;
            internal Engine.Program program;
            /// <summary>
            /// Hides the base handle field; both hold the same value passed to the constructor.
            /// </summary>
            internal nint handle;
            internal FSharpRef<Engine.Kernel<T>> @this;
            /// <summary>
            /// One buffer per kernel object, reused by every launch of that object; its size is
            /// resource.ParamBufferSize bytes.
            /// </summary>
            internal nint paramBuffer;
            /// <summary>
            /// Separate init guard for this level, set after the base constructor and this
            /// constructor have both finished.
            /// </summary>
            internal int initCount2;

            internal Kernel(nint handle, Engine.WorkerThread thread, Engine.Program program, Resources.Kernel<T> resource)
                : base(handle, thread, program, resource)
            {
                this.@this = new FSharpRef<Engine.Kernel<T>>(null);
                this.thread = thread;
                this.resource = resource;
                this.program = program;
                this.handle = handle;
                // Holds the marshalled arguments and the pointer array that a launch hands to the
                // driver; Dispose frees it.
                this.paramBuffer = Marshal.AllocHGlobal(resource.ParamBufferSize);
                this.@this.contents = this;
                // Last constructor step, so Launch, cuLaunch and Dispose fail with FailInit if
                // they are reached earlier.
                this.initCount2 = 1;
            }

            /// <summary>
            /// CULaunch is curried over invoker, kernel handle, grid, block, shared size, stream
            /// handle and parameter buffer; the inner InvokeFast applies the first five and the
            /// outer one applies the last two.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public T Launch(Engine.LaunchParam lp)
            {
                if (this.initCount2 < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                FSharpFunc<FSharpFunc<FSharpFunc<Unit, Unit>, Unit>, FSharpFunc<nint, FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<int, FSharpFunc<nint, FSharpFunc<nint, T>>>>>>> launch = this.resource.CULaunch;
                // With this invoker the driver action goes through eval, so the kernel, thread and
                // program stay reachable for the whole call.
                Engine.KernelEvalInvoker<T> evalInvoker = new Engine.KernelEvalInvoker<T>(this);
                nint kernelHandle = this.handle;
                dim3 gridDim = lp.gridDim;
                dim3 blockDim = lp.blockDim;
                int sharedMemorySize = lp.sharedMemorySize;
                // Read before the call; a disposed launch stream throws here and nothing is
                // launched.
                nint streamHandle = lp.StreamHandle;
                nint parameters = this.paramBuffer;
                return FSharpFunc<nint, nint>.InvokeFast<T>(FSharpFunc<FSharpFunc<FSharpFunc<Unit, Unit>, Unit>, nint>.InvokeFast<dim3, dim3, int, FSharpFunc<nint, FSharpFunc<nint, T>>>(launch, evalInvoker, kernelHandle, gridDim, blockDim, sharedMemorySize), streamHandle, parameters);
            }

            /// <summary>
            /// Same argument sequence as Launch, but with an invoker that runs the driver action
            /// directly on the calling thread, without eval and its keep-alive calls.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public T cuLaunch(Engine.LaunchParam lp)
            {
                if (this.initCount2 < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                FSharpFunc<FSharpFunc<FSharpFunc<Unit, Unit>, Unit>, FSharpFunc<nint, FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<int, FSharpFunc<nint, FSharpFunc<nint, T>>>>>>> launch = this.resource.CULaunch;
                Engine.KernelCuLaunchClosure directInvoker = new Engine.KernelCuLaunchClosure();
                nint kernelHandle = this.handle;
                dim3 gridDim = lp.gridDim;
                dim3 blockDim = lp.blockDim;
                int sharedMemorySize = lp.sharedMemorySize;
                nint streamHandle = lp.StreamHandle;
                nint parameters = this.paramBuffer;
                return FSharpFunc<nint, nint>.InvokeFast<T>(FSharpFunc<FSharpFunc<FSharpFunc<Unit, Unit>, Unit>, nint>.InvokeFast<dim3, dim3, int, FSharpFunc<nint, FSharpFunc<nint, T>>>(launch, directInvoker, kernelHandle, gridDim, blockDim, sharedMemorySize), streamHandle, parameters);
            }

            /// <summary>
            /// Frees the parameter buffer first, then runs the base disposal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                if (this.initCount2 < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                Marshal.FreeHGlobal(this.paramBuffer);
                base.Dispose(disposing);
            }

            /// <summary>
            /// Unit-returning counterpart of the base eval, used by KernelEvalInvoker; it keeps the
            /// same objects reachable after Eval returns.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void eval(FSharpFunc<Unit, Unit> f)
            {
                this.thread.Eval<Unit>(f);
                GC.KeepAlive(this.thread);
                GC.KeepAlive(this.program);
                GC.KeepAlive(LanguagePrimitives.IntrinsicFunctions.CheckThis<Engine.Kernel<T>>(this.@this.contents));
            }
        }

        /// <summary>
        /// Returns the cached cacheConfig field when run under eval; it makes no driver call.
        /// </summary>
        [Serializable]
        internal class KernelCacheConfigGetter : FSharpFunc<Unit, Common.CacheConfig>
        {
            public Engine.Kernel kernel;

            internal KernelCacheConfigGetter(Engine.Kernel kernel)
            {
                this.kernel = kernel;
            }

            public override Common.CacheConfig Invoke(Unit unitVar)
            {
                return kernel.cacheConfig;
            }
        }

        /// <summary>
        /// Applies a cache preference with cuFuncSetCacheConfig and records it in the kernel's
        /// field only after that call returns.
        /// </summary>
        [Serializable]
        internal class KernelCacheConfigSetter : FSharpFunc<Unit, Unit>
        {
            public Engine.Kernel kernel;
            public Common.CacheConfig value;

            internal KernelCacheConfigSetter(Engine.Kernel kernel, Common.CacheConfig value)
            {
                this.kernel = kernel;
                this.value = value;
            }

            public override Unit Invoke(Unit unitVar)
            {
                // value.Enum supplies the driver's enumeration value for the chosen configuration.
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuFuncSetCacheConfig(kernel.handle, value.Enum));
                kernel.cacheConfig = value;
                return null;
            }
        }

        /// <summary>
        /// Returns the cached sharedMemConfig field; it makes no driver call.
        /// </summary>
        [Serializable]
        internal class KernelSharedMemConfigGetter : FSharpFunc<Unit, Common.SharedMemConfig>
        {
            public Engine.Kernel kernel;

            internal KernelSharedMemConfigGetter(Engine.Kernel kernel)
            {
                this.kernel = kernel;
            }

            public override Common.SharedMemConfig Invoke(Unit unitVar)
            {
                return kernel.sharedMemConfig;
            }
        }

        /// <summary>
        /// Applies the shared-memory configuration with cuFuncSetSharedMemConfig, then stores it in
        /// the kernel's field.
        /// </summary>
        [Serializable]
        internal class KernelSharedMemConfigSetter : FSharpFunc<Unit, Unit>
        {
            public Engine.Kernel kernel;
            public Common.SharedMemConfig value;

            internal KernelSharedMemConfigSetter(Engine.Kernel kernel, Common.SharedMemConfig value)
            {
                this.kernel = kernel;
                this.value = value;
            }

            public override Unit Invoke(Unit unitVar)
            {
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuFuncSetSharedMemConfig(kernel.handle, value.Enum));
                kernel.sharedMemConfig = value;
                return null;
            }
        }

        /// <summary>
        /// The eval that Kernel.Launch hands to CULaunch: the driver call runs on the kernel's
        /// worker thread.
        /// </summary>
        [Serializable]
        internal class KernelEvalInvoker<T> : FSharpFunc<FSharpFunc<Unit, Unit>, Unit>
        {
            /// <summary>
            /// Kernel whose eval carries each action handed over by CULaunch.
            /// </summary>
            public Engine.Kernel<T> kernel;

            internal KernelEvalInvoker(Engine.Kernel<T> kernel)
            {
                this.kernel = kernel;
            }

            /// <summary>
            /// Runs f through the kernel's eval and returns F# unit as null.
            /// </summary>
            public override Unit Invoke(FSharpFunc<Unit, Unit> f)
            {
                kernel.eval(f);
                return null;
            }
        }

        /// <summary>
        /// The eval that Kernel.cuLaunch hands to CULaunch: the driver call runs on the calling
        /// thread.
        /// </summary>
        [Serializable]
        internal class KernelCuLaunchClosure : FSharpFunc<FSharpFunc<Unit, Unit>, Unit>
        {
            /// <summary>
            /// Holds no state; one instance is created for each cuLaunch call.
            /// </summary>
            internal KernelCuLaunchClosure()
            {
            }

            public override Unit Invoke(FSharpFunc<Unit, Unit> f)
            {
                // Calls f at once and returns its unit result, with no Eval and no keep-alive
                // step.
                return f.Invoke(null);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class Program : DisposableObject
        {
            /// <summary>
            /// Worker the program was created from; the thread is copied from it once in the
            /// constructor.
            /// </summary>
            internal Engine.Worker worker;
            internal Engine.WorkerThread thread;
            /// <summary>
            /// Some(handle) from construction onward.
            /// </summary>
            internal FSharpOption<nint> ProgramHandle;

            internal Program(Engine.Worker worker, nint handle)
            {
                this.worker = worker;
                this.thread = worker.thread;
                this.ProgramHandle = FSharpOption<nint>.Some(handle);
            }
        }
    }
}
