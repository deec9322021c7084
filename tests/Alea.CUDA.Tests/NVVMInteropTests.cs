using Xunit;

namespace Alea.CUDA.Tests
{
    public class NVVMInteropTests
    {
        /// <summary>
        /// A failed link reports NVVM's error text. libnvvm hands out its own static text, so it is
        /// read and left in place; freeing it aborts the process.
        /// </summary>
        [Fact]
        public void LinkErrorTextIsReadFromLibNVVM()
        {
            Assert.Equal("NVVM_ERROR_PROGRAM_CREATION_FAILURE",
                NVVMInterop.nvvmGetErrorString(NVVMInterop.__nvvmResult__.NVVM_ERROR_PROGRAM_CREATION_FAILURE));
        }
    }
}
