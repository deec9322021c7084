/*
 * Small F# function objects that carry out single LLVM operations for the IR construction code:
 * setting a module's data layout and target triple, writing named metadata nodes, creating and
 * disposing modules, IR builders and debug-info builders, appending basic blocks, and picking LLVM
 * type handles for integer, floating-point and array IR types. Each closure captures its inputs in
 * fields at construction and reads them only when Invoke runs, so a handle or value captured in an
 * object is read at call time, not at creation. The rest are plumbing: identity functions over
 * strings, handlers that turn a message into a thrown exception, and curried wrappers that pass
 * each argument on to a captured function. These wrappers let a formatted message pass through a
 * chain of one-argument calls until the final string reaches a continuation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Alea;

namespace Alea
{
  public static partial class Constructs
  {
    internal partial class DataLayoutHolder : FSharpFunc<IntPtr, Unit>
    {
      public override Unit Invoke(IntPtr llvm)
      {
        // Hands the llvm handle and the captured dataLayout to LLVMInterop.SetDataLayout. The layout is read
        // at call time, not when the closure is made.
        LLVMInterop.SetDataLayout.Value.Invoke(llvm, dataLayout);
        // F# represents the unit value as null, so returning null is how every Unit-returning
        // Invoke in this class completes.
        return null;
      }
    }

    /// <summary>
    /// Captures a target triple string and, when invoked with a module handle, passes both to
    /// LLVMInterop.SetTarget.
    /// </summary>
    [Serializable]
    internal class TargetTripleSetter : FSharpFunc<IntPtr, Unit>
    {
      public string triple;

      internal TargetTripleSetter(string triple)
      {
        this.triple = triple;
      }

      public override Unit Invoke(IntPtr llvm)
      {
        LLVMInterop.SetTarget.Value.Invoke(llvm, this.triple);
        return null;
      }
    }

    /// <summary>
    /// Captures an IR context and four integers, and on Invoke appends a metadata node to a named
    /// metadata entry of the module it receives.
    /// </summary>
    [Serializable]
    internal class ModuleVersionFlagsWriter : FSharpFunc<IntPtr, Unit>
    {
      public Constructs.IRContext irContext;

      public int major;

      public int minor;

      public int dmajor;

      public int dminor;

      internal ModuleVersionFlagsWriter(Constructs.IRContext irContext, int major, int minor, int dmajor, int dminor)
      {
        this.irContext = irContext;
        this.major = major;
        this.minor = minor;
        this.dmajor = dmajor;
        this.dminor = dminor;
      }

      /// <summary>
      /// Builds four i32 constants in the context's LLVM handle, wraps them in one metadata node,
      /// and appends that node to the module's named metadata, so each call adds one more operand.
      /// </summary>
      public override Unit Invoke(IntPtr llvmModule)
      {
        IntPtr intType;
        // The context handle is needed to create the i32 type; the module handle passed in is used
        // only for the final append.
        var llvm = this.irContext.LLVM;
        intType = LLVMInterop.Int32TypeInContext.Value.Invoke(llvm);
        List<IntPtr> operands = new List<IntPtr>();
        List<IntPtr> list = operands;
        // ConstInt takes an unsigned 64-bit value, so each int is widened; a negative int
        // sign-extends, e.g. -1 becomes 0xFFFFFFFFFFFFFFFF.
        ulong num = (ulong)this.major;
        list.Add(LLVMInterop.ConstInt.Value.Invoke(intType, num, Licensing.EmbeddedData.ReadInt32(122507)));
        List<IntPtr> list2 = operands;
        num = (ulong)this.minor;
        list2.Add(LLVMInterop.ConstInt.Value.Invoke(intType, num, Licensing.EmbeddedData.ReadInt32(122511)));
        List<IntPtr> list3 = operands;
        num = (ulong)this.dmajor;
        list3.Add(LLVMInterop.ConstInt.Value.Invoke(intType, num, Licensing.EmbeddedData.ReadInt32(122515)));
        List<IntPtr> list4 = operands;
        num = (ulong)this.dminor;
        list4.Add(LLVMInterop.ConstInt.Value.Invoke(intType, num, Licensing.EmbeddedData.ReadInt32(122519)));
        // The array keeps list order, so the node's operands read major, minor, dmajor, dminor, in
        // that order.
        IntPtr[] array = operands.ToArray();
        // The llvm variable is reused here and now holds the metadata node handle, not the context
        // handle.
        llvm = LLVMInterop.LLVMMDNodeInContextEx(this.irContext.LLVM, array);
        // The metadata name comes from the string pool.
        LLVMInterop.AddNamedMetadataOperand.Value.Invoke(llvmModule, Licensing.StringPool.ReadString(82762), llvm);
        return null;
      }
    }

    /// <summary>
    /// Captures an IR context and writes a three-operand metadata node into a named metadata entry
    /// of the module it receives.
    /// </summary>
    [Serializable]
    internal class CompilerIdentWriter : FSharpFunc<IntPtr, Unit>
    {
      public Constructs.IRContext irContext;

      internal CompilerIdentWriter(Constructs.IRContext irContext)
      {
        this.irContext = irContext;
      }

      /// <summary>
      /// Operands are an i32 constant, a metadata string, and a second i32 constant, in that order.
      /// Every value comes from embedded data or the string pool, not from captured fields.
      /// </summary>
      public override Unit Invoke(IntPtr llvmModule)
      {
        IntPtr intType;
        var llvm = this.irContext.LLVM;
        intType = LLVMInterop.Int32TypeInContext.Value.Invoke(llvm);
        List<IntPtr> operands = new List<IntPtr>();
        // The constant is read as a 64-bit value and cast to ulong for ConstInt, even though its
        // type is i32.
        operands.Add(LLVMInterop.ConstInt.Value.Invoke(intType, (ulong)Licensing.EmbeddedData.ReadInt64(122523), Licensing.EmbeddedData.ReadInt32(122531)));
        List<IntPtr> list = operands;
        llvm = this.irContext.LLVM;
        // MDStringInContext receives the string and a length read separately from embedded data.
        // The length is not computed from the string.
        list.Add(LLVMInterop.MDStringInContext.Value.Invoke(llvm, Licensing.StringPool.ReadString(82791), (uint)Licensing.EmbeddedData.ReadInt32(122535)));
        operands.Add(LLVMInterop.ConstInt.Value.Invoke(intType, (ulong)Licensing.EmbeddedData.ReadInt64(122539), Licensing.EmbeddedData.ReadInt32(122547)));
        IntPtr[] array = operands.ToArray();
        // The llvm variable now holds the node handle that is appended below.
        llvm = LLVMInterop.LLVMMDNodeInContextEx(this.irContext.LLVM, array);
        LLVMInterop.AddNamedMetadataOperand.Value.Invoke(llvmModule, Licensing.StringPool.ReadString(82828), llvm);
        return null;
      }
    }

    /// <summary>
    /// Returns its argument unchanged, so a finished string passes through as is.
    /// </summary>
    [Serializable]
    internal class IdentityString1 : FSharpFunc<string, string>
    {
      internal IdentityString1() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Disposes the LLVM module whose handle it receives. The handle must not be used after this
    /// call.
    /// </summary>
    [Serializable]
    internal class ContextInitAction : FSharpFunc<IntPtr, Unit>
    {
      internal ContextInitAction() { }

      public override Unit Invoke(IntPtr llvm)
      {
        LLVMInterop.DisposeModule.Value.Invoke(llvm);
        return null;
      }
    }

    /// <summary>
    /// Captures a module name and creates a module with that name in the context it receives.
    /// ContextInitAction disposes such a handle.
    /// </summary>
    [Serializable]
    internal class ModuleCreator : FSharpFunc<IntPtr, IntPtr>
    {
      public string moduleName;

      internal ModuleCreator(string moduleName)
      {
        this.moduleName = moduleName;
      }

      public override IntPtr Invoke(IntPtr llvmContext)
      {
        // Argument order here is name first, then context.
        return LLVMInterop.ModuleCreateWithNameInContext.Value.Invoke(this.moduleName, llvmContext);
      }
    }

    [Serializable]
    internal class IdentityString2 : FSharpFunc<string, string>
    {
      internal IdentityString2() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Disposes the IR builder whose handle it receives.
    /// </summary>
    [Serializable]
    internal class ContextFlushAction : FSharpFunc<IntPtr, Unit>
    {
      internal ContextFlushAction() { }

      public override Unit Invoke(IntPtr llvm)
      {
        LLVMInterop.DisposeBuilder.Value.Invoke(llvm);
        return null;
      }
    }

    /// <summary>
    /// Creates an IR builder in the given context. ContextFlushAction disposes such a builder.
    /// </summary>
    [Serializable]
    internal class ContextValueGetter1 : FSharpFunc<IntPtr, IntPtr>
    {
      internal ContextValueGetter1() { }

      public override IntPtr Invoke(IntPtr llvmContext)
      {
        return LLVMInterop.CreateBuilderInContext.Value.Invoke(llvmContext);
      }
    }

    [Serializable]
    internal class IdentityString3 : FSharpFunc<string, string>
    {
      internal IdentityString3() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Disposes the debug-info builder whose handle it receives.
    /// </summary>
    [Serializable]
    internal class ContextDisposeAction : FSharpFunc<IntPtr, Unit>
    {
      internal ContextDisposeAction() { }

      public override Unit Invoke(IntPtr llvm)
      {
        LLVMInterop.DisposeDIBuilder.Value.Invoke(llvm);
        return null;
      }
    }

    /// <summary>
    /// Creates a debug-info builder for the module handle it receives. ContextDisposeAction
    /// disposes it.
    /// </summary>
    [Serializable]
    internal class ModuleHandleGetter : FSharpFunc<IntPtr, IntPtr>
    {
      internal ModuleHandleGetter() { }

      public override IntPtr Invoke(IntPtr llvmModule)
      {
        return LLVMInterop.CreateDIBuilder.Value.Invoke(llvmModule);
      }
    }

    [Serializable]
    internal class IdentityString4 : FSharpFunc<string, string>
    {
      internal IdentityString4() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Operators.FailWith throws an exception carrying the message, so this never returns. The
    /// IntPtr result type only lets it stand where a handle-returning function is expected.
    /// </summary>
    [Serializable]
    internal class FailWithHandle : FSharpFunc<string, IntPtr>
    {
      internal FailWithHandle() { }

      public override IntPtr Invoke(string message)
      {
        return Operators.FailWith<IntPtr>(message);
      }
    }

    /// <summary>
    /// Captures an IR function value and a block name, and appends a basic block with that name to
    /// the function in the context it receives.
    /// </summary>
    [Serializable]
    internal class NamedValueFactory : FSharpFunc<IntPtr, IntPtr>
    {
      public Constructs.IRValue irFunctionPointer;

      public string name;

      internal NamedValueFactory(Constructs.IRValue irFunctionPointer, string name)
      {
        this.irFunctionPointer = irFunctionPointer;
        this.name = name;
      }

      /// <summary>
      /// The result is the handle of the new basic block.
      /// </summary>
      public override IntPtr Invoke(IntPtr llvmContext)
      {
        var irFunctionPointer = this.irFunctionPointer;
        // The function's LLVM handle is read when Invoke runs, not when the closure is built.
        var llvm = irFunctionPointer.LLVM;
        return LLVMInterop.AppendBasicBlockInContext.Value.Invoke(llvmContext, llvm, this.name);
      }
    }

    /// <summary>
    /// Always throws System.Exception with the given message; no Unit value is ever produced.
    /// </summary>
    [Serializable]
    internal class ThrowOnMessage1 : FSharpFunc<string, Unit>
    {
      internal ThrowOnMessage1() { }

      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    [Serializable]
    internal class ThrowOnMessage2 : FSharpFunc<string, Unit>
    {
      internal ThrowOnMessage2() { }

      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    [Serializable]
    internal class ThrowOnMessage3 : FSharpFunc<string, Unit>
    {
      internal ThrowOnMessage3() { }

      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Forwards its int argument to the captured function and returns that function's result.
    /// </summary>
    [Serializable]
    internal class ForwardingIntAction1 : FSharpFunc<int, Unit>
    {
      /// <summary>
      /// DebuggerBrowsable Never hides this field from debugger variable views.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> innerFunc;

      internal ForwardingIntAction1(FSharpFunc<int, Unit> innerFunc)
      {
        this.innerFunc = innerFunc;
      }

      public override Unit Invoke(int arg20)
      {
        return this.innerFunc.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried two-int action. For ints a and b, Invoke(a).Invoke(b) gives the same result as
    /// outerFunc.Invoke(a).Invoke(b).
    /// </summary>
    [Serializable]
    internal class CurriedIntAction1 : FSharpFunc<int, FSharpFunc<int, Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, Unit>> outerFunc;

      internal CurriedIntAction1(FSharpFunc<int, FSharpFunc<int, Unit>> outerFunc)
      {
        this.outerFunc = outerFunc;
      }

      public override FSharpFunc<int, Unit> Invoke(int arg10)
      {
        // The outer function runs as soon as the first int is applied, not when the second
        // arrives.
        var fsClosure = this.outerFunc.Invoke(arg10);
        // The result is wrapped in ForwardingIntAction1, which only forwards the second int.
        return new Constructs.ForwardingIntAction1(fsClosure);
      }
    }

    [Serializable]
    internal class ThrowOnMessage4 : FSharpFunc<string, Unit>
    {
      internal ThrowOnMessage4() { }

      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Same forwarding as ForwardingIntAction1: passes its int to the captured function.
    /// </summary>
    [Serializable]
    internal class ForwardingIntAction2 : FSharpFunc<int, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> innerFunc;

      internal ForwardingIntAction2(FSharpFunc<int, Unit> innerFunc)
      {
        this.innerFunc = innerFunc;
      }

      public override Unit Invoke(int arg20)
      {
        return this.innerFunc.Invoke(arg20);
      }
    }

    /// <summary>
    /// Same shape as CurriedIntAction1: it applies the first int now and wraps the resulting
    /// function in ForwardingIntAction2.
    /// </summary>
    [Serializable]
    internal class CurriedIntAction2 : FSharpFunc<int, FSharpFunc<int, Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, Unit>> outerFunc;

      internal CurriedIntAction2(FSharpFunc<int, FSharpFunc<int, Unit>> outerFunc)
      {
        this.outerFunc = outerFunc;
      }

      public override FSharpFunc<int, Unit> Invoke(int arg10)
      {
        var fsClosure = this.outerFunc.Invoke(arg10);
        return new Constructs.ForwardingIntAction2(fsClosure);
      }
    }

    /// <summary>
    /// Always throws System.Exception with the given message.
    /// </summary>
    [Serializable]
    internal class ThrowOnMessage5 : FSharpFunc<string, Unit>
    {
      internal ThrowOnMessage5() { }

      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Forwards its int argument to the captured function.
    /// </summary>
    [Serializable]
    internal class ForwardingIntAction3 : FSharpFunc<int, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> innerFunc;

      internal ForwardingIntAction3(FSharpFunc<int, Unit> innerFunc)
      {
        this.innerFunc = innerFunc;
      }

      public override Unit Invoke(int arg20)
      {
        return this.innerFunc.Invoke(arg20);
      }
    }

    /// <summary>
    /// Applies the first int to outerFunc and wraps the resulting function in ForwardingIntAction3.
    /// </summary>
    [Serializable]
    internal class CurriedIntAction3 : FSharpFunc<int, FSharpFunc<int, Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, Unit>> outerFunc;

      internal CurriedIntAction3(FSharpFunc<int, FSharpFunc<int, Unit>> outerFunc)
      {
        this.outerFunc = outerFunc;
      }

      public override FSharpFunc<int, Unit> Invoke(int arg10)
      {
        var fsClosure = this.outerFunc.Invoke(arg10);
        return new Constructs.ForwardingIntAction3(fsClosure);
      }
    }

    /// <summary>
    /// Identity on strings; the input is returned unchanged.
    /// </summary>
    [Serializable]
    internal class IdentityString5 : FSharpFunc<string, string>
    {
      internal IdentityString5() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Forwards an int to the captured int-to-string function.
    /// </summary>
    [Serializable]
    internal class ForwardingIntString1 : FSharpFunc<int, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> innerFunc;

      internal ForwardingIntString1(FSharpFunc<int, string> innerFunc)
      {
        this.innerFunc = innerFunc;
      }

      public override string Invoke(int arg20)
      {
        return this.innerFunc.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried two-int-to-string function. Invoke(a).Invoke(b) equals
    /// outerFunc.Invoke(a).Invoke(b), with the first step run immediately.
    /// </summary>
    [Serializable]
    internal class CurriedIntString1 : FSharpFunc<int, FSharpFunc<int, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, string>> outerFunc;

      internal CurriedIntString1(FSharpFunc<int, FSharpFunc<int, string>> outerFunc)
      {
        this.outerFunc = outerFunc;
      }

      public override FSharpFunc<int, string> Invoke(int arg10)
      {
        var fsClosure = this.outerFunc.Invoke(arg10);
        return new Constructs.ForwardingIntString1(fsClosure);
      }
    }

    [Serializable]
    internal class IdentityString6 : FSharpFunc<string, string>
    {
      internal IdentityString6() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Last link of the three-int chain built by CurriedIntString3: forwards the third int.
    /// </summary>
    [Serializable]
    internal class ForwardingIntString2 : FSharpFunc<int, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> innermostFunc;

      internal ForwardingIntString2(FSharpFunc<int, string> innermostFunc)
      {
        this.innermostFunc = innermostFunc;
      }

      public override string Invoke(int arg30)
      {
        return this.innermostFunc.Invoke(arg30);
      }
    }

    /// <summary>
    /// Middle link of the three-int chain: applies the second int and wraps the result in
    /// ForwardingIntString2.
    /// </summary>
    [Serializable]
    internal class CurriedIntString2 : FSharpFunc<int, FSharpFunc<int, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, string>> innerFunc;

      internal CurriedIntString2(FSharpFunc<int, FSharpFunc<int, string>> innerFunc)
      {
        this.innerFunc = innerFunc;
      }

      public override FSharpFunc<int, string> Invoke(int arg20)
      {
        var fsClosure = this.innerFunc.Invoke(arg20);
        return new Constructs.ForwardingIntString2(fsClosure);
      }
    }

    /// <summary>
    /// Curried three-int-to-string function. For ints a, b, c, Invoke(a).Invoke(b).Invoke(c) equals
    /// outerFunc.Invoke(a).Invoke(b).Invoke(c), with each step run as its argument arrives.
    /// </summary>
    [Serializable]
    internal class CurriedIntString3 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> outerFunc;

      internal CurriedIntString3(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> outerFunc)
      {
        this.outerFunc = outerFunc;
      }

      public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int arg10)
      {
        var fsClosure = this.outerFunc.Invoke(arg10);
        // Wraps the partial result so the next two ints pass through CurriedIntString2 and then
        // ForwardingIntString2.
        return new Constructs.CurriedIntString2(fsClosure);
      }
    }

    /// <summary>
    /// Returns the LLVM void type of the given context.
    /// </summary>
    [Serializable]
    internal class ContextValueGetter2 : FSharpFunc<IntPtr, IntPtr>
    {
      internal ContextValueGetter2() { }

      public override IntPtr Invoke(IntPtr llvmContext)
      {
        return LLVMInterop.VoidTypeInContext.Value.Invoke(llvmContext);
      }
    }

    /// <summary>
    /// Returns the LLVM one-bit integer type of the given context.
    /// </summary>
    [Serializable]
    internal class ContextValueGetter3 : FSharpFunc<IntPtr, IntPtr>
    {
      internal ContextValueGetter3() { }

      public override IntPtr Invoke(IntPtr llvmContext)
      {
        return LLVMInterop.Int1TypeInContext.Value.Invoke(llvmContext);
      }
    }

    /// <summary>
    /// Returns the LLVM Int8 type of the given context.
    /// </summary>
    [Serializable]
    internal class ContextValueGetter4 : FSharpFunc<IntPtr, IntPtr>
    {
      internal ContextValueGetter4() { }

      public override IntPtr Invoke(IntPtr llvmContext)
      {
        return LLVMInterop.Int8TypeInContext.Value.Invoke(llvmContext);
      }
    }

    /// <summary>
    /// Throws with the given message via FailWith and never returns. IntegerTypeHandleGetter uses
    /// it as the continuation for its error text.
    /// </summary>
    [Serializable]
    internal class FailWithStringHandle : FSharpFunc<string, IntPtr>
    {
      internal FailWithStringHandle() { }

      public override IntPtr Invoke(string message)
      {
        return Operators.FailWith<IntPtr>(message);
      }
    }

    /// <summary>
    /// Maps an IR integer type to an LLVM integer type handle by comparing its bit width with four
    /// widths read from embedded data, in order. A width matching none of them makes it throw.
    /// </summary>
    [Serializable]
    internal class IntegerTypeHandleGetter : FSharpFunc<IntPtr, IntPtr>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Constructs.IRIntegerType @this;

      internal IntegerTypeHandleGetter(Constructs.IRIntegerType integerType)
      {
        this.@this = integerType;
      }

      /// <summary>
      /// Widths are checked in a fixed order: Int8, Int16, Int32, Int64. The first match decides.
      /// </summary>
      public override IntPtr Invoke(IntPtr llvmContext)
      {
        // The bit width is read from the captured type at call time.
        var bits = this.@this.bits;
        // Subtracting and switching on zero is a plain equality test of bits against the stored
        // width.
        switch (bits - Licensing.EmbeddedData.ReadInt32(122551))
        {
          case 0:
            // This is the same LLVMInterop.Int8TypeInContext call that ContextValueGetter4 makes.
            return LLVMInterop.Int8TypeInContext.Value.Invoke(llvmContext);

          default:
            switch (bits - Licensing.EmbeddedData.ReadInt32(122555))
            {
              case 0:
                return LLVMInterop.Int16TypeInContext.Value.Invoke(llvmContext);

              default:
                switch (bits - Licensing.EmbeddedData.ReadInt32(122559))
                {
                  case 0:
                    return LLVMInterop.Int32TypeInContext.Value.Invoke(llvmContext);

                  default:
                    switch (bits - Licensing.EmbeddedData.ReadInt32(122563))
                    {
                      case 0:
                        return LLVMInterop.Int64TypeInContext.Value.Invoke(llvmContext);

                      default:
                        // The format string from the string pool takes one int, the bit width, and
                        // yields IntPtr through its continuation.
                        var thisFormat = new PrintfFormat<FSharpFunc<int, IntPtr>, Unit, string, IntPtr, int>(Licensing.StringPool.ReadString(82863));
                        var k = new Constructs.FailWithStringHandle();
                        // The width is formatted into the message, which then goes to
                        // FailWithStringHandle. So an unsupported width raises an exception
                        // instead of returning a handle.
                        return PrintfModule.PrintFormatToStringThen<IntPtr, FSharpFunc<int, IntPtr>>(k, thisFormat).Invoke(this.@this.bits);
                    }
                }
            }
        }
      }
    }

    [Serializable]
    internal class IdentityString7 : FSharpFunc<string, string>
    {
      internal IdentityString7() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Always throws System.Exception with the message; the string-and-uint tuple in its type is
    /// never returned.
    /// </summary>
    [Serializable]
    internal class IntegerDebugTypeFormatter : FSharpFunc<string, Tuple<string, uint>>
    {
      internal IntegerDebugTypeFormatter() { }

      public override Tuple<string, uint> Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Maps an IR floating-point type to an LLVM float or double type handle.
    /// </summary>
    [Serializable]
    internal class FloatingPointHandleGetter : FSharpFunc<IntPtr, IntPtr>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Constructs.IRFloatingPointType @this;

      internal FloatingPointHandleGetter(Constructs.IRFloatingPointType floatingPointType)
      {
        this.@this = floatingPointType;
      }

      public override IntPtr Invoke(IntPtr llvmContext)
      {
        // Only one union tag, read from embedded data, selects the float type.
        if (this.@this.kind.Tag == Licensing.EmbeddedData.ReadInt32(122567))
        {
          return LLVMInterop.FloatTypeInContext.Value.Invoke(llvmContext);
        }
        else
        {
          // Any other tag selects the double type, so there are exactly two outcomes.
          return LLVMInterop.DoubleTypeInContext.Value.Invoke(llvmContext);
        }
      }
    }

    /// <summary>
    /// Identity on strings: returns its argument unchanged.
    /// </summary>
    [Serializable]
    internal class FloatingPointNameFormatter : FSharpFunc<string, string>
    {
      internal FloatingPointNameFormatter() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Builds an LLVM array type from the captured IR array type's element storage type and length.
    /// The argument it receives is ignored.
    /// </summary>
    [Serializable]
    internal class ArrayTypeHandleGetter : FSharpFunc<IntPtr, IntPtr>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Constructs.IRArrayType @this;

      internal ArrayTypeHandleGetter(Constructs.IRArrayType arrayType)
      {
        this.@this = arrayType;
      }

      public override IntPtr Invoke(IntPtr _arg1)
      {
        var irArrayType = this.@this;
        // StorageLLVM of the element type is used as the array element, not its LLVM handle.
        var storageLLVM = irArrayType.elementType.StorageLLVM;
        // In an unchecked context a negative length wraps here, e.g. -1 becomes 4294967295.
        var length = (uint)irArrayType.length;
        return LLVMInterop.ArrayType.Value.Invoke(storageLLVM, length);
      }
    }

    /// <summary>
    /// Identity on strings.
    /// </summary>
    [Serializable]
    internal class ArrayTypeFormatter : FSharpFunc<string, string>
    {
      internal ArrayTypeFormatter() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Forwards an IRType to the captured IRType-to-string function.
    /// </summary>
    [Serializable]
    internal class ForwardingTypeString1 : FSharpFunc<IRType, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, string> innerFunc;

      internal ForwardingTypeString1(FSharpFunc<IRType, string> innerFunc)
      {
        this.innerFunc = innerFunc;
      }

      public override string Invoke(IRType arg20)
      {
        return this.innerFunc.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried int-then-IRType-to-string function. Invoke(n).Invoke(t) equals
    /// outerFunc.Invoke(n).Invoke(t), with the int applied at once.
    /// </summary>
    [Serializable]
    internal class ArrayTypeFormatClosure : FSharpFunc<int, FSharpFunc<IRType, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<IRType, string>> outerFunc;

      internal ArrayTypeFormatClosure(FSharpFunc<int, FSharpFunc<IRType, string>> outerFunc)
      {
        this.outerFunc = outerFunc;
      }

      public override FSharpFunc<IRType, string> Invoke(int arg10)
      {
        var fsClosure = this.outerFunc.Invoke(arg10);
        return new Constructs.ForwardingTypeString1(fsClosure);
      }
    }

    /// <summary>
    /// Identity on strings: returns its argument unchanged.
    /// </summary>
    [Serializable]
    internal class Array2DRowMajorFormatter : FSharpFunc<string, string>
    {
      internal Array2DRowMajorFormatter() { }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Forwards an IRType to the captured function as the last step of a curried chain.
    /// </summary>
    [Serializable]
    internal class ForwardingTypeString2 : FSharpFunc<IRType, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<IRType, string> innermostFunc;

      internal ForwardingTypeString2(FSharpFunc<IRType, string> innermostFunc)
      {
        this.innermostFunc = innermostFunc;
      }

      public override string Invoke(IRType arg30)
      {
        return this.innermostFunc.Invoke(arg30);
      }
    }

    [Serializable]
    internal partial class ApplyIntToTypeNameClosure : FSharpFunc<int, FSharpFunc<IRType, string>>
    {
      /// <summary>
      /// Curried function from an int to a function over IRType, hidden from debugger variable
      /// views.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<IRType, string>> Inner;
    }
  }
}
