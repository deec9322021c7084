using System;
using Microsoft.FSharp.Core;
using Alea.IL;
using GpuKernels;

namespace Alea.LibParallel
{
    /// <summary>
    /// CTA (Cooperative Thread Array) merge.
    /// </summary>
    [Serializable]
    public static partial class CtaMerge
    {
        /// <summary>
        /// Given a diagnal on the virtual merge, determine how many elements of A
        /// have been consumed. Return the index into A.
        /// </summary>
        [ReflectedDefinition]
        public static int MergePath<T>(deviceptr<T> aKeys, int aCount, deviceptr<T> bKeys, int bCount, int diag, FSharpFunc<T, FSharpFunc<T, bool>> comp)
        {
            // A can contribute at most diag keys and must contribute at least diag - bCount, so
            // the search is limited to that window and stays empty when diag is out of range.
            var begin = Math.Max(0, diag - bCount);
            var end = Math.Min(diag, aCount);

            while (begin < end)
            {
                var mid = (begin + end) / 2;

                var aKey = Fail<T>("aKey");
                var bKey = Fail<T>("bKey");

                // Takes A while B is not strictly less than A, so equal keys go to A first and the
                // merge stays stable.
                if (!comp.Invoke(bKey).Invoke(aKey))
                {
                    begin = mid + 1;
                }
                else
                {
                    end = mid;
                }
            }
            // The result is the A count consumed at diag, and diag minus it is the B count.
            return begin;
        }


        /// <summary>
        /// Return the index into A given a diagnonal on the virtual merge. Search the
        /// subrange of A and B in range.
        /// </summary>
        [ReflectedDefinition]
        public static int MergePath<T>(deviceptr<T> keys, MergeRange range, int diag, FSharpFunc<T, FSharpFunc<T, bool>> comp)
        {
            // Both subranges are indexed from one shared keys buffer, so the range begins are used
            // as offsets into it.
            return MergePath(keys.Ptr(range.ARange.Begin), range.ARange.Length, keys.Ptr(range.BRange.Begin), range.BRange.Length, diag, comp);
        }


        /// <summary>
        /// Returns true if the next merged key is taken from A.
        /// </summary>
        [ReflectedDefinition]
        public static bool MergePredicate<T>(bool rangeCheck, T aKey, T bKey, MergeRange range, FSharpFunc<T, FSharpFunc<T, bool>> comp)
        {
            // Without rangeCheck both sides count as nonempty and the keys are always compared.
            var aNonempty = !rangeCheck || range.ARange.Length > 0;
            var bNonempty = !rangeCheck || range.BRange.Length > 0;
            // When one side is empty, take from A only if A still has keys; when both are empty
            // this returns false.
            return (!aNonempty || !bNonempty) ? aNonempty : !comp.Invoke(bKey).Invoke(aKey);
        }


        /// <summary>
        /// Serially merge vt keys of A and B from shared memory. Return the merged
        /// keys and their indices.
        /// </summary>
        [ReflectedDefinition]
        public static Tuple<deviceptr<T>, deviceptr<int>> SerialMerge<T>(int vt, deviceptr<T> keysShared, MergeRange range, FSharpFunc<T, FSharpFunc<T, bool>> comp, bool sync)
        {
            var aRange = new FSharpRef<Range>(range.ARange);
            var bRange = new FSharpRef<Range>(range.BRange);

            var a = new FSharpRef<T>(Fail<T>("a"));
            var b = new FSharpRef<T>(Fail<T>("b"));

            var aKeys = Fail<T[]>("aKeys");
            var bKeys = Fail<int[]>("bKeys");

            var results = new FSharpRef<deviceptr<T>>(Fail<deviceptr<T>>("results : deviceptr<T>"));
            var indices = new FSharpRef<deviceptr<int>>(Fail<deviceptr<int>>("indices : deviceptr<int>"));

            // The closure updates the ref cells for the ranges, current keys, results and indices,
            // so their values after iteration are the merge output.
            FSharpFunc<int, Unit> loop = new MergeKernels.MergeStepClosure<T>(comp, keysShared, aRange, bRange, a, b, results, indices);

            // Runs exactly vt steps, so the caller's range must hold at least vt keys in total.
            Meta.Iterate(0, vt, loop);

            if (sync) Fail<Unit>("__syncthreads()");

            return new Tuple<deviceptr<T>, deviceptr<int>>(results.contents, indices.contents);
        }

        /// <summary>
        /// Load coalesced inputs and store into thread order.
        /// </summary>
        [ReflectedDefinition]
        public static deviceptr<T> LoadTwoStreamsReg<T>(int nt, int vt, deviceptr<T> a, int aCount, deviceptr<T> b, int bCount, int tid)
        {
            // With B rebased by -aCount, one global index i reads A[i] below aCount and bRel[i]
            // above it, with no per-element offset.
            var bRel = new FSharpRef<deviceptr<T>>(b.Ptr(-aCount));

            Fail<T[]>("x");

            var x = new FSharpRef<deviceptr<T>>(Fail<deviceptr<T>>("x"));

            FSharpFunc<int, FSharpFunc<int, Unit>> loop1 = new MergeKernels.CopyStepClosure<T>(a, aCount, bRel, x);

            // Each thread visits indices tid, tid + nt, and so on up to vt of them, bounded by
            // aCount + bCount.
            Meta.StridedIterate(nt, vt, loop1, tid, aCount + bCount);

            return x.contents;
        }

        /// <summary>
        /// Gather data from a reg array in strided order.
        /// </summary>
        [ReflectedDefinition]
        public static deviceptr<T> GatherTwoStreamsStrided<T>(int nt, int vt, deviceptr<T> a, int aCount, deviceptr<T> b, int bCount, deviceptr<int> indices, int tid)
        {
            // Same rebasing as in LoadTwoStreamsReg, so a single index can address either stream.
            var bRel = new FSharpRef<deviceptr<T>>(b.Ptr(-aCount));

            Fail<T[]>("x");

            var x = new FSharpRef<deviceptr<T>>(Fail<deviceptr<T>>("x"));

            FSharpFunc<int, FSharpFunc<int, Unit>> loop1 = new MergeKernels.ScanStepClosure<T>(a, aCount, bRel, indices, x);

            Meta.StridedIterate(nt, vt, loop1, tid, aCount + bCount);

            return x.contents;
        }

        /// <summary>
        /// Load the A and B ranges from memory into shared memory, find the merge
        /// path for the thread and merge its keys with SerialMerge.
        /// </summary>
        [ReflectedDefinition]
        public static Tuple<deviceptr<T>, deviceptr<Int32>> CtaMergeFromMem<T>(int nt, int vt, deviceptr<T> a, deviceptr<T> b, MergeRange rangeMem, int tid, FSharpFunc<T, FSharpFunc<T, bool>> comp, deviceptr<T> shared)
        {
            LoadTwoStreamsShared(nt, vt, a.Ptr(rangeMem.ARange.Begin), rangeMem.ARange.Length, b.Ptr(rangeMem.BRange.Begin), rangeMem.BRange.Length, tid, shared, false);
            // Shared memory holds A then B from index zero, so the global ranges are rebased to
            // local ones.
            var range = MergeRange.ToLocal(rangeMem);
            // Each thread starts at diagonal vt * tid and outputs the next vt merged keys.
            var diag = vt * tid;
            var mp = MergePath(shared, range, diag, comp);

            // Splits the range at the merge path so this thread gets exactly the A and B keys for
            // its output slot.
            var range2 = MergeRange.Partition(range, mp, diag);

            return SerialMerge(vt, shared, range2, comp, false);
        }

        /// <summary>
        /// Loads A and B into shared memory one after the other, A from index zero.
        /// </summary>
        [ReflectedDefinition]
        public static void LoadTwoStreamsShared<T>(int nt, int vt, deviceptr<T> a, int aCount, deviceptr<T> b, int bCount, int tid, deviceptr<T> shared, bool sync)
        {
            var sharedRef = new FSharpRef<deviceptr<T>>(shared);
            var bRel = new FSharpRef<deviceptr<T>>(b.Ptr(-aCount));
            Meta.StridedIterate(nt, vt, new MergeKernels.CopyStepClosure<T>(a, aCount, bRel, sharedRef, true), tid, aCount + bCount);
            if (sync) Intrinsic.__syncthreads();
        }

        /// <summary>
        /// Stores, in strided order, the items of A and B that the gather indices in the
        /// registers select; an index below aCount selects from A.
        /// </summary>
        [ReflectedDefinition]
        public static void TransferTwoStreamStrided<T>(int nt, int vt, deviceptr<T> a, int aCount, deviceptr<T> b, int bCount, deviceptr<int> indices, int tid, deviceptr<T> dest)
        {
            var destRef = new FSharpRef<deviceptr<T>>(dest);
            var bRel = new FSharpRef<deviceptr<T>>(b.Ptr(-aCount));
            Meta.StridedIterate(nt, vt, new MergeKernels.ScanStepClosure<T>(a, aCount, bRel, indices, destRef, true), tid, aCount + bCount);
        }

        private static TResult Fail<TResult>(string message)
        {
            throw new Exception(message);
        }

    }
}

namespace GpuKernels
{
    using Alea;

    /// <summary>
    /// The steps of the CTA merge.
    /// </summary>
    internal static class MergeKernels
    {
        /// <summary>
        /// One step of the serial merge: the next key comes from A when the predicate says so,
        /// and the taken side's next key is loaded from shared memory.
        /// </summary>
        [Serializable]
        internal class MergeStepClosure<T> : FSharpFunc<int, Unit>
        {
            public FSharpFunc<T, FSharpFunc<T, bool>> comp;
            public deviceptr<T> keys;
            public FSharpRef<Alea.LibParallel.Range> aRange;
            public FSharpRef<Alea.LibParallel.Range> bRange;
            public FSharpRef<T> a;
            public FSharpRef<T> b;
            public FSharpRef<deviceptr<T>> results;
            public FSharpRef<deviceptr<int>> indices;

            internal MergeStepClosure(FSharpFunc<T, FSharpFunc<T, bool>> comp, deviceptr<T> keys, FSharpRef<Alea.LibParallel.Range> aRange, FSharpRef<Alea.LibParallel.Range> bRange, FSharpRef<T> a, FSharpRef<T> b, FSharpRef<deviceptr<T>> results, FSharpRef<deviceptr<int>> indices)
            {
                this.comp = comp;
                this.keys = keys;
                this.aRange = aRange;
                this.bRange = bRange;
                this.a = a;
                this.b = b;
                this.results = results;
                this.indices = indices;
            }

            public override Unit Invoke(int i)
            {
                var range = new Alea.LibParallel.MergeRange(aRange.contents, bRange.contents);
                bool takeA = Alea.LibParallel.CtaMerge.MergePredicate(true, a.contents, b.contents, range, comp);
                var resultsPtr = results.contents;
                var indicesPtr = indices.contents;
                resultsPtr[i] = takeA ? a.contents : b.contents;
                indicesPtr[i] = takeA ? aRange.contents.Begin : bRange.contents.Begin;
                if (takeA)
                {
                    aRange.contents = new Alea.LibParallel.Range(aRange.contents.Begin + 1, aRange.contents.End);
                    a.contents = keys[aRange.contents.Begin];
                }
                else
                {
                    bRange.contents = new Alea.LibParallel.Range(bRange.contents.Begin + 1, bRange.contents.End);
                    b.contents = keys[bRange.contents.Begin];
                }
                return null;
            }
        }

        /// <summary>
        /// Index of the joined streams, A then B (B rebased by -aCount), into slot i, or into the
        /// same index when toIndex is set.
        /// </summary>
        [Serializable]
        internal class CopyStepClosure<T> : OptimizedClosures.FSharpFunc<int, int, Unit>
        {
            public deviceptr<T> a;
            public int aCount;
            public FSharpRef<deviceptr<T>> bRel;
            public FSharpRef<deviceptr<T>> x;
            public bool toIndex;

            internal CopyStepClosure(deviceptr<T> a, int aCount, FSharpRef<deviceptr<T>> bRel, FSharpRef<deviceptr<T>> x, bool toIndex = false)
            {
                this.a = a;
                this.aCount = aCount;
                this.bRel = bRel;
                this.x = x;
                this.toIndex = toIndex;
            }

            public override Unit Invoke(int i, int index)
            {
                var xPtr = x.contents;
                xPtr[toIndex ? index : i] = index < aCount ? a[index] : bRel.contents[index];
                return null;
            }
        }

        /// <summary>
        /// Like CopyStepClosure, but the joined streams are read at the gather index of slot i.
        /// </summary>
        [Serializable]
        internal class ScanStepClosure<T> : OptimizedClosures.FSharpFunc<int, int, Unit>
        {
            public deviceptr<T> a;
            public int aCount;
            public FSharpRef<deviceptr<T>> bRel;
            public deviceptr<int> indices;
            public FSharpRef<deviceptr<T>> x;
            public bool toIndex;

            internal ScanStepClosure(deviceptr<T> a, int aCount, FSharpRef<deviceptr<T>> bRel, deviceptr<int> indices, FSharpRef<deviceptr<T>> x, bool toIndex = false)
            {
                this.a = a;
                this.aCount = aCount;
                this.bRel = bRel;
                this.indices = indices;
                this.x = x;
                this.toIndex = toIndex;
            }

            public override Unit Invoke(int i, int index)
            {
                int gather = indices[i];
                var xPtr = x.contents;
                xPtr[toIndex ? index : i] = gather < aCount ? a[gather] : bRel.contents[gather];
                return null;
            }
        }
    }
}
