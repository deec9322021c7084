/*
 * Defines the closure objects that lower F# quotation while loops and for loops into LLVM basic
 * blocks and branches. It also defines small adapters that defer or curry calls to the instruction
 * builder's BuildExpr. The loop builders create each block in turn, position the shared LLVM
 * builder in it, and build the condition or body through InScopedBlock with a deferred thunk.
 * After each part is built they record the block where it ended. Only after every block is filled
 * do they go back and emit the terminating branches, tagging a branch further when
 * TryGetNativeHandle yields a handle. All state flows through the captured
 * IRModuleBuildingContext, whose builder insertion point each step moves, so the order of the
 * positioning calls matters.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    using IRValue = Alea.Constructs.IRValue;

    public static partial class Builders
    {
        internal partial class WhileLoopBuildThunk : FSharpFunc<Unit, IRValue>
        {
            /// <summary>
            /// Captures the builder, the expression-building function, the context, and the
            /// condition and body quotations, so the while loop is lowered only when Invoke runs.
            /// </summary>
            internal WhileLoopBuildThunk(Builders.IRInstructionBuilder @this, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr condExpr, FSharpExpr bodyExpr)
            {
                this.@this = @this;
                this.build = build;
                this.ctx = ctx;
                this.condExpr = condExpr;
                this.bodyExpr = bodyExpr;
            }

            /// <summary>
            /// Lowers a while loop into a check block, a body block and an end block. Entry jumps
            /// to check, the end of the condition branches to body or end, and the end of the body
            /// jumps back to check. The condition is therefore tested before every iteration,
            /// including the first.
            /// </summary>
            public override IRValue Invoke(Unit _arg8)
            {
                IntPtr llvmCtx = ctx.IRBuilder.LLVM;
                // The block current on entry is kept so the jump into the loop can be emitted
                // there once the loop's blocks exist.
                IntPtr llvmBlockEntry = LLVMInterop.GetInsertBlock.Value(llvmCtx);
                // llvmTy holds the parent of the entry block, which is the function every new
                // block is appended to.
                IntPtr llvmTy = LLVMInterop.GetBasicBlockParent.Value(llvmBlockEntry);
                IntPtr llvmBlockWhileCheck = ctx.IRContext.LLVM;
                // The block's name is a string read from the pool; an LLVM block name only labels
                // the block.
                llvmBlockWhileCheck = LLVMInterop.AppendBasicBlockInContext.Value(llvmBlockWhileCheck, llvmTy, Licensing.StringPool.ReadString(76586));
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockWhileCheck);
                // The condition is built in a scoped block through a thunk, so its instructions
                // land in the check block or in blocks it creates.
                IRValue cond = this.@this.InScopedBlock<IRValue>(ctx, new Builders.ConditionExprThunk(this.build, this.ctx, this.condExpr));
                llvmCtx = ctx.IRBuilder.LLVM;
                // Building the condition may leave the builder in a different block than the check
                // block. The conditional branch must terminate the block where the condition
                // ended, so that block is captured here.
                IntPtr llvmBlockCondEnd = LLVMInterop.GetInsertBlock.Value(llvmCtx);
                IntPtr llvmBlockWhileBody = ctx.IRContext.LLVM;
                llvmBlockWhileBody = LLVMInterop.AppendBasicBlockInContext.Value(llvmBlockWhileBody, llvmTy, Licensing.StringPool.ReadString(76607));
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockWhileBody);
                // The body is built the same way; its value is not used, since the loop yields the
                // nop returned at the end.
                IRValue llvmBody = this.@this.InScopedBlock<IRValue>(ctx, new Builders.BodyExprThunk(this.build, this.ctx, this.bodyExpr));
                llvmCtx = ctx.IRBuilder.LLVM;
                // As with the condition, the back branch must go at the end of whichever block the
                // body finished in.
                IntPtr llvmBlockBodyEnd = LLVMInterop.GetInsertBlock.Value(llvmCtx);
                IntPtr llvmBlockWhileEnd = ctx.IRContext.LLVM;
                // The end block is appended after the condition and body blocks.
                llvmBlockWhileEnd = LLVMInterop.AppendBasicBlockInContext.Value(llvmBlockWhileEnd, llvmTy, Licensing.StringPool.ReadString(76628));
                llvmCtx = ctx.IRBuilder.LLVM;
                // With all blocks filled, the builder returns to the entry block to add the jump
                // into the loop. This needs the entry block to have no terminator yet, because an
                // LLVM block takes only one.
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockEntry);
                llvmCtx = ctx.IRBuilder.LLVM;
                IntPtr llvmBr1 = LLVMInterop.BuildBr.Value(llvmCtx, llvmBlockWhileCheck);
                IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByBegin(ctx, llvmBr1, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(117587)));
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockCondEnd);
                // When TryGetNativeHandle returns None, the Iterate call below does nothing and
                // the conditional branch gets no extra tagging.
                FSharpOption<IntPtr> igCondEnd = this.@this.TryGetNativeHandle(ctx, llvmBlockCondEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                IntPtr llvmCond = cond.LLVM;
                // True goes to the body and false to the end block, where code after the loop
                // continues.
                IntPtr llvmLoopBr = LLVMInterop.BuildCondBr.Value(llvmCtx, llvmCond, llvmBlockWhileBody, llvmBlockWhileEnd);
                OptionModule.Iterate<IntPtr>(new Builders.SetBranchDebugScope(llvmLoopBr), igCondEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockBodyEnd);
                FSharpOption<IntPtr> igBodyEnd = this.@this.TryGetNativeHandle(ctx, llvmBlockBodyEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                // Back edge: the body's last block jumps to the check block so the condition is
                // evaluated again.
                IntPtr llvmBackBr = LLVMInterop.BuildBr.Value(llvmCtx, llvmBlockWhileCheck);
                OptionModule.Iterate<IntPtr>(new Builders.SetBranchDebugFlags(llvmBackBr), igBodyEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                // Leaving the builder at the end block makes any code built after the loop follow
                // it.
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockWhileEnd);
                // The loop itself produces no value, so a nop is returned.
                return IRCommonInstructionBuilder.Instance.BuildNop(ctx);
            }
        }

        /// <summary>
        /// Defers building the for loop's start expression so ForLoopBuilder can run it inside
        /// InScopedBlock.
        /// </summary>
        [Serializable]
        internal class ForBeginIndexThunk : FSharpFunc<Unit, IRValue>
        {
            /// <summary>
            /// Curried function that builds a quotation into an IRValue within a context.
            /// </summary>
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;

            public IRModuleBuildingContext ctx;

            public FSharpExpr beginIndexExpr;

            internal ForBeginIndexThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr beginIndexExpr)
            {
                this.build = build;
                this.ctx = ctx;
                this.beginIndexExpr = beginIndexExpr;
            }

            public override IRValue Invoke(Unit unitVar0)
            {
                // InvokeFast applies the curried build function to both arguments at once. When
                // build derives from OptimizedClosures, it calls the two-argument Invoke directly.
                return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(build, ctx, beginIndexExpr);
            }
        }

        /// <summary>
        /// Same as ForBeginIndexThunk, but for the end bound, which is built once before the loop.
        /// </summary>
        [Serializable]
        internal class ForEndIndexThunk : FSharpFunc<Unit, IRValue>
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;

            public IRModuleBuildingContext ctx;

            public FSharpExpr endIndexExpr;

            internal ForEndIndexThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr endIndexExpr)
            {
                this.build = build;
                this.ctx = ctx;
                this.endIndexExpr = endIndexExpr;
            }

            public override IRValue Invoke(Unit unitVar0)
            {
                return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(build, ctx, endIndexExpr);
            }
        }

        /// <summary>
        /// Produces the raw LLVM comparison of the loop index against the end bound; ForLoopBuilder
        /// runs it in the condition block.
        /// </summary>
        [Serializable]
        internal class ForLoopConditionThunk : FSharpFunc<Unit, IntPtr>
        {
            public IRModuleBuildingContext ctx;

            public FSharpVar indexVar;

            /// <summary>
            /// End bound built once in the entry block; every comparison reuses it.
            /// </summary>
            public IRValue irEndIndex;

            internal ForLoopConditionThunk(IRModuleBuildingContext ctx, FSharpVar indexVar, IRValue irEndIndex)
            {
                this.ctx = ctx;
                this.indexVar = indexVar;
                this.irEndIndex = irEndIndex;
            }

            public override IntPtr Invoke(Unit unitVar0)
            {
                // The index is looked up by the variable's name when the comparison is built, so
                // it uses the entry bound by BuildVarBind.
                IRValue index = ctx.CurrentIRFunctionBuildingContext.VariableTable[indexVar.Name];
                // The integer predicate comes from embedded data. The instruction name is empty,
                // so LLVM numbers the value itself. ICmp needs both operands to have the same
                // integer type.
                IntPtr llvmCmp = LLVMInterop.BuildICmp.Value.Invoke(ctx.IRBuilder.LLVM, (LLVMInterop.__LLVMIntPredicate__)Licensing.EmbeddedData.ReadInt32(117591), index.LLVM, irEndIndex.LLVM, "");
                IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByBegin(ctx, llvmCmp, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(117595)));
                return llvmCmp;
            }
        }

        /// <summary>
        /// Defers building the for loop body so it can run inside InScopedBlock.
        /// </summary>
        [Serializable]
        internal class ForLoopBodyThunk : FSharpFunc<Unit, IRValue>
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;

            public IRModuleBuildingContext ctx;

            public FSharpExpr bodyExpr;

            internal ForLoopBodyThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr bodyExpr)
            {
                this.build = build;
                this.ctx = ctx;
                this.bodyExpr = bodyExpr;
            }

            public override IRValue Invoke(Unit unitVar0)
            {
                return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(build, ctx, bodyExpr);
            }
        }

        /// <summary>
        /// Attaches the handle passed to Iterate as metadata on the captured branch, under a kind
        /// number read from embedded data. ForLoopBuilder gives it the conditional branch that
        /// leaves the condition block.
        /// </summary>
        [Serializable]
        internal class LoopEntryBranchTagger : FSharpFunc<IntPtr, Unit>
        {
            /// <summary>
            /// Branch instruction that receives the metadata.
            /// </summary>
            public IntPtr llvmBr;

            internal LoopEntryBranchTagger(IntPtr llvmBr)
            {
                this.llvmBr = llvmBr;
            }

            public override Unit Invoke(IntPtr diLocation)
            {
                LLVMInterop.SetMetadata.Value(this.llvmBr, (uint)Licensing.EmbeddedData.ReadInt32(117599), diLocation);
                // F# represents unit as null, so null is the unit result.
                return null;
            }
        }

        /// <summary>
        /// Same pattern with its own kind number. ForLoopBuilder uses it on the branch from the
        /// body's last block to the increment block.
        /// </summary>
        [Serializable]
        internal class LoopBodyBranchTagger : FSharpFunc<IntPtr, Unit>
        {
            public IntPtr llvmBr;

            internal LoopBodyBranchTagger(IntPtr llvmBr)
            {
                this.llvmBr = llvmBr;
            }

            public override Unit Invoke(IntPtr diLocation)
            {
                LLVMInterop.SetMetadata.Value(this.llvmBr, (uint)Licensing.EmbeddedData.ReadInt32(117603), diLocation);
                return null;
            }
        }

        /// <summary>
        /// Same pattern with its own kind number. ForLoopBuilder applies it to the back branch from
        /// the increment block to the condition block.
        /// </summary>
        [Serializable]
        internal class LoopExitBranchTagger : FSharpFunc<IntPtr, Unit>
        {
            public IntPtr llvmBr;

            internal LoopExitBranchTagger(IntPtr llvmBr)
            {
                this.llvmBr = llvmBr;
            }

            public override Unit Invoke(IntPtr diLocation)
            {
                LLVMInterop.SetMetadata.Value(this.llvmBr, (uint)Licensing.EmbeddedData.ReadInt32(117607), diLocation);
                return null;
            }
        }

        /// <summary>
        /// Holds everything needed to lower one counted for loop: the bounds, the body, the index
        /// variable, and the function that builds quotations.
        /// </summary>
        [Serializable]
        internal class ForLoopBuilder : FSharpFunc<Unit, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRInstructionBuilder @this;

            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;

            public IRModuleBuildingContext ctx;

            public FSharpExpr beginIndexExpr;

            public FSharpExpr endIndexExpr;

            public FSharpExpr bodyExpr;

            /// <summary>
            /// The loop variable; its name is the key into the current function's variable table.
            /// </summary>
            public FSharpVar indexVar;

            internal ForLoopBuilder(Builders.IRInstructionBuilder @this, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr beginIndexExpr, FSharpExpr endIndexExpr, FSharpExpr bodyExpr, FSharpVar indexVar)
            {
                this.@this = @this;
                this.build = build;
                this.ctx = ctx;
                this.beginIndexExpr = beginIndexExpr;
                this.endIndexExpr = endIndexExpr;
                this.bodyExpr = bodyExpr;
                this.indexVar = indexVar;
            }

            /// <summary>
            /// Lowers a counted for loop into condition, body, increment and end blocks. Control
            /// runs entry, condition, body, increment, then back to condition until the comparison
            /// fails, and then goes to the end block. Because the test comes before the body, a
            /// start value that already fails the comparison runs the body zero times.
            /// </summary>
            public override IRValue Invoke(Unit _arg9)
            {
                // Begin is built before end, each exactly once, so any side effects of the bound
                // expressions happen in that order.
                IRValue beginIndex = this.@this.InScopedBlock<IRValue>(ctx, new Builders.ForBeginIndexThunk(this.build, ctx, this.beginIndexExpr));
                IRValue endIndex = this.@this.InScopedBlock<IRValue>(ctx, new Builders.ForEndIndexThunk(this.build, ctx, this.endIndexExpr));
                // The index is bound to the start value before any loop block exists, so its
                // initial value is set in the entry block.
                IRCommonInstructionBuilder.Instance.BuildVarBind(ctx, indexVar, beginIndex, VariableType.Auto);
                IntPtr llvmCtx = ctx.IRBuilder.LLVM;
                IntPtr llvmBlockEntry = LLVMInterop.GetInsertBlock.Value(llvmCtx);
                IntPtr llvmFunction = LLVMInterop.GetBasicBlockParent.Value(llvmBlockEntry);
                IntPtr llvmBlockCond = ctx.IRContext.LLVM;
                llvmBlockCond = LLVMInterop.AppendBasicBlockInContext.Value(llvmBlockCond, llvmFunction, Licensing.StringPool.ReadString(76647));
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockCond);
                // Both bounds were built in the entry block, so only the index differs between
                // passes through the condition.
                IntPtr llvmCond = this.@this.InScopedBlock<IntPtr>(ctx, new Builders.ForLoopConditionThunk(ctx, indexVar, endIndex));
                llvmCtx = ctx.IRBuilder.LLVM;
                // The condition may end in a block other than llvmBlockCond; the conditional
                // branch is later placed here.
                IntPtr llvmBlockCondEnd = LLVMInterop.GetInsertBlock.Value(llvmCtx);
                IntPtr llvmBlockBody = ctx.IRContext.LLVM;
                llvmBlockBody = LLVMInterop.AppendBasicBlockInContext.Value(llvmBlockBody, llvmFunction, Licensing.StringPool.ReadString(76664));
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockBody);
                IRValue index = this.@this.InScopedBlock<IRValue>(ctx, new Builders.ForLoopBodyThunk(this.build, ctx, this.bodyExpr));
                llvmCtx = ctx.IRBuilder.LLVM;
                // The block where the body finished receives the jump to the increment block.
                IntPtr llvmBlockBodyEnd = LLVMInterop.GetInsertBlock.Value(llvmCtx);
                IntPtr llvmBlockIncrement = ctx.IRContext.LLVM;
                llvmBlockIncrement = LLVMInterop.AppendBasicBlockInContext.Value(llvmBlockIncrement, llvmFunction, Licensing.StringPool.ReadString(76681));
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockIncrement);
                // The index is looked up again in the variable table rather than reusing a value
                // from before the body.
                index = ctx.CurrentIRFunctionBuildingContext.VariableTable[indexVar.Name];
                llvmCtx = ctx.IRBuilder.LLVM;
                IntPtr llvmIndex = index.LLVM;
                IntPtr llvmIntTy = ctx.IRContext.LLVM;
                llvmIntTy = LLVMInterop.Int32TypeInContext.Value(llvmIntTy);
                // The step is an i32 constant whose value and sign-extension flag come from
                // embedded data. The add needs the index value to be i32 as well.
                IntPtr llvmStep = LLVMInterop.ConstInt.Value(llvmIntTy, (ulong)Licensing.EmbeddedData.ReadInt64(117611), Licensing.EmbeddedData.ReadInt32(117619));
                IntPtr llvmNext = LLVMInterop.BuildAdd.Value(llvmCtx, llvmIndex, llvmStep, "");
                IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, llvmNext, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(117623)));
                // The sum is wrapped with the index's own type, so the variable keeps its type
                // after BuildVarSet.
                IRValue nextIndex = new IRValue(llvmNext, index.Type);
                IRValue nop1 = IRCommonInstructionBuilder.Instance.BuildVarSet(ctx, indexVar, nextIndex);
                IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, nop1, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(117627)));
                llvmCtx = ctx.IRBuilder.LLVM;
                // After BuildVarSet the increment may end in another block, so the back branch
                // goes at the block current now.
                IntPtr llvmBlockIncrementEnd = LLVMInterop.GetInsertBlock.Value(llvmCtx);
                IntPtr llvmBlockEnd = ctx.IRContext.LLVM;
                llvmBlockEnd = LLVMInterop.AppendBasicBlockInContext.Value(llvmBlockEnd, llvmFunction, Licensing.StringPool.ReadString(76696));
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                // The builder returns to the entry block to add the jump into the condition block.
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockEntry);
                llvmCtx = ctx.IRBuilder.LLVM;
                IntPtr llvmHeadBr = LLVMInterop.BuildBr.Value(llvmCtx, llvmBlockCond);
                IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByBegin(ctx, llvmHeadBr, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(117631)));
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockCondEnd);
                // When TryGetNativeHandle returns None, the tagger below is skipped; the same
                // holds for the two later handles.
                FSharpOption<IntPtr> igCondEnd = this.@this.TryGetNativeHandle(ctx, llvmBlockCondEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                // The comparison selects the body when true and the end block when false.
                IntPtr llvmCondBr = LLVMInterop.BuildCondBr.Value(llvmCtx, llvmCond, llvmBlockBody, llvmBlockEnd);
                OptionModule.Iterate<IntPtr>(new Builders.LoopEntryBranchTagger(llvmCondBr), igCondEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockBodyEnd);
                FSharpOption<IntPtr> igBodyEnd = this.@this.TryGetNativeHandle(ctx, llvmBlockBodyEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                IntPtr llvmBodyBr = LLVMInterop.BuildBr.Value(llvmCtx, llvmBlockIncrement);
                OptionModule.Iterate<IntPtr>(new Builders.LoopBodyBranchTagger(llvmBodyBr), igBodyEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockIncrementEnd);
                FSharpOption<IntPtr> igIncrementEnd = this.@this.TryGetNativeHandle(ctx, llvmBlockIncrementEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                // Back edge from the increment block to the condition, so the comparison runs
                // again with the updated index.
                IntPtr llvmLoopBr = LLVMInterop.BuildBr.Value(llvmCtx, llvmBlockCond);
                OptionModule.Iterate<IntPtr>(new Builders.LoopExitBranchTagger(llvmLoopBr), igIncrementEnd);
                llvmCtx = ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value(llvmCtx, llvmBlockEnd);
                // The builder is left at the end block so following code comes after the loop. A
                // nop is the loop's value.
                return IRCommonInstructionBuilder.Instance.BuildNop(ctx);
            }
        }

        /// <summary>
        /// Builds one copy of the body with the index variable bound to the fixed integer Index
        /// instead of a runtime counter. It creates no blocks or branches.
        /// </summary>
        [Serializable]
        internal class ForLoopIterationThunk : FSharpFunc<Unit, Unit>
        {
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;

            public IRModuleBuildingContext ctx;

            public FSharpExpr bodyExpr;

            public FSharpVar indexVar;

            /// <summary>
            /// The fixed value the index variable is bound to for this copy of the body.
            /// </summary>
            public int Index;

            internal ForLoopIterationThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr bodyExpr, FSharpVar indexVar, int index)
            {
                this.build = build;
                this.ctx = ctx;
                this.bodyExpr = bodyExpr;
                this.indexVar = indexVar;
                this.Index = index;
            }

            public override Unit Invoke(Unit _arg10)
            {
                IRCommonInstructionBuilder irbuilder = IRCommonInstructionBuilder.Instance;
                // The constant comes from the captured int, so each instance fixes the index to
                // one value. For example, Index 3 binds the variable to the constant 3 before the
                // body is built.
                IRValue initIndex = IRCommonInstructionBuilder.Instance.BuildConstant(ctx, Index);
                irbuilder.BuildVarBind(ctx, indexVar, initIndex, VariableType.Auto);
                // The body's value is discarded; the thunk returns unit.
                initIndex = FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(build, ctx, bodyExpr);
                return null;
            }
        }

        /// <summary>
        /// Returns the captured object wrapped in Some on every call.
        /// </summary>
        [Serializable]
        internal class ClrObjectThunk : FSharpFunc<Unit, FSharpOption<object>>
        {
            public object clrObject;

            internal ClrObjectThunk(object clrObject)
            {
                this.clrObject = clrObject;
            }

            public override FSharpOption<object> Invoke(Unit unitVar)
            {
                return FSharpOption<object>.Some(clrObject);
            }
        }

        /// <summary>
        /// Delays BuildExpr on a fixed context and expression until invoked, in the Unit-to-IRValue
        /// shape that InScopedBlock takes.
        /// </summary>
        [Serializable]
        internal class ValueBuildThunk : FSharpFunc<Unit, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            public FSharpExpr valueExpr;

            internal ValueBuildThunk(Builders.IRInstructionBuilder @this, IRModuleBuildingContext ctx, FSharpExpr valueExpr)
            {
                this.@this = @this;
                this.ctx = ctx;
                this.valueExpr = valueExpr;
            }

            public override IRValue Invoke(Unit unitVar0)
            {
                return this.@this.BuildExpr(ctx, valueExpr);
            }
        }

        /// <summary>
        /// Fixes the context and builds, with BuildExpr, whichever expression it is applied to.
        /// </summary>
        [Serializable]
        internal class ExpressionBuildThunk : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal ExpressionBuildThunk(Builders.IRInstructionBuilder @this, IRModuleBuildingContext ctx)
            {
                this.@this = @this;
                this.ctx = ctx;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return this.@this.BuildExpr(ctx, expr);
            }
        }

        /// <summary>
        /// Same behavior as ExpressionBuildThunk: BuildExpr with the captured context.
        /// </summary>
        [Serializable]
        internal class ExpressionBuildThunkAlt : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal ExpressionBuildThunkAlt(Builders.IRInstructionBuilder @this, IRModuleBuildingContext ctx)
            {
                this.@this = @this;
                this.ctx = ctx;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return this.@this.BuildExpr(ctx, expr);
            }
        }

        /// <summary>
        /// Same behavior as ExpressionBuildThunk: BuildExpr with the captured context.
        /// </summary>
        [Serializable]
        internal class ExpressionBuildThunkCopy : FSharpFunc<FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal ExpressionBuildThunkCopy(Builders.IRInstructionBuilder @this, IRModuleBuildingContext ctx)
            {
                this.@this = @this;
                this.ctx = ctx;
            }

            public override IRValue Invoke(FSharpExpr expr)
            {
                return this.@this.BuildExpr(ctx, expr);
            }
        }

        /// <summary>
        /// Two-argument form of BuildExpr whose type matches the build parameter of the loop thunks
        /// above. Deriving from OptimizedClosures lets InvokeFast call Invoke(ctx, expr) directly,
        /// without an intermediate closure.
        /// </summary>
        [Serializable]
        internal class OptimizedExpressionBuildFunc : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRInstructionBuilder @this;

            internal OptimizedExpressionBuildFunc(Builders.IRInstructionBuilder @this)
            {
                this.@this = @this;
            }

            public override IRValue Invoke(IRModuleBuildingContext ctx, FSharpExpr expr)
            {
                return this.@this.BuildExpr(ctx, expr);
            }
        }

        /// <summary>
        /// Same behavior as OptimizedExpressionBuildFunc: both arguments are passed straight to
        /// BuildExpr.
        /// </summary>
        [Serializable]
        internal class OptimizedExpressionBuildFuncAlt : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpExpr, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRInstructionBuilder @this;

            internal OptimizedExpressionBuildFuncAlt(Builders.IRInstructionBuilder @this)
            {
                this.@this = @this;
            }

            public override IRValue Invoke(IRModuleBuildingContext ctx, FSharpExpr expr)
            {
                return this.@this.BuildExpr(ctx, expr);
            }
        }
    }
}
