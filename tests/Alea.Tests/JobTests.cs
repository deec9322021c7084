using System;
using Alea;
using Xunit;

namespace Alea.Tests
{
    /// <summary>
    /// The jobs of Alea as far as they run on a machine without a GPU, a CUDA driver, a licence
    /// and the hidden string pool and data (embedded resources that are absent): each stops at the
    /// first of these it reaches, and its stack shows which.
    /// </summary>
    public class JobTests
    {
        internal static Exception Innermost(Exception e)
        {
            while (e.InnerException != null) e = e.InnerException;
            return e;
        }

        [Fact]
        public void FindingTheGpuStopsAtTheHiddenDataOfTheDeviceModule()
        {
            var e = Assert.Throws<TypeInitializationException>(() => Gpu.Default);
            Assert.Equal(typeof(Device).FullName, e.TypeName);
            Assert.Contains("Licensing.EmbeddedData.ReadInt32", Innermost(e).StackTrace);
        }

        [Fact]
        public void AskingTheDriverStopsAtTheHiddenNameOfTheDriverLibrary()
        {
            var e = Record.Exception(() => Driver.Version);
            Assert.NotNull(e);
            var stack = Innermost(e).StackTrace;
            Assert.Contains("Licensing.StringPool.ReadString", stack);
            Assert.Contains("GetCUDADriverFilePath", stack);
            Assert.Contains("Alea.InteropUtil..ctor", stack);
        }

        [Fact]
        public void HostBarrierOfATrackedArrayStopsAtTheHiddenDataOfTheRuntimeStartUp()
        {
            var e = Assert.Throws<TypeInitializationException>(() => GlobalImplicitMemoryTracker.HostReadBarrier(new int[3]));
            Assert.Contains("Licensing.ClosureHelpers..cctor", Innermost(e).StackTrace);
        }
    }
}
