// Stand-in for the ILAst builder and optimizer of the old ICSharpCode.Decompiler (2.x), which no
// package serves. Only the members that Alea.Instrumentation (003_Alea) calls.
// Build turns a method body into expression trees by following the evaluation stack: each
// expression keeps the byte range of its instruction, and ldarg becomes Ldloc of a parameter
// variable. Values that dup copies, and values that reach a basic block from different
// instructions, go through generated variables; the load of the top one at the block's start has
// an empty range there, as that is where it is on the stack. Exception handlers become ILTryCatchBlock nodes. Optimize does not rebuild conditions
// and loops. It keeps the statements of the first basic block in the block itself, as straight-line
// code, and puts all later code, which a branch may skip or repeat, into one nested ILBlock that
// holds an ILBlock per basic block. The labels are dropped; the branch expressions still name them.
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace ICSharpCode.Decompiler.ILAst
{
    public class ILAstBuilder
    {
        MethodDefinition method;
        readonly Dictionary<Instruction, int> indexOf = new Dictionary<Instruction, int>();
        readonly Dictionary<Instruction, ILLabel> labels = new Dictionary<Instruction, ILLabel>();
        readonly Dictionary<Instruction, List<object>> entryStacks = new Dictionary<Instruction, List<object>>();
        readonly Dictionary<object, ILVariable> variables = new Dictionary<object, ILVariable>();
        readonly HashSet<ExceptionHandler> converted = new HashSet<ExceptionHandler>();
        int[][] producers;
        int generatedCount;

        public List<ILNode> Build(MethodDefinition methodDef, bool optimize, DecompilerContext context)
        {
            method = methodDef;
            var instructions = methodDef.Body.Instructions;
            for (int i = 0; i < instructions.Count; i++)
            {
                indexOf[instructions[i]] = i;
                foreach (Instruction target in Targets(instructions[i].Operand))
                    if (!labels.ContainsKey(target))
                        labels[target] = new ILLabel { Name = string.Format("IL_{0:x4}", target.Offset) };
            }
            producers = Producers();
            return Convert(0, instructions.Count, new List<ILExpression>());
        }

        /// <summary>
        /// For each instruction, which instruction pushed each value on the stack there (twice
        /// its index, plus one for the second value of dup), or -1 where paths bring values of
        /// different instructions.
        /// </summary>
        int[][] Producers()
        {
            var instructions = method.Body.Instructions;
            var entry = new int[instructions.Count][];
            var work = new Stack<int>();
            Action<int, int[]> merge = (index, state) =>
            {
                if (index >= instructions.Count)
                    return;
                if (entry[index] == null)
                {
                    entry[index] = state;
                    work.Push(index);
                    return;
                }
                bool changed = false;
                for (int k = 0; k < Math.Min(state.Length, entry[index].Length); k++)
                    if (entry[index][k] != state[k] && entry[index][k] != -1)
                    {
                        entry[index][k] = -1;
                        changed = true;
                    }
                if (changed)
                    work.Push(index);
            };
            merge(0, new int[0]);
            foreach (ExceptionHandler handler in method.Body.ExceptionHandlers)
            {
                bool catches = handler.HandlerType == ExceptionHandlerType.Catch || handler.HandlerType == ExceptionHandlerType.Filter;
                merge(Index(handler.HandlerStart), catches ? new[] { -2 } : new int[0]);
                if (handler.FilterStart != null)
                    merge(Index(handler.FilterStart), new[] { -2 });
            }
            while (work.Count > 0)
            {
                int i = work.Pop();
                OpCode opCode = instructions[i].OpCode;
                var stack = entry[i].ToList();
                if (opCode.OpCodeType != OpCodeType.Prefix)
                {
                    stack.RemoveRange(Math.Max(0, stack.Count - PopCount(opCode, instructions[i].Operand)), Math.Min(stack.Count, PopCount(opCode, instructions[i].Operand)));
                    if (Pushes(opCode, instructions[i].Operand))
                        stack.Add(2 * i);
                    if (opCode.Code == Code.Dup)
                        stack.Add(2 * i + 1);
                    if (opCode.StackBehaviourPop == StackBehaviour.PopAll)
                        stack.Clear();
                }
                foreach (Instruction target in Targets(instructions[i].Operand))
                    merge(Index(target), stack.ToArray());
                if (opCode.FlowControl != FlowControl.Branch && opCode.FlowControl != FlowControl.Return && opCode.FlowControl != FlowControl.Throw)
                    merge(i + 1, stack.ToArray());
            }
            return entry;
        }

        static IEnumerable<Instruction> Targets(object operand)
        {
            var one = operand as Instruction;
            return one != null ? new[] { one } : (operand as Instruction[] ?? new Instruction[0]);
        }

        int Index(Instruction instruction)
        {
            return instruction == null ? method.Body.Instructions.Count : indexOf[instruction];
        }

        List<ILNode> Convert(int start, int end, List<ILExpression> stack)
        {
            var nodes = new List<ILNode>();
            var instructions = method.Body.Instructions;
            for (int i = start; i < end; i++)
            {
                Instruction instruction = instructions[i];
                ExceptionHandler[] handlers = method.Body.ExceptionHandlers
                    .Where(h => !converted.Contains(h) && h.TryStart == instruction && Index(h.TryEnd) <= end).ToArray();
                if (handlers.Length > 0)
                {
                    int tryEnd = handlers.Max(h => Index(h.TryEnd));
                    handlers = handlers.Where(h => Index(h.TryEnd) == tryEnd).ToArray();
                    converted.UnionWith(handlers);
                    nodes.Add(ConvertTry(i, tryEnd, handlers));
                    i = handlers.Max(h => Index(h.HandlerEnd)) - 1;
                    stack.Clear();
                    continue;
                }
                if (labels.ContainsKey(instruction))
                {
                    // Values still on the stack reach the block through its entry variables.
                    Spill(nodes, stack, instruction, true);
                    nodes.Add(labels[instruction]);
                }
                ConvertInstruction(nodes, stack, instruction);
            }
            return nodes;
        }

        ILTryCatchBlock ConvertTry(int tryStart, int tryEnd, ExceptionHandler[] handlers)
        {
            var tryCatch = new ILTryCatchBlock { TryBlock = new ILBlock { Body = Convert(tryStart, tryEnd, new List<ILExpression>()) } };
            foreach (ExceptionHandler handler in handlers)
            {
                var stack = new List<ILExpression>();
                TypeReference exceptionType = handler.CatchType ?? method.Module.TypeSystem.Object;
                if (handler.HandlerType == ExceptionHandlerType.Catch || handler.HandlerType == ExceptionHandlerType.Filter)
                    stack.Add(new ILExpression(ILCode.Ldexception, exceptionType) { InferredType = exceptionType });
                List<ILNode> body = Convert(Index(handler.HandlerStart), Index(handler.HandlerEnd), stack);
                if (handler.HandlerType == ExceptionHandlerType.Finally)
                    tryCatch.FinallyBlock = new ILBlock { Body = body };
                else if (handler.HandlerType == ExceptionHandlerType.Fault)
                    tryCatch.FaultBlock = new ILBlock { Body = body };
                else
                    tryCatch.CatchBlocks.Add(new ILTryCatchBlock.CatchBlock { ExceptionType = exceptionType, Body = body });
            }
            return tryCatch;
        }

        void ConvertInstruction(List<ILNode> nodes, List<ILExpression> stack, Instruction instruction)
        {
            OpCode opCode = instruction.OpCode;
            if (opCode.OpCodeType == OpCodeType.Prefix)
                return;
            object operand;
            ILCode code = Normalize(instruction, out operand);
            int popCount = PopCount(opCode, instruction.Operand);
            if (stack.Count < popCount)
                throw new InvalidOperationException(string.Format("Stack underflow at IL_{0:x4} in {1}.", instruction.Offset, method));
            ILExpression[] args = stack.Skip(stack.Count - popCount).ToArray();
            stack.RemoveRange(stack.Count - popCount, popCount);
            if (code == ILCode.Dup)
            {
                ILVariable copy = NewVariable(args[0].InferredType);
                nodes.Add(new ILExpression(ILCode.Stloc, copy, args[0]));
                stack.Add(Load(copy));
                stack.Add(Load(copy));
                return;
            }
            var targets = Targets(instruction.Operand).ToArray();
            if (targets.Length > 0)
                operand = operand is Instruction ? (object)labels[(Instruction)operand] : targets.Select(t => labels[t]).ToArray();
            var expr = new ILExpression(code, operand, args) { InferredType = InferType(code, operand, args) };
            int next = instruction.Next != null ? instruction.Next.Offset : instruction.Offset + instruction.GetSize();
            expr.ILRanges.Add(new ILRange(instruction.Offset, next));
            if (Pushes(opCode, instruction.Operand))
            {
                stack.Add(expr);
                return;
            }
            foreach (Instruction target in targets)
                Spill(nodes, stack, target, false);
            nodes.Add(expr);
            if (opCode.FlowControl == FlowControl.Branch || opCode.FlowControl == FlowControl.Return || opCode.FlowControl == FlowControl.Throw
                || opCode.StackBehaviourPop == StackBehaviour.PopAll)
                stack.Clear();
        }

        /// <summary>
        /// Stores the values that reach target from different instructions in its entry
        /// variables and loads them back; a value that every path brings from one instruction
        /// stays as it is. At the target itself, and where flow only gets there by a branch, the
        /// stack is the target's entry stack.
        /// </summary>
        void Spill(List<ILNode> nodes, List<ILExpression> stack, Instruction target, bool atTarget)
        {
            int[] entryProducers = producers[Index(target)] ?? new int[0];
            List<object> entry;
            if (!entryStacks.TryGetValue(target, out entry))
                entryStacks[target] = entry = new List<object>();
            for (int k = 0; k < stack.Count; k++)
            {
                if (entry.Count <= k)
                    entry.Add(k < entryProducers.Length && entryProducers[k] != -1 ? (object)stack[k] : NewVariable(stack[k].InferredType));
                var variable = entry[k] as ILVariable;
                if (variable != null)
                {
                    nodes.Add(new ILExpression(ILCode.Stloc, variable, stack[k]));
                    stack[k] = Load(variable);
                }
            }
            if (atTarget)
            {
                stack.Clear();
                stack.AddRange(entry.Select((slot, k) => slot as ILExpression ?? Load((ILVariable)slot, k == entry.Count - 1 ? target : null)));
            }
        }

        ILVariable NewVariable(TypeReference type)
        {
            return new ILVariable { Name = "expr_" + generatedCount++, IsGenerated = true, Type = type ?? method.Module.TypeSystem.Object };
        }

        static ILExpression Load(ILVariable variable, Instruction blockStart = null)
        {
            var load = new ILExpression(ILCode.Ldloc, variable) { InferredType = variable.Type };
            if (blockStart != null)
                load.ILRanges.Add(new ILRange(blockStart.Offset, blockStart.Offset));
            return load;
        }

        ILVariable Variable(object definition)
        {
            ILVariable variable;
            if (variables.TryGetValue(definition, out variable))
                return variable;
            var local = definition as VariableDefinition;
            var parameter = definition as ParameterDefinition;
            if (local != null)
                variable = new ILVariable { Name = string.IsNullOrEmpty(local.Name) ? "V_" + local.Index : local.Name, Type = local.VariableType, OriginalVariable = local };
            else
                variable = new ILVariable { Name = string.IsNullOrEmpty(parameter.Name) ? "this" : parameter.Name, Type = parameter.ParameterType, OriginalParameter = parameter };
            return variables[definition] = variable;
        }

        ParameterDefinition Parameter(int index)
        {
            if (method.HasThis)
                return index == 0 ? method.Body.ThisParameter : method.Parameters[index - 1];
            return method.Parameters[index];
        }

        /// <summary>Long form of the opcode; arguments become variables as locals do.</summary>
        ILCode Normalize(Instruction instruction, out object operand)
        {
            operand = instruction.Operand;
            Code code = instruction.OpCode.Code;
            switch (code)
            {
                case Code.Ldarg_0: case Code.Ldarg_1: case Code.Ldarg_2: case Code.Ldarg_3:
                    operand = Variable(Parameter(code - Code.Ldarg_0));
                    return ILCode.Ldloc;
                case Code.Ldloc_0: case Code.Ldloc_1: case Code.Ldloc_2: case Code.Ldloc_3:
                    operand = Variable(method.Body.Variables[code - Code.Ldloc_0]);
                    return ILCode.Ldloc;
                case Code.Stloc_0: case Code.Stloc_1: case Code.Stloc_2: case Code.Stloc_3:
                    operand = Variable(method.Body.Variables[code - Code.Stloc_0]);
                    return ILCode.Stloc;
                case Code.Ldc_I4_M1: case Code.Ldc_I4_0: case Code.Ldc_I4_1: case Code.Ldc_I4_2: case Code.Ldc_I4_3:
                case Code.Ldc_I4_4: case Code.Ldc_I4_5: case Code.Ldc_I4_6: case Code.Ldc_I4_7: case Code.Ldc_I4_8:
                    operand = code - Code.Ldc_I4_0;
                    return ILCode.Ldc_I4;
                case Code.Ldc_I4_S:
                    operand = (int)(sbyte)instruction.Operand;
                    return ILCode.Ldc_I4;
            }
            if (operand is VariableDefinition || operand is ParameterDefinition)
                operand = Variable(operand);
            string name = code.ToString();
            ILCode result = (ILCode)Enum.Parse(typeof(ILCode), name.EndsWith("_S") ? name.Substring(0, name.Length - 2) : name);
            switch (result)
            {
                case ILCode.Ldarg: return ILCode.Ldloc;
                case ILCode.Ldarga: return ILCode.Ldloca;
                case ILCode.Starg: return ILCode.Stloc;
                default: return result;
            }
        }

        int PopCount(OpCode opCode, object operand)
        {
            switch (opCode.StackBehaviourPop)
            {
                case StackBehaviour.Pop0: case StackBehaviour.PopAll:
                    return 0;
                case StackBehaviour.Pop1: case StackBehaviour.Popi: case StackBehaviour.Popref:
                    return 1;
                case StackBehaviour.Popi_popi_popi: case StackBehaviour.Popref_popi_popi: case StackBehaviour.Popref_popi_popi8:
                case StackBehaviour.Popref_popi_popr4: case StackBehaviour.Popref_popi_popr8: case StackBehaviour.Popref_popi_popref:
                    return 3;
                case StackBehaviour.Varpop:
                    break;
                default:
                    return 2;
            }
            if (opCode.Code == Code.Ret)
                return method.ReturnType.MetadataType == MetadataType.Void ? 0 : 1;
            var callSite = operand as CallSite;
            if (callSite != null)
                return callSite.Parameters.Count + (callSite.HasThis ? 1 : 0) + 1;
            var callee = (MethodReference)operand;
            return callee.Parameters.Count + (callee.HasThis && opCode.Code != Code.Newobj ? 1 : 0);
        }

        static bool Pushes(OpCode opCode, object operand)
        {
            if (opCode.StackBehaviourPush == StackBehaviour.Push0)
                return false;
            if (opCode.StackBehaviourPush != StackBehaviour.Varpush || opCode.Code == Code.Newobj)
                return true;
            var signature = operand as IMethodSignature;
            return signature.ReturnType.MetadataType != MetadataType.Void;
        }

        TypeReference InferType(ILCode code, object operand, ILExpression[] args)
        {
            TypeSystem types = method.Module.TypeSystem;
            switch (code)
            {
                case ILCode.Ldloc: return ((ILVariable)operand).Type;
                case ILCode.Ldloca: return new ByReferenceType(((ILVariable)operand).Type);
                case ILCode.Ldfld: case ILCode.Ldsfld: return ((FieldReference)operand).FieldType;
                case ILCode.Call: case ILCode.Callvirt: return ((MethodReference)operand).ReturnType;
                case ILCode.Newobj: return ((MethodReference)operand).DeclaringType;
                case ILCode.Newarr: return new ArrayType((TypeReference)operand);
                case ILCode.Ldelem_Ref: var array = args[0].InferredType as ArrayType; return array != null ? array.ElementType : null;
                case ILCode.Ldelem_Any: case ILCode.Ldobj: case ILCode.Unbox_Any: case ILCode.Castclass: case ILCode.Isinst: return (TypeReference)operand;
                case ILCode.Ldstr: return types.String;
                case ILCode.Ldnull: case ILCode.Box: return types.Object;
                case ILCode.Ldc_I4: return types.Int32;
                case ILCode.Ldc_I8: return types.Int64;
                case ILCode.Ldc_R4: return types.Single;
                case ILCode.Ldc_R8: return types.Double;
                default: return null;
            }
        }
    }

    public class ILAstOptimizer
    {
        public void Optimize(DecompilerContext context, ILBlock method, ILAstOptimizationStep abortBeforeStep)
        {
            if (abortBeforeStep != ILAstOptimizationStep.GroupBasicBlocks)
                GroupBasicBlocks(method);
        }

        static void GroupBasicBlocks(ILBlock block)
        {
            var first = new List<ILNode>();
            var later = new ILBlock();
            ILBlock current = null;
            bool inFirst = true;
            foreach (ILNode node in block.Body)
            {
                var tryCatch = node as ILTryCatchBlock;
                if (node is ILLabel || tryCatch != null)
                {
                    inFirst = false;
                    current = null;
                    if (tryCatch != null)
                    {
                        foreach (ILBlock child in tryCatch.GetChildren())
                            GroupBasicBlocks(child);
                        later.Body.Add(tryCatch);
                    }
                    continue;
                }
                if (inFirst)
                    first.Add(node);
                else
                {
                    if (current == null)
                        later.Body.Add(current = new ILBlock());
                    current.Body.Add(node);
                }
                var expr = node as ILExpression;
                if (expr != null && (expr.Operand is ILLabel || expr.Operand is ILLabel[] || expr.Code == ILCode.Ret || expr.Code == ILCode.Throw
                    || expr.Code == ILCode.Rethrow || expr.Code == ILCode.Endfinally || expr.Code == ILCode.Endfilter || expr.Code == ILCode.Jmp))
                {
                    inFirst = false;
                    current = null;
                }
            }
            if (later.Body.Count > 0)
                first.Add(later);
            block.Body = first;
        }
    }
}
