/*
 * Compiles calls to a static generic creator of one-dimensional arrays into a global variable in
 * the shared address space. Build accepts two call shapes: a length with an alignment, or a length
 * alone; an instance call, no arguments or more than two give None. Both shapes lower the generic
 * element type, build a fixed-length IR array type and emit an LLVM global initialised to that
 * type's default value. Each then sets the global's alignment and linkage and wraps its pointer
 * into the method's return type. An explicit alignment is first checked against the platform's
 * reserved codes and against the element type's own alignment.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Alea;
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;

namespace Alea
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    internal class SharedArrayCreatorAttribute : Attribute, ICustomCallBuilder
    {
        /// <summary>
        /// Qualifier applied to the result pointer type in both call shapes; the constructor starts
        /// it at Mutable.
        /// </summary>
        internal TypeQualifier qualifier;

        public SharedArrayCreatorAttribute()
        {
            this.qualifier = TypeQualifier.Mutable;
        }

        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmodule, FSharpOption<IRValue> thisArg, MethodInfo method, FSharpList<IRValue> args)
        {
            // The element type is the generic argument at an index read from embedded data; both
            // call shapes use the same lowered IR type.
            var type = method.GetGenericArguments()[EmbeddedData.ReadInt32(8452)];
            var typeIR = IRTypeBuilder.Instance.Build(irmodule, type);
            var pointerAddressSize = irmodule.CompileOptions.AddressSize;
            var addressSpace = AddressSpace.Shared;
            // Both conditions must hold: the call is static, and the list is non-empty, since an
            // empty F# list has a null tail.
            if (thisArg == null && args.TailOrNull != null)
            {
                var args1 = args;

                // At least two arguments selects the length-and-alignment shape; exactly one falls
                // through to the length-only block further down.
                if (args1.TailOrNull.TailOrNull != null)
                {
                    var args2 = args1.TailOrNull;

                    // A third argument makes the call unrecognised, which returns None.
                    if (args2.TailOrNull.TailOrNull == null)
                    {
                        var arg1 = args1.HeadOrDefault;
                        var arg2 = args2.HeadOrDefault;

                        // first argument
                        if (!arg1.IsConstantLLVM) throw new Exception(StringPool.ReadString(8587));

                        // second argument
                        if (!arg2.IsConstantLLVM) throw new Exception(StringPool.ReadString(8708));

                        var arg1Ptr = arg1.LLVM;
                        // Length and alignment are read as zero-extended constants narrowed to
                        // int.
                        var n = (int)LLVMInterop.ConstIntGetZExtValue.Value(arg1Ptr);
                        var arg2Ptr = arg2.LLVM;
                        var align = (int)LLVMInterop.ConstIntGetZExtValue.Value(arg2Ptr);
                        // An alignment not found in PlatformInterop.ReservedCodes is passed to the
                        // alignment-code failure closure, formatted into the pooled message.
                        if (!PlatformInterop.ReservedCodes.Contains(align)) PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, Unit>>(new FunctionClosures2.SharedArrayAlignmentCodeFailure(), new PrintfFormat<FSharpFunc<int, Unit>, Unit, string, Unit, int>(StringPool.ReadString(8835))).Invoke(align);

                        // validate aligment
                        if (align < typeIR.SizeInfo.alignment)
                        {
                            // An alignment below the element type's natural alignment is reported
                            // with both numbers; for an element aligned to 8, a request of 4 takes
                            // this branch, while 8 or 16 does not.
                            var format = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<int, Unit>>>(new FunctionClosures2.SharedArrayWeakAlignmentFailure(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>(StringPool.ReadString(8892)));
                            // InvokeFast hands both ints to the curried formatter in one call,
                            // first the requested alignment and then the element's.
                            FSharpFunc<int, int>.InvokeFast<Unit>(new FunctionClosures2.CurriedIntWrapperB(format), align, typeIR.SizeInfo.alignment);
                        }

                        // array type
                        var arrayType = IRArrayType.Create(irmodule.IRContext, typeIR, n, null);

                        // default value
                        var valueDefault = IRCommonInstructionBuilder.Instance.BuildDefaultValue(irmodule, arrayType);

                        // array
                        var llvmModule = irmodule.IRModule.LLVM;
                        var llvmType = arrayType.LLVM;
                        var llvmQualifiedType = addressSpace.Int;
                        var arrayPtr = LLVMInterop.AddGlobalInAddressSpace.Value(llvmModule, llvmType, StringPool.ReadString(9126), (uint)llvmQualifiedType);
                        // The requested alignment is set on the global, not the array type's own
                        // alignment, so an over-aligned request such as 16 is kept.
                        LLVMInterop.SetAlignment.Value(arrayPtr, (uint)align);
                        var valueDefaultPtr = valueDefault.LLVM;
                        LLVMInterop.SetInitializer.Value(arrayPtr, valueDefaultPtr);
                        // The linkage kind is read from embedded data and cast to the LLVM linkage
                        // enum.
                        LLVMInterop.SetLinkage.Value(arrayPtr, (LLVMInterop.__LLVMLinkage__)EmbeddedData.ReadInt32(8456));

                        // result array
                        var resultType = IRPointerType.Create(irmodule.IRContext, pointerAddressSize, arrayType, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                        var resultValue = new IRValue(arrayPtr, resultType);
                        var staticArray = IRCommonInstructionBuilder.Instance.BuildArrayFromStaticArray(irmodule, resultValue, method.ReturnType);
                        return FSharpOption<IRValue>.Some(staticArray);
                    }

                    // Three or more arguments reach here and are not handled.
                    return null;
                }

                // Create<T>(int n)
                {
                    // Length-only shape: reached with exactly one argument, which must also be a
                    // constant.
                    var arg1 = args1.HeadOrDefault;

                    // first argument
                    if (!arg1.IsConstantLLVM) throw new Exception(StringPool.ReadString(8587));
                    var arg1Ptr = arg1.LLVM;
                    var n = (int)LLVMInterop.ConstIntGetZExtValue.Value(arg1Ptr);

                    // array type
                    var arrayType = IRArrayType.Create(irmodule.IRContext, typeIR, n, null);

                    // default value
                    var valueDefault = IRCommonInstructionBuilder.Instance.BuildDefaultValue(irmodule, arrayType);

                    // array
                    var llvmModule = irmodule.IRModule.LLVM;
                    var llvmType = arrayType.LLVM;
                    var llvmQualifiedType = addressSpace.Int;
                    // As in the aligned shape, each Build call adds its own global, so separate
                    // calls never share storage.
                    var arrayPtr = LLVMInterop.AddGlobalInAddressSpace.Value(llvmModule, llvmType, StringPool.ReadString(9126), (uint)llvmQualifiedType);
                    // With no explicit request, the global takes the alignment of the array type.
                    LLVMInterop.SetAlignment.Value(arrayPtr, (uint)arrayType.SizeInfo.alignment);
                    var valueDefaultPtr = valueDefault.LLVM;
                    LLVMInterop.SetInitializer.Value(arrayPtr, valueDefaultPtr);
                    LLVMInterop.SetLinkage.Value(arrayPtr, (LLVMInterop.__LLVMLinkage__)EmbeddedData.ReadInt32(8460));

                    // result array
                    var resultType = IRPointerType.Create(irmodule.IRContext, pointerAddressSize, arrayType, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                    var resultValue = new IRValue(arrayPtr, resultType);
                    var staticArray = IRCommonInstructionBuilder.Instance.BuildArrayFromStaticArray(irmodule, resultValue, method.ReturnType);
                    return FSharpOption<IRValue>.Some(staticArray);
                }
            }

            // None tells the caller that this builder declines the call.
            return null;
        }
    }
}
