using System;
using System.Collections.Generic;

namespace Alea.IL
{
    /// <summary>
    /// Represents an instruction value.
    /// </summary>
    public class InstructionValue : Value
    {
        /// <summary>
        /// The instruction.
        /// </summary>
        private Instruction Instruction { get; set; }

        /// <summary>
        /// Create an instruction value.
        /// </summary>
        /// <param name="type">The type of the instruction.</param>
        /// <param name="instruction">The instruction.</param>
        public InstructionValue(Type type, Instruction instruction)
            : base(type)
        {
            Instruction = instruction;
            // Like an argument, an instruction result is its own single origin.
            Origins = new HashSet<Value> { this };
        }

        public override string ToString()
        {
            return Instruction.ToString();
        }
    }
}
