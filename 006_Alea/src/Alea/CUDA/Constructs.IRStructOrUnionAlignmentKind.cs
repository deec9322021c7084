/*
 * Represents how a struct or union is aligned as a closed three-case union: Natural, Specified
 * carrying an int, and Packed. Natural and Packed each come from one cached instance created when
 * the type loads, while NewSpecified builds a new Specified object on every call. Tag numbers the
 * cases 0, 1 and 2. Every comparison, equality and hash method first separates values by that tag
 * and looks at the carried int only when both sides are Specified. The nested subclasses and the
 * base constructor are internal, so code outside the assembly can only get values through Natural,
 * NewSpecified and Packed.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        /// <summary>
        /// The case set is closed: only the three nested types derive from this class, and Tag
        /// tells them apart.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class IRStructOrUnionAlignmentKind : IStructuralEquatable, IEquatable<IRStructOrUnionAlignmentKind>, IComparable<IRStructOrUnionAlignmentKind>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Shared instance for the Natural case; the Natural property always returns this one
            /// object, so callers never allocate one.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly IRStructOrUnionAlignmentKind _unique_Natural = new _Natural();
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly IRStructOrUnionAlignmentKind _unique_Packed = new _Packed();

            /// <summary>
            /// The internal constructor keeps subclasses inside this assembly, which keeps the case
            /// set closed.
            /// </summary>
            [DebuggerNonUserCode]
            internal IRStructOrUnionAlignmentKind()
            {
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static IRStructOrUnionAlignmentKind Natural
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get { return _unique_Natural; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsNatural
            {
                get { return this is _Natural; }
            }

            /// <summary>
            /// Each call allocates a new Specified. Two calls with the same value give distinct
            /// objects that still compare equal, because equality checks item rather than the
            /// reference.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static IRStructOrUnionAlignmentKind NewSpecified(int item)
            {
                return new Specified(item);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsSpecified
            {
                get { return this is Specified; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static IRStructOrUnionAlignmentKind Packed
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
                get { return _unique_Packed; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsPacked
            {
                get { return this is _Packed; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                // Tag order fixes the sort order: Natural (0) < Specified (1) < Packed (2). Any
                // instance that is neither Packed nor Specified falls through to 0.
                get
                {
                    if (this is _Packed)
                    {
                        return 2;
                    }
                    if (this is Specified)
                    {
                        return 1;
                    }
                    return 0;
                }
            }

            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                // Formats this value with an F# printf-style format whose text comes from the
                // resource string table; the DebuggerDisplay attributes call this.
                return ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<IRStructOrUnionAlignmentKind, string>, Unit, string, string>(
                        Resources2.StringTable.GetString2(267904))).Invoke(this);
            }

            /// <summary>
            /// Orders values by case first, then by the Specified int. A null argument ranks below
            /// any value, so the result is 1.
            /// </summary>
            public int CompareTo(IRStructOrUnionAlignmentKind obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                int thisTag = Tag;
                int otherTag = obj.Tag;
                if (thisTag != otherTag)
                {
                    // Returns the raw tag difference; for example, Packed against Natural gives 2
                    // - 0 = 2, so callers should test only the sign.
                    return thisTag - otherTag;
                }
                Specified thisSpecified = this as Specified;
                if (thisSpecified != null)
                {
                    // The cast cannot fail here, because equal tags mean obj is also Specified.
                    Specified otherSpecified = (Specified)obj;
                    int thisItem = thisSpecified.item;
                    int otherItem = otherSpecified.item;
                    if (thisItem < otherItem)
                    {
                        return -1;
                    }
                    return thisItem > otherItem ? 1 : 0;
                }
                // Both are Natural or both are Packed, which carry no payload, so they are equal.
                return 0;
            }

            public int CompareTo(object obj)
            {
                // A non-null object of another type throws InvalidCastException; null passes the
                // cast and yields 1.
                return CompareTo((IRStructOrUnionAlignmentKind)obj);
            }

            /// <summary>
            /// Uses the same ordering as the typed CompareTo; comp is never used, because the only
            /// payload is a plain int.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                IRStructOrUnionAlignmentKind other = (IRStructOrUnionAlignmentKind)obj;
                if (other == null)
                {
                    return 1;
                }
                int thisTag = Tag;
                int otherTag = other.Tag;
                if (thisTag != otherTag)
                {
                    return thisTag - otherTag;
                }
                Specified thisSpecified = this as Specified;
                if (thisSpecified != null)
                {
                    Specified otherSpecified = (Specified)other;
                    int thisItem = thisSpecified.item;
                    int otherItem = otherSpecified.item;
                    if (thisItem < otherItem)
                    {
                        return -1;
                    }
                    return thisItem > otherItem ? 1 : 0;
                }
                return 0;
            }

            /// <summary>
            /// comp is ignored. Natural hashes to 0 and Packed to 2. For Specified, hash starts at
            /// 1 and (1 &lt;&lt; 6) + (1 &gt;&gt; 2) = 64 is added, giving -1640531527 + item + 64;
            /// for example, item 8 yields -1640531455.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                Specified specified = this as Specified;
                if (specified != null)
                {
                    int hash = 1;
                    hash = -1640531527 + (specified.item + ((hash << 6) + (hash >> 2)));
                    return hash;
                }
                if (this is _Packed)
                {
                    return 2;
                }
                return 0;
            }

            public sealed override int GetHashCode()
            {
                // Delegates to the structural overload so that both hash paths agree with Equals.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Any argument that is not an alignment kind, including null, gives false instead of
            /// throwing, unlike CompareTo(object).
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                IRStructOrUnionAlignmentKind other = obj as IRStructOrUnionAlignmentKind;
                if (other == null)
                {
                    return false;
                }
                if (Tag != other.Tag)
                {
                    return false;
                }
                Specified thisSpecified = this as Specified;
                if (thisSpecified != null)
                {
                    // The tags are equal and this is Specified, so other is Specified as well.
                    return thisSpecified.item == ((Specified)other).item;
                }
                // The same non-Specified tag means the same case, so any two Natural or any two
                // Packed instances are equal.
                return true;
            }

            public bool Equals(IRStructOrUnionAlignmentKind obj)
            {
                if (obj == null)
                {
                    return false;
                }
                if (Tag != obj.Tag)
                {
                    return false;
                }
                Specified thisSpecified = this as Specified;
                if (thisSpecified != null)
                {
                    return thisSpecified.item == ((Specified)obj).item;
                }
                return true;
            }

            /// <summary>
            /// Routes through the typed Equals so that both overloads share one rule.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                IRStructOrUnionAlignmentKind other = obj as IRStructOrUnionAlignmentKind;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }

            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(NaturalDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            internal class _Natural : IRStructOrUnionAlignmentKind
            {
                [DebuggerNonUserCode]
                internal _Natural()
                {
                }
            }

            /// <summary>
            /// The only case type that is public and carries data; its value is read through Item.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(SpecifiedDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class Specified : IRStructOrUnionAlignmentKind
            {
                /// <summary>
                /// The int carried by this case; the base class methods compare and hash it
                /// directly.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly int item;

                [DebuggerNonUserCode]
                internal Specified(int item)
                {
                    this.item = item;
                }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public int Item
                {
                    get { return item; }
                }
            }

            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(PackedDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            internal class _Packed : IRStructOrUnionAlignmentKind
            {
                [DebuggerNonUserCode]
                internal _Packed()
                {
                }
            }

            /// <summary>
            /// Debugger proxy for Natural; its only field is hidden, so the debugger shows no
            /// members beyond the display string.
            /// </summary>
            [SpecialName]
            internal class NaturalDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal _Natural _obj;

                [DebuggerNonUserCode]
                public NaturalDebugView(_Natural obj)
                {
                    _obj = obj;
                }
            }

            /// <summary>
            /// Debugger proxy that shows only Item for a Specified value and hides the raw field.
            /// </summary>
            [SpecialName]
            internal class SpecifiedDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Specified _obj;

                [DebuggerNonUserCode]
                public SpecifiedDebugView(Specified obj)
                {
                    _obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public int Item
                {
                    get { return _obj.item; }
                }
            }

            [SpecialName]
            internal class PackedDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal _Packed _obj;

                [DebuggerNonUserCode]
                public PackedDebugView(_Packed obj)
                {
                    _obj = obj;
                }
            }
        }
    }
}
