using System;
using Xunit;

namespace Kernels.Tests
{
    public class GpuTemplateTests
    {
        /// <summary>
        /// The program's GPU template goes to 006's compiler, which builds the IR module in a
        /// module building context. That context reads its data layouts from the assembly's hidden
        /// string table, which is absent, so compiling stops there and nowhere earlier.
        /// </summary>
        [Fact]
        public void TemplateCompileReachesTheHiddenStringTable()
        {
            var e = Assert.Throws<TypeInitializationException>(() =>
                Alea.CUDA.Compilation.Compiler.Compile(Program.pfunct, Alea.CUDA.Common.CompileOptions.Release, null));
            Exception inner = e;
            while (inner.InnerException != null) inner = inner.InnerException;
            Assert.Contains("Resources2.StringTable.GetString2", inner.StackTrace);
            Assert.Contains("IRModuleBuildingContext", e.ToString());
        }
    }
}
