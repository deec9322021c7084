    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using static Alea.Intrinsic;
    using Licensing;
    
    namespace Alea
    {
        [Microsoft.FSharp.Core.AutoOpenAttribute]
        public static partial class LibDevice
        {
            /// <summary>
            /// Arguments selector and pack four LSBs of unsigned 64-bit 
            /// values taken from a pair of 32-bit values.
            /// </summary>
            [LibDeviceFunction]
            public static int __nv_byte_perm(int x, int y, int s)
            {
                // On the host the arguments are ignored. The shared format string is filled with
                // this function's message, and the continuation receives the text and produces the
                // result. Per the library contract, that means raising the error instead of
                // returning a value.
                return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new Licensing.SourceComparers.ThrowingFunc<int>(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(61832));
            }

            /// <summary>
            /// Count the number of consecutive leading zero bits in a 32-bit 
            /// value
            /// </summary>
            [LibDeviceFunction]
            public static int __nv_clz(int x)
            {
                // The cast keeps the bit pattern, so negative inputs are counted on their raw bits
                // and never throw under the default unchecked context.
                uint a = ((uint)(x));
                // These OR-with-shift steps carry set bits toward lower positions. Each step feeds
                // on the previous one's result, so they must stay in this order.
                a = (a | (a >> EmbeddedData.ReadInt32(97696)));
                a = (a | (a >> EmbeddedData.ReadInt32(97700)));
                a = (a | (a >> EmbeddedData.ReadInt32(97704)));
                a = (a | (a >> EmbeddedData.ReadInt32(97708)));
                a = (a | (a >> EmbeddedData.ReadInt32(97712)));
                // From here the steps count the set bits left after smearing. Subtract-and-mask,
                // pairwise add and fold-add each depend on the previous partial sums, so none can
                // be reordered or dropped.
                a = (a - ((a >> EmbeddedData.ReadInt32(97716)) & ((uint)(EmbeddedData.ReadInt32(97720)))));
                a = ((((a >> EmbeddedData.ReadInt32(97724)) & ((uint)(EmbeddedData.ReadInt32(97728)))) + (a & ((uint)(EmbeddedData.ReadInt32(97732))))));
                a = ((((a >> EmbeddedData.ReadInt32(97736)) + a) & ((uint)(EmbeddedData.ReadInt32(97740)))));
                // The fold-adds let stray high bits build up in the upper fields, and the final
                // mask below discards them. Removing the mask corrupts the count.
                a = ((a + (a >> EmbeddedData.ReadInt32(97744))));
                a = ((a + (a >> EmbeddedData.ReadInt32(97748))));
                a = (a & ((uint)(EmbeddedData.ReadInt32(97752))));
                // The type's byte size, scaled by the read factor, gives the starting figure, and
                // the counted bits are subtracted from it. A zero input stays zero through every
                // step, so it returns that whole figure.
                return ((((sizeof(int)) * EmbeddedData.ReadInt32(97756))) - ((int)(a)));
            }

            /// <summary>
            /// Count the number of consecutive leading zero bits in a 64-bit
            /// value
            /// </summary>
            [LibDeviceFunction]
            public static int __nv_clzll(long x)
            {
                // Same scheme as the 32-bit version, widened to ulong. The cast keeps the sign bit
                // as the top bit, so negative values are counted on their raw bits.
                ulong a = ((ulong)(x));
                // This version has one more smearing step than the 32-bit one to reach across the
                // wider value. The steps run in sequence, each using the last result.
                a = (a | (a >> EmbeddedData.ReadInt32(97760)));
                a = (a | (a >> EmbeddedData.ReadInt32(97764)));
                a = (a | (a >> EmbeddedData.ReadInt32(97768)));
                a = (a | (a >> EmbeddedData.ReadInt32(97772)));
                a = (a | (a >> EmbeddedData.ReadInt32(97776)));
                a = (a | (a >> EmbeddedData.ReadInt32(97780)));
                // Population-count phase over the smeared value. The masks are read as 64-bit
                // values because they span the whole word, and a 32-bit read would clear the upper
                // half.
                a = (a - ((a >> EmbeddedData.ReadInt32(97784)) & ((ulong)(EmbeddedData.ReadInt64(97788)))));
                a = ((((a >> EmbeddedData.ReadInt32(97796)) & ((ulong)(EmbeddedData.ReadInt64(97800)))) + (a & ((ulong)(EmbeddedData.ReadInt64(97808))))));
                a = ((((a >> EmbeddedData.ReadInt32(97816)) + a) & ((ulong)(EmbeddedData.ReadInt64(97820)))));
                // This version has one more fold-add step than the 32-bit one to gather the wider
                // partial sums before the final mask.
                a = ((a + (a >> EmbeddedData.ReadInt32(97828))));
                a = ((a + (a >> EmbeddedData.ReadInt32(97832))));
                a = ((a + (a >> EmbeddedData.ReadInt32(97836))));
                a = (a & ((ulong)(EmbeddedData.ReadInt64(97840))));
                // Byte size of long times the read factor, minus the counted bits. The cast to int
                // cannot lose data because the masked count is small.
                return ((((sizeof(long)) * EmbeddedData.ReadInt32(97848))) - ((int)(a)));
            }

            /// <summary>
            /// Add two floating‐point values in round‐down (to negative infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dadd_rd(double x, double y)
            {
                // Host calls never compute the sum. Only compiled device code maps this to the
                // built-in routine, and here the continuation is handed the message.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(61861));
            }

            /// <summary>
            /// Add two floating‐point values in round‐to‐nearest-even mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dadd_rn(double x, double y)
            {
                // Same host pattern: the arguments are unused and the continuation receives this
                // function's message.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(61886));
            }

            /// <summary>
            /// Add two floating‐point values in round‐up (to positive infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dadd_ru(double x, double y)
            {
                // Same host pattern with this function's own message and continuation type.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(61911));
            }

            /// <summary>
            /// Add two floating‐point values in round‐towards-zero mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dadd_rz(double x, double y)
            {
                // Same host pattern. Each rounding variant has its own continuation class and
                // message entry, so keep them paired when adding variants.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(61936));
            }

            /// <summary>
            /// Divide two floating‐point values in round‐down (to negative infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_ddiv_rd(double x, double y)
            {
                // Division on the host follows the same message path. No division is done, so a
                // zero divisor is not special here.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(61961));
            }

            /// <summary>
            /// Divide two floating‐point values in round‐to‐nearest-even mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_ddiv_rn(double x, double y)
            {
                // Same host message path as the other division variants.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(61986));
            }

            /// <summary>
            /// Divide two floating‐point values in round‐up (to positive infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_ddiv_ru(double x, double y)
            {
                // Same host message path. The continuation's return type must match the method's
                // double result for the format types to line up.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62011));
            }

            /// <summary>
            /// Divide two floating‐point values in round‐towards-zero mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_ddiv_rz(double x, double y)
            {
                // Same host message path with this variant's own message entry.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62036));
            }

            /// <summary>
            /// Multiply two floating‐point values in round‐down (to negative infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dmul_rd(double x, double y)
            {
                // Multiplication variants follow the same host pattern: the arguments are unused
                // and the continuation receives the message.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62061));
            }

            /// <summary>
            /// Multiply two floating‐point values in round‐to‐nearest-even mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dmul_rn(double x, double y)
            {
                // Same host message path for this rounding mode.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62086));
            }

            /// <summary>
            /// Multiply two floating‐point values in round‐up (to positive infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dmul_ru(double x, double y)
            {
                // Same host message path for this rounding mode.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62111));
            }

            /// <summary>
            /// Multiply two floating‐point values in round‐towards-zero mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dmul_rz(double x, double y)
            {
                // Same host message path for this rounding mode.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62136));
            }

            /// <summary>
            /// Convert a double to a float in round-down (to negative infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static float __nv_double2float_rd(double d)
            {
                // The format and continuation are typed on float here, not double, because the
                // method returns float. Changing one without the other breaks the generic
                // instantiation.
                return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62161));
            }

            /// <summary>
            /// Convert a double to a float in round-to-nearest-even mode. 
            /// </summary>
            [LibDeviceFunction]
            public static float __nv_double2float_rn(double d)
            {
                // Float-typed host message path for this rounding mode.
                return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62202));
            }

            /// <summary>
            /// Convert a double to a float in round-up (to positive infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static float __nv_double2float_ru(double d)
            {
                // Float-typed host message path for this rounding mode.
                return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62243));
            }

            /// <summary>
            /// Convert a double to a float in round-towards-zero mode. 
            /// </summary>
            [LibDeviceFunction]
            public static float __nv_double2float_rz(double d)
            {
                // Float-typed host message path for this rounding mode.
                return PrintfModule.PrintFormatToStringThen<float, FSharpFunc<string, float>>(new Licensing.SourceComparers.ThrowingFunc<float>(), new PrintfFormat<FSharpFunc<string, float>, Unit, string, float, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62284));
            }

            /// <summary>
            /// Return upper 32 bits of a double.
            /// </summary>
            [LibDeviceFunction]
            public static int __nv_double2hiint(double d)
            {
                // The result type is int, so the format and continuation are instantiated on int.
                // The double argument is never read on the host.
                return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(new Licensing.SourceComparers.ThrowingFunc<int>(), new PrintfFormat<FSharpFunc<string, int>, Unit, string, int, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62325));
            }

            /// <summary>
            /// Compute the reciprocal of a floating‐point value in round-down (to negative infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_drcp_rd(double x)
            {
                // Reciprocal variants use their own continuation classes but the same shared
                // format entry. A zero input is not examined on the host.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62360));
            }

            /// <summary>
            /// Compute the reciprocal of a floating‐point value in round-to-nearest-even mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_drcp_rn(double x)
            {
                // Same host message path as the other reciprocal variants.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62385));
            }

            /// <summary>
            /// Compute the reciprocal of a floating‐point value in round-up (to positive infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_drcp_ru(double x)
            {
                // Same host message path as the other reciprocal variants.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62410));
            }

            /// <summary>
            /// Compute the reciprocal of a floating‐point value in round-towards-zero mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_drcp_rz(double x)
            {
                // Same host message path as the other reciprocal variants.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62435));
            }

            /// <summary>
            /// Compute the square root of a floating‐point value in round-down (to negative infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dsqrt_rd(double x)
            {
                // Square-root variants follow the same pattern. Negative inputs are not checked on
                // the host because no computation happens.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62460));
            }

            /// <summary>
            /// Compute the square root of a floating‐point value in round-to-nearest-even mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dsqrt_rn(double x)
            {
                // This message entry lies outside the run used by its neighbours, so keep it
                // matched to this variant when editing.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(59779));
            }

            /// <summary>
            /// Compute the square root of a floating‐point value in round-up (to positive infinity) mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dsqrt_ru(double x)
            {
                // Same host message path for this rounding mode.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62487));
            }

            /// <summary>
            /// Compute the square root of a floating‐point value in round-towards-zero mode. 
            /// </summary>
            [LibDeviceFunction]
            public static double __nv_dsqrt_rz(double x)
            {
                // Same host message path for this rounding mode.
                return PrintfModule.PrintFormatToStringThen<double, FSharpFunc<string, double>>(new Licensing.SourceComparers.ThrowingFunc<double>(), new PrintfFormat<FSharpFunc<string, double>, Unit, string, double, string>(StringPool.ReadString(6583))).Invoke(StringPool.ReadString(62514));
            }
        }
    }
