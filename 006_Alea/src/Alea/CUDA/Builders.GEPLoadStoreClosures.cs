/*
 * Provides small function objects used while building LLVM address computations, loads and stores
 * for the IR module being built. IndexTypeFolder is one step of a fold over an index list: each
 * step moves from the current type to its pointee or element type, and an unindexable type
 * produces a formatted error. IndexValueMapper sign-extends integer indices whose width is not 64
 * bits to long's IR type and stops with an exception on non-integer indices. The wrapper classes
 * each hold an inner curried function and rewrap every partial application, so a multi-argument
 * formatter is applied one argument at a time through wrappers. The remaining classes turn
 * formatted messages into exceptions or console output, build a bitcast zero int constant, or load
 * through a pointer using a stored instruction builder and module context.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class IndexTypeFolder : OptimizedClosures.FSharpFunc<FSharpOption<Constructs.IRType>, Constructs.IRValue, FSharpOption<Constructs.IRType>>
        {
            /// <summary>
            /// The indexed value; its type starts the walk when no type has been produced yet, and
            /// it is quoted in the error message.
            /// </summary>
            public Constructs.IRValue Value;
            /// <summary>
            /// Only used in the error message, so the whole index list shows up when one step
            /// fails.
            /// </summary>
            public FSharpList<Constructs.IRValue> Indices;

            internal IndexTypeFolder(Constructs.IRValue value, FSharpList<Constructs.IRValue> indices)
            {
                Value = value;
                Indices = indices;
            }

            /// <summary>
            /// One fold step: the index value itself is ignored, and only the number of steps
            /// decides how deep the walk goes. For example, with Value typed
            /// pointer-to-array-of-float and two indices, the first call (None) goes pointer to
            /// array and the second (Some array) goes to float, giving Some float.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpOption<Constructs.IRType> Invoke(FSharpOption<Constructs.IRType> irType, Constructs.IRValue value)
            {
                Constructs.IRType elementType;
                Constructs.IRType baseType;
                // A null option is F#'s None, which marks the first step of the fold.
                if (irType == null)
                    baseType = Value.Type;
                else
                    baseType = irType.Value;
                // Pointer is tested before array, so a type answering both goes to its pointee.
                if (baseType.TryPointer != null)
                {
                    elementType = baseType.Pointer.PointeeType;
                }
                else if (baseType.TryArray != null)
                {
                    elementType = baseType.Array.ElementType;
                }
                else
                {
                    // Neither pointer nor array: PrintFormatToStringThen formats the value, the
                    // index list and the offending type, then hands the finished string to
                    // ThrowingIRTypeFunction.
                    FSharpFunc<Constructs.IRValue, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRType, Constructs.IRType>>> format =
                        PrintfModule.PrintFormatToStringThen<Constructs.IRType, FSharpFunc<Constructs.IRValue, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRType, Constructs.IRType>>>>
                            (
                            new Constructs.ThrowingIRTypeFunction(),
                            new PrintfFormat
                                <FSharpFunc<Constructs.IRValue, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRType, Constructs.IRType>>>,
                                Unit, string, Constructs.IRType,
                                Tuple<Constructs.IRValue, FSharpList<Constructs.IRValue>, Constructs.IRType>>(Resources2.StringTable.GetString2(263714))
                            );
                    // InvokeFast supplies all three curried formatter arguments in one call; its
                    // result stands in as the element type.
                    elementType = FSharpFunc<Constructs.IRValue, FSharpList<Constructs.IRValue>>.InvokeFast<Constructs.IRType, Constructs.IRType>(
                        format, Value, Indices, baseType);
                }
                // Always Some, so every later step takes its base type from the accumulator and no
                // longer from Value.Type.
                return FSharpOption<Constructs.IRType>.Some(elementType);
            }
        }

        /// <summary>
        /// Continuation for formatted messages that raises a plain Exception, so its declared
        /// IRValue result is never produced.
        /// </summary>
        [Serializable]
        internal class ValueFailureFunction : FSharpFunc<string, Constructs.IRValue>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Last stage of a wrapper chain; it forwards the value to Inner unchanged.
        /// </summary>
        [Serializable]
        internal class ValueFunctionWrapper : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRValue, Constructs.IRValue> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ValueFunctionWrapper(FSharpFunc<Constructs.IRValue, Constructs.IRValue> @clo3)
            {
                this.Inner = @clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(Constructs.IRValue value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Middle stage: it applies Inner to the index list and wraps the returned function, so the
        /// final stage is also reached through a wrapper.
        /// </summary>
        [Serializable]
        internal class IndexedValueFunctionWrapper :
            FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>
                Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexedValueFunctionWrapper(
                FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>> @clo2)
            {
                this.Inner = @clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Constructs.IRValue, Constructs.IRValue> Invoke(
                FSharpList<Constructs.IRValue> indices)
            {
                var next = Inner.Invoke(indices);
                return new ValueFunctionWrapper(next);
            }
        }

        /// <summary>
        /// Outermost of three nested wrappers; IndexValueMapper wraps its three-argument formatter
        /// in it before applying value, indices and index through InvokeFast.
        /// </summary>
        [Serializable]
        internal class IndexedAccessFunctionWrapper :
            FSharpFunc
                <Constructs.IRValue,
                    FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc
                <Constructs.IRValue, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>>
                Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexedAccessFunctionWrapper(
                FSharpFunc
                    <Constructs.IRValue,
                        FSharpFunc
                            <FSharpList<Constructs.IRValue>,
                                FSharpFunc<Constructs.IRValue, Constructs.IRValue>>> @clo1)
            {
                this.Inner = @clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>
                Invoke(Constructs.IRValue value)
            {
                var next = Inner.Invoke(value);
                return new IndexedValueFunctionWrapper(next);
            }
        }

        /// <summary>
        /// Brings one index to the integer form that the address computation uses, emitting a sign
        /// extension when the width is not 64 bits.
        /// </summary>
        [Serializable]
        internal class IndexValueMapper : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
        {
            /// <summary>
            /// Supplies the IR builder and the type construction that the sign extension needs.
            /// </summary>
            public Contexts.IRModuleBuildingContext Context;

            /// <summary>
            /// Quoted only in the error message for a non-integer index.
            /// </summary>
            public Constructs.IRValue Value;

            /// <summary>
            /// Quoted only in the error message, next to Value and the failing index.
            /// </summary>
            public FSharpList<Constructs.IRValue> Indices;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexValueMapper(Contexts.IRModuleBuildingContext context, Constructs.IRValue value,
                FSharpList<Constructs.IRValue> @irIndices)
            {
                this.Context = context;
                this.Value = value;
                this.Indices = @irIndices;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(Constructs.IRValue index)
            {
                // TryInteger is None for any non-integer type, which selects the error path
                // further down.
                FSharpOption<Constructs.IRIntegerType> integerType = index.Type.TryInteger;
                // Any integer width other than 64 is sign-extended; for example an i32 holding -1
                // becomes an i64 -1, not 4294967295, so negative offsets keep their meaning.
                if (integerType != null && integerType.Value.Bits != 64)
                {
                    // The widening target type is long's, built through the module context, so it
                    // matches what the rest of the module builds for that type.
                    var targetType = IRTypeBuilder.Instance.Build(Context, typeof(long));
                    // An empty name lets LLVM choose the instruction's name.
                    nint extended = LLVMInterop.LLVMBuildSExt(Context.IRBuilder.LLVM, index.LLVM, targetType.LLVM, "");
                    return new Constructs.IRValue(extended, targetType);
                }
                // Non-integer index: the formatted message goes to ValueFailureFunction, which
                // throws, so this branch never returns normally.
                if (integerType == null)
                {
                    FSharpFunc<Constructs.IRValue, FSharpFunc<FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>> format =
                        PrintfModule.PrintFormatToStringThen
                            <Constructs.IRValue,
                                FSharpFunc
                                    <Constructs.IRValue,
                                        FSharpFunc
                                            <FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>>>
                            (new ValueFailureFunction(), new PrintfFormat
                                <FSharpFunc
                                    <Constructs.IRValue,
                                        FSharpFunc
                                            <FSharpList<Constructs.IRValue>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>>,
                                    Unit, string, Constructs.IRValue,
                                    Tuple<Constructs.IRValue, FSharpList<Constructs.IRValue>, Constructs.IRValue>>(
                                    Resources2.StringTable.GetString2(263794)));
                    // The formatter's first argument is an IRValue, which is why InvokeFast is
                    // called on the IRValue-to-list function type.
                    return FSharpFunc<Constructs.IRValue, FSharpList<Constructs.IRValue>>.InvokeFast<Constructs.IRValue, Constructs.IRValue>(
                        new IndexedAccessFunctionWrapper(format), Value, Indices, index);
                }
                // Already 64 bits wide: returned as is, with no instruction emitted.
                return index;
            }
        }

        /// <summary>
        /// Maps an IR value to its raw LLVM handle, dropping the IR type paired with it.
        /// </summary>
        [Serializable]
        internal class IndexHandleSelector : FSharpFunc<Constructs.IRValue, nint>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(Constructs.IRValue value)
            {
                return value.LLVM;
            }
        }

        /// <summary>
        /// Continuation that raises the formatted message through FailWith, so a TypeQualifier is
        /// never actually returned.
        /// </summary>
        [Serializable]
        internal class FailingQualifierParser : FSharpFunc<string, Common.TypeQualifier>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Common.TypeQualifier Invoke(string message)
            {
                return Operators.FailWith<Common.TypeQualifier>(message);
            }
        }

        /// <summary>
        /// Same failure path as FailingQualifierParser, for callers whose formatted result is unit.
        /// </summary>
        [Serializable]
        internal class FailingUnitAction : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                return Operators.FailWith<Unit>(message);
            }
        }

        /// <summary>
        /// Prints the formatted warning and lets the caller go on.
        /// </summary>
        [Serializable]
        internal class ConstStoreReporter : FSharpFunc<string, Unit>
        {
            /// <summary>
            /// Returns null, which is how F# represents unit, so the caller carries on after the
            /// message is printed.
            /// </summary>
            public override Unit Invoke(string message)
            {
                Console.WriteLine(message);
                return null;
            }
        }

        /// <summary>
        /// Unlike ConstStoreReporter, this stops the build by throwing the formatted message.
        /// </summary>
        [Serializable]
        internal class AlignmentMismatchReporter : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Last stage of the int, IRType, int wrapper chain; forwards the int to Inner.
        /// </summary>
        [Serializable]
        internal class IntUnitActionWrapper : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntUnitActionWrapper(FSharpFunc<int, Unit> @clo3)
            {
                this.Inner = @clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Middle stage: it applies Inner to the IR type and wraps the remaining int function.
        /// </summary>
        [Serializable]
        internal class TypeIntUnitActionWrapper : FSharpFunc<Constructs.IRType, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<Constructs.IRType, FSharpFunc<int, Unit>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeIntUnitActionWrapper(FSharpFunc<Constructs.IRType, FSharpFunc<int, Unit>> @clo2)
            {
                this.Inner = @clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, Unit> Invoke(Constructs.IRType irType)
            {
                var next = Inner.Invoke(irType);
                return new IntUnitActionWrapper(next);
            }
        }

        /// <summary>
        /// Outermost stage of a three-argument int, IRType, int formatter; each partial application
        /// comes back wrapped, matching the pattern used for the index formatter.
        /// </summary>
        [Serializable]
        internal class AlignmentMismatchLogger :
            FSharpFunc<int, FSharpFunc<Constructs.IRType, FSharpFunc<int, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<Constructs.IRType, FSharpFunc<int, Unit>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal AlignmentMismatchLogger(
                FSharpFunc<int, FSharpFunc<Constructs.IRType, FSharpFunc<int, Unit>>> @clo1)
            {
                this.Inner = @clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Constructs.IRType, FSharpFunc<int, Unit>> Invoke(int value)
            {
                var next = Inner.Invoke(value);
                return new TypeIntUnitActionWrapper(next);
            }
        }

        /// <summary>
        /// Takes only unit and builds a fresh value on each call from the stored builder and
        /// context, returning the raw LLVM handle and not an IRValue.
        /// </summary>
        [Serializable]
        internal class BitCastConstantFactory : FSharpFunc<Unit, nint>
        {
            /// <summary>
            /// Used only to emit the bitcast on the constant.
            /// </summary>
            public IRCommonInstructionBuilder InstructionBuilder;

            /// <summary>
            /// Module context in which int's IR type is built and the bitcast is emitted.
            /// </summary>
            public Contexts.IRModuleBuildingContext Context;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BitCastConstantFactory(IRCommonInstructionBuilder instructionBuilder, Contexts.IRModuleBuildingContext context)
            {
                this.InstructionBuilder = instructionBuilder;
                this.Context = context;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(Unit unit)
            {
                // The type is int's, built in this module's context.
                var irType = IRTypeBuilder.Instance.Build(Context, typeof(int));
                // Zero of int's type; the sign-extend flag (1) has no effect on a zero value.
                nint constant = LLVMInterop.LLVMConstInt(irType.LLVM, 0ul, 1);
                var value = new Constructs.IRValue(constant, irType);
                // The bitcast's target type is the constant's own int type, and only the result's
                // LLVM handle is handed back.
                return InstructionBuilder.BuildBitCast(Context, value, irType).LLVM;
            }
        }

        /// <summary>
        /// Loads through the given pointer value with the stored builder and context, so callers
        /// can map it over pointers without passing either.
        /// </summary>
        [Serializable]
        internal class LoadValueFunction : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
        {
            public IRCommonInstructionBuilder InstructionBuilder;

            public Contexts.IRModuleBuildingContext Context;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LoadValueFunction(IRCommonInstructionBuilder instructionBuilder, Contexts.IRModuleBuildingContext context)
            {
                this.InstructionBuilder = instructionBuilder;
                this.Context = context;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(Constructs.IRValue pointer)
            {
                // The pointer is passed straight to BuildLoad, which produces the loaded IR value.
                return InstructionBuilder.BuildLoad(Context, pointer);
            }
        }

        /// <summary>
        /// Same behaviour as ValueFailureFunction: the message becomes a thrown Exception and no
        /// IRValue is returned.
        /// </summary>
        [Serializable]
        internal class ThrowingValueFactory : FSharpFunc<string, Constructs.IRValue>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Constructs.IRValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Final stage of the string, IRValue wrapper chain; forwards to Inner.
        /// </summary>
        [Serializable]
        internal class ValueNameFunctionWrapper : FSharpFunc<Constructs.IRValue, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRValue, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ValueNameFunctionWrapper(FSharpFunc<Constructs.IRValue, string> @clo2)
            {
                this.Inner = @clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(Constructs.IRValue value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Applies Inner to the name and wraps the remaining IRValue-to-string function.
        /// </summary>
        [Serializable]
        internal class NameValueNameFunctionWrapper : FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NameValueNameFunctionWrapper(FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>> @clo1)
            {
                this.Inner = @clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Constructs.IRValue, string> Invoke(string name)
            {
                var next = Inner.Invoke(name);
                return new ValueNameFunctionWrapper(next);
            }
        }

        /// <summary>
        /// Forwards to Inner unchanged, the same shape as ValueNameFunctionWrapper but a separate
        /// type.
        /// </summary>
        [Serializable]
        internal class ValueStringFunctionWrapper : FSharpFunc<Constructs.IRValue, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRValue, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ValueStringFunctionWrapper(FSharpFunc<Constructs.IRValue, string> @clo2)
            {
                this.Inner = @clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(Constructs.IRValue value)
            {
                return Inner.Invoke(value);
            }
        }
    }
}
