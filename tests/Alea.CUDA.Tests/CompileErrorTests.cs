using System;
using System.Text;
using Xunit;

namespace Alea.CUDA.Tests
{
    public class CompileErrorTests
    {
        [Fact]
        public void UnsupportedConstructorDetailNamesConstructorAndType()
        {
            var error = Common.CompileError.NewUnsupportedNewObject(typeof(StringBuilder).GetConstructor(Type.EmptyTypes), "new StringBuilder()");
            Assert.Equal("Creating instances with constructor \"Void .ctor()\" of type \"System.Text.StringBuilder\" on the device is not supported.", error.Detail.Value);
        }
    }
}
