/*
 * Holds function objects for a GPU merge sort. Adapter classes wrap a .NET `Func<T,T,bool>` as an
 * F# two-argument function, so library routines can call the ordering directly. Kernel classes
 * capture device pointers, counts and that comparer, and their `Invoke(tid, cta)` does one
 * thread's share of a block's work: sort one tile, or merge two sorted runs into one output tile.
 * Key-value kernels compare keys and move values along with them. Failure classes raise an
 * exception with the text they receive, each typed to stand where unit, an array, a pointer or an
 * int is expected.
 */
using System;
namespace GpuKernels
{

/// <summary>
/// Static container; its nested classes share no state with each other beyond the pointers and
/// comparers handed to their constructors.
/// </summary>
static class SortClosures
{

  /// <summary>
  /// Subclasses the optimized two-argument F# function so callers can pass both operands in one
  /// `Invoke(a, b)` call instead of applying them one at a time.
  /// </summary>
  [Serializable]
  internal class ComparerAdapter<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, T, bool>
  {
    /// <summary>
    /// Ordering predicate that every comparison goes through; its result is returned unchanged.
    /// </summary>
    public Func<T, T, bool> comp;

    internal ComparerAdapter(Func<T, T, bool> comp) : base()
    {
      this.comp = comp;
    }

    /// <summary>
    /// Forwards both operands to the delegate; an exception thrown by the delegate propagates to
    /// the sort routine.
    /// </summary>
    public override bool Invoke(T a, T b)
    {
      bool query_3 = default(bool);
      {
        query_3 = comp(a, b);
      }
      return query_3;
    }
  }

  /// <summary>
  /// Typed as a function from a message to unit, so it can be passed to F# formatting as the
  /// continuation that receives the finished string.
  /// </summary>
  [Serializable]
  internal class UnitFailure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
  {
    internal UnitFailure() : base()
    {
    }

    public override Microsoft.FSharp.Core.Unit Invoke(string message)
    {
      Microsoft.FSharp.Core.Unit query_2 = default(Microsoft.FSharp.Core.Unit);
      {
        // `FailWith` raises an exception carrying the message, so this assignment never completes
        // normally; the unit type only satisfies the signature.
        query_2 = Microsoft.FSharp.Core.Operators.FailWith<Microsoft.FSharp.Core.Unit>(message);
      }
      return query_2;
    }
  }

  /// <summary>
  /// Per-partition search object: for partition number k it locates where the merge of two sorted
  /// runs in `inputs` crosses output position `spacing * k`.
  /// </summary>
  [Serializable]
  internal class MergePartitionKernel<T> : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>
  {
    /// <summary>
    /// Device buffer holding the sorted runs that the partition search reads.
    /// </summary>
    public Alea.deviceptr<T> inputs;
    public int count;
    /// <summary>
    /// `coop` and `spacing` are passed to `ComputeMergeSortRange` to pick the A and B runs that
    /// this partition's boundary falls in.
    /// </summary>
    public int coop;
    public int spacing;
    public Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<T, bool>> comp;
    /// <summary>
    /// Held as an F# ref cell, so the pointer is read from `.contents` when the kernel runs, not
    /// fixed when the object is built.
    /// </summary>
    public Microsoft.FSharp.Core.FSharpRef<Alea.deviceptr<int>> partitions;

    internal MergePartitionKernel(Alea.deviceptr<T> inputs, int count, int coop, int spacing, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<T, bool>> comp, Microsoft.FSharp.Core.FSharpRef<Alea.deviceptr<int>> partitions) : base()
    {
      this.inputs = inputs;
      this.count = count;
      this.coop = coop;
      this.spacing = spacing;
      this.comp = comp;
      this.partitions = partitions;
    }

    public override Microsoft.FSharp.Core.Unit Invoke(int partition)
    {
      Microsoft.FSharp.Core.Unit query_10 = default(Microsoft.FSharp.Core.Unit);
      {
        // Gives the A and B index ranges within `inputs` that are merged together around this
        // partition.
        var mergeRange = Alea.LibParallel.CtaMergeSort.ComputeMergeSortRange(count, 
                                                                              partition, coop, spacing);
        // Output diagonal of this partition; for example `spacing` 1024 and partition 3 give 3072.
        var spacingToPartition = spacing * partition;
        // Clamps the diagonal to `count`, then makes it relative to the start of run A. With
        // `count` 2500, the 3072 above becomes 2500, and an A range starting at 2048 gives 452.
        var help = (spacingToPartition < count ? spacingToPartition : count) - 
          mergeRange.ARange.Begin;
        var keysA = inputs.Ptr(mergeRange.ARange.Begin);
        var countA = mergeRange.ARange.End - mergeRange.ARange.Begin;
        var keysB = inputs.Ptr(mergeRange.BRange.Begin);
        var countB = mergeRange.BRange.End - mergeRange.BRange.Begin;
        // Merge-path search along that diagonal between `keysA` and `keysB`, using `comp` to
        // decide which run an element comes from first.
        var index = Alea.LibParallel.CtaMerge.MergePath<T>(keysA, countA, keysB, countB, 
                                                           help, comp);
        var partitions_1 = partitions.contents;
        query_10 = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>(new UnitFailure(), 
                                                                                  new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit>(MessageTable.c174a196669edb499e5800b33cb491505(7269))).Invoke(MessageTable.c174a196669edb499e5800b33cb491505(7753));
      }
      return query_10;
    }
  }

  /// <summary>
  /// Failure function typed to return `T[]`, so a raised error can stand where an array value is
  /// expected.
  /// </summary>
  [Serializable]
  internal class ArrayFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]>
  {
    internal ArrayFailure() : base()
    {
    }

    public override T[] Invoke(string message)
    {
      T[] query_26 = default(T[]);
      {
        query_26 = Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
      }
      return query_26;
    }
  }

  /// <summary>
  /// Failure function typed to return a device pointer of `T`.
  /// </summary>
  [Serializable]
  internal class PointerFailure<T> : Microsoft.FSharp.Core.FSharpFunc<string, Alea.deviceptr<T>>
  {
    internal PointerFailure() : base()
    {
    }

    public override Alea.deviceptr<T> Invoke(string message)
    {
      Alea.deviceptr<T> query_39 = default(Alea.deviceptr<T>);
      {
        query_39 = Microsoft.FSharp.Core.Operators.FailWith<Alea.deviceptr<T>>(message);
      }
      return query_39;
    }
  }

  /// <summary>
  /// Same two-argument adapter over a delegate, used for a different element type parameter.
  /// </summary>
  [Serializable]
  internal class OrderingAdapter<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, T, bool>
  {
    public Func<T, T, bool> comp;

    internal OrderingAdapter(Func<T, T, bool> comp) : base()
    {
      this.comp = comp;
    }

    public override bool Invoke(T a, T b)
    {
      bool query_44 = default(bool);
      {
        query_44 = comp(a, b);
      }
      return query_44;
    }
  }

  /// <summary>
  /// Sorts each tile of `ThreadCount * ValuesPerThread` elements on its own. One invocation per
  /// thread: `tid` is the thread within the block and `cta` is the block index.
  /// </summary>
  [Serializable]
  internal class BlockSortKernel<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, Microsoft.FSharp.Core.Unit>
  {
    public int ThreadCount;
    /// <summary>
    /// Each thread holds this many keys in registers, so one block covers `ThreadCount *
    /// ValuesPerThread` elements.
    /// </summary>
    public int ValuesPerThread;
    public Alea.deviceptr<T> outputs;
    public Alea.deviceptr<T> inputs;
    public int count;
    /// <summary>
    /// Shared-memory staging buffer, reused in turn by the load, the block sort and the store.
    /// </summary>
    public Alea.deviceptr<T> shared;
    public Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<T, bool>> comp;

    internal BlockSortKernel(int nt, int vt, Alea.deviceptr<T> outputs, Alea.deviceptr<T> inputs, int count, Alea.deviceptr<T> shared, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<T, bool>> comp) : base()
    {
      this.ThreadCount = nt;
      this.ValuesPerThread = vt;
      this.outputs = outputs;
      this.inputs = inputs;
      this.count = count;
      this.shared = shared;
      this.comp = comp;
    }

    public override Microsoft.FSharp.Core.Unit Invoke(int tid, int cta)
    {
      // Tile for this block. With `ThreadCount` 128 and `ValuesPerThread` 7, each tile spans 896
      // elements and block 2 starts at 1792.
      var tile = Alea.LibParallel.Range.GetTile(cta, ThreadCount * ValuesPerThread, count);
      // The last tile can hold fewer than a full tile's elements, so `numValid` is passed on and
      // limits how many keys are loaded, sorted and stored.
      var numValid = tile.End - tile.Begin;
      var keys = inputs.Ptr(tile.Begin);
      // Moves up to `numValid` keys from global memory into this thread's registers, staging them
      // through shared memory.
      var keysLoad = 
        Alea.LibParallel.LoadStore.MemToRegThread<T>(ThreadCount, ValuesPerThread, 
                                                     keys, tid, numValid, shared);
      // Sorts the whole tile across the block with `comp` and returns this thread's slice of the
      // sorted keys.
      var keysSort = 
        Alea.LibParallel.CtaMergeSort.BlockSort<T>(ThreadCount, ValuesPerThread, 
                                                   keysLoad, tid, numValid, comp, shared);
      // Writes to the same offset in `outputs` that was read from `inputs`, so tile boundaries do
      // not move and later merge passes can treat each tile as one sorted run.
      var keysStore = outputs.Ptr(tile.Begin);
      Alea.LibParallel.LoadStore.RegToMemThread<T>(ThreadCount, ValuesPerThread, keysSort, tid, numValid, 
                                                   keysStore, shared);
      // F# unit is represented by null in .NET, so returning null is the unit result.
      Microsoft.FSharp.Core.Unit result_3 = null;
      return result_3;
    }
  }

  /// <summary>
  /// Failure function typed to return a byte device pointer.
  /// </summary>
  [Serializable]
  internal class BytePointerFailure : Microsoft.FSharp.Core.FSharpFunc<string, Alea.deviceptr<byte>>
  {
    internal BytePointerFailure() : base()
    {
    }

    public override Alea.deviceptr<byte> Invoke(string message)
    {
      Alea.deviceptr<byte> query_73 = default(Alea.deviceptr<byte>);
      {
        query_73 = Microsoft.FSharp.Core.Operators.FailWith<Alea.deviceptr<byte>>(message);
      }
      return query_73;
    }
  }

  /// <summary>
  /// Adapter over a key comparer; only keys are compared, and values are never passed to it.
  /// </summary>
  [Serializable]
  internal class KeyComparerAdapter<TK> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<TK, TK, bool>
  {
    public Func<TK, TK, bool> comp;

    internal KeyComparerAdapter(Func<TK, TK, bool> comp) : base()
    {
      this.comp = comp;
    }

    public override bool Invoke(TK a, TK b)
    {
      bool query_74 = default(bool);
      {
        query_74 = comp(a, b);
      }
      return query_74;
    }
  }

  /// <summary>
  /// Key-value variant of the tile sort: it loads keys and values of one tile, sorts the pairs by
  /// key, and stores both back at the tile's offset.
  /// </summary>
  [Serializable]
  internal class KeyValueBlockSortKernel<TK, TV> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, Microsoft.FSharp.Core.Unit>
  {
    public int ThreadCount;
    public int ValuesPerThread;
    public Alea.deviceptr<TK> outputKeys;
    public Alea.deviceptr<TV> outputValues;
    public Alea.deviceptr<TK> inputKeys;
    public Alea.deviceptr<TV> inputValues;
    public int count;
    /// <summary>
    /// Untyped shared buffer handed to the paired block sort; `sharedKeys` and `sharedValues` are
    /// the typed buffers used for loading and storing.
    /// </summary>
    public Alea.deviceptr<byte> shared;
    public Alea.deviceptr<TK> sharedKeys;
    public Alea.deviceptr<TV> sharedValues;
    public Microsoft.FSharp.Core.FSharpFunc<TK, Microsoft.FSharp.Core.FSharpFunc<TK, bool>> comp;

    internal KeyValueBlockSortKernel(int nt, int vt, Alea.deviceptr<TK> outputKeys, Alea.deviceptr<TV> outputValues, Alea.deviceptr<TK> inputKeys, Alea.deviceptr<TV> inputValues, int count, Alea.deviceptr<byte> shared, Alea.deviceptr<TK> sharedKeys, Alea.deviceptr<TV> sharedValues, Microsoft.FSharp.Core.FSharpFunc<TK, Microsoft.FSharp.Core.FSharpFunc<TK, bool>> comp) : base()
    {
      this.ThreadCount = nt;
      this.ValuesPerThread = vt;
      this.outputKeys = outputKeys;
      this.outputValues = outputValues;
      this.inputKeys = inputKeys;
      this.inputValues = inputValues;
      this.count = count;
      this.shared = shared;
      this.sharedKeys = sharedKeys;
      this.sharedValues = sharedValues;
      this.comp = comp;
    }

    public override Microsoft.FSharp.Core.Unit Invoke(int tid, int cta)
    {
      var tile = Alea.LibParallel.Range.GetTile(cta, ThreadCount * ValuesPerThread, count);
      var numValid = tile.End - tile.Begin;
      var keys = inputKeys.Ptr(tile.Begin);
      var keysLoad = 
        Alea.LibParallel.LoadStore.MemToRegThread<TK>(ThreadCount, ValuesPerThread, 
                                                      keys, tid, numValid, sharedKeys);
      // Values use the same tile start and `numValid` as the keys, so register slot i of a thread
      // holds the value paired with key i.
      var vals = inputValues.Ptr(tile.Begin);
      var valsLoad = 
        Alea.LibParallel.LoadStore.MemToRegThread<TV>(ThreadCount, ValuesPerThread, 
                                                      vals, tid, numValid, sharedValues);
      // Sorts by key with `comp` and returns a tuple whose second item is the values, moved along
      // with their keys.
      var patternInput3 = 
        Alea.LibParallel.CtaMergeSort.BlockSort<TK, TV>(ThreadCount, ValuesPerThread, 
                                                        keysLoad, valsLoad, tid, numValid, comp, shared);
      var valsSort = patternInput3.Item2;
      var keysSort = patternInput3.Item1;
      // Keys and values are both written at `tile.Begin` of their output buffers, keeping every
      // pair at matching positions.
      var keysStore = outputKeys.Ptr(tile.Begin);
      Alea.LibParallel.LoadStore.RegToMemThread<TK>(ThreadCount, ValuesPerThread, keysSort, tid, numValid, 
                                                    keysStore, sharedKeys);
      var valsStore = outputValues.Ptr(tile.Begin);
      Alea.LibParallel.LoadStore.RegToMemThread<TV>(ThreadCount, ValuesPerThread, valsSort, tid, numValid, 
                                                    valsStore, sharedValues);
      Microsoft.FSharp.Core.Unit result_7 = null;
      return result_7;
    }
  }

  /// <summary>
  /// Comparer adapter for another element type; it forwards both operands unchanged.
  /// </summary>
  [Serializable]
  internal class PairComparerAdapter<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, T, bool>
  {
    public Func<T, T, bool> comp;

    internal PairComparerAdapter(Func<T, T, bool> comp) : base()
    {
      this.comp = comp;
    }

    public override bool Invoke(T a, T b)
    {
      bool query_85 = default(bool);
      {
        query_85 = comp(a, b);
      }
      return query_85;
    }
  }

  /// <summary>
  /// Array-typed failure function, the same as `ArrayFailure`.
  /// </summary>
  [Serializable]
  internal class ArrayFailure2<T> : Microsoft.FSharp.Core.FSharpFunc<string, T[]>
  {
    internal ArrayFailure2() : base()
    {
    }

    public override T[] Invoke(string message)
    {
      T[] query_98 = default(T[]);
      {
        query_98 = Microsoft.FSharp.Core.Operators.FailWith<T[]>(message);
      }
      return query_98;
    }
  }

  /// <summary>
  /// Pointer-typed failure function, the same as `PointerFailure`.
  /// </summary>
  [Serializable]
  internal class PointerFailure2<T> : Microsoft.FSharp.Core.FSharpFunc<string, Alea.deviceptr<T>>
  {
    internal PointerFailure2() : base()
    {
    }

    public override Alea.deviceptr<T> Invoke(string message)
    {
      Alea.deviceptr<T> query_105 = default(Alea.deviceptr<T>);
      {
        query_105 = Microsoft.FSharp.Core.Operators.FailWith<Alea.deviceptr<T>>(message);
      }
      return query_105;
    }
  }

  /// <summary>
  /// Failure function typed to return an int, so it can be used where an integer argument is
  /// expected.
  /// </summary>
  [Serializable]
  internal class IntFailure : Microsoft.FSharp.Core.FSharpFunc<string, int>
  {
    internal IntFailure() : base()
    {
    }

    public override int Invoke(string message)
    {
      int query_113 = default(int);
      {
        query_113 = Microsoft.FSharp.Core.Operators.FailWith<int>(message);
      }
      return query_113;
    }
  }

  [Serializable]
  internal class IntFailure2 : Microsoft.FSharp.Core.FSharpFunc<string, int>
  {
    internal IntFailure2() : base()
    {
    }

    public override int Invoke(string message)
    {
      int query_117 = default(int);
      {
        query_117 = Microsoft.FSharp.Core.Operators.FailWith<int>(message);
      }
      return query_117;
    }
  }

  /// <summary>
  /// Merge pass: each block produces one output tile of `ValuesPerBlock` elements by merging two
  /// sorted runs that lie in `inputs`.
  /// </summary>
  [Serializable]
  internal class MergeTileKernel<T> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, Microsoft.FSharp.Core.Unit>
  {
    public int ThreadCount;
    public int ValuesPerThread;
    public Alea.deviceptr<T> outputs;
    public Alea.deviceptr<T> inputs;
    public int count;
    /// <summary>
    /// Passed to `ComputeMergeSortRange` together with the block index to choose which two runs
    /// this block merges.
    /// </summary>
    public int coop;
    public int ValuesPerBlock;
    public Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<T, bool>> comp;
    public Alea.deviceptr<T> shared;

    internal MergeTileKernel(int nt, int vt, Alea.deviceptr<T> outputs, Alea.deviceptr<T> inputs, int count, int coop, int nv, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<T, bool>> comp, Alea.deviceptr<T> shared) : base()
    {
      this.ThreadCount = nt;
      this.ValuesPerThread = vt;
      this.outputs = outputs;
      this.inputs = inputs;
      this.count = count;
      this.coop = coop;
      this.ValuesPerBlock = nv;
      this.comp = comp;
      this.shared = shared;
    }

    public override Microsoft.FSharp.Core.Unit Invoke(int tid, int cta)
    {
      // Output tile of this block; its size `ValuesPerBlock` sets where the merged keys land in
      // `outputs`.
      var tile = Alea.LibParallel.Range.GetTile(cta, ValuesPerBlock, count);
      var mergeRange = 
        Alea.LibParallel.CtaMergeSort.ComputeMergeSortRange(count, cta, coop, ValuesPerBlock, 
                                                            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<int, Microsoft.FSharp.Core.FSharpFunc<string, int>>(new IntFailure(), 
                                                                                    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, int>, Microsoft.FSharp.Core.Unit, string, int>(MessageTable.c174a196669edb499e5800b33cb491505(7269))).Invoke(MessageTable.c174a196669edb499e5800b33cb491505(7720)), 
                                                            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<int, Microsoft.FSharp.Core.FSharpFunc<string, int>>(new IntFailure2(), 
                                                                                    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, int>, Microsoft.FSharp.Core.Unit, string, int>(MessageTable.c174a196669edb499e5800b33cb491505(7269))).Invoke(MessageTable.c174a196669edb499e5800b33cb491505(7720)));
      // Both runs live in the one `inputs` buffer, so it is passed as both the A and the B source
      // and the merge range picks the slices. Item1 of the result is this thread's merged keys in
      // registers.
      var patternInput3 = 
        Alea.LibParallel.CtaMerge.CtaMergeFromMem<T>(ThreadCount, ValuesPerThread, 
                                                     inputs, inputs, mergeRange, tid, comp, shared);
      var keys_1 = patternInput3.Item1;
      var keysStore = outputs.Ptr(tile.Begin);
      // Stores `tile.End - tile.Begin` keys, so a short final tile writes no more than the
      // elements it actually has.
      Alea.LibParallel.LoadStore.RegToMemThread<T>(ThreadCount, ValuesPerThread, 
                                                   keys_1, tid, tile.End - tile.Begin, keysStore, shared);
      Microsoft.FSharp.Core.Unit result_3 = null;
      return result_3;
    }
  }

  /// <summary>
  /// Key ordering adapter used by the key-value merge; it forwards both keys unchanged.
  /// </summary>
  [Serializable]
  internal class KeyOrderingAdapter<TK> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<TK, TK, bool>
  {
    public Func<TK, TK, bool> comp;

    internal KeyOrderingAdapter(Func<TK, TK, bool> comp) : base()
    {
      this.comp = comp;
    }

    public override bool Invoke(TK a, TK b)
    {
      bool query_125 = default(bool);
      {
        query_125 = comp(a, b);
      }
      return query_125;
    }
  }

  /// <summary>
  /// Failure function typed to return a byte device pointer.
  /// </summary>
  [Serializable]
  internal class BytePointerFailure2 : Microsoft.FSharp.Core.FSharpFunc<string, Alea.deviceptr<byte>>
  {
    internal BytePointerFailure2() : base()
    {
    }

    public override Alea.deviceptr<byte> Invoke(string message)
    {
      Alea.deviceptr<byte> query_133 = default(Alea.deviceptr<byte>);
      {
        query_133 = Microsoft.FSharp.Core.Operators.FailWith<Alea.deviceptr<byte>>(message);
      }
      return query_133;
    }
  }

  /// <summary>
  /// Int-typed failure function, used in the key-value merge kernel below.
  /// </summary>
  [Serializable]
  internal class IntFailure3 : Microsoft.FSharp.Core.FSharpFunc<string, int>
  {
    internal IntFailure3() : base()
    {
    }

    public override int Invoke(string message)
    {
      int query_141 = default(int);
      {
        query_141 = Microsoft.FSharp.Core.Operators.FailWith<int>(message);
      }
      return query_141;
    }
  }

  [Serializable]
  internal class IntFailure4 : Microsoft.FSharp.Core.FSharpFunc<string, int>
  {
    internal IntFailure4() : base()
    {
    }

    public override int Invoke(string message)
    {
      int query_145 = default(int);
      {
        query_145 = Microsoft.FSharp.Core.Operators.FailWith<int>(message);
      }
      return query_145;
    }
  }

  /// <summary>
  /// Key-value merge pass: keys are merged by comparison, and values are then gathered by index
  /// from the A and B value ranges so that each one follows its key.
  /// </summary>
  [Serializable]
  internal class KeyValueMergeTileKernel<TK, TV> : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, Microsoft.FSharp.Core.Unit>
  {
    public int ThreadCount;
    public int ValuesPerThread;
    public Alea.deviceptr<TK> outputKeys;
    public Alea.deviceptr<TV> outputValues;
    public Alea.deviceptr<TK> inputKeys;
    public Alea.deviceptr<TV> inputValues;
    public int count;
    public int coop;
    public int ValuesPerBlock;
    public Microsoft.FSharp.Core.FSharpFunc<TK, Microsoft.FSharp.Core.FSharpFunc<TK, bool>> comp;
    public Alea.deviceptr<TK> sharedKeys;
    /// <summary>
    /// Shared buffer used to rearrange the merge indices from per-thread order into strided order
    /// before the value transfer.
    /// </summary>
    public Alea.deviceptr<int> sharedIndices;

    internal KeyValueMergeTileKernel(int nt, int vt, Alea.deviceptr<TK> outputKeys, Alea.deviceptr<TV> outputValues, Alea.deviceptr<TK> inputKeys, Alea.deviceptr<TV> inputValues, int count, int coop, int nv, Microsoft.FSharp.Core.FSharpFunc<TK, Microsoft.FSharp.Core.FSharpFunc<TK, bool>> comp, Alea.deviceptr<TK> sharedKeys, Alea.deviceptr<int> sharedIndices) : base()
    {
      this.ThreadCount = nt;
      this.ValuesPerThread = vt;
      this.outputKeys = outputKeys;
      this.outputValues = outputValues;
      this.inputKeys = inputKeys;
      this.inputValues = inputValues;
      this.count = count;
      this.coop = coop;
      this.ValuesPerBlock = nv;
      this.comp = comp;
      this.sharedKeys = sharedKeys;
      this.sharedIndices = sharedIndices;
    }

    public override Microsoft.FSharp.Core.Unit Invoke(int tid, int cta)
    {
      var tile = Alea.LibParallel.Range.GetTile(cta, ValuesPerBlock, count);
      var mergeRange = 
        Alea.LibParallel.CtaMergeSort.ComputeMergeSortRange(count, cta, coop, ValuesPerBlock, 
                                                            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<int, Microsoft.FSharp.Core.FSharpFunc<string, int>>(new IntFailure3(), 
                                                                                    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, int>, Microsoft.FSharp.Core.Unit, string, int>(MessageTable.c174a196669edb499e5800b33cb491505(7269))).Invoke(MessageTable.c174a196669edb499e5800b33cb491505(7720)), 
                                                            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<int, Microsoft.FSharp.Core.FSharpFunc<string, int>>(new IntFailure4(), 
                                                                                    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, int>, Microsoft.FSharp.Core.Unit, string, int>(MessageTable.c174a196669edb499e5800b33cb491505(7269))).Invoke(MessageTable.c174a196669edb499e5800b33cb491505(7720)));
      // Merges only the keys; Item2 of the result records, for each merged key, which input
      // position it came from.
      var patternInput3 = 
        Alea.LibParallel.CtaMerge.CtaMergeFromMem<TK>(ThreadCount, ValuesPerThread, 
                                                      inputKeys, inputKeys, mergeRange, tid, comp, sharedKeys);
      var keys_1 = patternInput3.Item1;
      var indices = patternInput3.Item2;
      // Merged keys go to this block's output tile, the same way as in `MergeTileKernel`.
      var keysStore = outputKeys.Ptr(tile.Begin);
      Alea.LibParallel.LoadStore.RegToMemThread<TK>(ThreadCount, ValuesPerThread, 
                                                    keys_1, tid, tile.End - tile.Begin, keysStore, sharedKeys);
      // Transposes the per-thread indices through shared memory into strided layout, which is the
      // layout the value transfer reads.
      var values_rts = Alea.LibParallel.LoadStore.RegThreadToStrided<int>(ThreadCount, ValuesPerThread, 
                                                                          indices, tid, sharedIndices);
      // Uses the indices to copy values out of the A and B value ranges, which mirror the key
      // ranges, into `outputValues` at `tile.Begin`; values are moved without any comparison.
      Alea.LibParallel.CtaMerge.TransferTwoStreamStrided<TV>(ThreadCount, ValuesPerThread, 
                                                             inputValues.Ptr(mergeRange.ARange.Begin), 
                                                             mergeRange.ARange.End - mergeRange.ARange.Begin, 
                                                             inputValues.Ptr(mergeRange.BRange.Begin), 
                                                             mergeRange.BRange.End - mergeRange.BRange.Begin, 
                                                             values_rts, tid, outputValues.Ptr(tile.Begin));
      // Returns null as the F# unit value once both keys and values are stored.
      Microsoft.FSharp.Core.Unit result_3 = null;
      return result_3;
    }
  }
}

}
