using Alea;
using Xunit;

namespace Alea.Tests
{
    /// <summary>
    /// The link options hand NVVM its intermediate-code arch switch, chosen from the target arch.
    /// </summary>
    public class LinkOptionsTests
    {
        [Theory]
        [InlineData(3, 5, "-opt=3 -ptx35")]
        [InlineData(5, 2, "-opt=3 -ptx50")]
        public void TargetArchPicksItsIntermediateArchSwitch(int major, int minor, string text)
        {
            var options = new LinkOptions(false, false, LinkageOpt.O3, new DeviceArch(major, minor), false, true, true, true);
            Assert.Equal(text, options.ToString());
        }
    }
}
