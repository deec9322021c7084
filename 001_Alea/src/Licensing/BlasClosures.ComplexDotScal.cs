/*
 * Wraps cuBLAS complex dot-product and vector-scaling calls as F# unit-to-unit closures. Each
 * closure captures a Blas instance, an element count, device vector pointers with their strides,
 * and either a device pointer or a host-side ref cell for the scalar. Invoking a closure sets the
 * handle's pointer mode, calls the native routine through Interop, and hands the returned status
 * to cublasSafeCall. Host-result dot closures and the complex host-alpha scal closures route the
 * scalar through a slot of the Blas instance's hostScalarBufferComplexF or
 * hostScalarBufferComplexD, so closures on one Blas share that buffer as well as the handle's
 * pointer mode. The real-valued host-alpha scal closures copy alpha into a stack local instead and
 * pass its address under HOST pointer mode.
 */
using System;
using Alea;
using Alea.cuBLAS;
using Microsoft.FSharp.Core;

namespace Licensing
{
    internal static partial class BlasClosures
    {
        internal partial class CdotcFloat2Device : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// The constructor only stores what it is given and copies no vector data, so the
            /// memory behind x, y and result must stay allocated until Invoke runs.
            /// </summary>
            internal CdotcFloat2Device(Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, deviceptr<float2> result)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.result = result;
            }

            /// <summary>
            /// Computes the conjugated dot product, the sum of conj(x[i]) * y[i] over n elements
            /// read at strides incx and incy, and writes it to result. For example, x = (1+i, 2)
            /// and y = (3, i) give (1-i)*3 + 2*i = 3 - i.
            /// </summary>
            public override unsafe Unit Invoke(Unit unit)
            {
                // Pointer mode is state of the whole handle, and other closures on the same Blas
                // change it, so it is set again right before every native call; the mode value is
                // read from embedded data.
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43368));
                Interop.cublasSafeCall(Interop.cublasCdotc(@this.handle, n, (float2*)x.handle, incx, (float2*)y.handle, incy, (float2*)result.handle));
                // F# represents the unit value as null, so returning null is the ordinary unit
                // result.
                return null;
            }
        }

        /// <summary>
        /// Computes the same conjugated single-precision dot product, but cuBLAS writes into a slot
        /// of the Blas instance's shared complex-float host buffer, and the value is then copied
        /// into the caller's ref cell.
        /// </summary>
        [Serializable]
        internal class CdotcFloat2HostResult : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<float2> x;
            public int incx;
            public deviceptr<float2> y;
            public int incy;
            /// <summary>
            /// This is the caller-owned ref cell that receives the dot result once Invoke finishes,
            /// standing in for a return value.
            /// </summary>
            public FSharpRef<float2> HostResult;

            internal CdotcFloat2HostResult(Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, FSharpRef<float2> hostResult)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                HostResult = hostResult;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43372));
                // Takes a pointer to one entry of the shared buffer, with the index read from
                // embedded data, so that cuBLAS writes the result there rather than to caller
                // memory.
                deviceptr<float2> scalarPtr = @this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43376));
                Interop.cublasSafeCall(Interop.cublasCdotc(@this.handle, n, (float2*)x.handle, incx, (float2*)y.handle, incy, (float2*)scalarPtr.handle));
                // The copy has to come after the native call. Because the buffer belongs to the
                // Blas instance, another closure on the same Blas that writes this entry in
                // between would replace the value read here.
                HostResult.contents = @this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43380)];
                return null;
            }
        }

        /// <summary>
        /// Computes the unconjugated double-precision complex dot product, the sum of x[i] * y[i].
        /// With x = (1+i, 2) and y = (3, i) it gives 3+3i + 2i = 3+5i, where the conjugated form
        /// gives 3 - i.
        /// </summary>
        [Serializable]
        internal class ZdotuDouble2Device : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// The Blas instance supplies the native handle, the pointer-mode setter and the shared
            /// host scalar buffers used by the host-side variants.
            /// </summary>
            public Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> y;
            public int incy;
            public deviceptr<double2> result;

            internal ZdotuDouble2Device(Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> result)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.result = result;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // The mode is reset before each call because the handle's pointer mode is shared
                // with every other closure on this Blas.
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43384));
                Interop.cublasSafeCall(Interop.cublasZdotu(@this.handle, n, (double2*)x.handle, incx, (double2*)y.handle, incy, (double2*)result.handle));
                return null;
            }
        }

        /// <summary>
        /// Computes the unconjugated double-precision dot product with its result staged in the
        /// shared complex-double host buffer and then copied into HostResult.
        /// </summary>
        [Serializable]
        internal class ZdotuDouble2HostResult : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> y;
            public int incy;
            public FSharpRef<double2> HostResult;

            internal ZdotuDouble2HostResult(Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, FSharpRef<double2> hostResult)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                HostResult = hostResult;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43388));
                // Takes a pointer to an entry of hostScalarBufferComplexD, the double-precision
                // counterpart of the buffer used by CdotcFloat2HostResult.
                deviceptr<double2> scalarPtr = @this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43392));
                Interop.cublasSafeCall(Interop.cublasZdotu(@this.handle, n, (double2*)x.handle, incx, (double2*)y.handle, incy, (double2*)scalarPtr.handle));
                // Reads the entry back only after the native call returns; the buffer is shared
                // per Blas instance, so the value is current only until another closure reuses
                // that entry.
                HostResult.contents = @this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43396)];
                return null;
            }
        }

        /// <summary>
        /// Computes the double-precision conjugated dot product, conj(x[i]) * y[i] summed over n
        /// strided elements, with the result written to device memory.
        /// </summary>
        [Serializable]
        internal class ZdotcDouble2Device : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> y;
            public int incy;
            public deviceptr<double2> result;

            internal ZdotcDouble2Device(Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, deviceptr<double2> result)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.result = result;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43400));
                Interop.cublasSafeCall(Interop.cublasZdotc(@this.handle, n, (double2*)x.handle, incx, (double2*)y.handle, incy, (double2*)result.handle));
                return null;
            }
        }

        /// <summary>
        /// Computes the double-precision conjugated dot product, with the result routed through the
        /// shared complex-double host buffer into the caller's ref cell.
        /// </summary>
        [Serializable]
        internal class ZdotcDouble2HostResult : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> y;
            public int incy;
            public FSharpRef<double2> HostResult;

            internal ZdotcDouble2HostResult(Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, FSharpRef<double2> hostResult)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                HostResult = hostResult;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43404));
                // Points cuBLAS at an entry of the shared complex-double buffer as the output
                // location.
                deviceptr<double2> scalarPtr = @this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43408));
                Interop.cublasSafeCall(Interop.cublasZdotc(@this.handle, n, (double2*)x.handle, incx, (double2*)y.handle, incy, (double2*)scalarPtr.handle));
                // The result reaches the caller only through HostResult, and only after the native
                // call completes.
                HostResult.contents = @this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43412)];
                return null;
            }
        }

        /// <summary>
        /// Scales x in place, setting x[i] = alpha * x[i] for n elements at stride incx, with alpha
        /// read from device memory. For example, n = 3 and incx = 2 touch elements 0, 2 and 4.
        /// </summary>
        [Serializable]
        internal class SscalFloatDevice : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            /// <summary>
            /// The scalar stays in device memory, and cuBLAS reads it during the call rather than
            /// when the closure is built.
            /// </summary>
            public deviceptr<float> alpha;
            public deviceptr<float> x;
            public int incx;

            internal SscalFloatDevice(Blas blas, int n, deviceptr<float> alpha, deviceptr<float> x, int incx)
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43416));
                Interop.cublasSafeCall(Interop.cublasSscal(@this.handle, n, (float*)alpha.handle, (float*)x.handle, incx));
                return null;
            }
        }

        [Serializable]
        internal partial class SscalFloatHostAlpha : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<float> x;
            public int incx;
            /// <summary>
            /// The ref cell is read only when Invoke runs, so a value assigned to it after
            /// construction but before invocation is the one used.
            /// </summary>
            public FSharpRef<float> alpha;

            internal SscalFloatHostAlpha(Blas blas, int n, deviceptr<float> x, int incx, FSharpRef<float> alpha)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Copies alpha to a stack local so its address can be passed; a local in an unsafe
                // method does not move, so &alphaValue stays valid for the whole native call.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSscal(this.@this.handle, this.n, &alphaValue, (float*)this.x.handle, this.incx));
                return null;
            }
        }

        /// <summary>
        /// Performs the double-precision in-place scaling, x[i] = alpha * x[i], with alpha taken
        /// from a device pointer.
        /// </summary>
        [Serializable]
        internal class DscalDoubleDevice : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<double> alpha;
            public deviceptr<double> x;
            public int incx;

            internal DscalDoubleDevice(Blas blas, int n, deviceptr<double> alpha, deviceptr<double> x, int incx)
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43424));
                Interop.cublasSafeCall(Interop.cublasDscal(@this.handle, n, (double*)alpha.handle, (double*)x.handle, incx));
                return null;
            }
        }

        [Serializable]
        internal partial class DscalDoubleHostAlpha : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<double> x;
            public int incx;
            /// <summary>
            /// As in the single-precision variant, the scalar is read from this ref cell at
            /// invocation time.
            /// </summary>
            public FSharpRef<double> alpha;

            internal DscalDoubleHostAlpha(Blas blas, int n, deviceptr<double> x, int incx, FSharpRef<double> alpha)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Stack copy of alpha whose address is handed to cuBLAS under HOST pointer mode.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDscal(this.@this.handle, this.n, &alphaValue, (double*)this.x.handle, this.incx));
                return null;
            }
        }

        /// <summary>
        /// Scales a complex single-precision vector in place by a complex scalar held in device
        /// memory. For example, alpha = i turns 1+2i into -2+i.
        /// </summary>
        [Serializable]
        internal class CscalFloat2Device : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<float2> alpha;
            public deviceptr<float2> x;
            public int incx;

            internal CscalFloat2Device(Blas blas, int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx)
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43432));
                Interop.cublasSafeCall(Interop.cublasCscal(@this.handle, n, (float2*)alpha.handle, (float2*)x.handle, incx));
                return null;
            }
        }

        /// <summary>
        /// Applies complex single-precision scaling with a host-side alpha. Unlike the real-valued
        /// host-alpha closures, it stages alpha in the Blas instance's shared complex-float buffer
        /// instead of a stack local.
        /// </summary>
        [Serializable]
        internal class CscalFloat2HostAlpha : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<float2> x;
            public int incx;
            public FSharpRef<float2> alpha;

            internal CscalFloat2HostAlpha(Blas blas, int n, deviceptr<float2> x, int incx, FSharpRef<float2> alpha)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.alpha = alpha;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // Alpha is written into the shared buffer before the call; another closure writing
                // the same entry before the native call runs would change the scalar actually
                // used.
                @this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43436)] = alpha.contents;
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43440));
                // Takes the pointer to the staged scalar, with its entry index read from embedded
                // data, and passes it as alpha.
                deviceptr<float2> alphaPtr = @this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43444));
                Interop.cublasSafeCall(Interop.cublasCscal(@this.handle, n, (float2*)alphaPtr.handle, (float2*)x.handle, incx));
                return null;
            }
        }

        /// <summary>
        /// Scales a complex single-precision vector in place by a real scalar held in device
        /// memory. For example, alpha = 2 turns (1+i, 3-2i) into (2+2i, 6-4i).
        /// </summary>
        [Serializable]
        internal class CsscalFloat2Device : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            /// <summary>
            /// alpha is a real float pointer while x holds float2 complex elements; cuBLAS
            /// multiplies both parts of each element by the same real value.
            /// </summary>
            public deviceptr<float> alpha;
            public deviceptr<float2> x;
            public int incx;

            internal CsscalFloat2Device(Blas blas, int n, deviceptr<float> alpha, deviceptr<float2> x, int incx)
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43448));
                Interop.cublasSafeCall(Interop.cublasCsscal(@this.handle, n, (float*)alpha.handle, (float2*)x.handle, incx));
                return null;
            }
        }

        [Serializable]
        internal partial class CsscalFloat2HostAlpha : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<float2> x;
            public int incx;
            /// <summary>
            /// This is a real-valued scalar, so it can be copied to a stack local like the Sscal
            /// and Dscal host variants rather than staged in the complex buffer.
            /// </summary>
            public FSharpRef<float> alpha;

            internal CsscalFloat2HostAlpha(Blas blas, int n, deviceptr<float2> x, int incx, FSharpRef<float> alpha)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The local copy is taken at invocation time and its address stays fixed during
                // the native call.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCsscal(this.@this.handle, this.n, &alphaValue, (global::Alea.float2*)this.x.handle, this.incx));
                return null;
            }
        }

        /// <summary>
        /// Scales a complex double-precision vector in place by a complex scalar read from device
        /// memory.
        /// </summary>
        [Serializable]
        internal class ZscalDouble2Device : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<double2> alpha;
            public deviceptr<double2> x;
            public int incx;

            internal ZscalDouble2Device(Blas blas, int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx)
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43456));
                Interop.cublasSafeCall(Interop.cublasZscal(@this.handle, n, (double2*)alpha.handle, (double2*)x.handle, incx));
                return null;
            }
        }

        /// <summary>
        /// Applies complex double-precision scaling with a host-side alpha, staging the scalar in
        /// the shared complex-double buffer before the call.
        /// </summary>
        [Serializable]
        internal class ZscalDouble2HostAlpha : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            public FSharpRef<double2> alpha;

            internal ZscalDouble2HostAlpha(Blas blas, int n, deviceptr<double2> x, int incx, FSharpRef<double2> alpha)
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.alpha = alpha;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // Writes the current ref-cell value into the shared buffer; this has to come
                // before the pointer is taken and the native call is made.
                @this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43460)] = alpha.contents;
                @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43464));
                // The pointer is taken from the same Blas-owned buffer, so concurrent use of this
                // Blas by other closures shares the entry.
                deviceptr<double2> alphaPtr = @this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43468));
                Interop.cublasSafeCall(Interop.cublasZscal(@this.handle, n, (double2*)alphaPtr.handle, (double2*)x.handle, incx));
                return null;
            }
        }

        [Serializable]
        internal partial class ScaleDoubleComplex : FSharpFunc<Unit, Unit>
        {
            public Blas @this;
            public int n;
            /// <summary>
            /// alpha is a real double pointer while x holds double2 complex elements, the
            /// double-precision form of the real-by-complex pairing in CsscalFloat2Device.
            /// </summary>
            public deviceptr<double> alpha;
            public deviceptr<double2> x;
            public int incx;
        }
    }
}
