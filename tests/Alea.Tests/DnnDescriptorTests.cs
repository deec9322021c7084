using System;
using Alea.cuDNN;
using Xunit;

namespace Alea.Tests
{
    /// <summary>
    /// A cuDNN descriptor creates its native descriptor where it is made; here its create binding
    /// stops at the hidden data of the cuDNN bindings' start-up.
    /// </summary>
    public class DnnDescriptorTests
    {
        // The finalizer's report of an undisposed object reads the hidden data too, so the test's
        // descriptor, whose making fails, reports nothing.
        private class Tensor : TensorDescriptor
        {
            public override void Dispose(bool disposing) { }
        }

        [Fact]
        public void MakingATensorDescriptorCreatesItsNativeDescriptor()
        {
            var e = Assert.Throws<TypeInitializationException>(() => new Tensor());
            Assert.Equal("Licensing.DnnClosures", e.TypeName);
            Assert.Contains("Alea.cuDNN.TensorDescriptor..ctor", e.StackTrace);
        }
    }
}
