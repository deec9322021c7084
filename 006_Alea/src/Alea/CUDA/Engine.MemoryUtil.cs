/*
 * Copies arrays between host memory and a CUDA device pointer, and supplies the F# function
 * objects the engine runs for kernel queries and for the shared default worker. Both scatter and
 * gather pick one of two paths for the element type. When Util.CLRTypeUtil.cbt returns a value for
 * T, a closure copies straight from or into the pinned host array. Otherwise each element goes
 * through an unmanaged staging buffer laid out by the IR type's size. Either way the copy closure
 * runs through WorkerThread.Eval, and the default worker is created lazily under defaultWorkerLock
 * once Engine.Worker.InitState shows the static fields are set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Alea.CUDA;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Engine
    {
        /// <summary>
        /// Utility functions for scatter and gather operations.
        /// </summary>
        public static partial class MemoryUtil
        {
            /// <summary>
            /// Scatter operation.
            /// It is asynchronous operation with synchronous calling semantics.
            /// e.g. cudaMemcpy
            /// </summary>
            /// <typeparam name="T">Element type.</typeparam>
            /// <param name="thread">Worker thread.</param>
            /// <param name="host">Host array.</param>
            /// <param name="dptr">Device pointer.</param>
            /// <param name="offset">Offset of the host array.</param>
            /// <param name="length">Length of elements to copy.</param>
            /// <exception cref="CUDAException">Any CUDA errors.</exception>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void scatter<T>(Engine.WorkerThread thread,
                T[] host, Alea.CUDA.Primitive.deviceptr<T> dptr,
                int offset, int length)
            {
                var t = typeof(T);
                var isBlitTypeOption =
                    Util.CLRTypeUtil.cbt(t);
                // A non-null option from cbt selects the direct path, which copies the array's
                // bytes as they are in managed memory, with no per-element conversion.
                if (isBlitTypeOption != null)
                {
                    thread.Eval<Unit>(new ScatterDirectClosure<T>(host, dptr, offset, length));
                }
                else
                {
                    // For any other type, the IR type supplies the unmanaged size of one element.
                    // When TrySizeInfo is null, the method ends in ScatterErrorThrower, which
                    // throws an Exception naming the type.
                    var irType = Builders.IRTypeBuilder.Instance.Build(t);
                    if (irType.TrySizeInfo != null)
                    {
                        // The buffer holds length elements packed back to back at SizeInfo.size
                        // bytes each, so a size of 12 with length 4 gives 48 bytes.
                        var buffer = Marshal.AllocHGlobal(irType.SizeInfo.size * length);
                        try
                        {
                            // marshal input
                            for (var i = 0; i < length; i++)
                            {
                                // Buffer slot i comes from host[offset + i], so offset 5 and
                                // length 3 write host[5], host[6] and host[7] at bytes 0, size and
                                // 2*size. An index past the array end throws
                                // IndexOutOfRangeException before any device copy starts.
                                var index = offset + i;
                                var address = buffer + (i * irType.SizeInfo.size);
                                Builders.ToUnmanagedMarshaler.Instance.Marshal(irType, host[index], address);
                            }

                            // cuMemcpy
                            thread.Eval<Unit>(new ScatterFromBufferClosure<T>(dptr, length, irType, buffer));
                        }
                        finally
                        {
                            // This runs on every exit, including a marshal or CUDA failure, so the
                            // copy closure has to finish reading the buffer before Eval returns.
                            Marshal.FreeHGlobal(buffer);
                        }
                    }
                    else new ScatterErrorThrower().Invoke(string.Format("cannot marshal type {0}", t));
                }
            }

            /// <summary>
            /// Gather operation.
            /// It is asynchronous operation with synchronous calling semantics.
            /// e.g. cudaMemcpy
            /// </summary>
            /// <typeparam name="T">Element type.</typeparam>
            /// <param name="thread">Worker thread.</param>
            /// <param name="dptr">Device pointer.</param>
            /// <param name="host">Host array.</param>
            /// <param name="offset">Offset of the host array.</param>
            /// <param name="length">Length of elements to copy.</param>
            /// <exception cref="CUDAException">Any CUDA errors.</exception>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void gather<T>(Engine.WorkerThread thread,
                Alea.CUDA.Primitive.deviceptr<T> dptr,
                T[] host, int offset, int length)
            {
                var t = typeof(T);
                var isBlitTypeOption =
                    Util.CLRTypeUtil.cbt(t);
                // This uses the same cbt test as scatter, so a type takes the same path in both
                // directions.
                if (isBlitTypeOption != null)
                {
                    thread.Eval<Unit>(new GatherDirectClosure<T>(dptr, host, offset, length));
                }
                else
                {
                    // The sizing rule matches scatter, but the order is reversed: device bytes
                    // land in the buffer first and are converted to T values afterwards.
                    var irType = Builders.IRTypeBuilder.Instance.Build(t);
                    if (irType.TrySizeInfo != null)
                    {
                        var buffer = Marshal.AllocHGlobal(irType.SizeInfo.size * length);
                        try
                        {
                            // cuMemcpy
                            thread.Eval<Unit>(new GatherToBufferClosure<T>(dptr, length, irType, buffer));

                            // marshal output
                            for (var i = 0; i < length; i++)
                            {
                                var index = offset + i;
                                var address = buffer + (i * irType.SizeInfo.size);
                                // FromUnmanagedMarshaler returns an object built from the bytes at
                                // address, which is cast back to T and stored at host[offset + i].
                                var item = Builders.FromUnmanagedMarshaler.Instance.Marshal(irType, t, address);
                                host[index] = (T)item;
                            }
                        }
                        finally
                        {
                            // The buffer is released even if the device copy or a conversion
                            // throws, leaving any host slots not yet written unchanged.
                            Marshal.FreeHGlobal(buffer);
                        }
                    }
                    else new GatherErrorThrower().Invoke(string.Format("cannot marshal type {0}", t));
                }
            }

            [Serializable]
            internal partial class ScatterDirectClosure<T> : FSharpFunc<Unit, Unit>
            {
                /// <summary>
                /// These hold the arguments of scatter, which Invoke reads when the worker thread
                /// evaluates the closure.
                /// </summary>
                public T[] host;
                public Alea.CUDA.Primitive.deviceptr<T> dptr;
                public int offset;
                public int length;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ScatterDirectClosure(T[] host, Alea.CUDA.Primitive.deviceptr<T> dptr, int offset, int length)
                {
                    this.host = host;
                    this.dptr = dptr;
                    this.offset = offset;
                    this.length = length;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override Unit Invoke(Unit unitVar0)
                {
                    // The host array is pinned for the copy, which starts at element offset.
                    var size = Marshal.SizeOf(typeof(T));
                    // Pinning stops the GC from moving the array while the driver reads its
                    // address, and the handle is freed in finally even when cuSafeCall throws.
                    var pin = GCHandle.Alloc(host, GCHandleType.Pinned);
                    try
                    {
                        // Byte counts use Marshal.SizeOf(T). For int (4 bytes) with offset 2 and
                        // length 3, the copy starts 8 bytes into the array and moves 12 bytes.
                        CUDAInteropEx.cuSafeCall(CUDAInterop.cuMemcpyHtoD(dptr.address, pin.AddrOfPinnedObject() + offset * size, size * length));
                    }
                    finally
                    {
                        pin.Free();
                    }
                    // F# represents unit as null, so null is the Unit result.
                    return null;
                }
            }

            [Serializable]
            internal class ScatterFromBufferClosure<T> : FSharpFunc<Unit, Unit>
            {
                public Alea.CUDA.Primitive.deviceptr<T> dptr;
                public int length;
                public Constructs.IRType irType;
                /// <summary>
                /// This points at the staging buffer that scatter filled and later frees; the
                /// closure only reads it.
                /// </summary>
                public IntPtr buffer;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ScatterFromBufferClosure(Alea.CUDA.Primitive.deviceptr<T> dptr, int length, Constructs.IRType irType, IntPtr buffer)
                {
                    this.dptr = dptr;
                    this.length = length;
                    this.irType = irType;
                    this.buffer = buffer;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override Unit Invoke(Unit unitVar0)
                {
                    // The whole packed buffer, SizeInfo.size * length bytes, goes to the start of
                    // dptr, because the host offset was already applied while the buffer was
                    // filled.
                    CUDAInteropEx.cuSafeCall(
                        CUDAInterop.cuMemcpyHtoD(
                            dptr.address,
                            buffer,
                            irType.SizeInfo.size * length));
                    return null;
                }
            }

            [Serializable]
            internal class ScatterErrorThrower : FSharpFunc<string, Unit>
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal ScatterErrorThrower()
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override Unit Invoke(string message)
                {
                    // This raises a plain System.Exception carrying the message that scatter
                    // built, not a CUDAException.
                    throw new Exception(message);
                }
            }

            [Serializable]
            internal partial class GatherDirectClosure<T> : FSharpFunc<Unit, Unit>
            {
                public Alea.CUDA.Primitive.deviceptr<T> dptr;
                public T[] host;
                public int offset;
                /// <summary>
                /// These hold the arguments of gather, which Invoke reads on the worker thread.
                /// </summary>
                public int length;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal GatherDirectClosure(Alea.CUDA.Primitive.deviceptr<T> dptr, T[] host, int offset, int length)
                {
                    this.dptr = dptr;
                    this.host = host;
                    this.offset = offset;
                    this.length = length;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override Unit Invoke(Unit unitVar0)
                {
                    var size = Marshal.SizeOf(typeof(T));
                    var pin = GCHandle.Alloc(host, GCHandleType.Pinned);
                    try
                    {
                        // This mirrors the direct scatter copy: size * length device bytes go into
                        // the pinned array, starting offset * size bytes in.
                        CUDAInteropEx.cuSafeCall(CUDAInterop.cuMemcpyDtoH(pin.AddrOfPinnedObject() + offset * size, dptr.address, size * length));
                    }
                    finally
                    {
                        pin.Free();
                    }
                    return null;
                }
            }

            [Serializable]
            internal class GatherToBufferClosure<T> : FSharpFunc<Unit, Unit>
            {
                public Alea.CUDA.Primitive.deviceptr<T> dptr;
                public int length;
                public Constructs.IRType irType;
                public IntPtr buffer;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal GatherToBufferClosure(Alea.CUDA.Primitive.deviceptr<T> dptr, int length, Constructs.IRType irType, IntPtr buffer)
                {
                    this.dptr = dptr;
                    this.length = length;
                    this.irType = irType;
                    this.buffer = buffer;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override Unit Invoke(Unit unitVar0)
                {
                    // The staging buffer is filled from the start of dptr, and gather converts it
                    // to T values only after this returns.
                    CUDAInteropEx.cuSafeCall(
                        CUDAInterop.cuMemcpyDtoH(
                            buffer,
                            dptr.address,
                            irType.SizeInfo.size * length));
                    return null;
                }
            }

            [Serializable]
            internal class GatherErrorThrower : FSharpFunc<string, Unit>
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal GatherErrorThrower()
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override Unit Invoke(string message)
                {
                    // This raises a plain System.Exception with gather's message.
                    throw new Exception(message);
                }
            }
        }
        
        [System.Serializable]
        internal partial class KernelAttributeGetter : FSharpFunc<Unit, int>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Engine.Kernel @this;
            public CUDAInterop.CUfunction_attribute_enum attr;

            internal KernelAttributeGetter(Engine.Kernel kernel, CUDAInterop.CUfunction_attribute_enum attr)
            {
                this.@this = kernel;
                this.attr = attr;
            }

            public override int Invoke(Unit unitVar0)
            {
                int value;
                // The driver is asked for attribute attr of the kernel's function handle, and the
                // value is returned after the result code passes through cuSafeCall.
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuFuncGetAttribute(out value, attr, @this.handle));
                return value;
            }
        }
        
        [System.Serializable]
        internal partial class KernelHandleGetter<T> : FSharpFunc<Unit, IntPtr>
        {
            public Engine.Program @this;
            public Resources.Kernel<T> resource;

            public override IntPtr Invoke(Unit unitVar0)
            {
                // The function named by resource.kernelName is looked up in the module held by
                // @this.Handle.
                return Driver.DriverSink.cuModuleGetFunction(@this.Handle, resource.kernelName);
            }
        }

        [System.Serializable]
        internal class DefaultWorkerGetter : FSharpFunc<Unit, Engine.Worker>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DefaultWorkerGetter()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Engine.Worker Invoke(Unit unitVar0)
            {
                // InitState reaches 1 only after defaultWorker has been assigned, so reading the
                // field earlier fails static initialization.
                if (Engine.Worker.InitState < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                var worker = Engine.Worker.defaultWorker;
                if (worker == null)
                {
                    // The lock exists only from InitState 2, so this check guards the locked
                    // creation path.
                    if (Engine.Worker.InitState < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    // DefaultWorkerFactory and defaultWorkerLock are passed to Util.writeLock, and
                    // its result is returned.
                    return Util.writeLock<Engine.Worker>(Engine.Worker.defaultWorkerLock, new Engine.DefaultWorkerFactory());
                }
                // When a worker already exists, it is returned without touching the lock.
                return worker.Value;
            }
        }
        
        [System.Serializable]
        internal class DefaultWorkerFactory : FSharpFunc<Unit, Engine.Worker>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Engine.Worker Invoke(Unit unitVar0)
            {
                // Another caller may have made it while this one waited for the lock.
                var existing = Engine.Worker.defaultWorker;
                if (existing != null)
                {
                    return existing.Value;
                }
                // Only the first device in Device.Devices gets the default worker, and with no
                // devices the call throws without storing anything.
                var devices = Engine.Device.Devices;
                if (devices.Length == 0)
                {
                    throw new Exception("No CUDA device found.");
                }
                var worker = new Engine.Worker(new Engine.WorkerThread(devices[0]));
                // Storing the option sends later DefaultWorkerGetter calls down the path that
                // skips the lock.
                Engine.Worker.defaultWorker = FSharpOption<Engine.Worker>.Some(worker);
                return worker;
            }
        }

        [Serializable]
        internal class DefaultWorkerDisposer : FSharpFunc<Unit, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DefaultWorkerDisposer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(Unit unitVar0)
            {
                if (Engine.Worker.InitState < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                var worker = Engine.Worker.defaultWorker;
                if (worker == null)
                {
                    return null;
                }
                var value = worker.Value;
                // Calling Dispose(true) and then SuppressFinalize keeps a finalizer from running
                // again for the released worker.
                value.Dispose(true);
                GC.SuppressFinalize(value);
                if (Engine.Worker.InitState < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                // Clearing the field lets the next DefaultWorkerGetter call build a new worker.
                Engine.Worker.defaultWorker = null;
                return null;
            }
        }
    }
}
