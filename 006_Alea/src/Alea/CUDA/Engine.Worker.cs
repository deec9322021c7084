/*
 * Wraps a per-device worker thread in the Worker class, which runs each CUDA driver call
 * (allocation, streams, events, synchronization, profiling, module loading) through the thread's
 * Eval and wraps the raw handles it gets back. Programs and device memory keep a reference to the
 * same worker and thread, so their lookups and frees run through that thread as well. LoadProgram
 * overloads form a chain: a Template is compiled to an IRModule, linked against the device's arch
 * into a PTXModule, then JIT-loaded into a Program<T>. Program<T> builds its Run value by applying
 * an Entry function to itself, and disposal of programs and memory releases the driver handle once
 * and then clears it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using static Alea.CUDA.Builders;
using static Alea.CUDA.Common;
using static Alea.CUDA.Compilation;
using Alea.CUDA.Driver;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    // ReSharper disable once CheckNamespace
    public static partial class Engine
    {
        [Serializable]
        public partial class Worker : DisposableObject
        {
            /// <summary>
            /// The thread every driver call of this worker goes through; Program and DeviceMemory
            /// objects created here share it.
            /// </summary>
            internal WorkerThread thread;

            internal Worker(WorkerThread thread)
            {
                this.thread = thread;
            }

            static Worker()
            {
                // Runs once, before the first use of any Worker member, and resets InitStage to 0.
                w.ad.CUDA.Engine.InitStage = 0;
            }

            /// <summary>
            /// The worker on the first device, made on first use.
            /// </summary>
            public static Worker Default
            {
                // A new getter object is built on every read and invoked with null; any caching of
                // the default worker is up to that getter.
                get { return new DefaultWorkerGetter().Invoke(null); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // Delegates to the thread, so two workers over the same thread print the same
                // text.
                return thread.ToString();
            }
            
            public WorkerThread Thread
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return thread; }
            }

            public Device Device
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return thread.Device; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public T Eval<T>(FSharpFunc<Unit, T> f)
            {
                // Runs f through the worker thread and hands back its result; the other methods
                // here wrap their driver calls the same way.
                return thread.Eval(f);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Synchronize()
            {
                // Blocks until work already queued on the device has finished, running the call
                // through the worker thread.
                thread.Eval(FSharpFunc<Unit, Unit>.FromConverter(_ => { Driver.Sink.cuCtxSynchronize(); return null; }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ProfilerStart()
            {
                thread.Eval(FSharpFunc<Unit, Unit>.FromConverter(_ => { Driver.Sink.cuProfilerStart(); return null; }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ProfilerStop()
            {
                thread.Eval(FSharpFunc<Unit, Unit>.FromConverter(_ => { Driver.Sink.cuProfilerStop(); return null; }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DeviceMemory<T> Malloc<T>(int length)
            {
                var irType = IRTypeBuilder.Instance.Build(typeof(T));
                // Bytes to allocate are the IR size of T times the element count, e.g. a 4-byte
                // element and length 1000 give 4000 bytes.
                var byteSize = irType.SizeInfo.size*length;
                return thread.Eval(FSharpFunc<Unit, DeviceMemory<T>>.FromConverter(_ =>
                { 
                    var p = CUDADriver.cuMemAlloc(new SizeT(byteSize));
                    // The wrapper keeps the element count, not the byte size; it computes bytes
                    // again itself.
                    return new DeviceMemory<T>(this, p, length);
                }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DeviceMemory<T> Malloc<T>(T[] host)
            {
                // Allocates exactly host.Length elements, so the following Scatter copies the
                // whole array.
                var p = Malloc<T>(host.Length);
                p.Scatter(host);
                return p;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Stream CreateStream([OptionalArgument] FSharpOption<uint> flags)
            {
                // An absent flags option means 0, the driver's default stream flags.
                var flags1 = FSharpOption<uint>.get_IsSome(flags) ? flags.Value : 0U;

                return thread.Eval(FSharpFunc<Unit, Stream>.FromConverter(_ =>
                {
                    var hstream = new hstream_t();
                    // The third argument is the stream priority, always 0 here.
                    DriverSink.cuStreamCreateWithPriority(out hstream, flags1, 0U);
                    return new Stream(this, hstream);
                }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Event CreateEvent([OptionalArgument] FSharpOption<uint> flags)
            {
                // As for streams, a missing flags option means 0.
                var flags1 = FSharpOption<uint>.get_IsSome(flags) ? flags.Value : 0U;

                return thread.Eval(FSharpFunc<Unit, Event>.FromConverter(_ =>
                {
                    var hevent = new hevent_t();
                    DriverSink.cuEventCreate(out hevent, flags1);
                    var event1 = new Event(this, hevent);
                    return event1;
                }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Program<T> LoadProgram<T>(PTXModule<Entry<T>> ptxm, JITOptions options)
            {
                // When this branch is taken the process is ended through FailAndExit with a
                // message built from the registry count and the module's workerId; it never
                // returns.
                if (!global::Resources2.StringTable.IsEnabled(1680) && ptxm.ModuleKey.workerId >= 0 && WorkerThreadRegistry.Instance.Count > ptxm.ModuleKey.workerId)
                {
                    var format = new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string>(
                        "WorkerThreadRegistry.Instance.Count %d <= workerId %d. There might be a warm up problem.");
                    var message = FSharpFunc<int, int>.InvokeFast(PrintfModule.PrintFormatToStringThen(format),
                        WorkerThreadRegistry.Instance.Count, ptxm.ModuleKey.workerId);
                    global::Licensing.LicenseManager.FailAndExit(message);
                }
                // A module built for a higher arch number than the device's fails here, before any
                // driver call; e.g. module number 35 on device number 30 fails, while equal
                // numbers pass.
                if (ptxm.LinkSettings.arch.number > this.Device.lazyArch.Value.number)
                {
                    var format = new PrintfFormat<FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>>, Unit, string, Unit>(
                        "PTX is compiled to work for arch %A, which is too high for device. Device supports up to arch %A.");
                    // PrintFormatToStringThenFail builds the message from both arch values and
                    // raises an exception with it.
                    FSharpFunc<DeviceArch, DeviceArch>.InvokeFast(ExtraTopLevelOperators.PrintFormatToStringThenFail(format),
                        ptxm.LinkSettings.arch, this.Device.lazyArch.Value);
                }

                return thread.Eval(FSharpFunc<Unit, Program<T>>.FromConverter(_ =>
                {
                    // The PTX is JIT-compiled and loaded through the worker thread, returning the
                    // raw module handle.
                    var module = Compilation.Util.LoadPTXModule(ptxm, options);
                    // The Program owns the module and applies the module's entry to itself.
                    return new Program<T>(this, module, ptxm.Entry);
                }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Program<T> LoadProgram<T>(PTXModule<Entry<T>> ptxm)
            {
                var compileOptions = ptxm.CompileSettings;
                // JIT options are taken from the module's own compile settings: the register limit
                // and the cache mode.
                var jitOptions = new JITOptions(compileOptions.jitMaxRegisters, compileOptions.cacheMode);
                return this.LoadProgram(ptxm, jitOptions);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Program<T> LoadProgram<T>(IRModule<Entry<T>> irm)
            {
                // ReSharper disable once AccessToStaticMemberViaDerivedType
                var result = Compiler.Link(irm, this.Device.lazyArch.Value);
                // Only a Success result carries a PTXModule; any other result falls through to
                // printing and throwing.
                if (result is LinkResult<Entry<T>>.Success)
                    return LoadProgram(result.PTXModule);
                // The whole link result is printed with %A so the diagnostics reach the console
                // before the generic exception.
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<LinkResult<Entry<T>>, Unit>, System.IO.TextWriter, Unit, Unit>("%A")).Invoke(result);
                // linker failure, raise an exception
                throw new Exception("See console for compile error.");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Program<T> LoadProgram<T>(IRModule<Entry<T>> irm, FSharpList<IRModule> libraries)
            {
                // ReSharper disable once AccessToStaticMemberViaDerivedType
                var result = Compiler.Link(irm, libraries, this.Device.lazyArch.Value);
                if (result is LinkResult<Entry<T>>.Success)
                    return LoadProgram(result.PTXModule);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<LinkResult<Entry<T>>, Unit>, System.IO.TextWriter, Unit, Unit>("%A")).Invoke(result);
                // linker failure, raise an exception
                throw new Exception("See console for compile error.");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Program<T> LoadProgram<T>(Template<Entry<T>> template)
            {
                // Compiles with CompileOptions.Release; use the overload taking options to choose
                // others.
                var result = Compiler.Compile(template, CompileOptions.Release, null);
                // Success hands the IR module on to the linking overload, which may still fail on
                // its own.
                if (result is CompileResult<Entry<T>>.Success)
                    return LoadProgram(result.IRModule);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<CompileResult<Entry<T>>, Unit>, System.IO.TextWriter, Unit, Unit>("%A")).Invoke(result);
                // compilation failure, raise an exception
                throw new Exception("See console for compilation error.");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Program<T> LoadProgram<T>(Template<Entry<T>> template, CompileOptions options)
            {
                var result = Compiler.Compile(template, options, null);
                if (result is CompileResult<Entry<T>>.Success)
                    return LoadProgram(result.IRModule);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<CompileResult<Entry<T>>, Unit>, System.IO.TextWriter, Unit, Unit>("%A")).Invoke(result);
                // compilation failure, raise an exception
                throw new Exception("See console for compilation error.");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Program<T> LoadProgram<T>(Template<Entry<T>> template, FSharpList<IRModule> libraries)
            {
                // Release options as in the one-argument template overload, then linking with the
                // given libraries.
                var result = Compiler.Compile(template, CompileOptions.Release, null);
                if (result is CompileResult<Entry<T>>.Success)
                    return LoadProgram(result.IRModule, libraries);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<CompileResult<Entry<T>>, Unit>, System.IO.TextWriter, Unit, Unit>("%A")).Invoke(result);
                // compilation failure, raise an exception
                throw new Exception("See console for compilation error.");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Program<T> LoadProgram<T>(Template<Entry<T>> template, CompileOptions options, FSharpList<IRModule> libraries)
            {
                // The fullest template overload: caller's options plus libraries; the others
                // differ only in defaults.
                var result = Compiler.Compile(template, options, null);
                if (result is CompileResult<Entry<T>>.Success)
                    return LoadProgram(result.IRModule, libraries);
                PrintfModule.PrintFormatLineToTextWriter(Console.Out,
                    new PrintfFormat<FSharpFunc<CompileResult<Entry<T>>, Unit>, System.IO.TextWriter, Unit, Unit>("%A")).Invoke(result);
                // compilation failure, raise an exception
                throw new Exception("See console for compilation error.");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                // Only an explicit dispose tears down the thread; a finalizer pass (disposing
                // false) leaves it alone.
                if (disposing)
                {
                    var th = thread;
                    th.Dispose(true);
                    // The thread is already disposed here, so its finalizer is suppressed to avoid
                    // a second dispose.
                    System.GC.SuppressFinalize(th);
                }

                base.Dispose(disposing);
            }

            /// <summary>
            /// Null stands for F# None: no default worker stored yet.
            /// </summary>
            internal static FSharpOption<Worker> defaultWorker = null;
            /// <summary>
            /// A reader-writer lock allows many concurrent readers or one writer at a time.
            /// </summary>
            internal static System.Threading.ReaderWriterLockSlim defaultWorkerLock = new System.Threading.ReaderWriterLockSlim();
            internal static int InitState;
        }
        
        public partial class Program : DisposableObject
        {
            public IntPtr Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Once Dispose clears ProgramHandle, every read of Handle throws.
                    var handle = ProgramHandle;
                    if (handle != null)
                        return handle.Value;
                    throw new Exception("Program disposed.");
                }
            }

            public WorkerThread Thread
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return thread; }
            }

            public Worker Worker
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return worker; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                // The null check makes Dispose repeatable: a second call skips the unload.
                if (ProgramHandle != null)
                {
                    try
                    {
                        // Unload errors are swallowed so disposal always goes on to clear the
                        // handle and run the base dispose.
                        thread.Eval(FSharpFunc<Unit, Unit>.FromConverter(_ => { Driver.DriverSink.cuModuleUnload(Handle); return null; }));
                    }
                    catch (Exception)
                    {
                    }
                    ProgramHandle = null;
                }

                base.Dispose(disposing);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Kernel<T> Apply<T>(Resources.Kernel<T> resource)
            {
                // Looks the kernel up in this module by its name through the worker thread; the
                // returned Kernel also keeps this program and the resource.
                var h = thread.Eval(FSharpFunc<Unit, IntPtr>.FromConverter(_ => Driver.DriverSink.cuModuleGetFunction(Handle, resource.kernelName)));
                return new Kernel<T>(h, thread, this, resource);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GlobalArray<T> Apply<T>(Resources.GlobalArray<T> resource)
            {
                // The driver returns two values for a global; only Item1, the address, is passed
                // on and the second is dropped.
                var h = thread.Eval(FSharpFunc<Unit, Tuple<IntPtr, IntPtr>>.FromConverter(_ => Driver.DriverSink.cuModuleGetGlobal(Handle, resource.name)));
                var h1 = h.Item1;
                return new GlobalArray<T>(h1, thread, this, resource);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GlobalVariable<T> Apply<T>(Resources.GlobalVariable<T> resource)
            {
                // Same lookup as for global arrays; the variable wrapper also gets only the
                // address.
                var h = thread.Eval(FSharpFunc<Unit, Tuple<IntPtr, IntPtr>>.FromConverter(_ => Driver.DriverSink.cuModuleGetGlobal(Handle, resource.name)));
                var h2 = h.Item1;
                return new GlobalVariable<T>(h2, thread, this, resource);
            }
        }

        [Serializable]
        public class Program<T> : Program
        {
            /// <summary>
            /// Set from the Entry function in the constructor and returned by Run.
            /// </summary>
            internal T run;
            internal int InitCount;

            /// <summary>
            /// The base is built first with the module handle, so the entry function below can
            /// already use Handle and Apply on this program.
            /// </summary>
            internal Program(Worker worker, IntPtr handle, Entry<T> entry) : base(worker, handle)
            {
                // Entry functions typically call Apply on the program to fetch kernels and globals
                // and return them bundled as T.
                this.run = entry.Item.Invoke(this);
                // Set only after the entry function returns; if that function reads Run on this
                // program, InitCount is still 0 and Run fails.
                this.InitCount = 1;
            }

            public T Run
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // FailInit raises the F# initialization error instead of returning an unset
                    // value.
                    if (InitCount < 1)
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    return run;
                }
            }
        }

        [Serializable]
        public class DeviceMemory : DisposableObject
        {
            internal Worker worker;
            internal WorkerThread thread;
            /// <summary>
            /// Size in bytes, not elements.
            /// </summary>
            internal int size;
            /// <summary>
            /// Null (None) once freed; Handle and Dispose both check it.
            /// </summary>
            internal FSharpOption<IntPtr> MemoryHandle;

            public IntPtr Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var handle = MemoryHandle;
                    if (handle != null)
                        return handle.Value;
                    throw new Exception("Memory already freed.");
                }
            }

            public WorkerThread Thread
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return thread; }
            }

            public Worker Worker
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return worker; }
            }

            public int Size
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return size; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Dispose(bool disposing)
            {
                if (MemoryHandle != null)
                {
                    try
                    {
                        // Any error from freeing is ignored so the handle is still cleared and the
                        // base dispose still runs.
                        thread.Eval(FSharpFunc<Unit, Unit>.FromConverter(_ => { Driver.DriverSink.cuMemFree(Handle); return null; }));
                    }
                    catch (Exception)
                    {
                    }
                    MemoryHandle = null;
                }
                
                base.Dispose(disposing);
            }
        }

        [Serializable]
        public class DeviceMemory<T> : DeviceMemory
        {
            /// <summary>
            /// A second thread field in this class; the constructor sets it and the base field to
            /// the same worker thread.
            /// </summary>
            internal WorkerThread thread;
            internal int length;
            internal IntPtr handle;

            internal DeviceMemory(Worker worker, IntPtr handle, int length)
            {
                this.worker = worker;
                base.thread = worker.thread;
                // Byte size, worked out as in Worker.Malloc: element size times length.
                this.size = IRTypeBuilder.Instance.Build(typeof(T)).SizeInfo.size * length;
                // Storing the handle in the base option is what lets the base Dispose free it.
                this.MemoryHandle = FSharpOption<IntPtr>.Some(handle);
                this.thread = worker.thread;
                this.length = length;
                this.handle = handle;
            }

            public Primitive.deviceptr<T> Ptr
            {
                // A new typed pointer is wrapped around the stored address on every read.
                [MethodImpl(MethodImplOptions.NoInlining)] get { return new Primitive.deviceptr<T>(handle); }
            }

            public int Length
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return length; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Scatter(T[] host)
            {
                var th = thread;
                var devicePtr = this.Ptr;
                // Copies min(host.Length, Length) elements starting at device offset 0; e.g. host
                // 10 and Length 8 copy 8 and ignore the rest, host 5 writes the first 5 and leaves
                // the others as they were.
                var count = (host.Length < this.Length) ? host.Length : this.Length;
                MemoryUtil.scatter(th, host, devicePtr, 0, count);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public T[] Gather()
            {
                // A zeroed host array of the full element count; gather then copies all Length
                // elements from offset 0.
                var host = ArrayModule.ZeroCreate<T>(length);
                MemoryUtil.gather(this.thread, this.Ptr, host, 0, length);
                return host;
            }
        }

        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Entry<T>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal Entry(FSharpFunc<Program, T> item)
            {
                this.item = item;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpFunc<Program, T> item;

            [DebuggerNonUserCode]
            public FSharpFunc<Program, T> Item
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get { return item; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static Entry<T> NewEntry(FSharpFunc<Program, T> item)
            {
                return new Entry<T>(item);
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get { return 0; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                // Formats the entry with its ToString for the debugger's display string.
                return string.Format("{0}", this);
            }
        }
    }
}
