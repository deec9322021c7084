/*
 * Declares warp, lane-mask, block-barrier, memory-fence, vote and shuffle intrinsics as static
 * methods of Intrinsic, plus two internal helpers for building shuffle IR. Each public method's
 * .NET body only formats pooled strings through F# printf's PrintFormatToStringThen, passing the
 * text to a continuation object and returning whatever that object yields. The data that lowering
 * code can read sits in each method's attributes: an LLVM intrinsic name, a lane-mask comparison
 * or a shuffle kind. EmitShuffle takes a ShuffleAttribute, widens the input to a word type when
 * needed, emits inline assembly built from the attribute's kind, and casts the result back.
 * IsLayoutCompatible compares the sizes and alignments of IR types.
 */
namespace Alea {
    using System;
    using System.Runtime.CompilerServices;
    using Alea;
    using Alea.IL;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Quotations;
    using static Alea.LLVMInterop;

    public static partial class Intrinsic {
        /// <summary>
        /// When called as ordinary .NET code, this body formats the shared pooled format string,
        /// hands the text to an IntFailureHandler continuation, and returns the int that
        /// continuation produces.
        /// </summary>
        [WarpID]
        public static int __warpid() {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new IntFailureHandler(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10315)); 
        }

        /// <summary>
        /// The four lane-mask methods differ only in the comparison given to LaneMask (lt, le, gt
        /// and ge), the continuation class and the pooled argument string. Every public intrinsic
        /// here uses the same pooled format string.
        /// </summary>
        [LaneMask("lt")]
        public static uint __lanemask_lt() {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(new UintFailureHandler(), 
                new PrintfFormat<FSharpFunc<string, uint>, Unit, string, uint, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10573)); 
        }

        /// <summary>
        /// Like __lanemask_lt, with "le" as the comparison and a UintErrorThrower continuation.
        /// </summary>
        [LaneMask("le")]
        public static uint __lanemask_le() {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(new UintErrorThrower(), 
                new PrintfFormat<FSharpFunc<string, uint>, Unit, string, uint, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10600)); 
        }

        /// <summary>
        /// Like __lanemask_lt, with "gt" as the comparison and a UintRaiser continuation.
        /// </summary>
        [LaneMask("gt")]
        public static uint __lanemask_gt() {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(new UintRaiser(), 
                new PrintfFormat<FSharpFunc<string, uint>, Unit, string, uint, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10627)); 
        }

        /// <summary>
        /// Like __lanemask_lt, with "ge" as the comparison and a UintAborter continuation.
        /// </summary>
        [LaneMask("ge")]
        public static uint __lanemask_ge() {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(new UintAborter(), 
                new PrintfFormat<FSharpFunc<string, uint>, Unit, string, uint, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10654)); 
        }

        /// <summary>
        /// Waits until all threads in the thread block have reached this point and all global and shared memory accesses made by these threads prior to __syncthreads() are visible to all threads in the block.
        /// </summary>
        [IntrinsicFunction("llvm.cuda.syncthreads")]
        public static void __syncthreads() {
            // The continuation yields Unit and the value is discarded. The body itself does not
            // wait on other threads. The barrier named in the attribute is the only link to the
            // behavior the summary describes.
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new UnitFailureHandler(), 
                new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10332)); 
        }

        /// <summary>
        /// Identical to __syncthreads() with the additional feature that it evaluates predicate for all threads of the block and returns the number of threads for which predicate evaluates to non-zero.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.barrier0.popc")]
        public static int __syncthreads_count(int predicate) {
            // The body never reads predicate, and it counts nothing. The int it returns comes from
            // the IntErrorThrower continuation.
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new IntErrorThrower(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10359)); 
        }

        /// <summary>
        /// Identical to __syncthreads() with the additional feature that it evaluates predicate for all threads of the block and returns non-zero if and only if predicate evaluates to non-zero for all of them.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.barrier0.and")]
        public static int __syncthreads_and(int predicate) {
            // The body does not read predicate. The int it returns is whatever the IntRaiser
            // continuation yields.
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new IntRaiser(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10398)); 
        }

        /// <summary>
        /// Identical to __syncthreads() with the additional feature that it evaluates predicate for all threads of the block and returns non-zero if and only if predicate evaluates to non-zero for any of them.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.barrier0.or")]
        public static int __syncthreads_or(int predicate) {
            // The body does not read predicate. The int it returns is whatever the IntAborter
            // continuation yields.
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new IntAborter(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10433)); 
        }

        /// <summary>
        /// Waits until all global and shared memory accesses made by the calling thread prior are visible to all threads in the same block.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.membar.cta")]
        public static void __threadfence_block() {
            // As with the barrier methods, the body issues no fence and discards the Unit that the
            // continuation gives back.
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new UnitErrorThrower(), 
                new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10466)); 
        }

        /// <summary>
        /// Waits until all global and shared memory accesses made by the calling thread prior are visible to all threads in the device for all threads.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.membar.gl")]
        public static void __threadfence() {
            // The body does not fence memory. It only formats the pooled strings through a
            // UnitRaiser continuation.
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new UnitRaiser(), 
                new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10505)); 
        }

        /// <summary>
        /// Waits until all global and shared memory accesses made by the calling thread prior are are visible to to the host and all devices.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.membar.sys")]
        public static void __threadfence_system() {
            // The body only formats the pooled strings through a UnitAborter continuation. The
            // system-scope intrinsic name exists only in the attribute.
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new UnitAborter(), 
                new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10532)); 
        }

        /// <summary>
        /// Marked with All. The body ignores predicate and returns whatever the IntThrower
        /// continuation yields.
        /// </summary>
        [All]
        public static int __all(int predicate) {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new IntThrower(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10681)); 
        }

        /// <summary>
        /// Marked with Any. The body ignores predicate and returns whatever the IntExceptionThrower
        /// continuation yields.
        /// </summary>
        [Any]
        public static int __any(int predicate) {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new IntExceptionThrower(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10692)); 
        }

        /// <summary>
        /// Marked with Ballot. The result is a uint taken from the UintThrower continuation, and
        /// the body ignores predicate.
        /// </summary>
        [Ballot]
        public static uint __ballot(int predicate) {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(new UintThrower(), 
                new PrintfFormat<FSharpFunc<string, uint>, Unit, string, uint, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10703)); 
        }

        /// <summary>
        /// The raw shuffles take an explicit shflC operand. The string given to Shuffle ("idx",
        /// "up", "down" or "bfly") is the kind that EmitShuffle formats into its assembly text.
        /// CompilationArgumentCounts with three 1s records three single-argument groups for F#
        /// callers.
        /// </summary>
        [Shuffle("idx")]
        [CompilationArgumentCounts(new int[]{ 1, 1, 1 })]
        public static T __shfl_raw<T>(T input, int srcLane, int shflC) {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailureFunc<T>(), 
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10720)); 
        }

        /// <summary>
        /// Like __shfl_raw but with the "up" kind. It uses the same pooled argument string that
        /// __shfl_up passes in its second call.
        /// </summary>
        [Shuffle("up")]
        [CompilationArgumentCounts(new int[]{ 1, 1, 1 })]
        public static T __shfl_up_raw<T>(T input, int delta, int shflC) {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncOne<T>(), 
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10741)); 
        }

        /// <summary>
        /// Like __shfl_raw but with the "down" kind. It uses the same pooled argument string as the
        /// second call in __shfl_down.
        /// </summary>
        [Shuffle("down")]
        [CompilationArgumentCounts(new int[]{ 1, 1, 1 })]
        public static T __shfl_down_raw<T>(T input, int delta, int shflC) {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncTwo<T>(), 
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10768)); 
        }

        /// <summary>
        /// Like __shfl_raw but with the "bfly" kind, which __shfl_xor_raw uses. It uses the same
        /// pooled argument string as the second call in __shfl_xor.
        /// </summary>
        [Shuffle("bfly")]
        [CompilationArgumentCounts(new int[]{ 1, 1, 1 })]
        public static T __shfl_xor_raw<T>(T input, int laneMask, int shflC) {
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncThree<T>(), 
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10799)); 
        }

        /// <summary>
        /// These four wrappers take width in place of shflC and carry ReflectedDefinition, so an F#
        /// quotation of each body is kept alongside the compiled method.
        /// </summary>
        [ReflectedDefinition]
        [CompilationArgumentCounts(new int[]{ 1, 1, 1 })]
        public static T __shfl<T>(T input, int srcLane, int width) {
            // This first call's int result is thrown away. Each width-taking wrapper makes this
            // same call with the same pooled argument string before its main call.
            PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FailWithStringIntFuncOne(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10275)); 
            // This second call matches __shfl_raw's body, with a different continuation class, and
            // its T result is returned.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncFour<T>(), 
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10720)); 
        }

        [ReflectedDefinition]
        [CompilationArgumentCounts(new int[]{ 1, 1, 1 })]
        public static T __shfl_up<T>(T input, int delta, int width) {
            // This is the same discarded preliminary call as in __shfl, made through its own
            // continuation class.
            PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FailWithStringIntFuncTwo(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10275)); 
            // The pooled argument string matches the one in __shfl_up_raw.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncFive<T>(), 
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10741)); 
        }

        [ReflectedDefinition]
        [CompilationArgumentCounts(new int[]{ 1, 1, 1 })]
        public static T __shfl_down<T>(T input, int delta, int width) {
            // This is the same discarded preliminary call as in __shfl, made through its own
            // continuation class.
            PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FailWithStringIntFuncThree(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10275)); 
            // The pooled argument string matches the one in __shfl_down_raw.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncSix<T>(), 
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10768)); 
        }

        [ReflectedDefinition]
        [CompilationArgumentCounts(new int[]{ 1, 1, 1 })]
        public static T __shfl_xor<T>(T input, int laneMask, int width) {
            // This is the same discarded preliminary call as in __shfl, made through its own
            // continuation class.
            PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new FailWithStringIntFuncFour(), 
                new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10275)); 
            // The pooled argument string matches the one in __shfl_xor_raw.
            return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new FailWithStringFuncSeven<T>(), 
                new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(global::Licensing.StringPool.ReadString(6583))).Invoke(global::Licensing.StringPool.ReadString(10799)); 
        }

        /// <summary>
        /// Decides compatibility from sizes first and alignments second. For example, a value of
        /// size 8 against a target of size 4 passes the size test (8 % 4 == 0) and goes on to the
        /// alignment test. A value of size 6 against size 4 leaves 2, so it falls through to the
        /// fixed result. Integer modulo throws DivideByZeroException if the target size or
        /// alignment is zero.
        /// </summary>
        internal static bool IsLayoutCompatible(Constructs.IRValue value, Constructs.IRType targetType) {
            Constructs.IRType valueType = value.Type;
            if (valueType.SizeInfo.size % targetType.SizeInfo.size == 0) {
                valueType = value.Type;
                // The value type is read again before the alignment remainder is compared with an
                // embedded constant.
                return valueType.SizeInfo.alignment % targetType.SizeInfo.alignment == global::Licensing.EmbeddedData.ReadInt32(111328);
            }
            // When the size is not a whole multiple, the result depends on nothing in the
            // arguments. It is whether an embedded constant is non-zero.
            return global::Licensing.EmbeddedData.ReadInt32(111332) != 0;
        }

        /// <summary>
        /// Lowers one shuffle to inline assembly in three stages: optionally zero-extend the input
        /// to wordType, emit the assembly returning resultType, then optionally integer-cast back
        /// to valueType. The LLVM handles are held as nint, and the builder comes from ctx, so all
        /// instructions go to that context's current insertion point.
        /// </summary>
        internal static Constructs.IRValue EmitShuffle(Intrinsic.ShuffleAttribute shuffle, IRModuleBuildingContext ctx, Constructs.IRValue lane, Constructs.IRValue clamp, Constructs.IRType wordType, Constructs.IRType valueType, Constructs.IRType resultType, Constructs.IRValue input) {
            Constructs.IRValue operand;
            nint builder, source, destType;
            Constructs.IRValue converted;
            // The input is used unchanged only when its size equals an embedded constant. Any
            // other size is zero-extended to wordType, so the upper bits of the widened operand
            // are zero.
            switch (valueType.SizeInfo.size - global::Licensing.EmbeddedData.ReadInt32(111336)) {
            case 0:
                converted = input;
                break;
            default:
                builder = ctx.IRBuilder.LLVM;
                source = input.LLVM;
                destType = wordType.LLVM;
                // The empty string leaves the new LLVM instruction unnamed. The wrapper pairs the
                // handle with wordType so later code sees the widened type.
                converted = new Constructs.IRValue(LLVMInterop.BuildZExt.Value.Invoke(builder, source, destType, ""), wordType);
                break;
            }
            operand = converted;
            // The assembly text is made by formatting shuffle.kind into a pooled format string.
            // The kind is therefore the only part of the attribute that changes the emitted
            // assembly.
            string asmText = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new StringPassthroughFunc(), 
                new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Licensing.StringPool.ReadString(65391))).Invoke(shuffle.kind);
            // Cons builds the operand list in the order operand, lane, clamp, which is the order
            // the assembly's operands bind in. Reordering these changes which value each assembly
            // operand receives. The option passes a flag taken from an embedded constant.
            Constructs.IRValue result = Builders.IRCommonInstructionBuilder.Instance.BuildInlineAsm(ctx, resultType, asmText, global::Licensing.StringPool.ReadString(65448), FSharpList<Constructs.IRValue>.Cons(operand, FSharpList<Constructs.IRValue>.Cons(lane, FSharpList<Constructs.IRValue>.Cons(clamp, FSharpList<Constructs.IRValue>.Empty))), FSharpOption<bool>.Some(global::Licensing.EmbeddedData.ReadInt32(111340) != 0), null);
            // This size test reads a separate embedded constant from the one used for widening.
            // When the size matches, the assembly result is returned as resultType with no cast.
            switch (valueType.SizeInfo.size - global::Licensing.EmbeddedData.ReadInt32(111344)) {
            case 0:
                return result;
            default:
                builder = ctx.IRBuilder.LLVM;
                source = result.LLVM;
                destType = valueType.LLVM;
                // Otherwise the assembly result is integer-cast to valueType, and the wrapper
                // records valueType so the caller gets a value of the original type.
                return new Constructs.IRValue(LLVMInterop.BuildIntCast.Value.Invoke(builder, source, destType, ""), valueType);
            }
        }
    }
}
