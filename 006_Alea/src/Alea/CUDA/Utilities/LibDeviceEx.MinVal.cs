/*
 * Maps a numeric type to a fixed minimum-style constant through a single-instance marker object
 * and a set of small function objects. Callers pass MinValHost.Instance plus a value of the wanted
 * type to op_Dollar (the compiled name of the F# `$` operator). Overload resolution on the second
 * argument's static type picks the method, and that argument's value is never read. Each overload
 * returns a new function object whose Invoke, given unit, yields a constant. The marker holds no
 * state, so its equality, hashing and ordering members treat any two instances as equal.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.CUDA.Utilities
{
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Marked as an F# union with one case and no fields. Its one shared instance, reached
        /// through Instance, serves as the first operand that selects an op_Dollar overload.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.SumType)]
        [Serializable]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public class MinValHost : System.Collections.IStructuralEquatable, System.IEquatable<MinValHost>, System.IComparable<MinValHost>, System.Collections.IStructuralComparable, System.IComparable
        {
            /// <summary>
            /// Runs once before the type is first used, so Instance never returns null.
            /// </summary>
            static MinValHost()
            {
                _unique_MinValHost = new MinValHost();
            }
            /// <summary>
            /// Internal, so code outside the assembly cannot create more instances. Any instance
            /// made inside it still equals Instance, because equality checks only the type.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            internal MinValHost() { }
            /// <summary>
            /// Returns the same object on every call, the one built by the static constructor.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public static MinValHost Instance { [System.Runtime.CompilerServices.CompilerGenerated, CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_MinValHost; } }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly static MinValHost _unique_MinValHost;
            /// <summary>
            /// Always 0, since the union has exactly one case.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public int Tag { [System.Runtime.CompilerServices.CompilerGenerated, System.Diagnostics.DebuggerNonUserCode] get { return 0; } }
            /// <summary>
            /// Backs the DebuggerDisplay attribute. string.Format with "{0}" renders this instance
            /// through its ToString.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Diagnostics.DebuggerNonUserCode, System.Runtime.CompilerServices.SpecialName]
            internal object __DebugDisplay() { return string.Format("{0}", this); }
            /// <summary>
            /// Orders null before any instance and treats two non-null instances as equal. For a
            /// non-null receiver, a null obj gives 1 and any instance gives 0.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(MinValHost obj)
            { return (this == null) ? ((obj == null) ? 0 : -1) : ((obj == null) ? 1 : 0); }
            /// <summary>
            /// The cast throws InvalidCastException when obj is non-null and not a MinValHost. A
            /// null obj passes the cast and compares as less, so the result is 1.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            { return CompareTo((MinValHost)obj); }
            /// <summary>
            /// Structural comparison entry point; it produces the same ordering as the typed
            /// CompareTo.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                // A non-null argument of another type fails this cast with InvalidCastException
                // before any result is computed.
                MinValHost x = (MinValHost)obj;
                return (this == null) ? ((obj == null) ? 0 : -1) : ((obj == null) ? 1 : 0);
            }
            /// <summary>
            /// Every instance hashes to 0, which matches every instance comparing equal.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            { return (this == null) ? 0 : 0; }
            /// <summary>
            /// Passes F#'s generic equality comparer to the structural overload, so the result is
            /// also always 0.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override sealed int GetHashCode()
            { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
            /// <summary>
            /// True for any MinValHost argument and false for null or any other type. The fields
            /// are not compared because there are none.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            { return (this == null) ? (obj == null) : (obj is MinValHost); }
            /// <summary>
            /// A double operand selects this overload. The returned thunk yields
            /// 2.2250738585072014E-308, the smallest positive normal IEEE 754 double (2^-1022).
            /// That is not double.MinValue, which is about -1.8E308. Each call allocates a new
            /// thunk.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, double> op_Dollar(MinValHost MinValHost, double _arg2)
            { return new MinNormalDoubleThunk(); }
            /// <summary>
            /// A float operand selects this overload. The thunk yields 1.17549438E-38f, the
            /// smallest positive normal IEEE 754 single (2^-126), not float.MinValue.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, float> op_Dollar(MinValHost MinValHost, float _arg4)
            { return new MinNormalSingleThunk(); }
            /// <summary>
            /// An sbyte operand selects this overload, but the thunk's result type is int and it
            /// returns 2059, so callers receive an int rather than an sbyte.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, int> op_Dollar(MinValHost MinValHost, sbyte _arg6)
            { return new Int2059Thunk(); }
            /// <summary>
            /// A byte operand selects this overload. The thunk returns the int 11, again typed int
            /// rather than byte.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, int> op_Dollar(MinValHost MinValHost, byte _arg8)
            { return new Int11Thunk(); }
            /// <summary>
            /// A short operand yields -32768, which equals short.MinValue, typed as short.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, short> op_Dollar(MinValHost MinValHost, short _arg10)
            { return new ShortMinValueThunk(); }
            /// <summary>
            /// A ushort operand yields 0, the lowest ushort value, but typed as short. Zero fits
            /// both types, so no conversion changes it.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, short> op_Dollar(MinValHost MinValHost, ushort _arg12)
            { return new ShortZeroThunk(); }
            /// <summary>
            /// An int operand yields -2147483648, which equals int.MinValue.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, int> op_Dollar(MinValHost MinValHost, int _arg14)
            { return new IntMinValueThunk(); }
            /// <summary>
            /// A uint operand yields 0 typed as int, the lowest uint value carried in a signed
            /// type.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, int> op_Dollar(MinValHost MinValHost, uint _arg16)
            { return new UIntZeroThunk(); }
            /// <summary>
            /// A long operand yields -9223372036854775808, which equals long.MinValue.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, long> op_Dollar(MinValHost MinValHost, long _arg18)
            { return new LongMinValueThunk(); }
            /// <summary>
            /// A ulong operand yields 0 typed as long, the lowest ulong value carried in a signed
            /// type.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static FSharpFunc<Unit, long> op_Dollar(MinValHost MinValHost, ulong _arg20)
            { return new LongZeroThunk(); }
            /// <summary>
            /// Any two non-null instances are equal, and a null argument gives false.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Equals(MinValHost obj)
            { return (this == null) ? (obj == null) : (obj != null); }
            /// <summary>
            /// Any object that is not a MinValHost, including null, returns false without reaching
            /// the typed overload.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override sealed bool Equals(object obj)
            { return (obj is MinValHost) ? Equals((MinValHost)obj) : false; }
        }
        /// <summary>
        /// Stateless function object. Invoke ignores its unit argument, so every call on every
        /// instance yields the same double.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class MinNormalDoubleThunk : FSharpFunc<Unit, double>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MinNormalDoubleThunk() { } 
            /// <summary>
            /// Returns 2^-1022. Doubles below this magnitude, down to zero, are subnormal.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override double Invoke(Unit unitVar0)
            { return 2.2250738585072014E-308; }
        }
        /// <summary>
        /// Stateless function object returning a fixed float; its unit argument is ignored.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class MinNormalSingleThunk : FSharpFunc<Unit, float>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MinNormalSingleThunk() { } 
            /// <summary>
            /// Returns 2^-126. Singles below this magnitude, down to zero, are subnormal.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override float Invoke(Unit unitVar0)
            { return 1.17549438E-38f; }
        }
        /// <summary>
        /// Stateless function object returned for sbyte operands; it always yields the same int.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class Int2059Thunk : FSharpFunc<Unit, int>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Int2059Thunk() { } 
            /// <summary>
            /// Returns 2059 on every call.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override int Invoke(Unit unitVar0)
            { return 2059; }
        }
        /// <summary>
        /// Stateless function object returned for byte operands; it always yields the same int.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class Int11Thunk : FSharpFunc<Unit, int>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Int11Thunk() { } 
            /// <summary>
            /// Returns 11 on every call.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override int Invoke(Unit unitVar0)
            { return 11; }
        }
        /// <summary>
        /// Stateless function object returned for short operands.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class ShortMinValueThunk : FSharpFunc<Unit, short>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ShortMinValueThunk() { } 
            /// <summary>
            /// Returns -32768. Written as a literal, it equals short.MinValue.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override short Invoke(Unit unitVar0)
            { return -32768; }
        }
        /// <summary>
        /// Stateless function object returned for ushort operands, typed short.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class ShortZeroThunk : FSharpFunc<Unit, short>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ShortZeroThunk() { } 
            /// <summary>
            /// Returns 0 on every call.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override short Invoke(Unit unitVar0)
            { return 0; }
        }
        /// <summary>
        /// Stateless function object returned for int operands.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class IntMinValueThunk : FSharpFunc<Unit, int>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntMinValueThunk() { } 
            /// <summary>
            /// Returns -2147483648, equal to int.MinValue. Negating it in int arithmetic overflows
            /// back to the same value unless checked.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override int Invoke(Unit unitVar0)
            { return -2147483648; }
        }
        /// <summary>
        /// Stateless function object returned for uint operands, typed int rather than uint.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class UIntZeroThunk : FSharpFunc<Unit, int>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal UIntZeroThunk() { } 
            /// <summary>
            /// Returns 0 on every call.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override int Invoke(Unit unitVar0)
            { return 0; }
        }
        /// <summary>
        /// Stateless function object returned for long operands.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class LongMinValueThunk : FSharpFunc<Unit, long>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LongMinValueThunk() { } 
            /// <summary>
            /// Returns -9223372036854775808, equal to long.MinValue. It has no positive counterpart
            /// in long.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override long Invoke(Unit unitVar0)
            { return -9223372036854775808L; }
        }
        /// <summary>
        /// Stateless function object returned for ulong operands, typed long rather than ulong.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.CompilerGenerated]
        internal class LongZeroThunk : FSharpFunc<Unit, long>
        { 
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LongZeroThunk() { } 
            /// <summary>
            /// Returns 0L on every call, the lowest ulong value expressed as a long.
            /// </summary>
            [System.Runtime.CompilerServices.CompilerGenerated, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override long Invoke(Unit unitVar0)
            { return 0L; }
        }
    }
}
