/*
 * Represents a closed choice among three kinds of variable: an automatic one, a numbered argument
 * and a return value. Auto and Return are each a single cached instance, while each NewArgument
 * call builds a fresh Argument carrying its index. Ordering, equality and hashing classify
 * operands by type test, Return first, then Argument, else Auto. They compare the resulting case
 * values and look at the index only when both sides are Argument. The case values, hash seeds and
 * the results for mismatched or null operands are read from EmbeddedData rather than written as
 * literals.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// The constructor is internal and the cases are nested subclasses, so outside this assembly
    /// values come only from Auto, Return and NewArgument. Two Argument values with the same index
    /// are equal and hash alike even though they are distinct objects. Code must therefore compare
    /// them with Equals or CompareTo, not by reference.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public abstract class VariableType : IEquatable<VariableType>, System.Collections.IStructuralEquatable, IComparable<VariableType>, IComparable, System.Collections.IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly VariableType AutoInstance = new _Auto();
        [DebuggerNonUserCode]
        internal VariableType()
        {
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static VariableType Auto
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                return AutoInstance;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsAuto
        {
            [DebuggerNonUserCode]
            get
            {
                return this is _Auto;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static VariableType NewArgument(int _index)
        {
            return new Argument(_index);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsArgument
        {
            [DebuggerNonUserCode]
            get
            {
                return this is Argument;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly VariableType ReturnInstance = new _Return();

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static VariableType Return
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get
            {
                return ReturnInstance;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsReturn
        {
            [DebuggerNonUserCode]
            get
            {
                return this is _Return;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                // Reads the case value for each kind from embedded data, with the final branch
                // taken by _Auto. CompareTo, Equals and the hash code make their own reads instead
                // of calling this property.
                if (this is _Return)
                {
                    return EmbeddedData.ReadInt32(3144);
                }
                else if (this is Argument)
                {
                    return EmbeddedData.ReadInt32(3148);
                }
                else
                {
                    return EmbeddedData.ReadInt32(3152);
                }
            }
        }

        [DebuggerNonUserCode]
        [SpecialName]
        internal object DebugDisplay()
        {
            // Formats this value through an F# format string taken from the pool and returns the
            // text boxed as object.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<VariableType, string>>(new PrintfFormat<FSharpFunc<VariableType, string>, Unit, string, string, string>(StringPool.ReadString(655))).Invoke(this);
        }

        public int CompareTo(VariableType obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int thisTag, objTag;
                    // Each operand is mapped to a case value by type test: Return is checked
                    // first, then Argument, and anything else is treated as Auto. The structural
                    // CompareTo and both Equals methods classify operands the same way.
                    if (this is _Return)
                    {
                        thisTag = EmbeddedData.ReadInt32(3156);
                    }
                    else if (this is Argument)
                    {
                        thisTag = EmbeddedData.ReadInt32(3160);
                    }
                    else
                    {
                        thisTag = EmbeddedData.ReadInt32(3164);
                    }
                    if (obj is _Return)
                    {
                        objTag = EmbeddedData.ReadInt32(3168);
                    }
                    else if (obj is Argument)
                    {
                        objTag = EmbeddedData.ReadInt32(3172);
                    }
                    else
                    {
                        objTag = EmbeddedData.ReadInt32(3176);
                    }
                    if (thisTag == objTag)
                    {
                        // Only Argument carries data, so other matching cases fall through to one
                        // embedded result. obj is cast to Argument on the strength of the matching
                        // case value.
                        if (this is Argument)
                        {
                            Argument thisArgument = (Argument)this;
                            Argument objArgument = (Argument)obj;
                            int thisIndex = thisArgument._index;
                            int objIndex = objArgument._index;
                            if (thisIndex < objIndex)
                            {
                                return EmbeddedData.ReadInt32(3180);
                            }
                            // Indexes are compared directly, without subtraction, so extreme
                            // values cannot overflow. For example, 2 against 5 takes the earlier
                            // branch, 5 against 2 returns 1, and equal indexes return 0.
                            return thisIndex > objIndex ? 1 : 0;
                        }
                        return EmbeddedData.ReadInt32(3184);
                    }
                    // Different cases are ordered by the difference of their case values, so only
                    // the sign of the result orders them.
                    return thisTag - objTag;
                }
                // A null obj gives a fixed embedded result, as do the null-this branches below.
                return EmbeddedData.ReadInt32(3188);
            }
            if (obj != null)
            {
                return EmbeddedData.ReadInt32(3192);
            }
            return EmbeddedData.ReadInt32(3196);
        }

        public int CompareTo(object obj)
        {
            // A null obj passes the cast and reaches the null branch. An object of any other type
            // makes the cast throw InvalidCastException.
            return CompareTo((VariableType)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // Orders values the same way as CompareTo(VariableType), with its own embedded reads.
            // obj is cast up front, so a non-VariableType throws before any comparison.
            VariableType other = (VariableType)obj;
            if (this != null)
            {
                if ((VariableType)obj != null)
                {
                    int thisTag, otherTag;
                    if (this is _Return)
                    {
                        thisTag = EmbeddedData.ReadInt32(3200);
                    }
                    else if (this is Argument)
                    {
                        thisTag = EmbeddedData.ReadInt32(3204);
                    }
                    else
                    {
                        thisTag = EmbeddedData.ReadInt32(3208);
                    }
                    if (other is _Return)
                    {
                        otherTag = EmbeddedData.ReadInt32(3212);
                    }
                    else if (other is Argument)
                    {
                        otherTag = EmbeddedData.ReadInt32(3216);
                    }
                    else
                    {
                        otherTag = EmbeddedData.ReadInt32(3220);
                    }
                    if (thisTag == otherTag)
                    {
                        if (this is Argument)
                        {
                            Argument thisArgument = (Argument)this;
                            Argument otherArgument = (Argument)other;
                            int thisIndex = thisArgument._index;
                            int otherIndex = otherArgument._index;
                            if (thisIndex < otherIndex)
                            {
                                return EmbeddedData.ReadInt32(3224);
                            }
                            return thisIndex > otherIndex ? 1 : 0;
                        }
                        return EmbeddedData.ReadInt32(3228);
                    }
                    return thisTag - otherTag;
                }
                return EmbeddedData.ReadInt32(3232);
            }
            if ((VariableType)obj != null)
            {
                return EmbeddedData.ReadInt32(3236);
            }
            return EmbeddedData.ReadInt32(3240);
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash;
                // An Argument hash starts from an embedded seed and mixes it by adding its left
                // and right shifts by embedded amounts. It then adds the index and an embedded
                // constant, so equal indexes give equal hashes, matching Equals. Auto and Return
                // each return a constant.
                if (this is Argument)
                {
                    Argument argument = (Argument)this;
                    hash = EmbeddedData.ReadInt32(3252);
                    hash = EmbeddedData.ReadInt32(3256) + (argument._index + ((hash << EmbeddedData.ReadInt32(3260)) + (hash >> EmbeddedData.ReadInt32(3264))));
                    return hash;
                }
                if (this is _Return)
                {
                    hash = EmbeddedData.ReadInt32(3268);
                    return hash;
                }
                hash = EmbeddedData.ReadInt32(3248);
                return hash;
            }
            return EmbeddedData.ReadInt32(3272);
        }

        public sealed override int GetHashCode()
        {
            // Uses the F# generic equality comparer, so the plain and structural hash codes come
            // from the same computation.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                // obj goes through as rather than a cast, so null or a value of another type lands
                // on a fixed embedded result instead of throwing.
                VariableType other = obj as VariableType;
                if (other != null)
                {
                    int thisTag, otherTag;
                    if (this is _Return)
                    {
                        thisTag = EmbeddedData.ReadInt32(3276);
                    }
                    else if (this is Argument)
                    {
                        thisTag = EmbeddedData.ReadInt32(3280);
                    }
                    else
                    {
                        thisTag = EmbeddedData.ReadInt32(3284);
                    }
                    if (other is _Return)
                    {
                        otherTag = EmbeddedData.ReadInt32(3288);
                    }
                    else if (other is Argument)
                    {
                        otherTag = EmbeddedData.ReadInt32(3292);
                    }
                    else
                    {
                        otherTag = EmbeddedData.ReadInt32(3296);
                    }
                    if (thisTag == otherTag)
                    {
                        if (this is Argument)
                        {
                            Argument thisArgument = (Argument)this;
                            Argument otherArgument = (Argument)other;
                            // Two Arguments are equal exactly when their indexes match. Every
                            // other pair has already been decided by the case-value test.
                            return thisArgument._index == otherArgument._index;
                        }
                        return EmbeddedData.ReadInt32(3300) != 0;
                    }
                    return EmbeddedData.ReadInt32(3304) != 0;
                }
                return EmbeddedData.ReadInt32(3308) != 0;
            }
            return ((obj != null ? 1 : 0) == EmbeddedData.ReadInt32(3312));
        }

        public bool Equals(VariableType obj)
        {
            if (this != null)
            {
                // Same classification and index test as the structural overload, so both Equals
                // methods agree for any pair of VariableType values.
                if (obj != null)
                {
                    int thisTag, objTag;
                    if (this is _Return)
                    {
                        thisTag = EmbeddedData.ReadInt32(3316);
                    }
                    else if (this is Argument)
                    {
                        thisTag = EmbeddedData.ReadInt32(3320);
                    }
                    else
                    {
                        thisTag = EmbeddedData.ReadInt32(3324);
                    }
                    if (obj is _Return)
                    {
                        objTag = EmbeddedData.ReadInt32(3328);
                    }
                    else if (obj is Argument)
                    {
                        objTag = EmbeddedData.ReadInt32(3332);
                    }
                    else
                    {
                        objTag = EmbeddedData.ReadInt32(3336);
                    }
                    if (thisTag == objTag)
                    {
                        if (this is Argument)
                        {
                            Argument thisArgument = (Argument)this;
                            Argument objArgument = (Argument)obj;
                            return thisArgument._index == objArgument._index;
                        }
                        return EmbeddedData.ReadInt32(3340) != 0;
                    }
                    return EmbeddedData.ReadInt32(3344) != 0;
                }
                return EmbeddedData.ReadInt32(3348) != 0;
            }
            return ((obj != null ? 1 : 0) == EmbeddedData.ReadInt32(3352));
        }

        public sealed override bool Equals(object obj)
        {
            // Anything that is not a VariableType, null included, gets a fixed embedded answer.
            // Otherwise the typed Equals decides.
            VariableType other = obj as VariableType;
            if (other != null)
            {
                return Equals(other);
            }
            return EmbeddedData.ReadInt32(3356) != 0;
        }

        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        [DebuggerTypeProxy(typeof(AutoDebugView))]
        internal class _Auto : VariableType
        {
            [DebuggerNonUserCode]
            internal _Auto()
            {
            }
        }

        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        [DebuggerTypeProxy(typeof(ReturnDebugView))]
        internal class _Return : VariableType
        {
            [DebuggerNonUserCode]
            internal _Return()
            {
            }
        }

        /// <summary>
        /// Debugger proxy for Auto. The wrapped value is hidden, so the case shows with no members.
        /// </summary>
        [SpecialName]
        internal class AutoDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal _Auto Value;
            [DebuggerNonUserCode]
            public AutoDebugView(_Auto obj) { this.Value = obj; }
        }

        /// <summary>
        /// The only case that carries data. Its constructor is internal, so outside this assembly
        /// it is built through NewArgument, and index exposes the stored value read-only.
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [SpecialName]
        [DebuggerTypeProxy(typeof(ArgumentDebugView))]
        public class Argument : VariableType
        {
            [DebuggerNonUserCode]
            internal Argument(int _index)
            {
                this._index = _index;
            }

            /// <summary>
            /// The base class reads this field directly when comparing, testing equality and
            /// hashing, rather than going through index.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _index;
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public int index
            {
                [DebuggerNonUserCode]
                get
                {
                    return _index;
                }
            }
        }

        /// <summary>
        /// Debugger proxy that hides the wrapped Argument and shows only its index.
        /// </summary>
        [SpecialName]
        internal class ArgumentDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal VariableType.Argument Value;
            [DebuggerNonUserCode]
            public ArgumentDebugView(VariableType.Argument obj) { this.Value = obj; }
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public int index { [DebuggerNonUserCode] get { return Value._index; } }
        }

        /// <summary>
        /// Debugger proxy for Return. The wrapped value is hidden, so the case shows with no
        /// members.
        /// </summary>
        [SpecialName]
        internal class ReturnDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal VariableType._Return Value;
            [DebuggerNonUserCode]
            public ReturnDebugView(VariableType._Return obj) { this.Value = obj; }
        }
    }
}
