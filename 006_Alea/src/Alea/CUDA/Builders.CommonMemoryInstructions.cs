/*
 * Emits LLVM IR through the native LLVM C API for memory access (load, store, element addressing,
 * stack allocation), for literal constants and for integer-to-pointer casts, wrapping each LLVM
 * handle in an IRValue with its IR type. Every builder method takes the same module-building
 * context and emits at that context's IR builder position; BuildAlloca temporarily moves that
 * position to the function's entry block. Load and store share one rule for structs with tail
 * padding, accessing them through a pointer to the padding-free layout. Both also take volatility
 * and alignment from the pointer type, preferring its reflected type's alignment when one is
 * attached. The string constant path uses BuildAlloca and BuildStore, and pointer-typed stores and
 * int-to-pointer casts go through BuildPointerConvert to land in the target address space.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using static Alea.CUDA.Common;
using static Alea.CUDA.Contexts;
using static Alea.CUDA.Constructs;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        /// <summary>
        /// A default instruction builder for all common instructions. 
        /// </summary>
        public sealed partial class IRCommonInstructionBuilder
        {
            #region application specific

            /// <summary>
            /// Loads the pointee of irPointer; the returned IRValue carries the original pointee IR
            /// type even when the LLVM load reads the padding-free struct layout.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildLoad(IRModuleBuildingContext ctx, IRValue irPointer)
            {
                IRPointerType irPointerType = irPointer.Type.Pointer;
                IRType irPointeeType = irPointerType.PointeeType;
                IntPtr irPointerLLVM;
                // For a struct whose LLVM layout has tail padding, the pointer is bitcast to a
                // pointer to the padding-free struct in the same address space, so the load reads
                // only the declared fields.
                if (irPointeeType.TryStruct != null && irPointeeType.Struct.HasTailPadding)
                {
                    IntPtr newIRPointee = irPointeeType.Struct.LLVMWithoutTailPadding;
                    IntPtr newIRPointer = LLVMInterop.LLVMPointerType(newIRPointee, (uint)irPointerType.AddressSpace.Int);
                    irPointerLLVM = LLVMInterop.LLVMBuildBitCast(ctx.IRBuilder.LLVM, irPointer.LLVM, newIRPointer, "");
                }
                else
                {
                    irPointerLLVM = irPointer.LLVM;
                }

                IntPtr loadInstr = LLVMInterop.LLVMBuildLoad(ctx.IRBuilder.LLVM, irPointerLLVM, "");

                // Volatility is a property of the pointer type, not the value, so every load
                // through a volatile pointer is marked volatile.
                if (irPointerType.IsVolatile)
                {
                    LLVMInterop.LLVMSetVolatile(loadInstr, 1);
                }

                // Alignment comes from the pointer's reflected type when it has one, otherwise
                // from the pointee type's own size info.
                FSharpOption<IRType> irReflectedType = irPointerType.TryReflectedType;
                if (irReflectedType == null)
                {
                    LLVMInterop.LLVMSetLoadAlign(loadInstr, (uint)irPointeeType.SizeInfo.alignment);
                }
                else
                {
                    IRType irReflectedTy = irReflectedType.Value;
                    LLVMInterop.LLVMSetLoadAlign(loadInstr, (uint)irReflectedTy.SizeInfo.alignment);
                }

                return new IRValue(loadInstr, irPointeeType);
            }

            /// <summary>
            /// Stores irValue through irPointer and returns a void-typed IRValue wrapping the store
            /// instruction, so callers can treat it like any other built value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildStore(IRModuleBuildingContext ctx, IRValue irPointer, IRValue irValue, [OptionalArgument] FSharpOption<bool> bypassQualifierCheck)
            {
                IRType irPointerTy = irPointer.Type.Pointer.PointeeType;
                IRValue irConvertedValue;
                // When the slot holds a pointer, the stored pointer is first converted to the
                // slot's pointee address space, so the stored value's type matches what the slot
                // expects.
                if (irPointerTy.TryPointer != null)
                {
                    irConvertedValue = this.BuildPointerConvert(ctx, irValue, irPointerTy.Pointer.AddressSpace);
                }
                else
                {
                    irConvertedValue = irValue;
                }

                IRPointerType irPointerType = irPointer.Type.Pointer;
                irPointerTy = irPointerType.PointeeType;

                // A store through a const-qualified pointer is not rejected; the pointer is
                // formatted into a warning message handed to ConstStoreReporter, and the store is
                // still emitted; BuildConstant(string) passes true here to fill its own array.
                if (!Operators.DefaultArg(bypassQualifierCheck, false) && irPointerType.IsConst)
                {
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRValue, Unit>>(
                        new ConstStoreReporter(),
                        new PrintfFormat<FSharpFunc<IRValue, Unit>, Unit, string, Unit, IRValue>("WARNING: %A"))
                        .Invoke(irPointer);
                }

                IntPtr irValueLLVM = irConvertedValue.LLVM;
                IntPtr irValueType = LLVMInterop.LLVMTypeOf(irValueLLVM);

                // struct with tail padding: cut off tail padding
                IntPtr irPointerLLVM;
                // The padding-free bitcast is applied only when the value's LLVM struct has as
                // many element types as the padding-free struct; otherwise the store goes through
                // the original pointer. For example, a value built as the padding-free struct with
                // three fields matches a three-field padding-free layout and is stored through the
                // cast pointer.
                if (irPointerTy.TryStruct != null
                    && irPointerTy.Struct.HasTailPadding
                    && LLVMInterop.LLVMCountStructElementTypes(irValueType) == LLVMInterop.LLVMCountStructElementTypes(irPointerTy.Struct.LLVMWithoutTailPadding))
                {
                    IntPtr newIRPointee = irPointerTy.Struct.LLVMWithoutTailPadding;
                    IntPtr newIRPointer = LLVMInterop.LLVMPointerType(newIRPointee, (uint)irPointerType.AddressSpace.Int);
                    irPointerLLVM = LLVMInterop.LLVMBuildBitCast(ctx.IRBuilder.LLVM, irPointer.LLVM, newIRPointer, "");
                }
                else
                {
                    irPointerLLVM = irPointer.LLVM;
                }

                IntPtr storeInstr = LLVMInterop.LLVMBuildStore(ctx.IRBuilder.LLVM, irValueLLVM, irPointerLLVM);

                // Volatile and alignment handling mirrors BuildLoad, keyed on the same pointer
                // type.
                if (irPointerType.IsVolatile)
                {
                    LLVMInterop.LLVMSetVolatile(storeInstr, 1);
                }

                FSharpOption<IRType> irReflectedType = irPointerType.TryReflectedType;
                if (irReflectedType == null)
                {
                    LLVMInterop.LLVMSetStoreAlign(storeInstr, (uint)irPointerTy.SizeInfo.alignment);
                }
                else
                {
                    IRType irReflectedTy = irReflectedType.Value;
                    LLVMInterop.LLVMSetStoreAlign(storeInstr, (uint)irReflectedTy.SizeInfo.alignment);
                }

                IRType irResultType = IRTypeBuilder.Instance.Build(ctx, typeof(void));
                return new IRValue(storeInstr, irResultType);
            }

            /// <summary>
            /// Builds an in-bounds GEP from irBasePointer; the result type is worked out by folding
            /// over the indices before the index values themselves are rewritten.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildGEP(IRModuleBuildingContext ctx, IRValue irBasePointer, FSharpList<IRValue> irIndices)
            {
                // The fold starts from None and IndexTypeFolder threads an optional IR type
                // through each index; an empty index list leaves it None.
                FSharpOption<IRType> irReflectedType = ListModule.Fold<IRValue, FSharpOption<IRType>>(
                    new IndexTypeFolder(irBasePointer, irIndices), null, irIndices);

                IRType irResultType;
                // With no type produced by the fold, the result keeps the base pointer's type;
                // otherwise the base pointer type is rebuilt around the folded type via NewWith.
                if (irReflectedType == null)
                {
                    irResultType = irBasePointer.Type;
                }
                else
                {
                    IRType irReflectedIndexType = irReflectedType.Value;
                    irResultType = irBasePointer.Type.Pointer.NewWith(irReflectedIndexType);
                }

                // Each index is passed through IndexValueMapper, then IndexHandleSelector extracts
                // an LLVM handle per mapped index, giving the array the native GEP call needs;
                // list order is preserved, so index positions match the input.
                FSharpFunc<IRValue, IRValue> indexMapper = new IndexValueMapper(ctx, irBasePointer, irIndices);
                FSharpList<IRValue> irMappedIndices = ListModule.Map<IRValue, IRValue>(indexMapper, irIndices);

                IntPtr[] irIndicesLLVM = ArrayModule.OfList<IntPtr>(
                    ListModule.Map<IRValue, IntPtr>(new IndexHandleSelector(), irMappedIndices));

                // The GEP is marked in-bounds, so LLVM may assume the computed address stays
                // within the addressed object.
                IntPtr instr = LLVMInteropEx.LLVMBuildInBoundsGEPEx(ctx.IRBuilder.LLVM, irBasePointer.LLVM, irIndicesLLVM, "");

                return new IRValue(instr, irResultType);
            }

            /// <summary>
            /// Addresses field irFieldInfo.irIndex of the struct behind irStructPointer; the result
            /// pointer type is the base pointer's rebuilt with the field type, also passing the
            /// containing struct's pointee type to NewWith.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildStructGEP(IRModuleBuildingContext ctx, IRValue irStructPointer, IRStructFieldInfo irFieldInfo)
            {
                IntPtr irInstr = LLVMInterop.LLVMBuildStructGEP(ctx.IRBuilder.LLVM, irStructPointer.LLVM, (uint)irFieldInfo.irIndex, "");
                IRType irResultType = irStructPointer.Type.Pointer.NewWith(irFieldInfo.fieldType, irStructPointer.Type.Pointer.PointeeType);
                return new IRValue(irInstr, irResultType);
            }

            /// <summary>
            /// Allocates a stack slot for irType in the current function and returns a pointer to
            /// it in the generic address space; qualifier and alignment are optional and derived
            /// from the type when absent.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildAlloca(IRModuleBuildingContext ctx, IRType irType, [OptionalArgument] FSharpOption<TypeQualifier> qualifier, [OptionalArgument] FSharpOption<int> alignment)
            {
                IRType irPointeeType = irType;

                TypeQualifier irQualifier;
                // Without an explicit qualifier, value types get TypeQualifier(true, false),
                // reference types reuse the qualifier from their ref-type hint, and any other type
                // yields a formatted message passed to FailingQualifierParser, whose result is
                // taken as the qualifier.
                if (qualifier == null)
                {
                    if (irPointeeType.IsValType)
                    {
                        irQualifier = new TypeQualifier(true, false);
                    }
                    else if (irPointeeType.IsRefType)
                    {
                        irQualifier = irPointeeType.RefTypeHint.Qualifier;
                    }
                    else
                    {
                        irQualifier = PrintfModule.PrintFormatToStringThen<TypeQualifier, FSharpFunc<IRType, TypeQualifier>>(
                            new FailingQualifierParser(),
                            new PrintfFormat<FSharpFunc<IRType, TypeQualifier>, Unit, string, TypeQualifier, IRType>("cannot deduce type qualifier for %A"))
                            .Invoke(irPointeeType);
                    }
                }
                else
                {
                    irQualifier = qualifier.Value;
                }

                int irAlignment;
                // A requested alignment not in Util.allowedAlignments has its message handed to
                // FailingUnitAction; when that returns, the checks continue with the same value.
                if (alignment != null)
                {
                    int requestedAlignment = alignment.Value;
                    if (!Util.allowedAlignments.Contains(requestedAlignment))
                    {
                        PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, Unit>>(
                            new FailingUnitAction(),
                            new PrintfFormat<FSharpFunc<int, Unit>, Unit, string, Unit, int>("not allowed: %d"))
                            .Invoke(requestedAlignment);
                    }
                    // A requested alignment below the type's natural one only produces a warning
                    // and is still used; for example, requesting 4 for a pointee whose alignment
                    // is 8 reports 4, the type and 8, then allocates with alignment 4.
                    if (requestedAlignment < irPointeeType.SizeInfo.alignment)
                    {
                        FSharpFunc<int, FSharpFunc<IRType, FSharpFunc<int, Unit>>> report =
                            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<IRType, FSharpFunc<int, Unit>>>>(
                                new AlignmentMismatchReporter(),
                                new PrintfFormat<FSharpFunc<int, FSharpFunc<IRType, FSharpFunc<int, Unit>>>, Unit, string, Unit, Tuple<int, IRType, int>>(
                                    "WARNING: insufficient alignment %d specified for pointee type %A, should be at least %d"));
                        FSharpFunc<int, IRType>.InvokeFast<int, Unit>(
                            new AlignmentMismatchLogger(report),
                            requestedAlignment, irPointeeType, irPointeeType.SizeInfo.alignment);
                    }
                    irAlignment = requestedAlignment;
                }
                else
                {
                    irAlignment = irPointeeType.SizeInfo.alignment;
                }

                // The pointer type is created with the compile options' address size and the
                // generic address space, regardless of where the value will later be used.
                AddressSize ccx = ctx.CompileOptions.AddressSize;
                AddressSpace addressSpace = AddressSpace.Generic;

                IRType irPointerType = IRPointerType.Create(
                    ctx.IRContext,
                    ccx,
                    irPointeeType,
                    irQualifier,
                    FSharpOption<AddressSpace>.Some(addressSpace),
                    null);

                // Automatic variables are allocated at the beginning of the entry block.

                IntPtr irBuilderCurrentLLVM = LLVMInterop.LLVMGetInsertBlock(ctx.IRBuilder.LLVM);

                // Walks from the current insert block to its function and then to that function's
                // entry block, so allocas from any block end up together in one place.
                IntPtr irCurrentFuncLLVM = LLVMInterop.LLVMGetBasicBlockParent(irBuilderCurrentLLVM);
                IntPtr irEntryBlockLLVM = LLVMInterop.LLVMGetEntryBasicBlock(irCurrentFuncLLVM);
                IntPtr irFirstEntryInstrLLVM = LLVMInterop.LLVMGetFirstInstruction(irEntryBlockLLVM);
                // Positioning before the first existing instruction keeps the new alloca ahead of
                // all other entry-block code; an empty entry block has no first instruction, so
                // the builder goes to its end instead.
                if (irFirstEntryInstrLLVM != IntPtr.Zero)
                {
                    LLVMInterop.LLVMPositionBuilderBefore(ctx.IRBuilder.LLVM, irFirstEntryInstrLLVM);
                }
                else
                {
                    LLVMInterop.LLVMPositionBuilderAtEnd(ctx.IRBuilder.LLVM, irEntryBlockLLVM);
                }

                IntPtr irAllocatedType = irType.LLVM;
                IntPtr irAllocaInstr = LLVMInterop.LLVMBuildAlloca(ctx.IRBuilder.LLVM, irAllocatedType, "");
                LLVMInterop.LLVMSetAllocaAlign(irAllocaInstr, (uint)irAlignment);

                // The builder is put back at the end of the block it was in before, so subsequent
                // instructions continue in that block after this call returns.
                LLVMInterop.LLVMPositionBuilderAtEnd(ctx.IRBuilder.LLVM, irBuilderCurrentLLVM);

                return new IRValue(irAllocaInstr, irPointerType);
            }

            /// <summary>
            /// Produces a void-typed placeholder value whose LLVM handle is built lazily by
            /// BitCastConstantFactory only when first requested, and whose properties record
            /// Some(null) in the slot where BuildConstant records the CLR value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildNop(IRModuleBuildingContext ctx)
            {
                IRType dummyIRType = IRTypeBuilder.Instance.Build(ctx, typeof(void));
                Lazy<IntPtr> irValueLLVM = LazyExtensions.Create<IntPtr>(new BitCastConstantFactory(this, ctx));
                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(irValueLLVM, dummyIRType,
                    new IRValueProperties(FSharpOption<object>.Some(null), defaults.ExprOption, defaults.ExtraOption));
            }

            #endregion

            #region constants

            /// <summary>
            /// The unit constant has no runtime representation, so it is the same placeholder
            /// BuildNop returns.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, Unit clrValue)
            {
                return this.BuildNop(ctx);
            }

            /// <summary>
            /// Booleans become integer constants 1 or 0 of the IR bool type; like every numeric
            /// overload, the CLR value is also kept in the value properties alongside the LLVM
            /// constant.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, bool clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(bool));
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, clrValue ? 1UL : 0UL, 0);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, sbyte clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(sbyte));
                // Signed overloads cast to ulong and pass the sign-extend flag as 1, so LLVM
                // truncates the 64-bit pattern to the target width. For example, sbyte -1 becomes
                // 0xFFFFFFFFFFFFFFFF, which an 8-bit type truncates to 0xFF, the two's-complement
                // -1.
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, (ulong)clrValue, 1);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, short clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(short));
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, (ulong)clrValue, 1);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, int clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(int));
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, (ulong)clrValue, 1);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, long clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(long));
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, (ulong)clrValue, 1);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, byte clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(byte));
                // Unsigned overloads widen without sign extension and pass the flag as 0, so the
                // bit pattern is the value itself.
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, clrValue, 0);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, ushort clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(ushort));
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, clrValue, 0);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, uint clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(uint));
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, clrValue, 0);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, ulong clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(ulong));
                IntPtr constValue = LLVMInterop.LLVMConstInt(irUnderlyingType.LLVM, clrValue, 0);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, float clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(float));
                // LLVMConstReal takes a double, so the float is widened exactly and LLVM narrows
                // it back to the float type without changing its value.
                IntPtr constValue = LLVMInterop.LLVMConstReal(irUnderlyingType.LLVM, clrValue);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, double clrValue)
            {
                IRType irUnderlyingType = IRTypeBuilder.Instance.Build(ctx, typeof(double));
                IntPtr constValue = LLVMInterop.LLVMConstReal(irUnderlyingType.LLVM, clrValue);

                IRValueProperties defaults = IRValueProperties.Default;
                return new IRValue(constValue, irUnderlyingType,
                    new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprOption, defaults.ExtraOption));
            }

            /// <summary>
            /// Materialises a string as a stack array of bytes with Length + 1 elements, filled
            /// with an LLVM constant string and returned as the array's pointer; a null string
            /// throws on its Length.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildConstant(IRModuleBuildingContext ctx, string clrValue)
            {
                IRType irCharType = IRTypeBuilder.Instance.Build(ctx, typeof(byte));
                IRType irStrType = IRArrayType.Create(ctx.IRContext, irCharType, clrValue.Length + 1, null);
                IRValue irStrPointer = this.BuildAlloca(ctx, irStrType, FSharpOption<TypeQualifier>.Some(new TypeQualifier(true, false)), null);
                // The last argument 0 asks LLVM to append a null terminator, giving Length + 1
                // bytes to match the array type above; for "abc" that is a 4-element byte array.
                IntPtr irConstStrLLVM = LLVMInterop.LLVMConstStringInContext(ctx.IRContext.LLVM, clrValue, (uint)clrValue.Length, 0);
                IRValue irConstStr = new IRValue(irConstStrLLVM, irStrType);
                // The bypass flag is set so storing into this freshly made slot never triggers the
                // const-store warning.
                this.BuildStore(ctx, irStrPointer, irConstStr, FSharpOption<bool>.Some(true));
                return irStrPointer;
            }

            #endregion

            #region type cast

            /// <summary>
            /// Converts an integer to a pointer by first producing a generic address-space pointer
            /// of the destination's pointee type, then converting it to the destination pointer's
            /// own address space, so the result has irDstPointerType's address space.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue BuildIntToPtr(IRModuleBuildingContext ctx, IRValue irSrcHandle, IRType irDstPointerType)
            {
                IRType irResultType = irDstPointerType.Pointer.NewWith(AddressSpace.Generic);
                IntPtr irInstr = LLVMInterop.LLVMBuildIntToPtr(ctx.IRBuilder.LLVM, irSrcHandle.LLVM, irResultType.LLVM, "");
                IRValue irValue = new IRValue(irInstr, irResultType);
                return this.BuildPointerConvert(ctx, irValue, irDstPointerType.Pointer.AddressSpace);
            }

            #endregion
        }
    }
}
