/*
 * Simulates a disassembled method's IL evaluation stack and locals block by block, and records
 * which values each instruction pops and pushes. The caller calls StartBlock, then Instruction for
 * each instruction in the block, then EndBlock, which passes the final stack and locals to every
 * successor through _stackBefore and _localsBefore. The first arrival at a block with several
 * predecessors wraps each value in a PhiValue, and later arrivals add to those phis. Once all
 * blocks are done, ConsolidatePhis turns each phi into its Origins set.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Alea.IL.Assembler;
using Alea.IL.Reflection;

#endregion

// ReSharper disable once CheckNamespace

namespace Alea.IL.StackAnalysis
{
   public class StackAnalyzer : IAnalyzer
   {
       private readonly MethodDisassembly _methodDisassembly;
        /// <summary>
        /// Entry stack for each block, stored in Stack&lt;T&gt;.ToArray order with the top of the
        /// stack first.
        /// </summary>
        private readonly Dictionary<BasicBlock, Value[]> _stackBefore;
        /// <summary>
        /// Entry locals for each block, indexed like the method's locals. A null slot is a local
        /// that no recorded path has stored.
        /// </summary>
        private readonly Dictionary<BasicBlock, Value[]> _localsBefore;
        /// <summary>
        /// Working stack and locals of the current block, valid between StartBlock and EndBlock.
        /// </summary>
        private Stack<Value> _stack;
        private Value[] _locals;

        /// <summary>
        /// Popped holds a call's receiver first and then its arguments in declaration order; for a
        /// fixed pop count it holds the top of the stack first.
        /// </summary>
        internal List<Value> Popped { get; private set; }
        internal List<Value> Pushed { get; private set; }

        public StackAnalyzer(MethodDisassembly methodDisassembly)
        {
            _methodDisassembly = methodDisassembly;
            _stackBefore = new Dictionary<BasicBlock, Value[]>();
            _localsBefore = new Dictionary<BasicBlock, Value[]>();
        }

        public void StartBlock(BasicBlock basicBlock)
        {
            Value[] stackBefore;
            if (!_stackBefore.TryGetValue(basicBlock, out stackBefore))
            {
                // A block that nothing has reached yet, such as the entry block, starts with an
                // empty stack.
                stackBefore = new Value[0];
            }
            // The stored array is top first, so it is reversed before pushing. Stored [b, a]
            // becomes a then b pushed, which puts b back on top.
            _stack = new Stack<Value>(stackBefore.Reverse());

            // When a state is found, _locals is a copy of it, so stores in this block change no
            // stored state. Otherwise every local starts as null.
            if (!_localsBefore.TryGetValue(basicBlock, out _locals))
            {
                _locals = new Value[_methodDisassembly.Locals.Count];
            }
            _locals = (Value[]) _locals.Clone();

            Popped = new List<Value>();
            // These lists are replaced once per block but cleared at each Instruction call, so
            // they hold only the latest instruction.
            Pushed = new List<Value>();
        }

        public void EndBlock(BasicBlock basicBlock)
        {
            foreach (var successor in basicBlock.Successors)
            {
                // ToArray makes a new array on each call, so each successor gets its own stack.
                // The same _locals array is handed to every successor.
                UpdateStateBefore(successor, _stack.ToArray(), _stackBefore);
                UpdateStateBefore(successor, _locals, _localsBefore);
            }
        }

        /// <summary>
        /// Note the stack behaviours of instructions:
        /// http://msdn.microsoft.com/en-us/library/vstudio/system.reflection.emit.opcode.opcode.stackbehaviourpop%28v=vs.110%29.aspx
        /// http://msdn.microsoft.com/en-us/library/vstudio/system.reflection.emit.opcode.opcode.stackbehaviourpush%28v=vs.110%29.aspx
        /// </summary>
        public void Instruction(Instruction instruction)
        {
            // Callers must read Popped and Pushed before the next call, because both are cleared
            // here.
            Popped.Clear();
            Pushed.Clear();

            var opCode = instruction.OpCode;

            // Of the variable-pop opcodes, only Ret, calls and Newobj are handled. Any other
            // throws NotSupportedException.
            if (instruction.StackBehaviourPop == StackBehaviour.Varpop)
            {
                if (opCode == OpCodes.Ret)
                {
                    // Ret pops a value only when the method returns something other than void.
                    if (typeof(void) != _methodDisassembly.ReturnType)
                    {
                        Popped.Add(_stack.Pop());
                    }
                }
                else if (opCode.MatchesAny(OpCodes.Call, OpCodes.Callvirt, OpCodes.Newobj))
                {
                    var methodInfo = instruction.Operand as MethodInfo;
                    var constructorInfo = instruction.Operand as ConstructorInfo;

                    ParameterInfo[] parameters;
                    if (methodInfo != null)
                    {
                        parameters = methodInfo.GetParameters();
                    }
                    else if (constructorInfo != null)
                    {
                        parameters = constructorInfo.GetParameters();
                    }
                    else
                    {
                        throw new System.InvalidOperationException();
                    }

                    // The last argument is on top, so it is popped first and the list is reversed.
                    // For f(a, b), popping gives [b, a], and the reverse gives [a, b].
                    var poppedArguments = parameters
                        .Select(parameter => _stack.Pop())
                        .ToList();
                    poppedArguments.Reverse();

                    // Callvirt and a call of an instance method pop a receiver, Newobj does not. It
                    // sits below the arguments and goes first in Popped.
                    if (opCode != OpCodes.Newobj && !((MethodBase) instruction.Operand).IsStatic)
                    {
                        Popped.Add(_stack.Pop());
                    }
                    Popped.AddRange(poppedArguments);
                }
                else
                {
                    throw new System.NotSupportedException(string.Format("OpCode {0} not supported for varpop analysis.", instruction.OpCode));
                }
            }
            else if (instruction.StackBehaviourPopAny)
            {
                // A store copies the top value into the local before the pop below, so the local
                // and the popped entry are the same object. Stloc_2 gives index 2 from the
                // difference of the opcode values.
                if (opCode.MatchesAny(OpCodes.Stloc_0, OpCodes.Stloc_1, OpCodes.Stloc_2, OpCodes.Stloc_3))
                {
                    var index = opCode.Value - OpCodes.Stloc_0.Value;
                    _locals[index] = _stack.Peek();
                }
                else if (opCode.MatchesAny(OpCodes.Stloc_S))
                {
                    var index = (byte) instruction.Operand;
                    _locals[index] = _stack.Peek();
                }

                // The pops take the top first, so for a binary operation Popped holds the right
                // operand before the left one.
                var popCount = instruction.StackBehaviourPopCount.Value;
                for (var n = popCount; n > 0; n--)
                {
                    Popped.Add(_stack.Pop());
                }
            }

            if (instruction.StackBehaviourPushAny)
            {
                // The parameter's own Value object is pushed rather than a new value, so every
                // load of an argument shares one identity.
                if (opCode.MatchesAny(OpCodes.Ldarg_0, OpCodes.Ldarg_1, OpCodes.Ldarg_2, OpCodes.Ldarg_3))
                {
                    var index = opCode.Value - OpCodes.Ldarg_0.Value;
                    Pushed.Add(_methodDisassembly.Parameters[index]);
                }
                else if (opCode.MatchesAny(OpCodes.Ldarg_S))
                {
                    var index = (byte) instruction.Operand;
                    Pushed.Add(_methodDisassembly.Parameters[index]);
                }
                else if (opCode.MatchesAny(OpCodes.Ldc_I4, OpCodes.Ldc_I4_0, OpCodes.Ldc_I4_1, OpCodes.Ldc_I4_2, OpCodes.Ldc_I4_3,
                                           OpCodes.Ldc_I4_5, OpCodes.Ldc_I4_6, OpCodes.Ldc_I4_7))
                {
                    // Each constant load pushes a new int value tied to its instruction.
                    Pushed.Add(new InstructionValue(typeof(int), instruction));
                }
                else if (opCode.MatchesAny(OpCodes.Ldloc_0, OpCodes.Ldloc_1, OpCodes.Ldloc_2, OpCodes.Ldloc_3))
                {
                    var index = opCode.Value - OpCodes.Ldloc_0.Value;
                    Pushed.Add(_locals[index]);
                }
                else if (opCode == OpCodes.Ldloc_S)
                {
                    var index = (byte) instruction.Operand;
                    Pushed.Add(_locals[index]);
                }
                else if (opCode.MatchesAny(OpCodes.Ldelem, OpCodes.Ldobj, OpCodes.Ldfld, OpCodes.Ldsfld))
                {
                    // The loaded type comes from the operand, the element or object type or the
                    // field's type, and ResultType then maps it to the pushed type.
                    System.Type type = null;
                    if (opCode.MatchesAny(OpCodes.Ldelem, OpCodes.Ldobj))
                    {
                        type = (System.Type)instruction.Operand;
                    }
                    else if (opCode.MatchesAny(OpCodes.Ldfld, OpCodes.Ldflda, OpCodes.Ldsfld, OpCodes.Ldsflda))
                    {
                        type = ((FieldInfo) instruction.Operand).FieldType;
                        if (opCode.MatchesAny(OpCodes.Ldflda, OpCodes.Ldsflda))
                        {
                            throw new System.NotImplementedException("Please advise...");
                        }
                    }

                    var resultType = OpCodeServices.ResultType(instruction.OpCode, new[] { type });
                    Pushed.Add(new InstructionValue(resultType, instruction));
                }
                else if (opCode.MatchesAny(OpCodes.Call, OpCodes.Callvirt))
                {
                    // A void call, or an operand that is not a MethodInfo, leaves Pushed empty.
                    var methodInfo = instruction.Operand as MethodInfo;
                    if (null != methodInfo &&
                        typeof(void) != methodInfo.ReturnType)
                    {
                        Pushed.Add(new InstructionValue(methodInfo.ReturnType, instruction));
                    }
                }
                else if (opCode == OpCodes.Newobj)
                {
                    var constructorInfo = instruction.Operand as ConstructorInfo;
                    if (null != constructorInfo)
                    {
                        // The new object's value is typed as the constructor's declaring type.
                        Pushed.Add(new InstructionValue(constructorInfo.DeclaringType, instruction));
                    }
                }
                else
                {
                    // ResultType receives the popped types in Popped order, the top of the stack
                    // first.
                    var resultType = OpCodeServices.ResultType(instruction.OpCode, Popped.Select(element => element.Type).ToArray());
                    Pushed.Add(new InstructionValue(resultType, instruction));
                }

                if (OpCodes.Dup == instruction.OpCode)
                {
                    // Dup adds the same object again: after dup of x, Pushed is [v, v], which
                    // matches its push count of 2.
                    Pushed.Add(Pushed.Single());
                }

                if (instruction.StackBehaviourPushCount.HasValue)
                {
                    // A mismatch throws instead of letting the simulated stack drift from the real
                    // one.
                    if (Pushed.Count != instruction.StackBehaviourPushCount.Value)
                    {
                        throw new System.InvalidOperationException(string.Format(
                            "Stack behaviour suggests {0} element(s) should be pushed, but analysis found {1} element(s).",
                            instruction.StackBehaviourPushCount.Value, Pushed.Count));
                    }
                }

                // Pushing in list order leaves the last element of Pushed on top.
                foreach (var element in Pushed)
                {
                    _stack.Push(element);
                }
            }
        }

        /// <summary>
        /// Create phi functions for all paths of all values which do not evaluate to the same value.
        /// </summary>
        /// <remarks>
        /// Without this fixup step, values may be copied from other values which are subject to change later on.
        /// http://en.wikipedia.org/wiki/Static_single_assignment_form
        /// </remarks>
        public void ConsolidatePhis()
        {
            // Must run after every block has been processed, because phis gain predecessors until
            // then and CalculateOrigins caches its first result.
            ConsolidatePhis(_stackBefore);
            ConsolidatePhis(_localsBefore);
        }

        /// <summary>
        /// On a later arrival a slot that holds a phi keeps it, and the phi gains the incoming value
        /// as a predecessor; any other slot is overwritten by the incoming value.
        /// </summary>
        private static void UpdateStateBefore(BasicBlock basicBlock, Value[] update, Dictionary<BasicBlock, Value[]> states)
        {
            Value[] stateBefore;
            if (states.TryGetValue(basicBlock, out stateBefore))
            {
                // Later arrivals must carry no more slots than the first stored state. IL requires
                // equal stack depth where paths merge.
                for (var n = 0; n < update.Length; n++)
                {
                    var newElement = update[n];
                    var oldElement = states[basicBlock][n];

                    // Slot holds phi(x); an arrival with y makes the phi's predecessors {x, y}.
                    var phi = oldElement as PhiValue;
                    if (null != phi)
                    {
                        phi.Predecessors.Add(newElement);
                    }
                    else
                        states[basicBlock][n] = newElement;
                }
            }
            else
            {
                if (basicBlock.Predecessors.Count == 1)
                {
                    // With one predecessor no merge can happen, so the incoming array is stored as
                    // it is, with no phis.
                    stateBefore = update;
                }
                else if (basicBlock.Predecessors.Count > 1)
                {
                    // Slots that arrive null stay null. Every other slot gets a new phi whose
                    // first predecessor is the incoming value.
                    stateBefore = new Value[update.Length];

                    for (var n = 0; n < update.Length; n++)
                    {
                        var element = update[n];
                        if (null != element)
                        {
                            var phi = new PhiValue(element.Type);
                            phi.Predecessors.Add(element);
                            stateBefore[n] = phi;
                        }
                    }
                }
                else
                {
                    // A successor that lists no predecessors cannot be merged into and is
                    // rejected.
                    throw new System.InvalidOperationException();
                }

                states[basicBlock] = stateBefore;
            }
        }

        private static void ConsolidatePhis(Dictionary<BasicBlock, Value[]> states)
        {
            // Gathers the phis from every stored entry state. A phi that appears in several states
            // computes only once, because CalculateOrigins caches.
            var phis = states.SelectMany(state => state.Value.OfType<PhiValue>());
            foreach (var phi in phis)
            {
                phi.CalculateOrigins();
            }
        }
    }
}
