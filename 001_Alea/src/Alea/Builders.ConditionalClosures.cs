using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
	using static Alea.Constructs;

	public static partial class Builders
	{
		internal partial class CtorInvokerWithType<a, b> : FSharpFunc<a, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where a : IRType where b : ConstructorInfo
		{
			/// <summary>
			/// Receives the module-context builder that is still waiting for the IR type,
			/// constructor and argument list.
			/// </summary>
			internal CtorInvokerWithType(FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> innerBuilder)
			{
				this.InnerBuilder = innerBuilder;
			}
			/// <summary>
			/// Takes the IR type argument and passes it straight to the inner builder, which
			/// accepts it because a is constrained to IRType. The function that is left still needs
			/// the constructor and the arguments, and it is wrapped in NewObjectCtorBinder&lt;b&gt;
			/// so that the next step keeps the generic constructor type.
			/// </summary>
			public override FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(a arg20)
			{
				FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> c = this.InnerBuilder.Invoke(arg20);
				return new Builders.NewObjectCtorBinder<b>(c);
			}
		}
		/// <summary>
		/// One stage in a curried chain that builds new-object calls. NewObjectInvokerClosure takes
		/// the expression-to-value function, this class takes the module context,
		/// CtorInvokerWithType takes the IR type, and the binder that stage returns takes the
		/// constructor and the argument list, finally yielding an optional IRValue.
		/// </summary>
		[Serializable]
		internal class CtorInvokerWithContext<a, b> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<a, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where a : IRType where b : ConstructorInfo
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> InnerBuilder;
			internal CtorInvokerWithContext(FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> innerBuilder)
			{
				this.InnerBuilder = innerBuilder;
			}
			/// <summary>
			/// Applies the context to the inner builder and hands the partly applied result to the
			/// next stage, so no call is built until every argument has been supplied.
			/// </summary>
			public override FSharpFunc<a, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(IRModuleBuildingContext arg10)
			{
				FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> c = this.InnerBuilder.Invoke(arg10);
				return new Builders.CtorInvokerWithType<a, b>(c);
			}
		}
		[Serializable]
		internal class NewObjectInvokerClosure<a, b> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<a, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where a : IRType where b : ConstructorInfo
		{
			/// <summary>
			/// The builder passed to BuildNewObjectCall when the chain starts. It is hidden from
			/// the debugger's variable view.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Builders.IRNewObjectBuilder @this;
			internal NewObjectInvokerClosure(Builders.IRNewObjectBuilder builder)
			{
				this.@this = builder;
			}
			/// <summary>
			/// Starts the chain by asking BuildNewObjectCall for a builder tied to the captured
			/// IRNewObjectBuilder and the given expression-to-value function, then wraps that
			/// builder so it waits for the context.
			/// </summary>
			public override FSharpFunc<IRModuleBuildingContext, FSharpFunc<a, FSharpFunc<b, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> arg00)
			{
				FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> c = Builders.BuildNewObjectCall(this.@this, arg00);
				return new Builders.CtorInvokerWithContext<a, b>(c);
			}
		}
		/// <summary>
		/// Captures all five arguments of a new-object call so that a function given to Invoke can
		/// be applied to them later. The same captured arguments can be fed to several functions,
		/// each returning its own optional result.
		/// </summary>
		[Serializable]
		internal class LazyNewObjectCall : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>, FSharpOption<IRValue>>
		{
			public FSharpFunc<FSharpExpr, IRValue> ExprToValue;
			public IRModuleBuildingContext ctx;
			public IRType irType;
			public ConstructorInfo info;
			public FSharpList<IRValue> irParams;
			internal LazyNewObjectCall(FSharpFunc<FSharpExpr, IRValue> exprToValue, IRModuleBuildingContext ctx, IRType irType, ConstructorInfo info, FSharpList<IRValue> irParams)
			{
				this.ExprToValue = exprToValue;
				this.ctx = ctx;
				this.irType = irType;
				this.info = info;
				this.irParams = irParams;
			}
			public override FSharpOption<IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRType, FSharpFunc<ConstructorInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> phase)
			{
				// InvokeFast supplies all five captured arguments in one call rather than applying
				// each curried stage by hand. The result is whatever option the supplied function
				// returns.
				return FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, IRModuleBuildingContext>.InvokeFast<IRType, ConstructorInfo, FSharpList<IRValue>, FSharpOption<IRValue>>(phase, this.ExprToValue, this.ctx, this.irType, this.info, this.irParams);
			}
		}
		/// <summary>
		/// Defers building the condition expression until it is invoked with unit, so that
		/// InScopedBlock can run the build inside its scope. The then, else and loop thunks below
		/// follow the same pattern, each with its own expression.
		/// </summary>
		[Serializable]
		internal class ConditionThunk : FSharpFunc<Unit, IRValue>
		{
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
			public IRModuleBuildingContext ctx;
			public FSharpExpr condExpr;
			internal ConditionThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr condExpr)
			{
				this.build = build;
				this.ctx = ctx;
				this.condExpr = condExpr;
			}
			public override IRValue Invoke(Unit unitVar0)
			{
				// Builds the expression with the captured context. The work happens at the moment
				// InScopedBlock invokes the thunk, not when the thunk is created.
				return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(this.build, this.ctx, this.condExpr);
			}
		}
		[Serializable]
		internal class ThenExprThunk : FSharpFunc<Unit, IRValue>
		{
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
			public IRModuleBuildingContext ctx;
			public FSharpExpr thenExpr;
			internal ThenExprThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr thenExpr)
			{
				this.build = build;
				this.ctx = ctx;
				this.thenExpr = thenExpr;
			}
			public override IRValue Invoke(Unit unitVar0)
			{
				return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(this.build, this.ctx, this.thenExpr);
			}
		}
		[Serializable]
		internal class ElseExprThunk : FSharpFunc<Unit, IRValue>
		{
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
			public IRModuleBuildingContext ctx;
			public FSharpExpr elseExpr;
			internal ElseExprThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr elseExpr)
			{
				this.build = build;
				this.ctx = ctx;
				this.elseExpr = elseExpr;
			}
			public override IRValue Invoke(Unit unitVar0)
			{
				return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(this.build, this.ctx, this.elseExpr);
			}
		}
		/// <summary>
		/// Builds the same thenExpr as ThenExprThunk. IfElseBuildThunk uses this one when it emits
		/// real basic blocks, and uses ThenExprThunk when the condition is a constant.
		/// </summary>
		[Serializable]
		internal class ThenBlockThunk : FSharpFunc<Unit, IRValue>
		{
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
			public IRModuleBuildingContext ctx;
			public FSharpExpr thenExpr;
			internal ThenBlockThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr thenExpr)
			{
				this.build = build;
				this.ctx = ctx;
				this.thenExpr = thenExpr;
			}
			public override IRValue Invoke(Unit unitVar0)
			{
				return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(this.build, this.ctx, this.thenExpr);
			}
		}
		/// <summary>
		/// The else counterpart of ThenBlockThunk, used only on the path that emits basic blocks.
		/// </summary>
		[Serializable]
		internal class ElseBlockThunk : FSharpFunc<Unit, IRValue>
		{
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
			public IRModuleBuildingContext ctx;
			public FSharpExpr elseExpr;
			internal ElseBlockThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr elseExpr)
			{
				this.build = build;
				this.ctx = ctx;
				this.elseExpr = elseExpr;
			}
			public override IRValue Invoke(Unit unitVar0)
			{
				return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(this.build, this.ctx, this.elseExpr);
			}
		}
		/// <summary>
		/// When given a debug location, attaches metadata to the captured branch instruction, with
		/// the metadata kind read from embedded data. ConditionalFalseAction, SetBranchDebugScope
		/// and SetBranchDebugFlags differ from it only in the kind they read.
		/// </summary>
		[Serializable]
		internal class ConditionalTrueAction : FSharpFunc<nint, Unit>
		{
			public nint Branch;
			internal ConditionalTrueAction(nint branch)
			{
				this.Branch = branch;
			}
			public override Unit Invoke(nint diLocation)
			{
				LLVMInterop.SetMetadata.Value.Invoke(this.Branch, (uint)global::Licensing.EmbeddedData.ReadInt32(117535), diLocation);
                // Null serves as the F# unit return value.
                return null;
			}
		}
        [Serializable]
        internal class ConditionalFalseAction : FSharpFunc<nint, Unit>
        {
            public nint Branch;
            internal ConditionalFalseAction(nint branch)
            {
                this.Branch = branch;
            }
            public override Unit Invoke(nint diLocation)
            {
                LLVMInterop.SetMetadata.Value.Invoke(this.Branch, (uint)global::Licensing.EmbeddedData.ReadInt32(117539), diLocation);
                return null;
            }
        }
        /// <summary>
        /// Lowers an if-then-else expression when invoked. A constant condition selects one arm at
        /// build time. Otherwise it emits then, else and continuation blocks and, when the result
        /// is not void, a phi that joins the two arm values.
        /// </summary>
        [Serializable]
        internal class IfElseBuildThunk : FSharpFunc<Unit, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRInstructionBuilder @this;
            /// <summary>
            /// The shared expression-lowering function. Every thunk created below passes it the
            /// same ctx but a different expression.
            /// </summary>
            public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
            public IRModuleBuildingContext ctx;
            public FSharpExpr condExpr;
            public FSharpExpr thenExpr;
            public FSharpExpr elseExpr;
            internal IfElseBuildThunk(Builders.IRInstructionBuilder builder, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr condExpr, FSharpExpr thenExpr, FSharpExpr elseExpr)
			{
				this.@this = builder;
				this.build = build;
				this.ctx = ctx;
				this.condExpr = condExpr;
				this.thenExpr = thenExpr;
				this.elseExpr = elseExpr;
			}
			public override IRValue Invoke(Unit _arg7)
			{
				// The condition is built first, inside its own scope and in the current insert
				// block, before any new block is appended, so its instructions come before the
				// branch.
				IRValue cFGCondition = this.@this.InScopedBlock<IRValue>(this.ctx, new Builders.ConditionThunk(this.build, this.ctx, this.condExpr));
                FSharpOption<bool> fSharpOption;
				nint llvmBr;
                // Only a condition that is an LLVM constant can be folded. Its zero-extended
                // integer is compared against embedded constants to give Some(true) or
                // Some(false), while a non-constant condition leaves the option null.
                if (cFGCondition.IsConstantLLVM)
				{
					llvmBr = cFGCondition.LLVM;
                    fSharpOption = FSharpOption<bool>.Some(((long)LLVMInterop.ConstIntGetZExtValue.Value.Invoke(llvmBr) == global::Licensing.EmbeddedData.ReadInt64(117543) ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(117551));
				}
                else
				{
                    fSharpOption = null;
				}
                FSharpOption<bool> fSharpOption2 = fSharpOption;
                FSharpOption<bool> fSharpOption3;
                // With a folded condition only the chosen arm is built, in the current block and
                // with no labels, branches or phi. The other arm's expression is never lowered at
                // all.
                if (fSharpOption2 != null)
				{
                    fSharpOption3 = fSharpOption2;
					if (fSharpOption3.Value)
					{
						return this.@this.InScopedBlock<IRValue>(this.ctx, new Builders.ThenExprThunk(this.build, this.ctx, this.thenExpr));
					}
					return this.@this.InScopedBlock<IRValue>(this.ctx, new Builders.ElseExprThunk(this.build, this.ctx, this.elseExpr));
				}
                // llvmBr is reused here to record the block the builder was in after the
                // condition. The parent function of that block receives every block appended
                // below.
                nint irbuilder = this.ctx.IRBuilder.LLVM;
                llvmBr = LLVMInterop.GetInsertBlock.Value.Invoke(irbuilder);
                nint iNSERT_BLOCK = LLVMInterop.GetBasicBlockParent.Value.Invoke(llvmBr);
                irbuilder = this.ctx.IRContext.LLVM;
				// The then block is appended and the builder moved to its end before the arm is
				// built, so the arm's instructions land in it. The source location is pushed
				// before that build and popped after it.
				nint iFTHENLabel = LLVMInterop.AppendBasicBlockInContext.Value.Invoke(irbuilder, iNSERT_BLOCK, global::Licensing.StringPool.ReadString(52223));
                irbuilder = this.ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value.Invoke(irbuilder, iFTHENLabel);
                this.ctx.PushSourceLocation(this.thenExpr);
				IRValue thenValue = this.@this.InScopedBlock<IRValue>(this.ctx, new Builders.ThenBlockThunk(this.build, this.ctx, this.thenExpr));
                SourceLocation sourceLocation = this.ctx.PopSourceLocation();
                nint thenBr = thenValue.LLVM;
                irbuilder = this.ctx.IRBuilder.LLVM;
                // The insert block is read again after the arm is built, because nested control
                // flow inside the arm can leave the builder in a later block. That final block,
                // not the then label, is the predecessor the phi must name.
                nint llvmBrThenBr = LLVMInterop.GetInsertBlock.Value.Invoke(irbuilder);
                irbuilder = this.ctx.IRContext.LLVM;
                // The else arm repeats the same steps in a new block, which is appended after any
                // blocks the then arm created.
                nint iFELSELabel = LLVMInterop.AppendBasicBlockInContext.Value.Invoke(irbuilder, iNSERT_BLOCK, global::Licensing.StringPool.ReadString(52208));
                irbuilder = this.ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value.Invoke(irbuilder, iFELSELabel);
                this.ctx.PushSourceLocation(this.elseExpr);
				IRValue elseValue = this.@this.InScopedBlock<IRValue>(this.ctx, new Builders.ElseBlockThunk(this.build, this.ctx, this.elseExpr));
                sourceLocation = this.ctx.PopSourceLocation();
                nint elseBr = elseValue.LLVM;
                irbuilder = this.ctx.IRBuilder.LLVM;
                nint llvmBrElseBr = LLVMInterop.GetInsertBlock.Value.Invoke(irbuilder);
                irbuilder = this.ctx.IRContext.LLVM;
                // The continuation block is appended last and the builder is positioned there, so
                // the phi, the nop and any code that follows this expression all go into it.
                nint iFCONTLabel = LLVMInterop.AppendBasicBlockInContext.Value.Invoke(irbuilder, iNSERT_BLOCK, global::Licensing.StringPool.ReadString(52195));
                irbuilder = this.ctx.IRBuilder.LLVM;
                LLVMInterop.PositionBuilderAtEnd.Value.Invoke(irbuilder, iFCONTLabel);
                IRType type = thenValue.Type;
                // Only the then arm's type is checked. When it is void there is nothing to join,
                // so EmitConditionalBlocks gets null as its last argument and a nop stands in as
                // the expression's value.
                if (type.TryVoid != null)
				{
					Builders.EmitConditionalBlocks(this.@this, this.ctx, cFGCondition, llvmBr, iFTHENLabel, llvmBrThenBr, iFELSELabel, llvmBrElseBr, iFCONTLabel, null);
					return Builders.IRCommonInstructionBuilder.Instance.BuildNop(this.ctx);
				}
                // currentBB holds the builder handle that BuildPhi needs. The phi built at the
                // builder's position is then stored in iNSERT_BLOCK, replacing the function handle
                // that variable held.
                nint currentBB = this.ctx.IRBuilder.LLVM;
                nint typeLLVM = thenValue.Type.LLVM;
                iNSERT_BLOCK = LLVMInterop.BuildPhi.Value.Invoke(currentBB, typeLLVM, "");
				nint iFCONTPHI = iNSERT_BLOCK;
                // The values and blocks arrays are filled in parallel, so each incoming value is
                // paired with the block it flows from: thenBr with the then arm's final block, and
                // elseBr with the else arm's final block.
                nint[] values = new nint[global::Licensing.EmbeddedData.ReadInt32(117555)];
                values[global::Licensing.EmbeddedData.ReadInt32(117559)] = thenBr;
                values[global::Licensing.EmbeddedData.ReadInt32(117563)] = elseBr;
                nint[] blocks = new nint[global::Licensing.EmbeddedData.ReadInt32(117567)];
                blocks[global::Licensing.EmbeddedData.ReadInt32(117571)] = llvmBrThenBr;
                blocks[global::Licensing.EmbeddedData.ReadInt32(117575)] = llvmBrElseBr;
                LLVMInterop.LLVMAddIncomingEx(iFCONTPHI, values, blocks);
                // The same call as on the void path, made once the phi is in place. It receives
                // the block that held the condition, the start and final block of each arm, and
                // the continuation block.
                Builders.EmitConditionalBlocks(this.@this, this.ctx, cFGCondition, llvmBr, iFTHENLabel, llvmBrThenBr, iFELSELabel, llvmBrElseBr, iFCONTLabel, null);
                // The phi becomes the expression's value and takes the then arm's type.
                return new IRValue(iNSERT_BLOCK, thenValue.Type);
			}
        }
		/// <summary>
		/// Defers building a loop condition until InScopedBlock invokes it, in the same way as
		/// ConditionThunk.
		/// </summary>
		[Serializable]
		internal class ConditionExprThunk : FSharpFunc<Unit, IRValue>
		{
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
			public IRModuleBuildingContext ctx;
			public FSharpExpr condExpr;
			internal ConditionExprThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr condExpr)
			{
				this.build = build;
				this.ctx = ctx;
				this.condExpr = condExpr;
			}
			public override IRValue Invoke(Unit unitVar0)
			{
				return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(this.build, this.ctx, this.condExpr);
			}
		}
		/// <summary>
		/// Defers building a loop body the same way, so it can be lowered inside its own scope.
		/// </summary>
		[Serializable]
		internal class BodyExprThunk : FSharpFunc<Unit, IRValue>
		{
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
			public IRModuleBuildingContext ctx;
			public FSharpExpr bodyExpr;
			internal BodyExprThunk(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build, IRModuleBuildingContext ctx, FSharpExpr bodyExpr)
			{
				this.build = build;
				this.ctx = ctx;
				this.bodyExpr = bodyExpr;
			}
			public override IRValue Invoke(Unit unitVar0)
			{
				return FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(this.build, this.ctx, this.bodyExpr);
			}
		}
		/// <summary>
		/// Sets debug metadata on the captured branch in the same way as ConditionalTrueAction,
		/// using its own kind value read from embedded data.
		/// </summary>
		[Serializable]
		internal class SetBranchDebugScope : FSharpFunc<nint, Unit>
		{
			public nint Branch;
			internal SetBranchDebugScope(nint branch)
			{
				this.Branch = branch;
			}
			public override Unit Invoke(nint diLocation)
			{
				LLVMInterop.SetMetadata.Value.Invoke(this.Branch, (uint)global::Licensing.EmbeddedData.ReadInt32(117579), diLocation);
                return null;
			}
		}
		[Serializable]
		internal class SetBranchDebugFlags : FSharpFunc<nint, Unit>
		{
			public nint Branch;
			internal SetBranchDebugFlags(nint branch)
			{
				this.Branch = branch;
			}
			public override Unit Invoke(nint diLocation)
			{
				LLVMInterop.SetMetadata.Value.Invoke(this.Branch, (uint)global::Licensing.EmbeddedData.ReadInt32(117583), diLocation);
                return null;
			}
		}
		[Serializable]
		internal partial class WhileLoopBuildThunk : FSharpFunc<Unit, IRValue>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Builders.IRInstructionBuilder @this;
			/// <summary>
			/// Holds what a while loop needs in order to be lowered later: the instruction builder,
			/// the expression-lowering function, the module context, and the condition and body
			/// expressions that ConditionExprThunk and BodyExprThunk wrap.
			/// </summary>
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> build;
			public IRModuleBuildingContext ctx;
			public FSharpExpr condExpr;
			public FSharpExpr bodyExpr;
		}
    }
}
