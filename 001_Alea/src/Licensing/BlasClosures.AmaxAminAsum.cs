namespace Licensing {
  using Alea;
  using Alea.cuBLAS;
  using Microsoft.FSharp.Core;
  using System;

  internal static partial class BlasClosures
  {
    internal partial class ComplexDoubleSwap : FSharpFunc<Unit, Unit>
    {
      public override unsafe Unit Invoke(Unit unit)
      {
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasZswap(this.@this.handle, n, (double2*)x.handle, incx, (double2*)y.handle, incy));
        return null;
      }
    }

    [Serializable]
    internal class FloatAbsMaxIndex : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float> x;

      public int incx;

      public deviceptr<int> result;

      internal FloatAbsMaxIndex(Blas blas, int n, deviceptr<float> x, int incx, deviceptr<int> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43528));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasIsamax(this.@this.handle, n, (float*)x.handle, incx, (int*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class FloatAbsMaxIndexCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float> x;

      public int incx;

      public FSharpRef<int> IndexResult;

      internal FloatAbsMaxIndexCapture(Blas blas, int n, deviceptr<float> x, int incx, FSharpRef<int> indexResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.IndexResult = indexResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            int indexResultValue = this.IndexResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasIsamax(this.@this.handle, this.n, (float*)this.x.handle, this.incx, &indexResultValue));
            this.IndexResult.contents = indexResultValue;
            return null;
        }
    }

    [Serializable]
    internal class DoubleAbsMaxIndex : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double> x;

      public int incx;

      public deviceptr<int> result;

      internal DoubleAbsMaxIndex(Blas blas, int n, deviceptr<double> x, int incx, deviceptr<int> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43536));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasIdamax(this.@this.handle, n, (double*)x.handle, incx, (int*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class DoubleAbsMaxIndexCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double> x;

      public int incx;

      public FSharpRef<int> IndexResult;

      internal DoubleAbsMaxIndexCapture(Blas blas, int n, deviceptr<double> x, int incx, FSharpRef<int> indexResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.IndexResult = indexResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            int indexResultValue = this.IndexResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasIdamax(this.@this.handle, this.n, (double*)this.x.handle, this.incx, &indexResultValue));
            this.IndexResult.contents = indexResultValue;
            return null;
        }
    }

    [Serializable]
    internal class ComplexFloatAbsMaxIndex : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float2> x;

      public int incx;

      public deviceptr<int> result;

      internal ComplexFloatAbsMaxIndex(Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<int> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43544));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasIcamax(this.@this.handle, n, (float2*)x.handle, incx, (int*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class ComplexFloatAbsMaxIndexCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float2> x;

      public int incx;

      public FSharpRef<int> IndexResult;

      internal ComplexFloatAbsMaxIndexCapture(Blas blas, int n, deviceptr<float2> x, int incx, FSharpRef<int> indexResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.IndexResult = indexResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            int indexResultValue = this.IndexResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasIcamax(this.@this.handle, this.n, (global::Alea.float2*)this.x.handle, this.incx, &indexResultValue));
            this.IndexResult.contents = indexResultValue;
            return null;
        }
    }

    [Serializable]
    internal class ComplexDoubleAbsMaxIndex : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double2> x;

      public int incx;

      public deviceptr<int> result;

      internal ComplexDoubleAbsMaxIndex(Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<int> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43552));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasIzamax(this.@this.handle, n, (double2*)x.handle, incx, (int*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class ComplexDoubleAbsMaxIndexCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double2> x;

      public int incx;

      public FSharpRef<int> IndexResult;

      internal ComplexDoubleAbsMaxIndexCapture(Blas blas, int n, deviceptr<double2> x, int incx, FSharpRef<int> indexResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.IndexResult = indexResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            int indexResultValue = this.IndexResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasIzamax(this.@this.handle, this.n, (global::Alea.double2*)this.x.handle, this.incx, &indexResultValue));
            this.IndexResult.contents = indexResultValue;
            return null;
        }
    }

    [Serializable]
    internal class FloatAbsMinIndex : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float> x;

      public int incx;

      public deviceptr<int> result;

      internal FloatAbsMinIndex(Blas blas, int n, deviceptr<float> x, int incx, deviceptr<int> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43560));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasIsamin(this.@this.handle, n, (float*)x.handle, incx, (int*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class FloatAbsMinIndexCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float> x;

      public int incx;

      public FSharpRef<int> IndexResult;

      internal FloatAbsMinIndexCapture(Blas blas, int n, deviceptr<float> x, int incx, FSharpRef<int> indexResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.IndexResult = indexResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            int indexResultValue = this.IndexResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasIsamin(this.@this.handle, this.n, (float*)this.x.handle, this.incx, &indexResultValue));
            this.IndexResult.contents = indexResultValue;
            return null;
        }
    }

    [Serializable]
    internal class DoubleAbsMinIndex : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double> x;

      public int incx;

      public deviceptr<int> result;

      internal DoubleAbsMinIndex(Blas blas, int n, deviceptr<double> x, int incx, deviceptr<int> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43568));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasIdamin(this.@this.handle, n, (double*)x.handle, incx, (int*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class DoubleAbsMinIndexCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double> x;

      public int incx;

      public FSharpRef<int> IndexResult;

      internal DoubleAbsMinIndexCapture(Blas blas, int n, deviceptr<double> x, int incx, FSharpRef<int> indexResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.IndexResult = indexResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            int indexResultValue = this.IndexResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasIdamin(this.@this.handle, this.n, (double*)this.x.handle, this.incx, &indexResultValue));
            this.IndexResult.contents = indexResultValue;
            return null;
        }
    }

    [Serializable]
    internal class ComplexFloatAbsMinIndex : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float2> x;

      public int incx;

      public deviceptr<int> result;

      internal ComplexFloatAbsMinIndex(Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<int> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43576));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasIcamin(this.@this.handle, n, (float2*)x.handle, incx, (int*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class ComplexFloatAbsMinIndexCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float2> x;

      public int incx;

      public FSharpRef<int> IndexResult;

      internal ComplexFloatAbsMinIndexCapture(Blas blas, int n, deviceptr<float2> x, int incx, FSharpRef<int> indexResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.IndexResult = indexResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            int indexResultValue = this.IndexResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasIcamin(this.@this.handle, this.n, (global::Alea.float2*)this.x.handle, this.incx, &indexResultValue));
            this.IndexResult.contents = indexResultValue;
            return null;
        }
    }

    [Serializable]
    internal class ComplexDoubleAbsMinIndex : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double2> x;

      public int incx;

      public deviceptr<int> result;

      internal ComplexDoubleAbsMinIndex(Blas blas, int n, deviceptr<double2> x, int incx, deviceptr<int> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43584));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasIzamin(this.@this.handle, n, (double2*)x.handle, incx, (int*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class ComplexDoubleAbsMinIndexCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double2> x;

      public int incx;

      public FSharpRef<int> IndexResult;

      internal ComplexDoubleAbsMinIndexCapture(Blas blas, int n, deviceptr<double2> x, int incx, FSharpRef<int> indexResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.IndexResult = indexResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            int indexResultValue = this.IndexResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasIzamin(this.@this.handle, this.n, (global::Alea.double2*)this.x.handle, this.incx, &indexResultValue));
            this.IndexResult.contents = indexResultValue;
            return null;
        }
    }

    [Serializable]
    internal class FloatAbsSum : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float> x;

      public int incx;

      public deviceptr<float> result;

      internal FloatAbsSum(Blas blas, int n, deviceptr<float> x, int incx, deviceptr<float> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43592));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasSasum(this.@this.handle, n, (float*)x.handle, incx, (float*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class FloatAbsSumCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float> x;

      public int incx;

      public FSharpRef<float> ValueResult;

      internal FloatAbsSumCapture(Blas blas, int n, deviceptr<float> x, int incx, FSharpRef<float> valueResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.ValueResult = valueResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            float valueResultValue = this.ValueResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasSasum(this.@this.handle, this.n, (float*)this.x.handle, this.incx, &valueResultValue));
            this.ValueResult.contents = valueResultValue;
            return null;
        }
    }

    [Serializable]
    internal class DoubleAbsSum : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double> x;

      public int incx;

      public deviceptr<double> result;

      internal DoubleAbsSum(Blas blas, int n, deviceptr<double> x, int incx, deviceptr<double> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43600));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasDasum(this.@this.handle, n, (double*)x.handle, incx, (double*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class DoubleAbsSumCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<double> x;

      public int incx;

      public FSharpRef<double> ValueResult;

      internal DoubleAbsSumCapture(Blas blas, int n, deviceptr<double> x, int incx, FSharpRef<double> valueResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.ValueResult = valueResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            double valueResultValue = this.ValueResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasDasum(this.@this.handle, this.n, (double*)this.x.handle, this.incx, &valueResultValue));
            this.ValueResult.contents = valueResultValue;
            return null;
        }
    }

    [Serializable]
    internal class ComplexFloatAbsSum : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float2> x;

      public int incx;

      public deviceptr<float> result;

      internal ComplexFloatAbsSum(Blas blas, int n, deviceptr<float2> x, int incx, deviceptr<float> result)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.result = result;
      }

      public override unsafe Unit Invoke(Unit unit)
      {
        this.@this.SetPointerMode((PointerMode)EmbeddedData.ReadInt32(43608));
        Alea.cuBLAS.Interop.cublasSafeCall(Alea.cuBLAS.Interop.cublasScasum(this.@this.handle, n, (float2*)x.handle, incx, (float*)result.handle));
        return null;
      }
    }

    [Serializable]
    internal class ComplexFloatAbsSumCapture : FSharpFunc<Unit, Unit>
    {
      public Blas @this;

      public int n;

      public deviceptr<float2> x;

      public int incx;

      public FSharpRef<float> ValueResult;

      internal ComplexFloatAbsSumCapture(Blas blas, int n, deviceptr<float2> x, int incx, FSharpRef<float> valueResult)
      {
        this.@this = blas;
        this.n = n;
        this.x = x;
        this.incx = incx;
        this.ValueResult = valueResult;
      }

        /// <summary>
        /// The library reads the scalars from host memory here, so the pointer mode is set to match
        /// just before the call. Results written through the local copies go back to the
        /// caller's reference cells.
        /// </summary>
        public override unsafe global::Microsoft.FSharp.Core.Unit Invoke(global::Microsoft.FSharp.Core.Unit unit)
        {
            float valueResultValue = this.ValueResult.contents;
            this.@this.SetPointerMode(global::Alea.cuBLAS.PointerMode.HOST);
            global::Alea.cuBLAS.Interop.cublasSafeCall(global::Alea.cuBLAS.Interop.cublasScasum(this.@this.handle, this.n, (global::Alea.float2*)this.x.handle, this.incx, &valueResultValue));
            this.ValueResult.contents = valueResultValue;
            return null;
        }
    }
  }
}
