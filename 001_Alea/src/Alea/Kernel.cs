/*
 * Wraps a compiled GPU kernel taken from a loaded program module. It holds the kernel's driver
 * handle, one unmanaged parameter buffer, function attributes that are read lazily, occupancy
 * queries and launch entry points; each driver call goes through a closure passed to the context's
 * Eval. Program resolves kernel and global symbols into handles and builds Kernel, GlobalVariable
 * and GlobalArray objects from them, and Program<T> adds a run value. A static table keyed weakly
 * by host object keeps the device Memory and dimensions tracked for that object until Release
 * disposes the memory.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;

namespace Alea
{
    /// <summary>
    /// Flags of the occupancy queries, with the driver's values.
    /// </summary>
    [Serializable]
    public enum OccupancyFlag
    {
        Default = 0,
        /// <summary>
        /// Passed through unchanged to the flagged occupancy query whenever a flags option is
        /// supplied.
        /// </summary>
        DisableCachingOverride = 1
    }

    /// <summary>Represents a compiled GPU kernel.</summary>
    [Serializable]
    [HostOnly]
    public partial class Kernel : Entity
    {
        internal KernelSymbol symbol;
        internal nint handle;
        internal Context context;
        internal int numParams;
        internal Constructs.IRType[] irParamTypes;
        /// <summary>
        /// Byte size of one parameter slot; slot i starts at i * paramBufferSlotSize from the
        /// buffer base.
        /// </summary>
        internal int paramBufferSlotSize;
        /// <summary>
        /// Offset from the buffer base to the array of per-parameter pointers held in the same
        /// allocation.
        /// </summary>
        internal nint paramPointerBufferOffset;
        /// <summary>
        /// Unmanaged block allocated once in the constructor with AllocHGlobal and freed in
        /// Dispose.
        /// </summary>
        internal nint paramBuffer;
        /// <summary>
        /// Address of the pointer array inside paramBuffer, fixed at construction; this array is
        /// what the launch hands over.
        /// </summary>
        internal nint paramPointerBuffer;
        /// <summary>
        /// Each attribute is read from the driver only on first access of its property and cached
        /// afterwards.
        /// </summary>
        internal Lazy<int> lazy_MaxThreadsPerBlock;
        internal Lazy<int> lazy_SharedSizeBytes;
        internal Lazy<int> lazy_ConstSizeBytes;
        internal Lazy<int> lazy_LocalSizeBytes;
        internal Lazy<int> lazy_NumRegs;
        internal Lazy<int> lazy_PTXVersion;
        internal Lazy<int> lazy_BinaryVersion;

        /// <summary>
        /// A kernel of a loaded program: its handle, and one parameter buffer laid out by the
        /// symbol, with the pointer array the launch passes to the driver.
        /// </summary>
        internal Kernel(Program program, KernelSymbol symbol)
        {
            this.program = program;
            base.context = program.context;
            this.context = program.context;
            this.symbol = symbol;
            // The handle is resolved through the program before the buffer is laid out, so
            // construction fails early if the symbol cannot be found.
            this.handle = program.GetSymbolHandle(symbol);
            this.numParams = symbol.numParams;
            this.irParamTypes = symbol.irParamTypes;
            this.paramBufferSlotSize = symbol.paramBufferSlotSize;
            this.paramPointerBufferOffset = symbol.paramPointerBufferOffset;
            // Order matters: allocate, fill the pointers, then record the pointer array's address.
            // Example: 3 params, slot size 8, pointer offset 24 give pointers at base+24, base+32
            // and base+40 holding base, base+8 and base+16.
            this.paramBuffer = Marshal.AllocHGlobal(symbol.paramBufferSize);
            FillParamPointers(this.paramBuffer);
            unsafe { this.paramPointerBuffer = (nint)GetParamPointerBuffer(this.paramBuffer); }
            // No driver query happens here; each closure captures this kernel and runs when its
            // Lazy value is first requested.
            this.lazy_MaxThreadsPerBlock = LazyExtensions.Create<int>(new Licensing.ClosureHelpers.KernelAttributeReaderOne(this));
            this.lazy_SharedSizeBytes = LazyExtensions.Create<int>(new Licensing.ClosureHelpers.KernelAttributeReaderTwo(this));
            this.lazy_ConstSizeBytes = LazyExtensions.Create<int>(new Licensing.ClosureHelpers.KernelAttributeReaderThree(this));
            this.lazy_LocalSizeBytes = LazyExtensions.Create<int>(new Licensing.ClosureHelpers.KernelAttributeReaderFour(this));
            this.lazy_NumRegs = LazyExtensions.Create<int>(new Licensing.ClosureHelpers.KernelAttributeReaderFive(this));
            this.lazy_PTXVersion = LazyExtensions.Create<int>(new Licensing.ClosureHelpers.KernelAttributeReaderSix(this));
            this.lazy_BinaryVersion = LazyExtensions.Create<int>(new Licensing.ClosureHelpers.KernelAttributeReaderSeven(this));
        }

        public nint Handle
        {
            get { return handle; }
        }

        public KernelSymbol Symbol
        {
            get { return symbol; }
        }

        public nint ParamBuffer
        {
            get { return paramBuffer; }
        }

        public override void Dispose(bool disposing)
        {
            // Frees the buffer only if it was allocated, then leaves the remaining disposal to the
            // base class.
            if (paramBuffer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(paramBuffer);
            }
            base.Dispose(disposing);
        }

        // Get kernel properties
        public int MaxThreadsPerBlock
        {
            // The first read evaluates the attribute closure, and later reads return the cached
            // int.
            get { return lazy_MaxThreadsPerBlock.Value; }
        }

        public int SharedSizeBytes
        {
            get { return lazy_SharedSizeBytes.Value; }
        }

        public int ConstSizeBytes
        {
            get { return lazy_ConstSizeBytes.Value; }
        }

        public int LocalSizeBytes
        {
            get { return lazy_LocalSizeBytes.Value; }
        }

        public int NumRegs
        {
            get { return lazy_NumRegs.Value; }
        }

        public int PTXVersion
        {
            get { return lazy_PTXVersion.Value; }
        }

        public int BinaryVersion
        {
            get { return lazy_BinaryVersion.Value; }
        }

        public int MaxActiveBlocksPerMultiprocessor(int blockSize, int dynamicSMemSize, OccupancyFlag flags)
        {
            return EvalMaxActiveBlocksWithFlags(blockSize, dynamicSMemSize, flags);
        }

        public int MaxActiveBlocksPerMultiprocessor(int blockSize, int dynamicSMemSize)
        {
            return EvalMaxActiveBlocks(blockSize, dynamicSMemSize);
        }

        public int MaxActiveBlocksPerMultiprocessor(int blockSize)
        {
            // Same query as the two-argument form with 0 bytes of dynamic shared memory.
            return EvalMaxActiveBlocks(blockSize, 0);
        }

        public OccupancyMaxPotentialSize MaxPotentialBlockSize()
        {
            // With no limit and no flags, the search uses the smaller of the device and kernel
            // maximum block sizes as its limit and runs the unflagged occupancy query.
            return ComputeMaxPotentialBlockSize(new Licensing.ClosureHelpers.DefaultDynamicSharedMemory(), null, null);
        }

        public OccupancyMaxPotentialSize MaxPotentialBlockSize(int dynamicSMemSize)
        {
            return ComputeMaxPotentialBlockSize(new Licensing.ClosureHelpers.DynamicSharedMemoryOf(dynamicSMemSize), null, null);
        }

        public OccupancyMaxPotentialSize MaxPotentialBlockSize(int dynamicSMemSize, int blockSizeLimit, OccupancyFlag flags)
        {
            // Wrapping both limit and flags as Some makes the search cap block sizes at
            // blockSizeLimit and use the flagged query.
            return ComputeMaxPotentialBlockSize(new Licensing.ClosureHelpers.DynamicSharedMemoryFixed(dynamicSMemSize), FSharpOption<int>.Some(blockSizeLimit), FSharpOption<OccupancyFlag>.Some(flags));
        }

        public OccupancyMaxPotentialSize MaxPotentialBlockSizeByFunction(FSharpFunc<dim3, int> blockSizeToDynamicSMemSize)
        {
            // The caller's function receives each candidate block size as a dim3 and returns the
            // dynamic shared memory bytes for that size.
            return ComputeMaxPotentialBlockSize(blockSizeToDynamicSMemSize, null, null);
        }

        public OccupancyMaxPotentialSize MaxPotentialBlockSizeByFunction(FSharpFunc<dim3, int> blockSizeToDynamicSMemSize, int blockSizeLimit, OccupancyFlag flags)
        {
            return ComputeMaxPotentialBlockSize(blockSizeToDynamicSMemSize, FSharpOption<int>.Some(blockSizeLimit), FSharpOption<OccupancyFlag>.Some(flags));
        }

        public OccupancyMaxPotentialSize MaxPotentialBlockSizeByDelegate(Func<dim3, int> blockSizeToDynamicSMemSize)
        {
            // The delegate is wrapped in an F# function closure so the shared search can invoke it
            // like the F# overloads.
            return ComputeMaxPotentialBlockSize(new Licensing.ClosureHelpers.BlockSizeToDynamicSharedMemory(blockSizeToDynamicSMemSize), null, null);
        }

        public OccupancyMaxPotentialSize MaxPotentialBlockSizeByDelegate(Func<dim3, int> blockSizeToDynamicSMemSize, int blockSizeLimit, OccupancyFlag flags)
        {
            return ComputeMaxPotentialBlockSize(new Licensing.ClosureHelpers.BlockSizeToDynamicSharedMemoryAlt(blockSizeToDynamicSMemSize), FSharpOption<int>.Some(blockSizeLimit), FSharpOption<OccupancyFlag>.Some(flags));
        }

        public void LaunchRaw(LaunchParam lp, FSharpOption<object> instanceOpt, FSharpList<object> args)
        {
            // A supplied instance becomes the first argument, ahead of args; with no instance,
            // args pass unchanged.
            FSharpList<object> arguments = instanceOpt == null ? args : FSharpList<object>.Cons(instanceOpt.Value, args);
            // Passing no session makes the launch marshal through the global implicit tracker.
            LaunchRaw(FSharpOption<Session>.None, lp, arguments);
        }

        public void LaunchRaw(Session session, LaunchParam lp, FSharpOption<object> instanceOpt, FSharpList<object> args)
        {
            FSharpOption<Session> sessionOpt = FSharpOption<Session>.Some(session);
            FSharpList<object> arguments = instanceOpt == null ? args : FSharpList<object>.Cons(instanceOpt.Value, args);
            LaunchRaw(sessionOpt, lp, arguments);
        }

        /// <summary>
        /// Arguments are marshaled with the session's tracker, or the global one without a
        /// session, so host arrays reach the kernel as device pointers to up-to-date copies.
        /// </summary>
        internal void LaunchRaw(FSharpOption<Session> sessionOpt, LaunchParam lp, FSharpList<object> arguments)
        {
            ImplicitMemoryTracker tracker = sessionOpt == null ? GlobalImplicitMemoryTracker.Instance : sessionOpt.Value.tracker;
            // The marshal context gets a function, built from the tracker and this context, that
            // converts each argument object to a native pointer during marshaling.
            var marshalContext = new ToUnmanagedMarshalContext(FSharpOption<FSharpFunc<object, nint>>.Some(new Licensing.ClosureHelpers.DeviceBarrierHandle(tracker, true, true, context)));
            // The launch itself runs inside context.Eval, with this kernel, the launch parameters,
            // the arguments and the marshal context captured by the closure.
            context.Eval<Unit>(new Licensing.ClosureHelpers.KernelLauncher(this, lp, arguments, marshalContext));
        }

        // get pointer of paramPointBuffer for individual kernel call
        internal unsafe nint* GetParamPointerBuffer(nint paramBufferBase)
        {
            // Base plus the fixed offset, so any buffer with the same layout works, not only
            // paramBuffer.
            return (nint*)(paramBufferBase + paramPointerBufferOffset);
        }

        // re-initialize for individual kernel call
        internal unsafe void FillParamPointers(nint paramBufferBase)
        {
            nint* paramPointers = GetParamPointerBuffer(paramBufferBase);
            // Every slot pointer is rewritten from the given base; with zero parameters nothing is
            // written.
            for (int i = 0; i < numParams; i++)
            {
                paramPointers[i] = paramBufferBase + i * paramBufferSlotSize;
            }
        }

        internal unsafe void PrintParamPointers(nint* paramPointers)
        {
            for (int i = 0; i < numParams; i++)
            {
                // Writes one line per parameter to Console.Out, formatting the index and its
                // pointer with the pooled format string.
                var format = new PrintfFormat<FSharpFunc<int, FSharpFunc<nint, Unit>>, TextWriter, Unit, Unit>(Licensing.StringPool.GetString(20836));
                FSharpFunc<int, FSharpFunc<nint, Unit>> print = PrintfModule.PrintFormatLineToTextWriter(Console.Out, format);
                print.Invoke(i).Invoke(paramPointers[i]);
            }
        }

        internal int EvalMaxActiveBlocks(int blockSize, int dynamicSMemSize)
        {
            // Occupancy in blocks per multiprocessor, queried through the context for this kernel,
            // block size and dynamic shared memory.
            return context.Eval<int>(new Licensing.ClosureHelpers.EvalActiveBlocks(this, blockSize, dynamicSMemSize));
        }

        internal int EvalMaxActiveBlocksWithFlags(int blockSize, int dynamicSMemSize, OccupancyFlag flags)
        {
            return context.Eval<int>(new Licensing.ClosureHelpers.EvalActiveBlocksWithFlags(this, blockSize, dynamicSMemSize, flags));
        }

        internal int GetAttribute(CUDAInterop.CUfunction_attribute_enum attribute)
        {
            // Reads one function attribute for this kernel; the lazy properties are built on reads
            // like this.
            return context.Eval<int>(new Licensing.ClosureHelpers.EvalFunctionAttribute(this, attribute));
        }

        internal OccupancyMaxPotentialSize ComputeMaxPotentialBlockSize(FSharpFunc<dim3, int> blockSizeToDynamicSMemSize, FSharpOption<int> blockSizeLimitOpt, FSharpOption<OccupancyFlag> flags)
        {
            // Device limits
            Device device = context.Device;

            int multiProcessorCount = device.Attributes.MultiprocessorCount;

            int maxThreadsPerMultiprocessor = device.Attributes.MaxThreadsPerMultiprocessor;

            int warpSize = device.Attributes.WarpSize;

            int maxThreadsPerBlock = device.Attributes.MaxThreadsPerBlock;

            // The effective limit is the minimum of the requested limit, the device maximum and
            // the kernel's own maximum. Example: no request, device 1024, kernel 768 gives 768.
            int kernelAttributeLimit = lazy_MaxThreadsPerBlock.Value;

            int blockSizeLimit = blockSizeLimitOpt != null ? blockSizeLimitOpt.Value : maxThreadsPerBlock;

            if (maxThreadsPerBlock < blockSizeLimit) blockSizeLimit = maxThreadsPerBlock;

            if (kernelAttributeLimit < blockSizeLimit) blockSizeLimit = kernelAttributeLimit;

            // Rounds the limit up to a whole number of warps: limit 100 with warp 32 gives 128,
            // and the first try is then capped back to 100 below.
            int maxBlockSizeRoundedToWarpSize = (blockSizeLimit + warpSize - 1) / warpSize * warpSize;

            // Recorded maximum
            int maxBlockSize = 0;
            int numBlocks = 0;
            int maxOccupancy = 0;

            int blockSizeToTry = maxBlockSizeRoundedToWarpSize;

            // Sizes are tried from large to small one warp at a time. The search stops once
            // occupancy equals maxThreadsPerMultiprocessor, since no other size can beat full
            // occupancy.
            while (blockSizeToTry > 0 && maxOccupancy != maxThreadsPerMultiprocessor)
            {
                // Take the current block size, capped by the block size limit, and
                // then calculate the theoretical occupancy for this block size.
                int taskSize = blockSizeToTry < blockSizeLimit ? blockSizeToTry : blockSizeLimit;

                // Dynamic shared memory is asked for per candidate size, so the supplied function
                // can scale it with the block size.
                int dynamicSMemSize = blockSizeToDynamicSMemSize.Invoke(new dim3(taskSize));

                int blocksPerMultiProcessor = flags == null
                    ? EvalMaxActiveBlocks(taskSize, dynamicSMemSize)
                    : EvalMaxActiveBlocksWithFlags(taskSize, dynamicSMemSize, flags.Value);

                // Occupancy is counted in resident threads per multiprocessor. Example: 256-thread
                // blocks with 6 resident blocks give 1536.
                int occupancy = taskSize * blocksPerMultiProcessor;

                // A strict comparison keeps the first, and so the largest, block size when two
                // sizes reach equal occupancy.
                if (occupancy > maxOccupancy)
                {
                    maxBlockSize = taskSize;
                    numBlocks = blocksPerMultiProcessor;
                    maxOccupancy = occupancy;
                }

                blockSizeToTry = blockSizeToTry - warpSize;
            }

            // Return best available
            return new OccupancyMaxPotentialSize(numBlocks * multiProcessorCount, maxBlockSize);
        }
    }

    /// <summary>Represents a loaded GPU program module.</summary>
    [Serializable]
    [HostOnly]
    public class Program : DisposableObject
    {
        internal ModuleInfo moduleInfo;
        internal nint handle;
        internal Context context;

        public override void Dispose(bool disposing)
        {
            // Module cleanup runs through the context's EvalNoThrow before base disposal.
            context.EvalNoThrow(new Licensing.ClosureHelpers.ProgramCleanupAction(this));
            base.Dispose(disposing);
        }

        internal nint GetSymbolHandle(KernelSymbol symbol)
        {
            // Device handle of the kernel entry, looked up in this module through the context.
            return context.Eval<nint>(new Licensing.ClosureHelpers.EvalKernelAddress(this, symbol));
        }

        internal Tuple<nint, nint> GetGlobalAddresses(GlobalSymbol symbol)
        {
            // Returns a pair of addresses for the global; callers below use only Item1 as the
            // handle.
            return context.Eval<Tuple<nint, nint>>(new Licensing.ClosureHelpers.EvalGlobalAddressRange(this, symbol));
        }

        /// <summary>
        /// The entities of this program that the symbols name: kernels, and globals at their
        /// device addresses.
        /// </summary>
        internal Kernel ApplyUntyped(KernelSymbol symbol)
        {
            return new Kernel(this, symbol);
        }

        internal GlobalVariable ApplyUntyped(GlobalVariableSymbol symbol)
        {
            // The global's handle is the first address of the pair returned by GetGlobalAddresses.
            return new GlobalVariable { symbol = symbol, handle = GetGlobalAddresses(symbol).Item1, program = this, context = context };
        }

        internal GlobalArray ApplyUntyped(GlobalArraySymbol symbol)
        {
            return new GlobalArray { symbol = symbol, handle = GetGlobalAddresses(symbol).Item1, program = this, context = context };
        }
    }

    /// <summary>Represents a typed program instance.</summary>
    /// <typeparam name="T">The type of the run and entry of the program instance.</typeparam>
    [Serializable]
    [HostOnly]
    public class Program<T> : Program
    {
        /// <summary>
        /// Run and Entry both return this same field.
        /// </summary>
        internal T run;

        /// Gets the run function of this program instance.
        public T Run
        {
            get { return run; }
        }

        /// Gets the entry function of this program instance.
        public T Entry
        {
            get { return run; }
        }
    }

    internal static class ConditionalWeakTableExtension
    {
        internal static FSharpOption<TValue> TryFind<TKey, TValue>(ConditionalWeakTable<TKey, TValue> table, TKey key) where TKey : class where TValue : class
        {
            TValue value;
            // A missing key maps to null, which is how FSharpOption represents None.
            return table.TryGetValue(key, out value) ? FSharpOption<TValue>.Some(value) : null;
        }
    }

    [Serializable]
    internal static class GlobalExplicitMemoryTracker
    {
        /// <summary>
        /// ConditionalWeakTable does not keep its keys alive, so an entry disappears once its host
        /// object is collected.
        /// </summary>
        internal static ConditionalWeakTable<object, Tuple<Memory, long[]>> trackedMemory = new ConditionalWeakTable<object, Tuple<Memory, long[]>>();
        internal static int initCount;

        internal static void Track(object target, Memory memory, long[] dims)
        {
            // ConditionalWeakTable.Add throws if the target already has an entry, so a target must
            // be released before it is tracked again.
            trackedMemory.Add(target, new Tuple<Memory, long[]>(memory, dims));
        }

        internal static void Release(object target)
        {
            FSharpOption<Tuple<Memory, long[]>> tracked = ConditionalWeakTableExtension.TryFind(trackedMemory, target);
            // An untracked target is ignored, which makes repeated Release calls harmless.
            if (tracked == null)
            {
                return;
            }
            Memory memory = tracked.Value.Item1;
            // The entry is removed before the memory is disposed, so the table never hands out
            // disposed memory.
            trackedMemory.Remove(target);
            memory.Dispose(false);
            // After explicit disposal the finalizer is suppressed, so the memory is not finalized
            // again.
            GC.SuppressFinalize(memory);
        }

        internal static FSharpOption<Tuple<Memory, long[]>> TryGetTracked(object target)
        {
            // Lookup only: the entry stays in the table and its memory stays alive.
            return ConditionalWeakTableExtension.TryFind(trackedMemory, target);
        }
    }
}
