using Alea;
using Xunit;

namespace Alea.Tests
{
    public class VectorTypeTests
    {
        [Fact]
        public void AOneComponentVectorPrintsItsComponent()
        {
            Assert.Equal("(1.5)", new float1(1.5f).ToString());
        }
    }
}
