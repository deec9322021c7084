using System;
using Alea;
using Microsoft.FSharp.Collections;
using Xunit;

namespace Alea.Tests
{
    /// <summary>
    /// Compiling a kernel starts the compiler's module, which sets the default options, before
    /// anything reads them; here it stops at the hidden data that start-up reads.
    /// </summary>
    public class CompileJobTests
    {
        public static void Kernel(int[] a)
        {
            a[0] = 1;
        }

        [Fact]
        public void CompilingAKernelStopsAtTheHiddenDataOfTheCompilerStartUp()
        {
            var e = Assert.Throws<TypeInitializationException>(() =>
                Compiler.Compile(Compiler.DefineKernel(typeof(CompileJobTests).GetMethod("Kernel"), null, FSharpList<object>.Empty)));
            Assert.Equal(typeof(Compiler).FullName, e.TypeName);
            Assert.Contains("Licensing.ModuleBuilderHelpers..cctor", JobTests.Innermost(e).StackTrace);
        }
    }
}
