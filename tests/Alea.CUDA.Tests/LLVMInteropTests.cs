using System;
using System.IO;
using Xunit;

namespace Alea.CUDA.Tests
{
    public class LLVMInteropTests
    {
        /// <summary>
        /// Goes through the binding into libLLVM: a context, a module with one function built in
        /// it, the old attribute and alignment calls carried onto LLVM 14, and the module printed
        /// as IR text.
        /// </summary>
        [Fact]
        public void ModuleIsBuiltAndPrintedAsIR()
        {
            IntPtr context = LLVMInterop.LLVMContextCreate();
            IntPtr module = LLVMInterop.LLVMModuleCreateWithNameInContext("kernels", context);
            IntPtr builder = LLVMInterop.LLVMCreateBuilderInContext(context);
            string file = Path.GetTempFileName();
            try
            {
                IntPtr i8 = LLVMInterop.LLVMInt8TypeInContext(context);
                IntPtr fn = LLVMInterop.LLVMAddFunction(module, "f", LLVMInteropEx.LLVMFunctionTypeEx(i8, new[] { i8 }, 0));
                IntPtr param = LLVMInterop.LLVMGetParam(fn, 0);
                LLVMInterop.LLVMAddFunctionAttr(fn, LLVMInterop.__LLVMAttribute__.LLVMNoInlineAttribute | LLVMInterop.__LLVMAttribute__.LLVMNoUnwindAttribute);
                LLVMInterop.LLVMAddReturnAttr(fn, LLVMInterop.__LLVMAttribute__.LLVMSExtAttribute);
                LLVMInterop.LLVMAddAttribute(param, LLVMInterop.__LLVMAttribute__.LLVMSExtAttribute);
                LLVMInterop.LLVMPositionBuilderAtEnd(builder, LLVMInterop.LLVMAppendBasicBlockInContext(context, fn, "entry"));
                LLVMInterop.LLVMSetAllocaAlign(LLVMInterop.LLVMBuildAlloca(builder, i8, "slot"), 4U);
                LLVMInterop.LLVMBuildRet(builder, LLVMInterop.LLVMBuildAdd(builder, param, LLVMInterop.LLVMConstInt(i8, 1UL, 1), "sum"));

                Assert.Null(LLVMInteropEx.LLVMPrintModuleToFileEx(module, file));
                string ir = File.ReadAllText(file);
                Assert.Contains("; ModuleID = 'kernels'", ir);
                Assert.Contains("define signext i8 @f(i8 signext %0) #0 {", ir);
                Assert.Contains("%slot = alloca i8, align 4", ir);
                Assert.Contains("%sum = add i8 %0, 1", ir);
                Assert.Contains("attributes #0 = { noinline nounwind }", ir);
            }
            finally
            {
                File.Delete(file);
                LLVMInterop.LLVMDisposeBuilder(builder);
                LLVMInterop.LLVMDisposeModule(module);
                LLVMInterop.LLVMContextDispose(context);
            }
        }
    }
}
