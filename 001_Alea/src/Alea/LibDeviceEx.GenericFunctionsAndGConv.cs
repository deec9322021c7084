/*
 * Declares LibDeviceEx's generic math entry points, helpers that turn random integer bits into
 * floating-point values in [0, 1), two custom call builders, and GConv, a table of scalar
 * conversions. Uint32ToFloatNormalizedAttribute chooses one of the reflected helpers from the
 * call's return type and builds an F# quotation calling it. GConvAttribute reads the generic
 * result type of a call and hands its single argument to a float, double or integer conversion
 * builder. When either builder cannot handle a call it returns null, the representation of an F#
 * None. GConv defines equality, hashing and ordering so that every instance is equal to every
 * other.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using static Alea.Builders;
using static Alea.Constructs;
using static Alea.Overrides;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Each Stub method and each public __ entry in this group throws NotSupportedException
        /// when called as ordinary .NET code. The extra TWitness parameter in the internal stubs
        /// plays no part in any shown body.
        /// </summary>
        internal static void SinCosStub<TWitness, T>(TWitness witness, T x, FSharpRef<T> sref, FSharpRef<T> cref) { throw new NotSupportedException(); }

        /// <summary>
        /// CompilationArgumentCounts marks three curried argument groups of one argument each, the
        /// shape F# gives a function taking x, sref and cref separately. The sine and cosine come
        /// back through the two FSharpRef cells, not through a return value.
        /// </summary>
        [CompilationArgumentCounts(new[]{1,1,1})]
        [SinCos]
        public static void __sincos<T>(T x, FSharpRef<T> sref, FSharpRef<T> cref) { throw new NotSupportedException(); }

        internal static T PowStub<TWitness, T>(TWitness witness, T x, T y) { throw new NotSupportedException(); }

        /// <summary>
        /// Two curried groups of one argument each, for x and y.
        /// </summary>
        [CompilationArgumentCounts(new[]{1,1})]
        [Pow]
        public static T __pow<T>(T x, T y) { throw new NotSupportedException(); }

        internal static T FmaStub<TWitness, T>(TWitness witness, T x, T y, T z) { throw new NotSupportedException(); }

        /// <summary>
        /// Three curried groups of one argument each, for x, y and z.
        /// </summary>
        [CompilationArgumentCounts(new[]{1,1,1})]
        [Fma]
        public static T __fma<T>(T x, T y, T z) { throw new NotSupportedException(); }

        internal static T RsqrtStub<TWitness, T>(TWitness witness, T x) { throw new NotSupportedException(); }

        [Rsqrt]
        public static T __rsqrt<T>(T x) { throw new NotSupportedException(); }

        internal static T AsinhStub<TWitness, T>(TWitness witness, T x) { throw new NotSupportedException(); }

        [Asinh]
        public static T __asinh<T>(T x) { throw new NotSupportedException(); }

        internal static T NormCdfStub<TWitness, T>(TWitness witness, T x) { throw new NotSupportedException(); }

        [NormCDF]
        public static T __normcdf<T>(T x) { throw new NotSupportedException(); }

        internal static T NormCdfInvSbStub<TWitness, T>(TWitness witness, T x) { throw new NotSupportedException(); }

        [NormCdfInvSB]
        public static T __normcdfinv_sb<T>(T x) { throw new NotSupportedException(); }

        internal static T NormCdfInvSbExStub<TWitness, T>(TWitness witness, T x) { throw new NotSupportedException(); }

        [NormCdfInvSBEx]
        public static T __normcdfinv_sbex<T>(T x) { throw new NotSupportedException(); }

        internal static T NormCdfAsStub<TWitness, T>(TWitness witness, T x) { throw new NotSupportedException(); }

        [NormCdfAS]
        public static T __normcdf_as<T>(T x) { throw new NotSupportedException(); }

        /// <summary>
        /// Shifting right by 9 keeps the top 23 bits of u, the width of a single-precision
        /// mantissa. OR-ing in 0x3f800000, the IEEE 754 pattern of 1.0f, fixes sign and exponent,
        /// so read as a float the bits lie in [1, 2). Subtracting 1 maps that to [0, 1). For
        /// example, u = 0x80000000 gives 1.5 - 1 = 0.5, u = 0 gives 0, and u = 0xFFFFFFFF gives 1 -
        /// 2^-23, never 1.
        /// </summary>
        [ReflectedDefinition]
        public static float uint32ToFloat32Normalized(uint u)
        {
            var val = new UInt32AndFloat32();
            val.uint32 = u >> 9;
            val.uint32 = val.uint32 | 0x3f800000;
            return val.float32 - 1.0f;
        }

        /// <summary>
        /// Works like the single-precision version, with the top 52 bits of u as the double
        /// mantissa and 0x3FF0000000000000 as the IEEE 754 pattern of 1.0. The result lies in [0,
        /// 1) with a step of 2^-52; u = 2^63 gives 0.5.
        /// </summary>
        [ReflectedDefinition]
        public static double uint64ToFloatNormalized(ulong u)
        {
            var val = new UInt64AndFloat();
            val.uint64 = u >> 12;
            val.uint64 = val.uint64 | 0x3FF0000000000000L;
            return val.@float - 1.0;
        }

        [ReflectedDefinition]
        public static double uint32ToFloatNormalized(uint u)
        {
            var val = new UInt64AndFloat();
            // Shifting left by 20 puts all 32 input bits at the top of the 52-bit mantissa, so no
            // bit is lost and the result equals u / 2^32 exactly. For example, u = 1 gives 2^-32
            // and u = 0x80000000 gives 0.5.
            val.uint64 = ((ulong)u) << 20;
            val.uint64 = val.uint64 | 0x3FF0000000000000L;
            return val.@float - 1.0;
        }

        internal static TResult Uint32ToFloatNormalizedStub<TWitness, TResult>(TWitness witness, uint x, TResult result) { throw new NotSupportedException(); }

        [Uint32ToFloatNormalized]
        public static b __uint32_to_float_normalized<b>(uint x) { throw new NotSupportedException(); }

        /// <summary>
        /// Builds __uint32_to_float_normalized from the reflected definition that matches the
        /// requested result type: uint32ToFloat32Normalized for float, uint32ToFloatNormalized for
        /// double. Any other result type is left to the default builder.
        /// </summary>
        [Serializable]
        public class Uint32ToFloatNormalizedAttribute : Attribute, ICustomCallBuilder
        {
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> self, MethodInfo methodInfo, FSharpList<IRValue> arguments)
            {
                // A null self means a static call, and exactly one argument is the uint to
                // convert. Any other shape falls through to the null return.
                if (self == null && arguments.Length == 1)
                {
                    string name;
                    if (methodInfo.ReturnType == typeof(float))
                        name = "uint32ToFloat32Normalized";
                    else if (methodInfo.ReturnType == typeof(double))
                        name = "uint32ToFloatNormalized";
                    else
                        return null;
                    // The two helpers have different names, so looking them up by name and a
                    // single uint parameter finds exactly one method.
                    MethodInfo method = typeof(LibDeviceEx).GetMethod(name, new[] { typeof(uint) });
                    // The argument's quotation expression is wrapped in a call to the chosen
                    // reflected helper, so the IR comes from that helper's body and not from the
                    // throwing stub.
                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Call(method, FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>.Cons(arguments.Head.Properties3.Expr, FSharpList<Microsoft.FSharp.Quotations.FSharpExpr>.Empty));
                    return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.Build(ctx, expr));
                }
                return null;
            }
        }

        [Serializable]
        public class GConvAttribute : Attribute, ICustomCallBuilder
        {
            /// <summary>
            /// Handles static calls with one argument. The result type is taken from the last
            /// generic argument of the called method and turned into an IR type, which then chooses
            /// the conversion.
            /// </summary>
            FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmodulebuilder, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
            {
                if (thisArg == null && args.Length == 1)
                {
                    var arg0 = args.Head;
                    var resultType = methodInfo.GetGenericArguments()[methodInfo.GetGenericArguments().Length - 1];
                    var resultTypeIR = IRTypeBuilder.Instance.Build(irmodulebuilder, resultType);

                    FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>> tuple = null;
                    // Floating-point results use the single-precision operator only when the kind
                    // is single; every other floating-point kind uses the double operator.
                    if (resultTypeIR.TryFloatingPoint != null)
                    {
                        if (resultTypeIR.FloatingPoint.Kind.IsSingle)
                        {
                            var toFloat = CustomCallBuilders.OperatorToSingle;
                            tuple = FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(new Tuple<MethodInfo, ICustomCallBuilder>(toFloat.Item1, toFloat.Item2));
                        }
                        else
                        {
                            var toDouble = CustomCallBuilders.OperatorToDouble;
                            tuple = FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(new Tuple<MethodInfo, ICustomCallBuilder>(toDouble.Item1, toDouble.Item2));
                        }
                    }
                    else if (resultTypeIR.TryInteger != null)
                    {
                        // Integer results get their operator and builder from
                        // FindIntegerConversion, which may still return null.
                        tuple = FindIntegerConversion(resultTypeIR, null);
                    }

                    // A result type that is neither floating-point nor integer, or an integer type
                    // with no conversion found, leaves tuple null, and the call is not handled
                    // here.
                    if(tuple != null)
                    {
                        var text = tuple;
                        var method = text.Value.Item1;
                        // The chosen builder receives the operator's own MethodInfo in place of
                        // the original methodInfo, along with the original single argument. Its
                        // result, possibly None, is returned unchanged.
                        return text.Value.Item2.Build(irmodulebuilder, null, method, FSharpList<IRValue>.Cons(arg0, FSharpList<IRValue>.Empty));
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Holds one static __gconv overload for each pair of ten source types and ten result
        /// types, 100 in all. The second parameter is never read: its type only selects, by
        /// overload resolution, the type to convert to. The rest of the class has no fields and
        /// only the internal constructor.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        public sealed class GConv : IEquatable<GConv>, IStructuralEquatable, IComparable<GConv>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Widening from sbyte to a signed type keeps the value. Casting to an unsigned type
            /// sign-extends first, so x = -1 gives 255 as byte and 4294967295 as uint.
            /// </summary>
            public static sbyte __gconv(sbyte x, sbyte _arg1) => x;
            public static byte __gconv(sbyte x, byte _arg2) => (byte)x;
            public static short __gconv(sbyte x, short _arg3) => x;
            public static ushort __gconv(sbyte x, ushort _arg4) => (ushort)x;
            public static int __gconv(sbyte x, int _arg5) => x;
            public static uint __gconv(sbyte x, uint _arg6) => (uint)x;
            public static long __gconv(sbyte x, long _arg7) => x;
            public static ulong __gconv(sbyte x, ulong _arg8) => (ulong)x;
            public static float __gconv(sbyte x, float _arg9) => x;
            public static double __gconv(sbyte x, double _arg10) => x;

            public static sbyte __gconv(short x, sbyte _arg11) => (sbyte)x;
            public static byte __gconv(short x, byte _arg12) => (byte)x;
            public static short __gconv(short x, short _arg13) => x;
            public static ushort __gconv(short x, ushort _arg14) => (ushort)x;
            public static int __gconv(short x, int _arg15) => x;
            public static uint __gconv(short x, uint _arg16) => (uint)x;
            public static long __gconv(short x, long _arg17) => x;
            public static ulong __gconv(short x, ulong _arg18) => (ulong)x;
            public static float __gconv(short x, float _arg19) => x;
            public static double __gconv(short x, double _arg20) => x;

            /// <summary>
            /// In the default unchecked context, narrowing integer casts keep only the low bits.
            /// For example, 300 cast to byte gives 44 (0x12C keeps 0x2C), and 40000 cast to short
            /// gives -25536.
            /// </summary>
            public static sbyte __gconv(int x, sbyte _arg21) => (sbyte)x;
            public static byte __gconv(int x, byte _arg22) => (byte)x;
            public static short __gconv(int x, short _arg23) => (short)x;
            public static ushort __gconv(int x, ushort _arg24) => (ushort)x;
            public static int __gconv(int x, int _arg25) => x;
            public static uint __gconv(int x, uint _arg26) => (uint)x;
            public static long __gconv(int x, long _arg27) => x;
            public static ulong __gconv(int x, ulong _arg28) => (ulong)x;
            /// <summary>
            /// A float mantissa holds 24 bits, so large ints round: 16777217 becomes 16777216.
            /// </summary>
            public static float __gconv(int x, float _arg29) => x;
            public static double __gconv(int x, double _arg30) => x;

            public static sbyte __gconv(long x, sbyte _arg31) => (sbyte)x;
            public static byte __gconv(long x, byte _arg32) => (byte)x;
            public static short __gconv(long x, short _arg33) => (short)x;
            public static ushort __gconv(long x, ushort _arg34) => (ushort)x;
            public static int __gconv(long x, int _arg35) => (int)x;
            public static uint __gconv(long x, uint _arg36) => (uint)x;
            public static long __gconv(long x, long _arg37) => x;
            public static ulong __gconv(long x, ulong _arg38) => (ulong)x;
            /// <summary>
            /// A long can exceed the 53-bit double mantissa, so 2^53 + 1 becomes 2^53 as a double;
            /// float loses precision even sooner.
            /// </summary>
            public static float __gconv(long x, float _arg39) => x;
            public static double __gconv(long x, double _arg40) => x;

            public static sbyte __gconv(byte x, sbyte _arg41) => (sbyte)x;
            public static byte __gconv(byte x, byte _arg42) => x;
            public static short __gconv(byte x, short _arg43) => x;
            public static ushort __gconv(byte x, ushort _arg44) => x;
            public static int __gconv(byte x, int _arg45) => x;
            public static uint __gconv(byte x, uint _arg46) => x;
            public static long __gconv(byte x, long _arg47) => x;
            public static ulong __gconv(byte x, ulong _arg48) => x;
            public static float __gconv(byte x, float _arg49) => x;
            public static double __gconv(byte x, double _arg50) => x;

            public static sbyte __gconv(ushort x, sbyte _arg51) => (sbyte)x;
            public static byte __gconv(ushort x, byte _arg52) => (byte)x;
            public static short __gconv(ushort x, short _arg53) => (short)x;
            public static ushort __gconv(ushort x, ushort _arg54) => x;
            public static int __gconv(ushort x, int _arg55) => x;
            public static uint __gconv(ushort x, uint _arg56) => x;
            public static long __gconv(ushort x, long _arg57) => x;
            public static ulong __gconv(ushort x, ulong _arg58) => x;
            public static float __gconv(ushort x, float _arg59) => x;
            public static double __gconv(ushort x, double _arg60) => x;

            public static sbyte __gconv(uint x, sbyte _arg61) => (sbyte)x;
            public static byte __gconv(uint x, byte _arg62) => (byte)x;
            public static short __gconv(uint x, short _arg63) => (short)x;
            public static ushort __gconv(uint x, ushort _arg64) => (ushort)x;
            /// <summary>
            /// Values of 2^31 and above wrap to negative; for example, 4294967295 becomes -1.
            /// </summary>
            public static int __gconv(uint x, int _arg65) => (int)x;
            public static uint __gconv(uint x, uint _arg66) => x;
            public static long __gconv(uint x, long _arg67) => x;
            public static ulong __gconv(uint x, ulong _arg68) => x;
            public static float __gconv(uint x, float _arg69) => x;
            public static double __gconv(uint x, double _arg70) => x;

            public static sbyte __gconv(ulong x, sbyte _arg71) => (sbyte)x;
            public static byte __gconv(ulong x, byte _arg72) => (byte)x;
            public static short __gconv(ulong x, short _arg73) => (short)x;
            public static ushort __gconv(ulong x, ushort _arg74) => (ushort)x;
            public static int __gconv(ulong x, int _arg75) => (int)x;
            public static uint __gconv(ulong x, uint _arg76) => (uint)x;
            /// <summary>
            /// Values of 2^63 and above wrap to negative longs.
            /// </summary>
            public static long __gconv(ulong x, long _arg77) => (long)x;
            /// <summary>
            /// A ulong converts to a float or double by rounding to the nearest representable
            /// value.
            /// </summary>
            public static ulong __gconv(ulong x, ulong _arg78) => x;
            public static float __gconv(ulong x, float _arg79) => x;
            public static double __gconv(ulong x, double _arg80) => x;

            /// <summary>
            /// Casts from double drop the fractional part toward zero, so 2.9 gives 2 and -2.9
            /// gives -2. Values outside the target range have no value fixed by the language in an
            /// unchecked context.
            /// </summary>
            public static sbyte __gconv(double x, sbyte _arg81) => (sbyte)x;
            public static byte __gconv(double x, byte _arg82) => (byte)x;
            public static short __gconv(double x, short _arg83) => (short)x;
            public static ushort __gconv(double x, ushort _arg84) => (ushort)x;
            public static int __gconv(double x, int _arg85) => (int)x;
            public static uint __gconv(double x, uint _arg86) => (uint)x;
            public static long __gconv(double x, long _arg87) => (long)x;
            public static ulong __gconv(double x, ulong _arg88) => (ulong)x;
            /// <summary>
            /// Values beyond float's range become infinity, and others round to the nearest float.
            /// </summary>
            public static float __gconv(double x, float _arg89) => (float)x;
            public static double __gconv(double x, double _arg90) => x;

            /// <summary>
            /// Casts from float drop the fractional part toward zero in the same way. Out-of-range
            /// values give an unspecified result.
            /// </summary>
            public static sbyte __gconv(float x, sbyte _arg91) => (sbyte)x;
            public static byte __gconv(float x, byte _arg92) => (byte)x;
            public static short __gconv(float x, short _arg93) => (short)x;
            public static ushort __gconv(float x, ushort _arg94) => (ushort)x;
            public static int __gconv(float x, int _arg95) => (int)x;
            public static uint __gconv(float x, uint _arg96) => (uint)x;
            public static long __gconv(float x, long _arg97) => (long)x;
            public static ulong __gconv(float x, ulong _arg98) => (ulong)x;
            public static float __gconv(float x, float _arg99) => x;
            public static double __gconv(float x, double _arg100) => x;

            /// <summary>
            /// Instance returns this one shared object. The internal constructor keeps other
            /// assemblies from creating more.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly GConv Singleton = new GConv();

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static GConv Instance
            {
                get { return Singleton; }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get { return 0; }
            }

            [DebuggerNonUserCode]
            internal GConv() { }

            [DebuggerNonUserCode]
            internal object DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<GConv, string>, Unit, string, string>("%+0.8A")).Invoke(this);

            /// <summary>
            /// With no fields to compare, any two non-null GConv values compare as 0, and a
            /// non-null one sorts after null.
            /// </summary>
            public int CompareTo(GConv obj)
            {
                if (this == null)
                    if (obj == null)
                        return 0;
                    else
                        return -1;
                else
                    if (obj == null)
                    return 1;
                else
                    return 0;
            }

            public int CompareTo(object obj) => CompareTo((GConv)obj);
            /// <summary>
            /// The comparer is never used. obj is cast to GConv, so an object of another type makes
            /// the cast throw.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var y = (GConv)obj;
                if (this == null)
                    if (y == null)
                        return 0;
                    else
                        return -1;
                else
                    if (y == null)
                    return 1;
                else
                    return 0;
            }

            /// <summary>
            /// Every instance hashes to the same constant, since num is fixed at 0. This agrees
            /// with Equals, which treats all instances as equal.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                    return 0;
                else
                {
                    var num = 0;
                    return ((-1640531527 + num) << 6) + (num >> 2);
                }
            }

            public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            /// <summary>
            /// True for any non-null obj, because GConv has no state that could differ.
            /// </summary>
            public bool Equals(GConv obj)
            {
                if (this != null)
                    return obj != null;
                else
                    return obj == null;
            }

            /// <summary>
            /// Accepts any GConv and ignores comp. Non-GConv objects, including null, give false,
            /// because `is` fails on them.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                    return obj is GConv;
                else
                    return obj == null;
            }

            /// <summary>
            /// Null and objects of other types give false. Any GConv gives true through
            /// Equals(GConv).
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                var x = obj as GConv;
                if (x != null)
                    return Equals(x);
                else
                    return false;
            }
        }
    }
}
