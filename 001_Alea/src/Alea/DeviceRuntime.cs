/*
 * Declares device-runtime memory and stream calls and builds typed helpers on top of them. Their
 * host bodies throw, so calling them on the host fails, and only their compiled device form does
 * the work. The file also provides one-dimensional indices, min and max, a lane shuffle, host
 * forms of a few libdevice math functions, and an integer base-2 logarithm.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Provides device runtime CUDA API methods.
    /// </summary>
    [Serializable]
    public class DeviceRuntime
    {
        /// <summary>
        /// The attribute names the device function that the call maps to; the host body exists only
        /// to throw.
        /// </summary>
        [Intrinsic.LibDeviceFunction("cudaDeviceSynchronize", 350)]
        public static Intrinsic.cudaError cudaDeviceSynchronize()
        {
            throw new Exception("not available in host compiler.");
        }

        [Intrinsic.LibDeviceFunction("cudaMalloc", 350)]
        public static Intrinsic.cudaError cudaMalloc(deviceptr<deviceptr<byte>> devPtr, IntPtr size)
        {
            throw new Exception("not available in host compiler.");
        }

        [Intrinsic.LibDeviceFunction("cudaFree", 350)]
        public static Intrinsic.cudaError cudaFree(deviceptr<byte> devPtr)
        {
            throw new Exception("not available in host compiler.");
        }

        [Intrinsic.LibDeviceFunction("cudaMemcpyAsync", 350)]
        public static Intrinsic.cudaError cudaMemcpyAsync(deviceptr<byte> dst, deviceptr<byte> src, IntPtr count, Intrinsic.cudaMemcpyKind kind, deviceptr<Intrinsic.Stream_st> stream)
        {
            throw new Exception("not available in host compiler.");
        }

        [Intrinsic.LibDeviceFunction("cudaMemsetAsync", 350)]
        public static Intrinsic.cudaError cudaMemsetAsync(deviceptr<byte> devPtr, int value, IntPtr count, deviceptr<Intrinsic.Stream_st> stream)
        {
            throw new Exception("not available in host compiler.");
        }

        [Intrinsic.LibDeviceFunction("cudaStreamCreateWithFlags", 350)]
        public static Intrinsic.cudaError cudaStreamCreateWithFlags(deviceptr<deviceptr<Intrinsic.Stream_st>> pStream, uint flags)
        {
            throw new Exception("not available in host compiler.");
        }

        [Intrinsic.LibDeviceFunction("cudaStreamDestroy", 350)]
        public static Intrinsic.cudaError cudaStreamDestroy(deviceptr<Intrinsic.Stream_st> stream)
        {
            throw new Exception("not available in host compiler.");
        }

        /// <summary>
        /// Yields the address of a local so that the runtime can write a result through it; the
        /// body throws on the host.
        /// </summary>
        private static deviceptr<U> PointerOf<U>(ref U value)
        {
            throw new Exception("not available in host compiler.");
        }

        [ReflectedDefinition]
        public static deviceptr<T> Allocate<T>(int length)
        {
            // The multiply is done in long. For example, double with a length of 1,000,000,000
            // gives 8,000,000,000 bytes, which would overflow in int.
            var size = new IntPtr((long)Intrinsic.__sizeof<T>() * length);
            var dev = default(deviceptr<byte>);
            // The runtime writes the new address into dev, and the same handle is then retyped as
            // deviceptr<T>.
            var error = cudaMalloc(PointerOf(ref dev), size);
            return new deviceptr<T>(dev.Handle);
        }

        [ReflectedDefinition]
        public static void Free<T>(deviceptr<T> devPtr)
        {
            var dev = new deviceptr<byte>(devPtr.Handle);
            var error = cudaFree(dev);
        }

        [ReflectedDefinition]
        public static void Copy<T>(deviceptr<T> dst, deviceptr<T> src, int length)
        {
            var size = new IntPtr((long)Intrinsic.__sizeof<T>() * length);
            var srcBytes = new deviceptr<byte>(src.Handle);
            var dstBytes = new deviceptr<byte>(dst.Handle);
            // A zero stream handle selects the default stream; the copy is asynchronous, so it may
            // still be running when this returns.
            var error = cudaMemcpyAsync(dstBytes, srcBytes, size, Intrinsic.cudaMemcpyKind.cudaMemcpyDeviceToDevice, new deviceptr<Intrinsic.Stream_st>(IntPtr.Zero));
        }

        [ReflectedDefinition]
        public static void Zero<T>(deviceptr<T> devPtr, int length)
        {
            var size = new IntPtr((long)Intrinsic.__sizeof<T>() * length);
            var dev = new deviceptr<byte>(devPtr.Handle);
            // Sets every byte in the range to zero.
            var error = cudaMemsetAsync(dev, 0, size, new deviceptr<Intrinsic.Stream_st>(IntPtr.Zero));
        }

        [ReflectedDefinition]
        public static Stream CreateStream()
        {
            var streamPtr = default(deviceptr<Intrinsic.Stream_st>);
            var error = cudaStreamCreateWithFlags(PointerOf(ref streamPtr), 0u);
            throw new Exception("");
        }
    }

    /// <summary>
    /// Thread and block indices of a one-dimensional launch, the minimum and maximum, and a
    /// shuffle within lanes of a given width, for kernels written in C#.
    /// </summary>
    public static partial class DeviceFunction
    {
        public static int LinearTid1
        {
            // Only the x dimension is used; y and z of the thread index are ignored.
            get { return threadIdx.x; }
        }

        public static int LinearBid1
        {
            get { return blockIdx.x; }
        }

        public static int Min(int x, int y) { return x < y ? x : y; }

        /// <summary>
        /// When either value is NaN the comparison is false and y is returned: Min(NaN, 1f) gives
        /// 1f, but Min(1f, NaN) gives NaN.
        /// </summary>
        public static float Min(float x, float y) { return x < y ? x : y; }

        public static double Min(double x, double y) { return x < y ? x : y; }

        public static int Max(int x, int y) { return x > y ? x : y; }

        public static float Max(float x, float y) { return x > y ? x : y; }

        public static double Max(double x, double y) { return x > y ? x : y; }

        public static T ShuffleDown<T>(T input, int delta, int width)
        {
            return Intrinsic.__shfl_down<T>(input, delta, width);
        }
    }

    /// <summary>
    /// Square root, logarithm and sine with cosine: the libdevice functions on the card, their
    /// host forms here.
    /// </summary>
    public static partial class LibDevice
    {
        [Intrinsic.LibDeviceFunction]
        public static double __nv_sqrt(double x) { return Math.Sqrt(x); }

        /// <summary>
        /// The float forms compute in double and then narrow the result.
        /// </summary>
        [Intrinsic.LibDeviceFunction]
        public static float __nv_sqrtf(float x) { return (float)Math.Sqrt(x); }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_log(double x) { return Math.Log(x); }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_logf(float x) { return (float)Math.Log(x); }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1, 1 })]
        public static void __nv_sincos(double x, FSharpRef<double> sref, FSharpRef<double> cref)
        {
            // Results come back through the two ref cells, sine first and then cosine.
            sref.contents = Math.Sin(x);
            cref.contents = Math.Cos(x);
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1, 1 })]
        public static void __nv_sincosf(float x, FSharpRef<float> sref, FSharpRef<float> cref)
        {
            sref.contents = (float)Math.Sin(x);
            cref.contents = (float)Math.Cos(x);
        }

        /// <summary>
        /// Sine and cosine together as (sin x, cos x).
        /// </summary>
        public static double2 __nv_sincos(double x)
        {
            // Wraps the ref-cell form so that callers get both values in one pair.
            var s = new FSharpRef<double>(0.0);
            var c = new FSharpRef<double>(0.0);
            __nv_sincos(x, s, c);
            return new double2(s.contents, c.contents);
        }

        public static float2 __nv_sincosf(float x)
        {
            var s = new FSharpRef<float>(0.0f);
            var c = new FSharpRef<float>(0.0f);
            __nv_sincosf(x, s, c);
            return new float2(s.contents, c.contents);
        }
    }

    public static partial class LibDeviceEx
    {
        /// <summary>
        /// The base-2 logarithm of a positive x, rounded down, or up when roundUp is set and x is
        /// not a power of two: 8 gives 3, 9 gives 3, or 4 rounded up.
        /// </summary>
        public static int findLog2(int x, bool roundUp)
        {
            // x is shifted as unsigned, so for x of 0 or 1 the result is 0, and a negative x
            // counts as a large value, giving 31 before any rounding.
            int y = 0;
            while (y < 31 && ((uint)x >> (y + 1)) != 0) y++;
            // x & (x - 1) clears the lowest set bit, so it is zero only for powers of two. For
            // example, 9 gives 3 and then 4, while 8 stays at 3.
            if (roundUp && (x & (x - 1)) != 0) y++;
            return y;
        }

        public static int log2(int x)
        {
            // Always rounds down, so log2(9) is 3.
            return findLog2(x, false);
        }
    }
}
