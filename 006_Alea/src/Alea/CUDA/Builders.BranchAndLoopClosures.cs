/*
 * Builds LLVM IR for if-then-else expressions and for two kinds of loops from F# quotation
 * expressions, using small function objects that each hold a build function, a module-building
 * context and the expressions to build. The branch and loop builders first build each
 * sub-expression into a newly appended basic block, and record the block where building ended,
 * because nested control flow can move the insertion point. Only once all the blocks exist do they
 * go back and add the branch terminators. They then leave the builder at the end of the merge or
 * exit block, so code built afterwards continues there. All of them share the context's LLVM
 * builder and its variable table, so the order of the positioning calls matters.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
  public static partial class Builders
  {
    internal partial class BranchValueThunk : FSharpFunc<Unit, Constructs.IRValue>
    {
      /// <summary>
      /// Builds an if-then-else expression that yields a value. The constructor stores the builder,
      /// the build function, the context and the three expressions until Invoke runs.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal BranchValueThunk(Builders.IRInstructionBuilder instructionBuilder, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> build, Contexts.IRModuleBuildingContext context, FSharpExpr conditionExpr, FSharpExpr thenExpr, FSharpExpr elseExpr) : base()
      {
        this.InstructionBuilder = instructionBuilder;
        this.BuildFunc = build;
        this.Context = context;
        this.ConditionExpr = conditionExpr;
        this.SecondExpr = thenExpr;
        this.ElseExpr = elseExpr;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        Constructs.IRValue conditionValue = null;
        nint entryBlock = default(nint), function = default(nint), thenBlock = default(nint);
        Constructs.IRValue thenValue = null;
        nint thenLlvm = default(nint), thenEndBlock = default(nint), elseBlock = default(nint);
        Constructs.IRValue elseValue = null;
        // The condition is built in the current block, so that block becomes the entry block,
        // which later gets the conditional branch.
        conditionValue = InstructionBuilder.WithScope<Constructs.IRValue>(Context, new Builders.DeferredExprBuild(BuildFunc, Context, ConditionExpr));
        entryBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        function = LLVMInterop.LLVMGetBasicBlockParent(entryBlock);
        // The then block is appended to the same function as the entry block, and the builder
        // moves into it before the then expression is built.
        thenBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266130));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, thenBlock);
        thenValue = InstructionBuilder.WithScope<Constructs.IRValue>(Context, new Builders.DeferredExprThunk(BuildFunc, Context, SecondExpr));
        thenLlvm = thenValue.LLVM;
        // This is read after building rather than reusing thenBlock. A nested branch or loop
        // inside the then expression leaves the builder in a later block, and that later block is
        // the one that must jump to merge and feed the phi.
        thenEndBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        elseBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266148));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, elseBlock);
        elseValue = InstructionBuilder.WithScope<Constructs.IRValue>(Context, new Builders.DeferredExprSuspension(BuildFunc, Context, ElseExpr));
        nint elseLlvm = elseValue.LLVM;
        nint elseEndBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        // The merge block is created last and is still empty, so a phi built here becomes its
        // first instruction, which LLVM requires of phis.
        nint mergeBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266166));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, mergeBlock);
        // The result type comes from the then branch alone, but the phi below also takes the else
        // value, so LLVM needs both branches to have this type. When the type is void there is
        // nothing to merge, so only the branches are wired and a nop value is returned.
        Constructs.IRType resultType = thenValue.Type;
        if (resultType.TryVoid != null)
        {
          Builders.WireBranches(Context, conditionValue, entryBlock, thenBlock, thenEndBlock, elseBlock, elseEndBlock, mergeBlock, null);
          return Builders.IRCommonInstructionBuilder.Instance.BuildNop(Context);
        }
        // Example: if the then branch ends in block A with value 1 and the else branch ends in
        // block B with value 2, the phi yields 1 when control reaches merge from A and 2 when it
        // comes from B.
        nint phi = LLVMInterop.LLVMBuildPhi(Context.IRBuilder.LLVM, thenValue.Type.LLVM, "");
        LLVMInteropEx.LLVMAddIncomingEx(phi, new nint[]{thenLlvm, elseLlvm}, new nint[]{thenEndBlock, elseEndBlock});
        // WireBranches moves the builder through the entry and end blocks and returns it to the
        // end of merge, so code built after this expression follows the phi.
        Builders.WireBranches(Context, conditionValue, entryBlock, thenBlock, thenEndBlock, elseBlock, elseEndBlock, mergeBlock, null);
        return new Constructs.IRValue(phi, thenValue.Type);
      }
    }

    /// <summary>
    /// Delays building one expression. Invoke applies the stored curried build function to the
    /// context and then to the expression through InvokeFast, and returns the result.
    /// ShortCircuitBranchBuilder uses it for its condition.
    /// </summary>
    [global::System.Serializable]
    internal class ThenBranchThunk : FSharpFunc<Unit, Constructs.IRValue>
    {
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> BuildFunc;
      public Contexts.IRModuleBuildingContext Context;
      public FSharpExpr Expr;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ThenBranchThunk(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> build, Contexts.IRModuleBuildingContext context, FSharpExpr expr) : base()
      {
        this.BuildFunc = build;
        this.Context = context;
        this.Expr = expr;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        return FSharpFunc<Contexts.IRModuleBuildingContext, FSharpExpr>.InvokeFast<Constructs.IRValue>(BuildFunc, Context, Expr);
      }
    }

    /// <summary>
    /// Does the same delayed build as ThenBranchThunk. ShortCircuitBranchBuilder uses it for its
    /// loop body.
    /// </summary>
    [global::System.Serializable]
    internal class ElseBranchThunk : FSharpFunc<Unit, Constructs.IRValue>
    {
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> BuildFunc;
      public Contexts.IRModuleBuildingContext Context;
      public FSharpExpr Expr;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ElseBranchThunk(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> build, Contexts.IRModuleBuildingContext context, FSharpExpr expr) : base()
      {
        this.BuildFunc = build;
        this.Context = context;
        this.Expr = expr;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        return FSharpFunc<Contexts.IRModuleBuildingContext, FSharpExpr>.InvokeFast<Constructs.IRValue>(BuildFunc, Context, Expr);
      }
    }

    /// <summary>
    /// Builds a loop that tests its condition before each pass. The entry block jumps to a
    /// condition block, which branches to the body or to the exit, and the end of the body jumps
    /// back to the condition. Invoke returns a nop value, not the body's value.
    /// </summary>
    [global::System.Serializable]
    internal class ShortCircuitBranchBuilder : FSharpFunc<Unit, Constructs.IRValue>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRInstructionBuilder InstructionBuilder;
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> BuildFunc;
      public Contexts.IRModuleBuildingContext Context;
      public FSharpExpr ConditionExpr;
      public FSharpExpr ElseExpr;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ShortCircuitBranchBuilder(Builders.IRInstructionBuilder instructionBuilder, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> build, Contexts.IRModuleBuildingContext context, FSharpExpr conditionExpr, FSharpExpr bodyExpr) : base()
      {
        this.InstructionBuilder = instructionBuilder;
        this.BuildFunc = build;
        this.Context = context;
        this.ConditionExpr = conditionExpr;
        // The body expression is stored in the field named ElseExpr.
        this.ElseExpr = bodyExpr;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        nint entryBlock = default(nint), function = default(nint), conditionBlock = default(nint);
        Constructs.IRValue conditionValue = null;
        nint conditionEndBlock = default(nint), bodyBlock = default(nint);
        Constructs.IRValue bodyValue = null;
        nint bodyEndBlock = default(nint);
        // Here the condition gets a block of its own, unlike in the if-then-else, because the back
        // edge from the body must re-enter it. Building it in the entry block would put it where
        // the back edge cannot reach without rerunning the entry code.
        entryBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        function = LLVMInterop.LLVMGetBasicBlockParent(entryBlock);
        conditionBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266182));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, conditionBlock);
        conditionValue = InstructionBuilder.WithScope<Constructs.IRValue>(Context, new Builders.ThenBranchThunk(BuildFunc, Context, ConditionExpr));
        conditionEndBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        bodyBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266206));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, bodyBlock);
        // The body's value is discarded. Only the block where its building ended matters, as the
        // source of the back edge.
        bodyValue = InstructionBuilder.WithScope<Constructs.IRValue>(Context, new Builders.ElseBranchThunk(BuildFunc, Context, ElseExpr));
        bodyEndBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        // The exit block is appended before any terminator is built, because the conditional
        // branch needs its handle. It stays empty while the builder visits the other blocks.
        nint exitBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266230));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, entryBlock);
        nint branch = LLVMInterop.LLVMBuildBr(Context.IRBuilder.LLVM, conditionBlock);
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, conditionEndBlock);
        // A true condition goes to the body and a false one to the exit. LLVM's conditional branch
        // takes a one-bit integer, so the condition expression must build to one.
        branch = LLVMInterop.LLVMBuildCondBr(Context.IRBuilder.LLVM, conditionValue.LLVM, bodyBlock, exitBlock);
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, bodyEndBlock);
        branch = LLVMInterop.LLVMBuildBr(Context.IRBuilder.LLVM, conditionBlock);
        // The builder ends in the exit block, where code after the loop continues.
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, exitBlock);
        return Builders.IRCommonInstructionBuilder.Instance.BuildNop(Context);
      }
    }

    /// <summary>
    /// Does the same delayed build as ThenBranchThunk. ForLoopBuilder uses it for the start value.
    /// </summary>
    [global::System.Serializable]
    internal class LeftOperandThunk : FSharpFunc<Unit, Constructs.IRValue>
    {
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> BuildFunc;
      public Contexts.IRModuleBuildingContext Context;
      public FSharpExpr Expr;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal LeftOperandThunk(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> build, Contexts.IRModuleBuildingContext context, FSharpExpr expr) : base()
      {
        this.BuildFunc = build;
        this.Context = context;
        this.Expr = expr;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        return FSharpFunc<Contexts.IRModuleBuildingContext, FSharpExpr>.InvokeFast<Constructs.IRValue>(BuildFunc, Context, Expr);
      }
    }

    /// <summary>
    /// Does the same delayed build as ThenBranchThunk. ForLoopBuilder uses it for the end bound.
    /// </summary>
    [global::System.Serializable]
    internal class RightOperandThunk : FSharpFunc<Unit, Constructs.IRValue>
    {
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> BuildFunc;
      public Contexts.IRModuleBuildingContext Context;
      public FSharpExpr Expr;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal RightOperandThunk(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> build, Contexts.IRModuleBuildingContext context, FSharpExpr expr) : base()
      {
        this.BuildFunc = build;
        this.Context = context;
        this.Expr = expr;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        return FSharpFunc<Contexts.IRModuleBuildingContext, FSharpExpr>.InvokeFast<Constructs.IRValue>(BuildFunc, Context, Expr);
      }
    }

    /// <summary>
    /// Builds the for-loop test at the current insertion point. It looks up the loop variable's IR
    /// value by name in the context's variable table and compares it with CompareValue using a
    /// signed less-or-equal, then returns the raw LLVM handle of the one-bit result rather than an
    /// IRValue.
    /// </summary>
    [global::System.Serializable]
    internal class LessOrEqualCompareThunk : FSharpFunc<Unit, nint>
    {
      public Contexts.IRModuleBuildingContext Context;
      public FSharpVar Variable;
      public Constructs.IRValue CompareValue;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal LessOrEqualCompareThunk(Contexts.IRModuleBuildingContext context, FSharpVar variable, Constructs.IRValue compareValue) : base()
      {
        this.Context = context;
        this.Variable = variable;
        this.CompareValue = compareValue;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override nint Invoke(Unit unit)
      {
        Builders.IRCommonInstructionBuilder builder = Builders.IRCommonInstructionBuilder.Instance;
        // The lookup runs when Invoke is called, so the table entry for the name must already
        // exist. ForLoopBuilder calls BuildVarBind before it builds this test.
        Constructs.IRValue current = Context.IRVariableTable[Variable.Name];
        // The comparison is signed and inclusive. With start 0 and end 3 the test passes for 0, 1,
        // 2 and 3, so the body runs four times. With start 5 and end 3 it fails at once and the
        // body never runs. With start -2 and end 0, the negative values compare below 0 as signed
        // numbers.
        return LLVMInterop.LLVMBuildICmp(Context.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntSLE, current.LLVM, CompareValue.LLVM, "");
      }
    }

    /// <summary>
    /// Does the same delayed build as ThenBranchThunk, here for the for-loop body.
    /// </summary>
    [global::System.Serializable]
    internal class LoopBodyThunk : FSharpFunc<Unit, Constructs.IRValue>
    {
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> BuildFunc;
      public Contexts.IRModuleBuildingContext Context;
      public FSharpExpr Expr;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal LoopBodyThunk(FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> build, Contexts.IRModuleBuildingContext context, FSharpExpr expr) : base()
      {
        this.BuildFunc = build;
        this.Context = context;
        this.Expr = expr;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        return FSharpFunc<Contexts.IRModuleBuildingContext, FSharpExpr>.InvokeFast<Constructs.IRValue>(BuildFunc, Context, Expr);
      }
    }

    /// <summary>
    /// Builds a counted loop with an inclusive upper bound. Start and end are computed once in the
    /// entry block and the variable is bound to start. The condition, body and step blocks are then
    /// built in order and linked, and the step adds one and jumps back to the condition.
    /// </summary>
    [global::System.Serializable]
    internal class ForLoopBuilder : FSharpFunc<Unit, Constructs.IRValue>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRInstructionBuilder InstructionBuilder;
      public FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> BuildFunc;
      public Contexts.IRModuleBuildingContext Context;
      public FSharpExpr InitExpr;
      public FSharpExpr ConditionExpr;
      public FSharpExpr BodyExpr;
      public FSharpVar LoopVariable;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal ForLoopBuilder(Builders.IRInstructionBuilder instructionBuilder, FSharpFunc<Contexts.IRModuleBuildingContext, FSharpFunc<FSharpExpr, Constructs.IRValue>> build, Contexts.IRModuleBuildingContext context, FSharpExpr initExpr, FSharpExpr conditionExpr, FSharpExpr bodyExpr, FSharpVar loopVariable) : base()
      {
        this.InstructionBuilder = instructionBuilder;
        this.BuildFunc = build;
        this.Context = context;
        this.InitExpr = initExpr;
        this.ConditionExpr = conditionExpr;
        this.BodyExpr = bodyExpr;
        this.LoopVariable = loopVariable;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        Constructs.IRValue startValue = null;
        Constructs.IRValue endValue = null;
        nint entryBlock = default(nint), function = default(nint), conditionBlock = default(nint), condition = default(nint), conditionEndBlock = default(nint), bodyBlock = default(nint);
        Constructs.IRValue current = null;
        nint bodyEndBlock = default(nint), stepBlock = default(nint);
        Builders.IRCommonInstructionBuilder commonBuilder;
        // Both bounds are built before any new block exists, so they are evaluated once, ahead of
        // the loop, and the end bound is not recomputed on each pass.
        startValue = InstructionBuilder.WithScope<Constructs.IRValue>(Context, new Builders.LeftOperandThunk(BuildFunc, Context, InitExpr));
        endValue = InstructionBuilder.WithScope<Constructs.IRValue>(Context, new Builders.RightOperandThunk(BuildFunc, Context, ConditionExpr));
        // The binding must come before the condition is built, because LessOrEqualCompareThunk
        // looks the variable up by name.
        Builders.IRCommonInstructionBuilder.Instance.BuildVarBind(Context, LoopVariable, startValue);
        entryBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        function = LLVMInterop.LLVMGetBasicBlockParent(entryBlock);
        conditionBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266252));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, conditionBlock);
        // WithScope is instantiated at nint here because the compare thunk returns a raw LLVM
        // handle instead of an IRValue.
        condition = InstructionBuilder.WithScope<nint>(Context, new Builders.LessOrEqualCompareThunk(Context, LoopVariable, endValue));
        conditionEndBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        bodyBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266272));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, bodyBlock);
        current = InstructionBuilder.WithScope<Constructs.IRValue>(Context, new Builders.LoopBodyThunk(BuildFunc, Context, BodyExpr));
        bodyEndBlock = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        stepBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266292));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, stepBlock);
        commonBuilder = Builders.IRCommonInstructionBuilder.Instance;
        // The variable is read from the table again in the step block instead of reusing a value
        // from before the body, so the increment starts from whatever the table holds once the
        // body has been built.
        current = Context.IRVariableTable[LoopVariable.Name];
        // The step is a constant 1 of 32-bit integer type, and LLVM's add takes two operands of
        // one type, so this only fits a 32-bit integer loop variable. The last argument marks the
        // constant as sign-extended, which leaves the value 1 unchanged. The add carries no
        // overflow flags, so it wraps at 32 bits.
        nint handle = LLVMInterop.LLVMBuildAdd(Context.IRBuilder.LLVM, current.LLVM, LLVMInterop.LLVMConstInt(LLVMInterop.LLVMInt32TypeInContext(Context.IRContext.LLVM), 1ul, 1), "");
        Constructs.IRValue incremented = new Constructs.IRValue(handle, current.Type);
        Constructs.IRValue setResult = Builders.IRCommonInstructionBuilder.Instance.BuildVarSet(Context, LoopVariable, incremented);
        // handle is reused to hold the block the builder is in after BuildVarSet. The back edge to
        // the condition is placed at the end of that block.
        handle = LLVMInterop.LLVMGetInsertBlock(Context.IRBuilder.LLVM);
        // The exit block is appended last, after the step block and any blocks the body appended.
        nint exitBlock = LLVMInterop.LLVMAppendBasicBlockInContext(Context.IRContext.LLVM, function, Resources2.StringTable.GetString2(266310));
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, exitBlock);
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, entryBlock);
        // Terminators are added only now, in the same pattern as ShortCircuitBranchBuilder, with
        // the step block placed between the end of the body and the condition.
        nint branch = LLVMInterop.LLVMBuildBr(Context.IRBuilder.LLVM, conditionBlock);
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, conditionEndBlock);
        branch = LLVMInterop.LLVMBuildCondBr(Context.IRBuilder.LLVM, condition, bodyBlock, exitBlock);
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, bodyEndBlock);
        branch = LLVMInterop.LLVMBuildBr(Context.IRBuilder.LLVM, stepBlock);
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, handle);
        branch = LLVMInterop.LLVMBuildBr(Context.IRBuilder.LLVM, conditionBlock);
        LLVMInterop.LLVMPositionBuilderAtEnd(Context.IRBuilder.LLVM, exitBlock);
        // The builder ends in the exit block. The loop yields a nop value, not the body's value.
        return Builders.IRCommonInstructionBuilder.Instance.BuildNop(Context);
      }
    }

    /// <summary>
    /// Delays a call to InstructionBuilder.BuildInstruction on the stored expression, instead of
    /// calling a passed-in build function as the other thunks do.
    /// </summary>
    [global::System.Serializable]
    internal class InstructionThunk : FSharpFunc<Unit, Constructs.IRValue>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRInstructionBuilder InstructionBuilder;
      public Contexts.IRModuleBuildingContext Context;
      public FSharpExpr Expr;

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal InstructionThunk(Builders.IRInstructionBuilder instructionBuilder, Contexts.IRModuleBuildingContext context, FSharpExpr expr) : base()
      {
        this.InstructionBuilder = instructionBuilder;
        this.Context = context;
        this.Expr = expr;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Constructs.IRValue Invoke(Unit unit)
      {
        return InstructionBuilder.BuildInstruction(Context, Expr);
      }
    }

    [global::System.Serializable]
    internal partial class CallReceiverBuilder : FSharpFunc<FSharpExpr, Constructs.IRValue>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Builders.IRInstructionBuilder Builder;
      public Contexts.IRModuleBuildingContext Context;
    }

    /// <summary>
    /// Joins the blocks of an if-then-else: the entry block branches on the condition, both
    /// branch ends go to the merge block, and the builder is left at the end of the merge block.
    /// </summary>
    internal static void WireBranches(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue condition, nint entryBlock, nint thenBlock, nint thenEndBlock, nint elseBlock, nint elseEndBlock, nint mergeBlock, Unit _unit)
    {
      // The entry block gets its conditional branch only now, after both branches have been built,
      // because the then and else blocks must exist first.
      LLVMInterop.LLVMPositionBuilderAtEnd(ctx.IRBuilder.LLVM, entryBlock);
      LLVMInterop.LLVMBuildCondBr(ctx.IRBuilder.LLVM, condition.LLVM, thenBlock, elseBlock);
      // The branches to merge leave from the end blocks, not from thenBlock and elseBlock. When a
      // branch holds nested control flow, its start block already ends in a terminator and the
      // nested code finishes in a later block.
      LLVMInterop.LLVMPositionBuilderAtEnd(ctx.IRBuilder.LLVM, thenEndBlock);
      LLVMInterop.LLVMBuildBr(ctx.IRBuilder.LLVM, mergeBlock);
      LLVMInterop.LLVMPositionBuilderAtEnd(ctx.IRBuilder.LLVM, elseEndBlock);
      LLVMInterop.LLVMBuildBr(ctx.IRBuilder.LLVM, mergeBlock);
      // This final positioning leaves later instructions in the merge block, after any phi built
      // there.
      LLVMInterop.LLVMPositionBuilderAtEnd(ctx.IRBuilder.LLVM, mergeBlock);
    }
  }
}
