/*
 * Sorts a device array on the GPU with a merge sort, either keys alone or keys carried with
 * parallel values. Each Sort first launches a block sort that orders every tile of NT*VT elements.
 * It then runs merge passes, and each pass computes split points before merging groups of sorted
 * tiles that double in size. Buffers alternate between the caller's output and a session temp
 * buffer, and the parity of the pass count sets where this starts so that the final pass writes
 * into the outputs. The Kernel* methods unwrap Constant values and forward to KernelMergeSort,
 * giving Launch a method to start.
 */
using System;
using Alea.CSharp;
using Alea.LibParallel;

namespace Alea.Parallel.Device
{
    /// <summary>
    /// Sort algorithms implemented with device functions.
    /// </summary>
    public static class DeviceSort
    {
        /// <summary>
        /// Launched on its own before each merge pass; it fills partitions from the current input
        /// at tile spacing so the merge kernel knows where each group's runs split.
        /// </summary>
        public static void KernelMergeSortPartitions<T>(Func<T, T, bool> comparer, deviceptr<int> partitions, deviceptr<T> inputs, int count, int coop, int spacing)
        {
            KernelMergeSort.MergeSortPartitions<T>(comparer, partitions, inputs, count, coop, spacing);
        }

        public static void KernelBlockMergeSort<T>(Constant<int> constNT, Constant<int> constVT, Func<T, T, bool> comparer, deviceptr<T> outputs, deviceptr<T> inputs, int count)
        {
            KernelMergeSort.BlockMergeSort<T>(constNT.Value, constVT.Value, comparer, outputs, inputs, count);
        }

        public static void KernelBlockMergeSort<TK, TV>(Constant<int> constNT, Constant<int> constVT, Func<TK, TK, bool> comparer, deviceptr<TK> outputKeys, deviceptr<TV> outputValues, deviceptr<TK> inputKeys, deviceptr<TV> inputValues, int count)
        {
            KernelMergeSort.BlockMergeSort<TK, TV>(constNT.Value, constVT.Value, comparer, outputKeys, outputValues, inputKeys, inputValues, count);
        }

        public static void KernelMergePass<T>(Constant<int> constNT, Constant<int> constVT, Func<T, T, bool> comparer, deviceptr<T> outputs, deviceptr<T> inputs, deviceptr<int> partitions, int count, int coop)
        {
            KernelMergeSort.MergePass<T>(constNT.Value, constVT.Value, comparer, outputs, inputs, partitions, count, coop);
        }

        public static void KernelMergePass<TK, TV>(Constant<int> constNT, Constant<int> constVT, Func<TK, TK, bool> comparer, deviceptr<TK> outputKeys, deviceptr<TV> outputValues, deviceptr<TK> inputKeys, deviceptr<TV> inputValues, deviceptr<int> partitions, int count, int coop)
        {
            KernelMergeSort.MergePass<TK, TV>(constNT.Value, constVT.Value, comparer, outputKeys, outputValues, inputKeys, inputValues, partitions, count, coop);
        }

        /// <summary>
        /// Ceiling division for positive den, e.g. DivUp(3000, 2816) = (3000 + 2815) / 2816 = 2.
        /// </summary>
        static int DivUp(int num, int den)
        {
            return (num + den - 1) / den;
        }

        static void Swap<T>(ref T lhs, ref T rhs)
        {
            var temp = lhs;
            lhs = rhs;
            rhs = temp;
        }

        /// <summary>
        /// Distinct objects passed as tags to session.AcquireTempMemory, one per kind of scratch
        /// buffer, so keys, values and partitions get separate allocations.
        /// </summary>
        static readonly object TagTempKeys = new object();
        static readonly object TagTempValues = new object();
        static readonly object TagPartitions = new object();

        public static void Sort<T>(Session session, deviceptr<T> outputs, deviceptr<T> inputs, int count, Func<T, T, bool> comparer)
        {
            var NT = Gpu.Constant(256);
            var VT = Gpu.Constant(11);
            // Each tile holds 256 * 11 = 2816 elements, and the block sort leaves every tile
            // sorted.
            int NV = NT.Value * VT.Value;
            var blockSizeLaunchParam = LaunchParam.AutoByBlockSize(NT.Value);
            var launchParam = LaunchParam.Auto;

            // Derived from the tile count, e.g. 4 tiles (count up to 11264) give 2 passes: tiles
            // merged into pairs, then pairs into one run.
            int numPasses = LibDeviceEx.findLog2(DivUp(count, NV), true);
            // One boundary per tile plus a final one at the end.
            int numPartitions = DivUp(count, NV) + 1;
            var devPartitions = session.AcquireTempMemory<int>(TagPartitions, numPartitions);

            var devTempKeys = session.AcquireTempMemory<T>(TagTempKeys, count);

            var keysInput = inputs;
            // With an even pass count the block sort writes to outputs, e.g. 2 passes: block sort
            // to outputs, pass 0 outputs to temp, pass 1 temp to outputs. With an odd count it
            // starts in temp so the last pass still ends in outputs.
            var keysOutput = (1 & numPasses) == 0 ? outputs : devTempKeys;
            session.Gpu.Launch(KernelBlockMergeSort<T>, blockSizeLaunchParam, NT, VT, comparer, keysOutput, keysInput, count);

            // The first merge pass reads whichever buffer the block sort just wrote and writes to
            // the other.
            if ((1 & numPasses) == 0)
            {
                keysInput = outputs;
                keysOutput = devTempKeys;
            }
            else
            {
                keysInput = devTempKeys;
                keysOutput = outputs;
            }

            for (int pass = 0; pass < numPasses; pass++)
            {
                // coop is the number of tiles merged together in this pass: 2, 4, 8 and so on.
                int coop = 2 << pass;
                // Partitions must be recomputed from this pass's input before the merge, since the
                // run sizes change every pass.
                session.Gpu.Launch(KernelMergeSortPartitions<T>, launchParam, comparer, devPartitions, keysInput, count, coop, NV);
                session.Gpu.Launch(KernelMergePass<T>, blockSizeLaunchParam, NT, VT, comparer, keysOutput, keysInput, devPartitions, count, coop);
                // The buffer just written becomes the next pass's input.
                Swap(ref keysInput, ref keysOutput);
            }
        }

        public static void Sort<TK, TV>(Session session, deviceptr<TK> outputKeys, deviceptr<TV> outputValues, deviceptr<TK> inputKeys, deviceptr<TV> inputValues, int count, Func<TK, TK, bool> comparer)
        {
            // Same tiling and launch settings as the keys-only Sort, with values moved alongside
            // their keys.
            var NT = new Constant<int>(256);
            var VT = new Constant<int>(11);
            int NV = NT.Value * VT.Value;
            var blockSizeLaunchParam = LaunchParam.AutoByBlockSize(NT.Value);
            var launchParam = LaunchParam.Auto;

            int numPasses = LibDeviceEx.findLog2(DivUp(count, NV), true);
            int numPartitions = DivUp(count, NV) + 1;
            var devPartitions = session.AcquireTempMemory<int>(TagPartitions, numPartitions);

            var devTempKeys = session.AcquireTempMemory<TK>(TagTempKeys, count);
            var devTempValues = session.AcquireTempMemory<TV>(TagTempValues, count);

            var keysInput = inputKeys;
            var keysOutput = (1 & numPasses) == 0 ? outputKeys : devTempKeys;
            var valuesInput = inputValues;
            // Values follow the same parity rule as keys so that both end in the caller's output
            // arrays.
            var valuesOutput = (1 & numPasses) == 0 ? outputValues : devTempValues;
            session.Gpu.Launch(KernelBlockMergeSort<TK, TV>, blockSizeLaunchParam, NT, VT, comparer, keysOutput, valuesOutput, keysInput, valuesInput, count);

            if ((1 & numPasses) == 0)
            {
                keysInput = outputKeys;
                keysOutput = devTempKeys;
                valuesInput = outputValues;
                valuesOutput = devTempValues;
            }
            else
            {
                keysInput = devTempKeys;
                keysOutput = outputKeys;
                valuesInput = devTempValues;
                valuesOutput = outputValues;
            }

            for (int pass = 0; pass < numPasses; pass++)
            {
                int coop = 2 << pass;
                // Split points depend only on the keys, so the values need no partitions of their
                // own.
                session.Gpu.Launch(KernelMergeSortPartitions<TK>, launchParam, comparer, devPartitions, keysInput, count, coop, NV);
                session.Gpu.Launch(KernelMergePass<TK, TV>, blockSizeLaunchParam, NT, VT, comparer, keysOutput, valuesOutput, keysInput, valuesInput, devPartitions, count, coop);
                Swap(ref keysInput, ref keysOutput);
                // Values swap in step with keys so each pass reads keys and values from matching
                // buffers.
                Swap(ref valuesInput, ref valuesOutput);
            }
        }
    }
}
