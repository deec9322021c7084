using System;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    /// <summary>
    /// CTA (Cooperative Thread Array) mergesort.
    /// </summary>
    [Serializable]
    public static partial class CtaMergeSort
    {
        /// <summary>
        /// Return a bit mask flagging the out-of-range values of a thread's fragment.
        /// </summary>
        [ReflectedDefinition]
        public static int OutOfRangeFlags(int first, int vt, int count)
        {
            // The flag count is the number of slots past count, clamped to vt.
            int flags;
            var end = first + vt - count;
            int ifExpression;
            if (vt < end)
            {
                ifExpression = vt;
            }
            else
            {
                ifExpression = end;
            }

            flags = ifExpression;
            var ifExpression2 = 0;
            if (flags > 0)
            {
                // With vt = 4 and 1 invalid slot, mask = 0b1111 and the result is 0b1000, the top
                // slot.
                var mask = (1 << (vt & 31)) - 1;
                ifExpression2 = mask & ~(mask >> (flags & 31));
            }

            return ifExpression2;
        }


        /// <summary>
        /// The frame of a partition in a merge of coop partitions: A is the first half of the
        /// coop group, B the second, each coop / 2 partitions of spacing keys.
        /// </summary>
        [ReflectedDefinition]
        public static MergeRange ComputeMergeSortFrame(int partition, int coop, int spacing)
        {
            int size = spacing * (coop / 2);
            int start = ~(coop - 1) & partition;
            int a0 = spacing * start;
            return new MergeRange(a0, a0 + size, a0 + size, a0 + 2 * size);
        }

        /// <summary>
        /// Compute the merge range of a partition, with the ends clamped to count.
        /// </summary>
        [ReflectedDefinition]
        public static MergeRange ComputeMergeSortRange(int count, int partition, int coop, int spacing)
        {
            // The frame covers the full A and B lists for a merge of coop partitions, and these
            // ends may run past count.
            var range = ComputeMergeSortFrame(partition, coop, spacing);

            // A's begin is not clamped, since a partition exists only where its own data does.
            int ifBegin = range.ARange.Begin;

            int ifEnd;
            if (count < range.ARange.End)
            {
                ifEnd = count;
            }
            else
            {
                ifEnd = range.ARange.End;
            }

            int ifBegin2;
            if (count < range.BRange.Begin)
            {
                ifBegin2 = count;
            }
            else
            {
                ifBegin2 = range.BRange.Begin;
            }

            int ifEnd2;
            if (count < range.BRange.End)
            {
                ifEnd2 = count;
            }
            else
            {
                ifEnd2 = range.BRange.End;
            }

            return new MergeRange(ifBegin, ifEnd, ifBegin2, ifEnd2);
        }


        /// <summary>
        /// Compute the merge range of a partition and move it by the merge path
        /// offsets mp0 and mp1.
        /// </summary>
        [ReflectedDefinition]
        public static MergeRange ComputeMergeSortRange(int count,
                                         int partition,
                                         int coop,
                                         int spacing,
                                         int mp0,
                                         int mp1)
        {
            // Get the ranges for the basic mergesort.
            var range = ComputeMergeSortRange(count, partition, coop, spacing);
            var aBegin = range.ARange.Begin;
            var aEnd = range.ARange.End; 
            var bBegin = range.BRange.Begin;
            var bEnd = range.BRange.End;

            // First global index of this thread's output; range2 is its offset inside the merge
            // frame.
            var gATid = spacing * partition;
            var range2 = gATid - aBegin;

            // Every partition except the last in a coop group ends at mp1, with the remaining B
            // length derived from it.
            if (coop - 1 != (coop - 1 & partition))
            {
                aEnd = aBegin + mp1;
                // The B end is offset + spacing - mp1, so A and B together cover spacing keys.
                var bEnd2 = bBegin + range2 + spacing - mp1;

                bEnd = count < bEnd2 ? count : bEnd2;
            }

            aBegin = aBegin + mp0;
            // Keys before mp0 come from A, and the rest of the diagonal offset comes from B.
            var bBegin2 = bBegin + range2 - mp0;

            bBegin = count < bBegin2 ? count : bBegin2;

            return new MergeRange(aBegin, aEnd, bBegin, bEnd);
        }

        /// <summary>
        /// Perform one merge pass over the register values.
        /// </summary>
        [ReflectedDefinition]
        public static deviceptr<T> MergePass<T>(int nt, int vt, deviceptr<T> x, int tid, int count, int pass, FSharpFunc<T, FSharpFunc<T, bool>> comp, deviceptr<T> shared)
        {
            // Each thread merges vt inputs from A and vt inputs from B.
            var coop = 2 << (pass & 31);
            
            // Range of A and B after rebalancing.
            var range = ComputeMergeSortRange(count, tid, coop, vt);

            // Reg -> shared, then sync so other threads' keys are visible to the merge path search.
            LoadStore.RegToSharedThread(nt, vt, x, tid, shared, true);

            // Merge from shared mem.
            var diag = vt * tid - range.ARange.Begin;
            // diag is relative to A's begin because MergePath indexes within the subranges.
            var mp = CtaMerge.MergePath(shared, range, diag, comp);

            var range2 = MergeRange.Partition(range, mp, diag);
            // Only the keys are needed here, so the merge indices are discarded.
            return CtaMerge.SerialMerge(vt, shared, range2, comp, false).Item1;
        }

        /// <summary>
        /// Version of MergePass for merging key value pairs.
        /// </summary>
        [ReflectedDefinition]
        public static Tuple<deviceptr<T>, deviceptr<U>> MergePass<T, U>(
            int nt,
            int vt,
            deviceptr<T> keys,
            deviceptr<U> values,
            int tid,
            int count,
            int pass,
            FSharpFunc<T, FSharpFunc<T, bool>> comp,
            deviceptr<byte> shared)
        {
            // Keys and values share one shared buffer in turn, which works only because the keys
            // are merged into registers before the values are stored.
            var keysShared = new deviceptr<T>(shared.handle);
            var valuesShared = new deviceptr<U>(shared.handle);
            var coop = 2 << (pass & 31);
            var range = ComputeMergeSortRange(count, tid, coop, vt);

            LoadStore.RegToSharedThread(nt, vt, keys, tid, keysShared, true);

            var diag = vt * tid - range.ARange.Begin;
            var mp = CtaMerge.MergePath(keysShared, range, diag, comp);
            var range2 = MergeRange.Partition(range, mp, diag);

            var ret = CtaMerge.SerialMerge(vt, keysShared, range2, comp, false);
            var results = ret.Item1;
            var indices = ret.Item2;

            // Values are written only after SerialMerge has finished reading the keys from the
            // same memory.
            LoadStore.RegToSharedThread(nt, vt, values, tid, valuesShared, true);

            // Values move by the indices the key merge produced, so pairs stay together.
            var gathered = LoadStore.SharedGather(nt, vt, valuesShared, indices, false);

            return new Tuple<deviceptr<T>, deviceptr<U>>(results, gathered);
        }


        /// <summary>
        /// Peforms a VT sorting network per thread, then merges the fragments through shared memory. Returns the sorted register values.
        /// </summary>
        /// <param name="x">pointer to register values</param>
        /// <param name="shared">pointer to shared memory</param>
        /// <param name="tid">threadIdx.x</param>
        [ReflectedDefinition]
        public static deviceptr<T> BlockSort<T>(int nt, int vt, deviceptr<T> x, int tid, int count, FSharpFunc<T, FSharpFunc<T, bool>> comp, deviceptr<T> shared)
        {
            var rx = x; // register values

            int flags;

            // A partial tile needs flags so out-of-range slots sort last and don't mix with real
            // keys.
            if (count < nt * vt)
            {
                flags = OutOfRangeFlags(vt * tid, vt, count);
                rx = SortNetwork.OddEvenSort(vt, rx, comp, flags);
            }
            else
            {
                rx = SortNetwork.OddEvenSort(vt, rx, comp, 0);
            }

            // Merge the sorted inputs in the array a.
            var num_passes = LibDeviceEx.log2(nt);
            
            // Passes must run in order, as each one reads the runs the previous pass produced.
            for (var pass = 0; pass < num_passes;pass++)
            {
                var ifExpression3 = MergePass(nt, vt, rx, tid, count, pass, comp, shared);
                rx = ifExpression3;
            }

            return rx;
        }

        /// <summary>
        ///  Peforms a VT sorting network per thread, then merges the fragments (both keys and values) through shared memory. Returns the sorted register keys and values.
        /// </summary>
        [ReflectedDefinition]
        public static Tuple<deviceptr<T>, deviceptr<U>> BlockSort<T, U>(int nt, int vt, deviceptr<T> keys, deviceptr<U> values, int tid, int count, FSharpFunc<T, FSharpFunc<T, bool>> comp, deviceptr<byte> shared)
        {
            var rkeys = keys; // register keys
            var rvalues = values; // register values

            int flags;

            if (count < nt * vt)
            {
                flags = OutOfRangeFlags(vt * tid, vt, count);
                // The network reorders values with their keys, so pairs stay aligned before
                // merging.
                rkeys = SortNetwork.OddEvenSort(vt, rkeys, rvalues, comp, flags);
            }
            else
            {
                rkeys = SortNetwork.OddEvenSort(vt, rkeys, rvalues, comp, 0);
            }

            // Merge the sorted inputs in the key and value arrays.
            var numPasses = LibDeviceEx.log2(nt);

            for (var pass = 0; pass < numPasses;pass++)
            {
                // Keys and values from each pass feed the next pass together.
                var ifExpression3 = MergePass(nt, vt, rkeys, rvalues, tid, count, pass, comp, shared);
                var outputU = ifExpression3.Item2;
                var rkeysShared = ifExpression3.Item1;

                rkeys = rkeysShared;
                rvalues = outputU;
            }

            return new Tuple<deviceptr<T>, deviceptr<U>>(rkeys, rvalues);
        }
    }
}
