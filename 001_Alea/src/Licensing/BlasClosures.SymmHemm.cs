 #pragma warning disable 1591

namespace Licensing
{
  internal static partial class BlasClosures
  {
    #region Closures

    internal partial class SingleSymmState
    {
      /// <summary>
      /// Captures the arguments for a later single-precision SYMM, with a, b and c stored as
      /// matrixA, matrixB and matrixC. Nothing is checked or copied here, so every device pointer
      /// must still be valid when Invoke runs.
      /// </summary>
      internal SingleSymmState(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<float> alpha, global::Alea.deviceptr<float> a, int lda, global::Alea.deviceptr<float> b, int ldb, global::Alea.deviceptr<float> beta, global::Alea.deviceptr<float> c, int ldc)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this.alpha = alpha;
         this.matrixA = a;
         this.lda = lda;
         this.matrixB = b;
         this.ldb = ldb;
         this.beta = beta;
         this.matrixC = c;
         this.ldc = ldc;
      }

      /// <summary>
      /// Sets the handle's pointer mode from an embedded value, then calls cublasSsymm with alpha
      /// and beta passed straight through as device addresses. The call computes C = alpha*A*B +
      /// beta*C when side is left, or alpha*B*A + beta*C when side is right, reading only the
      /// triangle of A chosen by uplo. Returning null is how F# represents unit.
      /// </summary>
      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44608));
         // C is m by n and column-major and is overwritten in place. A is m by m for a left side
         // and n by n for a right side, so lda must be at least m or n accordingly, and ldb and
         // ldc at least m.
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSsymm(this.@this.handle, this.side, this.uplo, this.m, this.n, (float*)this.alpha.handle, (float*)this.matrixA.handle, this.lda, (float*)this.matrixB.handle, this.ldb, (float*)this.beta.handle, (float*)this.matrixC.handle, this.ldc));
         return null;
      }
    }

    /// <summary>
    /// Single-precision SYMM closure whose alpha and beta are host values held in F# ref cells
    /// rather than in device memory. The constructor takes the scalars last, after c and ldc.
    /// </summary>
    [global::System.Serializable]
    internal class SsymmFloatScalarState : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      /// <summary>
      /// m is the number of rows of B and C, and n is their number of columns. These sizes also fix
      /// A's order through side.
      /// </summary>
      public int m;
      public int n;
      public global::Alea.deviceptr<float> _A;
      public int lda;
      public global::Alea.deviceptr<float> _B;
      public int ldb;
      public global::Alea.deviceptr<float> _C;
      public int ldc;
      /// <summary>
      /// Held as ref cells, so Invoke uses the values current when it runs, not those at
      /// construction. A caller can change contents between invocations and reuse the same closure.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpRef<float> alpha;
      public global::Microsoft.FSharp.Core.FSharpRef<float> beta;
      internal SsymmFloatScalarState(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<float> a, int lda, global::Alea.deviceptr<float> b, int ldb, global::Alea.deviceptr<float> c, int ldc, global::Microsoft.FSharp.Core.FSharpRef<float> alpha, global::Microsoft.FSharp.Core.FSharpRef<float> beta)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this._A = a;
         this.lda = lda;
         this._B = b;
         this.ldb = ldb;
         this._C = c;
         this.ldc = ldc;
         this.alpha = alpha;
         this.beta = beta;
      }

      /// <summary>
      /// The library reads the scalars from host memory here, so the pointer mode is set to match
      /// just before the call.
      /// </summary>
      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         // The scalars are copied into locals because the unmanaged call needs a fixed address for
         // each one. A field inside the managed ref cell cannot be passed with & without pinning,
         // but a stack local can, and it stays valid for the duration of the call.
         float alphaValue = this.alpha.contents;
         float betaValue = this.beta.contents;
         this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSsymm(this.@this.handle, this.side, this.uplo, this.m, this.n, &alphaValue, (float*)this._A.handle, this.lda, (float*)this._B.handle, this.ldb, &betaValue, (float*)this._C.handle, this.ldc));
         return null;
      }
    }

    /// <summary>
    /// Double-precision closure with alpha and beta held as device pointers; despite its name it
    /// issues cublasDsymm with double pointers for every scalar and matrix.
    /// </summary>
    [global::System.Serializable]
    internal class SsymmDoubleDeviceCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int m;
      public int n;
      /// <summary>
      /// Points to one double on the device. It must be readable there when the call runs, since
      /// the library dereferences it rather than receiving a value.
      /// </summary>
      public global::Alea.deviceptr<double> alpha;
      public global::Alea.deviceptr<double> _A;
      public int lda;
      public global::Alea.deviceptr<double> _B;
      public int ldb;
      public global::Alea.deviceptr<double> beta;
      public global::Alea.deviceptr<double> _C;
      public int ldc;
      internal SsymmDoubleDeviceCall(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<double> alpha, global::Alea.deviceptr<double> a, int lda, global::Alea.deviceptr<double> b, int ldb, global::Alea.deviceptr<double> beta, global::Alea.deviceptr<double> c, int ldc)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this.alpha = alpha;
         this._A = a;
         this.lda = lda;
         this._B = b;
         this.ldb = ldb;
         this.beta = beta;
         this._C = c;
         this.ldc = ldc;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         // The mode comes from an embedded value, not a constant. The library interprets the alpha
         // and beta pointers according to this mode, so it has to agree with where those pointers
         // live.
         this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44616));
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDsymm(this.@this.handle, this.side, this.uplo, this.m, this.n, (double*)this.alpha.handle, (double*)this._A.handle, this.lda, (double*)this._B.handle, this.ldb, (double*)this.beta.handle, (double*)this._C.handle, this.ldc));
         return null;
      }
    }

    /// <summary>
    /// Double-precision host-scalar SYMM; the flow matches the single-precision host variant, with
    /// double locals, HOST pointer mode and cublasDsymm.
    /// </summary>
    [global::System.Serializable]
    internal class SsymmDoubleScalarState : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int m;
      public int n;
      public global::Alea.deviceptr<double> _A;
      public int lda;
      public global::Alea.deviceptr<double> _B;
      public int ldb;
      public global::Alea.deviceptr<double> _C;
      public int ldc;
      public global::Microsoft.FSharp.Core.FSharpRef<double> alpha;
      public global::Microsoft.FSharp.Core.FSharpRef<double> beta;
      internal SsymmDoubleScalarState(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<double> a, int lda, global::Alea.deviceptr<double> b, int ldb, global::Alea.deviceptr<double> c, int ldc, global::Microsoft.FSharp.Core.FSharpRef<double> alpha, global::Microsoft.FSharp.Core.FSharpRef<double> beta)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this._A = a;
         this.lda = lda;
         this._B = b;
         this.ldb = ldb;
         this._C = c;
         this.ldc = ldc;
         this.alpha = alpha;
         this.beta = beta;
      }

      /// <summary>
      /// The library reads the scalars from host memory here, so the pointer mode is set to match
      /// just before the call.
      /// </summary>
      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         // Read at call time from the ref cells and copied to locals so that & can give the native
         // call a stable address, as in the single-precision variant.
         double alphaValue = this.alpha.contents;
         double betaValue = this.beta.contents;
         this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDsymm(this.@this.handle, this.side, this.uplo, this.m, this.n, &alphaValue, (double*)this._A.handle, this.lda, (double*)this._B.handle, this.ldb, &betaValue, (double*)this._C.handle, this.ldc));
         return null;
      }
    }

    /// <summary>
    /// Complex single-precision (float2) SYMM with device scalars. SYMM treats A as symmetric, not
    /// Hermitian, so the mirrored element of A is used without conjugation.
    /// </summary>
    [global::System.Serializable]
    internal class CsymmComplexFloatDeviceCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int m;
      public int n;
      /// <summary>
      /// alpha and beta each point to one float2 (real and imaginary parts) in device memory.
      /// </summary>
      public global::Alea.deviceptr<global::Alea.float2> alpha;
      public global::Alea.deviceptr<global::Alea.float2> _A;
      public int lda;
      public global::Alea.deviceptr<global::Alea.float2> _B;
      public int ldb;
      public global::Alea.deviceptr<global::Alea.float2> beta;
      public global::Alea.deviceptr<global::Alea.float2> _C;
      public int ldc;
      internal CsymmComplexFloatDeviceCall(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<global::Alea.float2> alpha, global::Alea.deviceptr<global::Alea.float2> a, int lda, global::Alea.deviceptr<global::Alea.float2> b, int ldb, global::Alea.deviceptr<global::Alea.float2> beta, global::Alea.deviceptr<global::Alea.float2> c, int ldc)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this.alpha = alpha;
         this._A = a;
         this.lda = lda;
         this._B = b;
         this.ldb = ldb;
         this.beta = beta;
         this._C = c;
         this.ldc = ldc;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         // Pointer mode is reset on every call because another closure sharing this Blas handle
         // may have changed it since the last one.
         this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44624));
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCsymm(this.@this.handle, this.side, this.uplo, this.m, this.n, (global::Alea.float2*)this.alpha.handle, (global::Alea.float2*)this._A.handle, this.lda, (global::Alea.float2*)this._B.handle, this.ldb, (global::Alea.float2*)this.beta.handle, (global::Alea.float2*)this._C.handle, this.ldc));
         return null;
      }
    }

    /// <summary>
    /// Complex single-precision SYMM whose alpha and beta come from host ref cells. Unlike the real
    /// host variants, it stages them in the Blas instance's complex-float scalar buffer instead of
    /// passing the addresses of locals.
    /// </summary>
    [global::System.Serializable]
    internal class CsymmComplexFloatScalarCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int m;
      public int n;
      public global::Alea.deviceptr<global::Alea.float2> _A;
      public int lda;
      public global::Alea.deviceptr<global::Alea.float2> _B;
      public int ldb;
      public global::Alea.deviceptr<global::Alea.float2> _C;
      public int ldc;
      /// <summary>
      /// Read only inside Invoke, so updates to contents before each invocation take effect.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> beta;
      internal CsymmComplexFloatScalarCall(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<global::Alea.float2> a, int lda, global::Alea.deviceptr<global::Alea.float2> b, int ldb, global::Alea.deviceptr<global::Alea.float2> c, int ldc, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> beta)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this._A = a;
         this.lda = lda;
         this._B = b;
         this.ldb = ldb;
         this._C = c;
         this.ldc = ldc;
         this.alpha = alpha;
         this.beta = beta;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         // Alpha and beta are written into the Blas instance's complex-float scalar buffer at
         // slots given by embedded indices. Any other call on the same Blas that uses this buffer
         // overwrites the same storage, so these contents only hold until the next such write.
         this.@this.hostScalarBufferComplexF.Value[global::Licensing.EmbeddedData.ReadInt32(44628)] = this.alpha.contents;
         this.@this.hostScalarBufferComplexF.Value[global::Licensing.EmbeddedData.ReadInt32(44632)] = this.beta.contents;
         // Set after the buffer writes and before the pointers are taken. The embedded mode has to
         // match the memory that the buffer's Ptr refers to, because the library dereferences
         // alphaPtr and betaPtr according to it.
         this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44636));
         // The base pointer of the scalar buffer, from which alpha's and beta's element addresses
         // are offset.
         global::Alea.deviceptr<global::Alea.float2> scalars = this.@this.hostScalarBufferComplexF.Value.Ptr;
         // Each pointer is offset from the buffer's base by an embedded index. These indices must
         // address the same elements written above, or the call would read stale or wrong scalars.
         global::Alea.deviceptr<global::Alea.float2> alphaPtr = scalars.Ptr(global::Licensing.EmbeddedData.ReadInt32(44640));
         global::Alea.deviceptr<global::Alea.float2> betaPtr = scalars.Ptr(global::Licensing.EmbeddedData.ReadInt32(44644));
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCsymm(this.@this.handle, this.side, this.uplo, this.m, this.n, (global::Alea.float2*)alphaPtr.handle, (global::Alea.float2*)this._A.handle, this.lda, (global::Alea.float2*)this._B.handle, this.ldb, (global::Alea.float2*)betaPtr.handle, (global::Alea.float2*)this._C.handle, this.ldc));
         return null;
      }
    }

    /// <summary>
    /// Complex double-precision (double2) SYMM with alpha and beta as device pointers; A is treated
    /// as symmetric without conjugation, and the result overwrites C.
    /// </summary>
    [global::System.Serializable]
    internal class ZsymmComplexDoubleDeviceCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int m;
      public int n;
      /// <summary>
      /// Points to one double2 on the device, as does beta.
      /// </summary>
      public global::Alea.deviceptr<global::Alea.double2> alpha;
      public global::Alea.deviceptr<global::Alea.double2> _A;
      public int lda;
      public global::Alea.deviceptr<global::Alea.double2> _B;
      public int ldb;
      public global::Alea.deviceptr<global::Alea.double2> beta;
      public global::Alea.deviceptr<global::Alea.double2> _C;
      public int ldc;
      internal ZsymmComplexDoubleDeviceCall(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<global::Alea.double2> alpha, global::Alea.deviceptr<global::Alea.double2> a, int lda, global::Alea.deviceptr<global::Alea.double2> b, int ldb, global::Alea.deviceptr<global::Alea.double2> beta, global::Alea.deviceptr<global::Alea.double2> c, int ldc)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this.alpha = alpha;
         this._A = a;
         this.lda = lda;
         this._B = b;
         this.ldb = ldb;
         this.beta = beta;
         this._C = c;
         this.ldc = ldc;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         // The mode is read from embedded data and set just before cublasZsymm so that it agrees
         // with alpha and beta being passed as raw device addresses.
         this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44648));
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZsymm(this.@this.handle, this.side, this.uplo, this.m, this.n, (global::Alea.double2*)this.alpha.handle, (global::Alea.double2*)this._A.handle, this.lda, (global::Alea.double2*)this._B.handle, this.ldb, (global::Alea.double2*)this.beta.handle, (global::Alea.double2*)this._C.handle, this.ldc));
         return null;
      }
    }

    /// <summary>
    /// Complex double-precision SYMM with host ref-cell scalars, staged through the Blas instance's
    /// complex-double scalar buffer; otherwise it follows the same steps as the complex
    /// single-precision host variant.
    /// </summary>
    [global::System.Serializable]
    internal class ZsymmComplexDoubleScalarCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int m;
      public int n;
      public global::Alea.deviceptr<global::Alea.double2> _A;
      public int lda;
      public global::Alea.deviceptr<global::Alea.double2> _B;
      public int ldb;
      public global::Alea.deviceptr<global::Alea.double2> _C;
      public int ldc;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> beta;
      internal ZsymmComplexDoubleScalarCall(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<global::Alea.double2> a, int lda, global::Alea.deviceptr<global::Alea.double2> b, int ldb, global::Alea.deviceptr<global::Alea.double2> c, int ldc, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> beta)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this._A = a;
         this.lda = lda;
         this._B = b;
         this.ldb = ldb;
         this._C = c;
         this.ldc = ldc;
         this.alpha = alpha;
         this.beta = beta;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         // Stores the current alpha and beta into the shared complex-double buffer at embedded
         // slot indices; any later call using the same buffer replaces them.
         this.@this.hostScalarBufferComplexD.Value[global::Licensing.EmbeddedData.ReadInt32(44652)] = this.alpha.contents;
         this.@this.hostScalarBufferComplexD.Value[global::Licensing.EmbeddedData.ReadInt32(44656)] = this.beta.contents;
         // The mode is set only after both scalars are stored and before their addresses are
         // taken, so the pointers handed to cublasZsymm are read under the matching mode.
         this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44660));
         global::Alea.deviceptr<global::Alea.double2> scalars = this.@this.hostScalarBufferComplexD.Value.Ptr;
         // The offsets used here must name the same slots written above for cublasZsymm to see
         // this invocation's alpha and beta.
         global::Alea.deviceptr<global::Alea.double2> alphaPtr = scalars.Ptr(global::Licensing.EmbeddedData.ReadInt32(44664));
         global::Alea.deviceptr<global::Alea.double2> betaPtr = scalars.Ptr(global::Licensing.EmbeddedData.ReadInt32(44668));
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZsymm(this.@this.handle, this.side, this.uplo, this.m, this.n, (global::Alea.double2*)alphaPtr.handle, (global::Alea.double2*)this._A.handle, this.lda, (global::Alea.double2*)this._B.handle, this.ldb, (global::Alea.double2*)betaPtr.handle, (global::Alea.double2*)this._C.handle, this.ldc));
         return null;
      }
    }

    /// <summary>
    /// Complex single-precision HEMM with device scalars. A is Hermitian, so the unread triangle is
    /// taken as the conjugate of the stored one, and the imaginary parts of A's diagonal are
    /// assumed to be zero.
    /// </summary>
    [global::System.Serializable]
    internal class ChemmComplexFloatDeviceCall : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int m;
      public int n;
      /// <summary>
      /// alpha and beta each point to one float2 in device memory. For HEMM both are passed as
      /// complex values.
      /// </summary>
      public global::Alea.deviceptr<global::Alea.float2> alpha;
      public global::Alea.deviceptr<global::Alea.float2> _A;
      public int lda;
      public global::Alea.deviceptr<global::Alea.float2> _B;
      public int ldb;
      public global::Alea.deviceptr<global::Alea.float2> beta;
      public global::Alea.deviceptr<global::Alea.float2> _C;
      public int ldc;
      internal ChemmComplexFloatDeviceCall(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int m, int n, global::Alea.deviceptr<global::Alea.float2> alpha, global::Alea.deviceptr<global::Alea.float2> a, int lda, global::Alea.deviceptr<global::Alea.float2> b, int ldb, global::Alea.deviceptr<global::Alea.float2> beta, global::Alea.deviceptr<global::Alea.float2> c, int ldc)
      {
         this.@this = blas;
         this.side = side;
         this.uplo = uplo;
         this.m = m;
         this.n = n;
         this.alpha = alpha;
         this._A = a;
         this.lda = lda;
         this._B = b;
         this.ldb = ldb;
         this.beta = beta;
         this._C = c;
         this.ldc = ldc;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
      {
         // The mode must match device-resident alpha and beta. It is set on the shared handle each
         // time because the handle keeps whatever mode the last call left.
         this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44672));
         // Computes C = alpha*A*B + beta*C for a left side, or alpha*B*A + beta*C for a right
         // side, reading only the uplo triangle of A and overwriting C in place.
         global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasChemm(this.@this.handle, this.side, this.uplo, this.m, this.n, (global::Alea.float2*)this.alpha.handle, (global::Alea.float2*)this._A.handle, this.lda, (global::Alea.float2*)this._B.handle, this.ldb, (global::Alea.float2*)this.beta.handle, (global::Alea.float2*)this._C.handle, this.ldc));
         return null;
      }
    }

    [global::System.Serializable]
    internal partial class ChemmComplexFloatScalarState : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit,global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// Fields for complex single-precision HEMM with alpha and beta held in host ref cells. The
      /// layout matches the other host-scalar closures, but the size, matrix and leading-dimension
      /// fields have descriptive names.
      /// </summary>
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int Rows;
      public int Columns;
      public global::Alea.deviceptr<global::Alea.float2> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<global::Alea.float2> MatrixB;
      public int LeadingDimB;
      public global::Alea.deviceptr<global::Alea.float2> MatrixC;
      public int LeadingDimC;
      /// <summary>
      /// Ref cells, as in the other host-scalar closures, so the values used are those present when
      /// the call is made.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> beta;
    }

    #endregion
  }
}
