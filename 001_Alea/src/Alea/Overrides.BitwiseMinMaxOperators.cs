/*
 * Exposes the call-builder pairs for bitwise and, bitwise or, exclusive or, min and max, each read
 * from BuilderRegistry2, and two helpers that emit IR for a two-operand operation.
 * BuildIntegerConversion brings the second operand to the result type's integer width and then
 * emits an LLVM right shift of the first operand, arithmetic or logical by signedness.
 * TryBuildLibDeviceCall picks a serialized F# quotation by the first operand's type, splices both
 * operands' expressions into it and lowers it through the shared IRInstructionBuilder instance.
 * Both helpers return an F# option, and a null return from TryBuildLibDeviceCall means no IR was
 * built.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Licensing;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Each operator property does no work of its own: it returns the pair held in the
            /// matching BuilderRegistry2 field, which couples the operator's MethodInfo with the
            /// builder that lowers calls to it.
            /// </summary>
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorBitwiseAnd
            {
                get
                {
                    return BuilderRegistry2.CallBuilderPair54;
                }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorBitwiseOr
            {
                get
                {
                    return BuilderRegistry2.CallBuilderPair55;
                }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorExclusiveOr
            {
                get
                {
                    return BuilderRegistry2.CallBuilderPair56;
                }
            }

            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorMin
            {
                get
                {
                    return BuilderRegistry2.CallBuilderPair57;
                }
            }

            /// <summary>
            /// Shifts value right by arg, after converting arg to resultType's width through
            /// OperatorToIntBuilder. The IR value it returns is typed as resultType, and the method
            /// never returns None: it either yields Some or throws.
            /// </summary>
            internal static FSharpOption<Constructs.IRValue> BuildIntegerConversion(IRModuleBuildingContext context, Constructs.IRValue arg, Constructs.IRValue value, Constructs.IRType resultType, Unit unitArg)
            {
                Constructs.IRValue argAsInt;
                // Only the widths 8, 16, 32 and 64 are handled below, and any other width reaches
                // the throw at the bottom of the nested switches.
                int num = resultType.Integer.Bits;
                Constructs.IRValue converted;
                // Subtracting each width in turn and matching zero works as a chain of equality
                // tests. For example, num = 16 misses case 0 here because 16 - 8 is 8, and then
                // matches in the inner switch because 16 - 16 is 0.
                switch (num - 8)
                {
                    case 0:
                        {
                            // OperatorToIntBuilder gets the target-width operator's MethodInfo and
                            // a one-element list holding arg. Reading .Value requires that builder
                            // to return Some, and a None result throws here.
                            converted = OperatorToIntBuilder.Build(context, null, OperatorToInt8.Item1, FSharpList<Constructs.IRValue>.Cons(arg, FSharpList<Constructs.IRValue>.Empty)).Value;
                            break;
                        }

                    default:
                        {
                            switch (num - 16)
                            {
                                case 0:
                                    {
                                        converted = OperatorToIntBuilder.Build(context, null, OperatorToInt16.Item1, FSharpList<Constructs.IRValue>.Cons(arg, FSharpList<Constructs.IRValue>.Empty)).Value;
                                        break;
                                    }

                                default:
                                    {
                                        switch (num - 32)
                                        {
                                            case 0:
                                                {
                                                    // A 32-bit result passes arg through unchanged, so
                                                    // arg must already be 32 bits wide, because an LLVM
                                                    // shift needs both operands to have the same integer
                                                    // type.
                                                    converted = arg;
                                                    break;
                                                }

                                            default:
                                                {
                                                    switch (num - 64)
                                                    {
                                                        case 0:
                                                            {
                                                                converted = OperatorToIntBuilder.Build(context, null, OperatorToInt64.Item1, FSharpList<Constructs.IRValue>.Cons(arg, FSharpList<Constructs.IRValue>.Empty)).Value;
                                                                break;
                                                            }

                                                        default:
                                                            {
                                                                // Widths other than 8, 16, 32 or 64 end here, with
                                                                // an exception whose message is read from the string
                                                                // pool.
                                                                throw new Exception(StringPool.ReadString(58403));
                                                            }
                                                    }

                                                    break;
                                                }
                                        }

                                        break;
                                    }
                            }

                            break;
                        }
                }

                argAsInt = converted;
                IntPtr builder;
                IntPtr valueRef;
                IntPtr argRef;
                // Signedness chooses the shift. AShr copies the sign bit into the vacated high
                // bits, while LShr fills them with zeros. Shifting the 16-bit value -8 (bits
                // 0xFFF8) right by 1 gives -4 with AShr, but 0x7FFC with LShr.
                if (resultType.Integer.Signed)
                {
                    builder = context.IRBuilder.LLVM;
                    valueRef = value.LLVM;
                    argRef = argAsInt.LLVM;
                    // The instruction gets an empty name and is wrapped in a new IRValue with
                    // resultType, so the result carries the declared result type rather than
                    // value's type.
                    return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.BuildAShr.Value.Invoke(builder, valueRef, argRef, ""), resultType));
                }
                builder = context.IRBuilder.LLVM;
                valueRef = value.LLVM;
                argRef = argAsInt.LLVM;
                return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.BuildLShr.Value.Invoke(builder, valueRef, argRef, ""), resultType));
            }

            /// <summary>
            /// Chooses one of six embedded quotations by value's type: signed or unsigned 32-bit
            /// and 64-bit integers, and two floating-point kinds. It rebuilds the chosen quotation
            /// from its byte block with value's and arg's expressions spliced in, then turns it
            /// into IR with BuildExpr. Any other type gives null, which is F#'s None.
            /// </summary>
            internal static FSharpOption<Constructs.IRValue> TryBuildLibDeviceCall(IRModuleBuildingContext context, Constructs.IRValue arg, Constructs.IRValue value, Unit unitArg)
            {
                Constructs.IRType valueType = value.Type;
                Builders.IRInstructionBuilder instructionBuilder;
                FSharpExpr quotation;
                // Integer types are tested first, so a type that answers neither TryInteger nor
                // TryFloatingPoint falls through to the final null.
                if (valueType.TryInteger != null)
                {
                    int bits = valueType.Integer.Bits;
                    bool signed = valueType.Integer.Signed;
                    switch (bits)
                    {
                        case 32:
                            {
                                if (signed)
                                {
                                    instructionBuilder = Builders.IRInstructionBuilder.Instance;
                                    // Deserialize40 reads this type table together with the
                                    // splices and the bytes, so each branch's table belongs to
                                    // that branch's own embedded block. The entry after LibDevice
                                    // matches the branch's operand type, int here.
                                    Type[] referencedTypes = new Type[] { typeof(LibDevice), typeof(int), typeof(Tuple<,>), typeof(string), typeof(Tuple<,,,,>) };
                                    // The splice order fixes which operand fills which hole in the
                                    // quotation: value's expression goes first and arg's second.
                                    FSharpExpr[] splices = new FSharpExpr[] { value.Properties3.Expr, arg.Properties3.Expr };
                                    // The block's length is read at one offset and its bytes are
                                    // copied from the offset four higher, so the two numbers in
                                    // each branch are a matched pair.
                                    byte[] serialized = new byte[EmbeddedData.ReadInt32(70140)];
                                    EmbeddedData.CopyPackedBlock(serialized, 70144);
                                    quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, new Type[0], splices, serialized);
                                    return FSharpOption<Constructs.IRValue>.Some(instructionBuilder.BuildExpr(context, quotation));
                                }
                                else
                                {
                                    instructionBuilder = Builders.IRInstructionBuilder.Instance;
                                    // Unlike the signed 32-bit table, this one also lists int
                                    // after the element type uint.
                                    Type[] referencedTypes = new Type[] { typeof(LibDevice), typeof(uint), typeof(Tuple<,>), typeof(string), typeof(Tuple<,,,,>), typeof(int) };
                                    FSharpExpr[] splices = new FSharpExpr[] { value.Properties3.Expr, arg.Properties3.Expr };
                                    byte[] serialized = new byte[EmbeddedData.ReadInt32(70809)];
                                    EmbeddedData.CopyPackedBlock(serialized, 70813);
                                    quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, new Type[0], splices, serialized);
                                    return FSharpOption<Constructs.IRValue>.Some(instructionBuilder.BuildExpr(context, quotation));
                                }
                            }

                        case 64:
                            {
                                if (signed)
                                {
                                    instructionBuilder = Builders.IRInstructionBuilder.Instance;
                                    Type[] referencedTypes = new Type[] { typeof(LibDevice), typeof(long), typeof(Tuple<,>), typeof(string), typeof(Tuple<,,,,>), typeof(int) };
                                    FSharpExpr[] splices = new FSharpExpr[] { value.Properties3.Expr, arg.Properties3.Expr };
                                    byte[] serialized = new byte[EmbeddedData.ReadInt32(68795)];
                                    EmbeddedData.CopyPackedBlock(serialized, 68799);
                                    quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, new Type[0], splices, serialized);
                                    return FSharpOption<Constructs.IRValue>.Some(instructionBuilder.BuildExpr(context, quotation));
                                }
                                else
                                {
                                    instructionBuilder = Builders.IRInstructionBuilder.Instance;
                                    Type[] referencedTypes = new Type[] { typeof(LibDevice), typeof(ulong), typeof(Tuple<,>), typeof(string), typeof(Tuple<,,,,>), typeof(int) };
                                    FSharpExpr[] splices = new FSharpExpr[] { value.Properties3.Expr, arg.Properties3.Expr };
                                    byte[] serialized = new byte[EmbeddedData.ReadInt32(69469)];
                                    EmbeddedData.CopyPackedBlock(serialized, 69473);
                                    quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, new Type[0], splices, serialized);
                                    return FSharpOption<Constructs.IRValue>.Some(instructionBuilder.BuildExpr(context, quotation));
                                }
                            }

                        default:
                            {
                                // Integer widths other than 32 and 64, such as 8 or 16, return
                                // null (F#'s None), so the caller gets no library call for them.
                                return null;
                            }
                    }
                }
                if (valueType.TryFloatingPoint != null)
                {
                    // The kind tag is compared with a value read from embedded data. A match takes
                    // the branch whose type table lists float, and every other floating-point kind
                    // takes the branch that lists double.
                    if (valueType.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(71438))
                    {
                        instructionBuilder = Builders.IRInstructionBuilder.Instance;
                        Type[] referencedTypes = new Type[] { typeof(LibDevice), typeof(float), typeof(Tuple<,>), typeof(string), typeof(Tuple<,,,,>), typeof(int) };
                        FSharpExpr[] splices = new FSharpExpr[] { value.Properties3.Expr, arg.Properties3.Expr };
                        byte[] serialized = new byte[EmbeddedData.ReadInt32(71486)];
                        EmbeddedData.CopyPackedBlock(serialized, 71490);
                        quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, new Type[0], splices, serialized);
                        return FSharpOption<Constructs.IRValue>.Some(instructionBuilder.BuildExpr(context, quotation));
                    }
                    else
                    {
                        instructionBuilder = Builders.IRInstructionBuilder.Instance;
                        Type[] referencedTypes = new Type[] { typeof(LibDevice), typeof(double), typeof(Tuple<,>), typeof(string), typeof(Tuple<,,,,>), typeof(int) };
                        FSharpExpr[] splices = new FSharpExpr[] { value.Properties3.Expr, arg.Properties3.Expr };
                        byte[] serialized = new byte[EmbeddedData.ReadInt32(72162)];
                        EmbeddedData.CopyPackedBlock(serialized, 72166);
                        quotation = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, new Type[0], splices, serialized);
                        return FSharpOption<Constructs.IRValue>.Some(instructionBuilder.BuildExpr(context, quotation));
                    }
                }
                // Types that are neither integer nor floating point also give None.
                return null;
            }

            /// <summary>
            /// Max follows the same pattern as the other operator properties, returning its pair
            /// from BuilderRegistry2 unchanged.
            /// </summary>
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorMax
            {
                get
                {
                    return BuilderRegistry2.CallBuilderPair58;
                }
            }
        }
    }
}
