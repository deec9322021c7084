/*
 * Turns IR lambda types into device or kernel function types, and creates cached declarations of
 * the module-level functions that convert a pointer between the generic address space and the
 * global, shared, constant or local space. The two lambda builders flatten a curried lambda by
 * recursing on its output type and joining each level's input to the inner function's parameters.
 * Each pointer-conversion getter builds a key for the address space, returns the value stored in
 * context.IRResources when present, and otherwise declares an LLVM function under that key and
 * stores it there. TryFindAddressSpaceValue sends a source/target pair to one of these two
 * getters, and the format helpers build strings through printf formats and continuation objects.
 */
namespace Alea
{
  using Licensing;

  [Microsoft.FSharp.Core.CompilationMapping((Microsoft.FSharp.Core.SourceConstructFlags)7)]
  [Microsoft.FSharp.Core.AutoOpen]
  public static partial class Builders
  {
    /// <summary>
    /// Builds a device function type whose parameters are every input of a possibly curried lambda,
    /// in order, and whose return type is the innermost output. For a lambda of type a -&gt; b
    /// -&gt; c -&gt; d, the recursive call on b -&gt; c -&gt; d gives a function (b, c) -&gt; d,
    /// and this level puts a in front to give (a, b, c) -&gt; d.
    /// </summary>
    internal static Constructs.IRType
      BuildDeviceFunctionTypeFromLambda(
      Builders.IRTypeBuilder typeBuilder,
      IRModuleBuildingContext context,
      Constructs.IRType lambdaType)
    {
      Constructs.IRLambdaType lambda = lambdaType.Lambda;

      Constructs.IRType inputType = lambda.InputType;

      Constructs.IRType outputType = lambda.OutputType;

      System.Tuple<Constructs.IRType, Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>> signature;
      // A non-null TryLambda means the output is itself a lambda, so the rest of the curried chain
      // is flattened first. Otherwise the else branch gives a one-parameter signature: input a and
      // output b give (a) -> b.
      if (outputType.TryLambda != null)
      {
        Constructs.IRType innerType = Builders.BuildDeviceFunctionTypeFromLambda(
                                        typeBuilder,
                                        context,
                                        outputType);
        // The recursive result is read back as a function type, and its return slot and parameter
        // slots become the return type and remaining parameters of the flattened signature.
        Constructs.IRType returnType = innerType.Function.ReturnSlot.Type;
        Microsoft.FSharp.Collections.FSharpList<Constructs.IRType> paramTypes =
          Microsoft.FSharp.Collections.ListModule.Map<Constructs.IRFunctionParamSlot, Constructs.IRType>(
            new Builders.ParamSlotToTypeFunction(),
            innerType.Function.ParamSlots);
        // Cons puts this level's input in front of the inner parameters, so parameter order
        // matches the order in which the lambda's arguments are applied.
        signature =
          new System.Tuple<Constructs.IRType, Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>>(
            returnType,
            Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(
              inputType,
              paramTypes));
      }
      else
        signature =
          new System.Tuple<Constructs.IRType, Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>>(
            outputType,
            Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(
              inputType,
              Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Empty));

      // Item1 is the return type and Item2 the full parameter list, in both the nested and the
      // single-level case.
      return typeBuilder.BuildDeviceFunctionType(
               context,
               signature.Item1,
               signature.Item2);
    }

    /// <summary>
    /// Flattens a curried lambda the same way as BuildDeviceFunctionTypeFromLambda, but builds
    /// kernel function types at every level, including the inner level whose slots are read back.
    /// For example, a -&gt; b -&gt; c becomes a kernel type (a, b) -&gt; c.
    /// </summary>
    internal static Constructs.IRType
      BuildKernelFunctionTypeFromLambda(
      Builders.IRTypeBuilder typeBuilder,
      IRModuleBuildingContext context,
      Constructs.IRType lambdaType)
    {
      Constructs.IRLambdaType lambda = lambdaType.Lambda;

      Constructs.IRType inputType = lambda.InputType;

      Constructs.IRType outputType = lambda.OutputType;

      System.Tuple<Constructs.IRType, Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>> signature;
      // This branch handles a lambda-valued output by recursing. A plain output gives a
      // single-parameter kernel signature.
      if (outputType.TryLambda != null)
      {
        Constructs.IRType innerType = Builders.BuildKernelFunctionTypeFromLambda(
                                        typeBuilder,
                                        context,
                                        outputType);
        Constructs.IRType returnType = innerType.Function.ReturnSlot.Type;
        Microsoft.FSharp.Collections.FSharpList<Constructs.IRType> paramTypes =
          Microsoft.FSharp.Collections.ListModule.Map<Constructs.IRFunctionParamSlot, Constructs.IRType>(
            new Builders.ParamSlotTypeProjector(),
            innerType.Function.ParamSlots);
        signature =
          new System.Tuple<Constructs.IRType, Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>>(
            returnType,
            Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(
              inputType,
              paramTypes));
      }
      else
        signature =
          new System.Tuple<Constructs.IRType, Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>>(
            outputType,
            Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(
              inputType,
              Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Empty));

      return typeBuilder.BuildKernelFunctionType(
               context,
               signature.Item1,
               signature.Item2);
    }

    /// <summary>
    /// Returns the function value that converts a byte pointer in the given address space into a
    /// generic pointer. The declaration is created once per key and then reused from
    /// context.IRResources.
    /// </summary>
    internal static Constructs.IRValue
      GetGenericPointerValue(
      IRModuleBuildingContext context,
      AddressSpace addressSpace)
    {
      string cacheKey;
      // Each of the four concrete spaces has its own fixed key string. The same string is also the
      // LLVM function name passed to AddFunction.
      switch (addressSpace.Tag)
      {
        case AddressSpace.Tags.Global:
          cacheKey = StringPool.ReadString(68339);
          break;
        case AddressSpace.Tags.Shared:
          cacheKey = StringPool.ReadString(68414);
          break;
        case AddressSpace.Tags.Constant:
          cacheKey = StringPool.ReadString(68489);
          break;
        case AddressSpace.Tags.Local:
          cacheKey = StringPool.ReadString(68568);
          break;
        default:
          // Any other space, such as Generic or Code, builds the key by applying a printf-style
          // format to the address space and passing the text to a continuation object. The result
          // depends on that continuation.
          cacheKey =
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<AddressSpace, string>>(
              new Builders.ErrorStringFailer(),
              new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<AddressSpace, string>, Microsoft.FSharp.Core.Unit, string, string, AddressSpace>(
                StringPool.ReadString(68254))).Invoke(addressSpace);
          break;
      }

      // A hit in IRResources returns the stored value without declaring the function again. This
      // keeps one declaration per key in the module.
      if (context.IRResources.ContainsKey(cacheKey))
        return context.IRResources[cacheKey];

      // Every pointer type below uses the compile options' address size, so the declaration
      // matches the target's pointer width.
      AddressSize pointerSize = context.CompileOptions.AddressSize;

      // The pointee is the IR type built for sbyte, so both the argument and the result are byte
      // pointers.
      Constructs.IRType byteType =
        Builders.IRTypeBuilder.Instance.Build(
          context,
          typeof(sbyte));

      AddressSpace genericSpace = AddressSpace.Generic;

      // The parameter type is a byte pointer in the requested address space. Its qualifier flags
      // are read from embedded data.
      Constructs.IRType sourcePointerType =
        Constructs.IRPointerType.Create(
          context.IRContext,
          pointerSize,
          byteType,
          new TypeQualifier(EmbeddedData.ReadInt32(114435) != 0, EmbeddedData.ReadInt32(114439) != 0),
          Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(
            addressSpace), null);
      // The return type is a byte pointer in the generic address space.
      Constructs.IRType genericPointerType =
        Constructs.IRPointerType.Create(
          context.IRContext,
          pointerSize,
          byteType,
          new TypeQualifier(EmbeddedData.ReadInt32(114443) != 0, EmbeddedData.ReadInt32(114447) != 0),
          Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(
            genericSpace), null);
      // The declared signature takes one pointer in the given space and returns a generic pointer.
      Constructs.IRType functionType =
        Builders.IRTypeBuilder.Instance.BuildDeviceFunctionType(
          context,
          genericPointerType,
          Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(
            sourcePointerType,
            Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Empty));
      // The stored value is typed as a pointer to the function type in the Code address space,
      // because a function's symbol is an address of code.
      Constructs.IRType functionPointerType =
        Constructs.IRPointerType.Create(
          context.IRContext,
          pointerSize,
          functionType,
          new TypeQualifier(EmbeddedData.ReadInt32(114451) != 0, EmbeddedData.ReadInt32(114455) != 0),
          Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(
            AddressSpace.Code), null);

      // Declares the function in the module's LLVM module under the cache key and function type,
      // and returns the native handle.
      nint function =
        LLVMInterop.AddFunction.Value.Invoke(
          context.IRModule.LLVM,
          cacheKey,
          functionType.LLVM);

      // Pairs the LLVM handle with its IR pointer type so callers get both the value and its type.
      Constructs.IRValue result =
        new Constructs.IRValue(function, functionPointerType);

      // The value is stored only after creation succeeds. Later calls with the same key take the
      // early return above.
      context.IRResources.Add(cacheKey, result);
      return result;
    }

    /// <summary>
    /// The reverse of GetGenericPointerValue: it declares and caches a function that takes a
    /// generic byte pointer and returns a byte pointer in the given space. It uses its own set of
    /// key strings and follows the same lookup, declare and store steps.
    /// </summary>
    internal static Constructs.IRValue
      GetDeviceFunctionPointerValue(
      IRModuleBuildingContext context,
      AddressSpace addressSpace)
    {
      string cacheKey;
      // Each concrete space has its own key string, which is again reused as the LLVM function
      // name. Any other tag builds the key through a printf format and continuation.
      switch (addressSpace.Tag)
      {
        case AddressSpace.Tags.Global:
          cacheKey = StringPool.ReadString(68730);
          break;
        case AddressSpace.Tags.Shared:
          cacheKey = StringPool.ReadString(68805);
          break;
        case AddressSpace.Tags.Constant:
          cacheKey = StringPool.ReadString(68880);
          break;
        case AddressSpace.Tags.Local:
          cacheKey = StringPool.ReadString(68959);
          break;
        default:
          cacheKey =
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<AddressSpace, string>>(
              new Builders.ErrorStringFailerAlt(),
              new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<AddressSpace, string>, Microsoft.FSharp.Core.Unit, string, string, AddressSpace>(
                StringPool.ReadString(68641))).Invoke(addressSpace);
          break;
      }

      // Reuses an earlier declaration for this key instead of adding a second one.
      if (context.IRResources.ContainsKey(cacheKey))
        return context.IRResources[cacheKey];

      AddressSize pointerSize = context.CompileOptions.AddressSize;

      Constructs.IRType byteType =
        Builders.IRTypeBuilder.Instance.Build(
          context,
          typeof(sbyte));

      AddressSpace genericSpace = AddressSpace.Generic;

      // Here the generic pointer is the parameter type, not the result.
      Constructs.IRType genericPointerType =
        Constructs.IRPointerType.Create(
          context.IRContext,
          pointerSize,
          byteType,
          new TypeQualifier(EmbeddedData.ReadInt32(114459) != 0, EmbeddedData.ReadInt32(114463) != 0),
          Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(genericSpace),
          null);

      // The result type is a byte pointer in the requested space.
      Constructs.IRType targetPointerType =
        Constructs.IRPointerType.Create(
          context.IRContext,
          pointerSize,
          byteType,
          new TypeQualifier(EmbeddedData.ReadInt32(114467) != 0, EmbeddedData.ReadInt32(114471) != 0),
          Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(
            addressSpace), null);

      // Signature: one generic byte pointer in, one pointer in addressSpace out.
      Constructs.IRType functionType =
        Builders.IRTypeBuilder.Instance.BuildDeviceFunctionType(
          context,
          targetPointerType,
          Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Cons(
            genericPointerType,
            Microsoft.FSharp.Collections.FSharpList<Constructs.IRType>.Empty));

      // As in the other getter, the value's type is a pointer to the function in the Code space.
      Constructs.IRType functionPointerType =
        Constructs.IRPointerType.Create(
          context.IRContext,
          pointerSize,
          functionType,
          new TypeQualifier(EmbeddedData.ReadInt32(114475) != 0, EmbeddedData.ReadInt32(114479) != 0),
          Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(
            AddressSpace.Code), null);

      // Adds the declaration to the LLVM module under the cache key.
      nint function =
        LLVMInterop.AddFunction.Value.Invoke(
          context.IRModule.LLVM,
          cacheKey,
          functionType.LLVM);

      Constructs.IRValue result =
        new Constructs.IRValue(function, functionPointerType);

      // Caching makes later lookups for this space return the same IRValue.
      context.IRResources.Add(cacheKey, result);
      return result;
    }

    /// <summary>
    /// Chooses the conversion function for casting a pointer from sourceSpace to targetSpace.
    /// Generic to Global, Shared, Constant or Local uses GetDeviceFunctionPointerValue for the
    /// target space. A concrete source uses GetGenericPointerValue for the source space, but only
    /// when the target's tag equals a value read from embedded data. The unit argument is not read.
    /// </summary>
    internal static Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>
      TryFindAddressSpaceValue(
      IRModuleBuildingContext context,
      AddressSpace targetSpace,
      AddressSpace sourceSpace,
      Microsoft.FSharp.Core.Unit unit)
    {
      // The outer switch is on the source space. Generic with a concrete target, and a concrete
      // source with the matching target tag, return Some. All other pairs break out to the failure
      // path below.
      switch (sourceSpace.Tag)
      {
        case AddressSpace.Tags.Generic:
          // A generic source with any target other than the four concrete spaces, such as Generic
          // or Code, falls through to the failure path.
          switch (targetSpace.Tag)
          {
            case AddressSpace.Tags.Global:
              return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                       Builders.GetDeviceFunctionPointerValue(
                         context,
                         AddressSpace.Global));
            case AddressSpace.Tags.Shared:
              return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                       Builders.GetDeviceFunctionPointerValue(
                         context,
                         AddressSpace.Shared));
            case AddressSpace.Tags.Constant:
              return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                       Builders.GetDeviceFunctionPointerValue(
                         context,
                         AddressSpace.Constant));
            case AddressSpace.Tags.Local:
              return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                       Builders.GetDeviceFunctionPointerValue(
                         context,
                         AddressSpace.Local));
          }
          // This break is reached only when the generic source has no handled target.
          break;
        case AddressSpace.Tags.Global:
          // For a global source, only the target tag read from embedded data selects the
          // global-to-generic function. Every other target breaks.
          if (targetSpace.Tag == EmbeddedData.ReadInt32(114483))
            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                     Builders.GetGenericPointerValue(
                       context,
                       AddressSpace.Global));
          break;
        case AddressSpace.Tags.Shared:
          if (targetSpace.Tag == EmbeddedData.ReadInt32(114487))
            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                     Builders.GetGenericPointerValue(
                       context,
                       AddressSpace.Shared));
          break;
        case AddressSpace.Tags.Constant:
          if (targetSpace.Tag == EmbeddedData.ReadInt32(114491))
            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                     Builders.GetGenericPointerValue(
                       context,
                       AddressSpace.Constant));
          break;
        case AddressSpace.Tags.Local:
          if (targetSpace.Tag == EmbeddedData.ReadInt32(114495))
            return Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(
                     Builders.GetGenericPointerValue(
                       context,
                       AddressSpace.Local));
          break;
      }

      // Pairs that are not handled build a two-argument printf format and attach a continuation
      // object. The result returned for the pair comes from that continuation.
      Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>> failure =
        Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>>(
          new Builders.FailingOptionalValueFactory(),
          new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>, System.Tuple<string, string>>(
            StringPool.ReadString(69032)));
      // The source and target space names are passed as text, so the formatted message names both
      // ends of the unsupported cast.
      return Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>>(
               new Builders.PartialOptionalValueBinder(failure),
               sourceSpace.ToString(),
               targetSpace.ToString());
    }

    /// <summary>
    /// Formats an IR value and its type with a printf format and returns whatever the continuation
    /// makes of the resulting string. TResult is chosen by the caller, and the unit argument is not
    /// read.
    /// </summary>
    internal static TResult
      FormatValueAndType<TResult>(
      Constructs.IRValue value,
      Constructs.IRType type,
      Microsoft.FSharp.Core.Unit unit)
    {
      // PrintFormatToStringThen gives a curried function over (value, type). The continuation
      // receives the finished string.
      Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, TResult>> format =
        Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<TResult, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, TResult>>>(
          new Builders.ThrowingFunc<TResult>(),
          new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, TResult>>, Microsoft.FSharp.Core.Unit, string, TResult, System.Tuple<Constructs.IRValue, Constructs.IRType>>(
            StringPool.ReadString(69115)));
      // Applies the curried formatter to both arguments in one InvokeFast call through the
      // adapter.
      return
        Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRType>.InvokeFast<TResult>(
          new Builders.ValueTypeResultAdapter<TResult>(format),
          value,
          type);
    }

    /// <summary>
    /// Formats a variable's name together with its IR value. The format string is chosen from the
    /// qualifier's three-way classification, and each branch uses its own format and continuation.
    /// The qualifier is used only for this choice, and the unit argument is not read.
    /// </summary>
    internal static string FormatQualifiedVarName(Microsoft.FSharp.Quotations.FSharpVar variable, Constructs.IRValue value, TypeQualifier qualifier, Microsoft.FSharp.Core.Unit unit)
    {
      string name = variable.Name;
      // ClassifyQualifier maps the qualifier to one of three cases. Choice2Of3 and Choice3Of3 have
      // dedicated formats, and Choice1Of3 uses the final default format.
      Microsoft.FSharp.Core.FSharpChoice<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> qualifierKind = QualifierPatterns.ClassifyQualifier(qualifier);
      Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, string>> format;
      // The second case formats the name and value with its own format string and adapter.
      if (qualifierKind is Microsoft.FSharp.Core.FSharpChoice<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>.Choice2Of3)
      {
        format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, string>>>(
                   new Builders.StringPassthrough(),
                   new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, Constructs.IRValue>>(
                     StringPool.ReadString(69219)));
        return Microsoft.FSharp.Core.FSharpFunc<string, Constructs.IRValue>.InvokeFast<string>(
                 new Builders.NameValueNameAdapterB(format), name, value);
      }
      // The third case uses another format string, applied to the same name and value.
      if (qualifierKind is Microsoft.FSharp.Core.FSharpChoice<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>.Choice3Of3)
      {
        format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, string>>>(
                   new Builders.StringEcho(),
                   new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, Constructs.IRValue>>(
                     StringPool.ReadString(69258)));
        return Microsoft.FSharp.Core.FSharpFunc<string, Constructs.IRValue>.InvokeFast<string>(
                 new Builders.NameValueNameAdapterC(format), name, value);
      }
      // Any remaining qualifier, the first case, reaches this default format with the same
      // argument order: name, then value.
      format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, string>>>(
                 new Builders.StringIdentity(),
                 new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, Constructs.IRValue>>(
                   StringPool.ReadString(69196)));
      return Microsoft.FSharp.Core.FSharpFunc<string, Constructs.IRValue>.InvokeFast<string>(
               new Builders.NameValueNameAdapter(format), name, value);
    }
  }
}
