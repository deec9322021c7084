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
        /// Device-side entry point; the attribute binds it to the runtime function of that name for
        /// devices of compute capability 3.5 and up. The body runs only if called from host code.
        /// </summary>
        [Intrinsic.LibDeviceFunction("cudaDeviceSynchronize", 350)]
        public static Intrinsic.cudaError cudaDeviceSynchronize()
        {
            throw new Exception("not available in host compiler.");
        }

        /// <summary>
        /// Writes the allocated device address through devPtr, so callers pass a pointer to a
        /// pointer slot.
        /// </summary>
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
        /// Resolved only by the device compiler; yields the address of a local so runtime calls can
        /// write into it.
        /// </summary>
        private static deviceptr<U> PointerOf<U>(ref U value)
        {
            throw new Exception("not available in host compiler.");
        }

        [ReflectedDefinition]
        public static deviceptr<T> Allocate<T>(int length)
        {
            // Widens to long before multiplying so large element counts do not overflow int; for
            // example 4-byte elements times 1,000,000 gives 4,000,000 bytes.
            var size = new IntPtr((long)Intrinsic.__sizeof<T>() * length);
            var dev = default(deviceptr<byte>);
            // The returned error code is not checked, so a failed allocation goes unreported here.
            var error = cudaMalloc(PointerOf(ref dev), size);
            // Reinterprets the byte pointer as typed; the handle is unchanged.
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
            // A zero stream handle selects the default stream; the copy is asynchronous, so the
            // data is not guaranteed in place on return.
            var error = cudaMemcpyAsync(dstBytes, srcBytes, size, Intrinsic.cudaMemcpyKind.cudaMemcpyDeviceToDevice, new deviceptr<Intrinsic.Stream_st>(IntPtr.Zero));
        }

        [ReflectedDefinition]
        public static void Zero<T>(deviceptr<T> devPtr, int length)
        {
            var size = new IntPtr((long)Intrinsic.__sizeof<T>() * length);
            var dev = new deviceptr<byte>(devPtr.Handle);
            // Sets every byte to zero, so length counts elements, not bytes.
            var error = cudaMemsetAsync(dev, 0, size, new deviceptr<Intrinsic.Stream_st>(IntPtr.Zero));
        }

        [ReflectedDefinition]
        public static Stream CreateStream()
        {
            var streamPtr = default(deviceptr<Intrinsic.Stream_st>);
            var error = cudaStreamCreateWithFlags(PointerOf(ref streamPtr), 0u);
            // Always throws after creating the stream.
            throw new Exception("");
        }
    }
}
