using System;
using Alea;
using Xunit;

namespace Alea.Tests
{
    /// <summary>
    /// The driver table binds each entry by its name: a name the headers give goes to the library
    /// binder, a name that only the hidden pool holds fails plainly instead of binding another.
    /// </summary>
    public class DriverBindingTests
    {
        [Fact]
        public void EntryWithAHiddenNameFailsPlainlyWhenBound()
        {
            var e = Assert.Throws<EntryPointNotFoundException>(() => CUDAInterop.CudaCallWithFiveHandlesAndFlags.Value);
            Assert.Contains("hidden value", e.Message);
        }

        [Fact]
        public void EntryWithItsHeaderNameGoesToTheLibraryBinder()
        {
            var e = Record.Exception(() => CUDAInterop.ProfilerInitialize.Value);
            Assert.NotNull(e);
            Assert.Contains("Alea.InteropUtil", JobTests.Innermost(e).StackTrace);
        }
    }
}
