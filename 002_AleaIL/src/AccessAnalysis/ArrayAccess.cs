using System.Collections.Generic;
using System.Linq;

namespace Alea.IL.AccessAnalysis
{
    /// <summary>
    /// One access of an array by an instruction. The subclass tells the kind of access; Successors
    /// are set by ArrayAccessAnalyzer.SetControlFlow.
    /// </summary>
    public abstract class ArrayAccess
    {
        /// <summary>
        /// The array accessed, as the stack analysis knows it.
        /// </summary>
        public Value Array { get; private set; }

        public Instruction Instruction { get; private set; }

        /// <summary>
        /// The accesses of the same array that may come next in the control flow.
        /// </summary>
        public HashSet<ArrayAccess> Successors { get; private set; }

        internal ArrayAccess(Value array, Instruction instruction)
        {
            Array = array;
            Instruction = instruction;
            Successors = new HashSet<ArrayAccess>();
        }

        /// <summary>
        /// True when both accesses may touch the same array, by the origins of their values.
        /// </summary>
        internal bool SharesArrayWith(ArrayAccess other)
        {
            return Array.Origins.Overlaps(other.Array.Origins);
        }
    }
}
