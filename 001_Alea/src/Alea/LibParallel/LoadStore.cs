using GpuKernels;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    public static class LoadStore
    {
        /// <summary>
        /// Builds a message from string table entry messageId, using entry 7269 as the printf
        /// format, and passes it to fail. Every caller hands it a failure closure, so reaching this
        /// on the host ends in that closure instead of doing the transfer.
        /// </summary>
        private static TResult DeviceOnly<TResult>(FSharpFunc<string, TResult> fail, int messageId)
        {
            var format = new PrintfFormat<FSharpFunc<string, TResult>, Unit, string, TResult, string>(StringTable.GetString(7269));
            return PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<string, TResult>>(fail, format).Invoke(StringTable.GetString(messageId));
        }

        //--------------------------------------------------------------------------
        // Reg <-> Mem
        //
        [ReflectedDefinition]
        public static void RegToMemStrided<T>(int nt, int vt, int vt0, deviceptr<T> x, int tid, int count, deviceptr<T> mem)
        {
            // Wrapped in a ref cell so the per-element closure shares one destination pointer
            // instead of capturing a copy.
            var memory = new FSharpRef<deviceptr<T>>(mem);
            // Elements past count are expected to be skipped by StridedIterate, so a partial final
            // tile writes only the valid slots.
            Meta.StridedIterate(nt, vt, vt0, new KernelClosures.PairKernel1<T>(memory), tid, count);
        }

        //--------------------------------------------------------------------------
        // Mem <-> Reg
        //
        [ReflectedDefinition]
        public static deviceptr<T> MemToRegStrided<T>(int nt, int vt, int vt0, deviceptr<T> mem, int tid, int count)
        {
            // Register arrays have no host form. These DeviceOnly calls let the method compile as
            // a kernel quotation while failing if run as plain .NET code.
            DeviceOnly<T[]>(new KernelClosures.ArrayFailure1<T>(), 8998);
            var regPtr = new FSharpRef<deviceptr<T>>(DeviceOnly<deviceptr<T>>(new KernelClosures.PointerFailure1<T>(), 10833));
            // The closure fills the ref cell element by element, so the result is read from regPtr
            // only after iteration completes.
            Meta.StridedIterate(nt, vt, vt0, new KernelClosures.PairKernel2<T>(regPtr), tid, count);
            return regPtr.contents;
        }

        //--------------------------------------------------------------------------
        // Reg -> Shared
        //
        [ReflectedDefinition]
        public static void RegToSharedStrided<T>(int nt, int vt, deviceptr<T> x, int tid, deviceptr<T> shared, bool sync)
        {
            var sharedRef = new FSharpRef<deviceptr<T>>(shared);
            // Strided layout: each thread writes vt elements spaced nt apart, giving coalesced
            // shared-memory access across the block.
            Meta.StridedIterate(nt, vt, new KernelClosures.PairKernel3<T>(sharedRef), tid);
            // Pass sync as true when other threads will read shared next. Without the barrier they
            // may read slots not yet written.
            if (sync)
            {
                DeviceOnly<Unit>(new KernelClosures.UnitFailure4(), 11034);
            }
        }

        //--------------------------------------------------------------------------
        // Shared -> Reg
        //
        [ReflectedDefinition]
        public static deviceptr<T> SharedToRegThread<T>(int nt, int vt, deviceptr<T> shared, int tid, bool sync)
        {
            DeviceOnly<T[]>(new KernelClosures.ArrayFailure2<T>(), 8998);
            var regPtr = new FSharpRef<deviceptr<T>>(DeviceOnly<deviceptr<T>>(new KernelClosures.PointerFailure2<T>(), 10833));
            // Thread layout: each thread reads its own vt consecutive elements, the transpose of
            // the strided layout.
            Meta.ThreadIterate(vt, new KernelClosures.PairKernel4<T>(regPtr), tid);
            // The barrier after the read stops later writes to the same shared buffer from
            // overwriting values still being loaded.
            if (sync)
            {
                DeviceOnly<Unit>(new KernelClosures.UnitFailure6(), 11034);
            }
            return regPtr.contents;
        }

        //--------------------------------------------------------------------------
        // Reg -> Shared
        //
        [ReflectedDefinition]
        public static void RegToSharedThread<T>(int nt, int vt, deviceptr<T> x, int tid, deviceptr<T> shared, bool sync)
        {
            var sharedRef = new FSharpRef<deviceptr<T>>(shared);
            Meta.ThreadIterate(vt, new KernelClosures.PairKernel5<T>(sharedRef), tid);
            if (sync)
            {
                DeviceOnly<Unit>(new KernelClosures.UnitFailure8(), 11034);
            }
        }

        //--------------------------------------------------------------------------
        // Shared -> Reg
        //
        [ReflectedDefinition]
        public static deviceptr<T> SharedToRegStrided<T>(int nt, int vt, deviceptr<T> shared, int tid, bool sync)
        {
            DeviceOnly<T[]>(new KernelClosures.ArrayFailure3<T>(), 8998);
            var regPtr = new FSharpRef<deviceptr<T>>(DeviceOnly<deviceptr<T>>(new KernelClosures.PointerFailure3<T>(), 10833));
            Meta.StridedIterate(nt, vt, new KernelClosures.PairKernel6<T>(regPtr), tid);
            if (sync)
            {
                DeviceOnly<Unit>(new KernelClosures.UnitFailure10(), 11034);
            }
            return regPtr.contents;
        }

        //--------------------------------------------------------------------------
        // Gather
        //
        [ReflectedDefinition]
        public static deviceptr<T> SharedGather<T>(int nt, int vt, deviceptr<T> data, deviceptr<int> indices, bool sync)
        {
            DeviceOnly<T[]>(new KernelClosures.ArrayFailure4<T>(), 8998);
            var reg = new FSharpRef<deviceptr<T>>(DeviceOnly<deviceptr<T>>(new KernelClosures.PointerFailure4<T>(), 10833));
            FSharpFunc<int, Unit> gather = new KernelClosures.IndexKernel<T>(reg);
            // Unrolled over vt slots, each slot loading data at the matching entry of indices.
            Meta.Iterate(IntConstants.ScanIntConstants(22898), vt, gather);
            if (sync)
            {
                DeviceOnly<Unit>(new KernelClosures.UnitFailure12(), 11034);
            }
            return reg.contents;
        }
    }
}
