/*
 * Computes reductions on the GPU in two kernel passes. In the first pass each block reduces its
 * even share of the items to one partial value in caller-provided temporary storage. In the second
 * pass a single block folds those partials into the final result. Tuning policies are chosen from
 * the bucketed device architecture and the byte size of the accumulated type, and are cached in a
 * concurrent dictionary shared by every call. Each host overload follows a two-call protocol: with
 * a null temp pointer it only writes the needed byte count into tempStorageSize and returns, and
 * called again with that storage it launches both kernels in order. The overload families cover
 * plain pointer inputs, inputs converted through an intermediate type, index-driven source and
 * output callbacks, and segmented reductions that keep one set of partials per segment.
 */
using System;
using System.Collections.Concurrent;
using Alea.CSharp;
using Alea.Parallel.Agent;
using Alea.Parallel.Block;
using Alea.Parallel.Common;
using Alea.Parallel.Warp;

namespace Alea.Parallel.Device
{
    /// <summary>
    /// The only state shared between calls is the Policies cache; every other value lives in locals
    /// or kernel arguments of a single call.
    /// </summary>
    public static class DeviceReduce
    {
        /// <summary>
        /// Cache key: a policy depends only on the bucketed SM version and the element byte size,
        /// so two types of equal size share one policy; the struct's default value equality
        /// compares both fields.
        /// </summary>
        private struct Key
        {
            /// <summary>
            /// Holds only 200, 300 or 350, as set by GetPolicy.
            /// </summary>
            public int SmVersion { get; set; }
            /// <summary>
            /// Byte size of the type that is accumulated and stored per block, which in the
            /// converting overloads is the intermediate type, not the input type.
            /// </summary>
            public int ElementTypeSize { get; set; }
        }

        /// <summary>
        /// We need a cache for the policy to avoid query it each time.
        /// </summary>
        private static readonly ConcurrentDictionary<Key, Constant<AgentReduce>> Policies = new ConcurrentDictionary<Key, Constant<AgentReduce>>();

        /// <summary>
        /// Create policy from SmVersion.
        /// </summary>
        private static Constant<AgentReduce> CreatePolicy(Key key)
        {
            // Element sizes are counted in 4-byte words when sizing tiles.
            const int valueTypeSize = 4;

            if (key.SmVersion >= 350)
            {
                // Rounds the byte size up to whole words: 4 bytes gives 1, 8 gives 2, 12 gives
                // (12+3)/4 = 3.
                var elementTypeSize = (key.ElementTypeSize + 3) / valueTypeSize;
                // Items per thread shrink as elements grow, so a thread's tile stays near 20
                // words: an int gives 20, a double gives 10, and a 100-byte struct gives 20/25 =
                // 0, clamped to 1.
                var tilesPerThread = Math.Max(1, 20 / elementTypeSize);
                // 256 threads per block with a shuffle-based warp reduction over 32 lanes; the 300
                // branch below builds the same policy.
                return AgentReduce.Create(BlockReduceWarpReduction.Create(WarpReduceShfl.Create(32), 256), tilesPerThread);
            }
            else if (key.SmVersion >= 300)
            {
                var elementTypeSize = (key.ElementTypeSize + 3) / valueTypeSize;
                var tilesPerThread = Math.Max(1, 20 / elementTypeSize);
                return AgentReduce.Create(BlockReduceWarpReduction.Create(WarpReduceShfl.Create(32), 256), tilesPerThread);
            }
            else
            {
                var elementTypeSize = (key.ElementTypeSize + 3) / valueTypeSize;
                // Lower architectures get a budget of 8 words per thread: an int gives 8 items per
                // thread, a double 4.
                var tilesPerThread = Math.Max(1, 8 / elementTypeSize);
                // 128 threads per block and a shared-memory warp reduction instead of shuffles.
                return AgentReduce.Create(BlockReduceWarpReduction.Create(WarpReduceSmem.Create(32), 128), tilesPerThread);
            }
        }

        /// <summary>
        /// Buckets the architecture, builds the cache key from it and the size of T, and returns
        /// the cached or newly built policy; the key is also handed back to the caller.
        /// </summary>
        private static Constant<AgentReduce> GetPolicy<T>(DeviceArch arch, out Key key)
        {
            // Anything below 300 falls into the 200 bucket: arch 210 maps to 200, 320 to 300, 370
            // to 350, so at most three policies exist per element size.
            var smVersion = 200;
            if (arch.Number >= 350)
                smVersion = 350;
            else if (arch.Number >= 300)
                smVersion = 300;

            var elementTypeSize = Gpu.SizeOf<T>();

            key = new Key { SmVersion = smVersion, ElementTypeSize = elementTypeSize };

            // GetOrAdd keeps one value per key; under concurrent first use CreatePolicy may run
            // more than once, but every caller gets the stored instance.
            return Policies.GetOrAdd(key, CreatePolicy);
        }

        //----- elementwise reduction ----- 

        // the reason why the blockAggregates is in type T instead of object is to
        // keep it a specialization, so that later on a serialization is possible.

        // it is ok to pass reductionOp as function, because it has not reference,
        // it can be serialized.

        private static void RangeReduceKernel<T>(
            Constant<AgentReduce> agentReduce,
            deviceptr<T> inputs,
            deviceptr<T> blockAggregates,
            Alea.Parallel.Grid.GridEvenShare evenShare,
            Func<T, T, T> reductionOp)
        {
            // Shared-memory scratch for the block-level reduction, laid out by the policy so both
            // passes size it the same way.
            var tilePrefix = agentReduce.Value.DefineSharedMem<T>();

            // All threads of the block take part; ConsumeRange walks this block's portion of
            // inputs as set by evenShare and returns the block total, which the code reads only
            // from thread 0.
            var aggregate = agentReduce.Value.ConsumeRange(tilePrefix, inputs, evenShare, reductionOp);

            // One write per block at its linear block id, so the temporary array needs exactly one
            // element per launched block.
            if (DeviceFunction.LinearTid1 == 0)
            {
                blockAggregates[DeviceFunction.LinearBid1] = aggregate;
            }
        }

        /// <summary>
        /// Second pass, launched as a single block: folds the numBlocks partials written by
        /// RangeReduceKernel into one value.
        /// </summary>
        private static void SingleTileReduceKernel<T>(
            Constant<AgentReduce> agentReduce,
            deviceptr<T> blockAggregates,
            deviceptr<T> output,
            int numBlocks,
            Func<T, T, T> reductionOp)
        {
            var tilePrefix = agentReduce.Value.DefineSharedMem<T>();

            // Treats blockAggregates[0, numBlocks) as an ordinary input range instead of going
            // through evenShare.
            var result = agentReduce.Value.ConsumeRange(tilePrefix, blockAggregates, 0, numBlocks, reductionOp);

            if (DeviceFunction.LinearTid1 == 0)
            {
                // Only thread 0 writes the result, so output needs room for a single element.
                output[0] = result;
            }
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        [GpuManaged]
        public static void Reduce<T>(Gpu gpu, deviceptr<byte> tempStorage, ref int tempStorageSize, deviceptr<T> inputs, deviceptr<T> output, int numItems, Func<T, T, T> reductionOp)
        {
            // Non-positive counts are rejected before any policy lookup or device query.
            if (numItems <= 0) throw new Exception("Array length <= 0.");

            Key key;
            // The policy follows the byte size of T on this device's architecture.
            var policy = GetPolicy<T>(gpu.Device.Arch, out key);

            // evenShare is host side only, the evenShare.Init will be done within the init constructor of 
            // the agentReduce.
            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);
            // get grid size / block count
            {
                var multiprocessorCount = gpu.Device.Attributes.MultiprocessorCount;
                // Occupancy query only: the kernel is bound with null pointers and a default
                // evenShare to learn how many blocks of the policy's thread count fit on one
                // multiprocessor.
                var maxActiveBlocksPerMultiprocessor = gpu.GetKernel(new Action<Constant<AgentReduce>, deviceptr<T>, deviceptr<T>, Alea.Parallel.Grid.GridEvenShare, Func<T, T, T>>(RangeReduceKernel), policy, default(deviceptr<T>), default(deviceptr<T>), evenShare, reductionOp)
                    .MaxActiveBlocksPerMultiprocessor(policy.Value.BlockReduce.Value.BlockThreads.Value);
                // Requests enough blocks to fill every multiprocessor, e.g. 8 resident blocks × 13
                // multiprocessors = 104.
                var gridSize = maxActiveBlocksPerMultiprocessor * multiprocessorCount;
                // Start splits numItems into tiles of TileItems across the requested blocks and
                // records the grid size that is actually used, read back below.
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);
            }

            // Temp size and both launches use evenShare.GridSize rather than gridSize, so they
            // agree with the split that Start chose.
            var reduceGridSize = evenShare.GridSize;

            // temp storage?
            if (tempStorage.Handle == IntPtr.Zero)
            {
                // One T per block: a 4-byte T over 104 blocks needs 416 bytes. The size query
                // returns before inputs or output are touched, so those may be unset on this call.
                tempStorageSize = Gpu.SizeOf<T>() * reduceGridSize;
                return;
            }

            // reinterptret cast
            var d_block_aggregates = tempStorage.Reinterpret<T>();

            var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
            // First pass writes one partial per block into the reinterpreted temp storage; the
            // single-block pass that follows reads all reduceGridSize of them.
            gpu.Launch(RangeReduceKernel, new LaunchParam(reduceGridSize, reduceBlockThreads),
                policy, inputs, d_block_aggregates, evenShare, reductionOp);

            // single tile
            gpu.Launch(SingleTileReduceKernel, new LaunchParam(1, reduceBlockThreads),
                policy, d_block_aggregates, output, reduceGridSize, reductionOp);
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        [GpuManaged]
        public static void Reduce<T>(Stream stream, deviceptr<byte> tempStorage, ref int tempStorageSize, deviceptr<T> inputs, deviceptr<T> output, int numItems, Func<T, T, T> reductionOp)
        {
            if (numItems <= 0) throw new Exception("Array length <= 0.");

            Key key;
            // Same policy lookup as the Gpu overload, taken from the stream's device.
            var policy = GetPolicy<T>(stream.Gpu.Device.Arch, out key);

            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);
            {
                // No occupancy query is made here; the requested grid is a fixed count whatever
                // the device.
                var maxActiveBlocksPerMultiprocessor = 13 * 8; // use this simple but suboptimal one
                var gridSize = maxActiveBlocksPerMultiprocessor;
                // Start may settle on a different grid size than requested, which is why GridSize
                // is read back.
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);
            }

            var reduceGridSize = evenShare.GridSize;

            // temp storage?
            if (tempStorage.Handle == IntPtr.Zero)
            {
                // Same one-T-per-block rule; the launch pass recomputes the grid, so the storage
                // must come from a size query with the same numItems on the same device.
                tempStorageSize = Gpu.SizeOf<T>() * reduceGridSize;
                return;
            }

            // reinterptret cast
            var d_block_aggregates = tempStorage.Reinterpret<T>();

            var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
            // Both kernels are queued on the same stream, which runs them in order, so the
            // single-tile pass sees every partial.
            stream.Launch(RangeReduceKernel, new LaunchParam(reduceGridSize, reduceBlockThreads),
                policy, inputs, d_block_aggregates, evenShare, reductionOp);

            // single tile
            stream.Launch(SingleTileReduceKernel, new LaunchParam(1, reduceBlockThreads),
                policy, d_block_aggregates, output, reduceGridSize, reductionOp);
        }

        /// <summary>
        /// Assumes we use the default stream.
        /// </summary>
        [GpuManaged]
        public static T Reduce<T>(Gpu gpu, deviceptr<T> inputs, int numItems, Func<T, T, T> reductionOp)
        {
            // Runs the two-call protocol itself and returns the value on the host.
            var tempStorageSize = 0;
            // Size query: inputs fills the output slot only to satisfy the signature, since the
            // call returns before any launch.
            Reduce(gpu, default(deviceptr<byte>), ref tempStorageSize, inputs, inputs, numItems, reductionOp);
            // The using block frees the temp storage after the copy-back.
            using (var tempStorage = gpu.AllocateDevice<byte>(tempStorageSize))
            {
                // The result is written into element 0 of the temp buffer itself, so no separate
                // output allocation is made.
                Reduce(gpu, tempStorage.Ptr, ref tempStorageSize, inputs, tempStorage.Ptr.Reinterpret<T>(), numItems, reductionOp);
                var result = new T[1];
                // Copies that one element into a one-item host array.
                Gpu.Copy(gpu, tempStorage.Ptr.Reinterpret<T>(), result, 0, 1);
                return result[0];
            }
        }

        /// <summary>
        /// This is just a convenient construction to make one step calculations possible.
        /// </summary>
        [GpuManaged]
        public static T Reduce<T>(Gpu gpu, T[] inputs, Func<T, T, T> reductionOp)
        {
            // Gets device memory for the managed array; only its handle and length are passed on.
            var memory = gpu.ArrayGetMemory(inputs, true, false);
            var result = Reduce(gpu, new deviceptr<T>(memory.Handle), memory.Length, reductionOp);
            // Keeps the array reachable until the reduction and copy-back finish, since from here
            // on only its raw handle is in use.
            GC.KeepAlive(inputs);
            return result;
        }

        //----- reduce for different dataset -----

        private static void RangeReduceKernel<TI, TT>(
            Constant<AgentReduce> agentReduce,
            deviceptr<TI> inputs,
            deviceptr<TT> blockAggregates,
            Alea.Parallel.Grid.GridEvenShare evenShare,
            Func<int, TI, TT> convert,
            Func<TT, TT, TT> reductionOp)
        {
            // Scratch is sized for the intermediate type TT, which is the type that gets combined.
            var tilePrefix = agentReduce.Value.DefineSharedMem<TT>();

            // convert is handed to ConsumeRange together with reductionOp, and the resulting block
            // total is a TT.
            var aggregate = agentReduce.Value.ConsumeRange(tilePrefix, inputs, evenShare, convert, reductionOp);

            if (DeviceFunction.LinearTid1 == 0)
            {
                blockAggregates[DeviceFunction.LinearBid1] = aggregate;
            }
        }

        /// <summary>
        /// Final pass over the TT partials; the conversion to the output type happens once, on the
        /// combined value.
        /// </summary>
        private static void SingleTileReduceKernel<TO, TT>(
            Constant<AgentReduce> agentReduce,
            deviceptr<TT> blockAggregates,
            deviceptr<TO> output,
            int numBlocks,
            Func<TT, TO> convert,
            Func<TT, TT, TT> reductionOp)
        {
            var tilePrefix = agentReduce.Value.DefineSharedMem<TT>();

            var result = agentReduce.Value.ConsumeRange(tilePrefix, blockAggregates, 0, numBlocks, reductionOp);

            if (DeviceFunction.LinearTid1 == 0)
            {
                // ofConvert runs only in thread 0, once per reduction.
                output[0] = convert(result);
            }
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        [GpuManaged]
        public static void Reduce<TI, TO, TT>(Gpu gpu, deviceptr<byte> tempStorage, ref int tempStorageSize, deviceptr<TI> inputs, deviceptr<TO> output, int numItems, Func<int, TI, TT> toConvert, Func<TT, TO> ofConvert, Func<TT, TT, TT> reductionOp)
        {
            if (numItems <= 0) throw new Exception("Array length <= 0."); ;

            Key key;
            // Policy and temp size follow the intermediate type TT, since that is what is stored
            // per block.
            var policy = GetPolicy<TT>(gpu.Device.Arch, out key);

            // evenShare is host side only, the evenShare.Init will be done within the init constructor of 
            // the agentReduce.
            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);
            // get grid size / block count
            {
                // Fixed request of 104 blocks with no occupancy query.
                var maxActiveBlocksPerMultiprocessor = 13 * 8;
                var gridSize = maxActiveBlocksPerMultiprocessor;
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);
            }

            var reduceGridSize = evenShare.GridSize;

            // temp storage?
            if (tempStorage.Handle == IntPtr.Zero)
            {
                // One TT per block: an 8-byte TT over 104 blocks needs 832 bytes.
                tempStorageSize = Gpu.SizeOf<TT>() * reduceGridSize;
                return;
            }

            // reinterptret cast
            var d_block_aggregates = tempStorage.Reinterpret<TT>();

            var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
            // Block partials are TT; the second launch converts the final one with ofConvert and
            // writes it to output[0].
            gpu.Launch(RangeReduceKernel, new LaunchParam(reduceGridSize, reduceBlockThreads),
                policy, inputs, d_block_aggregates, evenShare, toConvert, reductionOp);

            // single tile
            gpu.Launch(SingleTileReduceKernel, new LaunchParam(1, reduceBlockThreads),
                policy, d_block_aggregates, output, reduceGridSize, ofConvert, reductionOp);
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        [GpuManaged]
        public static void Reduce<TI, TO, TT>(Stream stream, deviceptr<byte> tempStorage, ref int tempStorageSize, deviceptr<TI> inputs, deviceptr<TO> output, int numItems, Func<int, TI, TT> toConvert, Func<TT, TO> ofConvert, Func<TT, TT, TT> reductionOp)
        {
            if (numItems <= 0) throw new Exception("Array length <= 0."); ;

            Key key;
            // Policy keyed on TT for the stream's device.
            var policy = GetPolicy<TT>(stream.Gpu.Device.Arch, out key);

            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);
            {
                // Same fixed request of 104 blocks as the Gpu overload above.
                var maxActiveBlocksPerMultiprocessor = 8 * 13;
                var gridSize = maxActiveBlocksPerMultiprocessor;
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);
            }

            var reduceGridSize = evenShare.GridSize;

            // temp storage?
            if (tempStorage.Handle == IntPtr.Zero)
            {
                // One TT per block, recomputed identically on the launch pass.
                tempStorageSize = Gpu.SizeOf<TT>() * reduceGridSize;
                return;
            }

            // reinterptret cast
            var d_block_aggregates = tempStorage.Reinterpret<TT>();

            var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
            // Both passes go on the same stream, so the second follows the first.
            stream.Launch(RangeReduceKernel, new LaunchParam(reduceGridSize, reduceBlockThreads),
                policy, inputs, d_block_aggregates, evenShare, toConvert, reductionOp);

            // single tile
            stream.Launch(SingleTileReduceKernel, new LaunchParam(1, reduceBlockThreads),
                policy, d_block_aggregates, output, reduceGridSize, ofConvert, reductionOp);
        }

        /// <summary>
        /// Assumes we use the default stream
        /// </summary>
        [GpuManaged]
        public static TO Reduce<TI, TO, TT>(Gpu gpu, deviceptr<TI> inputs, int numItems, Func<int, TI, TT> toConvert, Func<TT, TO> ofConvert, Func<TT, TT, TT> reductionOp)
        {
            var tempStorageSize = 0;
            // Size query with a null output pointer; only tempStorageSize is set.
            Reduce(gpu, default(deviceptr<byte>), ref tempStorageSize, inputs, default(deviceptr<TO>), numItems, toConvert, ofConvert, reductionOp);
            // A separate one-element TO buffer holds the result, since the temp storage holds TT
            // partials.
            using (var tempStorage = gpu.AllocateDevice<byte>(tempStorageSize))
            using (var output = gpu.AllocateDevice<TO>(1))
            {
                Reduce(gpu, tempStorage.Ptr, ref tempStorageSize, inputs, output.Ptr, numItems, toConvert, ofConvert, reductionOp);
                // CopyToHost brings back the one-element buffer, and its only item is the result.
                return Gpu.CopyToHost(output)[0];
            }
        }

        /// <summary>
        /// This is just a convenient construction to make one step calculations possible.
        /// </summary>
        [GpuManaged]
        public static TO Reduce<TI, TO, TT>(Gpu gpu, TI[] inputs, Func<int, TI, TT> toConvert, Func<TT, TO> ofConvert, Func<TT, TT, TT> reductionOp)
        {
            // Convenience form: hands the array's device handle and length to the pointer
            // overload.
            var memory = gpu.ArrayGetMemory(inputs, true, false);
            return Reduce(gpu, new deviceptr<TI>(memory.Handle), memory.Length, toConvert, ofConvert, reductionOp);
        }

        //----- reduce for arbitary compuation with reuse of output space -----

        private static void RangeReduceKernel<TAccmulate>(
           Constant<AgentReduce> agentReduce,
           Alea.Parallel.Grid.GridEvenShare evenShare,
           Func<int, TAccmulate> sourceOp,
           Action<int, TAccmulate> outputOp,
           Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            // Scratch for the accumulator type.
            var tilePrefix = agentReduce.Value.DefineSharedMem<TAccmulate>();

            // There is no input pointer: ConsumeRange pulls values through sourceOp by integer
            // index within this block's share.
            var aggregate = agentReduce.Value.ConsumeRange(tilePrefix, evenShare, sourceOp, reductionOp);

            if (DeviceFunction.LinearTid1 == 0)
            {
                // outputOp receives the block id and the partial; the host overloads pass a lambda
                // that stores it at that index in temp storage.
                outputOp(DeviceFunction.LinearBid1, aggregate);
            }
        }

        /// <summary>
        /// Second pass reuses the callback interface: sourceOp here reads partial i, and
        /// outputOp(0, result) hands the final value to the caller's callback.
        /// </summary>
        private static void SingleTileReduceKernel<TAccmulate>(
            Constant<AgentReduce> agentReduce,
            int numBlocks,
            Func<int, TAccmulate> sourceOp,
            Action<int, TAccmulate> outputOp,
            Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            var tilePrefix = agentReduce.Value.DefineSharedMem<TAccmulate>();

            // Index range [0, numBlocks) covers one partial per first-pass block.
            var result = agentReduce.Value.ConsumeRange(tilePrefix, 0, numBlocks, sourceOp, reductionOp);

            if (DeviceFunction.LinearTid1 == 0)
            {
                outputOp(0, result);
            }
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        [GpuManaged]
        public static void Reduce<TAccmulate>(Gpu gpu, deviceptr<byte> tempStorage, ref int tempStorageSize, int numItems, Func<int, TAccmulate> sourceOp, Action<int, TAccmulate> outputOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            if (numItems <= 0) throw new Exception($"numItems {numItems} <= 0.");

            Key key;
            var policy = GetPolicy<TAccmulate>(gpu.Device.Arch, out key);

            // evenShare is host side only, the evenShare.Init will be done within the init constructor of 
            // the agentReduce.
            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);
            // Reinterpreted before the size check, so during the size query it wraps a null
            // pointer, and the lambdas built from it serve only the occupancy query.
            var blockAggregates = tempStorage.Reinterpret<TAccmulate>();
            {
                // Adapters that let the kernels reach temp storage through index-based callbacks:
                // the first pass writes through setBlockAggregate, the second reads through
                // getBlockAggregate.
                Action<int, TAccmulate> setBlockAggregate = (i, value) => blockAggregates[i] = value;
                Func<int, TAccmulate> getBlockAggregate = i => blockAggregates[i];

                var multiprocessorCount = gpu.Device.Attributes.MultiprocessorCount;
                // Binds the same argument types as the real launch to ask how many blocks of the
                // policy's thread count fit per multiprocessor.
                var maxActiveBlocksPerMultiprocessor = gpu.GetKernel(new Action<Constant<AgentReduce>, Alea.Parallel.Grid.GridEvenShare, Func<int, TAccmulate>, Action<int, TAccmulate>, Func<TAccmulate, TAccmulate, TAccmulate>>(RangeReduceKernel<TAccmulate>), policy, evenShare, sourceOp, setBlockAggregate, reductionOp)
                    .MaxActiveBlocksPerMultiprocessor(policy.Value.BlockReduce.Value.BlockThreads.Value);
                var gridSize = maxActiveBlocksPerMultiprocessor * multiprocessorCount;
                // Splits numItems over the requested blocks; the split is carried to the kernel
                // inside evenShare.
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);

                var reduceGridSize = evenShare.GridSize;

                // temp storage?
                if (tempStorage.Handle == IntPtr.Zero)
                {
                    // One accumulator per block, e.g. an 8-byte accumulator over 104 blocks needs
                    // 832 bytes.
                    tempStorageSize = Gpu.SizeOf<TAccmulate>() * reduceGridSize;
                    return;
                }

                var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
                // First pass: partials reach temp storage through setBlockAggregate; the caller's
                // outputOp is not used in this launch.
                gpu.Launch(RangeReduceKernel, new LaunchParam(reduceGridSize, reduceBlockThreads),
                    policy, evenShare, sourceOp, setBlockAggregate, reductionOp);

                // single tile
                gpu.Launch(SingleTileReduceKernel, new LaunchParam(1, reduceBlockThreads),
                    policy, reduceGridSize, getBlockAggregate, outputOp, reductionOp);
            }
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        [GpuManaged]
        public static void Reduce<TAccmulate>(Stream stream, deviceptr<byte> tempStorage, ref int tempStorageSize, int numItems, Func<int, TAccmulate> sourceOp, Action<int, TAccmulate> outputOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            if (numItems <= 0) throw new Exception($"numItems {numItems} <= 0.");

            Key key;
            // Policy comes from the stream's device.
            var policy = GetPolicy<TAccmulate>(stream.Gpu.Device.Arch, out key);

            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);
            var blockAggregates = tempStorage.Reinterpret<TAccmulate>();
            {
                Action<int, TAccmulate> setBlockAggregate = (i, value) => blockAggregates[i] = value;
                Func<int, TAccmulate> getBlockAggregate = i => blockAggregates[i];

                var multiprocessorCount = stream.Gpu.Device.Attributes.MultiprocessorCount;
                // Unlike the earlier Stream overloads, this one queries occupancy on the stream's
                // device.
                var maxActiveBlocksPerMultiprocessor = stream.Gpu.GetKernel(new Action<Constant<AgentReduce>, Alea.Parallel.Grid.GridEvenShare, Func<int, TAccmulate>, Action<int, TAccmulate>, Func<TAccmulate, TAccmulate, TAccmulate>>(RangeReduceKernel<TAccmulate>),
                    policy, evenShare, sourceOp, setBlockAggregate, reductionOp).MaxActiveBlocksPerMultiprocessor(policy.Value.BlockReduce.Value.BlockThreads.Value);
                var gridSize = maxActiveBlocksPerMultiprocessor * multiprocessorCount;
                // Split and grid size are taken as in the Gpu overload.
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);

                var reduceGridSize = evenShare.GridSize;

                // temp storage?
                if (tempStorage.Handle == IntPtr.Zero)
                {
                    // Same one-accumulator-per-block size rule.
                    tempStorageSize = Gpu.SizeOf<TAccmulate>() * reduceGridSize;
                    return;
                }

                var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
                // Queued on one stream so the second pass runs after every partial is written.
                stream.Launch(RangeReduceKernel, new LaunchParam(reduceGridSize, reduceBlockThreads),
                    policy, evenShare, sourceOp, setBlockAggregate, reductionOp);

                // single tile
                stream.Launch(SingleTileReduceKernel, new LaunchParam(1, reduceBlockThreads),
                    policy, reduceGridSize, getBlockAggregate, outputOp, reductionOp);
            }
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        public static void Reduce<TAccmulate>(Session session, deviceptr<byte> tempStorage, ref int tempStorageSize, int numItems, Func<int, TAccmulate> sourceOp, Action<int, TAccmulate> outputOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            // The session supplies the device for the policy and occupancy query; both launches go
            // through the session.
            var gpu = session.Gpu;
            if (numItems <= 0) throw new Exception($"numItems {numItems} <= 0.");

            Key key;
            var policy = GetPolicy<TAccmulate>(gpu.Device.Arch, out key);

            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);
            var blockAggregates = tempStorage.Reinterpret<TAccmulate>();
            {
                Action<int, TAccmulate> setBlockAggregate = (i, value) => blockAggregates[i] = value;
                Func<int, TAccmulate> getBlockAggregate = i => blockAggregates[i];

                var multiprocessorCount = gpu.Device.Attributes.MultiprocessorCount;
                var maxActiveBlocksPerMultiprocessor = gpu.GetKernel(new Action<Constant<AgentReduce>, Alea.Parallel.Grid.GridEvenShare, Func<int, TAccmulate>, Action<int, TAccmulate>, Func<TAccmulate, TAccmulate, TAccmulate>>(RangeReduceKernel<TAccmulate>),
                    policy, evenShare, sourceOp, setBlockAggregate, reductionOp).MaxActiveBlocksPerMultiprocessor(policy.Value.BlockReduce.Value.BlockThreads.Value);
                var gridSize = maxActiveBlocksPerMultiprocessor * multiprocessorCount;
                // Split over the occupancy-based grid, as in the Gpu overload.
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);

                var reduceGridSize = evenShare.GridSize;

                // temp storage?
                if (tempStorage.Handle == IntPtr.Zero)
                {
                    // One accumulator per block.
                    tempStorageSize = Gpu.SizeOf<TAccmulate>() * reduceGridSize;
                    return;
                }

                var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
                // The second launch reads partials written by this one, so the two run in this
                // order.
                session.Launch(RangeReduceKernel, new LaunchParam(reduceGridSize, reduceBlockThreads),
                    policy, evenShare, sourceOp, setBlockAggregate, reductionOp);

                // single tile
                session.Launch(SingleTileReduceKernel, new LaunchParam(1, reduceBlockThreads),
                    policy, reduceGridSize, getBlockAggregate, outputOp, reductionOp);
            }
        }

        // because we have 2 dimension, there are 2 index, segmentId and i.
        // don't use managed here, because we are defining our kernel and managed will wrap it into another kernel
        // protected by a lock, which is not what we want.

        private static void RangeReduceKernel<TAccmulate>(
            int numSegments,
            Constant<AgentReduce> agentReduce,
            Alea.Parallel.Grid.GridEvenShare evenShare,
            Func<int, int, TAccmulate> sourceOp,
            Action<int, int, TAccmulate> outputOp,
            Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            // Each x block sets up its own share of the item range; that share is reused for every
            // segment this block handles.
            evenShare.Init(blockIdx.x);
            var tilePrefix = agentReduce.Value.DefineSharedMem<TAccmulate>();

            // The y index picks the first segment, and each row of blocks strides by gridDim.y:
            // with 10 segments and 4 rows, row 1 handles segments 1, 5 and 9.
            var segmentId = blockIdx.y;
            // The first segment runs without a barrier because the shared scratch has not been
            // used yet.
            if (segmentId < numSegments)
            {
                var aggregate = agentReduce.Value.ConsumeRange(segmentId, tilePrefix, evenShare, sourceOp, reductionOp);

                if (DeviceFunction.LinearTid1 == 0)
                {
                    // The partial is addressed by (segment, x block); the host lambda maps this to
                    // slot segmentId * blocks + blockIdx.x.
                    outputOp(segmentId, blockIdx.x, aggregate);
                }

                segmentId += gridDim.y;
            }

            // Grid-stride loop over the remaining segments for this row.
            while (segmentId < numSegments)
            {
                // Barrier before reusing the shared scratch, so no thread overwrites it while
                // others may still be reading it for the previous segment.
                DeviceFunction.SyncThreads();
                var aggregate = agentReduce.Value.ConsumeRange(segmentId, tilePrefix, evenShare, sourceOp, reductionOp);

                if (DeviceFunction.LinearTid1 == 0)
                {
                    outputOp(segmentId, blockIdx.x, aggregate);
                }

                segmentId += gridDim.y;
            }
        }

        /// <summary>
        /// Second pass for the segmented form: each block reduces the partials of whole segments,
        /// one at a time.
        /// </summary>
        private static void SingleTileReduceKernel<TAccmulate>(
            int numSegments,
            Constant<AgentReduce> agentReduce,
            int numBlocks,
            Func<int, int, TAccmulate> sourceOp,
            Action<int, int, TAccmulate> outputOp,
            Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            var tilePrefix = agentReduce.Value.DefineSharedMem<TAccmulate>();

            // Blocks stride over segments by gridDim.x, so every segment is covered whatever grid
            // size the launch picks.
            var segmentId = blockIdx.x;
            if (segmentId < numSegments)
            {
                // Reduces this segment's numBlocks partials, read through sourceOp(segmentId, i).
                var result = agentReduce.Value.ConsumeRange(segmentId, tilePrefix, 0, numBlocks, sourceOp, reductionOp);

                if (DeviceFunction.LinearTid1 == 0)
                {
                    // The segment's final value goes to the caller's callback with index 0.
                    outputOp(segmentId, 0, result);
                }

                segmentId += gridDim.x;
            }

            while (segmentId < numSegments)
            {
                // Barrier for the same reuse of shared scratch as in the range kernel.
                DeviceFunction.SyncThreads();
                var result = agentReduce.Value.ConsumeRange(segmentId, tilePrefix, 0, numBlocks, sourceOp, reductionOp);

                if (DeviceFunction.LinearTid1 == 0)
                {
                    outputOp(segmentId, 0, result);
                }

                segmentId += gridDim.x;
            }
        }

        /// <summary>
        /// <para>NOTE: host method.</para>
        /// <para>All tiles will have input value from segment [0, numItems) and output to [0, numSegments * numBlocks)
        /// The output index can be get from r = segmentId * numBlocks + iTile;</para>
        /// <para>Notice, in this user callback, we insert the (segmetnId, i) int version, not the A* blockAggregates.</para>
        /// </summary>
        [GpuManaged]
        public static void Reduce<TAccmulate>(Gpu gpu, deviceptr<byte> tempStorage, ref int tempStorageSize, int numSegments, int numItems, Func<int, int, TAccmulate> sourceOp, Action<int, int, TAccmulate> outputOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            if (numSegments <= 0) throw new Exception($"numSegments {numSegments} <= 0.");
            if (numItems <= 0) throw new Exception($"numItems {numItems} <= 0.");

            Key key;
            var policy = GetPolicy<TAccmulate>(gpu.Device.Arch, out key);

            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);

            // Starts at 0 and is assigned after evenShare.Start; the lambdas capture the variable
            // itself, so they index with the final block count.
            var blocks = 0;
            var blockAggregates = tempStorage.Reinterpret<TAccmulate>();
            {
                // Row-major layout: segment s, block i maps to slot s * blocks + i, so with blocks
                // = 26, segment 2 block 3 is slot 55.
                Action<int, int, TAccmulate> setBlockAggregate = (segmentId, i, value) => blockAggregates[segmentId * blocks + i] = value;
                Func<int, int, TAccmulate> getBlockAggregate = (segmentId, i) => blockAggregates[segmentId * blocks + i];

                // get grid size / block count
                var multiprocessorCount = gpu.Device.Attributes.MultiprocessorCount;
                // Occupancy is queried for the segmented range kernel with its real argument
                // types.
                var maxActiveBlocksPerMultiprocessor = gpu.GetKernel(new Action<int, Constant<AgentReduce>, Alea.Parallel.Grid.GridEvenShare, Func<int, int, TAccmulate>, Action<int, int, TAccmulate>, Func<TAccmulate, TAccmulate, TAccmulate>>(RangeReduceKernel<TAccmulate>),
                    numSegments, policy, evenShare, sourceOp, setBlockAggregate, reductionOp).MaxActiveBlocksPerMultiprocessor(policy.Value.BlockReduce.Value.BlockThreads.Value);
                var gridSize = maxActiveBlocksPerMultiprocessor * multiprocessorCount;
                // The same split applies to every segment, since one evenShare is shared across
                // the segments a block handles.
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);

                // Number of partials per segment, and the x extent of the first launch.
                blocks = evenShare.GridSize;

                // temp storage?
                if (tempStorage.Handle == IntPtr.Zero)
                {
                    // One accumulator per block per segment: 4-byte values, 26 blocks and 10
                    // segments need 1040 bytes.
                    tempStorageSize = Gpu.SizeOf<TAccmulate>() * blocks * numSegments;
                    return;
                }

                var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
                // The y extent fills the rest of the requested grid with concurrent segments: a
                // 104-block request over 26 x blocks gives 4 rows; the max keeps it at least 1.
                var fourthStageY = Math.Max(1, Util.DivUp(gridSize, blocks));

                // 2D grid: x covers the item split and y walks the segments in strides.
                gpu.Launch(RangeReduceKernel, new LaunchParam(new dim3(blocks, fourthStageY), new dim3(reduceBlockThreads)),
                    numSegments, policy, evenShare, sourceOp, setBlockAggregate, reductionOp);

                // The second pass strides over segments, so it works with whatever grid
                // AutoByBlockSize picks for the policy's thread count.
                gpu.Launch(SingleTileReduceKernel, LaunchParam.AutoByBlockSize(reduceBlockThreads),
                    numSegments, policy, blocks, getBlockAggregate, outputOp, reductionOp);
            }
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        [GpuManaged]
        public static void Reduce<TAccmulate>(Stream stream, deviceptr<byte> tempStorage, ref int tempStorageSize, int numSegments, int numItems, Func<int, int, TAccmulate> sourceOp, Action<int, int, TAccmulate> outputOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            if (numSegments <= 0) throw new Exception($"numSegments {numSegments} <= 0.");
            if (numItems <= 0) throw new Exception($"numItems {numItems} <= 0.");

            Key key;
            // Policy comes from the stream's device.
            var policy = GetPolicy<TAccmulate>(stream.Gpu.Device.Arch, out key);

            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);

            var blocks = 0;
            var blockAggregates = tempStorage.Reinterpret<TAccmulate>();
            {
                Action<int, int, TAccmulate> setBlockAggregate = (segmentId, i, value) => blockAggregates[segmentId * blocks + i] = value;
                Func<int, int, TAccmulate> getBlockAggregate = (segmentId, i) => blockAggregates[segmentId * blocks + i];

                var multiprocessorCount = stream.Gpu.Device.Attributes.MultiprocessorCount;
                var maxActiveBlocksPerMultiprocessor = stream.Gpu.GetKernel(new Action<int, Constant<AgentReduce>, Alea.Parallel.Grid.GridEvenShare, Func<int, int, TAccmulate>, Action<int, int, TAccmulate>, Func<TAccmulate, TAccmulate, TAccmulate>>(RangeReduceKernel<TAccmulate>),
                    numSegments, policy, evenShare, sourceOp, setBlockAggregate, reductionOp).MaxActiveBlocksPerMultiprocessor(policy.Value.BlockReduce.Value.BlockThreads.Value);
                var gridSize = maxActiveBlocksPerMultiprocessor * multiprocessorCount;
                // The same per-segment split as in the Gpu overload.
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);

                blocks = evenShare.GridSize;

                // temp storage?
                if (tempStorage.Handle == IntPtr.Zero)
                {
                    // One accumulator per block per segment.
                    tempStorageSize = Gpu.SizeOf<TAccmulate>() * blocks * numSegments;
                    return;
                }

                var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
                // The y extent is computed as in the Gpu overload.
                var fourthStageY = Math.Max(1, Util.DivUp(gridSize, blocks));

                // Same 2D launch on the stream; the second launch below follows it in stream
                // order.
                stream.Launch(RangeReduceKernel, new LaunchParam(new dim3(blocks, fourthStageY), new dim3(reduceBlockThreads)),
                    numSegments, policy, evenShare, sourceOp, setBlockAggregate, reductionOp);

                // Grid-stride final pass per segment, queued after the range pass.
                stream.Launch(SingleTileReduceKernel, LaunchParam.AutoByBlockSize(reduceBlockThreads),
                    numSegments, policy, blocks, getBlockAggregate, outputOp, reductionOp);
            }
        }

        /// <summary>
        /// NOTE: host method.
        /// </summary>
        public static void Reduce<TAccmulate>(Session session, deviceptr<byte> tempStorage, ref int tempStorageSize, int numSegments, int numItems, Func<int, int, TAccmulate> sourceOp, Action<int, int, TAccmulate> outputOp, Func<TAccmulate, TAccmulate, TAccmulate> reductionOp)
        {
            // The session supplies the device; its launches carry both passes.
            var gpu = session.Gpu;
            if (numSegments <= 0) throw new Exception($"numSegments {numSegments} <= 0.");
            if (numItems <= 0) throw new Exception($"numItems {numItems} <= 0.");

            Key key;
            var policy = GetPolicy<TAccmulate>(gpu.Device.Arch, out key);

            var evenShare = default(Alea.Parallel.Grid.GridEvenShare);

            var blocks = 0;
            var blockAggregates = tempStorage.Reinterpret<TAccmulate>();
            {
                Action<int, int, TAccmulate> setBlockAggregate = (segmentId, i, value) => blockAggregates[segmentId * blocks + i] = value;
                Func<int, int, TAccmulate> getBlockAggregate = (segmentId, i) => blockAggregates[segmentId * blocks + i];

                var multiprocessorCount = gpu.Device.Attributes.MultiprocessorCount;
                var maxActiveBlocksPerMultiprocessor = gpu.GetKernel(new Action<int, Constant<AgentReduce>, Alea.Parallel.Grid.GridEvenShare, Func<int, int, TAccmulate>, Action<int, int, TAccmulate>, Func<TAccmulate, TAccmulate, TAccmulate>>(RangeReduceKernel<TAccmulate>),
                    numSegments, policy, evenShare, sourceOp, setBlockAggregate, reductionOp).MaxActiveBlocksPerMultiprocessor(policy.Value.BlockReduce.Value.BlockThreads.Value);
                var gridSize = maxActiveBlocksPerMultiprocessor * multiprocessorCount;
                // The same per-segment split as the other segmented overloads.
                evenShare.Start(numItems, gridSize, policy.Value.TileItems.Value);

                blocks = evenShare.GridSize;

                // temp storage?
                if (tempStorage.Handle == IntPtr.Zero)
                {
                    // One accumulator per block per segment.
                    tempStorageSize = Gpu.SizeOf<TAccmulate>() * blocks * numSegments;
                    return;
                }

                var reduceBlockThreads = policy.Value.BlockReduce.Value.BlockThreads.Value;
                // The y extent divides the requested grid by the x blocks: 104 over 26 gives 4
                // rows.
                var fourthStageY = Util.DivUp(gridSize, blocks);

                // 2D range pass through the session; the single-tile pass after it reads the
                // partials this launch writes.
                session.Launch(RangeReduceKernel, new LaunchParam(new dim3(blocks, fourthStageY), new dim3(reduceBlockThreads)),
                    numSegments, policy, evenShare, sourceOp, setBlockAggregate, reductionOp);

                session.Launch(SingleTileReduceKernel, LaunchParam.AutoByBlockSize(reduceBlockThreads),
                    numSegments, policy, blocks, getBlockAggregate, outputOp, reductionOp);
            }
        }
    }
}
