/*
 * Translates branch-family IL instructions into LLVM IR for the function being built, and closes
 * IL blocks that end without a jump of their own. TryBuildBranchInstruction returns None for
 * opcodes it does not handle, so the caller can tell they were not emitted here; otherwise it
 * emits code and returns Some. The evaluation stack is carried between blocks: each jump into a
 * labelled block records the source LLVM block and a snapshot of context.StackValue through
 * AddBranchIncoming. A conditional branch splits the current block into then, else and continue
 * blocks. It leaves the builder at the continue block, so later instructions of the same IL block
 * are emitted there. ResolveJumpTargetName turns an instruction's offset operand into a label
 * name, which keys context.BlockMap.
 */
namespace Alea
{
    using System;
    using System.IO;
    using System.Reflection.Emit;
    using Microsoft.FSharp.Core;
    using Alea.IL;

    public static partial class ILBuilders
    {
        internal sealed partial class CIRBranchInstructionBuilder
        {
            /// <summary>
            /// Dispatches on membership of the opcode in several opcode sets, in a fixed order, so
            /// an opcode present in more than one set takes the first matching path. It returns
            /// None when nothing is emitted and Some(()) once IR is built. It throws when a
            /// comparison cannot be built, when the opcode matches no case, or when the condition
            /// is not boolean.
            /// </summary>
            internal static FSharpOption<Unit> TryBuildBranchInstruction(CIRFunctionBuildingContext context, CIRBasicBlockBuilder block, Instruction instruction)
            {
                if (!IsBranchOpCode(instruction.OpCode))
                {
                    // A null FSharpOption is None; no IR has been emitted at this point.
                    return null;
                }

                OpCode opCode = instruction.OpCode;

                // Opcodes in BranchOpCodes end the function rather than jump. A void return type
                // hands ReturnBuilder a Nop, and any other return type hands it the value that
                // StackValue.CreateValue produces for that type.
                if (BranchOpCodes.Contains(opCode))
                {
                    Constructs.IRType returnType = context.ReturnTypeValue;
                    if (returnType.TryVoid != null)
                    {
                        context.ReturnBuilder.Invoke(Builders.IRCommonInstructionBuilder.Instance.BuildNop(context.ModuleContext));
                    }
                    else
                    {
                        context.ReturnBuilder.Invoke(context.StackValue.CreateValue(context.ReturnTypeValue));
                    }
                    return FSharpOption<Unit>.Some(null);
                }

                // For an unconditional jump, the target's incoming list is given this block and
                // the current stack before the br is emitted. The br terminates the block.
                if (UnconditionalBranchOpCodes.Contains(opCode))
                {
                    string targetName = ResolveJumpTargetName(context, instruction);
                    CIRBasicBlockBuilder target = context.BlockMap[targetName];
                    target.AddBranchIncoming(block.LLVMBasicBlock, context.StackValue.Snapshot());
                    IntPtr builder = context.ModuleContext.IRBuilder.LLVM;
                    IntPtr targetBlock = target.LLVMBasicBlock;
                    LLVMInterop.BuildBr.Value.Invoke(builder, targetBlock);
                    // Once the stack's values are recorded for the target, the stack is cleared,
                    // which keeps a later EnsureEmpty in BuildBlockTerminator from failing for
                    // this block.
                    context.StackValue.Clear();
                    return FSharpOption<Unit>.Some(null);
                }

                // Supported opcodes outside BranchGreaterUnsignedOpCodes also yield None, and
                // nothing has been popped or emitted for them.
                if (!BranchGreaterUnsignedOpCodes.Contains(opCode))
                {
                    return null;
                }

                Tuple<Constructs.IRValue, bool> conditionAndFlag;
                Tuple<Constructs.IRValue, Constructs.IRValue> operands;
                FSharpOption<Constructs.IRValue> comparison;

                // Each case yields a condition value and a flag read from embedded data. The flag
                // decides which of the then/else blocks falls through to the continue block.
                // One-operand cases pop a single value. Comparison cases pop a pair and pass Item1
                // and Item2 in that order, plus whether the opcode is in BranchShortOpCodes, to
                // the context's comparison.
                if (BranchIfTrueOpCodes.Contains(opCode))
                {
                    conditionAndFlag = new Tuple<Constructs.IRValue, bool>(PopValue(context, null), Licensing.EmbeddedData.ReadInt32(50495) != 0);
                }
                else if (BranchIfFalseOpCodes.Contains(opCode))
                {
                    conditionAndFlag = new Tuple<Constructs.IRValue, bool>(PopValue(context, null), Licensing.EmbeddedData.ReadInt32(50503) != 0);
                }
                else if (BranchGreaterOpCodes.Contains(opCode))
                {
                    operands = PopValuePair(context, null);
                    // OptionModule.Map applies the tagger object only to a Some result, so a
                    // failed comparison still arrives here as None and is caught by the check
                    // below.
                    comparison = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(new BranchGreaterLocationTagger(context), context.TryCompareGreater(operands.Item1, operands.Item2, BranchShortOpCodes.Contains(opCode)));
                    if (comparison == null)
                    {
                        throw new Exception(Licensing.StringPool.ReadString(51955));
                    }
                    conditionAndFlag = new Tuple<Constructs.IRValue, bool>(comparison.Value, Licensing.EmbeddedData.ReadInt32(50515) != 0);
                }
                else if (BranchNotEqualOpCodes.Contains(opCode))
                {
                    operands = PopValuePair(context, null);
                    // Unlike the other comparison cases, the not-equal result is used as returned,
                    // without a tagger object.
                    comparison = context.TryCompareNotEqual(operands.Item1, operands.Item2, BranchShortOpCodes.Contains(opCode));
                    if (comparison == null)
                    {
                        throw new Exception(Licensing.StringPool.ReadString(51976));
                    }
                    conditionAndFlag = new Tuple<Constructs.IRValue, bool>(comparison.Value, Licensing.EmbeddedData.ReadInt32(50527) != 0);
                }
                else if (BranchGreaterOrEqualOpCodes.Contains(opCode))
                {
                    operands = PopValuePair(context, null);
                    comparison = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(new BranchGreaterOrEqualLocationTagger(context), context.TryCompareGreaterOrEqual(operands.Item1, operands.Item2, BranchShortOpCodes.Contains(opCode)));
                    if (comparison == null)
                    {
                        throw new Exception(Licensing.StringPool.ReadString(51997));
                    }
                    conditionAndFlag = new Tuple<Constructs.IRValue, bool>(comparison.Value, Licensing.EmbeddedData.ReadInt32(50539) != 0);
                }
                else if (BranchEqualOpCodes.Contains(opCode))
                {
                    operands = PopValuePair(context, null);
                    comparison = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(new BranchEqualLocationTagger(context), context.TryCompareEqual(operands.Item1, operands.Item2, BranchShortOpCodes.Contains(opCode)));
                    if (comparison == null)
                    {
                        throw new Exception(Licensing.StringPool.ReadString(52018));
                    }
                    conditionAndFlag = new Tuple<Constructs.IRValue, bool>(comparison.Value, Licensing.EmbeddedData.ReadInt32(50551) != 0);
                }
                else if (BranchLessOpCodes.Contains(opCode))
                {
                    operands = PopValuePair(context, null);
                    comparison = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(new BranchLessLocationTagger(context), context.TryCompareLess(operands.Item1, operands.Item2, BranchShortOpCodes.Contains(opCode)));
                    if (comparison == null)
                    {
                        throw new Exception(Licensing.StringPool.ReadString(52039));
                    }
                    conditionAndFlag = new Tuple<Constructs.IRValue, bool>(comparison.Value, Licensing.EmbeddedData.ReadInt32(50563) != 0);
                }
                else if (BranchLessOrEqualOpCodes.Contains(opCode))
                {
                    operands = PopValuePair(context, null);
                    comparison = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(new BranchLessOrEqualLocationTagger(context), context.TryCompareLessOrEqual(operands.Item1, operands.Item2, BranchShortOpCodes.Contains(opCode)));
                    if (comparison == null)
                    {
                        throw new Exception(Licensing.StringPool.ReadString(52060));
                    }
                    conditionAndFlag = new Tuple<Constructs.IRValue, bool>(comparison.Value, Licensing.EmbeddedData.ReadInt32(50575) != 0);
                }
                else
                {
                    // An opcode that matches no set is formatted into a message with a format
                    // string and passed to FailWithValueAndFlag; its result would be taken as the
                    // condition pair.
                    conditionAndFlag = PrintfModule.PrintFormatToStringThen<Tuple<Constructs.IRValue, bool>, FSharpFunc<OpCode, Tuple<Constructs.IRValue, bool>>>(
                        new FailWithValueAndFlag(),
                        new PrintfFormat<FSharpFunc<OpCode, Tuple<Constructs.IRValue, bool>>, Unit, string, Tuple<Constructs.IRValue, bool>, OpCode>(Licensing.StringPool.ReadString(52081))).Invoke(opCode);
                }

                bool fallThroughOnTrue = conditionAndFlag.Item2;
                Constructs.IRValue condition = conditionAndFlag.Item1;
                Constructs.IRType conditionType = condition.Type;
                // The conditional br needs a boolean condition. If TryBool is None, the
                // instruction and the condition are printed to Console.Out before the exception is
                // thrown.
                if (conditionType.TryBool == null)
                {
                    PrintfFormat<FSharpFunc<Instruction, Unit>, TextWriter, Unit, Unit> instructionFormat = new PrintfFormat<FSharpFunc<Instruction, Unit>, TextWriter, Unit, Unit, Instruction>(Licensing.StringPool.ReadString(52100));
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Instruction, Unit>>(Console.Out, instructionFormat).Invoke(instruction);
                    PrintfFormat<FSharpFunc<Constructs.IRValue, Unit>, TextWriter, Unit, Unit> valueFormat = new PrintfFormat<FSharpFunc<Constructs.IRValue, Unit>, TextWriter, Unit, Unit, Constructs.IRValue>(Licensing.StringPool.ReadString(52135));
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Constructs.IRValue, Unit>>(Console.Out, valueFormat).Invoke(condition);
                    throw new Exception(Licensing.StringPool.ReadString(52156));
                }

                string jumpTargetName = ResolveJumpTargetName(context, instruction);
                CIRBasicBlockBuilder jumpTarget = context.BlockMap[jumpTargetName];
                // The three new blocks are placed relative to the block the builder is in now.
                // That block still has no terminator, so the conditional br can be added to it
                // after the then and else bodies are built.
                IntPtr currentBlock = LLVMInterop.GetInsertBlock.Value.Invoke(context.ModuleContext.IRBuilder.LLVM);
                IntPtr continueBlock = LLVMInterop.LLVMInsertBasicBlockAfterInContext(context.ModuleContext.IRContext.LLVM, currentBlock, Licensing.StringPool.ReadString(52195));
                IntPtr elseBlock = LLVMInterop.InsertBasicBlockInContext.Value.Invoke(context.ModuleContext.IRContext.LLVM, continueBlock, Licensing.StringPool.ReadString(52208));
                IntPtr thenBlock = LLVMInterop.InsertBasicBlockInContext.Value.Invoke(context.ModuleContext.IRContext.LLVM, elseBlock, Licensing.StringPool.ReadString(52223));

                // The then and else blocks each hold only one br. With the flag true, a true
                // condition goes then→continue and a false one goes else→jump target. With the
                // flag false, true goes to the jump target and false to continue.
                LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.ModuleContext.IRBuilder.LLVM, thenBlock);
                if (fallThroughOnTrue)
                {
                    BuildBranchToLLVMBlock(context, continueBlock, null);
                }
                else
                {
                    // BuildBranchToBlock records the builder's current block, here thenBlock, as
                    // the incoming edge, not the original IL block. The stack is not cleared, so
                    // the continue path still sees the same values.
                    BuildBranchToBlock(context, jumpTarget, null);
                }

                LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.ModuleContext.IRBuilder.LLVM, elseBlock);
                if (fallThroughOnTrue)
                {
                    // Here the recorded incoming block is elseBlock, for the same reason as in the
                    // then branch.
                    BuildBranchToBlock(context, jumpTarget, null);
                }
                else
                {
                    BuildBranchToLLVMBlock(context, continueBlock, null);
                }

                // The builder goes back to the original block to add the conditional br: a true
                // condition enters thenBlock and a false one enters elseBlock.
                LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.ModuleContext.IRBuilder.LLVM, currentBlock);
                IntPtr builderHandle = context.ModuleContext.IRBuilder.LLVM;
                IntPtr conditionHandle = condition.LLVM;
                context.TagDebugLocation(LLVMInterop.BuildCondBr.Value.Invoke(builderHandle, conditionHandle, thenBlock, elseBlock));
                // Emission then continues in the continue block, which the rest of this IL block's
                // instructions extend.
                LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.ModuleContext.IRBuilder.LLVM, continueBlock);
                return FSharpOption<Unit>.Some(null);
            }

            /// <summary>
            /// Runs with the last instruction of an IL block. Unless its flow control is Branch or
            /// the FlowControl value compared against an integer from embedded data, the block
            /// falls into block.Next. In that case it emits a br, records this block and the stack
            /// snapshot as an incoming edge of the next block, and clears the stack. Either way the
            /// stack must be empty when it ends.
            /// </summary>
            internal static void BuildBlockTerminator(CIRFunctionBuildingContext context, CIRBasicBlockBuilder block, Instruction lastInstruction)
            {
                OpCode opCode = lastInstruction.OpCode;
                FlowControl flowControl = opCode.FlowControl;
                if (flowControl != FlowControl.Branch && (int)flowControl != Licensing.EmbeddedData.ReadInt32(50579))
                {
                    CIRBasicBlockBuilder next = block.Next;
                    IntPtr builder = context.ModuleContext.IRBuilder.LLVM;
                    IntPtr nextBlock = next.LLVMBasicBlock;
                    // The br is emitted before AddBranchIncoming here, the reverse of the
                    // unconditional-jump case. Both read the same block handle and the same stack.
                    context.TagDebugLocation(LLVMInterop.BuildBr.Value.Invoke(builder, nextBlock));
                    next.AddBranchIncoming(block.LLVMBasicBlock, context.StackValue.Snapshot());
                    context.StackValue.Clear();
                }
                context.StackValue.EnsureEmpty();
            }

            /// <summary>
            /// IsBranchOpCode checks membership in SupportedOpCodes only, which is wider than the
            /// set of opcodes that TryBuildBranchInstruction actually emits code for.
            /// </summary>
            internal static bool IsBranchOpCode(OpCode opCode)
            {
                return SupportedOpCodes.Contains(opCode);
            }

            /// <summary>
            /// Reads the jump offset from the operand at a width chosen by the opcode set.
            /// ResolveJumpOffset turns it into a position relative to the instruction, the label
            /// table resolves that position, and the label's Name is returned for use as a BlockMap
            /// key.
            /// </summary>
            internal static string ResolveJumpTargetName(CIRFunctionBuildingContext context, Instruction instruction)
            {
                OpCode opCode = instruction.OpCode;
                int offset;
                if (BranchLessUnsignedOpCodes.Contains(opCode))
                {
                    // Converting the sbyte to int keeps its sign, so an operand byte 0xFB gives
                    // offset -5, a backward jump.
                    offset = instruction.UnboxOperandAs<sbyte>();
                }
                else if (BranchSwitchOpCodes.Contains(opCode))
                {
                    offset = instruction.UnboxOperandAs<int>();
                }
                else
                {
                    // Any other opcode is formatted into a message and passed to
                    // ThrowingIntFunction in place of an offset.
                    offset = PrintfModule.PrintFormatToStringThen<int, FSharpFunc<OpCode, int>>(
                        new ThrowingIntFunction(),
                        new PrintfFormat<FSharpFunc<OpCode, int>, Unit, string, int, OpCode>(Licensing.StringPool.ReadString(52238))).Invoke(opCode);
                }
                return context.DisassemblyData.Labels.Resolve(instruction.ResolveJumpOffset(offset)).Name;
            }

            /// <summary>
            /// Jumps to the block of an IL label. The target records the jump's block together with the
            /// stack as it is now, so the values left on it reach the target's entry merge.
            /// </summary>
            internal static void BuildBranchToBlock(CIRFunctionBuildingContext context, CIRBasicBlockBuilder target, Unit unit)
            {
                IntPtr builder = context.ModuleContext.IRBuilder.LLVM;
                // The insert block is read from the builder rather than passed in, so whichever
                // helper block the builder is positioned in becomes the incoming edge that the
                // target records.
                target.AddBranchIncoming(LLVMInterop.GetInsertBlock.Value.Invoke(builder), context.StackValue.Snapshot());
                context.TagDebugLocation(LLVMInterop.BuildBr.Value.Invoke(builder, target.LLVMBasicBlock));
            }

            /// <summary>Jumps to an LLVM block of the branch itself, which takes the stack as it is.</summary>
            internal static void BuildBranchToLLVMBlock(CIRFunctionBuildingContext context, IntPtr target, Unit unit)
            {
                // Only the br and its debug location are emitted. No incoming edge or stack
                // snapshot is recorded, because the continue block is not a labelled IL block.
                context.TagDebugLocation(LLVMInterop.BuildBr.Value.Invoke(context.ModuleContext.IRBuilder.LLVM, target));
            }
        }
    }
}
