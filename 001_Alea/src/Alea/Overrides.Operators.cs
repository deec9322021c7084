/*
 * Lowers numeric conversions to LLVM instructions while an IR module is being built, and exposes
 * MethodInfo and ICustomCallBuilder pairs read from Licensing.BuilderRegistry2. ConvertToNumeric
 * inspects the source IRValue's type. Integers of equal width are retyped in place, other widths
 * go through ConvertIntegerWidth, and floating-point sources become FPToSI or FPToUI.
 * ConvertToSingle and ConvertToDouble handle float targets with BuildFPCast, SIToFP or UIToFP.
 * Each helper emits at the insertion point of context.IRBuilder and returns None, which is null in
 * F#, when the source kind is not handled.
 */
using System;
using System.Reflection;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;
namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Changes an integer's bit width by comparing sourceBits with targetBits and choosing
            /// the LLVM instruction from that. When widening, the sign is taken from sourceType,
            /// not from targetType. Returns None when the widths are equal, so callers must handle
            /// that case first, as ConvertToNumeric does. The unit argument is never read, and
            /// callers pass null.
            /// </summary>
            internal static FSharpOption<IRValue> ConvertIntegerWidth(IRModuleBuildingContext context, IRType targetType, IRValue value, IRType sourceType, int sourceBits, int targetBits, Unit unit)
            {
                IntPtr patternInput;
                IntPtr patternInput1;
                IntPtr patternInput2;
                IntPtr patternInput3;
                // Only a strict inequality emits an instruction; equal widths fall through to the
                // final None branch.
                if ((sourceBits < targetBits))
                {
                    // Widening sign-extends signed sources: an 8-bit -1 (0xFF) becomes a 32-bit -1
                    // (0xFFFFFFFF), whereas the zero-extension below would give 255.
                    if (sourceType.Integer.Signed)
                    {
                        patternInput1 = context.IRBuilder.LLVM;
                        patternInput2 = value.LLVM;
                        patternInput3 = targetType.LLVM;
                        patternInput = LLVMInterop.BuildSExt.Value.Invoke(patternInput1, patternInput2, patternInput3, "");
                        return FSharpOption<IRValue>.Some(new IRValue(patternInput, targetType));
                    }
                    else
                    {
                        // Unsigned sources are zero-extended and the new high bits are filled with
                        // zeros, so 0xFF widened to 32 bits stays 255.
                        patternInput1 = context.IRBuilder.LLVM;
                        patternInput2 = value.LLVM;
                        patternInput3 = targetType.LLVM;
                        patternInput = LLVMInterop.BuildZExt.Value.Invoke(patternInput1, patternInput2, patternInput3, "");
                        return FSharpOption<IRValue>.Some(new IRValue(patternInput, targetType));
                    }
                }
                else if ((sourceBits > targetBits))
                {
                    // Narrowing keeps only the low targetBits bits whatever the sign: a 32-bit 300
                    // (0x12C) truncated to 8 bits yields 44 (0x2C).
                    patternInput1 = context.IRBuilder.LLVM;
                    patternInput2 = value.LLVM;
                    patternInput3 = targetType.LLVM;
                    patternInput = LLVMInterop.BuildTruncOrBitCast.Value.Invoke(patternInput1, patternInput2, patternInput3, "");
                    return FSharpOption<IRValue>.Some(new IRValue(patternInput, targetType));
                }
                else
                {
                    // Equal widths need no instruction, and null is how F# represents None.
                    return null;
                }
            }

            /// <summary>
            /// Converts value to the integer type targetType. Both conversion paths read
            /// targetType.Integer, so targetType is expected to be an integer type. Sources that
            /// are neither integer nor floating point yield None.
            /// </summary>
            internal static FSharpOption<IRValue> ConvertToNumeric(IRModuleBuildingContext context, IRType targetType, IRValue value, Unit unit)
            {
                IRType sourceType = value.Type;
                if ((!FSharpOption<IRIntegerType>.get_IsNone(sourceType.TryInteger)))
                {
                    int sourceBits = sourceType.Integer.Bits;
                    int targetBits = targetType.Integer.Bits;
                    // With equal widths no LLVM instruction is emitted. The same LLVM value is
                    // rewrapped under targetType, so an int32 becomes a uint32 by reinterpretation
                    // only, and -1 then reads as 4294967295.
                    if ((sourceBits == targetBits))
                    {
                        return FSharpOption<IRValue>.Some(new IRValue(value.LLVM, targetType));
                    }
                    else
                    {
                        // Reached only when the widths differ, so ConvertIntegerWidth's None
                        // branch is never taken from this call.
                        return ConvertIntegerWidth(context, targetType, value, sourceType, sourceBits, targetBits, null);
                    }
                }
                else if ((!FSharpOption<IRFloatingPointType>.get_IsNone(sourceType.TryFloatingPoint)))
                {
                    // For float sources the target's signedness picks the instruction, unlike
                    // integer widening, which looks at the source. FPToSI rounds toward zero, so
                    // 3.7 gives 3 and -3.7 gives -3.
                    if (targetType.Integer.Signed)
                    {
                        IntPtr patternInput = context.IRBuilder.LLVM;
                        IntPtr patternInput1 = value.LLVM;
                        IntPtr patternInput2 = targetType.LLVM;
                        IntPtr converted = LLVMInterop.BuildFPToSI.Value.Invoke(patternInput, patternInput1, patternInput2, "");
                        return FSharpOption<IRValue>.Some(new IRValue(converted, targetType));
                    }
                    else
                    {
                        // An unsigned target uses FPToUI. Under LLVM's rules, a negative or
                        // out-of-range input gives a poison value here, not a wrapped one.
                        IntPtr patternInput = context.IRBuilder.LLVM;
                        IntPtr patternInput1 = value.LLVM;
                        IntPtr patternInput2 = targetType.LLVM;
                        IntPtr converted = LLVMInterop.BuildFPToUI.Value.Invoke(patternInput, patternInput1, patternInput2, "");
                        return FSharpOption<IRValue>.Some(new IRValue(converted, targetType));
                    }
                }
                else { return null; }
            }

            /// <summary>
            /// Each Operator property carries the F# CompilationMapping Value flag and has a getter
            /// that returns the pair from a numbered CallBuilderPair member of
            /// Licensing.BuilderRegistry2. The numbers run from 8 to 53 in the order declared here,
            /// and OperatorToDouble's 20 is placed after ConvertToSingle.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToSByte
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair8; }
            }

            /// <summary>
            /// OperatorToInt8 reads member 9 while OperatorToSByte reads member 8, so the two
            /// properties are separate entries and changing one does not change the other.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToInt8
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair9; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToInt16
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair10; }
            }

            /// <summary>
            /// OperatorToInt (11) and OperatorToInt32 (12) are also distinct members, even though
            /// they sit side by side.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToInt
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair11; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToInt32
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair12; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToInt64
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair13; }
            }

            /// <summary>
            /// OperatorToByte (14) and OperatorToUInt8 (15) follow the same split as the signed
            /// 8-bit pair above.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToByte
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair14; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToUInt8
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair15; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToUInt16
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair16; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToUInt32
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair17; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToUInt64
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair18; }
            }

            /// <summary>
            /// OperatorToSingle's pair is number 19, directly before OperatorToDouble's 20 further
            /// down.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToSingle
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair19; }
            }

            /// <summary>
            /// Converts a value to the floating-point type targetType. A floating-point source of
            /// the kind whose tag matches the embedded value gets a BuildFPCast call, and other
            /// floating-point kinds are returned unchanged. An integer source takes BuildSIToFP or BuildUIToFP
            /// depending on its signedness. Any other source kind gives None.
            /// </summary>
            internal static FSharpOption<IRValue> ConvertToSingle(IRModuleBuildingContext context, IRType targetType, IRValue value, Unit unit)
            {
                IRType sourceType = value.Type;
                IntPtr patternInput;
                IntPtr patternInput1;
                IntPtr patternInput2;
                if ((!FSharpOption<IRFloatingPointType>.get_IsNone(sourceType.TryFloatingPoint)))
                {
                    // The tag is compared with a value read from embedded data at a fixed offset.
                    // ConvertToDouble reads a different offset, so each method sends a different
                    // source kind through the same BuildFPCast call.
                    if ((sourceType.FloatingPoint.Kind.Tag == Licensing.EmbeddedData.ReadInt32(68695)))
                    {
                        patternInput = context.IRBuilder.LLVM;
                        patternInput1 = value.LLVM;
                        patternInput2 = targetType.LLVM;
                        // LLVM's FPCast emits an fpext, fptrunc or bitcast depending on the source
                        // and target float widths, so this one call covers both directions.
                        IntPtr converted = LLVMInterop.BuildFPCast.Value.Invoke(patternInput, patternInput1, patternInput2, "");
                        return FSharpOption<IRValue>.Some(new IRValue(converted, targetType));
                    }
                    else
                    {
                        // The value is returned as is and keeps its own type instead of
                        // targetType, so a caller that reads the result's Type sees the source
                        // float type.
                        return FSharpOption<IRValue>.Some(value);
                    }
                }
                else
                {
                    if ((!FSharpOption<IRIntegerType>.get_IsNone(sourceType.TryInteger)))
                    {
                        // ConvertToDouble uses the same BuildSIToFP and BuildUIToFP pair, so the resulting float
                        // width comes only from targetType.LLVM.
                        if (sourceType.Integer.Signed)
                        {
                            patternInput = context.IRBuilder.LLVM;
                            patternInput1 = value.LLVM;
                            patternInput2 = targetType.LLVM;
                            IntPtr converted = LLVMInterop.BuildSIToFP.Value.Invoke(patternInput, patternInput1, patternInput2, "");
                            return FSharpOption<IRValue>.Some(new IRValue(converted, targetType));
                        }
                        else
                        {
                            patternInput = context.IRBuilder.LLVM;
                            patternInput1 = value.LLVM;
                            patternInput2 = targetType.LLVM;
                            IntPtr converted = LLVMInterop.BuildUIToFP.Value.Invoke(patternInput, patternInput1, patternInput2, "");
                            return FSharpOption<IRValue>.Some(new IRValue(converted, targetType));
                        }
                    }
                    else { return null; }
                }
            }

            /// <summary>
            /// Declared between the two float converters, and its pair number continues the
            /// sequence at 20.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorToDouble
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair20; }
            }

            /// <summary>
            /// Has the same structure as ConvertToSingle. Only the embedded offset read for the tag
            /// comparison differs, so a change to one method's branch layout has to be mirrored in
            /// the other.
            /// </summary>
            internal static FSharpOption<IRValue> ConvertToDouble(IRModuleBuildingContext context, IRType targetType, IRValue value, Unit unit)
            {
                IRType sourceType = value.Type;
                IntPtr patternInput;
                IntPtr patternInput1;
                IntPtr patternInput2;
                if ((!FSharpOption<IRFloatingPointType>.get_IsNone(sourceType.TryFloatingPoint)))
                {
                    // The tag read at offset 68699 decides which floating-point kind is passed to
                    // BuildFPCast. Every other float kind is returned below without an
                    // instruction.
                    if ((sourceType.FloatingPoint.Kind.Tag == Licensing.EmbeddedData.ReadInt32(68699)))
                    {
                        patternInput = context.IRBuilder.LLVM;
                        patternInput1 = value.LLVM;
                        patternInput2 = targetType.LLVM;
                        IntPtr converted = LLVMInterop.BuildFPCast.Value.Invoke(patternInput, patternInput1, patternInput2, "");
                        return FSharpOption<IRValue>.Some(new IRValue(converted, targetType));
                    }
                    else
                    {
                        // As in ConvertToSingle, an uncast float keeps its own type and is not
                        // retyped to targetType.
                        return FSharpOption<IRValue>.Some(value);
                    }
                }
                else
                {
                    if ((!FSharpOption<IRIntegerType>.get_IsNone(sourceType.TryInteger)))
                    {
                        // Integer sources are converted by their own signedness. A signed -1
                        // becomes -1.0, while the same bits read as unsigned 32-bit become
                        // 4294967295.0.
                        if (sourceType.Integer.Signed)
                        {
                            patternInput = context.IRBuilder.LLVM;
                            patternInput1 = value.LLVM;
                            patternInput2 = targetType.LLVM;
                            IntPtr converted = LLVMInterop.BuildSIToFP.Value.Invoke(patternInput, patternInput1, patternInput2, "");
                            return FSharpOption<IRValue>.Some(new IRValue(converted, targetType));
                        }
                        else
                        {
                            // UIToFP treats every bit as magnitude, which is why it is kept apart
                            // from the signed path above.
                            patternInput = context.IRBuilder.LLVM;
                            patternInput1 = value.LLVM;
                            patternInput2 = targetType.LLVM;
                            IntPtr converted = LLVMInterop.BuildUIToFP.Value.Invoke(patternInput, patternInput1, patternInput2, "");
                            return FSharpOption<IRValue>.Some(new IRValue(converted, targetType));
                        }
                    }
                    else { return null; }
                }
            }

            /// <summary>
            /// OperatorEnum, OperatorIdentity and OperatorIgnore (21 to 23) follow the conversions.
            /// Like every property here, they only forward the pair from BuilderRegistry2 and build
            /// nothing themselves.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorEnum
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair21; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorIdentity
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair22; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorIgnore
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair23; }
            }

            /// <summary>
            /// Pairs 24 to 40 cover the unary math operators from Abs through Atan, and each is
            /// forwarded unchanged.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAbs
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair24; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorFloor
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair25; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorCeiling
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair26; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorTruncate
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair27; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorSqrt
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair28; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorExp
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair29; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorLog
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair30; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorLog10
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair31; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorSin
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair32; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorSinh
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair33; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAsin
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair34; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorCos
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair35; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorCosh
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair36; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAcos
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair37; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorTan
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair38; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorTanh
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair39; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAtan
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair40; }
            }

            /// <summary>
            /// The arithmetic operators, addition through modulus, take pairs 41 to 45.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAddition
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair41; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorSubtraction
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair42; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorMultiply
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair43; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorDivision
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair44; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorModulus
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair45; }
            }

            /// <summary>
            /// The comparison operators use pairs 46 to 51, in this order: equality, inequality,
            /// greater, greater-or-equal, less, less-or-equal.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorEquality
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair46; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorInequality
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair47; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorGreaterThan
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair48; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorGreaterThanOrEqual
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair49; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorLessThan
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair50; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorLessThanOrEqual
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair51; }
            }

            /// <summary>
            /// The two shift operators end the sequence with pairs 52 and 53.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorLeftShift
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair52; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorRightShift
            {
                get { return Licensing.BuilderRegistry2.CallBuilderPair53; }
            }
        }
    }
}
