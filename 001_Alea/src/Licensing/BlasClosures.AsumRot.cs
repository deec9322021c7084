/*
 * Defers cuBLAS calls for complex absolute-value sums and for plane rotations. Each call is
 * packaged as an F# unit-to-unit closure that holds the Blas object, vector lengths, strides and
 * operand locations, and runs the library call only when Invoke runs. Each operation comes in two
 * forms. An Invocation type keeps its scalars behind device pointers and takes its pointer mode
 * from embedded data at a fixed offset. A Capture type keeps its scalars in F# reference cells on
 * the host and sets host mode. Every Invoke shown sets the shared Blas object's pointer mode just
 * before its call, and the Capture types copy results back to their cells only when the routine
 * writes them.
 */
using System;
using Microsoft.FSharp.Core;
using Alea;
using Alea.cuBLAS;
namespace Licensing
{
  internal static partial class BlasClosures
  {
    /// <summary>
    /// Sums |Re| + |Im| over n double-precision complex elements read with stride incx, which is
    /// the BLAS asum definition and not the modulus. For a single element (3, -4) the sum is 7, not
    /// 5. By that definition, n &lt;= 0 or incx &lt;= 0 yields 0 rather than an error.
    /// </summary>
    [Serializable]internal class ZAsumInvocation : FSharpFunc<Unit,Unit>
    {
      /// <summary>
      /// Owner of the cuBLAS handle; its pointer mode is handle state that persists between calls,
      /// which is why each Invoke sets it again instead of relying on an earlier closure.
      /// </summary>
      public Blas @this;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double> result;
      /// <summary>
      /// Only stores the arguments; nothing reaches the device until Invoke, so the device memory
      /// behind x and result must still be valid whenever the closure is finally run.
      /// </summary>
      internal ZAsumInvocation(Blas blas,int n,deviceptr<double2> x,int incx,deviceptr<double> result)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.result=result;
      }
      /// <summary>
      /// Returning null is how F# represents unit, so callers treat the closure as a side-effecting
      /// action.
      /// </summary>
      public override unsafe Unit Invoke(Unit unit)
      {
        // The mode read from embedded data is applied immediately before the call, because a
        // Capture closure on the same Blas object may have switched the handle to host mode in
        // between.
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43616));
        // deviceptr<T>.handle is the raw device address; casting it to the element pointer type
        // matches the interop signature, and the returned status goes through cublasSafeCall.
        Interop.cublasSafeCall(Interop.cublasDzasum(this.@this.handle,this.n,(double2*)this.x.handle,this.incx,(double*)this.result.handle));
        return null;
      }
    }
    /// <summary>
    /// Same sum as ZAsumInvocation, but the result lands in a host reference cell, so the caller
    /// can read Result.contents as soon as Invoke returns.
    /// </summary>
    [Serializable]internal class ZAsumCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public FSharpRef<double> Result;
      internal ZAsumCapture(Blas blas,int n,deviceptr<double2> x,int incx,FSharpRef<double> result)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.Result=result;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // The cell's contents are copied into a stack local because the library needs a fixed
            // address, and a field inside a managed object can be moved by the garbage collector.
            double resultValue = this.Result.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDzasum(this.@this.handle, this.n, (global::Alea.double2*)this.x.handle, this.incx, &resultValue));
            // Without this write-back the caller's cell would keep its old value, since the
            // library only wrote to the local.
            this.Result.contents = resultValue;
            return null;
        }
    }
    /// <summary>
    /// Applies a real plane rotation in place to n single-precision pairs: each x becomes c*x + s*y
    /// and each y becomes c*y - s*x. With c = 0.6, s = 0.8, x = 1 and y = 0, the pair becomes x =
    /// 0.6 and y = -0.8. c and s are single scalars behind device pointers, not vectors.
    /// </summary>
    [Serializable]internal class SrotInvocation : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      /// <summary>
      /// Both x and y are overwritten; incx and incy are independent strides, so the two vectors
      /// may be laid out differently.
      /// </summary>
      public deviceptr<float> x;
      public int incx;
      public deviceptr<float> y;
      public int incy;
      public deviceptr<float> c;
      public deviceptr<float> s;
      internal SrotInvocation(Blas blas,int n,deviceptr<float> x,int incx,deviceptr<float> y,int incy,deviceptr<float> c,deviceptr<float> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }
      public override unsafe Unit Invoke(Unit unit)
      {
        // Each Invocation type reads its own offset, so a change to one rotation's mode leaves the
        // others unaffected.
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43624));
        Interop.cublasSafeCall(Interop.cublasSrot(this.@this.handle,this.n,(float*)this.x.handle,this.incx,(float*)this.y.handle,this.incy,(float*)this.c.handle,(float*)this.s.handle));
        return null;
      }
    }
    /// <summary>
    /// Rotation whose c and s come from host reference cells, while x and y remain device vectors
    /// updated in place.
    /// </summary>
    [Serializable]internal class SrotCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float> x;
      public int incx;
      public deviceptr<float> y;
      public int incy;
      public FSharpRef<float> c;
      public FSharpRef<float> s;
      /// <summary>
      /// The cells themselves are stored, not their values, so c and s are read when Invoke runs; a
      /// change to a cell after construction still takes effect.
      /// </summary>
      internal SrotCapture(Blas blas,int n,deviceptr<float> x,int incx,deviceptr<float> y,int incy,FSharpRef<float> c,FSharpRef<float> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // These copies only go one way: rot reads c and s without writing them, so nothing is
            // copied back to the cells.
            float cValue = this.c.contents;
            float sValue = this.s.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSrot(this.@this.handle, this.n, (float*)this.x.handle, this.incx, (float*)this.y.handle, this.incy, &cValue, &sValue));
            return null;
        }
    }
    /// <summary>
    /// Double-precision counterpart of SrotInvocation, with the same in-place update and the same
    /// device-pointer scalars.
    /// </summary>
    [Serializable]internal class DrotInvocation : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double> x;
      public int incx;
      public deviceptr<double> y;
      public int incy;
      public deviceptr<double> c;
      public deviceptr<double> s;
      internal DrotInvocation(Blas blas,int n,deviceptr<double> x,int incx,deviceptr<double> y,int incy,deviceptr<double> c,deviceptr<double> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }
      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43632));
        Interop.cublasSafeCall(Interop.cublasDrot(this.@this.handle,this.n,(double*)this.x.handle,this.incx,(double*)this.y.handle,this.incy,(double*)this.c.handle,(double*)this.s.handle));
        return null;
      }
    }
    /// <summary>
    /// Double-precision counterpart of SrotCapture: host-cell scalars, device vectors.
    /// </summary>
    [Serializable]internal class DrotCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double> x;
      public int incx;
      public deviceptr<double> y;
      public int incy;
      public FSharpRef<double> c;
      public FSharpRef<double> s;
      internal DrotCapture(Blas blas,int n,deviceptr<double> x,int incx,deviceptr<double> y,int incy,FSharpRef<double> c,FSharpRef<double> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // Locals give the library stable host addresses for the two scalars during the call.
            double cValue = this.c.contents;
            double sValue = this.s.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDrot(this.@this.handle, this.n, (double*)this.x.handle, this.incx, (double*)this.y.handle, this.incy, &cValue, &sValue));
            return null;
        }
    }
    /// <summary>
    /// Rotates single-precision complex vectors with a real cosine and a complex sine: x becomes
    /// c*x + s*y and y becomes c*y - conj(s)*x. With c = 0, s = (0, 1), x = 1 and y = 0, the result
    /// is x = 0 and y = (0, 1).
    /// </summary>
    [Serializable]internal class CrotInvocation : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      /// <summary>
      /// c is a real float while s is a float2, so the two scalars differ in size and type and must
      /// not be swapped.
      /// </summary>
      public deviceptr<float> c;
      public deviceptr<float2> s;
      internal CrotInvocation(Blas blas,int n,deviceptr<float2> x,int incx,deviceptr<float2> y,int incy,deviceptr<float> c,deviceptr<float2> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }
      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43640));
        Interop.cublasSafeCall(Interop.cublasCrot(this.@this.handle,this.n,(float2*)this.x.handle,this.incx,(float2*)this.y.handle,this.incy,(float*)this.c.handle,(float2*)this.s.handle));
        return null;
      }
    }
    /// <summary>
    /// Host-cell form of the complex rotation; the c cell holds a float and the s cell a float2 to
    /// match the library's real-cosine, complex-sine signature.
    /// </summary>
    [Serializable]internal class CrotCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public FSharpRef<float> c;
      public FSharpRef<float2> s;
      internal CrotCapture(Blas blas,int n,deviceptr<float2> x,int incx,deviceptr<float2> y,int incy,FSharpRef<float> c,FSharpRef<float2> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            float cValue = this.c.contents;
            // float2 is a value type, so this local is a copy, and the pointer passed below points
            // at the stack, not into the cell.
            global::Alea.float2 sValue = this.s.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCrot(this.@this.handle, this.n, (global::Alea.float2*)this.x.handle, this.incx, (global::Alea.float2*)this.y.handle, this.incy, &cValue, &sValue));
            return null;
        }
    }
    /// <summary>
    /// Rotates single-precision complex vectors with real c and s, so the real and imaginary parts
    /// of each element are scaled by the same real factors; it differs from CrotInvocation only in
    /// s being real.
    /// </summary>
    [Serializable]internal class CsrotInvocation : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public deviceptr<float> c;
      public deviceptr<float> s;
      internal CsrotInvocation(Blas blas,int n,deviceptr<float2> x,int incx,deviceptr<float2> y,int incy,deviceptr<float> c,deviceptr<float> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }
      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43656));
        Interop.cublasSafeCall(Interop.cublasCsrot(this.@this.handle,this.n,(float2*)this.x.handle,this.incx,(float2*)this.y.handle,this.incy,(float*)this.c.handle,(float*)this.s.handle));
        return null;
      }
    }
    /// <summary>
    /// Host-cell form of CsrotInvocation; both cells hold real floats although the vectors are
    /// complex.
    /// </summary>
    [Serializable]internal class CsrotCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<float2> x;
      public int incx;
      public deviceptr<float2> y;
      public int incy;
      public FSharpRef<float> c;
      public FSharpRef<float> s;
      internal CsrotCapture(Blas blas,int n,deviceptr<float2> x,int incx,deviceptr<float2> y,int incy,FSharpRef<float> c,FSharpRef<float> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            float cValue = this.c.contents;
            float sValue = this.s.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasCsrot(this.@this.handle, this.n, (global::Alea.float2*)this.x.handle, this.incx, (global::Alea.float2*)this.y.handle, this.incy, &cValue, &sValue));
            return null;
        }
    }
    /// <summary>
    /// Double-precision complex counterpart of CrotInvocation: a real double cosine and a double2
    /// sine.
    /// </summary>
    [Serializable]internal class ZrotInvocation : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double2> y;
      public int incy;
      public deviceptr<double> c;
      public deviceptr<double2> s;
      internal ZrotInvocation(Blas blas,int n,deviceptr<double2> x,int incx,deviceptr<double2> y,int incy,deviceptr<double> c,deviceptr<double2> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }
      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43664));
        Interop.cublasSafeCall(Interop.cublasZrot(this.@this.handle,this.n,(double2*)this.x.handle,this.incx,(double2*)this.y.handle,this.incy,(double*)this.c.handle,(double2*)this.s.handle));
        return null;
      }
    }
    /// <summary>
    /// Host-cell form of ZrotInvocation; the c cell holds a double and the s cell a double2.
    /// </summary>
    [Serializable]internal class ZrotCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double2> y;
      public int incy;
      public FSharpRef<double> c;
      public FSharpRef<double2> s;
      internal ZrotCapture(Blas blas,int n,deviceptr<double2> x,int incx,deviceptr<double2> y,int incy,FSharpRef<double> c,FSharpRef<double2> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            double cValue = this.c.contents;
            global::Alea.double2 sValue = this.s.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZrot(this.@this.handle, this.n, (global::Alea.double2*)this.x.handle, this.incx, (global::Alea.double2*)this.y.handle, this.incy, &cValue, &sValue));
            return null;
        }
    }
    /// <summary>
    /// Double-precision counterpart of CsrotInvocation: double2 vectors rotated by real double c
    /// and s.
    /// </summary>
    [Serializable]internal class ZdrotInvocation : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double2> y;
      public int incy;
      public deviceptr<double> c;
      public deviceptr<double> s;
      internal ZdrotInvocation(Blas blas,int n,deviceptr<double2> x,int incx,deviceptr<double2> y,int incy,deviceptr<double> c,deviceptr<double> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }
      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43680));
        Interop.cublasSafeCall(Interop.cublasZdrot(this.@this.handle,this.n,(double2*)this.x.handle,this.incx,(double2*)this.y.handle,this.incy,(double*)this.c.handle,(double*)this.s.handle));
        return null;
      }
    }
    /// <summary>
    /// Host-cell form of ZdrotInvocation; both scalar cells hold real doubles.
    /// </summary>
    [Serializable]internal class ZdrotCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public int n;
      public deviceptr<double2> x;
      public int incx;
      public deviceptr<double2> y;
      public int incy;
      public FSharpRef<double> c;
      public FSharpRef<double> s;
      internal ZdrotCapture(Blas blas,int n,deviceptr<double2> x,int incx,deviceptr<double2> y,int incy,FSharpRef<double> c,FSharpRef<double> s)
      {
        this.@this=blas;
        this.n=n;
        this.x=x;
        this.incx=incx;
        this.y=y;
        this.incy=incy;
        this.c=c;
        this.s=s;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            double cValue = this.c.contents;
            double sValue = this.s.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasZdrot(this.@this.handle, this.n, (global::Alea.double2*)this.x.handle, this.incx, (global::Alea.double2*)this.y.handle, this.incy, &cValue, &sValue));
            return null;
        }
    }
    /// <summary>
    /// Builds a Givens rotation instead of applying one. On return, a holds r, b holds the
    /// reconstruction value z, and c and s hold the cosine and sine that zero b. For a = 3 and b =
    /// 4, r = 5, c = 0.6 and s = 0.8, and since |b| &gt;= |a| with c nonzero, z = 1/c, about 1.667.
    /// For a = b = 0 the result is c = 1, s = 0, r = 0 and z = 0.
    /// </summary>
    [Serializable]internal class SrotgInvocation : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      /// <summary>
      /// a and b are inputs that are overwritten with r and z, so the caller loses the original
      /// values.
      /// </summary>
      public deviceptr<float> a;
      public deviceptr<float> b;
      public deviceptr<float> c;
      public deviceptr<float> s;
      internal SrotgInvocation(Blas blas,deviceptr<float> a,deviceptr<float> b,deviceptr<float> c,deviceptr<float> s)
      {
        this.@this=blas;
        this.a=a;
        this.b=b;
        this.c=c;
        this.s=s;
      }
      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43688));
        Interop.cublasSafeCall(Interop.cublasSrotg(this.@this.handle,(float*)this.a.handle,(float*)this.b.handle,(float*)this.c.handle,(float*)this.s.handle));
        return null;
      }
    }
    /// <summary>
    /// Host-cell form of the Givens construction. R, S, T and U go to the library in the a, b, c
    /// and s positions, so after Invoke R holds r, S holds z, T holds c and U holds s. For R = 3
    /// and S = 4 this gives 5, about 1.667, 0.6 and 0.8.
    /// </summary>
    [Serializable]internal class SrotgCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public FSharpRef<float> R;
      public FSharpRef<float> S;
      public FSharpRef<float> T;
      public FSharpRef<float> U;
      internal SrotgCapture(Blas blas,FSharpRef<float> r,FSharpRef<float> s,FSharpRef<float> t,FSharpRef<float> u)
      {
        this.@this=blas;
        this.R=r;
        this.S=s;
        this.T=t;
        this.U=u;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            // All four cells are copied in, including T and U whose earlier values the routine
            // does not use, because the call needs an address for every operand.
            float rValue = this.R.contents;
            float sValue = this.S.contents;
            float tValue = this.T.contents;
            float uValue = this.U.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSrotg(this.@this.handle, &rValue, &sValue, &tValue, &uValue));
            // Each cell receives its own local; if the caller passed the same cell twice, the
            // later assignment wins, so U's value would overwrite the others.
            this.R.contents = rValue;
            this.S.contents = sValue;
            this.T.contents = tValue;
            this.U.contents = uValue;
            return null;
        }
    }
    /// <summary>
    /// Double-precision counterpart of SrotgInvocation: a and b are overwritten with r and z, and c
    /// and s receive the rotation.
    /// </summary>
    [Serializable]internal class DrotgInvocation : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      public deviceptr<double> a;
      public deviceptr<double> b;
      public deviceptr<double> c;
      public deviceptr<double> s;
      internal DrotgInvocation(Blas blas,deviceptr<double> a,deviceptr<double> b,deviceptr<double> c,deviceptr<double> s)
      {
        this.@this=blas;
        this.a=a;
        this.b=b;
        this.c=c;
        this.s=s;
      }
      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43696));
        Interop.cublasSafeCall(Interop.cublasDrotg(this.@this.handle,(double*)this.a.handle,(double*)this.b.handle,(double*)this.c.handle,(double*)this.s.handle));
        return null;
      }
    }
    [Serializable]internal partial class DrotgCapture : FSharpFunc<Unit,Unit>
    {
      public Blas @this;
      /// <summary>
      /// Reference cells rather than plain doubles: writing contents updates the value every holder
      /// of the cell sees, which is how the Capture types hand scalars back to their callers.
      /// </summary>
      public FSharpRef<double> AlphaRef;
      public FSharpRef<double> BetaRef;
      public FSharpRef<double> X;
      public FSharpRef<double> Y;
    }
  }
}
