/*
 * Works out target type names for integer, floating-point and pointer IR types, collects print
 * arguments, emits an if/else branch diamond in LLVM, compares union tags, and writes boxed
 * integers to unmanaged memory. BuildPrimitiveTypeNames dispatches on the IR type's kind and hands
 * integers to BuildIntegerTypeNames; both return a (qualifier, mapped name) pair and fall back to
 * FormatNamedType for unmatched cases. EmitConditionalBlocks and BuildTagComparison drive the LLVM
 * builder held in the shared IRModuleBuildingContext, so they move its insertion point.
 * MarshalIntegerToUnmanaged returns None when no width branch matches, so a caller can try other
 * handlers.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Returns a pair of qualifier and mapped name for an integer IR type; callers should check
        /// TryInteger first, as BuildPrimitiveTypeNames does, because this reads irType.Integer
        /// directly.
        /// </summary>
        internal static Tuple<string, string> BuildIntegerTypeNames(string name, string typeName, Constructs.IRType irType, Unit unit) {
            var bits = irType.Integer.Bits;
            string qualifier;
            // The qualifier depends only on bit width: two of the four widths read from
            // EmbeddedData give an empty qualifier and two give pooled strings. Any other width
            // falls back to FormatNamedType.
            if (bits == Licensing.EmbeddedData.ReadInt32(114999)) {
                qualifier = "";
            } else if (bits == Licensing.EmbeddedData.ReadInt32(115003)) {
                qualifier = Licensing.StringPool.ReadString(58908);
            } else if (bits == Licensing.EmbeddedData.ReadInt32(115007)) {
                qualifier = "";
            } else if (bits == Licensing.EmbeddedData.ReadInt32(115011)) {
                qualifier = Licensing.StringPool.ReadString(58903);
            } else {
                qualifier = FormatNamedType<string>(name, irType, null);
            }
            string mappedName;
            // The mapped name depends only on signedness and typeName, not on the width checked
            // above.
            if (irType.Integer.Signed) {
                // Names in this first group are rewritten to one canonical signed name. Pool entry
                // 58662 is both in the group and the result, so it maps to itself.
                if (string.Equals(typeName, Licensing.StringPool.ReadString(70586))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70589))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(58662))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70592))) {
                    mappedName = Licensing.StringPool.ReadString(58662);
                } else if (string.Equals(typeName, Licensing.StringPool.ReadString(58665))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70595))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(58671))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(58668))) {
                    // Names in the second group are already accepted as they are and pass through
                    // unchanged.
                    mappedName = typeName;
                } else {
                    mappedName = FormatNamedType<string>(name, irType, null);
                }
            } else {
                // The unsigned branch tests the same two groups, but the first group now maps to
                // pool entry 58665. That entry belongs to the second group, so passing it in
                // returns it unchanged.
                if (string.Equals(typeName, Licensing.StringPool.ReadString(70586))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70589))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(58662))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70592))) {
                    mappedName = Licensing.StringPool.ReadString(58665);
                } else if (string.Equals(typeName, Licensing.StringPool.ReadString(58665))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70595))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(58671))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(58668))) {
                    mappedName = typeName;
                } else {
                    mappedName = FormatNamedType<string>(name, irType, null);
                }
            }
            // Item1 is the width qualifier and Item2 the mapped type name.
            return new Tuple<string, string>(qualifier, mappedName);
        }
        /// <summary>
        /// Dispatches on the IR type kind in order: integer, then floating point, then pointer. Any
        /// other kind goes straight to FormatNamedType for the whole pair.
        /// </summary>
        internal static Tuple<string, string> BuildPrimitiveTypeNames(string name, string typeName, Constructs.IRType irType, Unit unit) {
            if (irType.TryInteger != null) {
                return BuildIntegerTypeNames(name, typeName, irType, null);
            }
            // Floating-point and pointer types never get a qualifier, only a mapped name.
            if (irType.TryFloatingPoint != null) {
                string qualifier = "";
                string mappedName;
                // Names in the first two floating-point groups collapse to a canonical name; names
                // in the third group are kept; anything else falls back.
                if (string.Equals(typeName, Licensing.StringPool.ReadString(5720))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(58767))) {
                    mappedName = Licensing.StringPool.ReadString(5720);
                } else if (string.Equals(typeName, Licensing.StringPool.ReadString(70586))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70589))) {
                    mappedName = Licensing.StringPool.ReadString(58777);
                } else if (string.Equals(typeName, Licensing.StringPool.ReadString(70598))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70601))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(58777))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70604))) {
                    mappedName = typeName;
                } else {
                    mappedName = FormatNamedType<string>(name, irType, null);
                }
                return new Tuple<string, string>(qualifier, mappedName);
            }
            // For pointers, only the two names also used in the integer first group are rewritten,
            // to a single pooled name; every other name falls back.
            if (irType.TryPointer != null) {
                string qualifier = "";
                string mappedName;
                if (string.Equals(typeName, Licensing.StringPool.ReadString(70586))
                    || string.Equals(typeName, Licensing.StringPool.ReadString(70589))) {
                    mappedName = Licensing.StringPool.ReadString(70607);
                } else {
                    mappedName = FormatNamedType<string>(name, irType, null);
                }
                return new Tuple<string, string>(qualifier, mappedName);
            }
            return FormatNamedType<Tuple<string, string>>(name, irType, null);
        }
        /// <summary>
        /// Wraps the build inputs and argument groups in a PrintArgumentCollector closure. The
        /// closure is what receives the list of argument lists and produces an IRValue.
        /// </summary>
        internal static FSharpFunc<FSharpList<FSharpList<Constructs.IRValue>>, Constructs.IRValue> CreatePrintArgumentCollector(IRModuleBuildingContext context, Constructs.IRType returnType, Constructs.IRType[] parameterTypes, int parameterCount, Constructs.IRType[] returnTypes, Constructs.IRValue firstValue, Constructs.IRValue secondValue, Lazy<Constructs.IRValue> lazyFirst, Lazy<Constructs.IRValue> lazySecond, bool flag, FSharpList<FSharpList<Constructs.IRValue>> argumentGroups) {
            // The group count is computed once here and passed to the closure. FSharpList.Length
            // walks the whole list.
            int groupCount = argumentGroups.Length;
            return new Builders.PrintArgumentCollector(context, returnType, parameterTypes, parameterCount, returnTypes, firstValue, secondValue, lazyFirst, lazySecond, flag, argumentGroups, groupCount);
        }
        /// <summary>
        /// Builds a diamond: entry ends in a conditional branch to thenBlock or elseBlock, and the
        /// then and else end blocks each jump to mergeBlock. The builder is left positioned in
        /// mergeBlock.
        /// </summary>
        internal static void EmitConditionalBlocks(Builders.IRInstructionBuilder builder, IRModuleBuildingContext context, Constructs.IRValue condition, IntPtr entryBlock, IntPtr thenBlock, IntPtr thenEndBlock, IntPtr elseBlock, IntPtr elseEndBlock, IntPtr mergeBlock, Unit unit) {
            var instructionBuilder = builder;
            LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.IRBuilder.LLVM, entryBlock);
            // Instructions are appended at the builder's current insertion point, so each
            // BuildCondBr or BuildBr is preceded by a move to its block's end.
            var branch = LLVMInterop.BuildCondBr.Value.Invoke(context.IRBuilder.LLVM, condition.LLVM, thenBlock, elseBlock);
            // Tags the conditional branch with the current debug location, passing a pooled
            // integer as the optional argument.
            IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByBegin(context, branch, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(115015)));
            LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.IRBuilder.LLVM, thenEndBlock);
            // The native handle for the then end block is looked up before its jump is appended.
            // ConditionalTrueAction receives the new jump only when a handle exists.
            var thenHandle = instructionBuilder.TryGetNativeHandle(context, thenEndBlock);
            var jump = LLVMInterop.BuildBr.Value.Invoke(context.IRBuilder.LLVM, mergeBlock);
            OptionModule.Iterate<IntPtr>(new Builders.ConditionalTrueAction(jump), thenHandle);
            LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.IRBuilder.LLVM, elseEndBlock);
            var elseHandle = instructionBuilder.TryGetNativeHandle(context, elseEndBlock);
            jump = LLVMInterop.BuildBr.Value.Invoke(context.IRBuilder.LLVM, mergeBlock);
            OptionModule.Iterate<IntPtr>(new Builders.ConditionalFalseAction(jump), elseHandle);
            // Leaves the insertion point in mergeBlock so that code emitted next follows both
            // arms.
            LLVMInterop.PositionBuilderAtEnd.Value.Invoke(context.IRBuilder.LLVM, mergeBlock);
        }
        /// <summary>
        /// Emits an integer compare between a runtime tag value and the constant tag of the given
        /// union case, typed as the IR bool type.
        /// </summary>
        internal static Constructs.IRValue BuildTagComparison(IRModuleBuildingContext context, UnionCaseInfo unionCase, Constructs.IRValue tag) {
            var caseTag = IRCommonInstructionBuilder.Instance.BuildConstant(context, unionCase.Tag);
            var boolType = IRTypeBuilder.Instance.Build(context, typeof(bool));
            // The compare predicate is read from EmbeddedData and cast to the LLVM integer
            // predicate enum; the result name is empty.
            var comparison = LLVMInterop.BuildICmp.Value.Invoke(context.IRBuilder.LLVM, (LLVMInterop.__LLVMIntPredicate__)Licensing.EmbeddedData.ReadInt32(115019), tag.LLVM, caseTag.LLVM, "");
            return new Constructs.IRValue(comparison, boolType);
        }
        /// <summary>
        /// Writes a boxed integer to target through the curried writer, choosing the CLR type from
        /// bit width and signedness. The result is Some when a width matched and None otherwise.
        /// </summary>
        internal static FSharpOption<Unit> MarshalIntegerToUnmanaged(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>> writer, ToUnmanagedMarshalContext context, object value, IntPtr target, Constructs.IRType irType, Unit unit) {
            var bits = irType.Integer.Bits;
            var signed = irType.Integer.Signed;
            // Each width branch pairs with one signed and one unsigned CLR type, given by the
            // casts below. An adapter closure around writer then takes that typed value.
            if (bits == Licensing.EmbeddedData.ReadInt32(115023)) {
                if (signed) {
                    // Casting from object unboxes, so the boxed value must be exactly this CLR
                    // type; a mismatched box, such as an int for a short branch, throws
                    // InvalidCastException.
                    FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType>.InvokeFast<sbyte, IntPtr, Unit>(new Builders.ContextSbyteAdapter(writer), context, irType, (sbyte)value, target);
                    return FSharpOption<Unit>.Some(null);
                }
                FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType>.InvokeFast<byte, IntPtr, Unit>(new Builders.ByteMarshaler(writer), context, irType, (byte)value, target);
                return FSharpOption<Unit>.Some(null);
            }
            if (bits == Licensing.EmbeddedData.ReadInt32(115027)) {
                if (signed) {
                    FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType>.InvokeFast<short, IntPtr, Unit>(new Builders.MarshalContextIRTypeShortClosure(writer), context, irType, (short)value, target);
                    return FSharpOption<Unit>.Some(null);
                }
                FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType>.InvokeFast<ushort, IntPtr, Unit>(new Builders.ContextObjectAdapter(writer), context, irType, (ushort)value, target);
                return FSharpOption<Unit>.Some(null);
            }
            if (bits == Licensing.EmbeddedData.ReadInt32(115031)) {
                if (signed) {
                    FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType>.InvokeFast<int, IntPtr, Unit>(new Builders.IntMarshaler(writer), context, irType, (int)value, target);
                    return FSharpOption<Unit>.Some(null);
                }
                FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType>.InvokeFast<uint, IntPtr, Unit>(new Builders.MarshalContextIRTypeUintClosure(writer), context, irType, (uint)value, target);
                return FSharpOption<Unit>.Some(null);
            }
            if (bits == Licensing.EmbeddedData.ReadInt32(115035)) {
                if (signed) {
                    FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType>.InvokeFast<long, IntPtr, Unit>(new Builders.LongMarshaler(writer), context, irType, (long)value, target);
                    return FSharpOption<Unit>.Some(null);
                }
                FSharpFunc<ToUnmanagedMarshalContext, Constructs.IRType>.InvokeFast<ulong, IntPtr, Unit>(new Builders.MarshalContextIRTypeUlongClosure(writer), context, irType, (ulong)value, target);
                return FSharpOption<Unit>.Some(null);
            }
            // No width branch matched. The value is not written, and None tells the caller the
            // integer was not handled here.
            return null;
        }
    }
}
