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
            Assert.Equal("tex1Dfetch(, 7)", e.Message);
        }
    }
}
