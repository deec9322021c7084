using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using Alea.IL.Reflection;

namespace Alea.IL.Assembler
{
    using Label = System.Reflection.Emit.Label;

    /// <summary>
    /// Reassembles disassembled methods.
    /// </summary>
    public class Reassembler
    {
        /// <summary>
        /// Reassembles the method with the disassembled method format and creates a delegate encapsulated it.
        /// </summary>
        /// <typeparam name="T">The delegate type.</typeparam>
        /// <param name="Context">The disassembled method.</param>
        /// <returns>The delegate for reassembled method.</returns>
        public static T Reassemble<T>(MethodDisassembly Context)
        {
            return Reassemble(Context).CreateDelegate<T>();
        }

        /// <summary>
        /// Reassembles the method with the disassembled method format.
        /// </summary>
        /// <param name="Context">The disassembled method.</param>
        /// <returns>The reassembled method.</returns>
        public static DynamicMethod Reassemble(MethodDisassembly Context)
        {
            // No owner type or module is given, so the method is anonymously hosted. Its parameter
            // types follow the disassembled order.
            var Method = new DynamicMethod(string.Empty, Context.ReturnType,
                Context.Parameters.Select(p => p.Type).ToArray());
            var Assembly = Method.GetILGenerator();

            // Locals are declared in disassembly order, so local indexes in the copied operands
            // keep pointing at the same slots.
            foreach (var Local in Context.Locals)
                Assembly.DeclareLocal(Local);

            // This is a multimap because several switch cases can target the same offset.
            var MethodLabels = new MultiMap<int, Label>();

            // Switch labels are defined before any code is emitted, so cases that target an
            // earlier offset can still be marked.
            var SwitchLabels = new Queue<Label[]>();
            foreach (var Instruction in Context.Instructions)
            {
                if (null != Instruction.Operand && Instruction.OpCode == OpCodes.Switch)
                {
                    var Labels = new List<Label>();
                    // Each case offset is converted to a target offset and given a new label.
                    // That label is marked later, when the output reaches the target offset.
                    foreach (var Offset in (int[])Instruction.Operand)
                    {
                        var Label = Assembly.DefineLabel();
                        var TargetOffset = Instruction.ResolveJumpOffset(Offset);
                        MethodLabels.Add(TargetOffset, Label);
                        Labels.Add(Label);
                    }
                    SwitchLabels.Enqueue(Labels.ToArray());
                }
            }

            foreach (var Instruction in Context.Instructions)
            {
                // Labels are matched by exact offset. This relies on each re-emitted instruction
                // taking the same number of bytes as in the disassembly.
                if (MethodLabels.ContainsKey(Assembly.ILOffset))
                    foreach (var Label in MethodLabels[Assembly.ILOffset])
                        Assembly.MarkLabel(Label);

                if (null != Instruction.Operand)
                {
                    if (Instruction.OpCode == OpCodes.Switch)
                    {
                        Assembly.Emit(Instruction.OpCode, SwitchLabels.Dequeue());
                    }
                    else Assembly.EmitWithBoxedOperand(Instruction.OpCode, Instruction.Operand);
                }
                else Assembly.Emit(Instruction.OpCode);
            }

            return Method;
        }
    }
}
