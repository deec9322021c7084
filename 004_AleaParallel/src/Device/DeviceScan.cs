/*
 * Scans count device elements using a caller's combine op, identity and init, on top of the
 * LibParallel KernelScan kernels. The public Scan gets a pass plan from CalcPasses and takes one
 * temporary partials buffer from the session. It then starts the private recursive Scan. At each
 * level the blocks are reduced into partials, those partials are scanned one level deeper, and the
 * results are spread back over the outputs. The Kernel* methods only unwrap Constant arguments for
 * the library calls.
 */
using System;
using System.Linq;
using Alea;
using Alea.CSharp;

namespace Alea.Parallel.Device
{
    public static class DeviceScan
    {
        public static void KernelUpsweep<T>(Constant<int> constNT, Constant<int> constVT, Func<T, T, T> op, deviceptr<T> partials, deviceptr<T> inputs, int count)
        {
            Alea.LibParallel.KernelScan.Upsweep(constNT.Value, constVT.Value, op, partials, inputs, count);
        }

        public static void KernelDownsweep<T>(Constant<int> constNT, Constant<int> constVT, Func<T, T, T> op, T identity, deviceptr<T> outputs, deviceptr<T> inputs, deviceptr<T> partials, T init, int count)
        {
            Alea.LibParallel.KernelScan.Downsweep(constNT.Value, constVT.Value, op, identity, outputs, inputs, partials, init, count);
        }

        public static void KernelDownsweep<T>(Constant<int> constNT, Constant<int> constVT, Func<T, T, T> op, Constant<T> identity, deviceptr<T> outputs, deviceptr<T> inputs, deviceptr<T> partials, T init, int count)
        {
            Alea.LibParallel.KernelScan.Downsweep(constNT.Value, constVT.Value, op, identity.Value, outputs, inputs, partials, init, count);
        }

        public static void KernelAllInOne<T>(Constant<int> constNT, Constant<int> constVT, Func<T, T, T> op, T identity, deviceptr<T> outputs, deviceptr<T> inputs, T init, int count)
        {
            Alea.LibParallel.KernelScan.AllInOne(constNT.Value, constVT.Value, op, identity, outputs, inputs, init, count);
        }

        public static void KernelAllInOne<T>(Constant<int> constNT, Constant<int> constVT, Func<T, T, T> op, Constant<T> identity, deviceptr<T> outputs, deviceptr<T> inputs, T init, int count)
        {
            Alea.LibParallel.KernelScan.AllInOne(constNT.Value, constVT.Value, op, identity.Value, outputs, inputs, init, count);
        }

        private static int DivUp(int num, int den)
        {
            return (num + den - 1) / den;
        }

        private static readonly object TagPartials = new object();

        /// <summary>
        /// passes[pass] is this level's block count, and partials points at the region of the
        /// temporary buffer that this level owns.
        /// </summary>
        private static void Scan<T>(Session session, Constant<int> constNT, Constant<int> constVT, Func<T, T, T> op, T identity, deviceptr<T> outputs, deviceptr<T> inputs, deviceptr<T> partials, T init, int count, int[] passes, int pass = 0)
        {
            // do the upsweep phase, while recursively reducing and scanning the partial sums.
            var numBlocks = passes[pass];
            // Only pass 0 uses init. Deeper levels ignore the init they receive and start from
            // identity, so init is folded into the result once.
            var initParent = pass == 0 ? init : identity;
            LaunchParam later;
            // Example with passes {4, 1}: pass 0 has 4 blocks and a later pass, so it sweeps. Pass
            // 1 then scans those 4 partials in place with a single block.
            if (pass < passes.Length - 1 && numBlocks > 1)
            {
                later = LaunchParam.AutoByBlockSize(constNT.Value);
                session.Gpu.Launch(KernelUpsweep, later, constNT, constVT, op, partials, inputs, count);
                // The partials act as both input and output of the nested scan, and the nested
                // level stores its own partials just past them. This call must finish before the
                // downsweep, which reads the scanned partials as block offsets.
                Scan(session, constNT, constVT, op, identity, partials, partials, partials+numBlocks, initParent, numBlocks, passes, pass + 1);
                session.Gpu.Launch(KernelDownsweep, later, constNT, constVT, op, identity, outputs, inputs, partials, initParent, count);
            }
            else
            {
                // This is the last pass or a single block is enough, so one block of NT threads
                // scans the whole count.
                var now = new LaunchParam(1, constNT.Value);
                session.Gpu.Launch(KernelAllInOne, now, constNT, constVT, op, identity, outputs, inputs, initParent, count);
            }
        }

        public static void Scan<T>(Session session, int nt, int vt, Func<T, T, T> op, T identity, deviceptr<T> outputs, deviceptr<T> inputs, T init, int count)
        {
            var constNT = Gpu.Constant(nt);
            var constVT = Gpu.Constant(vt);

            var passes = Alea.LibParallel.KernelScan.CalcPasses(constNT.Value, constVT.Value, count, 8);
            // passes.Sum() elements give each level its own region within one allocation.
            var partials = session.AcquireTempMemory<T>(TagPartials, passes.Sum());
            Scan<T>(session, constNT, constVT, op, identity, outputs, inputs, partials, init, count, passes);
        }

        public static void Scan<T>(Session session, deviceptr<T> outputs, deviceptr<T> inputs, T init, int count, Func<T, T, T> op, T identity)
        {
            // Default launch shape: nt 512, vt 2.
            Scan(session, 512, 2, op, identity, outputs, inputs, init, count);
        }
    }
}
