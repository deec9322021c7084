/*
 * Groups CIL opcodes from System.Reflection.Emit into static HashSet<OpCode> tables, one family
 * per class: stack and object operations, calls, loads, stores, constants, conversions,
 * arithmetic, comparisons and branches. No class has instance members, and code that holds an
 * OpCode can test it against the sets with Contains. Field initializers fill the small sets. Where
 * a class has a static constructor, it builds wider sets by unioning those small sets. C# runs all
 * static field initializers before the static constructor body, so every union reads sets that are
 * already filled.
 */
using System.Collections.Generic;
using System.Reflection.Emit;

namespace Alea.ILBuilders
{
    /// <summary>
    /// Holds one set of 13 opcodes: Ldnull, Nop, Pop and Dup on the stack, the Tailcall prefix, and
    /// opcodes that create, initialise, cast, box or unbox objects and arrays. There is no static
    /// constructor, so the initializer alone defines the set.
    /// </summary>
    public sealed class CIRMiscInstructionBuilder
    {
        internal static readonly HashSet<OpCode> MiscOpCodes =
            new HashSet<OpCode>(
            new []
            {
                OpCodes.Ldnull,
                OpCodes.Nop,
                OpCodes.Pop,
                OpCodes.Dup,
                OpCodes.Tailcall,
                OpCodes.Newobj,
                OpCodes.Isinst,
                OpCodes.Initobj,
                OpCodes.Newarr,
                OpCodes.Castclass,
                OpCodes.Box,
                OpCodes.Unbox,
                OpCodes.Unbox_Any
            });
    }

    /// <summary>
    /// Holds only Call and Callvirt, set by the initializer; the class has no static constructor.
    /// </summary>
    public sealed class CIRCallInstructionBuilder
    {
        internal static readonly HashSet<OpCode> CallOpCodes =
            new HashSet<OpCode>(
            new []
            {
                OpCodes.Call,
                OpCodes.Callvirt
            });
    }

    /// <summary>
    /// Collects load opcodes into small sets, and in its static constructor into wider ones.
    /// PointerLoadOpCodes is the union of every load set here: 43 opcodes, with no opcode in two of
    /// its six parts.
    /// </summary>
    public class CIRLoadInstructionBuilder
    {
        /// <summary>
        /// Holds the two argument-address loads, which the static constructor adds to
        /// ArgLoadOpCodes. The set is filled by an initializer, so it is ready when that union
        /// runs; assigned later in the constructor, it would still be null and UnionWith would
        /// throw ArgumentNullException.
        /// </summary>
        internal static readonly HashSet<OpCode> LocalLoadOpCodes = new HashSet<OpCode>(new[]
        {
            // -- load address of argument: 2
            OpCodes.Ldarga_S,
            OpCodes.Ldarga
        });

        /// <summary>
        /// Assigned only in the static constructor: the six Ldarg forms plus the two from
        /// LocalLoadOpCodes, eight opcodes.
        /// </summary>
        internal static readonly HashSet<OpCode> ArgLoadOpCodes;

        /// <summary>
        /// Holds Ldloca and Ldloca_S, which the static constructor adds to the six Ldloc forms to
        /// make FieldLoadOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> ConstLoadOpCodes = new HashSet<OpCode>(new[]
        {
            // -- load address of local var: 2
            OpCodes.Ldloca,
            OpCodes.Ldloca_S
        });

        /// <summary>
        /// Assigned in the static constructor to eight local-variable loads: six Ldloc forms and
        /// the two from ConstLoadOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> FieldLoadOpCodes;

        /// <summary>
        /// Assigned in the static constructor: ten Ldelem forms plus Ldelema, eleven opcodes.
        /// </summary>
        internal static readonly HashSet<OpCode> ElementLoadOpCodes;

        /// <summary>
        /// Holds Ldflda alone; it reaches PointerLoadOpCodes only as a member of ArrayLoadOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> IndirectLoadOpCodes = new HashSet<OpCode>(new[]
        {
            // -- load address of field: 1
            OpCodes.Ldflda
        });

        /// <summary>
        /// Assigned in the static constructor: Ldfld and Ldsfld plus Ldflda from
        /// IndirectLoadOpCodes, three opcodes.
        /// </summary>
        internal static readonly HashSet<OpCode> ArrayLoadOpCodes;

        /// <summary>
        /// The static constructor adds these ten indirect loads to PointerLoadOpCodes unchanged.
        /// </summary>
        internal static readonly HashSet<OpCode> AddressLoadOpCodes = new HashSet<OpCode>(new[]
        {
            // --- load indirect: 10  
            OpCodes.Ldind_I1,
            OpCodes.Ldind_I2,
            OpCodes.Ldind_I4,
            OpCodes.Ldind_I8,
            OpCodes.Ldind_U1,
            OpCodes.Ldind_U2,
            OpCodes.Ldind_U4,
            OpCodes.Ldind_R4,
            OpCodes.Ldind_R8,
            OpCodes.Ldind_Ref
        });

        /// <summary>
        /// Ldobj, Ldlen and Ldstr; the constructor adds them straight to PointerLoadOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> ObjectLoadOpCodes = new HashSet<OpCode>(new[]
        {
            OpCodes.Ldobj,
            OpCodes.Ldlen,
            OpCodes.Ldstr
        });

        /// <summary>
        /// Assigned last in the static constructor, after each set it unions has been filled.
        /// </summary>
        internal static readonly HashSet<OpCode> PointerLoadOpCodes;

        /// <summary>
        /// Runs once, after the field initializers and before the first use of any static member.
        /// The order of its steps matters: the final union reads the four sets assigned earlier in
        /// this body, and moved above them it would pass null to UnionWith.
        /// </summary>
        static CIRLoadInstructionBuilder()
        {
            var argumentLoads = new HashSet<OpCode>(new[]
            {
                // -- load argument: 6
                OpCodes.Ldarg_0,
                OpCodes.Ldarg_1,
                OpCodes.Ldarg_2,
                OpCodes.Ldarg_3,
                OpCodes.Ldarg_S,
                OpCodes.Ldarg
            });

            // Each union gets a new HashSet, so ArgLoadOpCodes, FieldLoadOpCodes,
            // ElementLoadOpCodes and ArrayLoadOpCodes are separate objects; adding to one leaves
            // the others unchanged.
            var union = new HashSet<OpCode>();
            union.UnionWith(argumentLoads);
            union.UnionWith(LocalLoadOpCodes);
            ArgLoadOpCodes = union;

            var localVarLoads = new HashSet<OpCode>(new[]
            {
                // -- load local var: 6
                OpCodes.Ldloc_0,
                OpCodes.Ldloc_1,
                OpCodes.Ldloc_2,
                OpCodes.Ldloc_3,
                OpCodes.Ldloc_S,
                OpCodes.Ldloc
            });

            union = new HashSet<OpCode>();
            union.UnionWith(localVarLoads);
            union.UnionWith(ConstLoadOpCodes);
            FieldLoadOpCodes = union;

            var elementLoads = new HashSet<OpCode>(new[]
            {
                OpCodes.Ldelem_I1,
                OpCodes.Ldelem_I2,
                OpCodes.Ldelem_I4,
                OpCodes.Ldelem_I8,
                OpCodes.Ldelem_R4,
                OpCodes.Ldelem_R8,
                OpCodes.Ldelem_U1,
                OpCodes.Ldelem_U4,
                OpCodes.Ldelem,
                OpCodes.Ldelem_Ref
            });

            var elementAddressLoads = new HashSet<OpCode>(new[]
            {
                OpCodes.Ldelema
            });

            union = new HashSet<OpCode>();
            union.UnionWith(elementLoads);
            union.UnionWith(elementAddressLoads);
            ElementLoadOpCodes = union;

            var fieldLoads = new HashSet<OpCode>(new[]
            {
                // -- load filed: 2
                OpCodes.Ldfld,
                OpCodes.Ldsfld
            });

            union = new HashSet<OpCode>();
            union.UnionWith(fieldLoads);
            union.UnionWith(IndirectLoadOpCodes);
            ArrayLoadOpCodes = union;

            // --
            union = new HashSet<OpCode>();
            // Worked count: 8 argument loads, 8 local loads, 11 element loads, 3 field loads, 10
            // indirect loads and 3 object loads, with no opcode shared, give 43 members.
            union.UnionWith(ArgLoadOpCodes);
            union.UnionWith(FieldLoadOpCodes);
            union.UnionWith(ElementLoadOpCodes);
            union.UnionWith(ArrayLoadOpCodes);
            union.UnionWith(AddressLoadOpCodes);
            union.UnionWith(ObjectLoadOpCodes);
            PointerLoadOpCodes = union;
        }
    }



    /// <summary>
    /// Collects store opcodes in six sets that share no member; the static constructor unions them
    /// into SupportedOpCodes.
    /// </summary>
    public sealed class CIRStoreInstructionBuilder
    {
        /// <summary>
        /// Holds the two Starg forms; the trailing comma in the array has no effect.
        /// </summary>
        internal static readonly HashSet<OpCode> StoreLocalOpCodes =
            new HashSet<OpCode>(
            new []
            {
                OpCodes.Starg,
                OpCodes.Starg_S,
            });

        /// <summary>
        /// Holds the six Stloc forms, Stloc_0 through Stloc_3 plus the short and long indexed
        /// forms.
        /// </summary>
        internal static readonly HashSet<OpCode> StoreArgumentOpCodes =
            new HashSet<OpCode>(
            new[]
            {
                OpCodes.Stloc_0,
                OpCodes.Stloc_1,
                OpCodes.Stloc_2,
                OpCodes.Stloc_3,
                OpCodes.Stloc_S,
                OpCodes.Stloc
            });

        /// <summary>
        /// Nine Stelem forms, including Stelem_I for native-int elements and the Stelem form that
        /// takes a type token.
        /// </summary>
        internal static readonly HashSet<OpCode> StoreFieldOpCodes =
            new HashSet<OpCode>(
            new[]
            {
                OpCodes.Stelem_I1,
                OpCodes.Stelem_I2,
                OpCodes.Stelem_I4,
                OpCodes.Stelem_I8,
                OpCodes.Stelem_R4,
                OpCodes.Stelem_R8,
                OpCodes.Stelem_I,
                OpCodes.Stelem,
                OpCodes.Stelem_Ref
            });

        /// <summary>
        /// Stfld and Stsfld, the instance and static field stores.
        /// </summary>
        internal static readonly HashSet<OpCode> StoreElementOpCodes =
            new HashSet<OpCode>(
            new[]
            {
                OpCodes.Stfld,
                OpCodes.Stsfld
            });

        /// <summary>
        /// Seven Stind forms, each storing a value through an address on the stack.
        /// </summary>
        internal static readonly HashSet<OpCode> StoreIndirectOpCodes =
            new HashSet<OpCode>(
            new[]
            {
                OpCodes.Stind_I1,
                OpCodes.Stind_I2,
                OpCodes.Stind_I4,
                OpCodes.Stind_I8,
                OpCodes.Stind_R4,
                OpCodes.Stind_R8,
                OpCodes.Stind_Ref
            });

        /// <summary>
        /// Holds only Stobj, which copies a value-type value to an address.
        /// </summary>
        internal static readonly HashSet<OpCode> StoreStaticOpCodes =
            new HashSet<OpCode>(
            new[]
            {
                OpCodes.Stobj
            });

        internal static readonly HashSet<OpCode> SupportedOpCodes;

        /// <summary>
        /// Worked count: 2 + 6 + 9 + 2 + 7 + 1 gives 27 opcodes in SupportedOpCodes, because no
        /// opcode sits in two of the six sets.
        /// </summary>
        static CIRStoreInstructionBuilder()
        {
            var union1 = new HashSet<OpCode>();
            union1.UnionWith(StoreLocalOpCodes);
            union1.UnionWith(StoreArgumentOpCodes);
            union1.UnionWith(StoreFieldOpCodes);
            union1.UnionWith(StoreElementOpCodes);
            union1.UnionWith(StoreIndirectOpCodes);
            union1.UnionWith(StoreStaticOpCodes);

            SupportedOpCodes = union1;
        }
    }


    /// <summary>
    /// Combines the two Ldc_I4 forms that carry an operand with thirteen other constant loads into
    /// SupportedOpCodes.
    /// </summary>
    public sealed class CIRConstantInstructionBuilder
    {
        /// <summary>
        /// Ldc_I4 carries a four-byte operand and Ldc_I4_S a one-byte one. The fixed-value forms
        /// listed in the static constructor carry none.
        /// </summary>
        internal static readonly HashSet<OpCode> IntegerConstantOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Ldc_I4,
                OpCodes.Ldc_I4_S
            });

        internal static readonly HashSet<OpCode> SupportedOpCodes;

        /// <summary>
        /// The fixed-value Ldc_I4 forms, Ldc_I4_M1 and Ldc_I4_0 through Ldc_I4_8, are added.
        /// The total is fifteen opcodes.
        /// </summary>
        static CIRConstantInstructionBuilder()
        {
            // --
            var union = new HashSet<OpCode>(
                new[]
                {
                    OpCodes.Ldc_I8,
                    OpCodes.Ldc_R4,
                    OpCodes.Ldc_R8,
                    OpCodes.Ldc_I4_M1,
                    OpCodes.Ldc_I4_0,
                    OpCodes.Ldc_I4_1,
                    OpCodes.Ldc_I4_2,
                    OpCodes.Ldc_I4_3,
                    OpCodes.Ldc_I4_4,
                    OpCodes.Ldc_I4_5,
                    OpCodes.Ldc_I4_6,
                    OpCodes.Ldc_I4_7,
                    OpCodes.Ldc_I4_8
                });
            // The two operand-carrying forms are absent from the literal above. Without this
            // union, SupportedOpCodes would not contain them.
            union.UnionWith(IntegerConstantOpCodes);
            SupportedOpCodes = union;
        }
    }


    /// <summary>
    /// Keeps all its conversion opcodes in one literal, with no static constructor. It has 13 plain
    /// conversions, 10 checked ones that treat the source as signed, and 8 checked _Un ones that
    /// treat it as unsigned: 31 in all.
    /// </summary>
    public sealed class CIRConversionInstructionBuilder
    {
        internal static readonly HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Conv_I1,
                OpCodes.Conv_I2,
                OpCodes.Conv_I4,
                OpCodes.Conv_I8,
                OpCodes.Conv_U1,
                OpCodes.Conv_U2,
                OpCodes.Conv_U4,
                OpCodes.Conv_U8,
                OpCodes.Conv_R4,
                OpCodes.Conv_R8,
                OpCodes.Conv_R_Un,
                OpCodes.Conv_U,
                OpCodes.Conv_I,
                OpCodes.Conv_Ovf_I1,
                OpCodes.Conv_Ovf_I2,
                OpCodes.Conv_Ovf_I4,
                OpCodes.Conv_Ovf_I8,
                OpCodes.Conv_Ovf_U1,
                OpCodes.Conv_Ovf_U2,
                OpCodes.Conv_Ovf_U4,
                OpCodes.Conv_Ovf_U8,
                OpCodes.Conv_Ovf_I,
                OpCodes.Conv_Ovf_U,
                OpCodes.Conv_Ovf_I1_Un,
                OpCodes.Conv_Ovf_I2_Un,
                OpCodes.Conv_Ovf_I4_Un,
                OpCodes.Conv_Ovf_I8_Un,
                OpCodes.Conv_Ovf_U1_Un,
                OpCodes.Conv_Ovf_U2_Un,
                OpCodes.Conv_Ovf_U4_Un,
                OpCodes.Conv_Ovf_U8_Un
            });        
    }

    /// <summary>
    /// Sorts arithmetic and bitwise opcodes into twelve small sets. Its static constructor joins
    /// the two single-operand sets into AddOverflowOpCodes and the ten two-operand sets into
    /// MultiplyOverflowOpCodes.
    /// </summary>
    public sealed class CIRArithmeticInstructionBuilder
    {
        /// <summary>
        /// Holds only Neg, one of the two opcodes here that pop a single operand.
        /// </summary>
        internal static readonly HashSet<OpCode> AddOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Neg
            });

        /// <summary>
        /// Holds only Not, the bitwise complement, the other single-operand opcode.
        /// </summary>
        internal static readonly HashSet<OpCode> SubtractOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Not
            });

        /// <summary>
        /// Add and its two overflow-checked forms; the _Ovf_Un one also sits in UnsignedOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> MultiplyOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Add,
                OpCodes.Add_Ovf,
                OpCodes.Add_Ovf_Un
            });

        /// <summary>
        /// Sub and its two overflow-checked forms.
        /// </summary>
        internal static readonly HashSet<OpCode> DivideOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Sub,
                OpCodes.Sub_Ovf,
                OpCodes.Sub_Ovf_Un
            });

        /// <summary>
        /// Mul and its two overflow-checked forms.
        /// </summary>
        internal static readonly HashSet<OpCode> RemainderOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Mul,
                OpCodes.Mul_Ovf,
                OpCodes.Mul_Ovf_Un
            });

        /// <summary>
        /// Div and Div_Un, the signed and unsigned division.
        /// </summary>
        internal static readonly HashSet<OpCode> AndOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Div,
                OpCodes.Div_Un,
            });

        internal static readonly HashSet<OpCode> OrOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Rem,
                OpCodes.Rem_Un
            });

        internal static readonly HashSet<OpCode> XorOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.And
            });

        internal static readonly HashSet<OpCode> ShiftLeftOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Or
            });

        internal static readonly HashSet<OpCode> ShiftRightOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Xor
            });

        internal static readonly HashSet<OpCode> NegateOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Shl
            });

        /// <summary>
        /// Shr keeps the sign bit and Shr_Un shifts in zeros.
        /// </summary>
        internal static readonly HashSet<OpCode> NotOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Shr,
                OpCodes.Shr_Un
            });

        /// <summary>
        /// Each of these six opcodes also sits in one of the sets unioned into
        /// MultiplyOverflowOpCodes. That makes this a subset of SupportedOpCodes, and the static
        /// constructor does not union it.
        /// </summary>
        internal static readonly HashSet<OpCode> UnsignedOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Add_Ovf_Un,
                OpCodes.Sub_Ovf_Un,
                OpCodes.Mul_Ovf_Un,
                OpCodes.Div_Un,
                OpCodes.Rem_Un,
                OpCodes.Shr_Un
            });


        /// <summary>
        /// Assigned in the static constructor to the set {Neg, Not}.
        /// </summary>
        internal static readonly HashSet<OpCode> AddOverflowOpCodes;
        /// <summary>
        /// Assigned in the static constructor to 19 two-operand opcodes: three each for Add, Sub
        /// and Mul, two each for Div, Rem and Shr, and one each for And, Or, Xor and Shl.
        /// </summary>
        internal static readonly HashSet<OpCode> MultiplyOverflowOpCodes;
        internal static readonly HashSet<OpCode> SupportedOpCodes;

        static CIRArithmeticInstructionBuilder()
        {
            HashSet<OpCode> union;

            union = new HashSet<OpCode>();
            union.UnionWith(AddOpCodes);
            union.UnionWith(SubtractOpCodes);

            AddOverflowOpCodes = union;


            union = new HashSet<OpCode>();
            union.UnionWith(MultiplyOpCodes);
            union.UnionWith(DivideOpCodes);
            union.UnionWith(RemainderOpCodes);
            union.UnionWith(AndOpCodes);
            union.UnionWith(OrOpCodes);
            union.UnionWith(XorOpCodes);
            union.UnionWith(ShiftLeftOpCodes);
            union.UnionWith(ShiftRightOpCodes);
            union.UnionWith(NegateOpCodes);
            union.UnionWith(NotOpCodes);

            MultiplyOverflowOpCodes = union;


            // ---
            union = new HashSet<OpCode>();

            // Worked count: 2 single-operand plus 19 two-operand opcodes, with no overlap, give 21
            // supported opcodes.
            union.UnionWith(AddOverflowOpCodes);
            union.UnionWith(MultiplyOverflowOpCodes);

            SupportedOpCodes = union;
        }
    }

    /// <summary>
    /// Holds the five comparison opcodes, each of which pushes 1 or 0.
    /// </summary>
    public sealed class CIRCompareInstructionBuilder
    {
        internal static readonly HashSet<OpCode> CompareEqualOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Ceq
            });

        /// <summary>
        /// Clt and Clt_Un.
        /// </summary>
        internal static readonly HashSet<OpCode> CompareNotEqualOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Clt,
                OpCodes.Clt_Un
            });

        /// <summary>
        /// Cgt and Cgt_Un.
        /// </summary>
        internal static readonly HashSet<OpCode> CompareLessOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Cgt,
                OpCodes.Cgt_Un
            });


        internal static readonly HashSet<OpCode> SupportedOpCodes;

        /// <summary>
        /// Declared after SupportedOpCodes but filled by its own initializer, which runs before the
        /// static constructor. Both members are already in SupportedOpCodes. For integers the _Un
        /// forms compare as unsigned; for floats they also yield 1 when an operand is NaN.
        /// </summary>
        internal static readonly HashSet<OpCode> UnsignedCompareOpCodes = new HashSet<OpCode>(new[]
        {
            OpCodes.Clt_Un,
            OpCodes.Cgt_Un
        });

        static CIRCompareInstructionBuilder()
        {
            // Worked count: 1 + 2 + 2 gives 5 opcodes, with no overlap among the three sets.
            var union = new HashSet<OpCode>();

            union.UnionWith(CompareEqualOpCodes);
            union.UnionWith(CompareNotEqualOpCodes);
            union.UnionWith(CompareLessOpCodes);

            SupportedOpCodes = union;
        }
    }

    /// <summary>
    /// Groups Ret and the branch opcodes. The static constructor builds
    /// BranchGreaterUnsignedOpCodes from the 24 conditional branches, then SupportedOpCodes from
    /// those plus Ret and the two Br forms.
    /// </summary>
    public sealed class CIRBranchInstructionBuilder
    {
        /// <summary>
        /// Holds Ret alone. It has no target, so it is in neither BranchLessUnsignedOpCodes nor
        /// BranchSwitchOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Ret
            });

        internal static readonly HashSet<OpCode> UnconditionalBranchOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Br_S,
                OpCodes.Br
            });

        internal static readonly HashSet<OpCode> BranchIfTrueOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Brtrue_S,
                OpCodes.Brtrue
            });

        internal static readonly HashSet<OpCode> BranchIfFalseOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Brfalse_S,
                OpCodes.Brfalse
            });

        /// <summary>
        /// The four Bge forms: signed and _Un, each in short and long encoding.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchEqualOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Bge_S,
                OpCodes.Bge_Un_S,
                OpCodes.Bge,
                OpCodes.Bge_Un
            });

        /// <summary>
        /// The four Bgt forms: signed and _Un, each in short and long encoding.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchNotEqualOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Bgt_S,
                OpCodes.Bgt_Un_S,
                OpCodes.Bgt,
                OpCodes.Bgt_Un
            });

        /// <summary>
        /// The four Blt forms: signed and _Un, each in short and long encoding.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchGreaterOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Blt_S,
                OpCodes.Blt_Un_S,
                OpCodes.Blt,
                OpCodes.Blt_Un
            });

        /// <summary>
        /// The four Ble forms: signed and _Un, each in short and long encoding.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchGreaterOrEqualOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Ble_S,
                OpCodes.Ble_Un_S,
                OpCodes.Ble,
                OpCodes.Ble_Un
            });

        /// <summary>
        /// Bne_Un in both encodings; CIL has no signed form of this branch.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchLessOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Bne_Un,
                OpCodes.Bne_Un_S
            });

        /// <summary>
        /// Beq in both encodings.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchLessOrEqualOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Beq,
                OpCodes.Beq_S
            });

        /// <summary>
        /// Assigned in the static constructor to the 24 conditional branches: 4 boolean tests and
        /// 20 comparisons.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchGreaterUnsignedOpCodes;

        internal static readonly HashSet<OpCode> SupportedOpCodes;

        /// <summary>
        /// The 13 short-form branches, whose target offset is a signed one-byte value. Together
        /// with BranchSwitchOpCodes it splits every opcode in SupportedOpCodes except Ret into two
        /// disjoint halves.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchLessUnsignedOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Br_S,
                OpCodes.Brtrue_S,
                OpCodes.Brfalse_S,
                OpCodes.Blt_S,
                OpCodes.Blt_Un_S,
                OpCodes.Bgt_S,
                OpCodes.Bgt_Un_S,
                OpCodes.Ble_S,
                OpCodes.Ble_Un_S,
                OpCodes.Bge_S,
                OpCodes.Bge_Un_S,
                OpCodes.Bne_Un_S,
                OpCodes.Beq_S
            });

        /// <summary>
        /// The 13 long-form branches, each with a four-byte offset; every entry matches one short
        /// form in BranchLessUnsignedOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchSwitchOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Br,
                OpCodes.Brtrue,
                OpCodes.Brfalse,
                OpCodes.Blt,
                OpCodes.Blt_Un,
                OpCodes.Bgt,
                OpCodes.Bgt_Un,
                OpCodes.Ble,
                OpCodes.Ble_Un,
                OpCodes.Bge,
                OpCodes.Bge_Un,
                OpCodes.Bne_Un,
                OpCodes.Beq
            });

        /// <summary>
        /// The ten _Un conditional branches in both encodings: Blt, Bgt, Ble, Bge and Bne. For
        /// integers they compare as unsigned; for floats they also branch when an operand is NaN.
        /// </summary>
        internal static readonly HashSet<OpCode> BranchShortOpCodes = new HashSet<OpCode>(
            new[]
            {
                OpCodes.Blt_Un,
                OpCodes.Blt_Un_S,
                OpCodes.Bgt_Un,
                OpCodes.Bgt_Un_S,
                OpCodes.Ble_Un,
                OpCodes.Ble_Un_S,
                OpCodes.Bge_Un,
                OpCodes.Bge_Un_S,
                OpCodes.Bne_Un,
                OpCodes.Bne_Un_S
            });

        /// <summary>
        /// Needs every set above to be filled by its initializer first. The two local sets exist
        /// only to build BranchGreaterUnsignedOpCodes and are dropped when the constructor ends.
        /// </summary>
        static CIRBranchInstructionBuilder()
        {
            HashSet<OpCode> union;


            // ---
            var booleanBranches = new HashSet<OpCode>();

            booleanBranches.UnionWith(BranchIfTrueOpCodes);
            booleanBranches.UnionWith(BranchIfFalseOpCodes);

            var compareBranches = new HashSet<OpCode>();

            // Worked count: four each for Bge, Bgt, Blt and Ble plus two each for Bne_Un and Beq
            // give 20 comparison branches.
            compareBranches.UnionWith(BranchEqualOpCodes);
            compareBranches.UnionWith(BranchNotEqualOpCodes);
            compareBranches.UnionWith(BranchGreaterOpCodes);
            compareBranches.UnionWith(BranchGreaterOrEqualOpCodes);
            compareBranches.UnionWith(BranchLessOpCodes);
            compareBranches.UnionWith(BranchLessOrEqualOpCodes);

            union = new HashSet<OpCode>();

            union.UnionWith(booleanBranches);
            union.UnionWith(compareBranches);

            BranchGreaterUnsignedOpCodes = union;


            // --
            union = new HashSet<OpCode>();

            // Worked count: 1 Ret + 2 Br forms + 24 conditional branches give 27 opcodes in
            // SupportedOpCodes.
            union.UnionWith(BranchOpCodes);
            union.UnionWith(UnconditionalBranchOpCodes);
            union.UnionWith(BranchGreaterUnsignedOpCodes);

            SupportedOpCodes = union;
        }
    }


}
