/*
 * Builds small F# function objects, each holding a Blas instance and the arguments of one cuBLAS
 * call, that do their work only when invoked with unit. The objects cover several jobs: allocating
 * pinned complex scalar buffers, creating, probing and destroying library handles, binding a
 * stream, and running the level-1 nrm2 and dot routines. They share state only through the
 * captured Blas: its handle, gpu, defaultStream and hostScalarBufferComplexF fields. A handle has
 * to exist before any stream, norm or dot object is invoked, and every compute object sets the
 * pointer mode immediately before its library call. The Action variants write into a device
 * pointer, while the Closure variants write into a host local and copy it into an FSharpRef cell.
 */
using System;
using System.Diagnostics;
using Alea;
using Alea.cuBLAS;
using Microsoft.FSharp.Core;

namespace Licensing
{
  internal static partial class BlasClosures
  {
    #region pinned buffers

    /// <summary>
    /// Allocates a pinned host buffer of float2 on the captured Blas's GPU context, with the size
    /// argument read from embedded data rather than written as a literal.
    /// </summary>
    [Serializable]
    internal class PinnedComplexFloatFactory : FSharpFunc<Unit, PinnedMemory<float2>>
    {
      /// <summary>
      /// The debugger attribute keeps the watch window from expanding the whole Blas instance
      /// whenever this function object is inspected.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Blas @this;

      internal PinnedComplexFloatFactory(Blas blas)
      {
        this.@this = blas;
      }

      public override PinnedMemory<float2> Invoke(Unit unit)
      {
        // Each invocation allocates a new buffer; nothing in this class caches the result.
        return new PinnedMemory<float2>(@this.gpu.Context, EmbeddedData.ReadInt32(43264));
      }
    }

    /// <summary>
    /// Same as the float2 factory, but allocates double2 elements with a different embedded size
    /// value.
    /// </summary>
    [Serializable]
    internal class PinnedComplexDoubleFactory : FSharpFunc<Unit, PinnedMemory<double2>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Blas @this;

      internal PinnedComplexDoubleFactory(Blas blas)
      {
        this.@this = blas;
      }

      public override PinnedMemory<double2> Invoke(Unit unit)
      {
        // Uses the same context as the float factory, so both buffers are bound to the device of
        // the captured Blas.
        return new PinnedMemory<double2>(@this.gpu.Context, EmbeddedData.ReadInt32(43268));
      }
    }

    [Serializable]
    internal partial class HandleGetter : FSharpFunc<Unit, IntPtr>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Blas @this;

      internal HandleGetter(Blas blas)
      {
        this.@this = blas;
      }

      /// <summary>
      /// Creates the library handle; runs on the instance's device, inside Gpu.Eval.
      /// </summary>
      public override unsafe IntPtr Invoke(Unit unit)
      {
        // Starts at zero and gets its real value only from CreateHandle, which writes through the
        // address passed in the next line.
        IntPtr handle = IntPtr.Zero;
        // The local's address is wrapped in an IntPtr because the native entry point takes an
        // out-pointer. The returned status goes through cublasSafeCall, so a failure is not
        // silently returned as a zero handle.
        Interop.cublasSafeCall(Interop.CreateHandle.Value.Invoke(new IntPtr(&handle)));
        // The caller owns this handle from here on; LogStatusIfError in this file is what releases
        // a handle stored in Blas.handle.
        return handle;
      }
    }

    #endregion

    #region support check

    [Serializable]
    internal partial class GpuSupportProbe : FSharpFunc<Unit, bool>
    {
      /// <summary>
      /// Has no state, so one instance can be evaluated on any device.
      /// </summary>
      internal GpuSupportProbe()
      {
      }

      /// <summary>
      /// The library is usable on the current device when a handle can be created there; the
      /// handle is released again at once.
      /// </summary>
      public override unsafe bool Invoke(Unit unit)
      {
        IntPtr handle = IntPtr.Zero;
        // When creation fails, the method returns before DestroyHandle, because no handle was
        // written and there is nothing to release.
        if (Interop.CreateHandle.Value.Invoke(new IntPtr(&handle)) != Status.SUCCESS)
          return false;
        // The status of the release is ignored; only successful creation decides the answer.
        Interop.DestroyHandle.Value.Invoke(handle);
        return true;
      }
    }

    /// <summary>
    /// Decides whether the library can be used on the default device, without raising errors to the
    /// caller.
    /// </summary>
    [Serializable]
    internal class CapabilityProbe : FSharpFunc<Unit, bool>
    {
      internal CapabilityProbe()
      {
      }

      public override bool Invoke(Unit unit)
      {
        bool supported;
        try
        {
          // Any exception from the device lookup or from the evaluation below is caught, so having
          // no usable device does not propagate.
          var device = Device.Default;
          // Runs the probe through the Gpu of the default device, so the handle is created against
          // that device rather than whatever is current on the calling thread.
          supported = Gpu.Get(device.deviceId).Eval<bool>(new GpuSupportProbe());
        }
        catch (Exception)
        {
          // Fallback answer taken from embedded data: any nonzero value reports true, zero reports
          // false.
          supported = EmbeddedData.ReadInt32(43292) != 0;
        }
        return supported;
      }
    }

    #endregion

    #region factory

    /// <summary>
    /// Holds a Gpu and produces Blas instances bound to it.
    /// </summary>
    [Serializable]
    internal sealed class BlasFactory
    {
      public Gpu gpu;

      public BlasFactory(Gpu gpu)
      {
        this.gpu = gpu;
      }

      internal Blas CreateBlas(int deviceId)
      {
        // Wraps the captured Gpu in a new Blas, passing null as the second constructor argument.
        return new Blas(gpu, null);
      }
    }

    #endregion

    #region stream

    /// <summary>
    /// Binds the Blas handle to a caller-supplied stream, so later calls on that handle are queued
    /// on it.
    /// </summary>
    [Serializable]
    internal class SetStreamAction : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public Stream stream;

      internal SetStreamAction(Blas blas, Stream stream)
      {
        @this = blas;
        this.stream = stream;
      }

      public override Unit Invoke(Unit unit)
      {
        var handle = @this.handle;
        var streamHandle = stream.Handle;
        // The native stream handle is read from the Stream object at invocation time, not at
        // construction.
        Interop.cublasSafeCall(Interop.SetStream.Value.Invoke(handle, streamHandle));
        // defaultStream is updated only after the library call has returned, so the recorded
        // stream follows what was handed to the handle.
        @this.defaultStream = FSharpOption<Stream>.Some(stream);
        // In F#, unit is represented by null, so this is the normal return value.
        return null;
      }
    }

    /// <summary>
    /// Undoes SetStreamAction for the captured Blas.
    /// </summary>
    [Serializable]
    internal class ResetStreamAction : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      internal ResetStreamAction(Blas blas)
      {
        @this = blas;
      }

      public override Unit Invoke(Unit unit)
      {
        var handle = @this.handle;
        // The stream handle passed here is built from a 64-bit value in embedded data, not from a
        // Stream object.
        Interop.cublasSafeCall(Interop.SetStream.Value.Invoke(handle, new IntPtr(EmbeddedData.ReadInt64(43296))));
        // Null is the F# representation of None, so defaultStream reads as "no stream recorded"
        // afterwards.
        @this.defaultStream = null;
        return null;
      }
    }

    #endregion

    #region error check

    /// <summary>
    /// Destroys the Blas handle and prints the resulting status only when it is not SUCCESS; a
    /// successful release prints nothing.
    /// </summary>
    [Serializable]
    internal class LogStatusIfError : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      internal LogStatusIfError(Blas blas)
      {
        @this = blas;
      }

      public override Unit Invoke(Unit unit)
      {
        var handle = @this.handle;
        // The handle field is read as it stands and is not cleared afterwards.
        Status status = Interop.DestroyHandle.Value.Invoke(handle);
        if (status != Status.SUCCESS)
        {
          // Builds an F# printf format typed to take one Status argument; the format text comes
          // from the string pool.
          PrintfFormat<FSharpFunc<Status, Unit>, System.IO.TextWriter, Unit, Unit> format = new PrintfFormat<FSharpFunc<Status, Unit>, System.IO.TextWriter, Unit, Unit, Status>(StringPool.ReadString(41712));
          // Writes one line to Console.Out with the status filled in, and returns the printer's
          // unit result.
          return PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Status, Unit>>(Console.Out, format).Invoke(status);
        }
        return null;
      }
    }

    #endregion

    #region nrm2

    /// <summary>
    /// Computes the Euclidean norm of n floats at stride incx and writes it through a device
    /// pointer. For example, x = [3, 4] with n = 2 and incx = 1 yields 5; with incx = 2, the
    /// elements read are x[0] and x[2].
    /// </summary>
    [Serializable]
    internal class SingleNorm2Action : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float> x;
      public int incx;
      public deviceptr<float> result;

      internal SingleNorm2Action(Blas blas, int n, deviceptr<float> x, int incx, deviceptr<float> result)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        // The pointer mode is read from embedded data. It must tell the library where result
        // lives, because the library writes the scalar through that pointer according to this
        // mode.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43304));
        // Both pointers are raw device addresses taken from deviceptr handles.
        Interop.cublasSafeCall(Interop.cublasSnrm2(@this.handle, n, (float*)x.handle.ToPointer(), incx, (float*)result.handle.ToPointer()));
        return null;
      }
    }

    [Serializable]
    internal partial class SingleNorm2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float> x;
      public int incx;
      /// <summary>
      /// Host-side cell that receives the norm when the call completes.
      /// </summary>
      public FSharpRef<float> ResultRef;

      internal SingleNorm2Closure(Blas blas, int n, deviceptr<float> x, int incx, FSharpRef<float> resultRef)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        ResultRef = resultRef;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // A local is used because the address of the ref cell's field cannot be passed to
            // native code without pinning the object; a local on the stack has a fixed address.
            float resultRefValue = this.ResultRef.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSnrm2(this.@this.handle, this.n, (float*)this.x.handle, this.incx, &resultRefValue));
            // Copied back only after cublasSafeCall has returned, so the cell is written once the
            // call has completed.
            this.ResultRef.contents = resultRefValue;
            return null;
        }
    }

    /// <summary>
    /// Double-precision version of SingleNorm2Action, using its own embedded pointer-mode value.
    /// </summary>
    [Serializable]
    internal class DoubleNorm2Action : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double> x;
      public int incx;
      public deviceptr<double> result;

      internal DoubleNorm2Action(Blas blas, int n, deviceptr<double> x, int incx, deviceptr<double> result)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        // Reads a different embedded slot from the single-precision version, so the two modes can
        // differ.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43312));
        Interop.cublasSafeCall(Interop.cublasDnrm2(@this.handle, n, (double*)x.handle.ToPointer(), incx, (double*)result.handle.ToPointer()));
        return null;
      }
    }

    [Serializable]
    internal partial class DoubleNorm2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double> x;
      public int incx;
      public FSharpRef<double> ResultRef;

      internal DoubleNorm2Closure(Blas blas, int n, deviceptr<double> x, int incx, FSharpRef<double> resultRef)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        ResultRef = resultRef;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Same local-copy technique as the float closure, for the same pinning reason.
            double resultRefValue = this.ResultRef.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDnrm2(this.@this.handle, this.n, (double*)this.x.handle, this.incx, &resultRefValue));
            this.ResultRef.contents = resultRefValue;
            return null;
        }
    }

    /// <summary>
    /// Norm of n complex floats, returned as a real float. For example, a single element 3+4i with
    /// n = 1 gives 5, because each element contributes the squared magnitude of both of its parts.
    /// </summary>
    [Serializable]
    internal class ComplexSingleNorm2Action : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float> result;

      internal ComplexSingleNorm2Action(Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float> result)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        // Pointer-mode value comes from embedded data and has to match where result points.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43320));
        Interop.cublasSafeCall(Interop.cublasScnrm2(@this.handle, n, (float2*)x.handle.ToPointer(), incx, (float*)result.handle.ToPointer()));
        return null;
      }
    }

    [Serializable]
    internal partial class ComplexSingleNorm2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      /// <summary>
      /// The cell holds a real float even though x is complex, because the norm is real.
      /// </summary>
      public FSharpRef<float> ResultRef;

      internal ComplexSingleNorm2Closure(Blas blas, int n, deviceptr<float2> x, int incx, FSharpRef<float> resultRef)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        ResultRef = resultRef;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            float resultRefValue = this.ResultRef.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            // x is reinterpreted as float2 pairs; incx counts whole complex elements, not floats.
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasScnrm2(this.@this.handle, this.n, (global::Alea.float2*)this.x.handle, this.incx, &resultRefValue));
            this.ResultRef.contents = resultRefValue;
            return null;
        }
    }

    /// <summary>
    /// Double-precision complex version: reads double2 elements and writes one real double.
    /// </summary>
    [Serializable]
    internal class ComplexDoubleNorm2Action : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double> result;

      internal ComplexDoubleNorm2Action(Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<double> result)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        // Its own embedded pointer-mode slot, separate from the other norm actions.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43328));
        Interop.cublasSafeCall(Interop.cublasDznrm2(@this.handle, n, (double2*)x.handle.ToPointer(), incx, (double*)result.handle.ToPointer()));
        return null;
      }
    }

    [Serializable]
    internal partial class ComplexDoubleNorm2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public FSharpRef<double> ResultRef;

      internal ComplexDoubleNorm2Closure(Blas blas, int n, deviceptr<double2> x, int incx, FSharpRef<double> resultRef)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        ResultRef = resultRef;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            double resultRefValue = this.ResultRef.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            // Same host round trip as the other norm closures, with the output typed as a real
            // double.
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDznrm2(this.@this.handle, this.n, (global::Alea.double2*)this.x.handle, this.incx, &resultRefValue));
            this.ResultRef.contents = resultRefValue;
            return null;
        }
    }

    #endregion

    #region dot

    /// <summary>
    /// Dot product of two float vectors with separate strides. For example, x = [1, 2, 3] and y =
    /// [4, 5, 6] with n = 3 and unit strides give 4 + 10 + 18 = 32.
    /// </summary>
    [Serializable]
    internal class SingleDotAction : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float> x;
      public int incx;
      public deviceptr<float> y;
      public int incy;
      public deviceptr<float> result;

      internal SingleDotAction(Blas blas, int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy, deviceptr<float> result)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        // The pointer mode must be set before the call because it decides whether result is read
        // as a device or a host address.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43336));
        // x and y are read n times each at their own strides, so each buffer must hold at least 1
        // + (n - 1) * |inc| elements.
        Interop.cublasSafeCall(Interop.cublasSdot(@this.handle, n, (float*)x.handle.ToPointer(), incx, (float*)y.handle.ToPointer(), incy, (float*)result.handle.ToPointer()));
        return null;
      }
    }

    [Serializable]
    internal partial class SingleDotClosure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float> x;
      public int incx;
      public deviceptr<float> y;
      public int incy;
      /// <summary>
      /// Receives the dot product on the host after the call.
      /// </summary>
      public FSharpRef<float> ResultRef;

      internal SingleDotClosure(Blas blas, int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy, FSharpRef<float> resultRef)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        ResultRef = resultRef;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // The current cell value is only a seed; the library overwrites the local entirely.
            float resultRefValue = this.ResultRef.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSdot(this.@this.handle, this.n, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy, &resultRefValue));
            this.ResultRef.contents = resultRefValue;
            return null;
        }
    }

    /// <summary>
    /// Double-precision version of SingleDotAction, using its own embedded pointer-mode slot.
    /// </summary>
    [Serializable]
    internal class DoubleDotAction : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double> x;
      public int incx;
      public deviceptr<double> y;
      public int incy;
      public deviceptr<double> result;

      internal DoubleDotAction(Blas blas, int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy, deviceptr<double> result)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        // Separate embedded slot from the float dot, so the two modes are configured
        // independently.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43344));
        Interop.cublasSafeCall(Interop.cublasDdot(@this.handle, n, (double*)x.handle.ToPointer(), incx, (double*)y.handle.ToPointer(), incy, (double*)result.handle.ToPointer()));
        return null;
      }
    }

    [Serializable]
    internal partial class DoubleDotClosure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double> x;
      public int incx;
      public deviceptr<double> y;
      public int incy;
      public FSharpRef<double> ResultRef;

      internal DoubleDotClosure(Blas blas, int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy, FSharpRef<double> resultRef)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        ResultRef = resultRef;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Local copy for the same pinning reason as the float dot closure.
            double resultRefValue = this.ResultRef.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDdot(this.@this.handle, this.n, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy, &resultRefValue));
            this.ResultRef.contents = resultRefValue;
            return null;
        }
    }

    /// <summary>
    /// Unconjugated complex dot product. For example, x = [1+i] and y = [1+i] give (1+i)(1+i) = 2i,
    /// with no conjugate taken on x.
    /// </summary>
    [Serializable]
    internal class ComplexSingleDotAction : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public deviceptr<float2> result;

      internal ComplexSingleDotAction(Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> result)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        // The pointer mode has to match where result points, because the complex result is written
        // through that address.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43352));
        Interop.cublasSafeCall(Interop.cublasCdotu(@this.handle, n, (float2*)x.handle.ToPointer(), incx, (float2*)y.handle.ToPointer(), incy, (float2*)result.handle.ToPointer()));
        return null;
      }
    }

    /// <summary>
    /// Computes the unconjugated complex dot into the Blas's pinned scalar buffer, then copies one
    /// element of that buffer into ResultRef.
    /// </summary>
    [Serializable]
    internal class ComplexSingleDotResultAction : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public FSharpRef<float2> ResultRef;

      internal ComplexSingleDotResultAction(Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, FSharpRef<float2> resultRef)
      {
        @this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        ResultRef = resultRef;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        // Sets the mode first, so that the library treats the pinned buffer address below
        // correctly.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43356));
        // The buffer comes from the shared hostScalarBufferComplexF field, so other objects that
        // use the same Blas and field touch the same memory.
        deviceptr<float2> buffer = @this.hostScalarBufferComplexF.Value.Ptr;
        // The element offset comes from embedded data.
        deviceptr<float2> resultPtr = buffer.Ptr(EmbeddedData.ReadInt32(43360));
        Interop.cublasSafeCall(Interop.cublasCdotu(@this.handle, n, (float2*)x.handle.ToPointer(), incx, (float2*)y.handle.ToPointer(), incy, (float2*)resultPtr.handle.ToPointer()));
        // The element read back is also chosen from embedded data; ResultRef gets the dot product
        // only when this index and the offset written above name the same element.
        ResultRef.contents = @this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43364)];
        return null;
      }
    }

    [Serializable]
    internal partial class CdotcFloat2Device : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public deviceptr<float2> result;
    }

    #endregion
  }
}
