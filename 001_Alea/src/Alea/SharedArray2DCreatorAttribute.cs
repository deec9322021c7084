/*
 * Compiles a static generic creator call with two constant integer arguments into a
 * two-dimensional array held in the shared address space. Build reads the element type from the
 * method's generic arguments and turns both arguments into the dimensions m and n. It builds a 2D
 * IR array type in the attribute's storage order and emits an LLVM global in the shared address
 * space, aligned to that type and initialised to its default value. The pointer to that global is
 * wrapped into the method's return type. Any other call shape gives None.
 */
using System;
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
    internal class SharedArray2DCreatorAttribute : Attribute, ICustomCallBuilder
    {
        /// <summary>
        /// Qualifier given to the pointer type built for the result, so it governs how the returned
        /// array may be used; the constructor starts it at Mutable.
        /// </summary>
        internal TypeQualifier qualifier;
        /// <summary>
        /// Storage order handed to IRArray2DType.Create; the constructor starts it at row-major.
        /// </summary>
        internal MatrixStorageOrder order;

        public SharedArray2DCreatorAttribute()
        {
            this.qualifier = TypeQualifier.Mutable;
            this.order = MatrixStorageOrder.RowMajor;
        }

        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmodule, FSharpOption<IRValue> thisArg, MethodInfo method, FSharpList<IRValue> args)
        {
            // The element type is the generic argument at an index read from embedded data; it is
            // lowered to IR once and reused for the array type below.
            var type = method.GetGenericArguments()[EmbeddedData.ReadInt32(8472)];
            var typeIR = IRTypeBuilder.Instance.Build(irmodule, type);
            var pointerAddressSize = irmodule.CompileOptions.AddressSize;
            var addressSpace = AddressSpace.Shared;
            // A None option is null in .NET, so only static calls pass; instance calls fall
            // through to the null return.
            if (thisArg == null)
            {
                if (args.TailOrNull != null)
                {
                    var args1 = args;

                    // Matched only when args has exactly two elements: this test needs at least
                    // two, and the next one rules out a third.
                    if (args1.TailOrNull.TailOrNull != null)
                    {
                        var args2 = args1.TailOrNull;
                        
                        if (args2.TailOrNull.TailOrNull == null)
                        {
                            var arg1 = args1.HeadOrDefault;
                            var arg2 = args2.HeadOrDefault;

                            // first argument
                            if (!arg1.IsConstantLLVM) throw new Exception(StringPool.ReadString(9153));

                            // second argument
                            if (!arg2.IsConstantLLVM) throw new Exception(StringPool.ReadString(9291));

                            var arg1Ptr = arg1.LLVM;
                            // Both dimensions must be compile-time constants because they size a
                            // static global; each is read zero-extended and narrowed to int, so
                            // constants 16 and 32 give a 16-by-32 array.
                            var m = (int)LLVMInterop.ConstIntGetZExtValue.Value(arg1Ptr);
                            var arg2Ptr = arg2.LLVM;
                            var n = (int)LLVMInterop.ConstIntGetZExtValue.Value(arg2Ptr);

                            // array type
                            var arrayType = IRArray2DType.Create(irmodule.IRContext, typeIR, m, n, order, null);

                            // result type
                            var resultType = IRPointerType.Create(irmodule.IRContext, pointerAddressSize, arrayType, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                            
                            // default value
                            var valueDefault = IRCommonInstructionBuilder.Instance.BuildDefaultValue(irmodule, arrayType);

                            // array
                            var llvmModule = irmodule.IRModule.LLVM;
                            var llvmType = arrayType.LLVM;
                            var llvmQualifiedType = addressSpace.Int;
                            // Each Build call adds a new module-level global in the shared address
                            // space, named from the string pool, so two such calls in one kernel
                            // give two separate arrays.
                            var arrayPtr = LLVMInterop.AddGlobalInAddressSpace.Value(llvmModule, llvmType, StringPool.ReadString(9126), (uint)llvmQualifiedType);
                            // This creator takes no alignment argument, so the alignment comes
                            // from the 2D array type itself.
                            LLVMInterop.SetAlignment.Value(arrayPtr, (uint)arrayType.SizeInfo.alignment);
                            var valueDefaultPtr = valueDefault.LLVM;
                            LLVMInterop.SetInitializer.Value(arrayPtr, valueDefaultPtr);
                            // The linkage kind is read from embedded data and cast to the LLVM
                            // linkage enum.
                            LLVMInterop.SetLinkage.Value(arrayPtr, (LLVMInterop.__LLVMLinkage__)EmbeddedData.ReadInt32(8476));

                            // result array
                            var resultValue = new IRValue(arrayPtr, resultType);
                            // The raw shared pointer is converted into a value of the method's
                            // declared return type, which is what the call site receives.
                            var arrayValue = IRCommonInstructionBuilder.Instance.BuildArrayFromStaticArray(irmodule, resultValue, method.ReturnType);
                            return FSharpOption<IRValue>.Some(arrayValue);
                        }
                    }
                }
            }

            // None tells the caller that this builder does not handle the call.
            return null;
        }
    }
}
