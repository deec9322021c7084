/*
 * A member-less ArrayAccess subtype whose constructor forwards the array value and instruction
 * unchanged.
 */
namespace Alea.IL.AccessAnalysis
{
    internal class ArrayArgumentAccess : ArrayAccess
    {
        internal ArrayArgumentAccess(Value array, Instruction instruction)
            : base(array, instruction)
        { }
    }
}
