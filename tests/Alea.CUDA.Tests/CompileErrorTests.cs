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

        [Fact]
        public void UnsupportedCallTextNamesMethodAndMessage()
        {
            var error = Common.CompileError.NewUnsupportedCall(typeof(Math).GetMethod("Abs", new[] { typeof(int) }), "Unsupported call 'Math.Abs(x)'");
            Assert.Equal("[Int32 Abs(Int32)] Unsupported call 'Math.Abs(x)' is not supported on device", error.ToString());
        }
    }
}
