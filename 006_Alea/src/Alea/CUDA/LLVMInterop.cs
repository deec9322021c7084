using System;
using System.Runtime.InteropServices;

/// <summary>
/// Binding of the LLVM C API that the IR builders call. The library is named "LLVM-C.dll" as on
/// Windows; under Mono, Alea.CUDA.dll.config maps it to libLLVM-14.so.1. The old attribute and
/// alignment calls that LLVM 14 no longer exports (LLVMAddFunctionAttr, LLVMAddAttribute,
/// LLVMAddReturnAttr, LLVMSet{Load,Store,Alloca}Align) are kept under their names and carried onto
/// LLVMAddAttributeAtIndex and LLVMSetAlignment.
/// </summary>
public static class LLVMInterop
{
    internal const string LLVMLibrary = "LLVM-C.dll";

    /// <summary>The old flag values of the attributes the builders set.</summary>
    [Flags]
    public enum __LLVMAttribute__
    {
        LLVMSExtAttribute = 1 << 1,
        LLVMNoUnwindAttribute = 1 << 5,
        LLVMReadNoneAttribute = 1 << 9,
        LLVMReadOnlyAttribute = 1 << 10,
        LLVMNoInlineAttribute = 1 << 11,
        LLVMAlwaysInlineAttribute = 1 << 12,
    }

    public enum __LLVMIntPredicate__
    {
        LLVMIntEQ = 32,
        LLVMIntNE = 33,
        LLVMIntUGT = 34,
        LLVMIntUGE = 35,
        LLVMIntULT = 36,
        LLVMIntULE = 37,
        LLVMIntSGT = 38,
        LLVMIntSGE = 39,
        LLVMIntSLT = 40,
        LLVMIntSLE = 41,
    }

    public enum __LLVMRealPredicate__
    {
        LLVMRealOEQ = 1,
        LLVMRealOGT = 2,
        LLVMRealOGE = 3,
        LLVMRealOLT = 4,
        LLVMRealOLE = 5,
        LLVMRealONE = 6,
        LLVMRealUNE = 14,
    }

    public enum __LLVMLinkage__
    {
        LLVMPrivateLinkage = 9,
    }

    // Context, module, builder
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMContextCreate();
    [DllImport(LLVMLibrary)] public static extern void LLVMContextDispose(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMModuleCreateWithNameInContext(string ModuleID, IntPtr C);
    [DllImport(LLVMLibrary)] public static extern void LLVMDisposeModule(IntPtr M);
    [DllImport(LLVMLibrary)] public static extern void LLVMSetDataLayout(IntPtr M, string DataLayoutStr);
    [DllImport(LLVMLibrary)] public static extern int LLVMPrintModuleToFile(IntPtr M, string Filename, out IntPtr ErrorMessage);
    [DllImport(LLVMLibrary)] public static extern void LLVMDisposeMessage(IntPtr Message);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMCreateBuilderInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern void LLVMDisposeBuilder(IntPtr Builder);

    // Types
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMVoidTypeInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMInt1TypeInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMInt8TypeInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMInt16TypeInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMInt32TypeInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMInt64TypeInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMFloatTypeInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMDoubleTypeInContext(IntPtr C);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMArrayType(IntPtr ElementType, uint ElementCount);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMPointerType(IntPtr ElementType, uint AddressSpace);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMFunctionType(IntPtr ReturnType, IntPtr[] ParamTypes, uint ParamCount, int IsVarArg);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMStructTypeInContext(IntPtr C, IntPtr[] ElementTypes, uint ElementCount, int Packed);
    [DllImport(LLVMLibrary)] public static extern uint LLVMCountStructElementTypes(IntPtr StructTy);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMTypeOf(IntPtr Val);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMGetTypeContext(IntPtr Ty);

    // Globals, functions, values
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMAddFunction(IntPtr M, string Name, IntPtr FunctionTy);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMAddGlobalInAddressSpace(IntPtr M, IntPtr Ty, string Name, uint AddressSpace);
    [DllImport(LLVMLibrary)] public static extern void LLVMAddNamedMetadataOperand(IntPtr M, string Name, IntPtr Val);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMGetParam(IntPtr Fn, uint Index);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMGetParamParent(IntPtr Inst);
    [DllImport(LLVMLibrary)] public static extern uint LLVMCountParams(IntPtr Fn);
    [DllImport(LLVMLibrary)] public static extern void LLVMSetValueName(IntPtr Val, string Name);
    [DllImport(LLVMLibrary)] public static extern void LLVMSetAlignment(IntPtr V, uint Bytes);
    [DllImport(LLVMLibrary)] public static extern void LLVMSetInitializer(IntPtr GlobalVar, IntPtr ConstantVal);
    [DllImport(LLVMLibrary)] public static extern void LLVMSetLinkage(IntPtr Global, __LLVMLinkage__ Linkage);
    [DllImport(LLVMLibrary)] public static extern void LLVMSetVolatile(IntPtr MemoryAccessInst, int IsVolatile);
    [DllImport(LLVMLibrary)] public static extern void LLVMAddAttributeAtIndex(IntPtr F, uint Idx, IntPtr A);
    [DllImport(LLVMLibrary)] public static extern uint LLVMGetEnumAttributeKindForName(string Name, UIntPtr SLen);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMCreateEnumAttribute(IntPtr C, uint KindID, ulong Val);

    // Constants and metadata
    [DllImport(LLVMLibrary)] public static extern int LLVMIsConstant(IntPtr Val);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMGetUndef(IntPtr Ty);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMConstInt(IntPtr IntTy, ulong N, int SignExtend);
    [DllImport(LLVMLibrary)] public static extern long LLVMConstIntGetSExtValue(IntPtr ConstantVal);
    [DllImport(LLVMLibrary)] public static extern ulong LLVMConstIntGetZExtValue(IntPtr ConstantVal);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMConstReal(IntPtr RealTy, double N);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMConstStringInContext(IntPtr C, string Str, uint Length, int DontNullTerminate);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMConstArray(IntPtr ElementTy, IntPtr[] ConstantVals, uint Length);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMConstStructInContext(IntPtr C, IntPtr[] ConstantVals, uint Count, int Packed);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMConstExtractElement(IntPtr VectorConstant, IntPtr IndexConstant);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMMDStringInContext(IntPtr C, string Str, uint SLen);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMMDNodeInContext(IntPtr C, IntPtr[] Vals, uint Count);

    // Basic blocks and builder position
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMAppendBasicBlockInContext(IntPtr C, IntPtr Fn, string Name);
    [DllImport(LLVMLibrary)] public static extern uint LLVMCountBasicBlocks(IntPtr Fn);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMGetBasicBlockParent(IntPtr BB);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMGetEntryBasicBlock(IntPtr Fn);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMGetFirstInstruction(IntPtr BB);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMGetInsertBlock(IntPtr Builder);
    [DllImport(LLVMLibrary)] public static extern void LLVMPositionBuilderAtEnd(IntPtr Builder, IntPtr Block);
    [DllImport(LLVMLibrary)] public static extern void LLVMPositionBuilderBefore(IntPtr Builder, IntPtr Instr);

    // Instructions
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildAdd(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildSub(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildMul(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildSDiv(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildUDiv(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildSRem(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildURem(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFAdd(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFSub(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFMul(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFDiv(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFRem(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildAnd(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildOr(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildXor(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildAShr(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildLShr(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildShl(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildPtrDiff(IntPtr B, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildICmp(IntPtr B, __LLVMIntPredicate__ Op, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFCmp(IntPtr B, __LLVMRealPredicate__ Op, IntPtr LHS, IntPtr RHS, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildBitCast(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildIntToPtr(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildPtrToInt(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildSExt(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildZExt(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildTrunc(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFPToSI(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFPToUI(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildSIToFP(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildUIToFP(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildFPCast(IntPtr B, IntPtr Val, IntPtr DestTy, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildAlloca(IntPtr B, IntPtr Ty, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildLoad(IntPtr B, IntPtr PointerVal, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildStore(IntPtr B, IntPtr Val, IntPtr Ptr);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildStructGEP(IntPtr B, IntPtr Pointer, uint Idx, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildInBoundsGEP(IntPtr B, IntPtr Pointer, IntPtr[] Indices, uint NumIndices, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildExtractElement(IntPtr B, IntPtr VecVal, IntPtr Index, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildExtractValue(IntPtr B, IntPtr AggVal, uint Index, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildInsertValue(IntPtr B, IntPtr AggVal, IntPtr EltVal, uint Index, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildPhi(IntPtr B, IntPtr Ty, string Name);
    [DllImport(LLVMLibrary)] public static extern void LLVMAddIncoming(IntPtr PhiNode, IntPtr[] IncomingValues, IntPtr[] IncomingBlocks, uint Count);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildCall(IntPtr B, IntPtr Fn, IntPtr[] Args, uint NumArgs, string Name);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildBr(IntPtr B, IntPtr Dest);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildCondBr(IntPtr B, IntPtr If, IntPtr Then, IntPtr Else);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildRet(IntPtr B, IntPtr V);
    [DllImport(LLVMLibrary)] public static extern IntPtr LLVMBuildRetVoid(IntPtr B);

    /// <summary>
    /// The attribute flags in bit order with their LLVM attribute names.
    /// </summary>
    private static readonly Tuple<__LLVMAttribute__, string>[] attributeNames =
    {
        Tuple.Create(__LLVMAttribute__.LLVMSExtAttribute, "signext"),
        Tuple.Create(__LLVMAttribute__.LLVMNoUnwindAttribute, "nounwind"),
        Tuple.Create(__LLVMAttribute__.LLVMReadNoneAttribute, "readnone"),
        Tuple.Create(__LLVMAttribute__.LLVMReadOnlyAttribute, "readonly"),
        Tuple.Create(__LLVMAttribute__.LLVMNoInlineAttribute, "noinline"),
        Tuple.Create(__LLVMAttribute__.LLVMAlwaysInlineAttribute, "alwaysinline"),
    };

    /// <summary>
    /// Adds each attribute set in PA at the given attribute index of function Fn (0 is the return
    /// value, 1..N the parameters, uint.MaxValue the function itself).
    /// </summary>
    private static void AddAttributes(IntPtr Fn, uint Idx, __LLVMAttribute__ PA)
    {
        IntPtr context = LLVMGetTypeContext(LLVMTypeOf(Fn));
        foreach (Tuple<__LLVMAttribute__, string> attribute in attributeNames)
        {
            if ((PA & attribute.Item1) != 0)
            {
                uint kind = LLVMGetEnumAttributeKindForName(attribute.Item2, (UIntPtr)attribute.Item2.Length);
                LLVMAddAttributeAtIndex(Fn, Idx, LLVMCreateEnumAttribute(context, kind, 0UL));
            }
        }
    }

    public static void LLVMAddFunctionAttr(IntPtr Fn, __LLVMAttribute__ PA)
    {
        AddAttributes(Fn, uint.MaxValue, PA);
    }

    public static void LLVMAddReturnAttr(IntPtr Fn, __LLVMAttribute__ PA)
    {
        AddAttributes(Fn, 0U, PA);
    }

    /// <summary>
    /// Arg is a parameter value; the attribute goes on its function at the parameter's index + 1.
    /// </summary>
    public static void LLVMAddAttribute(IntPtr Arg, __LLVMAttribute__ PA)
    {
        IntPtr fn = LLVMGetParamParent(Arg);
        uint count = LLVMCountParams(fn);
        for (uint i = 0; i < count; i++)
        {
            if (LLVMGetParam(fn, i) == Arg)
            {
                AddAttributes(fn, i + 1, PA);
                return;
            }
        }
    }

    public static void LLVMSetLoadAlign(IntPtr Inst, uint Bytes)
    {
        LLVMSetAlignment(Inst, Bytes);
    }

    public static void LLVMSetStoreAlign(IntPtr Inst, uint Bytes)
    {
        LLVMSetAlignment(Inst, Bytes);
    }

    public static void LLVMSetAllocaAlign(IntPtr Inst, uint Bytes)
    {
        LLVMSetAlignment(Inst, Bytes);
    }
}
