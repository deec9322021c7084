/*
 * Provides helpers over the System.Reflection.Emit opcodes: which kind of metadata token an
 * opcode's operand names, the opcode for a raw Value, the implicit index of short-form argument
 * and local opcodes, and the type an instruction pushes given its stack operand types. The static
 * constructor builds all shared state once by reflection over OpCodes. It first gives every opcode
 * a default result-type delegate based on its StackBehaviourPush, then replaces those defaults
 * with dedicated handlers for selected opcodes. After construction the tables are only read.
 */
namespace Alea.IL.Assembler
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Reflection.Emit;

    using Alea.IL.StackAnalysis;

    public static class OpCodeServices
    {
        /// <summary>
        /// Maps each opcode whose inline operand is a metadata token to the kind of entity the
        /// token names: a string for Ldstr, or a type, method or field.
        /// </summary>
        private static readonly Dictionary<OpCode, OpCodeTokenType> _OpCodesAndTokenTypes = new Dictionary<OpCode, OpCodeTokenType>
        {
            { OpCodes.Ldstr, OpCodeTokenType.String },

            { OpCodes.Constrained, OpCodeTokenType.Type },
            { OpCodes.Newarr, OpCodeTokenType.Type },
            { OpCodes.Box, OpCodeTokenType.Type },
            { OpCodes.Unbox, OpCodeTokenType.Type },
            { OpCodes.Unbox_Any, OpCodeTokenType.Type },
            { OpCodes.Castclass, OpCodeTokenType.Type },
            { OpCodes.Cpobj, OpCodeTokenType.Type },
            { OpCodes.Initobj, OpCodeTokenType.Type },
            { OpCodes.Isinst, OpCodeTokenType.Type },
            { OpCodes.Ldelem, OpCodeTokenType.Type },
            { OpCodes.Ldelema, OpCodeTokenType.Type },
            { OpCodes.Stelem, OpCodeTokenType.Type },
            { OpCodes.Ldobj, OpCodeTokenType.Type },
            { OpCodes.Stobj, OpCodeTokenType.Type },
            { OpCodes.Mkrefany, OpCodeTokenType.Type },
            { OpCodes.Refanyval, OpCodeTokenType.Type },
            { OpCodes.Sizeof, OpCodeTokenType.Type },


            { OpCodes.Newobj, OpCodeTokenType.Method },
            { OpCodes.Jmp, OpCodeTokenType.Method },
            { OpCodes.Ldftn, OpCodeTokenType.Method },
            { OpCodes.Call, OpCodeTokenType.Method },
            { OpCodes.Callvirt, OpCodeTokenType.Method },
            { OpCodes.Ldvirtftn, OpCodeTokenType.Method },

            { OpCodes.Ldfld, OpCodeTokenType.Field },
            { OpCodes.Ldflda, OpCodeTokenType.Field },
            { OpCodes.Ldsfld, OpCodeTokenType.Field },
            { OpCodes.Ldsflda, OpCodeTokenType.Field },
            { OpCodes.Stfld, OpCodeTokenType.Field },
            { OpCodes.Stsfld, OpCodeTokenType.Field }
        };

        private static readonly List<OpCode> _OpCodesForLoadInstructions = new List<OpCode>
        {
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
            OpCodes.Ldvirtftn
        };

        static OpCodeServices()
        {
            // Reads every public static field of type OpCode on OpCodes; GetValue gets null
            // because the fields are static.
            All = typeof(OpCodes).GetFields(BindingFlags.Static | BindingFlags.Public).Where(Field => Field.FieldType == typeof(OpCode)).Select(Field => (OpCode)Field.GetValue(null)).ToList().AsReadOnly();

            // Width of the longest opcode name among All.
            _OpCodePadding = All.Max(OpCode => OpCode.Name.Length);

            // ToDictionary throws if two opcodes share a Value, and that would make initialization
            // of this class fail.
            _OpCodesByValue = All.ToDictionary(OpCode => OpCode.Value);

            new ReadOnlyCollection<OpCode>(_OpCodesForLoadInstructions);

            _OpCodeResultType = new Dictionary<OpCode, VariadicFunc>();
            // The default delegate reads the pushed type from the opcode's StackBehaviourPush. It
            // returns null when PushCount reports no push, and it throws NotImplementedException
            // for any push behaviour other than the four fixed numeric ones.
            foreach (OpCode o in All)
            {
                _OpCodeResultType[o] = (This, configuration) =>
                    {
                        if (This.StackBehaviourPush.PushCount() == 0)
                        {
                            return null;
                        }

                        switch (This.StackBehaviourPush)
                        {
                            case StackBehaviour.Pushi: return typeof(int);
                            case StackBehaviour.Pushi8: return typeof(long);
                            case StackBehaviour.Pushr4: return typeof(float);
                            case StackBehaviour.Pushr8: return typeof(double);
                            default:
                                throw new NotImplementedException(string.Format("Result type deduction for opcode {0} is not implemented yet.", This));
                        }
                    };
            }
            // These overrides must follow the loop; run earlier, the loop would overwrite them
            // with the defaults.
            _OpCodeResultType[OpCodes.Add] = ResultOfArithmetic;
            _OpCodeResultType[OpCodes.Add_Ovf] = ResultOfArithmetic;

            _OpCodeResultType[OpCodes.And] = ResultOfBoolOp;

            _OpCodeResultType[OpCodes.Div] = ResultOfArithmetic;

            _OpCodeResultType[OpCodes.Dup] = ResultOfDup;

            _OpCodeResultType[OpCodes.Ldarg_0] = ResultOfLdarg;
            _OpCodeResultType[OpCodes.Ldarg_1] = ResultOfLdarg;
            _OpCodeResultType[OpCodes.Ldarg_2] = ResultOfLdarg;
            _OpCodeResultType[OpCodes.Ldarg_3] = ResultOfLdarg;

            // Ldelem, Ldfld, Ldobj and Ldsfld share one handler, which expects the caller to pass
            // exactly the loaded type as the single configuration entry.
            _OpCodeResultType[OpCodes.Ldelem] = ResultOfLdsfld;
            _OpCodeResultType[OpCodes.Ldelema] = ResultOfLdelema;

            _OpCodeResultType[OpCodes.Ldfld] = ResultOfLdsfld;

            _OpCodeResultType[OpCodes.Ldnull] = ResultOfLdNull;
            _OpCodeResultType[OpCodes.Ldobj] = ResultOfLdsfld;

            _OpCodeResultType[OpCodes.Ldsfld] = ResultOfLdsfld;

            _OpCodeResultType[OpCodes.Mul] = ResultOfArithmetic;
            _OpCodeResultType[OpCodes.Mul_Ovf] = ResultOfArithmetic;

            _OpCodeResultType[OpCodes.Neg] = ResultOfArithmetic;
            _OpCodeResultType[OpCodes.Newarr] = ResultOfNewarr;

            _OpCodeResultType[OpCodes.Rem] = ResultOfArithmetic;

            _OpCodeResultType[OpCodes.Sub] = ResultOfArithmetic;
        }

        /// <summary>
        /// Int64 for two Int64 operands, otherwise Int32.
        /// </summary>
        private static Type ResultOfBoolOp(OpCode First, params Type[] Tail)
        {
            // For example, And with (Int64, Int32) gives Int32, and so does any call whose operand
            // count is not two.
            return Tail.Length == 2 && Tail.All(type => typeof(Int64) == type) ? typeof(Int64) : typeof(Int32);
        }

        private static Type ResultOfLdarg(OpCode Ldarg, params Type[] Conf)
        {
            // The configuration must hold exactly the argument's type, which is returned
            // unchanged.
            if (Conf.Length == 1)
            {
                return Conf[0];
            }
            else
            {
                ThrowInvalidOpCodeStackConfiguration(Ldarg, Conf);
                // Unreachable, since the helper always throws; it is there only because the helper
                // is declared void.
                return null;
            }
        }

        private static Type ResultOfLdelema(OpCode First, params Type[] Tail)
        {
            // Takes the second configuration entry, so at least two entries are required. For
            // example, if it is int[], the result is int*.
            return Tail[1].GetElementType().MakePointerType();
        }

        private static Type ResultOfLdNull(OpCode opcode, Type[] arguments)
        {
            // Always object, whatever the arguments.
            return typeof(object);
        }

        private static Type ResultOfLdsfld(OpCode Ldsfld, params Type[] Conf)
        {
            // Single throws InvalidOperationException unless there is exactly one entry.
            return Conf.Single();
        }

        /// <summary>
        /// Two operands must be a matching Int32, Int64, Single or Double pair. For example, (Int32, Int32)
        /// gives Int32, and (Int32, Int64) throws. A single operand, as for Neg, is passed through
        /// unchanged.
        /// </summary>
        private static Type ResultOfArithmetic(OpCode Add, params Type[] Conf)
        {
            // A pair whose types do not match leaves the if chain without returning and reaches
            // the throw below. So do zero or three or more operands. Only an exact pair matches:
            // (Single, Double) fails like (Int32, Int64).
            if (Conf.Length == 2)
            {
                Type First = Conf.First();
                Type Rest = Conf[1];

                if (typeof(Int32) == First)
                {
                    if (typeof(Int32) == Rest)
                    {
                        return typeof(Int32);
                    }
                }
                else if (typeof(Int64) == First)
                {
                    if (typeof(Int64) == Rest)
                    {
                        return typeof(Int64);
                    }
                }
                else if (typeof(Single) == First && typeof(Single) == Rest)
                {
                    return typeof(Single);
                }
                else if (typeof(Double) == First && typeof(Double) == Rest)
                {
                    return typeof(Double);
                }
            }
            else if (Conf.Length == 1)
            {
                return Conf.Single();
            }
            
            ThrowInvalidOpCodeStackConfiguration(Add, Conf);
            return null;
        }

        private static Type ResultOfNewarr(OpCode newarr, params Type[] Conf)
        {
            // Builds the array type from the element type in the first entry; for example,
            // typeof(int) gives int[].
            return Conf[0].MakeArrayType();
        }

        private static void ThrowInvalidOpCodeStackConfiguration(OpCode Mnemonic, Type[] Conf)
        {
            // The message lists the Name of each configuration type, for example "Invalid stack
            // configuration for 'add' instruction: Int32, Int64."
            throw new Exception(string.Format("Invalid stack configuration for '{0}' instruction: {1}.", Mnemonic.Name, string.Join(", ", Conf.Select(Argument => Argument.Name))));
        }

        private static Type ResultOfDup(OpCode Dup, params Type[] Conf)
        {
            // The duplicated value keeps its type, so exactly one operand type is expected.
            if (Conf.Length == 1)
            {
                return Conf[0];
            }
            
            ThrowInvalidOpCodeStackConfiguration(Dup, Conf);
            return null;
        }

        /// <summary>
        /// Signature shared by every result-type handler; the opcode comes first so that one
        /// handler can serve several opcodes and still name the right one in its error.
        /// </summary>
        private delegate Type VariadicFunc(OpCode opCode, params Type[] arguments);

        internal static Type ResultType(this OpCode This, params Type[] configuration)
        {
            // The static constructor adds one entry per opcode in All, so every public OpCodes
            // field has a handler.
            return _OpCodeResultType[This](This, configuration);
        }

        /// <summary>
        /// Decodes the operand index for arguments and local variables, starting at 0.
        /// </summary>
        public static byte DecodeIndex(this OpCode code)
        {
            // Only the _0 to _3 short forms carry an implicit index. Forms such as Ldarg_S or
            // Stloc keep the index in the operand, so they throw. For example, Stloc_2 gives 2.
            if (MatchesAny(code, OpCodes.Ldarg_0, OpCodes.Ldloc_0, OpCodes.Stloc_0)) return 0;
            if (MatchesAny(code, OpCodes.Ldarg_1, OpCodes.Ldloc_1, OpCodes.Stloc_1)) return 1;
            if (MatchesAny(code, OpCodes.Ldarg_2, OpCodes.Ldloc_2, OpCodes.Stloc_2)) return 2;
            if (MatchesAny(code, OpCodes.Ldarg_3, OpCodes.Ldloc_3, OpCodes.Stloc_3)) return 3;

            throw new ArgumentException(string.Format("{0} is not a valid opcode for operand index derivation.", code));
        }

        internal static bool MatchesAny(this OpCode @this, params OpCode[] @set)
        {
            // AsEnumerable makes the call bind to the IEnumerable overload instead of recursing
            // into this one.
            return MatchesAny(@this, @set.AsEnumerable());
        }

        private static bool MatchesAny(this OpCode @this, IEnumerable<OpCode> @set)
        {
            // Membership uses OpCode equality, so any instance equal to a listed OpCodes field
            // matches.
            return @set.Contains(@this);
        }

        internal static bool NeedsToken(this OpCode @this)
        {
            // True only for opcodes listed in the token table.
            return GetTokenType(@this) != OpCodeTokenType.None;
        }

        internal static OpCodeTokenType GetTokenType(this OpCode @this)
        {
            // Opcodes absent from the table, such as Ldc_I4 or Br, get None.
            if (_OpCodesAndTokenTypes.ContainsKey(@this))
            {
                return _OpCodesAndTokenTypes[@this];
            }
            else
            {
                return OpCodeTokenType.None;
            }
        }

        /// <summary>
        /// One result-type delegate per opcode, filled in the static constructor.
        /// </summary>
        private static readonly Dictionary<OpCode, VariadicFunc> _OpCodeResultType;

        internal static int OpCodePadding { get { return _OpCodePadding; } }

        private static readonly Dictionary<short, OpCode> _OpCodesByValue;

        private static readonly int _OpCodePadding;

        internal static OpCode GetOpCode(short value)
        {
            // Reverses OpCode.Value; for example, OpCodes.Add.Value maps back to OpCodes.Add. A
            // value that matches no opcode throws KeyNotFoundException.
            return _OpCodesByValue[value];
        }

        /// <summary>
        /// Every OpCode field on OpCodes, set once in the static constructor and read by the tables
        /// built there.
        /// </summary>
        private static ReadOnlyCollection<OpCode> All { get; set; }
    }
}
