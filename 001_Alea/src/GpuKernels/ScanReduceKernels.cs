/*
 * Per-block GPU reduce and scan kernels written as F# closure objects over Alea's LibParallel
 * helpers, plus a sequence of block counts. Each kernel's Invoke(tid, cta) takes the block's tile
 * from Range.GetTile, loads its elements, combines them with the wrapped binary operator through a
 * CTA-wide reduce or scan that shares the `shared` byte buffer, and, for the scan, writes the
 * results back to `outputs`. The operator closures turn a C# Func into the curried FSharpFunc form
 * these helpers take as `Combiner`. The failure closures end a formatted-message path by raising
 * its text through FailWith. CtaIndexSequence lazily yields block counts that shrink by repeated
 * division by TileSize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alea;


namespace GpuKernels
{
    /// <summary>
    /// Holds nested closure types only; no static state is shared between kernels.
    /// </summary>
    internal static class ScanReduceKernels
    {
        /// <summary>
        /// Continuation for PrintFormatToStringThen whose result type is a byte pointer. It never
        /// returns a pointer, because FailWith raises the formatted message as an exception.
        /// </summary>
        [global::System.Serializable]
        internal class BytePointerFailure : global::Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<byte>>
        {
            internal BytePointerFailure() { }
            public override deviceptr<byte> Invoke(string message) { return global::Microsoft.FSharp.Core.Operators.FailWith<deviceptr<byte>>(message); }
        }
        /// <summary>
        /// Adapts a Func&lt;T,T,T&gt; to F#'s two-argument closure, so it can be passed wherever a
        /// curried FSharpFunc&lt;T, FSharpFunc&lt;T,T&gt;&gt; combiner is expected.
        /// </summary>
        [global::System.Serializable]
        internal class BinaryOperatorClosure<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, T, T>
        {
            /// <summary>
            /// The wrapped operator is called as is. The scan and reduce helpers can apply it in
            /// any grouping, so it should be associative for the results to be meaningful.
            /// </summary>
            public global::System.Func<T, T, T> Operator;
            internal BinaryOperatorClosure(global::System.Func<T, T, T> op) { this.Operator = op; }
            public override T Invoke(T left, T right) { return this.Operator(left, right); }
        }
        /// <summary>
        /// Same failure continuation as the others, typed to T, so the formatted path can stand
        /// where a T value is expected (the initial scalar in ReduceKernel).
        /// </summary>
        [global::System.Serializable]
        internal class ReduceFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
        {
            internal ReduceFailure() { }
            public override T Invoke(string message) { return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message); }
        }
        /// <summary>
        /// Failure continuation used by the first branch of ReduceAccumulator.Invoke.
        /// </summary>
        [global::System.Serializable]
        internal class ReduceValueFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
        {
            internal ReduceValueFailure() { }
            public override T Invoke(string message) { return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message); }
        }
        /// <summary>
        /// Failure continuation used by the second branch of ReduceAccumulator.Invoke.
        /// </summary>
        [global::System.Serializable]
        internal class ReduceResultFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
        {
            internal ReduceResultFailure() { }
            public override T Invoke(string message) { return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message); }
        }
        /// <summary>
        /// Per-element step handed to Meta.StridedIterate. It writes into a FSharpRef owned by the
        /// calling ReduceKernel.Invoke, so the running value survives between iterations.
        /// </summary>
        [global::System.Serializable]
        internal class ReduceAccumulator<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, global::Microsoft.FSharp.Core.Unit>
        {
            public global::System.Func<T, T, T> Operator;
            /// <summary>
            /// Shared by reference with ReduceKernel.Invoke, which reads scalar.contents after the
            /// iteration finishes and feeds it to CtaReduce.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpRef<T> scalar;
            internal ReduceAccumulator(global::System.Func<T, T, T> op, global::Microsoft.FSharp.Core.FSharpRef<T> scalar) { this.Operator = op; this.scalar = scalar; }
            /// <summary>
            /// Called with two ints from StridedIterate. Only i takes part in the branch, and j is
            /// ignored.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(int i, int j)
            {
                // The ref is captured before the branch so the store below goes to the same cell
                // the kernel holds.
                global::Microsoft.FSharp.Core.FSharpRef<T> target = this.scalar;
                T next;
                // The comparison threshold comes from IntConstants. Both branches obtain their
                // value through the formatted-message path, but only this one folds it into the
                // current scalar with Operator.
                if (i > global::GpuKernels.IntConstants.ScanIntConstants(23382))
                    next = this.Operator(this.scalar.contents, global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ReduceValueFailure<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(global::GpuKernels.StringTable.GetString(7269))).Invoke(global::GpuKernels.StringTable.GetString(7720)));
                else
                    next = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ReduceResultFailure<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(global::GpuKernels.StringTable.GetString(7269))).Invoke(global::GpuKernels.StringTable.GetString(7720));
                // Assigning through the ref rather than a local is what makes the update visible
                // to ReduceKernel after StridedIterate returns.
                target.contents = next;
                // F# represents the unit value as null, so null is the normal return of a closure
                // typed to Unit.
                return null;
            }
        }
        /// <summary>
        /// Failure continuation whose result type is Unit, used on thread 0's path in ReduceKernel.
        /// </summary>
        [global::System.Serializable]
        internal class UnitFailure : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
        {
            internal UnitFailure() { }
            public override global::Microsoft.FSharp.Core.Unit Invoke(string message) { return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.Unit>(message); }
        }
        /// <summary>
        /// Block-level reduce. Each block handles one tile of `inputs`, and every thread runs
        /// Invoke with its own tid.
        /// </summary>
        [global::System.Serializable]
        internal class ReduceKernel<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, global::Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// Threads per block and values per thread together drive the strided load, the
            /// iteration and the CTA reduce, so all three must agree with the launch configuration.
            /// </summary>
            public int ThreadCount;
            public int ValuesPerThread;
            public global::System.Func<T, T, T> Operator;
            public deviceptr<T> inputs;
            public int count;
            /// <summary>
            /// Elements per block. GetTile uses it with `count` to bound the tile, and the last
            /// tile may hold fewer than TileSize elements.
            /// </summary>
            public int TileSize;
            /// <summary>
            /// Scratch memory passed to CtaReduce for exchanging per-thread partials within the
            /// block.
            /// </summary>
            public deviceptr<byte> shared;
            /// <summary>
            /// The curried form of Operator that the LibParallel reduce and scan expect.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> Combiner;
            internal ReduceKernel(int threadCount, int valuesPerThread, global::System.Func<T, T, T> op, deviceptr<T> inputs, int count, int tileSize, deviceptr<byte> shared, global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> combiner)
            {
                this.ThreadCount = threadCount;
                this.ValuesPerThread = valuesPerThread;
                this.Operator = op;
                this.inputs = inputs;
                this.count = count;
                this.TileSize = tileSize;
                this.shared = shared;
                this.Combiner = combiner;
            }
            /// <summary>
            /// tid is the thread index within the block and cta is the block index. Every thread of
            /// the block must reach CtaReduce, since the reduce works through shared memory.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(int tid, int cta)
            {
                // tile.End - tile.Begin is this block's element count, passed to every later
                // helper so that threads past the end of a short last tile skip loading and
                // combining.
                global::Alea.LibParallel.Range tile = global::Alea.LibParallel.Range.GetTile(cta, this.TileSize, this.count);
                deviceptr<T> values = global::Alea.LibParallel.LoadStore.MemToRegStrided<T>(this.ThreadCount, this.ValuesPerThread, this.inputs.Ptr(tile.Begin), tid, tile.End - tile.Begin);
                // The running per-thread value starts from the formatted-message path ending in
                // ReduceFailure, and is wrapped in a ref so ReduceAccumulator can update it.
                global::Microsoft.FSharp.Core.FSharpRef<T> scalar = new global::Microsoft.FSharp.Core.FSharpRef<T>(global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ReduceFailure<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(global::GpuKernels.StringTable.GetString(7269))).Invoke(global::GpuKernels.StringTable.GetString(11799)));
                global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>> accumulate = new ReduceAccumulator<T>(this.Operator, scalar);
                // Visits this thread's strided positions in the tile, calling the accumulator once
                // per position to fold into scalar.
                global::Alea.LibParallel.Meta.StridedIterate(this.ThreadCount, this.ValuesPerThread, accumulate, tid, tile.End - tile.Begin);
                // Combines every thread's scalar into one block total using `shared` and Combiner,
                // bounded by the tile's element count.
                T total = global::Alea.LibParallel.CtaReduce.Reduce<T>(this.ThreadCount, tid, scalar.contents, this.shared, tile.End - tile.Begin, this.Combiner);
                // Only thread 0 takes the formatted-message path ending in UnitFailure. Every
                // other thread returns unit directly.
                if (tid == 0)
                    return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(new UnitFailure(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string>(global::GpuKernels.StringTable.GetString(7269))).Invoke(global::GpuKernels.StringTable.GetString(7650));
                return null;
            }
        }
        /// <summary>
        /// Byte-pointer failure continuation of the same form as BytePointerFailure.
        /// </summary>
        [global::System.Serializable]
        internal class ScanBytePointerFailure : global::Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<byte>>
        {
            internal ScanBytePointerFailure() { }
            public override deviceptr<byte> Invoke(string message) { return global::Microsoft.FSharp.Core.Operators.FailWith<deviceptr<byte>>(message); }
        }
        /// <summary>
        /// Same adapter as BinaryOperatorClosure, kept as a separate type for the scan.
        /// </summary>
        [global::System.Serializable]
        internal class ScanOperatorClosure<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, T, T>
        {
            public global::System.Func<T, T, T> Operator;
            internal ScanOperatorClosure(global::System.Func<T, T, T> op) { this.Operator = op; }
            public override T Invoke(T left, T right) { return this.Operator(left, right); }
        }
        /// <summary>
        /// T-typed failure continuation used when computing the scan's starting carry for some
        /// blocks.
        /// </summary>
        [global::System.Serializable]
        internal class ScanFailure<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
        {
            internal ScanFailure() { }
            public override T Invoke(string message) { return global::Microsoft.FSharp.Core.Operators.FailWith<T>(message); }
        }
        /// <summary>
        /// Block-level scan. Each block loads its tile, scans it with a carry-in and stores the
        /// results to `outputs` at the same offsets.
        /// </summary>
        [global::System.Serializable]
        internal class ScanKernel<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, int, global::Microsoft.FSharp.Core.Unit>
        {
            public int ThreadCount;
            public int ValuesPerThread;
            public global::System.Func<T, T, T> Operator;
            /// <summary>
            /// Passed to CtaScan as the neutral element, so it must satisfy Operator(identity, x)
            /// == x for the scan to be correct.
            /// </summary>
            public T identity;
            public deviceptr<T> outputs;
            public deviceptr<T> inputs;
            /// <summary>
            /// Starting carry. Blocks whose index is at or below the IntConstants threshold use it
            /// unchanged.
            /// </summary>
            public T init;
            public int count;
            public int TileSize;
            public deviceptr<byte> shared;
            public global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> Combiner;
            /// <summary>
            /// Staging area that MemToRegThread and RegToMemThread both use. It is reused for the
            /// load and then the store within one Invoke.
            /// </summary>
            public deviceptr<T> sharedValues;
            internal ScanKernel(int threadCount, int valuesPerThread, global::System.Func<T, T, T> op, T identity, deviceptr<T> outputs, deviceptr<T> inputs, T init, int count, int tileSize, deviceptr<byte> shared, global::Microsoft.FSharp.Core.FSharpFunc<T, global::Microsoft.FSharp.Core.FSharpFunc<T, T>> combiner, deviceptr<T> sharedValues)
            {
                this.ThreadCount = threadCount;
                this.ValuesPerThread = valuesPerThread;
                this.Operator = op;
                this.identity = identity;
                this.outputs = outputs;
                this.inputs = inputs;
                this.init = init;
                this.count = count;
                this.TileSize = tileSize;
                this.shared = shared;
                this.Combiner = combiner;
                this.sharedValues = sharedValues;
            }
            /// <summary>
            /// Same tid and cta meaning as ReduceKernel.Invoke. All threads must call CtaScan
            /// together.
            /// </summary>
            public override global::Microsoft.FSharp.Core.Unit Invoke(int tid, int cta)
            {
                // Tile bounds as in ReduceKernel. Both the load and the store below are offset by
                // tile.Begin so outputs align with inputs.
                global::Alea.LibParallel.Range tile = global::Alea.LibParallel.Range.GetTile(cta, this.TileSize, this.count);
                // Loads each thread's ValuesPerThread consecutive elements into registers, going
                // through sharedValues, and bounded by the tile length.
                deviceptr<T> values = global::Alea.LibParallel.LoadStore.MemToRegThread<T>(this.ThreadCount, this.ValuesPerThread, this.inputs.Ptr(tile.Begin), tid, tile.End - tile.Begin, this.sharedValues);
                T start;
                // Blocks past the IntConstants threshold combine a value from the
                // formatted-message path with init. Lower blocks start from init alone.
                if (cta > global::GpuKernels.IntConstants.ScanIntConstants(23386))
                    start = this.Operator(global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new ScanFailure<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>(global::GpuKernels.StringTable.GetString(7269))).Invoke(global::GpuKernels.StringTable.GetString(7720)), this.init);
                else
                    start = this.init;
                // The chosen start value is this block's carry-in, so every element of the block's
                // scan includes it.
                T carryIn = start;
                // The leading flag is taken from IntConstants. Item2 of the returned pair is not
                // used here.
                global::System.Tuple<deviceptr<T>, T> scanned = global::Alea.LibParallel.CtaScan.Scan<T>(global::GpuKernels.IntConstants.ScanIntConstants(23390) != 0, this.ThreadCount, this.ValuesPerThread, tid, values, this.shared, tile.End - tile.Begin, carryIn, this.Combiner, this.identity);
                deviceptr<T> results = scanned.Item1;
                // Writes the scanned registers back through sharedValues, bounded by the tile
                // length, so a short last tile writes no element past count.
                global::Alea.LibParallel.LoadStore.RegToMemThread<T>(this.ThreadCount, this.ValuesPerThread, results, tid, tile.End - tile.Begin, this.outputs.Ptr(tile.Begin), this.sharedValues);
                return null;
            }
        }
        /// <summary>
        /// Byte-pointer failure continuation of the same form as BytePointerFailure.
        /// </summary>
        [global::System.Serializable]
        internal class ReduceBytePointerFailure : global::Microsoft.FSharp.Core.FSharpFunc<string, deviceptr<byte>>
        {
            internal ReduceBytePointerFailure() { }
            public override deviceptr<byte> Invoke(string message) { return global::Microsoft.FSharp.Core.Operators.FailWith<deviceptr<byte>>(message); }
        }
        /// <summary>
        /// Same Func-to-closure adapter, kept as a separate type for a reduce.
        /// </summary>
        [global::System.Serializable]
        internal class ReduceOperatorClosure<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<T, T, T>
        {
            public global::System.Func<T, T, T> Operator;
            internal ReduceOperatorClosure(global::System.Func<T, T, T> op) { this.Operator = op; }
            public override T Invoke(T left, T right) { return this.Operator(left, right); }
        }
        /// <summary>
        /// Lazy sequence of block counts. It starts from count and keeps dividing by TileSize until
        /// the value is no longer above endNumCtas, yielding each value as it is produced.
        /// </summary>
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class CtaIndexSequence : global::Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<int>
        {
            /// <summary>
            /// Element count used only to seed the first block count.
            /// </summary>
            public int count;
            /// <summary>
            /// Stopping bound. The sequence keeps producing while the current block count is
            /// greater than this.
            /// </summary>
            public int endNumCtas;
            public int TileSize;
            /// <summary>
            /// Current block count. It is null in a fresh enumerator, created on the first
            /// GenerateNext, updated in place afterwards and cleared when the sequence ends.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpRef<int> numCtas;
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public int State;
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public int current;
            public CtaIndexSequence(int count, int endNumCtas, int tileSize, global::Microsoft.FSharp.Core.FSharpRef<int> numCtas, int state, int current)
            {
                this.count = count;
                this.endNumCtas = endNumCtas;
                this.TileSize = tileSize;
                this.numCtas = numCtas;
                this.State = state;
                this.current = current;
            }
            /// <summary>
            /// Dispatches on State offset by an IntConstants value. Each call either advances
            /// numCtas and reports a value through current, or ends the sequence. The returned code
            /// tells GeneratedSequenceBase which of these happened.
            /// </summary>
            public override int GenerateNext(ref global::System.Collections.Generic.IEnumerable<int> next)
            {
                switch (this.State - global::GpuKernels.IntConstants.ScanIntConstants(23394))
                {
                    // Resumed after a yield. Replaces the count with (previous + TileSize - c) /
                    // TileSize, where c comes from IntConstants, then falls through to the bound
                    // check below.
                    case 0:
                        global::Microsoft.FSharp.Core.FSharpRef<int> counter = this.numCtas;
                        int previous = this.numCtas.contents;
                        int padded = previous + this.TileSize;
                        // With previous 3 and TileSize 1024, previous + TileSize is 1027, and
                        // subtracting c then dividing gives 1 for any c from 4 to 1027.
                        counter.contents = (padded - global::GpuKernels.IntConstants.ScanIntConstants(23418)) / this.TileSize;
                        break;
                    // Final state. Dropping the ref lets it be collected, and State and current
                    // are set to their end values.
                    case 1:
                        this.numCtas = null;
                        this.State = global::GpuKernels.IntConstants.ScanIntConstants(23430);
                        this.current = global::GpuKernels.IntConstants.ScanIntConstants(23434);
                        return global::GpuKernels.IntConstants.ScanIntConstants(23438);
                    // Already-finished state. It reports the end again without touching numCtas.
                    case 2:
                        this.current = global::GpuKernels.IntConstants.ScanIntConstants(23434);
                        return global::GpuKernels.IntConstants.ScanIntConstants(23438);
                    // First call. Seeds numCtas from the element count. For count 2500 and
                    // TileSize 1024, total is 3524, and subtracting c then dividing gives 3 for
                    // any c from 1 to 452.
                    default:
                        CtaIndexSequence sequence = this;
                        int total = this.count + this.TileSize;
                        sequence.numCtas = new global::Microsoft.FSharp.Core.FSharpRef<int>((total - global::GpuKernels.IntConstants.ScanIntConstants(23402)) / this.TileSize);
                        break;
                }
                // While the count is still above endNumCtas, it is yielded and the machine stays
                // in its loop state.
                if (this.numCtas.contents > this.endNumCtas)
                {
                    this.State = global::GpuKernels.IntConstants.ScanIntConstants(23406);
                    this.current = this.numCtas.contents;
                    return global::GpuKernels.IntConstants.ScanIntConstants(23410);
                }
                // Once the count is at or below endNumCtas, it is still yielded, with State set so
                // the next call finishes.
                this.State = global::GpuKernels.IntConstants.ScanIntConstants(23422);
                this.current = this.numCtas.contents;
                return global::GpuKernels.IntConstants.ScanIntConstants(23426);
            }
            /// <summary>
            /// Forces State to its closed value, so a later GenerateNext takes the finishing path.
            /// </summary>
            public override void Close() { this.State = global::GpuKernels.IntConstants.ScanIntConstants(23442); }
            /// <summary>
            /// Reports whether disposal has work to do, based on the resume point. The results come
            /// from IntConstants.
            /// </summary>
            public override bool CheckClose
            {
                get
                {
                    switch (this.State)
                    {
                        case 1:
                            return global::GpuKernels.IntConstants.ScanIntConstants(23450) != 0;
                        case 0:
                        case 3:
                            return global::GpuKernels.IntConstants.ScanIntConstants(23454) != 0;
                        default:
                            return global::GpuKernels.IntConstants.ScanIntConstants(23446) != 0;
                    }
                }
            }
            /// <summary>
            /// The value produced by the latest GenerateNext call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int LastGenerated { get { return this.current; } }
            /// <summary>
            /// Each enumeration starts from a new instance with a null numCtas, so it recomputes
            /// from count and does not share the ref cell that this instance mutates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override global::System.Collections.Generic.IEnumerator<int> GetFreshEnumerator() { return new CtaIndexSequence(this.count, this.endNumCtas, this.TileSize, null, global::GpuKernels.IntConstants.ScanIntConstants(23458), global::GpuKernels.IntConstants.ScanIntConstants(23462)); }
        }
    }
}
