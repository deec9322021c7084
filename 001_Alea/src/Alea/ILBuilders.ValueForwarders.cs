/*
 * Lets C# code hand objects to IR-building code that expects F# function values, by subclassing
 * FSharpFunc in three kinds. Curried wrappers take one argument, call their inner function with
 * it, and wrap what comes back in the next wrapper, so arguments must be applied one at a time in
 * the declared order. Context-bound functions capture a CIRFunctionBuildingContext and send each
 * value to it: IR type conversion through its module, TagDebugLocation, or a push onto its
 * StackValue. Throwing functions turn a string into a thrown System.Exception. The captured
 * context is the only shared state, and each wrapper keeps nothing between calls.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using static Alea.Constructs;
using Alea.IL;
using Microsoft.FSharp.Core;

namespace Alea
{
  /// <summary>
  /// Defines auto opened extension methods for IR instruction building.
  /// </summary>
  public static partial class ILBuilders
  {
    /// <summary>
    /// Adapts a curried F# function taking int, int, OpCode, Type, FieldInfo, bool and an optional
    /// IRValue, and giving an optional Unit, so that applying the first int returns a wrapped
    /// remainder instead of the raw one.
    /// </summary>
    [Serializable]
    internal class CurriedIntStep : FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>>
    {
      /// <summary>
      /// Each Invoke calls this exactly once and does not cache the partial result, so applying the
      /// same wrapper twice calls it twice.
      /// </summary>
      public FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>> innerFunction;

      internal CurriedIntStep(FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      /// <summary>
      /// Consumes the first int; the returned function still expects int, OpCode, Type, FieldInfo,
      /// bool and the optional IRValue, in that order.
      /// </summary>
      public override FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>> Invoke(int value)
      {
        var next = innerFunction.Invoke(value);
        // The remainder goes into IntOpCodeFunction, so the next argument also passes through a
        // wrapper.
        return new IntOpCodeFunction(next);
      }
    }

    /// <summary>
    /// Head of a chain. For example, applying "x", 1, 2 in turn gives "x" to the inner function
    /// here, 1 to the CurriedIntStep wrapping that result, and 2 to the IntOpCodeFunction wrapping
    /// the next one.
    /// </summary>
    [Serializable]
    internal class CurriedStringStep : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>>>
    {
      public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>>> innerFunction;

      internal CurriedStringStep(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      /// <summary>
      /// Adds no work beyond the inner call, so any exception from the inner function propagates
      /// unchanged.
      /// </summary>
      public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>> Invoke(string text)
      {
        var next = innerFunction.Invoke(text);
        return new CurriedIntStep(next);
      }
    }

    /// <summary>
    /// Converts a CLR type into its IR type within the module of the building context.
    /// </summary>
    [Serializable]
    internal class TypeToIRTypeConverter : FSharpFunc<Type, IRType>
    {
      /// <summary>
      /// Its ModuleContext is read on every Invoke, not at construction, so a conversion uses the
      /// context's module as it stands at call time.
      /// </summary>
      public CIRFunctionBuildingContext ctx;

      internal TypeToIRTypeConverter(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRType Invoke(Type ilType)
      {
        // Each conversion goes through the shared IRTypeBuilder.Instance with that module and the
        // given CLR type.
        return Builders.IRTypeBuilder.Instance.Build(ctx.ModuleContext, ilType);
      }
    }

    /// <summary>
    /// Never returns normally: the argument becomes the message of a plain System.Exception. Being
    /// generic in T lets it stand wherever a function from string to any result type is required.
    /// </summary>
    [Serializable]
    internal class ThrowingStringFunc<T> : FSharpFunc<string, T>
    {
      internal ThrowingStringFunc()
      {
      }

      public override T Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Pass-through layer: Invoke returns the inner function's result for the same IRValue
    /// unchanged. It is the last layer of the chain started by CurriedInstructionFunc.
    /// </summary>
    [Serializable]
    internal class IRValueFuncWrapper<T> : FSharpFunc<IRValue, T>
    {
      public FSharpFunc<IRValue, T> innerFunction;

      internal IRValueFuncWrapper(FSharpFunc<IRValue, T> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override T Invoke(IRValue value)
      {
        return innerFunction.Invoke(value);
      }
    }

    /// <summary>
    /// Applies the first of two IRValue arguments and wraps the remaining function in
    /// IRValueFuncWrapper.
    /// </summary>
    [Serializable]
    internal class CurriedIRValueFunc<T> : FSharpFunc<IRValue, FSharpFunc<IRValue, T>>
    {
      public FSharpFunc<IRValue, FSharpFunc<IRValue, T>> innerFunction;

      internal CurriedIRValueFunc(FSharpFunc<IRValue, FSharpFunc<IRValue, T>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpFunc<IRValue, T> Invoke(IRValue value)
      {
        var next = innerFunction.Invoke(value);
        return new IRValueFuncWrapper<T>(next);
      }
    }

    /// <summary>
    /// Head of a three-step chain: Instruction, then IRValue, then IRValue, giving T. At each step
    /// the inner function is called once and its result is wrapped, so the inner function sees its
    /// arguments one at a time in that order.
    /// </summary>
    [Serializable]
    internal class CurriedInstructionFunc<T> : FSharpFunc<Instruction, FSharpFunc<IRValue, FSharpFunc<IRValue, T>>>
    {
      public FSharpFunc<Instruction, FSharpFunc<IRValue, FSharpFunc<IRValue, T>>> innerFunction;

      internal CurriedInstructionFunc(FSharpFunc<Instruction, FSharpFunc<IRValue, FSharpFunc<IRValue, T>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpFunc<IRValue, FSharpFunc<IRValue, T>> Invoke(Instruction instruction)
      {
        var next = innerFunction.Invoke(instruction);
        return new CurriedIRValueFunc<T>(next);
      }
    }

    /// <summary>
    /// Behaves like ThrowingStringFunc: every call throws, so no T is ever produced.
    /// </summary>
    [Serializable]
    internal class ThrowingMessageFunc<T> : FSharpFunc<string, T>
    {
      internal ThrowingMessageFunc()
      {
      }

      public override T Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Pass-through like IRValueFuncWrapper; it is the last layer of the CurriedInstructionThunk
    /// chain.
    /// </summary>
    [Serializable]
    internal class IRValueThunk<T> : FSharpFunc<IRValue, T>
    {
      public FSharpFunc<IRValue, T> innerFunction;

      internal IRValueThunk(FSharpFunc<IRValue, T> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override T Invoke(IRValue value)
      {
        return innerFunction.Invoke(value);
      }
    }

    /// <summary>
    /// Applies one IRValue and wraps the remaining function in IRValueThunk.
    /// </summary>
    [Serializable]
    internal class CurriedIRValueThunk<T> : FSharpFunc<IRValue, FSharpFunc<IRValue, T>>
    {
      public FSharpFunc<IRValue, FSharpFunc<IRValue, T>> innerFunction;

      internal CurriedIRValueThunk(FSharpFunc<IRValue, FSharpFunc<IRValue, T>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpFunc<IRValue, T> Invoke(IRValue value)
      {
        var next = innerFunction.Invoke(value);
        return new IRValueThunk<T>(next);
      }
    }

    /// <summary>
    /// Same Instruction, IRValue, IRValue shape as CurriedInstructionFunc, built from the thunk
    /// classes instead. The two chains call their inner functions the same way and differ only in
    /// the wrapper types they create.
    /// </summary>
    [Serializable]
    internal class CurriedInstructionThunk<T> : FSharpFunc<Instruction, FSharpFunc<IRValue, FSharpFunc<IRValue, T>>>
    {
      public FSharpFunc<Instruction, FSharpFunc<IRValue, FSharpFunc<IRValue, T>>> innerFunction;

      internal CurriedInstructionThunk(FSharpFunc<Instruction, FSharpFunc<IRValue, FSharpFunc<IRValue, T>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpFunc<IRValue, FSharpFunc<IRValue, T>> Invoke(Instruction instruction)
      {
        var next = innerFunction.Invoke(instruction);
        return new CurriedIRValueThunk<T>(next);
      }
    }

    /// <summary>
    /// Captures a building context, sends each IRValue through its TagDebugLocation, and returns
    /// whatever that call gives back. IRValueForwarder02 to IRValueForwarder23 have this same
    /// field, constructor and body.
    /// </summary>
    [Serializable]
    internal class IRValueForwarder01 : FSharpFunc<IRValue, IRValue>
    {
      /// <summary>
      /// The only state; it is read again on every call.
      /// </summary>
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder01(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        // No check or change is made to value before or after the call, so any handling of it is
        // up to TagDebugLocation.
        return ctx.TagDebugLocation(value);
      }
    }

    /// <summary>
    /// Behaves exactly like IRValueForwarder01. Instances of the two still differ in runtime type,
    /// so a type test cannot treat them as one class.
    /// </summary>
    [Serializable]
    internal class IRValueForwarder02 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder02(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder03 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder03(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder04 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder04(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder05 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder05(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder06 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder06(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder07 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder07(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder08 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder08(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder09 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder09(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    /// <summary>
    /// Same body as IRValueForwarder01: the value goes through ctx.TagDebugLocation and its result
    /// is returned.
    /// </summary>
    [Serializable]
    internal class IRValueForwarder10 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder10(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder11 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder11(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder12 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder12(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder13 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder13(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder14 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder14(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder15 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder15(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder16 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder16(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder17 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder17(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder18 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder18(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder19 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder19(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    /// <summary>
    /// Same behaviour as the forwarders before it; only the type differs.
    /// </summary>
    [Serializable]
    internal class IRValueForwarder20 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder20(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    /// <summary>
    /// Every call throws with the given message, so neither None nor Some ever comes out despite
    /// the declared FSharpOption&lt;IRValue&gt; result.
    /// </summary>
    [Serializable]
    internal class ThrowingOptionFunc : FSharpFunc<string, FSharpOption<IRValue>>
    {
      internal ThrowingOptionFunc()
      {
      }

      public override FSharpOption<IRValue> Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Same TagDebugLocation pass-through as IRValueForwarder01.
    /// </summary>
    [Serializable]
    internal class IRValueForwarder21 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder21(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    [Serializable]
    internal class IRValueForwarder22 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder22(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }

    /// <summary>
    /// Pushes the result, retyped to the given IR type, onto the evaluation stack.
    /// </summary>
    [Serializable]
    internal class EmitTypedValueAction : FSharpFunc<IRValue, Unit>
    {
      /// <summary>
      /// Context whose StackValue receives each pushed value.
      /// </summary>
      public CIRFunctionBuildingContext ctx;
      /// <summary>
      /// Type given to every pushed value in place of the result's own IR type.
      /// </summary>
      public IRType irType;

      internal EmitTypedValueAction(CIRFunctionBuildingContext ctx, IRType irType)
      {
        this.ctx = ctx;
        this.irType = irType;
      }

      public override Unit Invoke(IRValue irResult)
      {
        // Only irResult.LLVM is kept. For example, a result of IR type A handled by an action
        // built with irType B is pushed with the same LLVM handle but type B, so later readers of
        // the stack see B.
        ctx.StackValue.Push(new IRValue(irResult.LLVM, irType));
        // F# represents the unit value as null at runtime, so returning null is the normal unit
        // result.
        return null;
      }
    }

    /// <summary>
    /// Pushes the result onto the evaluation stack.
    /// </summary>
    [Serializable]
    internal class EmitValueAction : FSharpFunc<IRValue, Unit>
    {
      public CIRFunctionBuildingContext ctx;

      internal EmitValueAction(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override Unit Invoke(IRValue irResult)
      {
        // The result is pushed as is and keeps its own IR type, unlike in EmitTypedValueAction.
        ctx.StackValue.Push(irResult);
        return null;
      }
    }

    /// <summary>
    /// Last of the identical forwarders; it routes the value through ctx.TagDebugLocation like
    /// IRValueForwarder01.
    /// </summary>
    [Serializable]
    internal class IRValueForwarder23 : FSharpFunc<IRValue, IRValue>
    {
      public CIRFunctionBuildingContext ctx;

      internal IRValueForwarder23(CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }

      public override IRValue Invoke(IRValue value)
      {
        return ctx.TagDebugLocation(value);
      }
    }
  }
}
