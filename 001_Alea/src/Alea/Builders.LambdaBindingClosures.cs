/*
 * Closure objects used while lowering F# quotation lambdas to IR. They adapt call arguments to
 * parameter slots by converting pointer address spaces and by passing by-ref slots a pointer taken
 * from an existing reference or from a new box. They also read LLVM handles from IR values, bind
 * quotation variables to IR values, and build a lambda body inside the lambda's own variable table
 * and scope. Each closure captures an IRCommonInstructionBuilder and an IRModuleBuildingContext
 * and forwards its work to builder methods. LambdaBodyBuilder relies on VarListBinder, which uses
 * VarValueBinder and TupleItemBinder, and ValueListFreezer maps ValueFreezer over a list.
 */
using System;
using System.IO;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class ParamPointerConverter : FSharpFunc<Tuple<IRValue, IRFunctionParamSlot>, IRValue>
        {
            /// <summary>
            /// Builder that receives every forwarded call; ctx below is the module context passed
            /// along with it.
            /// </summary>
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal ParamPointerConverter(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                @this = builder;
                ctx = context;
            }

            /// <summary>
            /// Checks for ByVal first, but only a ByVal slot whose item is a pointer is converted,
            /// to that pointer's address space. A ByRef slot is converted to the address space held
            /// in item3. Anything else, including a ByVal non-pointer slot, which fails the ByRef
            /// test, is returned unchanged.
            /// </summary>
            public override IRValue Invoke(Tuple<IRValue, IRFunctionParamSlot> _arg60)
            {
                IRFunctionParamSlot.ByVal byVal = _arg60.Item2 as IRFunctionParamSlot.ByVal;
                if (byVal != null && byVal.item.TryPointer != null)
                {
                    return @this.BuildPointerConvert(ctx, _arg60.Item1, byVal.item.Pointer.AddressSpace);
                }
                IRFunctionParamSlot.ByRef byRef = _arg60.Item2 as IRFunctionParamSlot.ByRef;
                if (byRef != null)
                {
                    return @this.BuildPointerConvert(ctx, _arg60.Item1, byRef.item3);
                }
                return _arg60.Item1;
            }
        }

        [Serializable]
        internal class FailWithMessage : FSharpFunc<string, Unit>
        {
            internal FailWithMessage()
            {
            }

            /// <summary>
            /// Operators.FailWith raises an exception, so this never returns normally; the Unit
            /// result type only lets it serve as the continuation of the printf call in
            /// ReferenceParamChecker.
            /// </summary>
            public override Unit Invoke(string message)
            {
                return Operators.FailWith<Unit>(message);
            }
        }

        [Serializable]
        internal class ReferenceParamChecker : OptimizedClosures.FSharpFunc<IRValue, IRFunctionParamSlot, Tuple<IRValue, IRFunctionParamSlot>>
        {
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal ReferenceParamChecker(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                @this = builder;
                ctx = context;
            }

            /// <summary>
            /// Slots other than ByRef pass the value and slot through unchanged. For a ByRef slot,
            /// the argument becomes a pointer, taken from the value's existing reference when it
            /// has one and from a freshly built box otherwise; the slot is always returned
            /// unchanged.
            /// </summary>
            public override Tuple<IRValue, IRFunctionParamSlot> Invoke(IRValue irParam, IRFunctionParamSlot irParamSlot)
            {
                IRFunctionParamSlot.ByRef byRef = irParamSlot as IRFunctionParamSlot.ByRef;
                if (byRef == null)
                {
                    return new Tuple<IRValue, IRFunctionParamSlot>(irParam, irParamSlot);
                }
                TypeQualifier slotQualifier = byRef.item2;
                if (irParam.TryReference != null)
                {
                    // Each const flag is turned into 0 or 1 and compared with an integer read from
                    // Licensing.EmbeddedData, and the error below is raised only when the slot
                    // test holds and the reference test does not.
                    bool slotConstFlag = (slotQualifier.isConst ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(117339);
                    TypeQualifier referenceQualifier = irParam.Reference.Pointer.Type.Pointer.Qualifier;
                    bool referenceConstFlag = (referenceQualifier.isConst ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(117343);
                    if (slotConstFlag && !referenceConstFlag)
                    {
                        // Formats the pooled message with irParam and hands it to FailWithMessage,
                        // which throws, so the return below is reached only when that check
                        // passes.
                        PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRValue, Unit>>(new FailWithMessage(), new PrintfFormat<FSharpFunc<IRValue, Unit>, Unit, string, Unit, IRValue>(Licensing.StringPool.ReadString(75928))).Invoke(irParam);
                    }
                    return new Tuple<IRValue, IRFunctionParamSlot>(irParam.Reference.Pointer, irParamSlot);
                }
                // A value with no reference has no address to hand over, so it is boxed and the
                // ByRef slot receives the pointer of the box's reference.
                IRValue boxed = @this.BuildBox(ctx, irParam);
                return new Tuple<IRValue, IRFunctionParamSlot>(boxed.Reference.Pointer, irParamSlot);
            }
        }

        [Serializable]
        internal class LlvmOrConstantResolver : FSharpFunc<IRValue, IntPtr>
        {
            public IRModuleBuildingContext ctx;

            internal LlvmOrConstantResolver(IRModuleBuildingContext context)
            {
                ctx = context;
            }

            /// <summary>
            /// Values that have no LLVM handle are replaced by the LLVM handle of a constant built
            /// from an integer read from Licensing.EmbeddedData; values with a handle return it
            /// directly.
            /// </summary>
            public override IntPtr Invoke(IRValue irParam)
            {
                FSharpOption<IntPtr> llvm = irParam.TryLLVM;
                if (llvm == null)
                {
                    return IRCommonInstructionBuilder.Instance.BuildConstant(ctx, Licensing.EmbeddedData.ReadInt32(117347)).LLVM;
                }
                return llvm.Value;
            }
        }

        [Serializable]
        internal class LlvmHandleSelector : FSharpFunc<IRValue, IntPtr>
        {
            internal LlvmHandleSelector()
            {
            }

            /// <summary>
            /// Reads LLVM directly with no fallback, unlike LlvmOrConstantResolver.
            /// </summary>
            public override IntPtr Invoke(IRValue irParam)
            {
                return irParam.LLVM;
            }
        }

        [Serializable]
        internal class VarValueBinder : OptimizedClosures.FSharpFunc<FSharpVar, IRValue, Unit>
        {
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal VarValueBinder(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                @this = builder;
                ctx = context;
            }

            /// <summary>
            /// Returns null because F# represents the Unit value as null in compiled code.
            /// </summary>
            public override Unit Invoke(FSharpVar @var, IRValue irValue)
            {
                @this.BuildVarBind(ctx, @var, irValue);
                return null;
            }
        }

        [Serializable]
        internal class TupleItemBinder : OptimizedClosures.FSharpFunc<int, FSharpVar, Unit>
        {
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            public IRValue irTuple;

            internal TupleItemBinder(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, IRValue tuple)
            {
                @this = builder;
                ctx = context;
                irTuple = tuple;
            }

            /// <summary>
            /// i is the zero-based position supplied by ListModule.IterateIndexed, so the n-th
            /// variable is bound to item n of the captured tuple.
            /// </summary>
            public override Unit Invoke(int i, FSharpVar itemVar)
            {
                @this.BuildVarBind(ctx, itemVar, @this.BuildTupleItemGet(ctx, irTuple, i));
                return null;
            }
        }

        [Serializable]
        internal class VarListBinder : OptimizedClosures.FSharpFunc<FSharpList<FSharpVar>, FSharpList<IRValue>, Unit>
        {
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal VarListBinder(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                @this = builder;
                ctx = context;
            }

            /// <summary>
            /// Matches variable and value counts case by case. Examples: 0 values with 0 or 1
            /// variables binds nothing; 1 and 1 binds directly; 3 and 3 binds pairwise; 1 variable
            /// with 3 values binds a new 3-item tuple; 3 variables with 1 value binds each variable
            /// to the matching tuple item. Any other pair, such as 2 variables with 3 values,
            /// prints diagnostics and throws.
            /// </summary>
            public override Unit Invoke(FSharpList<FSharpVar> vars, FSharpList<IRValue> irValues)
            {
                int numVars = vars.Length;
                int numValues = irValues.Length;
                if (numValues == 0 && numVars <= 1)
                {
                    return null;
                }
                if (numVars == 1 && numValues == 1)
                {
                    @this.BuildVarBind(ctx, vars.Head, irValues.Head);
                    return null;
                }
                if (numVars == numValues)
                {
                    ListModule.Iterate2<FSharpVar, IRValue>(new VarValueBinder(@this, ctx), vars, irValues);
                    return null;
                }
                if (numVars == 1)
                {
                    @this.BuildVarBind(ctx, vars.Head, @this.BuildTupleNew(ctx, irValues));
                    return null;
                }
                if (numValues == 1)
                {
                    ListModule.IterateIndexed<FSharpVar>(new TupleItemBinder(@this, ctx, irValues.Head), vars);
                    return null;
                }
                // The three lines print a header and then the variable and value lists to standard
                // output before the exception below is thrown.
                PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Out, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(Licensing.StringPool.ReadString(76080)));
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FSharpList<FSharpVar>, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<FSharpList<FSharpVar>, Unit>, TextWriter, Unit, Unit, FSharpList<FSharpVar>>(Licensing.StringPool.ReadString(76113))).Invoke(vars);
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FSharpList<IRValue>, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<FSharpList<IRValue>, Unit>, TextWriter, Unit, Unit, FSharpList<IRValue>>(Licensing.StringPool.ReadString(76130))).Invoke(irValues);
                throw new Exception(Licensing.StringPool.ReadString(76151));
            }
        }

        [Serializable]
        internal class LambdaBodyBuilder : FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue>
        {
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            public FSharpExpr lambdaExpr;

            public FSharpExpr bodyExpr;

            public FSharpFunc<FSharpExpr, IRValue> build;

            public SymbolTable<IRValue> irVariableTable;

            public FSharpList<FSharpList<FSharpVar>> vars;

            internal LambdaBodyBuilder(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, FSharpExpr lambda, FSharpExpr body, FSharpFunc<FSharpExpr, IRValue> buildExpr, SymbolTable<IRValue> variableTable, FSharpList<FSharpList<FSharpVar>> lambdaVars)
            {
                @this = builder;
                ctx = context;
                lambdaExpr = lambda;
                bodyExpr = body;
                build = buildExpr;
                irVariableTable = variableTable;
                vars = lambdaVars;
            }

            /// <summary>
            /// Swaps in the lambda's variable table, opens a variable scope and a debug-info block,
            /// and binds each variable group to its matching value group. It then builds the body
            /// under the lambda's source location and undoes each step in reverse order.
            /// ListModule.Iterate2 throws when vars and irValues have different numbers of groups.
            /// </summary>
            public override IRValue Invoke(FSharpList<FSharpList<IRValue>> irValues)
            {
                SymbolTable<IRValue> previousTable = ctx.CurrentIRFunctionBuildingContext.SwapVariableTable(irVariableTable);
                @this.TryBuildNop(ctx);
                ctx.CurrentIRFunctionBuildingContext.IncreaseVariableScope();
                ctx.CurrentIRFunctionBuildingContext.IncreaseDIBlock();
                // Bindings must come after IncreaseVariableScope so that they land in the new
                // scope and are closed by the matching DecreaseVariableScope.
                ListModule.Iterate2<FSharpList<FSharpVar>, FSharpList<IRValue>>(new VarListBinder(@this, ctx), vars, irValues);
                ctx.PushSourceLocation(lambdaExpr);
                IRValue result = build.Invoke(bodyExpr);
                @this.TryBuildNop(ctx);
                ctx.PopSourceLocation();
                ctx.CurrentIRFunctionBuildingContext.DecreaseDIBlock();
                ctx.CurrentIRFunctionBuildingContext.DecreaseVariableScope();
                // Restores the table saved at the start, so code built after the lambda again
                // resolves variables against the enclosing table.
                ctx.CurrentIRFunctionBuildingContext.SwapVariableTable(previousTable);
                return result;
            }
        }

        [Serializable]
        internal class ValueFreezer : FSharpFunc<IRValue, IRValue>
        {
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal ValueFreezer(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                @this = builder;
                ctx = context;
            }

            public override IRValue Invoke(IRValue irValue)
            {
                // Forwards a single value to BuildValueFreeze and returns its result.
                return @this.BuildValueFreeze(ctx, irValue);
            }
        }

        [Serializable]
        internal class ValueListFreezer : FSharpFunc<FSharpList<IRValue>, FSharpList<IRValue>>
        {
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal ValueListFreezer(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                @this = builder;
                ctx = context;
            }

            public override FSharpList<IRValue> Invoke(FSharpList<IRValue> irValues)
            {
                // ListModule.Map applies a new ValueFreezer to each value and returns a new list
                // in the same order; an empty list yields an empty list.
                return ListModule.Map<IRValue, IRValue>(new ValueFreezer(@this, ctx), irValues);
            }
        }

        [Serializable]
        internal partial class LambdaArgumentCollector : FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue>
        {
            public IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            public FSharpExpr lambdaExpr;

            public FSharpExpr bodyExpr;

            public FSharpFunc<FSharpExpr, IRValue> build;

            public IRType irLambdaType;

            public SymbolTable<IRValue> irVariableTable;

            public FSharpList<FSharpList<FSharpVar>> vars;

            /// <summary>
            /// Value groups passed in at construction; the shape matches the argument of
            /// LambdaBodyBuilder.Invoke.
            /// </summary>
            public FSharpList<FSharpList<IRValue>> irValues;

            /// <summary>
            /// Function taking the same value-group list and producing an IRValue, which is the
            /// same shape as LambdaBodyBuilder.
            /// </summary>
            public FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> finish;

            public int numVars;

            public int numValues;

            /// <summary>
            /// Only stores the captured state; the fields mirror LambdaBodyBuilder's, plus the
            /// lambda's IR type, a list of value groups, a finishing function and two counts.
            /// </summary>
            internal LambdaArgumentCollector(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, FSharpExpr lambda, FSharpExpr body, FSharpFunc<FSharpExpr, IRValue> buildExpr, IRType lambdaType, SymbolTable<IRValue> variableTable, FSharpList<FSharpList<FSharpVar>> lambdaVars, FSharpList<FSharpList<IRValue>> collectedValues, FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> finishBuild, int varCount, int valueCount)
            {
                @this = builder;
                ctx = context;
                lambdaExpr = lambda;
                bodyExpr = body;
                build = buildExpr;
                irLambdaType = lambdaType;
                irVariableTable = variableTable;
                vars = lambdaVars;
                irValues = collectedValues;
                finish = finishBuild;
                numVars = varCount;
                numValues = valueCount;
            }
        }
    }
}
