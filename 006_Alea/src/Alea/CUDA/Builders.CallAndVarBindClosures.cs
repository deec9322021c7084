/*
 * Holds small serializable F# closure objects that builder code passes to F# library functions
 * such as list mapping, list iteration and printf continuations. Some closures raise an exception
 * from a formatted message, some read a value's LLVM handle, and some adapt call arguments to
 * parameter slots. ParamBoxingAdjuster pairs an argument with its slot, boxing or dereferencing it
 * for by-ref slots, and produces the same tuple shape that ParamPointerConvert consumes to convert
 * pointers into the slot's address space. ParameterBinderFunction binds lambda variables to IR
 * values, handing per-pair work to VarBindAction and per-tuple-item work to TupleItemBindAction.
 * Every closure that emits instructions captures an instruction builder together with a module
 * building context.
 */
using Microsoft.FSharp.Core;
using System;
using System.IO;
using System.Numerics;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using static Alea.CUDA.Common;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;


namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// Continuation that turns an already formatted message into a thrown Exception; the
        /// IRValue result type only lets it stand where a value-producing function is expected,
        /// since Invoke never returns normally.
        /// </summary>
        [Serializable]
        internal class ArrayReferenceFormatter : FSharpFunc<string, IRValue>
        {
            internal ArrayReferenceFormatter()
            {
            }

            public override IRValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Operators.FailWith raises an exception carrying the message, so the IRValue result
        /// exists only to fit the expected function type.
        /// </summary>
        [Serializable]
        internal class FailWithValueFunction : FSharpFunc<string, IRValue>
        {
            internal FailWithValueFunction()
            {
            }

            public override IRValue Invoke(string message)
            {
                return Operators.FailWith<IRValue>(message);
            }
        }

        /// <summary>
        /// Returns the captured value for every index, so an index-based initializer fills each
        /// element with the same IRValue instance.
        /// </summary>
        [Serializable]
        internal class ArrayElementInitializer : FSharpFunc<int, IRValue>
        {
            public IRValue Value;

            internal ArrayElementInitializer(IRValue value)
            {
                Value = value;
            }

            public override IRValue Invoke(int index)
            {
                return Value;
            }
        }

        /// <summary>
        /// Same behavior as FailWithValueFunction: raises through Operators.FailWith and never
        /// yields a value.
        /// </summary>
        [Serializable]
        internal class FailingStringToValue : FSharpFunc<string, IRValue>
        {
            internal FailingStringToValue()
            {
            }

            public override IRValue Invoke(string message)
            {
                return Operators.FailWith<IRValue>(message);
            }
        }

        /// <summary>
        /// Maps an argument and its parameter slot to the value actually passed, converting
        /// pointers into the address space the slot expects.
        /// </summary>
        [Serializable]
        internal class ParamPointerConvert : FSharpFunc<Tuple<IRValue, IRFunctionParamSlot>, IRValue>
        {
            public IRCommonInstructionBuilder InstructionBuilder;
            public IRModuleBuildingContext Context;

            internal ParamPointerConvert(IRCommonInstructionBuilder instructionBuilder, IRModuleBuildingContext context)
            {
                InstructionBuilder = instructionBuilder;
                Context = context;
            }

            public override IRValue Invoke(Tuple<IRValue, IRFunctionParamSlot> valueAndSlot)
            {
                // A by-value slot counts only when its type is a pointer (TryPointer non-null);
                // the value is then converted to that pointer's address space.
                var byVal = valueAndSlot.Item2 as IRFunctionParamSlot.ByVal;
                if (byVal != null && byVal.item.TryPointer != null)
                {
                    return InstructionBuilder.BuildPointerConvert(Context, valueAndSlot.Item1, byVal.item.Pointer.AddressSpace);
                }

                // A by-ref slot carries its address space directly in item3. Any slot matching
                // neither case, such as a by-value slot of non-pointer type, returns the value
                // unchanged.
                var byRef = valueAndSlot.Item2 as IRFunctionParamSlot.ByRef;
                if (byRef != null)
                {
                    AddressSpace addressSpace = byRef.item3;
                    return InstructionBuilder.BuildPointerConvert(Context, valueAndSlot.Item1, addressSpace);
                }

                return valueAndSlot.Item1;
            }
        }

        /// <summary>
        /// Unit-returning raise, used as the continuation of the const-qualifier check in
        /// ParamBoxingAdjuster.
        /// </summary>
        [Serializable]
        internal class FailWithUnitFunction : FSharpFunc<string, Unit>
        {
            internal FailWithUnitFunction()
            {
            }

            public override Unit Invoke(string message)
            {
                return Operators.FailWith<Unit>(message);
            }
        }

        /// <summary>
        /// Prepares an argument for its slot and returns the value paired with the unchanged slot;
        /// only by-ref slots alter the value.
        /// </summary>
        [Serializable]
        internal class ParamBoxingAdjuster : OptimizedClosures.FSharpFunc<IRValue, IRFunctionParamSlot, Tuple<IRValue, IRFunctionParamSlot>>
        {
            public IRCommonInstructionBuilder InstructionBuilder;
            public IRModuleBuildingContext Context;

            internal ParamBoxingAdjuster(IRCommonInstructionBuilder instructionBuilder, IRModuleBuildingContext context)
            {
                InstructionBuilder = instructionBuilder;
                Context = context;
            }

            public override Tuple<IRValue, IRFunctionParamSlot> Invoke(IRValue value, IRFunctionParamSlot slot)
            {
                var byRef = slot as IRFunctionParamSlot.ByRef;
                if (byRef == null)
                {
                    return new Tuple<IRValue, IRFunctionParamSlot>(value, slot);
                }

                // A value that is not a reference is boxed, so the by-ref slot receives the
                // pointer of the new box rather than the plain value.
                if (value.TryReference == null)
                {
                    IRValue boxed = InstructionBuilder.BuildBox(Context, value);
                    return new Tuple<IRValue, IRFunctionParamSlot>(boxed.Reference.Pointer, slot);
                }

                // Rejects a const-qualified reference passed to a writable by-ref slot. The
                // formatted message goes to FailWithUnitFunction, which raises. A const reference
                // into a const slot, or a non-const reference into either kind of slot, passes.
                bool slotIsWritable = !byRef.item2.isConst;
                TypeQualifier valueQualifier = value.Reference.Pointer.Type.Pointer.Qualifier;
                if (slotIsWritable && valueQualifier.isConst)
                {
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRValue, Unit>>(
                        new FailWithUnitFunction(),
                        new PrintfFormat<FSharpFunc<IRValue, Unit>, Unit, string, Unit, IRValue>(Resources2.StringTable.GetString2(264078))).Invoke(value);
                }

                // For an existing reference, the slot gets the reference's underlying pointer.
                return new Tuple<IRValue, IRFunctionParamSlot>(value.Reference.Pointer, slot);
            }
        }

        /// <summary>
        /// Extracts the native LLVM handle of a value, suitable for mapping a list of IRValues to
        /// IntPtrs.
        /// </summary>
        [Serializable]
        internal class LlvmHandleOfValue : FSharpFunc<IRValue, IntPtr>
        {
            internal LlvmHandleOfValue()
            {
            }

            public override IntPtr Invoke(IRValue value)
            {
                return value.LLVM;
            }
        }

        /// <summary>
        /// Reads the same LLVM property as LlvmHandleOfValue; it exists as its own closure type.
        /// </summary>
        [Serializable]
        internal class LlvmPointerOfValue : FSharpFunc<IRValue, IntPtr>
        {
            internal LlvmPointerOfValue()
            {
            }

            public override IntPtr Invoke(IRValue value)
            {
                return value.LLVM;
            }
        }

        /// <summary>
        /// Also returns value.LLVM, exactly as the two closures above it do.
        /// </summary>
        [Serializable]
        internal class LlvmRefOfValue : FSharpFunc<IRValue, IntPtr>
        {
            internal LlvmRefOfValue()
            {
            }

            public override IntPtr Invoke(IRValue value)
            {
                return value.LLVM;
            }
        }

        /// <summary>
        /// Builds a new quotation variable with the same name and type, but marked mutable through
        /// the third argument. The input variable is left as it is, so callers must use the
        /// returned one.
        /// </summary>
        [Serializable]
        internal class MutableVarCopy : FSharpFunc<FSharpVar, FSharpVar>
        {
            internal MutableVarCopy()
            {
            }

            public override FSharpVar Invoke(FSharpVar variable)
            {
                return new FSharpVar(variable.Name, variable.Type, FSharpOption<bool>.Some(true));
            }
        }

        /// <summary>
        /// Applies MutableVarCopy to each element, returning a new list of mutable copies in the
        /// same order.
        /// </summary>
        [Serializable]
        internal class MutableVarListCopy : FSharpFunc<FSharpList<FSharpVar>, FSharpList<FSharpVar>>
        {
            internal MutableVarListCopy()
            {
            }

            public override FSharpList<FSharpVar> Invoke(FSharpList<FSharpVar> vars)
            {
                return ListModule.Map<FSharpVar, FSharpVar>(new MutableVarCopy(), vars);
            }
        }

        /// <summary>
        /// Emits a single variable binding; Iterate2 calls it for each variable and value at the
        /// same position.
        /// </summary>
        [Serializable]
        internal class VarBindAction : OptimizedClosures.FSharpFunc<FSharpVar, IRValue, Unit>
        {
            public IRCommonInstructionBuilder InstructionBuilder;
            public IRModuleBuildingContext Context;

            internal VarBindAction(IRCommonInstructionBuilder instructionBuilder, IRModuleBuildingContext context)
            {
                InstructionBuilder = instructionBuilder;
                Context = context;
            }

            public override Unit Invoke(FSharpVar variable, IRValue value)
            {
                InstructionBuilder.BuildVarBind(Context, variable, value);
                return null;
            }
        }

        /// <summary>
        /// For index i, reads item i of the captured tuple and binds it to the variable;
        /// IterateIndexed supplies indices starting at 0.
        /// </summary>
        [Serializable]
        internal class TupleItemBindAction : OptimizedClosures.FSharpFunc<int, FSharpVar, Unit>
        {
            public IRCommonInstructionBuilder InstructionBuilder;
            public IRModuleBuildingContext Context;
            public IRValue TupleValue;

            internal TupleItemBindAction(IRCommonInstructionBuilder instructionBuilder, IRModuleBuildingContext context, IRValue tupleValue)
            {
                InstructionBuilder = instructionBuilder;
                Context = context;
                TupleValue = tupleValue;
            }

            public override Unit Invoke(int index, FSharpVar variable)
            {
                IRValue item = InstructionBuilder.BuildTupleItemGet(Context, TupleValue, index);
                InstructionBuilder.BuildVarBind(Context, variable, item);
                return null;
            }
        }

        /// <summary>
        /// Binds a lambda's parameter variables to argument values, choosing a strategy from the
        /// two list lengths.
        /// </summary>
        [Serializable]
        internal class ParameterBinderFunction : OptimizedClosures.FSharpFunc<FSharpList<FSharpVar>, FSharpList<IRValue>, Unit>
        {
            public IRCommonInstructionBuilder InstructionBuilder;
            public IRModuleBuildingContext Context;

            internal ParameterBinderFunction(IRCommonInstructionBuilder instructionBuilder, IRModuleBuildingContext context)
            {
                InstructionBuilder = instructionBuilder;
                Context = context;
            }

            public override Unit Invoke(FSharpList<FSharpVar> vars, FSharpList<IRValue> irValues)
            {
                // Two empty lists need no bindings.
                if (vars.IsEmpty && irValues.IsEmpty)
                {
                    return null;
                }

                int varCount = vars.Length;
                int valueCount = irValues.Length;

                if (varCount == 1 && valueCount == 1)
                {
                    InstructionBuilder.BuildVarBind(Context, vars.Head, irValues.Head);
                    return null;
                }

                // A single variable with no values binds nothing and returns silently.
                if (varCount == 1 && valueCount == 0)
                {
                    return null;
                }

                // Equal lengths bind pairwise: vars [a; b] with values [x; y] bind a to x and b to
                // y. Iterate2 needs equal lengths, which this check guarantees.
                if (varCount == valueCount)
                {
                    ListModule.Iterate2<FSharpVar, IRValue>(new VarBindAction(InstructionBuilder, Context), vars, irValues);
                    return null;
                }

                // One variable with several values packs them into a tuple: [t] with [x; y; z]
                // binds t to a new three-item tuple.
                if (varCount == 1)
                {
                    IRValue tuple = InstructionBuilder.BuildTupleNew(Context, irValues);
                    InstructionBuilder.BuildVarBind(Context, vars.Head, tuple);
                    return null;
                }

                // Several variables with one value treat that value as a tuple: [a; b] with [p]
                // bind a to item 0 of p and b to item 1.
                if (valueCount == 1)
                {
                    ListModule.IterateIndexed<FSharpVar>(new TupleItemBindAction(InstructionBuilder, Context, irValues.Head), vars);
                    return null;
                }

                // Any other mismatch, such as two variables and three values, writes diagnostic
                // lines listing both lists to standard output and then throws.
                PrintfModule.PrintFormatLineToTextWriter<Unit>(
                    Console.Out,
                    new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(Resources2.StringTable.GetString2(264232)));
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FSharpList<FSharpVar>, Unit>>(
                    Console.Out,
                    new PrintfFormat<FSharpFunc<FSharpList<FSharpVar>, Unit>, TextWriter, Unit, Unit, FSharpList<FSharpVar>>(Resources2.StringTable.GetString2(264268))).Invoke(vars);
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FSharpList<IRValue>, Unit>>(
                    Console.Out,
                    new PrintfFormat<FSharpFunc<FSharpList<IRValue>, Unit>, TextWriter, Unit, Unit, FSharpList<IRValue>>(Resources2.StringTable.GetString2(264288))).Invoke(irValues);
                throw new Exception(Resources2.StringTable.GetString2(264312));
            }
        }

        [Serializable]
        internal partial class NestedVarBindingBuilder : FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue>
        {
            /// <summary>
            /// The closure takes nested lists of IR values and yields an IRValue. These fields
            /// capture the builder and its context, a function that produces a body value from
            /// unit, a symbol table of IR values, and nested variable lists shaped like that
            /// argument.
            /// </summary>
            public IRCommonInstructionBuilder Builder;
            public IRModuleBuildingContext BuildingContext;
            public FSharpFunc<Unit, IRValue> BuildBody;
            public SymbolTable<IRValue> VariableTable;
            public FSharpList<FSharpList<FSharpVar>> VarLists;

            /// <summary>
            /// irVariableTable is stored as VariableTable and vars as VarLists.
            /// </summary>
            internal NestedVarBindingBuilder(IRCommonInstructionBuilder builder, IRModuleBuildingContext buildingContext, FSharpFunc<Unit, IRValue> buildBody, SymbolTable<IRValue> irVariableTable, FSharpList<FSharpList<FSharpVar>> vars)
            {
                Builder = builder;
                BuildingContext = buildingContext;
                BuildBody = buildBody;
                VariableTable = irVariableTable;
                VarLists = vars;
            }
        }
    }
}
