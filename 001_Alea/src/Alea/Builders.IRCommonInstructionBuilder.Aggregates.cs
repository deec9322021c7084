using System;
using System.Linq;
using System.Reflection;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
namespace Alea
{
    public static partial class Builders
    {
        public sealed partial class IRCommonInstructionBuilder
        {
            #region Union

            public Constructs.IRValue BuildUnionValue(IRModuleBuildingContext ctx, Constructs.IRType irUnionType, Constructs.IRValue irField)
            {
                // Only a constant field can become a union constant; a non-constant one is an
                // error.
                if (!irField.IsConstantLLVM)
                {
                    throw new global::System.Exception(string.Format("constant expression expected, but got a LLVM non-constant {0}", irField));
                }
                // Bytes the union must be padded by beyond this field. Example: a 16-byte union
                // holding an 8-byte field gives 8 pad bytes; a field as large as the union gives 0
                // and no pad array is added.
                int num1 = irUnionType.SizeInfo.size - irField.Type.SizeInfo.size;
                nint[] irArrayFieldConstantLLVMs;
                switch (num1)
                {
                    case 0:
                        irArrayFieldConstantLLVMs = new nint[] { irField.LLVM };
                        break;
                    default:
                        Constructs.IRValue irPadByte = this.BuildConstant(ctx, (byte)0);
                        // The pad is an array of num1 zero-byte constants, so the constant struct
                        // built below has the union's full size.
                        nint[] irPadConstantLLVMs = global::Microsoft.FSharp.Collections.ArrayModule.Create<nint>(num1, (nint)(irPadByte.LLVM));
                        nint pad = LLVMInterop.LLVMConstArrayEx(irPadByte.Type.LLVM, irPadConstantLLVMs);
                        irArrayFieldConstantLLVMs = new nint[] { irField.LLVM, pad };
                        break;
                }
                if (irArrayFieldConstantLLVMs == null)
                    throw new global::System.ArgumentNullException("array");
                int num0 = irArrayFieldConstantLLVMs.Length;
                nint[] irPtrFieldConstantLLVMs = new nint[num0];
                for (int index = 0; index < num0; ++index)
                    irPtrFieldConstantLLVMs[index] = ResolveIndirectPointer(irArrayFieldConstantLLVMs[index]);
                // The constant struct is laid out as { field, pad } or just { field }, and it
                // keeps the union's packed flag so no extra alignment padding changes its size.
                nint irFieldsConstant = LLVMInterop.LLVMConstStructInContextEx((ctx.IRContext.LLVM), irPtrFieldConstantLLVMs, irUnionType.Union.Packed ? 1 : 0);
                // The fold walks the same element list again, starting at index 0 with the struct
                // built above; its final Item2 is the finished union constant.
                nint unionConstant = InsertNonConstants(ctx, irFieldsConstant, irArrayFieldConstantLLVMs);
                // The { field, pad } struct is a different type from the union's own type, so it
                // is bit-cast to the union type before the value is wrapped.
                nint reference = LLVMInterop.BuildBitCast.Value((ctx.IRBuilder.LLVM), unionConstant, (irUnionType.LLVM), "");
                return new Constructs.IRValue(reference, irUnionType);
            }

            /// <summary>
            /// A constant field gives a constant union. Otherwise the union lives in stack memory
            /// and the result is a reference to it.
            /// </summary>
            public Constructs.IRValue BuildUnionNew(IRModuleBuildingContext ctx, Constructs.IRType irUnionType, Constructs.IRValue irField)
            {
                if (irField.IsConstantLLVM)
                    return this.BuildUnionValue(ctx, irUnionType, irField);

                Constructs.IRValue unionAlloca = this.BuildAlloca(ctx, irUnionType, null, null);
                // The union's storage is reinterpreted as a pointer to the field type, so the
                // store writes the field's bytes at offset zero.
                Constructs.IRValue unionPtr = this.BuildPointerBitCast(ctx, unionAlloca, irField.Type);
                // The Some(true) flag passed to the store is what sets this store apart from the
                // field-set path, which passes null.
                this.BuildStore(ctx, unionPtr, irField, FSharpOption<bool>.Some(true));
                return this.BuildReference(ctx, unionAlloca, null);
            }

            public Constructs.IRValue BuildUnionFieldGet(IRModuleBuildingContext ctx, Constructs.IRValue irUnion, IRUnionFieldInfo irFieldInfo)
            {
                // A union held by reference is read through a retyped pointer and the result stays
                // a reference. A union held as a plain value is bit-cast straight to the field
                // type.
                if (irUnion.TryReference != null)
                {
                    Constructs.IRValue unionPtr = irUnion.Reference.Pointer;
                    Constructs.IRValue fieldPtr = this.BuildPointerBitCast(ctx, unionPtr, irFieldInfo.fieldType);
                    return this.BuildReference(ctx, fieldPtr, null);
                }
                else return this.BuildBitCast(ctx, irUnion, irFieldInfo.fieldType);
            }

            public Constructs.IRValue BuildUnionFieldGet(IRModuleBuildingContext ctx, Constructs.IRValue irUnion, string fieldName)
            {
                IRUnionFieldInfo irFieldInfo = irUnion.Type.Union.FieldInfo(fieldName);
                return this.BuildUnionFieldGet(ctx, irUnion, irFieldInfo);
            }

            public Constructs.IRValue BuildUnionFieldSet(IRModuleBuildingContext ctx, Constructs.IRValue irUnion, IRUnionFieldInfo irFieldInfo, Constructs.IRValue irValue)
            {
                // Only a union held by reference can be written. For a plain value the formatted
                // error below is produced instead of a store.
                if (irUnion.TryReference != null)
                {
                    Constructs.IRValue unionPtr = irUnion.Reference.Pointer;
                    Constructs.IRValue fieldPtr = this.BuildPointerBitCast(ctx, unionPtr, irFieldInfo.fieldType);
                    return this.BuildStore(ctx, fieldPtr, irValue, null);
                }
                else
                    return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>>(new Licensing.SourceComparers.ThrowingFunc<Constructs.IRValue>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>, global::Microsoft.FSharp.Core.Unit, string, Constructs.IRValue, Constructs.IRValue>(Licensing.StringPool.GetMessage(72418))).Invoke(irUnion);
            }

            public Constructs.IRValue BuildUnionFieldSet(IRModuleBuildingContext ctx, Constructs.IRValue irUnion, string fieldName, Constructs.IRValue irValue)
            {
                IRUnionFieldInfo irFieldInfo = irUnion.Type.Union.FieldInfo(fieldName);
                return BuildUnionFieldSet(ctx, irUnion, irFieldInfo, irValue);
            }

            #endregion
            #region Struct

            public Constructs.IRValue BuildStructValue(IRModuleBuildingContext ctx, Constructs.IRType irStructType, FSharpList<Constructs.IRValue> irFields)
            {
                // Field values are collected slot by slot in layout order, which may differ from
                // the order of irFields.
                IRStructFieldSlot[] irFieldSlots = irStructType.Struct.FieldSlots;
                if (irFieldSlots == null)
                    throw new global::System.ArgumentNullException("array");
                int num0 = irFieldSlots.Length;
                nint[] irArrayFieldConstantLLVMs1 = new nint[num0];
                for (int index = 0; index < num0; ++index)
                    irArrayFieldConstantLLVMs1[index] = GetFieldSlotConstant(this, ctx, irFields, irFieldSlots[index]);
                nint[] irArrayFieldConstantLLVMs = irArrayFieldConstantLLVMs1;
                if (irArrayFieldConstantLLVMs == null)
                    throw new global::System.ArgumentNullException("array");
                // The array is re-measured here; it has the same length as the slot array.
                num0 = irArrayFieldConstantLLVMs.Length;
                nint[] irPtrFieldConstantLLVMs = new nint[num0];
                for (int index = 0; index < num0; ++index)
                    irPtrFieldConstantLLVMs[index] = ResolveIndirectPointer(irArrayFieldConstantLLVMs[index]);
                // The constant struct keeps the struct type's packed flag, so its layout matches
                // the declared type.
                nint irFieldsConstant = LLVMInterop.LLVMConstStructInContextEx((ctx.IRContext.LLVM), irPtrFieldConstantLLVMs, irStructType.Struct.Packed ? 1 : 0);
                // The fold starts at index 0 with the constant struct from above; its final Item2
                // is the finished struct constant.
                nint structConstant = InsertNonConstants(ctx, irFieldsConstant, irArrayFieldConstantLLVMs);
                return new Constructs.IRValue(structConstant, irStructType);
            }

            public Constructs.IRValue BuildStructNew(IRModuleBuildingContext ctx, Constructs.IRType irStructType, FSharpList<Constructs.IRValue> irFields)
            {
                // The struct becomes one constant only when no field is non-constant. An empty
                // field list also counts as constant.
                bool isConstant = !Microsoft.FSharp.Collections.SeqModule.Exists<Constructs.IRValue>(global::Microsoft.FSharp.Core.FuncConvert.FromFunc<Constructs.IRValue, bool>(v => !v.IsConstantLLVM), irFields);
                if (isConstant)
                    return this.BuildStructValue(ctx, irStructType, irFields);

                Constructs.IRValue structAlloca = this.BuildAlloca(ctx, irStructType, null, null);
                IRStructFieldInfo[] irFieldInfos = irStructType.Struct.FieldInfos;
                // Field infos and values are paired by position, so irFields must follow the
                // FieldInfos order and have the same count.
                Microsoft.FSharp.Collections.SeqModule.Iterate2<IRStructFieldInfo, Constructs.IRValue>(global::Microsoft.FSharp.Core.FuncConvert.FromAction<IRStructFieldInfo, Constructs.IRValue>((fieldInfo, fieldValue) => this.BuildStore(ctx, this.BuildStructGEP(ctx, structAlloca, fieldInfo), fieldValue, FSharpOption<bool>.Some(true))), irFieldInfos, irFields);
                return this.BuildReference(ctx, structAlloca, null);
            }

            /// <summary>
            /// Build struct field get from the IRStructFieldInfo object.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irStruct">An IR value; its F# type must be a struct.</param>
            /// <param name="irFieldInfo">An IR struct field info object.</param>
            public Constructs.IRValue BuildStructFieldGet(IRModuleBuildingContext ctx, Constructs.IRValue irStruct, IRStructFieldInfo irFieldInfo)
            {
                if (irStruct.TryReference != null)
                {
                    Constructs.IRValue structPtr = irStruct.Reference.Pointer;
                    Constructs.IRValue fieldPtr = this.BuildStructGEP(ctx, structPtr, irFieldInfo);
                    return this.BuildReference(ctx, fieldPtr, null);
                }
                else
                {
                    // A struct held as a plain value is read with extractvalue at the field's
                    // index in the IR type, not at its source-level position.
                    var fieldValue = LLVMInterop.BuildExtractValue.Value((ctx.IRBuilder.LLVM), (irStruct.LLVM), (uint)irFieldInfo.irIndex, "");
                    return new Constructs.IRValue(fieldValue, irFieldInfo.fieldType);
                }
            }

            /// <summary>
            /// Build struct field get from the fields name.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irStruct">An IR value; its F# type must be a struct.</param>
            /// <param name="fieldName">A field name.</param>
            public Constructs.IRValue BuildStructFieldGet(IRModuleBuildingContext ctx, Constructs.IRValue irStruct, string fieldName)
            {
                // A name the struct lacks produces a formatted error naming the struct and the
                // field, so FieldInfo is never called with an unknown name.
                if (!irStruct.Type.Struct.HasField(fieldName))
                {
                    throw new global::System.Exception(string.Format("BuildStructFieldGet: struct type {0} does not have field {1}", irStruct.Type, fieldName));
                }

                IRStructFieldInfo irFieldInfo = irStruct.Type.Struct.FieldInfo(fieldName);
                return this.BuildStructFieldGet(ctx, irStruct, irFieldInfo);
            }

            /// <summary>
            /// Build struct field get from the field index.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irStruct">An IR value; its F# type must be a struct.</param>
            /// <param name="fieldIndex">A field index.</param>
            public Constructs.IRValue BuildStructFieldGet(IRModuleBuildingContext ctx, Constructs.IRValue irStruct, int fieldIndex)
            {
                IRStructFieldInfo irFieldInfo = irStruct.Type.Struct.FieldInfo(fieldIndex);
                return this.BuildStructFieldGet(ctx, irStruct, irFieldInfo);
            }

            /// <summary>
            /// Build struct field set from the IRStructFieldInfo.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irStruct">An IR value holding a struct; its type is a F# type and its type must be a struct.</param>
            /// <param name="irFieldInfo">An IRStructFieldInfo.</param>
            /// <param name="irValue">The value to be set for the field; its type must be the field type specified in F#.</param>
            public Constructs.IRValue BuildStructFieldSet(IRModuleBuildingContext ctx, Constructs.IRValue irStruct, IRStructFieldInfo irFieldInfo, Constructs.IRValue irValue)
            {
                // Only a struct held by reference can be written. For a plain value the formatted
                // error below is produced instead of a store.
                if (irStruct.TryReference != null)
                {
                    Constructs.IRValue structPtr = irStruct.Reference.Pointer;
                    Constructs.IRValue fieldPtr = this.BuildStructGEP(ctx, structPtr, irFieldInfo);
                    return this.BuildStore(ctx, fieldPtr, irValue, null);
                }
                else
                    return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>>(new Licensing.SourceComparers.ThrowingFunc<Constructs.IRValue>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>, global::Microsoft.FSharp.Core.Unit, string, Constructs.IRValue, Constructs.IRValue>(Licensing.StringPool.GetMessage(72877))).Invoke(irStruct);
            }

            /// <summary>
            /// Build struct field set from the field name.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irStruct">An IR value holding a struct; its type is a F# type and its type must be a struct.</param>
            /// <param name="fieldName">A field name.</param>
            /// <param name="irValue">The value to be set for the field; its type must be the field type specified in F#.</param>
            public Constructs.IRValue BuildStructFieldSet(IRModuleBuildingContext ctx, Constructs.IRValue irStruct, string fieldName, Constructs.IRValue irValue)
            {
                IRStructFieldInfo irFieldInfo = irStruct.Type.Struct.FieldInfo(fieldName);
                return this.BuildStructFieldSet(ctx, irStruct, irFieldInfo, irValue);
            }

            /// <summary>
            /// Build struct field set from the field index.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irStruct">An IR value holding a struct; its type is a F# type and its type must be a struct.</param>
            /// <param name="fieldIndex">A field index.</param>
            /// <param name="irValue">The value to be set for the field; its type must be the field type specified in F#.</param>
            public Constructs.IRValue BuildStructFieldSet(IRModuleBuildingContext ctx, Constructs.IRValue irStruct, int fieldIndex, Constructs.IRValue irValue)
            {
                IRStructFieldInfo irFieldInfo = irStruct.Type.Struct.FieldInfo(fieldIndex);
                return this.BuildStructFieldSet(ctx, irStruct, irFieldInfo, irValue);
            }

            #endregion

            #region Tuple

            /// <summary>
            /// Tuples are built as nested structs by this helper, not as one flat struct.
            /// </summary>
            public Constructs.IRValue BuildTupleValue(IRModuleBuildingContext ctx, FSharpList<Constructs.IRValue> irItems)
            {
                return BuildTupleStruct(this, ctx, irItems, false);
            }

            public Constructs.IRValue BuildTupleNew(IRModuleBuildingContext ctx, FSharpList<Constructs.IRValue> irItems)
            {
                return BuildTupleStruct(this, ctx, irItems, true);
            }

            /// <summary>
            /// Item access walks the nested struct chain, so a negative index is rejected first. An
            /// index past the end is not checked here.
            /// </summary>
            public Constructs.IRValue BuildTupleItemGet(IRModuleBuildingContext ctx, Constructs.IRValue irTuple, int index)
            {
                if (index < 0)
                    throw new global::System.Exception("negative index is not supported");
                return BuildStructFieldGetChain(this, ctx, irTuple, index);
            }

            #endregion
            #region Array

            public Constructs.IRValue BuildArrayValue(IRModuleBuildingContext ctx, Constructs.IRType irArrayType, FSharpList<Constructs.IRValue> irElements)
            {
                IRArrayType irArrayType1 = irArrayType.Array;
                // Every element must be a constant here. Callers such as BuildArrayNew check this
                // before calling.
                nint[] irArrayElementConstantLLVMs = global::Microsoft.FSharp.Collections.ArrayModule.OfList<nint>(Microsoft.FSharp.Collections.ListModule.Map<Constructs.IRValue, nint>(global::Microsoft.FSharp.Core.FuncConvert.FromFunc<Constructs.IRValue, nint>(ConstantLLVM), irElements));
                if (irArrayElementConstantLLVMs == null)
                    throw new global::System.ArgumentNullException("array");
                int num0 = irArrayElementConstantLLVMs.Length;
                nint[] irPtrElementConstantLLVMs = new nint[num0];
                for (int index = 0; index < num0; ++index)
                    irPtrElementConstantLLVMs[index] = ResolveIndirectPointer(irArrayElementConstantLLVMs[index]);
                nint irElementsConstant = LLVMInterop.LLVMConstArrayEx(irArrayType1.ElementType.LLVM, irPtrElementConstantLLVMs);
                // The fold starts at index 0 with the constant array from above; its final Item2
                // is the finished array constant.
                nint arrayConstant = InsertNonConstants(ctx, irElementsConstant, irArrayElementConstantLLVMs);
                return new Constructs.IRValue(arrayConstant, irArrayType1);
            }

            public Constructs.IRValue BuildArrayNew(IRModuleBuildingContext ctx, Constructs.IRType irElementType, FSharpList<Constructs.IRValue> irElements)
            {
                bool isConstant = !Microsoft.FSharp.Collections.SeqModule.Exists<Constructs.IRValue>(global::Microsoft.FSharp.Core.FuncConvert.FromFunc<Constructs.IRValue, bool>(v => !v.IsConstantLLVM), irElements);
                // The array type's length is the number of elements given, so an empty list makes
                // a zero-length array type.
                Constructs.IRType irArrayType = IRArrayType.Create(ctx.IRContext, irElementType, irElements.Length, null);
                if (isConstant)
                    return this.BuildArrayValue(ctx, irArrayType, irElements);

                Constructs.IRValue arrayAlloca = this.BuildAlloca(ctx, irArrayType, null, null);
                // The leading zero index is 64-bit. It steps through the alloca pointer before the
                // element index is applied.
                Constructs.IRValue zero = this.BuildConstant(ctx, 0L);
                Microsoft.FSharp.Collections.ListModule.IterateIndexed<Constructs.IRValue>(global::Microsoft.FSharp.Core.FuncConvert.FromAction<int, Constructs.IRValue>((i, element) => this.BuildStore(ctx, this.BuildGEP(ctx, arrayAlloca, FSharpList<Constructs.IRValue>.Cons(zero, FSharpList<Constructs.IRValue>.Cons(this.BuildConstant(ctx, (long)i), FSharpList<Constructs.IRValue>.Empty))), element, null)), irElements);
                return this.BuildReference(ctx, arrayAlloca, null);
            }

            /// <summary>
            /// Get array element.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irArray">An IRValue holding an array; its type can be regular array, struct value or a reference of the type. For example, array fixed struct type or array fixed struct type reference.</param>
            /// <param name="irIndex">The array element index.</param>
            public Constructs.IRValue BuildArrayElementGet(IRModuleBuildingContext ctx, Constructs.IRValue irArray, Constructs.IRValue irIndex)
            {
                Constructs.IRType irArrayType = irArray.Type;
                // This branch covers arrays wrapped in a struct, whose named field already points
                // at the elements, so one GEP index is enough.
                if (irArrayType.TryStruct != null)
                { 
                    Constructs.IRValue irArrayPtr = this.BuildStructFieldGet(ctx, irArray, Licensing.StringPool.GetMessage(51365));
                    Constructs.IRValue irElementPtr = this.BuildGEP(ctx, irArrayPtr, FSharpList<Constructs.IRValue>.Cons(irIndex, FSharpList<Constructs.IRValue>.Empty));
                    return this.BuildReference(ctx, irElementPtr, null);
                }
                else if (irArray.TryReference != null)
                {
                    // A reference to a fixed array needs a leading zero index to step through the
                    // pointer before the element index.
                    Constructs.IRValue irArrayPtr = irArray.Reference.Pointer;
                    Constructs.IRValue irZero = this.BuildConstant(ctx, 0L);
                    Constructs.IRValue irElementPtr = this.BuildGEP(ctx, irArrayPtr, FSharpList<Constructs.IRValue>.Cons(irZero, FSharpList<Constructs.IRValue>.Cons(irIndex, FSharpList<Constructs.IRValue>.Empty)));
                    return this.BuildReference(ctx, irElementPtr, null);
                }
                else
                    return Builders.BuildValueArrayElementGet(ctx, irArray, irIndex);
            }

            /// <summary>
            /// Get array element.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irArray">An IRValue holding an array; its type can be regular array, struct value or a reference of the type. For example, array fixed struct type or array fixed struct type reference.</param>
            /// <param name="index">The array element index.</param>
            public Constructs.IRValue BuildArrayElementGet(IRModuleBuildingContext ctx, Constructs.IRValue irArray, int index)
            {
                Constructs.IRValue irIndex = this.BuildConstant(ctx, index);
                return this.BuildArrayElementGet(ctx, irArray, irIndex);
            }

            /// <summary>
            /// Set array element.
            /// </summary>
            /// <param name="ctx">A module building context.</param>
            /// <param name="irArray">An IRValue holding an array; its type can be regular array, struct value or a reference of the type. For example, array fixed struct type or array fixed struct type reference.</param>
            /// <param name="irIndex">The array element index.</param>
            /// <param name="irValue">The value to be assigned to the element.</param>
            public Constructs.IRValue BuildArrayElementSet(IRModuleBuildingContext ctx, Constructs.IRValue irArray, Constructs.IRValue irIndex, Constructs.IRValue irValue)
            {
                Constructs.IRType irArrayType = irArray.Type;
                // Same three cases as the get: a struct wrapper, a reference, or a plain value.
                // Only the first two can be stored into, and the plain value produces a formatted
                // error.
                if (irArrayType.TryStruct != null)
                {
                    Constructs.IRValue irArrayPtr = this.BuildStructFieldGet(ctx, irArray, Licensing.StringPool.GetMessage(51365));
                    Constructs.IRValue irElementPtr = this.BuildGEP(ctx, irArrayPtr, FSharpList<Constructs.IRValue>.Cons(irIndex, FSharpList<Constructs.IRValue>.Empty));
                    return this.BuildStore(ctx, irElementPtr, irValue, null);
                }
                else if (irArray.TryReference != null)
                {
                    Constructs.IRValue irArrayPtr = irArray.Reference.Pointer;
                    Constructs.IRValue irZero = this.BuildConstant(ctx, 0L);
                    Constructs.IRValue irElementPtr = this.BuildGEP(ctx, irArrayPtr, FSharpList<Constructs.IRValue>.Cons(irZero, FSharpList<Constructs.IRValue>.Cons(irIndex, FSharpList<Constructs.IRValue>.Empty)));
                    return this.BuildStore(ctx, irElementPtr, irValue, null);
                }
                else
                    return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>>(new Licensing.SourceComparers.ThrowingFunc<Constructs.IRValue>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, Constructs.IRValue>, global::Microsoft.FSharp.Core.Unit, string, Constructs.IRValue, Constructs.IRValue>(Licensing.StringPool.GetMessage(73027))).Invoke(irArray);
            }

            /// <summary>
            /// Get the total length of the array.
            /// <para>For example, given an array of Int32[][,][,,], we want to get a total length. 
            /// Because Int32[,] itself is a 2D array which can be viewed as 1D array with the total length of its elements, also Int32[,,] can be viewed as 1D array with the total length of its elements, so we can view Int32[][,][,,] as 1D array with the total length of its elements.</para>
            /// </summary>
            /// <param name="irArray">IR value array.</param>
            public Constructs.IRValue BuildArrayGetTotalLongLength(IRModuleBuildingContext ctx, Constructs.IRValue irArray)
            {
                Constructs.IRType irArrayType = irArray.Type;
                // For a struct-wrapped array, the total length is the product of the dimension
                // lengths kept in the named field. Example: lengths 3, 4 and 5 give 60.
                if (irArrayType.TryStruct != null)
                {
                    Constructs.IRValue irArrayPtr = this.BuildStructFieldGet(ctx, irArray, Licensing.StringPool.GetMessage(58388));
                    int irLength = irArrayPtr.Type.Array.Length;
                    // The product starts from element 0, so the lengths field must hold at least
                    // one entry. The multiplies are emitted as instructions and are not folded at
                    // compile time.
                    nint totalConstant = this.BuildArrayElementGet(ctx, irArrayPtr, 0).LLVM;
                    for (int index = 1; index < irLength; ++index)
                    {
                        nint lengthConstant = this.BuildArrayElementGet(ctx, irArrayPtr, index).LLVM;
                        totalConstant = LLVMInterop.BuildMul.Value((ctx.IRBuilder.LLVM), (totalConstant), (lengthConstant), "");
                    }
                    // The product is typed as a 64-bit integer, so each length read must already
                    // be 64-bit.
                    Constructs.IRType irTotalType = IRTypeBuilder.Instance.Build(ctx, typeof(long));
                    return new Constructs.IRValue(totalConstant, irTotalType);
                }
                else if (irArrayType.TryArray != null)
                {
                    IRArrayType arrayType = irArray.Type.Array;
                    long length = arrayType.Length;
                    return this.BuildConstant(ctx, length);
                }
                else
                    return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Constructs.IRValue>>(new Licensing.SourceComparers.ThrowingFunc<Constructs.IRValue>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Constructs.IRValue>, global::Microsoft.FSharp.Core.Unit, string, Constructs.IRValue, Constructs.IRType>(Licensing.StringPool.GetMessage(73122))).Invoke(irArrayType);
            }
            #endregion
        }
            /// <summary>
        /// Emits an insertvalue for every non-constant element, at the element's position, into
        /// the constant aggregate built from the same elements; constant elements are already in
        /// place. With only constants no instruction is emitted.
        /// </summary>
        internal static nint InsertNonConstants(IRModuleBuildingContext ctx, nint aggregate, nint[] elements)
        {
            for (int index = 0; index < elements.Length; index++)
            {
                if (LLVMInterop.IsConstant.Value.Invoke(elements[index]) == 0)
                {
                    aggregate = LLVMInterop.BuildInsertValue.Value.Invoke(ctx.IRBuilder.LLVM, aggregate, elements[index], (uint)index, "");
                }
            }
            return aggregate;
        }

        /// <summary>
        /// The LLVM constant of one struct slot: a padding slot becomes an array of zero bytes of
        /// the padding size, a field slot takes the LLVM value of its field, which must be a
        /// constant.
        /// </summary>
        internal static nint GetFieldSlotConstant(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, FSharpList<Constructs.IRValue> irFields, IRStructFieldSlot slot)
        {
            IRStructFieldSlot.Padding padding = slot as IRStructFieldSlot.Padding;
            if (padding != null)
            {
                Constructs.IRValue zero = builder.BuildConstant(ctx, (byte)0);
                return LLVMInterop.LLVMConstArrayEx(zero.Type.LLVM, ArrayModule.Create<nint>(padding.item, zero.LLVM));
            }
            Constructs.IRValue fieldValue = irFields[((IRStructFieldSlot.Field)slot).item1];
            return ConstantLLVM(fieldValue);
        }

        /// <summary>The LLVM value of an element that must be a constant.</summary>
        internal static nint ConstantLLVM(Constructs.IRValue value)
        {
            if (!value.IsConstantLLVM)
            {
                throw new Exception(string.Format("constant expression expected, but got a LLVM non-constant {0}", value));
            }
            return value.LLVM;
        }

        /// <summary>
        /// A tuple is a struct of its items. Like System.Tuple, at most seven items are held
        /// directly and the rest go into a nested tuple in the eighth field, so ten items give
        /// seven fields and a nested struct of three. asNew selects BuildStructNew (which keeps
        /// non-constant items in memory) over BuildStructValue.
        /// </summary>
        internal static Constructs.IRValue BuildTupleStruct(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, FSharpList<Constructs.IRValue> irItems, bool asNew)
        {
            if (irItems.IsEmpty)
            {
                throw new Exception("cannot build a tuple without items");
            }
            FSharpList<Constructs.IRValue> items = irItems;
            if (irItems.Length > 7)
            {
                Constructs.IRValue rest = BuildTupleStruct(builder, ctx, ListModule.Skip(7, irItems), asNew);
                items = ListModule.Append(ListModule.Take(7, irItems), FSharpList<Constructs.IRValue>.Cons(rest, FSharpList<Constructs.IRValue>.Empty));
            }
            IRType[] types = ArrayModule.OfList(ListModule.Map<Constructs.IRValue, IRType>(FuncConvert.FromFunc<Constructs.IRValue, IRType>(item => item.Type), items));
            IRStructOrUnionBuildingParam param = IRStructOrUnionBuildingParam.Create(types, null, null);
            FSharpOption<IRRefTypeHint> hint = FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(new TypeQualifier(false, false), AddressSpace.Generic));
            IRType structType = new IRStructType(ctx.IRContext, param, hint);
            return asNew ? builder.BuildStructNew(ctx, structType, items) : builder.BuildStructValue(ctx, structType, items);
        }

        /// <summary>
        /// An element of an array held as a plain value: folded to a constant when the array and
        /// the index are constants (an index out of range is an error), extracted at run time
        /// otherwise.
        /// </summary>
        internal static Constructs.IRValue BuildValueArrayElementGet(IRModuleBuildingContext ctx, Constructs.IRValue irArray, Constructs.IRValue irIndex)
        {
            IRType elementType = irArray.Type.Array.ElementType;
            if (irArray.IsConstantLLVM && irIndex.IsConstantLLVM && irIndex.Type.TryInteger != null)
            {
                long position = LLVMInterop.ConstIntGetSExtValue.Value.Invoke(irIndex.LLVM);
                if (position < 0 || position >= irArray.Type.Array.Length)
                {
                    throw new Exception(string.Format("array index {0} out of range 0..{1}", position, irArray.Type.Array.Length - 1));
                }
                return new Constructs.IRValue(LLVMInterop.ConstExtractElement.Value.Invoke(irArray.LLVM, irIndex.LLVM), elementType);
            }
            return new Constructs.IRValue(LLVMInterop.BuildExtractElement.Value.Invoke(ctx.IRBuilder.LLVM, irArray.LLVM, irIndex.LLVM, ""), elementType);
        }
    }
}
