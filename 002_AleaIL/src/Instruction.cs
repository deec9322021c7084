/*
 * Wraps one decoded CIL opcode with its operand, byte offset and byte length. From the opcode it
 * derives what block slicing and the analyses need: whether control falls through or branches, how
 * many stack slots are popped and pushed, and where a relative jump lands. Length is set after
 * construction and must be correct before ResolveJumpOffset is used, because jump targets are
 * measured from the end of the instruction. The operand can be read back as a given value type, or
 * as the list of jump offsets of a branch.
 */
using System;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Linq;
using Alea.IL.Assembler;
using Alea.IL.StackAnalysis;

namespace Alea.IL
{
    /// <summary>
    /// Represents a CIL instructions.
    /// </summary>
    public class Instruction
    {
        private StackBehaviour StackBehaviourPush
        {
            get { return OpCode.StackBehaviourPush; }
        }

        public OpCode OpCode { get; private set; }

        public Object Operand { get; private set; }

        public int Offset { get; private set; }

        /// <summary>
        /// Encoded size in bytes. The constructor does not set it, so it stays zero until assigned.
        /// </summary>
        public byte Length { get; set; }

        /// <summary>
        /// Constructs an instruction.
        /// </summary>
        /// <param name="opCode">The opcode of the instruction.</param>
        /// <param name="operand">The operand (may be null).</param>
        /// <param name="offset">The offset.</param>
        public Instruction(OpCode opCode, object operand, int offset)
        {
            OpCode = opCode;
            Operand = operand;
            Offset = offset;
        }

        //PDB
        public int DecScopes { get; set; }
        public List<PDB.SourceScope> IncScopes { get; set; }
        /// <summary>
        /// Clears the scope bookkeeping to no closed scopes and an empty list of opened scopes.
        /// IncScopes stays null until this runs or it is assigned.
        /// </summary>
        internal void ResetScopes()
        {
            DecScopes = 0;
            IncScopes = new List<PDB.SourceScope>();
        }
        
        public FlowControl FlowControl
        {
            get
            {
                return OpCode.FlowControl;
            }
        }

        /// <summary>
        /// True only for Next and Call flow. Branches, conditional branches, returns, throws and
        /// every other flow kind end a basic block during slicing.
        /// </summary>
        public bool FlowsToNext
        {
            get
            {
                var flowControl = FlowControl;
                return flowControl == FlowControl.Call
                       || flowControl == FlowControl.Next;
            }
        }

        /// <summary>
        /// Covers both unconditional and conditional branches, switch included. Returns and throws
        /// do not count as branching here.
        /// </summary>
        public bool IsBranching
        {
            get
            {
                var flowControl = FlowControl;
                return flowControl == FlowControl.Branch
                       || flowControl == FlowControl.Cond_Branch;
            }
        }

        /// <summary>
        /// Matches the whole ld* family, including loads of addresses, tokens, function pointers
        /// and array length, not only loads of values.
        /// </summary>
        public bool IsLoadInstruction
        {
            get
            {
                return OpCode.MatchesAny(
                    OpCodes.Ldarg, 
                    OpCodes.Ldarg_0,
                    OpCodes.Ldarg_1,
                    OpCodes.Ldarg_2,
                    OpCodes.Ldarg_3,
                    OpCodes.Ldarg_S,
                    OpCodes.Ldarga,
                    OpCodes.Ldarga_S,
                    OpCodes.Ldc_I4,
                    OpCodes.Ldc_I4_0,
                    OpCodes.Ldc_I4_1,
                    OpCodes.Ldc_I4_2,
                    OpCodes.Ldc_I4_3,
                    OpCodes.Ldc_I4_4,
                    OpCodes.Ldc_I4_5,
                    OpCodes.Ldc_I4_6,
                    OpCodes.Ldc_I4_7,
                    OpCodes.Ldc_I4_8,
                    OpCodes.Ldc_I4_M1,
                    OpCodes.Ldc_I4_S,
                    OpCodes.Ldc_I8,
                    OpCodes.Ldc_R4,
                    OpCodes.Ldc_R8,
                    OpCodes.Ldelem,
                    OpCodes.Ldelem_I,
                    OpCodes.Ldelem_I1,
                    OpCodes.Ldelem_I2,
                    OpCodes.Ldelem_I4,
                    OpCodes.Ldelem_I8,
                    OpCodes.Ldelem_R4,
                    OpCodes.Ldelem_R8,
                    OpCodes.Ldelem_Ref,
                    OpCodes.Ldelem_U1,
                    OpCodes.Ldelem_U2,
                    OpCodes.Ldelem_U4,
                    OpCodes.Ldelema,
                    OpCodes.Ldfld,
                    OpCodes.Ldflda,
                    OpCodes.Ldftn,
                    OpCodes.Ldind_I,
                    OpCodes.Ldind_I1,
                    OpCodes.Ldind_I2,
                    OpCodes.Ldind_I4,
                    OpCodes.Ldind_I8,
                    OpCodes.Ldind_R4,
                    OpCodes.Ldind_R8,
                    OpCodes.Ldind_Ref,
                    OpCodes.Ldind_U1,
                    OpCodes.Ldind_U2,
                    OpCodes.Ldind_U4,
                    OpCodes.Ldlen,
                    OpCodes.Ldloc,
                    OpCodes.Ldloc_0,
                    OpCodes.Ldloc_1,
                    OpCodes.Ldloc_2,
                    OpCodes.Ldloc_3,
                    OpCodes.Ldloc_S,
                    OpCodes.Ldloca,
                    OpCodes.Ldloca_S,
                    OpCodes.Ldnull,
                    OpCodes.Ldobj,
                    OpCodes.Ldsfld,
                    OpCodes.Ldsflda,
                    OpCodes.Ldstr,
                    OpCodes.Ldtoken,
                    OpCodes.Ldvirtftn);
            }
        }

        public StackBehaviour StackBehaviourPop
        {
            get
            {
                return OpCode.StackBehaviourPop;
            }
        }

        /// <summary>
        /// False only for opcodes whose pop behaviour is Pop0, that is, opcodes that take nothing
        /// off the evaluation stack.
        /// </summary>
        public bool StackBehaviourPopAny
        {
            get
            {
                return StackBehaviourPop != StackBehaviour.Pop0;
            }
        }

        public int? StackBehaviourPopCount
        {
            get
            {
                return StackBehaviourPop.PopCount();
            }
        }

        /// <summary>
        /// False only for Push0 opcodes, which leave nothing on the evaluation stack.
        /// </summary>
        public bool StackBehaviourPushAny
        {
            get
            {
                return StackBehaviourPush != StackBehaviour.Push0;
            }
        }

        public int? StackBehaviourPushCount
        {
            get
            {
                return StackBehaviourPush.PushCount();
            }
        }

        /// <summary>
        /// Casts between the signed and unsigned forms of the same width before calling
        /// Convert.ChangeType, which would otherwise throw OverflowException for negative values.
        /// Example: an sbyte operand of -1 requested as byte becomes 255 through the bit-preserving
        /// cast. An sbyte -1 requested as int goes straight through ChangeType and stays -1.
        /// </summary>
        public T UnboxOperandAs<T>() where T : struct
        {
            var result = Operand;
            // Integral types may differ in sign but will be treated equally
            // i.e. sbyte <-> byte, int <-> uint 
            if (Operand is sbyte && typeof(T) == typeof(byte))
                result = (byte)(sbyte)result;
            if (Operand is int && typeof(T) == typeof(uint))
                result = (uint)(int)result;
            if (Operand is short && typeof(T) == typeof(ushort))
                result = (ushort)(short)result;
            if (Operand is long && typeof(T) == typeof(ulong))
                result = (ulong)(long)result;
            return (T)Convert.ChangeType(result, typeof(T));
        }

        // Evaluates the offsets to take if branching
        public int[] UnboxOperandAsSwitch()
        {
            if (!IsBranching)
                throw new InvalidOperationException("Only branching instruction operands can be unboxed as switch tables.");
            // A switch operand is already an int array. It is cloned so that callers cannot change
            // the stored operand.
            if (OpCode == OpCodes.Switch)
                return ((int[])Operand).DeepClone();
            // Any other branch has a single relative offset, which is converted to int whatever
            // integral type the operand holds.
            return new[] { UnboxOperandAs<int>() };
        }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.AppendFormat("{0}: ", Label.L_(Offset));
            builder.Append(OpCode);
            if (Operand != null)
                builder.AppendFormat(" {0}", Operand);
            return builder.ToString();
        }

        /// <summary>
        /// CIL branch offsets count from the first byte after the instruction. Example: offset 10,
        /// Length 2 and relative offset 5 give target 17, and relative offset -12 gives 0.
        /// </summary>
        public int ResolveJumpOffset(int offset)
        {
            return Offset + Length + offset;
        }
    }
}
