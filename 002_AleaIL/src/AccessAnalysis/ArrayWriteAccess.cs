/*
 * Adds no members; the internal constructor hands the array value and instruction to the base.
 */
namespace Alea.IL.AccessAnalysis
{
    internal class ArrayWriteAccess : ArrayAccess
    {
        internal ArrayWriteAccess(Value array, Instruction instruction)
            : base(array, instruction)
        { }
    }
}
