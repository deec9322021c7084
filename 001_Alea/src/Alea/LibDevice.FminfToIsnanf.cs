/*
 * Provides host-side bodies for several device math functions tagged with the LibDeviceFunction
 * attribute. The float minimum and the infinity and NaN tests are worked out directly with float
 * and double checks, and the trigonometric, inverse hyperbolic sine and power forms pass through
 * System.Math. A set of internal helpers sums whole numbers from zero up to a bound, in either
 * double or float. No state is shared between members, so they can be called in any order.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
  public static partial class LibDevice
  {
    [Intrinsic.LibDeviceFunction]
    public static float __nv_fminf(float x, float y)
    {
      // NaN is tested before Math.Min because Math.Min returns NaN if either operand is NaN. This
      // function instead ignores a single NaN, so fminf(NaN, 2) gives 2 and fminf(5, NaN) gives 5.
      bool xnan = float.IsNaN(x);
      bool ynan = float.IsNaN(y);

      if (xnan)
      {
        // Only when both operands are NaN does the result become NaN.
        if (ynan) return System.Single.NaN; else return y;
      }
      else
      {
        if (ynan) return x;
        // Both operands are numbers here, so Math.Min decides, e.g. fminf(3, -1) gives -1.
        return System.Math.Min(x, y);
      }
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fmodf(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fmul_rd(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fmul_rn(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fmul_ru(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fmul_rz(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_frcp_rd(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_frcp_rn(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_frcp_ru(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_frcp_rz(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static double __nv_frexp(double x, FSharpRef<int> nref)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_frexpf(float x, FSharpRef<int> nref)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_frsqrt_rn(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fsqrt_rd(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fsqrt_rn(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fsqrt_ru(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fsqrt_rz(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fsub_rd(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fsub_rn(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fsub_ru(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_fsub_rz(float x, float y)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_half2float(short h)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static double __nv_hiloint2double(int hi, int lo)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static int __nv_ilogb(double x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static int __nv_ilogbf(float x)
    {
      throw new Exception("");
    }

    [Intrinsic.LibDeviceFunction]
    public static int __nv_isinfd(double x)
    {
      // The test result is returned as an int, 1 for positive or negative infinity and 0 for
      // finite values and NaN.
      return Double.IsInfinity(x) ? 1 : 0;
    }

    [Intrinsic.LibDeviceFunction]
    public static int __nv_isinff(float x)
    {
      return Single.IsInfinity(x) ? 1 : 0;
    }

    [Intrinsic.LibDeviceFunction]
    public static int __nv_isnand(double x)
    {
      // Returns 1 only for NaN. Infinities and finite values give 0.
      return Double.IsNaN(x) ? 1 : 0;
    }

    [Intrinsic.LibDeviceFunction]
    public static int __nv_isnanf(float x)
    {
      return Single.IsNaN(x) ? 1 : 0;
    }

    /// <summary>
    /// Adds 0, 1, 2 and so on while the counter stays at or below c, so the result is the sum of 0
    /// through floor(c). For c = 3.5 it adds 0+1+2+3 and returns 6. A negative c or NaN fails the
    /// first test, so the loop never runs and the result is 0.
    /// </summary>
    internal static double FoldDoubleRange(double c)
    {
      double acc = 0.0;
      for (double i = 0.0; i <= c; i += 1.0)
        acc = acc + i;
      return acc;
    }

    /// <summary>
    /// The float form of the same sum. For c = 4 it returns 0+1+2+3+4 = 10.
    /// </summary>
    internal static float FoldSingleRange(float c)
    {
      float acc = 0.0f;
      for (float i = 0.0f; i <= c; i += 1.0f)
        acc = acc + i;
      return acc;
    }

    /// <summary>
    /// Same loop as FoldDoubleRange. For c = 2 it returns 0+1+2 = 3.
    /// </summary>
    internal static double FoldDoubleRangeB(double c)
    {
      double acc = 0.0;
      for (double i = 0.0; i <= c; i += 1.0)
        acc = acc + i;
      return acc;
    }

    /// <summary>
    /// Same loop as FoldSingleRange, in float. For c = 0.5 only i = 0 passes the test, so it
    /// returns 0.
    /// </summary>
    internal static float FoldSingleRangeB(float c)
    {
      float acc = 0.0f;
      for (float i = 0.0f; i <= c; i += 1.0f)
        acc = acc + i;
      return acc;
    }

    /// <summary>
    /// Same loop again. For c = 1 it returns 0+1 = 1, and for c = -1 it returns 0.
    /// </summary>
    internal static double FoldDoubleRangeC(double c)
    {
      double acc = 0.0;
      for (double i = 0.0; i <= c; i += 1.0)
        acc = acc + i;
      return acc;
    }

    // The libdevice routines below are looked up by name or called by the math builders. On the
    // host they compute the same function with System.Math, widened to double for the float forms.
    [Intrinsic.LibDeviceFunction]
    public static double __nv_sin(double x) { return Math.Sin(x); }

    /// <summary>
    /// The float argument widens implicitly to double for Math.Sin, and the cast narrows the result
    /// back to float.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static float __nv_sinf(float x) { return (float)Math.Sin(x); }

    [Intrinsic.LibDeviceFunction]
    public static double __nv_cos(double x) { return Math.Cos(x); }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_cosf(float x) { return (float)Math.Cos(x); }

    [Intrinsic.LibDeviceFunction]
    public static double __nv_tan(double x) { return Math.Tan(x); }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_tanf(float x) { return (float)Math.Tan(x); }

    [Intrinsic.LibDeviceFunction]
    public static double __nv_atan(double x) { return Math.Atan(x); }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_atanf(float x) { return (float)Math.Atan(x); }

    /// <summary>
    /// Computes asinh as sign(x)·ln(|x| + √(x²+1)). Working on |x| and then restoring the sign
    /// keeps asinh(-x) = -asinh(x). At x = 0, Math.Sign gives 0, so the result is 0. At x = 1, the
    /// result is ln(1 + √2), about 0.8814.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static double __nv_asinh(double x) { return Math.Sign(x) * Math.Log(Math.Abs(x) + Math.Sqrt(x * x + 1.0)); }

    /// <summary>
    /// Widens to double and reuses __nv_asinh, then narrows the result to float.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static float __nv_asinhf(float x) { return (float)__nv_asinh(x); }

    [Intrinsic.LibDeviceFunction]
    public static double __nv_pow(double x, double y) { return Math.Pow(x, y); }

    /// <summary>
    /// Both float arguments widen to double for Math.Pow. For example, powf(2, 10) gives 1024.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static float __nv_powf(float x, float y) { return (float)Math.Pow(x, y); }

    [Intrinsic.LibDeviceFunction]
    public static double __nv_normcdf(double x)
    {
      throw new Exception(String.Format("__nv_normcdf({0}){1}", x, Environment.NewLine));
    }

    [Intrinsic.LibDeviceFunction]
    public static float __nv_normcdff(float x)
    {
      throw new Exception(String.Format("__nv_normcdff({0}){1}", x, Environment.NewLine));
    }
  }
}
