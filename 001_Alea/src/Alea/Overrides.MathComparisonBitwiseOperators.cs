/*
 * Publishes the custom call builders for math functions, arithmetic, comparison, shift and bitwise
 * operators as read-only static properties, each returning a stored pair of a method and its
 * builder. It also holds modulusCustomOperations, which emits an LLVM remainder instruction. That
 * method first adapts the left operand according to the kind tag of the result type's primitive
 * type. It then picks a signed or unsigned remainder from that type's signedness and wraps the
 * LLVM value back into an IR value of the result type.
 */
using System;
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// The F# CompilationMapping attribute marks each of these properties as a module
            /// value. Every getter returns its backing tuple as stored, so reading a property emits
            /// no code.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorAsin
            {
                get
                {
                    return operatorAsin;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorCos
            {
                get
                {
                    return operatorCos;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorCosh
            {
                get
                {
                    return operatorCosh;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorAcos
            {
                get
                {
                    return operatorAcos;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorTan
            {
                get
                {
                    return operatorTan;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorTanh
            {
                get
                {
                    return operatorTanh;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorAtan
            {
                get
                {
                    return operatorAtan;
                }
            }

            /// <summary>
            /// The properties from here on cover arithmetic operators and follow the same plain
            /// pattern of returning one stored tuple each.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorAddition
            {
                get
                {
                    return operatorAddition;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorSubtraction
            {
                get
                {
                    return operatorSubtraction;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorMultiply
            {
                get
                {
                    return operatorMultiply;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorDivision
            {
                get
                {
                    return operatorDivision;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorModulus
            {
                get
                {
                    return operatorModulus;
                }
            }

            /// <summary>
            /// Comparison operators follow, with the same getter pattern; equality and inequality
            /// come first, then the four ordering comparisons.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorEquality
            {
                get
                {
                    return operatorEquality;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorInequality
            {
                get
                {
                    return operatorInequality;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorGreaterThan
            {
                get
                {
                    return operatorGreaterThan;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorGreaterThanOrEqual
            {
                get
                {
                    return operatorGreaterThanOrEqual;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorLessThan
            {
                get
                {
                    return operatorLessThan;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorLessThanOrEqual
            {
                get
                {
                    return operatorLessThanOrEqual;
                }
            }

            /// <summary>
            /// Shift and bitwise operators follow, again each returning its stored tuple unchanged.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorLeftShift
            {
                get
                {
                    return operatorLeftShift;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorRightShift
            {
                get
                {
                    return operatorRightShift;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorBitwiseAnd
            {
                get
                {
                    return operatorBitwiseAnd;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorBitwiseOr
            {
                get
                {
                    return operatorBitwiseOr;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorExclusiveOr
            {
                get
                {
                    return operatorExclusiveOr;
                }
            }

            /// <summary>
            /// Emits `lhs % rhs` into the module's current LLVM builder and always returns Some
            /// when it returns. The left operand may be passed through an intrinsic conversion
            /// chosen by the result kind, while the right operand is used as given. Any result kind
            /// outside the four handled tags throws before any instruction is emitted.
            /// </summary>
            internal static FSharpOption<IRValue> modulusCustomOperations(
                IRModuleBuildingContext module, IRValue lhs, IRValue rhs, IRType resultType, Unit unit)
            {
                // LLVM remainder instructions need both operands to have one type. Only lhs is
                // adapted here, so rhs must already have the IR type of resultType.
                IRValue converted;
                // The branch below compares this kind tag against four packed constants. Each
                // match selects how lhs is brought to the result kind.
                int kind = IRPrimitiveTypeModule.kindTag(IRTypeModule.primitiveType(resultType));
                if (kind == PackedConstants.Int32(38504))
                {
                    // ExternalCalls.invoke yields an option. Reading Value assumes the conversion
                    // call produced a result, so a None here fails instead of emitting a
                    // remainder.
                    converted = ExternalCalls.invoke(ExternalCalls.IntrinsicModule, module, null,
                        Conversions.ToFirstKind.Item1,
                        FSharpList<IRValue>.Cons(lhs, FSharpList<IRValue>.Empty)).Value;
                }
                else if (kind == PackedConstants.Int32(38508))
                {
                    // Same shape as the branch above, but calls the ToSecondKind conversion on
                    // lhs.
                    converted = ExternalCalls.invoke(ExternalCalls.IntrinsicModule, module, null,
                        Conversions.ToSecondKind.Item1,
                        FSharpList<IRValue>.Cons(lhs, FSharpList<IRValue>.Empty)).Value;
                }
                else if (kind == PackedConstants.Int32(38512))
                {
                    // For this kind, lhs is used as it is, with no conversion call emitted.
                    converted = lhs;
                }
                else if (kind == PackedConstants.Int32(38516))
                {
                    // Same shape as the other converting branches, but calls the ToFourthKind
                    // conversion on lhs.
                    converted = ExternalCalls.invoke(ExternalCalls.IntrinsicModule, module, null,
                        Conversions.ToFourthKind.Item1,
                        FSharpList<IRValue>.Cons(lhs, FSharpList<IRValue>.Empty)).Value;
                }
                else
                {
                    // Any other kind raises a bare Exception with no message. Modulus is therefore
                    // only emitted for the four kinds matched above.
                    throw new Exception();
                }

                // Signedness comes from resultType, not from the operands. It alone decides
                // between SRem and URem.
                bool signed = IRPrimitiveTypeModule.isSigned(IRTypeModule.primitiveType(resultType));
                // The instruction is appended at the current insertion point of this builder.
                // Callers must position the builder before invoking this method.
                IntPtr builder = NativeBuilders.handle(ModuleContexts.builder(module));
                // The converted left operand becomes the first LLVM operand and the right operand
                // the second. Remainder is not commutative, so swapping these two lines changes
                // the emitted result.
                IntPtr first = IRValueModule.llvmValue(converted);
                IntPtr second = IRValueModule.llvmValue(rhs);

                // The choice matters for negative values. For 32-bit operands, -7 SRem 3 gives -1,
                // with the sign following the dividend. URem reads -7 as 4294967289, and
                // 4294967289 mod 3 gives 0.
                if (signed)
                {
                    // The raw LLVM value is wrapped with resultType, so the returned IR value
                    // carries the result type, not the type of rhs.
                    return FSharpOption<IRValue>.Some(
                        IRValueModule.ofLLVMValue(LLVMNative.BuildSRem.Value.Invoke(builder, first, second, ""), resultType));
                }

                // Every result type whose primitive is not signed lands here and gets an unsigned
                // remainder.
                return FSharpOption<IRValue>.Some(
                    IRValueModule.ofLLVMValue(LLVMNative.BuildURem.Value.Invoke(builder, first, second, ""), resultType));
            }

            /// <summary>
            /// OperatorMin uses the same getter pattern as the operator properties above and
            /// returns its stored tuple without building anything.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorMin
            {
                get
                {
                    return operatorMin;
                }
            }
        }
    }
}
