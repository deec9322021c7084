/*
 * Provides host-side C# versions of device math and bit routines marked with LibDeviceFunction,
 * plus that attribute, which turns a call to such a method into an IR call. When IR is built for a
 * call, the attribute's Build checks the target compute architecture. It then declares a device
 * function named exactly like the C# method, typed from the call's IR arguments and the method's
 * return type, and emits a call to it. The C# bodies compute comparable results on the host with
 * System.Math and integer bit manipulation. The directed-rounding unsigned conversions share one
 * helper that cuts a value to a given number of significant bits, and the series generators share
 * the factorial loops.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static Alea.CUDA.Builders;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;

namespace Alea.CUDA
{
    public static class LibDevice
    {
        /// Returns the arctangent of the quotient of its arguments.
        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_atan2(double x, double y)
        {
            // Here x is the numerator and y the denominator. A negative y adds π when x ≥ 0 and
            // subtracts π when x < 0; y == 0 gives ±π/2 by the sign of x. Both zero, or any NaN,
            // reaches the final NaN. Example: x = 1, y = -1 gives atan(-1) + π = 3π/4.
            if (y > 0.0) return System.Math.Atan(x / y);
            else if (x >= 0.0 && y < 0.0) return System.Math.Atan(x / y) + System.Math.PI;
            else if (x < 0.0 && y < 0.0) return System.Math.Atan(x / y) - System.Math.PI;
            else if (x > 0.0 && y == 0.0) return System.Math.PI / 2.0;
            else if (x < 0.0 && y == 0.0) return -(System.Math.PI / 2.0);
            else return Double.NaN;
        }

        /// <summary>
        /// Single-precision counterpart of __nv_atan2 with the same branch order; the arctangent is
        /// taken in double and cast to float. Unlike its neighbours it is internal and has no
        /// LibDeviceFunction attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float Atan2Single(float x, float y, Unit unit)
        {
            if (y > 0.0f) return (float)System.Math.Atan(x / y);
            else if (x >= 0.0f && y < 0.0f) return (float)System.Math.Atan(x / y) + (float)System.Math.PI;
            else if (x < 0.0f && y < 0.0f) return (float)System.Math.Atan(x / y) - (float)System.Math.PI;
            else if (x > 0.0f && y == 0.0f) return (float)(System.Math.PI / 2.0);
            else if (x < 0.0f && y == 0.0f) return (float)(-(System.Math.PI / 2.0));
            else return Single.NaN;
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_clz(int x)
        {
            // The OR-shifts smear the highest set bit into every lower position, so y becomes 2^n
            // - 1 for an n-bit x; the rest counts those ones and subtracts from 32. Using uint
            // keeps the right shifts logical.
            uint y = (uint)x;
            y = y | (y >> 1);
            y = y | (y >> 2);
            y = y | (y >> 4);
            y = y | (y >> 8);
            y = y | (y >> 16);
            // Parallel bit count: 2-bit, 4-bit and 8-bit partial sums folded by the 8 and 16
            // shifts; mask 0x3f keeps the total (at most 32) and drops what the folds leave above
            // it. Example: x = 1 counts 1 and returns 31; x = 0 returns 32; any negative x returns
            // 0.
            y = y - ((y >> 1) & 0x55555555u);
            y = ((y >> 2) & 0x33333333u) + (y & 0x33333333u);
            y = ((y >> 4) + y) & 0x0f0f0f0fu;
            y = y + (y >> 8);
            y = y + (y >> 16);
            y = y & 0x3fu;
            return sizeof(int) * 8 - (int)y;
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_clzll(long x)
        {
            // 64-bit form of __nv_clz with one more smear (>> 32) and fold, and mask 0x7f because
            // the count can reach 64. Example: x = 1 returns 63.
            ulong y = (ulong)x;
            y = y | (y >> 1);
            y = y | (y >> 2);
            y = y | (y >> 4);
            y = y | (y >> 8);
            y = y | (y >> 16);
            y = y | (y >> 32);
            y = y - ((y >> 1) & 0x5555555555555555UL);
            y = ((y >> 2) & 0x3333333333333333UL) + (y & 0x3333333333333333UL);
            y = ((y >> 4) + y) & 0x0f0f0f0f0f0f0f0fUL;
            y = y + (y >> 8);
            y = y + (y >> 16);
            y = y + (y >> 32);
            y = y & 0x7fUL;
            return sizeof(long) * 8 - (int)y;
        }

        /// Returns the inverse hyperbolic sine; odd, so the sign is taken off before the logarithm.
        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_asinh(double x)
        {
            // Working on |x| keeps a + sqrt(a² + 1) at least 1. Math.Sign gives 0 for ±0, so zero
            // yields 0; a NaN argument makes Math.Sign throw ArithmeticException.
            double a = System.Math.Abs(x);
            return System.Math.Sign(x) * System.Math.Log(a + System.Math.Sqrt(a * a + 1.0));
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_erf(double x)
        {
            // Zero returns early, and each infinity returns its limit: 1.0 or -1.0.
            if (x == 0.0) return 0.0;
            if (Double.IsInfinity(x)) return x > 0.0 ? 1.0 : -1.0;
            double s = x;
            double ris = s > 0.0 ? 1.0 : -1.0;
            double absX = System.Math.Abs(s);
            // t = 1/(1 + 0.3275911·|x|); a fifth-degree polynomial in t without constant term,
            // times exp(-x²), is taken from 1 and given the sign of x. Example: x = 1 gives t ≈
            // 0.7533, polynomial ≈ 0.4276, result ≈ 0.8427.
            double t = 1.0 / (1.0 + 0.3275911 * absX);
            double t2 = t * t;
            double t3 = t2 * t;
            double t4 = t3 * t;
            double t5 = t4 * t;
            return ris * (1.0 - (0.254829592 * t + -0.284496736 * t2 + 1.421413741 * t3 + -1.453152027 * t4 + 1.061405429 * t5) * System.Math.Exp(-(absX * absX)));
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_ffs(int i)
        {
            int n = i;
            // Zero has no set bit; the search below needs one to end on.
            if (n == 0) return 0;
            // Binary search for the lowest set bit, 1-based: each test finding the low part all
            // zero shifts it away and adds its width to r. At the end bit 0 or bit 1 holds the 1,
            // so r starts at 2 and the low bit is subtracted. Example: i = 8 passes the 16, 8 and
            // 4 tests, shifts by 2 to n = 2, r = 4, returns 4. Shifts are arithmetic, but only low
            // bits are read, so int.MinValue still returns 32.
            int r = 2;
            if ((n & 0xffff) == 0)
            {
                n = n >> 16;
                r = r + 16;
            }
            if ((n & 0xff) == 0)
            {
                n = n >> 8;
                r = r + 8;
            }
            if ((n & 0xf) == 0)
            {
                n = n >> 4;
                r = r + 4;
            }
            if ((n & 0x3) == 0)
            {
                n = n >> 2;
                r = r + 2;
            }
            return r - (n & 0x1);
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_ffsll(long i)
        {
            long n = i;
            if (n == 0L) return 0;
            // Same search with an extra 32-bit step. Example: i = 1L << 40 shifts by 32 then 8,
            // giving r = 42 and n = 1, and returns 41.
            int r = 2;
            if ((n & 0xffffffffL) == 0L)
            {
                n = n >> 32;
                r = r + 32;
            }
            if ((n & 0xffffL) == 0L)
            {
                n = n >> 16;
                r = r + 16;
            }
            if ((n & 0xffL) == 0L)
            {
                n = n >> 8;
                r = r + 8;
            }
            if ((n & 0xfL) == 0L)
            {
                n = n >> 4;
                r = r + 4;
            }
            if ((n & 0x3L) == 0L)
            {
                n = n >> 2;
                r = r + 2;
            }
            return r - (int)(n & 0x1L);
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_isfinited(double x)
        {
            // Returns 1 or 0 as an int, like the classification functions below; NaN and both
            // infinities count as not finite.
            if (Double.IsInfinity(x) || Double.IsNaN(x)) return 0;
            else return 1;
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_isinfd(double x)
        {
            if (Double.IsInfinity(x)) return 1;
            else return 0;
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_isinff(float x)
        {
            if (Single.IsInfinity(x)) return 1;
            else return 0;
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_isnand(double x)
        {
            if (Double.IsNaN(x)) return 1;
            else return 0;
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_isnanf(float x)
        {
            if (Single.IsNaN(x)) return 1;
            else return 0;
        }

        /// <summary>
        /// Multiplies 1, 2, … while k ≤ n, so n below 1 gives 1 and a fractional n stops at its
        /// floor: 4.5 gives 24. From n = 171 the product overflows to infinity.
        /// </summary>
        internal static double Factorial(double n)
        {
            double result = 1.0;
            for (double k = 1.0; k <= n; k += 1.0) result = result * k;
            return result;
        }

        /// <summary>
        /// Float version; it reaches infinity from n = 35.
        /// </summary>
        internal static float FactorialSingle(float n)
        {
            float result = 1.0f;
            for (float k = 1.0f; k <= n; k += 1.0f) result = result * k;
            return result;
        }

        /// <summary>
        /// Same loop as Factorial, serving the BesselSeriesShifted generators.
        /// </summary>
        internal static double FactorialShifted(double n)
        {
            double result = 1.0;
            for (double k = 1.0; k <= n; k += 1.0) result = result * k;
            return result;
        }

        internal static float FactorialShiftedSingle(float n)
        {
            float result = 1.0f;
            for (float k = 1.0f; k <= n; k += 1.0f) result = result * k;
            return result;
        }

        /// <summary>
        /// Same loop, serving the Parametric generators, whose argument index + alpha may be
        /// fractional and then stops at its floor.
        /// </summary>
        internal static double FactorialParametric(double n)
        {
            double result = 1.0;
            for (double k = 1.0; k <= n; k += 1.0) result = result * k;
            return result;
        }

        internal static float FactorialParametricSingle(float n)
        {
            float result = 1.0f;
            for (float k = 1.0f; k <= n; k += 1.0f) result = result * k;
            return result;
        }

        /// <summary>
        /// Lazily yields the eight terms k = 0..7 of (-1)^k / (k!·k!) · (x/2)^(2k); gammaArgument -
        /// 1 equals k, so both factorials are k!. Each enumeration recomputes. Example: x = 2
        /// yields 1, -1, 0.25, …
        /// </summary>
        internal static IEnumerable<double> BesselSeriesDouble(double x)
        {
            for (int index = 0; index <= 7; index++)
            {
                double gammaArgument = index + 1.0;
                yield return System.Math.Pow(-1.0, index) / (Factorial(index) * Factorial(gammaArgument - 1.0)) * System.Math.Pow(x / 2.0, 2.0 * index);
            }
        }

        /// <summary>
        /// Float counterpart; the sign comes from Math.Pow in double and is cast, the rest is float
        /// arithmetic.
        /// </summary>
        internal static IEnumerable<float> BesselSeriesSingle(float x)
        {
            for (int index = 0; index <= 7; index++)
            {
                float sign = (float)System.Math.Pow(-1.0f, index);
                float gammaArgument = index + 1.0f;
                float coefficient = sign / (FactorialSingle(index) * FactorialSingle(gammaArgument - 1.0f));
                yield return coefficient * (float)System.Math.Pow(x / 2.0f, 2.0f * index);
            }
        }

        /// <summary>
        /// gammaArgument - 1 is k + 1 and the power 2k + 1, giving (-1)^k / (k!·(k+1)!) ·
        /// (x/2)^(2k+1). Example: x = 2 yields 1, -0.5, 1/12, …
        /// </summary>
        internal static IEnumerable<double> BesselSeriesShiftedDouble(double x)
        {
            for (int index = 0; index <= 7; index++)
            {
                double gammaArgument = index + 1.0 + 1.0;
                yield return System.Math.Pow(-1.0, index) / (FactorialShifted(index) * FactorialShifted(gammaArgument - 1.0)) * System.Math.Pow(x / 2.0, 2.0 * index + 1.0);
            }
        }

        internal static IEnumerable<float> BesselSeriesShiftedSingle(float x)
        {
            for (int index = 0; index <= 7; index++)
            {
                float sign = (float)System.Math.Pow(-1.0f, index);
                float gammaArgument = index + 1.0f + 1.0f;
                float coefficient = sign / (FactorialShiftedSingle(index) * FactorialShiftedSingle(gammaArgument - 1.0f));
                yield return coefficient * (float)System.Math.Pow(x / 2.0f, 2.0f * index + 1.0f);
            }
        }

        /// <summary>
        /// Term k is (-1)^k / (k!·(k+alpha)!) · (x/2)^(2k+alpha); alpha = 0 reproduces
        /// BesselSeriesDouble. For negative x with non-integer alpha, Math.Pow of a negative base
        /// gives NaN.
        /// </summary>
        internal static IEnumerable<double> ParametricSeriesDouble(double x, double alpha)
        {
            for (int index = 0; index <= 7; index++)
            {
                double gammaArgument = index + alpha + 1.0;
                yield return System.Math.Pow(-1.0, index) / (FactorialParametric(index) * FactorialParametric(gammaArgument - 1.0)) * System.Math.Pow(x / 2.0, 2.0 * index + alpha);
            }
        }

        internal static IEnumerable<float> ParametricSeriesSingle(float x, float alpha)
        {
            for (int index = 0; index <= 7; index++)
            {
                float sign = (float)System.Math.Pow(-1.0f, index);
                float gammaArgument = index + alpha + 1.0f;
                float coefficient = sign / (FactorialParametricSingle(index) * FactorialParametricSingle(gammaArgument - 1.0f));
                yield return coefficient * (float)System.Math.Pow(x / 2.0f, 2.0f * index + alpha);
            }
        }

        /// <summary>
        /// Adding 1 to a double's bit pattern grows its magnitude for either sign, so the step's
        /// sign flips with the sign of x. Example: x = 1.0, y = 2.0 gives 1.0 + 2^-52; x = -1.0, y
        /// = 0 subtracts 1 from the pattern and gives -1.0 + 2^-53.
        /// </summary>
        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_nextafter(double x, double y)
        {
            // Infinities return unchanged. Otherwise the result moves to the adjacent representable
            // value toward y, one step of its bit pattern (from zero, the smallest subnormal); equal
            // arguments return y, and unordered ones fall through to the exception.
            if (Double.IsPositiveInfinity(x)) return Double.PositiveInfinity;
            else if (Double.IsNegativeInfinity(x)) return Double.NegativeInfinity;
            else if (x > y) return x == 0 ? -Double.Epsilon : BitConverter.Int64BitsToDouble(BitConverter.DoubleToInt64Bits(x) + (x > 0 ? -1 : 1));
            else if (x < y) return x == 0 ? Double.Epsilon : BitConverter.Int64BitsToDouble(BitConverter.DoubleToInt64Bits(x) + (x > 0 ? 1 : -1));
            else if (x == y) return y;
            else throw new Exception("panic: bessel given non_finited parameter");
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float __nv_nextafterf(float x, float y)
        {
            // Bits are reinterpreted through a byte-array round trip (GetBytes, ToInt32, back
            // through ToSingle), with the step rules of __nv_nextafter. Example: x = 1f, y = 2f
            // gives 1f + 2^-23.
            if (Single.IsPositiveInfinity(x)) return Single.PositiveInfinity;
            else if (Single.IsNegativeInfinity(x)) return Single.NegativeInfinity;
            else if (x > y) return x == 0 ? -Single.Epsilon : BitConverter.ToSingle(BitConverter.GetBytes(BitConverter.ToInt32(BitConverter.GetBytes(x), 0) + (x > 0 ? -1 : 1)), 0);
            else if (x < y) return x == 0 ? Single.Epsilon : BitConverter.ToSingle(BitConverter.GetBytes(BitConverter.ToInt32(BitConverter.GetBytes(x), 0) + (x > 0 ? 1 : -1)), 0);
            else if (x == y) return y;
            else throw new Exception("panic: bessel given non_finited parameter");
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_normcdfinv(double v)
        {
            // Folds v onto its lower tail: x is v below 0.5 and 1 - v otherwise, and the result
            // takes sgn. So v = 0.25 and v = 0.75 both get x = 0.25 and give results of opposite
            // sign.
            int sgn = 1;
            if (v < 0.5) sgn = -1;
            double x = sgn == -1 ? v : 1.0 - v;
            // u = -ln(2x) is 0 at x = 0.5 and grows as x shrinks; the result is sgn·u·P(u)/Q(u)
            // with fixed coefficients. Example: v = 0.5 gives u = 0 and result 0.
            double u = -System.Math.Log(2.0 * x);
            double res =
                sgn * u * (1.2533141373154824 + u * (5.1066889621115426 + u * (8.12172834206968 + u * (6.478609976611846 + u * (2.795180140093388 + u * (0.6636452625413871 + u * (0.08573550202628731 + u * (0.005846018311720555 + u * (0.00020014949980131464 + u * (3.1784054957970864e-006 + u * (2.0424451498824915e-008 + u * (4.021858136178575e-011 + 1.0259243358417535e-014 * u))))))))))))
                      / (1.0 + u * (4.574548279686728 + u * (8.339009736773185 + u * (7.813014835869343 + u * (4.071268728789211 + u * (1.2037213955961448 + u * (0.20007493257106482 + u * (0.018179904683140742 + u * (0.0008637764949893791 + u * (2.0082359687444182e-005 + u * (2.0563457281652767e-007 + u * (7.659268222164467e-010 + 6.623451266426672e-013 * u))))))))))));
            return res;
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_popc(int x)
        {
            // Same bit count as in __nv_clz; multiplying by 0x01010101 adds the four byte counts
            // into the top byte, read by >> 24. Example: 0xFF gives 8, -1 gives 32.
            uint n = (uint)x;
            n = n - ((n >> 1) & 0x55555555u);
            n = (n & 0x33333333u) + ((n >> 2) & 0x33333333u);
            return (int)((((n + (n >> 4)) & 0x0F0F0F0Fu) * 0x01010101u) >> 24);
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int __nv_signbitd(double x)
        {
            // Masking with Int64.MinValue keeps only the sign bit, and the shift through ulong is
            // logical, so the result is 0 or 1; -0.0 returns 1.
            return (int)((ulong)(BitConverter.DoubleToInt64Bits(x) & Int64.MinValue) >> 63);
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_uint2double_rn(uint x)
        {
            // Every uint is exact as a double, so Round leaves the value unchanged.
            return System.Math.Round((double)x);
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float __nv_uint2float_rd(uint x)
        {
            // The uint widens to ulong; 24 significant bits fit a float exactly, so the cast adds
            // no rounding. Example: 2^24 + 1 becomes 2^24.
            return (float)System.Math.Floor(RoundUnsignedToSignificandBits(x, 24, false));
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float __nv_uint2float_rn(uint x)
        {
            // The double is exact; the cast to float does the rounding to nearest.
            return (float)System.Math.Round((double)x);
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float __nv_uint2float_ru(uint x)
        {
            // Rounding up instead: 2^24 + 1 becomes 2^24 + 2.
            return (float)System.Math.Ceiling(RoundUnsignedToSignificandBits(x, 24, true));
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float __nv_uint2float_rz(uint x)
        {
            // For unsigned input, rounding toward zero equals rounding down, so this matches
            // __nv_uint2float_rd.
            return (float)System.Math.Truncate(RoundUnsignedToSignificandBits(x, 24, false));
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_ull2double_rd(ulong x)
        {
            // 53 significant bits fit a double exactly. Example: 2^53 + 1 becomes 2^53.
            return System.Math.Floor(RoundUnsignedToSignificandBits(x, 53, false));
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_ull2double_rn(ulong x)
        {
            // The conversion to double itself rounds to nearest; Round then sees an integer-valued
            // double.
            return System.Math.Round((double)x);
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_ull2double_ru(ulong x)
        {
            // Example: 2^53 + 1 becomes 2^53 + 2.
            return System.Math.Ceiling(RoundUnsignedToSignificandBits(x, 53, true));
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double __nv_ull2double_rz(ulong x)
        {
            return System.Math.Truncate(RoundUnsignedToSignificandBits(x, 53, false));
        }

        private static double RoundUnsignedToSignificandBits(ulong x, int bits, bool up)
        {
            // Finds the smallest shift leaving at most `bits` significant bits, zeroes the dropped
            // bits, and when rounding up with anything dropped adds one unit of the last kept
            // place. Example: x = 2^24 + 1, bits = 24 gives shift 1, truncated 2^24, rounded up
            // 2^24 + 2. The sum stays within `bits` significant bits or is a power of two, so it
            // is exact; x = 0 gives 0.
            int shift = 0;
            while ((x >> shift) >= (1UL << bits))
                shift++;
            ulong truncated = (x >> shift) << shift;
            double result = truncated;
            if (up && truncated != x)
                result += 1UL << shift;
            return result;
        }

        [LibDeviceFunction]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float __nv_ull2float_rn(ulong x)
        {
            // Converts to double first; the cast then rounds that double to float.
            return (float)System.Math.Round((double)x);
        }

        /// <summary>
        /// One per method; its Build replaces a call to the marked method with a call to a declared
        /// device function.
        /// </summary>
        [Serializable]
        [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        public class LibDeviceFunctionAttribute : Attribute, ICustomCallBuilder
        {
            /// <summary>
            /// Compared with the compile options' MinimalArch number; 0 means unset.
            /// </summary>
            public int MinimalArch;

            [MethodImpl(MethodImplOptions.NoInlining)]
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, System.Reflection.MethodInfo info, FSharpList<IRValue> irParams)
            {
                // The default is written back to this attribute instance, so later builds through
                // it see 200.
                if (MinimalArch == 0) MinimalArch = 200;
                // F# represents None as null, so a present object means an instance call;
                // returning null returns None and no call is built.
                if (irObject != null) return null;

                string name = info.Name;
                int curCompute = ctx.CompileOptions.MinimalArch.number;
                // Throws when MinimalArch is greater than the compute number of the current compile
                // target.
                if (MinimalArch > curCompute)
                {
                    // The curried F# format takes the name, then the number; InvokeFast applies
                    // both, giving "Error __nv_popc needs minimal architecture: compute_300" when
                    // MinimalArch is 300.
                    FSharpFunc<string, FSharpFunc<int, string>> format = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>("Error %s needs minimal architecture: compute_%d"));
                    throw new Exception(FSharpFunc<string, int>.InvokeFast(format, name, MinimalArch));
                }
                // Parameter types come from the actual IR arguments, while the return type comes
                // from the reflected method.
                FSharpList<IRType> parTypes = ListModule.Map(FSharpFunc<IRValue, IRType>.FromConverter(value => value.Type), irParams);
                IRType retType = IRTypeBuilder.Instance.Build(ctx, info.ReturnType);
                IRType funcType = IRTypeBuilder.Instance.BuildDeviceFunctionType(ctx, retType, parTypes);
                // The declared name is the C# method name, so renaming a method changes the symbol
                // the emitted call refers to.
                IRValue callee = IRFunctionBuilder.Instance.Declare(ctx, name, funcType);
                // Some wraps the call instruction as the value of the call expression.
                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildCall(ctx, callee, irParams));
            }
        }
    }
}
