/*
 * Lowers less-or-equal, min and max on two IR values into LLVM code for CUDA kernels, and exposes
 * operator entries from CudaBuilderRegistry as static properties. Each builder reads the operand
 * type from v1 only, treats v1 as the left operand and v0 as the right, and returns null (F# None)
 * when the type has no matching case. Less-or-equal goes straight to an LLVM compare instruction.
 * Min and max instead pick a LibDevice function by width and signedness and pass it to
 * BuildLibDeviceCall, which re-enters the instruction builder with a quoted call.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.CUDA.Builders;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FSharpOption<IRValue> BuildLessOrEqual(IRModuleBuildingContext context, IRValue v0, IRValue v1, Unit unit)
            {
                // The result is tagged with the IR type of int, whatever the operand type is.
                IRType cc = IRTypeBuilder.Instance.Build(context, typeof(int));
                IRType ptc = v1.Type;

                // The TryInteger check guards the Integer access, so floating-point operands skip
                // both integer branches.
                bool signed = ptc.TryInteger != null && ptc.Integer.Signed;
                if (signed)
                {
                    // SLE with v1 first computes v1 <= v0 as signed, so for 32-bit values v1 = -1
                    // and v0 = 1 the result is true.
                    return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.LLVMBuildICmp(context.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntSLE, v1.LLVM, v0.LLVM, ""), cc));
                }
                if (ptc.TryInteger != null)
                {
                    // ULE reads the same bits as unsigned, so -1 becomes 0xFFFFFFFF and v1 = -1,
                    // v0 = 1 gives false.
                    return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.LLVMBuildICmp(context.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntULE, v1.LLVM, v0.LLVM, ""), cc));
                }
                if (ptc.TryFloatingPoint != null)
                {
                    // OLE is an ordered compare, so the result is false whenever either operand is
                    // NaN.
                    return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.LLVMBuildFCmp(context.IRBuilder.LLVM, LLVMInterop.__LLVMRealPredicate__.LLVMRealOLE, v1.LLVM, v0.LLVM, ""), cc));
                }
                // Any type that is neither integer nor floating point yields None, meaning this
                // builder does not handle it.
                return null;
            }

            /// <summary>
            /// Each operator property only forwards the MethodInfo and builder pair stored in
            /// CudaBuilderRegistry.CustomBuilderTables. No builder is constructed here.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorLeftShift
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return CudaBuilderRegistry.CustomBuilderTables.OperatorLeftShift; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorRightShift
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return CudaBuilderRegistry.CustomBuilderTables.OperatorRightShift; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorBitwiseAnd
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return CudaBuilderRegistry.CustomBuilderTables.OperatorBitwiseAnd; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorBitwiseOr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return CudaBuilderRegistry.CustomBuilderTables.OperatorBitwiseOr; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorExclusiveOr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return CudaBuilderRegistry.CustomBuilderTables.OperatorExclusiveOr; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorMin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return CudaBuilderRegistry.CustomBuilderTables.OperatorMin; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FSharpOption<IRValue> BuildMin(IRModuleBuildingContext context, IRValue v0, IRValue v1, Unit unit)
            {
                IRType t = v1.Type;
                if (t.TryInteger != null)
                {
                    int bits = t.Integer.Bits;
                    bool signed = t.Integer.Signed;
                    // Only 32-bit and 64-bit integers map to a LibDevice function. Other widths,
                    // such as 8 or 16 bits, fall to the default case and yield None.
                    switch (bits)
                    {
                        case 32:
                            // For example, a signed int picks __nv_min and an unsigned int picks
                            // __nv_umin.
                            return FSharpOption<IRValue>.Some(BuildLibDeviceCall(context, signed ? "__nv_min" : "__nv_umin", v0, v1));
                        case 64:
                            return FSharpOption<IRValue>.Some(BuildLibDeviceCall(context, signed ? "__nv_llmin" : "__nv_ullmin", v0, v1));
                        default:
                            return null;
                    }
                }
                if (t.TryFloatingPoint != null)
                {
                    // Any floating-point kind other than single goes to the double-precision
                    // __nv_fmin.
                    if (t.FloatingPoint.Kind.IsSingle)
                    {
                        return FSharpOption<IRValue>.Some(BuildLibDeviceCall(context, "__nv_fminf", v0, v1));
                    }
                    return FSharpOption<IRValue>.Some(BuildLibDeviceCall(context, "__nv_fmin", v0, v1));
                }
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FSharpOption<IRValue> BuildMax(IRModuleBuildingContext context, IRValue v0, IRValue v1, Unit unit)
            {
                IRType t = v1.Type;
                if (t.TryInteger != null)
                {
                    bool signed = t.Integer.Signed;
                    // Uses the same width and signedness dispatch as BuildMin, so an unsigned
                    // 64-bit value picks __nv_ullmax.
                    switch (t.Integer.Bits)
                    {
                        case 32:
                            return FSharpOption<IRValue>.Some(BuildLibDeviceCall(context, signed ? "__nv_max" : "__nv_umax", v0, v1));
                        case 64:
                            return FSharpOption<IRValue>.Some(BuildLibDeviceCall(context, signed ? "__nv_llmax" : "__nv_ullmax", v0, v1));
                        default:
                            return null;
                    }
                }
                if (t.TryFloatingPoint != null)
                {
                    // Single precision picks __nv_fmaxf; every other floating-point kind picks
                    // __nv_fmax.
                    return FSharpOption<IRValue>.Some(BuildLibDeviceCall(context, t.FloatingPoint.Kind.IsSingle ? "__nv_fmaxf" : "__nv_fmax", v0, v1));
                }
                return null;
            }

            /// <summary>
            /// Looks up the LibDevice method by its exact name through reflection and wraps the
            /// operands' quotation expressions into a call expression. The list is consed so that
            /// v1 becomes the first argument and v0 the second. IRInstructionBuilder then builds
            /// that call like any other quoted call, so the emitted code is whatever it produces
            /// for that method.
            /// </summary>
            private static IRValue BuildLibDeviceCall(IRModuleBuildingContext context, string name, IRValue v0, IRValue v1)
            {
                MethodInfo method = typeof(LibDevice).GetMethod(name);
                FSharpList<FSharpExpr> args = FSharpList<FSharpExpr>.Cons(v1.Properties.Expr, FSharpList<FSharpExpr>.Cons(v0.Properties.Expr, FSharpList<FSharpExpr>.Empty));
                return IRInstructionBuilder.Instance.Build(context, FSharpExpr.Call(method, args));
            }

            /// <summary>
            /// Max uses the same forwarding as the other operator properties and pairs with
            /// BuildMax above.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorMax
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return CudaBuilderRegistry.CustomBuilderTables.OperatorMax; }
            }
        }
    }
}
