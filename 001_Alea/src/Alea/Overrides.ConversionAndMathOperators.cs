/*
 * Exposes, under Overrides.CustomCallBuilders, the custom call builders for numeric conversion
 * operators, enum, identity, ignore and math functions, and holds the internal helpers that emit
 * LLVM conversion instructions. Each public property only forwards to a value stored in
 * CustomCallBuildersValues, usually a pair of a MethodInfo and the ICustomCallBuilder for it. The
 * helpers take an IRValue and a target IRType, branch on whether the source type is integer or
 * floating point, and emit one instruction through the context's LLVM builder. They return the
 * result wrapped as Some, or null (F# None) when the source type matches no branch or no
 * instruction is needed.
 */
using System;
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using Type = System.Type;

#pragma warning disable 1591

namespace Alea
{
    public static partial class Overrides
    {
        #region CustomCallBuilders

        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Unlike the tuple-typed properties below, this returns a bare builder with no
            /// MethodInfo paired to it; the attribute marks the property as an F# module value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static ICustomCallBuilder OperatorToIntBuilder
            {
                get { return CustomCallBuildersValues.OperatorToIntBuilder; }
            }

            /// <summary>
            /// Integer-to-integer resize, picked by comparing bit widths; the caller has already
            /// found that the source is an integer, and the result is retyped as targetType.
            /// </summary>
            internal static FSharpOption<IRValue> BuildCallToInt(IRModuleBuildingContext irContext, IRType targetType, IRValue value, IRType sourceType, int inBits, int outBits, Unit unitVar)
            {
                IntPtr result;
                IntPtr builder;
                IntPtr llvmValue;
                IntPtr llvmType;
                // Widening: for example, 8 bits in and 32 out goes through this branch, and the
                // source's signedness picks sign or zero extension.
                if (inBits < outBits)
                {
                    builder = irContext.IRBuilder.LLVMBuilder;
                    llvmValue = value.LLVMValue;
                    llvmType = targetType.LLVMType;
                    // Only the source's signedness matters here, so a signed 8-bit -1 becomes a
                    // 32-bit -1 even when the target is unsigned.
                    if (sourceType.Integer.Signed)
                    {
                        result = LLVM.BuildSExt.Value.Invoke(builder, llvmValue, llvmType, "");
                        return FSharpOption<IRValue>.Some(new IRValue(result, targetType));
                    }
                    // Unsigned sources fill the new high bits with zeros, so 8-bit 255 stays 255
                    // at 32 bits.
                    result = LLVM.BuildZExt.Value.Invoke(builder, llvmValue, llvmType, "");
                    return FSharpOption<IRValue>.Some(new IRValue(result, targetType));
                }
                // Narrowing, such as 64 bits in and 16 out, keeps only the low bits, and
                // signedness plays no part.
                if (inBits > outBits)
                {
                    builder = irContext.IRBuilder.LLVMBuilder;
                    llvmValue = value.LLVMValue;
                    llvmType = targetType.LLVMType;
                    result = LLVM.BuildTrunc.Value.Invoke(builder, llvmValue, llvmType, "");
                    return FSharpOption<IRValue>.Some(new IRValue(result, targetType));
                }
                // Equal widths reach here and yield None; BuildCallToIntDef handles that case
                // itself before calling.
                return null;
            }

            /// <summary>
            /// Entry point for conversions to an integer target; targetType.Integer is read in both
            /// branches, so the target must be an integer type.
            /// </summary>
            internal static FSharpOption<IRValue> BuildCallToIntDef(IRModuleBuildingContext irContext, IRType targetType, IRValue value, Unit unitVar)
            {
                IRType sourceType = value.Type;
                // AsInteger being non-null is the test for an integer source.
                if (sourceType.AsInteger != null)
                {
                    int inBits = sourceType.Integer.Bits;
                    int outBits = targetType.Integer.Bits;
                    // Same width, for example int32 to uint32: no instruction is emitted, and the
                    // existing LLVM value is only relabelled with the target type, so the bits
                    // stay as they are.
                    if (inBits == outBits)
                    {
                        return FSharpOption<IRValue>.Some(new IRValue(value.LLVMValue, targetType));
                    }
                    // The trailing null fills the Unit parameter.
                    return BuildCallToInt(irContext, targetType, value, sourceType, inBits, outBits, null);
                }
                // Float-to-integer: here the target's signedness, not the source's, picks the
                // instruction.
                if (sourceType.AsFloatingPoint != null)
                {
                    IntPtr builder = irContext.IRBuilder.LLVMBuilder;
                    IntPtr llvmValue = value.LLVMValue;
                    IntPtr llvmType = targetType.LLVMType;
                    IntPtr result;
                    // A signed target uses FPToSI and an unsigned one uses FPToUI, so -1.5 is
                    // converted as a signed value only when the target is signed.
                    if (targetType.Integer.Signed)
                    {
                        result = LLVM.BuildFPToSI.Value.Invoke(builder, llvmValue, llvmType, "");
                    }
                    else
                    {
                        result = LLVM.BuildFPToUI.Value.Invoke(builder, llvmValue, llvmType, "");
                    }
                    return FSharpOption<IRValue>.Some(new IRValue(result, targetType));
                }
                // Sources that are neither integer nor floating point produce None.
                return null;
            }

            /// <summary>
            /// Each of these properties returns the pair for one operator from
            /// CustomCallBuildersValues; the pair links the MethodInfo of the operator to the
            /// builder that emits its code.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToSByte
            {
                get { return CustomCallBuildersValues.OperatorToSByte; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToInt8
            {
                get { return CustomCallBuildersValues.OperatorToInt8; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToInt16
            {
                get { return CustomCallBuildersValues.OperatorToInt16; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToInt
            {
                get { return CustomCallBuildersValues.OperatorToInt; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToInt32
            {
                get { return CustomCallBuildersValues.OperatorToInt32; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToInt64
            {
                get { return CustomCallBuildersValues.OperatorToInt64; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToByte
            {
                get { return CustomCallBuildersValues.OperatorToByte; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToUInt8
            {
                get { return CustomCallBuildersValues.OperatorToUInt8; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToUInt16
            {
                get { return CustomCallBuildersValues.OperatorToUInt16; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToUInt32
            {
                get { return CustomCallBuildersValues.OperatorToUInt32; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToUInt64
            {
                get { return CustomCallBuildersValues.OperatorToUInt64; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToSingle
            {
                get { return CustomCallBuildersValues.OperatorToSingle; }
            }

            /// <summary>
            /// Builds a conversion to targetType from a float or integer source; BuildCallToDouble
            /// has the same structure and differs only in the string it compares against.
            /// </summary>
            internal static FSharpOption<IRValue> BuildCallToSingle(IRModuleBuildingContext irContext, IRType targetType, IRValue value, Unit unitVar)
            {
                IRType sourceType = value.Type;
                IntPtr builder;
                IntPtr llvmValue;
                IntPtr llvmType;
                // Float sources either get an FP cast or pass through unchanged, depending on the
                // kind check below.
                if (sourceType.AsFloatingPoint != null)
                {
                    // The floating-point kind is turned into a string and compared with the entry
                    // Strings.Get returns; only on a match is a BuildFPCast instruction emitted.
                    if (sourceType.FloatingPoint.Kind.ToString() == Strings.Get(38472))
                    {
                        builder = irContext.IRBuilder.LLVMBuilder;
                        llvmValue = value.LLVMValue;
                        llvmType = targetType.LLVMType;
                        return FSharpOption<IRValue>.Some(new IRValue(LLVM.BuildFPCast.Value.Invoke(builder, llvmValue, llvmType, ""), targetType));
                    }
                    // Any other floating-point kind is returned as it is, with its original type,
                    // and no instruction is emitted.
                    return FSharpOption<IRValue>.Some(value);
                }
                // Integer sources are converted to floating point, and the source's signedness
                // picks the instruction.
                if (sourceType.AsInteger != null)
                {
                    builder = irContext.IRBuilder.LLVMBuilder;
                    llvmValue = value.LLVMValue;
                    llvmType = targetType.LLVMType;
                    // Signed sources use SIToFP, so integer -1 becomes -1.0; unsigned sources use
                    // UIToFP and read the same bits as a non-negative number.
                    if (sourceType.Integer.Signed)
                    {
                        return FSharpOption<IRValue>.Some(new IRValue(LLVM.BuildSIToFP.Value.Invoke(builder, llvmValue, llvmType, ""), targetType));
                    }
                    return FSharpOption<IRValue>.Some(new IRValue(LLVM.BuildUIToFP.Value.Invoke(builder, llvmValue, llvmType, ""), targetType));
                }
                // Any other source type yields None.
                return null;
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorToDouble
            {
                get { return CustomCallBuildersValues.OperatorToDouble; }
            }

            /// <summary>
            /// Same steps as BuildCallToSingle: cast a float whose kind matches the string from
            /// Strings.Get, pass other floats through, and convert integers by their signedness.
            /// </summary>
            internal static FSharpOption<IRValue> BuildCallToDouble(IRModuleBuildingContext irContext, IRType targetType, IRValue value, Unit unitVar)
            {
                IRType sourceType = value.Type;
                IntPtr builder;
                IntPtr llvmValue;
                IntPtr llvmType;
                if (sourceType.AsFloatingPoint != null)
                {
                    // The string key differs from the one in BuildCallToSingle, so a different
                    // floating-point kind triggers the cast here.
                    if (sourceType.FloatingPoint.Kind.ToString() == Strings.Get(38476))
                    {
                        builder = irContext.IRBuilder.LLVMBuilder;
                        llvmValue = value.LLVMValue;
                        llvmType = targetType.LLVMType;
                        return FSharpOption<IRValue>.Some(new IRValue(LLVM.BuildFPCast.Value.Invoke(builder, llvmValue, llvmType, ""), targetType));
                    }
                    // A float whose kind does not match the string is returned unchanged and keeps
                    // its original type.
                    return FSharpOption<IRValue>.Some(value);
                }
                if (sourceType.AsInteger != null)
                {
                    builder = irContext.IRBuilder.LLVMBuilder;
                    llvmValue = value.LLVMValue;
                    llvmType = targetType.LLVMType;
                    // The source's signedness decides between SIToFP and UIToFP, as in
                    // BuildCallToSingle.
                    if (sourceType.Integer.Signed)
                    {
                        return FSharpOption<IRValue>.Some(new IRValue(LLVM.BuildSIToFP.Value.Invoke(builder, llvmValue, llvmType, ""), targetType));
                    }
                    return FSharpOption<IRValue>.Some(new IRValue(LLVM.BuildUIToFP.Value.Invoke(builder, llvmValue, llvmType, ""), targetType));
                }
                // Non-numeric sources produce None.
                return null;
            }

            /// <summary>
            /// The enum operator's pair; the builder itself lives in CustomCallBuildersValues, not
            /// in this file.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorEnum
            {
                get { return CustomCallBuildersValues.OperatorEnum; }
            }

            /// <summary>
            /// Pair for the identity operator, forwarded from CustomCallBuildersValues like the
            /// others.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorIdentity
            {
                get { return CustomCallBuildersValues.OperatorIdentity; }
            }

            /// <summary>
            /// Pair for the ignore operator, forwarded from CustomCallBuildersValues.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorIgnore
            {
                get { return CustomCallBuildersValues.OperatorIgnore; }
            }

            /// <summary>
            /// From here on, the math-function pairs (abs, rounding, sqrt, exp, logs and
            /// trigonometric functions) are each read from CustomCallBuildersValues; no instruction
            /// logic for them is in this file.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorAbs
            {
                get { return CustomCallBuildersValues.OperatorAbs; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorFloor
            {
                get { return CustomCallBuildersValues.OperatorFloor; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorCeiling
            {
                get { return CustomCallBuildersValues.OperatorCeiling; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorTruncate
            {
                get { return CustomCallBuildersValues.OperatorTruncate; }
            }

            /// <summary>
            /// Pair for the square-root operator, forwarded from CustomCallBuildersValues in the
            /// same way.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorSqrt
            {
                get { return CustomCallBuildersValues.OperatorSqrt; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorExp
            {
                get { return CustomCallBuildersValues.OperatorExp; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorLog
            {
                get { return CustomCallBuildersValues.OperatorLog; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorLog10
            {
                get { return CustomCallBuildersValues.OperatorLog10; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorSin
            {
                get { return CustomCallBuildersValues.OperatorSin; }
            }

            /// <summary>
            /// Last pair in this class, for the hyperbolic sine operator, also read from
            /// CustomCallBuildersValues.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorSinh
            {
                get { return CustomCallBuildersValues.OperatorSinh; }
            }
        }

        #endregion
    }
}
