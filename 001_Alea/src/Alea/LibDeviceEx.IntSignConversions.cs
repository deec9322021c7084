/*
 * Provides overloaded static conversions between integer types: signed to unsigned, unsigned to
 * signed, and from int or long to every integer width plus float and double. Each group of
 * overloads sits on a fieldless single-case union class. The second parameter of every conversion
 * is never read; only its static type picks the overload, so a caller passes any value of the
 * wanted result type, such as default, to choose what comes back. Every conversion is a plain C#
 * numeric conversion, so with the default unchecked behaviour narrowing keeps only the low bits
 * and same-width changes reinterpret the bit pattern. The equality, comparison and hashing members
 * treat every non-null instance as equal to every other.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.FSharp.Core;
namespace Alea
{
    public static partial class LibDeviceEx
    {
        public sealed partial class SignedIntToUnsigned : IEquatable<SignedIntToUnsigned>, IStructuralEquatable, IComparable<SignedIntToUnsigned>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The hash is read from embedded data at fixed offsets rather than computed from any
            /// field, which is consistent with Equals treating all non-null instances as equal. The
            /// comparer argument is not used.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return Licensing.EmbeddedData.ReadInt32(52059);
                }
                else
                {
                    int hashCode = Licensing.EmbeddedData.ReadInt32(52051);
                    hashCode = Licensing.EmbeddedData.ReadInt32(52055);
                    return hashCode;
                }
            }

            /// <summary>
            /// Routes through the comparer overload with the F# generic comparer, so both hashing
            /// entry points give the same value.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality checks only the runtime type: any object that is a
            /// SignedIntToUnsigned gives true, and null or any other type gives false. The comparer
            /// is not consulted because there are no fields to compare.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null ? true : false;
                }
                else
                {
                    if (obj is SignedIntToUnsigned)
                    {
                        return true ? true : false;
                    }
                    else
                    {
                        return false ? true : false;
                    }
                }
            }

            /// <summary>
            /// Same-width signed to unsigned conversion keeps the bit pattern, so -1 becomes 255
            /// and -128 becomes 128.
            /// </summary>
            public static byte __gint2uint(sbyte x, byte _arg1)
            {
                return (byte)x;
            }

            /// <summary>
            /// Widening from sbyte sign-extends before the result is read as unsigned. For example,
            /// -1 becomes 65535, while non-negative inputs keep their value.
            /// </summary>
            public static ushort __gint2uint(sbyte x, ushort _arg2)
            {
                return (ushort)x;
            }

            /// <summary>
            /// Sign extension carries to 32 bits: -1 becomes 4294967295 and -2 becomes 4294967294.
            /// </summary>
            public static uint __gint2uint(sbyte x, uint _arg3)
            {
                return (uint)x;
            }

            /// <summary>
            /// Sign extension carries to 64 bits: -1 becomes 18446744073709551615.
            /// </summary>
            public static ulong __gint2uint(sbyte x, ulong _arg4)
            {
                return (ulong)x;
            }

            /// <summary>
            /// Narrowing keeps only the low 8 bits. For example, 300 becomes 44 (300 − 256), and -1
            /// becomes 255.
            /// </summary>
            public static byte __gint2uint(short x, byte _arg5)
            {
                return (byte)x;
            }

            public static ushort __gint2uint(short x, ushort _arg6)
            {
                return (ushort)x;
            }

            /// <summary>
            /// Sign-extends the 16-bit input: -2 becomes 4294967294, and 1000 stays 1000.
            /// </summary>
            public static uint __gint2uint(short x, uint _arg7)
            {
                return (uint)x;
            }

            public static ulong __gint2uint(short x, ulong _arg8)
            {
                return (ulong)x;
            }

            /// <summary>
            /// Keeps the low byte of the int, so 260 becomes 4 and -1 becomes 255.
            /// </summary>
            public static byte __gint2uint(int x, byte _arg9)
            {
                return (byte)x;
            }

            public static ushort __gint2uint(int x, ushort _arg10)
            {
                return (ushort)x;
            }

            /// <summary>
            /// Same width, so the bit pattern is kept: -1 becomes 4294967295 and int.MinValue
            /// becomes 2147483648.
            /// </summary>
            public static uint __gint2uint(int x, uint _arg11)
            {
                return (uint)x;
            }

            /// <summary>
            /// Sign-extends to 64 bits, so negative inputs land in the top half of the ulong range,
            /// with -1 becoming ulong.MaxValue.
            /// </summary>
            public static ulong __gint2uint(int x, ulong _arg12)
            {
                return (ulong)x;
            }

            /// <summary>
            /// Only the lowest 8 bits of the 64-bit input survive, so 256 becomes 0.
            /// </summary>
            public static byte __gint2uint(long x, byte _arg13)
            {
                return (byte)x;
            }

            public static ushort __gint2uint(long x, ushort _arg14)
            {
                return (ushort)x;
            }

            /// <summary>
            /// Keeps the low 32 bits. For example, 4294967301 (2^32 + 5) becomes 5, and -1 becomes
            /// 4294967295.
            /// </summary>
            public static uint __gint2uint(long x, uint _arg15)
            {
                return (uint)x;
            }

            /// <summary>
            /// Same width, so values are reinterpreted: long.MinValue becomes 9223372036854775808.
            /// </summary>
            public static ulong __gint2uint(long x, ulong _arg16)
            {
                return (ulong)x;
            }

            /// <summary>
            /// The type has one case and no fields, so any two instances are equal and only null
            /// sorts below an instance.
            /// </summary>
            public int CompareTo(SignedIntToUnsigned obj)
            {
                return obj != null ? 0 : 1;
            }

            /// <summary>
            /// The explicit cast throws InvalidCastException when obj is some other type; a null
            /// obj casts fine and yields 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((SignedIntToUnsigned)obj);
            }

            /// <summary>
            /// The comparer is ignored; because the type has no fields, only whether obj is null
            /// decides the result.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((SignedIntToUnsigned)obj);
            }

            /// <summary>
            /// For a non-null receiver, the result depends only on whether obj is null, because the
            /// type carries no data.
            /// </summary>
            public bool Equals(SignedIntToUnsigned obj)
            {
                if (this == null)
                {
                    return obj == null ? true : false;
                }
                else
                {
                    return obj != null ? true : false;
                }
            }

            /// <summary>
            /// The as-cast turns null and objects of other types into false without throwing,
            /// unlike the CompareTo overloads.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                SignedIntToUnsigned objTemp = obj as SignedIntToUnsigned;
                if (objTemp != null)
                {
                    return this.Equals(objTemp);
                }
                else
                {
                    return false ? true : false;
                }
            }
        }

        /// <summary>
        /// Single-case, fieldless union whose static methods convert unsigned integers to signed
        /// ones of any width. Instances are interchangeable and act only as a marker.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class GUInt2Int : IEquatable<GUInt2Int>, IStructuralEquatable, IComparable<GUInt2Int>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The one shared instance handed out by Instance; the constructor is internal, so
            /// outside code cannot create others.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly GUInt2Int Singleton = new GUInt2Int();

            [DebuggerNonUserCode]
            internal GUInt2Int()
            {
            }

            /// <summary>
            /// Gives the shared Singleton rather than allocating, so every caller gets the same
            /// object.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static GUInt2Int Instance
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return GUInt2Int.Singleton;
                }
            }

            /// <summary>
            /// The union case tag is read from embedded data, not stored in the instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return Licensing.EmbeddedData.ReadInt32(52083);
                }
            }

            /// <summary>
            /// Builds the debugger text by running the F# printf machinery, with a format read from
            /// the string pool, over this instance.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay22()
            {
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<GUInt2Int, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Orders null below any instance and treats any two non-null instances as equal,
            /// returning 0.
            /// </summary>
            public int CompareTo(GUInt2Int obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// A cast to GUInt2Int throws for objects of other types; null passes through and
            /// compares as smaller.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((GUInt2Int)obj);
            }

            /// <summary>
            /// Repeats the null-based ordering of the typed CompareTo; the comparer is not
            /// consulted.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                GUInt2Int objTemp = (GUInt2Int)obj;
                if (this == null)
                {
                    if (objTemp == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (objTemp == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// As in the other classes, the hash comes from fixed offsets in embedded data and
            /// ignores the comparer.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return Licensing.EmbeddedData.ReadInt32(52127);
                }
                else
                {
                    int hashCode = Licensing.EmbeddedData.ReadInt32(52119);
                    hashCode = Licensing.EmbeddedData.ReadInt32(52123);
                    return hashCode;
                }
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Returns true for any GUInt2Int argument, since there are no fields whose values
            /// could differ.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null ? true : false;
                }
                else
                {
                    if (obj is GUInt2Int)
                    {
                        return true ? true : false;
                    }
                    else
                    {
                        return false ? true : false;
                    }
                }
            }

            /// <summary>
            /// Reinterprets the byte as signed, so values from 128 to 255 turn negative; for
            /// example, 200 becomes -56.
            /// </summary>
            public static sbyte __guint2int(byte x, sbyte _arg1)
            {
                return (sbyte)x;
            }

            /// <summary>
            /// Widening a byte into a larger signed type always fits, so the value is unchanged;
            /// 255 stays 255. The same holds for the int and long overloads below.
            /// </summary>
            public static short __guint2int(byte x, short _arg2)
            {
                return x;
            }

            public static int __guint2int(byte x, int _arg3)
            {
                return x;
            }

            public static long __guint2int(byte x, long _arg4)
            {
                return x;
            }

            /// <summary>
            /// Keeps only the low byte, so 384 (0x0180) becomes -128, and 255 becomes -1.
            /// </summary>
            public static sbyte __guint2int(ushort x, sbyte _arg5)
            {
                return (sbyte)x;
            }

            /// <summary>
            /// Same width, so inputs above 32767 wrap negative; for example, 40000 becomes -25536.
            /// </summary>
            public static short __guint2int(ushort x, short _arg6)
            {
                return (short)x;
            }

            public static int __guint2int(ushort x, int _arg7)
            {
                return x;
            }

            public static long __guint2int(ushort x, long _arg8)
            {
                return x;
            }

            /// <summary>
            /// Keeps only the low 8 bits of the 32-bit value and reads them as signed.
            /// </summary>
            public static sbyte __guint2int(uint x, sbyte _arg9)
            {
                return (sbyte)x;
            }

            public static short __guint2int(uint x, short _arg10)
            {
                return (short)x;
            }

            /// <summary>
            /// Same width: inputs above int.MaxValue wrap, so 3000000000 becomes -1294967296.
            /// </summary>
            public static int __guint2int(uint x, int _arg11)
            {
                return (int)x;
            }

            /// <summary>
            /// Every uint fits in a long, so this widening never changes the value.
            /// </summary>
            public static long __guint2int(uint x, long _arg12)
            {
                return x;
            }

            /// <summary>
            /// Narrowing from 64 bits keeps the low byte, so 255 becomes -1 and 256 becomes 0.
            /// </summary>
            public static sbyte __guint2int(ulong x, sbyte _arg13)
            {
                return (sbyte)x;
            }

            public static short __guint2int(ulong x, short _arg14)
            {
                return (short)x;
            }

            public static int __guint2int(ulong x, int _arg15)
            {
                return (int)x;
            }

            /// <summary>
            /// Same width: 9223372036854775808 (2^63) becomes long.MinValue, and larger inputs stay
            /// negative.
            /// </summary>
            public static long __guint2int(ulong x, long _arg16)
            {
                return (long)x;
            }

            /// <summary>
            /// A non-null receiver equals any non-null argument; only a null argument gives false.
            /// </summary>
            public bool Equals(GUInt2Int obj)
            {
                if (this == null)
                {
                    return obj == null ? true : false;
                }
                else
                {
                    return obj != null ? true : false;
                }
            }

            /// <summary>
            /// Other types and null give false through the as-cast; a matching type defers to the
            /// typed Equals.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                GUInt2Int objTemp = obj as GUInt2Int;
                if (objTemp != null)
                {
                    return this.Equals(objTemp);
                }
                else
                {
                    return false ? true : false;
                }
            }
        }

        /// <summary>
        /// Single-case, fieldless union whose static methods convert an int to each integer width
        /// and to float or double. The result type is picked by the unused second argument's type.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class GOfInt32 : IEquatable<GOfInt32>, IStructuralEquatable, IComparable<GOfInt32>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The only instance the public Instance property hands out.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly GOfInt32 Singleton = new GOfInt32();

            [DebuggerNonUserCode]
            internal GOfInt32()
            {
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static GOfInt32 Instance
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return GOfInt32.Singleton;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return Licensing.EmbeddedData.ReadInt32(52151);
                }
            }

            /// <summary>
            /// Formats this instance for the debugger through F# printf, using a format read from
            /// the string pool.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay18()
            {
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<GOfInt32, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Null sorts before any instance; two non-null instances always compare as 0.
            /// </summary>
            public int CompareTo(GOfInt32 obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            public int CompareTo(object obj)
            {
                return this.CompareTo((GOfInt32)obj);
            }

            /// <summary>
            /// The cast throws InvalidCastException for a non-GOfInt32 argument, and the comparer
            /// is never used.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                GOfInt32 objTemp = (GOfInt32)obj;
                if (this == null)
                {
                    if (objTemp == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (objTemp == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Hashing ignores the comparer and reads fixed values from embedded data, so all
            /// non-null instances hash alike.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return Licensing.EmbeddedData.ReadInt32(52195);
                }
                else
                {
                    int hashCode = Licensing.EmbeddedData.ReadInt32(52187);
                    hashCode = Licensing.EmbeddedData.ReadInt32(52191);
                    return hashCode;
                }
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null ? true : false;
                }
                else
                {
                    if (obj is GOfInt32)
                    {
                        return true ? true : false;
                    }
                    else
                    {
                        return false ? true : false;
                    }
                }
            }

            /// <summary>
            /// Keeps the low 8 bits read as signed, so 200 becomes -56 and 128 becomes -128.
            /// </summary>
            public static sbyte __gofint32(int x, sbyte _arg1)
            {
                return (sbyte)x;
            }

            /// <summary>
            /// Keeps the low byte, so 260 becomes 4 and -1 becomes 255.
            /// </summary>
            public static byte __gofint32(int x, byte _arg2)
            {
                return (byte)x;
            }

            /// <summary>
            /// Keeps the low 16 bits, so 70000 becomes 4464 (70000 − 65536).
            /// </summary>
            public static short __gofint32(int x, short _arg3)
            {
                return (short)x;
            }

            public static ushort __gofint32(int x, ushort _arg4)
            {
                return (ushort)x;
            }

            /// <summary>
            /// Identity overload, so callers can use the same call shape when the target is already
            /// int.
            /// </summary>
            public static int __gofint32(int x, int _arg5)
            {
                return x;
            }

            /// <summary>
            /// Reinterprets the bits: -1 becomes 4294967295, and non-negative values are unchanged.
            /// </summary>
            public static uint __gofint32(int x, uint _arg6)
            {
                return (uint)x;
            }

            /// <summary>
            /// Widening to long always preserves the value.
            /// </summary>
            public static long __gofint32(int x, long _arg7)
            {
                return x;
            }

            /// <summary>
            /// Sign-extends, so -1 becomes 18446744073709551615.
            /// </summary>
            public static ulong __gofint32(int x, ulong _arg8)
            {
                return (ulong)x;
            }

            /// <summary>
            /// A float holds 24 significant bits, so ints beyond 2^24 may round; for example,
            /// 16777217 becomes 16777216.
            /// </summary>
            public static float __gofint32(int x, float _arg9)
            {
                return x;
            }

            /// <summary>
            /// Every int is exactly representable as a double, so no rounding occurs.
            /// </summary>
            public static double __gofint32(int x, double _arg10)
            {
                return x;
            }

            public bool Equals(GOfInt32 obj)
            {
                if (this == null)
                {
                    return obj == null ? true : false;
                }
                else
                {
                    return obj != null ? true : false;
                }
            }

            public sealed override bool Equals(object obj)
            {
                GOfInt32 objTemp = obj as GOfInt32;
                if (objTemp != null)
                {
                    return this.Equals(objTemp);
                }
                else
                {
                    return false ? true : false;
                }
            }
        }

        /// <summary>
        /// Single-case, fieldless union whose static methods convert a long to each integer width
        /// and to float or double, following the same marker and equality pattern as GOfInt32.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public sealed class GOfInt64 : IEquatable<GOfInt64>, IStructuralEquatable, IComparable<GOfInt64>, IComparable, IStructuralComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly GOfInt64 Singleton = new GOfInt64();

            [DebuggerNonUserCode]
            internal GOfInt64()
            {
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static GOfInt64 Instance
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return GOfInt64.Singleton;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return Licensing.EmbeddedData.ReadInt32(52219);
                }
            }

            /// <summary>
            /// Debugger text comes from F# printf over this instance, with the format read from the
            /// string pool.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay19()
            {
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<GOfInt64, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            public int CompareTo(GOfInt64 obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            public int CompareTo(object obj)
            {
                return this.CompareTo((GOfInt64)obj);
            }

            /// <summary>
            /// Like the typed CompareTo, only null-ness decides the order; the IComparer argument
            /// plays no part.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                GOfInt64 objTemp = (GOfInt64)obj;
                if (this == null)
                {
                    if (objTemp == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (objTemp == null)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// The hash is read from embedded data at fixed offsets; the comparer argument is
            /// unused.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return Licensing.EmbeddedData.ReadInt32(52263);
                }
                else
                {
                    int hashCode = Licensing.EmbeddedData.ReadInt32(52255);
                    hashCode = Licensing.EmbeddedData.ReadInt32(52259);
                    return hashCode;
                }
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// True for any GOfInt64 argument and false for null or other types, regardless of the
            /// comparer.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return obj == null ? true : false;
                }
                else
                {
                    if (obj is GOfInt64)
                    {
                        return true ? true : false;
                    }
                    else
                    {
                        return false ? true : false;
                    }
                }
            }

            /// <summary>
            /// Keeps the low 8 bits read as signed, so 255 becomes -1.
            /// </summary>
            public static sbyte __gofint64(long x, sbyte _arg1)
            {
                return (sbyte)x;
            }

            public static byte __gofint64(long x, byte _arg2)
            {
                return (byte)x;
            }

            /// <summary>
            /// Keeps the low 16 bits, so 65535 becomes -1 and 65536 becomes 0.
            /// </summary>
            public static short __gofint64(long x, short _arg3)
            {
                return (short)x;
            }

            public static ushort __gofint64(long x, ushort _arg4)
            {
                return (ushort)x;
            }

            /// <summary>
            /// Keeps the low 32 bits: 4294967297 (2^32 + 1) becomes 1, and 2147483648 becomes
            /// int.MinValue.
            /// </summary>
            public static int __gofint64(long x, int _arg5)
            {
                return (int)x;
            }

            /// <summary>
            /// Keeps the low 32 bits as unsigned, so -1 becomes 4294967295.
            /// </summary>
            public static uint __gofint64(long x, uint _arg6)
            {
                return (uint)x;
            }

            public static long __gofint64(long x, long _arg7)
            {
                return x;
            }

            /// <summary>
            /// Same width, so negative values wrap: -1 becomes ulong.MaxValue.
            /// </summary>
            public static ulong __gofint64(long x, ulong _arg8)
            {
                return (ulong)x;
            }

            /// <summary>
            /// Float keeps 24 significant bits, so most large longs round to the nearest
            /// representable float.
            /// </summary>
            public static float __gofint64(long x, float _arg9)
            {
                return x;
            }

            /// <summary>
            /// Double keeps 53 significant bits, so 9007199254740993 (2^53 + 1) rounds to
            /// 9007199254740992.
            /// </summary>
            public static double __gofint64(long x, double _arg10)
            {
                return x;
            }

            public bool Equals(GOfInt64 obj)
            {
                if (this == null)
                {
                    return obj == null ? true : false;
                }
                else
                {
                    return obj != null ? true : false;
                }
            }

            /// <summary>
            /// Returns false for null or any other type; a GOfInt64 argument goes to the typed
            /// Equals, which is then true.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                GOfInt64 objTemp = obj as GOfInt64;
                if (objTemp != null)
                {
                    return this.Equals(objTemp);
                }
                else
                {
                    return false ? true : false;
                }
            }
        }
    }
}
