/*
 * Differs from ArrayAccess only by its type, passing both constructor arguments through.
 */
namespace Alea.IL.AccessAnalysis
{
    internal class ArrayReadAccess : ArrayAccess
    {
        internal ArrayReadAccess(Value array, Instruction instruction)
            : base(array, instruction)
        { }
    }
}
