using System;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

/// <summary>
/// Array forms of the LLVM C API calls that take a pointer and a count: the count is the array's
/// length.
/// </summary>
public static class LLVMInteropEx
{
    public static IntPtr LLVMFunctionTypeEx(IntPtr ReturnType, IntPtr[] ParamTypes, int IsVarArg)
    {
        return LLVMInterop.LLVMFunctionType(ReturnType, ParamTypes, (uint)ParamTypes.Length, IsVarArg);
    }

    public static IntPtr LLVMStructTypeInContextEx(IntPtr C, IntPtr[] ElementTypes, int Packed)
    {
        return LLVMInterop.LLVMStructTypeInContext(C, ElementTypes, (uint)ElementTypes.Length, Packed);
    }

    public static IntPtr LLVMConstArrayEx(IntPtr ElementTy, IntPtr[] ConstantVals)
    {
        return LLVMInterop.LLVMConstArray(ElementTy, ConstantVals, (uint)ConstantVals.Length);
    }

    public static IntPtr LLVMConstStructInContextEx(IntPtr C, IntPtr[] ConstantVals, int Packed)
    {
        return LLVMInterop.LLVMConstStructInContext(C, ConstantVals, (uint)ConstantVals.Length, Packed);
    }

    public static IntPtr LLVMMDNodeInContextEx(IntPtr C, IntPtr[] Vals)
    {
        return LLVMInterop.LLVMMDNodeInContext(C, Vals, (uint)Vals.Length);
    }

    public static IntPtr LLVMBuildCallEx(IntPtr B, IntPtr Fn, IntPtr[] Args, string Name)
    {
        return LLVMInterop.LLVMBuildCall(B, Fn, Args, (uint)Args.Length, Name);
    }

    public static IntPtr LLVMBuildInBoundsGEPEx(IntPtr B, IntPtr Pointer, IntPtr[] Indices, string Name)
    {
        return LLVMInterop.LLVMBuildInBoundsGEP(B, Pointer, Indices, (uint)Indices.Length, Name);
    }

    /// <summary>
    /// Values and blocks pair up by position, so both arrays have the same length.
    /// </summary>
    public static void LLVMAddIncomingEx(IntPtr PhiNode, IntPtr[] IncomingValues, IntPtr[] IncomingBlocks)
    {
        LLVMInterop.LLVMAddIncoming(PhiNode, IncomingValues, IncomingBlocks, (uint)IncomingValues.Length);
    }

    /// <summary>
    /// Prints the module as LLVM IR text to the file; None on success, Some(message) on failure.
    /// </summary>
    public static FSharpOption<string> LLVMPrintModuleToFileEx(IntPtr M, string Filename)
    {
        IntPtr error;
        if (LLVMInterop.LLVMPrintModuleToFile(M, Filename, out error) == 0)
        {
            return null;
        }
        string message = Marshal.PtrToStringAnsi(error);
        LLVMInterop.LLVMDisposeMessage(error);
        return FSharpOption<string>.Some(message);
    }
}
