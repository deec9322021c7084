/*
 * These classes are F# closures that take unit and each make one cuBLAS call on the handle of a
 * shared Blas object: Givens rotation setup (rotg), modified Givens rotation (rotm) and
 * matrix-vector multiply (gemv), in real and complex forms. The constructor stores every argument,
 * and Invoke later sets the handle's pointer mode, casts the stored pointers or scalars to raw
 * pointers and passes the status to cublasSafeCall. Variants named ScalarRefs hold alpha, beta or
 * rotg scalars in F# ref cells on the host, while DeviceBuffers variants hold device pointers for
 * them. The pointer mode is a setting on the shared handle, so each Invoke here sets it itself
 * instead of relying on an earlier call.
 */
using System;
using Alea;
using Alea.cuBLAS;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;

namespace Licensing
{
    internal static partial class BlasClosures
    {
        internal partial class DrotgCapture : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Keeps the Blas object and the caller's four ref cells rather than their values, so
            /// Invoke sees whatever the cells hold when it runs, not when the closure was built.
            /// </summary>
            internal DrotgCapture(Alea.cuBLAS.Blas blas, FSharpRef<double> alpha,
                FSharpRef<double> beta, FSharpRef<double> x,
                FSharpRef<double> y)
            {
                @this = blas;
                AlphaRef = alpha;
                BetaRef = beta;
                X = x;
                Y = y;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call. Results written through the local copies go back to the
            /// caller's reference cells.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The values are copied into locals because a local value-type variable can be
                // addressed with & in unsafe code without pinning; a field of a heap-allocated ref
                // cell could not be addressed that way.
                double alphaRefValue = this.AlphaRef.contents;
                double betaRefValue = this.BetaRef.contents;
                double xValue = this.X.contents;
                double yValue = this.Y.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // With the BLAS rotg rules, inputs alpha=3 and beta=4 give r=5, c=0.6 and s=0.8;
                // alpha is overwritten with r=5 and beta with the reconstruction value 1/c, about
                // 1.667, since |beta| is larger than |alpha|.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDrotg(this.@this.handle, &alphaRefValue, &betaRefValue, &xValue, &yValue));
                // All four arguments are in/out for rotg, so every local is written back,
                // including X and Y, which enter as whatever the caller's cells held.
                this.AlphaRef.contents = alphaRefValue;
                this.BetaRef.contents = betaRefValue;
                this.X.contents = xValue;
                this.Y.contents = yValue;
                // F# represents its unit value as null at run time, so returning null is returning
                // unit.
                return null;
            }
        }

        /// <summary>
        /// Complex single-precision rotg whose four arguments all stay in GPU memory; c is a real
        /// float buffer while a, b and s hold float2 complex values.
        /// </summary>
        [Serializable]
        internal class CrotgDeviceBuffers : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            /// <summary>
            /// Each field stores a device address that Invoke hands to cuBLAS unchanged; nothing
            /// here copies data to or from the host.
            /// </summary>
            public deviceptr<float2> ABuffer;
            public deviceptr<float2> BBuffer;
            public deviceptr<float> CBuffer;
            public deviceptr<float2> SBuffer;

            internal CrotgDeviceBuffers(Alea.cuBLAS.Blas blas, deviceptr<float2> a,
                deviceptr<float2> b, deviceptr<float> c,
                deviceptr<float2> s)
            {
                @this = blas;
                ABuffer = a;
                BBuffer = b;
                CBuffer = c;
                SBuffer = s;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // The pointer mode is read as an integer from embedded data at a fixed offset and
                // cast to PointerMode; that value decides whether cuBLAS treats the four buffers
                // as host or device addresses.
                this.@this.SetPointerMode((PointerMode) EmbeddedData.ReadInt32(0xaab8));
                // The handle of each deviceptr is reinterpreted as a typed raw pointer so it
                // matches the native signature of cublasCrotg.
                Interop.cublasSafeCall(Interop.cublasCrotg(this.@this.handle, (float2*) ABuffer.handle, (float2*) BBuffer.handle,
                    (float*) CBuffer.handle, (float2*) SBuffer.handle));
                return null;
            }
        }

        /// <summary>
        /// Host-side counterpart of CrotgDeviceBuffers: the same cublasCrotg call, but a, b, c and
        /// s come from and return to F# ref cells.
        /// </summary>
        [Serializable]
        internal class CrotgScalarRefs : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public FSharpRef<float2> ARef;
            public FSharpRef<float2> BRef;
            public FSharpRef<float> CRef;
            public FSharpRef<float2> SRef;

            internal CrotgScalarRefs(Alea.cuBLAS.Blas blas, FSharpRef<float2> a,
                FSharpRef<float2> b, FSharpRef<float> c,
                FSharpRef<float2> s)
            {
                @this = blas;
                ARef = a;
                BRef = b;
                CRef = c;
                SRef = s;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call. Results written through the local copies go back to the
            /// caller's reference cells.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                global::Alea.float2 aRefValue = this.ARef.contents;
                global::Alea.float2 bRefValue = this.BRef.contents;
                // c is the only real-valued argument of complex rotg, so its cell and local are
                // float while the other three are float2.
                float cRefValue = this.CRef.contents;
                global::Alea.float2 sRefValue = this.SRef.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCrotg(this.@this.handle, &aRefValue, &bRefValue, &cRefValue, &sRefValue));
                this.ARef.contents = aRefValue;
                this.BRef.contents = bRefValue;
                this.CRef.contents = cRefValue;
                this.SRef.contents = sRefValue;
                return null;
            }
        }

        /// <summary>
        /// Double-precision complex rotg over device buffers; it mirrors CrotgDeviceBuffers with
        /// double2 and double in place of float2 and float.
        /// </summary>
        [Serializable]
        internal class ZrotgDeviceBuffers : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public deviceptr<double2> ABuffer;
            public deviceptr<double2> BBuffer;
            public deviceptr<double> CBuffer;
            public deviceptr<double2> SBuffer;

            internal ZrotgDeviceBuffers(Alea.cuBLAS.Blas blas, deviceptr<double2> a,
                deviceptr<double2> b, deviceptr<double> c,
                deviceptr<double2> s)
            {
                @this = blas;
                ABuffer = a;
                BBuffer = b;
                CBuffer = c;
                SBuffer = s;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // As in CrotgDeviceBuffers, the mode comes from embedded data, here at a different
                // offset.
                this.@this.SetPointerMode((PointerMode) EmbeddedData.ReadInt32(0xaae0));
                Interop.cublasSafeCall(Interop.cublasZrotg(this.@this.handle, (double2*) ABuffer.handle, (double2*) BBuffer.handle,
                    (double*) CBuffer.handle, (double2*) SBuffer.handle));
                return null;
            }
        }

        /// <summary>
        /// Double-precision complex rotg through host ref cells, matching CrotgScalarRefs with
        /// double2 and double types.
        /// </summary>
        [Serializable]
        internal class ZrotgScalarRefs : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public FSharpRef<double2> ARef;
            public FSharpRef<double2> BRef;
            public FSharpRef<double> CRef;
            public FSharpRef<double2> SRef;

            internal ZrotgScalarRefs(Alea.cuBLAS.Blas blas, FSharpRef<double2> a,
                FSharpRef<double2> b, FSharpRef<double> c,
                FSharpRef<double2> s)
            {
                @this = blas;
                ARef = a;
                BRef = b;
                CRef = c;
                SRef = s;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call. Results written through the local copies go back to the
            /// caller's reference cells.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                global::Alea.double2 aRefValue = this.ARef.contents;
                global::Alea.double2 bRefValue = this.BRef.contents;
                // The cosine c is real, so it is kept as a plain double while a, b and s are
                // double2.
                double cRefValue = this.CRef.contents;
                global::Alea.double2 sRefValue = this.SRef.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZrotg(this.@this.handle, &aRefValue, &bRefValue, &cRefValue, &sRefValue));
                this.ARef.contents = aRefValue;
                this.BRef.contents = bRefValue;
                this.CRef.contents = cRefValue;
                this.SRef.contents = sRefValue;
                return null;
            }
        }

        /// <summary>
        /// Applies a single-precision modified Givens transformation to n pairs of elements, one
        /// taken from x and one from y, with the five-value param array held in device memory.
        /// </summary>
        [Serializable]
        internal class SrotmDeviceBuffers : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            /// <summary>
            /// Number of element pairs to transform; under standard BLAS rules, a value of zero or
            /// less leaves x and y unchanged.
            /// </summary>
            public int n;
            public deviceptr<float> x;
            /// <summary>
            /// Stride between used elements of x; with incx=2 the pairs use x[0], x[2], x[4] and so
            /// on, and incy plays the same role for y.
            /// </summary>
            public int incx;
            public deviceptr<float> y;
            public int incy;
            /// <summary>
            /// Device address of the five parameters: a flag followed by the four entries of the 2
            /// by 2 matrix H, and the flag decides which of those entries are used.
            /// </summary>
            public deviceptr<float> param;

            internal SrotmDeviceBuffers(Alea.cuBLAS.Blas blas, int n,
                deviceptr<float> x, int incx,
                deviceptr<float> y, int incy,
                deviceptr<float> param)
            {
                @this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.param = param;
            }

            /// <summary>
            /// The pointer mode is set to device right before the call, because the handle keeps
            /// the mode it last held. That mode decides whether param is read as a host or device address.
            /// </summary>
            public override unsafe Unit Invoke(Unit unit)
            {
                this.@this.SetPointerMode(PointerMode.DEVICE);
                // x and y are updated in place on the device, so after Invoke returns the
                // closure's fields still point at the transformed data.
                Interop.cublasSafeCall(Interop.cublasSrotm(this.@this.handle, this.n, (float*) this.x.handle,
                    this.incx, (float*) this.y.handle, this.incy, (float*) this.param.handle));
                return null;
            }
        }

        /// <summary>
        /// Double-precision form of SrotmDeviceBuffers, with x, y and param as device arrays of
        /// double.
        /// </summary>
        [Serializable]
        internal class DrotmDeviceBuffers : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double> x;
            public int incx;
            public deviceptr<double> y;
            public int incy;
            public deviceptr<double> param;

            internal DrotmDeviceBuffers(Alea.cuBLAS.Blas blas, int n,
                deviceptr<double> x, int incx,
                deviceptr<double> y, int incy,
                deviceptr<double> param)
            {
                @this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.param = param;
            }

            /// <summary>
            /// As in SrotmDeviceBuffers, the pointer mode is set to device before the call.
            /// </summary>
            public override unsafe Unit Invoke(Unit unit)
            {
                this.@this.SetPointerMode(PointerMode.DEVICE);
                Interop.cublasSafeCall(Interop.cublasDrotm(this.@this.handle, this.n, (double*) this.x.handle,
                    this.incx, (double*) this.y.handle, this.incy, (double*) this.param.handle));
                return null;
            }
        }

        /// <summary>
        /// Computes y = alpha * op(A) * x + beta * y in single precision, with every operand, alpha
        /// and beta included, passed as a device pointer.
        /// </summary>
        [Serializable]
        internal class SgemvDeviceBuffers : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            /// <summary>
            /// Chooses op(A): A itself or its transpose. With no transpose x has n elements and y
            /// has m; with a transpose those two lengths swap.
            /// </summary>
            public Operation trans;
            /// <summary>
            /// A is an m by n column-major matrix, so element (i, j) is read at offset i + j * lda;
            /// for m=3, n=2 and lda=3, element (2, 1) sits at offset 5.
            /// </summary>
            public int m;
            public int n;
            public deviceptr<float> alpha;
            public deviceptr<float> MatrixA;
            /// <summary>
            /// Leading dimension of A, the distance between the starts of adjacent columns; cuBLAS
            /// requires it to be at least max(1, m).
            /// </summary>
            public int lda;
            public deviceptr<float> x;
            public int incx;
            public deviceptr<float> beta;
            public deviceptr<float> y;
            public int incy;

            internal SgemvDeviceBuffers(Alea.cuBLAS.Blas blas, Operation trans,
                int m, int n, deviceptr<float> alpha,
                deviceptr<float> matrixA, int lda, deviceptr<float> x,
                int incx, deviceptr<float> beta,
                deviceptr<float> y, int incy)
            {
                @this = blas;
                this.trans = trans;
                this.m = m;
                this.n = n;
                this.alpha = alpha;
                MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // The pointer mode comes from embedded data at a fixed offset, and with it cuBLAS
                // decides whether the alpha and beta addresses refer to host or device memory.
                this.@this.SetPointerMode((PointerMode) EmbeddedData.ReadInt32(0xab08));
                // y is both read (scaled by beta) and overwritten, so with beta equal to zero its
                // earlier contents do not affect the result under the usual BLAS rules.
                Interop.cublasSafeCall(Interop.cublasSgemv(this.@this.handle, this.trans, this.m, this.n, (float*) this.alpha.handle,
                    (float*) this.MatrixA.handle, this.lda, (float*) this.x.handle, this.incx, (float*) this.beta.handle, (float*) this.y.handle,
                    this.incy));
                return null;
            }
        }

        /// <summary>
        /// Single-precision gemv where the matrix and vectors sit on the device but alpha and beta
        /// come from host ref cells.
        /// </summary>
        [Serializable]
        internal class SgemvScalarRefs : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Operation trans;
            public int m;
            public int n;
            /// <summary>
            /// Only the two scalars move to the host in this variant; A, x and y remain device
            /// addresses whatever the pointer mode is.
            /// </summary>
            public deviceptr<float> MatrixA;
            public int lda;
            public deviceptr<float> x;
            public int incx;
            public deviceptr<float> y;
            public int incy;
            /// <summary>
            /// alpha and beta are ref cells, so a caller can change them between two invocations of
            /// the same closure without rebuilding it.
            /// </summary>
            public FSharpRef<float> alpha;
            public FSharpRef<float> beta;

            internal SgemvScalarRefs(Alea.cuBLAS.Blas blas, Operation trans,
                int m, int n, deviceptr<float> matrixA,
                int lda, deviceptr<float> x, int incx,
                deviceptr<float> y, int incy, FSharpRef<float> alpha,
                FSharpRef<float> beta)
            {
                @this = blas;
                this.trans = trans;
                this.m = m;
                this.n = n;
                MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The scalars are copied into stack locals so they can be addressed without
                // pinning and so each call uses one fixed snapshot of the cells.
                float alphaValue = this.alpha.contents;
                float betaValue = this.beta.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                // Only y changes; unlike the rotg closures, nothing is written back to the ref
                // cells because gemv does not modify alpha or beta.
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSgemv(this.@this.handle, this.trans, this.m, this.n, &alphaValue, (float*)this.MatrixA.handle, this.lda, (float*)this.x.handle, this.incx, &betaValue, (float*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-precision form of SgemvDeviceBuffers, with all operands, alpha and beta included,
        /// as device pointers.
        /// </summary>
        [Serializable]
        internal class DgemvDeviceBuffers : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Operation trans;
            public int m;
            public int n;
            public deviceptr<double> alpha;
            public deviceptr<double> MatrixA;
            public int lda;
            public deviceptr<double> x;
            public int incx;
            public deviceptr<double> beta;
            public deviceptr<double> y;
            public int incy;

            internal DgemvDeviceBuffers(Alea.cuBLAS.Blas blas, Operation trans,
                int m, int n, deviceptr<double> alpha,
                deviceptr<double> matrixA, int lda, deviceptr<double> x,
                int incx, deviceptr<double> beta,
                deviceptr<double> y, int incy)
            {
                @this = blas;
                this.trans = trans;
                this.m = m;
                this.n = n;
                this.alpha = alpha;
                MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // Mode read from embedded data, as in SgemvDeviceBuffers, at its own offset.
                this.@this.SetPointerMode((PointerMode) EmbeddedData.ReadInt32(0xab10));
                Interop.cublasSafeCall(Interop.cublasDgemv(this.@this.handle, this.trans, this.m, this.n, (double*) this.alpha.handle,
                    (double*) this.MatrixA.handle, this.lda, (double*) this.x.handle, this.incx, (double*) this.beta.handle, (double*) this.y.handle,
                    this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-precision form of SgemvScalarRefs: device-resident A, x and y, with host ref
        /// cells for alpha and beta.
        /// </summary>
        [Serializable]
        internal class DgemvScalarRefs : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Operation trans;
            public int m;
            public int n;
            public deviceptr<double> MatrixA;
            public int lda;
            public deviceptr<double> x;
            public int incx;
            public deviceptr<double> y;
            public int incy;
            public FSharpRef<double> alpha;
            public FSharpRef<double> beta;

            internal DgemvScalarRefs(Alea.cuBLAS.Blas blas, Operation trans,
                int m, int n, deviceptr<double> matrixA,
                int lda, deviceptr<double> x, int incx,
                deviceptr<double> y, int incy,
                FSharpRef<double> alpha, FSharpRef<double> beta)
            {
                @this = blas;
                this.trans = trans;
                this.m = m;
                this.n = n;
                MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Snapshots of the two cells are taken first so that the addresses passed to
                // cuBLAS point at stack memory that stays valid for the whole call.
                double alphaValue = this.alpha.contents;
                double betaValue = this.beta.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDgemv(this.@this.handle, this.trans, this.m, this.n, &alphaValue, (double*)this.MatrixA.handle, this.lda, (double*)this.x.handle, this.incx, &betaValue, (double*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Single-precision complex gemv with float2 operands, all on the device; op(A) may also be
        /// a conjugate transpose for complex types.
        /// </summary>
        [Serializable]
        internal class CgemvDeviceBuffers : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Operation trans;
            public int m;
            public int n;
            public deviceptr<float2> alpha;
            public deviceptr<float2> MatrixA;
            public int lda;
            public deviceptr<float2> x;
            public int incx;
            public deviceptr<float2> beta;
            public deviceptr<float2> y;
            public int incy;

            internal CgemvDeviceBuffers(Alea.cuBLAS.Blas blas, Operation trans,
                int m, int n, deviceptr<float2> alpha,
                deviceptr<float2> matrixA, int lda, deviceptr<float2> x,
                int incx, deviceptr<float2> beta,
                deviceptr<float2> y, int incy)
            {
                @this = blas;
                this.trans = trans;
                this.m = m;
                this.n = n;
                this.alpha = alpha;
                MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // Mode read from embedded data at another fixed offset before the device pointers
                // are passed on.
                this.@this.SetPointerMode((PointerMode) EmbeddedData.ReadInt32(0xab18));
                Interop.cublasSafeCall(Interop.cublasCgemv(this.@this.handle, this.trans, this.m, this.n, (float2*) this.alpha.handle,
                    (float2*) this.MatrixA.handle, this.lda, (float2*) this.x.handle, this.incx, (float2*) this.beta.handle, (float2*) this.y.handle,
                    this.incy));
                return null;
            }
        }

        /// <summary>
        /// Complex single-precision gemv where alpha and beta arrive in ref cells but are staged in
        /// the Blas object's host scalar buffer instead of stack locals.
        /// </summary>
        [Serializable]
        internal class CgemvScalarRefs : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public Operation trans;
            public int m;
            public int n;
            public deviceptr<float2> MatrixA;
            public int lda;
            public deviceptr<float2> x;
            public int incx;
            public deviceptr<float2> y;
            public int incy;
            public FSharpRef<float2> alpha;
            public FSharpRef<float2> beta;

            internal CgemvScalarRefs(Alea.cuBLAS.Blas blas, Operation trans,
                int m, int n, deviceptr<float2> matrixA,
                int lda, deviceptr<float2> x, int incx,
                deviceptr<float2> y, int incy,
                FSharpRef<float2> alpha, FSharpRef<float2> beta)
            {
                @this = blas;
                this.trans = trans;
                this.m = m;
                this.n = n;
                MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
                this.beta = beta;
            }

            public override unsafe Unit Invoke(Unit unit)
            {
                // alpha and beta are stored into the shared buffer hostScalarBufferComplexF at
                // slots whose indexes are read from embedded data; that buffer belongs to the Blas
                // object, so other closures on the same object can also write to it.
                this.@this.hostScalarBufferComplexF.Value[
                    EmbeddedData.ReadInt32(0xab1c)] = this.alpha.contents;
                this.@this.hostScalarBufferComplexF.Value[
                    EmbeddedData.ReadInt32(0xab20)] = this.beta.contents;
                // The mode is set only after both scalars are stored; its value also comes from
                // embedded data.
                this.@this.SetPointerMode((PointerMode) EmbeddedData.ReadInt32(
                    0xab24));
                // Each argument is copied into a local in call order before cublasCgemv is called.
                var handle = this.@this.handle;
                var trans = this.trans;
                var m = this.m;
                var n = this.n;
                // Takes the address of one slot of the shared buffer, with the slot index from
                // embedded data, and uses it as the alpha pointer for the call.
                var ptr = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(
                    EmbeddedData.ReadInt32(0xab28));
                var handle2 = ptr.handle;
                var handle3 = this.MatrixA.handle;
                var lda = this.lda;
                var handle4 = this.x.handle;
                var incx = this.incx;
                // The same variable is reused for a second slot address, which becomes the beta
                // pointer, so the alpha address has to be saved in handle2 first.
                ptr = this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(
                    EmbeddedData.ReadInt32(0xab2c));
                // Reads A, x and the current y from the device and writes the result into y; the
                // scalar buffer slots are only read.
                Interop.cublasSafeCall(Interop.cublasCgemv(handle, trans, m, n, (float2*) handle2, (float2*) handle3, lda,
                    (float2*) handle4, incx, (float2*) ptr.handle, (float2*) this.y.handle, this.incy));
                return null;
            }
        }

        [Serializable]
        internal partial class ZgemvDeviceBuffers : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Double-precision complex gemv operands, all as device pointers, mirroring
            /// CgemvDeviceBuffers with double2 elements.
            /// </summary>
            public Alea.cuBLAS.Blas @this;
            public Operation trans;
            public int m;
            public int n;
            public deviceptr<double2> alpha;
            public deviceptr<double2> MatrixA;
            public int lda;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> beta;
            public deviceptr<double2> y;
            public int incy;

            /// <summary>
            /// Like the other constructors, it only records the arguments; no cuBLAS call is made
            /// until the closure is invoked.
            /// </summary>
            internal ZgemvDeviceBuffers(Alea.cuBLAS.Blas blas, Operation trans,
                int m, int n, deviceptr<double2> alpha,
                deviceptr<double2> matrixA, int lda, deviceptr<double2> x,
                int incx, deviceptr<double2> beta,
                deviceptr<double2> y, int incy)
            {
                @this = blas;
                this.trans = trans;
                this.m = m;
                this.n = n;
                this.alpha = alpha;
                MatrixA = matrixA;
                this.lda = lda;
                this.x = x;
                this.incx = incx;
                this.beta = beta;
                this.y = y;
                this.incy = incy;
            }
        }
    }
}
