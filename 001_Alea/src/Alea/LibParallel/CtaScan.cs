/*
 * Block-wide scan device functions over a caller-supplied binary operator and its identity. The
 * per-element Scan first scans within each warp and parks the results in shared memory. One thread
 * per warp then publishes its warp's value into a second region after the first nt slots, the
 * first threads scan those warp values, and each thread folds the preceding warps' totals back
 * into its own value. The multi-value Scan reduces each thread's vt values through a step object,
 * runs the per-element Scan, folds in a carry-in and writes the results back through shared
 * memory.
 */
using System;
using Alea.CSharp;
using Alea.IL;
using GpuKernels;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    [Serializable]
    public static class CtaScan
    {
        /// <summary>
        /// Shared bytes of a CTA scan: nt values and one more per warp.
        /// </summary>
        [ReflectedDefinition]
        public static int SharedSize<T>(int nt)
        {
            // Example: nt = 128 with a warp size of 32 gives 128 + 4 = 132 slots, which is 528
            // bytes for a 4-byte T.
            return (nt + nt / DeviceFunction.WarpSize) * Intrinsic.__sizeof<T>();
        }

        [ReflectedDefinition]
        public static Tuple<T, T> Scan<T>(bool isExc, int nt, int tid, T x, deviceptr<byte> shared, int count, FSharpFunc<T, FSharpFunc<T, T>> op, T identity)
        {
            // shared has size: (nt + nt/WARP_SIZE) * sizeOf(T)
            var storage = new deviceptr<T>(shared.handle);
            // warpStorage starts right after the nt per-thread slots, matching the layout that
            // SharedSize measures.
            deviceptr<T> warpStorage = storage.Ptr(nt);

            var warpIndex = tid/IntConstants.ScanIntConstants(23042);
            var warp = nt/IntConstants.ScanIntConstants(23046);

            // 1. scan in warp 
            var x2 = new FSharpRef<T>(x);
            // x2 is a ref cell handed to the step object, so its contents after Meta.Iterate hold
            // this thread's warp-scanned value.
            FSharpFunc<int, Unit> warpScan = new ScanSteps.WarpScanStep<T>(op, x2);
            Meta.Iterate(IntConstants.ScanIntConstants(23054), LibDeviceEx.log2(IntConstants.ScanIntConstants(23050)), warpScan);

            // store scan result in shared storage
            storage[tid] = x2.contents;

            // 2. scan in warp contribution
            var i = IntConstants.ScanIntConstants(23058)*(warpIndex + IntConstants.ScanIntConstants(23062));
            // Clamping to count means that in a last, partly filled warp the publishing thread is
            // chosen from count rather than from the warp's full width.
            var y = i < count ? i : count;
            if (y - IntConstants.ScanIntConstants(23066) == tid)
            {
                warpStorage[warpIndex] = x2.contents;
                // x2 keeps the same
            }

            // The barrier makes every published warp value visible before any thread reads
            // warpStorage.
            Intrinsic.__syncthreads();
            // Only threads below warp scan the per-warp values; the others go straight to the next
            // barrier.
            if (tid < warp)
            {
                var x3 = new FSharpRef<T>(warpStorage[tid]);
                FSharpFunc<int, Unit> ctaScan = new ScanSteps.CtaScanStep<T>(op, warp, x3);
                Meta.Iterate(IntConstants.ScanIntConstants(23070), LibDeviceEx.log2(warp), ctaScan);

                warpStorage[tid] = x3.contents;
            }
            Intrinsic.__syncthreads();

            // 3. add the totals of the preceding warps
            var value = x2.contents;
            if (isExc)
            {
                // An exclusive scan takes the preceding thread's inclusive value from storage, so
                // the first thread gets identity, and warpIndex is recomputed from that shifted
                // position.
                var xx = (tid > IntConstants.ScanIntConstants(23074) ? storage[tid - 1] : identity);
                value = xx;
                warpIndex = (tid - IntConstants.ScanIntConstants(23078))/IntConstants.ScanIntConstants(23082);
            }

            if (warpIndex > IntConstants.ScanIntConstants(23086)) value = FSharpFunc<T, T>.InvokeFast<T>(op, warpStorage[warpIndex - 1], value);

            i = count + IntConstants.ScanIntConstants(23090);
            // The index of the block total is derived from count rather than nt, so a partial tile
            // reads the slot of its last populated warp.
            warp = (i - IntConstants.ScanIntConstants(23098))/IntConstants.ScanIntConstants(23102) - IntConstants.ScanIntConstants(23106);
            T total = warpStorage[warp];
            // Threads at or past count return the block total instead of a scan value.
            T rst = tid < count ? value : total;

            // This barrier stops a caller from overwriting shared memory while other threads still
            // read warpStorage.
            Intrinsic.__syncthreads();

            return new Tuple<T, T>(rst, total);
        }

        [ReflectedDefinition]
        public static Tuple<deviceptr<T>, T> Scan<T>(bool isExc, int nt, int vt, int tid,
            deviceptr<T> x, deviceptr<byte> shared, int count, T carryIn, FSharpFunc<T, FSharpFunc<T, T>> op, T identity)
        {
            var x2 = new FSharpRef<deviceptr<T>>(x);
            FSharpFunc<int, Unit> pass;
            // A full tile uses a step that takes neither tid nor count; a partial tile passes tid,
            // count and identity to its step.
            if (count >= nt*vt)
            {
                pass = new ScanSteps.DevicePtrScanStep<T>(op, x2);
                Meta.Iterate(IntConstants.ScanIntConstants(23110), vt, pass);
            }
            else
            {
                pass = new ScanSteps.ThreadScanStep<T>(vt, tid, count, op, identity, x2);
                Meta.Iterate(IntConstants.ScanIntConstants(23114), vt, pass);
            }

            // 1. scan
            var ex = Scan<T>(IntConstants.ScanIntConstants(23118) != 0, nt, tid, x2.contents[0], shared, (count + vt - IntConstants.ScanIntConstants(23126))/vt, op, identity);
            var scan = new FSharpRef<T>(ex.Item1);
            var total = ex.Item2;
            // The returned total includes carryIn, so it can feed the next tile.
            total = FSharpFunc<T, T>.InvokeFast<T>(op, carryIn, total);

            scan.contents = (tid > IntConstants.ScanIntConstants(23130)) ? FSharpFunc<T, T>.InvokeFast<T>(op, carryIn, scan.contents) : carryIn;

            // 2. Save data to shared memory
            var shared2 = new deviceptr<T>(shared.handle);
            var y = new FSharpRef<deviceptr<T>>(shared2.Ptr(tid));
            // The step writes the final values into shared memory starting at this thread's slot,
            // and y is returned to the caller.
            FSharpFunc<int, Unit> passs = new ScanSteps.ExclusiveScanStep<T>(isExc, op, x2, scan, y);
            Meta.Iterate(IntConstants.ScanIntConstants(23134), vt, passs);

            return new Tuple<deviceptr<T>, T>(y.contents, total);
        }
    }
}
