using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class ILBuilders
    {
        /// <summary>Builder that focuses on store instructions.</summary>
        [Serializable]
        internal sealed class CIRStoreInstructionBuilder
        {
            /// <summary>
            /// The short indexed forms and the general stloc and stloc.s forms all count as local
            /// stores.
            /// </summary>
            internal static HashSet<OpCode> StoreLocalOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stloc_0,
                OpCodes.Stloc_1,
                OpCodes.Stloc_2,
                OpCodes.Stloc_3,
                OpCodes.Stloc_S,
                OpCodes.Stloc
            };

            internal static HashSet<OpCode> StoreArgumentOpCodes = new HashSet<OpCode>
            {
                OpCodes.Starg,
                OpCodes.Starg_S
            };

            internal static HashSet<OpCode> StoreFieldOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stfld
            };

            /// <summary>
            /// Stelem with a type token and the typed stelem.* forms are grouped together, and
            /// stelem.ref is included as well.
            /// </summary>
            internal static HashSet<OpCode> StoreElementOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stelem,
                OpCodes.Stelem_I,
                OpCodes.Stelem_I1,
                OpCodes.Stelem_I2,
                OpCodes.Stelem_I4,
                OpCodes.Stelem_I8,
                OpCodes.Stelem_R4,
                OpCodes.Stelem_R8,
                OpCodes.Stelem_Ref
            };

            internal static HashSet<OpCode> StoreIndirectOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stind_I,
                OpCodes.Stind_I1,
                OpCodes.Stind_I2,
                OpCodes.Stind_I4,
                OpCodes.Stind_I8,
                OpCodes.Stind_R4,
                OpCodes.Stind_R8,
                OpCodes.Stind_Ref
            };

            internal static HashSet<OpCode> StoreStaticOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stsfld
            };

            /// <summary>
            /// Takes the union of the store groups, so each opcode is counted once whatever group
            /// it came from.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
                new[]
                {
                    StoreLocalOpCodes,
                    StoreArgumentOpCodes,
                    StoreFieldOpCodes,
                    StoreElementOpCodes,
                    StoreIndirectOpCodes,
                    StoreStaticOpCodes
                }.SelectMany(set => set));

            internal static bool IsSupported(OpCode code)
            {
                return SupportedOpCodes.Contains(code);
            }
        }

        /// <summary>Builder that focuses on constant instructions.</summary>
        [Serializable]
        internal sealed class CIRConstantInstructionBuilder
        {
            internal static HashSet<OpCode> IntegerConstantOpCodes = new HashSet<OpCode>
            {
                OpCodes.Ldc_I4_S,
                OpCodes.Ldc_I4
            };

            /// <summary>
            /// Holds the integer operand opcodes plus -1, float and double loads. The small-integer
            /// opcodes are not listed here and are matched by range in IsSmallIntConstant instead.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(IntegerConstantOpCodes)
            {
                OpCodes.Ldc_I4_M1,
                OpCodes.Ldc_R4,
                OpCodes.Ldc_R8
            };

            /// <summary>
            /// Pushes one IR constant onto the evaluation stack and returns Some(()). Returns None,
            /// pushing nothing, for any opcode this builder does not handle. The checks run in
            /// order: small integers, operand-carrying integers, -1, then float and double.
            /// </summary>
            internal static FSharpOption<Unit> TryBuildConstant(CIRFunctionBuildingContext context, CIRBasicBlockBuilder blockBuilder, IL.Instruction inst)
            {
                if (IsSupported(inst.OpCode))
                {
                    OpCode code = inst.OpCode;
                    Constructs.IRValue value;
                    if (IsSmallIntConstant(code))
                    {
                        // The small-integer opcodes ldc.i4.0 through ldc.i4.8 carry no operand, so
                        // the value comes from the opcode's distance from ldc.i4.0. This relies on
                        // their encodings being consecutive. For example, ldc.i4.3 gives 3 - 0 =
                        // 3.
                        int diff = code.Value - OpCodes.Ldc_I4_0.Value;
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, diff);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    if (IntegerConstantOpCodes.Contains(code))
                    {
                        // ldc.i4.s and ldc.i4 both read their value from the instruction operand,
                        // unboxed here as int.
                        int intValue = inst.UnboxOperandAs<int>();
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, intValue);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    // ldc.i4.m1 has no operand, so the constant -1 is supplied directly.
                    if (code == OpCodes.Ldc_I4_M1)
                    {
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, -1);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    if (code == OpCodes.Ldc_R4)
                    {
                        float singleValue = inst.UnboxOperandAs<float>();
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, singleValue);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    if (code == OpCodes.Ldc_R8)
                    {
                        double doubleValue = inst.UnboxOperandAs<double>();
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, doubleValue);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    // This is reached only if SupportedOpCodes gains an opcode that none of the
                    // branches above handle.
                    return null;
                }
                return null;
            }

            internal static bool IsSmallIntConstant(OpCode code)
            {
                // This range covers exactly ldc.i4.0 through ldc.i4.8. ldc.i4.m1 encodes just
                // below ldc.i4.0, so it falls outside the range and is handled by its own branch
                // in TryBuildConstant.
                if (code.Value >= OpCodes.Ldc_I4_0.Value && code.Value <= OpCodes.Ldc_I4_8.Value) return true;
                else return false;
            }

            internal static bool IsSupported(OpCode code)
            {
                // The set lookup is tried first. Anything not in the set still counts as supported
                // when it is in the ldc.i4.0 to ldc.i4.8 range.
                if (SupportedOpCodes.Contains(code)) return true;
                else return IsSmallIntConstant(code);
            }
        }

        /// <summary>Builder that focuses on conversion instructions.</summary>
        [Serializable]
        internal sealed class CIRConversionInstructionBuilder
        {
            /// <summary>
            /// Lists both the plain conversions and the overflow-checking ones, signed and _Un.
            /// Membership here only decides whether an opcode is supported and does not separate
            /// the kinds.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>
            {
                OpCodes.Conv_I1,
                OpCodes.Conv_I2,
                OpCodes.Conv_I4,
                OpCodes.Conv_I8,
                OpCodes.Conv_R4,
                OpCodes.Conv_R8,
                OpCodes.Conv_R_Un,
                OpCodes.Conv_U1,
                OpCodes.Conv_U2,
                OpCodes.Conv_U4,
                OpCodes.Conv_U8,
                OpCodes.Conv_U,
                OpCodes.Conv_I,
                OpCodes.Conv_Ovf_I1_Un,
                OpCodes.Conv_Ovf_I2_Un,
                OpCodes.Conv_Ovf_I4_Un,
                OpCodes.Conv_Ovf_I8_Un,
                OpCodes.Conv_Ovf_I1,
                OpCodes.Conv_Ovf_I2,
                OpCodes.Conv_Ovf_I4,
                OpCodes.Conv_Ovf_I8,
                OpCodes.Conv_Ovf_U1_Un,
                OpCodes.Conv_Ovf_U2_Un,
                OpCodes.Conv_Ovf_U4_Un,
                OpCodes.Conv_Ovf_U8_Un,
                OpCodes.Conv_Ovf_I_Un,
                OpCodes.Conv_Ovf_U_Un,
                OpCodes.Conv_Ovf_U1,
                OpCodes.Conv_Ovf_U2,
                OpCodes.Conv_Ovf_U4,
                OpCodes.Conv_Ovf_U8,
                OpCodes.Conv_Ovf_I,
                OpCodes.Conv_Ovf_U
            };

            internal static bool IsSupported(OpCode code)
            {
                return SupportedOpCodes.Contains(code);
            }
        }

        /// <summary>Builder that focuses on arithmetic and logical instructions.</summary>
        [Serializable]
        internal sealed class CIRArithmeticInstructionBuilder
        {
            internal static HashSet<OpCode> AddOpCodes = new HashSet<OpCode>
            {
                OpCodes.Add,
                OpCodes.Add_Ovf,
                OpCodes.Add_Ovf_Un
            };

            internal static HashSet<OpCode> SubtractOpCodes = new HashSet<OpCode>
            {
                OpCodes.Sub,
                OpCodes.Sub_Ovf,
                OpCodes.Sub_Ovf_Un
            };

            internal static HashSet<OpCode> MultiplyOpCodes = new HashSet<OpCode>
            {
                OpCodes.Mul,
                OpCodes.Mul_Ovf,
                OpCodes.Mul_Ovf_Un
            };

            internal static HashSet<OpCode> DivideOpCodes = new HashSet<OpCode>
            {
                OpCodes.Div,
                OpCodes.Div_Un
            };

            internal static HashSet<OpCode> RemainderOpCodes = new HashSet<OpCode>
            {
                OpCodes.Rem,
                OpCodes.Rem_Un
            };

            internal static HashSet<OpCode> AndOpCodes = new HashSet<OpCode>
            {
                OpCodes.And
            };

            internal static HashSet<OpCode> OrOpCodes = new HashSet<OpCode>
            {
                OpCodes.Or
            };

            internal static HashSet<OpCode> XorOpCodes = new HashSet<OpCode>
            {
                OpCodes.Xor
            };

            internal static HashSet<OpCode> ShiftLeftOpCodes = new HashSet<OpCode>
            {
                OpCodes.Shl
            };

            internal static HashSet<OpCode> ShiftRightOpCodes = new HashSet<OpCode>
            {
                OpCodes.Shr,
                OpCodes.Shr_Un
            };

            internal static HashSet<OpCode> NegateOpCodes = new HashSet<OpCode>
            {
                OpCodes.Neg
            };

            internal static HashSet<OpCode> NotOpCodes = new HashSet<OpCode>
            {
                OpCodes.Not
            };

            /// <summary>
            /// This set is not added to SupportedOpCodes because its members are already in
            /// AddOpCodes. It only marks the overflow-checking adds.
            /// </summary>
            internal static HashSet<OpCode> AddOverflowOpCodes = new HashSet<OpCode>
            {
                OpCodes.Add_Ovf,
                OpCodes.Add_Ovf_Un
            };

            /// <summary>
            /// Like AddOverflowOpCodes, this is a flag-only subset, here of MultiplyOpCodes.
            /// </summary>
            internal static HashSet<OpCode> MultiplyOverflowOpCodes = new HashSet<OpCode>
            {
                OpCodes.Mul_Ovf,
                OpCodes.Mul_Ovf_Un
            };

            /// <summary>
            /// Takes the union of the operation groups. The Unsigned and Overflow sets are left out
            /// because they only refine opcodes already included here.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
                new[]
                {
                    AddOpCodes,
                    SubtractOpCodes,
                    MultiplyOpCodes,
                    DivideOpCodes,
                    RemainderOpCodes,
                    AndOpCodes,
                    OrOpCodes,
                    XorOpCodes,
                    ShiftLeftOpCodes,
                    ShiftRightOpCodes,
                    NegateOpCodes,
                    NotOpCodes
                }.SelectMany(set => set));

            /// <summary>
            /// This set is a flag-only subset of SupportedOpCodes. It marks the opcodes that need
            /// unsigned handling, both the overflow-checking _Un forms and div.un, rem.un and
            /// shr.un.
            /// </summary>
            internal static HashSet<OpCode> UnsignedOpCodes = new HashSet<OpCode>
            {
                OpCodes.Add_Ovf_Un,
                OpCodes.Sub_Ovf_Un,
                OpCodes.Mul_Ovf_Un,
                OpCodes.Div_Un,
                OpCodes.Rem_Un,
                OpCodes.Shr_Un
            };

            internal static bool IsSupported(OpCode code)
            {
                return SupportedOpCodes.Contains(code);
            }
        }

        /// <summary>Builder that focuses on comparison instructions.</summary>
        [Serializable]
        internal sealed class CIRCompareInstructionBuilder
        {
            internal static HashSet<OpCode> CompareEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Ceq
            };

            /// <summary>
            /// This set holds the greater-than compares. TryBuildCompare sends these to BuildCgt.
            /// </summary>
            internal static HashSet<OpCode> CompareNotEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Cgt,
                OpCodes.Cgt_Un
            };

            internal static HashSet<OpCode> CompareLessOpCodes = new HashSet<OpCode>
            {
                OpCodes.Clt,
                OpCodes.Clt_Un
            };

            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
                new[]
                {
                    CompareEqualOpCodes,
                    CompareNotEqualOpCodes,
                    CompareLessOpCodes
                }.SelectMany(set => set));

            /// <summary>
            /// This set is not part of SupportedOpCodes. It only selects unsigned semantics for
            /// opcodes that are already supported.
            /// </summary>
            internal static HashSet<OpCode> UnsignedCompareOpCodes = new HashSet<OpCode>
            {
                OpCodes.Cgt_Un,
                OpCodes.Clt_Un
            };

            /// <summary>
            /// Pops two operands, builds one comparison and pushes its result. If the context's
            /// build step yields None, this returns None and pushes nothing, although the operands
            /// have already been popped. Opcodes outside SupportedOpCodes return None before
            /// anything is popped.
            /// </summary>
            internal static FSharpOption<Unit> TryBuildCompare(CIRFunctionBuildingContext context, CIRBasicBlockBuilder blockBuilder, IL.Instruction inst)
            {
                if (IsSupported(inst.OpCode))
                {
                    OpCode code = inst.OpCode;
                    Tuple<Constructs.IRValue, Constructs.IRValue> operands;
                    FSharpOption<Constructs.IRValue> result;

                    if (CompareEqualOpCodes.Contains(code))
                    {
                        // The unsigned flag is always false here, because ceq is not in
                        // UnsignedCompareOpCodes.
                        operands = PopOperands(context, null);
                        // The built comparison is passed through the forwarder before it is
                        // pushed, and a None result skips the push.
                        result = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(
                            new ContextValueForwarder13(context),
                            context.BuildCeq(operands.Item1, operands.Item2, UnsignedCompareOpCodes.Contains(code)));
                        if (result == null)
                        {
                            return null;
                        }
                        context.StackValue.Push(result.Value);
                        return FSharpOption<Unit>.Some(null);
                    }

                    if (CompareNotEqualOpCodes.Contains(code))
                    {
                        // The set is named NotEqual, but it holds cgt and cgt.un, and this branch
                        // builds through BuildCgt.
                        operands = PopOperands(context, null);
                        result = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(
                            new ContextValueForwarder14(context),
                            context.BuildCgt(operands.Item1, operands.Item2, UnsignedCompareOpCodes.Contains(code)));
                        if (result == null)
                        {
                            return null;
                        }
                        context.StackValue.Push(result.Value);
                        return FSharpOption<Unit>.Some(null);
                    }

                    if (CompareLessOpCodes.Contains(code))
                    {
                        operands = PopOperands(context, null);
                        result = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(
                            new ContextValueForwarder15(context),
                            context.BuildClt(operands.Item1, operands.Item2, UnsignedCompareOpCodes.Contains(code)));
                        if (result == null)
                        {
                            return null;
                        }
                        context.StackValue.Push(result.Value);
                        return FSharpOption<Unit>.Some(null);
                    }

                    // This is reached only if a supported opcode belongs to none of the three
                    // groups above.
                    return null;
                }
                return null;
            }

            internal static bool IsSupported(OpCode code)
            {
                return SupportedOpCodes.Contains(code);
            }
        }

        /// <summary>Builder that focuses on branch instructions.</summary>
        [Serializable]
        internal sealed partial class CIRBranchInstructionBuilder
        {
            internal static HashSet<OpCode> BranchOpCodes = new HashSet<OpCode>
            {
                OpCodes.Br,
                OpCodes.Br_S
            };

            /// <summary>
            /// Leave and Leave_S are grouped with plain branches as unconditional jumps.
            /// </summary>
            internal static HashSet<OpCode> UnconditionalBranchOpCodes = new HashSet<OpCode>
            {
                OpCodes.Br,
                OpCodes.Br_S,
                OpCodes.Leave,
                OpCodes.Leave_S
            };

            internal static HashSet<OpCode> BranchIfTrueOpCodes = new HashSet<OpCode>
            {
                OpCodes.Brtrue,
                OpCodes.Brtrue_S
            };

            internal static HashSet<OpCode> BranchIfFalseOpCodes = new HashSet<OpCode>
            {
                OpCodes.Brfalse,
                OpCodes.Brfalse_S
            };

            internal static HashSet<OpCode> BranchEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Beq,
                OpCodes.Beq_S
            };

            /// <summary>
            /// Only the unsigned forms of bne exist in IL, so this group has no signed counterpart.
            /// </summary>
            internal static HashSet<OpCode> BranchNotEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Bne_Un,
                OpCodes.Bne_Un_S
            };

            /// <summary>
            /// Each of these groups mixes signed and unsigned forms. The unsigned sets further down
            /// tell them apart.
            /// </summary>
            internal static HashSet<OpCode> BranchGreaterOpCodes = new HashSet<OpCode>
            {
                OpCodes.Bgt,
                OpCodes.Bgt_S,
                OpCodes.Bgt_Un,
                OpCodes.Bgt_Un_S
            };

            internal static HashSet<OpCode> BranchGreaterOrEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Bge,
                OpCodes.Bge_S,
                OpCodes.Bge_Un,
                OpCodes.Bge_Un_S
            };

            internal static HashSet<OpCode> BranchLessOpCodes = new HashSet<OpCode>
            {
                OpCodes.Blt,
                OpCodes.Blt_S,
                OpCodes.Blt_Un,
                OpCodes.Blt_Un_S
            };

            internal static HashSet<OpCode> BranchLessOrEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Ble,
                OpCodes.Ble_S,
                OpCodes.Ble_Un,
                OpCodes.Ble_Un_S
            };

            /// <summary>
            /// This set holds the unsigned greater and greater-or-equal branches, short and long
            /// forms. It is a subset of the groups above and is used only as a flag.
            /// </summary>
            internal static HashSet<OpCode> BranchGreaterUnsignedOpCodes = new HashSet<OpCode>
            {
                OpCodes.Bgt_Un,
                OpCodes.Bgt_Un_S,
                OpCodes.Bge_Un,
                OpCodes.Bge_Un_S
            };

            /// <summary>
            /// This set holds the unsigned less and less-or-equal branches, short and long forms,
            /// and is also a flag-only subset.
            /// </summary>
            internal static HashSet<OpCode> BranchLessUnsignedOpCodes = new HashSet<OpCode>
            {
                OpCodes.Blt_Un,
                OpCodes.Blt_Un_S,
                OpCodes.Ble_Un,
                OpCodes.Ble_Un_S
            };

            internal static HashSet<OpCode> BranchSwitchOpCodes = new HashSet<OpCode>
            {
                OpCodes.Switch
            };

            /// <summary>
            /// This set marks the forms whose target is encoded in a short operand. It cuts across
            /// the condition groups and is not itself part of SupportedOpCodes.
            /// </summary>
            internal static HashSet<OpCode> BranchShortOpCodes = new HashSet<OpCode>
            {
                OpCodes.Br_S,
                OpCodes.Leave_S,
                OpCodes.Brtrue_S,
                OpCodes.Brfalse_S,
                OpCodes.Beq_S,
                OpCodes.Bne_Un_S,
                OpCodes.Bgt_S,
                OpCodes.Bgt_Un_S,
                OpCodes.Bge_S,
                OpCodes.Bge_Un_S,
                OpCodes.Blt_S,
                OpCodes.Blt_Un_S,
                OpCodes.Ble_S,
                OpCodes.Ble_Un_S
            };

            /// <summary>
            /// Br and Br_S appear in both BranchOpCodes and UnconditionalBranchOpCodes, and HashSet
            /// drops the duplicates. The unsigned and short-form sets are left out of the union
            /// because each of their members is already in one of the listed sets.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
                new[]
                {
                    BranchOpCodes,
                    UnconditionalBranchOpCodes,
                    BranchIfTrueOpCodes,
                    BranchIfFalseOpCodes,
                    BranchEqualOpCodes,
                    BranchNotEqualOpCodes,
                    BranchGreaterOpCodes,
                    BranchGreaterOrEqualOpCodes,
                    BranchLessOpCodes,
                    BranchLessOrEqualOpCodes,
                    BranchSwitchOpCodes
                }.SelectMany(set => set));
        }
    }
}
