/*
 * Emits LLVM IR for value-level operations on F# quotation code: pointer-to-integer casts, boxing
 * values into pointer-backed references and unboxing them, binding, setting and reading F#
 * variables, building structs, tuples and arrays, reading and writing their fields and elements,
 * calling function pointers, building and applying lambdas, and inlining methods that have
 * reflected definitions. A value is either a plain SSA value or a reference (TryReference
 * non-null) that wraps a pointer, and BuildReference emits no load when it makes one. The New
 * builders return plain values when they can and stack-allocated references otherwise, and field
 * and element setters accept only references. Variables live in ctx.IRVariableTable keyed by name:
 * BuildVarBind fills the entry that BuildVarSet and BuildVarGet later read, and
 * TryBuildReflectedCall binds parameters inside a scope of its own.
 */
using System;
using System.Linq;
using static Alea.CUDA.Common;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        public sealed partial class IRCommonInstructionBuilder
        {
            /// <summary>
            /// Casts a pointer to an integer of irDstHandleType, and the result carries that type
            /// as its IR type.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildPtrToInt(IRModuleBuildingContext ctx, IRValue irSrcPointer, IRType irDstHandleType)
            {
                // The pointer is moved to the generic address space before the cast, so the
                // integer is a generic address whatever space the source pointer was in.
                var irSrcPointerGeneric = BuildPointerConvert(ctx, irSrcPointer, AddressSpace.Generic);
                // An empty name lets LLVM give the instruction a numbered temporary.
                var llvmDstValue = LLVMInterop.LLVMBuildPtrToInt(ctx.IRBuilder.LLVM, irSrcPointerGeneric.LLVM, irDstHandleType.LLVM, "");
                return new IRValue(llvmDstValue, irDstHandleType);
            }

            /// <summary>
            /// Wraps a pointer as a reference value without emitting a load. LoadValueFunction
            /// holds this builder and ctx, so a later read of the reference emits its instructions
            /// through this same context.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildReference(IRModuleBuildingContext ctx, IRValue irBasePointer, [OptionalArgument] FSharpOption<int> level)
            {
                // The level defaults to 1 when omitted; every call in this file omits it.
                var irLevel = Operators.DefaultArg(level, 1);
                return new IRReferenceValue(irBasePointer, irLevel, new LoadValueFunction(this, ctx));
            }

            /// <summary>
            /// Turns a value into a reference so it can be passed or written by address. Value-type
            /// const references come back unchanged, and other value-type values are copied into a
            /// fresh stack slot. A reference-type value that already has a reference is rewrapped
            /// around the same pointer, so no copy is made and stores through the result reach the
            /// original storage. A reference-type value without one is spilled to a slot like a
            /// value type, and any other type goes to ThrowingValueFactory with a message naming
            /// the value.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildBox(IRModuleBuildingContext ctx, IRValue irValue)
            {
                IRValue result;

                if(irValue.Type.IsValType)
                {
                    if (irValue.IsConstReference) return irValue;
                    // Alloca then store: the new slot holds a copy, so writes through the returned
                    // reference leave the SSA value irValue as it was.
                    var basePointer = BuildAlloca(ctx, irValue.Type, null, null);
                    var store = BuildStore(ctx, basePointer, irValue, FSharpOption<bool>.Some(true));
                    result = BuildReference(ctx, basePointer, null);
                }
                else if(irValue.Type.IsRefType)
                {
                    // A non-null TryReference marks a pointer-backed value whose pointer can be
                    // reused as is.
                    if (irValue.TryReference != null)
                    {
                        result = BuildReference(ctx, irValue.Reference.Pointer, null);
                    }
                    else
                    {
                        var basePointer = BuildAlloca(ctx, irValue.Type, null, null);
                        var store = BuildStore(ctx, basePointer, irValue, FSharpOption<bool>.Some(true));
                        result = BuildReference(ctx, basePointer, null);
                    }
                }
                else
                {
                    result = new ThrowingValueFactory().Invoke(string.Format("Cannot build unbox instruction for invalid type {0}.", irValue));
                }
                
                return result;
            }

            /// <summary>
            /// Reverses BuildBox: a reference is read through Reference.Value(), which is where the
            /// load gets emitted, and a plain value is already unboxed and passes through. For
            /// example, unboxing the result of boxing a value-type v loads from the slot BuildBox
            /// allocated for v.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildUnbox(IRModuleBuildingContext ctx, IRValue irValue)
            {
                if (irValue.TryReference != null)
                {
                    return irValue.Reference.Value();
                }
                else
                {
                    return irValue;
                }
            }

            /// <summary>
            /// Binds an F# variable and stores the result under its name in ctx.IRVariableTable,
            /// where BuildVarGet and BuildVarSet look it up. VarDebug is passed to each helper as
            /// useDef. Values whose type has no size info go to BindValueOf, which is given neither
            /// this builder nor ctx. Sized reference types go to EmitVariableReference, and sized
            /// value types go to EmitVariableLoad.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void BuildVarBind(IRModuleBuildingContext ctx, FSharpVar var, IRValue irValue)
            {
                var useDef = ctx.CompileOptions.VarDebug;
                var immutableIgnoresConstness = ctx.CompileOptions.FixInlineFunctionIssue;
                // The first qualifier flag is true only for an immutable variable while
                // FixInlineFunctionIssue is off; with that option on, every variable is bound
                // non-const, which is what lets BuildVarSet assign immutables.
                var qual = (@var.IsMutable || immutableIgnoresConstness) ? new Common.TypeQualifier(false, false) : new TypeQualifier(true, false);
                var name = @var.Name;

                IRValue irVarValue;
                if (irValue.Type.TrySizeInfo == null)
                {
                    irVarValue = Builders.BindValueOf(@var, irValue, useDef, qual, null);
                }
                else
                {
                    if (irValue.Type.IsRefType)
                    {
                        irVarValue = Builders.EmitVariableReference(this, @var, irValue, ctx, useDef, qual, null);
                    }
                    else if (irValue.Type.IsValType)
                    {
                        irVarValue = Builders.EmitVariableLoad(this, @var, irValue, ctx, useDef, qual, null);
                    }
                    else
                    {
                        // A type that is neither ref nor val is reported with the value printed by
                        // %A, and whatever the formatted function returns becomes the bound value.
                        var fail = PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<string, FSharpFunc<IRValue, IRValue>>>(new VarTypeErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<IRValue, IRValue>>, Unit, string, IRValue, Tuple<string, IRValue>>("irValue must be of ref or val type but got %A"));
                        irVarValue = FSharpFunc<string, IRValue>.InvokeFast<IRValue>(new StringToValueFunction(fail), name, irValue);
                    }
                }

                ctx.IRVariableTable[name] = irVarValue;
            }

            /// <summary>
            /// Assigns a new value to a variable that BuildVarBind already bound, using the same
            /// option flags and the same three-way split by type. Unsized values go to
            /// StoreVariable, sized reference types to BuildDereference, and sized value types to
            /// SetVarVal. Each helper gets the existing binding as well as the new value.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildVarSet(IRModuleBuildingContext ctx, FSharpVar var, IRValue irValue)
            {
                // The current binding is fetched before anything else and handed to whichever
                // helper performs the store.
                var irVarValue = ctx.IRVariableTable[@var.Name];

                var useDef = ctx.CompileOptions.VarDebug;
                var immutableIgnoresConstness = ctx.CompileOptions.FixInlineFunctionIssue;

                // This is the same condition under which BuildVarBind chose a const qualifier, so
                // the check rejects exactly the variables bound as const. The failure message goes
                // through FailWithUnitAction before any store is emitted.
                if (!@var.IsMutable && !immutableIgnoresConstness)
                {
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new FailWithUnitAction(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("failed to set immutable var '%s' that uses constness")).Invoke(@var.Name);
                }

                if (irValue.Type.TrySizeInfo == null)
                {
                    return Builders.StoreVariable(this, @var, irValue, ctx, irVarValue, useDef, null);
                }

                if (irValue.Type.IsRefType)
                {
                    return Builders.BuildDereference(this, @var, irValue, ctx, irVarValue, useDef, null);
                }

                if (irValue.Type.IsValType)
                {
                    return Builders.SetVarVal(this, @var, irValue, ctx, irVarValue, useDef, null);
                }

                // Reached only when the type has size info but is neither ref nor val; the message
                // prints the offending value with %A.
                var fail = PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<string, FSharpFunc<IRValue, IRValue>>>(new VarTypeErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<IRValue, IRValue>>, Unit, string, IRValue, Tuple<string, IRValue>>("irValue must be of ref or val type but got %A"));
                return FSharpFunc<string, IRValue>.InvokeFast<IRValue>(new StringToValueFunction(fail), @var.Name, irValue);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildVarGet(IRModuleBuildingContext ctx, FSharpVar var)
            {
                // No load is emitted here. The entry comes back exactly as it was bound, so a
                // reference stays a reference and callers unbox it when they need the value.
                return ctx.IRVariableTable[@var.Name];
            }

            /// <summary>
            /// Builds a struct as an SSA value with no memory behind it. First a constant struct is
            /// made in which every slot holds its field constant, or undef where the field is not
            /// constant, with the Packed flag passed to LLVM as 1 or 0. The fold then walks the
            /// field values, starting from state (0, that constant), and the final state's struct
            /// is the result.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildStructValue(IRModuleBuildingContext ctx, IRType irStructType, FSharpList<IRValue> irFields)
            {
                var fieldSlots = irStructType.Struct.FieldSlots;

                // The field type is created lazily through ModuleTypeFactory and shared by every
                // slot lookup below.
                var irFieldTypeLazy = LazyExtensions.Create<IRType>(new ModuleTypeFactory(ctx));

                // One value is produced per field slot of the struct type; irFields is passed
                // along to GetFieldSlotConstant for each slot rather than being mapped one to one.
                var irFieldValues = fieldSlots.Select(fieldSlot => Builders.GetFieldSlotConstant(this, irFields, ctx, irFieldTypeLazy, fieldSlot)).ToArray();
                var llvmConstFieldValues = irFieldValues.Select(llvmValue => Builders.UndefIfNotConstant(llvmValue)).ToArray();

                var llvmStruct = LLVMInteropEx.LLVMConstStructInContextEx(ctx.IRContext.LLVM, llvmConstFieldValues, irStructType.Struct.Packed ? 1 : 0);

                // Example: with fields 3 and a runtime value v, the constant is {3, undef}, and
                // folding from index 0 over 3 and then v leaves v in slot 1 of the final struct.
                var llvmStructInitialState = new Tuple<int, IntPtr>(0, llvmStruct);

                // fold: take the llvm values in the order of irFieldValues, insert it in the order of llvmStructInitialState
                var llvmStructStateFinal = ArrayModule.Fold<IntPtr, Tuple<int, IntPtr>>(new InsertValueFolderFactory(ctx), llvmStructInitialState, irFieldValues);

                return new IRValue(llvmStructStateFinal.Item2, irStructType);
            }

            /// <summary>
            /// Builds a struct with BuildStructValue when no field matches HasReferenceField.
            /// Otherwise it allocates the struct on the stack, stores each field into it, and
            /// returns a reference, which is the form BuildStructFieldSet can write to.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildStructNew(IRModuleBuildingContext ctx, IRType irStructType, FSharpList<IRValue> irFields)
            {
                var anyRef = ListModule.Exists<IRValue>(new HasReferenceField(), irFields);
                if (!anyRef) return BuildStructValue(ctx, irStructType, irFields);

                var irStructPointer = BuildAlloca(ctx, irStructType, null, null);

                var fieldInfos = irStructType.Struct.FieldInfos;
                // StructFieldStorer pairs each field info with the argument at the same position;
                // SeqModule.Iterate2 stops at the shorter of the two sequences.
                SeqModule.Iterate2<IRStructFieldInfo, IRValue>(new StructFieldStorer(this, ctx, irStructPointer), fieldInfos, irFields);
                return BuildReference(ctx, irStructPointer, null);
            }

            /// <summary>
            /// For a reference struct, the field's address is computed with a struct GEP and
            /// returned as a reference, with nothing loaded, so the result can be stored to or
            /// unboxed later. For a struct value, extractvalue reads the field at its irIndex, and
            /// the result is typed with the field's declared type.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildStructFieldGet(IRModuleBuildingContext ctx, IRValue irStruct, IRStructFieldInfo irFieldInfo)
            {
                if (irStruct.TryReference != null)
                {
                    var irStructPointer = irStruct.Reference.Pointer;
                    var irIndexPointer = this.BuildStructGEP(ctx, irStructPointer, irFieldInfo);
                    return BuildReference(ctx, irIndexPointer, null);
                }
                else
                {
                    var llvmStructValue = irStruct.LLVM;
                    var index = (uint)irFieldInfo.irIndex;

                    var llvmValue = LLVMInterop.LLVMBuildExtractValue(ctx.IRBuilder.LLVM, llvmStructValue, index, "");

                    return new IRValue(llvmValue, irFieldInfo.fieldType);
                }
            }

            /// <summary>
            /// Resolves the field by name and takes the same reference or value path as the
            /// field-info overload.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildStructFieldGet(IRModuleBuildingContext ctx, IRValue irStruct, String fieldName)
            {
                var irFieldInfo = irStruct.Type.Struct.FieldInfo(fieldName);
                return BuildStructFieldGet(ctx, irStruct, irFieldInfo);
            }

            /// <summary>
            /// Resolves the field by position and takes the same reference or value path as the
            /// field-info overload.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildStructFieldGet(IRModuleBuildingContext ctx, IRValue irStruct, Int32 fieldIndex)
            {
                var irFieldInfo = irStruct.Type.Struct.FieldInfo(fieldIndex);
                return BuildStructFieldGet(ctx, irStruct, irFieldInfo);
            }

            /// <summary>
            /// Only a reference struct can be written: the field address comes from a struct GEP
            /// and the value is stored there. An SSA struct value has no storage to write into, so
            /// that case is reported through FieldStoreErrorThrower, and callers holding a value
            /// have to box it first.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildStructFieldSet(IRModuleBuildingContext ctx, IRValue irStruct, IRStructFieldInfo irFieldInfo, IRValue irValue)
            {
                if (irStruct.TryReference != null)
                {
                    var irStructPointer = irStruct.Reference.Pointer;
                    var irIndexPointer = this.BuildStructGEP(ctx, irStructPointer, irFieldInfo);
                    return BuildStore(ctx, irIndexPointer, irValue, null);
                }
                else
                {
                    return PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRValue, IRValue>>(new FieldStoreErrorThrower(), new PrintfFormat<FSharpFunc<IRValue, IRValue>, Unit, string, IRValue, IRValue>("failed to set structure value by index when strcuture is a struct value, try mutate struct value to reference: %A")).Invoke(irStruct);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildStructFieldSet(IRModuleBuildingContext ctx, IRValue irStruct, String fieldName, IRValue irValue)
            {
                // Field lookup by name; the write still needs a reference struct.
                var irFieldInfo = irStruct.Type.Struct.FieldInfo(fieldName);
                return BuildStructFieldSet(ctx, irStruct, irFieldInfo, irValue);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildStructFieldSet(IRModuleBuildingContext ctx, IRValue irStruct, Int32 fieldIndex, IRValue irValue)
            {
                // Field lookup by index; the write still needs a reference struct.
                var irFieldInfo = irStruct.Type.Struct.FieldInfo(fieldIndex);
                return BuildStructFieldSet(ctx, irStruct, irFieldInfo, irValue);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildTupleValue(IRModuleBuildingContext ctx, FSharpList<IRValue> irItems)
            {
                // Tuples are represented as structs; the items become the struct's fields.
                return Builders.BuildStructValueFromItems(this, ctx, irItems);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildTupleNew(IRModuleBuildingContext ctx, FSharpList<IRValue> irItems)
            {
                // Tuple counterpart of BuildStructNew; the choice between an SSA value and a
                // reference is made in BuildStructNewFromItems.
                return Builders.BuildStructNewFromItems(this, ctx, irItems);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildTupleItemGet(IRModuleBuildingContext ctx, IRValue irTuple, Int32 index)
            {
                // Negative positions are rejected here, before GetNestedStructField resolves the
                // item.
                if(index < 0) throw new Exception("cannot get tuple item less then zero");
                return Builders.GetNestedStructField(this, ctx, irTuple, index);
            }

            /// <summary>
            /// Works like BuildStructValue: a constant array of the element type is built with
            /// undef standing in for non-constant elements, and ArrayConstantFolder then folds over
            /// the element handles from state (0, that array). Item2 of the final state is the
            /// result.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildArrayValue(IRModuleBuildingContext ctx, IRType irArrayType, FSharpList<IRValue> irElements)
            {
                var irArrayInfo = irArrayType.Array;
                // ElementPointerMapper turns each element into its LLVM handle, and the list
                // becomes an array so it can be folded.
                var irElementLLVMValues = ArrayModule.OfList(ListModule.Map<IRValue, IntPtr>(new ElementPointerMapper(), irElements));
                var llvmConstElementValues = irElementLLVMValues.Select(llvmValue => Builders.ReplaceNonConstantWithUndef(llvmValue)).ToArray();

                var llvmArray = LLVMInteropEx.LLVMConstArrayEx(irArrayInfo.ElementType.LLVM, llvmConstElementValues);

                var llvmArrayStateInit = new Tuple<int, IntPtr>(0, llvmArray);

                var llvmArrayStateFinal = ArrayModule.Fold<IntPtr, Tuple<int, IntPtr>>(new ArrayConstantFolder(), llvmArrayStateInit, irElementLLVMValues);

                return new IRValue(llvmArrayStateFinal.Item2, irArrayInfo);
            }

            /// <summary>
            /// The array type is sized from the element count, so three elements give an array type
            /// of length 3. When HasNonConstantElement matches no element, the array is built as an
            /// SSA value. Otherwise it is allocated on the stack, each element is stored at its
            /// index, and the result is a reference.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildArrayNew(IRModuleBuildingContext ctx, IRType irElementType, FSharpList<IRValue> irElements)
            {
                var irArrayType = IRArrayType.Create(ctx.IRContext, irElementType, irElements.Length, null);
                var anyRef = ListModule.Exists<IRValue>(new HasNonConstantElement(), irElements);
                if (!anyRef) return BuildArrayValue(ctx, irArrayType, irElements);

                var irArrayPointer = BuildAlloca(ctx, irArrayType, null, null);
                // This 64-bit zero is handed to ArrayElementStorer along with each element's index
                // for computing element addresses.
                var irZero = BuildConstant(ctx, 0L);
                ListModule.IterateIndexed<IRValue>(new ArrayElementStorer(this, ctx, irArrayPointer, irZero), irElements);
                return BuildReference(ctx, irArrayPointer, null);
            }

            /// <summary>
            /// For a reference array, the GEP indices [0; irIndex] step through the pointer to the
            /// array and then select the element; for index 2 that is the address of element 2.
            /// That address is returned as a reference with no load. A value array is read with
            /// BuildExtractElement.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildArrayElementGet(IRModuleBuildingContext ctx, IRValue irArray, IRValue irIndex)
            {
                if (irArray.TryReference != null)
                {
                    var irArrayPointer = irArray.Reference.Pointer;
                    var irZero = BuildConstant(ctx, 0L);
                    var irPointer = this.BuildGEP(ctx, irArrayPointer, FSharpList<IRValue>.Cons(irZero, FSharpList<IRValue>.Cons(irIndex, FSharpList<IRValue>.Empty)));
                    return BuildReference(ctx, irPointer, null);
                }
                else
                {
                    return Builders.BuildExtractElement(irIndex, irArray, ctx, null);
                }
            }

            /// <summary>
            /// Computes the same element address as BuildArrayElementGet and stores to it. An SSA
            /// array value cannot be updated in place, so that case is reported through
            /// ArrayReferenceFormatter, and callers have to hold the array as a reference.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildArrayElementSet(IRModuleBuildingContext ctx, IRValue irArray, IRValue irIndex, IRValue irValue)
            {
                if (irArray.TryReference != null)
                {
                    var irArrayPointer = irArray.Reference.Pointer;
                    var irZero = BuildConstant(ctx, 0L);
                    var irPointer = this.BuildGEP(ctx, irArrayPointer, FSharpList<IRValue>.Cons(irZero, FSharpList<IRValue>.Cons(irIndex, FSharpList<IRValue>.Empty)));
                    return BuildStore(ctx, irPointer, irValue, null);
                }
                else
                {
                    return PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRValue, IRValue>>(new ArrayReferenceFormatter(), new PrintfFormat<FSharpFunc<IRValue, IRValue>, Unit, string, IRValue, IRValue>("failed to set array element value when array is a array value, try mutate array value to reference: %A")).Invoke(irArray);
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildDefaultValue(IRModuleBuildingContext ctx, IRType irType)
            {
                // The default value of a type is its zero value built by BuildZeroValue.
                return Builders.BuildZeroValue(this, ctx, irType);
            }

            /// <summary>
            /// Calls through a function pointer. Each argument is paired with its parameter slot,
            /// so a count mismatch throws. A by-reference slot gets a pointer: a reference passes
            /// its own, any other value is boxed first. A by-reference result is written into a
            /// buffer that the caller allocates and passes as the hidden first argument.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildCall(IRModuleBuildingContext ctx, IRValue irFunctionPointer, FSharpList<IRValue> irParams)
            {
                // The function pointer's pointee type supplies the parameter slots and the return
                // slot that drive the rest of the call.
                IRFunctionType irFunctionType = irFunctionPointer.Type.Pointer.PointeeType.Function;
                FSharpList<Tuple<IRValue, IRFunctionParamSlot>> pairs = ListModule.Zip(irParams, irFunctionType.ParamSlots);
                var irLLVMParams = new System.Collections.Generic.List<IntPtr>();
                foreach (var pair in pairs)
                {
                    IRValue irParam = pair.Item1;
                    var byRef = pair.Item2 as IRFunctionParamSlot.ByRef;
                    var byVal = pair.Item2 as IRFunctionParamSlot.ByVal;
                    if (byRef != null)
                    {
                        // A by-reference slot needs an address, so a plain value is boxed into a
                        // fresh stack slot, and the pointer is then converted to the slot's
                        // address space.
                        IRValue irReference = irParam.TryReference != null ? irParam : BuildBox(ctx, irParam);
                        irParam = BuildPointerConvert(ctx, irReference.Reference.Pointer, byRef.item3);
                    }
                    else if (byVal.item.TryPointer != null)
                    {
                        // A by-value pointer argument is converted to the address space the
                        // parameter type declares.
                        irParam = BuildPointerConvert(ctx, irParam, byVal.item.Pointer.AddressSpace);
                    }
                    irLLVMParams.Add(irParam.LLVM);
                }
                var retByRef = irFunctionType.ReturnSlot as IRFunctionParamSlot.ByRef;
                if (retByRef != null)
                {
                    // The return buffer is allocated with the slot's type qualifier and converted
                    // to the slot's address space before it is passed.
                    IRValue irRetStore = BuildAlloca(ctx, retByRef.item1, FSharpOption<TypeQualifier>.Some(retByRef.item2), null);
                    IRValue irRetStoreAddrSpace = BuildPointerConvert(ctx, irRetStore, retByRef.item3);
                    // Inserting at 0 moves every user argument one place right; the value returned
                    // by the call itself is not used.
                    irLLVMParams.Insert(0, irRetStoreAddrSpace.LLVM);
                    LLVMInteropEx.LLVMBuildCallEx(ctx.IRBuilder.LLVM, irFunctionPointer.LLVM, irLLVMParams.ToArray(), "");
                    return BuildReference(ctx, irRetStoreAddrSpace, null);
                }
                // Any return slot that is not by-reference is cast to ByVal, and an explicit cast
                // like this throws InvalidCastException for any other slot kind.
                IRType retType = ((IRFunctionParamSlot.ByVal)irFunctionType.ReturnSlot).item;
                return new IRValue(LLVMInteropEx.LLVMBuildCallEx(ctx.IRBuilder.LLVM, irFunctionPointer.LLVM, irLLVMParams.ToArray(), ""), retType);
            }

            /// <summary>
            /// Keeps a value as it is now: a mutable reference is read once, so later stores to it
            /// do not change what a partly applied function holds.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildValueFreeze(IRModuleBuildingContext ctx, IRValue irValue)
            {
                // Only a mutable reference is dereferenced; immutable references and plain values
                // are returned as they are.
                return irValue.IsMutableReference ? irValue.Reference.Dereference() : irValue;
            }

            /// <summary>
            /// A lambda is not emitted where it stands: its body is built each time the lambda is
            /// applied to all its argument groups, over the variables in scope here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildLambda(IRModuleBuildingContext ctx, FSharpList<FSharpList<FSharpVar>> vars, FSharpFunc<Unit, IRValue> buildBody)
            {
                IRType irLambdaType = IRLambdaType.Create(ctx.IRContext);
                // A new table takes the current scope stack, so the variables in scope here can be
                // resolved when the body is built at application time.
                SymbolTable<IRValue> irVariableTable = new SymbolTable<IRValue>();
                irVariableTable.scopeStack = ctx.IRVariableTable.Scopes;
                // The collector starts with no argument groups gathered and receives each group as
                // the lambda is applied.
                return new IRLambdaValue(irLambdaType, Builders.BuildLambdaCollector(this, ctx, buildBody, irLambdaType, irVariableTable, vars, FSharpList<FSharpList<IRValue>>.Empty));
            }

            /// <summary>
            /// A lambda value is applied directly; anything else must be a function pointer, which
            /// is called once all its parameters are supplied.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IRValue BuildApplication(IRModuleBuildingContext ctx, IRValue irLambda, FSharpList<FSharpList<IRValue>> irValues)
            {
                if (irLambda.TryLambda != null)
                {
                    // Every argument group is handed to the lambda's Apply at once.
                    return irLambda.Lambda.Apply.Invoke(irValues);
                }
                // Any value that is not a lambda must be a pointer to a function type; its
                // parameter count decides whether the unit argument is passed.
                IRFunctionType irFunctionType = irLambda.Type.Pointer.PointeeType.Function;
                // A function without parameters drops the unit argument of the call site.
                return Builders.BuildApplicationCollector(this, irLambda, ctx, irFunctionType, FSharpList<FSharpList<IRValue>>.Empty).Invoke(irFunctionType.NumParams == 0 ? FSharpList<FSharpList<IRValue>>.Empty : irValues);
            }

            /// <summary>
            /// Inlines a method that has a reflected definition: its parameters (the instance
            /// first) are bound in a new scope and its body is built there. None when the method
            /// has no such definition, so other strategies can try.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public FSharpOption<IRValue> TryBuildReflectedCall(IRModuleBuildingContext ctx, FSharpFunc<FSharpExpr, IRValue> buildExpr, FSharpOption<IRValue> irObject, System.Reflection.MethodBase info, FSharpList<IRValue> irParams)
            {
                if (info == null || info.ReflectedType == null)
                {
                    // A null FSharpOption is F# None.
                    return null;
                }
                FSharpOption<FSharpExpr> reflected = FSharpExpr.TryGetReflectedDefinition(info);
                if (reflected == null)
                {
                    return null;
                }
                // LambdasPattern splits the curried lambdas into parameter groups and a body, and
                // it gives None when the definition is not a lambda.
                var lambdas = DerivedPatternsModule.LambdasPattern(reflected.Value);
                if (lambdas == null)
                {
                    return null;
                }
                // The groups are flattened to line up with the flat argument list. For an instance
                // method with parameters x and y, the variables are [this; x; y] and the arguments
                // are [irObject; x; y].
                FSharpList<FSharpVar> variables = ListModule.Concat<FSharpVar>(lambdas.Value.Item1);
                // A call without arguments binds a nop to the single unit parameter.
                FSharpList<IRValue> args = irParams.IsEmpty ? FSharpList<IRValue>.Cons(BuildNop(ctx), FSharpList<IRValue>.Empty) : irParams;
                if (irObject != null)
                {
                    args = FSharpList<IRValue>.Cons(irObject.Value, args);
                }
                // The scope is opened before binding, and the finally block closes it, so the
                // parameter bindings do not outlive the call even when building the body throws.
                ctx.IRVariableTable.IncreaseScope();
                try
                {
                    // Iterate2 throws when the parameter and argument counts differ.
                    ListModule.Iterate2<FSharpVar, IRValue>(new VarBindAction(this, ctx), variables, args);
                    ctx.PushSourceLocation(reflected.Value);
                    // The body is built with the given buildExpr while the parameters are bound,
                    // so references to them resolve to the arguments.
                    IRValue ret = buildExpr.Invoke(lambdas.Value.Item2);
                    ctx.PopSourceLocation();
                    return FSharpOption<IRValue>.Some(ret);
                }
                finally
                {
                    ctx.IRVariableTable.DecreaseScope();
                }
            }
        }
    }
}
