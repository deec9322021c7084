/*
 * Builds the pieces of the IR that the CUDA compiler needs for function types, address-space
 * conversions and variable bindings. Curried lambda types are flattened recursively into device or
 * kernel function types. Address-space conversions are declared as named external functions and
 * cached in IRResources, so later requests in the same context reuse one value.
 * ResolveAddressSpaceValue picks the getter or the setter from a pair of spaces. The variable
 * helpers choose between a stack slot, the plain value or a bare reference, from the qualifier and
 * from whether the value is already a reference. Store and rebind then update IRVariableTable, and
 * every path can write a trace line to the console.
 */
namespace Alea.CUDA
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Quotations;
    using Alea.CUDA;

    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    public static partial class Builders
    {
        /// <summary>
        /// Flattens a curried lambda type into one device function type. It recurses on the output
        /// type while that output is itself a lambda, then puts this level's input in front of the
        /// inner function's parameters. Example: for int -&gt; float -&gt; bool, it recurses once
        /// on float -&gt; bool, which gives params (float) and return bool. This level then builds
        /// params (int, float) with return bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRType CreateDeviceFunctionType(IRTypeBuilder b, Contexts.IRModuleBuildingContext context, Constructs.IRType funType)
        {
            Constructs.IRLambdaType funLambdaType = funType.Lambda;
            Constructs.IRType dataType = funLambdaType.InputType;
            Constructs.IRType cont = funLambdaType.OutputType;
            Tuple<Constructs.IRType, FSharpList<Constructs.IRType>> pair;
            // A non-lambda output ends the recursion: it becomes the return type, and the input
            // becomes the single parameter.
            if (cont.TryLambda == null)
            {
                pair = new Tuple<Constructs.IRType, FSharpList<Constructs.IRType>>(cont, FSharpList<Constructs.IRType>.Cons(dataType, FSharpList<Constructs.IRType>.Empty));
            }
            else
            {
                // The inner call returns a built function type rather than a pair, so the return
                // type and parameter slots are read back out of it.
                Constructs.IRType deviceFunctionType = CreateDeviceFunctionType(b, context, cont);
                var retType = deviceFunctionType.Function.ReturnSlot.Type;
                // Each parameter slot of the inner function is mapped back to a plain type before
                // this level's input is prepended.
                var paramTypes = ListModule.Map<Constructs.IRFunctionParamSlot, Constructs.IRType>(new ParamSlotTypeMapper(), deviceFunctionType.Function.ParamSlots);
                pair = new Tuple<Constructs.IRType, FSharpList<Constructs.IRType>>(retType, FSharpList<Constructs.IRType>.Cons(dataType, paramTypes));
            }

            // Example for the single-level lambda int -> bool: the return type is bool and the
            // parameter list is (int).
            return b.BuildDeviceFunctionType(context, pair.Item1, pair.Item2);
        }

        /// <summary>
        /// Flattens a curried lambda type the same way as CreateDeviceFunctionType, but builds each
        /// level as a kernel function type and maps the inner slots through
        /// KernelParamSlotTypeMapper. The recursion calls only itself, so every inner level is also
        /// built as a kernel type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRType CreateKernelFunctionType(IRTypeBuilder b, Contexts.IRModuleBuildingContext context, Constructs.IRType funType)
        {
            Constructs.IRLambdaType funLambdaType = funType.Lambda;
            Constructs.IRType dataType = funLambdaType.InputType;
            Constructs.IRType cont = funLambdaType.OutputType;
            Tuple<Constructs.IRType, FSharpList<Constructs.IRType>> pair;
            if (cont.TryLambda == null)
            {
                pair = new Tuple<Constructs.IRType, FSharpList<Constructs.IRType>>(cont, FSharpList<Constructs.IRType>.Cons(dataType, FSharpList<Constructs.IRType>.Empty));
            }
            else
            {
                Constructs.IRType kernelFunctionType = CreateKernelFunctionType(b, context, cont);
                var retType = kernelFunctionType.Function.ReturnSlot.Type;
                var paramTypes = ListModule.Map<Constructs.IRFunctionParamSlot, Constructs.IRType>(new KernelParamSlotTypeMapper(), kernelFunctionType.Function.ParamSlots);
                pair = new Tuple<Constructs.IRType, FSharpList<Constructs.IRType>>(retType, FSharpList<Constructs.IRType>.Cons(dataType, paramTypes));
            }

            return b.BuildKernelFunctionType(context, pair.Item1, pair.Item2);
        }

        /// <summary>
        /// Declares, or returns the cached declaration of, an external function. That function
        /// takes a byte pointer in addrSpace and returns a byte pointer in the Generic space. The
        /// result is typed as a pointer to that function in the Code address space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue DeclareAddressSpaceGetter(Contexts.IRModuleBuildingContext context, Common.AddressSpace addrSpace)
        {
            string func_name;
            // Tags 2 to 5 get fixed names. Any other tag gets its name from the %A text of the
            // space, so the cache key still carries the space.
            switch (addrSpace.Tag)
            {
                case 2:
                    func_name = "BuildCallThreadIdLikePtx<Global>";
                    break;
                case 3:
                    func_name = "BuildCallThreadIdLikePtx<Shared>";
                    break;
                case 4:
                    func_name = "BuildCallThreadIdLikePtx<Constant>";
                    break;
                case 5:
                    func_name = "BuildCallThreadIdLikePtx<Local>";
                    break;
                default:
                    func_name = FSharpFunc<string, Common.AddressSpace>.InvokeFast<string>(new AddressSpaceNameFormatter(), "BuildCallThreadIdLikePtx<%A>", addrSpace);
                    break;
            }

            // Without this lookup, LLVMAddFunction would be called again with the same name on the
            // same module for every request.
            if (context.IRResources.ContainsKey(func_name))
                return context.IRResources[func_name];

            var addrSize = context.CompileOptions.AddressSize;
            // Both pointers point to sbyte, so the declared function changes only the address
            // space, not the element type.
            var elementType = IRTypeBuilder.Instance.Build(context, typeof(sbyte));
            var paraQualType = new Common.TypeQualifier(true, false);
            var retQualType = new Common.TypeQualifier(false, false);
            var devAddrSpace = Common.AddressSpace.Generic;
            // The parameter pointer uses qualifier (true, false) and the requested space. The
            // return pointer uses qualifier (false, false) and Generic.
            var wratePtr = Constructs.IRPointerType.Create(context.IRContext, addrSize, elementType, paraQualType, FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
            var rratePtr = Constructs.IRPointerType.Create(context.IRContext, addrSize, elementType, retQualType, FSharpOption<Common.AddressSpace>.Some(devAddrSpace), null);
            var deviceFuncType = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, rratePtr, FSharpList<Constructs.IRType>.Cons(wratePtr, FSharpList<Constructs.IRType>.Empty));
            var funcPtrType = Constructs.IRPointerType.Create(context.IRContext, addrSize, deviceFuncType, paraQualType, FSharpOption<Common.AddressSpace>.Some(Common.AddressSpace.Code), null);
            // Only a declaration is added to the module under the conversion's name; no body is
            // built here.
            var func_llvm = LLVMInterop.LLVMAddFunction(context.IRModule.LLVM, func_name, deviceFuncType.LLVM);
            var value = new Constructs.IRValue(func_llvm, funcPtrType);
            // The value is cached only after the declaration succeeds, so a failing LLVM call
            // leaves nothing in IRResources.
            context.IRResources.Add(func_name, value);
            return value;
        }

        /// <summary>
        /// Mirrors DeclareAddressSpaceGetter, with the pointers reversed: the parameter pointer is
        /// in Generic and the returned pointer is in addrSpace. It uses its own set of names but
        /// the same IRResources cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue DeclareAddressSpaceSetter(Contexts.IRModuleBuildingContext context, Common.AddressSpace addrSpace)
        {
            string func_name;
            switch (addrSpace.Tag)
            {
                case 2:
                    func_name = "BuildCallSetThreadWeightLikePtx<Global>";
                    break;
                case 3:
                    func_name = "BuildCallSetThreadWeightLikePtx<Shared>";
                    break;
                case 4:
                    func_name = "BuildCallSetThreadWeightLikePtx<Constant>";
                    break;
                case 5:
                    func_name = "BuildCallSetThreadWeightLikePtx<Local>";
                    break;
                default:
                    func_name = FSharpFunc<string, Common.AddressSpace>.InvokeFast<string>(new AddressSpaceNameFormatter(), "BuildCallSetThreadWeightLikePtx<%A>", addrSpace);
                    break;
            }

            if (context.IRResources.ContainsKey(func_name))
                return context.IRResources[func_name];

            var addrSize = context.CompileOptions.AddressSize;
            var elementType = IRTypeBuilder.Instance.Build(context, typeof(sbyte));
            var paraQualType = new Common.TypeQualifier(true, false);
            var retQualType = new Common.TypeQualifier(false, false);
            var devAddrSpace = Common.AddressSpace.Generic;
            var wratePtr = Constructs.IRPointerType.Create(context.IRContext, addrSize, elementType, paraQualType, FSharpOption<Common.AddressSpace>.Some(devAddrSpace), null);
            var rratePtr = Constructs.IRPointerType.Create(context.IRContext, addrSize, elementType, retQualType, FSharpOption<Common.AddressSpace>.Some(addrSpace), null);
            var deviceFuncType = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, rratePtr, FSharpList<Constructs.IRType>.Cons(wratePtr, FSharpList<Constructs.IRType>.Empty));
            var funcPtrType = Constructs.IRPointerType.Create(context.IRContext, addrSize, deviceFuncType, paraQualType, FSharpOption<Common.AddressSpace>.Some(Common.AddressSpace.Code), null);
            var func_llvm = LLVMInterop.LLVMAddFunction(context.IRModule.LLVM, func_name, deviceFuncType.LLVM);
            var value = new Constructs.IRValue(func_llvm, funcPtrType);
            context.IRResources.Add(func_name, value);
            return value;
        }

        /// <summary>
        /// Chooses a conversion from the pair of spaces. A source of tag 1 with a device space of
        /// tag 2 to 5 gets the setter for that device space. A source of tag 2 to 5 with a device
        /// space of tag 1 gets the getter for the source space. Example: source tag 3 with device
        /// tag 1 gives the Shared getter, and source tag 1 with device tag 5 gives the Local
        /// setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FSharpOption<Constructs.IRValue> ResolveAddressSpaceValue(Common.AddressSpace deviceAddrSpace, Contexts.IRModuleBuildingContext context, Common.AddressSpace addrSpace, Unit _unit)
        {
            switch (addrSpace.Tag)
            {
                case 1:
                    switch (deviceAddrSpace.Tag)
                    {
                        case 2:
                            return FSharpOption<Constructs.IRValue>.Some(DeclareAddressSpaceSetter(context, Common.AddressSpace.Global));
                        case 3:
                            return FSharpOption<Constructs.IRValue>.Some(DeclareAddressSpaceSetter(context, Common.AddressSpace.Shared));
                        case 4:
                            return FSharpOption<Constructs.IRValue>.Some(DeclareAddressSpaceSetter(context, Common.AddressSpace.Constant));
                        case 5:
                            return FSharpOption<Constructs.IRValue>.Some(DeclareAddressSpaceSetter(context, Common.AddressSpace.Local));
                        default:
                            break;
                    }
                    break;
                case 2:
                    if (deviceAddrSpace.Tag == 1)
                        return FSharpOption<Constructs.IRValue>.Some(DeclareAddressSpaceGetter(context, Common.AddressSpace.Global));
                    break;
                case 3:
                    if (deviceAddrSpace.Tag == 1)
                        return FSharpOption<Constructs.IRValue>.Some(DeclareAddressSpaceGetter(context, Common.AddressSpace.Shared));
                    break;
                case 4:
                    if (deviceAddrSpace.Tag == 1)
                        return FSharpOption<Constructs.IRValue>.Some(DeclareAddressSpaceGetter(context, Common.AddressSpace.Constant));
                    break;
                case 5:
                    if (deviceAddrSpace.Tag == 1)
                        return FSharpOption<Constructs.IRValue>.Some(DeclareAddressSpaceGetter(context, Common.AddressSpace.Local));
                    break;
                default:
                    break;
            }

            // Every other pair reaches this fallback. The message text is formatted from both
            // spaces, and AddressSpaceFallbackFormatter raises it through failwith. So this method
            // returns Some or throws, and never yields None.
            FSharpFunc<string, FSharpFunc<string, FSharpOption<Constructs.IRValue>>> fallback =
                PrintfModule.PrintFormatToStringThen<FSharpOption<Constructs.IRValue>, FSharpFunc<string, FSharpFunc<string, FSharpOption<Constructs.IRValue>>>>
                    (new AddressSpaceFallbackFormatter(),
                     new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpOption<Constructs.IRValue>>>, Unit, string, FSharpOption<Constructs.IRValue>, Tuple<string, string>>(Resources2.StringTable.GetString2(10470)));
            // The source space's text is passed first and the device space's text second, in the
            // order the format's two string slots expect.
            return FSharpFunc<string, string>.InvokeFast<FSharpOption<Constructs.IRValue>>(fallback, addrSpace.ToString(), deviceAddrSpace.ToString());
        }

        /// <summary>
        /// Builds the trace line for a new binding: the variable name, a scope word and the value's
        /// %A text. The scope word comes from ClassifyQualifier's tag: 1 gives local, 2 gives
        /// global, and anything else gives constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatVariableName(FSharpVar v, Constructs.IRValue msg, Common.TypeQualifier identQualifier, Unit _unit)
        {
            var identName = v.Name;
            FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>> format;
            switch (Common.ClassifyQualifier(identQualifier).Tag)
            {
                case 1:
                    format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>>>
                               (new PrintfFormat<FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>>, Unit, string, string, Tuple<string, Constructs.IRValue>>("%s(local) = %A up to module"));
                    return FSharpFunc<string, Constructs.IRValue>.InvokeFast<string>(new NameValueNameFunctionWrapper(format), identName, msg);
                case 2:
                    format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>>>
                               (new PrintfFormat<FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>>, Unit, string, string, Tuple<string, Constructs.IRValue>>("%s(global) = %A up to module"));
                    return FSharpFunc<string, Constructs.IRValue>.InvokeFast<string>(new NameValueNameFunctionWrapper(format), identName, msg);
                default:
                    format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>>>
                               (new PrintfFormat<FSharpFunc<string, FSharpFunc<Constructs.IRValue, string>>, Unit, string, string, Tuple<string, Constructs.IRValue>>("%s(constant) = %A up to module"));
                    return FSharpFunc<string, Constructs.IRValue>.InvokeFast<string>(new NameValueNameFunctionWrapper(format), identName, msg);
            }
        }

        /// <summary>
        /// Binds a variable that is read by value. A non-const qualifier gets a stack slot, so
        /// later stores have a place to go. A const qualifier binds straight to the value; when
        /// that value is a mutable reference, it binds to what v.Reference.Value() returns rather
        /// than to the reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue EmitVariableLoad(IRCommonInstructionBuilder b, FSharpVar var, Constructs.IRValue v, Contexts.IRModuleBuildingContext context, bool emitLog, Common.TypeQualifier identQualifier, Unit _unit)
        {
            if (!identQualifier.isConst)
                return BindValueSlot(b, var, v, context, emitLog, identQualifier, null);
            if (v.IsMutableReference)
                return BindValueOf(var, v.Reference.Value(), emitLog, identQualifier, null);
            return BindValueOf(var, v, emitLog, identQualifier, null);
        }

        /// <summary>
        /// Binds a variable that is used through a pointer. The pointer and an optional message
        /// come from one of two closures. Which one depends on whether v already has a reference,
        /// and only the chosen closure is invoked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue EmitVariableReference(IRCommonInstructionBuilder b, FSharpVar var, Constructs.IRValue v, Contexts.IRModuleBuildingContext context, bool emitLog, Common.TypeQualifier identQualifier, Unit _unit)
        {
            FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>> fimpl1 = new OptionalNameProvider(v, emitLog);
            FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>> fimpl2 = new AllocaAndStoreStep(b, v, context, emitLog);

            FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>> pair_fimpl;
            if (v.TryReference != null)
                pair_fimpl = fimpl1;
            else
                pair_fimpl = fimpl2;

            Tuple<Constructs.IRValue, FSharpOption<string>> pair = pair_fimpl.Invoke(null);
            // A non-const binding keeps the pointer in its own slot at reference level 2, so the
            // pointer can later be replaced. A const binding wraps the pointer directly.
            if (!identQualifier.isConst)
                return BindPointerSlot(b, var, context, emitLog, identQualifier, pair.Item1, pair.Item2);
            return BindPointer(b, var, context, emitLog, identQualifier, pair.Item1, pair.Item2);
        }

        /// <summary>
        /// Stores a new value into a variable's existing slot. The table entry for the name is
        /// replaced before the store is built, so later lookups see the slot retyped for new_v. The
        /// store instruction is returned as the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue EmitVariableStore(IRCommonInstructionBuilder b,
                                                              FSharpVar var,
                                                              Constructs.IRValue v,
                                                              Contexts.IRModuleBuildingContext context,
                                                              Constructs.IRValue old_v,
                                                              bool emitLog,
                                                              Constructs.IRValue new_v,
                                                              FSharpOption<string> msg)
        {
            // msg is read with .Value here, so it must be Some whenever emitLog is true.
            if (emitLog)
            {
                var log = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, FSharpFunc<string, Unit>>>
                    (Console.Out, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<string, string>>(Resources2.StringTable.GetString2(10952)));
                FSharpFunc<string, string>.InvokeFast<Unit>(log, FormatVariableBinding(var, v, old_v, null), msg.Value);
            }

            // The slot keeps its address, but its pointer type is rebuilt from new_v's type. This
            // keeps a store of a differently typed value consistent with the slot's type.
            var old_v_basePtr = old_v.Reference.BasePointer;
            var newPtrType = old_v_basePtr.Type.Pointer.NewWith(new_v.Type);
            var storedPtr = new Constructs.IRValue(old_v_basePtr.LLVM, newPtrType);
            // The new reference uses level 2, the same level BindPointerSlot gives a pointer slot.
            context.IRVariableTable[var.Name] = b.BuildReference(context, storedPtr, FSharpOption<int>.Some(2));
            return b.BuildStore(context, storedPtr, new_v, null);
        }

        /// <summary>
        /// Rebinds a name without touching memory. The table entry becomes a reference to new_v,
        /// and a no-op instruction is returned as the result value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue EmitVariableRebind(IRCommonInstructionBuilder b,
                                                               FSharpVar var,
                                                               Constructs.IRValue v,
                                                               Contexts.IRModuleBuildingContext context,
                                                               Constructs.IRValue old_v,
                                                               bool emitLog,
                                                               Constructs.IRValue new_v,
                                                               FSharpOption<string> msg)
        {
            // As in EmitVariableStore, msg must be Some when emitLog is true, because only this
            // branch reads it.
            if (emitLog)
            {
                var log = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, FSharpFunc<string, Unit>>>
                    (Console.Out, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<string, string>>(Resources2.StringTable.GetString2(10994)));
                FSharpFunc<string, string>.InvokeFast<Unit>(log, FormatVariableBinding(var, v, old_v, null), msg.Value);
            }

            // No level is given here, unlike the level 2 that EmitVariableStore uses for its slot
            // reference.
            context.IRVariableTable[var.Name] = b.BuildReference(context, new_v, null);
            return b.BuildNop(context);
        }

        /// <summary>
        /// A variable of a value type that may be set: the value is stored into a stack slot of
        /// the variable's qualifier, and the name stands for a reference to that slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue BindValueSlot(IRCommonInstructionBuilder b, FSharpVar var, Constructs.IRValue v, Contexts.IRModuleBuildingContext context, bool emitLog, Common.TypeQualifier identQualifier, Unit _unit)
        {
            // The slot carries the variable's own qualifier. The reference to it is built with no
            // level, unlike the level 2 used for pointer slots.
            var slot = b.BuildAlloca(context, v.Type, FSharpOption<Common.TypeQualifier>.Some(identQualifier), null);
            b.BuildStore(context, slot, v, FSharpOption<bool>.Some(true));
            return TraceBinding(var, b.BuildReference(context, slot, null), emitLog, identQualifier);
        }

        /// <summary>
        /// A constant variable stands for the value itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue BindValueOf(FSharpVar var, Constructs.IRValue v, bool emitLog, Common.TypeQualifier identQualifier, Unit _unit)
        {
            return TraceBinding(var, v, emitLog, identQualifier);
        }

        /// <summary>
        /// A variable of a reference type that may be set: the object pointer is kept in a stack
        /// slot, so the name stands for a reference of level 2 and a set stores a new pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue BindPointerSlot(IRCommonInstructionBuilder b, FSharpVar var, Contexts.IRModuleBuildingContext context, bool emitLog, Common.TypeQualifier identQualifier, Constructs.IRValue pointer, FSharpOption<string> msg)
        {
            // The slot is typed by the pointer's own type, so the stack holds the pointer value
            // rather than the object it points to.
            var slot = b.BuildAlloca(context, pointer.Type, FSharpOption<Common.TypeQualifier>.Some(identQualifier), null);
            b.BuildStore(context, slot, pointer, FSharpOption<bool>.Some(true));
            return TraceBinding(var, b.BuildReference(context, slot, FSharpOption<int>.Some(2)), emitLog, identQualifier);
        }

        /// <summary>
        /// A const reference-type binding needs no slot: the name wraps the given pointer as a
        /// reference, with no level given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue BindPointer(IRCommonInstructionBuilder b, FSharpVar var, Contexts.IRModuleBuildingContext context, bool emitLog, Common.TypeQualifier identQualifier, Constructs.IRValue pointer, FSharpOption<string> msg)
        {
            return TraceBinding(var, b.BuildReference(context, pointer, null), emitLog, identQualifier);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Constructs.IRValue TraceBinding(FSharpVar var, Constructs.IRValue irVarValue, bool emitLog, Common.TypeQualifier identQualifier)
        {
            // The value is returned unchanged whether or not a line is written, so every Bind
            // method can end with this call.
            if (emitLog)
                Console.WriteLine(FormatVariableName(var, irVarValue, identQualifier, null));
            return irVarValue;
        }

        /// <summary>
        /// The trace text of a store or rebind: the variable, its old and its new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatVariableBinding(FSharpVar var, Constructs.IRValue v, Constructs.IRValue old_v, Unit _unit)
        {
            // The arguments are applied in the format's order: the name, then old_v, then v.
            return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, string>>>>(
                new PrintfFormat<FSharpFunc<string, FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, string>>>, Unit, string, string, Tuple<string, Constructs.IRValue, Constructs.IRValue>>("%s: %A -> %A"))
                .Invoke(var.Name).Invoke(old_v).Invoke(v);
        }

        /// <summary>A format of one value applied to the format text it is given.</summary>
        [Serializable]
        internal class AddressSpaceNameFormatter : OptimizedClosures.FSharpFunc<string, Common.AddressSpace, string>
        {
            /// <summary>
            /// Used with a one-slot %A format to turn an address space into part of a function
            /// name, for spaces outside tags 2 to 5.
            /// </summary>
            public override string Invoke(string format, Common.AddressSpace addrSpace)
            {
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<Common.AddressSpace, string>>(new PrintfFormat<FSharpFunc<Common.AddressSpace, string>, Unit, string, string, Common.AddressSpace>(format)).Invoke(addrSpace);
            }
        }

        /// <summary>
        /// Continuation for the fallback in ResolveAddressSpaceValue. It receives the formatted
        /// text and raises it as an exception through failwith, so its declared result is never
        /// produced.
        /// </summary>
        [Serializable]
        internal class AddressSpaceFallbackFormatter : FSharpFunc<string, FSharpOption<Constructs.IRValue>>
        {
            public override FSharpOption<Constructs.IRValue> Invoke(string message)
            {
                return Operators.FailWith<FSharpOption<Constructs.IRValue>>(message);
            }
        }
    }
}
