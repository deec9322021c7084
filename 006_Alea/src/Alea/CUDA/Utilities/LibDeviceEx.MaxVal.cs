/*
 * Maps a numeric type to a function that yields a fixed large constant for that type, with the
 * choice made by overloads on a marker type. MaxValHost is a single-case marker with one shared
 * instance. Its op_Dollar overloads take that marker plus a value of some numeric type, ignore the
 * value, and return a small FSharpFunc subclass whose Invoke takes unit and returns the constant.
 * Floating and signed types get their maximum, unsigned types get a signed -1 of the same width,
 * and sbyte and byte get fixed int constants. Equality, ordering and hashing treat every non-null
 * MaxValHost as equal to every other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea.CUDA.Utilities
{
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Marker type that carries no data; it exists so the op_Dollar overloads below have a type
        /// to hang on, and its equality and ordering members reduce to null checks.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class MaxValHost : IStructuralEquatable, IEquatable<LibDeviceEx.MaxValHost>, IComparable<LibDeviceEx.MaxValHost>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Shared instance, set once by the static constructor and returned by Instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly LibDeviceEx.MaxValHost _unique_MaxValHost;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static LibDeviceEx.MaxValHost Instance
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return _unique_MaxValHost;
                }
            }

            /// <summary>
            /// Always 0, because the type has a single case.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return 0;
                }
            }

            /// <summary>
            /// Runs before the first access to any static member, so Instance is set by the time it
            /// is read.
            /// </summary>
            static MaxValHost()
            {
                _unique_MaxValHost = new LibDeviceEx.MaxValHost();
            }

            /// <summary>
            /// Internal, so code outside the assembly cannot make more instances; any extra
            /// instance would still compare equal to the shared one.
            /// </summary>
            [DebuggerNonUserCode]
            internal MaxValHost()
            {
            }

            /// <summary>
            /// Debugger text comes from formatting this instance with a printf format looked up in
            /// the string table by numeric id.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LibDeviceEx.MaxValHost, string>>(
                    new PrintfFormat<FSharpFunc<LibDeviceEx.MaxValHost, string>, Unit, string, string>(Resources2.StringTable.GetString2(252830))).Invoke(this);
            }

            /// <summary>
            /// With no fields to compare, only nulls matter: two non-null instances give 0, and a
            /// null argument gives 1 because non-null sorts after null.
            /// </summary>
            public int CompareTo(LibDeviceEx.MaxValHost obj)
            {
                if (this != null)
                {
                    if (obj != null)
                        return 0;
                    else
                        return 1;
                }
                else if (obj != null)
                    return -1;
                else
                    return 0;
            }

            /// <summary>
            /// The cast throws InvalidCastException for a non-MaxValHost argument, while null
            /// passes through and yields 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((LibDeviceEx.MaxValHost)obj);
            }

            /// <summary>
            /// The comparer is never used; the result follows the same null rules as CompareTo, and
            /// the cast throws for other types.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                if (this != null)
                {
                    if ((LibDeviceEx.MaxValHost)obj != null)
                        return 0;
                    else
                        return 1;
                }
                else if ((LibDeviceEx.MaxValHost)obj != null)
                    return -1;
                else
                    return 0;
            }

            /// <summary>
            /// Every instance hashes to 0, which keeps hashing consistent with all instances being
            /// equal; the comparer is unused.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    return num;
                }
                else
                    return 0;
            }

            /// <summary>
            /// Passes F#'s generic equality comparer to the overload above, so the result is still
            /// 0.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Type test only: any MaxValHost gives true, while null or any other type gives false;
            /// the comparer is unused.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj is LibDeviceEx.MaxValHost)
                        return true;
                    else
                        return false;
                }
                else
                    return obj == null;
            }

            /// <summary>
            /// Overload resolution on the second parameter's static type picks the function, and
            /// the parameter's value is never read. Each call allocates a new function object, and
            /// invoking it with unit yields double.MaxValue.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<Unit, double> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, double _arg2)
            {
                return new LibDeviceEx.MaxDoubleFunc();
            }

            [SpecialName]
            public static FSharpFunc<Unit, float> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, float _arg4)
            {
                return new LibDeviceEx.MaxSingleFunc();
            }

            /// <summary>
            /// For sbyte the function returns an int, not an sbyte, and its value is the fixed
            /// constant 2043.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<Unit, int> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, sbyte _arg6)
            {
                return new LibDeviceEx.SByteLimitFunc();
            }

            /// <summary>
            /// For byte the function also returns an int, fixed at 4091.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<Unit, int> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, byte _arg8)
            {
                return new LibDeviceEx.ByteLimitFunc();
            }

            [SpecialName]
            public static FSharpFunc<Unit, short> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, short _arg10)
            {
                return new LibDeviceEx.ShortMaxFunc();
            }

            /// <summary>
            /// Typed as short: -1 has all 16 bits set, the same bits as ushort.MaxValue, 65535,
            /// once read back as unsigned.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<Unit, short> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, ushort _arg12)
            {
                return new LibDeviceEx.UShortMinusOneFunc();
            }

            [SpecialName]
            public static FSharpFunc<Unit, int> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, int _arg14)
            {
                return new LibDeviceEx.IntMaxFunc();
            }

            /// <summary>
            /// Typed as int: -1 is 0xFFFFFFFF, which reads as uint.MaxValue, 4294967295, when
            /// reinterpreted as unsigned.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<Unit, int> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, uint _arg16)
            {
                return new LibDeviceEx.UIntMinusOneFunc();
            }

            [SpecialName]
            public static FSharpFunc<Unit, long> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, long _arg18)
            {
                return new LibDeviceEx.LongMaxFunc();
            }

            /// <summary>
            /// Typed as long: -1 has all 64 bits set, the bit pattern of ulong.MaxValue.
            /// </summary>
            [SpecialName]
            public static FSharpFunc<Unit, long> op_Dollar(LibDeviceEx.MaxValHost MaxValHost, ulong _arg20)
            {
                return new LibDeviceEx.ULongMinusOneFunc();
            }

            /// <summary>
            /// Any non-null argument is equal, since the type holds no data; null gives false.
            /// </summary>
            public bool Equals(LibDeviceEx.MaxValHost obj)
            {
                if (this != null)
                {
                    if (obj != null)
                        return true;
                    else
                        return false;
                }
                else
                    return obj == null;
            }

            /// <summary>
            /// The as-cast yields null for null or any other type, so those cases return false
            /// without reaching the typed Equals.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                LibDeviceEx.MaxValHost maxValHost = obj as LibDeviceEx.MaxValHost;
                if (maxValHost != null)
                    return this.Equals(maxValHost);
                else
                    return false;
            }
        }

        /// <summary>
        /// Function object for double; the unit argument is ignored and it holds no state.
        /// </summary>
        [Serializable]
        internal class MaxDoubleFunc : FSharpFunc<Unit, double>
        {
            internal MaxDoubleFunc()
            {
            }

            public override double Invoke(Unit unitVar0)
            {
                return double.MaxValue;
            }
        }

        [Serializable]
        internal class MaxSingleFunc : FSharpFunc<Unit, float>
        {
            internal MaxSingleFunc()
            {
            }

            public override float Invoke(Unit unitVar0)
            {
                return float.MaxValue;
            }
        }

        [Serializable]
        internal class SByteLimitFunc : FSharpFunc<Unit, int>
        {
            internal SByteLimitFunc()
            {
            }

            /// <summary>
            /// The fixed int 2043, whatever the argument.
            /// </summary>
            public override int Invoke(Unit unitVar0)
            {
                return 2043;
            }
        }

        [Serializable]
        internal class ByteLimitFunc : FSharpFunc<Unit, int>
        {
            internal ByteLimitFunc()
            {
            }

            /// <summary>
            /// The fixed int 4091, whatever the argument.
            /// </summary>
            public override int Invoke(Unit unitVar0)
            {
                return 4091;
            }
        }

        [Serializable]
        internal class ShortMaxFunc : FSharpFunc<Unit, short>
        {
            internal ShortMaxFunc()
            {
            }

            public override short Invoke(Unit unitVar0)
            {
                return 32767;
            }
        }

        [Serializable]
        internal class UShortMinusOneFunc : FSharpFunc<Unit, short>
        {
            internal UShortMinusOneFunc()
            {
            }

            public override short Invoke(Unit unitVar0)
            {
                // Returns -1 as a short, which an unsigned 16-bit reader sees as 65535.
                return -1;
            }
        }

        [Serializable]
        internal class IntMaxFunc : FSharpFunc<Unit, int>
        {
            internal IntMaxFunc()
            {
            }

            public override int Invoke(Unit unitVar0)
            {
                return int.MaxValue;
            }
        }

        [Serializable]
        internal class UIntMinusOneFunc : FSharpFunc<Unit, int>
        {
            internal UIntMinusOneFunc()
            {
            }

            /// <summary>
            /// Returns -1 as an int, which an unsigned 32-bit reader sees as 4294967295.
            /// </summary>
            public override int Invoke(Unit unitVar0)
            {
                return -1;
            }
        }

        [Serializable]
        internal class LongMaxFunc : FSharpFunc<Unit, long>
        {
            internal LongMaxFunc()
            {
            }

            public override long Invoke(Unit unitVar0)
            {
                return long.MaxValue;
            }
        }

        [Serializable]
        internal class ULongMinusOneFunc : FSharpFunc<Unit, long>
        {
            internal ULongMinusOneFunc()
            {
            }

            /// <summary>
            /// Returns -1L, which an unsigned 64-bit reader sees as ulong.MaxValue.
            /// </summary>
            public override long Invoke(Unit unitVar0)
            {
                return -1L;
            }
        }
    }
}
