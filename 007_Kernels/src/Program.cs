/*
 * Raises the contrast of an image file on the CPU and saves the result as a JPEG, and also builds
 * an Alea.CUDA kernel template that maps one byte buffer to another. main runs only the CPU path:
 * readImageBytes loads and locks the bitmap and copies its pixels into a managed array,
 * ContrastAdjuster rewrites the colour bytes in that array in place, and updateImageCPU copies
 * them back, unlocks and saves. The GPU path is a chain of F# closure objects: CompiledKernels'
 * static constructor passes KernelTemplateFactory to the builder's Delay, the factory deserializes
 * a quotation into a kernel definition, EntryFactory and KernelBinder wrap it, and KernelRunner
 * launches it on a worker. The contrast pivot and factor come from the original and amount
 * properties.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

using Kernels;

using KernelSignature = Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Primitive.deviceptr<byte>, Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Primitive.deviceptr<byte>, Microsoft.FSharp.Core.Unit>>>;
using KernelDefinition = Alea.CUDA.Resources.Kernel<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Primitive.deviceptr<byte>, Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Primitive.deviceptr<byte>, Microsoft.FSharp.Core.Unit>>>>;
using KernelInstance = Alea.CUDA.Engine.Kernel<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Primitive.deviceptr<byte>, Microsoft.FSharp.Core.FSharpFunc<Alea.CUDA.Primitive.deviceptr<byte>, Microsoft.FSharp.Core.Unit>>>>;
using ImageFunction = Microsoft.FSharp.Core.FSharpFunc<byte[], System.Tuple<byte[], double>>;
using ImageEntry = Alea.CUDA.Engine.Entry<Microsoft.FSharp.Core.FSharpFunc<byte[], System.Tuple<byte[], double>>>;
using ImageTemplate = Alea.CUDA.Compilation.Template<Alea.CUDA.Engine.Entry<Microsoft.FSharp.Core.FSharpFunc<byte[], System.Tuple<byte[], double>>>>;

public static partial class Program
{
    /// <summary>
    /// Relative path, so the Bitmap constructor resolves it against the process working directory.
    /// </summary>
    public static string fileNameImage
    {
        get { return "Test.jpg"; }
    }

    public static string outFileNameImage
    {
        get { return "Test_out.jpg"; }
    }

    /// <summary>
    /// Pivot of the contrast formula: a byte equal to it stays unchanged, and every other byte
    /// moves away from it.
    /// </summary>
    public static int original
    {
        get { return 128; }
    }

    /// <summary>
    /// Contrast factor; with 3, a byte 10 above the pivot ends up 30 above it before clamping.
    /// </summary>
    public static int amount
    {
        get { return 3; }
    }

    /// <summary>
    /// Reading this property forces CompiledKernels' static constructor, which builds the delayed
    /// template.
    /// </summary>
    public static ImageTemplate pfunct
    {
        get { return CompiledKernels.Template; }
    }

    /// <summary>
    /// Returns the bitmap still locked, together with its BitmapData, so the caller must copy the
    /// bytes back through Scan0 and then call UnlockBits; the last tuple item is the byte count.
    /// </summary>
    public static Tuple<byte[], Bitmap, BitmapData, int> readImageBytes()
    {
        Bitmap image = new Bitmap(fileNameImage);

        Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);

        // Format32bppArgb makes GDI+ hand over four bytes per pixel whatever the file's own
        // format, which ContrastAdjuster's j * 4 indexing relies on; ReadWrite lets the edited
        // bytes be written back.
        BitmapData bitmapData = image.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

        // Stride is negative for bottom-up bitmaps, so its absolute value times the row count
        // gives the buffer size; for example, width 100 gives stride 400, and with height 50 that
        // is 20000 bytes.
        int all_Bytes = Math.Abs(bitmapData.Stride) * bitmapData.Height;
        byte[] imgBytes = new byte[all_Bytes];

        // BitmapCopier ignores its argument, and F# represents unit as null, so null is passed.
        new BitmapCopier(bitmapData, all_Bytes, imgBytes).Invoke(null);

        return new Tuple<byte[], Bitmap, BitmapData, int>(imgBytes, image, bitmapData, all_Bytes);
    }

    /// <summary>
    /// Runs the full CPU pass: load, adjust, write back, unlock and save, then prints the total
    /// time.
    /// </summary>
    public static void updateImageCPU()
    {
        // This timer also covers file load and JPEG save, so its figure is larger than the one
        // ContrastAdjuster prints for the pixel loop alone.
        Stopwatch timer = Stopwatch.StartNew();

        Tuple<byte[], Bitmap, BitmapData, int> imageData = readImageBytes();
        byte[] imageBytes = imageData.Item1;
        Bitmap image = imageData.Item2;
        BitmapData bitmapData = imageData.Item3;
        int all_Bytes = imageData.Item4;

        // Edits imageBytes in place; nothing is returned.
        new ContrastAdjuster(imageBytes, image, bitmapData).Invoke(null);

        // This must run before UnlockBits, because Scan0 points at the locked buffer only while
        // the lock is held; without it the edits would never reach the bitmap.
        Marshal.Copy(imageBytes, 0, bitmapData.Scan0, all_Bytes);
        image.UnlockBits(bitmapData);
        // Runs after the unlock so the saved file contains the edited pixels.
        image.Save(outFileNameImage, ImageFormat.Jpeg);

        timer.Stop();
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "(CPU {0,10:F6} ms)", timer.Elapsed.TotalMilliseconds));
    }

    public static int Main(string[] argv)
    {
        return main(argv);
    }

    public static int main(string[] argv)
    {
        updateImageCPU();

        // Waits for a key so that a console window stays open before exit code 0 is returned.
        Console.ReadKey();

        return 0;
    }

    /// <summary>
    /// Two-argument F# closure that returns integer division rounded up.
    /// </summary>
    internal class CeilingDivider : OptimizedClosures.FSharpFunc<int, int, int>
    {
        internal CeilingDivider()
        {
        }

        /// <summary>
        /// Adding den - 1 before dividing rounds up: 1000 bytes with 256 per block gives 1255 / 256
        /// = 4 blocks, and 1024 gives 1279 / 256 = 4 exactly. den must be nonzero, and num + den -
        /// 1 overflows when num is near int.MaxValue.
        /// </summary>
        public override int Invoke(int num, int den)
        {
            return (num + den - 1) / den;
        }
    }

    internal partial class KernelRunner : ImageFunction
    {
        /// <summary>
        /// The worker supplies the device allocations, and the kernel instance must have been
        /// applied from the same program as this worker.
        /// </summary>
        public Alea.CUDA.Engine.Worker worker;
        public KernelInstance kernel;

        internal KernelRunner(Alea.CUDA.Engine.Worker worker, KernelInstance kernel)
        {
            this.worker = worker;
            this.kernel = kernel;
        }

        /// <summary>
        /// The returned milliseconds cover device allocation, upload, launch and download, not only
        /// the kernel's own run time.
        /// </summary>
        public override Tuple<byte[], double> Invoke(byte[] imageBytes)
        {
            Stopwatch timer = Stopwatch.StartNew();

            // One thread per byte, so every channel, alpha included, goes through the kernel. The
            // kernel strides over the grid, so the grid only has to cover the bytes once.
            int n = imageBytes.Length;
            int blockSize = 256;
            // InvokeFast calls the two-argument Invoke directly instead of applying one argument
            // at a time.
            int gridSize = FSharpFunc<int, int>.InvokeFast(new CeilingDivider(), n, blockSize);
            Alea.CUDA.Engine.LaunchParam lp = new Alea.CUDA.Engine.LaunchParam(new Alea.CUDA.Primitive.dim3(gridSize), new Alea.CUDA.Primitive.dim3(blockSize));

            // The input buffer is allocated from imageBytes, while the output is only sized, so
            // its contents come entirely from the kernel; the using blocks free both buffers after
            // Gather, or when the launch throws.
            using (Alea.CUDA.Engine.DeviceMemory<byte> input = worker.Malloc<byte>(imageBytes))
            using (Alea.CUDA.Engine.DeviceMemory<byte> output = worker.Malloc<byte>(n))
            {
                // Launch(lp) returns the curried kernel function, whose arguments follow
                // KernelSignature: element count, input pointer, output pointer.
                FSharpFunc<int, Alea.CUDA.Primitive.deviceptr<byte>>.InvokeFast(kernel.Launch(lp), n, input.Ptr, output.Ptr);
                // Copies the n output bytes into a new host array, and the timer is stopped only
                // after this copy.
                byte[] result = output.Gather();

                timer.Stop();
                return new Tuple<byte[], double>(result, timer.Elapsed.TotalMilliseconds);
            }
        }
    }

    /// <summary>
    /// Turns a compiled program into the image function by binding the kernel definition to that
    /// program.
    /// </summary>
    internal class KernelBinder : FSharpFunc<Alea.CUDA.Engine.Program, ImageFunction>
    {
        public KernelDefinition kernel;

        internal KernelBinder(KernelDefinition kernel)
        {
            this.kernel = kernel;
        }

        public override ImageFunction Invoke(Alea.CUDA.Engine.Program program)
        {
            Alea.CUDA.Engine.Worker worker = program.Worker;
            // The worker is taken from the same program that Apply resolves the kernel against, so
            // memory and launch go through the worker that owns the compiled code.
            return new KernelRunner(worker, program.Apply<KernelSignature>(kernel));
        }
    }

    /// <summary>
    /// Second half of the template bind: it receives the definition produced by DefineKernel and
    /// returns a template that yields the entry.
    /// </summary>
    internal class EntryFactory : FSharpFunc<KernelDefinition, ImageTemplate>
    {
        public Alea.CUDA.Compilation.TemplateBuilder Builder;

        internal EntryFactory(Alea.CUDA.Compilation.TemplateBuilder builder)
        {
            Builder = builder;
        }

        public override ImageTemplate Invoke(KernelDefinition kernel)
        {
            // Return adds no compilation step; the entry holds KernelBinder, which runs once a
            // compiled program is available.
            return Builder.Return<ImageEntry>(ImageEntry.NewEntry(new KernelBinder(kernel)));
        }
    }

    /// <summary>
    /// Produces the template when the builder forces the Delay set up in CompiledKernels.
    /// </summary>
    internal class KernelTemplateFactory : FSharpFunc<Unit, ImageTemplate>
    {
        /// <summary>
        /// Serialized F# quotation of the kernel body, read back by FSharpExpr.Deserialize; its
        /// layout belongs to that serializer, so it cannot be edited by hand.
        /// </summary>
        private static readonly byte[] KernelQuotation = new byte[]
        {
            1, 1, 110, 1, 12, 83, 121, 115, 116, 101, 109, 46, 73, 110, 116, 51, 50, 1, 0, 1, 1, 120, 1, 31, 65, 108, 101, 97, 46, 67, 85, 68, 65, 46, 80, 114, 105, 109, 105, 116, 105, 118, 101, 43, 100, 101, 118, 105, 99, 101, 112, 116, 114, 96, 49, 1, 76, 65, 108, 101, 97, 46, 67, 85, 68, 65, 44, 32, 86, 101, 114, 115, 105, 111, 110, 61, 49, 46, 50, 46, 48, 46, 48, 44, 32, 67, 117, 108, 116, 117, 114, 101, 61, 110, 101, 117, 116, 114, 97, 108, 44, 32, 80, 117, 98, 108, 105, 99, 75, 101, 121, 84, 111, 107, 101, 110, 61, 98, 97, 53, 50, 97, 102, 99, 51, 99, 50, 101, 57, 51, 51, 100, 54, 1, 11, 83, 121, 115, 116, 101, 109, 46, 66, 121, 116, 101, 1, 1, 122, 1, 31, 77, 105, 99, 114, 111, 115, 111, 102, 116, 46, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 46, 79, 112, 101, 114, 97, 116, 111, 114, 115, 1, 78, 70, 83, 104, 97, 114, 112, 46, 67, 111, 114, 101, 44, 32, 86, 101, 114, 115, 105, 111, 110, 61, 52, 46, 51, 46, 48, 46, 48, 44, 32, 67, 117, 108, 116, 117, 114, 101, 61, 110, 101, 117, 116, 114, 97, 108, 44, 32, 80, 117, 98, 108, 105, 99, 75, 101, 121, 84, 111, 107, 101, 110, 61, 98, 48, 51, 102, 53, 102, 55, 102, 49, 49, 100, 53, 48, 97, 51, 97, 1, 11, 111, 112, 95, 65, 100, 100, 105, 116, 105, 111, 110, 1, 11, 111, 112, 95, 77, 117, 108, 116, 105, 112, 108, 121, 1, 24, 65, 108, 101, 97, 46, 67, 85, 68, 65, 46, 80, 114, 105, 109, 105, 116, 105, 118, 101, 43, 100, 105, 109, 51, 1, 19, 65, 108, 101, 97, 46, 67, 85, 68, 65, 46, 80, 114, 105, 109, 105, 116, 105, 118, 101, 1, 8, 98, 108, 111, 99, 107, 73, 100, 120, 1, 8, 98, 108, 111, 99, 107, 68, 105, 109, 1, 9, 116, 104, 114, 101, 97, 100, 73, 100, 120, 1, 5, 115, 116, 97, 114, 116, 1, 7, 103, 114, 105, 100, 68, 105, 109, 1, 6, 115, 116, 114, 105, 100, 101, 1, 1, 105, 1, 11, 111, 112, 95, 76, 101, 115, 115, 84, 104, 97, 110, 1, 4, 73, 116, 101, 109, 1, 18, 111, 112, 95, 76, 101, 115, 115, 84, 104, 97, 110, 79, 114, 69, 113, 117, 97, 108, 1, 14, 111, 112, 95, 71, 114, 101, 97, 116, 101, 114, 84, 104, 97, 110, 1, 14, 111, 112, 95, 83, 117, 98, 116, 114, 97, 99, 116, 105, 111, 110, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 50, 1, 13, 83, 121, 115, 116, 101, 109, 46, 83, 116, 114, 105, 110, 103, 1, 14, 83, 121, 115, 116, 101, 109, 46, 84, 117, 112, 108, 101, 96, 53, 1, 10, 68, 101, 98, 117, 103, 82, 97, 110, 103, 101, 1, 76, 69, 58, 92, 208, 163, 209, 135, 208, 181, 208, 177, 208, 189, 209, 139, 208, 181, 32, 208, 191, 209, 128, 208, 190, 208, 181, 208, 186, 209, 130, 209, 139, 32, 65, 108, 101, 97, 46, 99, 117, 66, 97, 115, 101, 92, 67, 117, 100, 97, 95, 50, 49, 95, 48, 53, 95, 50, 48, 49, 52, 92, 67, 117, 100, 97, 92, 80, 114, 111, 103, 114, 97, 109, 46, 102, 115, 0,
            131, 36, 5, 2, 0, 1, 2, 1, 2, 0, 0, 2, 3, 1, 2, 4, 5, 1, 1, 2, 6, 2, 0, 0, 0, 2, 7, 1, 2, 4, 5, 1, 1, 2, 6, 2, 0, 0, 0, 0, 35, 0, 1, 0, 1, 8, 9, 10, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 0, 1, 0, 1, 8, 9, 11, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 0, 1, 0, 37, 12, 5, 3, 0, 1, 0, 1, 13, 5, 14, 1, 0, 0, 0, 1, 0, 37, 12, 5, 3, 0, 1, 0, 1, 13, 5, 15, 1, 0, 0, 0, 0, 1, 0, 37, 12, 5, 3, 0, 1, 0, 1, 13, 5, 16, 1, 0, 0, 0, 0, 1, 2, 17, 1, 2, 1, 2, 0, 0, 0, 35, 0, 1, 0, 1, 8, 9, 11, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 0, 1, 0, 37, 12, 5, 3, 0, 1, 0, 1, 13, 5, 18, 1, 0, 0, 0, 1, 0, 37, 12, 5, 3, 0, 1, 0, 1, 13, 5, 15, 1, 0, 0, 0, 0, 1, 2, 19, 1, 2, 1, 2, 0, 0, 0, 35, 0, 1, 1, 3, 1, 2, 20, 1, 2, 1, 2, 0, 1, 0, 34, 0, 1, 0, 1, 8, 9, 21, 0, 1, 1, 2, 1, 2, 0, 0, 1, 1, 5, 1, 1, 0, 0, 1, 0, 29, 0, 1, 0, 42, 4, 5, 22, 0, 0, 1, 1, 2, 1, 2, 0, 0, 1, 1, 2, 6, 2, 0, 0, 1, 1, 2, 1, 1, 5, 1, 0, 0, 0, 1, 0, 1, 8, 9, 23, 0, 1, 1, 2, 6, 2, 0, 0, 1, 0, 25, 4, 5, 22, 0, 0, 1, 1, 2, 1, 2, 0, 0, 1, 1, 2, 6, 2, 0, 0, 1, 1, 1, 1, 1, 5, 0, 1, 0, 17, 85, 1, 1, 2, 6, 2, 0, 0, 0, 0, 1, 0, 17, 0, 1, 1, 2, 6, 2, 0, 0, 0, 1, 0, 0, 0, 1, 0, 1, 8, 9, 24, 0, 1, 1, 2, 6, 2, 0, 0, 1, 0, 25, 4, 5, 22, 0, 0, 1, 1, 2, 1, 2, 0, 0, 1, 1, 2, 6, 2, 0, 0, 1, 1, 1, 1, 1, 5, 0, 1, 0, 17, 170, 1, 1, 2, 6, 2, 0, 0, 0, 0, 1, 0, 17, 255, 1, 1, 2, 6, 2, 0, 0, 0, 1, 0, 1, 8, 9, 10, 0, 1, 1, 2, 6, 2, 0, 1, 1, 2, 6, 2, 0, 1, 1, 2, 6, 2, 0, 0, 1, 0, 17, 128, 1, 1, 2, 6, 2, 0, 0, 0, 1, 0, 1, 8, 9, 11, 0, 1, 1, 2, 6, 2, 0, 1, 1, 2, 6, 2, 0, 1, 1, 2, 6, 2, 0, 0, 1, 0, 1, 8, 9, 25, 0, 1, 1, 2, 6, 2, 0, 1, 1, 2, 6, 2, 0, 1, 1, 2, 6, 2, 0, 0, 1, 0, 25, 4, 5, 22, 0, 0, 1, 1, 2, 1, 2, 0, 0, 1, 1, 2, 6, 2, 0, 0, 1, 1, 1, 1, 1, 5, 0, 1, 0, 17, 128, 1, 1, 2, 6, 2, 0, 0, 0, 0, 1, 0, 17, 3, 1, 1, 2, 6, 2, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 49, 0, 1, 1, 5, 1, 0, 1, 8, 9, 10, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 0, 1, 1, 5, 1, 1, 4, 0, 0, 0, 0, 0, 0, 0, 1, 0, 8, 1, 1, 2, 26, 2, 1, 1, 2, 27, 2, 0, 1, 1, 2, 28, 2, 1, 1, 2, 27, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 0, 0, 0, 1, 0, 12, 29, 1, 1, 2, 27, 2, 0, 0, 0, 1, 0, 8, 1, 1, 2, 28, 2, 1, 1, 2, 27, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 1, 1, 2, 1, 2, 0, 0, 0, 1, 0, 12, 30, 1, 1, 2, 27, 2, 0, 0, 0, 1, 0, 20, 26, 1, 1, 2, 1, 2, 0, 0, 0, 1, 0, 20, 11, 1, 1, 2, 1, 2, 0, 0, 0, 1, 0, 20, 34, 1, 1, 2, 1, 2, 0, 0, 0, 1, 0, 20, 31, 1, 1, 2, 1, 2, 0, 0, 0, 0, 0, 0
        };

        public Alea.CUDA.Compilation.TemplateBuilder Builder;

        internal KernelTemplateFactory(Alea.CUDA.Compilation.TemplateBuilder builder)
        {
            Builder = builder;
        }

        public override ImageTemplate Invoke(Unit unitVar)
        {
            // References in the quotation are resolved against CompiledKernels' assembly, with no
            // type arguments and no spliced expressions; Cast throws if the deserialized
            // expression's type is not KernelSignature.
            FSharpExpr<KernelSignature> kernelExpr = FSharpExpr.Cast<KernelSignature>(
                FSharpExpr.Deserialize(typeof(CompiledKernels), FSharpList<Type>.Empty, FSharpList<FSharpExpr>.Empty, KernelQuotation));

            // Bind defines the kernel first and then passes the definition to EntryFactory, so the
            // entry always refers to an existing definition.
            return Builder.Bind<KernelDefinition, ImageEntry>(
                Alea.CUDA.Compilation.Compiler.DefineKernel<KernelSignature>(kernelExpr),
                new EntryFactory(Builder));
        }
    }

    /// <summary>
    /// Copies the locked bitmap buffer into the managed array; all_Bytes must not exceed either the
    /// locked buffer or imgBytes.
    /// </summary>
    internal class BitmapCopier : FSharpFunc<Unit, Unit>
    {
        public BitmapData bitmapData;
        public int all_Bytes;
        public byte[] imgBytes;

        internal BitmapCopier(BitmapData bitmapData, int all_Bytes, byte[] imgBytes)
        {
            this.bitmapData = bitmapData;
            this.all_Bytes = all_Bytes;
            this.imgBytes = imgBytes;
        }

        public override Unit Invoke(Unit unitVar0)
        {
            Marshal.Copy(bitmapData.Scan0, imgBytes, 0, all_Bytes);
            return null;
        }
    }

    /// <summary>
    /// Applies new = original + (old - original) * amount to three bytes of each pixel and clamps
    /// the result to 0..255.
    /// </summary>
    internal class ContrastAdjuster : FSharpFunc<Unit, Unit>
    {
        public byte[] imageBytes;
        public Bitmap image;
        public BitmapData bitmapData;

        internal ContrastAdjuster(byte[] imageBytes, Bitmap image, BitmapData bitmapData)
        {
            this.imageBytes = imageBytes;
            this.image = image;
            this.bitmapData = bitmapData;
        }

        public override Unit Invoke(Unit unitVar0)
        {
            Stopwatch timer = Stopwatch.StartNew();

            // Rows advance by Stride and columns by four bytes; Format32bppArgb keeps each pixel
            // in memory as blue, green, red, alpha.
            for (int i = 0; i <= image.Height - 1; i++)
            {
                for (int j = 0; j <= image.Width - 1; j++)
                {
                    int index = i * bitmapData.Stride + j * 4;

                    int oldValue = imageBytes[index];
                    // For example, old 100 gives 128 + (-28) * 3 = 44, old 200 gives 344 and is
                    // clamped to 255, and old 50 gives -106 and is clamped to 0.
                    int newValue = original + (oldValue - original) * amount;

                    // The clamp is needed because the byte cast would otherwise wrap: 344 would
                    // become 88.
                    if (newValue < 0)
                        newValue = 0;
                    else if (newValue > 255)
                        newValue = 255;

                    imageBytes[index] = (byte)newValue;

                    oldValue = imageBytes[index + 1];
                    newValue = original + (oldValue - original) * amount;

                    if (newValue < 0)
                        newValue = 0;
                    else if (newValue > 255)
                        newValue = 255;

                    imageBytes[index + 1] = (byte)newValue;

                    oldValue = imageBytes[index + 2];
                    newValue = original + (oldValue - original) * amount;

                    if (newValue < 0)
                        newValue = 0;
                    else if (newValue > 255)
                        newValue = 255;

                    imageBytes[index + 2] = (byte)newValue;

                    // The alpha byte keeps its value.
                    imageBytes[index + 3] = imageBytes[index + 3];
                }
            }

            timer.Stop();
            // This figure covers only the pixel loops.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "(CPU {0,10:F6} ms)", timer.Elapsed.TotalMilliseconds));
            return null;
        }
    }
}

namespace Kernels
{
    /// <summary>
    /// Holds the single delayed kernel template that pfunct exposes.
    /// </summary>
    internal static class CompiledKernels
    {
        internal static readonly ImageTemplate Template;

        /// <summary>
        /// Runs once, on first access to the class; Delay only stores the factory, so quotation
        /// deserialization and kernel definition happen later, when the template is run.
        /// </summary>
        static CompiledKernels()
        {
            Alea.CUDA.Compilation.TemplateBuilder builder = Alea.CUDA.Compilation.CudaBuilder;
            Template = builder.Delay<ImageEntry>(new Program.KernelTemplateFactory(builder));
        }
    }
}
