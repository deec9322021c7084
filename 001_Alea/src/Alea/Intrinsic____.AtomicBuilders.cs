/*
 * Lowers an atomic operation on a pointer and a value into IR in one of two ways. buildAtomicRMW
 * emits an LLVM atomicrmw instruction, choosing the binary operation from the attribute's op name.
 * buildAtomicIntrinsicCall instead builds an intrinsic name for "add", declares that intrinsic and
 * emits a call to it. Both methods read the operand's type from typ(value), send unsupported
 * op/type combinations to unsupportedAtomicOperation, and return a result typed like the value
 * operand.
 */
using System;
using Alea.IL;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

#pragma warning disable 162, 1591

namespace Alea
{
    public static partial class Intrinsic____ {
        /// <summary>
        /// Emits a sequentially consistent atomicrmw through the function builder taken from
        /// context.
        /// </summary>
        internal static Constructs.IRValue buildAtomicRMW(Intrinsic____.AtomicOperationAttribute attribute, IRModuleBuildingContext context, Constructs.IRValue pointer, Constructs.IRValue value) {
            var valueType = typ(value);
            bool unsupportedType;
            // Only 32- and 64-bit integer values pass this check; floats, other widths and
            // non-integers are flagged as unsupported.
            if (asIntegerType(valueType) == null) {
                unsupportedType = true;
            } else {
                var width = bitWidth(integerInfo(valueType));
                unsupportedType = width != 32 && width != 64;
            }
            if (unsupportedType) {
                // The return value of this call is discarded.
                unsupportedAtomicOperation<Unit>(attribute, value);
            }
            LLVMInterop.__LLVMAtomicRMWBinOp__ rmwOp;
            switch (attribute.op)
            {
                case ("add"):
                    rmwOp = LLVMInterop.__LLVMAtomicRMWBinOp__.LLVMAtomicRMWBinOpAdd;
                    break;
                case ("sub"):
                    rmwOp = LLVMInterop.__LLVMAtomicRMWBinOp__.LLVMAtomicRMWBinOpSub;
                    break;
                case ("xchg"):
                    rmwOp = LLVMInterop.__LLVMAtomicRMWBinOp__.LLVMAtomicRMWBinOpXchg;
                    break;
                // For max and min the signedness of the integer type picks the opcode. For
                // example, a signed int uses Max and an unsigned int uses UMax.
                case ("max"):
                    if (isSigned(integerInfo(typ(value)))) {
                        rmwOp = LLVMInterop.__LLVMAtomicRMWBinOp__.LLVMAtomicRMWBinOpMax;
                    } else {
                        rmwOp = LLVMInterop.__LLVMAtomicRMWBinOp__.LLVMAtomicRMWBinOpUMax;
                    }
                    break;
                case ("min"):
                    if (isSigned(integerInfo(typ(value)))) {
                        rmwOp = LLVMInterop.__LLVMAtomicRMWBinOp__.LLVMAtomicRMWBinOpMin;
                    } else {
                        rmwOp = LLVMInterop.__LLVMAtomicRMWBinOp__.LLVMAtomicRMWBinOpUMin;
                    }
                    break;
                // Any op name other than add, sub, xchg, max or min takes this branch, and the
                // helper's return value becomes the opcode.
                default:
                    rmwOp = unsupportedAtomicOperation<LLVMInterop.__LLVMAtomicRMWBinOp__>(attribute, value);
                    break;
            }
            var instruction = llvmBuildAtomicRMW(llvmBuilder(functionBuilder(context)), rmwOp, llvmValue(pointer), llvmValue(value), LLVMInterop.__LLVMAtomicOrdering__.LLVMAtomicOrderingSequentiallyConsistent, 0);
            // The instruction is marked volatile only when the pointer's kind calls for volatile
            // access; passing 1 sets the flag.
            if (needsVolatileAccess(pointerKindOf(typ(pointer)))) {
                llvmSetVolatile().Value.Invoke(instruction, 1);
            }
            // The result keeps the operand's type, because atomicrmw yields the value held in
            // memory before the update.
            return (makeIRValue(instruction, typ(value)));
        }
        internal static Constructs.IRValue buildAtomicIntrinsicCall(Intrinsic____.AtomicOperationAttribute attribute, IRModuleBuildingContext context, Constructs.IRValue pointer, Constructs.IRValue value) {
            string intrinsicFun;
            var op = attribute.op;
            var valueType = typ(value);
            // Only "add" is handled here. The float case accepts only a 32-bit float, whereas the
            // integer cases accept 32 or 64 bits.
            if (string.Equals(op, "add") && asFloatingPointType(valueType) != null) {
                // The size is given in bytes, so it is converted to bits. For example, a 4-byte
                // float gives 32.
                var size = floatingPointInfo(valueType).size * 8;
                if (size != 32) {
                    unsupportedAtomicOperation<Unit>(attribute, value);
                }
                var template = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>("__nvvm_reslut_float_atomic_add_%d_%d_%d"));
                // The three placeholders are filled with the bit size, the pointer's address-space
                // number and the bit size again. For example, a 64-bit int in address space N
                // yields "__nvvm_reslut_int_atomic_add_64_N_64".
                intrinsicFun = FSharpFunc<int, int>.InvokeFast<int, string>(template, size, addressSpaceNumber(addressSpaceOf(pointerKindOf(typ(pointer)))), size);
            } else if (string.Equals(op, "add") && asIntegerType(valueType) != null && bitWidth(integerInfo(valueType)) == 32) {
                var size = bitWidth(integerInfo(valueType));
                var template = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>("__nvvm_reslut_int_atomic_add_%d_%d_%d"));
                intrinsicFun = FSharpFunc<int, int>.InvokeFast<int, string>(template, size, addressSpaceNumber(addressSpaceOf(pointerKindOf(typ(pointer)))), size);
            } else if (string.Equals(op, "add") && asIntegerType(valueType) != null && bitWidth(integerInfo(valueType)) == 64) {
                var size = bitWidth(integerInfo(valueType));
                var template = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>("__nvvm_reslut_int_atomic_add_%d_%d_%d"));
                intrinsicFun = FSharpFunc<int, int>.InvokeFast<int, string>(template, size, addressSpaceNumber(addressSpaceOf(pointerKindOf(typ(pointer)))), size);
            } else {
                intrinsicFun = unsupportedAtomicOperation<string>(attribute, value);
            }
            // Builds the intrinsic's signature: it takes the pointer type and the value type, and
            // returns the value type.
            var ptrType = irFunctionType(functionTypeBuilder(), context, typ(value), FSharpList<Constructs.IRType>.Cons(typ(pointer), FSharpList<Constructs.IRType>.Cons(typ(value), FSharpList<Constructs.IRType>.Empty)));
            var intrinsic = declareIntrinsic(intrinsicDeclarer(), context, intrinsicFun, ptrType);
            // The call passes the arguments in the same order as the declared parameters, pointer
            // first and then value.
            return (buildCall(callBuilder(), context, intrinsic, FSharpList<Constructs.IRValue>.Cons(pointer, FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Empty))));
        }
    }
}
