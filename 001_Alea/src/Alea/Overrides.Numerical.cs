/*
 * Supplies the compiler's custom-call builders for a few numeric operators. Properties hand out
 * method/builder pairs taken from BuiltinOperators, and two internal builders emit IR for an
 * integer minimum and an integer cast. BuildMinimum dispatches on the integer width and signedness
 * of the requested IR type. Where it can, it folds two constant operands; otherwise it rebuilds a
 * serialized F# quotation around the two operands and emits it as an external call.
 * BuildIntegerCast picks a conversion operator by target width and signedness and applies it to x.
 * It then combines y with the converted value through an LLVM builder call and tags the result
 * with the target type.
 */
using System;
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using GpuKernels;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Each of these properties returns the pair held by BuiltinOperators, which couples
            /// the operator's MethodInfo with the builder that lowers calls to it; the getter
            /// builds nothing itself.
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorBitwiseAnd
            {
                get
                {
                    return BuiltinOperators.BitwiseAnd;
                }
            }

            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorBitwiseOr
            {
                get
                {
                    return BuiltinOperators.BitwiseOr;
                }
            }

            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorExclusiveOr
            {
                get
                {
                    return BuiltinOperators.ExclusiveOr;
                }
            }

            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorMin
            {
                get
                {
                    return BuiltinOperators.Min;
                }
            }

            /// <summary>
            /// Lowers a minimum of x and y for the integer type typ. Two widths are handled, each
            /// split by signedness, and any other width yields null, the .NET form of an empty F#
            /// option. The unit parameter is never read.
            /// </summary>
            internal static FSharpOption<IRValue> BuildMinimum(IRModuleBuildingContext context, IRValue x, IRValue y, IRType typ, Unit _)
            {
                var bits = typ.Integer.Bits;
                var signed = typ.Integer.Signed;

                // First recognised width: its branches put int (signed) or uint (unsigned) into
                // the quotation's type table.
                if (bits == IntConstants.ScanIntConstants(71919))
                {
                    if (signed)
                    {
                        // two constant operands fold into a constant
                        var yConstOpt = IRCommonInstructionBuilder.TryGetConstantInt32(context, y);
                        var xConstOpt = IRCommonInstructionBuilder.TryGetConstantInt32(context, x);
                        // Folding needs both operands to be Int32 constants; TryGetConstantInt32
                        // gives null otherwise, and the general call path below is used instead.
                        if (yConstOpt != null && xConstOpt != null)
                        {
                            var xConst = xConstOpt.Value;
                            var yConst = yConstOpt.Value;
                            // Takes the smaller constant and takes x when they are equal, so x =
                            // 5, y = 3 gives 3, and x = 4, y = 4 gives x's 4.
                            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, yConst < xConst ? yConst : xConst));
                        }

                        // The type table, type arguments, splices and byte buffer are the inputs
                        // FSharpExpr.Deserialize40 needs to rebuild a stored quotation; serialized
                        // type references are resolved by their position in the table, so moving
                        // an entry changes the rebuilt expression.
                        var types = new Type[IntConstants.ScanIntConstants(73308)];
                        types[IntConstants.ScanIntConstants(73312)] = typeof(LibDevice);
                        types[IntConstants.ScanIntConstants(73316)] = typeof(int);
                        types[IntConstants.ScanIntConstants(73320)] = typeof(Tuple<,>);
                        types[IntConstants.ScanIntConstants(73324)] = typeof(string);
                        types[IntConstants.ScanIntConstants(73328)] = typeof(Tuple<,,,,>);
                        var typeArgs = new Type[IntConstants.ScanIntConstants(73332)];
                        var splices = new FSharpExpr[IntConstants.ScanIntConstants(73336)];
                        // Both operands go in as splices, which fill the stored expression's holes
                        // by index, so the slot each one takes decides which operand it stands
                        // for.
                        splices[IntConstants.ScanIntConstants(73340)] = y.Quoted.Expr;
                        splices[IntConstants.ScanIntConstants(73344)] = x.Quoted.Expr;
                        var bytes = new byte[IntConstants.ScanIntConstants(73348)];
                        // Copies the stored serialized quotation into the buffer sized on the
                        // previous line.
                        IntConstants.LoadBytes(bytes, 73352);
                        var expr = FSharpExpr.Deserialize40(typeof(BuiltinOperators), types, typeArgs, splices, bytes);
                        // The rebuilt expression, with x and y spliced in, is emitted as an
                        // external call, and its IR value is returned wrapped in Some.
                        return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExtCall(context, expr));
                    }
                    else
                    {
                        // Unsigned variant of the same width: it does no constant folding, and it
                        // sets one more type-table entry, int, after the unsigned operand type.
                        var types = new Type[IntConstants.ScanIntConstants(73989)];
                        types[IntConstants.ScanIntConstants(73993)] = typeof(LibDevice);
                        types[IntConstants.ScanIntConstants(73997)] = typeof(uint);
                        types[IntConstants.ScanIntConstants(74001)] = typeof(Tuple<,>);
                        types[IntConstants.ScanIntConstants(74005)] = typeof(string);
                        types[IntConstants.ScanIntConstants(74009)] = typeof(Tuple<,,,,>);
                        types[IntConstants.ScanIntConstants(74013)] = typeof(int);
                        var typeArgs = new Type[IntConstants.ScanIntConstants(74017)];
                        var splices = new FSharpExpr[IntConstants.ScanIntConstants(74021)];
                        splices[IntConstants.ScanIntConstants(74025)] = y.Quoted.Expr;
                        splices[IntConstants.ScanIntConstants(74029)] = x.Quoted.Expr;
                        var bytes = new byte[IntConstants.ScanIntConstants(74033)];
                        IntConstants.LoadBytes(bytes, 74037);
                        var expr = FSharpExpr.Deserialize40(typeof(BuiltinOperators), types, typeArgs, splices, bytes);
                        return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExtCall(context, expr));
                    }
                }

                // Second recognised width, with long or ulong in the type table; neither sign
                // tries constant folding here.
                if (bits == IntConstants.ScanIntConstants(71923))
                {
                    if (signed)
                    {
                        var types = new Type[IntConstants.ScanIntConstants(71927)];
                        types[IntConstants.ScanIntConstants(71931)] = typeof(LibDevice);
                        types[IntConstants.ScanIntConstants(71935)] = typeof(long);
                        types[IntConstants.ScanIntConstants(71939)] = typeof(Tuple<,>);
                        types[IntConstants.ScanIntConstants(71943)] = typeof(string);
                        types[IntConstants.ScanIntConstants(71947)] = typeof(Tuple<,,,,>);
                        types[IntConstants.ScanIntConstants(71951)] = typeof(int);
                        var typeArgs = new Type[IntConstants.ScanIntConstants(71955)];
                        var splices = new FSharpExpr[IntConstants.ScanIntConstants(71959)];
                        splices[IntConstants.ScanIntConstants(71963)] = y.Quoted.Expr;
                        splices[IntConstants.ScanIntConstants(71967)] = x.Quoted.Expr;
                        var bytes = new byte[IntConstants.ScanIntConstants(71971)];
                        IntConstants.LoadBytes(bytes, 71975);
                        var expr = FSharpExpr.Deserialize40(typeof(BuiltinOperators), types, typeArgs, splices, bytes);
                        return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExtCall(context, expr));
                    }
                    else
                    {
                        var types = new Type[IntConstants.ScanIntConstants(72617)];
                        types[IntConstants.ScanIntConstants(72621)] = typeof(LibDevice);
                        types[IntConstants.ScanIntConstants(72625)] = typeof(ulong);
                        types[IntConstants.ScanIntConstants(72629)] = typeof(Tuple<,>);
                        types[IntConstants.ScanIntConstants(72633)] = typeof(string);
                        types[IntConstants.ScanIntConstants(72637)] = typeof(Tuple<,,,,>);
                        types[IntConstants.ScanIntConstants(72641)] = typeof(int);
                        var typeArgs = new Type[IntConstants.ScanIntConstants(72645)];
                        var splices = new FSharpExpr[IntConstants.ScanIntConstants(72649)];
                        splices[IntConstants.ScanIntConstants(72653)] = y.Quoted.Expr;
                        splices[IntConstants.ScanIntConstants(72657)] = x.Quoted.Expr;
                        var bytes = new byte[IntConstants.ScanIntConstants(72661)];
                        IntConstants.LoadBytes(bytes, 72665);
                        var expr = FSharpExpr.Deserialize40(typeof(BuiltinOperators), types, typeArgs, splices, bytes);
                        return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExtCall(context, expr));
                    }
                }

                // Any other width is not handled here: null is the empty option, reporting that no
                // instruction was built.
                return null;
            }

            /// <summary>
            /// Exposes the maximum operator's pair in the same way as the properties above.
            /// </summary>
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorMax
            {
                get
                {
                    return BuiltinOperators.Max;
                }
            }

            /// <summary>
            /// Converts x to the integer type typ, then combines y with the converted value through
            /// a signed or unsigned LLVM integer operation, chosen by typ's signedness; the result
            /// carries typ as its IR type. The unit parameter is never read.
            /// </summary>
            internal static FSharpOption<IRValue> BuildIntegerCast(IRModuleBuildingContext irmoduleContext, IRValue x, IRValue y, IRType typ, Unit _)
            {
                // dispatch on target type to pick the integer conversion of the operand
                var bits = typ.Integer.Bits;
                Tuple<MethodInfo, ICustomCallBuilder> op;
                if (typ.Integer.Signed)
                {
                    // Four widths are accepted for each sign. Any other width throws with a
                    // message from the string table, so unlike BuildMinimum this builder never
                    // returns an empty option.
                    if (bits == IntConstants.ScanIntConstants(71887))
                        op = OperatorToInt8;
                    else if (bits == IntConstants.ScanIntConstants(71891))
                        op = OperatorToInt16;
                    else if (bits == IntConstants.ScanIntConstants(71895))
                        op = OperatorToInt32;
                    else if (bits == IntConstants.ScanIntConstants(71899))
                        op = OperatorToInt64;
                    else
                        throw new Exception(StringTable.Get(63253));
                }
                else
                {
                    if (bits == IntConstants.ScanIntConstants(71903))
                        op = OperatorToUInt8;
                    else if (bits == IntConstants.ScanIntConstants(71907))
                        op = OperatorToUInt16;
                    else if (bits == IntConstants.ScanIntConstants(71911))
                        op = OperatorToUInt32;
                    else if (bits == IntConstants.ScanIntConstants(71915))
                        op = OperatorToUInt64;
                    else
                        throw new Exception(StringTable.Get(63253));
                }

                // The chosen operator's MethodInfo is passed with x as the only argument, and
                // Value unwraps the option that Build returns.
                var result = OperatorToIntBuilder
                    .Build(irmoduleContext, null, op.Item1, FSharpList<IRValue>.Cons(x, FSharpList<IRValue>.Empty))
                    .Value;
                var castOperand = result;
                var llvmBuilder = irmoduleContext.IRBuilder.LLVM;
                // Signedness is checked again to pick between the two LLVM operations; y goes
                // first and the converted x second, with an empty name for the emitted
                // instruction.
                return typ.Integer.Signed
                    ? FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.SignedIntOp.Value.Invoke(llvmBuilder, y.LLVM, castOperand.LLVM, ""), typ))
                    : FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.UnsignedIntOp.Value.Invoke(llvmBuilder, y.LLVM, castOperand.LLVM, ""), typ));
            }
        }
    }
}
