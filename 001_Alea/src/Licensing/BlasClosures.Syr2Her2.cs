/*
 * Wraps the cuBLAS symmetric and Hermitian rank-2 updates as F# unit-to-unit closures over float,
 * double and single- and double-precision complex data. The syr2 routines compute A = alpha*x*y^T
 * + alpha*y*x^T + A, and the her2 routines compute A = alpha*x*y^H + conj(alpha)*y*x^H + A. A
 * constructor captures the Blas object, triangle selector, size, strides, leading dimension and
 * operand pointers, and nothing runs until Invoke. Invoke sets the pointer mode on the Blas
 * object, calls the native routine and passes its status to cublasSafeCall. The plain variants
 * take alpha as a pointer, while the Scalar variants hold it in an FSharpRef that is read only at
 * Invoke time; because the mode stays set on the shared Blas object after a call, the Invoke
 * methods set it afresh rather than relying on an earlier call.
 */
using System;
using Microsoft.FSharp.Core;
using Alea.cuBLAS;
using Alea;

namespace Licensing {
  internal static partial class BlasClosures {
    internal partial class Ssyr2Closure : FSharpFunc<Unit, Unit>
    {
      /// <summary>
      /// Only stores its arguments, so bad sizes or pointers surface only when Invoke calls the
      /// library. a is kept in Matrix, and in cuBLAS column-major order element (i, j) sits at
      /// offset i + j*lda; with n = 3 and lda = 4, element (2, 1) is at 2 + 1*4 = 6, which is why
      /// lda must be at least n.
      /// </summary>
      internal Ssyr2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float> alpha, Alea.deviceptr<float> x, int incx, Alea.deviceptr<float> y, int incy, Alea.deviceptr<float> a, int lda)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.alpha = alpha;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        Matrix = a;
        this.lda = lda;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        // The pointer mode is read from embedded data and set before the call because it tells
        // cuBLAS how to interpret the alpha pointer handed over on the next line.
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44328)));
        // Only the triangle chosen by uplo is read and updated, and the other triangle of Matrix
        // is left as it was. x and y are stepped by incx and incy, so with n = 3 and incx = 2 the
        // elements used are x[0], x[2] and x[4].
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasSsyr2(@this.handle, uplo, n, (float*)alpha.handle, (float*)x.handle, incx, (float*)y.handle, incy, (float*)Matrix.handle, lda));
        // F# represents the unit value as null, so returning null is the ordinary unit result.
        return null;
      }
    }
    [Serializable]
    internal class Ssyr2ScalarClosure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      public deviceptr<float> x;
      public int incx;
      public deviceptr<float> y;
      public int incy;
      public deviceptr<float> _A;
      public int lda;
      /// <summary>
      /// alpha is a reference cell rather than a plain value, so a value assigned to the cell after
      /// construction is the one Invoke uses.
      /// </summary>
      public FSharpRef<float> alpha;
      /// <summary>
      /// Argument order differs from the pointer variant: alpha comes last, as an FSharpRef, and is
      /// only stored here.
      /// </summary>
      internal Ssyr2ScalarClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float> x, int incx, Alea.deviceptr<float> y, int incy, Alea.deviceptr<float> a, int lda, Microsoft.FSharp.Core.FSharpRef<float> alpha)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
        this.alpha = alpha;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Copying the contents into a local gives an addressable value whose address stays
            // valid only for the duration of the call. That is enough because, in host pointer
            // mode, the library reads alpha before returning.
            float alphaValue = this.alpha.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSsyr2(this.@this.handle, this.uplo, this.n, &alphaValue, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy, (float*)this._A.handle, this.lda));
            return null;
        }
    }
    [Serializable]
    internal class Dsyr2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      /// <summary>
      /// alpha is passed to the library as a raw pointer, so the memory it refers to must agree
      /// with the pointer mode set in Invoke.
      /// </summary>
      public deviceptr<double> alpha;
      public deviceptr<double> x;
      public int incx;
      public deviceptr<double> y;
      public int incy;
      public deviceptr<double> _A;
      public int lda;
      internal Dsyr2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double> alpha, Alea.deviceptr<double> x, int incx, Alea.deviceptr<double> y, int incy, Alea.deviceptr<double> a, int lda)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.alpha = alpha;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44336)));
        // The handles are reinterpreted as double* with no conversion, so the device buffers must
        // already hold doubles laid out with the given strides and lda.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDsyr2(@this.handle, uplo, n, (double*)alpha.handle, (double*)x.handle, incx, (double*)y.handle, incy, (double*)_A.handle, lda));
        return null;
      }
    }
    [Serializable]
    internal class Dsyr2ScalarClosure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      public deviceptr<double> x;
      public int incx;
      public deviceptr<double> y;
      public int incy;
      public deviceptr<double> _A;
      public int lda;
      public FSharpRef<double> alpha;
      internal Dsyr2ScalarClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double> x, int incx, Alea.deviceptr<double> y, int incy, Alea.deviceptr<double> a, int lda, Microsoft.FSharp.Core.FSharpRef<double> alpha)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
        this.alpha = alpha;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // The cell is read here, at call time, so repeated Invoke calls pick up whatever value
            // the cell holds at each call.
            double alphaValue = this.alpha.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDsyr2(this.@this.handle, this.uplo, this.n, &alphaValue, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy, (double*)this._A.handle, this.lda));
            return null;
        }
    }
    [Serializable]
    internal class Csyr2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      /// <summary>
      /// float2 holds the real and imaginary parts of a single-precision complex number, matching
      /// the two-float layout cuBLAS expects for complex scalars and arrays.
      /// </summary>
      public deviceptr<float2> alpha;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public deviceptr<float2> _A;
      public int lda;
      internal Csyr2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float2> alpha, Alea.deviceptr<float2> x, int incx, Alea.deviceptr<float2> y, int incy, Alea.deviceptr<float2> a, int lda)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.alpha = alpha;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44344)));
        // cublasCsyr2 performs the complex symmetric update, which adds y*x^T without conjugating
        // x or y, unlike the her2 closures further down.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCsyr2(@this.handle, uplo, n, (float2*)alpha.handle, (float2*)x.handle, incx, (float2*)y.handle, incy, (float2*)_A.handle, lda));
        return null;
      }
    }
    [Serializable]
    internal class Csyr2ScalarClosure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public deviceptr<float2> _A;
      public int lda;
      public FSharpRef<float2> alpha;
      internal Csyr2ScalarClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float2> x, int incx, Alea.deviceptr<float2> y, int incy, Alea.deviceptr<float2> a, int lda, Microsoft.FSharp.Core.FSharpRef<float2> alpha)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
        this.alpha = alpha;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        // Unlike the real Scalar closures, the complex value is staged in a buffer owned by the
        // Blas object rather than in a local. The slot index comes from embedded data, and this
        // write has to come before the call because the library reads alpha from that slot.
        @this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44348)] = alpha.contents;
        // The pointer mode comes from embedded data and has to match the memory that holds the
        // buffer slot passed below.
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44352)));
        // The slot address is obtained through Ptr with an index read from embedded data. It must
        // name the same slot written two lines above for the library to see this closure's alpha.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCsyr2(@this.handle, uplo, n, (float2*)@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44356)).handle, (float2*)x.handle, incx, (float2*)y.handle, incy, (float2*)_A.handle, lda));
        return null;
      }
    }
    [Serializable]
    internal class Zsyr2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      /// <summary>
      /// double2 holds a double-precision complex number as two doubles, the layout cublasZsyr2
      /// takes for alpha, x, y and the matrix.
      /// </summary>
      public deviceptr<double2> alpha;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double2> y;
      public int incy;
      public deviceptr<double2> _A;
      public int lda;
      internal Zsyr2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double2> alpha, Alea.deviceptr<double2> x, int incx, Alea.deviceptr<double2> y, int incy, Alea.deviceptr<double2> a, int lda)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.alpha = alpha;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44360)));
        // As with the single-precision complex variant, this is the symmetric update, so the
        // selected triangle, diagonal included, may take complex values.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZsyr2(@this.handle, uplo, n, (double2*)alpha.handle, (double2*)x.handle, incx, (double2*)y.handle, incy, (double2*)_A.handle, lda));
        return null;
      }
    }
    [Serializable]
    internal class Zsyr2ScalarClosure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double2> y;
      public int incy;
      public deviceptr<double2> _A;
      public int lda;
      public FSharpRef<double2> alpha;
      internal Zsyr2ScalarClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double2> x, int incx, Alea.deviceptr<double2> y, int incy, Alea.deviceptr<double2> a, int lda, Microsoft.FSharp.Core.FSharpRef<double2> alpha)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
        this.alpha = alpha;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        // This stages alpha in the Blas object's double-complex buffer, which is separate from the
        // single-complex buffer used by the float2 closures, so the two precisions never share a
        // slot.
        @this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44364)] = alpha.contents;
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44368)));
        // The update is written into _A in place, and the only result returned is unit.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZsyr2(@this.handle, uplo, n, (double2*)@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44372)).handle, (double2*)x.handle, incx, (double2*)y.handle, incy, (double2*)_A.handle, lda));
        return null;
      }
    }
    [Serializable]
    internal class Cher2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      public deviceptr<float2> alpha;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public deviceptr<float2> _A;
      public int lda;
      internal Cher2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float2> alpha, Alea.deviceptr<float2> x, int incx, Alea.deviceptr<float2> y, int incy, Alea.deviceptr<float2> a, int lda)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.alpha = alpha;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44376)));
        // cublasCher2 performs the Hermitian update: the second term uses conj(alpha) and the
        // conjugate transpose, so the result stays Hermitian and the imaginary parts of the
        // diagonal are set to zero.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCher2(@this.handle, uplo, n, (float2*)alpha.handle, (float2*)x.handle, incx, (float2*)y.handle, incy, (float2*)_A.handle, lda));
        return null;
      }
    }
    [Serializable]
    internal class Cher2ScalarClosure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public deviceptr<float2> _A;
      public int lda;
      /// <summary>
      /// alpha may be complex. Its conjugate multiplies the y*x^H term, so a real alpha reduces the
      /// update to alpha*(x*y^H + y*x^H) + A.
      /// </summary>
      public FSharpRef<float2> alpha;
      internal Cher2ScalarClosure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<float2> x, int incx, Alea.deviceptr<float2> y, int incy, Alea.deviceptr<float2> a, int lda, Microsoft.FSharp.Core.FSharpRef<float2> alpha)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
        this.alpha = alpha;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        // This shares hostScalarBufferComplexF with Csyr2ScalarClosure. The write and the call
        // happen back to back here, so the slot holds this closure's alpha when the library reads
        // it.
        @this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44380)] = alpha.contents;
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44384)));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCher2(@this.handle, uplo, n, (float2*)@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44388)).handle, (float2*)x.handle, incx, (float2*)y.handle, incy, (float2*)_A.handle, lda));
        return null;
      }
    }
    [Serializable]
    internal class Zher2Closure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      /// <summary>
      /// alpha is a pointer handed straight to cublasZher2 and interpreted under the pointer mode
      /// set in Invoke.
      /// </summary>
      public deviceptr<double2> alpha;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double2> y;
      public int incy;
      public deviceptr<double2> _A;
      public int lda;
      internal Zher2Closure(Alea.cuBLAS.Blas blas, Alea.cuBLAS.FillMode uplo, int n, Alea.deviceptr<double2> alpha, Alea.deviceptr<double2> x, int incx, Alea.deviceptr<double2> y, int incy, Alea.deviceptr<double2> a, int lda)
      {
        this.@this = blas;
        this.uplo = uplo;
        this.n = n;
        this.alpha = alpha;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        _A = a;
        this.lda = lda;
      }
      public override unsafe Unit Invoke(Unit unitVar) {
        @this.SetPointerMode((Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44392)));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZher2(@this.handle, uplo, n, (double2*)alpha.handle, (double2*)x.handle, incx, (double2*)y.handle, incy, (double2*)_A.handle, lda));
        return null;
      }
    }
    [Serializable]
    internal partial class Zher2ScalarClosure : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double2> y;
      public int incy;
      /// <summary>
      /// The matrix operand is held as MatrixA, not _A as in the other double-complex closures, so
      /// code that reads this field must use this name.
      /// </summary>
      public deviceptr<double2> MatrixA;
      public int lda;
      /// <summary>
      /// alpha is a reference cell whose contents are taken when the closure runs, as in the other
      /// Scalar closures.
      /// </summary>
      public FSharpRef<double2> alpha;
    }
  }
}
