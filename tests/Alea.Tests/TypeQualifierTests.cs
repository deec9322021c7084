using Xunit;

namespace Alea.Tests
{
    /// <summary>
    /// A qualifier describes itself by its flags; pointer types print that description.
    /// </summary>
    public class TypeQualifierTests
    {
        [Fact]
        public void EachQualifierDescribesItsOwnFlags()
        {
            Assert.Equal("const", TypeQualifier.Const.Description.Value);
            Assert.Equal("volatile", TypeQualifier.Volatile.Description.Value);
            Assert.Equal("const volatile", new TypeQualifier(true, true).Description.Value);
            Assert.Null(TypeQualifier.Mutable.Description);
            Assert.Equal("const", TypeQualifier.Const.ToString());
            Assert.Equal("volatile", TypeQualifier.Volatile.ToString());
            Assert.Equal("const volatile", new TypeQualifier(true, true).ToString());
            Assert.Equal("mutable", TypeQualifier.Mutable.ToString());
        }
    }
}
