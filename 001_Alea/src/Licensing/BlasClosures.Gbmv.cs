/*
 * Wraps single cuBLAS gemv and gbmv calls (complex single, real and complex double) as F# closures
 * from unit to unit, so that one matrix-vector product can be built now and run later. Each class
 * stores a Blas object and every call argument in public fields, set by its constructor. Its
 * Invoke sets the pointer mode on that Blas object, makes one interop call and passes the returned
 * status to cublasSafeCall. The classes differ in how alpha and beta reach the library: as device
 * pointers captured at construction, or as F# reference cells read only when Invoke runs.
 */
#pragma warning disable 109
namespace Licensing {
  using Cublas = Alea.cuBLAS;
  using Gpu = Alea;
  using FSharpCore = Microsoft.FSharp.Core;

   #pragma warning restore 109
  internal static partial class BlasClosures {
    internal partial class ZgemvDeviceBuffers
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      /// <summary>
      /// Passes the alpha and beta handles straight to cublasZgemv as double2 pointers, so the
      /// scalars are read from wherever those handles point. The pointer mode is set on the shared
      /// Blas object just before the call, because the mode is state of that object and another
      /// closure may have changed it.
      /// </summary>
      public override unsafe FSharpCore.Unit Invoke(FSharpCore.Unit unit) {
        this.@this.SetPointerMode((Cublas.PointerMode)EmbeddedData.ReadInt32(43824));
        Cublas.Interop.cublasSafeCall(Cublas.Interop.cublasZgemv(this.@this.handle,trans,m,n,((Gpu.double2*)alpha.handle),((Gpu.double2*)MatrixA.handle),lda,((Gpu.double2*)x.handle),incx,((Gpu.double2*)beta.handle),((Gpu.double2*)y.handle),incy));
        // F# represents the unit value as null in compiled code, so returning null is how this
        // closure yields unit.
        return null;
      }
    }
    
    /// <summary>
    /// Complex double gemv whose alpha and beta arrive as F# reference cells rather than pointers.
    /// Invoke copies their current values into the Blas object's complex double host scalar buffer
    /// and hands the library pointers into that buffer.
    /// </summary>
    [System.Serializable]
    internal class ZgemvDoubleComplexDeviceScalars
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      public Gpu.deviceptr<Gpu.double2> _A;
      public int lda;
      public Gpu.deviceptr<Gpu.double2> x;
      public int incx;
      public Gpu.deviceptr<Gpu.double2> y;
      public int incy;
      /// <summary>
      /// Only the reference cells are stored here, not their values, so a value assigned to alpha
      /// or beta after construction is still used if it happens before Invoke.
      /// </summary>
      public FSharpCore.FSharpRef<Gpu.double2> alpha;
      public FSharpCore.FSharpRef<Gpu.double2> beta;
      internal ZgemvDoubleComplexDeviceScalars(Cublas.Blas blas,Cublas.Operation trans,int m,int n,Gpu.deviceptr<Gpu.double2> a,int lda,Gpu.deviceptr<Gpu.double2> x,int incx,Gpu.deviceptr<Gpu.double2> y,int incy,FSharpCore.FSharpRef<Gpu.double2> alpha,FSharpCore.FSharpRef<Gpu.double2> beta) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this._A = a;
        this.lda = lda;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        this.alpha = alpha;
        this.beta = beta;
      }
      public override unsafe FSharpCore.Unit Invoke(FSharpCore.Unit unit) {
        // The scalars are copied into the buffer on every invocation rather than at construction,
        // which is what makes later changes to the reference cells take effect. The slot indices
        // for alpha and beta are read from embedded data.
        this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43828)] = this.alpha.contents;
        this.@this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(43832)] = this.beta.contents;
        this.@this.SetPointerMode((Cublas.PointerMode)EmbeddedData.ReadInt32(43836));
        // The alpha and beta arguments are addresses into the same host scalar buffer, taken at
        // indices read from embedded data. The library therefore reads whatever those slots hold
        // when the call runs. y is overwritten with alpha times op(A) times x plus beta times y.
        Cublas.Interop.cublasSafeCall(Cublas.Interop.cublasZgemv(this.@this.handle,this.trans,this.m,this.n,((Gpu.double2*)this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43840)).handle),((Gpu.double2*)this._A.handle),this.lda,((Gpu.double2*)this.x.handle),this.incx,((Gpu.double2*)this.@this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43844)).handle),((Gpu.double2*)this.y.handle),this.incy));
        return null;
      }
    }
    
    /// <summary>
    /// Single-precision banded matrix-vector product whose alpha and beta are device pointers
    /// stored at construction. Invoke forwards every field unchanged to cublasSgbmv.
    /// </summary>
    [System.Serializable]
    internal class SgbmvSingle
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      /// <summary>
      /// kl and ku count the sub-diagonals and super-diagonals held in band storage. In BLAS band
      /// layout, element A[i,j] (zero-based) sits in row ku+i-j of column j. For example, with kl=1
      /// and ku=2, A[3,2] is stored in row 3 of column 2.
      /// </summary>
      public int kl;
      public int ku;
      public Gpu.deviceptr<float> alpha;
      public Gpu.deviceptr<float> _A;
      /// <summary>
      /// For band storage the library needs lda to be at least kl+ku+1; with kl=1 and ku=2 that is
      /// at least 4 rows per stored column.
      /// </summary>
      public int lda;
      public Gpu.deviceptr<float> x;
      public int incx;
      public Gpu.deviceptr<float> beta;
      public Gpu.deviceptr<float> y;
      public int incy;
      internal SgbmvSingle(Cublas.Blas blas,Cublas.Operation trans,int m,int n,int kl,int ku,Gpu.deviceptr<float> alpha,Gpu.deviceptr<float> a,int lda,Gpu.deviceptr<float> x,int incx,Gpu.deviceptr<float> beta,Gpu.deviceptr<float> y,int incy) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this.kl = kl;
        this.ku = ku;
        this.alpha = alpha;
        this._A = a;
        this.lda = lda;
        this.x = x;
        this.incx = incx;
        this.beta = beta;
        this.y = y;
        this.incy = incy;
      }
      public override unsafe FSharpCore.Unit Invoke(FSharpCore.Unit unit) {
        // The mode value comes from embedded data, and it is applied to the shared Blas object
        // right before the call so that the library reads alpha and beta the way this class passes
        // them.
        this.@this.SetPointerMode((Cublas.PointerMode)EmbeddedData.ReadInt32(43848));
        // When trans is no-transpose, x is read as n elements and m elements of y are updated;
        // otherwise the two lengths swap. The status code goes to cublasSafeCall rather than being
        // returned.
        Cublas.Interop.cublasSafeCall(Cublas.Interop.cublasSgbmv(this.@this.handle,this.trans,this.m,this.n,this.kl,this.ku,((float*)this.alpha.handle),((float*)this._A.handle),this.lda,((float*)this.x.handle),this.incx,((float*)this.beta.handle),((float*)this.y.handle),this.incy));
        return null;
      }
    }
    
    [System.Serializable]
    internal partial class SgbmvSingleArgs
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      public int kl;
      public int ku;
      public Gpu.deviceptr<float> _A;
      public int lda;
      public Gpu.deviceptr<float> x;
      public int incx;
      public Gpu.deviceptr<float> y;
      public int incy;
      /// <summary>
      /// Host-side reference cells; their contents are read in Invoke, not when the closure is
      /// built.
      /// </summary>
      public FSharpCore.FSharpRef<float> alpha;
      public FSharpCore.FSharpRef<float> beta;
      internal SgbmvSingleArgs(Cublas.Blas blas,Cublas.Operation trans,int m,int n,int kl,int ku,Gpu.deviceptr<float> a,int lda,Gpu.deviceptr<float> x,int incx,Gpu.deviceptr<float> y,int incy,FSharpCore.FSharpRef<float> alpha,FSharpCore.FSharpRef<float> beta) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this.kl = kl;
        this.ku = ku;
        this._A = a;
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
            // The values are copied into locals so that their addresses can be taken with the
            // address-of operator; fields of a heap object would need pinning first. In host
            // pointer mode cuBLAS reads these scalars before the call returns, so stack addresses
            // stay valid for as long as they are needed.
            float alphaValue = this.alpha.contents;
            float betaValue = this.beta.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSgbmv(this.@this.handle, this.trans, this.m, this.n, this.kl, this.ku, &alphaValue, (float*)this._A.handle, this.lda, (float*)this.x.handle, this.incx, &betaValue, (float*)this.y.handle, this.incy));
            return null;
        }
    }
    
    /// <summary>
    /// Double-precision counterpart of SgbmvSingle: alpha and beta are device pointers, and the
    /// same band parameters and lda rule apply.
    /// </summary>
    [System.Serializable]
    internal class DgbmvDouble
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      public int kl;
      public int ku;
      public Gpu.deviceptr<double> alpha;
      public Gpu.deviceptr<double> _A;
      public int lda;
      public Gpu.deviceptr<double> x;
      public int incx;
      public Gpu.deviceptr<double> beta;
      public Gpu.deviceptr<double> y;
      public int incy;
      internal DgbmvDouble(Cublas.Blas blas,Cublas.Operation trans,int m,int n,int kl,int ku,Gpu.deviceptr<double> alpha,Gpu.deviceptr<double> a,int lda,Gpu.deviceptr<double> x,int incx,Gpu.deviceptr<double> beta,Gpu.deviceptr<double> y,int incy) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this.kl = kl;
        this.ku = ku;
        this.alpha = alpha;
        this._A = a;
        this.lda = lda;
        this.x = x;
        this.incx = incx;
        this.beta = beta;
        this.y = y;
        this.incy = incy;
      }
      public override unsafe FSharpCore.Unit Invoke(FSharpCore.Unit unit) {
        // Like the other device-pointer variants, the mode value is read from embedded data and
        // set before each call, because the Blas object may be shared.
        this.@this.SetPointerMode((Cublas.PointerMode)EmbeddedData.ReadInt32(43856));
        Cublas.Interop.cublasSafeCall(Cublas.Interop.cublasDgbmv(this.@this.handle,this.trans,this.m,this.n,this.kl,this.ku,((double*)this.alpha.handle),((double*)this._A.handle),this.lda,((double*)this.x.handle),this.incx,((double*)this.beta.handle),((double*)this.y.handle),this.incy));
        return null;
      }
    }
    
    [System.Serializable]
    internal partial class DgbmvDoubleArgs
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      public int kl;
      public int ku;
      public Gpu.deviceptr<double> _A;
      public int lda;
      public Gpu.deviceptr<double> x;
      public int incx;
      public Gpu.deviceptr<double> y;
      public int incy;
      public FSharpCore.FSharpRef<double> alpha;
      public FSharpCore.FSharpRef<double> beta;
      internal DgbmvDoubleArgs(Cublas.Blas blas,Cublas.Operation trans,int m,int n,int kl,int ku,Gpu.deviceptr<double> a,int lda,Gpu.deviceptr<double> x,int incx,Gpu.deviceptr<double> y,int incy,FSharpCore.FSharpRef<double> alpha,FSharpCore.FSharpRef<double> beta) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this.kl = kl;
        this.ku = ku;
        this._A = a;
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
            // Same approach as the single-precision version: the current reference values are
            // copied to stack locals, whose addresses are passed while host pointer mode is
            // active.
            double alphaValue = this.alpha.contents;
            double betaValue = this.beta.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDgbmv(this.@this.handle, this.trans, this.m, this.n, this.kl, this.ku, &alphaValue, (double*)this._A.handle, this.lda, (double*)this.x.handle, this.incx, &betaValue, (double*)this.y.handle, this.incy));
            return null;
        }
    }
    
    /// <summary>
    /// Complex single-precision banded product with device-pointer scalars. Every pointer is cast
    /// to float2, so each element is a real and imaginary pair of floats.
    /// </summary>
    [System.Serializable]
    internal class CgbmvSingleComplex
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      public int kl;
      public int ku;
      public Gpu.deviceptr<Gpu.float2> alpha;
      public Gpu.deviceptr<Gpu.float2> _A;
      public int lda;
      public Gpu.deviceptr<Gpu.float2> x;
      public int incx;
      public Gpu.deviceptr<Gpu.float2> beta;
      public Gpu.deviceptr<Gpu.float2> y;
      public int incy;
      internal CgbmvSingleComplex(Cublas.Blas blas,Cublas.Operation trans,int m,int n,int kl,int ku,Gpu.deviceptr<Gpu.float2> alpha,Gpu.deviceptr<Gpu.float2> a,int lda,Gpu.deviceptr<Gpu.float2> x,int incx,Gpu.deviceptr<Gpu.float2> beta,Gpu.deviceptr<Gpu.float2> y,int incy) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this.kl = kl;
        this.ku = ku;
        this.alpha = alpha;
        this._A = a;
        this.lda = lda;
        this.x = x;
        this.incx = incx;
        this.beta = beta;
        this.y = y;
        this.incy = incy;
      }
      public override unsafe FSharpCore.Unit Invoke(FSharpCore.Unit unit) {
        this.@this.SetPointerMode((Cublas.PointerMode)EmbeddedData.ReadInt32(43864));
        Cublas.Interop.cublasSafeCall(Cublas.Interop.cublasCgbmv(this.@this.handle,this.trans,this.m,this.n,this.kl,this.ku,((Gpu.float2*)this.alpha.handle),((Gpu.float2*)this._A.handle),this.lda,((Gpu.float2*)this.x.handle),this.incx,((Gpu.float2*)this.beta.handle),((Gpu.float2*)this.y.handle),this.incy));
        return null;
      }
    }
    
    /// <summary>
    /// Complex single-precision banded product whose alpha and beta come from reference cells. They
    /// are staged through the Blas object's complex float host scalar buffer rather than stack
    /// locals.
    /// </summary>
    [System.Serializable]
    internal class CgbmvSingleComplexHostScalars
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      public int kl;
      public int ku;
      public Gpu.deviceptr<Gpu.float2> _A;
      public int lda;
      public Gpu.deviceptr<Gpu.float2> x;
      public int incx;
      public Gpu.deviceptr<Gpu.float2> y;
      public int incy;
      public FSharpCore.FSharpRef<Gpu.float2> alpha;
      public FSharpCore.FSharpRef<Gpu.float2> beta;
      internal CgbmvSingleComplexHostScalars(Cublas.Blas blas,Cublas.Operation trans,int m,int n,int kl,int ku,Gpu.deviceptr<Gpu.float2> a,int lda,Gpu.deviceptr<Gpu.float2> x,int incx,Gpu.deviceptr<Gpu.float2> y,int incy,FSharpCore.FSharpRef<Gpu.float2> alpha,FSharpCore.FSharpRef<Gpu.float2> beta) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this.kl = kl;
        this.ku = ku;
        this._A = a;
        this.lda = lda;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        this.alpha = alpha;
        this.beta = beta;
      }
      public override unsafe FSharpCore.Unit Invoke(FSharpCore.Unit unit) {
        // Copies the current reference contents into slots of the complex float buffer, at indices
        // read from embedded data, before the pointer mode is set and the call is made.
        this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43868)] = this.alpha.contents;
        this.@this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(43872)] = this.beta.contents;
        this.@this.SetPointerMode((Cublas.PointerMode)EmbeddedData.ReadInt32(43876));
        // The scalar arguments point into the complex float buffer at indices read from embedded
        // data, so the library reads the slot contents at call time.
        Cublas.Interop.cublasSafeCall(Cublas.Interop.cublasCgbmv(this.@this.handle,this.trans,this.m,this.n,this.kl,this.ku,((Gpu.float2*)this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43880)).handle),((Gpu.float2*)this._A.handle),this.lda,((Gpu.float2*)this.x.handle),this.incx,((Gpu.float2*)this.@this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(43884)).handle),((Gpu.float2*)this.y.handle),this.incy));
        return null;
      }
    }
    
    /// <summary>
    /// Complex double banded product with device-pointer scalars, following the same pattern as the
    /// other device-pointer gbmv variants.
    /// </summary>
    [System.Serializable]
    internal class ZgbmvDoubleComplex
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      public int kl;
      public int ku;
      public Gpu.deviceptr<Gpu.double2> alpha;
      public Gpu.deviceptr<Gpu.double2> _A;
      public int lda;
      public Gpu.deviceptr<Gpu.double2> x;
      public int incx;
      public Gpu.deviceptr<Gpu.double2> beta;
      public Gpu.deviceptr<Gpu.double2> y;
      public int incy;
      internal ZgbmvDoubleComplex(Cublas.Blas blas,Cublas.Operation trans,int m,int n,int kl,int ku,Gpu.deviceptr<Gpu.double2> alpha,Gpu.deviceptr<Gpu.double2> a,int lda,Gpu.deviceptr<Gpu.double2> x,int incx,Gpu.deviceptr<Gpu.double2> beta,Gpu.deviceptr<Gpu.double2> y,int incy) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this.kl = kl;
        this.ku = ku;
        this.alpha = alpha;
        this._A = a;
        this.lda = lda;
        this.x = x;
        this.incx = incx;
        this.beta = beta;
        this.y = y;
        this.incy = incy;
      }
      public override unsafe FSharpCore.Unit Invoke(FSharpCore.Unit unit) {
        // The pointer mode value is read from embedded data and set on the Blas object before the
        // call, so the mode matches these scalar pointers even if another closure changed it.
        this.@this.SetPointerMode((Cublas.PointerMode)EmbeddedData.ReadInt32(43888));
        Cublas.Interop.cublasSafeCall(Cublas.Interop.cublasZgbmv(this.@this.handle,this.trans,this.m,this.n,this.kl,this.ku,((Gpu.double2*)this.alpha.handle),((Gpu.double2*)this._A.handle),this.lda,((Gpu.double2*)this.x.handle),this.incx,((Gpu.double2*)this.beta.handle),((Gpu.double2*)this.y.handle),this.incy));
        return null;
      }
    }
    
    [System.Serializable]
    internal partial class ComplexDoubleBandedMvThunk
    : FSharpCore.FSharpFunc<FSharpCore.Unit,FSharpCore.Unit> {
      /// <summary>
      /// Holds the arguments of a complex double banded product, with alpha and beta as reference
      /// cells instead of device pointers. The constructor only stores the fields.
      /// </summary>
      public Cublas.Blas @this;
      public Cublas.Operation trans;
      public int m;
      public int n;
      public int kl;
      public int ku;
      public Gpu.deviceptr<Gpu.double2> _A;
      public int lda;
      public Gpu.deviceptr<Gpu.double2> x;
      public int incx;
      public Gpu.deviceptr<Gpu.double2> y;
      public int incy;
      public FSharpCore.FSharpRef<Gpu.double2> alpha;
      public FSharpCore.FSharpRef<Gpu.double2> beta;
      internal ComplexDoubleBandedMvThunk(Cublas.Blas blas,Cublas.Operation trans,int m,int n,int kl,int ku,Gpu.deviceptr<Gpu.double2> a,int lda,Gpu.deviceptr<Gpu.double2> x,int incx,Gpu.deviceptr<Gpu.double2> y,int incy,FSharpCore.FSharpRef<Gpu.double2> alpha,FSharpCore.FSharpRef<Gpu.double2> beta) {
        this.@this = blas;
        this.trans = trans;
        this.m = m;
        this.n = n;
        this.kl = kl;
        this.ku = ku;
        this._A = a;
        this.lda = lda;
        this.x = x;
        this.incx = incx;
        this.y = y;
        this.incy = incy;
        this.alpha = alpha;
        this.beta = beta;
      }
    }
  }
}
