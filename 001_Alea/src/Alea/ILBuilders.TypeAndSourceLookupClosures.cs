/*
 * Function objects for the F# runtime, used when an IL method is turned into IR. They cover small
 * curried closures that pass strings and type-trace arguments along one at a time, a converter
 * that turns by-ref arguments into pointers, an action that declares an IR variable for each IL
 * local, and a lazy sequence of candidate PDB paths with a lookup that decodes source info from a
 * path. LocalTypeBuildAction and MethodSourceInfoSelector both read state from a captured
 * CIRFunctionBuilder: its ctx and its methodInfo. The types line up so that each path from
 * PdbPathEnumerable can be passed to PdbSourceLookup, and any module info found can be mapped by
 * MethodSourceInfoSelector.
 */
namespace Alea
{
  public static partial class ILBuilders
  {
    /// <summary>
    /// A unit-to-unit closure that delays a side effect: until Invoke runs, irObject is left alone.
    /// Each call then sets Properties3.TryObject to Some(obj), replacing any earlier value, and
    /// returns null, which is how F# represents unit.
    /// </summary>
    [System.Serializable()]
    internal class SetTryObjectClosure : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
    {
      public Constructs.IRValue irObject;
      public object obj;

      internal SetTryObjectClosure(Constructs.IRValue irObject, object obj)
      {
        this.irObject = irObject;
        this.obj = obj;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit _arg1)
      {
        irObject.Properties3.TryObject = Microsoft.FSharp.Core.FSharpOption<object>.Some(obj);
        return null;
      }
    }

    /// <summary>
    /// A unit-to-unit function that does nothing; it returns null, the F# unit value.
    /// </summary>
    [System.Serializable()]
    internal class EmptyUnitFunction : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
    {
      internal EmptyUnitFunction()
      {
      }

      public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit _arg2)
      {
        return null;
      }
    }

    /// <summary>
    /// A continuation for PrintFormatToStringThen: it receives the finished message and raises it
    /// through FailWith, so Invoke never returns normally. The IRValue return type only lets the
    /// failure stand where an IRValue is expected.
    /// </summary>
    [System.Serializable()]
    internal class FailWithMessageFunction : Microsoft.FSharp.Core.FSharpFunc<string, Constructs.IRValue>
    {
      internal FailWithMessageFunction()
      {
      }

      public override Constructs.IRValue Invoke(string message)
      {
        return Microsoft.FSharp.Core.Operators.FailWith<Constructs.IRValue>(message);
      }
    }

    /// <summary>
    /// Maps a (parameter, argument) pair to the IR value that is actually passed for a call to
    /// methodInfo. Arguments for parameters that are not by-ref come back unchanged.
    /// </summary>
    [System.Serializable()]
    internal class ByRefParameterConverter : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<System.Reflection.ParameterInfo, Constructs.IRValue>, Constructs.IRValue>
    {
      public System.Reflection.MethodInfo methodInfo;

      internal ByRefParameterConverter(System.Reflection.MethodInfo methodInfo)
      {
        this.methodInfo = methodInfo;
      }

      public override Constructs.IRValue Invoke(System.Tuple<System.Reflection.ParameterInfo, Constructs.IRValue> tupledArg)
      {
        System.Reflection.ParameterInfo parameter = tupledArg.Item1;
        Constructs.IRValue value = tupledArg.Item2;
        // A by-ref parameter needs an address. Object-typed arguments are rejected with an error,
        // non-pointer values are replaced by a pointer to their storage, and values that are
        // already pointers pass through as they are.
        if (parameter.ParameterType.IsByRef)
        {
          Constructs.IRType valueType = value.Type;
          bool isObject;
          // For a dynamic type, whether the argument counts as an object comes from a value read
          // from Licensing.EmbeddedData, not from the type. Otherwise the argument counts as an
          // object exactly when its type has a CLR object form.
          if (valueType.TryDynamic != null)
          {
            isObject = Licensing.EmbeddedData.ReadInt32(50859) != 0;
          }
          else
          {
            isObject = valueType.TryCLRObject != null;
          }
          if (isObject)
          {
            // The format read from StringPool takes the MethodInfo as its single argument. The
            // formatted text goes to FailWithMessageFunction, which throws, so this branch ends in
            // an exception rather than a value.
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Constructs.IRValue, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Constructs.IRValue>>(
              new FailWithMessageFunction(),
              new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.Reflection.MethodInfo, Constructs.IRValue>, Microsoft.FSharp.Core.Unit, string, Constructs.IRValue, System.Reflection.MethodInfo>(Licensing.StringPool.ReadString(54345))).Invoke(methodInfo);
          }
          // Example: an int value reaching a ref int parameter has no pointer type, so
          // value.Reference.Pointer, the address of its storage, is returned. A value already
          // typed as a pointer is returned as is, so it is never wrapped twice.
          if (value.Type.TryPointer == null)
          {
            return value.Reference.Pointer;
          }
          return value;
        }
        return value;
      }
    }

    /// <summary>
    /// Returns its argument through Operators.Identity; null passes through unchanged.
    /// </summary>
    [System.Serializable()]
    internal class IdentityStringFunction4 : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal IdentityStringFunction4()
      {
      }

      public override string Invoke(string x)
      {
        return Microsoft.FSharp.Core.Operators.Identity<string>(x);
      }
    }

    /// <summary>
    /// Returns its argument unchanged, null included.
    /// </summary>
    [System.Serializable()]
    internal class PassThroughStringFunction : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal PassThroughStringFunction()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// The last stage of a three-argument curried string function: it hands the final string to the
    /// partly applied inner function and returns that function's result.
    /// </summary>
    [System.Serializable()]
    internal class ComposedStringFunction : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunction;

      internal ComposedStringFunction(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override string Invoke(string arg30)
      {
        return innerFunction.Invoke(arg30);
      }
    }

    /// <summary>
    /// The middle stage: it applies the inner function to the second string and wraps the resulting
    /// one-argument function in ComposedStringFunction.
    /// </summary>
    [System.Serializable()]
    internal class ComposedStringFunctionFactory : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunction;

      internal ComposedStringFunctionFactory(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg20)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, string> next = innerFunction.Invoke(arg20);
        return new ComposedStringFunction(next);
      }
    }

    /// <summary>
    /// The first stage of the chain. Example: calling it with "a", then "b", then "c" runs
    /// innerFunction("a"), then applies that result to "b", then applies the next result to "c".
    /// The output is what the wrapped function gives for ("a", "b", "c"), computed one argument at
    /// a time.
    /// </summary>
    [System.Serializable()]
    internal class ComposedStringFunctionCurried : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunction;

      internal ComposedStringFunctionCurried(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> next = innerFunction.Invoke(arg10);
        return new ComposedStringFunctionFactory(next);
      }
    }

    /// <summary>
    /// Returns its argument unchanged, null included.
    /// </summary>
    [System.Serializable()]
    internal class DefaultStringFunction : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal DefaultStringFunction()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// The last stage of a second three-stage curried string wrapper, built like
    /// ComposedStringFunction: it forwards the final string to the partly applied inner function.
    /// </summary>
    [System.Serializable()]
    internal class ComposedStringPartial : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunction;

      internal ComposedStringPartial(Microsoft.FSharp.Core.FSharpFunc<string, string> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override string Invoke(string arg30)
      {
        return innerFunction.Invoke(arg30);
      }
    }

    /// <summary>
    /// The middle stage: it applies the inner function to the second string and wraps the result in
    /// ComposedStringPartial.
    /// </summary>
    [System.Serializable()]
    internal class ComposedStringPartialFactory : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunction;

      internal ComposedStringPartialFactory(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg20)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, string> next = innerFunction.Invoke(arg20);
        return new ComposedStringPartial(next);
      }
    }

    /// <summary>
    /// The first stage: it applies the inner function to the first string and wraps the result in
    /// ComposedStringPartialFactory, so each later argument is supplied by a separate Invoke.
    /// </summary>
    [System.Serializable()]
    internal class ComposedStringPartialCurried : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunction;

      internal ComposedStringPartialCurried(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> next = innerFunction.Invoke(arg10);
        return new ComposedStringPartialFactory(next);
      }
    }

    /// <summary>
    /// A continuation that always throws System.Exception carrying the given message. The int
    /// return type only fits the expected signature; no value is ever returned.
    /// </summary>
    [System.Serializable()]
    internal class ThrowingIntFunction : Microsoft.FSharp.Core.FSharpFunc<string, int>
    {
      internal ThrowingIntFunction()
      {
      }

      public override int Invoke(string message)
      {
        throw new System.Exception(message);
      }
    }

    /// <summary>
    /// The continuation LocalTypeBuildAction passes to PrintFormatToStringThen, so the formatted
    /// local name comes back unchanged as a string.
    /// </summary>
    [System.Serializable()]
    internal class StringIdentityFunction : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      internal StringIdentityFunction()
      {
      }

      public override string Invoke(string x)
      {
        return Microsoft.FSharp.Core.Operators.Identity<string>(x);
      }
    }

    /// <summary>
    /// The last stage of the four-argument curried trace printer: it forwards the optional IR type,
    /// and the printer writes its line at this point.
    /// </summary>
    [System.Serializable()]
    internal class TypeOptionCallback : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit> innerFunction;

      internal TypeOptionCallback(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> arg40)
      {
        return innerFunction.Invoke(arg40);
      }
    }

    /// <summary>
    /// The third stage: it applies the printer to the IL System.Type and wraps the result in
    /// TypeOptionCallback.
    /// </summary>
    [System.Serializable()]
    internal class TypeCallbackFactory : Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>> innerFunction;

      internal TypeCallbackFactory(Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit> Invoke(System.Type arg30)
      {
        Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit> next = innerFunction.Invoke(arg30);
        return new TypeOptionCallback(next);
      }
    }

    /// <summary>
    /// The second stage: it applies the printer to the local's name and wraps the result in
    /// TypeCallbackFactory.
    /// </summary>
    [System.Serializable()]
    internal class NamedTypeCallbackFactory : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>> innerFunction;

      internal NamedTypeCallbackFactory(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>> Invoke(string arg20)
      {
        Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>> next = innerFunction.Invoke(arg20);
        return new TypeCallbackFactory(next);
      }
    }

    /// <summary>
    /// The outermost stage, taking the local's index. LocalTypeBuildAction wraps its printer in
    /// this type and supplies (index, name, IL type, optional IR type) in one InvokeFast call.
    /// </summary>
    [System.Serializable()]
    internal class IndexedNamedTypeCallbackFactory : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>>> innerFunction;

      internal IndexedNamedTypeCallbackFactory(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>> Invoke(int arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>> next = innerFunction.Invoke(arg10);
        return new NamedTypeCallbackFactory(next);
      }
    }

    /// <summary>
    /// A two-argument closure that declares one IL local, identified by index and CLR type, as a
    /// variable in the function being built by the captured builder. All IR work goes through that
    /// builder's ctx.
    /// </summary>
    [System.Serializable()]
    internal class LocalTypeBuildAction : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, System.Type, Microsoft.FSharp.Core.Unit>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Alea.ILBuilders.CIRFunctionBuilder @this;

      internal LocalTypeBuildAction(Alea.ILBuilders.CIRFunctionBuilder builder)
      {
        this.@this = builder;
      }

      public override Microsoft.FSharp.Core.Unit Invoke(int i, System.Type ilLocalType)
      {
        // The name is formatted once from a StringPool format that takes the index. It is reused
        // both for the trace line and as the FSharpVar name.
        string name = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>(
          new StringIdentityFunction(),
          new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(Licensing.StringPool.ReadString(50541))).Invoke(i);

        Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> irType;
        // Any exception from IRTypeBuilder is swallowed and leaves irType as None. A local whose
        // type cannot be built then gets no variable, and the rest of the build goes on.
        try
        {
          irType = Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>.Some(Builders.IRTypeBuilder.Instance.Build(this.@this.ctx, ilLocalType));
        }
        catch (System.Exception)
        {
          irType = null;
        }

        // The printer writes to Console.Out with a four-argument format and ends with a newline.
        // Tracing runs before the None check, so locals whose type failed are logged too, with
        // None as their IR type.
        if (Settings.Instance.Diagnostics.Trace)
        {
          Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> format =
            new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>>>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, System.Tuple<int, string, System.Type, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>(Licensing.StringPool.ReadString(54487));
          Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>>> printer =
            Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<System.Type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>>>>>(System.Console.Out, format);
          Microsoft.FSharp.Core.FSharpFunc<int, string>.InvokeFast<System.Type, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>, Microsoft.FSharp.Core.Unit>(new IndexedNamedTypeCallbackFactory(printer), i, name, ilLocalType, irType);
        }

        // None means the type could not be built, so nothing is declared.
        if (irType == null)
        {
          return null;
        }
        Constructs.IRType localType = irType.Value;
        // Only IR types with an LLVM representation get a variable; other types are skipped
        // without a message.
        if (localType.HasLLVM)
        {
          // The optional third FSharpVar argument, the mutable flag, comes from a value read from
          // Licensing.EmbeddedData.
          Microsoft.FSharp.Quotations.FSharpVar variable = new Microsoft.FSharp.Quotations.FSharpVar(name, ilLocalType, Microsoft.FSharp.Core.FSharpOption<bool>.Some(Licensing.EmbeddedData.ReadInt32(50863) != 0));
          System.IntPtr llvmType = localType.LLVM;
          // The local starts as LLVM undef of its type rather than a zeroed value. BuildVarBind
          // then binds the variable to that value in the builder's ctx with VariableType.Auto.
          System.IntPtr storage = LLVMInterop.GetUndef.Value.Invoke(llvmType);
          Constructs.IRValue value = new Constructs.IRValue(storage, localType);
          Builders.IRCommonInstructionBuilder.Instance.BuildVarBind(this.@this.ctx, variable, value, VariableType.Auto);
          return null;
        }
        return null;
      }
    }

    /// <summary>
    /// Turns one candidate PDB path into Some(module source info) or None. The captured binaryGuid
    /// is passed to PdbDecoder together with the path.
    /// </summary>
    [System.Serializable()]
    internal class PdbSourceLookup : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Alea.IL.PDB.ModuleSourceInfo>>
    {
      public System.Guid binaryGuid;

      internal PdbSourceLookup(System.Guid binaryGuid)
      {
        this.binaryGuid = binaryGuid;
      }

      public override Microsoft.FSharp.Core.FSharpOption<Alea.IL.PDB.ModuleSourceInfo> Invoke(string pdbFilePath)
      {
        // A path that does not exist gives None without reaching the decoder. A null result from
        // the decoder also becomes None, so callers only ever see Some with a non-null value, or
        // None.
        if (System.IO.File.Exists(pdbFilePath))
        {
          Alea.IL.PDB.ModuleSourceInfo moduleInfo = Alea.IL.PDB.PdbDecoder.GetModuleSourceInfo(pdbFilePath, binaryGuid);
          if (moduleInfo == null)
          {
            return null;
          }
          return Microsoft.FSharp.Core.FSharpOption<Alea.IL.PDB.ModuleSourceInfo>.Some(moduleInfo);
        }
        return null;
      }
    }

    /// <summary>
    /// A sequence state machine for GeneratedSequenceBase that yields candidate PDB paths. The
    /// candidates are the name itself when it is rooted, or the module's directory joined with the
    /// name; the AppDomain base directory joined with the name; and the current directory joined
    /// with the name. Which state follows which, and each return code, come from values read from
    /// Licensing.EmbeddedData.
    /// </summary>
    [System.Serializable()]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName(), Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class PdbPathEnumerable : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<string>
    {
      /// <summary>
      /// The module path, the PDB file name looked up relative to each directory, and the module
      /// directory. The directory is filled in lazily by the default branch and cleared again by
      /// case 3.
      /// </summary>
      public string moduleFilePath;
      public string pdbFileName;
      public string moduleFileDir;

      /// <summary>
      /// The current position of the machine; GenerateNext, Close and CheckClose all read or set
      /// it.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int state;

      /// <summary>
      /// The value most recently produced, returned by LastGenerated. The ending branches set it to
      /// null.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public string current;

      /// <summary>
      /// Every field is taken as given. GetFreshEnumerator passes null for the directory and the
      /// current value, so each enumeration resolves the directory again.
      /// </summary>
      public PdbPathEnumerable(string moduleFilePath, string pdbFileName, string moduleFileDir, int state, string current)
      {
        this.moduleFilePath = moduleFilePath;
        this.pdbFileName = pdbFileName;
        this.moduleFileDir = moduleFileDir;
        this.state = state;
        this.current = current;
      }

      /// <summary>
      /// Each call moves one step: it sets the next state and current, then returns a code that
      /// tells GeneratedSequenceBase whether an item was produced or the sequence ended. The next
      /// parameter is never assigned.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<string> next)
      {
        // The branch is chosen by state minus an offset read from Licensing.EmbeddedData. Any
        // difference outside 0 to 4 lands in default, which is the only branch that resolves the
        // module directory.
        switch (state - Licensing.EmbeddedData.ReadInt32(50867))
        {
          case 0:
            state = Licensing.EmbeddedData.ReadInt32(50903);
            current = null;
            return Licensing.EmbeddedData.ReadInt32(50907);
          case 1:
            state = Licensing.EmbeddedData.ReadInt32(50887);
            // The candidate in the AppDomain base directory.
            current = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, pdbFileName);
            return Licensing.EmbeddedData.ReadInt32(50891);
          case 2:
            state = Licensing.EmbeddedData.ReadInt32(50895);
            // The candidate in the process's current working directory, which can differ from the
            // base directory.
            current = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), pdbFileName);
            return Licensing.EmbeddedData.ReadInt32(50899);
          // Drops the cached module directory before moving to an end state with current set to
          // null.
          case 3:
            moduleFileDir = null;
            state = Licensing.EmbeddedData.ReadInt32(50903);
            current = null;
            return Licensing.EmbeddedData.ReadInt32(50907);
          case 4:
            current = null;
            return Licensing.EmbeddedData.ReadInt32(50907);
          default:
            // Example: a rooted name such as /sym/app.pdb on Unix is yielded unchanged, and
            // moduleFilePath is never read. For app.pdb with module bin/app.dll, the directory bin
            // is taken instead and bin/app.pdb is yielded.
            if (System.IO.Path.IsPathRooted(pdbFileName))
            {
              state = Licensing.EmbeddedData.ReadInt32(50871);
              current = pdbFileName;
              return Licensing.EmbeddedData.ReadInt32(50875);
            }
            moduleFileDir = System.IO.Path.GetDirectoryName(moduleFilePath);
            state = Licensing.EmbeddedData.ReadInt32(50879);
            current = System.IO.Path.Combine(moduleFileDir, pdbFileName);
            return Licensing.EmbeddedData.ReadInt32(50883);
        }
      }

      /// <summary>
      /// Moves the machine to a state read from Licensing.EmbeddedData. Only strings and ints are
      /// held, so nothing else needs releasing.
      /// </summary>
      public override void Close()
      {
        state = Licensing.EmbeddedData.ReadInt32(50911);
      }

      /// <summary>
      /// Chooses its answer from the raw state, not from state minus the offset used by
      /// GenerateNext. Each answer is a value read from Licensing.EmbeddedData.
      /// </summary>
      public override bool CheckClose
      {
        get
        {
          switch (state)
          {
            case 0:
            case 5:
              return Licensing.EmbeddedData.ReadInt32(50931) != 0;
            case 2:
              return Licensing.EmbeddedData.ReadInt32(50927) != 0;
            case 3:
              return Licensing.EmbeddedData.ReadInt32(50923) != 0;
            case 4:
              return Licensing.EmbeddedData.ReadInt32(50919) != 0;
            default:
              return Licensing.EmbeddedData.ReadInt32(50915) != 0;
          }
        }
      }

      /// <summary>
      /// The path produced by the latest step; it is null before the first step and after the
      /// sequence ends.
      /// </summary>
      public override string LastGenerated
      {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get
        {
          return current;
        }
      }

      /// <summary>
      /// Each enumeration gets its own instance, with the same module path and file name and a
      /// start state read from Licensing.EmbeddedData. Several enumerations therefore never share
      /// progress.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override System.Collections.Generic.IEnumerator<string> GetFreshEnumerator()
      {
        return new PdbPathEnumerable(moduleFilePath, pdbFileName, null, Licensing.EmbeddedData.ReadInt32(50935), null);
      }
    }

    /// <summary>
    /// Maps a decoded module's source info to the entry for the method being built. The method is
    /// read through the captured builder on each call rather than copied when the closure is
    /// created.
    /// </summary>
    [System.Serializable()]
    internal class MethodSourceInfoSelector : Microsoft.FSharp.Core.FSharpFunc<Alea.IL.PDB.ModuleSourceInfo, Alea.IL.PDB.MethodSourceInfo>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Alea.ILBuilders.CIRFunctionBuilder @this;

      internal MethodSourceInfoSelector(Alea.ILBuilders.CIRFunctionBuilder builder)
      {
        this.@this = builder;
      }

      public override Alea.IL.PDB.MethodSourceInfo Invoke(Alea.IL.PDB.ModuleSourceInfo pdbModule)
      {
        return pdbModule.GetMethodSourceInfo(this.@this.methodInfo);
      }
    }
  }
}
