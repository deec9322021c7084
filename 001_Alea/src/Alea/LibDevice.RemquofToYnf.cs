/*
 * Supplies host-side bodies for part of the LibDevice function set. The unsigned-to-floating
 * conversions compute their results directly. Round-to-nearest variants rely on C# casts.
 * Round-down, round-up and round-toward-zero variants first call RoundUnsignedToSignificandBits to
 * cut the integer to the target type's significand width, then apply Math.Floor, Math.Ceiling or
 * Math.Truncate. Every other method builds an F# printf format from pooled string 6583, applies it
 * to a second pooled string, and returns whatever the ThrowingFunc continuation produces from the
 * formatted text.
 */
using System;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class LibDevice
    {
        /// <summary>
        /// CompilationArgumentCounts gives one entry per curried argument group for F# callers, so
        /// { 1, 1, 1 } marks x, y and quo as three separate groups.
        /// </summary>
        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1, 1 })]
        public static float __nv_remquof(float x, float y, FSharpRef<int> quo)
        {
            // The PrintfFormat type arguments make the format take one string and yield the
            // continuation's float, so the Invoke below supplies that string and the continuation
            // decides the return value.
            var format = new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583));
            // PrintFormatToStringThen renders the format with the argument and passes the
            // resulting text to ThrowingFunc<float>; the later stubs reuse entry 6583 and change
            // only the argument index.
            return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), format).Invoke(StringPool.ReadString(64458));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1, 1 })]
        public static int __nv_sad(int x, int y, int z)
        {
            // This has the same shape with int as the continuation result, which lets the Invoke
            // result type-check against the declared return type.
            var format = new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new Licensing.SourceComparers.ThrowingFunc<int>(), format).Invoke(StringPool.ReadString(64483));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1 })]
        public static double __nv_scalbn(double x, int y)
        {
            var format = new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), format).Invoke(StringPool.ReadString(64500));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1 })]
        public static float __nv_scalbnf(float x, int y)
        {
            var format = new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), format).Invoke(StringPool.ReadString(64523));
        }

        [Intrinsic.LibDeviceFunction]
        public static int __nv_signbitf(float x)
        {
            var format = new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new Licensing.SourceComparers.ThrowingFunc<int>(), format).Invoke(StringPool.ReadString(64548));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1, 1 })]
        public static void __nv_sincospi(double x, FSharpRef<double> sref, FSharpRef<double> cref)
        {
            // For a void method the continuation's result type is F# Unit, and the Unit that
            // Invoke returns is discarded.
            var format = new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583));
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new Licensing.SourceComparers.ThrowingFunc<Unit>(), format).Invoke(StringPool.ReadString(64575));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1, 1 })]
        public static void __nv_sincospif(float x, FSharpRef<float> sptr, FSharpRef<float> cptr)
        {
            var format = new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(6583));
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new Licensing.SourceComparers.ThrowingFunc<Unit>(), format).Invoke(StringPool.ReadString(64602));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_tgamma(double x)
        {
            var format = new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), format).Invoke(StringPool.ReadString(64631));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_tgammaf(float x)
        {
            var format = new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), format).Invoke(StringPool.ReadString(64654));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_uint2double_rn(uint x)
        {
            // Every uint is below 2^32 and fits exactly in a double's 53-bit significand, so the
            // cast is exact and Math.Round returns it unchanged.
            return Math.Round((double)x);
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_uint2float_rd(uint x)
        {
            // Keeping only the top 24 bits truncates toward zero, which for unsigned input equals
            // rounding down. For example, 16777217 (2^24+1) becomes 16777216. The kept value fits
            // a float exactly, so Floor and the cast leave it as is.
            double value = RoundUnsignedToSignificandBits(x, 24, false);
            return (float)Math.Floor(value);
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_uint2float_rn(uint x)
        {
            // The uint converts to double exactly, so the only rounding is the double-to-float
            // cast, which picks the nearest float.
            return (float)Math.Round((double)x);
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_uint2float_ru(uint x)
        {
            // With up set, an inexact value is raised by one unit of kept precision. For example,
            // 16777217 truncates to 16777216 at shift 1, then gains 2 to give 16777218, the next
            // float above. Exact inputs are left alone.
            double value = RoundUnsignedToSignificandBits(x, 24, true);
            return (float)Math.Ceiling(value);
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_uint2float_rz(uint x)
        {
            // This makes the same helper call as the rd variant, because toward zero and toward
            // negative infinity agree for non-negative values.
            double value = RoundUnsignedToSignificandBits(x, 24, false);
            return (float)Math.Truncate(value);
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_ull2double_rd(ulong x)
        {
            // 53 is the double significand width. Values below 2^53 pass through with shift 0,
            // while larger ones lose low bits; for example, 2^53+1 drops to 2^53.
            return Math.Floor(RoundUnsignedToSignificandBits(x, 53, false));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_ull2double_rn(ulong x)
        {
            // The ulong-to-double cast does the nearest rounding, so Math.Round then sees an
            // integral value.
            return Math.Round((double)x);
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_ull2double_ru(ulong x)
        {
            // For 2^64-1, shift reaches 11 and the truncated value plus 2^11 equals 2^64 exactly.
            // A double can hold 2^64, so rounding up stays finite.
            return Math.Ceiling(RoundUnsignedToSignificandBits(x, 53, true));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_ull2double_rz(ulong x)
        {
            return Math.Truncate(RoundUnsignedToSignificandBits(x, 53, false));
        }

        /// <summary>
        /// Returns x as a double with every bit below its top bits significant bits cleared,
        /// optionally raised by 2^shift when bits were lost. The result has at most bits
        /// significant bits, so for bits up to 53 the conversion to double is exact. C# masks ulong
        /// shift counts to six bits, so bits must stay below 64.
        /// </summary>
        private static double RoundUnsignedToSignificandBits(ulong x, int bits, bool up)
        {
            int shift = 0;
            // shift grows until the remaining high part is below 2^bits. For 0, or any x under
            // 2^bits, the loop is skipped and x comes back unchanged.
            while ((x >> shift) >= (1UL << bits))
                shift++;
            // Shifting right and then left clears the low shift bits, which truncates toward zero.
            ulong truncated = (x >> shift) << shift;
            double result = truncated;
            // Adding 2^shift steps to the next representable value only when bits were cut off, so
            // exact inputs are not rounded up.
            if (up && truncated != x)
                result += 1UL << shift;
            return result;
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_ull2float_rn(ulong x)
        {
            // Two roundings occur here: the cast to double rounds to nearest at 53 bits, then the
            // cast to float rounds again at 24 bits.
            return (float)Math.Round((double)x);
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1 })]
        public static uint __nv_umul24(uint x, uint y)
        {
            // This is the same printf-and-continuation pattern, typed for uint, with pooled entry
            // 64679 as the argument text.
            var format = new PrintfFormat<FSharpFunc<string, uint>, Unit, string, uint, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(new Licensing.SourceComparers.ThrowingFunc<uint>(), format).Invoke(StringPool.ReadString(64679));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1 })]
        public static ulong __nv_umul64hi(ulong x, ulong y)
        {
            // The ulong continuation type matches the declared return type.
            var format = new PrintfFormat<FSharpFunc<string, ulong>, Unit, string, ulong, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<ulong, FSharpFunc<string, ulong>>(new Licensing.SourceComparers.ThrowingFunc<ulong>(), format).Invoke(StringPool.ReadString(64702));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1, 1 })]
        public static uint __nv_usad(uint x, uint y, uint z)
        {
            var format = new PrintfFormat<FSharpFunc<string, uint>, Unit, string, uint, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(new Licensing.SourceComparers.ThrowingFunc<uint>(), format).Invoke(StringPool.ReadString(64729));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_y0(double x)
        {
            var format = new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583));
            // This follows the same pattern for double results, and the argument index alone tells
            // it apart from the neighbouring stubs.
            return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), format).Invoke(StringPool.ReadString(64748));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_y0f(float x)
        {
            var format = new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), format).Invoke(StringPool.ReadString(64763));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_y1(double x)
        {
            var format = new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), format).Invoke(StringPool.ReadString(64780));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_y1f(float x)
        {
            var format = new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), format).Invoke(StringPool.ReadString(64795));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1 })]
        public static double __nv_yn(int n, double x)
        {
            // The { 1, 1 } counts above make n and x two curried groups for F# callers.
            var format = new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), format).Invoke(StringPool.ReadString(64812));
        }

        [Intrinsic.LibDeviceFunction]
        [CompilationArgumentCounts(new[] { 1, 1 })]
        public static float __nv_ynf(int n, float x)
        {
            // This is identical to __nv_yn except that float replaces double in both the format
            // type and the continuation.
            var format = new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583));
            return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), format).Invoke(StringPool.ReadString(64827));
        }
    }
}
