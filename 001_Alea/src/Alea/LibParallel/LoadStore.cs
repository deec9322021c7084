/*
 * Moves per-thread tiles of vt items between device memory, shared memory and register arrays.
 * Each transfer builds a closure that copies one element. Meta.StridedIterate or
 * Meta.ThreadIterate then calls it with a register slot i and a memory index. The destination
 * pointer sits in an FSharpRef, so the closure's writes land where the caller reads them.
 * MemToRegThread chains a strided load into shared memory and then a read back in thread order,
 * and RegToMemThread runs the same chain in reverse. The register arrays and sync steps are
 * DeviceOnly calls whose failure closures raise FailWith with the looked-up message.
 */
using System;
using GpuKernels;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    public static class LoadStore
    {
        /// <summary>
        /// Every fail passed here is a KernelClosures failure, which calls FailWith. The formatted
        /// message therefore ends in an exception, and the typed return value is never produced.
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
            // The destination is wrapped so that PairKernel1, a SlotToIndex, writes mem[index] =
            // x[i].
            var memory = new FSharpRef<deviceptr<T>>(mem);
            // vt0 and count go straight to StridedIterate together with the copier.
            Meta.StridedIterate(nt, vt, vt0, new KernelClosures.PairKernel1<T>(x, memory), tid, count);
        }

        //--------------------------------------------------------------------------
        // Mem <-> Reg
        //
        [ReflectedDefinition]
        public static deviceptr<T> MemToRegStrided<T>(int nt, int vt, int vt0, deviceptr<T> mem, int tid, int count)
        {
            // This result is discarded.
            DeviceOnly<T[]>(new KernelClosures.ArrayFailure1<T>(), 8998);
            // The register pointer comes from a DeviceOnly call and is wrapped so PairKernel2
            // writes reg[i] = mem[index] into it.
            var regPtr = new FSharpRef<deviceptr<T>>(DeviceOnly<deviceptr<T>>(new KernelClosures.PointerFailure1<T>(), 10833));
            Meta.StridedIterate(nt, vt, vt0, new KernelClosures.PairKernel2<T>(mem, regPtr), tid, count);
            // Read after iteration, so the caller gets the pointer the closure filled.
            return regPtr.contents;
        }

        [ReflectedDefinition]
        public static deviceptr<T> MemToRegStrided<T>(int nt, int vt, deviceptr<T> mem, int tid, int count)
        {
            // Uses vt as vt0.
            return MemToRegStrided<T>(nt, vt, vt, mem, tid, count);
        }

        /// <summary>
        /// Loads coalesced through shared memory, then hands each thread its vt consecutive items.
        /// </summary>
        [ReflectedDefinition]
        public static deviceptr<T> MemToRegThread<T>(int nt, int vt, deviceptr<T> mem, int tid, int count, deviceptr<T> shared)
        {
            // Order matters: strided load, strided write to shared, then thread-order read. Both
            // shared steps pass sync = true, so each one's sync call comes before the next step
            // touches shared.
            var strided = MemToRegStrided<T>(nt, vt, mem, tid, count);
            RegToSharedStrided<T>(nt, vt, strided, tid, shared, true);
            return SharedToRegThread<T>(nt, vt, shared, tid, true);
        }

        /// <summary>
        /// The reverse: each thread's consecutive items go through shared memory and are stored
        /// coalesced, up to count.
        /// </summary>
        [ReflectedDefinition]
        public static void RegToMemThread<T>(int nt, int vt, deviceptr<T> x, int tid, int count, deviceptr<T> mem, deviceptr<T> shared)
        {
            // Items go to shared memory in thread order and return strided, ready for the strided
            // store below.
            var strided = RegThreadToStrided<T>(nt, vt, x, tid, shared);
            // count bounds the store, and vt0 equals vt as in the short MemToRegStrided overload.
            RegToMemStrided<T>(nt, vt, vt, strided, tid, count, mem);
        }

        [ReflectedDefinition]
        public static deviceptr<T> RegThreadToStrided<T>(int nt, int vt, deviceptr<T> x, int tid, deviceptr<T> shared)
        {
            // sync = true here makes the write's sync call come before SharedToRegStrided reads
            // the same buffer.
            RegToSharedThread<T>(nt, vt, x, tid, shared, true);
            return SharedToRegStrided<T>(nt, vt, shared, tid, true);
        }

        //--------------------------------------------------------------------------
        // Reg -> Shared
        //
        [ReflectedDefinition]
        public static void RegToSharedStrided<T>(int nt, int vt, deviceptr<T> x, int tid, deviceptr<T> shared, bool sync)
        {
            // PairKernel3 writes shared[index] = x[i]. This StridedIterate overload takes neither
            // vt0 nor count.
            var sharedRef = new FSharpRef<deviceptr<T>>(shared);
            Meta.StridedIterate(nt, vt, new KernelClosures.PairKernel3<T>(x, sharedRef), tid);
            // When sync is false, the caller must order any later shared read itself.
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
            // This result is discarded, as in MemToRegStrided.
            DeviceOnly<T[]>(new KernelClosures.ArrayFailure2<T>(), 8998);
            var regPtr = new FSharpRef<deviceptr<T>>(DeviceOnly<deviceptr<T>>(new KernelClosures.PointerFailure2<T>(), 10833));
            // ThreadIterate takes only vt and tid, and PairKernel4 copies shared[index] into slot
            // i.
            Meta.ThreadIterate(vt, new KernelClosures.PairKernel4<T>(shared, regPtr), tid);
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
            // PairKernel5 copies slot i to shared[index], with indices chosen by ThreadIterate.
            Meta.ThreadIterate(vt, new KernelClosures.PairKernel5<T>(x, sharedRef), tid);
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
            // The same strided walk as RegToSharedStrided, but with the copy reversed: slot i
            // takes shared[index].
            Meta.StridedIterate(nt, vt, new KernelClosures.PairKernel6<T>(shared, regPtr), tid);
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
            // Unlike the other transfers, there is no tid: each slot's source position comes from
            // indices[i].
            DeviceOnly<T[]>(new KernelClosures.ArrayFailure4<T>(), 8998);
            var reg = new FSharpRef<deviceptr<T>>(DeviceOnly<deviceptr<T>>(new KernelClosures.PointerFailure4<T>(), 10833));
            FSharpFunc<int, Unit> gather = new KernelClosures.IndexKernel<T>(data, indices, reg);
            // Iterates from a constant start up to vt. indices must hold a readable entry for
            // every slot that runs.
            Meta.Iterate(IntConstants.ScanIntConstants(22898), vt, gather);
            if (sync)
            {
                DeviceOnly<Unit>(new KernelClosures.UnitFailure12(), 11034);
            }
            // Read after the loop and the optional sync.
            return reg.contents;
        }
    }
}

namespace GpuKernels
{
    using Alea;

    /// <summary>
    /// The element steps of the transfers: slot i of the registers and index of the memory, one
    /// copied onto the other; and the failures of the register arrays, which have no host form.
    /// </summary>
    internal static class KernelClosures
    {
        /// <summary>
        /// Copies register slot i to index of the destination.
        /// </summary>
        [Serializable]
        internal class SlotToIndex<T> : OptimizedClosures.FSharpFunc<int, int, Unit>
        {
            /// <summary>
            /// Register array read at slot i.
            /// </summary>
            public deviceptr<T> source;
            /// <summary>
            /// Held in a ref cell and read on each call, so the pointer that the owning method
            /// later returns is the one written through.
            /// </summary>
            public FSharpRef<deviceptr<T>> destination;

            internal SlotToIndex(deviceptr<T> source, FSharpRef<deviceptr<T>> destination)
            {
                this.source = source;
                this.destination = destination;
            }

            /// <summary>
            /// Called once per element: destination[index] = source[i]. The null return is F#'s
            /// unit value.
            /// </summary>
            public override Unit Invoke(int i, int index)
            {
                var destinationPtr = destination.contents;
                destinationPtr[index] = source[i];
                return null;
            }
        }

        /// <summary>
        /// Copies index of the source to register slot i.
        /// </summary>
        [Serializable]
        internal class IndexToSlot<T> : OptimizedClosures.FSharpFunc<int, int, Unit>
        {
            public deviceptr<T> source;
            public FSharpRef<deviceptr<T>> destination;

            internal IndexToSlot(deviceptr<T> source, FSharpRef<deviceptr<T>> destination)
            {
                this.source = source;
                this.destination = destination;
            }

            /// <summary>
            /// The reverse copy: destination[i] = source[index].
            /// </summary>
            public override Unit Invoke(int i, int index)
            {
                var destinationPtr = destination.contents;
                destinationPtr[i] = source[index];
                return null;
            }
        }

        /// <summary>
        /// PairKernel1 to PairKernel6 add nothing to the two copiers. Odd numbers copy slot to
        /// index and even numbers copy index to slot, each type serving one transfer method.
        /// </summary>
        [Serializable]
        internal class PairKernel1<T> : SlotToIndex<T> { internal PairKernel1(deviceptr<T> x, FSharpRef<deviceptr<T>> mem) : base(x, mem) { } }

        [Serializable]
        internal class PairKernel2<T> : IndexToSlot<T> { internal PairKernel2(deviceptr<T> mem, FSharpRef<deviceptr<T>> reg) : base(mem, reg) { } }

        [Serializable]
        internal class PairKernel3<T> : SlotToIndex<T> { internal PairKernel3(deviceptr<T> x, FSharpRef<deviceptr<T>> shared) : base(x, shared) { } }

        [Serializable]
        internal class PairKernel4<T> : IndexToSlot<T> { internal PairKernel4(deviceptr<T> shared, FSharpRef<deviceptr<T>> reg) : base(shared, reg) { } }

        [Serializable]
        internal class PairKernel5<T> : SlotToIndex<T> { internal PairKernel5(deviceptr<T> x, FSharpRef<deviceptr<T>> shared) : base(x, shared) { } }

        [Serializable]
        internal class PairKernel6<T> : IndexToSlot<T> { internal PairKernel6(deviceptr<T> shared, FSharpRef<deviceptr<T>> reg) : base(shared, reg) { } }

        /// <summary>
        /// Register slot i takes data at the slot's index.
        /// </summary>
        [Serializable]
        internal class IndexKernel<T> : FSharpFunc<int, Unit>
        {
            public deviceptr<T> data;
            public deviceptr<int> indices;
            public FSharpRef<deviceptr<T>> reg;

            internal IndexKernel(deviceptr<T> data, deviceptr<int> indices, FSharpRef<deviceptr<T>> reg)
            {
                this.data = data;
                this.indices = indices;
                this.reg = reg;
            }

            /// <summary>
            /// A double lookup: indices[i] gives the position in data that slot i receives.
            /// </summary>
            public override Unit Invoke(int i)
            {
                var regPtr = reg.contents;
                regPtr[i] = data[indices[i]];
                return null;
            }
        }

        [Serializable]
        internal class Failure<TResult> : FSharpFunc<string, TResult>
        {
            /// <summary>
            /// FailWith raises an exception carrying message, so no TResult is ever returned.
            /// </summary>
            public override TResult Invoke(string message)
            {
                return Operators.FailWith<TResult>(message);
            }
        }

        /// <summary>
        /// These subclasses only change the result type; each DeviceOnly call site uses its own
        /// one.
        /// </summary>
        [Serializable] internal class ArrayFailure1<T> : Failure<T[]> { }
        [Serializable] internal class ArrayFailure2<T> : Failure<T[]> { }
        [Serializable] internal class ArrayFailure3<T> : Failure<T[]> { }
        [Serializable] internal class ArrayFailure4<T> : Failure<T[]> { }
        [Serializable] internal class PointerFailure1<T> : Failure<deviceptr<T>> { }
        [Serializable] internal class PointerFailure2<T> : Failure<deviceptr<T>> { }
        [Serializable] internal class PointerFailure3<T> : Failure<deviceptr<T>> { }
        [Serializable] internal class PointerFailure4<T> : Failure<deviceptr<T>> { }
        [Serializable] internal class UnitFailure4 : Failure<Unit> { }
        [Serializable] internal class UnitFailure6 : Failure<Unit> { }
        [Serializable] internal class UnitFailure8 : Failure<Unit> { }
        [Serializable] internal class UnitFailure10 : Failure<Unit> { }
        [Serializable] internal class UnitFailure12 : Failure<Unit> { }
    }
}
