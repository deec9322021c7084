/*
 * Wraps single cuBLAS calls for Hermitian matrix multiply (chemm, zhemm) and triangular solve
 * (strsm, dtrsm, ctrsm) as F# unit-to-unit closures, so a call can be built now and run later.
 * Each constructor only captures the Blas object, the mode enums, the dimensions, the matrix
 * device pointers with their leading dimensions, and the scalars; cuBLAS is not touched until
 * Invoke. Each shown Invoke sets the pointer mode on the shared Blas object right before calling
 * through its handle, because that mode is mutable state that other calls on the same object also
 * set. Scalars arrive in three forms: device pointers passed straight through, ref cells staged
 * into a complex scalar buffer owned by the Blas object, or ref cells copied to a local whose
 * address is passed in host mode.
 */
namespace Licensing
{
  internal static partial class BlasClosures
  {
    internal partial class ChemmComplexFloatScalarState
    {
      /// <summary>
      /// Nothing is checked here; dimensions and pointers are first used in Invoke. alpha and beta
      /// are ref cells, so their contents are read when Invoke runs, not now, and a caller that
      /// changes a cell in between changes the scalars used.
      /// </summary>
      internal ChemmComplexFloatScalarState(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int rows, int columns, global::Alea.deviceptr<global::Alea.float2> matrixA, int leadingDimA, global::Alea.deviceptr<global::Alea.float2> matrixB, int leadingDimB, global::Alea.deviceptr<global::Alea.float2> matrixC, int leadingDimC, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> beta)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.Rows = rows;
        this.Columns = columns;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
        this.MatrixC = matrixC;
        this.LeadingDimC = leadingDimC;
        this.alpha = alpha;
        this.beta = beta;
      }

      /// <summary>
      /// Stages the two scalars, selects the pointer mode, then runs cublasChemm; the order matters
      /// because the buffer slots and the mode must both be in place before cuBLAS reads the scalar
      /// pointers.
      /// </summary>
      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit arg)
      {
        // alpha and beta are copied from their ref cells into the Blas object's single-precision
        // complex scalar buffer, at element indices read from embedded data; every closure of this
        // kind on the same Blas object writes this same buffer.
        this.@this.hostScalarBufferComplexF.Value[global::Licensing.EmbeddedData.ReadInt32(44676)] = this.alpha.contents;
        this.@this.hostScalarBufferComplexF.Value[global::Licensing.EmbeddedData.ReadInt32(44680)] = this.beta.contents;
        // The mode value comes from embedded data and decides how cuBLAS interprets the alpha and
        // beta pointers passed below, so it is set after staging and before the call.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44684));
        global::System.IntPtr blasHandle = this.@this.handle;
        global::Alea.cuBLAS.SideMode sideMode = this.side;
        global::Alea.cuBLAS.FillMode fillMode = this.uplo;
        int rows = this.Rows;
        int columns = this.Columns;
        global::Alea.deviceptr<global::Alea.float2> scalarPtr;
        global::Alea.deviceptr<global::Alea.float2> bufferPtr = this.@this.hostScalarBufferComplexF.Value.Ptr;
        // Ptr with an element offset gives a pointer into the scalar buffer; this one becomes the
        // alpha argument, and points at the slot written above only if this offset matches the
        // index used there.
        scalarPtr = bufferPtr.Ptr(global::Licensing.EmbeddedData.ReadInt32(44688));
        global::System.IntPtr alphaHandle = scalarPtr.handle;
        global::System.IntPtr matrixAHandle = this.MatrixA.handle;
        int leadingDimA = this.LeadingDimA;
        global::System.IntPtr matrixBHandle = this.MatrixB.handle;
        int leadingDimB = this.LeadingDimB;
        // The buffer base is fetched again and offset for the beta argument, so both scalar
        // pointers point into the same shared buffer.
        bufferPtr = this.@this.hostScalarBufferComplexF.Value.Ptr;
        scalarPtr = bufferPtr.Ptr(global::Licensing.EmbeddedData.ReadInt32(44692));
        // With side left cuBLAS computes C = alpha*A*B + beta*C with A a rows-by-rows Hermitian
        // matrix; with side right it computes alpha*B*A + beta*C and A is columns-by-columns. Only
        // the triangle of A chosen by uplo is read. Example: side left, rows 4, columns 3 makes A
        // 4×4 and B and C 4×3, so each leading dimension must be at least 4 for column-major
        // storage. C is overwritten in place.
        global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasChemm(blasHandle, sideMode, fillMode, rows, columns, (global::Alea.float2*)alphaHandle, (global::Alea.float2*)matrixAHandle, leadingDimA, (global::Alea.float2*)matrixBHandle, leadingDimB, (global::Alea.float2*)scalarPtr.handle, (global::Alea.float2*)this.MatrixC.handle, this.LeadingDimC));
        // F# represents unit as null, so null is the unit result; the status from cuBLAS goes to
        // cublasSafeCall instead of being returned.
        return null;
      }
    }

    /// <summary>
    /// Double-precision complex Hermitian multiply whose alpha and beta are already device
    /// pointers, passed through without copying; the memory they and the matrices point to must
    /// stay valid until Invoke has run.
    /// </summary>
    [global::System.Serializable]
    internal class ZhemmDirectThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int Rows;
      public int Columns;
      /// <summary>
      /// Held as pointers, so cuBLAS reads the values at call time from wherever they point,
      /// interpreted by the mode set in Invoke.
      /// </summary>
      public global::Alea.deviceptr<global::Alea.double2> alpha;
      public global::Alea.deviceptr<global::Alea.double2> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<global::Alea.double2> MatrixB;
      public int LeadingDimB;
      public global::Alea.deviceptr<global::Alea.double2> beta;
      public global::Alea.deviceptr<global::Alea.double2> MatrixC;
      public int LeadingDimC;

      internal ZhemmDirectThunk(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int rows, int columns, global::Alea.deviceptr<global::Alea.double2> alpha, global::Alea.deviceptr<global::Alea.double2> matrixA, int leadingDimA, global::Alea.deviceptr<global::Alea.double2> matrixB, int leadingDimB, global::Alea.deviceptr<global::Alea.double2> beta, global::Alea.deviceptr<global::Alea.double2> matrixC, int leadingDimC)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.Rows = rows;
        this.Columns = columns;
        this.alpha = alpha;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
        this.beta = beta;
        this.MatrixC = matrixC;
        this.LeadingDimC = leadingDimC;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit arg)
      {
        // cuBLAS interprets the alpha and beta pointers according to the handle's current pointer
        // mode, so the mode read from embedded data has to match where those scalars live.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44696));
        // Fields go straight to cublasZhemm with no staging; C is overwritten with alpha*A*B +
        // beta*C for side left, or alpha*B*A + beta*C for side right.
        global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZhemm(this.@this.handle, this.side, this.uplo, this.Rows, this.Columns, (global::Alea.double2*)this.alpha.handle, (global::Alea.double2*)this.MatrixA.handle, this.LeadingDimA, (global::Alea.double2*)this.MatrixB.handle, this.LeadingDimB, (global::Alea.double2*)this.beta.handle, (global::Alea.double2*)this.MatrixC.handle, this.LeadingDimC));
        return null;
      }
    }

    /// <summary>
    /// Double-precision counterpart of the single-precision complex ref-cell closure: scalars are
    /// staged into the Blas object's double-precision complex buffer and passed as pointers into
    /// it.
    /// </summary>
    [global::System.Serializable]
    internal class ZhemmHostScalarThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public int Rows;
      public int Columns;
      public global::Alea.deviceptr<global::Alea.double2> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<global::Alea.double2> MatrixB;
      public int LeadingDimB;
      public global::Alea.deviceptr<global::Alea.double2> MatrixC;
      public int LeadingDimC;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> beta;

      internal ZhemmHostScalarThunk(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, int rows, int columns, global::Alea.deviceptr<global::Alea.double2> matrixA, int leadingDimA, global::Alea.deviceptr<global::Alea.double2> matrixB, int leadingDimB, global::Alea.deviceptr<global::Alea.double2> matrixC, int leadingDimC, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> alpha, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.double2> beta)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.Rows = rows;
        this.Columns = columns;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
        this.MatrixC = matrixC;
        this.LeadingDimC = leadingDimC;
        this.alpha = alpha;
        this.beta = beta;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit arg)
      {
        // Both slots must be written before SetPointerMode and the call; the pointers taken below
        // address these same slots only if the offsets read there equal these indices.
        this.@this.hostScalarBufferComplexD.Value[global::Licensing.EmbeddedData.ReadInt32(44700)] = this.alpha.contents;
        this.@this.hostScalarBufferComplexD.Value[global::Licensing.EmbeddedData.ReadInt32(44704)] = this.beta.contents;
        // Set after staging and before the call, so the mode in force when cuBLAS reads the scalar
        // pointers is the one chosen here, whatever an earlier call on this Blas object left
        // behind.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44708));
        global::System.IntPtr blasHandle = this.@this.handle;
        global::Alea.cuBLAS.SideMode sideMode = this.side;
        global::Alea.cuBLAS.FillMode fillMode = this.uplo;
        int rows = this.Rows;
        int columns = this.Columns;
        global::Alea.deviceptr<global::Alea.double2> scalarPtr;
        global::Alea.deviceptr<global::Alea.double2> bufferPtr = this.@this.hostScalarBufferComplexD.Value.Ptr;
        scalarPtr = bufferPtr.Ptr(global::Licensing.EmbeddedData.ReadInt32(44712));
        global::System.IntPtr alphaHandle = scalarPtr.handle;
        global::System.IntPtr matrixAHandle = this.MatrixA.handle;
        int leadingDimA = this.LeadingDimA;
        global::System.IntPtr matrixBHandle = this.MatrixB.handle;
        int leadingDimB = this.LeadingDimB;
        // The buffer base is fetched again before applying the beta offset; nothing between the
        // two reads changes the buffer.
        bufferPtr = this.@this.hostScalarBufferComplexD.Value.Ptr;
        scalarPtr = bufferPtr.Ptr(global::Licensing.EmbeddedData.ReadInt32(44716));
        // Same multiply as the direct closure, but alpha and beta point into the shared
        // double-precision complex buffer rather than at caller memory.
        global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZhemm(blasHandle, sideMode, fillMode, rows, columns, (global::Alea.double2*)alphaHandle, (global::Alea.double2*)matrixAHandle, leadingDimA, (global::Alea.double2*)matrixBHandle, leadingDimB, (global::Alea.double2*)scalarPtr.handle, (global::Alea.double2*)this.MatrixC.handle, this.LeadingDimC));
        return null;
      }
    }

    /// <summary>
    /// Single-precision triangular solve with alpha as a device pointer: cuBLAS solves op(A)·X =
    /// alpha·B for side left or X·op(A) = alpha·B for side right, and writes X over B.
    /// </summary>
    [global::System.Serializable]
    internal class StrsmThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public global::Alea.cuBLAS.Operation trans;
      public global::Alea.cuBLAS.DiagType diag;
      public int Rows;
      public int Columns;
      /// <summary>
      /// A device pointer, read by cuBLAS at call time according to the mode set in Invoke; it must
      /// stay valid until then.
      /// </summary>
      public global::Alea.deviceptr<float> alpha;
      public global::Alea.deviceptr<float> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<float> MatrixB;
      public int LeadingDimB;

      internal StrsmThunk(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, global::Alea.cuBLAS.Operation trans, global::Alea.cuBLAS.DiagType diag, int rows, int columns, global::Alea.deviceptr<float> alpha, global::Alea.deviceptr<float> matrixA, int leadingDimA, global::Alea.deviceptr<float> matrixB, int leadingDimB)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.trans = trans;
        this.diag = diag;
        this.Rows = rows;
        this.Columns = columns;
        this.alpha = alpha;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit arg)
      {
        // The mode read from embedded data must match where alpha lives, since cuBLAS interprets
        // the alpha pointer by the handle's current mode.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44720));
        // uplo picks which triangle of A is read, trans picks op(A) among A, its transpose or its
        // conjugate transpose, and diag set to unit makes cuBLAS assume ones on the diagonal
        // without reading it. Example: side left, rows 3, columns 2 makes A 3×3 and B 3×2, so both
        // leading dimensions must be at least 3.
        global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasStrsm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns, (float*)this.alpha.handle, (float*)this.MatrixA.handle, this.LeadingDimA, (float*)this.MatrixB.handle, this.LeadingDimB));
        return null;
      }
    }

    [global::System.Serializable]
    internal partial class StrsmRefThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// Same captured arguments as the device-pointer closure above, except alpha, which arrives
      /// as a ref cell of a plain float.
      /// </summary>
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public global::Alea.cuBLAS.Operation trans;
      public global::Alea.cuBLAS.DiagType diag;
      public int Rows;
      public int Columns;
      public global::Alea.deviceptr<float> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<float> MatrixB;
      public int LeadingDimB;
      /// <summary>
      /// Read only when Invoke runs, so later writes to the cell before the call still take effect.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpRef<float> alpha;

      internal StrsmRefThunk(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, global::Alea.cuBLAS.Operation trans, global::Alea.cuBLAS.DiagType diag, int rows, int columns, global::Alea.deviceptr<float> matrixA, int leadingDimA, global::Alea.deviceptr<float> matrixB, int leadingDimB, global::Microsoft.FSharp.Core.FSharpRef<float> alpha)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.trans = trans;
        this.diag = diag;
        this.Rows = rows;
        this.Columns = columns;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
        this.alpha = alpha;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // alpha is copied to a local so its address can be taken; a field of a ref cell lives
            // on the managed heap, where the garbage collector may move it.
            float alphaValue = this.alpha.contents;
            // Host mode is needed because &alphaValue addresses host stack memory; it is set
            // immediately before the call so no earlier mode on this Blas object leaks in.
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            // &alphaValue is valid only until Invoke returns; in host mode cuBLAS reads the scalar
            // before the call returns, so the short-lived local is enough.
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasStrsm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns, &alphaValue, (float*)this.MatrixA.handle, this.LeadingDimA, (float*)this.MatrixB.handle, this.LeadingDimB));
            return null;
        }
    }

    /// <summary>
    /// Double-precision triangular solve with alpha as a device pointer; B is overwritten with the
    /// solution X of op(A)·X = alpha·B (side left) or X·op(A) = alpha·B (side right).
    /// </summary>
    [global::System.Serializable]
    internal class DtrsmThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public global::Alea.cuBLAS.Operation trans;
      public global::Alea.cuBLAS.DiagType diag;
      public int Rows;
      public int Columns;
      /// <summary>
      /// A device pointer that must stay valid until Invoke runs; cuBLAS reads the value only then.
      /// </summary>
      public global::Alea.deviceptr<double> alpha;
      public global::Alea.deviceptr<double> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<double> MatrixB;
      public int LeadingDimB;

      internal DtrsmThunk(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, global::Alea.cuBLAS.Operation trans, global::Alea.cuBLAS.DiagType diag, int rows, int columns, global::Alea.deviceptr<double> alpha, global::Alea.deviceptr<double> matrixA, int leadingDimA, global::Alea.deviceptr<double> matrixB, int leadingDimB)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.trans = trans;
        this.diag = diag;
        this.Rows = rows;
        this.Columns = columns;
        this.alpha = alpha;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit arg)
      {
        // The mode read from embedded data must match the memory alpha points to, as cuBLAS
        // interprets the pointer by the handle's current mode.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44728));
        // For side left A is rows-by-rows and for side right it is columns-by-columns; B is always
        // rows-by-columns. Example: side right, rows 5, columns 2 makes A 2×2, needing LeadingDimA
        // at least 2 and LeadingDimB at least 5.
        global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDtrsm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns, (double*)this.alpha.handle, (double*)this.MatrixA.handle, this.LeadingDimA, (double*)this.MatrixB.handle, this.LeadingDimB));
        return null;
      }
    }

    [global::System.Serializable]
    internal partial class DtrsmRefThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// Mirrors the single-precision ref-cell closure with double elements; alpha is a ref cell of
      /// a plain double.
      /// </summary>
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public global::Alea.cuBLAS.Operation trans;
      public global::Alea.cuBLAS.DiagType diag;
      public int Rows;
      public int Columns;
      public global::Alea.deviceptr<double> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<double> MatrixB;
      public int LeadingDimB;
      /// <summary>
      /// Read only when Invoke runs, not at construction.
      /// </summary>
      public global::Microsoft.FSharp.Core.FSharpRef<double> alpha;

      internal DtrsmRefThunk(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, global::Alea.cuBLAS.Operation trans, global::Alea.cuBLAS.DiagType diag, int rows, int columns, global::Alea.deviceptr<double> matrixA, int leadingDimA, global::Alea.deviceptr<double> matrixB, int leadingDimB, global::Microsoft.FSharp.Core.FSharpRef<double> alpha)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.trans = trans;
        this.diag = diag;
        this.Rows = rows;
        this.Columns = columns;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
        this.alpha = alpha;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Copied to a local so a fixed address can be passed; the ref cell's field is on the
            // movable managed heap. Host mode is set just after, as the local is host memory that
            // lives only until Invoke returns.
            double alphaValue = this.alpha.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDtrsm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns, &alphaValue, (double*)this.MatrixA.handle, this.LeadingDimA, (double*)this.MatrixB.handle, this.LeadingDimB));
            return null;
        }
    }

    /// <summary>
    /// Single-precision complex triangular solve with alpha as a device pointer; X overwrites B,
    /// and trans can select the conjugate transpose of A as well as the plain transpose.
    /// </summary>
    [global::System.Serializable]
    internal class CtrsmThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public global::Alea.cuBLAS.Operation trans;
      public global::Alea.cuBLAS.DiagType diag;
      public int Rows;
      public int Columns;
      /// <summary>
      /// A device pointer to one complex value, read by cuBLAS at call time under the mode set in
      /// Invoke.
      /// </summary>
      public global::Alea.deviceptr<global::Alea.float2> alpha;
      public global::Alea.deviceptr<global::Alea.float2> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<global::Alea.float2> MatrixB;
      public int LeadingDimB;

      internal CtrsmThunk(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, global::Alea.cuBLAS.Operation trans, global::Alea.cuBLAS.DiagType diag, int rows, int columns, global::Alea.deviceptr<global::Alea.float2> alpha, global::Alea.deviceptr<global::Alea.float2> matrixA, int leadingDimA, global::Alea.deviceptr<global::Alea.float2> matrixB, int leadingDimB)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.trans = trans;
        this.diag = diag;
        this.Rows = rows;
        this.Columns = columns;
        this.alpha = alpha;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit arg)
      {
        // The mode read from embedded data must fit where alpha lives, since cuBLAS interprets the
        // pointer by the handle's current mode.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44736));
        // Fields go straight to cublasCtrsm; only the triangle chosen by uplo is read, and with
        // diag unit the diagonal is taken as ones.
        global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCtrsm(this.@this.handle, this.side, this.uplo, this.trans, this.diag, this.Rows, this.Columns, (global::Alea.float2*)this.alpha.handle, (global::Alea.float2*)this.MatrixA.handle, this.LeadingDimA, (global::Alea.float2*)this.MatrixB.handle, this.LeadingDimB));
        return null;
      }
    }

    /// <summary>
    /// Complex triangular solve whose alpha comes from a ref cell and is staged into the Blas
    /// object's single-precision complex scalar buffer, the same buffer the chemm ref-cell closure
    /// writes.
    /// </summary>
    [global::System.Serializable]
    internal class CtrsmHostScalarThunk : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public global::Alea.cuBLAS.Operation trans;
      public global::Alea.cuBLAS.DiagType diag;
      public int Rows;
      public int Columns;
      public global::Alea.deviceptr<global::Alea.float2> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<global::Alea.float2> MatrixB;
      public int LeadingDimB;
      public global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha;

      internal CtrsmHostScalarThunk(global::Alea.cuBLAS.Blas blas, global::Alea.cuBLAS.SideMode side, global::Alea.cuBLAS.FillMode uplo, global::Alea.cuBLAS.Operation trans, global::Alea.cuBLAS.DiagType diag, int rows, int columns, global::Alea.deviceptr<global::Alea.float2> matrixA, int leadingDimA, global::Alea.deviceptr<global::Alea.float2> matrixB, int leadingDimB, global::Microsoft.FSharp.Core.FSharpRef<global::Alea.float2> alpha)
      {
        this.@this = blas;
        this.side = side;
        this.uplo = uplo;
        this.trans = trans;
        this.diag = diag;
        this.Rows = rows;
        this.Columns = columns;
        this.MatrixA = matrixA;
        this.LeadingDimA = leadingDimA;
        this.MatrixB = matrixB;
        this.LeadingDimB = leadingDimB;
        this.alpha = alpha;
      }

      public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit arg)
      {
        // alpha is copied into the shared buffer at an index read from embedded data; the pointer
        // built below reaches this slot only if its offset equals this index.
        this.@this.hostScalarBufferComplexF.Value[global::Licensing.EmbeddedData.ReadInt32(44740)] = this.alpha.contents;
        // Set after staging and before the call, so cuBLAS reads the staged alpha under this mode
        // rather than one left by an earlier call on the same Blas object.
        this.@this.SetPointerMode((global::Alea.cuBLAS.PointerMode)global::Licensing.EmbeddedData.ReadInt32(44744));
        global::System.IntPtr blasHandle = this.@this.handle;
        global::Alea.cuBLAS.SideMode sideMode = this.side;
        global::Alea.cuBLAS.FillMode fillMode = this.uplo;
        global::Alea.cuBLAS.Operation operation = this.trans;
        global::Alea.cuBLAS.DiagType diagType = this.diag;
        int rows = this.Rows;
        int columns = this.Columns;
        global::Alea.deviceptr<global::Alea.float2> scalarPtr;
        global::Alea.deviceptr<global::Alea.float2> bufferPtr = this.@this.hostScalarBufferComplexF.Value.Ptr;
        // Ptr with an element offset gives a pointer into the buffer that becomes the alpha
        // argument; there is no beta for a triangular solve, so only one slot is used.
        scalarPtr = bufferPtr.Ptr(global::Licensing.EmbeddedData.ReadInt32(44748));
        // Solves op(A)·X = alpha·B or X·op(A) = alpha·B and overwrites B with X; the status goes
        // to cublasSafeCall.
        global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCtrsm(blasHandle, sideMode, fillMode, operation, diagType, rows, columns, (global::Alea.float2*)scalarPtr.handle, (global::Alea.float2*)this.MatrixA.handle, this.LeadingDimA, (global::Alea.float2*)this.MatrixB.handle, this.LeadingDimB));
        return null;
      }
    }

    [global::System.Serializable]
    internal partial class ComplexDoubleTrsmPtr : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// Holds the arguments of a double-precision complex triangular solve: the Blas object, the
      /// four mode enums, the dimensions of B, alpha as a device pointer, and the A and B device
      /// pointers with their leading dimensions.
      /// </summary>
      public global::Alea.cuBLAS.Blas @this;
      public global::Alea.cuBLAS.SideMode side;
      public global::Alea.cuBLAS.FillMode uplo;
      public global::Alea.cuBLAS.Operation trans;
      public global::Alea.cuBLAS.DiagType diag;
      public int Rows;
      public int Columns;
      /// <summary>
      /// A device pointer rather than a ref cell, so the value is not staged into a buffer and must
      /// stay valid wherever it lives.
      /// </summary>
      public global::Alea.deviceptr<global::Alea.double2> alpha;
      public global::Alea.deviceptr<global::Alea.double2> MatrixA;
      public int LeadingDimA;
      public global::Alea.deviceptr<global::Alea.double2> MatrixB;
      public int LeadingDimB;
    }
  }
}
