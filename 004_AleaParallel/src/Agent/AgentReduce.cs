/*
 * Reduces a block's contiguous slice of input to one value on the GPU by streaming it in tiles.
 * Each thread folds its strided items into a private running aggregate across tiles. ConsumeTile
 * does the per-tile loads, and ConsumeRange chooses between full tiles and bound-checked tiles.
 * The BlockReduce then combines all thread aggregates through the shared memory from
 * DefineSharedMem. Overloads differ only in how an item is produced: read directly, converted from
 * an input with its index, or generated from the index alone, optionally with a segment id. Every
 * thread of the block must call ConsumeRange with the same range, since the block reduction
 * synchronizes the whole block.
 */
using System;
using Alea.CSharp;
using Alea.Parallel.Block;
using Alea.Parallel.Grid;

namespace Alea.Parallel.Agent
{
    public class AgentReduce
    {
        public Constant<BlockReduce> BlockReduce { get; }
        public Constant<Int32> ItemsPerThread { get; }

        /// <summary>
        /// Number of items one block consumes per full tile. For example, 128 threads with 4 items
        /// per thread gives 512.
        /// </summary>
        public Constant<Int32> TileItems { get { return Gpu.Constant(BlockReduce.Value.BlockThreads.Value * ItemsPerThread.Value); } }

        /// <summary>
        /// Private, so instances come only through Create, which wraps both the agent and its item
        /// count in Gpu constants.
        /// </summary>
        private AgentReduce(Constant<BlockReduce> blockReduce, Constant<Int32> itemsPerThread)
        {
            this.BlockReduce = blockReduce;
            this.ItemsPerThread = itemsPerThread;
        }

        public static Constant<AgentReduce> Create(Constant<BlockReduce> blockReduce, int itemsPerThread)
        {
            return Gpu.Constant<AgentReduce>(new AgentReduce(blockReduce, Gpu.Constant(itemsPerThread)));
        }

        /// <summary>
        /// Value equality over the block reducer and the item count, so two agents built from equal
        /// settings compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var that = obj as AgentReduce;
            if (that == null) return false;

            return
                BlockReduce.Equals(that.BlockReduce) &&
                ItemsPerThread.Equals(that.ItemsPerThread);
        }

        public override int GetHashCode()
        {
            // OR of both hash codes; equal agents give equal hashes because each part does.
            return BlockReduce.GetHashCode() | ItemsPerThread.GetHashCode();
        }

        public Constant<int> SizeOfSharedMem<T>()
        {
            return BlockReduce.Value.SizeOfSharedMem<T>();
        }

        public Constant<int> AlignOfSharedMem<T>()
        {
            return BlockReduce.Value.AlignOfSharedMem<T>();
        }

        /// <summary>
        /// Declares a block-wide shared byte array sized and aligned by the block reducer for T.
        /// Pass its address as sharedMem to a ConsumeRange that reduces the same T.
        /// </summary>
        public deviceptr<byte> DefineSharedMem<T>()
        {
            return DeviceFunction.AddressOfArray(__shared__.Array<byte>(SizeOfSharedMem<T>().Value, AlignOfSharedMem<T>().Value));
        }

        /// <summary>
        /// Full tile: every thread loads exactly ItemsPerThread items with no bound check, so
        /// blockOffset + TileItems must not pass the end of inputs. Item k of thread t is read from
        /// blockOffset + t + k*BlockThreads. On the first tile, items[0] replaces the incoming
        /// aggregate instead of being combined with it.
        /// </summary>
        public void ConsumeTile<T>(Constant<bool> isFirstTile, ref T threadAggregate, deviceptr<T> inputs, int blockOffset, Func<T, T, T> reductionOp)
        {
            var items = __local__.Array<T>(ItemsPerThread.Value);

            // load items
            {
                var linearTid = DeviceFunction.LinearTid1;
                for (var ITEM = 0; ITEM < ItemsPerThread.Value; ++ITEM)
                {
                    // With 128 threads and 4 items per thread, thread 5 at blockOffset 1024 reads
                    // 1029, 1157, 1285 and 1413.
                    items[ITEM] = inputs[blockOffset + linearTid];
                    linearTid += BlockReduce.Value.BlockThreads.Value;
                }
            }

            // aggregate items
            threadAggregate = (isFirstTile.Value ? items[0] : reductionOp(threadAggregate, items[0]));
            for (var ITEM = 1; ITEM < ItemsPerThread.Value; ++ITEM)
            {
                threadAggregate = reductionOp(threadAggregate, items[ITEM]);
            }
        }

        /// <summary>
        /// Partial tile: numItems counts the valid items from blockOffset, and thread t reads t,
        /// t+BlockThreads and so on while below numItems, so a thread may get zero items. On a
        /// first tile, a thread with t &gt;= numItems keeps the undefined aggregate; ConsumeRange
        /// therefore passes numItems to the block reduction in that case.
        /// </summary>
        public void ConsumeTile<T>(Constant<bool> isFirstTile, ref T threadAggregate, deviceptr<T> inputs, int blockOffset, Func<T, T, T> reductionOp, int numItems)
        {
            // load items in a range-bound fashion

            var linearTid = DeviceFunction.LinearTid1;
            if (isFirstTile.Value && linearTid < numItems)
            {
                threadAggregate = inputs[blockOffset + linearTid];
                linearTid += BlockReduce.Value.BlockThreads.Value;
            }

            // Continues from where the first-tile step left linearTid, so the seeding item is not
            // combined a second time.
            for (; linearTid < numItems; linearTid += BlockReduce.Value.BlockThreads.Value)
            {
                threadAggregate = reductionOp(threadAggregate, inputs[blockOffset + linearTid]);
            }
        }

        /// <summary>
        /// Reduces inputs from blockOffset up to, but not including, blockEnd. Only thread 0 gets
        /// the block total; other threads get their warp's partial value from the block reducer.
        /// sharedMem must come from DefineSharedMem&lt;T&gt;.
        /// </summary>
        public T ConsumeRange<T>(deviceptr<byte> sharedMem, deviceptr<T> inputs, int blockOffset, int blockEnd, Func<T, T, T> reductionOp)
        {
            // Stays undefined until a first-tile call seeds it, so reductionOp needs no identity
            // value.
            var threadAggregate = DeviceFunction.Undefined<T>();

            // Range shorter than one tile: only the bound-checked path runs. For example, with 100
            // items and 128 threads, threads 100-127 load nothing and the block reduction is told
            // 100 items.
            if (blockOffset + TileItems.Value > blockEnd)
            {
                // The last tile (possibly partially-full)
                var numItems = blockEnd - blockOffset;
                this.ConsumeTile(Gpu.Constant(true), ref threadAggregate, inputs, blockOffset,
                    reductionOp, numItems);
                return BlockReduce.Value.Reduce(sharedMem, threadAggregate, reductionOp, numItems);
            }
            else
            {
                // The first tile (always full)
                this.ConsumeTile(Gpu.Constant(true), ref threadAggregate, inputs, blockOffset,
                    reductionOp);

                // Remaining full tiles
                for (blockOffset += TileItems.Value; blockOffset + TileItems.Value <= blockEnd; blockOffset += TileItems.Value)
                {
                    // Trace for the range 0..1300 with TileItems 512: the first full tile is at 0
                    // and this loop runs the one at 512. It stops at 1024 because 1536 > 1300,
                    // leaving a partial tile of 276 items.
                    this.ConsumeTile(Gpu.Constant(false), ref threadAggregate, inputs, blockOffset,
                        reductionOp);
                }

                // The last tile (possibly  partially-full)
                if (blockOffset < blockEnd)
                {
                    var numItems = blockEnd - blockOffset;
                    // Not a first tile, so a thread that gets no item here keeps its existing
                    // aggregate unchanged.
                    this.ConsumeTile(Gpu.Constant(false), ref threadAggregate, inputs, blockOffset,
                        reductionOp, numItems);
                }

                // The full first tile seeded every thread, so the unbounded block reduction is
                // used here.
                return BlockReduce.Value.Reduce(sharedMem, threadAggregate, reductionOp);
            }
        }

        /// <summary>
        /// BlockInit1 lets evenShare compute this block's slice before its BlockOffset and BlockEnd
        /// are read.
        /// </summary>
        public T ConsumeRange<T>(deviceptr<byte> sharedMem, deviceptr<T> inputs, GridEvenShare evenShare, Func<T, T, T> reductionOp)
        {
            evenShare.BlockInit1();
            return ConsumeRange(sharedMem, inputs, evenShare.BlockOffset, evenShare.BlockEnd, reductionOp);
        }

        /// <summary>
        /// Like the direct full tile, but each item becomes convert(globalIndex,
        /// inputs[globalIndex]), so the converted value can depend on the item's position.
        /// </summary>
        public void ConsumeTile<TI, TT>(Constant<bool> isFirstTile, ref TT threadAggregate, deviceptr<TI> inputs, int blockOffset, Func<int, TI, TT> convert, Func<TT, TT, TT> reductionOp)
        {
            var items = __local__.Array<TT>(ItemsPerThread.Value);

            // load items
            {
                var linearTid = DeviceFunction.LinearTid1;
                for (var ITEM = 0; ITEM < ItemsPerThread.Value; ++ITEM)
                {
                    var index = blockOffset + linearTid;
                    items[ITEM] = convert(index, inputs[index]);
                    linearTid += BlockReduce.Value.BlockThreads.Value;
                }
            }

            // aggregate items
            threadAggregate = (isFirstTile.Value ? items[0] : reductionOp(threadAggregate, items[0]));
            for (var ITEM = 1; ITEM < ItemsPerThread.Value; ++ITEM)
            {
                threadAggregate = reductionOp(threadAggregate, items[ITEM]);
            }
        }

        /// <summary>
        /// Bound-checked counterpart that uses convert; it follows the same first-tile seeding rule
        /// as the direct version.
        /// </summary>
        public void ConsumeTile<TI, TT>(Constant<bool> isFirstTile, ref TT threadAggregate, deviceptr<TI> inputs, int blockOffset, Func<int, TI, TT> convert, Func<TT, TT, TT> reductionOp, int numItems)
        {
            // load items in a range-bound fashion

            var linearTid = DeviceFunction.LinearTid1;
            if (isFirstTile.Value && linearTid < numItems)
            {
                var firstIndex = blockOffset + linearTid;
                threadAggregate = convert(firstIndex, inputs[firstIndex]);
                linearTid += BlockReduce.Value.BlockThreads.Value;
            }

            for (; linearTid < numItems; linearTid += BlockReduce.Value.BlockThreads.Value)
            {
                var index = blockOffset + linearTid;
                threadAggregate = reductionOp(threadAggregate, convert(index, inputs[index]));
            }
        }

        /// <summary>
        /// Same tile schedule as the direct ConsumeRange, but it reduces TT values converted from
        /// TI inputs, so sharedMem must be defined for TT.
        /// </summary>
        public TT ConsumeRange<TI, TT>(deviceptr<byte> sharedMem, deviceptr<TI> inputs, int blockOffset, int blockEnd, Func<int, TI, TT> convert, Func<TT, TT, TT> reductionOp)
        {
            var threadAggregate = DeviceFunction.Undefined<TT>();

            if (blockOffset + TileItems.Value > blockEnd)
            {
                // The last tile (possibly partially-full)
                var numItems = blockEnd - blockOffset;
                ConsumeTile(Gpu.Constant(true), ref threadAggregate, inputs, blockOffset,
                    convert, reductionOp, numItems);
                return BlockReduce.Value.Reduce(sharedMem, threadAggregate, reductionOp, numItems);
            }
            else
            {
                // The first tile (always full)
                ConsumeTile(Gpu.Constant(true), ref threadAggregate, inputs, blockOffset,
                    convert, reductionOp);

                // Remaining full tiles
                for (blockOffset += TileItems.Value; blockOffset + TileItems.Value <= blockEnd; blockOffset += TileItems.Value)
                {
                    ConsumeTile(Gpu.Constant(false), ref threadAggregate, inputs, blockOffset,
                        convert, reductionOp);
                }

                // The last tile (possibly  partially-full)
                if (blockOffset < blockEnd)
                {
                    var numItems = blockEnd - blockOffset;
                    ConsumeTile(Gpu.Constant(false), ref threadAggregate, inputs, blockOffset,
                        convert, reductionOp, numItems);
                }

                return BlockReduce.Value.Reduce(sharedMem, threadAggregate, reductionOp);
            }
        }

        /// <summary>
        /// Runs BlockInit1 on evenShare, then the converting ConsumeRange over this block's share.
        /// </summary>
        public TT ConsumeRange<TI, TT>(deviceptr<byte> sharedMem, deviceptr<TI> inputs, GridEvenShare evenShare, Func<int, TI, TT> convert, Func<TT, TT, TT> reductionOp)
        {
            evenShare.BlockInit1();
            return ConsumeRange(sharedMem, inputs, evenShare.BlockOffset, evenShare.BlockEnd, convert, reductionOp);
        }

        /// <summary>
        /// accepts a source operator to produce input (which may consume input values)
        /// The <c>sourceOp</c> receives the linear index of the input to load (index is based on the complete array,
        /// for multiple threads in a block, there is an offset one next to each other, which automatically gives
        /// us coalesced access to the global memory).
        /// </summary>
        public void ConsumeTile<TAccumulate>(Constant<bool> isFirstTile, ref TAccumulate threadAggregate, int blockOffset, Func<int, TAccumulate> sourceOp, Func<TAccumulate, TAccumulate, TAccumulate> reductionOp)
        {
            // All ItemsPerThread values from sourceOp are placed in this local buffer first, then
            // folded in item order.
            var items = __local__.Array<TAccumulate>(ItemsPerThread.Value);

            // load items
            {
                var linearTid = DeviceFunction.LinearTid1;
                for (var ITEM = 0; ITEM < ItemsPerThread.Value; ++ITEM)
                {
                    var index = blockOffset + linearTid;
                    items[ITEM] = sourceOp(index);
                    linearTid += BlockReduce.Value.BlockThreads.Value;
                }
            }

            // aggregate items
            threadAggregate = (isFirstTile.Value ? items[0] : reductionOp(threadAggregate, items[0]));
            for (var ITEM = 1; ITEM < ItemsPerThread.Value; ++ITEM)
            {
                threadAggregate = reductionOp(threadAggregate, items[ITEM]);
            }
        }

        /// <summary>
        /// accepts a source operator to produce input (which may consume input values)
        /// The <c>sourceOp</c> receives the linear index of the input to load (index is based on the complete array,
        /// for multiple threads in a block, there is an offset one next to each other, which automatically gives
        /// us coalesced access to the global memory).
        /// </summary>
        public void ConsumeTile<TAccumulate>(Constant<bool> isFirstTile, ref TAccumulate threadAggregate, int blockOffset, Func<int, TAccumulate> sourceOp, Func<TAccumulate, TAccumulate, TAccumulate> reductionOp, int numItems)
        {
            // load items in a range-bound fashion

            var linearTid = DeviceFunction.LinearTid1;
            // On the first tile, sourceOp's first value for this thread seeds the aggregate
            // instead of being combined with it.
            if (isFirstTile.Value && linearTid < numItems)
            {
                threadAggregate = sourceOp(blockOffset + linearTid);
                linearTid += BlockReduce.Value.BlockThreads.Value;
            }

            for (; linearTid < numItems; linearTid += BlockReduce.Value.BlockThreads.Value)
            {
                var index = blockOffset + linearTid;
                threadAggregate = reductionOp(threadAggregate, sourceOp(index));
            }
        }

        /// <summary>
        /// Same tile schedule as the other overloads, but the indices from blockOffset up to
        /// blockEnd are handed to sourceOp rather than used to index an input array.
        /// </summary>
        public TAccmulate ConsumeRange<TAccmulate>(deviceptr<byte> sharedMem, int blockOffset, int blockEnd, Func<int, TAccmulate> sourceOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            var threadAggregate = DeviceFunction.Undefined<TAccmulate>();

            if (blockOffset + TileItems.Value > blockEnd)
            {
                // The last tile (possibly partially-full)
                var numItems = blockEnd - blockOffset;
                ConsumeTile(Gpu.Constant(true), ref threadAggregate, blockOffset, sourceOp, reductionOp, numItems);
                return BlockReduce.Value.Reduce(sharedMem, threadAggregate, reductionOp, numItems);
            }
            else
            {
                // The first tile (always full)
                ConsumeTile(Gpu.Constant(true), ref threadAggregate, blockOffset, sourceOp, reductionOp);

                // Remaining full tiles
                for (blockOffset += TileItems.Value; blockOffset + TileItems.Value <= blockEnd; blockOffset += TileItems.Value)
                {
                    ConsumeTile(Gpu.Constant(false), ref threadAggregate, blockOffset, sourceOp, reductionOp);
                }

                // The last tile (possibly  partially-full)
                if (blockOffset < blockEnd)
                {
                    var numItems = blockEnd - blockOffset;
                    ConsumeTile(Gpu.Constant(false), ref threadAggregate, blockOffset, sourceOp, reductionOp, numItems);
                }

                return BlockReduce.Value.Reduce(sharedMem, threadAggregate, reductionOp);
            }
        }

        /// <summary>
        /// Runs BlockInit1 on evenShare, then the generator-based ConsumeRange over this block's
        /// share.
        /// </summary>
        public TAccmulate ConsumeRange<TAccmulate>(deviceptr<byte> sharedMem, GridEvenShare evenShare, Func<int, TAccmulate> sourceOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            evenShare.BlockInit1();
            return ConsumeRange(sharedMem, evenShare.BlockOffset, evenShare.BlockEnd, sourceOp, reductionOp);
        }

        /// <summary>
        /// Segmented variant: segmentId is passed unchanged to every sourceOp call together with
        /// the global index.
        /// </summary>
        public void ConsumeTile<TAccumulate>(int segmentId, Constant<bool> isFirstTile, ref TAccumulate threadAggregate, int blockOffset, Func<int, int, TAccumulate> sourceOp, Func<TAccumulate, TAccumulate, TAccumulate> reductionOp)
        {
            var items = __local__.Array<TAccumulate>(ItemsPerThread.Value);

            // load items
            {
                var linearTid = DeviceFunction.LinearTid1;
                for (var ITEM = 0; ITEM < ItemsPerThread.Value; ++ITEM)
                {
                    var index = blockOffset + linearTid;
                    items[ITEM] = sourceOp(segmentId, index);
                    linearTid += BlockReduce.Value.BlockThreads.Value;
                }
            }

            // aggregate items
            threadAggregate = (isFirstTile.Value ? items[0] : reductionOp(threadAggregate, items[0]));
            for (var ITEM = 1; ITEM < ItemsPerThread.Value; ++ITEM)
            {
                threadAggregate = reductionOp(threadAggregate, items[ITEM]);
            }
        }

        /// <summary>
        /// Bound-checked segmented tile; it follows the same seeding and striding rules as the
        /// other partial tiles.
        /// </summary>
        public void ConsumeTile<TAccumulate>(int segmentId, Constant<bool> isFirstTile, ref TAccumulate threadAggregate, int blockOffset, Func<int, int, TAccumulate> sourceOp, Func<TAccumulate, TAccumulate, TAccumulate> reductionOp, int numItems)
        {
            // load items in a range-bound fashion

            var linearTid = DeviceFunction.LinearTid1;
            if (isFirstTile.Value && linearTid < numItems)
            {
                threadAggregate = sourceOp(segmentId, blockOffset + linearTid);
                linearTid += BlockReduce.Value.BlockThreads.Value;
            }

            for (; linearTid < numItems; linearTid += BlockReduce.Value.BlockThreads.Value)
            {
                var index = blockOffset + linearTid;
                threadAggregate = reductionOp(threadAggregate, sourceOp(segmentId, index));
            }
        }

        /// <summary>
        /// Reduces indices from blockOffset up to blockEnd for segmentId, using the same full,
        /// remaining and partial tile steps as the other overloads.
        /// </summary>
        public TAccmulate ConsumeRange<TAccmulate>(int segmentId, deviceptr<byte> sharedMem, int blockOffset, int blockEnd, Func<int, int, TAccmulate> sourceOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            var threadAggregate = DeviceFunction.Undefined<TAccmulate>();

            if (blockOffset + TileItems.Value > blockEnd)
            {
                // The last tile (possibly partially-full)
                var numItems = blockEnd - blockOffset;
                ConsumeTile(segmentId, Gpu.Constant(true), ref threadAggregate, blockOffset, sourceOp, reductionOp, numItems);
                return BlockReduce.Value.Reduce(sharedMem, threadAggregate, reductionOp, numItems);
            }
            else
            {
                // The first tile (always full)
                ConsumeTile(segmentId, Gpu.Constant(true), ref threadAggregate, blockOffset, sourceOp, reductionOp);

                // Remaining full tiles
                for (blockOffset += TileItems.Value; blockOffset + TileItems.Value <= blockEnd; blockOffset += TileItems.Value)
                {
                    ConsumeTile(segmentId, Gpu.Constant(false), ref threadAggregate, blockOffset, sourceOp, reductionOp);
                }

                // The last tile (possibly  partially-full)
                if (blockOffset < blockEnd)
                {
                    var numItems = blockEnd - blockOffset;
                    ConsumeTile(segmentId, Gpu.Constant(false), ref threadAggregate, blockOffset, sourceOp, reductionOp, numItems);
                }

                return BlockReduce.Value.Reduce(sharedMem, threadAggregate, reductionOp);
            }
        }

        /// <summary>
        /// Reduces for segmentId over evenShare's BlockOffset and BlockEnd as they currently stand.
        /// </summary>
        public TAccmulate ConsumeRange<TAccmulate>(int segmentId, deviceptr<byte> sharedMem, GridEvenShare evenShare, Func<int, int, TAccmulate> sourceOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            return ConsumeRange(segmentId, sharedMem, evenShare.BlockOffset, evenShare.BlockEnd, sourceOp, reductionOp);
        }
    }
}
