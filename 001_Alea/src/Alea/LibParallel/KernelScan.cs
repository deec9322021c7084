/*
 * Drives the scan device code. Upsweep runs a tile reduction and Downsweep a tile scan, each
 * through Transform.IterateCta with a closure built from the operator, the sizes and a shared byte
 * region. AllInOne instead loops over every tile inside one block and carries the running result
 * from tile to tile. CalcPasses runs on the host and turns a sequence built from the element
 * count, the final block count and the tile size into an array.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Alea.IL;
using static Alea.IL.Layers;
using Alea.CSharp;
using Alea.LibParallel;
using GpuKernels;

namespace Alea.LibParallel
{
    [Serializable]
    [SealedAttribute]
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    [AbstractClassAttribute]
    public static class KernelScan
    {
        [ReflectedDefinition]
        public static void Upsweep<T>(int nt, int vt, Func<T, T, T> op, deviceptr<T> partials, deviceptr<T> inputs, int count)
        {
            var NV = nt * vt;
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            // The reduction buffer size comes from CtaReduce for nt threads, aligned for T.
            byte[] shared = __shared__.Array<byte>(CtaReduce.SharedSize<T>(nt), Intrinsic.__alignof<T>());
            deviceptr<byte> temp = PrintfModule.PrintFormatToStringThen<deviceptr<byte>, FSharpFunc<string, deviceptr<byte>>>(
                new ScanReduceKernels.BytePointerFailure(),
                new PrintfFormat<FSharpFunc<string, deviceptr<byte>>, Unit, string, deviceptr<byte>, string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10833));
            FSharpFunc<T, FSharpFunc<T, T>> reduce = new ScanReduceKernels.BinaryOperatorClosure<T>(op);
            FSharpFunc<int, FSharpFunc<int, Unit>> f = new ScanReduceKernels.ReduceKernel<T>(nt, vt, op, inputs, count, NV, temp, reduce);
            Transform.IterateCta(nt, vt, f, count);
        }

        [ReflectedDefinition]
        public static void Downsweep<T>(int nt, int vt, Func<T, T, T> op, T identity, deviceptr<T> outputs, deviceptr<T> inputs, deviceptr<T> partials, T init, int count)
        {
            var NV = nt * vt;
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var shared = NV * Intrinsic.__sizeof<T>();
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var align = Intrinsic.__alignof<T>();
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            // The buffer serves both for moving a whole tile of NV values and for the block scan,
            // so it takes the larger of the two sizes.
            byte[] shared0 = __shared__.Array<byte>(Math.Max(shared, CtaScan.SharedSize<T>(nt)), Math.Max(align, Intrinsic.__alignof<T>()));
            deviceptr<byte> temp = PrintfModule.PrintFormatToStringThen<deviceptr<byte>, FSharpFunc<string, deviceptr<byte>>>(
                new ScanReduceKernels.ScanBytePointerFailure(),
                new PrintfFormat<FSharpFunc<string, deviceptr<byte>>, Unit, string, deviceptr<byte>, string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10833));
            FSharpFunc<T, FSharpFunc<T, T>> reduce = new ScanReduceKernels.ScanOperatorClosure<T>(op);
            // This is a T-typed view of the same scratch bytes.
            var temp1 = new deviceptr<T>(temp.handle);
            FSharpFunc<int, FSharpFunc<int, Unit>> f = new ScanReduceKernels.ScanKernel<T>(nt, vt, op, identity, outputs, inputs, init, count, NV, temp, reduce, temp1);
            Transform.IterateCta(nt, vt, f, count);
        }

        [ReflectedDefinition]
        public static void AllInOne<T>(int nt, int vt, Func<T, T, T> op, T identity, deviceptr<T> outputs, deviceptr<T> inputs, T init, int count)
        {
            var NV = nt * vt;
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var shared = NV * Intrinsic.__sizeof<T>();
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var align = Intrinsic.__alignof<T>();
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            byte[] shared0 = __shared__.Array<byte>(Math.Max(shared, CtaScan.SharedSize<T>(nt)), Math.Max(align, Intrinsic.__alignof<T>()));
            deviceptr<byte> temp = PrintfModule.PrintFormatToStringThen<deviceptr<byte>, FSharpFunc<string, deviceptr<byte>>>(
                new ScanReduceKernels.ReduceBytePointerFailure(),
                new PrintfFormat<FSharpFunc<string, deviceptr<byte>>, Unit, string, deviceptr<byte>, string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10833));
            FSharpFunc<T, FSharpFunc<T, T>> reduce = new ScanReduceKernels.ReduceOperatorClosure<T>(op);
            // temp1 views the same bytes as T for the load and store transposes, which is why the
            // region holds at least NV elements.
            var temp1 = new deviceptr<T>(temp.handle);
            // tid is the thread's x index in the block, passed to every load, scan and store.
            var tid = threadIdx.x;
            // carry starts at init and after each tile becomes that tile's carry-out, so every
            // tile's scan continues from the ones before it.
            var carry = init;
            // Tiles start at 0, NV, 2NV and so on; a count of zero or less runs no tile.
            for (var block = 0; block < count; block = block + NV)
            {
                // Load a tile of data.
                var count2 = Math.Min(NV, count - block);
                // The last tile may be partial: count 2500 with NV 1024 gives tiles of 1024, 1024
                // and 2500-2048 = 452 elements.
                var data = LoadStore.MemToRegThread<T>(nt, vt, inputs.Ptr(block), tid, count2, temp1);
                // Scan the tile, get the carry.
                var scan = CtaScan.Scan<T>(IntConstants.ScanIntConstants(23326) != 0, nt, vt, tid, data, temp, count2, carry, reduce, identity);
                // Item1 holds the scanned values in registers and Item2 the carry handed to the
                // next tile.
                var scan2 = scan.Item1;
                var scan3 = scan.Item2;

                // Transpose to memory order and store.
                LoadStore.RegToMemThread<T>(nt, vt, scan2, tid, count2, outputs.Ptr(block), temp1);
                carry = scan3;
            }
        }

        public static int[] CalcPasses(int nt, int vt, int count, int endNumCtas)
        {
            var NV = nt * vt;
            // ToArray enumerates the sequence once, eagerly, into a new array.
            return SeqModule.ToArray<int>(new ScanReduceKernels.CtaIndexSequence(count, endNumCtas, NV, null, IntConstants.ScanIntConstants(23330), IntConstants.ScanIntConstants(23334)));
        }
    }
}
