/*
 * Closure classes used while translating IL method bodies into an LLVM-backed IR, each carrying
 * its captured state in public fields and doing its work in Invoke. MethodSourceInfoHandler runs
 * per instruction: it closes the instruction's ending scopes, updates the current source location,
 * then opens its new scopes. TryBuildInstruction applies a candidate builder to the captured
 * context, block and instruction. The parameter closures turn each ParameterInfo and its metadata
 * into a (name, CLR type, IR type, optional object) tuple, which the selector closures project
 * into variables, index/name pairs, IR types, objects and value-building functions. The binder and
 * adapter classes wrap each stage of a curried function so every partial application returns the
 * next wrapper.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
  public static partial class ILBuilders
  {
    internal partial class MethodSourceInfoHandler : FSharpFunc<IL.PDB.MethodSourceInfo, Unit>
    {
      /// <summary>
      /// Works in a fixed order: ending scopes are closed first, the location is then updated, and
      /// the instruction's new scopes are bound last, so the location change falls between the two
      /// scope changes.
      /// </summary>
      public override Unit Invoke(IL.PDB.MethodSourceInfo pdbMethod)
      {
        // Scopes are closed only when the instruction's DecScopes count is above the stored
        // threshold; otherwise this whole block is skipped.
        if (this.ilInstruction.DecScopes > EmbeddedData.ReadInt32(50727))
        {
          int decScope = EmbeddedData.ReadInt32(50731);
          int decScopes = this.ilInstruction.DecScopes;
          if (decScopes >= decScope)
          {
            // Each pass pops one hook-table scope and one debug-info block together, which keeps
            // the two nesting stacks at the same depth. The counter advances by a stored step
            // until it reaches decScopes plus a stored offset.
            do
            {
              this.ctx.HookTable._DecreaseScope();
              this.ctx.ModuleContext.CurrentIRFunctionBuildingContext.DecreaseDIBlock();
              decScope += EmbeddedData.ReadInt32(50735);
            }
            while (decScope != decScopes + EmbeddedData.ReadInt32(50739));
          }
        }
        // A null result means the IL offset has no entry in the method's source info, and the
        // current location is then left as it was.
        IL.PDB.SourceLocation instructionLocation = pdbMethod.GetInstructionLocation(this.ilInstruction.Offset);
        if (instructionLocation != null)
        {
          // hasLines is derived only from BeginLine and EndLine compared with stored values. The
          // current source location is replaced only when this test passes.
          bool hasLines = instructionLocation.BeginLine != EmbeddedData.ReadInt32(50743)
            ? (instructionLocation.EndLine == EmbeddedData.ReadInt32(50747) ? 1 : 0) == EmbeddedData.ReadInt32(50751)
            : EmbeddedData.ReadInt32(50755) != 0;
          if (hasLines)
            this.ctx.ModuleContext.UpdateSourceLocation(global::Alea.SourceLocation.NewQuotation(ILBuilders.SourceLocationExtension.ToQuotationLocation(instructionLocation)));
        }
        // When the instruction opens no more scopes than the stored bound, it returns without
        // binding any.
        if (this.ilInstruction.IncScopes.Count <= EmbeddedData.ReadInt32(50759))
          return null;
        List<IL.PDB.SourceScope> incScopes = this.ilInstruction.IncScopes;
        // Each new scope is handed, in list order, to a ScopeBinder built on the same context.
        SeqModule.Iterate<IL.PDB.SourceScope>(new ILBuilders.ScopeBinder(this.ctx), incScopes);
        return null;
      }
    }

    /// <summary>
    /// Holds a block builder, a function context and an instruction so that one candidate builder
    /// after another can be applied to the same arguments. Its result is the Some or None that the
    /// candidate returns.
    /// </summary>
    [global::System.Serializable]
    internal class TryBuildInstruction : FSharpFunc<FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, IL.Instruction>, FSharpOption<Unit>>, FSharpOption<Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public ILBuilders.CIRBasicBlockBuilder @this;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public ILBuilders.CIRFunctionBuildingContext ctx;
      public IL.Instruction ilInstruction;

      internal TryBuildInstruction(ILBuilders.CIRBasicBlockBuilder CIRBasicBlockBuilder_, ILBuilders.CIRFunctionBuildingContext CIRFunctionBuildingContext_, IL.Instruction Instruction_)
        : base()
      {
        this.@this = CIRBasicBlockBuilder_;
        this.ctx = CIRFunctionBuildingContext_;
        this.ilInstruction = Instruction_;
      }

      public override FSharpOption<Unit> Invoke(FSharpFunc<Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, IL.Instruction>, FSharpOption<Unit>> tryBuild)
      {
        // The tuple order is context, block, instruction, which is the order the candidate's
        // argument type declares.
        return tryBuild.Invoke(new Tuple<ILBuilders.CIRFunctionBuildingContext, ILBuilders.CIRBasicBlockBuilder, IL.Instruction>(this.ctx, this.@this, this.ilInstruction));
      }
    }

    /// <summary>
    /// Raises a plain System.Exception carrying the message and never returns; the Unit return type
    /// exists only to fit the FSharpFunc shape.
    /// </summary>
    [global::System.Serializable]
    internal class ExceptionThrower : FSharpFunc<string, Unit>
    {
      internal ExceptionThrower()
        : base()
      {
      }

      public override Unit Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Innermost stage of the int -&gt; int -&gt; OpCode -&gt; object -&gt; unit chain. It forwards
    /// the object to the wrapped function and returns that function's result.
    /// </summary>
    [global::System.Serializable]
    internal class ObjectActionAdapter : FSharpFunc<object, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<object, Unit> Inner;

      public override Unit Invoke(object arg40)
      {
        return this.Inner.Invoke(arg40);
      }

      internal ObjectActionAdapter(FSharpFunc<object, Unit> _arg3)
        : base()
      {
        this.Inner = _arg3;
      }
    }

    [global::System.Serializable]
    internal class OpCodeActionBinder : FSharpFunc<OpCode, FSharpFunc<object, Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<OpCode, FSharpFunc<object, Unit>> Inner;

      /// <summary>
      /// Applies the opcode to the wrapped function and wraps the partial result, so the caller
      /// gets a function that still takes the object.
      /// </summary>
      public override FSharpFunc<object, Unit> Invoke(OpCode arg30)
      {
        FSharpFunc<object, Unit> _arg3 = this.Inner.Invoke(arg30);
        return new ILBuilders.ObjectActionAdapter(_arg3);
      }

      internal OpCodeActionBinder(FSharpFunc<OpCode, FSharpFunc<object, Unit>> _arg2)
        : base()
      {
        this.Inner = _arg2;
      }
    }

    [global::System.Serializable]
    internal class IntOpCodeBinder : FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<object, Unit>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<object, Unit>>> Inner;

      /// <summary>
      /// Same pattern as the other binders, one stage further out: the int is applied and the
      /// remainder is wrapped in an OpCodeActionBinder.
      /// </summary>
      public override FSharpFunc<OpCode, FSharpFunc<object, Unit>> Invoke(int arg20)
      {
        FSharpFunc<OpCode, FSharpFunc<object, Unit>> _arg2 = this.Inner.Invoke(arg20);
        return new ILBuilders.OpCodeActionBinder(_arg2);
      }

      internal IntOpCodeBinder(FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<object, Unit>>> _arg1)
        : base()
      {
        this.Inner = _arg1;
      }
    }

    /// <summary>
    /// Outermost stage of the four-argument chain. Applying a first int yields an IntOpCodeBinder,
    /// then an OpCodeActionBinder, then an ObjectActionAdapter, and the call lands on the wrapped
    /// function only once the object is supplied.
    /// </summary>
    [global::System.Serializable]
    internal class IntPairOpCodeBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<object, Unit>>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<object, Unit>>>> Inner;

      public override FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<object, Unit>>> Invoke(int arg10)
      {
        FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<object, Unit>>> _arg1 = this.Inner.Invoke(arg10);
        return new ILBuilders.IntOpCodeBinder(_arg1);
      }

      internal IntPairOpCodeBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<object, Unit>>>> _arg0)
        : base()
      {
        this.Inner = _arg0;
      }
    }

    /// <summary>
    /// Fails through F# core's failwith, which also raises System.Exception with the given message.
    /// </summary>
    [global::System.Serializable]
    internal class FailWithAction : FSharpFunc<string, Unit>
    {
      internal FailWithAction()
        : base()
      {
      }

      public override Unit Invoke(string message)
      {
        return Operators.FailWith<Unit>(message);
      }
    }

    /// <summary>
    /// Tags the terminator of the block currently being built with a debug location taken from the
    /// end of the source range.
    /// </summary>
    [global::System.Serializable]
    internal class BlockEndTagger : FSharpFunc<IL.PDB.MethodSourceInfo, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public ILBuilders.CIRBasicBlockBuilder @this;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public ILBuilders.CIRFunctionBuildingContext ctx;

      internal BlockEndTagger(ILBuilders.CIRBasicBlockBuilder CIRBasicBlockBuilder_, ILBuilders.CIRFunctionBuildingContext CIRFunctionBuildingContext_)
        : base()
      {
        this.@this = CIRBasicBlockBuilder_;
        this.ctx = CIRFunctionBuildingContext_;
      }

      public override Unit Invoke(IL.PDB.MethodSourceInfo pdbMethod)
      {
        nint basicBlock = this.@this.irBasicBlock.LLVM;
        // Reads the terminator through the LLVM interop binding; a block with no terminator yet
        // gives back a handle equal to the stored value checked next.
        nint valFunc = LLVMInterop.GetBasicBlockTerminator.Value.Invoke(basicBlock);
        // Tagging happens only when a terminator handle was returned, and the stored integer is
        // passed to the tagging call as its optional argument.
        if (valFunc != (nint) EmbeddedData.ReadInt64(50763))
          Builders.IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(this.ctx.ModuleContext, valFunc, FSharpOption<int>.Some(EmbeddedData.ReadInt32(50771)));
        return null;
      }
    }

    /// <summary>
    /// Final stage of the string -&gt; int -&gt; unit chain: it forwards the int to the wrapped
    /// function.
    /// </summary>
    [global::System.Serializable]
    internal class IntActionAdapter : FSharpFunc<int, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<int, Unit> Inner;

      public override Unit Invoke(int arg20)
      {
        return this.Inner.Invoke(arg20);
      }

      internal IntActionAdapter(FSharpFunc<int, Unit> _arg1)
        : base()
      {
        this.Inner = _arg1;
      }
    }

    /// <summary>
    /// Applies the string to the wrapped function and wraps what is left in an IntActionAdapter, so
    /// the int can be supplied later.
    /// </summary>
    [global::System.Serializable]
    internal class StringIntActionBinder : FSharpFunc<string, FSharpFunc<int, Unit>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, Unit>> Inner;

      public override FSharpFunc<int, Unit> Invoke(string arg10)
      {
        FSharpFunc<int, Unit> _arg1 = this.Inner.Invoke(arg10);
        return new ILBuilders.IntActionAdapter(_arg1);
      }

      internal StringIntActionBinder(FSharpFunc<string, FSharpFunc<int, Unit>> _arg0)
        : base()
      {
        this.Inner = _arg0;
      }
    }

    /// <summary>
    /// Returns its argument unchanged. This is the shape a printf "then" continuation takes when
    /// the formatted string is wanted as is.
    /// </summary>
    [global::System.Serializable]
    internal class MethodDescriptionFormatIdentity : FSharpFunc<string, string>
    {
      internal MethodDescriptionFormatIdentity()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Final stage of the Type -&gt; MethodInfo -&gt; string chain; it forwards the MethodInfo to
    /// the wrapped function.
    /// </summary>
    [global::System.Serializable]
    internal class MethodInfoNameAdapter : FSharpFunc<MethodInfo, string>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<MethodInfo, string> Inner;

      public override string Invoke(MethodInfo arg20)
      {
        return this.Inner.Invoke(arg20);
      }

      internal MethodInfoNameAdapter(FSharpFunc<MethodInfo, string> _arg1)
        : base()
      {
        this.Inner = _arg1;
      }
    }

    /// <summary>
    /// Applies the Type and wraps the partial result in a MethodInfoNameAdapter.
    /// </summary>
    [global::System.Serializable]
    internal class TypeMethodNameBinder : FSharpFunc<Type, FSharpFunc<MethodInfo, string>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Type, FSharpFunc<MethodInfo, string>> Inner;

      public override FSharpFunc<MethodInfo, string> Invoke(Type arg10)
      {
        FSharpFunc<MethodInfo, string> _arg1 = this.Inner.Invoke(arg10);
        return new ILBuilders.MethodInfoNameAdapter(_arg1);
      }

      internal TypeMethodNameBinder(FSharpFunc<Type, FSharpFunc<MethodInfo, string>> _arg0)
        : base()
      {
        this.Inner = _arg0;
      }
    }

    /// <summary>
    /// Gives the source location recorded at a fixed stored IL offset, converted to the quotation
    /// form of location.
    /// </summary>
    [global::System.Serializable]
    internal class EntrySourceLocationProvider : FSharpFunc<IL.PDB.MethodSourceInfo, SourceLocation>
    {
      internal EntrySourceLocationProvider()
        : base()
      {
      }

      public override SourceLocation Invoke(IL.PDB.MethodSourceInfo pdbMethod)
      {
        IL.PDB.SourceLocation instructionLocation = pdbMethod.GetInstructionLocation(EmbeddedData.ReadInt32(50775));
        return global::Alea.SourceLocation.NewQuotation(ILBuilders.SourceLocationExtension.ToQuotationLocation(instructionLocation));
      }
    }

    /// <summary>
    /// Pushes each location it receives onto the captured module context's source-location stack.
    /// </summary>
    [global::System.Serializable]
    internal class SourceLocationPusher : FSharpFunc<SourceLocation, Unit>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public IRModuleBuildingContext objectArg;

      public override Unit Invoke(SourceLocation arg00)
      {
        this.objectArg.PushSourceLocation(arg00);
        return null;
      }

      internal SourceLocationPusher(IRModuleBuildingContext _arg2)
        : base()
      {
        this.objectArg = _arg2;
      }
    }

    [global::System.Serializable]
    internal class IdentityFormatter : FSharpFunc<string, string>
    {
      internal IdentityFormatter()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return Operators.Identity<string>(x);
      }
    }

    /// <summary>
    /// Thunk for a lazy value. Each call builds a new Some around the captured object exactly as
    /// held, so a null object still gives a non-empty option.
    /// </summary>
    [global::System.Serializable]
    internal class LazyOptionalObject : FSharpFunc<Unit, FSharpOption<object>>
    {
      public object obj;

      public override FSharpOption<object> Invoke(Unit unitVar)
      {
        return new FSharpOption<object>(this.obj);
      }

      internal LazyOptionalObject(object _arg2)
        : base()
      {
        this.obj = _arg2;
      }
    }

    /// <summary>
    /// Three-argument closure called with a parameter's position, its ParameterInfo and its
    /// metadata. It returns the tuple that the selector closures below take apart.
    /// </summary>
    [global::System.Serializable]
    internal class ParameterDescriptorBuilder : OptimizedClosures.FSharpFunc<int, ParameterInfo, ILBuilders.ILFunctionParameterMetadata, Tuple<string, Type, Constructs.IRType, FSharpOption<object>>>
    {
      /// <summary>
      /// The builder whose ctx is passed to the IR type builder for by-object parameters.
      /// </summary>
      public ILBuilders.CIRFunctionBuilder @this;

      internal ParameterDescriptorBuilder(ILBuilders.CIRFunctionBuilder CIRFunctionBuilder_)
        : base()
      {
        this.@this = CIRFunctionBuilder_;
      }

      public override Tuple<string, Type, Constructs.IRType, FSharpOption<object>> Invoke(int i, ParameterInfo paramInfo, ILBuilders.ILFunctionParameterMetadata parameter)
      {
        string paramName = paramInfo.Name;
        string str1;
        // A null or empty parameter name is replaced by a name formatted from the position. For
        // example, the parameter at index 2 gets the pooled format applied to 2.
        if (paramName == null || string.Equals(paramName, ""))
        {
          PrintfFormat<FSharpFunc<int, string>, Unit, string, string> format = new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(StringPool.ReadString(54047));
          // IdentityFormatter is the continuation here, so the formatter returns the formatted
          // string with no further change.
          str1 = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new ILBuilders.IdentityFormatter(), format).Invoke(i);
        }
        else
        {
          // A given name that starts with the pooled prefix is rejected by throwing; any other
          // name is used as given.
          if (paramName.StartsWith(StringPool.ReadString(54072)))
            throw new Exception(StringPool.ReadString(54085));
          str1 = paramName;
        }
        string str2 = str1;
        Type type = paramInfo.ParameterType;
        Tuple<Constructs.IRType, FSharpOption<object>> typeAndObject;
        // A by-IR-value parameter takes its IR type and its attached object option straight from
        // the existing value, with no type building.
        if (parameter is ILBuilders.ILFunctionParameterMetadata.ByIRValue)
        {
          ILBuilders.ILFunctionParameterMetadata.ByIRValue byIrValue = (ILBuilders.ILFunctionParameterMetadata.ByIRValue) parameter;
          Constructs.IRValue irValue = byIrValue.item;
          typeAndObject = new Tuple<Constructs.IRType, FSharpOption<object>>(irValue.Type, irValue.Properties3.TryObject);
        }
        else
        {
          // Every case other than ByIRValue is cast to ByObject, so an input of any other kind
          // would fail here with an InvalidCastException.
          ILBuilders.ILFunctionParameterMetadata.ByObject byObject = (ILBuilders.ILFunctionParameterMetadata.ByObject) parameter;
          object obj = byObject.item;
          // The IR type is built from the CLR parameter type, and the lazy thunk lets the type
          // builder fetch the object only if it needs it.
          Constructs.IRType irType = Builders.IRTypeBuilder.Instance.Build(this.@this.ctx, type, LazyExtensions.Create<FSharpOption<object>>(new ILBuilders.LazyOptionalObject(obj)));
          typeAndObject = new Tuple<Constructs.IRType, FSharpOption<object>>(irType, FSharpOption<object>.Some(obj));
        }
        // The intermediate pair is flattened into the four-item tuple: name, CLR type, IR type,
        // object option.
        return new Tuple<string, Type, Constructs.IRType, FSharpOption<object>>(str2, type, typeAndObject.Item1, typeAndObject.Item2);
      }
    }

    /// <summary>
    /// Behaves the same as LazyOptionalObject: it always returns a new Some around the captured
    /// object.
    /// </summary>
    [global::System.Serializable]
    internal class LazyOptionalObjectThunk : FSharpFunc<Unit, FSharpOption<object>>
    {
      public object obj;

      public override FSharpOption<object> Invoke(Unit unitVar)
      {
        return new FSharpOption<object>(this.obj);
      }

      internal LazyOptionalObjectThunk(object _arg2)
        : base()
      {
        this.obj = _arg2;
      }
    }

    [global::System.Serializable]
    internal class ParameterVarFactory : FSharpFunc<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, FSharpVar>
    {
      internal ParameterVarFactory()
        : base()
      {
      }

      /// <summary>
      /// Builds a quotation variable from the name and CLR type only. Its mutability flag is true
      /// when the stored integer is non-zero.
      /// </summary>
      public override FSharpVar Invoke(Tuple<string, Type, Constructs.IRType, FSharpOption<object>> tupledArg)
      {
        string name = tupledArg.Item1;
        Type type = tupledArg.Item2;
        Constructs.IRType irType = tupledArg.Item3;
        FSharpOption<object> irObjectOpt = tupledArg.Item4;
        return new FSharpVar(name, type, FSharpOption<bool>.Some(EmbeddedData.ReadInt32(50779) != 0));
      }
    }

    [global::System.Serializable]
    internal class IndexedParameterNamer : OptimizedClosures.FSharpFunc<int, Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, Tuple<int, string>>
    {
      internal IndexedParameterNamer()
        : base()
      {
      }

      /// <summary>
      /// Pairs the position index with the parameter name; the types and the object are ignored.
      /// </summary>
      public override Tuple<int, string> Invoke(int i, Tuple<string, Type, Constructs.IRType, FSharpOption<object>> tupledArg)
      {
        string name = tupledArg.Item1;
        Type type = tupledArg.Item2;
        Constructs.IRType irType = tupledArg.Item3;
        FSharpOption<object> irObjectOpt = tupledArg.Item4;
        return new Tuple<int, string>(i, name);
      }
    }

    [global::System.Serializable]
    internal class ParameterIRTypeSelector : FSharpFunc<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, Constructs.IRType>
    {
      internal ParameterIRTypeSelector()
        : base()
      {
      }

      /// <summary>
      /// Projects the IR type out of a parameter tuple.
      /// </summary>
      public override Constructs.IRType Invoke(Tuple<string, Type, Constructs.IRType, FSharpOption<object>> tupledArg)
      {
        string name = tupledArg.Item1;
        Type type = tupledArg.Item2;
        Constructs.IRType irType = tupledArg.Item3;
        FSharpOption<object> irObjectOpt = tupledArg.Item4;
        return irType;
      }
    }

    [global::System.Serializable]
    internal class ParameterObjectSelector : FSharpFunc<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, FSharpOption<object>>
    {
      internal ParameterObjectSelector()
        : base()
      {
      }

      /// <summary>
      /// Projects the object option out of a parameter tuple; None comes through as null.
      /// </summary>
      public override FSharpOption<object> Invoke(Tuple<string, Type, Constructs.IRType, FSharpOption<object>> tupledArg)
      {
        string name = tupledArg.Item1;
        Type type = tupledArg.Item2;
        Constructs.IRType irType = tupledArg.Item3;
        return tupledArg.Item4;
      }
    }

    /// <summary>
    /// Value builder for parameters whose IR type carries a CLR object. It stands in a constant for
    /// the incoming value and carries the object on that constant.
    /// </summary>
    [global::System.Serializable]
    internal class ConstantObjectValueBuilder : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
    {
      public ILBuilders.CIRFunctionBuilder @this;
      public Constructs.IRType irType;
      public FSharpOption<object> irObjectOpt;

      public override Constructs.IRValue Invoke(Constructs.IRValue irValue)
      {
        // The incoming irValue is not used. A constant is built from the stored integer, and its
        // LLVM handle is rewrapped with the parameter's IR type.
        Constructs.IRValue constant = Builders.IRCommonInstructionBuilder.Instance.BuildConstant(this.@this.ctx, EmbeddedData.ReadInt32(50783));
        Constructs.IRValue irValue1 = new Constructs.IRValue(constant.LLVM, this.irType);
        // Value is read without a check; ParameterValueBuilderFactory creates this class only
        // after confirming that the option is present.
        object obj = this.irObjectOpt.Value;
        irValue1.Properties3.TryObject = FSharpOption<object>.Some(obj);
        return irValue1;
      }

      internal ConstantObjectValueBuilder(ILBuilders.CIRFunctionBuilder CIRFunctionBuilder_, Constructs.IRType IRType_, FSharpOption<object> FSharpOption_)
        : base()
      {
        this.@this = CIRFunctionBuilder_;
        this.irType = IRType_;
        this.irObjectOpt = FSharpOption_;
      }
    }

    /// <summary>
    /// Attaches the parameter's object, if there is one, to the incoming value and returns that
    /// same instance, mutated.
    /// </summary>
    [global::System.Serializable]
    internal class ObjectValueAttacher : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
    {
      public FSharpOption<object> irObjectOpt;

      public override Constructs.IRValue Invoke(Constructs.IRValue irValue)
      {
        // A value that already carries an object is rejected, so an object is never silently
        // overwritten.
        if (irValue.HasObject)
          throw new Exception(StringPool.ReadString(54156));
        // A None option is null here, so with no object the value passes through unchanged.
        if (this.irObjectOpt != null)
        {
          FSharpOption<object> irObjectOpt = this.irObjectOpt;
          object obj = irObjectOpt.Value;
          irValue.Properties3.TryObject = FSharpOption<object>.Some(obj);
        }
        return irValue;
      }

      internal ObjectValueAttacher(FSharpOption<object> _arg2)
        : base()
      {
        this.irObjectOpt = _arg2;
      }
    }

    [global::System.Serializable]
    internal class ParameterValueBuilderFactory : FSharpFunc<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>
    {
      public ILBuilders.CIRFunctionBuilder @this;

      /// <summary>
      /// Chooses how a parameter's incoming IR value is turned into the value the function body
      /// uses. An IR type that carries a CLR object requires an object, otherwise it throws, and
      /// uses ConstantObjectValueBuilder; every other type uses ObjectValueAttacher.
      /// </summary>
      public override FSharpFunc<Constructs.IRValue, Constructs.IRValue> Invoke(Tuple<string, Type, Constructs.IRType, FSharpOption<object>> tupledArg)
      {
        string name = tupledArg.Item1;
        Type type = tupledArg.Item2;
        Constructs.IRType irType = tupledArg.Item3;
        FSharpOption<object> irObjectOpt = tupledArg.Item4;
        // F# represents None as null, so the null checks here are checks for None.
        if (irType.TryCLRObject != null)
        {
          if (irObjectOpt == null)
            throw new Exception(StringPool.ReadString(54203));
          return new ILBuilders.ConstantObjectValueBuilder(this.@this, irType, irObjectOpt);
        }
        return new ILBuilders.ObjectValueAttacher(irObjectOpt);
      }

      internal ParameterValueBuilderFactory(ILBuilders.CIRFunctionBuilder CIRFunctionBuilder_)
        : base()
      {
        this.@this = CIRFunctionBuilder_;
      }
    }

    [global::System.Serializable]
    internal class IdentityStringConverter : FSharpFunc<string, string>
    {
      internal IdentityStringConverter()
        : base()
      {
      }

      /// <summary>
      /// Returns its argument unchanged through F# core's identity function.
      /// </summary>
      public override string Invoke(string x)
      {
        return Operators.Identity<string>(x);
      }
    }
  }
}
