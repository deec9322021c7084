/*
 * Lowers single IL instructions into IR values that are emitted through LLVM. There is one builder
 * class per instruction family: stores, constants, conversions, arithmetic and comparisons, plus
 * the opcode sets for branches. Each TryBuild method receives the function context, the current
 * block builder and one instruction, and first checks the opcode against its class's
 * SupportedOpCodes. If the builder does not handle the opcode, it returns null (F# None); on
 * success it returns Some of unit. Operands are popped from, and results pushed onto, the
 * evaluation stack in context.StackValue. Emitted values are tagged with the context's current
 * debug location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class ILBuilders
    {
        /// <summary>Builder that focuses on store instructions.</summary>
        [Serializable]
        internal sealed class CIRStoreInstructionBuilder
        {
            /// <summary>
            /// The four short forms, stloc.0 to stloc.3, carry the local index in the opcode
            /// itself. The other two forms, stloc.s and stloc, carry it as the operand.
            /// </summary>
            internal static HashSet<OpCode> StoreLocalOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stloc_0,
                OpCodes.Stloc_1,
                OpCodes.Stloc_2,
                OpCodes.Stloc_3,
                OpCodes.Stloc_S,
                OpCodes.Stloc
            };

            /// <summary>
            /// The operand of these forms is an argument index, which is translated to a variable
            /// name through context.ArgumentNameMap.
            /// </summary>
            internal static HashSet<OpCode> StoreArgumentOpCodes = new HashSet<OpCode>
            {
                OpCodes.Starg,
                OpCodes.Starg_S
            };

            /// <summary>
            /// For an instance field store, the object reference is popped after the value, because
            /// IL pushes it first.
            /// </summary>
            internal static HashSet<OpCode> StoreFieldOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stfld
            };

            /// <summary>
            /// For an element store, the index and then the array are popped after the value. The
            /// value is converted to the element's IR type, whichever stelem form is used.
            /// </summary>
            internal static HashSet<OpCode> StoreElementOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stelem,
                OpCodes.Stelem_I,
                OpCodes.Stelem_I1,
                OpCodes.Stelem_I2,
                OpCodes.Stelem_I4,
                OpCodes.Stelem_I8,
                OpCodes.Stelem_R4,
                OpCodes.Stelem_R8,
                OpCodes.Stelem_Ref
            };

            /// <summary>
            /// For an indirect store, the target pointer is popped after the value. The conversion
            /// target comes from the pointer's pointee type.
            /// </summary>
            internal static HashSet<OpCode> StoreIndirectOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stind_I,
                OpCodes.Stind_I1,
                OpCodes.Stind_I2,
                OpCodes.Stind_I4,
                OpCodes.Stind_I8,
                OpCodes.Stind_R4,
                OpCodes.Stind_R8,
                OpCodes.Stind_Ref
            };

            /// <summary>
            /// A static field store pops no instance.
            /// </summary>
            internal static HashSet<OpCode> StoreStaticOpCodes = new HashSet<OpCode>
            {
                OpCodes.Stsfld
            };

            /// <summary>
            /// C# runs static field initializers in textual order. If any of the six sets were
            /// declared below this union, it would still be null here, and SelectMany would throw
            /// during type initialization.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
                new[]
                {
                    StoreLocalOpCodes,
                    StoreArgumentOpCodes,
                    StoreFieldOpCodes,
                    StoreElementOpCodes,
                    StoreIndirectOpCodes,
                    StoreStaticOpCodes
                }.SelectMany(set => set));

            /// <summary>
            /// A constant-time lookup in a HashSet of OpCode values. All TryBuildStore dispatch
            /// starts from this test.
            /// </summary>
            internal static bool IsSupported(OpCode code)
            {
                return SupportedOpCodes.Contains(code);
            }

            /// <summary>
            /// The stores: locals, arguments, fields, static fields, array elements and through pointers.
            /// The value is popped first, then its destination; it is converted to the destination's type
            /// (IL keeps small integers widened on its stack).
            /// </summary>
            internal static FSharpOption<Unit> TryBuildStore(CIRFunctionBuildingContext context, CIRBasicBlockBuilder blockBuilder, IL.Instruction inst)
            {
                OpCode code = inst.OpCode;
                // Returning null is F# None: the instruction is left unhandled, and no stack value
                // has been popped yet.
                if (!IsSupported(code))
                {
                    return null;
                }
                IRModuleBuildingContext m = context.ModuleContext;
                Builders.IRCommonInstructionBuilder b = Builders.IRCommonInstructionBuilder.Instance;
                // The value is on top of the stack for every store form, so it is always popped
                // first, before any destination operand.
                Constructs.IRValue value = context.StackValue.CreateValue();
                // stloc.0 to stloc.3 have consecutive opcode values, so the offset from stloc.0 is
                // the local index; stloc.2 gives 2. This test must come before the
                // StoreLocalOpCodes check, because that set also holds these four and that branch
                // would read an operand they do not have.
                if (code.Value >= OpCodes.Stloc_0.Value && code.Value <= OpCodes.Stloc_3.Value)
                {
                    StoreVariable(context, LocalName(code.Value - OpCodes.Stloc_0.Value), value);
                }
                else if (StoreLocalOpCodes.Contains(code))
                {
                    // Only stloc.s and stloc reach this point, and both take the local index from
                    // the operand.
                    StoreVariable(context, LocalName(inst.UnboxOperandAs<int>()), value);
                }
                else if (StoreArgumentOpCodes.Contains(code))
                {
                    // starg and starg.s name a method argument by index. The index is mapped to
                    // the argument's variable name, so the store goes through the same
                    // StoreVariable path as locals.
                    StoreVariable(context, context.ArgumentNameMap[inst.UnboxOperandAs<int>()], value);
                }
                else if (StoreFieldOpCodes.Contains(code))
                {
                    // The object reference was pushed before the value, so it is the second value
                    // popped.
                    Constructs.IRValue obj = context.StackValue.CreateValue();
                    // The instance is passed as Some(obj), and the field comes from the
                    // instruction's operand.
                    Builders.IRFieldSetBuilder.Instance.Build(new QuotationToIRValue(context), m, FSharpOption<Constructs.IRValue>.Some(obj), (System.Reflection.FieldInfo)inst.Operand, value);
                }
                else if (StoreStaticOpCodes.Contains(code))
                {
                    // null is F# None here, which means there is no instance for the static field.
                    Builders.IRFieldSetBuilder.Instance.Build(new QuotationToIRValue(context), m, null, (System.Reflection.FieldInfo)inst.Operand, value);
                }
                else if (StoreElementOpCodes.Contains(code))
                {
                    // IL pushes array, index, value. After the value has been taken, the index is
                    // popped before the array, so this order must not change.
                    Constructs.IRValue index = context.StackValue.CreateValue();
                    Constructs.IRValue array = context.StackValue.CreateValue();
                    // The element get yields the element value. AddressOf turns it into a pointer
                    // so that BuildStore writes into the array, with the value first converted to
                    // element.Type.
                    Constructs.IRValue element = b.BuildArrayElementGet(m, array, index);
                    b.BuildStore(m, AddressOf(element), context.StackValue.ConvertTo(value, element.Type), null);
                }
                else
                {
                    // Only the stind forms reach this branch. The conversion target is the
                    // pointer's pointee type, not a width taken from the opcode, so stind.i1 and
                    // stind.i4 through the same pointer store the same width.
                    Constructs.IRValue pointer = context.StackValue.CreateValue();
                    b.BuildStore(m, pointer, context.StackValue.ConvertTo(value, pointer.Type.Pointer.PointeeType), null);
                }
                // F# represents unit as null, so Some(null) is Some(()), which reports the
                // instruction as handled.
                return FSharpOption<Unit>.Some(null);
            }
        }

        /// <summary>Builder that focuses on constant instructions.</summary>
        [Serializable]
        internal sealed class CIRConstantInstructionBuilder
        {
            /// <summary>
            /// These forms carry the constant as the instruction operand, which is read as an int.
            /// </summary>
            internal static HashSet<OpCode> IntegerConstantOpCodes = new HashSet<OpCode>
            {
                OpCodes.Ldc_I4_S,
                OpCodes.Ldc_I4
            };

            /// <summary>
            /// Starts from the two operand forms and adds ldc.i4.m1, ldc.r4 and ldc.r8. ldc.i4.0 to
            /// ldc.i4.8 are not listed, because IsSupported accepts them by value range.
            /// IntegerConstantOpCodes must stay declared above this field for the copy to see it.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(IntegerConstantOpCodes)
            {
                OpCodes.Ldc_I4_M1,
                OpCodes.Ldc_R4,
                OpCodes.Ldc_R8
            };

            internal static FSharpOption<Unit> TryBuildConstant(CIRFunctionBuildingContext context, CIRBasicBlockBuilder blockBuilder, IL.Instruction inst)
            {
                // Every path that builds a value pushes exactly one constant and returns Some; any
                // unsupported opcode returns null without touching the stack.
                if (IsSupported(inst.OpCode))
                {
                    OpCode code = inst.OpCode;
                    Constructs.IRValue value;
                    if (IsSmallIntConstant(code))
                    {
                        // ldc.i4.0 to ldc.i4.8 are consecutive opcodes, so the offset from
                        // ldc.i4.0 is the constant itself; ldc.i4.5 pushes 5.
                        int diff = code.Value - OpCodes.Ldc_I4_0.Value;
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, diff);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    if (IntegerConstantOpCodes.Contains(code))
                    {
                        // The C# static type of the argument selects the BuildConstant overload,
                        // so int, float and double constants each go through their own overload.
                        int intValue = inst.UnboxOperandAs<int>();
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, intValue);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    // ldc.i4.m1 lies outside the ldc.i4.0 to ldc.i4.8 range tested by
                    // IsSmallIntConstant, so it is matched here and pushes -1.
                    if (code == OpCodes.Ldc_I4_M1)
                    {
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, -1);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    if (code == OpCodes.Ldc_R4)
                    {
                        // The operand of ldc.r4 is unboxed as float, so the float overload builds
                        // the constant.
                        float singleValue = inst.UnboxOperandAs<float>();
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, singleValue);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    if (code == OpCodes.Ldc_R8)
                    {
                        // The operand of ldc.r8 is unboxed as double.
                        double doubleValue = inst.UnboxOperandAs<double>();
                        value = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(context.ModuleContext, doubleValue);
                        context.StackValue.Push(value);
                        return FSharpOption<Unit>.Some(null);
                    }
                    return null;
                }
                return null;
            }

            internal static bool IsSmallIntConstant(OpCode code)
            {
                // True only for the nine opcodes whose values lie between ldc.i4.0 and ldc.i4.8
                // inclusive.
                if (code.Value >= OpCodes.Ldc_I4_0.Value && code.Value <= OpCodes.Ldc_I4_8.Value) return true;
                else return false;
            }

            internal static bool IsSupported(OpCode code)
            {
                // The set is checked first; the small-integer range covers the opcodes that are
                // not listed in it.
                if (SupportedOpCodes.Contains(code)) return true;
                else return IsSmallIntConstant(code);
            }
        }

        /// <summary>Builder that focuses on conversion instructions.</summary>
        [Serializable]
        internal sealed class CIRConversionInstructionBuilder
        {
            /// <summary>
            /// This covers conv.* and conv.ovf.*, with and without .un. TryBuildConversion derives
            /// the target type from the opcode's name string, not from a case per opcode.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>
            {
                OpCodes.Conv_I1,
                OpCodes.Conv_I2,
                OpCodes.Conv_I4,
                OpCodes.Conv_I8,
                OpCodes.Conv_R4,
                OpCodes.Conv_R8,
                OpCodes.Conv_R_Un,
                OpCodes.Conv_U1,
                OpCodes.Conv_U2,
                OpCodes.Conv_U4,
                OpCodes.Conv_U8,
                OpCodes.Conv_U,
                OpCodes.Conv_I,
                OpCodes.Conv_Ovf_I1_Un,
                OpCodes.Conv_Ovf_I2_Un,
                OpCodes.Conv_Ovf_I4_Un,
                OpCodes.Conv_Ovf_I8_Un,
                OpCodes.Conv_Ovf_I1,
                OpCodes.Conv_Ovf_I2,
                OpCodes.Conv_Ovf_I4,
                OpCodes.Conv_Ovf_I8,
                OpCodes.Conv_Ovf_U1_Un,
                OpCodes.Conv_Ovf_U2_Un,
                OpCodes.Conv_Ovf_U4_Un,
                OpCodes.Conv_Ovf_U8_Un,
                OpCodes.Conv_Ovf_I_Un,
                OpCodes.Conv_Ovf_U_Un,
                OpCodes.Conv_Ovf_U1,
                OpCodes.Conv_Ovf_U2,
                OpCodes.Conv_Ovf_U4,
                OpCodes.Conv_Ovf_U8,
                OpCodes.Conv_Ovf_I,
                OpCodes.Conv_Ovf_U
            };

            internal static bool IsSupported(OpCode code)
            {
                return SupportedOpCodes.Contains(code);
            }

            /// <summary>
            /// conv.*: the value is converted to the opcode's target type (native int as the pointer-sized
            /// integer); .un sources are read as unsigned. Overflow is not checked. Pushing the result widens
            /// a small integer again, as IL does.
            /// </summary>
            internal static FSharpOption<Unit> TryBuildConversion(CIRFunctionBuildingContext context, CIRBasicBlockBuilder blockBuilder, IL.Instruction inst)
            {
                OpCode code = inst.OpCode;
                if (!IsSupported(code))
                {
                    return null;
                }
                // The IL mnemonic, such as "conv.ovf.u2.un", is the only input used to choose the
                // target type and the source signedness.
                string name = code.Name;
                // The tests run in order. conv.r.un and conv.r8 give double, and conv.r4 gives
                // float. Next come the width suffixes .i1 to .i8, then .u1 to .u8; conv.ovf.u2.un
                // matches ".u2" and gives ushort. What is left are the native-size forms. conv.u,
                // conv.ovf.u and conv.ovf.u.un give the unsigned pointer-sized integer, while
                // conv.i, conv.ovf.i and conv.ovf.i.un give the signed one, 64 bits under
                // Address64 and 32 otherwise.
                Type target =
                    name.StartsWith("conv.r.un") || name.StartsWith("conv.r8") ? typeof(double) :
                    name.StartsWith("conv.r4") ? typeof(float) :
                    name.Contains(".i1") ? typeof(sbyte) : name.Contains(".i2") ? typeof(short) : name.Contains(".i4") ? typeof(int) : name.Contains(".i8") ? typeof(long) :
                    name.Contains(".u1") ? typeof(byte) : name.Contains(".u2") ? typeof(ushort) : name.Contains(".u4") ? typeof(uint) : name.Contains(".u8") ? typeof(ulong) :
                    name.EndsWith(".u") || name.StartsWith("conv.ovf.u") ? (context.ModuleContext.CompileOptions.AddressSize.Tag == AddressSize.Tags.Address64 ? typeof(ulong) : typeof(uint)) :
                    (context.ModuleContext.CompileOptions.AddressSize.Tag == AddressSize.Tags.Address64 ? typeof(long) : typeof(int));
                // Only a trailing .un marks the source as unsigned. conv.ovf.u2.un sets it, but
                // conv.u2 does not, so conv.u2 reads the source with its own signedness.
                bool sourceUnsigned = name.EndsWith(".un");
                // The single operand is popped, and the converted value takes its place on the
                // stack.
                Constructs.IRValue value = context.StackValue.CreateValue();
                // Both the IR type and the CLR type are passed. The IR type drives the LLVM
                // instruction, and the CLR type is used to convert a known constant along.
                context.StackValue.Push(Convert(context, value, Builders.IRTypeBuilder.Instance.Build(context.ModuleContext, target), target, sourceUnsigned));
                return FSharpOption<Unit>.Some(null);
            }

            /// <summary>
            /// Numeric conversion between integers, floating point and pointers. A known constant is
            /// converted along, when it fits.
            /// </summary>
            internal static Constructs.IRValue Convert(CIRFunctionBuildingContext context, Constructs.IRValue value, Constructs.IRType targetType, Type target, bool sourceUnsigned)
            {
                // This is the raw LLVM builder handle, which the LLVMInterop calls below take as
                // their first argument.
                IntPtr builder = context.ModuleContext.IRBuilder.LLVM;
                Constructs.IRType sourceType = value.Type;
                IntPtr converted;
                // A pointer converted to an integer is built with ptrtoint and returned at once.
                // That result gets no debug-location tag here and carries no known constant.
                if (sourceType.TryPointer != null && targetType.TryInteger != null)
                {
                    return Builders.IRCommonInstructionBuilder.Instance.BuildPtrToInt(context.ModuleContext, value, targetType);
                }
                if (sourceType.TryInteger != null && targetType.TryInteger != null)
                {
                    // The integer widths are compared in bits. Equal widths reuse the LLVM value,
                    // a narrower target truncates, and a wider target extends by sign or by zero.
                    // For example, an i8 holding -1 widened to i32 gives -1 with sext, but 255
                    // when the source is read as unsigned.
                    int from = sourceType.Integer.Bits, to = targetType.Integer.Bits;
                    // The source counts as signed only if its type is signed and the opcode is not
                    // a .un form.
                    bool signedSource = sourceType.Integer.Signed && !sourceUnsigned;
                    converted = from == to ? value.LLVM
                        : from > to ? LLVMInterop.BuildTrunc.Value.Invoke(builder, value.LLVM, targetType.LLVM, "")
                        : signedSource ? LLVMInterop.BuildSExt.Value.Invoke(builder, value.LLVM, targetType.LLVM, "")
                        : LLVMInterop.BuildZExt.Value.Invoke(builder, value.LLVM, targetType.LLVM, "");
                }
                else if (sourceType.TryInteger != null && targetType.TryFloatingPoint != null)
                {
                    // Integer to floating point uses sitofp for signed sources and uitofp
                    // otherwise. A uint holding 4294967295 becomes 4294967295.0 through uitofp,
                    // where sitofp would read it as -1.
                    converted = sourceType.Integer.Signed && !sourceUnsigned
                        ? LLVMInterop.BuildSIToFP.Value.Invoke(builder, value.LLVM, targetType.LLVM, "")
                        : LLVMInterop.BuildUIToFP.Value.Invoke(builder, value.LLVM, targetType.LLVM, "");
                }
                else if (sourceType.TryFloatingPoint != null && targetType.TryInteger != null)
                {
                    // For floating point to integer, the target's signedness picks between fptosi
                    // and fptoui; sourceUnsigned plays no part. conv.u1 on a double, for example,
                    // uses fptoui.
                    converted = targetType.Integer.Signed
                        ? LLVMInterop.BuildFPToSI.Value.Invoke(builder, value.LLVM, targetType.LLVM, "")
                        : LLVMInterop.BuildFPToUI.Value.Invoke(builder, value.LLVM, targetType.LLVM, "");
                }
                else if (sourceType.TryFloatingPoint != null && targetType.TryFloatingPoint != null)
                {
                    // Floating-point widths are compared by SizeInfo.size: float to double extends
                    // with fpext, and double to float narrows with fptrunc.
                    int from = sourceType.SizeInfo.size, to = targetType.SizeInfo.size;
                    converted = from == to ? value.LLVM
                        : from < to ? LLVMInterop.BuildFPExt.Value.Invoke(builder, value.LLVM, targetType.LLVM, "")
                        : LLVMInterop.BuildFPTrunc.Value.Invoke(builder, value.LLVM, targetType.LLVM, "");
                }
                else
                {
                    // Any other pairing throws, including integer or floating point converted to a
                    // pointer.
                    throw new Exception(string.Format("cannot convert {0} to {1}", value, targetType));
                }
                Constructs.IRValue result = new Constructs.IRValue(context.TagDebugLocation(converted), targetType);
                // Only a value that carries a compile-time object gets one carried along,
                // converted through System.Convert.ChangeType to the CLR target. For example, the
                // constant 300 converted to byte throws OverflowException, which is caught.
                if (value.HasObject)
                {
                    try
                    {
                        result.Properties3.TryObject = FSharpOption<object>.Some(System.Convert.ChangeType(value.Properties3.Object, target));
                    }
                    catch (Exception)
                    {
                        // A constant that does not fit the target type is no longer known at compile time.
                    }
                }
                return result;
            }
        }

        /// <summary>Builder that focuses on arithmetic and logical instructions.</summary>
        [Serializable]
        internal sealed class CIRArithmeticInstructionBuilder
        {
            /// <summary>
            /// All three add forms build the same instruction: FAdd for floating-point operands and
            /// Add for integers.
            /// </summary>
            internal static HashSet<OpCode> AddOpCodes = new HashSet<OpCode>
            {
                OpCodes.Add,
                OpCodes.Add_Ovf,
                OpCodes.Add_Ovf_Un
            };

            /// <summary>
            /// All three subtract forms build FSub or Sub.
            /// </summary>
            internal static HashSet<OpCode> SubtractOpCodes = new HashSet<OpCode>
            {
                OpCodes.Sub,
                OpCodes.Sub_Ovf,
                OpCodes.Sub_Ovf_Un
            };

            /// <summary>
            /// All three multiply forms build FMul or Mul.
            /// </summary>
            internal static HashSet<OpCode> MultiplyOpCodes = new HashSet<OpCode>
            {
                OpCodes.Mul,
                OpCodes.Mul_Ovf,
                OpCodes.Mul_Ovf_Un
            };

            /// <summary>
            /// For integers, div builds UDiv or SDiv according to the unsigned rule in
            /// TryBuildArithmetic, and div.un is one of the inputs to that rule.
            /// </summary>
            internal static HashSet<OpCode> DivideOpCodes = new HashSet<OpCode>
            {
                OpCodes.Div,
                OpCodes.Div_Un
            };

            /// <summary>
            /// On floating-point operands both forms build FRem; on integers they build URem or
            /// SRem.
            /// </summary>
            internal static HashSet<OpCode> RemainderOpCodes = new HashSet<OpCode>
            {
                OpCodes.Rem,
                OpCodes.Rem_Un
            };

            /// <summary>
            /// The bitwise sets have no floating-point builder, so on floating-point operands
            /// TryBuildArithmetic returns null for them.
            /// </summary>
            internal static HashSet<OpCode> AndOpCodes = new HashSet<OpCode>
            {
                OpCodes.And
            };

            internal static HashSet<OpCode> OrOpCodes = new HashSet<OpCode>
            {
                OpCodes.Or
            };

            internal static HashSet<OpCode> XorOpCodes = new HashSet<OpCode>
            {
                OpCodes.Xor
            };

            /// <summary>
            /// The shift sets skip integer widening: the shift amount is cast to the width of the
            /// shifted value instead.
            /// </summary>
            internal static HashSet<OpCode> ShiftLeftOpCodes = new HashSet<OpCode>
            {
                OpCodes.Shl
            };

            /// <summary>
            /// shr builds LShr or AShr according to the unsigned rule.
            /// </summary>
            internal static HashSet<OpCode> ShiftRightOpCodes = new HashSet<OpCode>
            {
                OpCodes.Shr,
                OpCodes.Shr_Un
            };

            /// <summary>
            /// Negation builds FNeg for a floating-point operand and Neg for an integer one.
            /// </summary>
            internal static HashSet<OpCode> NegateOpCodes = new HashSet<OpCode>
            {
                OpCodes.Neg
            };

            /// <summary>
            /// Bitwise complement builds Not, and the result keeps the operand's type.
            /// </summary>
            internal static HashSet<OpCode> NotOpCodes = new HashSet<OpCode>
            {
                OpCodes.Not
            };

            /// <summary>
            /// Both members are also in AddOpCodes, so they are supported through that set and
            /// built by the same add path.
            /// </summary>
            internal static HashSet<OpCode> AddOverflowOpCodes = new HashSet<OpCode>
            {
                OpCodes.Add_Ovf,
                OpCodes.Add_Ovf_Un
            };

            /// <summary>
            /// Both members are also in MultiplyOpCodes and are built by the same multiply path.
            /// </summary>
            internal static HashSet<OpCode> MultiplyOverflowOpCodes = new HashSet<OpCode>
            {
                OpCodes.Mul_Ovf,
                OpCodes.Mul_Ovf_Un
            };

            /// <summary>
            /// The union of the twelve operation sets, which must all be declared above it. The two
            /// overflow sets add nothing new, because their members are already included here.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
                new[]
                {
                    AddOpCodes,
                    SubtractOpCodes,
                    MultiplyOpCodes,
                    DivideOpCodes,
                    RemainderOpCodes,
                    AndOpCodes,
                    OrOpCodes,
                    XorOpCodes,
                    ShiftLeftOpCodes,
                    ShiftRightOpCodes,
                    NegateOpCodes,
                    NotOpCodes
                }.SelectMany(set => set));

            /// <summary>
            /// This set only affects division, remainder and right shift. Add, subtract and
            /// multiply build the same LLVM instruction whichever way they are marked.
            /// </summary>
            internal static HashSet<OpCode> UnsignedOpCodes = new HashSet<OpCode>
            {
                OpCodes.Add_Ovf_Un,
                OpCodes.Sub_Ovf_Un,
                OpCodes.Mul_Ovf_Un,
                OpCodes.Div_Un,
                OpCodes.Rem_Un,
                OpCodes.Shr_Un
            };

            internal static bool IsSupported(OpCode code)
            {
                return SupportedOpCodes.Contains(code);
            }

            /// <summary>
            /// The arithmetic and bitwise instructions on integers and floating point. Integer operands of
            /// different widths are widened to the wider; division, remainder and right shift are unsigned
            /// for the .un opcodes and for unsigned operands. Overflow is not checked.
            /// </summary>
            internal static FSharpOption<Unit> TryBuildArithmetic(CIRFunctionBuildingContext context, CIRBasicBlockBuilder blockBuilder, IL.Instruction inst)
            {
                OpCode code = inst.OpCode;
                if (!IsSupported(code))
                {
                    return null;
                }
                IntPtr builder = context.ModuleContext.IRBuilder.LLVM;
                Constructs.IRValue result;
                // Neg and not take one operand; every other supported opcode takes two.
                if (NegateOpCodes.Contains(code) || NotOpCodes.Contains(code))
                {
                    Constructs.IRValue operand = context.StackValue.CreateValue();
                    // not is tested before the operand type; otherwise fneg applies to
                    // floating-point values and neg to integers.
                    IntPtr llvm = NotOpCodes.Contains(code) ? LLVMInterop.BuildNot.Value.Invoke(builder, operand.LLVM, "")
                        : operand.Type.TryFloatingPoint != null ? LLVMInterop.BuildFNeg.Value.Invoke(builder, operand.LLVM, "")
                        : LLVMInterop.BuildNeg.Value.Invoke(builder, operand.LLVM, "");
                    // The result keeps the operand's IR type.
                    result = new Constructs.IRValue(context.TagDebugLocation(llvm), operand.Type);
                }
                else
                {
                    Tuple<Constructs.IRValue, Constructs.IRValue> operands = PopOperands(context, null);
                    // a is passed to LLVM as the left-hand operand and b as the right-hand one,
                    // which matters for sub, div, rem and the shifts.
                    Constructs.IRValue a = operands.Item1, b = operands.Item2;
                    IntPtr llvm;
                    // Both operands must be floating point. Only add, sub, mul, div and rem have a
                    // builder on this path.
                    if (a.Type.TryFloatingPoint != null && b.Type.TryFloatingPoint != null)
                    {
                        Func<IntPtr, IntPtr, IntPtr, string, IntPtr> build =
                            AddOpCodes.Contains(code) ? LLVMInterop.BuildFAdd.Value : SubtractOpCodes.Contains(code) ? LLVMInterop.BuildFSub.Value :
                            MultiplyOpCodes.Contains(code) ? LLVMInterop.BuildFMul.Value : DivideOpCodes.Contains(code) ? LLVMInterop.BuildFDiv.Value :
                            RemainderOpCodes.Contains(code) ? LLVMInterop.BuildFRem.Value : null;
                        // The bitwise and shift opcodes have no floating-point builder, so the
                        // instruction is reported as unhandled.
                        if (build == null)
                        {
                            return null;
                        }
                        llvm = build(builder, a.LLVM, b.LLVM, "");
                    }
                    else if (a.Type.TryInteger != null && b.Type.TryInteger != null)
                    {
                        // Both operands are integers. For a shift, b is cast to a's width. For
                        // example, an int64 shifted by an int32 amount of 5 gets an i64 amount of
                        // 5.
                        if (ShiftLeftOpCodes.Contains(code) || ShiftRightOpCodes.Contains(code))
                        {
                            // The shift amount takes the width of the shifted value.
                            b = new Constructs.IRValue(LLVMInterop.BuildIntCast.Value.Invoke(builder, b.LLVM, a.Type.LLVM, ""), a.Type);
                        }
                        else
                        {
                            // Any other operation brings both operands to one common integer type
                            // before building it.
                            Constructs.IRValue[] widened = WidenToCommonInteger(context, a, b);
                            a = widened[0];
                            b = widened[1];
                        }
                        // An operation is unsigned if the opcode is a .un form or the (widened)
                        // left operand's type is unsigned. So shr on a uint builds LShr, shr on an
                        // int builds AShr, and shr.un on an int builds LShr.
                        bool unsigned = UnsignedOpCodes.Contains(code) || !a.Type.Integer.Signed;
                        // The final fallback is AShr or LShr. On this path it is reached only by
                        // shr and shr.un, since neg and not were handled earlier and shl is
                        // matched before it.
                        Func<IntPtr, IntPtr, IntPtr, string, IntPtr> build =
                            AddOpCodes.Contains(code) ? LLVMInterop.BuildAdd.Value : SubtractOpCodes.Contains(code) ? LLVMInterop.BuildSub.Value :
                            MultiplyOpCodes.Contains(code) ? LLVMInterop.BuildMul.Value :
                            DivideOpCodes.Contains(code) ? (unsigned ? LLVMInterop.BuildUDiv.Value : LLVMInterop.BuildSDiv.Value) :
                            RemainderOpCodes.Contains(code) ? (unsigned ? LLVMInterop.BuildURem.Value : LLVMInterop.BuildSRem.Value) :
                            AndOpCodes.Contains(code) ? LLVMInterop.BuildAnd.Value : OrOpCodes.Contains(code) ? LLVMInterop.BuildOr.Value :
                            XorOpCodes.Contains(code) ? LLVMInterop.BuildXor.Value : ShiftLeftOpCodes.Contains(code) ? LLVMInterop.BuildShl.Value :
                            unsigned ? LLVMInterop.BuildLShr.Value : LLVMInterop.BuildAShr.Value;
                        llvm = build(builder, a.LLVM, b.LLVM, "");
                    }
                    else
                    {
                        // Mixed integer and floating-point operands, or any other operand types,
                        // are left unhandled.
                        return null;
                    }
                    // The result takes a's type, which is either the widened common type or the
                    // type of the shifted value.
                    result = new Constructs.IRValue(context.TagDebugLocation(llvm), a.Type);
                }
                context.StackValue.Push(result);
                return FSharpOption<Unit>.Some(null);
            }
        }

        /// <summary>Builder that focuses on comparison instructions.</summary>
        [Serializable]
        internal sealed class CIRCompareInstructionBuilder
        {
            /// <summary>
            /// ceq is not in UnsignedCompareOpCodes, so the unsigned flag is always false here.
            /// </summary>
            internal static HashSet<OpCode> CompareEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Ceq
            };

            /// <summary>
            /// This set holds cgt and cgt.un, and both are built through BuildCgt.
            /// </summary>
            internal static HashSet<OpCode> CompareNotEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Cgt,
                OpCodes.Cgt_Un
            };

            /// <summary>
            /// clt and clt.un, both built through BuildClt.
            /// </summary>
            internal static HashSet<OpCode> CompareLessOpCodes = new HashSet<OpCode>
            {
                OpCodes.Clt,
                OpCodes.Clt_Un
            };

            /// <summary>
            /// The union of the three compare sets, so they must stay declared above it.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
                new[]
                {
                    CompareEqualOpCodes,
                    CompareNotEqualOpCodes,
                    CompareLessOpCodes
                }.SelectMany(set => set));

            /// <summary>
            /// Only cgt.un and clt.un are built as unsigned comparisons.
            /// </summary>
            internal static HashSet<OpCode> UnsignedCompareOpCodes = new HashSet<OpCode>
            {
                OpCodes.Cgt_Un,
                OpCodes.Clt_Un
            };

            internal static FSharpOption<Unit> TryBuildCompare(CIRFunctionBuildingContext context, CIRBasicBlockBuilder blockBuilder, IL.Instruction inst)
            {
                if (IsSupported(inst.OpCode))
                {
                    OpCode code = inst.OpCode;
                    Tuple<Constructs.IRValue, Constructs.IRValue> operands;
                    FSharpOption<Constructs.IRValue> result;

                    if (CompareEqualOpCodes.Contains(code))
                    {
                        operands = PopOperands(context, null);
                        // The context's BuildCeq returns an option. Map applies the location
                        // tagger only to Some, so None passes through as null.
                        result = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(
                            new CeqLocationTagger(context),
                            context.BuildCeq(operands.Item1, operands.Item2, UnsignedCompareOpCodes.Contains(code)));
                        // When the context cannot compare these operands, the instruction is
                        // reported as unhandled and nothing is pushed.
                        if (result == null)
                        {
                            return null;
                        }
                        // The comparison result is pushed in place of the two popped operands.
                        context.StackValue.Push(result.Value);
                        return FSharpOption<Unit>.Some(null);
                    }

                    if (CompareNotEqualOpCodes.Contains(code))
                    {
                        operands = PopOperands(context, null);
                        // As for ceq, but built through BuildCgt, with the flag set only for
                        // cgt.un.
                        result = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(
                            new CgtLocationTagger(context),
                            context.BuildCgt(operands.Item1, operands.Item2, UnsignedCompareOpCodes.Contains(code)));
                        if (result == null)
                        {
                            return null;
                        }
                        context.StackValue.Push(result.Value);
                        return FSharpOption<Unit>.Some(null);
                    }

                    if (CompareLessOpCodes.Contains(code))
                    {
                        operands = PopOperands(context, null);
                        // As for ceq, but built through BuildClt, with the flag set only for
                        // clt.un.
                        result = OptionModule.Map<Constructs.IRValue, Constructs.IRValue>(
                            new CltLocationTagger(context),
                            context.BuildClt(operands.Item1, operands.Item2, UnsignedCompareOpCodes.Contains(code)));
                        if (result == null)
                        {
                            return null;
                        }
                        context.StackValue.Push(result.Value);
                        return FSharpOption<Unit>.Some(null);
                    }

                    // No supported compare opcode falls outside the three groups above; each
                    // returns from its own branch.
                    return null;
                }
                return null;
            }

            internal static bool IsSupported(OpCode code)
            {
                return SupportedOpCodes.Contains(code);
            }
        }

        /// <summary>Builder that focuses on branch instructions.</summary>
        [Serializable]
        internal sealed partial class CIRBranchInstructionBuilder
        {
            /// <summary>
            /// Holds only ret.
            /// </summary>
            internal static HashSet<OpCode> BranchOpCodes = new HashSet<OpCode>
            {
                OpCodes.Ret
            };

            /// <summary>
            /// br and leave, in both operand sizes; they are grouped together as unconditional
            /// jumps.
            /// </summary>
            internal static HashSet<OpCode> UnconditionalBranchOpCodes = new HashSet<OpCode>
            {
                OpCodes.Br,
                OpCodes.Br_S,
                OpCodes.Leave,
                OpCodes.Leave_S
            };

            /// <summary>
            /// Branch if the popped value is true (non-zero).
            /// </summary>
            internal static HashSet<OpCode> BranchIfTrueOpCodes = new HashSet<OpCode>
            {
                OpCodes.Brtrue,
                OpCodes.Brtrue_S
            };

            /// <summary>
            /// Branch if the popped value is false (zero).
            /// </summary>
            internal static HashSet<OpCode> BranchIfFalseOpCodes = new HashSet<OpCode>
            {
                OpCodes.Brfalse,
                OpCodes.Brfalse_S
            };

            /// <summary>
            /// Branch on equality of two operands.
            /// </summary>
            internal static HashSet<OpCode> BranchEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Beq,
                OpCodes.Beq_S
            };

            /// <summary>
            /// bne.un and its short form, the branch on inequality.
            /// </summary>
            internal static HashSet<OpCode> BranchNotEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Bne_Un,
                OpCodes.Bne_Un_S
            };

            /// <summary>
            /// Each of these groups holds both the signed and the unsigned forms.
            /// </summary>
            internal static HashSet<OpCode> BranchGreaterOpCodes = new HashSet<OpCode>
            {
                OpCodes.Bgt,
                OpCodes.Bgt_S,
                OpCodes.Bgt_Un,
                OpCodes.Bgt_Un_S
            };

            /// <summary>
            /// bge and bge.un, in short and long forms.
            /// </summary>
            internal static HashSet<OpCode> BranchGreaterOrEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Bge,
                OpCodes.Bge_S,
                OpCodes.Bge_Un,
                OpCodes.Bge_Un_S
            };

            /// <summary>
            /// blt and blt.un, in short and long forms.
            /// </summary>
            internal static HashSet<OpCode> BranchLessOpCodes = new HashSet<OpCode>
            {
                OpCodes.Blt,
                OpCodes.Blt_S,
                OpCodes.Blt_Un,
                OpCodes.Blt_Un_S
            };

            /// <summary>
            /// ble and ble.un, in short and long forms.
            /// </summary>
            internal static HashSet<OpCode> BranchLessOrEqualOpCodes = new HashSet<OpCode>
            {
                OpCodes.Ble,
                OpCodes.Ble_S,
                OpCodes.Ble_Un,
                OpCodes.Ble_Un_S
            };

            /// <summary>
            /// Every conditional branch, short and long forms. TryBuildBranchInstruction leaves any
            /// other opcode to the other builders once ret and the jumps are handled.
            /// </summary>
            internal static HashSet<OpCode> BranchGreaterUnsignedOpCodes = new HashSet<OpCode>
            {
                OpCodes.Brtrue,
                OpCodes.Brtrue_S,
                OpCodes.Brfalse,
                OpCodes.Brfalse_S,
                OpCodes.Beq,
                OpCodes.Beq_S,
                OpCodes.Bne_Un,
                OpCodes.Bne_Un_S,
                OpCodes.Bgt,
                OpCodes.Bgt_S,
                OpCodes.Bgt_Un,
                OpCodes.Bgt_Un_S,
                OpCodes.Bge,
                OpCodes.Bge_S,
                OpCodes.Bge_Un,
                OpCodes.Bge_Un_S,
                OpCodes.Blt,
                OpCodes.Blt_S,
                OpCodes.Blt_Un,
                OpCodes.Blt_Un_S,
                OpCodes.Ble,
                OpCodes.Ble_S,
                OpCodes.Ble_Un,
                OpCodes.Ble_Un_S
            };

            /// <summary>
            /// The branches whose target is a one-byte offset. ResolveJumpTargetName reads their
            /// operand as sbyte.
            /// </summary>
            internal static HashSet<OpCode> BranchLessUnsignedOpCodes = new HashSet<OpCode>
            {
                OpCodes.Br_S,
                OpCodes.Leave_S,
                OpCodes.Brtrue_S,
                OpCodes.Brfalse_S,
                OpCodes.Beq_S,
                OpCodes.Bne_Un_S,
                OpCodes.Bgt_S,
                OpCodes.Bgt_Un_S,
                OpCodes.Bge_S,
                OpCodes.Bge_Un_S,
                OpCodes.Blt_S,
                OpCodes.Blt_Un_S,
                OpCodes.Ble_S,
                OpCodes.Ble_Un_S
            };

            /// <summary>
            /// The branches whose target is a four-byte offset.
            /// </summary>
            internal static HashSet<OpCode> BranchSwitchOpCodes = new HashSet<OpCode>
            {
                OpCodes.Br,
                OpCodes.Leave,
                OpCodes.Brtrue,
                OpCodes.Brfalse,
                OpCodes.Beq,
                OpCodes.Bne_Un,
                OpCodes.Bgt,
                OpCodes.Bgt_Un,
                OpCodes.Bge,
                OpCodes.Bge_Un,
                OpCodes.Blt,
                OpCodes.Blt_Un,
                OpCodes.Ble,
                OpCodes.Ble_Un
            };

            /// <summary>
            /// The unsigned (and unordered) comparison branches, short and long forms. Their
            /// comparison is built unsigned.
            /// </summary>
            internal static HashSet<OpCode> BranchShortOpCodes = new HashSet<OpCode>
            {
                OpCodes.Bgt_Un,
                OpCodes.Bgt_Un_S,
                OpCodes.Bge_Un,
                OpCodes.Bge_Un_S,
                OpCodes.Blt_Un,
                OpCodes.Blt_Un_S,
                OpCodes.Ble_Un,
                OpCodes.Ble_Un_S,
                OpCodes.Bne_Un,
                OpCodes.Bne_Un_S
            };

            /// <summary>
            /// Ret, the jumps and every conditional branch. The long-form set adds nothing new, and
            /// switch is in none of the sets.
            /// </summary>
            internal static HashSet<OpCode> SupportedOpCodes = new HashSet<OpCode>(
                new[]
                {
                    BranchOpCodes,
                    UnconditionalBranchOpCodes,
                    BranchIfTrueOpCodes,
                    BranchIfFalseOpCodes,
                    BranchEqualOpCodes,
                    BranchNotEqualOpCodes,
                    BranchGreaterOpCodes,
                    BranchGreaterOrEqualOpCodes,
                    BranchLessOpCodes,
                    BranchLessOrEqualOpCodes,
                    BranchSwitchOpCodes
                }.SelectMany(set => set));
        }
    }
}
