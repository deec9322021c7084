/*
 * Drives the GPU merge sort device code: a partition step that computes merge boundaries, block
 * sorts of single tiles for keys alone or keys with values, and merge passes that combine sorted
 * runs. Each method wraps the comparer in an F# curried adapter. It then packs its pointers, sizes
 * and scratch storage into a kernel closure and hands that closure to Transform.Iterate or
 * Transform.IterateCta. The key-value variants size one shared byte region for the larger of the
 * key and value layouts. They view that region through pointers of each element type, so keys and
 * values use the same memory.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Alea.IL;
using static Alea.IL.Layers;
using Alea.CSharp;
using GpuKernels;

namespace Alea.LibParallel
{
    [Serializable]
    [AbstractClassAttribute]
    [SealedAttribute]
    [CompilationMappingAttribute(SourceConstructFlags.ObjectType)]
    public static class KernelMergeSort
    {
        [ReflectedDefinition]
        public static void MergeSortPartitions<T>(Func<T, T, bool> comp, deviceptr<int> partitions, deviceptr<T> inputs, int count, int coop, int spacing)
        {
            // Partition the data into equal segments to merge.
            FSharpFunc<T, FSharpFunc<T, bool>> f = new SortClosures.ComparerAdapter<T>(comp);
            // The partitions pointer is held in an F# ref cell, so the partition closure receives
            // it by reference.
            var partitions2 = new FSharpRef<deviceptr<int>>(partitions);
            // There is one boundary per segment start plus one for the end: count 1000 and spacing
            // 256 give (1000+255)/256 + 1 = 4 + 1 = 5 partitions for 4 segments.
            var count2 = (count + spacing - 1) / spacing + 1;
            FSharpFunc<int, Unit> f2 = new SortClosures.MergePartitionKernel<T>(inputs, count, coop, spacing, f, partitions2);
            Transform.Iterate(f2, count2);
        }

        [ReflectedDefinition]
        public static void BlockMergeSort<T>(int nt, int vt, Func<T, T, bool> comp, deviceptr<T> outputs, deviceptr<T> inputs, int count)
        {
            // The shared tile array and its pointer come from the printf-then-continuation path,
            // whose result is produced by the failure closure given the formatted string.
            T[] shared = PrintfModule.PrintFormatToStringThen<T[], FSharpFunc<string, T[]>>(
                new SortClosures.ArrayFailure<T>(),
                new PrintfFormat<FSharpFunc<string, T[]>, Unit, string, T[], string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10286));
            deviceptr<T> shared2 = PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(
                new SortClosures.PointerFailure<T>(),
                new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10833));
            FSharpFunc<T, FSharpFunc<T, bool>> f = new SortClosures.OrderingAdapter<T>(comp);
            FSharpFunc<int, FSharpFunc<int, Unit>> f2 = new SortClosures.BlockSortKernel<T>(nt, vt, outputs, inputs, count, shared2, f);
            Transform.IterateCta(nt, vt, f2, count);
        }

        [ReflectedDefinition]
        public static void BlockMergeSort<TK, TV>(int nt, int vt, Func<TK, TK, bool> comp, deviceptr<TK> outputKeys, deviceptr<TV> outputValues, deviceptr<TK> inputKeys, deviceptr<TV> inputValues, int count)
        {
            // Registry initialization is repeated before each size and alignment query.
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            // Keys need room for nt*vt+1 elements and values for nt*vt, and the region takes the
            // larger: nt 128, vt 7, 4-byte keys and 8-byte values give max(897*4, 896*8) = 7168
            // bytes.
            var keysSize = (nt * vt + 1) * Intrinsic.__sizeof<TK>();
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var shared = Math.Max(keysSize, nt * vt * Intrinsic.__sizeof<TV>());
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var keyAlign = Intrinsic.__alignof<TK>();
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            // Alignment is the stricter of the key and value alignments, so both typed views are
            // valid.
            byte[] shared0 = __shared__.Array<byte>(shared, Math.Max(keyAlign, Intrinsic.__alignof<TV>()));
            deviceptr<byte> temp0 = PrintfModule.PrintFormatToStringThen<deviceptr<byte>, FSharpFunc<string, deviceptr<byte>>>(
                new SortClosures.BytePointerFailure(),
                new PrintfFormat<FSharpFunc<string, deviceptr<byte>>, Unit, string, deviceptr<byte>, string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10833));
            // The key and value pointers share one handle, so they alias the same scratch bytes.
            var temp = new deviceptr<TK>(temp0.handle);
            var temp2 = new deviceptr<TV>(temp0.handle);
            FSharpFunc<TK, FSharpFunc<TK, bool>> comp2 = new SortClosures.KeyComparerAdapter<TK>(comp);
            FSharpFunc<int, FSharpFunc<int, Unit>> f = new SortClosures.KeyValueBlockSortKernel<TK, TV>(nt, vt, outputKeys, outputValues, inputKeys, inputValues, count, temp0, temp, temp2, comp2);
            Transform.IterateCta(nt, vt, f, count);
        }

        [ReflectedDefinition]
        public static void MergePass<T>(int nt, int vt, Func<T, T, bool> comp, deviceptr<T> outputs, deviceptr<T> inputs, deviceptr<int> partitions, int count, int coop)
        {
            // NV, nt times vt, is the tile size passed to the merge closure.
            var NV = nt * vt;
            FSharpFunc<T, FSharpFunc<T, bool>> comp2 = new SortClosures.PairComparerAdapter<T>(comp);
            T[] shared = PrintfModule.PrintFormatToStringThen<T[], FSharpFunc<string, T[]>>(
                new SortClosures.ArrayFailure2<T>(),
                new PrintfFormat<FSharpFunc<string, T[]>, Unit, string, T[], string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10286));
            deviceptr<T> inputs_shared = PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(
                new SortClosures.PointerFailure2<T>(),
                new PrintfFormat<FSharpFunc<string, deviceptr<T>>, Unit, string, deviceptr<T>, string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10833));
            FSharpFunc<int, FSharpFunc<int, Unit>> f = new SortClosures.MergeTileKernel<T>(nt, vt, outputs, inputs, count, coop, NV, comp2, inputs_shared);
            Transform.IterateCta(nt, vt, f, count);
        }

        [ReflectedDefinition]
        public static void MergePass<TK, TV>(int nt, int vt, Func<TK, TK, bool> comp, deviceptr<TK> outputKeys, deviceptr<TV> outputValues, deviceptr<TK> inputKeys, deviceptr<TV> inputValues, deviceptr<int> partitions, int count, int coop)
        {
            var NV = nt * vt;
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            // The region must fit NV+1 keys or NV int indices: with NV 1408 and 4-byte keys that
            // is max(1409*4, 1408*4) = 5636 bytes.
            var keysSize = (NV + 1) * Intrinsic.__sizeof<TK>();
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var sharedSize = Math.Max(keysSize, NV * Intrinsic.__sizeof<int>());
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var keyAlign = Intrinsic.__alignof<TK>();
            BuilderRegistry.Initialize();
            MarshalerRegistry.Initialize();
            var align = Math.Max(keyAlign, Intrinsic.__alignof<int>());
            FSharpFunc<TK, FSharpFunc<TK, bool>> comp2 = new SortClosures.KeyOrderingAdapter<TK>(comp);
            byte[] shared = __shared__.Array<byte>(sharedSize, align);
            deviceptr<byte> shared2 = PrintfModule.PrintFormatToStringThen<deviceptr<byte>, FSharpFunc<string, deviceptr<byte>>>(
                new SortClosures.BytePointerFailure2(),
                new PrintfFormat<FSharpFunc<string, deviceptr<byte>>, Unit, string, deviceptr<byte>, string>(StringTable.Get(7269)))
                .Invoke(StringTable.Get(10833));
            // The key pointer and the int index pointer view the same bytes, which is why the
            // region is sized for the larger of the two.
            var shared3 = new deviceptr<TK>(shared2.handle);
            var shared4 = new deviceptr<int>(shared2.handle);
            FSharpFunc<int, FSharpFunc<int, Unit>> f = new SortClosures.KeyValueMergeTileKernel<TK, TV>(nt, vt, outputKeys, outputValues, inputKeys, inputValues, count, coop, NV, comp2, shared3, shared4);
            Transform.IterateCta(nt, vt, f, count);
        }
    }
}
