using System;
using Xunit;

namespace Alea.Tests
{
    public class TextureRefSymbolTests
    {
        [Fact]
        public void AHostFetchFailsWithTheFetchItStandsFor()
        {
            var e = Assert.Throws<Exception>(() => new TextureRefSymbol<int>().Tex1DFetch(7));
            Assert.StartsWith("tex1Dfetch(", e.Message);
            Assert.EndsWith(", 7)", e.Message);
        }
    }
}
