/*
 * Gives a Gpu its memory and program services: type sizes, streams and events, program and kernel
 * loading, copies, and allocation. A template is compiled to an IR module, linked for the device
 * architecture to a PTX module, and passed to CompileProgram, which checks licenses and the
 * architecture before the context loads the code. Allocate returns an empty host array registered
 * with GlobalExplicitMemoryTracker against device memory and its dimensions. The BaseModule copies
 * and the ArrayGet methods look arrays up there; other arrays use the implicit tracker or are
 * wrapped for one copy. Kernel loading and symbol copies hold the entities lock.
 */
using System;
using System.Text.RegularExpressions;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public partial class Gpu
    {
        // *****  SIZE AND ALIGNMENT ****** //
        #region SizeOf

        [ReflectedDefinition]
        public static int SizeOf<T>()
        {
            // Both checks build the device type of int and of T and discard it, so a type the
            // builder cannot handle is met before the intrinsic runs.
            DeviceTypes.checkExceptionCapable<int>();
            DeviceTypes.checkExceptionCapable<T>();
            return Intrinsic.__sizeof<T>();
        }

        /// <summary>
        /// Follows the same pattern as SizeOf: the device types of int and of T are checked before
        /// the alignment intrinsic.
        /// </summary>
        [ReflectedDefinition]
        public static int AlignOf<T>()
        {
            DeviceTypes.checkExceptionCapable<int>();
            DeviceTypes.checkExceptionCapable<T>();
            return Intrinsic.__alignof<T>();
        }

        /// <summary>
        /// Host-only, unlike the two reflected definitions above; it only wraps the value in a
        /// Constant.
        /// </summary>
        [HostOnly]
        public static Constant<T> Constant<T>(T value)
        {
            return new Constant<T>(value);
        }
        #endregion

        public Stream CreateStream()
        {
            // The Stream is bound to this Gpu with true as its second argument, while CreateEvent
            // binds only to the context.
            return new Stream(this, true);
        }

        public Event CreateEvent()
        {
            return new Event(context);
        }

        // *** LOAD PROGRAM ***
        internal Program<Cc> CompileProgram<Cc>(PTXModule<Entry<Cc>> ptxm, JITOptions jitOptions) 
        {
            var extensions = ptxm.compileOptions.ExtensionsValue;
            // tid is the default device's id, while deviceId is this Gpu's; both go to the license
            // filter and to the report.
            var tid = Device.Default.deviceId;
            var availTargets = this.Device.lazyType.Value;
            var targetGpus = ptxm.compileOptions.TargetGPUsValue;
            var deviceId = this.Device.deviceId;
            var gpuCores = this.Device.lazyCores.Value;
            // The format prints major and then minor with no separator, so compute capability 3.5
            // gives "35". The arch and name values are used only in the license report.
            var archFormat = ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string>("%i%i"));
            string arch = FSharpFunc<int, int>.InvokeFast(archFormat, this.Device.lazyArch.Value.major, this.Device.lazyArch.Value.minor);
            string name = this.Device.lazyName.Value;
            string[] licensesManualTmp;
            object tmpManual = null;
            // License keys may come from the compile options' extensions under "tokens" and must
            // be a string array, or the cast throws. A missing entry gives an empty array.
            bool isMatchManual = extensions.TryGetValue("tokens", out tmpManual);
            if (isMatchManual)
            {
                licensesManualTmp = (string[])tmpManual;
            }
            else
            {
                licensesManualTmp = new string[0];
            }
            var licensesTmp = licensesManualTmp;
            // Reached only when "tokens" exists but holds null, since a missing entry already gave
            // an empty array.
            if (licensesTmp == null)
                throw new System.ArgumentNullException("licensesTmp");
            var combinedLengthManual = licensesTmp.Length;
            LicenseCore.LicenseEntry[] convManual = new LicenseCore.LicenseEntry[combinedLengthManual];
            // Keys are converted in order by ClosureHelpers.OfKey, so manual entries keep their
            // order and come before the lazily loaded entries in the append below.
            for (int i = 0; i < combinedLengthManual; i++)
            {
                convManual[i] = ClosureHelpers.OfKey(licensesTmp[i]);
            }
            var licensesManual = ListModule.OfArray(convManual);
            // The license search runs only if some requested target GPU is among the device's
            // available types. Otherwise the report is built straight away with no search.
            if (ArrayModule.Exists<TargetGPU>(TargetGPUModule.IsRequested(availTargets), targetGpus))
            {
                // Manual entries come first, followed by LazyLicenseEntries. The list is filtered
                // to entries for this environment (default id, targets, device id, cores), and the
                // first usable one is taken. A null result means none matched.
                var found = ListModule.TryFind(LicenseCore.LicenseEntry.isUsable(),
                    ListModule.Filter(LicenseCore.LicenseEntry.isForEnvironment(tid, availTargets, deviceId, gpuCores),
                        Operators.op_Append(licensesManual, LicenseCore.LazyLicenseEntries.Value)));
                if (found == null)
                {
                    ClosureHelpers.BuildLicenseReport(tid, availTargets, targetGpus, deviceId, gpuCores, arch, name, licensesManual, null);
                }
            }
            else
            {
                ClosureHelpers.BuildLicenseReport(tid, availTargets, targetGpus, deviceId, gpuCores, arch, name, licensesManual, null);
            }
            // A module linked for a higher architecture number than the device's cannot be loaded.
            // The failure formats both architectures into its message.
            if (ptxm.linkOptions.targetArch.number > this.Device.lazyArch.Value.number)
            {
                var fail = ExtraTopLevelOperators.PrintFormatToStringThenFail(
                    new PrintfFormat<FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>>, Unit, string, Unit>("PTX JIT attemps to load code compiled for device architecture %A on device architecture %A"));
                FSharpFunc<DeviceArch, DeviceArch>.InvokeFast(fail, ptxm.linkOptions.targetArch, this.Device.lazyArch.Value);
            }
            // The actual load runs in the context, as a closure over this Gpu, the PTX module and
            // the JIT options.
            return this.context.Eval(new ClosureHelpers.ProgramLoader<Cc>(this, ptxm, jitOptions));
        }

        // *** LOAD PROGRAM ***

        public Program<T> LoadProgram<T>(PTXModule<Entry<T>> ptxm, JITOptions options)
        {
            // Every LoadProgram overload ends here, so the license and architecture checks apply
            // to each of them.
            return this.CompileProgram(ptxm, options);
        }

        public Program<T> LoadProgram<T>(PTXModule<Entry<T>> ptxm)
        {
            var options = ptxm.compileOptions;
            // The JIT options come from the module's own compile options: the register limit and
            // the cache mode.
            JITOptions jitOptions = GpuModule.makeJITOptions(options.JITMaxRegistersValue, options.JITCacheModeValue);
            return this.LoadProgram(ptxm, jitOptions);
        }

        // ** Full compile functions ***

        public Program<T> LoadProgram<T>(IRModule<Entry<T>> irm)
        {
            // Links for this device's architecture, then loads the PTX with JIT options taken from
            // that module's compile options.
            var linkResult = Compiler.Link(irm, this.Device.lazyArch.Value);
            return this.LoadProgram<T>(linkResult.PTXModule);
        }

        public Program<T> LoadProgram<T>(IRModule<Entry<T>> irm, FSharpList<IRModule> libraries)
        {
            // Links the entry module together with the given IR libraries, for this device's
            // architecture.
            var linkResult = Compiler.Link(irm, libraries, this.Device.lazyArch.Value);
            return this.LoadProgram<T>(linkResult.PTXModule);
        }

        public Program<T> LoadProgram<T>(Template<Entry<T>> template)
        {
            // The template overloads compile with the given options, or with DefaultCompileOptions
            // (this device's architecture), then take the IR path, with libraries to link where
            // given.
            var cr = Compiler.Compile(template, this.DefaultCompileOptions, null, null);
            return this.LoadProgram(cr.IRModule);
        }

        public Program<T> LoadProgram<T>(Template<Entry<T>> template, CompileOptions options)
        {
            var cr = Compiler.Compile(template, options, null, null);
            return this.LoadProgram(cr.IRModule);
        }

        public Program<T> LoadProgram<T>(Template<Entry<T>> template, FSharpList<IRModule> libraries)
        {
            var cr = Compiler.Compile(template, this.DefaultCompileOptions, null, null);
            return this.LoadProgram(cr.IRModule, libraries);
        }

        public Program<T> LoadProgram<T>(Template<Entry<T>> template, CompileOptions options, FSharpList<IRModule> libraries)
        {
            var cr = Compiler.Compile(template, options, null, null);
            return this.LoadProgram(cr.IRModule, libraries);
        }

        /// <summary>
        /// Asks ClosureHelpers.IsKernelUnresolved about the kernel keyed by method, instance and
        /// arguments while holding the entities write lock. Any failure is rethrown with a message
        /// listing the inner message lines, the kernel, the instance and each argument.
        /// </summary>
        public bool Load(System.Reflection.MethodInfo kernelMethodInfo, FSharpOption<object> instanceOpt, FSharpList<object> arguments)
        {
            try
            {
                // The key is built before locking and inside the try, so a failure here also gets
                // the detailed message.
                var functionKey = Builders.IRCommonInstructionBuilder.CreateFunctionKey(kernelMethodInfo, instanceOpt, arguments);
                var watch = entities.@lock;
                watch.EnterWriteLock();
                try
                {
                    return ClosureHelpers.IsKernelUnresolved(this, kernelMethodInfo, instanceOpt, arguments, functionKey, null);
                }
                finally
                {
                    // The write lock is released even when the helper throws, before the catch
                    // below formats the message.
                    watch.ExitWriteLock();
                }
            }
            catch (Exception exn)
            {
                // A thrown object that is not an Exception arrives wrapped; it is unwrapped so its
                // own message is used.
                var ex = (exn is System.Runtime.CompilerServices.RuntimeWrappedException) ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)exn).WrappedException : exn;
                // The message is split at newlines and empty pieces are dropped. For example,
                // "a\n\nb" gives two lines, and a message with no text yields the "<empty
                // message>" line instead.
                var exnMsgs = ArrayModule.Filter(
                    FSharpFunc<string, bool>.FromConverter(m => m != null && m.Length > 0),
                    Regex.Split(ex.Message, "\\n"));
                var exnMsg = new System.Text.StringBuilder();
                switch (exnMsgs.Length)
                {
                    case 0:
                        exnMsg = exnMsg.AppendLine("    <empty message>");
                        break;
                    default:
                        for (int i = 0; i < exnMsgs.Length; i++)
                        {
                            var msg = exnMsgs[i];
                            exnMsg = exnMsg.AppendLine(msg);  
                        }
                        break;
                }
                // After the inner lines comes the loading notice, then the kernel as its reflected
                // type and method, each formatted with %A.
                exnMsg = exnMsg.AppendLine("Error occurred during GPU module loading procedure.");
                var kernelFormat = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<Type, FSharpFunc<System.Reflection.MethodInfo, string>>, Unit, string, string>("    %A.%A"));
                exnMsg = exnMsg.AppendLine(FSharpFunc<Type, System.Reflection.MethodInfo>.InvokeFast(kernelFormat, kernelMethodInfo.ReflectedType, kernelMethodInfo));
                var instanceFormat = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<string, string>, Unit, string, string>("    is [%s]"));
                // A null option is F#'s None, so a static kernel prints "static"; otherwise the
                // instance's ToString is used.
                exnMsg = exnMsg.AppendLine(instanceFormat.Invoke(instanceOpt == null ? "static" : instanceOpt.Value.ToString()));
                var argFormat = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<int, FSharpFunc<object, string>>, Unit, string, string>("[%i]: %A"));
                // Each argument gets its own line with its index and %A form, for example "[0]:
                // 42" for an int argument 42.
                ListModule.IterateIndexed(
                    FSharpFunc<int, FSharpFunc<object, Unit>>.FromConverter(i => FSharpFunc<object, Unit>.FromConverter(t =>
                    {
                        exnMsg = exnMsg.AppendLine(FSharpFunc<int, object>.InvokeFast(argFormat, i, t));
                        return null;
                    })),
                    arguments);
                var exnMsg_ = exnMsg.ToString();
                // The original exception is kept as the inner exception only when diagnostic
                // tracing is on; otherwise only the built text survives.
                if (Settings.Instance.Diagnostics.Trace)
                {
                    throw new System.Exception(exnMsg_, ex);
                }
                else
                {
                    throw new System.Exception(exnMsg_);
                }
            }
        }
        
        /// <summary>
        /// Follows the same flow as Load but holds an upgradeable read lock on entities and returns
        /// the kernel from ClosureHelpers.GetOrLoadKernel. An upgradeable read lock admits one such
        /// holder at a time alongside plain readers.
        /// </summary>
        public Kernel GetOrLoad(System.Reflection.MethodInfo kernelMethodInfo, FSharpOption<object> instanceOpt, FSharpList<object> arguments)
        {
            try
            {
                var functionKey = Builders.IRCommonInstructionBuilder.CreateFunctionKey(kernelMethodInfo, instanceOpt, arguments);
                var watch = entities.@lock;
                watch.EnterUpgradeableReadLock();
                try
                {
                    return ClosureHelpers.GetOrLoadKernel(this, kernelMethodInfo, instanceOpt, arguments, functionKey, null);
                }
                finally
                {
                    watch.ExitUpgradeableReadLock();
                }
            }
            catch (Exception exn)
            {
                var ex = (exn is System.Runtime.CompilerServices.RuntimeWrappedException) ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)exn).WrappedException : exn;
                var exnMsgs = ArrayModule.Filter(
                    FSharpFunc<string, bool>.FromConverter(m => m != null && m.Length > 0),
                    Regex.Split(ex.Message, "\\n"));
                var exnMsg = new System.Text.StringBuilder();
                switch (exnMsgs.Length)
                {
                    case 0:
                        exnMsg = exnMsg.AppendLine("    <empty message>");
                        break;
                    default:
                        for (int i = 0; i < exnMsgs.Length; i++)
                        {
                            var msg = exnMsgs[i];
                            exnMsg = exnMsg.AppendLine(msg);
                        }
                        break;
                }
                exnMsg = exnMsg.AppendLine("Error occurred during GPU module loading procedure.");
                var kernelFormat = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<Type, FSharpFunc<System.Reflection.MethodInfo, string>>, Unit, string, string>("    %A.%A"));
                exnMsg = exnMsg.AppendLine(FSharpFunc<Type, System.Reflection.MethodInfo>.InvokeFast(kernelFormat, kernelMethodInfo.ReflectedType, kernelMethodInfo));
                var instanceFormat = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<string, string>, Unit, string, string>("    is [%s]"));
                exnMsg = exnMsg.AppendLine(instanceFormat.Invoke(instanceOpt == null ? "static" : instanceOpt.Value.ToString()));
                var argFormat = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<int, FSharpFunc<object, string>>, Unit, string, string>("[%i]: %A"));
                ListModule.IterateIndexed(
                    FSharpFunc<int, FSharpFunc<object, Unit>>.FromConverter(i => FSharpFunc<object, Unit>.FromConverter(t =>
                    {
                        exnMsg = exnMsg.AppendLine(FSharpFunc<int, object>.InvokeFast(argFormat, i, t));
                        return null;
                    })),
                    arguments);
                var exnMsg_ = exnMsg.ToString();
                // Unlike Load, the built message is also written to standard output before the
                // exception is rethrown.
                Console.Out.WriteLine(exnMsg_);
                if (Settings.Instance.Diagnostics.Trace)
                {
                    throw new System.Exception(exnMsg_, ex);
                }
                else
                {
                    throw new System.Exception(exnMsg_);
                }
            }
        }

        /// <summary>
        /// Gets the program or kernel corresponding to the template
        /// </summary>
        public T EntryOf<T>(Template<Entry<T>> template)
        {
            // Entries are cached per template in programs. The first call for a template runs
            // GpuTemplateBinding.Evaluate to build it, and later calls return the stored object
            // cast to T. ConcurrentDictionary.GetOrAdd may run the factory more than once when
            // callers race, but only one result is stored.
            return (T)this.programs.GetOrAdd(template, new Func<object, object>(new ClosureHelpers.GpuTemplateBinding<T>(this, template).Evaluate));
        }

        internal static void PrepareCopy(FSharpOption<Stream> streamOpt, Memory src, Memory dst)
        {
            // The source's marshal context gets an entry-size function that is a device barrier
            // handle on the implicit tracker for the destination's context.
            FSharpFunc<object, IntPtr> sizeOfEntry = new ClosureHelpers.DeviceBarrierHandle(GlobalImplicitMemoryTracker.Instance, true, false, dst.Context);
            src.SetMarshalContext(new ToUnmanagedMarshalContext(FSharpOption<FSharpFunc<object, IntPtr>>.Some(sizeOfEntry)));
        }

        public static void RawCopy(FSharpOption<Stream> streamOpt, Memory src, IntPtr srcOffset, Memory dst, IntPtr dstOffset, FSharpOption<IntPtr> lengthOpt)
        {
            // The marshal context is set before the copy, and the offsets and optional length are
            // passed to copyMemory unchanged.
            PrepareCopy(streamOpt, src, dst);
            // Perform the copy
            BaseModule.copyMemory(streamOpt, src, srcOffset, dst, dstOffset, lengthOpt);
        }

        public static void RawCopy2D(FSharpOption<Stream> streamOpt, Memory src, IntPtr srcRow, IntPtr srcCol, Memory dst, IntPtr dstRow, IntPtr dstCol, FSharpOption<IntPtr> numRowsOpt, FSharpOption<IntPtr> numColsOpt)
        {
            // Same as RawCopy, with row and column positions and optional row and column counts
            // for a 2D copy.
            PrepareCopy(streamOpt, src, dst);
            // Perform the copy
            BaseModule.copyMemory2D(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, numRowsOpt, numColsOpt);
        }

        public static void Copy<T>(Memory<T> src, Memory<T> dst)
        {
            // The typed overload goes straight to Memory.Copy. The overloads below go through
            // MemoryOf, so a plain host array is wrapped for this copy only.
            BaseModule.copyMemory<T>(null, src, IntPtr.Zero, dst, IntPtr.Zero, null);
        }

        public static void Copy<T>(Array src, Memory<T> dst)
        {
            BaseModule.copyMemory(null, src, IntPtr.Zero, dst, IntPtr.Zero, null);
        }

        public static void Copy<T>(Memory<T> src, Array dst)
        {
            BaseModule.copyMemory(null, src, IntPtr.Zero, dst, IntPtr.Zero, null);
        }

        public static void Copy(Array src, Array dst)
        {
            BaseModule.copyMemory(null, src, IntPtr.Zero, dst, IntPtr.Zero, null);
        }

        public static void Copy<T>(Array src, GlobalArray<T> dst)
        {
            // Copies the smaller of the two lengths. For example, a 10-element array into a
            // 4-element global array copies 4 elements starting at index 0.
            var length = (src.LongLength < dst.Length)? src.LongLength : dst.Length;
            Copy<T>(src, 0L, dst.Gpu, dst.Ptr, length);
        }

        public static void Copy<T>(T src, GlobalVariable<T> dst)
        {
            // The single value is put in a one-element array and copied with length 1 to the
            // variable's pointer.
            var src_ = new T[] { src };
            Copy<T>(src_, 0L, dst.Gpu, dst.Ptr, 1L);
        }

        public void Copy<T>(T src, GlobalVariableSymbol<T> dst)
        {
            // Symbol copies take the same entities write lock that Load holds, so they cannot
            // overlap kernel loading on this Gpu.
            var watch = this.entities.@lock;
            watch.EnterWriteLock();
            try
            {
                ClosureHelpers.CopyGlobalVariable<T>(this, src, dst, null);
            }
            finally
            {
                watch.ExitWriteLock();
            }
        }

        public void Copy<T>(Array src, GlobalArraySymbol<T> dst)
        {
            var watch = this.entities.@lock;
            watch.EnterWriteLock();
            try
            {
                ClosureHelpers.CopyGlobalArray<T>(this, src, dst, null);
            }
            finally
            {
                watch.ExitWriteLock();
            }
        }

        public static T[] CopyToHost<T>(T[] src)
        {
            // Works only for arrays from Allocate: their tracked memory and recorded first
            // dimension size a fresh host array, which is filled from the device. Any other array
            // throws.
            var meml = GlobalExplicitMemoryTracker.TryGetTracked(src);
            if (meml == null) throw new Exception("CopyToHost: source not array allocated with Gpu.Alloc");
            var memInfo = meml.Value;
            var mem = memInfo.Item1;
            long[] dims = memInfo.Item2;
            T[] dst = ArrayModule.ZeroCreate<T>((int)dims[0]);
            BaseModule.copyMemory(null, mem, IntPtr.Zero, dst, IntPtr.Zero, null);
            return dst;
        }

        public static T[,] CopyToHost<T>(T[,] src)
        {
            var meml = GlobalExplicitMemoryTracker.TryGetTracked(src);
            if (meml == null) throw new Exception("CopyToHost: source not array allocated with Gpu.Alloc");
            var memInfo = meml.Value;
            var mem = memInfo.Item1;
            long[] dims = memInfo.Item2;
            // Rows and columns come from the recorded dims; for example, dims {3, 4} give a 3 by 4
            // host array.
            T[,] dst = Array2DModule.ZeroCreate<T>((int)dims[0], (int)dims[1] );
            BaseModule.copyMemory(null, mem, IntPtr.Zero, dst, IntPtr.Zero, null);
            return dst;
        }

        public static T[] CopyToHost<T>(Memory<T> src)
        {
            // The host array takes src.Length elements and is filled from offset zero with no
            // stream.
            var dst = ArrayModule.ZeroCreate<T>(src.Length);
            BaseModule.copyMemory(null, src, IntPtr.Zero, dst, IntPtr.Zero, null);
            return dst;
        }

        public static T[,] Copy2DToHost<T>(Memory<T> src)
        {
            var patternInput = src.Layout;
            // Only a 2D layout can be copied, giving height rows by width columns. Any other
            // layout goes to ThrowRectArrayError with a message that shows the layout.
            if (patternInput is MemoryLayout.Layout2D)
            {
                var m = (MemoryLayout.Layout2D)(object)patternInput;
                var width = m._width;
                var height = m._height;
                T[,] dst = Array2DModule.ZeroCreate<T>((int)height, (int)width);
                BaseModule.copyMemory2D(null, src, IntPtr.Zero, IntPtr.Zero, dst, IntPtr.Zero, IntPtr.Zero, null, null);
                return dst;
            }
            return PrintfModule.PrintFormatToStringThen<T[,], FSharpFunc<MemoryLayout, T[,]>>
                (new ClosureHelpers.ThrowRectArrayError<T>(), 
                new PrintfFormat<FSharpFunc<MemoryLayout, T[,]>, Unit, string, T[,], MemoryLayout>("Memory is not 2D but  %A")).Invoke(src.Layout);
        }

        public static void Copy<T>(Stream stream, Memory<T> src, Memory<T> dst)
        {
            // The stream overloads wrap the stream in Some but are otherwise the same as the
            // streamless copies above.
            BaseModule.copyMemory<T>(FSharpOption<Stream>.Some(stream), src, IntPtr.Zero, dst, IntPtr.Zero, null);
        }

        public static void Copy<T>(Stream stream, Array src, Memory<T> dst)
        {
            BaseModule.copyMemory(FSharpOption<Stream>.Some(stream), src, IntPtr.Zero, dst, IntPtr.Zero, null);
        }

        public static void Copy<T>(Stream stream, Memory<T> src, Array dst)
        {
            BaseModule.copyMemory(FSharpOption<Stream>.Some(stream), src, IntPtr.Zero, dst, IntPtr.Zero, null);
        }

        public static void Copy(Stream stream, Array src, Array dst)
        {
            BaseModule.copyMemory(FSharpOption<Stream>.Some(stream), src, IntPtr.Zero, dst, IntPtr.Zero, null);
        }

        public DeviceMemory<T> AllocateDevice<T>(IntPtr length)
        {
            // Allocates a DeviceMemory of the given element count on this context. The long and
            // int overloads convert the count to IntPtr and call here.
            return new DeviceMemory<T>(this.context, length);
        }

        public DeviceMemory<T> AllocateDevice<T>(long length)
        {
            return this.AllocateDevice<T>((IntPtr)length);
        }

        public DeviceMemory<T> AllocateDevice<T>(int length)
        {
            return this.AllocateDevice<T>((IntPtr)length);
        }

        public DeviceMemory<T> AllocateDevice<T>(T[] array)
        {
            // Allocates memory of the array's full length, then copies the whole array in with no
            // stream, from offset zero.
            var memory = this.AllocateDevice<T>(array.LongLength);
            BaseModule.copyMemory(null, array, IntPtr.Zero, memory, IntPtr.Zero, null);
            return memory;
        }

        public UnifiedMemory<T> AllocateUnified<T>(IntPtr length)
        {
            return new UnifiedMemory<T>(this.context, length, 1u);
        }

        public UnifiedMemory<T> AllocateUnified<T>(long length)
        {
            return this.AllocateUnified<T>((IntPtr)length);
        }

        public UnifiedMemory<T> AllocateUnified<T>(int length)
        {
            return this.AllocateUnified<T>((IntPtr)length);
        }

        public UnifiedMemory<T> AllocateUnified<T>(T[] array)
        {
            // Follows the same pattern for unified memory: allocate the array's length, then copy
            // the array in.
            var memory = this.AllocateUnified<T>(array.LongLength);
            BaseModule.copyMemory(null, array, IntPtr.Zero, memory, IntPtr.Zero, null);
            return memory;
        }

        public PinnedMemory<T> AllocatePinned<T>(IntPtr length)
        {
            return new PinnedMemory<T>(this.context, length);
        }

        public PinnedMemory<T> AllocatePinned<T>(long length)
        {
            return this.AllocatePinned<T>((IntPtr)length);
        }

        public PinnedMemory<T> AllocatePinned<T>(int length)
        {
            return this.AllocatePinned<T>((IntPtr)length);
        }

        public PinnedMemory<T> AllocatePinned<T>(T[] array)
        {
            // Follows the same pattern for pinned memory: allocate the array's length, then copy
            // the array in.
            var memory = this.AllocatePinned<T>(array.LongLength);
            BaseModule.copyMemory(null, array, IntPtr.Zero, memory, IntPtr.Zero, null);
            return memory;
        }

        public DeviceMemory2D<T> AllocateDevice<T>(IntPtr height, IntPtr width)
        {
            // Height is the row count and width the column count. From a T[,], dimension 0 gives
            // the height and dimension 1 the width.
            return new DeviceMemory2D<T>(this.context, height, width);
        }

        public DeviceMemory2D<T> AllocateDevice<T>(int height, int width)
        {
            return this.AllocateDevice<T>((IntPtr)height, (IntPtr)width);
        }

        public DeviceMemory2D<T> AllocateDevice<T>(long height, long width)
        {
            return this.AllocateDevice<T>((IntPtr)height, (IntPtr)width);
        }

        public DeviceMemory2D<T> AllocateDevice<T>(T[,] array)
        {
            var memory = this.AllocateDevice<T>(array.GetLongLength(0), array.GetLongLength(1));
            BaseModule.copyMemory2D<T>(null, array, IntPtr.Zero, IntPtr.Zero, memory, IntPtr.Zero, IntPtr.Zero, null, null);
            return memory;
        }

        /// <summary>
        /// Returns an empty host array that represents device memory of the given length. The array
        /// is registered with GlobalExplicitMemoryTracker together with the memory and its dims.
        /// Its own Length stays 0, so lengths must be read through ArrayGetLength.
        /// </summary>
        public T[] Allocate<T>(IntPtr length)
        {
            var mem = this.AllocateDevice<T>(length);
            var array = ArrayModule.ZeroCreate<T>(0);
            var dims = new long[1];
            dims[0] = length.ToInt64();
            GlobalExplicitMemoryTracker.Track(array, mem, dims);
            return array;
        }

        public T[] Allocate<T>(long length)
        {
            return this.Allocate<T>((IntPtr)length);
        }

        public T[] Allocate<T>(int length)
        {
            return this.Allocate<T>((IntPtr)length);
        }

        public T[] Allocate<T>(T[] array)
        {
            var array2 = this.Allocate<T>(array.LongLength);
            // Copying into the returned array reaches its device memory, because MemoryOf finds it
            // in the tracker.
            BaseModule.copyMemory(null, array, IntPtr.Zero, array2, IntPtr.Zero, null);
            return array2;
        }
        
        public T[,] Allocate<T>(IntPtr rows, IntPtr cols)
        {
            // Allocates one flat block of rows times cols elements; for example, 3 by 4 gives 12.
            // The shape is kept only in dims.
            var mem = this.AllocateDevice<T>((IntPtr)(rows.ToInt64() * cols.ToInt64()));
            var array = Array2DModule.ZeroCreate<T>(0, 0); 
            var dims = new long[2];
            dims[0] = rows.ToInt64();
            dims[1] = cols.ToInt64();
            GlobalExplicitMemoryTracker.Track(array, mem, dims);
            return array;
        }

        public T[,] Allocate<T>(int rows, int cols)
        {
            return this.Allocate<T>((IntPtr)rows, (IntPtr)cols);
        }

        public T[,] Allocate<T>(long rows, long cols)
        {
            return this.Allocate<T>((IntPtr)rows, (IntPtr)cols);
        }

        public T[,] Allocate<T>(T[,] array)
        {
            var array2 = this.Allocate<T>(array.GetLongLength(0), array.GetLongLength(1));
            // The source's two dimensions size the new array, and then the whole source is copied
            // into its device memory.
            BaseModule.copyMemory(null, array, IntPtr.Zero, array2, IntPtr.Zero, null);
            return array2;
        }

        public static void Free(Array mem)
        {
            // Calls both trackers, explicit first, for any array.
            GlobalExplicitMemoryTracker.Release(mem);
            GlobalImplicitMemoryTracker.Free(mem);
        }

        public static void FreeAllImplicitMemory(bool waitForGC)
        {
            GlobalImplicitMemoryTracker.FreeAll(waitForGC);
        }

        public static void FreeAllImplicitMemory()
        {
            // Same as passing true.
            GlobalImplicitMemoryTracker.FreeAll(true);
        }

        /// <summary>
        /// An array from Allocate returns its tracked memory straight away, with no barrier. For
        /// any other array, the barrier its flags ask for is applied on this context (read and
        /// write, read only, or write only), and with neither flag none is applied. The device
        /// memory is then taken from the implicit tracker.
        /// </summary>
        public Memory ArrayGetMemory(Array array, bool readAccess, bool writeAccess)
        {
            var explicitMem = GlobalExplicitMemoryTracker.TryGetTracked(array);
            if (explicitMem != null)
            {
                var memPair = explicitMem.Value;
                return memPair.Item1;
            }
            else
            {
                if (readAccess)
                {
                    if (writeAccess)
                    {
                        GlobalImplicitMemoryTracker.DeviceReadWriteBarrier(array, context);
                    }
                    else
                    {
                        GlobalImplicitMemoryTracker.DeviceReadBarrier(array, context);
                    }
                }
                else
                {
                    if (writeAccess)
                    {
                        GlobalImplicitMemoryTracker.DeviceWriteBarrier(array, context);
                    }
                }
            }
            return GlobalImplicitMemoryTracker.GetDeviceMemory(array, context);
        }

        public static Memory ArrayGetMemory(Array array)
        {
            // The static form serves only arrays from Allocate; any other array throws.
            var explicitMem = GlobalExplicitMemoryTracker.TryGetTracked(array);
            if (explicitMem != null)
            {
                var memPair = explicitMem.Value;
                return memPair.Item1;
            }
            else
            {
                throw new Exception("Gpu.ArryGetMemory: Specified array not allocated by Alea");
            }
        }

        public static Gpu ArrayGetGpu(Array array)
        {
            var explicitMem = GlobalExplicitMemoryTracker.TryGetTracked(array);
            if (explicitMem != null)
            {
                var memPair = explicitMem.Value;
                var mem = memPair.Item1;
                // The Gpu is looked up through Get by the device id of the memory's context, so it
                // is the shared instance for that device.
                return Gpu.Get(mem.Context.Device.deviceId);
            }
            else
            {
                throw new Exception("Gpu.ArryGetMemory: Specified array not allocated by Alea");
            }
        }

        public static long ArrayGetLongLength(Array array)
        {
            var explicitMem = GlobalExplicitMemoryTracker.TryGetTracked(array);
            if (explicitMem != null)
            {
                var memPair = explicitMem.Value;
                var dims = memPair.Item2;
                // Returns the product of the recorded dims; for example, {3, 4} gives 12. An
                // untracked array returns its own LongLength.
                return ArrayModule.Reduce(
                    FSharpFunc<long, FSharpFunc<long, long>>.FromConverter(x => FSharpFunc<long, long>.FromConverter(y => x * y)), dims);
            }
            return array.LongLength;
        }

        public static int ArrayGetLength(Array array)
        {
            return (int) Gpu.ArrayGetLongLength(array);
        }

        public static long ArrayGetLongLength(Array array, int dimension)
        {
            var explicitMem = GlobalExplicitMemoryTracker.TryGetTracked(array);
            if (explicitMem != null)
            {
                var memPair = explicitMem.Value;
                var dims = memPair.Item2;
                // A dimension beyond those recorded fails. For example, dimension 2 of a 2D array
                // gives "Specified dimension 2 >= 2 dimension of array".
                if (dimension < dims.Length)
                {
                    return dims[dimension];
                }
                else
                {
                    var fail = ExtraTopLevelOperators.PrintFormatToStringThenFail(
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<int, long>>, Unit, string, long>(
                            "Specified dimension %i >= %i dimension of array"));
                    return FSharpFunc<int, int>.InvokeFast(fail, dimension, dims.Length);
                }
            }
            // An untracked array uses its own length in that dimension.
            return array.GetLongLength(dimension);
        }

        public static int ArrayGetLength(Array array, int dimension)
        {
            return (int) ArrayGetLongLength(array, dimension);
        }

        public static GlobalVariableSymbol<T> DefineConstantVariableSymbol<T>()
        {
            // Symbols made here have an empty name and the constant address space; array symbols
            // also carry their element count.
            return new GlobalVariableSymbol<T>("", AddressSpace.Constant);
        }

        public static GlobalArraySymbol<T> DefineConstantArraySymbol<T>(int length)
        {
            return new GlobalArraySymbol<T>("", AddressSpace.Constant, length);
        }

        // *** POINTER COPIES ***
        // A device pointer is copied through a unit-size memory over it on the pointer's GPU; the
        // length counts elements of T.

        internal static Memory PtrMemory<T>(Gpu gpu, deviceptr<T> ptr)
        {
            // The memory is typed by T, lives on the given GPU's context and sits at the pointer's
            // handle, so copies can treat a raw pointer like any other Memory.
            return new DevicePtrMemory(typeof(T), gpu.context, ptr.Handle);
        }

        public static void Copy<T>(Gpu srcGpu, deviceptr<T> src, Array dst, long dstOffset, long length)
        {
            // The pointer side always starts at offset zero; the offset applies only to the array
            // or Memory side, and the length is always given.
            BaseModule.copyMemory(null, PtrMemory(srcGpu, src), IntPtr.Zero, dst, (IntPtr)dstOffset, FSharpOption<IntPtr>.Some((IntPtr)length));
        }

        public static void Copy<T>(Array src, long srcOffset, Gpu dstGpu, deviceptr<T> dst, long length)
        {
            BaseModule.copyMemory(null, src, (IntPtr)srcOffset, PtrMemory(dstGpu, dst), IntPtr.Zero, FSharpOption<IntPtr>.Some((IntPtr)length));
        }

        public static void Copy<T>(Gpu srcGpu, deviceptr<T> src, Memory<T> dst, long dstOffset, long length)
        {
            BaseModule.copyMemory(null, PtrMemory(srcGpu, src), IntPtr.Zero, dst, (IntPtr)dstOffset, FSharpOption<IntPtr>.Some((IntPtr)length));
        }

        public static void Copy<T>(Stream stream, Gpu srcGpu, deviceptr<T> src, Gpu dstGpu, deviceptr<T> dst, long length)
        {
            // A device-to-device copy between pointers that may belong to different GPUs; each
            // pointer's memory uses its own GPU's context.
            BaseModule.copyMemory(FSharpOption<Stream>.Some(stream), PtrMemory(srcGpu, src), IntPtr.Zero, PtrMemory(dstGpu, dst), IntPtr.Zero, FSharpOption<IntPtr>.Some((IntPtr)length));
        }

        public static void Copy<T>(Stream stream, Array src, long srcOffset, Gpu dstGpu, deviceptr<T> dst, long length)
        {
            BaseModule.copyMemory(FSharpOption<Stream>.Some(stream), src, (IntPtr)srcOffset, PtrMemory(dstGpu, dst), IntPtr.Zero, FSharpOption<IntPtr>.Some((IntPtr)length));
        }

        public static void Copy<T>(Stream stream, Gpu srcGpu, deviceptr<T> src, Array dst, long dstOffset, long length)
        {
            BaseModule.copyMemory(FSharpOption<Stream>.Some(stream), PtrMemory(srcGpu, src), IntPtr.Zero, dst, (IntPtr)dstOffset, FSharpOption<IntPtr>.Some((IntPtr)length));
        }

        public static void Copy<T>(Stream stream, Gpu srcGpu, deviceptr<T> src, Memory<T> dst, long dstOffset, long length)
        {
            BaseModule.copyMemory(FSharpOption<Stream>.Some(stream), PtrMemory(srcGpu, src), IntPtr.Zero, dst, (IntPtr)dstOffset, FSharpOption<IntPtr>.Some((IntPtr)length));
        }

        public static void Copy<T>(Stream stream, Memory<T> src, long srcOffset, Gpu dstGpu, deviceptr<T> dst, long length)
        {
            BaseModule.copyMemory(FSharpOption<Stream>.Some(stream), src, (IntPtr)srcOffset, PtrMemory(dstGpu, dst), IntPtr.Zero, FSharpOption<IntPtr>.Some((IntPtr)length));
        }

        /// <summary>
        /// The device pointer of an array, after the barrier its access asks for; the receipt holds
        /// the pointer while the caller uses it.
        /// </summary>
        public Reciept<deviceptr<T>> ArrayGetMemoryPtr<T>(Array array, Access access)
        {
            // ReadWrite sets both flags, ReadOnly sets only read and WriteOnly only write, so the
            // barrier in ArrayGetMemory matches the access.
            var memory = this.ArrayGetMemory(array, access.IsReadWrite || access.IsReadOnly, access.IsReadWrite || access.IsWriteOnly);
            return new Reciept<deviceptr<T>>(new deviceptr<T>(memory.Handle));
        }

        public static Constructs.IRType GetIRType(Type ty)
        {
            // Like SizeOf, checks int first, then builds the device type of ty in the builder's
            // runtime context and returns it.
            DeviceTypes.checkExceptionCapable<int>();
            return Builders.IRTypeBuilder.Instance.Build(Builders.IRTypeBuilder.Instance.RuntimeContext, ty);
        }

    }

    /// <summary>
    /// A value handed out for as long as the caller uses it. The access it was taken with is
    /// already recorded by the memory tracker, so ending the receipt releases nothing more.
    /// </summary>
    public sealed class Reciept<T> : IDisposable
    {
        internal T value;

        public Reciept(T value)
        {
            this.value = value;
        }

        public T Value { get { return value; } }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Checks a type before its size or alignment is taken: it must have a device form.
    /// </summary>
    internal static class DeviceTypes
    {
        internal static void checkExceptionCapable<T>()
        {
            // The built type is discarded; only the building matters.
            Builders.IRTypeBuilder.Instance.Build(Builders.IRTypeBuilder.Instance.RuntimeContext, typeof(T));
        }
    }

    /// <summary>
    /// The generic copies. Each side is a Memory or a host array; an array allocated by
    /// Gpu.Allocate stands for its device memory, any other array is wrapped for the copy only.
    /// </summary>
    internal static class BaseModule
    {
        /// <summary>
        /// Returns the memory and whether it was made for this copy. A Memory or an array from
        /// Allocate gives false. Any other array is wrapped in a new ManagedArrayMemory of its
        /// element type and gives true. A value that is neither a Memory nor an Array fails the
        /// cast.
        /// </summary>
        internal static Tuple<Memory, bool> MemoryOf(object value)
        {
            var memory = value as Memory;
            if (memory != null) return new Tuple<Memory, bool>(memory, false);
            var array = (Array)value;
            var tracked = GlobalExplicitMemoryTracker.TryGetTracked(array);
            if (tracked != null) return new Tuple<Memory, bool>(tracked.Value.Item1, false);
            return new Tuple<Memory, bool>(new ManagedArrayMemory(array.GetType().GetElementType(), array), true);
        }

        internal static void Release(Tuple<Memory, bool> memory)
        {
            // Only memory that MemoryOf created is disposed; memory the caller passed in is left
            // alone.
            if (memory.Item2)
            {
                memory.Item1.Dispose(true);
                GC.SuppressFinalize(memory.Item1);
            }
        }

        internal static void copyMemory(FSharpOption<Stream> streamOpt, object src, IntPtr srcOffset, object dst, IntPtr dstOffset, FSharpOption<IntPtr> lengthOpt)
        {
            var srcMemory = MemoryOf(src);
            var dstMemory = MemoryOf(dst);
            // The finally releases any wrappers even when Memory.Copy throws.
            try
            {
                Memory.Copy(streamOpt, srcMemory.Item1, srcOffset, dstMemory.Item1, dstOffset, lengthOpt);
            }
            finally
            {
                Release(srcMemory);
                Release(dstMemory);
            }
        }

        internal static void copyMemory<T>(FSharpOption<Stream> streamOpt, Memory<T> src, IntPtr srcOffset, Memory<T> dst, IntPtr dstOffset, FSharpOption<IntPtr> lengthOpt)
        {
            // Typed memories go straight to Memory.Copy, with no wrapping and nothing to release.
            Memory.Copy(streamOpt, src, srcOffset, dst, dstOffset, lengthOpt);
        }

        internal static void copyMemory2D(FSharpOption<Stream> streamOpt, object src, IntPtr srcRow, IntPtr srcCol, object dst, IntPtr dstRow, IntPtr dstCol, FSharpOption<IntPtr> numRowsOpt, FSharpOption<IntPtr> numColsOpt)
        {
            var srcMemory = MemoryOf(src);
            var dstMemory = MemoryOf(dst);
            try
            {
                Memory.Copy2D(streamOpt, srcMemory.Item1, srcRow, srcCol, dstMemory.Item1, dstRow, dstCol, numRowsOpt, numColsOpt);
            }
            finally
            {
                Release(srcMemory);
                Release(dstMemory);
            }
        }

        internal static void copyMemory2D<T>(FSharpOption<Stream> streamOpt, object src, IntPtr srcRow, IntPtr srcCol, object dst, IntPtr dstRow, IntPtr dstCol, FSharpOption<IntPtr> numRowsOpt, FSharpOption<IntPtr> numColsOpt)
        {
            // Forwards to the untyped 2D copy, which wraps plain host arrays for the copy.
            copyMemory2D(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, numRowsOpt, numColsOpt);
        }
    }
}
