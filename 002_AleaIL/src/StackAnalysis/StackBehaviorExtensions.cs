/*
 * Translates a StackBehaviour into the fixed number of stack slots it pops or pushes. Both methods
 * return null for any behaviour not in their switch, such as Varpop or Varpush, where the count
 * depends on the instruction's operand.
 */
using System.Reflection.Emit;

namespace Alea.IL.StackAnalysis
{
    public static class StackBehaviorExtensions
    {
        public static int? PopCount(this StackBehaviour @this)
        {
            // The count equals the number of pop parts in the name: Popref_popi_pop1 pops 3.
            switch (@this)
            {
                case StackBehaviour.Pop1:
                case StackBehaviour.Popi:
                case StackBehaviour.Popref:
                    return 1;
                case StackBehaviour.Pop1_pop1:
                case StackBehaviour.Popi_pop1:
                case StackBehaviour.Popi_popi:
                case StackBehaviour.Popi_popi8:
                case StackBehaviour.Popi_popr4:
                case StackBehaviour.Popi_popr8:
                case StackBehaviour.Popref_pop1:
                case StackBehaviour.Popref_popi:
                    return 2;
                case StackBehaviour.Popi_popi_popi:
                case StackBehaviour.Popref_popi_popi:
                case StackBehaviour.Popref_popi_popi8:
                case StackBehaviour.Popref_popi_popr4:
                case StackBehaviour.Popref_popi_popr8:
                case StackBehaviour.Popref_popi_popref:
                case StackBehaviour.Popref_popi_pop1:
                    return 3;

                // Pop0 gives 0 rather than null, which keeps a known empty pop apart from a
                // variable one.
                case StackBehaviour.Pop0:
                    return 0;
            }

            return null;
        }

        public static int? PushCount(this StackBehaviour @this)
        {
            switch (@this)
            {
                case StackBehaviour.Push1:
                case StackBehaviour.Pushi:
                case StackBehaviour.Pushi8:
                case StackBehaviour.Pushr4:
                case StackBehaviour.Pushr8:
                case StackBehaviour.Pushref:
                    return 1;
                // Push1_push1, the behaviour of dup, is the only two-slot push in this switch.
                case StackBehaviour.Push1_push1:
                    return 2;

                case StackBehaviour.Push0:
                    return 0;
            }

            return null;
        }
    }
}
