/*
 * Builds LLVM IR for one-operand operators, numeric and enum conversions, and integer left shift.
 * Each builder implements ICustomCallBuilder.Build: it takes the call's IR operands as an F# list
 * and returns Some IR value, or null (F#'s None) when the operand count or type doesn't fit.
 * Functions of one floating-point operand and abs go through BuildLibDeviceUnary, which finds a
 * LibDevice method by name and compiles a quoted call to it. Integer conversion and left shift
 * share ConvertInteger for width changes, while the unary operators emit LLVM instructions
 * directly through the context's IR builder. The last two classes are F# function objects that
 * capture a building context, and for one the call's operands, so they can be handed on as
 * functions.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea.CUDA
{
    public static partial class Overrides
    {
        #region CustomCallBuilders

        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Converts its one operand to the floating-point type the operator returns (single or
            /// double), through BuildConvertToSingle or BuildConvertToDouble.
            /// </summary>
            [Serializable]
            internal sealed partial class FloatingPointConversionCallBuilder : Builders.ICustomCallBuilder {
                /// <summary>
                /// The target IR type comes from the method's return type; only a double return
                /// picks the double path, and every other return type goes to the single
                /// conversion.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo methodInfo, FSharpList<Constructs.IRValue> irParams) {
                    // An empty F# list has a null tail, so this returns None unless there is
                    // exactly one operand.
                    if (irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull != null)
                        return null;
                    Constructs.IRType targetType = Builders.IRTypeBuilder.Instance.Build(ctx, methodInfo.ReturnType);
                    return methodInfo.ReturnType == typeof(double)
                        ? BuildConvertToDouble(ctx, targetType, irParams.HeadOrDefault, null)
                        : BuildConvertToSingle(ctx, targetType, irParams.HeadOrDefault, null);
                }
            }
            /// <summary>
            /// A floating-point function of one operand, as the libdevice function of that name for
            /// the operand's precision. None for other operands, or where LibDevice has no such
            /// function.
            /// </summary>
            [Serializable]
            internal sealed partial class LibDeviceUnaryCallBuilder : Builders.ICustomCallBuilder {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public string SingleName;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public string DoubleName;
                internal LibDeviceUnaryCallBuilder(string singleName, string doubleName) {
                    SingleName = singleName;
                    DoubleName = doubleName;
                }
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo methodInfo, FSharpList<Constructs.IRValue> irParams) {
                    // Besides the one-operand check, a non-floating-point operand (for example an
                    // int) gives None before any name is chosen.
                    if (irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull != null || irParams.HeadOrDefault.Type.TryFloatingPoint == null)
                        return null;
                    Constructs.IRValue value = irParams.HeadOrDefault;
                    // A single-precision operand uses SingleName and any other floating-point kind
                    // uses DoubleName, so a float32 argument with names "__nv_sinf"/"__nv_sin"
                    // calls "__nv_sinf".
                    return BuildLibDeviceUnary(ctx, value.Type.FloatingPoint.Kind.IsSingle ? SingleName : DoubleName, value);
                }
            }
            /// <summary>
            /// Absolute value: the libdevice abs of the operand's integer width or floating-point
            /// precision.
            /// </summary>
            [Serializable]
            internal sealed partial class AbsCallBuilder : Builders.ICustomCallBuilder {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo methodInfo, FSharpList<Constructs.IRValue> irParams) {
                    if (irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull != null)
                        return null;
                    Constructs.IRValue value = irParams.HeadOrDefault;
                    // Floating point is tested first, so a float never reaches the integer branch.
                    if (value.Type.TryFloatingPoint != null)
                        return BuildLibDeviceUnary(ctx, value.Type.FloatingPoint.Kind.IsSingle ? "__nv_fabsf" : "__nv_fabs", value);
                    // Only signed 32- and 64-bit integers have a libdevice abs here; an int16 or
                    // any unsigned operand falls through to None.
                    if (value.Type.TryInteger != null && value.Type.Integer.Signed && (value.Type.Integer.Bits == 32 || value.Type.Integer.Bits == 64))
                        return BuildLibDeviceUnary(ctx, value.Type.Integer.Bits == 32 ? "__nv_abs" : "__nv_llabs", value);
                    return null;
                }
            }
            /// <summary>
            /// The call of the libdevice function name on one value, or None where LibDevice has no
            /// function of that name.
            /// </summary>
            internal static FSharpOption<Constructs.IRValue> BuildLibDeviceUnary(Contexts.IRModuleBuildingContext ctx, string name, Constructs.IRValue value) {
                // The name is looked up as a public method of LibDevice by reflection; an unknown
                // name gives None rather than an error.
                System.Reflection.MethodInfo method = typeof(LibDevice).GetMethod(name);
                if (method == null)
                    return null;
                // The operand is passed on as its own quotation expression, so the call is built
                // from the expression that produced the value.
                FSharpList<Microsoft.FSharp.Quotations.FSharpExpr> args = FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>.Cons(value.Properties.Expr, FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>.Empty);
                // The quoted static call is compiled by IRInstructionBuilder like any other call
                // in the kernel, and its IR value is wrapped in Some.
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.Build(ctx, Microsoft.FSharp.Quotations.FSharpExpr.Call(method, args)));
            }
            /// <summary>
            /// Unary operators on one integer or floating-point operand: plus (the value itself),
            /// negation, bitwise not (~~~) and boolean not.
            /// </summary>
            [Serializable]
            internal sealed class UnaryOperatorCallBuilder : Builders.ICustomCallBuilder {
                /// <summary>
                /// Operator codes stored in Operator; any code other than Plus, Negation or
                /// BitwiseNot takes the default branch.
                /// </summary>
                internal const int Plus = 0, Negation = 1, BitwiseNot = 2, BooleanNot = 3;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public int Operator;
                internal UnaryOperatorCallBuilder(int op) {
                    Operator = op;
                }
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo methodInfo, FSharpList<Constructs.IRValue> irParams) {
                    if (irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull != null)
                        return null;
                    Constructs.IRValue value = irParams.HeadOrDefault;
                    Constructs.IRType type = value.Type;
                    // All instructions are added at the current position of the context's LLVM
                    // builder.
                    IntPtr builder = ctx.IRBuilder.LLVM;
                    switch (Operator) {
                        case Plus:
                            // Unary plus emits nothing and returns the operand unchanged.
                            return FSharpOption<Constructs.IRValue>.Some(value);
                        case Negation:
                            // Integer negation is 0 - value; for an i32 holding 5 this gives -5,
                            // and for unsigned types it wraps the same way.
                            if (type.TryInteger != null)
                                return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildSub(builder, LLVMInterop.LLVMConstInt(type.LLVM, 0ul, 1), value.LLVM, ""), type));
                            // Float negation is -0.0 - value rather than 0 - value, so that +0.0
                            // becomes -0.0 and -0.0 becomes +0.0, as negation requires.
                            if (type.TryFloatingPoint != null)
                                return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFSub(builder, LLVMInterop.LLVMConstReal(type.LLVM, -0.0), value.LLVM, ""), type));
                            return null;
                        case BitwiseNot:
                            // XOR with an all-ones constant flips every bit; the sign-extend flag
                            // makes ulong.MaxValue all ones at any width, e.g. 0x0F in i8 becomes
                            // 0xF0. Non-integers give None.
                            return type.TryInteger == null ? null : FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildXor(builder, value.LLVM, LLVMInterop.LLVMConstInt(type.LLVM, ulong.MaxValue, 1), ""), type));
                        default:
                            // XOR with 1 flips only the lowest bit, so 1 becomes 0 and 0 becomes
                            // 1; the operand's type is kept and not checked here.
                            return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildXor(builder, value.LLVM, LLVMInterop.LLVMConstInt(type.LLVM, 1ul, 0), ""), type));
                    }
                }
            }
            /// <summary>
            /// Conversion to an integer of the given width and signedness. A narrower integer is
            /// extended by the source's signedness, a wider one truncated, one of the same width
            /// kept as it is; a floating-point value is converted toward zero.
            /// </summary>
            [Serializable]
            internal sealed class IntegerConversionCallBuilder : Builders.ICustomCallBuilder {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public int Bits;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public bool Signed;
                internal IntegerConversionCallBuilder(int bits, bool signed) {
                    Bits = bits;
                    Signed = signed;
                }
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo methodInfo, FSharpList<Constructs.IRValue> irParams) {
                    if (irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull != null)
                        return null;
                    // The target IR type is built from the method's return type, while Bits and
                    // Signed come from the constructor.
                    Constructs.IRType targetType = Builders.IRTypeBuilder.Instance.Build(ctx, methodInfo.ReturnType);
                    // IntPtr.Zero from ConvertInteger means the operand was neither integer nor
                    // floating point, and is turned into None.
                    IntPtr converted = ConvertInteger(ctx, irParams.HeadOrDefault, targetType, Bits, Signed);
                    return converted == IntPtr.Zero ? null : FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(converted, targetType));
                }
            }
            /// <summary>
            /// The LLVM value of value converted to an integer of bits width, or zero when value is
            /// neither integer nor floating point.
            /// </summary>
            internal static IntPtr ConvertInteger(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue value, Constructs.IRType targetType, int bits, bool signed) {
                IntPtr builder = ctx.IRBuilder.LLVM;
                Constructs.IRType sourceType = value.Type;
                if (sourceType.TryInteger != null) {
                    int sourceBits = sourceType.Integer.Bits;
                    // Width alone decides here: equal widths return the same LLVM value, so int32
                    // to uint32 only changes the IR type its caller pairs it with. The caller is
                    // expected to pass bits equal to targetType's width.
                    if (sourceBits == bits)
                        return value.LLVM;
                    // Truncation keeps the low bits, e.g. int64 0x1_0000_0005 to 32 bits gives 5.
                    if (sourceBits > bits)
                        return LLVMInterop.LLVMBuildTrunc(builder, value.LLVM, targetType.LLVM, "");
                    // Extension follows the source's signedness, not the signed argument: sbyte -1
                    // becomes -1 in i32, while byte 255 becomes 255.
                    return sourceType.Integer.Signed
                        ? LLVMInterop.LLVMBuildSExt(builder, value.LLVM, targetType.LLVM, "")
                        : LLVMInterop.LLVMBuildZExt(builder, value.LLVM, targetType.LLVM, "");
                }
                // For floating-point sources only, signed selects fptosi or fptoui, which round
                // toward zero, so -2.7 to int32 gives -2.
                if (sourceType.TryFloatingPoint != null)
                    return signed
                        ? LLVMInterop.LLVMBuildFPToSI(builder, value.LLVM, targetType.LLVM, "")
                        : LLVMInterop.LLVMBuildFPToUI(builder, value.LLVM, targetType.LLVM, "");
                // Any other source type yields IntPtr.Zero, which callers must check before
                // wrapping the result.
                return IntPtr.Zero;
            }
            /// <summary>
            /// Conversion of an integer to an enum: the same value with the enum's IR type.
            /// </summary>
            [Serializable]
            internal sealed class EnumConversionCallBuilder : Builders.ICustomCallBuilder {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo methodInfo, FSharpList<Constructs.IRValue> irParams) {
                    // Exactly one integer operand is required; anything else gives None.
                    if (irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull != null || irParams.HeadOrDefault.Type.TryInteger == null)
                        return null;
                    // No instruction is emitted: the same LLVM value is re-labelled with the
                    // enum's IR type.
                    return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(irParams.HeadOrDefault.LLVM, Builders.IRTypeBuilder.Instance.Build(ctx, methodInfo.ReturnType)));
                }
            }
            /// <summary>
            /// Integer left shift; the shift amount is brought to the width of the shifted value
            /// first, as LLVM needs both operands of one type.
            /// </summary>
            [Serializable]
            internal sealed class ShiftLeftBuilder : Builders.ICustomCallBuilder {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(Contexts.IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, System.Reflection.MethodInfo methodInfo, FSharpList<Constructs.IRValue> irParams) {
                    // Exactly two operands are required: the null checks reject lists of length
                    // zero, one, or three or more.
                    if (irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull == null || irParams.TailOrNull.TailOrNull.TailOrNull != null)
                        return null;
                    Constructs.IRValue value = irParams.HeadOrDefault;
                    Constructs.IRValue shift = irParams.TailOrNull.HeadOrDefault;
                    if (value.Type.TryInteger == null || shift.Type.TryInteger == null)
                        return null;
                    // The amount is truncated or extended to the value's width by its own
                    // signedness, e.g. an int32 amount 3 for an int64 value becomes i64 3. The
                    // false flag only affects floating-point sources, which were rejected above.
                    IntPtr amount = ConvertInteger(ctx, shift, value.Type, value.Type.Integer.Bits, false);
                    // The result keeps the shifted value's IR type.
                    return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildShl(ctx.IRBuilder.LLVM, value.LLVM, amount, ""), value.Type));
                }
            }
            /// <summary>
            /// An F# function from a quotation expression to its IR value, which builds the
            /// expression with IRInstructionBuilder in the captured context.
            /// </summary>
            [Serializable]
            internal class InstructionBuildClosure : FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> {
                internal InstructionBuildClosure(Contexts.IRModuleBuildingContext a) {
                    Context = a;
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Contexts.IRModuleBuildingContext Context;
                public override Constructs.IRValue Invoke(Microsoft.FSharp.Quotations.FSharpExpr a) {
                    return Builders.IRInstructionBuilder.Instance.Build(Context, a);
                }
            }
            /// <summary>
            /// An F# function from a method to the IR value of calling it with the captured object
            /// and operands, built by IRCallBuilder.
            /// </summary>
            [Serializable]
            internal class AddOverloadMapper : FSharpFunc<System.Reflection.MethodInfo, Constructs.IRValue> {
                internal AddOverloadMapper(Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> irObject, Contexts.IRModuleBuildingContext a) {
                    IrParams = irParams;
                    IrObject = irObject;
                    Context = a;
                }
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> IrParams;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> IrObject;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public Contexts.IRModuleBuildingContext Context;
                public override Constructs.IRValue Invoke(System.Reflection.MethodInfo a) {
                    // A fresh closure over the same context is passed so that IRCallBuilder can
                    // build any expressions it needs in that context.
                    Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Quotations.FSharpExpr, Constructs.IRValue> b = new InstructionBuildClosure(Context);
                    return Builders.IRCallBuilder.Instance.Build(b, Context, IrObject, a, IrParams);
                }
            }
        }

        #endregion
    }
}
