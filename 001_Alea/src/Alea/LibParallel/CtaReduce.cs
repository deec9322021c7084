/*
 * Reduces values across the threads of a GPU block using a caller-supplied binary op. The group
 * overload folds a value across lanes through log2(groupSize) step closures that share one
 * FSharpRef cell. The block overload runs that group reduction per warp, then lets thread 0 fold
 * the per-warp totals. SharedSize gives the byte size of the shared buffer holding one slot per
 * warp. DeviceOnly calls hand a string-table message to a failure closure and return whatever that
 * closure returns.
 */
using GpuKernels;
using Microsoft.FSharp.Core;

namespace Alea.LibParallel
{
    // CTA = Cooperative Thread Array.
    public static class CtaReduce
    {
        /// <summary>
        /// Shared bytes of a CTA reduce: one partial value per warp.
        /// </summary>
        [ReflectedDefinition]
        public static int SharedSize<T>(int nt)
        {
            // Warp count times element size: with nt = 256, WarpSize = 32 and a 4-byte T, this is
            // 8 * 4 = 32 bytes.
            return (nt / DeviceFunction.WarpSize) * Intrinsic.__sizeof<T>();
        }

        /// <summary>
        /// Formats message messageId through the format string at entry 7269 and passes the text to
        /// fail, so the result type is whatever fail produces.
        /// </summary>
        private static TResult DeviceOnly<TResult>(FSharpFunc<string, TResult> fail, int messageId)
        {
            var format = new PrintfFormat<FSharpFunc<string, TResult>, Unit, string, TResult, string>(StringTable.GetString(7269));
            return PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<string, TResult>>(fail, format).Invoke(StringTable.GetString(messageId));
        }

        [ReflectedDefinition]
        public static T Reduce<T>(int groupSize, int lane, T x, int count, FSharpFunc<T, FSharpFunc<T, T>> op)
        {
            // The ref cell lets every step closure read and replace the running value, so the fold
            // carries across iterations.
            var value = new FSharpRef<T>(x);
            // One step per halving of the group: a group of 32 runs five steps.
            int steps = LibDeviceEx.log2(groupSize);
            FSharpFunc<int, Unit> step;
            // A full group uses the plain step; a partial group uses the step that also gets lane
            // and count.
            if (count == groupSize)
            {
                step = new ReductionSteps.ShuffleDownStep<T>(op, value);
                Meta.Iterate(IntConstants.ScanIntConstants(22930), steps, step);
            }
            else
            {
                step = new ReductionSteps.GuardedShuffleStep<T>(lane, count, op, value);
                Meta.Iterate(IntConstants.ScanIntConstants(22934), steps, step);
            }
            // Holds the result after the last step has updated the cell.
            return value.contents;
        }

        [ReflectedDefinition]
        public static T Reduce<T>(int nt, int tid, T x, deviceptr<byte> shared, int count, FSharpFunc<T, FSharpFunc<T, T>> op)
        {
            // Reads the shared byte buffer as T slots starting at the same handle; SharedSize
            // sizes it for one slot per warp.
            var warp = new deviceptr<T>(shared.handle);

            // Lane and warp come from tid by a mask and a shift.
            int lane = tid & IntConstants.ScanIntConstants(22954);
            int warpId = tid >> IntConstants.ScanIntConstants(22958);

            // Cap number of elements by count.
            int warpCount = count - warpId * IntConstants.ScanIntConstants(22962);
            // Takes the smaller of a constant and warpCount. warpCount falls to zero or below for
            // warps that start at or after count.
            int cappedCount = IntConstants.ScanIntConstants(22966) < warpCount ? IntConstants.ScanIntConstants(22970) : warpCount;

            // Reduce within each warp.
            T reduced = Reduce<T>(IntConstants.ScanIntConstants(22974), lane, x, cappedCount, op);

            // Only lane 0 of each warp runs this step.
            if (lane == 0)
            {
                DeviceOnly<Unit>(new ReductionSteps.FailWithUnitA(), 7753);
            }

            // Every thread runs this call, between the per-lane step above and thread 0's reads
            // below.
            DeviceOnly<Unit>(new ReductionSteps.FailWithUnitB(), 11034);

            T total = reduced;
            // Only thread 0 folds the warp totals. The other threads return their own warp's
            // reduction.
            if (tid == 0)
            {
                // Cap number of warps by numWarps.
                int numWarps = (nt + IntConstants.ScanIntConstants(22978) - IntConstants.ScanIntConstants(22986)) / IntConstants.ScanIntConstants(22990);
                // Takes the smaller of the two warp counts, so thread 0 reads no slot beyond the
                // warps that nt provides or beyond those that count covers.
                int countWarps = (count + IntConstants.ScanIntConstants(22994) - IntConstants.ScanIntConstants(23002)) / IntConstants.ScanIntConstants(23006);
                int warps = numWarps < countWarps ? numWarps : countWarps;

                // Load the totals from all the warp-prefix lanes.
                int last = warps - IntConstants.ScanIntConstants(23014);
                // The bound is inclusive. When last is below the start index, the loop is skipped
                // and total stays this warp's own value.
                for (int index = IntConstants.ScanIntConstants(23010); index <= last; index += IntConstants.ScanIntConstants(23018))
                {
                    // The running total is the left operand, so a non-commutative op sees the warp
                    // values in index order.
                    total = op.Invoke(total).Invoke(DeviceOnly<T>(new ReductionSteps.FailWithValueA<T>(), 7720));
                }
            }

            // Every thread runs this call again before returning.
            DeviceOnly<Unit>(new ReductionSteps.FailWithUnitC(), 11034);

            return total;
        }
    }
}
