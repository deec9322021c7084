/*
 * Wraps single cuBLAS level-1 vector operations as F# unit-to-unit functions: scaling a complex
 * vector by a real factor, axpy, copy and swap. Each constructor only stores a Blas object, a
 * length, device vector pointers and their strides, and no GPU work happens until Invoke runs. The
 * Blas instance is the shared state: each Invoke here issues its call on that instance's handle.
 * The scaling and axpy closures call its SetPointerMode before their cuBLAS call. Closures named
 * HostAlpha keep alpha in an F# ref cell and read it only when invoked, so a value assigned after
 * construction is the one used.
 */
namespace Licensing
{
    using System;
    using Microsoft.FSharp.Core;
    using Alea;
    using Alea.cuBLAS;

    internal static partial class BlasClosures
    {
        internal partial class ScaleDoubleComplex : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Stores the arguments without checking them. alpha is a device pointer to one real
            /// double, while x points to double2 elements that each hold one complex value.
            /// </summary>
            internal ScaleDoubleComplex(Alea.cuBLAS.Blas blas, int n, deviceptr<double> alpha, deviceptr<double2> x, int incx) : base()
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
            }
            /// <summary>
            /// Runs cublasZdscal, which multiplies n elements of x in place by the real value at
            /// alpha; with n 3 and incx 2 it scales x[0], x[2] and x[4]. The pointer mode is set
            /// first from a value held in embedded data, because cuBLAS uses the handle's mode to
            /// decide how to treat the alpha address.
            /// </summary>
            public override unsafe Unit Invoke(Unit unit)
            {
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43472));
                Interop.cublasSafeCall(Interop.cublasZdscal(this.@this.handle, this.n, (double*)this.alpha.handle, (double2*)this.x.handle, this.incx));
                return null;
            }
        }

        /// <summary>
        /// Same scaling as ScaleDoubleComplex, but the real factor sits in a host-side ref cell
        /// instead of device memory.
        /// </summary>
        [Serializable]
        internal class ScaleDoubleComplexHostAlpha : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            /// <summary>
            /// Read only inside Invoke, so a value assigned to this cell between construction and
            /// invocation is the factor that gets applied.
            /// </summary>
            public FSharpRef<double> alpha;
            internal ScaleDoubleComplexHostAlpha(Alea.cuBLAS.Blas blas, int n, deviceptr<double2> x, int incx, FSharpRef<double> alpha) : base()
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
                // Copies the cell's current value into a stack local so its address can be taken
                // with &; a local needs no pinning, unlike a field of the heap-allocated ref cell.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZdscal(this.@this.handle, this.n, &alphaValue, (global::Alea.double2*)this.x.handle, this.incx));
                return null;
            }
        }

        /// <summary>
        /// Deferred single-precision axpy, y = alpha * x + y, with alpha read through a device
        /// pointer; x is only read and y is updated in place.
        /// </summary>
        [Serializable]
        internal class AxpySingle : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            /// <summary>
            /// Device pointer to a single float; its raw address is handed to cuBLAS unchanged.
            /// </summary>
            public deviceptr<float> alpha;
            public deviceptr<float> x;
            public int incx;
            public deviceptr<float> y;
            /// <summary>
            /// Stride between the y elements that are used, with the same meaning as incx for x.
            /// </summary>
            public int incy;
            internal AxpySingle(Alea.cuBLAS.Blas blas, int n, deviceptr<float> alpha, deviceptr<float> x, int incx, deviceptr<float> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                // Sets the handle's pointer mode from a value held in embedded data. This must
                // come before the call, because that mode decides how cuBLAS reads the alpha
                // pointer.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43480));
                // With n 2, incx 1, incy 3 and alpha 2, y[0] becomes 2*x[0]+y[0] and y[3] becomes
                // 2*x[1]+y[3], while y[1] and y[2] are left alone.
                Interop.cublasSafeCall(Interop.cublasSaxpy(this.@this.handle, this.n, (float*)this.alpha.handle, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Host-scalar form of AxpySingle. Its constructor takes alpha last, after the vectors and
        /// strides, unlike the device form, where alpha comes second.
        /// </summary>
        [Serializable]
        internal class AxpySingleHostAlpha : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<float> x;
            public int incx;
            public deviceptr<float> y;
            public int incy;
            public FSharpRef<float> alpha;
            internal AxpySingleHostAlpha(Alea.cuBLAS.Blas blas, int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy, FSharpRef<float> alpha) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // Reading contents here rather than in the constructor means the cell's value at
                // call time is what scales x.
                float alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSaxpy(this.@this.handle, this.n, &alphaValue, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-precision counterpart of AxpySingle, differing only in element type and in using
        /// cublasDaxpy.
        /// </summary>
        [Serializable]
        internal class AxpyDouble : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double> alpha;
            public deviceptr<double> x;
            public int incx;
            public deviceptr<double> y;
            public int incy;
            internal AxpyDouble(Alea.cuBLAS.Blas blas, int n, deviceptr<double> alpha, deviceptr<double> x, int incx, deviceptr<double> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                // Reads the mode from its own embedded offset, distinct from the one the
                // single-precision closure uses, before passing the device alpha address.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43488));
                Interop.cublasSafeCall(Interop.cublasDaxpy(this.@this.handle, this.n, (double*)this.alpha.handle, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-precision axpy with a host-side alpha, following the same steps as
        /// AxpySingleHostAlpha.
        /// </summary>
        [Serializable]
        internal class AxpyDoubleHostAlpha : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double> x;
            public int incx;
            public deviceptr<double> y;
            public int incy;
            public FSharpRef<double> alpha;
            internal AxpyDoubleHostAlpha(Alea.cuBLAS.Blas blas, int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy, FSharpRef<double> alpha) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
            }

            /// <summary>
            /// The library reads the scalars from host memory here, so the pointer mode is set to match
            /// just before the call.
            /// </summary>
            public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
            {
                // The local copy fixes the factor for this one call; later writes to the cell only
                // affect later invocations.
                double alphaValue = this.alpha.contents;
                this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
                global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDaxpy(this.@this.handle, this.n, &alphaValue, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Complex single-precision axpy. Each float2 holds one complex value as a real and
        /// imaginary pair, so alpha, x and y all carry complex elements.
        /// </summary>
        [Serializable]
        internal class AxpyComplexSingle : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<float2> alpha;
            public deviceptr<float2> x;
            public int incx;
            public deviceptr<float2> y;
            public int incy;
            internal AxpyComplexSingle(Alea.cuBLAS.Blas blas, int n, deviceptr<float2> alpha, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                // Sets the pointer mode from embedded data, then passes alpha's device address
                // straight to cublasCaxpy.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43496));
                Interop.cublasSafeCall(Interop.cublasCaxpy(this.@this.handle, this.n, (float2*)this.alpha.handle, (float2*)this.x.handle, this.incx, (float2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Complex single axpy with alpha in a host ref cell. Unlike the real host variants, it
        /// does not pass a stack address; it stages the value in a scalar buffer owned by the Blas
        /// instance.
        /// </summary>
        [Serializable]
        internal class AxpyComplexSingleHostAlpha : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<float2> x;
            public int incx;
            public deviceptr<float2> y;
            public int incy;
            public FSharpRef<float2> alpha;
            internal AxpyComplexSingleHostAlpha(Alea.cuBLAS.Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy, FSharpRef<float2> alpha) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                // Writes the current alpha into the Blas object's complex-float scalar buffer at
                // an index read from embedded data. This write has to come before the call so that
                // cuBLAS sees the current value. Every closure built on this Blas instance shares
                // that buffer.
                this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43500)] = this.alpha.contents;
                // Sets the mode from embedded data after staging alpha and before the cuBLAS call.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43504));
                // Passes the buffer element at an embedded index as alpha. That index must name
                // the slot written two lines above, or cuBLAS would read a stale scalar.
                Interop.cublasSafeCall(Interop.cublasCaxpy(this.@this.handle, this.n, (float2*)(this.@this.hostScalarBufferComplexF.Value.Ptr).Ptr(EmbeddedData.ReadInt32(43508)).handle, (float2*)this.x.handle, this.incx, (float2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Complex double-precision axpy with alpha in device memory; double2 elements each hold
        /// one complex value.
        /// </summary>
        [Serializable]
        internal class AxpyComplexDouble : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double2> alpha;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> y;
            public int incy;
            internal AxpyComplexDouble(Alea.cuBLAS.Blas blas, int n, deviceptr<double2> alpha, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.alpha = alpha;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                // Sets the mode from embedded data, then hands alpha's device address to
                // cublasZaxpy.
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43512));
                Interop.cublasSafeCall(Interop.cublasZaxpy(this.@this.handle, this.n, (double2*)this.alpha.handle, (double2*)this.x.handle, this.incx, (double2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Complex double axpy whose alpha is staged through the Blas object's complex-double
        /// scalar buffer, mirroring AxpyComplexSingleHostAlpha.
        /// </summary>
        [Serializable]
        internal class AxpyComplexDoubleHostAlpha : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> y;
            public int incy;
            public FSharpRef<double2> alpha;
            internal AxpyComplexDoubleHostAlpha(Alea.cuBLAS.Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy, FSharpRef<double2> alpha) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
                this.alpha = alpha;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                // Copies the cell's value into the shared complex-double buffer first, so the call
                // reads the value current at Invoke time.
                this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43516)] = this.alpha.contents;
                this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43520));
                // The element index used here must match the one written above for the staged
                // alpha to be the one applied.
                Interop.cublasSafeCall(Interop.cublasZaxpy(this.@this.handle, this.n, (double2*)(this.@this.hostScalarBufferComplexD.Value.Ptr).Ptr(EmbeddedData.ReadInt32(43524)).handle, (double2*)this.x.handle, this.incx, (double2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Deferred cublasScopy, which overwrites n strided elements of y with those of x. It takes
        /// no scalar, so its Invoke leaves the pointer mode alone.
        /// </summary>
        [Serializable]
        internal class CopySingle : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<float> x;
            public int incx;
            public deviceptr<float> y;
            public int incy;
            internal CopySingle(Alea.cuBLAS.Blas blas, int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                // With n 3, incx 1 and incy 2, x[0], x[1] and x[2] land in y[0], y[2] and y[4],
                // and y[1] and y[3] keep their old values.
                Interop.cublasSafeCall(Interop.cublasScopy(this.@this.handle, this.n, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-precision copy with the same stride rules as CopySingle.
        /// </summary>
        [Serializable]
        internal class CopyDouble : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double> x;
            public int incx;
            public deviceptr<double> y;
            public int incy;
            internal CopyDouble(Alea.cuBLAS.Blas blas, int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                Interop.cublasSafeCall(Interop.cublasDcopy(this.@this.handle, this.n, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Copy for float2 vectors, moving whole complex values element by element.
        /// </summary>
        [Serializable]
        internal class CopyComplexSingle : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<float2> x;
            public int incx;
            public deviceptr<float2> y;
            public int incy;
            internal CopyComplexSingle(Alea.cuBLAS.Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                Interop.cublasSafeCall(Interop.cublasCcopy(this.@this.handle, this.n, (float2*)this.x.handle, this.incx, (float2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Copy for double2 vectors. Like the other copies, it needs no scalar and sets no pointer
        /// mode.
        /// </summary>
        [Serializable]
        internal class CopyComplexDouble : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> y;
            public int incy;
            internal CopyComplexDouble(Alea.cuBLAS.Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                Interop.cublasSafeCall(Interop.cublasZcopy(this.@this.handle, this.n, (double2*)this.x.handle, this.incx, (double2*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Deferred cublasSswap, which exchanges n strided elements of x and y in place, so both
        /// vectors are written.
        /// </summary>
        [Serializable]
        internal class SwapSingle : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<float> x;
            public int incx;
            public deviceptr<float> y;
            public int incy;
            internal SwapSingle(Alea.cuBLAS.Blas blas, int n, deviceptr<float> x, int incx, deviceptr<float> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                // With n 2, incx 1 and incy 2, x[0] and y[0] trade values, then x[1] and y[2] do.
                Interop.cublasSafeCall(Interop.cublasSswap(this.@this.handle, this.n, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Double-precision swap with the same pairing of strided elements as SwapSingle.
        /// </summary>
        [Serializable]
        internal class SwapDouble : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double> x;
            public int incx;
            public deviceptr<double> y;
            public int incy;
            internal SwapDouble(Alea.cuBLAS.Blas blas, int n, deviceptr<double> x, int incx, deviceptr<double> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                Interop.cublasSafeCall(Interop.cublasDswap(this.@this.handle, this.n, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy));
                return null;
            }
        }

        /// <summary>
        /// Swap for float2 vectors; each exchanged element is a whole complex value.
        /// </summary>
        [Serializable]
        internal class SwapComplexSingle : FSharpFunc<Unit, Unit>
        {
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<float2> x;
            public int incx;
            public deviceptr<float2> y;
            public int incy;
            internal SwapComplexSingle(Alea.cuBLAS.Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float2> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
            public override unsafe Unit Invoke(Unit unit)
            {
                Interop.cublasSafeCall(Interop.cublasCswap(this.@this.handle, this.n, (float2*)this.x.handle, this.incx, (float2*)this.y.handle, this.incy));
                return null;
            }
        }

        [Serializable]
        internal partial class ComplexDoubleSwap : FSharpFunc<Unit, Unit>
        {
            /// <summary>
            /// Holds the handle owner, length, double2 vectors and strides, laid out like the other
            /// swap closures.
            /// </summary>
            public Alea.cuBLAS.Blas @this;
            public int n;
            public deviceptr<double2> x;
            public int incx;
            public deviceptr<double2> y;
            public int incy;
            /// <summary>
            /// Only stores its arguments; nothing is sent to the GPU at construction.
            /// </summary>
            internal ComplexDoubleSwap(Alea.cuBLAS.Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<double2> y, int incy) : base()
            {
                this.@this = blas;
                this.n = n;
                this.x = x;
                this.incx = incx;
                this.y = y;
                this.incy = incy;
            }
        }
    }
}
