using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace Alea.IL
{
    /// <summary>
    /// Represents a basic block withtin a CIL instruction sequence. A basic block must end with a branch condition or control instruction (https://en.wikipedia.org/wiki/Basic_block). Branch instructions may only target the first instruction of any basic block.
    /// </summary>
    public class BasicBlock
    {
        /// <summary>
        /// One shared empty list so that blocks whose flow is not yet linked never report null
        /// neighbours.
        /// </summary>
        private static readonly ReadOnlyCollection<BasicBlock> EmptyBlockCollection = new ReadOnlyCollection<BasicBlock>(Enumerable.Empty<BasicBlock>().ToList());

        /// <summary>
        /// The name of the basic block.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets a collection of instructions.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Instruction> Instructions { get; private set; }

        /// <summary>
        /// Filled in by MethodDisassembly.BasicBlocks after slicing; until then it is empty.
        /// </summary>
        public ReadOnlyCollection<BasicBlock> Predecessors { get; set; }

        /// <summary>
        /// Set from outside the block but readable only inside the library, for example by
        /// CilAnalysis when it walks the flow graph.
        /// </summary>
        public ReadOnlyCollection<BasicBlock> Successors { internal get; set; }

        private BasicBlock()
        {
            Predecessors = EmptyBlockCollection;
            Successors = EmptyBlockCollection;
        }

        /// <summary>
        /// Create a basic block from a <see cref="System.Collections.Generic.IEnumerable{Instruction}">collection</see> of <see cref="Instruction"/>s.
        /// </summary>
        /// <param name="instructions">The instructions.</param>
        public BasicBlock(System.Collections.Generic.IEnumerable<Instruction> instructions) : this()
        {
            Instructions = instructions;
            // Validation runs against the sequence as it is at construction; instructions added to
            // the list afterwards are not checked again.
            Validate();
            var firstInstruction = Instructions.FirstOrDefault();
            // An empty block keeps a null name, which BlockCollection accepts.
            if (firstInstruction != null)
                Name = Label.L_(firstInstruction.Offset);
        }

        /// <summary>
        /// Checks wether the current block has a at least on predecessor basic block.
        /// </summary>
        public bool HasPredecessors { get { return Predecessors.Count > 0; } }

        /// <summary>
        /// Checks wether the current block has a at least on successor basic block.
        /// </summary>
        public bool HasSuccessors { get { return Successors.Count > 0; } }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendFormat("{0} [{1}", GetType().Name, Name);
            if (HasPredecessors)
                builder.AppendFormat(", Pred.={{{0}}}", String.Join(", ", Predecessors.Select(predecessor => predecessor.Name)));
            if (HasSuccessors)
                builder.AppendFormat(", Succ.={{{0}}}", String.Join(", ", Successors.Select(successor => successor.Name)));
            builder.Append("]");
            return builder.ToString();
        }

        /// <summary>
        /// Validates the basic block sequence of instructions.
        /// </summary>
        private void Validate()
        {
            var instructions = Instructions.ToArray();
            // Every instruction except the last must fall through; with zero instructions Take
            // gets -1 and yields nothing, so an empty block passes.
            var nonterminalInstructions = instructions.Take(instructions.Length - 1);
            foreach (var instruction in nonterminalInstructions)
            {
                switch (instruction.FlowControl)
                {
                    case System.Reflection.Emit.FlowControl.Call:
                    case System.Reflection.Emit.FlowControl.Next:
                        continue;

                    default:
                        throw new Exception(String.Format("Found instruction '{0}' with flow characteristic {1} within basic block. Only instructions at the end of a block may alter the flow of execution.",
                                                          instruction.OpCode.Name,
                                                          instruction.FlowControl));
                }
            }
        }
    }
}
