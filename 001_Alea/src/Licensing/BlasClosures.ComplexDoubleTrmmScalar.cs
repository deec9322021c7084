/*
 * Wraps a cuBLAS complex double triangular matrix multiply (cublasZtrmm) as an F# unit-to-unit
 * function, so the call can be built now and run later. The constructor only captures arguments.
 * Invoke copies alpha into the owning Blas object's scalar buffer, sets the handle's pointer mode,
 * and passes the address of that buffer slot as alpha. The buffer belongs to the Blas instance, so
 * each Invoke overwrites it.
 */
namespace Licensing
{    
    internal static partial class BlasClosures
    {
      internal partial class ComplexDoubleTrmmScalar : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>
      {
        /// <summary>
        /// alpha is held as an F# ref cell and read only in Invoke, so a value set after
        /// construction is the one used.
        /// </summary>
        internal ComplexDoubleTrmmScalar(global::Alea.cuBLAS.Blas @this, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, global::Alea.cuBLAS.Operation trans, global::Alea.cuBLAS.DiagType diag, int m, int n, global::Alea.deviceptr<global::Alea.double2> _A, int lda, global::Alea.deviceptr<global::Alea.double2> _B, int ldb, global::Alea.deviceptr<global::Alea.double2> _C, int ldc, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha)
        {
          this.@this = @this;
          this.side = side;
          this.uplo = uplo;
          this.trans = trans;
          this.diag = diag;
          this.Rows = m;
          this.Columns = n;
          this.MatrixA = _A;
          this.LeadingDimA = lda;
          this.MatrixB = _B;
          this.LeadingDimB = ldb;
          this.MatrixC = _C;
          this.LeadingDimC = ldc;
          this.alpha = alpha;
        }

        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit arg)
        {
          (this.@this.hostScalarBufferComplexD.Value)[EmbeddedData.ReadInt32(44804)] = alpha.contents;
          // cuBLAS reads the alpha pointer according to the handle's pointer mode, so the mode is
          // set before the call.
          this.@this.SetPointerMode(((global::Alea.cuBLAS.PointerMode)(EmbeddedData.ReadInt32(44808))));
          var handle = this.@this.handle;
          var side = this.side;
          var uplo = this.uplo;
          var trans = this.trans;
          var diag = this.diag;
          var m = this.Rows;
          var n = this.Columns;
          var A = this.MatrixA;
          var lda = this.LeadingDimA;
          var B = this.MatrixB;
          var ldb = this.LeadingDimB;
          var C = this.MatrixC;
          var ldc = this.LeadingDimC;
          var A_2 = this.@this.hostScalarBufferComplexD.Value.Ptr;
          // alpha reaches cuBLAS only through the buffer slot written at the start of Invoke, so
          // this index and that one need to name the same element.
          var alpha_3 = (global::Alea.double2*)(A_2.Ptr(EmbeddedData.ReadInt32(44812))).handle;
          var A_4 = (global::Alea.double2*)A.handle;
          var B_5 = (global::Alea.double2*)B.handle;
          var C_6 = (global::Alea.double2*)C.handle;
          // With separate C and ldc this is the out-of-place form, where alpha times the product
          // of triangular A and B is written to C.
          global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZtrmm(handle, side, uplo, trans, diag, m, n, alpha_3, A_4, lda, B_5, ldb, C_6, ldc));
          // Null is how F# represents the unit value.
          return null;
        }
      }
    }
}
