/*
 * Defers cuBLAS rank-k updates (SYRK for symmetric, HERK for Hermitian) as F# unit-to-unit
 * closures, in double, single-complex and double-complex precision. Each closure's constructor
 * only stores its arguments, and Invoke does the work: it sets the shared Blas handle's pointer
 * mode, then issues one cuBLAS call whose status goes to cublasSafeCall. Closures ending in Call
 * take alpha and beta as device pointers. The others take F# ref cells and read their current
 * contents only at Invoke time, either as stack locals or through the Blas object's host scalar
 * buffer. Each variant computes C = alpha*op(A)*op(A)^T (or ^H for HERK) + beta*C.
 */
#region Using Directives
using System;

using Alea;
using Alea.cuBLAS;
using Microsoft.FSharp.Core;
#endregion

namespace Licensing
{
  static partial class BlasClosures
  {
    /// <summary>
    /// Closure for double-precision SYRK whose alpha and beta are already in memory reachable
    /// through deviceptr values, so nothing is copied at invoke time.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class DoubleSyrkCall : FSharpFunc<Unit, Unit>
    {
      /// <summary>
      /// Supplies both the cuBLAS handle and the pointer-mode setter, and that state is shared with
      /// every other closure built on the same Blas instance.
      /// </summary>
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      /// <summary>
      /// n is the order of the square matrix C, and k is the number of columns of op(A), so op(A)
      /// is n by k.
      /// </summary>
      public int n;
      public int k;
      /// <summary>
      /// A pointer, not a value: cuBLAS dereferences it during the call, so the memory behind it
      /// must still hold alpha when Invoke runs.
      /// </summary>
      public deviceptr<double> alpha;
      public deviceptr<double> matrixA;
      /// <summary>
      /// Leading dimension of A in column-major storage. With trans N, A is n by k and lda must be
      /// at least n; otherwise A is k by n and lda must be at least k. For example, n=3, k=2, trans
      /// N needs lda &gt;= 3.
      /// </summary>
      public int lda;
      public deviceptr<double> beta;
      /// <summary>
      /// Updated in place, and only the triangle selected by uplo is written. For n=3 that is 6 of
      /// the 9 entries; the other triangle keeps its old contents. ldc must be at least n.
      /// </summary>
      public deviceptr<double> matrixC;
      public int ldc;

      /// <summary>
      /// Stores every argument as given with no checks, so invalid sizes or leading dimensions
      /// surface only when Invoke reaches cuBLAS.
      /// </summary>
      internal DoubleSyrkCall(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<double> alphaArg, deviceptr<double> aMatrix, int leadingDimA, deviceptr<double> betaArg, deviceptr<double> cMatrix, int leadingDimC)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        alpha = alphaArg;
        matrixA = aMatrix;
        lda = leadingDimA;
        beta = betaArg;
        matrixC = cMatrix;
        ldc = leadingDimC;
      }

      public override unsafe Unit Invoke(Unit _arg238)
      {
        // Pointer mode is per-handle state that any closure may have changed, so it is set on
        // every call, right before the library call that depends on it. The mode value is read
        // from embedded data at a fixed offset.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44536));
        // Runs C = alpha*op(A)*op(A)^T + beta*C on the handle. The raw handles of the deviceptr
        // fields are reinterpreted as typed pointers for the interop signature.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDsyrk(this.@this.handle, uplo, trans, n, k, (double*)alpha.handle, (double*)matrixA.handle, lda, (double*)beta.handle, (double*)matrixC.handle, ldc));
        // F# represents the single Unit value as null, so returning null yields unit to the
        // caller.
        return null;
      }
    }

    /// <summary>
    /// Same double SYRK, but alpha and beta live in F# ref cells, so the caller can change them
    /// after building the closure and before invoking it.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class DoubleSyrkState : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      public deviceptr<double> matrixA;
      public int lda;
      public deviceptr<double> matrixC;
      public int ldc;
      /// <summary>
      /// Read when Invoke runs, not when the constructor runs: a value written to the cell in
      /// between is the one used.
      /// </summary>
      public FSharpRef<double> alpha;
      public FSharpRef<double> beta;

      internal DoubleSyrkState(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<double> aMatrix, int leadingDimA, deviceptr<double> cMatrix, int leadingDimC, FSharpRef<double> alphaArg, FSharpRef<double> betaArg)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        matrixA = aMatrix;
        lda = leadingDimA;
        matrixC = cMatrix;
        ldc = leadingDimC;
        alpha = alphaArg;
        beta = betaArg;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Snapshots the ref cells into stack locals so their addresses can be handed to the
            // native call with the & operator.
            double alphaValue = this.alpha.contents;
            double betaValue = this.beta.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            // The addresses are valid only for the duration of this method, so this call must stay
            // inside Invoke with the locals still in scope.
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDsyrk(this.@this.handle, this.uplo, this.trans, this.n, this.k, &alphaValue, (double*)this.matrixA.handle, this.lda, &betaValue, (double*)this.matrixC.handle, this.ldc));
            return null;
        }
    }

    /// <summary>
    /// Single-complex SYRK over float2 values. Unlike HERK it uses a plain transpose, not a
    /// conjugate transpose, and alpha and beta are complex.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class SingleComplexSyrkCall : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      public deviceptr<float2> alpha;
      public deviceptr<float2> matrixA;
      public int lda;
      public deviceptr<float2> beta;
      public deviceptr<float2> matrixC;
      public int ldc;

      internal SingleComplexSyrkCall(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<float2> alphaArg, deviceptr<float2> aMatrix, int leadingDimA, deviceptr<float2> betaArg, deviceptr<float2> cMatrix, int leadingDimC)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        alpha = alphaArg;
        matrixA = aMatrix;
        lda = leadingDimA;
        beta = betaArg;
        matrixC = cMatrix;
        ldc = leadingDimC;
      }

      public override unsafe Unit Invoke(Unit _arg240)
      {
        // Same per-call mode reset as the double variant, with the mode taken from a different
        // embedded offset.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44544));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCsyrk(this.@this.handle, uplo, trans, n, k, (Alea.float2*)alpha.handle, (Alea.float2*)matrixA.handle, lda, (Alea.float2*)beta.handle, (Alea.float2*)matrixC.handle, ldc));
        return null;
      }
    }

    /// <summary>
    /// Single-complex SYRK with ref-cell scalars. Instead of stack locals, it stages alpha and beta
    /// in a float2 scalar buffer owned by the Blas object and passes pointers into that buffer.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class SingleComplexSyrkHostCall : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      public deviceptr<float2> matrixA;
      public int lda;
      public deviceptr<float2> matrixC;
      public int ldc;
      public FSharpRef<float2> alpha;
      public FSharpRef<float2> beta;

      internal SingleComplexSyrkHostCall(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<float2> aMatrix, int leadingDimA, deviceptr<float2> cMatrix, int leadingDimC, FSharpRef<float2> alphaArg, FSharpRef<float2> betaArg)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        matrixA = aMatrix;
        lda = leadingDimA;
        matrixC = cMatrix;
        ldc = leadingDimC;
        alpha = alphaArg;
        beta = betaArg;
      }

      public override unsafe Unit Invoke(Unit _arg241)
      {
        // The buffer belongs to the Blas instance, so every closure that uses it overwrites the
        // slots written here. Invocations that share a Blas must not overlap.
        var scalarBuffer = this.@this.hostScalarBufferComplexF.Value;
        // Slot positions come from embedded data. The same positions must be used below when the
        // pointers are built, or cuBLAS would read the wrong scalars.
        scalarBuffer[EmbeddedData.ReadInt32(44548)] = alpha.contents;
        scalarBuffer[EmbeddedData.ReadInt32(44552)] = beta.contents;
        // Set after the scalars are written and before the call, so the mode is current when
        // cuBLAS reads the buffer.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44556));
        // Ptr(i) offsets the buffer's base pointer by i elements, giving the address of the slot
        // that holds alpha. The next line does the same for beta.
        deviceptr<float2> alphaPtr = scalarBuffer.Ptr.Ptr(EmbeddedData.ReadInt32(44560));
        deviceptr<float2> betaPtr = scalarBuffer.Ptr.Ptr(EmbeddedData.ReadInt32(44564));
        // Reads the complex scalars through the buffer pointers and updates the uplo triangle of C
        // in place.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCsyrk(this.@this.handle, uplo, trans, n, k, (Alea.float2*)alphaPtr.handle, (Alea.float2*)matrixA.handle, lda, (Alea.float2*)betaPtr.handle, (Alea.float2*)matrixC.handle, ldc));
        return null;
      }
    }

    /// <summary>
    /// Double-complex SYRK with device-pointer scalars. It matches the single-complex version
    /// except that it uses double2 and cublasZsyrk.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class DoubleComplexSyrkCall : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      public deviceptr<double2> alpha;
      public deviceptr<double2> matrixA;
      public int lda;
      public deviceptr<double2> beta;
      public deviceptr<double2> matrixC;
      public int ldc;

      internal DoubleComplexSyrkCall(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<double2> alphaArg, deviceptr<double2> aMatrix, int leadingDimA, deviceptr<double2> betaArg, deviceptr<double2> cMatrix, int leadingDimC)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        alpha = alphaArg;
        matrixA = aMatrix;
        lda = leadingDimA;
        beta = betaArg;
        matrixC = cMatrix;
        ldc = leadingDimC;
      }

      public override unsafe Unit Invoke(Unit _arg242)
      {
        // Resets the handle's pointer mode from embedded data before each call.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44568));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZsyrk(this.@this.handle, uplo, trans, n, k, (Alea.double2*)alpha.handle, (Alea.double2*)matrixA.handle, lda, (Alea.double2*)beta.handle, (Alea.double2*)matrixC.handle, ldc));
        return null;
      }
    }

    /// <summary>
    /// Double-complex counterpart of the float2 host-buffer closure. It stages alpha and beta in
    /// the Blas object's double2 scalar buffer.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class DoubleComplexSyrkHostCall : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      public deviceptr<double2> matrixA;
      public int lda;
      public deviceptr<double2> matrixC;
      public int ldc;
      public FSharpRef<double2> alpha;
      public FSharpRef<double2> beta;

      internal DoubleComplexSyrkHostCall(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<double2> aMatrix, int leadingDimA, deviceptr<double2> cMatrix, int leadingDimC, FSharpRef<double2> alphaArg, FSharpRef<double2> betaArg)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        matrixA = aMatrix;
        lda = leadingDimA;
        matrixC = cMatrix;
        ldc = leadingDimC;
        alpha = alphaArg;
        beta = betaArg;
      }

      public override unsafe Unit Invoke(Unit _arg243)
      {
        // The buffer is shared per Blas instance, so alpha and beta written here are only valid
        // until another closure writes to it.
        var scalarBuffer = this.@this.hostScalarBufferComplexD.Value;
        scalarBuffer[EmbeddedData.ReadInt32(44572)] = alpha.contents;
        scalarBuffer[EmbeddedData.ReadInt32(44576)] = beta.contents;
        // The order matters: write both scalars, set the mode, then derive pointers and call.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44580));
        deviceptr<double2> alphaPtr = scalarBuffer.Ptr.Ptr(EmbeddedData.ReadInt32(44584));
        deviceptr<double2> betaPtr = scalarBuffer.Ptr.Ptr(EmbeddedData.ReadInt32(44588));
        // Ptr(i) offsets the buffer's base pointer by i double2 elements, so these point at the
        // slots written just above.
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZsyrk(this.@this.handle, uplo, trans, n, k, (Alea.double2*)alphaPtr.handle, (Alea.double2*)matrixA.handle, lda, (Alea.double2*)betaPtr.handle, (Alea.double2*)matrixC.handle, ldc));
        return null;
      }
    }

    /// <summary>
    /// Single-complex HERK. A is float2, but alpha and beta are real floats, because cherk uses a
    /// conjugate transpose and keeps C Hermitian.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class SingleComplexHerkCall : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      /// <summary>
      /// float rather than float2: only a real scalar keeps alpha*A*A^H Hermitian, and the interop
      /// signature takes float*.
      /// </summary>
      public deviceptr<float> alpha;
      public deviceptr<float2> matrixA;
      public int lda;
      public deviceptr<float> beta;
      public deviceptr<float2> matrixC;
      public int ldc;

      internal SingleComplexHerkCall(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<float> alphaArg, deviceptr<float2> aMatrix, int leadingDimA, deviceptr<float> betaArg, deviceptr<float2> cMatrix, int leadingDimC)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        alpha = alphaArg;
        matrixA = aMatrix;
        lda = leadingDimA;
        beta = betaArg;
        matrixC = cMatrix;
        ldc = leadingDimC;
      }

      public override unsafe Unit Invoke(Unit _arg244)
      {
        // Runs C = alpha*op(A)*op(A)^H + beta*C on the uplo triangle, after resetting pointer mode
        // from embedded data.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44592));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasCherk(this.@this.handle, uplo, trans, n, k, (float*)alpha.handle, (Alea.float2*)matrixA.handle, lda, (float*)beta.handle, (Alea.float2*)matrixC.handle, ldc));
        return null;
      }
    }

    /// <summary>
    /// Single-complex HERK whose real scalars come from F# ref cells that are read when Invoke
    /// runs.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class SingleComplexHerkState : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      public deviceptr<float2> matrixA;
      public int lda;
      public deviceptr<float2> matrixC;
      public int ldc;
      public FSharpRef<float> alpha;
      public FSharpRef<float> beta;

      internal SingleComplexHerkState(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<float2> aMatrix, int leadingDimA, deviceptr<float2> cMatrix, int leadingDimC, FSharpRef<float> alphaArg, FSharpRef<float> betaArg)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        matrixA = aMatrix;
        lda = leadingDimA;
        matrixC = cMatrix;
        ldc = leadingDimC;
        alpha = alphaArg;
        beta = betaArg;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Copies the real scalars to stack locals so their addresses can be passed to
            // cublasCherk.
            float alphaValue = this.alpha.contents;
            float betaValue = this.beta.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCherk(this.@this.handle, this.uplo, this.trans, this.n, this.k, &alphaValue, (global::Alea.float2*)this.matrixA.handle, this.lda, &betaValue, (global::Alea.float2*)this.matrixC.handle, this.ldc));
            return null;
        }
    }

    /// <summary>
    /// Double-complex HERK with device-pointer real scalars: double alpha and beta, double2
    /// matrices.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class DoubleComplexHerkCall : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      public deviceptr<double> alpha;
      public deviceptr<double2> matrixA;
      public int lda;
      public deviceptr<double> beta;
      public deviceptr<double2> matrixC;
      public int ldc;

      internal DoubleComplexHerkCall(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<double> alphaArg, deviceptr<double2> aMatrix, int leadingDimA, deviceptr<double> betaArg, deviceptr<double2> cMatrix, int leadingDimC)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        alpha = alphaArg;
        matrixA = aMatrix;
        lda = leadingDimA;
        beta = betaArg;
        matrixC = cMatrix;
        ldc = leadingDimC;
      }

      public override unsafe Unit Invoke(Unit _arg246)
      {
        // Resets pointer mode from embedded data because another closure may have left the handle
        // in a different mode.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)EmbeddedData.ReadInt32(44600));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZherk(this.@this.handle, uplo, trans, n, k, (double*)alpha.handle, (Alea.double2*)matrixA.handle, lda, (double*)beta.handle, (Alea.double2*)matrixC.handle, ldc));
        return null;
      }
    }

    /// <summary>
    /// Double-complex HERK taking real double scalars from ref cells.
    /// </summary>
    [global::System.SerializableAttribute()]
    internal class DoubleComplexHerkState : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int n;
      public int k;
      public deviceptr<double2> matrixA;
      public int lda;
      public deviceptr<double2> matrixC;
      public int ldc;
      public FSharpRef<double> alpha;
      public FSharpRef<double> beta;

      internal DoubleComplexHerkState(Blas blas, FillMode fillMode, Operation operation, int order, int depth, deviceptr<double2> aMatrix, int leadingDimA, deviceptr<double2> cMatrix, int leadingDimC, FSharpRef<double> alphaArg, FSharpRef<double> betaArg)
      {
        @this = blas;
        uplo = fillMode;
        trans = operation;
        n = order;
        k = depth;
        matrixA = aMatrix;
        lda = leadingDimA;
        matrixC = cMatrix;
        ldc = leadingDimC;
        alpha = alphaArg;
        beta = betaArg;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Snapshots the ref cells into stack locals, so cublasZherk gets valid addresses for
            // the length of this method.
            double alphaValue = this.alpha.contents;
            double betaValue = this.beta.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZherk(this.@this.handle, this.uplo, this.trans, this.n, this.k, &alphaValue, (global::Alea.double2*)this.matrixA.handle, this.lda, &betaValue, (global::Alea.double2*)this.matrixC.handle, this.ldc));
            return null;
        }
    }

    [global::System.SerializableAttribute()]
    internal partial class SingleSymmState : FSharpFunc<Unit, Unit>
    {
      /// <summary>
      /// Fields for a single-precision SYMM closure. The shared Blas supplies the handle, as in the
      /// closures above.
      /// </summary>
      public Blas @this;
      /// <summary>
      /// Chooses whether the symmetric matrix A multiplies B from the left or from the right.
      /// </summary>
      public SideMode side;
      public FillMode uplo;
      /// <summary>
      /// C and B are m by n. A is m by m when side is left and n by n when it is right, so lda must
      /// be at least that order.
      /// </summary>
      public int m;
      public int n;
      public deviceptr<float> alpha;
      public deviceptr<float> matrixA;
      public int lda;
      public deviceptr<float> matrixB;
      public int ldb;
      public deviceptr<float> beta;
      public deviceptr<float> matrixC;
      public int ldc;
    }
  }
}
