using System;
using Xunit;

namespace Alea.CUDA.Tests
{
    public class BuilderRegistryTests
    {
        /// <summary>
        /// The operator builders are looked up through the builders' instances, which the module's
        /// start-up initialiser creates only when a flag of the hidden string table is set. The
        /// table is absent, so the lookup stops at that flag.
        /// </summary>
        [Fact]
        public void CallBuilderLookupReachesTheHiddenStartupFlag()
        {
            var e = Assert.Throws<TypeInitializationException>(() => Builders.IRCallBuilder.Instance);
            Exception inner = e;
            while (inner.InnerException != null) inner = inner.InnerException;
            Assert.Contains("Resources2.StringTable.IsEnabled", inner.StackTrace);
            Assert.Contains("BuildersStartupState", e.ToString());
        }
    }
}
