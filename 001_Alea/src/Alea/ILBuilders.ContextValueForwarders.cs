/*
 * Function objects that the IL-to-IR builders hand around as F# functions. Most hold a shared
 * building context and pass an IR value through that context's TagDebugLocation. Two push results
 * onto the context's value stack, and several simply throw an Exception carrying their message. A
 * family of wrapper types applies curried functions one argument at a time, wrapping each partial
 * result in the next wrapper. LinkBasicBlocks joins two block builders both ways, and
 * BlockStackMatcher keeps a native handle together with a value stack.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Alea
{
  public static partial class ILBuilders
  {
    /// <summary>
    /// Invoke hands its argument to ctx.TagDebugLocation and returns exactly what that call
    /// returns, adding no logic of its own. This lets the tagging step be passed wherever an
    /// IRValue-to-IRValue F# function is expected.
    /// </summary>
    [Serializable]
    internal class ContextValueForwarder1 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      /// <summary>
      /// Held by reference, so tagging acts on whatever state the context has when Invoke runs, not
      /// the state it had when this object was built.
      /// </summary>
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder1(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      /// <summary>
      /// Output depends only on the stored context and the argument, so calling it twice with the
      /// same value forwards twice to the same context.
      /// </summary>
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Behaves the same as ContextValueForwarder1; each copy is a separate type, so a change in one
    /// is not seen by the others and must be repeated in each.
    /// </summary>
    [Serializable]
    internal class ContextValueForwarder2 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder2(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Same pass-through to ctx.TagDebugLocation as the forwarders above.
    /// </summary>
    [Serializable]
    internal class ContextValueForwarder3 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder3(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class ContextValueForwarder4 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder4(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class ContextValueForwarder5 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder5(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class ContextValueForwarder6 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder6(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Same forwarding behaviour; only the type differs from the other numbered forwarders.
    /// </summary>
    [Serializable]
    internal class ContextValueForwarder7 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder7(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class ContextValueForwarder8 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder8(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class ContextValueForwarder9 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder9(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Same pass-through as the earlier forwarders; keeps its own captured context instance.
    /// </summary>
    [Serializable]
    internal class ContextValueForwarder10 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder10(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Pushes a result onto the context's value stack under a fixed IR type given at construction,
    /// replacing the type the result came with. For example, if irResult carries type A and irType
    /// is B, the pushed value has irResult's LLVM handle but type B.
    /// </summary>
    [Serializable]
    internal class StoreTypedResult : FSharpFunc<Constructs.IRValue,Unit>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      /// <summary>
      /// The type stamped onto every value this instance pushes, no matter what type the incoming
      /// result has.
      /// </summary>
      public  Constructs.IRType irType;
      internal   StoreTypedResult(ILBuilders.CIRFunctionBuildingContext ctx,Constructs.IRType irType)
      {
        this.ctx = ctx;
        this.irType = irType;
      }
      public override Unit Invoke(Constructs.IRValue irResult)
      {
        // A new IRValue is built because only the LLVM handle is reused; irResult's own type is
        // dropped, and the stack gets a fresh value rather than irResult itself.
        this.ctx.StackValue.Push(new Constructs.IRValue(irResult.LLVM, this.irType));
        // Null is how F# represents its unit value, so callers treat this as "no result".
        return null;
      }
    }
    /// <summary>
    /// Pushes the result onto the context's value stack unchanged, keeping its own IR type.
    /// StoreTypedResult is the variant to use when the type must be overridden.
    /// </summary>
    [Serializable]
    internal class StoreResult : FSharpFunc<Constructs.IRValue,Unit>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   StoreResult(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Unit Invoke(Constructs.IRValue irResult)
      {
        // Stack order matters: the result pushed last sits on top and is the first one later
        // popped. Pushing x and then y leaves y on top.
        this.ctx.StackValue.Push(irResult);
        return null;
      }
    }
    [Serializable]
    internal class ContextValueForwarder11 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder11(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class ContextValueForwarder12 : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   ContextValueForwarder12(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Tags a comparison result through ctx.TagDebugLocation and returns it as is. Apart from its
    /// name it is the same as the numbered forwarders.
    /// </summary>
    [Serializable]
    internal class CeqLocationTagger : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   CeqLocationTagger(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Same tagging pass-through as CeqLocationTagger.
    /// </summary>
    [Serializable]
    internal class CgtLocationTagger : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   CgtLocationTagger(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class CltLocationTagger : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   CltLocationTagger(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Forwards the value to ctx.TagDebugLocation and returns the result; same body as the
    /// comparison taggers.
    /// </summary>
    [Serializable]
    internal class BranchGreaterLocationTagger : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   BranchGreaterLocationTagger(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class BranchGreaterOrEqualLocationTagger : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   BranchGreaterOrEqualLocationTagger(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class BranchEqualLocationTagger : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   BranchEqualLocationTagger(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    [Serializable]
    internal class BranchLessLocationTagger : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   BranchLessLocationTagger(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Last of the branch taggers, with the same single-call body.
    /// </summary>
    [Serializable]
    internal class BranchLessOrEqualLocationTagger : FSharpFunc<Constructs.IRValue,Constructs.IRValue>
    {
      public  ILBuilders.CIRFunctionBuildingContext ctx;
      internal   BranchLessOrEqualLocationTagger(ILBuilders.CIRFunctionBuildingContext ctx)
      {
        this.ctx = ctx;
      }
      public override Constructs.IRValue Invoke(Constructs.IRValue arg00)
      {
        return this.ctx.TagDebugLocation(arg00);
      }
    }
    /// <summary>
    /// Never returns normally. Its tuple return type only lets it stand where a function yielding a
    /// value and a flag is expected, and any call ends in an Exception carrying the given message.
    /// </summary>
    [Serializable]
    internal class FailWithValueAndFlag : FSharpFunc<string,Tuple<Constructs.IRValue,bool>>
    {
      internal   FailWithValueAndFlag()
      {
      }
      public override Tuple<Constructs.IRValue,bool> Invoke(string message)
      {
        // A plain System.Exception is thrown, so callers can catch it only as Exception and must
        // tell failures apart by their message.
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Used where a string-to-unit function is required; every call throws instead of returning.
    /// </summary>
    [Serializable]
    internal class ThrowErrorMessage : FSharpFunc<string,Unit>
    {
      internal   ThrowErrorMessage()
      {
      }
      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Adds no behaviour: Invoke forwards the string to the wrapped function and returns its unit
    /// result.
    /// </summary>
    [Serializable]
    internal class StringActionWrapper : FSharpFunc<string,Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<string,Unit> wrappedFunction;
      internal   StringActionWrapper(FSharpFunc<string,Unit> wrappedFunction)
      {
        this.wrappedFunction = wrappedFunction;
      }
      public override Unit Invoke(string arg20)
      {
        return this.wrappedFunction.Invoke(arg20);
      }
    }
    /// <summary>
    /// Applies a two-string curried function one argument at a time. Invoke("a") evaluates
    /// wrappedCurriedFunction("a") at once and wraps the result; calling that wrapper with "b" then
    /// runs f "a" "b".
    /// </summary>
    [Serializable]
    internal class StringCurryPartial : FSharpFunc<string,FSharpFunc<string,Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<string,FSharpFunc<string,Unit>> wrappedCurriedFunction;
      internal   StringCurryPartial(FSharpFunc<string,FSharpFunc<string,Unit>> wrappedCurriedFunction)
      {
        this.wrappedCurriedFunction = wrappedCurriedFunction;
      }
      public override FSharpFunc<string,Unit> Invoke(string arg10)
      {
        // The first argument is applied here, not delayed, so any work the wrapped function does
        // on partial application happens now and only once per Invoke.
        FSharpFunc<string,Unit> applied = this.wrappedCurriedFunction.Invoke(arg10);
        return new StringActionWrapper(applied);
      }
    }
    /// <summary>
    /// Identity on strings: Invoke("x") returns "x", and a null input comes back as null.
    /// </summary>
    [Serializable]
    internal class FormatSuffixFunc : FSharpFunc<string,string>
    {
      internal   FormatSuffixFunc()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }
    /// <summary>
    /// Makes two block builders neighbours in both directions. For the pair (A, B), A.next becomes
    /// Some B and B.prev becomes Some A.
    /// </summary>
    [Serializable]
    internal class LinkBasicBlocks : FSharpFunc<Tuple<CIRBasicBlockBuilder,CIRBasicBlockBuilder>,Unit>
    {
      internal   LinkBasicBlocks()
      {
      }
      public override Unit Invoke(Tuple<CIRBasicBlockBuilder,CIRBasicBlockBuilder> tupledArg)
      {
        CIRBasicBlockBuilder arg00 = tupledArg.Item1;
        CIRBasicBlockBuilder arg10 = tupledArg.Item2;
        // Both links are set together so walking forward from A and backward from B always agree.
        // Any earlier next of A or prev of B is overwritten, and those old neighbours keep
        // whatever links they had.
        arg00.next = FSharpOption<CIRBasicBlockBuilder>.Some(arg10);
        arg10.prev = FSharpOption<CIRBasicBlockBuilder>.Some(arg00);
        return null;
      }
    }
    /// <summary>
    /// Every call throws an Exception with the given message and never returns unit.
    /// </summary>
    [Serializable]
    internal class ReportCountMismatch : FSharpFunc<string,Unit>
    {
      internal   ReportCountMismatch()
      {
      }
      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Passes the int straight to the wrapped function; it exists only to give the partial result
    /// its own wrapper type.
    /// </summary>
    [Serializable]
    internal class IntActionWrapper : FSharpFunc<int,Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<int,Unit> wrappedFunction;
      internal   IntActionWrapper(FSharpFunc<int,Unit> wrappedFunction)
      {
        this.wrappedFunction = wrappedFunction;
      }
      public override Unit Invoke(int arg20)
      {
        return this.wrappedFunction.Invoke(arg20);
      }
    }
    /// <summary>
    /// Integer version of StringCurryPartial. Invoke(3) evaluates wrappedCurriedFunction(3)
    /// immediately, and calling the returned wrapper with 5 then runs f 3 5.
    /// </summary>
    [Serializable]
    internal class IntCurryPartial : FSharpFunc<int,FSharpFunc<int,Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<int,FSharpFunc<int,Unit>> wrappedCurriedFunction;
      internal   IntCurryPartial(FSharpFunc<int,FSharpFunc<int,Unit>> wrappedCurriedFunction)
      {
        this.wrappedCurriedFunction = wrappedCurriedFunction;
      }
      public override FSharpFunc<int,Unit> Invoke(int arg10)
      {
        FSharpFunc<int,Unit> applied = this.wrappedCurriedFunction.Invoke(arg10);
        return new IntActionWrapper(applied);
      }
    }
    /// <summary>
    /// Like ReportCountMismatch, this only throws an Exception with the message it is given.
    /// </summary>
    [Serializable]
    internal class ReportIncomingMismatch : FSharpFunc<string,Unit>
    {
      internal   ReportIncomingMismatch()
      {
      }
      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Final stage of the handle-then-stack chain: it forwards the stack to the wrapped function,
    /// which may read or change that same stack object.
    /// </summary>
    [Serializable]
    internal class StackActionWrapper : FSharpFunc<Stack<Constructs.IRValue>,Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<Stack<Constructs.IRValue>,Unit> wrappedFunction;
      internal   StackActionWrapper(FSharpFunc<Stack<Constructs.IRValue>,Unit> wrappedFunction)
      {
        this.wrappedFunction = wrappedFunction;
      }
      public override Unit Invoke(Stack<Constructs.IRValue> arg20)
      {
        return this.wrappedFunction.Invoke(arg20);
      }
    }
    /// <summary>
    /// Applies the native-int handle first, then returns a StackActionWrapper that waits for the
    /// stack argument.
    /// </summary>
    [Serializable]
    internal class NativeIntStackCurryPartial : FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>> wrappedCurriedFunction;
      internal   NativeIntStackCurryPartial(FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>> wrappedCurriedFunction)
      {
        this.wrappedCurriedFunction = wrappedCurriedFunction;
      }
      public override FSharpFunc<Stack<Constructs.IRValue>,Unit> Invoke(IntPtr arg10)
      {
        FSharpFunc<Stack<Constructs.IRValue>,Unit> applied = this.wrappedCurriedFunction.Invoke(arg10);
        return new StackActionWrapper(applied);
      }
    }
    /// <summary>
    /// Another function that always throws: the message becomes the text of a plain Exception.
    /// </summary>
    [Serializable]
    internal class ThrowFailure3 : FSharpFunc<string,Unit>
    {
      internal   ThrowFailure3()
      {
      }
      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Innermost stage of the four-argument chain; it runs the fully applied function on the final
    /// stack.
    /// </summary>
    [Serializable]
    internal class StackActionForwarder : FSharpFunc<Stack<Constructs.IRValue>,Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<Stack<Constructs.IRValue>,Unit> wrappedFunction;
      internal   StackActionForwarder(FSharpFunc<Stack<Constructs.IRValue>,Unit> wrappedFunction)
      {
        this.wrappedFunction = wrappedFunction;
      }
      public override Unit Invoke(Stack<Constructs.IRValue> arg40)
      {
        return this.wrappedFunction.Invoke(arg40);
      }
    }
    /// <summary>
    /// Third stage of the four-argument chain: it takes the second handle and returns the forwarder
    /// that waits for the last stack.
    /// </summary>
    [Serializable]
    internal class NativeIntStackPartial : FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>> wrappedCurriedFunction;
      internal   NativeIntStackPartial(FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>> wrappedCurriedFunction)
      {
        this.wrappedCurriedFunction = wrappedCurriedFunction;
      }
      public override FSharpFunc<Stack<Constructs.IRValue>,Unit> Invoke(IntPtr arg30)
      {
        FSharpFunc<Stack<Constructs.IRValue>,Unit> applied = this.wrappedCurriedFunction.Invoke(arg30);
        return new StackActionForwarder(applied);
      }
    }
    /// <summary>
    /// Second stage: it applies the first stack and returns a NativeIntStackPartial for the
    /// remaining handle and stack.
    /// </summary>
    [Serializable]
    internal class StackNativeIntPartial : FSharpFunc<Stack<Constructs.IRValue>,FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<Stack<Constructs.IRValue>,FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>> wrappedFunction;
      internal   StackNativeIntPartial(FSharpFunc<Stack<Constructs.IRValue>,FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>> wrappedFunction)
      {
        this.wrappedFunction = wrappedFunction;
      }
      public override FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>> Invoke(Stack<Constructs.IRValue> arg20)
      {
        FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>> applied = this.wrappedFunction.Invoke(arg20);
        return new NativeIntStackPartial(applied);
      }
    }
    /// <summary>
    /// Entry point of a four-argument curried function taking handle, stack, handle, stack. For g
    /// p1 s1 p2 s2, Invoke(p1) gives StackNativeIntPartial(g p1), that gives
    /// NativeIntStackPartial(g p1 s1), then StackActionForwarder(g p1 s1 p2), and the last call
    /// runs g with all four.
    /// </summary>
    [Serializable]
    internal class NativeIntStackNativeIntPartial : FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public  FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>>> wrappedCurriedFunction;
      internal   NativeIntStackNativeIntPartial(FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>>> wrappedCurriedFunction)
      {
        this.wrappedCurriedFunction = wrappedCurriedFunction;
      }
      public override FSharpFunc<Stack<Constructs.IRValue>,FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>> Invoke(IntPtr arg10)
      {
        // Each stage evaluates the wrapped function on its argument straight away, so effects of
        // partial application happen stage by stage, in argument order.
        FSharpFunc<Stack<Constructs.IRValue>,FSharpFunc<IntPtr,FSharpFunc<Stack<Constructs.IRValue>,Unit>>> applied = this.wrappedCurriedFunction.Invoke(arg10);
        return new StackNativeIntPartial(applied);
      }
    }
    [Serializable]
    internal partial class BlockStackMatcher : FSharpFunc<Tuple<IntPtr,Stack<Constructs.IRValue>>,Unit>
    {
      /// <summary>
      /// Native handle held alongside the stack; it is stored exactly as given to the constructor.
      /// </summary>
      public  IntPtr llvmFromBB;
      /// <summary>
      /// The stack is kept by reference, so pushes or pops made elsewhere after construction are
      /// visible through this field.
      /// </summary>
      public  Stack<Constructs.IRValue> stack;
      internal   BlockStackMatcher(IntPtr llvmFromBB,Stack<Constructs.IRValue> stack)
      {
        this.llvmFromBB = llvmFromBB;
        this.stack = stack;
      }
    }
  }
}
