/*
 * Supplies host-side bodies for methods marked as library-device functions, covering conversion,
 * rounding, logarithm, multiply, NaN, step, bit-count and remainder operations. Most bodies build
 * a printf-style formatter from one shared pooled format string and apply it to a per-method
 * pooled string. The resulting text goes to a new ThrowingFunc continuation, and whatever that
 * continuation returns becomes the method's result. __nv_nextafter, __nv_nextafterf and __nv_popc
 * instead compute from their arguments, reading their constants and edge-case results from
 * EmbeddedData by offset. SumRange folds a float range using the nested FloatBinaryClosure adder.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using StringPool = Licensing.StringPool;
using EmbeddedData = Licensing.EmbeddedData;

namespace Alea
{
  public static partial class LibDevice
  {
    /// <summary>
    /// Builds a range from an EmbeddedData start and step up to re and turns the whole range into
    /// an F# list before folding. FloatBinaryClosure then folds that list from a stored initial
    /// value, so the result is the initial value plus every element. For example, a range running
    /// 1, 2, 3 adds 6 to the initial value. If the start already lies past re in the step's
    /// direction, the list is empty and the initial value comes back unchanged.
    /// </summary>
    internal static float SumRange(float re)
    {
      return ListModule.Fold<float, float>(new FloatBinaryClosure(), EmbeddedData.ReadSingle(98548), SeqModule.ToList(Operators.CreateSequence(Operators.OperatorIntrinsics.RangeSingle(EmbeddedData.ReadSingle(98552), EmbeddedData.ReadSingle(98556), re))));
    }
    
    /// <summary>
    /// Creates a formatter from pooled format string 6583 with a fresh ThrowingFunc&lt;double&gt;
    /// as its continuation, then supplies this method's pooled string as the formatter's single
    /// argument. The formatted text is handed to the continuation, and its return value is
    /// returned. The four ll2double methods differ only in which pooled string they pass.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static double __nv_ll2double_rd(long x)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(63750));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static double __nv_ll2double_rn(long x)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(63785));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static double __nv_ll2double_ru(long x)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(63820));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static double __nv_ll2double_rz(long x)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(63855));
    }
    
    /// <summary>
    /// Follows the same pattern with ThrowingFunc&lt;float&gt;. The continuation's result type, the
    /// formatter's result type and the method's return type must all agree, or the call will not
    /// compile.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static float __nv_ll2float_rd(long x)
    {
      return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(63890));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static float __nv_ll2float_rn(long x)
    {
      return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(63923));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static float __nv_ll2float_ru(long x)
    {
      return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(63956));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static float __nv_ll2float_rz(long x)
    {
      return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(63989));
    }
    
    /// <summary>
    /// Each stub builds a new formatter and continuation on every call; nothing is cached or shared
    /// between calls except the pooled strings.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static long __nv_llrint(double x)
    {
      return PrintfModule.PrintFormatToStringThen<long, FSharpFunc<string, long>>(new Licensing.SourceComparers.ThrowingFunc<long>(), new PrintfFormat<FSharpFunc<string, long>, Unit, string, long, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64022));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static long __nv_llrintf(float x)
    {
      return PrintfModule.PrintFormatToStringThen<long, FSharpFunc<string, long>>(new Licensing.SourceComparers.ThrowingFunc<long>(), new PrintfFormat<FSharpFunc<string, long>, Unit, string, long, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64045));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static long __nv_llround(double x)
    {
      return PrintfModule.PrintFormatToStringThen<long, FSharpFunc<string, long>>(new Licensing.SourceComparers.ThrowingFunc<long>(), new PrintfFormat<FSharpFunc<string, long>, Unit, string, long, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64070));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static long __nv_llroundf(float x)
    {
      return PrintfModule.PrintFormatToStringThen<long, FSharpFunc<string, long>>(new Licensing.SourceComparers.ThrowingFunc<long>(), new PrintfFormat<FSharpFunc<string, long>, Unit, string, long, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64095));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static double __nv_log1p(double x)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64122));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static float __nv_log1pf(float x)
    {
      return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64143));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static double __nv_logb(double x)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64166));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static float __nv_logbf(float x)
    {
      return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64185));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static double __nv_modf(double x, FSharpRef<double> b)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64206));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static float __nv_modff(float x, FSharpRef<float> b)
    {
      return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64225));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static int __nv_mul24(int x, int y)
    {
      return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new Licensing.SourceComparers.ThrowingFunc<int>(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64246));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static long __nv_mul64hi(long x, long y)
    {
      return PrintfModule.PrintFormatToStringThen<long, FSharpFunc<string, long>>(new Licensing.SourceComparers.ThrowingFunc<long>(), new PrintfFormat<FSharpFunc<string, long>, Unit, string, long, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64267));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static int __nv_mulhi(int x, int y)
    {
      return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new Licensing.SourceComparers.ThrowingFunc<int>(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64292));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static double __nv_nan(string tag)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64313));
    }
    
    [Intrinsic.LibDeviceFunction]
    public static float __nv_nanf(string tag)
    {
      return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64330));
    }
    
    /// <summary>
    /// Checks run in a fixed order: the infinities first, then the two strict comparisons, then
    /// equality, with the pooled fallback last. An infinite x returns its stored value even when y
    /// equals x. Every comparison with NaN is false, so a NaN in x or y skips all three comparison
    /// branches and reaches the fallback.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static double __nv_nextafter(double x, double y)
    {
      if (double.IsPositiveInfinity(x))
      {
        return EmbeddedData.ReadDouble(98700);
      }
      
      if (double.IsNegativeInfinity(x))
      {
        return EmbeddedData.ReadDouble(98708);
      }
      
      // The value moves to the adjacent representable value toward y: one step of its bit
      // pattern, which away from zero grows the magnitude and toward zero shrinks it. From either
      // zero it moves to the smallest subnormal of y's side.
      if (x > y)
      {
        // The x == 0 test also matches -0.0, so the sign-bit-only pattern of negative zero never
        // enters the bit arithmetic. Example: x = -1.0, y = -2.0 takes bits 0xBFF0000000000000,
        // which is a negative long; adding 1 gives 0xBFF0000000000001, which is
        // -1.0000000000000002.
        return x == 0 ? -double.Epsilon : BitConverter.Int64BitsToDouble(BitConverter.DoubleToInt64Bits(x) + (x > 0 ? -1 : 1));
      }
      
      if (x < y)
      {
        // Example: x = 1.0, y = 2.0 takes bits 0x3FF0000000000000; adding 1 gives
        // 1.0000000000000002, the next double above one.
        return x == 0 ? double.Epsilon : BitConverter.Int64BitsToDouble(BitConverter.DoubleToInt64Bits(x) + (x > 0 ? 1 : -1));
      }
      
      // The two zeros compare equal, so nextafter(0.0, -0.0) returns +0.0 rather than stepping.
      if (x == y)
      {
        return x;
      }
      
      // Only a NaN in x or y gets this far. The formatter from pooled string 64349 is curried over
      // two doubles. InvokeFast applies x and y in one call and returns the continuation's result.
      FSharpFunc<double, FSharpFunc<double, double>> format = PrintfModule.PrintFormatToStringThen<double, FSharpFunc<double, FSharpFunc<double, double>>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<double, FSharpFunc<double, double>>, Unit, string, double, Tuple<double, double>>(StringPool.ReadString(64349)));
      return FSharpFunc<double, double>.InvokeFast<double>(format, x, y);
    }
    
    [Intrinsic.LibDeviceFunction]
    public static float __nv_nextafterf(float x, float y)
    {
      // The single-precision version keeps the same order of checks as the double version, using
      // its own stored results.
      if (float.IsPositiveInfinity(x))
      {
        return EmbeddedData.ReadSingle(98732);
      }
      
      if (float.IsNegativeInfinity(x))
      {
        return EmbeddedData.ReadSingle(98736);
      }
      
      if (x > y)
      {
        // Float bits are taken through a GetBytes and ToInt32 round trip. Both directions use the
        // same machine byte order, so the integer step still lands on the neighbouring float.
        // Example: 1.0f has bits 0x3F800000; stepping toward 0.5f subtracts 1, giving 0x3F7FFFFF,
        // which is 0.99999994f.
        return x == 0 ? -float.Epsilon : BitConverter.ToSingle(BitConverter.GetBytes(BitConverter.ToInt32(BitConverter.GetBytes(x), 0) + (x > 0 ? -1 : 1)), 0);
      }
      
      if (x < y)
      {
        // From either zero with y greater, the result is float.Epsilon, the smallest positive
        // subnormal single, about 1.4e-45.
        return x == 0 ? float.Epsilon : BitConverter.ToSingle(BitConverter.GetBytes(BitConverter.ToInt32(BitConverter.GetBytes(x), 0) + (x > 0 ? 1 : -1)), 0);
      }
      
      if (x == y)
      {
        return x;
      }
      
      // As in the double version, only a NaN in x or y reaches this point. It reuses pooled format
      // string 64349, here typed for two floats.
      FSharpFunc<float, FSharpFunc<float, float>> format = PrintfModule.PrintFormatToStringThen<float, FSharpFunc<float, FSharpFunc<float, float>>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<float, FSharpFunc<float, float>>, Unit, string, float, Tuple<float, float>>(StringPool.ReadString(64349)));
      return FSharpFunc<float, float>.InvokeFast<float>(format, x, y);
    }
    
    /// <summary>
    /// Works on a uint copy so that every right shift is logical. A signed shift of a negative x
    /// would copy the sign bit into the vacated high bits and change the masked sums.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static int __nv_popc(int x)
    {
      uint num = (uint)x;
      // Each line consumes the previous line's output, so their order is fixed. This step
      // subtracts a masked, shifted copy from the value, the next adds two masked parts, and the
      // last adds a shifted copy, masks, multiplies and shifts down. The shift counts and masks
      // all come from EmbeddedData.
      num = num - (num >> EmbeddedData.ReadInt32(98748) & (uint)EmbeddedData.ReadInt32(98752));
      num = (num & (uint)EmbeddedData.ReadInt32(98756)) + (num >> EmbeddedData.ReadInt32(98760) & (uint)EmbeddedData.ReadInt32(98764));
      // The addition, mask, multiply and final shift are all done in uint, and only the finished
      // value is reinterpreted as int.
      return (int)(((num + (num >> EmbeddedData.ReadInt32(98768))) & (uint)EmbeddedData.ReadInt32(98772)) * (uint)EmbeddedData.ReadInt32(98776) >> EmbeddedData.ReadInt32(98780));
    }
    
    /// <summary>
    /// Same pooled-format pattern as the other stubs, with an int continuation and pooled string
    /// 64412.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static int __nv_popcll(long x)
    {
      return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new Licensing.SourceComparers.ThrowingFunc<int>(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64412));
    }
    
    /// <summary>
    /// The result comes from the continuation applied to the text formatted from pooled string
    /// 64435, with the same shared format as the other single-string stubs.
    /// </summary>
    [Intrinsic.LibDeviceFunction]
    public static double __nv_remquo(double x, double y, FSharpRef<int> c)
    {
      return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(64435));
    }

    /// <summary>The folder of SumRange: adds each element to the running total.</summary>
    [Serializable]
    internal class FloatBinaryClosure : OptimizedClosures.FSharpFunc<float, float, float>
    {
      internal FloatBinaryClosure() { }

      /// <summary>
      /// The base class is the two-argument OptimizedClosures function, so ListModule.Fold can call
      /// this Invoke with the accumulator and the element together instead of through a curried
      /// chain. Elements are added in list order, and with float addition that order can affect
      /// rounding.
      /// </summary>
      public override float Invoke(float acc, float x) { return acc + x; }
    }
  }
}
