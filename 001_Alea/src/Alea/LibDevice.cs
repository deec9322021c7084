/*
 * Declares host-side entry points for device math routines, each marked with
 * Intrinsic.LibDeviceFunction, and the methods share no state, so they can be called in any order.
 * Most bodies do no arithmetic. They format the routine's name and argument values, followed by a
 * newline, into a string. They then return whatever a fresh ThrowingFunc of the method's return
 * type yields from Invoke on that string. Four methods here (__nv_ffs, __nv_fmax, __nv_fmaxf,
 * __nv_fmin) instead compute their result directly in C#.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class LibDevice
    {
        [Intrinsic.LibDeviceFunction]
        public static double __nv_erfcinv(double x)
        {
            // The call text is built with String.Format, so argument values appear as the current
            // culture renders them. The value returned is Invoke's result, passed through
            // unchanged.
            return new Licensing.SourceComparers.ThrowingFunc<double>().Invoke(String.Format("__nv_erfcinv({0}){1}", x, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_erfcinvf(float x)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_erfcinvf({0}){1}", x, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_erfinv(double x)
        {
            return new Licensing.SourceComparers.ThrowingFunc<double>().Invoke(String.Format("__nv_erfinv({0}){1}", x, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_erfinvf(float x)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_erfinvf({0}){1}", x, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fadd_rd(float x, float y)
        {
            // Two-operand routines place x and y as format items 0 and 1 and the newline as item
            // 2.
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fadd_rd({0}, {1}){2}", x, y, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fadd_rn(float x, float y)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fadd_rn({0}, {1}){2}", x, y, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fadd_ru(float x, float y)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fadd_ru({0}, {1}){2}", x, y, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fadd_rz(float x, float y)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fadd_rz({0}, {1}){2}", x, y, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fast_powf(float x, float y)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fast_powf({0}, {1}){2}", x, y, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static void __nv_fast_sincosf(float x, FSharpRef<float> sref, FSharpRef<float> cref)
        {
            // With no return value, ThrowingFunc is instantiated over F# Unit and its result is
            // discarded. sref and cref are only formatted into the text, so this body never writes
            // either reference cell.
            new Licensing.SourceComparers.ThrowingFunc<Unit>().Invoke(String.Format("__nv_fast_sincosf({0}, {1}, {2}){3}", x, sref, cref, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fast_tanf(float x)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fast_tanf({0}){1}", x, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fdiv_rd(float x, float y)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fdiv_rd({0}, {1}){2}", x, y, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fdiv_rn(float x, float y)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fdiv_rn({0}, {1}){2}", x, y, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fdiv_ru(float x, float y)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fdiv_ru({0}, {1}){2}", x, y, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fdiv_rz(float x, float y)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fdiv_rz({0}, {1}){2}", x, y, Environment.NewLine));
        }

        /// <summary>
        /// Returns the 1-based position of the lowest set bit of i, or 0 when i is zero. It finds
        /// that bit by a binary search that narrows the low bits by 16, 8, 4 and 2 in turn. For
        /// example, i = 1 gives 1 and i = 12 gives 3.
        /// </summary>
        [Intrinsic.LibDeviceFunction]
        public static int __nv_ffs(int i)
        {
            var l = i;
            var n = 0;
            if (l == 0)
            {
                n = 0;
            }
            else
            {
                // n starts at 2 because, after the four narrowing steps, the lowest set bit of l
                // lies in bit 0 or bit 1. Each step that finds its low bits all zero shifts them
                // out and adds their count to n.
                n = 2;
                if ((l & 65535) == 0)
                {
                    // The shift is arithmetic, so a negative input fills the high bits with ones.
                    // That is harmless because every test looks only at low bits. For int.MinValue
                    // all four steps fire, n reaches 32, l ends as -2 and the result is 32.
                    l = l >> 16;
                    n = n + 16;
                }
                if ((l & 255) == 0)
                {
                    l = l >> 8;
                    n = n + 8;
                }
                if ((l & 15) == 0)
                {
                    l = l >> 4;
                    n = n + 4;
                }
                if ((l & 3) == 0)
                {
                    l = l >> 2;
                    n = n + 2;
                }
                // A nonzero l always keeps a set bit in its lowest two positions here, so
                // subtracting bit 0 picks between those two. For i = 8, only the 2-bit step fires,
                // so l becomes 2 and n becomes 4, and 4 - (2 & 1) gives 4.
                n = n - (l & 1);
            }
            return n;
        }

        [Intrinsic.LibDeviceFunction]
        public static short __nv_float2half_rn(float f)
        {
            return new Licensing.SourceComparers.ThrowingFunc<short>().Invoke(String.Format("__nv_float2half_rn({0}){1}", f, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_fma(double x, double y, double z)
        {
            // Three-operand routines list x, y and z as format items 0 to 2, with the newline as
            // item 3.
            return new Licensing.SourceComparers.ThrowingFunc<double>().Invoke(String.Format("__nv_fma({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_fma_rd(double x, double y, double z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<double>().Invoke(String.Format("__nv_fma_rd({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_fma_rn(double x, double y, double z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<double>().Invoke(String.Format("__nv_fma_rn({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_fma_ru(double x, double y, double z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<double>().Invoke(String.Format("__nv_fma_ru({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_fma_rz(double x, double y, double z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<double>().Invoke(String.Format("__nv_fma_rz({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fmaf(float x, float y, float z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fmaf({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fmaf_rd(float x, float y, float z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fmaf_rd({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fmaf_rn(float x, float y, float z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fmaf_rn({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fmaf_ru(float x, float y, float z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fmaf_ru({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fmaf_rz(float x, float y, float z)
        {
            return new Licensing.SourceComparers.ThrowingFunc<float>().Invoke(String.Format("__nv_fmaf_rz({0}, {1}, {2}){3}", x, y, z, Environment.NewLine));
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_fmax(double x, double y)
        {
            // Math.Max returns NaN if either operand is NaN, so NaN is handled first. A single NaN
            // yields the other operand, and NaN comes back only when both are NaN. For example,
            // __nv_fmax(NaN, 3.0) gives 3.0.
            if (Double.IsNaN(x))
            {
                if (Double.IsNaN(y)) { return Double.NaN; }
                else { return y; }
            }
            else if (Double.IsNaN(y)) { return x; }
            else { return Math.Max(x, y); }
        }

        [Intrinsic.LibDeviceFunction]
        public static float __nv_fmaxf(float x, float y)
        {
            // The float version keeps the same NaN rule, using Single.IsNaN and the float overload
            // of Math.Max.
            if (Single.IsNaN(x))
            {
                if (Single.IsNaN(y)) { return Single.NaN; }
                else { return y; }
            }
            else if (Single.IsNaN(y)) { return x; }
            else { return Math.Max(x, y); }
        }

        [Intrinsic.LibDeviceFunction]
        public static double __nv_fmin(double x, double y)
        {
            // Uses the same NaN rule as __nv_fmax, with Math.Min for two ordinary values. For
            // example, __nv_fmin(2.0, NaN) gives 2.0, and __nv_fmin(2.0, -1.0) gives -1.0.
            if (Double.IsNaN(x))
            {
                if (Double.IsNaN(y)) { return Double.NaN; }
                else { return y; }
            }
            else if (Double.IsNaN(y)) { return x; }
            else { return Math.Min(x, y); }
        }
    }
}
