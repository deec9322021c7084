using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace Kernels.Tests
{
    public class ContrastTests : IDisposable
    {
        private readonly string folder;
        private readonly string previous;

        public ContrastTests()
        {
            // The program reads Test.jpg from and writes Test_out.jpg to its working folder.
            previous = Environment.CurrentDirectory;
            folder = Path.Combine(Path.GetTempPath(), "kernels-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(folder, true);
        }

        private static void MakeImage(ImageFormat format, params Color[] pixels)
        {
            using (var image = new Bitmap(pixels.Length, 8, PixelFormat.Format32bppArgb))
            {
                for (var x = 0; x < pixels.Length; x++)
                    for (var y = 0; y < 8; y++)
                        image.SetPixel(x, y, pixels[x]);
                image.Save(Program.fileNameImage, format);
            }
        }

        [Fact]
        public void CpuJobWritesTheAdjustedImage()
        {
            MakeImage(ImageFormat.Jpeg, Enumerable8(Color.FromArgb(255, 200, 100, 150)));

            Program.updateImageCPU();

            // JPEG is lossy, so the channels are compared within a few steps.
            using (var result = new Bitmap(Program.outFileNameImage))
            {
                var pixel = result.GetPixel(4, 4);
                Assert.InRange(pixel.B, 188, 200);
                Assert.InRange(pixel.G, 38, 50);
                Assert.InRange(pixel.R, 242, 255);
            }
        }

        [Fact]
        public void ChannelsArePushedFrom128AndClampedWhileAlphaStays()
        {
            MakeImage(ImageFormat.Png, Color.FromArgb(200, 43, 100, 150), Color.FromArgb(10, 255, 128, 213));

            var data = Program.readImageBytes();
            new Program.ContrastAdjuster(data.Item1, data.Item2, data.Item3).Invoke(null);
            data.Item2.UnlockBits(data.Item3);
            data.Item2.Dispose();

            // Bytes of a pixel are blue, green, red, alpha.
            Assert.Equal(new byte[] { 194, 44, 0, 200, 255, 128, 255, 10 }, data.Item1.Take(8).ToArray());
        }

        private static Color[] Enumerable8(Color color)
        {
            var pixels = new Color[8];
            for (var i = 0; i < pixels.Length; i++) pixels[i] = color;
            return pixels;
        }
    }
}
