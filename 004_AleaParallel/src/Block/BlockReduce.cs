/*
 * Reduces one value per thread to a single value per block on the GPU, in two levels. A warp
 * reducer first combines values inside each warp, then the warp totals go through shared memory to
 * thread 0. The abstract BlockReduce holds the configuration, the block size and the shared-memory
 * sizing. BlockReduceWarpReduction implements the two-level scheme for both full and partly filled
 * blocks. Callers get shared memory from DefineSharedMem for the same T before calling Reduce.
 */
using System;
using Alea.CSharp;

namespace Alea.Parallel.Block
{
    /// <summary>
    /// Single member, passed as the Algorithm of BlockReduceWarpReduction.
    /// </summary>
    public enum BlockReduceAlgorithm
    {
        WarpReduction
    }

    public abstract class BlockReduce
    {
        public abstract T Reduce<T>(deviceptr<byte> sharedMem, T input, Func<T, T, T> reductionOp);
        public abstract T Reduce<T>(deviceptr<byte> sharedMem, T input, Func<T, T, T> reductionOp, int numItems);

        public abstract Constant<Int32> SizeOfSharedMem<T>();
        public abstract Constant<Int32> AlignOfSharedMem<T>();

        public Constant<BlockReduceAlgorithm> Algorithm { get; }
        public Constant<Warp.WarpReduce> WarpReduce { get; }

        public Constant<Int32> BlockThreads { get; }
        /// <summary>
        /// Warps per block; for example, 128 threads with 32-thread warps gives 4.
        /// </summary>
        public Constant<Int32> BlockWarps
        {
            get
            {
                return Gpu.Constant(BlockThreads.Value / WarpReduce.Value.WarpThreads.Value);
            }
        }

        [HostOnly]
        protected BlockReduce(Constant<BlockReduceAlgorithm> algorithm, Constant<Warp.WarpReduce> warpReduce, Constant<Int32> blockThreads)
        {
            // Rejects block sizes that leave a partial warp, such as 100 threads with 32-thread
            // warps, so BlockWarps divides exactly.
            if (blockThreads.Value % warpReduce.Value.WarpThreads.Value != 0) throw new Exception("BlockThreads must be multiple of WarpThreads.");

            this.Algorithm = algorithm;
            this.WarpReduce = warpReduce;
            this.BlockThreads = blockThreads;
        }

        public override bool Equals(object obj)
        {
            var that = obj as BlockReduce;
            if (that == null) return false;

            return
                Algorithm.Equals(that.Algorithm) &&
                WarpReduce.Equals(that.WarpReduce) &&
                BlockThreads.Equals(that.BlockThreads);
        }

        public override int GetHashCode()
        {
            // OR of the three hash codes; equal reducers give equal hashes.
            return Algorithm.GetHashCode() | WarpReduce.GetHashCode() | BlockThreads.GetHashCode();
        }

        /// <summary>
        /// allocate a dynamic shared memory pool. 
        /// Note: <typeparamref name="T"/> doesn't leave any trace in the <see cref="BlockReduce"/> object, this function is thread-safe.
        /// </summary>
        /// <returns>The address of the shared memory.</returns>
        public deviceptr<byte> DefineSharedMem<T>()
        {
            return DeviceFunction.AddressOfArray(__shared__.Array<byte>(SizeOfSharedMem<T>().Value, AlignOfSharedMem<T>().Value));
        }
    }

    public class BlockReduceWarpReduction : BlockReduce
    {
        private BlockReduceWarpReduction(Constant<Warp.WarpReduce> warpReduce, Constant<Int32> blockThreads)
            : base(Gpu.Constant(BlockReduceAlgorithm.WarpReduction), warpReduce, blockThreads)
        { }

        /// <summary>
        /// Wraps a new reducer with blockThreads as a Gpu constant. The base constructor throws if
        /// blockThreads is not a multiple of the warp size.
        /// </summary>
        public static Constant<BlockReduce> Create(Constant<Warp.WarpReduce> warpReduce, int blockThreads)
        {
            return Gpu.Constant<BlockReduce>(new BlockReduceWarpReduction(warpReduce, Gpu.Constant(blockThreads)));
        }

        /// <summary>
        /// Every thread of the block must call this, because of the barrier below. Thread 0 returns
        /// the block total, and every other thread returns its own warp's total.
        /// </summary>
        public override T Reduce<T>(deviceptr<byte> sharedMem, T input, Func<T, T, T> reductionOp)
        {
            var linearTid = DeviceFunction.LinearTid1;
            var warpId = linearTid >> WarpReduce.Value.WarpSteps.Value;
            var laneId = DeviceFunction.LaneId;
            var warpSharedMem = WarpReduce.Value.GetWarpSharedMem<T>(sharedMem, warpId);
            var warpAggregate = WarpReduce.Value.Reduce(warpSharedMem, input, reductionOp);

            // The aggregate slots start after BlockWarps per-warp scratch regions, with one slot
            // of T per warp, matching SizeOfSharedMem.
            var blockSharedMem = (sharedMem + (WarpReduce.Value.SizeOfWarpSharedMem<T>().Value * BlockWarps.Value)).Reinterpret<T>();

            // Store the warp-wide aggregates
            if (laneId == 0)
            {
                blockSharedMem[warpId] = warpAggregate;
            }

            // Ensure we can now safely use either pool
            DeviceFunction.SyncThreads();

            // Update the output only for thread0
            if (linearTid == 0)
            {
                var blockAggregate = warpAggregate;
                // Starts from warp 0's total, which thread 0 holds, and folds in warps 1 and up in
                // order, so warp order is kept.
                for (var warp = 1; warp < BlockWarps.Value; ++warp)
                {
                    blockAggregate = reductionOp(blockAggregate, blockSharedMem[warp]);
                }
                return blockAggregate;
            }

            return warpAggregate;
        }

        public override T Reduce<T>(deviceptr<byte> sharedMem, T input, Func<T, T, T> reductionOp, int numItems)
        {
            var linearTid = DeviceFunction.LinearTid1;
            var warpId = linearTid >> WarpReduce.Value.WarpSteps.Value;
            var laneId = DeviceFunction.LaneId;
            var warpOffset = warpId * WarpReduce.Value.WarpThreads.Value;
            // Example with numItems 70 and 32-lane warps: warp 0 gets 70, warp 1 gets 38, warp 2
            // gets 6 and warp 3 gets 0.
            var warpNumItems = (warpOffset < numItems) ? numItems - warpOffset : 0;
            var warpSharedMem = WarpReduce.Value.GetWarpSharedMem<T>(sharedMem, warpId);
            var warpAggregate = WarpReduce.Value.Reduce(warpSharedMem, input, reductionOp, warpNumItems);

            var blockSharedMem = (sharedMem + (WarpReduce.Value.SizeOfWarpSharedMem<T>().Value * BlockWarps.Value)).Reinterpret<T>();

            // Store the warp-wide aggregates
            if (laneId == 0)
            {
                blockSharedMem[warpId] = warpAggregate;
            }

            // Ensure we can now safely use either pool
            DeviceFunction.SyncThreads();

            // Update the output only for thread0
            if (linearTid == 0)
            {
                var blockAggregate = warpAggregate;
                // Skips warps whose first lane is at or beyond numItems. With 70 items, warps 1
                // and 2 are folded in, but warp 3 (first lane 96) is not.
                for (var warp = 1; warp < BlockWarps.Value && warp * WarpReduce.Value.WarpThreads.Value < numItems; ++warp)
                {
                    blockAggregate = reductionOp(blockAggregate, blockSharedMem[warp]);
                }
                return blockAggregate;
            }

            return warpAggregate;
        }

        public override Constant<Int32> SizeOfSharedMem<T>()
        {
            // Sums per-warp scratch for all warps plus one T per warp for the totals. For a 4-byte
            // T and 4 warps, that is four scratch regions plus 16 bytes.
            var warpSharedData = WarpReduce.Value.SizeOfWarpSharedMem<T>().Value * BlockWarps.Value;
            var warpSharedAggregates = Gpu.SizeOf<T>() * BlockWarps.Value;
            return Gpu.Constant(warpSharedData + warpSharedAggregates);
        }

        public override Constant<Int32> AlignOfSharedMem<T>()
        {
            return Gpu.Constant(Gpu.AlignOf<T>());
        }
    }
}
