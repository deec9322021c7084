/*
 * Models the IL evaluation stack of a method being compiled to LLVM IR as a stack of IRValue
 * entries. Values enter through PushLoaded, which unboxes value types and then widens small
 * integers and booleans through Normalize and ExtendInteger; the static helpers at the end take
 * operands through the context's StackValue instead. At control-flow joins, Snapshot captures a
 * block's stack, and MergeIncoming, called on an empty stack, rebuilds it from all predecessors,
 * emitting one LLVM phi per slot when there are several. ConvertTo adapts a stack value to a
 * wanted type by truncating, comparing with zero or building a reference.
 */
namespace Alea
{
    public static partial class ILBuilders
    {
        internal partial class CIRStack
        {
            internal global::Alea.Constructs.IRValue Peek()
            {
                // A negative InitState means F# construction of this object has not finished, so
                // FailInit raises the F# initialization error before the stack field is used. The
                // same guard opens Clear, Snapshot, MergeIncoming, EnsureEmpty and ToString.
                if (global::System.Threading.Volatile.Read(ref this.InitState) < 0)
                {
                    global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Returns the top entry without removing it; on an empty stack Stack.Peek throws
                // InvalidOperationException.
                return this.stack.Peek();
            }

            internal void Clear()
            {
                if (global::System.Threading.Volatile.Read(ref this.InitState) < 0)
                {
                    global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                this.stack.Clear();
            }

            internal global::System.Collections.Generic.Stack<global::Alea.Constructs.IRValue> Snapshot()
            {
                if (global::System.Threading.Volatile.Read(ref this.InitState) < 0)
                {
                    global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Building a Stack from another Stack enumerates the source top first and pushes
                // in that order, so the copy is reversed: for a stack with a at the bottom and b
                // on top, the snapshot has a on top. MergeIncoming relies on this order.
                return new global::System.Collections.Generic.Stack<global::Alea.Constructs.IRValue>(this.stack);
            }

            internal void MergeIncoming(global::Alea.ILBuilders.CIRFunctionBuildingContext context, global::System.Collections.Generic.List<global::System.Tuple<global::System.IntPtr, global::System.Collections.Generic.Stack<global::Alea.Constructs.IRValue>>> incoming)
            {
                if (global::System.Threading.Volatile.Read(ref this.InitState) < 0)
                {
                    global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Merging is only allowed into an empty stack; phis are pushed onto this stack, so
                // leftover entries would sit below the merged ones.
                if (this.stack.Count != 0)
                {
                    throw new global::System.Exception("Current stack is not empty, cannot merge.");
                }
                // Copies the incoming list so the switch and the loops below work on a fixed
                // array.
                global::System.Tuple<global::System.IntPtr, global::System.Collections.Generic.Stack<global::Alea.Constructs.IRValue>>[] array = incoming.ToArray();
                switch (array.Length)
                {
                    case 0:
                        // No predecessors: the stack stays empty.
                        return;
                    case 1:
                        // A single predecessor needs no phi; copying the reversed snapshot
                        // reverses it again, restoring the original order (a at the bottom, b on
                        // top).
                        this.stack = new global::System.Collections.Generic.Stack<global::Alea.Constructs.IRValue>(array[0].Item2);
                        return;
                    default:
                        // Each snapshot becomes an F# list; ToList enumerates from the snapshot's
                        // top, which is the original bottom, so index 0 of every list is the
                        // bottom slot (for the example, [a; b]).
                        global::System.Tuple<global::System.IntPtr, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>>[] lists = new global::System.Tuple<global::System.IntPtr, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>>[array.Length];
                        for (int index = 0; index < array.Length; index++)
                        {
                            lists[index] = new global::System.Tuple<global::System.IntPtr, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>>(array[index].Item1, global::Microsoft.FSharp.Collections.SeqModule.ToList<global::Alea.Constructs.IRValue>(array[index].Item2));
                        }
                        // Only the first predecessor's depth is used; every other incoming stack
                        // must have at least that many entries, since each is indexed at every
                        // level below.
                        int depth = lists[0].Item2.Length;
                        for (int level = 0; level < depth; level++)
                        {
                            // Collects, for one stack slot, the value each predecessor holds
                            // there, paired with that predecessor's block handle.
                            global::System.Tuple<global::System.IntPtr, global::Alea.Constructs.IRValue>[] pairs = new global::System.Tuple<global::System.IntPtr, global::Alea.Constructs.IRValue>[lists.Length];
                            for (int index = 0; index < lists.Length; index++)
                            {
                                pairs[index] = new global::System.Tuple<global::System.IntPtr, global::Alea.Constructs.IRValue>(lists[index].Item1, lists[index].Item2[level]);
                            }
                            // Unzip splits the pairs into two arrays of equal length, so blocks[i]
                            // and values[i] still belong to the same predecessor.
                            global::System.Tuple<global::System.IntPtr[], global::Alea.Constructs.IRValue[]> unzipped = global::Microsoft.FSharp.Collections.ArrayModule.Unzip<global::System.IntPtr, global::Alea.Constructs.IRValue>(pairs);
                            global::System.IntPtr[] blocks = unzipped.Item1;
                            global::Alea.Constructs.IRValue[] values = unzipped.Item2;
                            // The phi's type and any monitor object in the value's bag are taken
                            // from the first predecessor only.
                            global::Alea.Constructs.IRType type = values[0].Type;
                            global::Microsoft.FSharp.Core.FSharpOption<object> fSharpOption = values[0].TryGetBagItem("alea cuda stack monitor");
                            global::System.IntPtr[] incomingVals = new global::System.IntPtr[values.Length];
                            for (int index = 0; index < values.Length; index++)
                            {
                                incomingVals[index] = values[index].LLVM;
                            }
                            global::System.IntPtr builder = context.ModuleContext.IRBuilder.LLVM;
                            global::System.IntPtr typeHandle = type.LLVM;
                            // The phi is emitted at the module builder's current insertion point,
                            // which therefore has to be in the merge block when this runs.
                            global::System.IntPtr phi = global::Alea.LLVMInterop.BuildPhi.Value.Invoke(builder, typeHandle, "alea cuda stack merge");
                            // Registers every incoming value with its block, matched by index.
                            global::Alea.LLVMInterop.LLVMAddIncomingEx(phi, incomingVals, blocks);
                            global::Alea.Constructs.IRValue irvalue = new global::Alea.Constructs.IRValue(phi, type);
                            // When the first value carried a monitor (set by PushLoaded for a
                            // struct read through a reference), that monitor is handed to a
                            // PhiRestoreAction built around the new phi; with no monitor nothing
                            // happens.
                            global::Microsoft.FSharp.Core.OptionModule.Iterate<object>(new global::Alea.ILBuilders.PhiRestoreAction(irvalue), fSharpOption);
                            // Slots are pushed bottom first, so the rebuilt stack has the same
                            // order as each predecessor's stack, as in the single-predecessor
                            // case.
                            this.stack.Push(irvalue);
                        }
                        return;
                }
            }

            internal void EnsureEmpty()
            {
                if (global::System.Threading.Volatile.Read(ref this.InitState) < 0)
                {
                    global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Throws unless every pushed value has been consumed.
                if (this.stack.Count != 0)
                {
                    throw new global::System.Exception("The stack is not empty.");
                }
            }

            public override string ToString()
            {
                if (global::System.Threading.Volatile.Read(ref this.InitState) < 0)
                {
                    global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Formats only the entry count, for example "Count=3".
                return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>(new global::Alea.ILBuilders.IdentityStringFunction(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, string>, global::Microsoft.FSharp.Core.Unit, string, string, int>("Count=%d")).Invoke(this.stack.Count);
            }

            /// <summary>
            /// Widens a value as it is pushed, mirroring how IL widens small types on its
            /// evaluation stack. Integers go through ExtendInteger. Booleans are zero-extended to
            /// an unsigned 32-bit integer. All other types pass through unchanged.
            /// </summary>
            internal global::Alea.Constructs.IRValue Normalize(global::Alea.Constructs.IRValue value)
            {
                // The function-building context is reached through the self reference cell;
                // CheckThis fails if that reference has not been set yet.
                global::Alea.ILBuilders.CIRFunctionBuildingContext cirfunctionBuildingContext = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.ILBuilders.CIRStack>(this.@this.contents).Context;
                global::Alea.Constructs.IRType type = value.Type;
                // Integers are checked first; booleans are not integers here, so they reach the
                // branch below.
                if (type.TryInteger != null)
                {
                    return global::Alea.ILBuilders.ExtendInteger(value, cirfunctionBuildingContext, type, null);
                }
                if (type.TryBool != null)
                {
                    global::Alea.Constructs.IRContext iRContext = cirfunctionBuildingContext.ModuleContext.IRContext;
                    // A fresh unsigned 32-bit type; zero extension turns true into 1 and false
                    // into 0.
                    global::Alea.Constructs.IRType integerType = new global::Alea.Constructs.IRIntegerType(iRContext, 32, false);
                    global::System.IntPtr builder = cirfunctionBuildingContext.ModuleContext.IRBuilder.LLVM;
                    global::System.IntPtr lLVM = value.LLVM;
                    global::System.IntPtr typeHandle = integerType.LLVM;
                    global::System.IntPtr converted = global::Alea.LLVMInterop.BuildZExt.Value.Invoke(builder, lLVM, typeHandle, "");
                    return new global::Alea.Constructs.IRValue(converted, integerType);
                }
                // Any other type, such as a float or a pointer, is pushed as it is.
                return value;
            }

            [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] {
                    1,
                    1})]
            internal global::Alea.Constructs.IRValue ConvertTo(global::Alea.Constructs.IRValue value, global::Alea.Constructs.IRType targetType)
            {
                // Same checked route to the function-building context as in Normalize.
                global::Alea.ILBuilders.CIRFunctionBuildingContext cirfunctionBuildingContext = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.ILBuilders.CIRStack>(this.@this.contents).Context;
                global::Alea.Constructs.IRType type = value.Type;
                if (type.TryInteger != null && targetType.TryInteger != null)
                {
                    global::Alea.Constructs.IRIntegerType integer = type.Integer;
                    global::Alea.Constructs.IRIntegerType integer2 = targetType.Integer;
                    // A wider integer is truncated to the target width, keeping its low bits: a
                    // 64-bit value converted to 32 bits keeps its low 32 bits.
                    if (integer.Bits > integer2.Bits)
                    {
                        global::System.IntPtr builder = cirfunctionBuildingContext.ModuleContext.IRBuilder.LLVM;
                        global::System.IntPtr lLVM = value.LLVM;
                        global::System.IntPtr typeHandle = integer2.LLVM;
                        global::System.IntPtr truncated = global::Alea.LLVMInterop.BuildTrunc.Value.Invoke(builder, lLVM, typeHandle, "");
                        return new global::Alea.Constructs.IRValue(truncated, integer2);
                    }
                    if (integer.Bits == integer2.Bits)
                    {
                        // Equal widths need no instruction and are returned unchanged, whatever
                        // the signedness.
                        return value;
                    }
                    // Narrower to wider is not converted here: a message naming both integer types
                    // is formatted and handed to ThrowMessageValue through
                    // IntegerTypeValueFactory, and that result is returned.
                    global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRIntegerType, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRIntegerType, global::Alea.Constructs.IRValue>> failure = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRIntegerType, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRIntegerType, global::Alea.Constructs.IRValue>>>(new global::Alea.ILBuilders.ThrowMessageValue(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRIntegerType, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRIntegerType, global::Alea.Constructs.IRValue>>, global::Microsoft.FSharp.Core.Unit, string, global::Alea.Constructs.IRValue, global::System.Tuple<global::Alea.Constructs.IRIntegerType, global::Alea.Constructs.IRIntegerType>>("Function %A is integer type and argument %A is integer type. Trying to cast to %A."));
                    return global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRIntegerType, global::Alea.Constructs.IRIntegerType>.InvokeFast<global::Alea.Constructs.IRValue>(new global::Alea.ILBuilders.IntegerTypeValueFactory(failure), integer, integer2);
                }
                if (type.TryInteger != null && targetType.TryBool != null)
                {
                    // The custom call builder for the inequality operator, with its MethodInfo
                    // key, is used to build value != 0.
                    global::System.Reflection.MethodInfo key = global::Alea.Overrides.CustomCallBuilders.OperatorInequality.Item1;
                    global::Alea.Builders.ICustomCallBuilder inequalityBuilder = global::Alea.Overrides.CustomCallBuilders.OperatorInequality.Item2;
                    global::Alea.Constructs.IRValue zero;
                    int bits = type.Integer.Bits;
                    bool signed = type.Integer.Signed;
                    // The zero operand must match the value's width and signedness; only 8-bit and
                    // 32-bit integers have a zero here.
                    switch (bits)
                    {
                        case 8:
                            zero = signed ? global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(cirfunctionBuildingContext.ModuleContext, (sbyte)0) : global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(cirfunctionBuildingContext.ModuleContext, (byte)0);
                            break;
                        case 32:
                            zero = signed ? global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(cirfunctionBuildingContext.ModuleContext, 0) : global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildConstant(cirfunctionBuildingContext.ModuleContext, (uint)0);
                            break;
                        default:
                            // Any other width, such as 16 or 64 bits, goes to a formatted message
                            // handler in place of a zero constant.
                            zero = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Alea.Constructs.IRValue>>(new global::Alea.ILBuilders.ThrowMessageValueAlt(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Alea.Constructs.IRValue>, global::Microsoft.FSharp.Core.Unit, string, global::Alea.Constructs.IRValue, global::Alea.Constructs.IRType>("Do not support operator != with type %A")).Invoke(type);
                            break;
                    }
                    global::Alea.Constructs.IRValue irvalue = zero;
                    // The builder gets the operand list [value; zero]; its optional result is
                    // mapped through ContextValueMapper, and reading Value requires the builder to
                    // have produced one.
                    global::Alea.Constructs.IRValue irvalue2 = global::Microsoft.FSharp.Core.OptionModule.Map<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>(new global::Alea.ILBuilders.ContextValueMapper(cirfunctionBuildingContext), inequalityBuilder.Build(cirfunctionBuildingContext.ModuleContext, null, key, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>.Cons(value, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>.Cons(irvalue, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.Constructs.IRValue>.Empty)))).Value;
                    // When the input carries a known constant, the comparison is also folded at
                    // compile time: (byte)5 gives true, (int)0 gives false.
                    if (value.HasObject)
                    {
                        object constant = value.Properties3.Object;
                        bool val;
                        if (global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<int>(constant))
                        {
                            val = (int)constant != 0;
                        }
                        else if (global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<uint>(constant))
                        {
                            val = (uint)constant != 0;
                        }
                        else if (global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<sbyte>(constant))
                        {
                            val = (sbyte)constant != 0;
                        }
                        else if (global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<byte>(constant))
                        {
                            val = (byte)constant != 0;
                        }
                        else
                        {
                            // A constant of any other CLR type cannot be folded and goes to a
                            // formatted message handler.
                            val = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<bool, global::Microsoft.FSharp.Core.FSharpFunc<object, bool>>(new global::Alea.ILBuilders.ThrowMessageBool(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<object, bool>, global::Microsoft.FSharp.Core.Unit, string, bool, object>("Cannot convert object %A to bool.")).Invoke(constant);
                        }
                        // The folded bool is boxed and recorded as the result's known constant, so
                        // later code can see the outcome without the emitted instruction.
                        constant = val;
                        irvalue2.Properties3.TryObject = global::Microsoft.FSharp.Core.FSharpOption<object>.Some(constant);
                    }
                    return irvalue2;
                }
                // A pointer converted to a non-pointer target is wrapped as a reference by
                // BuildReference.
                if (type.TryPointer != null && targetType.TryPointer == null)
                {
                    return global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildReference(cirfunctionBuildingContext.ModuleContext, value, null);
                }
                // All other combinations, including non-integer to bool, return the value
                // unchanged.
                return value;
            }

            internal void PushLoaded(global::Alea.Constructs.IRValue value)
            {
                // Local alias of this, used for the Normalize call below.
                global::Alea.ILBuilders.CIRStack cirstack = this;
                global::Alea.ILBuilders.CIRFunctionBuildingContext cirfunctionBuildingContext = global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.ILBuilders.CIRStack>(this.@this.contents).Context;
                global::Alea.Constructs.IRValue irvalue;
                global::Alea.Constructs.IRType type = value.Type;
                global::Alea.Constructs.IRValue irvalue2;
                // Dynamic-typed values are not unboxed; Normalize leaves them unchanged too, since
                // they are neither integer nor bool.
                if (type.TryDynamic != null)
                {
                    irvalue2 = value;
                }
                else
                {
                    // A struct seen through a reference is loaded through its pointer, so the
                    // stack holds the struct value rather than the reference.
                    if (type.TryStruct != null && value.TryReference != null)
                    {
                        irvalue = global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildUnbox(cirfunctionBuildingContext.ModuleContext, value.Reference.Pointer);
                        // The restore closure captures the original reference and the context, and
                        // is stored in the loaded value's bag under the key that MergeIncoming
                        // reads, so a phi merging such values can be given it.
                        global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue> restore = new global::Alea.ILBuilders.BuildReferenceAndAssign(value, cirfunctionBuildingContext);
                        object monitor = restore;
                        irvalue.bag["alea cuda stack monitor"] = monitor;
                        // A known constant on the source value, if any, is carried over to the
                        // loaded value through SetPointerObject.
                        global::Microsoft.FSharp.Core.OptionModule.Iterate<object>(new global::Alea.ILBuilders.SetPointerObject(irvalue), value.Properties3.TryObject);
                        irvalue2 = irvalue;
                    }
                    else if (type.IsValType)
                    {
                        irvalue2 = global::Alea.Builders.IRCommonInstructionBuilder.Instance.BuildUnbox(cirfunctionBuildingContext.ModuleContext, value);
                    }
                    else
                    {
                        irvalue2 = value;
                    }
                }
                irvalue = irvalue2;
                // Normalization runs after unboxing, so only widened integers and 32-bit booleans
                // ever reach the stack.
                irvalue = cirstack.Normalize(irvalue);
                this.stack.Push(irvalue);
                // With tracing on, each push prints the stack size after the push and the value
                // that was stored.
                if (global::Alea.Settings.Instance.Diagnostics.Trace)
                {
                    // When the pushed value compares equal to the input, only one value is
                    // printed; otherwise both the input and the stored value are shown.
                    if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::Alea.Constructs.IRValue>(value, irvalue))
                    {
                        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>> printer = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>>>(global::System.Console.Out, new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::System.Tuple<int, global::Alea.Constructs.IRValue>>("Measured stack size %d, and return value %A"));
                        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Alea.Constructs.IRValue>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new global::Alea.ILBuilders.ValueActionFactory(printer), this.stack.Count, irvalue);
                    }
                    else
                    {
                        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>>> printer = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>>>>(global::System.Console.Out, new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::System.Tuple<int, global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>>("Measured stack size %d, and return value changed from %A to %A"));
                        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Alea.Constructs.IRValue>.InvokeFast<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>(new global::Alea.ILBuilders.IndexedValueActionFactory(printer), this.stack.Count, value, irvalue);
                    }
                }
            }
        }
    
        /// <summary>
        /// Integers narrower than 32 bits are widened to 32 bits of the same signedness, as IL
        /// keeps them on its stack: signed ones sign-extended, unsigned ones zero-extended. A
        /// known constant stays known.
        /// </summary>
        internal static global::Alea.Constructs.IRValue ExtendInteger(global::Alea.Constructs.IRValue value, global::Alea.ILBuilders.CIRFunctionBuildingContext ctx, global::Alea.Constructs.IRType type, global::Microsoft.FSharp.Core.Unit unit)
        {
            global::Alea.Constructs.IRIntegerType integer = type.Integer;
            // Values of 32 bits or more pass through, for example a 64-bit integer.
            if (integer.Bits >= 32)
            {
                return value;
            }
            global::Alea.Constructs.IRType wideType = new global::Alea.Constructs.IRIntegerType(ctx.ModuleContext.IRContext, 32, integer.Signed);
            global::System.IntPtr builder = ctx.ModuleContext.IRBuilder.LLVM;
            // Signed values are sign-extended and unsigned ones zero-extended: an 8-bit signed -1
            // becomes 32-bit -1, while an 8-bit unsigned 255 stays 255.
            global::System.IntPtr widened = integer.Signed
                ? global::Alea.LLVMInterop.BuildSExt.Value.Invoke(builder, value.LLVM, wideType.LLVM, "")
                : global::Alea.LLVMInterop.BuildZExt.Value.Invoke(builder, value.LLVM, wideType.LLVM, "");
            global::Alea.Constructs.IRValue result = new global::Alea.Constructs.IRValue(widened, wideType);
            if (value.HasObject)
            {
                // The known constant is copied as it is, so it keeps its original boxed CLR type
                // (a sbyte stays a sbyte) even though the IR type is now 32 bits.
                result.Properties3.TryObject = value.Properties3.TryObject;
            }
            return result;
        }

        /// <summary>
        /// Two integers of different widths are brought to the wider width, each extended by its
        /// own signedness; equal widths are returned as they are.
        /// </summary>
        internal static global::Alea.Constructs.IRValue[] WidenToCommonInteger(global::Alea.ILBuilders.CIRFunctionBuildingContext ctx, global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b)
        {
            int bitsA = a.Type.Integer.Bits;
            int bitsB = b.Type.Integer.Bits;
            // Equal widths are returned untouched even when their signedness differs.
            if (bitsA == bitsB)
            {
                return new[] { a, b };
            }
            global::System.IntPtr builder = ctx.ModuleContext.IRBuilder.LLVM;
            // Each operand is extended according to its own signedness, not the other operand's.
            global::System.Func<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRType, global::Alea.Constructs.IRValue> widen = (v, t) => new global::Alea.Constructs.IRValue(
                v.Type.Integer.Signed ? global::Alea.LLVMInterop.BuildSExt.Value.Invoke(builder, v.LLVM, t.LLVM, "") : global::Alea.LLVMInterop.BuildZExt.Value.Invoke(builder, v.LLVM, t.LLVM, ""), t);
            // The pair keeps its order: for a 32-bit a and an unsigned 8-bit b, b is zero-extended
            // to an unsigned 32-bit type and the result is [a, widened b].
            return bitsA > bitsB
                ? new[] { a, widen(b, new global::Alea.Constructs.IRIntegerType(ctx.ModuleContext.IRContext, bitsA, b.Type.Integer.Signed)) }
                : new[] { widen(a, new global::Alea.Constructs.IRIntegerType(ctx.ModuleContext.IRContext, bitsB, a.Type.Integer.Signed)), b };
        }

        /// <summary>Pops the condition of brtrue or brfalse as a bool (an integer tests != 0).</summary>
        internal static global::Alea.Constructs.IRValue PopValue(global::Alea.ILBuilders.CIRFunctionBuildingContext context, global::Microsoft.FSharp.Core.Unit unit)
        {
            // The wanted type is built from typeof(bool) and passed to CreateValue.
            return context.StackValue.CreateValue(global::Alea.Builders.IRTypeBuilder.Instance.Build(context.ModuleContext, typeof(bool)));
        }

        /// <summary>
        /// Pops the two operands of a binary IL instruction: the second is on top, so the pair
        /// comes back as (first, second).
        /// </summary>
        internal static global::System.Tuple<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue> PopValuePair(global::Alea.ILBuilders.CIRFunctionBuildingContext context, global::Microsoft.FSharp.Core.Unit unit)
        {
            // The top entry has to be taken first, so the two calls cannot be swapped without
            // exchanging the operands of every binary instruction.
            global::Alea.Constructs.IRValue second = context.StackValue.CreateValue();
            global::Alea.Constructs.IRValue first = context.StackValue.CreateValue();
            return new global::System.Tuple<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>(first, second);
        }

        internal static global::System.Tuple<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue> PopOperands(global::Alea.ILBuilders.CIRFunctionBuildingContext context, global::Microsoft.FSharp.Core.Unit unit)
        {
            // Delegates to PopValuePair with the same (first, second) order.
            return PopValuePair(context, unit);
        }
    }
}
