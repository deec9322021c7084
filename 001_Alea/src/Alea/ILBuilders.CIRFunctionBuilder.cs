/*
 * Translates one reflected .NET method into an IR function, either a kernel or a device function,
 * and returns the declared function value together with the building context it used. The method
 * pushes a resource-building context and source locations onto the shared ctx. It then builds a
 * parameter list, adding a leading closure parameter for instance methods. From that list it
 * derives the variables, names, IR types, constant objects and argument builders. Finally it
 * declares the function, registers device functions by key and defines the body. The pushes are
 * undone in reverse order before returning.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Control;
using Licensing;

namespace Alea
{
    public static partial class ILBuilders
    {
        internal sealed partial class CIRFunctionBuilder
        {
            /// <summary>
            /// The caller must pass closureParamOpt exactly when methodInfo is an instance method,
            /// or an exception is thrown. paramMetadata is walked in step with paramInfos, so both
            /// lists need the same length. For device functions, the closure metadata must be
            /// ByIRValue. Returns the declared IR value and the context created on entry.
            /// </summary>
            internal Tuple<Constructs.IRValue, IRFunctionBuildingContext> BuildFunction(
                string functionName,
                bool isKernel,
                FSharpOption<bool> turnOffBoundsCheckOpt,
                FSharpOption<ILBuilders.ILFunctionParameterMetadata> closureParamOpt,
                FSharpList<ILBuilders.ILFunctionParameterMetadata> paramMetadata)
            {
                var thisBuilder = this;
                var context = new IRFunctionBuildingContext(ctx, functionName);
                // This push is matched by PopIRResourceBuildingContext at the end, so
                // CurrentIRFunctionBuildingContext refers to this context until then.
                ctx.PushIRResourceBuildingContext(context);
                // The boolean passed to TryGetAttribute comes from embedded data rather than a
                // literal. An absent attribute leaves CacheConfigOpt untouched.
                var cacheConfigAttributeOpt = PlatformInterop.ReflectionUtil.TryGetAttribute<CacheConfigAttribute>(methodInfo, EmbeddedData.ReadInt32(50639) != 0);
                if (cacheConfigAttributeOpt != null)
                {
                    CacheConfigAttribute cacheConfigAttribute = cacheConfigAttributeOpt.Value;

                    ctx.CurrentIRFunctionBuildingContext.CacheConfigOpt = FSharpOption<CacheConfig>.Some(cacheConfigAttribute.Config);
                }

                // Same pattern as the cache attribute, but the result goes into
                // SharedMemConfigOpt.
                var sharedMemConfigAttributeOpt = PlatformInterop.ReflectionUtil.TryGetAttribute<SharedMemConfigAttribute>(methodInfo, EmbeddedData.ReadInt32(50643) != 0);
                if (sharedMemConfigAttributeOpt != null)
                {
                    SharedMemConfigAttribute sharedMemConfigAttribute = sharedMemConfigAttributeOpt.Value;
                    ctx.CurrentIRFunctionBuildingContext.SharedMemConfigOpt = FSharpOption<SharedMemConfig>.Some(sharedMemConfigAttribute.Config);
                }

                var arg = ctx;
                // The method description formatted from the reflected type and method is pushed
                // first and is the last location popped, just before the resource context.
                var arg_1 = SourceLocation
                        .NewDescription(
                            PrintfModule.PrintFormatToStringThen(new ILBuilders.MethodDescriptionFormatIdentity(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<MethodInfo, string>>, Unit, string, string, Tuple<Type, MethodInfo>>(StringPool.ReadString(53014)))
                                .Invoke(methodInfo.ReflectedType)
                                .Invoke(methodInfo)
);
                arg.PushSourceLocation(arg_1);
                // Only Item2 of GetSourceInfo is used here. When PDB method info exists, its entry
                // location is pushed on top of the description, and a matching pop runs after
                // Define.
                var sourceLocationInfoOpts = thisBuilder.GetSourceInfo();
                FSharpOption<IL.PDB.MethodSourceInfo> methodSourceInfoOpt = sourceLocationInfoOpts.Item2;
                FSharpOption<SourceLocation> sourceLocation = OptionModule.Map<IL.PDB.MethodSourceInfo, SourceLocation>(
                    new ILBuilders.EntrySourceLocationProvider(),
                    methodSourceInfoOpt);
                FSharpOption<SourceLocation> other = sourceLocation;
                OptionModule.Iterate<SourceLocation>(new ILBuilders.SourceLocationPusher(ctx), other);
                // Produces one (name, CLR type, IR type, optional constant object) tuple per
                // declared parameter, combining each ParameterInfo with its metadata by position.
                var result = ListModule.MapIndexed2<ParameterInfo, ILBuilders.ILFunctionParameterMetadata, Tuple<string, Type, Constructs.IRType, FSharpOption<object>>>(
                    new ILBuilders.ParameterDescriptorBuilder(thisBuilder),
                    paramInfos,
                    paramMetadata);
                Tuple<FSharpList<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>>, bool> tuple;
                // A static method takes no closure, so the parameter list is just the declared
                // parameters, paired with a flag read from embedded data.
                if (methodInfo.IsStatic)
                {
                    if (closureParamOpt != null)
                        throw new Exception(StringPool.ReadString(53029));
                    tuple = new Tuple<FSharpList<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>>, bool>(result, EmbeddedData.ReadInt32(50647) != 0);
                }
                else
                {
                    // An instance method needs the closure value as its receiver, so missing
                    // metadata uses the same error string as the static case.
                    if (closureParamOpt == null)
                        throw new Exception(StringPool.ReadString(53029));
                    Type declaringType = methodInfo.ReflectedType;
                    FSharpOption<ILBuilders.ILFunctionParameterMetadata> some = closureParamOpt;
                    Tuple<Constructs.IRType, FSharpOption<object>, bool> tuple1;
                    ILBuilders.ILFunctionParameterMetadata fromClosureParamOpt = some.Value;
                    // An IR-valued closure keeps its own type when it is dynamic or a CLR object.
                    // A value struct is instead passed as a pointer to it, built with the target
                    // address size and a qualifier from embedded flags. Any other type is kept
                    // unchanged.
                    if (fromClosureParamOpt is ILBuilders.ILFunctionParameterMetadata.ByIRValue fromClosureParamOpt_IRValueValue)
                    {
                        ILBuilders.ILFunctionParameterMetadata.ByIRValue byIRValue = fromClosureParamOpt_IRValueValue;
                        Constructs.IRValue irValue = byIRValue.item;
                        Constructs.IRType typeExpr = irValue.Type;
                        Tuple<Constructs.IRType, bool> tuple4;
                        if (typeExpr.TryDynamic != null || typeExpr.TryCLRObject != null)
                            tuple4 = new Tuple<Constructs.IRType, bool>(typeExpr, EmbeddedData.ReadInt32(50655) != 0);
                        else if (typeExpr.IsValStruct)
                            tuple4 = new Tuple<Constructs.IRType, bool>(
                                Constructs.IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, typeExpr,
                                    new TypeQualifier(EmbeddedData.ReadInt32(50659) != 0, EmbeddedData.ReadInt32(50663) != 0),
                                    null,
                                    null), EmbeddedData.ReadInt32(50667) != 0);
                        else
                            tuple4 = new Tuple<Constructs.IRType, bool>(typeExpr, EmbeddedData.ReadInt32(50671) != 0);
                        Tuple<Constructs.IRType, bool> tuple3 = tuple4;
                        bool mutable = tuple3.Item2;
                        // The constant object, if any, comes from the IR value's properties. The
                        // flag chosen above becomes hasClosureParam further down.
                        tuple1 = new Tuple<Constructs.IRType, FSharpOption<object>, bool>(
                            tuple3.Item1,
                            irValue.Properties3.TryObject,
                            mutable);
                    }
                    else
                    {
                        // Any metadata that is not ByIRValue is cast to ByObject here. Its IR type
                        // is built from the reflected type, with the object supplied lazily, and
                        // the object itself is recorded as the constant.
                        ILBuilders.ILFunctionParameterMetadata.ByObject fromClosureParamOpt_ObjectValue = (ILBuilders.ILFunctionParameterMetadata.ByObject)fromClosureParamOpt;
                        var obj = fromClosureParamOpt_ObjectValue.item;
                        tuple1 = new Tuple<Constructs.IRType, FSharpOption<object>, bool>(
                            Builders.IRTypeBuilder.Instance.Build(ctx, declaringType, LazyExtensions.Create<FSharpOption<object>>(new ILBuilders.LazyOptionalObjectThunk(obj))),
                            FSharpOption<object>.Some(obj),
                            EmbeddedData.ReadInt32(50675) != 0);
                    }
                    Tuple<Constructs.IRType, FSharpOption<object>, bool> tuple2 = tuple1;
                    bool item3 = tuple2.Item3;
                    Constructs.IRType item1 = tuple2.Item1;
                    FSharpOption<object> item2 = tuple2.Item2;
                    // The closure tuple is consed in front, so it becomes parameter 0 and the
                    // declared parameters shift up by one. For example, an instance method with
                    // two parameters yields indices 0 to 2.
                    tuple = new Tuple<FSharpList<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>>, bool>(
                        FSharpList<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>>.Cons(
                            new Tuple<string, Type, Constructs.IRType, FSharpOption<object>>(
                                StringPool.ReadString(53060),
                                declaringType,
                                item1,
                                item2),
                            result),
                        item3);
                }
                var tupleResult = tuple;
                bool hasClosureParam = tupleResult.Item2;
                var parameters = tupleResult.Item1;
                // Every later list is mapped from the same parameters list, so the variables,
                // names, IR types, objects and argument builders all line up by index.
                var parameterVars = ListModule.Map<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, FSharpVar>(new ILBuilders.ParameterVarFactory(), parameters);
                // Maps each parameter index to its name. Index 0 is the closure entry for instance
                // methods.
                FSharpMap<int, string> localNames = MapModule.OfSeq<int, string>(SeqModule.MapIndexed<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, Tuple<int, string>>(new ILBuilders.IndexedParameterNamer(), parameters));
                FSharpList<Constructs.IRType> list = ListModule.Map<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, Constructs.IRType>(new ILBuilders.ParameterIRTypeSelector(), parameters);
                FSharpList<FSharpOption<object>> list2 = ListModule.Map<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, FSharpOption<object>>(new ILBuilders.ParameterObjectSelector(), parameters);
                FSharpFunc<Constructs.IRValue, Constructs.IRValue>[] array = ListModule.ToArray<FSharpFunc<Constructs.IRValue, Constructs.IRValue>>(ListModule.Map<Tuple<string, Type, Constructs.IRType, FSharpOption<object>>, FSharpFunc<Constructs.IRValue, Constructs.IRValue>>(new ILBuilders.ParameterValueBuilderFactory(thisBuilder), parameters));
                Constructs.IRType returnType = Builders.IRTypeBuilder.Instance.Build(ctx, methodInfo.ReturnType);
                // The argument builders are stored on the context before Define runs, so they are
                // already available while the body is being built.
                context.ArgumentsOpt = FSharpOption<FSharpFunc<Constructs.IRValue, Constructs.IRValue>[]>.Some(array);
                // Diagnostic output only: it prints the method, its parameter types, variables, IR
                // types, constant arguments, locals and disassembly to Console.Out, and it leaves
                // the build unchanged.
                if (Settings.Instance.Diagnostics.Trace)
                {
                    string str1 = string.Join(StringPool.ReadString(53083), SeqModule.ToArray<string>(ListModule.Map<FSharpOption<object>, string>(new ILBuilders.OptionValueFormatter(), list2)));
                    string str2 = PrintfModule.PrintFormatToStringThen(new ILBuilders.TraceArgumentsFormatIdentity(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(53088)))
                        .Invoke(str1);
                    PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Out, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(StringPool.ReadString(53097)));
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<MethodInfo, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<MethodInfo, Unit>, TextWriter, Unit, Unit, MethodInfo>(StringPool.ReadString(53136))).Invoke(methodInfo);
                    var action = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Type[], Unit>>(Console.Out, new PrintfFormat<FSharpFunc<Type[], Unit>, TextWriter, Unit, Unit, Type[]>(StringPool.ReadString(53169)));
                    var parameterInfos = methodInfo.GetParameters();
                    if (parameterInfos == null)
                        throw new ArgumentNullException(StringPool.ReadString(4068));
                    int length = parameterInfos.Length;
                    var array1 = new Type[length];
                    FSharpFunc<Type[], Unit> printParameterTypes = action;
                    int index = 0;
                    // num2 is the last valid index. With zero parameters it is -1, so the do-while
                    // is skipped. With three parameters, indices 0, 1 and 2 are copied.
                    int num2 = length - 1;
                    if (num2 >= index)
                    {
                        do
                        {
                            array1[index] = parameterInfos[index].ParameterType;
                            ++index;
                        }
                        while (index != num2 + 1);
                    }
                    var arg1 = array1;
                    printParameterTypes.Invoke(arg1);
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Type, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<Type, Unit>, TextWriter, Unit, Unit, Type>(StringPool.ReadString(53202))).Invoke(methodInfo.ReflectedType);
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<bool, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<bool, Unit>, TextWriter, Unit, Unit, bool>(StringPool.ReadString(53235))).Invoke(methodInfo.IsStatic);
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FSharpList<FSharpVar>, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<FSharpList<FSharpVar>, Unit>, TextWriter, Unit, Unit, FSharpList<FSharpVar>>(StringPool.ReadString(53268))).Invoke(parameterVars);
                    // This reuses the format string used for the CLR parameter types, this time
                    // applied to the IR type list.
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FSharpList<Constructs.IRType>, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<FSharpList<Constructs.IRType>, Unit>, TextWriter, Unit, Unit, FSharpList<Constructs.IRType>>(StringPool.ReadString(53169))).Invoke(list);
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(StringPool.ReadString(53301))).Invoke(str2);
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(53334))).Invoke(ilMethodDisassembly.Locals.Count);
                    var list3 = ilMethodDisassembly.Locals;
                    SeqModule.IterateIndexed<Type>(new ILBuilders.PrintIndexedTypeAction(), list3);
                    PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Out, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(StringPool.ReadString(53371)));
                    ilMethodDisassembly.__PrettyPrint(Console.Out);
                }
                // The function type is built from the return type and the per-parameter IR types,
                // including the closure's IR type when one was added.
                Constructs.IRType type = isKernel
                    ? Builders.IRTypeBuilder.Instance.BuildKernelFunctionType(ctx, returnType, list)
                    : Builders.IRTypeBuilder.Instance.BuildDeviceFunctionType(ctx, returnType, list);
                // The function is declared before it is defined, so valueRef exists before the
                // body is built.
                Constructs.IRValue valueRef = Builders.IRFunctionBuilder.Instance.Declare(ctx, functionName, type);
                // Only device functions are registered in IRDeviceFunctions. Kernels skip the
                // registration, and for them the closure kind is not checked here.
                if (!isKernel)
                {
                    FSharpOption<Constructs.IRValue> closureParamValueOpt;
                    // A static device function has no closure value in its key. A ByObject closure
                    // is rejected for device functions and throws.
                    if (closureParamOpt == null)
                        closureParamValueOpt = null;
                    else if (!(closureParamOpt.Value is ILBuilders.ILFunctionParameterMetadata.ByObject))
                    {
                        var closureParamValueOpt_IRValue = (ILBuilders.ILFunctionParameterMetadata.ByIRValue)closureParamOpt.Value;
                        var cvalue = closureParamValueOpt_IRValue.item;
                        closureParamValueOpt = FSharpOption<Constructs.IRValue>.Some(cvalue);
                    }
                    else
                        throw new Exception(StringPool.ReadString(53398));
                    FSharpOption<Constructs.IRValue> alphaWildcard = closureParamValueOpt;
                    FSharpList<ILBuilders.ILFunctionParameterMetadata> collection = paramMetadata;
                    FSharpList<Constructs.IRValue> args = ListModule.Map<ILBuilders.ILFunctionParameterMetadata, Constructs.IRValue>(new ILBuilders.ParameterToIRValue(), collection);
                    // The key combines the method, the optional closure IR value and the IR values
                    // mapped from paramMetadata. Adding it before Define means the key is already
                    // present while the body is built, and Add on an existing key would fail.
                    Constructs.FunctionKey functionKey = Builders.IRCommonInstructionBuilder.CreateFunctionKey(methodInfo, alphaWildcard, args);
                    ctx.IRDeviceFunctions.Add(functionKey, valueRef);
                }
                // Each parameter variable is wrapped in its own one-element list, so every
                // parameter forms a separate group.
                FSharpList<FSharpList<FSharpVar>> g = ListModule.Map<FSharpVar, FSharpList<FSharpVar>>(new ILBuilders.SingletonVarList(), parameterVars);
                // The body callback receives the flags and tables computed above, including the
                // PDB info, the closure flag, the local names and the return type.
                FSharpFunc<Constructs.IRBasicBlock, FSharpFunc<FSharpFunc<Constructs.IRValue, Unit>, Unit>> body = new ILBuilders.BuildFunctionBody(thisBuilder, isKernel, methodSourceInfoOpt, hasClosureParam, localNames, returnType);
                string description = StringPool.ReadString(53483);
                Builders.IRFunctionBuilder.Instance.Define(ctx, valueRef, g, body, isKernel, turnOffBoundsCheckOpt, FSharpOption<string>.Some(description));
                FSharpOption<SourceLocation> other_1 = sourceLocation;
                // Pops the PDB entry location only if one was pushed earlier, keeping the stack
                // balanced before the description is popped.
                OptionModule.Iterate<SourceLocation>(new ILBuilders.PopSourceLocationAction(thisBuilder), other_1);
                // Pops the method description pushed before the PDB location, then the resource
                // context pushed on entry, reversing the push order.
                SourceLocation sourceLocation1 = ctx.PopSourceLocation();
                IRResourceBuildingContext resourceBuildingContext = ctx.PopIRResourceBuildingContext();
                return new Tuple<Constructs.IRValue, IRFunctionBuildingContext>(valueRef, context);
            }
        }
    }
}
