/*
 * Supplies the small F# function objects that the IR instruction builders pass to F# library calls
 * such as maps, folds and printf-style formatting. Some are stateless projections: a parameter
 * slot or a value to its IR type or static info. Others capture a builder, a module-building
 * context and a native value handle so that debug source locations can be attached to that value
 * later. Further classes throw formatted error messages, and thin wrappers let curried format
 * functions take their arguments one at a time. ElementTypeResolver folds over element-pointer
 * indices to find the type that is finally addressed.
 */
using System;
using System.Diagnostics;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class ParamSlotToTypeFunction : FSharpFunc<IRFunctionParamSlot, IRType>
        {
            /// <summary>
            /// Returns the declared IR type of a parameter slot, so that a list of slots can be
            /// mapped to a list of types.
            /// </summary>
            public override IRType Invoke(IRFunctionParamSlot slot)
            {
                return slot.Type;
            }
        }

        /// <summary>
        /// Performs the same slot-to-type projection as ParamSlotToTypeFunction. It captures no
        /// state, so a single instance gives the same result for every call.
        /// </summary>
        [Serializable]
        internal class ParamSlotTypeProjector : FSharpFunc<IRFunctionParamSlot, IRType>
        {
            internal ParamSlotTypeProjector()
            {
            }

            public override IRType Invoke(IRFunctionParamSlot slot)
            {
                return slot.Type;
            }
        }

        [Serializable]
        internal class CommonInstructionBuilderFactory : FSharpFunc<Unit, IRCommonInstructionBuilder>
        {
            internal CommonInstructionBuilderFactory()
            {
            }

            /// <summary>
            /// The unit argument is ignored and every call builds a new IRCommonInstructionBuilder,
            /// so callers never share builder state through this factory.
            /// </summary>
            public override IRCommonInstructionBuilder Invoke(Unit unitVar)
            {
                return new IRCommonInstructionBuilder();
            }
        }

        [Serializable]
        internal class ArgumentToIRValueMapper : FSharpFunc<object, IRType>
        {
            /// <summary>
            /// Module-building context handed unchanged to the type builder on each call.
            /// </summary>
            public IRModuleBuildingContext ctx;

            internal ArgumentToIRValueMapper(IRModuleBuildingContext ctx)
            {
                this.ctx = ctx;
            }

            public override IRType Invoke(object argument)
            {
                // The type comes from argument.GetType(), the runtime type rather than any
                // declared type, and the value is passed as an already evaluated lazy
                // Some(argument) so the type builder can inspect it. A null argument throws
                // NullReferenceException at GetType before the builder is reached.
                return IRTypeBuilder.Instance.Build(ctx, argument.GetType(), LazyExtensions.CreateFromValue<FSharpOption<object>>(FSharpOption<object>.Some(argument)));
            }
        }

        [Serializable]
        internal class StaticInfoOfIRType : FSharpFunc<IRType, IRTypeStaticInfo>
        {
            internal StaticInfoOfIRType()
            {
            }

            public override IRTypeStaticInfo Invoke(IRType argumentType)
            {
                // Reads the precomputed static info stored on the type itself; nothing is computed
                // here.
                return argumentType.staticInfo;
            }
        }

        [Serializable]
        internal class StaticInfoOfIRValue : FSharpFunc<IRValue, IRTypeStaticInfo>
        {
            internal StaticInfoOfIRValue()
            {
            }

            public override IRTypeStaticInfo Invoke(IRValue irParam)
            {
                // Same lookup as StaticInfoOfIRType, but reached through the value's type, so
                // value lists and type lists map to the same static-info form.
                return irParam.Type.staticInfo;
            }
        }

        [Serializable]
        internal class BeginDebugLocationTagger : FSharpFunc<QuotationSourceLocation, Unit>
        {
            /// <summary>
            /// Builder whose AttachDebugMetadata performs the actual attachment.
            /// </summary>
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            /// <summary>
            /// Native handle of the emitted value that receives the location.
            /// </summary>
            public IntPtr llvmValue;
            /// <summary>
            /// Optional column override; when it is None, the column is taken from the quotation
            /// location instead.
            /// </summary>
            public FSharpOption<int> col;

            internal BeginDebugLocationTagger(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, IntPtr llvmValue, FSharpOption<int> col)
            {
                this.@this = builder;
                this.ctx = ctx;
                this.llvmValue = llvmValue;
                this.col = col;
            }

            public override Unit Invoke(QuotationSourceLocation location)
            {
                // The scope is read when Invoke runs, not when the tagger is built, so it reflects
                // whatever debug scope the current function has at that moment.
                FSharpOption<DIScope> currentScope = ctx.CurrentIRFunctionBuildingContext.CurrentDIScope;
                // An F# None option is null here. Without an active debug scope nothing is
                // attached and the call does nothing, so locations are only recorded inside a
                // scope.
                if (currentScope != null)
                {
                    DIScope scope = currentScope.Value;
                    int line = location.startLine;
                    // DefaultArg picks the override when present. With col = Some 5 and
                    // startColumn = 12 the column is 5; with col = None it is 12.
                    int column = Operators.DefaultArg<int>(this.col, location.startColumn);
                    // The last two arguments are fixed values read from embedded data and passed
                    // through as they are. The pointer comes from a 64-bit read, and the flag is
                    // true for any nonzero 32-bit read.
                    this.@this.AttachDebugMetadata(this.ctx, this.llvmValue, line, column, scope.diScope, (IntPtr)global::Licensing.EmbeddedData.ReadInt64(117243), global::Licensing.EmbeddedData.ReadInt32(117251) != 0);
                    // A null return is the F# unit value, so this closure is used only for its
                    // side effect.
                    return null;
                }
                return null;
            }
        }

        [Serializable]
        internal class DebugEndLocationSetter : FSharpFunc<QuotationSourceLocation, Unit>
        {
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public IntPtr llvmValue;
            public FSharpOption<int> col;

            internal DebugEndLocationSetter(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, IntPtr llvmValue, FSharpOption<int> col)
            {
                this.@this = builder;
                this.ctx = ctx;
                this.llvmValue = llvmValue;
                this.col = col;
            }

            /// <summary>
            /// Differs from BeginDebugLocationTagger only in using the location's finish line and
            /// finish column, and in its embedded constant arguments. This lets the end of a source
            /// range be tagged.
            /// </summary>
            public override Unit Invoke(QuotationSourceLocation location)
            {
                FSharpOption<DIScope> currentScope = ctx.CurrentIRFunctionBuildingContext.CurrentDIScope;
                if (currentScope == null)
                {
                    return null;
                }
                DIScope scope = currentScope.Value;
                int line = location.finishLine;
                int column = Operators.DefaultArg<int>(this.col, location.finishColumn);
                this.@this.AttachDebugMetadata(this.ctx, this.llvmValue, line, column, scope.diScope, (IntPtr)global::Licensing.EmbeddedData.ReadInt64(117255), global::Licensing.EmbeddedData.ReadInt32(117263) != 0);
                return null;
            }
        }

        [Serializable]
        internal class CurrentBeginDebugLocationTagger : FSharpFunc<QuotationSourceLocation, Unit>
        {
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public IntPtr llvmValue;
            public FSharpOption<int> col;

            internal CurrentBeginDebugLocationTagger(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, IntPtr llvmValue, FSharpOption<int> col)
            {
                this.@this = builder;
                this.ctx = ctx;
                this.llvmValue = llvmValue;
                this.col = col;
            }

            /// <summary>
            /// Tags the start line and start column, as BeginDebugLocationTagger does, but passes
            /// its own embedded constant pair as the last two arguments.
            /// </summary>
            public override Unit Invoke(QuotationSourceLocation location)
            {
                FSharpOption<DIScope> currentScope = ctx.CurrentIRFunctionBuildingContext.CurrentDIScope;
                if (currentScope == null)
                {
                    return null;
                }
                DIScope scope = currentScope.Value;
                int line = location.startLine;
                int column = Operators.DefaultArg<int>(this.col, location.startColumn);
                this.@this.AttachDebugMetadata(this.ctx, this.llvmValue, line, column, scope.diScope, (IntPtr)global::Licensing.EmbeddedData.ReadInt64(117267), global::Licensing.EmbeddedData.ReadInt32(117275) != 0);
                return null;
            }
        }

        [Serializable]
        internal class CurrentEndDebugLocationTagger : FSharpFunc<QuotationSourceLocation, Unit>
        {
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public IntPtr llvmValue;
            public FSharpOption<int> col;

            internal CurrentEndDebugLocationTagger(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, IntPtr llvmValue, FSharpOption<int> col)
            {
                this.@this = builder;
                this.ctx = ctx;
                this.llvmValue = llvmValue;
                this.col = col;
            }

            /// <summary>
            /// Tags the finish position, as DebugEndLocationSetter does, with its own embedded
            /// constant pair. Every tagger here returns unit whether or not it attached anything.
            /// </summary>
            public override Unit Invoke(QuotationSourceLocation location)
            {
                FSharpOption<DIScope> currentScope = ctx.CurrentIRFunctionBuildingContext.CurrentDIScope;
                if (currentScope == null)
                {
                    return null;
                }
                DIScope scope = currentScope.Value;
                int line = location.finishLine;
                int column = Operators.DefaultArg<int>(this.col, location.finishColumn);
                this.@this.AttachDebugMetadata(this.ctx, this.llvmValue, line, column, scope.diScope, (IntPtr)global::Licensing.EmbeddedData.ReadInt64(117279), global::Licensing.EmbeddedData.ReadInt32(117287) != 0);
                return null;
            }
        }

        [Serializable]
        internal class FailingValueFactory : FSharpFunc<string, IRValue>
        {
            internal FailingValueFactory()
            {
            }

            /// <summary>
            /// Serves as the continuation of a printf-style format. The formatted text becomes the
            /// message of a plain System.Exception. The IRValue return type exists only so the
            /// formatter's result type checks; no value is ever returned.
            /// </summary>
            public override IRValue Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        [Serializable]
        internal class PartialValueFromTypeFunc : FSharpFunc<IRType, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, IRValue> Function;

            internal PartialValueFromTypeFunc(FSharpFunc<IRType, IRValue> function)
            {
                Function = function;
            }

            /// <summary>
            /// Forwards the final argument of a curried function unchanged.
            /// </summary>
            public override IRValue Invoke(IRType type)
            {
                return Function.Invoke(type);
            }
        }

        [Serializable]
        internal class PartialValueBinder : FSharpFunc<IRValue, FSharpFunc<IRType, IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpFunc<IRType, IRValue>> OuterFunction;

            internal PartialValueBinder(FSharpFunc<IRValue, FSharpFunc<IRType, IRValue>> outerFunction)
            {
                OuterFunction = outerFunction;
            }

            /// <summary>
            /// Applies the first curried argument, then wraps the partial result so the second
            /// argument passes through PartialValueFromTypeFunc.
            /// </summary>
            public override FSharpFunc<IRType, IRValue> Invoke(IRValue value)
            {
                FSharpFunc<IRType, IRValue> function = OuterFunction.Invoke(value);
                return new PartialValueFromTypeFunc(function);
            }
        }

        [Serializable]
        internal class ErrorStringFailer : FSharpFunc<string, string>
        {
            internal ErrorStringFailer()
            {
            }

            public override string Invoke(string message)
            {
                // FailWith raises the F# failure exception carrying the message. The string return
                // type lets the call sit in a position that expects a string.
                return Operators.FailWith<string>(message);
            }
        }

        [Serializable]
        internal class ErrorStringFailerAlt : FSharpFunc<string, string>
        {
            internal ErrorStringFailerAlt()
            {
            }

            public override string Invoke(string message)
            {
                // Behaves exactly like ErrorStringFailer: it raises with the given message.
                return Operators.FailWith<string>(message);
            }
        }

        [Serializable]
        internal class FailingOptionalValueFactory : FSharpFunc<string, FSharpOption<IRValue>>
        {
            internal FailingOptionalValueFactory()
            {
            }

            public override FSharpOption<IRValue> Invoke(string message)
            {
                // Throws instead of returning an option. It never yields None, so callers see a
                // failure as an exception rather than as an empty result.
                throw new System.Exception(message);
            }
        }

        [Serializable]
        internal class PartialOptionalValueFunc : FSharpFunc<string, FSharpOption<IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpOption<IRValue>> Function;

            internal PartialOptionalValueFunc(FSharpFunc<string, FSharpOption<IRValue>> function)
            {
                Function = function;
            }

            /// <summary>
            /// Passes the second string argument to the function captured after the first was
            /// applied.
            /// </summary>
            public override FSharpOption<IRValue> Invoke(string text)
            {
                return Function.Invoke(text);
            }
        }

        [Serializable]
        internal class PartialOptionalValueBinder : FSharpFunc<string, FSharpFunc<string, FSharpOption<IRValue>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpOption<IRValue>>> OuterFunction;

            internal PartialOptionalValueBinder(FSharpFunc<string, FSharpFunc<string, FSharpOption<IRValue>>> outerFunction)
            {
                OuterFunction = outerFunction;
            }

            /// <summary>
            /// Applies the first string, then wraps the remaining one-argument function.
            /// </summary>
            public override FSharpFunc<string, FSharpOption<IRValue>> Invoke(string text)
            {
                FSharpFunc<string, FSharpOption<IRValue>> function = OuterFunction.Invoke(text);
                return new PartialOptionalValueFunc(function);
            }
        }

        [Serializable]
        internal class FailingUnitFunc : FSharpFunc<string, Unit>
        {
            internal FailingUnitFunc()
            {
            }

            public override Unit Invoke(string message)
            {
                // Throws the message. Its unit return type fits contexts that only need a side
                // effect.
                throw new System.Exception(message);
            }
        }

        [Serializable]
        internal class FailingTypeFactory : FSharpFunc<string, IRType>
        {
            internal FailingTypeFactory()
            {
            }

            public override IRType Invoke(string message)
            {
                // Continuation that turns a formatted message into a thrown exception in places
                // that expect an IRType. ElementTypeResolver uses it for its failure case.
                throw new System.Exception(message);
            }
        }

        [Serializable]
        internal class PartialTypeFunc : FSharpFunc<IRType, IRType>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, IRType> Function;

            internal PartialTypeFunc(FSharpFunc<IRType, IRType> function)
            {
                Function = function;
            }

            public override IRType Invoke(IRType type)
            {
                // Final step of the three-argument curried chain: it applies the current type and
                // returns whatever the captured function yields.
                return Function.Invoke(type);
            }
        }

        [Serializable]
        internal class PartialTypeBinder : FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>> Function;

            internal PartialTypeBinder(FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>> function)
            {
                Function = function;
            }

            public override FSharpFunc<IRType, IRType> Invoke(FSharpList<IRValue> values)
            {
                // Applies the index list, then wraps what remains so the type argument follows.
                FSharpFunc<IRType, IRType> function = Function.Invoke(values);
                return new PartialTypeFunc(function);
            }
        }

        [Serializable]
        internal class PartialTypeIndexBinder : FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>>> OuterFunction;

            internal PartialTypeIndexBinder(FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>>> outerFunction)
            {
                OuterFunction = outerFunction;
            }

            public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>> Invoke(IRValue value)
            {
                // Applies the base-pointer value first. Together with PartialTypeBinder and
                // PartialTypeFunc, this takes the formatter's arguments in the order value, list,
                // type.
                FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>> function = OuterFunction.Invoke(value);
                return new PartialTypeBinder(function);
            }
        }

        /// <summary>
        /// Folder over the index list. The state is the type reached so far, None before the first
        /// index. Each step peels one pointer or array level. For a base pointer to an array of
        /// ints and two indices: step one starts from the pointer type and yields the array; step
        /// two yields int; the result is Some(int).
        /// </summary>
        [Serializable]
        internal class ElementTypeResolver : OptimizedClosures.FSharpFunc<FSharpOption<IRType>, IRValue, FSharpOption<IRType>>
        {
            /// <summary>
            /// Base pointer captured for two uses: its type seeds the fold, and it appears in the
            /// error message.
            /// </summary>
            public IRValue irBasePointer;
            /// <summary>
            /// Full index list, used only for the error message. The per-step index comes in as
            /// irIndex.
            /// </summary>
            public FSharpList<IRValue> irIndices;

            internal ElementTypeResolver(IRValue irBasePointer, FSharpList<IRValue> irIndices)
            {
                this.irBasePointer = irBasePointer;
                this.irIndices = irIndices;
            }

            public override FSharpOption<IRType> Invoke(FSharpOption<IRType> irType, IRValue irIndex)
            {
                // On the first step the state is None (null), so the base pointer's own type is
                // used. After that, the type from the previous step is used.
                IRType currentType = irType == null ? irBasePointer.Type : irType.Value;
                IRType irBasePointeeType;
                // TryPointer and TryArray are options, so a non-null value means the type is of
                // that kind. Pointer is tested first, so a type matching both is treated as a
                // pointer.
                if (currentType.TryPointer != null)
                {
                    irBasePointeeType = currentType.Pointer.PointeeType;
                }
                else if (currentType.TryArray != null)
                {
                    irBasePointeeType = currentType.Array.ElementType;
                }
                else
                {
                    // A type that is neither pointer nor array cannot be indexed any further. The
                    // format is read from the string pool and takes the base pointer, the indices
                    // and the offending type, and FailingTypeFactory turns the result into an
                    // exception.
                    FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>>> fail =
                        PrintfModule.PrintFormatToStringThen<IRType, FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>>>>(
                            new FailingTypeFactory(),
                            new PrintfFormat<FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRType, IRType>>>, Unit, string, IRType, Tuple<IRValue, FSharpList<IRValue>, IRType>>(global::Licensing.StringPool.ReadString(75687)));
                    // InvokeFast supplies all three format arguments. The continuation throws, so
                    // this assignment never completes and the fold stops here.
                    irBasePointeeType = FSharpFunc<IRValue, FSharpList<IRValue>>.InvokeFast<IRType, IRType>(new PartialTypeIndexBinder(fail), irBasePointer, irIndices, currentType);
                }
                // The new type is always wrapped in Some, so after the first step the state never
                // returns to None.
                return FSharpOption<IRType>.Some(irBasePointeeType);
            }
        }

        [Serializable]
        internal class FailingValueThrower : FSharpFunc<string, IRValue>
        {
            internal FailingValueThrower()
            {
            }

            public override IRValue Invoke(string message)
            {
                // Raises the message as an exception in a position expecting an IRValue.
                throw new System.Exception(message);
            }
        }

        [Serializable]
        internal class PartialValueFunc : FSharpFunc<IRValue, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, IRValue> Function;

            internal PartialValueFunc(FSharpFunc<IRValue, IRValue> function)
            {
                Function = function;
            }

            public override IRValue Invoke(IRValue value)
            {
                // Final step: applies the last IRValue argument to the captured function.
                return Function.Invoke(value);
            }
        }

        [Serializable]
        internal class PartialValueListBinder : FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>> Function;

            internal PartialValueListBinder(FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>> function)
            {
                Function = function;
            }

            public override FSharpFunc<IRValue, IRValue> Invoke(FSharpList<IRValue> values)
            {
                // Applies the value list, then wraps the rest so the final IRValue argument is
                // passed through PartialValueFunc.
                FSharpFunc<IRValue, IRValue> function = Function.Invoke(values);
                return new PartialValueFunc(function);
            }
        }

        [Serializable]
        internal class PartialValueIndexBinder : FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>>> OuterFunction;

            internal PartialValueIndexBinder(FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>>> outerFunction)
            {
                OuterFunction = outerFunction;
            }

            public override FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>> Invoke(IRValue value)
            {
                // Applies the leading IRValue. The chain then accepts a list and a value, in that
                // order, before producing the result.
                FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>> function = OuterFunction.Invoke(value);
                return new PartialValueListBinder(function);
            }
        }

        [Serializable]
        internal partial class GetElementPtrClosure : FSharpFunc<IRValue, IRValue>
        {
            /// <summary>
            /// Captures the builder, the context, the base pointer and the index list. These are
            /// the same base pointer and index list that ElementTypeResolver takes, kept here so
            /// the closure can be invoked later with one IRValue argument.
            /// </summary>
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public IRValue irBasePointer;
            public FSharpList<IRValue> irIndices;

            internal GetElementPtrClosure(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, IRValue irBasePointer, FSharpList<IRValue> irIndices)
            {
                this.@this = builder;
                this.ctx = ctx;
                this.irBasePointer = irBasePointer;
                this.irIndices = irIndices;
            }
        }
    }
}
