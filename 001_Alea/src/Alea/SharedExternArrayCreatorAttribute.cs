/*
 * Compiles calls to a static generic creator of an extern array in the shared address space, whose
 * global gets no initializer. A call with one constant argument takes it as the alignment, checks
 * it against the platform's reserved codes and the element type's alignment, and applies it to the
 * global. A call with no arguments uses the array type's own alignment. Both shapes read the array
 * length and the linkage from embedded data, name the global from the string pool and wrap its
 * pointer into the method's return type. An instance call or two or more arguments gives None.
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
    internal class SharedExternArrayCreatorAttribute : Attribute, ICustomCallBuilder
    {
        /// <summary>
        /// Qualifier applied to the result pointer type in both call shapes; the constructor starts
        /// it at Mutable.
        /// </summary>
        internal TypeQualifier qualifier;

        public SharedExternArrayCreatorAttribute()
        {
            this.qualifier = TypeQualifier.Mutable;
        }

        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmodule, FSharpOption<IRValue> thisArg, MethodInfo method, FSharpList<IRValue> args)
        {
            var type = method.GetGenericArguments()[EmbeddedData.ReadInt32(8488)];
            var typeIR = IRTypeBuilder.Instance.Build(irmodule, type);
            var pointerAddressSize = irmodule.CompileOptions.AddressSize;
            var addressSpace = AddressSpace.Shared;

            // A None option is null in .NET, so only static calls are handled.
            if (thisArg == null)
            {
                // A non-empty argument list selects the alignment shape; an empty one skips to the
                // zero-argument block below.
                if (args.TailOrNull != null)
                {
                    var args1 = args;
                    // Exactly one argument is accepted; a second one makes the call unrecognised.
                    if (args1.TailOrNull.TailOrNull == null)
                    {
                        var arg1 = args1.HeadOrDefault;

                        // first argument
                        if (!arg1.IsConstantLLVM) throw new Exception(StringPool.ReadString(8708));
                        var arg1Ptr = arg1.LLVM;
                        // The single argument is the alignment, read as a zero-extended constant
                        // and narrowed to int.
                        var align = (int)LLVMInterop.ConstIntGetZExtValue.Value(arg1Ptr);
                        // An alignment missing from PlatformInterop.ReservedCodes is passed to the
                        // extern alignment-code failure closure along with the value.
                        if (!PlatformInterop.ReservedCodes.Contains(align)) PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, Unit>>(new FunctionClosures2.SharedExternArrayAlignmentCodeFailure(), new PrintfFormat<FSharpFunc<int, Unit>, Unit, string, Unit, int>(StringPool.ReadString(8835))).Invoke(align);

                        // validate aligment
                        if (align < typeIR.SizeInfo.alignment)
                        {
                            // A request weaker than the element's alignment is reported with both
                            // numbers; for example, 2 against an element aligned to 4 takes this
                            // branch.
                            var format = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<int, Unit>>>(new FunctionClosures2.SharedExternArrayWeakAlignmentFailure(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit, Tuple<int, int>>(StringPool.ReadString(8892)));
                            FSharpFunc<int, int>.InvokeFast<Unit>(new FunctionClosures2.CurriedIntWrapperC(format), align, typeIR.SizeInfo.alignment);
                        }

                        // array type
                        var arrayType = IRArrayType.Create(irmodule.IRContext, typeIR, EmbeddedData.ReadInt32(8492), null);

                        // default value
                        var valueDefault = IRCommonInstructionBuilder.Instance.BuildDefaultValue(irmodule, arrayType);

                        // array
                        var llvmModule = irmodule.IRModule.LLVM;
                        var llvmType = arrayType.LLVM;
                        var llvmQualifiedType = addressSpace.Int;
                        // Unlike the sized creators, no initializer is set on this global, so only
                        // its type, alignment and linkage are defined here.
                        var arrayPtr = LLVMInterop.AddGlobalInAddressSpace.Value(llvmModule, llvmType, StringPool.ReadString(9429), (uint)llvmQualifiedType);
                        // The requested alignment, not the array type's own, goes on the global.
                        LLVMInterop.SetAlignment.Value(arrayPtr, (uint)align);
                        // The linkage kind is read from embedded data and cast to the LLVM linkage
                        // enum.
                        LLVMInterop.SetLinkage.Value(arrayPtr, (LLVMInterop.__LLVMLinkage__)EmbeddedData.ReadInt32(8496));

                        // result array
                        var resultType = IRPointerType.Create(irmodule.IRContext, pointerAddressSize, arrayType, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                        var resultValue = new IRValue(arrayPtr, resultType);
                        var staticArray = IRCommonInstructionBuilder.Instance.BuildArrayFromStaticArray(irmodule, resultValue, method.ReturnType);
                        return FSharpOption<IRValue>.Some(staticArray);
                    }

                    // Two or more arguments reach here and are not handled.
                    return null;
                }
                
                // Creates External<T>()
                {
                    // array type
                    var arrayType = IRArrayType.Create(irmodule.IRContext, typeIR, EmbeddedData.ReadInt32(8500), null);

                    // default value
                    var valueDefault = IRCommonInstructionBuilder.Instance.BuildDefaultValue(irmodule, arrayType);

                    // array
                    var llvmModule = irmodule.IRModule.LLVM;
                    // In this shape the array length also comes from embedded data and no argument
                    // affects it.
                    var llvmType = arrayType.LLVM;
                    var llvmQualifiedType = addressSpace.Int;
                    var arrayPtr = LLVMInterop.AddGlobalInAddressSpace.Value(llvmModule, llvmType, StringPool.ReadString(9429), (uint)llvmQualifiedType);
                    // With no alignment argument, the array type's own alignment is used.
                    LLVMInterop.SetAlignment.Value(arrayPtr, (uint)arrayType.SizeInfo.alignment);
                    LLVMInterop.SetLinkage.Value(arrayPtr, (LLVMInterop.__LLVMLinkage__)EmbeddedData.ReadInt32(8504));

                    // result array
                    var resultType = IRPointerType.Create(irmodule.IRContext, pointerAddressSize, arrayType, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                    var resultValue = new IRValue(arrayPtr, resultType);
                    var staticArray = IRCommonInstructionBuilder.Instance.BuildArrayFromStaticArray(irmodule, resultValue, method.ReturnType);
                    // The pointer is wrapped into the method's return type, as in the aligned
                    // shape.
                    return FSharpOption<IRValue>.Some(staticArray);
                }
            }

            // None tells the caller that this builder declines the call.
            return null;
        }
    }
}
