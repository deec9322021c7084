/*
 * Turns two-operand calls into LLVM instructions: multiply, divide, remainder, comparisons, left
 * shift and bitwise and/or/xor. Each nested builder implements ICustomCallBuilder.Build, accepts
 * exactly two IR operands, looks at the first operand's IR type to pick an LLVMInterop
 * instruction, appends it through the IR builder held by ctx, and wraps the result in an IRValue.
 * Returning null, the F# None, means the builder did not handle the call. AddBuilder and
 * DivideBuilder instead fall back to a static method found by reflection, which is then compiled
 * as an ordinary call. The comparison builders all feed BuildComparison through
 * BuildComparisonCall.
 */
using System;
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
        /// <summary>
        /// Custom builder that emits an integer or floating multiply for two operands of the same
        /// type, and otherwise compiles a matching static method.
        /// </summary>
        [Serializable]
        internal sealed class AddBuilder : ICustomCallBuilder
        {
            /// <summary>
            /// The checks run in order: integer operands, then floating operands, then the
            /// reflection fallback. The first one that applies gives the result.
            /// </summary>
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                // Passes only for a list of exactly two values. For [a; b] the tail is [b], its
                // tail is the empty list, and the empty list's TailOrNull is null. A one-item list
                // fails the second test and a three-item list fails the third.
                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    // Only lhs is tested for integer type. Requiring the same LLVM type handle
                    // makes rhs match, which LLVM needs for a binary instruction.
                    if (lhs.Type.TryInteger != null && lhs.Type.LLVM == rhs.Type.LLVM)
                    {
                        IntPtr builder = ctx.IRBuilder.LLVM;
                        IntPtr arg1 = lhs.LLVM;
                        IntPtr arg2 = rhs.LLVM;
                        // The result keeps lhs's IR type. The empty name lets LLVM number the
                        // value itself.
                        return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildMul.Value.Invoke(builder, arg1, arg2, ""), lhs.Type));
                    }
                }

                // The two-operand test is repeated so that float operands still reach this branch
                // after the integer branch declines them.
                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    if (lhs.Type.TryFloatingPoint != null && lhs.Type.LLVM == rhs.Type.LLVM)
                    {
                        IntPtr builder = ctx.IRBuilder.LLVM;
                        IntPtr arg1 = lhs.LLVM;
                        IntPtr arg2 = rhs.LLVM;
                        return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildFMul.Value.Invoke(builder, arg1, arg2, ""), lhs.Type));
                    }
                }

                // Reached for mismatched types, for types that are neither integer nor floating,
                // or for a wrong operand count. It assumes info is generic with at least two type
                // arguments. OptionModule.Map yields None when FindStaticMethod finds nothing.
                Type[] genericArg = info.GetGenericArguments();
                return OptionModule.Map<MethodInfo, IRValue>(new MethodInfoToIRCallFuncC(ctx, irObject, parsIR), PlatformInterop.ReflectionUtil.FindStaticMethod(info.Name, genericArg[0], genericArg[1], info.ReturnType));
            }
        }

        /// <summary>
        /// Wraps IRInstructionBuilder so that a quotation can be handed on as an F# function that
        /// compiles it within the captured context.
        /// </summary>
        [Serializable]
        internal class QuotationToIRValueFunc : FSharpFunc<FSharpExpr, IRValue>
        {
            public IRModuleBuildingContext ctx;

            internal QuotationToIRValueFunc(IRModuleBuildingContext ctx)
            {
                this.ctx = ctx;
            }

            /// <summary>
            /// Builds the expression with the shared IRInstructionBuilder instance and the stored
            /// ctx.
            /// </summary>
            public override IRValue Invoke(FSharpExpr expr)
            {
                IRInstructionBuilder instance = IRInstructionBuilder.Instance;
                TargetGPU[] gow = this.ctx.CompileOptions.TargetGPUs;
                return instance.Build(this.ctx, expr);
            }
        }

        /// <summary>
        /// F# function that captures the call's context, target object and operands, so it can be
        /// mapped over an optional MethodInfo and compile that method as a call.
        /// </summary>
        [Serializable]
        internal class MethodToIRValueFunc : FSharpFunc<MethodInfo, IRValue>
        {
            public IRModuleBuildingContext ctx;

            public FSharpOption<IRValue> irObject;

            public FSharpList<IRValue> irParams;

            internal MethodToIRValueFunc(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, FSharpList<IRValue> irParams)
            {
                this.ctx = ctx;
                this.irObject = irObject;
                this.irParams = irParams;
            }

            /// <summary>
            /// IRCallBuilder receives a fresh quotation compiler bound to the same ctx, so any body
            /// it compiles goes into the same module.
            /// </summary>
            public override IRValue Invoke(MethodInfo info)
            {
                FSharpFunc<FSharpExpr, IRValue> func = new Overrides.CustomCallBuilders.QuotationToIRValueFunc(this.ctx);
                IRCallBuilder instance = IRCallBuilder.Instance;
                return instance.Build(func, this.ctx, this.irObject, info, this.irParams);
            }
        }

        /// <summary>
        /// Custom builder for division of two same-typed operands. It follows the same order as
        /// AddBuilder: integer, then floating, then the static-method fallback, here through
        /// MethodToIRValueFunc.
        /// </summary>
        [Serializable]
        internal sealed class DivideBuilder : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    if (lhs.Type.TryInteger != null && lhs.Type.LLVM == rhs.Type.LLVM)
                    {
                        // Signedness chooses the instruction: sdiv for signed integers, udiv for
                        // unsigned ones. For i32 values 7 and 2 both give 3, but the same bit
                        // patterns read as -7 and 2 give -3 with sdiv.
                        if (lhs.Type.Integer.Signed)
                        {
                            IntPtr builder = ctx.IRBuilder.LLVM;
                            IntPtr arg1 = lhs.LLVM;
                            IntPtr arg2 = rhs.LLVM;
                            return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildSDiv.Value.Invoke(builder, arg1, arg2, ""), lhs.Type));
                        }
                        IntPtr builder1 = ctx.IRBuilder.LLVM;
                        IntPtr arg11 = lhs.LLVM;
                        IntPtr arg21 = rhs.LLVM;
                        return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildUDiv.Value.Invoke(builder1, arg11, arg21, ""), lhs.Type));
                    }
                }

                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    // Floating operands of one type get fdiv, and the result takes lhs's type.
                    if (lhs.Type.TryFloatingPoint != null && lhs.Type.LLVM == rhs.Type.LLVM)
                    {
                        IntPtr builder = ctx.IRBuilder.LLVM;
                        IntPtr arg1 = lhs.LLVM;
                        IntPtr arg2 = rhs.LLVM;
                        return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildFDiv.Value.Invoke(builder, arg1, arg2, ""), lhs.Type));
                    }
                }

                // Same fallback as AddBuilder: the lookup uses info's name, its first two generic
                // arguments and its return type.
                Type[] genericArg = info.GetGenericArguments();
                return OptionModule.Map<MethodInfo, IRValue>(new MethodToIRValueFunc(ctx, irObject, parsIR), PlatformInterop.ReflectionUtil.FindStaticMethod(info.Name, genericArg[0], genericArg[1], info.ReturnType));
            }
        }

        /// <summary>
        /// Accepts exactly two operands whose LLVM types are equal and hands them to
        /// BuildSameTypeOperand. Any other case returns None.
        /// </summary>
        [Serializable]
        internal sealed class SameTypeOperandBuilder : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> pars)
            {
                // Because of && short-circuiting, the heads are read only after the count checks
                // have passed, so the type comparison never reads from the empty list.
                if ((pars.TailOrNull != null) && ((pars.TailOrNull.TailOrNull != null) && ((pars.TailOrNull.TailOrNull.TailOrNull == null) && (pars.TailOrNull.HeadOrDefault.Type.LLVM == pars.HeadOrDefault.Type.LLVM))))
                {
                    IRValue second = pars.TailOrNull.HeadOrDefault;
                    IRValue first = pars.HeadOrDefault;
                    // The second operand goes first here, and BuildSameTypeOperand names its
                    // parameters rhs, lhs. For [a; b] that yields a rem b.
                    return CustomCallBuilders.BuildSameTypeOperand(ctx, second, first, null);
                }

                return null;
            }
        }

        /// <summary>
        /// Accepts the same shape as SameTypeOperandBuilder and routes the pair to
        /// BuildSameTypeCall.
        /// </summary>
        [Serializable]
        internal sealed class SameTypeCallBuilder : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> pars)
            {
                if ((pars.TailOrNull != null) && ((pars.TailOrNull.TailOrNull != null) && ((pars.TailOrNull.TailOrNull.TailOrNull == null) && (pars.TailOrNull.HeadOrDefault.Type.LLVM == pars.HeadOrDefault.Type.LLVM))))
                {
                    IRValue second = pars.TailOrNull.HeadOrDefault;
                    IRValue first = pars.HeadOrDefault;
                    // Passing second before first matches BuildSameTypeCall's (rhs, lhs)
                    // parameters, so the comparison sees the operands in list order.
                    return CustomCallBuilders.BuildSameTypeCall(ctx, second, first, null);
                }

                return null;
            }
        }

        /// <summary>
        /// x % y for two operands of one type: signed or unsigned remainder for integers, the
        /// floating-point remainder otherwise. The operands arrive second first.
        /// </summary>
        internal static FSharpOption<IRValue> BuildSameTypeOperand(IRModuleBuildingContext ctx, IRValue rhs, IRValue lhs, Unit unitVar)
        {
            IntPtr builder = ctx.IRBuilder.LLVM;
            // Integers pick srem or urem by signedness. For i32 bits -7 and 2, srem gives -1,
            // while urem treats the left operand as 4294967289 and gives 1.
            if (lhs.Type.TryInteger != null)
            {
                IntPtr rem = lhs.Type.Integer.Signed
                    ? LLVMInterop.BuildSRem.Value.Invoke(builder, lhs.LLVM, rhs.LLVM, "")
                    : LLVMInterop.BuildURem.Value.Invoke(builder, lhs.LLVM, rhs.LLVM, "");
                return FSharpOption<IRValue>.Some(new IRValue(rem, lhs.Type));
            }
            if (lhs.Type.TryFloatingPoint != null)
                return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildFRem.Value.Invoke(builder, lhs.LLVM, rhs.LLVM, ""), lhs.Type));
            // Operands that are neither integer nor floating, such as bool or a pointer, give
            // None.
            return null;
        }

        /// <summary>x = y for two operands of one type. The operands arrive second first.</summary>
        internal static FSharpOption<IRValue> BuildSameTypeCall(IRModuleBuildingContext ctx, IRValue rhs, IRValue lhs, Unit unitVar)
        {
            // Passes 32 as both the signed and the unsigned predicate and 1 as the real one, so
            // integer signedness does not change the result.
            return BuildComparison(ctx, lhs, rhs, 32, 32, 1);
        }

        /// <summary>
        /// Compares two operands of one type with the given LLVM predicates: the signed or the
        /// unsigned integer one for integers, booleans and pointers, the ordered real one for
        /// floating point. The result is a bool.
        /// </summary>
        internal static FSharpOption<IRValue> BuildComparison(IRModuleBuildingContext ctx, IRValue lhs, IRValue rhs, int signedPredicate, int unsignedPredicate, int realPredicate)
        {
            IntPtr builder = ctx.IRBuilder.LLVM;
            IRType irBoolType = IRTypeBuilder.Instance.Build(ctx, typeof(bool));
            IntPtr cmp;
            // The floating test comes first. The signed-integer test must come before the next
            // branch, because that branch accepts any integer and would otherwise apply the
            // unsigned predicate to signed values.
            if (lhs.Type.TryFloatingPoint != null)
                cmp = LLVMInterop.BuildFCmp.Value.Invoke(builder, (LLVMInterop.__LLVMRealPredicate__)realPredicate, lhs.LLVM, rhs.LLVM, "");
            else if (lhs.Type.TryInteger != null && lhs.Type.Integer.Signed)
                cmp = LLVMInterop.BuildICmp.Value.Invoke(builder, (LLVMInterop.__LLVMIntPredicate__)signedPredicate, lhs.LLVM, rhs.LLVM, "");
            else if (lhs.Type.TryInteger != null || lhs.Type.TryBool != null || lhs.Type.TryPointer != null)
                cmp = LLVMInterop.BuildICmp.Value.Invoke(builder, (LLVMInterop.__LLVMIntPredicate__)unsignedPredicate, lhs.LLVM, rhs.LLVM, "");
            else
                return null;
            // The i1 result is the register form of bool.
            return FSharpOption<IRValue>.Some(new IRValue(cmp, irBoolType));
        }

        /// <summary>
        /// Shared entry for the comparison builders. It requires exactly two operands with the same
        /// LLVM type and returns None otherwise.
        /// </summary>
        internal static FSharpOption<IRValue> BuildComparisonCall(IRModuleBuildingContext ctx, FSharpList<IRValue> pars, int signedPredicate, int unsignedPredicate, int realPredicate)
        {
            if ((pars.TailOrNull != null) && ((pars.TailOrNull.TailOrNull != null) && ((pars.TailOrNull.TailOrNull.TailOrNull == null) && (pars.TailOrNull.HeadOrDefault.Type.LLVM == pars.HeadOrDefault.Type.LLVM))))
                return BuildComparison(ctx, pars.HeadOrDefault, pars.TailOrNull.HeadOrDefault, signedPredicate, unsignedPredicate, realPredicate);
            return null;
        }

        /// <summary>x &lt;&gt; y</summary>
        [Serializable]
        internal sealed class BinaryOperatorCallBuilder1 : ICustomCallBuilder
        {
            /// <summary>
            /// The three numbers are the signed, unsigned and real predicates, in that order. Here
            /// signed and unsigned get the same value.
            /// </summary>
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> pars)
            {
                return BuildComparisonCall(ctx, pars, 33, 33, 14);
            }
        }

        /// <summary>x &gt; y</summary>
        [Serializable]
        internal sealed class BinaryOperatorCallBuilder2 : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> pars)
            {
                // Tracing the choice: two int32 operands take 38, two uint32 operands take 34, and
                // two doubles take 2.
                return BuildComparisonCall(ctx, pars, 38, 34, 2);
            }
        }

        /// <summary>x &gt;= y</summary>
        [Serializable]
        internal sealed class BinaryOperatorCallBuilder3 : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> pars)
            {
                // An int64 pair takes 39, a bool or pointer pair takes 35, and a float pair takes
                // 3.
                return BuildComparisonCall(ctx, pars, 39, 35, 3);
            }
        }

        /// <summary>x &lt; y</summary>
        [Serializable]
        internal sealed class BinaryOperatorCallBuilder4 : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> pars)
            {
                // A signed pair takes 40, an unsigned, bool or pointer pair takes 36, and a
                // floating pair takes 4.
                return BuildComparisonCall(ctx, pars, 40, 36, 4);
            }
        }

        /// <summary>x &lt;= y</summary>
        [Serializable]
        internal sealed class BinaryOperatorCallBuilder5 : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> pars)
            {
                // A signed pair takes 41, an unsigned, bool or pointer pair takes 37, and a
                // floating pair takes 5.
                return BuildComparisonCall(ctx, pars, 41, 37, 5);
            }
        }

        /// <summary>
        /// Custom builder that shifts an integer left by a second operand. The second operand is
        /// first converted to the width of the first, because LLVM's shl needs both operands of one
        /// type.
        /// </summary>
        [Serializable]
        internal sealed class IntegerToNativeIntBuilder : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    IRType irtyp = lhs.Type;
                    if (irtyp.TryInteger != null)
                    {
                        IRValue converted;
                        // The width of lhs chooses the conversion for rhs. For an i16 lhs, rhs
                        // goes through OperatorToInt16 and the shl is built on i16 values.
                        switch (irtyp.Integer.Bits)
                        {
                            case 8:
                                // The converter takes a one-element operand list and no target
                                // object. Its option result is unwrapped directly.
                                converted = OperatorToIntBuilder.Build(ctx, null, OperatorToInt8.Item1, FSharpList<IRValue>.Cons(rhs, FSharpList<IRValue>.Empty)).Value;
                                break;
                            case 16:
                                converted = OperatorToIntBuilder.Build(ctx, null, OperatorToInt16.Item1, FSharpList<IRValue>.Cons(rhs, FSharpList<IRValue>.Empty)).Value;
                                break;
                            case 32:
                                // At 32 bits, rhs is used as it comes, with no conversion.
                                converted = rhs;
                                break;
                            case 64:
                                converted = OperatorToIntBuilder.Build(ctx, null, OperatorToInt64.Item1, FSharpList<IRValue>.Cons(rhs, FSharpList<IRValue>.Empty)).Value;
                                break;
                            default:
                                // Any other integer width, for example 128, stops compilation with
                                // an exception rather than returning None.
                                throw new System.Exception("unexpected int bits");
                        }
                        IntPtr builder = ctx.IRBuilder.LLVM;
                        IntPtr arg1 = lhs.LLVM;
                        IntPtr arg2 = converted.LLVM;
                        // The shifted value keeps lhs's IR type.
                        return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildShl.Value.Invoke(builder, arg1, arg2, ""), irtyp));
                    }

                    return null;
                }

                return null;
            }
        }

        /// <summary>
        /// For two operands whose first is an integer, delegates to BuildIntegerConversion with the
        /// second operand, the first operand and the first operand's type. Other shapes return
        /// None.
        /// </summary>
        [Serializable]
        internal sealed class IntegerNegateBuilder : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    IRType irtyp = lhs.Type;
                    if (irtyp.TryInteger != null)
                    {
                        // The argument order is second, first, then the first operand's IR type.
                        return CustomCallBuilders.BuildIntegerConversion(ctx, rhs, lhs, irtyp, null);
                    }

                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Emits a bitwise and of two operands. Only lhs is checked for integer type, and the
        /// result takes lhs's type.
        /// </summary>
        [Serializable]
        internal sealed class IntegerBitwiseBuilder : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    IRType irtyp = lhs.Type;
                    if (irtyp.TryInteger != null)
                    {
                        IntPtr builder = ctx.IRBuilder.LLVM;
                        IntPtr arg1 = lhs.LLVM;
                        IntPtr arg2 = rhs.LLVM;
                        // For i8 values 12 and 10 this yields 8.
                        return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildAnd.Value.Invoke(builder, arg1, arg2, ""), lhs.Type));
                    }

                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Emits a bitwise or when the first of two operands is an integer. The result takes lhs's
        /// type.
        /// </summary>
        [Serializable]
        internal sealed class IntegerMinBuilder : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    IRType irtyp = lhs.Type;
                    if (irtyp.TryInteger != null)
                    {
                        IntPtr builder = ctx.IRBuilder.LLVM;
                        IntPtr arg1 = lhs.LLVM;
                        IntPtr arg2 = rhs.LLVM;
                        // For i8 values 12 and 10 this yields 14.
                        return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildOr.Value.Invoke(builder, arg1, arg2, ""), lhs.Type));
                    }

                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Emits a bitwise xor when the first of two operands is an integer. The result takes lhs's
        /// type.
        /// </summary>
        [Serializable]
        internal sealed class IntegerMaxBuilder : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                if ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null)))
                {
                    IRValue rhs = parsIR.TailOrNull.HeadOrDefault;
                    IRValue lhs = parsIR.HeadOrDefault;
                    IRType irtyp = lhs.Type;
                    if (irtyp.TryInteger != null)
                    {
                        IntPtr builder = ctx.IRBuilder.LLVM;
                        IntPtr arg1 = lhs.LLVM;
                        IntPtr arg2 = rhs.LLVM;
                        // For i8 values 12 and 10 this yields 6.
                        return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildXor.Value.Invoke(builder, arg1, arg2, ""), lhs.Type));
                    }

                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Handles only static calls, where irObject is null (the F# None), with exactly two
        /// operands. It passes them second first to TryBuildLibDeviceCall.
        /// </summary>
        [Serializable]
        internal sealed class StaticMethodBuilderA : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                // Any instance call, or any other operand count, returns None.
                if ((irObject == null) && ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null))))
                {
                    IRValue second = parsIR.TailOrNull.HeadOrDefault;
                    IRValue first = parsIR.HeadOrDefault;
                    return CustomCallBuilders.TryBuildLibDeviceCall(ctx, second, first, null);
                }
                return null;
            }
        }

        /// <summary>
        /// Same static, two-operand gate as StaticMethodBuilderA, but it routes the operands,
        /// second first, to BuildLibDeviceIntrinsic.
        /// </summary>
        [Serializable]
        internal sealed class StaticMethodBuilderB : ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> parsIR)
            {
                if ((irObject == null) && ((parsIR.TailOrNull != null) && ((parsIR.TailOrNull.TailOrNull != null) && (parsIR.TailOrNull.TailOrNull.TailOrNull == null))))
                {
                    IRValue second = parsIR.TailOrNull.HeadOrDefault;
                    IRValue first = parsIR.HeadOrDefault;
                    return CustomCallBuilders.BuildLibDeviceIntrinsic(ctx, second, first, null);
                }
                return null;
            }
        }
        }
    }
}
