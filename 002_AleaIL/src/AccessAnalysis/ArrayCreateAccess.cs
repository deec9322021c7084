/*
 * Adds no state; the array value and instruction go straight to ArrayAccess.
 */
namespace Alea.IL.AccessAnalysis
{
    internal class ArrayCreateAccess : ArrayAccess
    {
        internal ArrayCreateAccess(Value array, Instruction instruction)
            : base(array, instruction)
        { }
    }
}
