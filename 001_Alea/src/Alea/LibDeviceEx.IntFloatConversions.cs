/*
 * Converts values between integer types and floating-point types through static overloads. The
 * second parameter of each overload is never read, so its type alone picks the overload and the
 * result type. For example, calling __gfloat2int(2.5, 0L) selects the long version.
 * Floating-to-integer overloads use explicit casts that truncate toward zero. Integer-to-floating
 * overloads rely on C# implicit conversions, which are exact for narrow types and may round for
 * wide ones. The conversion classes with a Default property hand out one shared instance that only
 * this assembly can construct.
 */
namespace Alea
{
    public static partial class LibDeviceEx
    {
        public sealed partial class GInt2Float
        {
            //
            // int to float casting
            //
            public static float __gint2float(short x, float _arg3)
            {
                // A short always fits exactly in a float's 24-bit significand, so this widening
                // never rounds.
                return x;
            }

            public static double __gint2float(short x, double _arg4)
            {
                return x;
            }

            public static float __gint2float(int x, float _arg5)
            {
                // Ints above 2^24 may round to the nearest float, e.g. 16777217 becomes 16777216f.
                return x;
            }

            public static double __gint2float(int x, double _arg6)
            {
                // Every int is exactly representable as a double.
                return x;
            }

            public static float __gint2float(long x, float _arg7)
            {
                // Longs round to the nearest float, e.g. 16777217L becomes 16777216f.
                return x;
            }

            public static double __gint2float(long x, double _arg8)
            {
                // Longs beyond 2^53 may round, e.g. 9007199254740993 becomes 9007199254740992.0.
                return x;
            }
        }

        public sealed class GFloat2Int
        {
            /// <summary>
            /// The internal constructor below ensures that only code in this assembly can create
            /// further instances.
            /// </summary>
            internal static readonly GFloat2Int FloatToSignedIntInstance = new GFloat2Int();

            internal GFloat2Int() { }

            public static GFloat2Int Default
            {
                // Returns the same static instance on every call.
                get { return FloatToSignedIntInstance; }
            }

            //
            // float to int casting
            //
            public static sbyte __gfloat2int(double x, sbyte _arg1)
            {
                // The fraction is dropped toward zero, e.g. 3.9 gives 3 and -3.9 gives -3.
                return (sbyte)x;
            }

            public static short __gfloat2int(double x, short _arg2)
            {
                return (short)x;
            }

            public static int __gfloat2int(double x, int _arg3)
            {
                // In an unchecked context, a value whose truncation falls outside int's range
                // gives a result the language leaves unspecified.
                return (int)x;
            }

            public static long __gfloat2int(double x, long _arg4)
            {
                return (long)x;
            }

            public static sbyte __gfloat2int(float x, sbyte _arg5)
            {
                // The float overloads cast the float directly, with the same truncation as the
                // double overloads.
                return (sbyte)x;
            }

            public static short __gfloat2int(float x, short _arg6)
            {
                return (short)x;
            }

            public static int __gfloat2int(float x, int _arg7)
            {
                return (int)x;
            }

            public static long __gfloat2int(float x, long _arg8)
            {
                return (long)x;
            }
        }

        public sealed class GUInt2Float
        {
            /// <summary>
            /// A shared instance, created once when the class is first used.
            /// </summary>
            internal static readonly GUInt2Float UnsignedIntToFloatInstance = new GUInt2Float();

            internal GUInt2Float() { }

            public static GUInt2Float Default
            {
                get { return UnsignedIntToFloatInstance; }
            }

            //
            // uint to float casting
            //
            public static float __guint2float(byte x, float _arg1)
            {
                // Byte and ushort values convert exactly to both float and double.
                return x;
            }

            public static double __guint2float(byte x, double _arg2)
            {
                return x;
            }

            public static float __guint2float(ushort x, float _arg3)
            {
                return x;
            }

            public static double __guint2float(ushort x, double _arg4)
            {
                return x;
            }

            public static float __guint2float(uint x, float _arg5)
            {
                // Uints above 2^24 may round, e.g. 4294967295u becomes 4294967296f.
                return x;
            }

            public static double __guint2float(uint x, double _arg6)
            {
                return x;
            }

            public static double __guint2float(ulong x, double _arg8)
            {
                // Ulongs beyond 2^53 round to the nearest double.
                return x;
            }
        }

        public sealed class GFloat2UInt
        {
            internal static readonly GFloat2UInt FloatToUnsignedIntInstance = new GFloat2UInt();

            internal GFloat2UInt() { }

            public static GFloat2UInt Default
            {
                get { return FloatToUnsignedIntInstance; }
            }

            //
            // float to uint casting
            //
            public static byte __gfloat2uint(double x, byte _arg1)
            {
                // The value is truncated toward zero, e.g. 255.9 gives 255 and -0.5 gives 0.
                return (byte)x;
            }

            public static ushort __gfloat2uint(double x, ushort _arg2)
            {
                return (ushort)x;
            }

            public static uint __gfloat2uint(double x, uint _arg3)
            {
                // For example, 4294967295.7 truncates to uint.MaxValue.
                return (uint)x;
            }

            public static ulong __gfloat2uint(double x, ulong _arg4)
            {
                return (ulong)x;
            }

            public static byte __gfloat2uint(float x, byte _arg5)
            {
                return (byte)x;
            }

            public static ushort __gfloat2uint(float x, ushort _arg6)
            {
                return (ushort)x;
            }

            public static uint __gfloat2uint(float x, uint _arg7)
            {
                return (uint)x;
            }

            public static ulong __gfloat2uint(float x, ulong _arg8)
            {
                return (ulong)x;
            }
        }

        public sealed partial class SignedIntToUnsigned
        {
            /// <summary>
            /// In this declaration, the class holds only this shared instance and its Default
            /// accessor.
            /// </summary>
            internal static readonly SignedIntToUnsigned SignedIntToUnsignedInstance = new SignedIntToUnsigned();

            internal SignedIntToUnsigned() { }

            public static SignedIntToUnsigned Default
            {
                get { return SignedIntToUnsignedInstance; }
            }
        }
    }
}
