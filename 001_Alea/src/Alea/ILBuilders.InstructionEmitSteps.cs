/*
 * Closure objects used while turning IL instructions into IR. Several generic steps each unpack a
 * (context, block builder, instruction) tuple and pass it to one builder's TryBuild method,
 * returning that method's option result. A block-stack check compares an incoming block and stack
 * with captured ones and, in the matching case, passes all four to a formatted failure. A set of
 * binders attaches debug variable info to IL locals: ScopeBinder either updates the skip counter
 * or pushes a new hook scope, then runs SlotBinder on every slot of the scope. SlotBinder either
 * emits a variable rebind at once or registers a hook in ctx.HookTable under the local's formatted
 * name, and that hook emits the rebind later when it is invoked with an IR value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using static Alea.Constructs;
using Alea.IL.PDB;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using static Alea.Builders;


namespace Alea
{
  public static partial class ILBuilders
  {
    internal partial class BlockStackMatcher : FSharpFunc<Tuple<IntPtr, Stack<IRValue>>, Unit>
    {
      /// <summary>
      /// Compares the incoming (block, stack) pair against the captured llvmFromBB and stack
      /// fields, and returns null (unit) when the failure path is not taken.
      /// </summary>
      public override Unit Invoke(Tuple<IntPtr, Stack<IRValue>> tupledArg)
      {
        IntPtr item = tupledArg.Item1;
        Stack<IRValue> item2 = tupledArg.Item2;
        bool arg;
        // When the stack depths differ, the outcome comes from an embedded integer being non-zero.
        // When the depths match, only the block identity decides it.
        if (item2.Count != stack.Count)
        {
          arg = Licensing.EmbeddedData.ReadInt32(50715) != 0;
        }
        else
        {
          arg = item == llvmFromBB;
        }
        if (arg)
        {
          // Builds a curried formatter from a pooled format string with four holes, for the
          // captured block, captured stack, incoming block and incoming stack, in that order. The
          // formatted text is handed to the ThrowFailure3 continuation.
          FSharpFunc<IntPtr, FSharpFunc<Stack<IRValue>, FSharpFunc<IntPtr, FSharpFunc<Stack<IRValue>, Unit>>>> printFormatToStringThenFail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IntPtr, FSharpFunc<Stack<IRValue>, FSharpFunc<IntPtr, FSharpFunc<Stack<IRValue>, Unit>>>>>(new ILBuilders.ThrowFailure3(), new PrintfFormat<FSharpFunc<IntPtr, FSharpFunc<Stack<IRValue>, FSharpFunc<IntPtr, FSharpFunc<Stack<IRValue>, Unit>>>>, Unit, string, Unit, Tuple<IntPtr, Stack<IRValue>, IntPtr, Stack<IRValue>>>(Licensing.StringPool.ReadString(53729)));
          // Applies all four arguments in one call through the partial-application wrapper.
          return FSharpFunc<IntPtr, Stack<IRValue>>.InvokeFast<IntPtr, Stack<IRValue>, Unit>(new ILBuilders.NativeIntStackNativeIntPartial(printFormatToStringThenFail), llvmFromBB, stack, item, item2);
        }
        return null;
      }
    }

    [Serializable]
    internal class ConstantLoadStep<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal ConstantLoadStep()
      {
      }

      /// <summary>
      /// Forwards to the misc builder. The option result is returned unchanged, so the caller sees
      /// that builder's Some or None directly. Each sibling step below follows the same pattern
      /// with a different builder.
      /// </summary>
      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        return CIRMiscInstructionBuilder.TryBuildMisc(item, item2, item3);
      }
    }

    [Serializable]
    internal class CallInstructionEmitter<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal CallInstructionEmitter()
      {
      }

      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        return CIRCallInstructionBuilder.TryBuildCall(item, item2, item3);
      }
    }

    [Serializable]
    internal class LoadInstructionEmitter<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal LoadInstructionEmitter()
      {
      }

      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        return CIRLoadInstructionBuilder.TryBuildLoad(item, item2, item3);
      }
    }

    [Serializable]
    internal class ArithmeticStep<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal ArithmeticStep()
      {
      }

      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        // The store builder handles this step, whatever the class name suggests.
        return CIRStoreInstructionBuilder.TryBuildStore(item, item2, item3);
      }
    }

    [Serializable]
    internal class ComparisonStep<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal ComparisonStep()
      {
      }

      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        // The constant builder handles this step.
        return CIRConstantInstructionBuilder.TryBuildConstant(item, item2, item3);
      }
    }

    [Serializable]
    internal class BranchStep<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal BranchStep()
      {
      }

      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        // The conversion builder handles this step.
        return CIRConversionInstructionBuilder.TryBuildConversion(item, item2, item3);
      }
    }

    [Serializable]
    internal class ArithmeticInstructionEmitter<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal ArithmeticInstructionEmitter()
      {
      }

      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        return CIRArithmeticInstructionBuilder.TryBuildArithmetic(item, item2, item3);
      }
    }

    [Serializable]
    internal class CompareInstructionEmitter<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal CompareInstructionEmitter()
      {
      }

      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        return CIRCompareInstructionBuilder.TryBuildCompare(item, item2, item3);
      }
    }

    [Serializable]
    internal class BranchInstructionEmitter<TInstruction> : FSharpFunc<Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction>, FSharpOption<Unit>> where TInstruction : IL.Instruction
    {
      internal BranchInstructionEmitter()
      {
      }

      public override FSharpOption<Unit> Invoke(Tuple<CIRFunctionBuildingContext, CIRBasicBlockBuilder, TInstruction> tupledArg)
      {
        CIRFunctionBuildingContext item = tupledArg.Item1;
        CIRBasicBlockBuilder item2 = tupledArg.Item2;
        TInstruction item3 = tupledArg.Item3;
        return CIRBranchInstructionBuilder.TryBuildBranchInstruction(item, item2, item3);
      }
    }

    [Serializable]
    internal class LocalNameFormatIdentity : FSharpFunc<string, string>
    {
      internal LocalNameFormatIdentity()
      {
      }

      /// <summary>
      /// Serves as the continuation for PrintFormatToStringThen, so the formatted local name comes
      /// back as the plain string.
      /// </summary>
      public override string Invoke(string x)
      {
        return Operators.Identity(x);
      }
    }

    /// <summary>
    /// Thunk behind the Lazy held by ArrayVariableBinder. Because System.Lazy runs it at most once,
    /// the rebind it emits happens a single time however often the lazy value is read.
    /// </summary>
    [Serializable]
    internal class DeferredVarRebind : FSharpFunc<Unit, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CIRFunctionBuildingContext ctx;

      public SourceSlot slot;

      public string ilLocalName;

      internal DeferredVarRebind(CIRFunctionBuildingContext ctx, SourceSlot slot, string ilLocalName)
      {
        this.ctx = ctx;
        this.slot = slot;
        this.ilLocalName = ilLocalName;
      }

      public override Unit Invoke(Unit unitVar)
      {
        // Emits a debug rebind that ties the IL local name to the source slot's name in the module
        // context.
        IRCommonInstructionBuilder.Instance.BuildDIVarRebindAuto(ctx.ModuleContext, ilLocalName, slot.Name);
        return null;
      }
    }

    [Serializable]
    internal class ThrowMessage2 : FSharpFunc<string, Unit>
    {
      internal ThrowMessage2()
      {
      }

      /// <summary>
      /// Continuation for a formatted failure. It never returns normally, despite the Unit return
      /// type, because it always throws an Exception carrying the formatted message.
      /// </summary>
      public override Unit Invoke(string message)
      {
        Exception exception = new Exception(message);
        throw exception;
      }
    }

    /// <summary>
    /// Innermost link of a curried chain. It wraps the function produced after two string arguments
    /// and forwards the final IRValue to it.
    /// </summary>
    [Serializable]
    internal class ValueHandlerForwarder : FSharpFunc<IRValue, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRValue, Unit> Handler;

      internal ValueHandlerForwarder(FSharpFunc<IRValue, Unit> handler)
      {
        this.Handler = handler;
      }

      public override Unit Invoke(IRValue arg30)
      {
        return Handler.Invoke(arg30);
      }
    }

    [Serializable]
    internal class NamedValueHandlerFactory : FSharpFunc<string, FSharpFunc<IRValue, Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<IRValue, Unit>> Factory;

      internal NamedValueHandlerFactory(FSharpFunc<string, FSharpFunc<IRValue, Unit>> factory)
      {
        this.Factory = factory;
      }

      /// <summary>
      /// Applies the second string and wraps the resulting value handler, so the chain stays made
      /// of these closure types.
      /// </summary>
      public override FSharpFunc<IRValue, Unit> Invoke(string arg20)
      {
        FSharpFunc<IRValue, Unit> res = Factory.Invoke(arg20);
        return new ILBuilders.ValueHandlerForwarder(res);
      }
    }

    [Serializable]
    internal class NamedSlotHandlerFactory : FSharpFunc<string, FSharpFunc<string, FSharpFunc<IRValue, Unit>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<IRValue, Unit>>> Factory;

      internal NamedSlotHandlerFactory(FSharpFunc<string, FSharpFunc<string, FSharpFunc<IRValue, Unit>>> factory)
      {
        this.Factory = factory;
      }

      /// <summary>
      /// Applies the first string and wraps what remains. InvokeFast in ArrayVariableBinder can
      /// then supply all three arguments (IL name, slot name, value) in one call.
      /// </summary>
      public override FSharpFunc<string, FSharpFunc<IRValue, Unit>> Invoke(string arg10)
      {
        FSharpFunc<string, FSharpFunc<IRValue, Unit>> res = Factory.Invoke(arg10);
        return new ILBuilders.NamedValueHandlerFactory(res);
      }
    }

    /// <summary>
    /// Hook registered for array-typed locals. Its result depends on both the value's IR type and
    /// whether the shared lazy rebind has already run.
    /// </summary>
    [Serializable]
    internal class ArrayVariableBinder : FSharpFunc<IRValue, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CIRFunctionBuildingContext ctx;

      public SourceSlot slot;

      public string ilLocalName;

      public Lazy<Unit> bindDynamicArray;

      internal ArrayVariableBinder(CIRFunctionBuildingContext ctx, SourceSlot slot, string ilLocalName, Lazy<Unit> bindDynamicArray)
      {
        this.ctx = ctx;
        this.slot = slot;
        this.ilLocalName = ilLocalName;
        this.bindDynamicArray = bindDynamicArray;
      }

      /// <summary>
      /// Traced cases: an array value first, then a struct value, emits the rebind twice. The first
      /// emission is direct and leaves the lazy unforced, and the second forces it. A struct value
      /// first, then an array value, throws on the second call. Repeated struct values emit only
      /// once.
      /// </summary>
      public override Unit Invoke(IRValue irVariable)
      {
        IRType type = irVariable.Type;
        bool isValueCreated = bindDynamicArray.IsValueCreated;
        // Array value while the lazy rebind is still pending: emit the rebind directly and leave
        // the lazy untouched.
        if (!isValueCreated && type.TryArray != null)
        {
          IRCommonInstructionBuilder.Instance.BuildDIVarRebindAuto(ctx.ModuleContext, ilLocalName, slot.Name);
          return null;
        }
        // Array value after the lazy has run: raises an exception whose message comes from the
        // string pool.
        if (isValueCreated && type.TryArray != null)
        {
          throw new Exception(Licensing.StringPool.ReadString(53861));
        }
        // Struct value: forcing the lazy emits the rebind on first use. Later reads return the
        // cached unit without emitting again.
        if (type.TryStruct != null)
        {
          return bindDynamicArray.Value;
        }
        // Any other IR type fails with a message formatted from the IL local name, the slot name
        // and the value. ThrowMessage2 throws it before anything is returned.
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<IRValue, Unit>>> printFormatToStringThenFail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, FSharpFunc<string, FSharpFunc<IRValue, Unit>>>>(new ILBuilders.ThrowMessage2(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<IRValue, Unit>>>, Unit, string, Unit, Tuple<string, string, IRValue>>(Licensing.StringPool.ReadString(53978)));
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<IRValue, Unit>>> clo = new ILBuilders.NamedSlotHandlerFactory(printFormatToStringThenFail);
        string arg1 = ilLocalName;
        string name = slot.Name;
        return FSharpFunc<string, string>.InvokeFast<IRValue, Unit>(clo, arg1, name, irVariable);
      }
    }

    [Serializable]
    internal class VariableBinder : FSharpFunc<IRValue, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CIRFunctionBuildingContext ctx;

      public SourceSlot slot;

      public string ilLocalName;

      internal VariableBinder(CIRFunctionBuildingContext ctx, SourceSlot slot, string ilLocalName)
      {
        this.ctx = ctx;
        this.slot = slot;
        this.ilLocalName = ilLocalName;
      }

      /// <summary>
      /// Unlike the array hook, this one emits the rebind on every invocation, whatever the value's
      /// type.
      /// </summary>
      public override Unit Invoke(IRValue irVariable)
      {
        IRCommonInstructionBuilder.Instance.BuildDIVarRebindAuto(ctx.ModuleContext, ilLocalName, slot.Name);
        return null;
      }
    }

    [Serializable]
    internal class SlotBinder : FSharpFunc<SourceSlot, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CIRFunctionBuildingContext ctx;

      internal SlotBinder(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      /// <summary>
      /// Chooses how debug info for one local slot gets bound. It may rebind immediately or store a
      /// hook keyed by the formatted IL local name for later invocation.
      /// </summary>
      public override Unit Invoke(SourceSlot slot)
      {
        // slot.Id indexes the method's local-variable types, so it must lie within the Locals
        // range.
        Type type = ctx.DisassemblyData.Locals[slot.Id];
        // The IL local name comes from a pooled format string applied to slot.Id. That name is the
        // key used in HookTable and passed to each rebind.
        string ilLocalName = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new ILBuilders.LocalNameFormatIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.ReadString(50541))).Invoke(slot.Id);
        FSharpOption<IRType> result;
        // Any exception while building the IR type becomes None. A failed build then skips both
        // the array branch and the HasLLVM branch and falls through to the plain VariableBinder
        // hook.
        try
        {
          result = FSharpOption<IRType>.Some(IRTypeBuilder.Instance.Build(ctx.ModuleContext, type));
        }
        catch (Exception)
        {
          result = null;
        }
        FSharpOption<IRType> fSharpOption = result;
        if (fSharpOption != null)
        {
          if (type.IsArray)
          {
            // The array hook shares one lazy rebind. At most one of its lazy-driven emissions can
            // happen, however many values reach the hook.
            Lazy<Unit> lazy = LazyExtensions.Create<Unit>(new ILBuilders.DeferredVarRebind(ctx, slot, ilLocalName));
            ctx.HookTable[ilLocalName] = new ILBuilders.ArrayVariableBinder(ctx, slot, ilLocalName, lazy);
            return null;
          }
        }
        if (fSharpOption != null)
        {
          FSharpOption<IRType> fSharpOption2 = fSharpOption;
          // A type with an LLVM form is rebound right away, and no hook is stored for it.
          if (fSharpOption2.Value.HasLLVM)
          {
            IRCommonInstructionBuilder.Instance.BuildDIVarRebindAuto(ctx.ModuleContext, ilLocalName, slot.Name);
            return null;
          }
        }
        // Reached when the type build failed or the built type has no LLVM form. The rebind is
        // deferred until a value arrives through the hook.
        ctx.HookTable[ilLocalName] = new ILBuilders.VariableBinder(ctx, slot, ilLocalName);
        return null;
      }
    }

    [Serializable]
    internal class ScopeBinder : FSharpFunc<SourceScope, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CIRFunctionBuildingContext ctx;

      internal ScopeBinder(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override Unit Invoke(SourceScope scope)
      {
        // The skip counter is compared with an embedded integer. In this branch no new hook scope
        // is pushed and no debug block is opened. Only SkipScopes is set, from SkipCount minus
        // another embedded integer.
        if (ctx.SkipCount > Licensing.EmbeddedData.ReadInt32(50719))
        {
          ctx.SkipScopes = ctx.SkipCount - Licensing.EmbeddedData.ReadInt32(50723);
        }
        else
        {
          // Opens a new debug block in the current IR function context before the new hook scope
          // is pushed.
          ctx.ModuleContext.CurrentIRFunctionBuildingContext.IncreaseDIBlock();
          SymbolTable<FSharpFunc<IRValue, Unit>> locals = ctx.HookTable;
          // Conses a fresh empty dictionary onto the front of scopeStack, making it the innermost
          // scope for the hooks SlotBinder registers next.
          locals.scopeStack = FSharpList<Dictionary<string, FSharpFunc<IRValue, Unit>>>.Cons(new Dictionary<string, FSharpFunc<IRValue, Unit>>(), locals.scopeStack);
        }
        // Slots are bound in both branches. In the skip branch they go into whatever scope is
        // already on top of the stack.
        List<SourceSlot> slots = scope.Slots;
        SeqModule.Iterate<SourceSlot>(new ILBuilders.SlotBinder(ctx), slots);
        return null;
      }
    }

    [Serializable]
    internal partial class MethodSourceInfoHandler : FSharpFunc<IL.PDB.MethodSourceInfo, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CIRFunctionBuildingContext ctx;

      /// <summary>
      /// The IL instruction this handler was created with, kept together with the building context.
      /// </summary>
      public IL.Instruction ilInstruction;

      internal MethodSourceInfoHandler(CIRFunctionBuildingContext ctx, IL.Instruction ilInstruction)
      {
        this.ctx = ctx;
        this.ilInstruction = ilInstruction;
      }
    }
  }
}
