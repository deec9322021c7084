/*
 * Collects a method's instructions in strict offset order, together with its labels, locals,
 * parameters and return type, and turns them into a text listing or a control-flow graph.
 * BasicBlocks slices the instruction list at labels and after every instruction that does not fall
 * through. It then links each block to its predecessors and successors by following fall-through
 * and resolved branch offsets. Analyze runs the stack and array-access analyzers over that graph
 * and packages the result. The graph is built once and cached, so all instructions and labels must
 * be in place before BasicBlocks is first read.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection.Emit;
using System.Text;
using System;
using System.IO;
using Alea.IL.Assembler;
using Alea.IL.AccessAnalysis;
using Alea.IL.StackAnalysis;

namespace Alea.IL
{
    /// <summary>
    /// A disassembly of specific method, i.e. the CIL instructions with additional information.
    /// </summary>
    public class MethodDisassembly
    {
        /// <summary>
        /// Created on first use of Instructions. It wraps _instructions itself, so later appends
        /// show through it.
        /// </summary>
        private ReadOnlyCollection<Instruction> _readOnlyInstructions;
        private readonly List<Instruction> _instructions;
        
        /// <summary>
        /// Null until BasicBlocks first builds the graph, and not rebuilt afterwards.
        /// </summary>
        private BlockCollection _basicBlocks;
        
        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        public ArgumentValue[] Parameters { get; set; }
        
        /// <summary>
        /// Gets or sets the type of the return value.
        /// </summary>
        /// <value>
        /// The type of the return value.
        /// </value>
        public System.Type ReturnType { get; set; }

        public List<System.Type> Locals { get; }

        public LabelCollection Labels { get; private set; }

        public MethodDisassembly()
        {
            _instructions = new List<Instruction>();
            Labels = new LabelCollection();
            Locals = new List<System.Type>();
        }

        /// <summary>
        /// Provides read-only access to the instructions.
        /// </summary>
        /// <value>The read-only instructions.</value>
        public ReadOnlyCollection<Instruction> Instructions { get { return _readOnlyInstructions ?? (_readOnlyInstructions = new ReadOnlyCollection<Instruction>(_instructions)); } }

        /// <summary>
        /// Escapes only line feeds and tabs, so a string operand stays on one output line. Other
        /// characters pass through unchanged.
        /// </summary>
        private static string __EscapeString(string input)
        {
            StringBuilder builder = new StringBuilder(input);
            builder.Replace("\n", "\\n");
            builder.Replace("\t", "\\t");
            return builder.ToString();
        }

        /// <summary>
        /// Writes one line per instruction: the label or blank padding, the offset as eight digits,
        /// the padded opcode name, then the operand.
        /// </summary>
        public void __PrettyPrint(TextWriter writer)
        {
            StringBuilder statement = new StringBuilder();
            //locals
            if (Locals.Count > 0)
            {
                writer.WriteLine("    .locals init (\n{0})");
                for (int i = 0; i < Locals.Count; i++)
                {
                    writer.WriteLine("\t[{0}] {1}", i, Locals[i]);
                }
            }
            foreach (Instruction instruction in Instructions)
            {
                Label label = Labels.Resolve(instruction.Offset);
                if (label != null)
                {
                    // A label such as L_0042 takes four spaces, six characters, a colon and two
                    // spaces, which is 13 columns and matches the blank padding below.
                    statement.AppendFormat("    {0}:  ", label);
                }
                else
                {
                    statement.Append(' ', 13);
                }
                // Argument 1 is the offset, so offset 26 prints as 00000026 before the padded
                // opcode name.
                statement.AppendFormat("{1:D8} {0}  ", instruction.OpCode.Name.PadRight(OpCodeServices.OpCodePadding, ' '), instruction.Offset);
                if (instruction.Operand != null)
                {
                    switch (instruction.OpCode.FlowControl)
                    {
                        case FlowControl.Branch:
                        case FlowControl.Cond_Branch:
                            if (instruction.OpCode == OpCodes.Switch)
                            {
                                // This is a switch statement, i.e. the jump targets are not represented in the operand but must be looked up in the consuming instruction
                                // Since the jump targets may not all be part of the same basic block, we only rely on jumps that leave the basic block
                                var jumpTargets = ((int[])instruction.Operand).Select(offset => Labels.Resolve(instruction.ResolveJumpOffset(offset)));
                                // Targets with no label resolve to null and print as empty entries
                                // in the joined list.
                                statement.AppendFormat("({0})", String.Join(", ", jumpTargets));
                            }
                            else
                            {
                                // A label must exist at the resolved target, because its Name and
                                // Position are read without a null check.
                                int relativeOffset = instruction.UnboxOperandAs<int>();
                                var relativeLabel = Labels.Resolve(instruction.ResolveJumpOffset(relativeOffset));
                                statement.AppendFormat("{0} /* = {1} (rel.: {2}) */",
                                    relativeLabel.Name,
                                    relativeLabel.Position,
                                    relativeOffset);
                            }
                            break;

                        default:
                            __PrettyPrintOtherOperands(statement, instruction);
                            break;
                    }
                }
                writer.WriteLine(statement);
                // The builder is reused for every instruction, so it is cleared after each line is
                // written.
                statement.Clear();
            }
          }

        /// <summary>
        /// String-token operands are quoted and escaped. Every other operand is printed through its
        /// own ToString.
        /// </summary>
        private static void __PrettyPrintOtherOperands(StringBuilder statement, Instruction instruction)
        {
            OpCodeTokenType tokenType = instruction.OpCode.GetTokenType();
            if (tokenType == OpCodeTokenType.String)
            {
                statement.AppendFormat("\"{0}\"", __EscapeString(instruction.Operand.ToString()));
                return;
            }
            statement.AppendFormat("{0}", instruction.Operand);
        }

        /// <exception cref="System.ArgumentException">See details.</exception>
        public void AppendInstruction(Instruction nextInstruction)
        {
            var previousInstruction = _instructions.LastOrDefault();
            // Each instruction must start where the previous one ends, and the first must start at
            // 0. Example: a previous instruction at 4 with Length 5 requires the next one at 9.
            var predictedOffset = previousInstruction == null ? 0 : previousInstruction.Offset + previousInstruction.Length;
            // A zero length would let two instructions share an offset, which would break the
            // offset-based lookups below.
            if (nextInstruction.Length == 0)
                throw new System.ArgumentException("Supplied instruction has declared length of zero.");
            if (nextInstruction.Offset != predictedOffset)
                throw new System.ArgumentException(
                        string.Format(
                            "Supplied instruction offset {0:x4} does not match predicted offset {1:x4}.",
                            nextInstruction.Offset,
                            predictedOffset));
            _instructions.Add(nextInstruction);
        }

        private Instruction FetchAfter(Instruction instruction)
        {
            return FetchAfter(instruction.Offset);
        }

        /// <summary>
        /// Returns the instruction with the next higher offset, or null after the last instruction.
        /// </summary>
        private Instruction FetchAfter(int offset)
        {
            return Instructions
                .Where(instruction => instruction.Offset > offset)
                .OrderBy(instruction => instruction.Offset)
                .FirstOrDefault();
        }

        // Make sure offsets are consistent, as offsets may be incorrect due to assembly instruction merging
        private Instruction FetchAt(int offset)
        {
            // Single throws when no instruction starts exactly at offset, for example a jump into
            // the middle of an instruction.
            return Instructions
                .Single(instruction => instruction.Offset == offset);
        }

        // Returns the instruction that is closest before the offset, if any.
        // Returns null otherwise.
        private Instruction FetchBefore(int offset)
        {
            return Instructions
                .Where(instruction => instruction.Offset < offset)
                .OrderByDescending(instruction => instruction.Offset)
                .FirstOrDefault();
        }

        /// <summary>
        /// Builds the blocks without linking them. A block starts at the first instruction, at any
        /// offset that has a label, and after any instruction whose FlowsToNext is false, so a
        /// conditional branch also ends its block. Each block keeps a reference to its list, which
        /// goes on filling after the block has been added to the collection.
        /// </summary>
        private BlockCollection SliceInstructionSequence()
        {
            var blocks = new BlockCollection();
            List<Instruction> collectedInstructions = null;
            foreach (var instruction in Instructions)
            {
                var previousInstruction = FetchBefore(instruction.Offset);
                var startNewBlock =
                    (Labels.Resolve(instruction.Offset) != null
                        || previousInstruction != null && (!previousInstruction.FlowsToNext)
                        || previousInstruction == null);
                if (startNewBlock)
                {
                    collectedInstructions = new List<Instruction>();
                    blocks.Add(
                        new BasicBlock(collectedInstructions)
                        {
                            // The name of a basic block is the label of its first instruction
                            Name = Label.L_(instruction.Offset)
                        });
                }
                collectedInstructions.Add(instruction);
            }
            return blocks;
        }

        /// <summary>
        /// A block is a predecessor when its last instruction can fall through to the first
        /// instruction of basicBlock, or when any of its branch targets lies inside basicBlock. A
        /// conditional branch or switch counts both ways. A block can be its own predecessor in a
        /// loop, and each block is listed once.
        /// </summary>
        private IEnumerable<BasicBlock> FindPredecessors(BlockCollection blocks, BasicBlock basicBlock)
        {
            var predecessors = new List<BasicBlock>();
            foreach (var block in blocks)
            {
                var lastInstruction = block.Instructions.Last();
                // Every instruction except an unconditional branch, ret and throw counts as
                // falling through, so the block after it may gain a predecessor.
                if (lastInstruction.FlowControl != FlowControl.Branch && lastInstruction.FlowControl != FlowControl.Return && lastInstruction.FlowControl != FlowControl.Throw)
                {
                    var possiblyTargetedInstruction = FetchAfter(lastInstruction);
                    if (possiblyTargetedInstruction != null &&
                        possiblyTargetedInstruction.Equals(basicBlock.Instructions.First()) &&
                        !predecessors.Contains(block))
                    {
                        predecessors.Add(block);
                    }
                }
                if (lastInstruction.IsBranching)
                {
                    foreach (var relativeOffset in block.Instructions.Last().UnboxOperandAsSwitch())
                    {
                        var absoluteOffset = lastInstruction.ResolveJumpOffset(relativeOffset);
                        var offsetInstruction = FetchAt(absoluteOffset);
                        var offsetBlock = blocks.FetchBlock(offsetInstruction);
                        if (basicBlock.Equals(offsetBlock) && !predecessors.Contains(block))
                        {
                            predecessors.Add(block);
                        }
                    }
                }
            }
            return predecessors;
        }

        /// <summary>
        /// Mirrors FindPredecessors from the other side. The fall-through check compares the
        /// instruction after basicBlock with each candidate's first instruction. Each branch target
        /// of basicBlock is added as the block that contains it, once.
        /// </summary>
        private IEnumerable<BasicBlock> FindSuccessors(BlockCollection blocks, BasicBlock basicBlock)
        {
            var successors = new List<BasicBlock>();
            foreach (var block in blocks)
            {
                var lastInstruction = basicBlock.Instructions.Last();
                if (lastInstruction.FlowControl != FlowControl.Branch && lastInstruction.FlowControl != FlowControl.Return && lastInstruction.FlowControl != FlowControl.Throw)
                {
                    var possiblyTargetedInstruction = FetchAfter(lastInstruction);
                    if (possiblyTargetedInstruction != null &&
                        possiblyTargetedInstruction.Equals(block.Instructions.First()) &&
                        !successors.Contains(block))
                    {
                        successors.Add(block);
                    }
                }
                if (lastInstruction.IsBranching)
                {
                    foreach (var relativeOffset in lastInstruction.UnboxOperandAsSwitch())
                    {
                        var absoluteOffset = lastInstruction.ResolveJumpOffset(relativeOffset);
                        var offsetInstruction = FetchAt(absoluteOffset);
                        var offsetBlock = blocks.FetchBlock(offsetInstruction);
                        if (!successors.Contains(offsetBlock))
                        {
                            successors.Add(offsetBlock);
                        }
                    }
                }
            }
            return successors;
        }

        public BlockCollection BasicBlocks
        {
            get
            {
                if (_basicBlocks != null)
                    return _basicBlocks;
                _basicBlocks = SliceInstructionSequence();
                foreach (var block in _basicBlocks)
                {
                    // Predecessors and successors are computed separately for every block, and
                    // each computation scans all blocks.
                    block.Predecessors = new ReadOnlyCollection<BasicBlock>(FindPredecessors(_basicBlocks, block).ToList());
                    block.Successors = new ReadOnlyCollection<BasicBlock>(FindSuccessors(_basicBlocks, block).ToList());
                }
                if (_basicBlocks.Any(b => !b.Instructions.Any()))
                    throw new Exception("Found empty basic blocks.");
                // At most one block may lack predecessors, and CilAnalysis.Analyze takes that
                // block as the entry.
                if (_basicBlocks.Count(b => !b.HasPredecessors) > 1)
                    throw new Exception("Found more than one basic block without predecessors.");
                return _basicBlocks;
            }
        }

        /// <summary>
        /// Both analyzers run in one pass. The stack analyzer is listed first, so for every
        /// instruction it runs before the access analyzer it was given. SetControlFlow must follow
        /// that pass, and the result reuses the cached blocks.
        /// </summary>
        public MethodAnalysis Analyze()
        {
            var stackAnalyzer = new StackAnalyzer(this);
            var accessAnalyzer = new ArrayAccessAnalyzer(stackAnalyzer);
            CilAnalysis.Analyze(BasicBlocks, stackAnalyzer, accessAnalyzer);
            accessAnalyzer.SetControlFlow();
            return new MethodAnalysis(BasicBlocks, accessAnalyzer.AllAccesses);
        }

        /// <summary>
        /// Searches for a <see cref="Instruction"/> calling a method.
        /// </summary>
        /// <param name="offset">The offset.</param>
        public Instruction GetPrecedingCallInstruction(int offset)
        {
            // Only call and callvirt count. The result is the nearest one strictly before offset,
            // or null when there is none.
            return
                Instructions
                    .Where(instruction => instruction.OpCode.MatchesAny(OpCodes.Call, OpCodes.Callvirt))
                    .Where(instruction => instruction.Offset < offset)
                    .OrderByDescending(instruction => instruction.Offset)
                    .FirstOrDefault();
        }
    }
}
