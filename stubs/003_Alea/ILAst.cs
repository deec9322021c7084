// Stand-in for the ILAst tree of the old ICSharpCode.Decompiler (2.x), which no package serves.
// Only the members that Alea.Instrumentation (003_Alea) calls. The tree itself is built by
// ILAstBuilder.cs beside this file.
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace ICSharpCode.Decompiler
{
    public class DecompilerContext
    {
        public readonly ModuleDefinition CurrentModule;
        public MethodDefinition CurrentMethod;

        public DecompilerContext(ModuleDefinition currentModule)
        {
            CurrentModule = currentModule;
        }
    }
}

namespace ICSharpCode.Decompiler.ILAst
{
    /// <summary>The opcodes in their long forms, plus the codes the ILAst adds.</summary>
    public enum ILCode
    {
        Nop, Break, Ldnull, Ldc_I4, Ldc_I8, Ldc_R4, Ldc_R8, Dup, Pop, Jmp, Call, Calli, Ret, Br, Brfalse, Brtrue, Beq, Bge, Bgt, Ble, Blt,
        Bne_Un, Bge_Un, Bgt_Un, Ble_Un, Blt_Un, Switch, Ldind_I1, Ldind_U1, Ldind_I2, Ldind_U2, Ldind_I4, Ldind_U4, Ldind_I8, Ldind_I,
        Ldind_R4, Ldind_R8, Ldind_Ref, Stind_Ref, Stind_I1, Stind_I2, Stind_I4, Stind_I8, Stind_R4, Stind_R8, Add, Sub, Mul, Div, Div_Un,
        Rem, Rem_Un, And, Or, Xor, Shl, Shr, Shr_Un, Neg, Not, Conv_I1, Conv_I2, Conv_I4, Conv_I8, Conv_R4, Conv_R8, Conv_U4, Conv_U8,
        Callvirt, Cpobj, Ldobj, Ldstr, Newobj, Castclass, Isinst, Conv_R_Un, Unbox, Throw, Ldfld, Ldflda, Stfld, Ldsfld, Ldsflda, Stsfld,
        Stobj, Conv_Ovf_I1_Un, Conv_Ovf_I2_Un, Conv_Ovf_I4_Un, Conv_Ovf_I8_Un, Conv_Ovf_U1_Un, Conv_Ovf_U2_Un, Conv_Ovf_U4_Un,
        Conv_Ovf_U8_Un, Conv_Ovf_I_Un, Conv_Ovf_U_Un, Box, Newarr, Ldlen, Ldelema, Ldelem_I1, Ldelem_U1, Ldelem_I2, Ldelem_U2, Ldelem_I4,
        Ldelem_U4, Ldelem_I8, Ldelem_I, Ldelem_R4, Ldelem_R8, Ldelem_Ref, Stelem_I, Stelem_I1, Stelem_I2, Stelem_I4, Stelem_I8, Stelem_R4,
        Stelem_R8, Stelem_Ref, Ldelem_Any, Stelem_Any, Unbox_Any, Conv_Ovf_I1, Conv_Ovf_U1, Conv_Ovf_I2, Conv_Ovf_U2, Conv_Ovf_I4,
        Conv_Ovf_U4, Conv_Ovf_I8, Conv_Ovf_U8, Refanyval, Ckfinite, Mkrefany, Ldtoken, Conv_U2, Conv_U1, Conv_I, Conv_Ovf_I, Conv_Ovf_U,
        Add_Ovf, Add_Ovf_Un, Mul_Ovf, Mul_Ovf_Un, Sub_Ovf, Sub_Ovf_Un, Endfinally, Leave, Stind_I, Conv_U, Arglist, Ceq, Cgt, Cgt_Un, Clt,
        Clt_Un, Ldftn, Ldvirtftn, Ldarg, Ldarga, Starg, Ldloc, Ldloca, Stloc, Localloc, Endfilter, Unaligned, Volatile, Tail, Initobj,
        Constrained, Cpblk, Initblk, No, Rethrow, Sizeof, Refanytype, Readonly,
        // Codes that only the ILAst has.
        Ldexception, CallGetter, CallSetter, CallvirtGetter, CallvirtSetter
    }

    public enum ILAstOptimizationStep
    {
        GroupBasicBlocks,
        None
    }

    /// <summary>Byte range [From, To) of the instruction an expression came from.</summary>
    public struct ILRange
    {
        public readonly int From;
        public readonly int To;

        public ILRange(int from, int to)
        {
            From = from;
            To = to;
        }

        public override string ToString()
        {
            return string.Format("{0:X2}-{1:X2}", From, To);
        }
    }

    public abstract class ILNode
    {
        public virtual IEnumerable<ILNode> GetChildren()
        {
            yield break;
        }
    }

    public class ILLabel : ILNode
    {
        public string Name;

        public override string ToString()
        {
            return Name;
        }
    }

    public class ILVariable
    {
        public string Name;
        public bool IsGenerated;
        public TypeReference Type;
        public VariableDefinition OriginalVariable;
        public ParameterDefinition OriginalParameter;

        public bool IsParameter
        {
            get { return OriginalParameter != null; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class ILExpression : ILNode
    {
        public ILCode Code;
        public object Operand;
        public List<ILExpression> Arguments;
        public List<ILRange> ILRanges = new List<ILRange>(1);
        public TypeReference ExpectedType;
        public TypeReference InferredType;

        public ILExpression(ILCode code, object operand, params ILExpression[] args)
        {
            Code = code;
            Operand = operand;
            Arguments = new List<ILExpression>(args);
        }

        public override IEnumerable<ILNode> GetChildren()
        {
            return Arguments;
        }

        public override string ToString()
        {
            return string.Format("{0}({1}{2})", Code, Operand, string.Concat(Arguments.Select(a => ", " + a)));
        }
    }

    public class ILBlock : ILNode
    {
        public ILExpression EntryGoto;
        public List<ILNode> Body = new List<ILNode>();

        public override IEnumerable<ILNode> GetChildren()
        {
            if (EntryGoto != null)
                yield return EntryGoto;
            foreach (ILNode node in Body)
                yield return node;
        }
    }

    public class ILTryCatchBlock : ILNode
    {
        public class CatchBlock : ILBlock
        {
            public TypeReference ExceptionType;
        }

        public ILBlock TryBlock;
        public List<CatchBlock> CatchBlocks = new List<CatchBlock>();
        public ILBlock FinallyBlock;
        public ILBlock FaultBlock;

        public override IEnumerable<ILNode> GetChildren()
        {
            var children = new List<ILNode> { TryBlock };
            children.AddRange(CatchBlocks);
            children.Add(FaultBlock);
            children.Add(FinallyBlock);
            return children.Where(child => child != null);
        }
    }

    public class ILWhileLoop : ILNode
    {
        public ILExpression Condition;
        public ILBlock BodyBlock;

        public override IEnumerable<ILNode> GetChildren()
        {
            return new ILNode[] { Condition, BodyBlock }.Where(child => child != null);
        }
    }

    public class ILCondition : ILNode
    {
        public ILExpression Condition;
        public ILBlock TrueBlock;
        public ILBlock FalseBlock;

        public override IEnumerable<ILNode> GetChildren()
        {
            return new ILNode[] { Condition, TrueBlock, FalseBlock }.Where(child => child != null);
        }
    }
}
