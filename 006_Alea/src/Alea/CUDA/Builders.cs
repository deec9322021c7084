/*
 * Lowers variable writes, constant aggregates and zero values into IR and LLVM values, emitting
 * instructions through the shared IRCommonInstructionBuilder and IRModuleBuildingContext. Variable
 * writes either emit a store through the target's pointer or rebind the name in
 * ctx.IRVariableTable. Struct builders split item lists longer than seven into a chain of nested
 * structs, and GetNestedStructField walks the same chain to reach an item by its flat index.
 * BuildZeroValue recurses through array and struct types until it reaches scalar constants.
 */
using System;
using System.IO;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// Dispatches on the reference level of target: level 2 goes to EmitVariableStore and level
        /// 1 to EmitVariableRebind. Any other target, including one that is not a reference, has
        /// its formatted message handed to the FailWithValue continuation, and that continuation's
        /// result is returned.
        /// </summary>
        internal static IRValue BuildDereference(IRCommonInstructionBuilder builder, FSharpVar variable, IRValue value, IRModuleBuildingContext ctx, IRValue target, bool trace, Unit unit)
        {
            // Both preparation steps are built here, but neither runs until prepare is invoked.
            FSharpFunc<Unit, Tuple<IRValue, FSharpOption<string>>> fromReference = new OptionalNameProvider(value, trace);
            FSharpFunc<Unit, Tuple<IRValue, FSharpOption<string>>> allocaAndStore = new AllocaAndStoreStep(builder, value, ctx, trace);
            FSharpFunc<Unit, Tuple<IRValue, FSharpOption<string>>> prepare;
            // A value that is already a reference uses the name provider; any other value takes
            // the alloca-and-store path, which produces the reference.
            if (value.TryReference != null)
            {
                prepare = fromReference;
            }
            else
            {
                prepare = allocaAndStore;
            }

            if (target.TryReference != null && target.Reference.Level == 2)
            {
                // The preparation step runs only when the target qualifies, so no instructions
                // from it are emitted on the failure path.
                Tuple<IRValue, FSharpOption<string>> prepared = prepare.Invoke(null);
                return EmitVariableStore(builder, variable, value, ctx, target, trace, prepared.Item1, prepared.Item2);
            }

            if (target.TryReference != null && target.Reference.Level == 1)
            {
                Tuple<IRValue, FSharpOption<string>> prepared = prepare.Invoke(null);
                return EmitVariableRebind(builder, variable, value, ctx, target, trace, prepared.Item1, prepared.Item2);
            }

            return PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRValue, IRValue>>(
                new FailWithValue(),
                new PrintfFormat<FSharpFunc<IRValue, IRValue>, Unit, string, IRValue, IRValue>(Resources2.StringTable.GetString2(11040))).Invoke(target);
        }

        /// <summary>
        /// Binds the name to the new value in ctx.IRVariableTable, so later lookups of the name see
        /// value. No store instruction is emitted, so the caller gets a Nop.
        /// </summary>
        internal static IRValue StoreVariable(IRCommonInstructionBuilder builder, FSharpVar variable, IRValue value, IRModuleBuildingContext ctx, IRValue target, bool trace, Unit unit)
        {
            // When trace is set, one line describing the binding is written to Console.Out before
            // the table changes.
            if (trace)
            {
                PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit> format =
                    new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(Resources2.StringTable.GetString2(11080));
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, format).Invoke(FormatVariableBinding(variable, value, target, null));
            }
            // Indexing by variable.Name replaces any earlier binding for the same name instead of
            // failing on the duplicate.
            ctx.IRVariableTable[variable.Name] = value;
            return builder.BuildNop(ctx);
        }

        /// <summary>
        /// Sets a variable of a value type: the value is stored through the variable's reference.
        /// </summary>
        internal static IRValue SetVarVal(IRCommonInstructionBuilder builder, FSharpVar variable, IRValue value, IRModuleBuildingContext ctx, IRValue target, bool trace, Unit unit)
        {
            if (trace)
            {
                Console.WriteLine(FormatVariableBinding(variable, value, target, null));
            }
            // Requires target to be a reference; the store writes value to the memory behind the
            // reference's pointer.
            return builder.BuildStore(ctx, target.Reference.Pointer, value, null);
        }

        /// <summary>
        /// Returns the LLVM constant for one struct layout slot. A padding slot becomes a constant
        /// array of zero bytes; for example, padding 3 yields the i8 array [0, 0, 0]. A field slot
        /// returns the constant for the item at the field's index in irFields.
        /// </summary>
        internal static IntPtr GetFieldSlotConstant(IRCommonInstructionBuilder builder, FSharpList<IRValue> irFields, IRModuleBuildingContext ctx, Lazy<IRType> irUInt8Type, IRStructFieldSlot slot)
        {
            IRStructFieldSlot.Padding padding = slot as IRStructFieldSlot.Padding;
            if (padding != null)
            {
                int size = padding.item;
                IRArrayType.Create(ctx.IRContext, irUInt8Type.Value, size, null);
                IRValue zero = builder.BuildConstant(ctx, (byte)0);
                // Every element of the padding array is the same zero-byte constant handle,
                // repeated size times.
                IntPtr[] values = ArrayModule.Create<IntPtr>(size, zero.LLVM);
                return LLVMInteropEx.LLVMConstArrayEx(irUInt8Type.Value.LLVM, values);
            }

            IRStructFieldSlot.Field field = (IRStructFieldSlot.Field)slot;
            IRValue fieldValue = irFields[field.item1];
            // Only LLVM constants can be aggregated into a constant array or struct, so a
            // non-constant field has its message passed to the failure continuation.
            if (!fieldValue.IsConstantLLVM)
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRValue, Unit>>(
                    new FailWithUnitAction(),
                    new PrintfFormat<FSharpFunc<IRValue, Unit>, Unit, string, Unit, IRValue>(Resources2.StringTable.GetString2(11120))).Invoke(fieldValue);
            }
            return fieldValue.LLVM;
        }

        /// <summary>
        /// Keeps LLVM constants unchanged and swaps any other value for an undef of the same LLVM
        /// type, so the result can always sit inside a constant aggregate.
        /// </summary>
        internal static IntPtr UndefIfNotConstant(IntPtr value)
        {
            if (LLVMInterop.LLVMIsConstant(value) == 0)
            {
                return LLVMInterop.LLVMGetUndef(LLVMInterop.LLVMTypeOf(value));
            }
            return value;
        }

        /// <summary>
        /// Keeps LLVM constants unchanged and swaps any other value for an undef of the same LLVM
        /// type.
        /// </summary>
        internal static IntPtr ReplaceNonConstantWithUndef(IntPtr value)
        {
            if (LLVMInterop.LLVMIsConstant(value) == 0)
            {
                return LLVMInterop.LLVMGetUndef(LLVMInterop.LLVMTypeOf(value));
            }
            return value;
        }

        /// <summary>
        /// Builds a struct value whose field types come from the items. An empty list throws. When
        /// there are more than seven items, the first seven are kept and the rest become one nested
        /// struct in the eighth field. For example, 10 items give an outer struct of 7 fields plus
        /// a nested struct of 3, and 16 items nest twice (7, then 7, then 2).
        /// </summary>
        internal static IRValue BuildStructValueFromItems(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, FSharpList<IRValue> irItems)
        {
            if (irItems.IsEmpty)
            {
                throw new Exception(Resources2.StringTable.GetString2(11178));
            }

            if (irItems.Length > 7)
            {
                // The recursion on the tail ends because each call removes seven items, and the
                // tail always holds at least one item.
                IRValue rest = BuildStructValueFromItems(builder, ctx, ListModule.Skip(7, irItems));
                FSharpList<IRValue> items = ListModule.Append(ListModule.Take(7, irItems), FSharpList<IRValue>.Cons(rest, FSharpList<IRValue>.Empty));
                IRType[] nestedTypes = ArrayModule.OfList(ListModule.Map(new ItemTypeSelector(), items));
                IRStructOrUnionBuildingParam nestedParam = IRStructOrUnionBuildingParam.Create(nestedTypes, null, null);
                FSharpOption<IRRefTypeHint> nestedHint = FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(new Common.TypeQualifier(false, false), Common.AddressSpace.Generic));
                IRType nestedStructType = new IRStructType(ctx.IRContext, nestedParam, nestedHint);
                return builder.BuildStructValue(ctx, nestedStructType, items);
            }

            IRType[] types = ArrayModule.OfList(ListModule.Map(new ItemToTypeMapper(), irItems));
            IRStructOrUnionBuildingParam param = IRStructOrUnionBuildingParam.Create(types, null, null);
            FSharpOption<IRRefTypeHint> hint = FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(new Common.TypeQualifier(false, false), Common.AddressSpace.Generic));
            IRType structType = new IRStructType(ctx.IRContext, param, hint);
            return builder.BuildStructValue(ctx, structType, irItems);
        }

        /// <summary>
        /// Mirrors BuildStructValueFromItems, with the same empty-list rule and seven-item nesting,
        /// but emits the struct through BuildStructNew.
        /// </summary>
        internal static IRValue BuildStructNewFromItems(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, FSharpList<IRValue> irItems)
        {
            if (irItems.IsEmpty)
            {
                throw new Exception(Resources2.StringTable.GetString2(11244));
            }

            if (irItems.Length > 7)
            {
                IRValue rest = BuildStructNewFromItems(builder, ctx, ListModule.Skip(7, irItems));
                FSharpList<IRValue> items = ListModule.Append(ListModule.Take(7, irItems), FSharpList<IRValue>.Cons(rest, FSharpList<IRValue>.Empty));
                IRType[] nestedTypes = ArrayModule.OfList(ListModule.Map(new NewItemTypeSelector(), items));
                IRStructOrUnionBuildingParam nestedParam = IRStructOrUnionBuildingParam.Create(nestedTypes, null, null);
                FSharpOption<IRRefTypeHint> nestedHint = FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(new Common.TypeQualifier(false, false), Common.AddressSpace.Generic));
                IRType nestedStructType = new IRStructType(ctx.IRContext, nestedParam, nestedHint);
                return builder.BuildStructNew(ctx, nestedStructType, items);
            }

            IRType[] types = ArrayModule.OfList(ListModule.Map(new ValueTypeAccessor(), irItems));
            IRStructOrUnionBuildingParam param = IRStructOrUnionBuildingParam.Create(types, null, null);
            FSharpOption<IRRefTypeHint> hint = FSharpOption<IRRefTypeHint>.Some(new IRRefTypeHint(new Common.TypeQualifier(false, false), Common.AddressSpace.Generic));
            IRType structType = new IRStructType(ctx.IRContext, param, hint);
            return builder.BuildStructNew(ctx, structType, irItems);
        }

        /// <summary>
        /// Reads the item at a flat index from a struct chained by the two builders above. Each
        /// loop pass steps into field 7, which holds the nested struct, and drops seven from the
        /// index. For example, index 9 reads field 7 and then field 2 of the nested struct. The
        /// index must be smaller than the item count used to build the chain.
        /// </summary>
        internal static IRValue GetNestedStructField(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, IRValue value, int index)
        {
            while (index >= 7)
            {
                IRStructFieldInfo nestedField = value.Type.Struct.FieldInfo(7);
                value = builder.BuildStructFieldGet(ctx, value, nestedField);
                index = index - 7;
            }
            IRStructFieldInfo field = value.Type.Struct.FieldInfo(index);
            return builder.BuildStructFieldGet(ctx, value, field);
        }

        /// <summary>
        /// When both operands are LLVM constants and the index is an integer, the element is folded
        /// at compile time; otherwise an extractelement instruction is emitted. Either way, the
        /// result has the array's element type.
        /// </summary>
        internal static IRValue BuildExtractElement(IRValue index, IRValue array, IRModuleBuildingContext ctx, Unit unit)
        {
            if (array.IsConstantLLVM && index.IsConstantLLVM && index.Type.TryInteger != null)
            {
                // The index is read sign-extended, so a negative constant stays negative and fails
                // the range check below.
                int position = (int)LLVMInterop.LLVMConstIntGetSExtValue(index.LLVM);
                // Valid positions are 0 through Length - 1; for example, index 5 on a length-4
                // array reports 5 together with the last valid index, 3.
                if (position >= array.Type.Array.Length || position < 0)
                {
                    FSharpFunc<int, FSharpFunc<int, Unit>> fail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<int, Unit>>>(
                        new IndexRangeFormatter(),
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>(Resources2.StringTable.GetString2(11310)));
                    FSharpFunc<int, int>.InvokeFast<Unit>(new CurriedIntUnitFunction(fail), position, array.Type.Array.Length - 1);
                }
                IntPtr constant = LLVMInterop.LLVMConstExtractElement(array.LLVM, index.LLVM);
                return new IRValue(constant, array.Type.Array.ElementType);
            }

            // The empty name leaves LLVM free to assign its own temporary name to the instruction.
            IntPtr extracted = LLVMInterop.LLVMBuildExtractElement(ctx.IRBuilder.LLVM, array.LLVM, index.LLVM, "");
            return new IRValue(extracted, array.Type.Array.ElementType);
        }

        /// <summary>
        /// Recursively builds the zero constant of a type. Bool gives false, integers and floats
        /// give a zero of matching width and signedness, an array repeats its element's zero Length
        /// times, and a struct zeroes each field in order. Any other type is passed to the failure
        /// continuation.
        /// </summary>
        internal static IRValue BuildZeroValue(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, IRType type)
        {
            if (type.TryBool != null)
            {
                return builder.BuildConstant(ctx, false);
            }

            if (type.TryInteger != null)
            {
                int bits = type.Integer.Bits;
                bool signed = type.Integer.Signed;
                // Only 8, 16, 32 and 64 bits are handled; any other width goes to the failure
                // continuation.
                switch (bits)
                {
                    case 8:
                        if (signed)
                        {
                            return builder.BuildConstant(ctx, (sbyte)0);
                        }
                        return builder.BuildConstant(ctx, (byte)0);
                    case 16:
                        if (signed)
                        {
                            return builder.BuildConstant(ctx, (short)0);
                        }
                        return builder.BuildConstant(ctx, (ushort)0);
                    case 32:
                        if (signed)
                        {
                            return builder.BuildConstant(ctx, 0);
                        }
                        return builder.BuildConstant(ctx, 0u);
                    case 64:
                        if (signed)
                        {
                            return builder.BuildConstant(ctx, 0L);
                        }
                        return builder.BuildConstant(ctx, 0ul);
                    default:
                        return PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRType, IRValue>>(
                            new FailWithValueFunction(),
                            new PrintfFormat<FSharpFunc<IRType, IRValue>, Unit, string, IRValue, IRType>(Resources2.StringTable.GetString2(11408))).Invoke(type);
                }
            }

            if (type.TryFloatingPoint != null)
            {
                // Every floating-point kind other than Single gets a double zero.
                if (type.FloatingPoint.Kind.Tag == Common.FloatingPointKind.Tags.Single)
                {
                    return builder.BuildConstant(ctx, 0f);
                }
                return builder.BuildConstant(ctx, 0d);
            }

            if (type.TryArray != null)
            {
                IRArrayType arrayType = type.Array;
                IRValue zero = BuildZeroValue(builder, ctx, arrayType.ElementType);
                // Every element is the same zero IRValue; for example, an array of 3 i32 values
                // gets three copies of one i32 zero.
                FSharpList<IRValue> elements = ListModule.Initialize(arrayType.Length, new ArrayElementInitializer(zero));
                return builder.BuildArrayValue(ctx, arrayType, elements);
            }

            if (type.TryStruct != null)
            {
                IRStructType structType = type.Struct;
                IRStructFieldInfo[] fieldInfos = structType.FieldInfos;
                // A struct whose field list is null throws instead of yielding an empty struct.
                if (fieldInfos == null)
                {
                    throw new ArgumentNullException(Resources2.StringTable.GetString2(11458));
                }
                IRValue[] values = new IRValue[fieldInfos.Length];
                for (int i = 0; i < fieldInfos.Length; i++)
                {
                    // Each field is zeroed through recursion, so nested structs and arrays are
                    // zeroed down to their scalars.
                    values[i] = BuildZeroValue(builder, ctx, fieldInfos[i].fieldType);
                }
                return builder.BuildStructValue(ctx, structType, ListModule.OfArray(values));
            }

            return PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRType, IRValue>>(
                new FailingStringToValue(),
                new PrintfFormat<FSharpFunc<IRType, IRValue>, Unit, string, IRValue, IRType>(Resources2.StringTable.GetString2(11472))).Invoke(type);
        }
    }
}
