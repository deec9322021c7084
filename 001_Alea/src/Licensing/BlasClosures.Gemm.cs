/*
 * Each class here captures the arguments of one cuBLAS matrix product as an F# unit-to-unit
 * function, so the call can be stored now and run later by invoking it. The products are GEMM in
 * double, single-complex, double-complex and half precision, and SYRK in single precision.
 * Constructors only copy their arguments into public fields, and all work happens in Invoke.
 * Invoke first sets the pointer mode on the shared Blas handle, then calls the native routine
 * through Interop and passes its status to cublasSafeCall. The Invoker classes take alpha and beta
 * as device pointers, while the other classes read them from FSharpRef cells when Invoke runs.
 */
namespace Licensing
{
  using Alea;
  using System;
  using Microsoft.FSharp.Core;
  using Alea.cuBLAS;
  
  internal static partial class BlasClosures
  {
    internal partial class DgemmClosure : FSharpFunc<Unit, Unit>
    {
      public override unsafe Unit Invoke(Unit arg)
      {
        // The mode is set before every call because another closure sharing this Blas may have
        // left the handle in a different mode. Alpha and beta are passed as raw pointers, and the
        // library interprets them according to that mode.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44464));
        // Matrices are column-major. For example, Rows=2, Cols=3, Depth=4 with no transposes needs
        // A stored 2 by 4 with LeadA at least 2, B stored 4 by 3 with LeadB at least 4, and C
        // stored 2 by 3 with LeadC at least 2. C is overwritten in place.
        Interop.cublasSafeCall(Interop.cublasDgemm(@this.handle, transa, transb, Rows, Cols, Depth, (double*)alpha.handle, (double*)MatrixA.handle, LeadA, (double*)MatrixB.handle, LeadB, (double*)beta.handle, (double*)MatrixC.handle, LeadC));
        return null;
      }
      
    }
    
    /// <summary>
    /// Double GEMM variant whose scalars live in F# reference cells on the host rather than in
    /// device memory.
    /// </summary>
    [Serializable]
    internal class DgemmWithScalarRefs : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public Operation transa;
      public Operation transb;
      public int Rows;
      public int Cols;
      public int Depth;
      public deviceptr<double> MatrixA;
      public int LeadA;
      public deviceptr<double> MatrixB;
      public int LeadB;
      public deviceptr<double> MatrixC;
      public int LeadC;
      /// <summary>
      /// Only the cells are stored, so any change to alpha or beta made after construction but
      /// before Invoke is used by the call.
      /// </summary>
      public FSharpRef<double> alpha;
      public FSharpRef<double> beta;
      
      internal DgemmWithScalarRefs(Blas @this, Operation transa, Operation transb, int rows, int cols, int depth, deviceptr<double> matrixA, int leadA, deviceptr<double> matrixB, int leadB, deviceptr<double> matrixC, int leadC, FSharpRef<double> alpha, FSharpRef<double> beta)
      {
        this.@this = @this;
        this.transa = transa;
        this.transb = transb;
        this.Rows = rows;
        this.Cols = cols;
        this.Depth = depth;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.MatrixB = matrixB;
        this.LeadB = leadB;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
        this.alpha = alpha;
        this.beta = beta;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Copying into stack locals gives the native call fixed addresses for the scalars. The
            // locals live until Invoke returns, which covers the whole native call.
            double alphaValue = this.alpha.contents;
            double betaValue = this.beta.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            // Arguments are in the same order as in the device-pointer variant, except that alpha
            // and beta point at the locals instead of device memory.
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDgemm(this.@this.handle, this.transa, this.transb, this.Rows, this.Cols, this.Depth, &alphaValue, (double*)this.MatrixA.handle, this.LeadA, (double*)this.MatrixB.handle, this.LeadB, &betaValue, (double*)this.MatrixC.handle, this.LeadC));
            return null;
        }
    }
    
    /// <summary>
    /// Single-precision complex GEMM, with float2 holding real and imaginary parts. The caller must
    /// already have placed alpha and beta at the given pointers.
    /// </summary>
    [Serializable]
    internal class CgemmInvoker : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public Operation transa;
      public Operation transb;
      public int Rows;
      public int Cols;
      public int Depth;
      /// <summary>
      /// Alpha and beta are pointers that the library dereferences under the mode set in Invoke, so
      /// they must stay valid until the call has read them.
      /// </summary>
      public deviceptr<float2> alpha;
      public deviceptr<float2> MatrixA;
      public int LeadA;
      public deviceptr<float2> MatrixB;
      public int LeadB;
      public deviceptr<float2> beta;
      public deviceptr<float2> MatrixC;
      public int LeadC;
      
      internal CgemmInvoker(Blas @this, Operation transa, Operation transb, int rows, int cols, int depth, deviceptr<float2> alpha, deviceptr<float2> matrixA, int leadA, deviceptr<float2> matrixB, int leadB, deviceptr<float2> beta, deviceptr<float2> matrixC, int leadC)
      {
        this.@this = @this;
        this.transa = transa;
        this.transb = transb;
        this.Rows = rows;
        this.Cols = cols;
        this.Depth = depth;
        this.alpha = alpha;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.MatrixB = matrixB;
        this.LeadB = leadB;
        this.beta = beta;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
      }
      
      public override unsafe Unit Invoke(Unit arg)
      {
        // The mode is set immediately before the call because the handle is shared with the other
        // closures built on this Blas.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44472));
        Interop.cublasSafeCall(Interop.cublasCgemm(@this.handle, transa, transb, Rows, Cols, Depth, (float2*)alpha.handle, (float2*)MatrixA.handle, LeadA, (float2*)MatrixB.handle, LeadB, (float2*)beta.handle, (float2*)MatrixC.handle, LeadC));
        return null;
      }
      
    }
    
    /// <summary>
    /// Complex single GEMM whose scalars come from reference cells. They are staged in a float2
    /// buffer owned by the Blas instance rather than on the stack.
    /// </summary>
    [Serializable]
    internal class CgemmWithHostScalars : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public Operation transa;
      public Operation transb;
      public int Rows;
      public int Cols;
      public int Depth;
      public deviceptr<float2> MatrixA;
      public int LeadA;
      public deviceptr<float2> MatrixB;
      public int LeadB;
      public deviceptr<float2> MatrixC;
      public int LeadC;
      public FSharpRef<float2> alpha;
      public FSharpRef<float2> beta;
      
      internal CgemmWithHostScalars(Blas @this, Operation transa, Operation transb, int rows, int cols, int depth, deviceptr<float2> matrixA, int leadA, deviceptr<float2> matrixB, int leadB, deviceptr<float2> matrixC, int leadC, FSharpRef<float2> alpha, FSharpRef<float2> beta)
      {
        this.@this = @this;
        this.transa = transa;
        this.transb = transb;
        this.Rows = rows;
        this.Cols = cols;
        this.Depth = depth;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.MatrixB = matrixB;
        this.LeadB = leadB;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
        this.alpha = alpha;
        this.beta = beta;
      }
      
      public override unsafe Unit Invoke(Unit arg)
      {
        // The cell values are copied into slots of the buffer held by @this at the moment Invoke
        // runs. These writes must come before the call, because the library reads the scalars from
        // those slots.
        @this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44476)] = alpha.contents;
        @this.hostScalarBufferComplexF.Value[EmbeddedData.ReadInt32(44480)] = beta.contents;
        // The mode is set after the slots are filled and before the pointers are handed to the
        // library.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44484));
        // These are pointers to the two buffer slots just written, computed from stored indexes,
        // so the library sees the values stored above.
        deviceptr<float2> alphaPtr = @this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44488));
        deviceptr<float2> betaPtr = @this.hostScalarBufferComplexF.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44492));
        // Same call as in CgemmInvoker except for where alpha and beta are read from.
        Interop.cublasSafeCall(Interop.cublasCgemm(@this.handle, transa, transb, Rows, Cols, Depth, (float2*)alphaPtr.handle, (float2*)MatrixA.handle, LeadA, (float2*)MatrixB.handle, LeadB, (float2*)betaPtr.handle, (float2*)MatrixC.handle, LeadC));
        return null;
      }
      
    }
    
    /// <summary>
    /// Double-precision complex counterpart of CgemmInvoker, with double2 elements and scalar
    /// pointers supplied by the caller.
    /// </summary>
    [Serializable]
    internal class ZgemmInvoker : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public Operation transa;
      public Operation transb;
      public int Rows;
      public int Cols;
      public int Depth;
      public deviceptr<double2> alpha;
      public deviceptr<double2> MatrixA;
      public int LeadA;
      public deviceptr<double2> MatrixB;
      public int LeadB;
      public deviceptr<double2> beta;
      public deviceptr<double2> MatrixC;
      public int LeadC;
      
      internal ZgemmInvoker(Blas @this, Operation transa, Operation transb, int rows, int cols, int depth, deviceptr<double2> alpha, deviceptr<double2> matrixA, int leadA, deviceptr<double2> matrixB, int leadB, deviceptr<double2> beta, deviceptr<double2> matrixC, int leadC)
      {
        this.@this = @this;
        this.transa = transa;
        this.transb = transb;
        this.Rows = rows;
        this.Cols = cols;
        this.Depth = depth;
        this.alpha = alpha;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.MatrixB = matrixB;
        this.LeadB = leadB;
        this.beta = beta;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
      }
      
      public override unsafe Unit Invoke(Unit arg)
      {
        // The handle's mode is set right before the call for the same sharing reason as in the
        // other invoker closures.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44496));
        Interop.cublasSafeCall(Interop.cublasZgemm(@this.handle, transa, transb, Rows, Cols, Depth, (double2*)alpha.handle, (double2*)MatrixA.handle, LeadA, (double2*)MatrixB.handle, LeadB, (double2*)beta.handle, (double2*)MatrixC.handle, LeadC));
        return null;
      }
      
    }
    
    [Serializable]
    internal class ZgemmWithHostScalars : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public Operation transa;
      public Operation transb;
      public int Rows;
      public int Cols;
      public int Depth;
      public deviceptr<double2> MatrixA;
      public int LeadA;
      public deviceptr<double2> MatrixB;
      public int LeadB;
      public deviceptr<double2> MatrixC;
      public int LeadC;
      public FSharpRef<double2> alpha;
      public FSharpRef<double2> beta;
      
      internal ZgemmWithHostScalars(Blas @this, Operation transa, Operation transb, int rows, int cols, int depth, deviceptr<double2> matrixA, int leadA, deviceptr<double2> matrixB, int leadB, deviceptr<double2> matrixC, int leadC, FSharpRef<double2> alpha, FSharpRef<double2> beta)
      {
        this.@this = @this;
        this.transa = transa;
        this.transb = transb;
        this.Rows = rows;
        this.Cols = cols;
        this.Depth = depth;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.MatrixB = matrixB;
        this.LeadB = leadB;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
        this.alpha = alpha;
        this.beta = beta;
      }
      
      public override unsafe Unit Invoke(Unit arg)
      {
        // Writes alpha and beta into the shared double2 buffer before the call. Any later Invoke
        // that writes the same slots replaces these values, so they hold only for this call.
        @this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44500)] = alpha.contents;
        @this.hostScalarBufferComplexD.Value[EmbeddedData.ReadInt32(44504)] = beta.contents;
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44508));
        // Pointers into the buffer held by @this are recomputed on every Invoke rather than kept
        // in the closure.
        deviceptr<double2> alphaPtr = @this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44512));
        deviceptr<double2> betaPtr = @this.hostScalarBufferComplexD.Value.Ptr.Ptr(EmbeddedData.ReadInt32(44516));
        Interop.cublasSafeCall(Interop.cublasZgemm(@this.handle, transa, transb, Rows, Cols, Depth, (double2*)alphaPtr.handle, (double2*)MatrixA.handle, LeadA, (double2*)MatrixB.handle, LeadB, (double2*)betaPtr.handle, (double2*)MatrixC.handle, LeadC));
        return null;
      }
      
    }
    
    /// <summary>
    /// Half-precision GEMM in which each ushort1 element carries a 16-bit value passed to
    /// cublasHgemm. The scalars are device pointers supplied by the caller.
    /// </summary>
    [Serializable]
    internal class HgemmInvoker : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public Operation transa;
      public Operation transb;
      public int Rows;
      public int Cols;
      public int Depth;
      public deviceptr<ushort1> alpha;
      public deviceptr<ushort1> MatrixA;
      public int LeadA;
      public deviceptr<ushort1> MatrixB;
      public int LeadB;
      public deviceptr<ushort1> beta;
      public deviceptr<ushort1> MatrixC;
      public int LeadC;
      
      internal HgemmInvoker(Blas @this, Operation transa, Operation transb, int rows, int cols, int depth, deviceptr<ushort1> alpha, deviceptr<ushort1> matrixA, int leadA, deviceptr<ushort1> matrixB, int leadB, deviceptr<ushort1> beta, deviceptr<ushort1> matrixC, int leadC)
      {
        this.@this = @this;
        this.transa = transa;
        this.transb = transb;
        this.Rows = rows;
        this.Cols = cols;
        this.Depth = depth;
        this.alpha = alpha;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.MatrixB = matrixB;
        this.LeadB = leadB;
        this.beta = beta;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
      }
      
      public override unsafe Unit Invoke(Unit arg)
      {
        // As in the other invokers, the mode is reset on the shared handle before every call.
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44520));
        Interop.cublasSafeCall(Interop.cublasHgemm(@this.handle, transa, transb, Rows, Cols, Depth, (ushort1*)alpha.handle, (ushort1*)MatrixA.handle, LeadA, (ushort1*)MatrixB.handle, LeadB, (ushort1*)beta.handle, (ushort1*)MatrixC.handle, LeadC));
        return null;
      }
      
    }
    
    /// <summary>
    /// Half-precision variant that reads alpha and beta from reference cells and passes them from
    /// the stack.
    /// </summary>
    [Serializable]
    internal class HgemmWithScalarRefs : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public Operation transa;
      public Operation transb;
      public int Rows;
      public int Cols;
      public int Depth;
      public deviceptr<ushort1> MatrixA;
      public int LeadA;
      public deviceptr<ushort1> MatrixB;
      public int LeadB;
      public deviceptr<ushort1> MatrixC;
      public int LeadC;
      public FSharpRef<ushort1> alpha;
      public FSharpRef<ushort1> beta;
      
      internal HgemmWithScalarRefs(Blas @this, Operation transa, Operation transb, int rows, int cols, int depth, deviceptr<ushort1> matrixA, int leadA, deviceptr<ushort1> matrixB, int leadB, deviceptr<ushort1> matrixC, int leadC, FSharpRef<ushort1> alpha, FSharpRef<ushort1> beta)
      {
        this.@this = @this;
        this.transa = transa;
        this.transb = transb;
        this.Rows = rows;
        this.Cols = cols;
        this.Depth = depth;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.MatrixB = matrixB;
        this.LeadB = leadB;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
        this.alpha = alpha;
        this.beta = beta;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Values are copied out of the cells when Invoke runs, so the latest contents are used
            // and their addresses stay fixed during the native call.
            global::Alea.ushort1 alphaValue = this.alpha.contents;
            global::Alea.ushort1 betaValue = this.beta.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            // Only the scalar arguments differ from HgemmInvoker; the matrix pointers and leading
            // dimensions are passed through unchanged.
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasHgemm(this.@this.handle, this.transa, this.transb, this.Rows, this.Cols, this.Depth, &alphaValue, (global::Alea.ushort1*)this.MatrixA.handle, this.LeadA, (global::Alea.ushort1*)this.MatrixB.handle, this.LeadB, &betaValue, (global::Alea.ushort1*)this.MatrixC.handle, this.LeadC));
            return null;
        }
    }
    
    /// <summary>
    /// Single-precision symmetric rank-k update, C = alpha*op(A)*op(A)^T + beta*C. C is Order by
    /// Order, and only the triangle chosen by uplo is read and written.
    /// </summary>
    [Serializable]
    internal class SsyrkInvoker : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      /// <summary>
      /// Selects which triangle of C is updated; the other triangle is left untouched.
      /// </summary>
      public FillMode uplo;
      public Operation trans;
      /// <summary>
      /// Order is the size n of C and Depth is k. With no transpose, A is Order by Depth and LeadA
      /// must be at least Order, so Order=3, Depth=5 needs A stored 3 by 5 with LeadA at least 3.
      /// With transpose, A is 5 by 3 and LeadA must be at least 5.
      /// </summary>
      public int Order;
      public int Depth;
      public deviceptr<float> alpha;
      public deviceptr<float> MatrixA;
      public int LeadA;
      public deviceptr<float> beta;
      public deviceptr<float> MatrixC;
      public int LeadC;
      
      internal SsyrkInvoker(Blas @this, FillMode uplo, Operation trans, int order, int depth, deviceptr<float> alpha, deviceptr<float> matrixA, int leadA, deviceptr<float> beta, deviceptr<float> matrixC, int leadC)
      {
        this.@this = @this;
        this.uplo = uplo;
        this.trans = trans;
        this.Order = order;
        this.Depth = depth;
        this.alpha = alpha;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.beta = beta;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
      }
      
      public override unsafe Unit Invoke(Unit arg)
      {
        @this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(44528));
        // The scalars are device pointers supplied by the caller and are read under the mode just
        // set. LeadC must be at least Order.
        Interop.cublasSafeCall(Interop.cublasSsyrk(@this.handle, uplo, trans, Order, Depth, (float*)alpha.handle, (float*)MatrixA.handle, LeadA, (float*)beta.handle, (float*)MatrixC.handle, LeadC));
        return null;
      }
      
    }
    
    /// <summary>
    /// SYRK variant that takes alpha and beta from reference cells and passes them to the library
    /// by host address.
    /// </summary>
    [Serializable]
    internal class SsyrkWithScalarRefs : FSharpFunc<Unit, Unit>
    {
      public Blas @this;
      public FillMode uplo;
      public Operation trans;
      public int Order;
      public int Depth;
      public deviceptr<float> MatrixA;
      public int LeadA;
      public deviceptr<float> MatrixC;
      public int LeadC;
      public FSharpRef<float> alpha;
      public FSharpRef<float> beta;
      
      internal SsyrkWithScalarRefs(Blas @this, FillMode uplo, Operation trans, int order, int depth, deviceptr<float> matrixA, int leadA, deviceptr<float> matrixC, int leadC, FSharpRef<float> alpha, FSharpRef<float> beta)
      {
        this.@this = @this;
        this.uplo = uplo;
        this.trans = trans;
        this.Order = order;
        this.Depth = depth;
        this.MatrixA = matrixA;
        this.LeadA = leadA;
        this.MatrixC = matrixC;
        this.LeadC = leadC;
        this.alpha = alpha;
        this.beta = beta;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // The cell contents are read into locals when Invoke runs, and the call receives the
            // addresses of those locals.
            float alphaValue = this.alpha.contents;
            float betaValue = this.beta.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            // Arguments are in the same order as in SsyrkInvoker, except that alpha and beta point
            // at the stack locals.
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSsyrk(this.@this.handle, this.uplo, this.trans, this.Order, this.Depth, &alphaValue, (float*)this.MatrixA.handle, this.LeadA, &betaValue, (float*)this.MatrixC.handle, this.LeadC));
            return null;
        }
    }
  }
}
