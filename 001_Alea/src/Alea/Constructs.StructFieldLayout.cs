/*
 * Defines value semantics for three kinds of layout data: equality for
 * IRStructOrUnionBuildingParam; the nine-integer record IRStructFieldLayout, with ordering,
 * hashing, equality, text and padding queries; and the two-case slot type IRStructFieldSlot, whose
 * cases are Field and Padding. The comparison methods share one pattern. They check both sides for
 * null, compare members in a fixed order, and return at the first member that differs. Many branch
 * results here are not literals. They are integers read from Licensing.EmbeddedData, either
 * returned directly or tested against zero. Some of the member-by-member work is handed to the
 * helpers CompareFieldLayouts, CompareFieldLayoutsFrom, HashFieldLayout, FieldLayoutsEqual and
 * FieldLayoutsEqualWithComparer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives;

namespace Alea
{
    public static partial class Constructs
    {
        public sealed partial class IRStructOrUnionBuildingParam : IEquatable<IRStructOrUnionBuildingParam>, IStructuralEquatable
        {
            /// <summary>
            /// Compares FieldSpecs first, then AlignmentKind2, then LayoutHint2, and stops at the
            /// first member that differs. A mismatch in either of the first two returns an embedded
            /// integer tested against zero. When both of those match, the result is simply whether
            /// the LayoutHint2 values are equal. For example, two params with equal specs and
            /// alignment kinds but different hints give the result of the hint comparison alone.
            /// </summary>
            public bool Equals(IRStructOrUnionBuildingParam obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // GenericEqualityERIntrinsic is F# generic equality with
                        // equivalence-relation semantics, so a NaN compares equal to itself.
                        // FieldSpecs are compared structurally, not by reference.
                        if (!HashCompare.GenericEqualityERIntrinsic(FieldSpecs, obj.FieldSpecs))
                        {
                            return Licensing.EmbeddedData.ReadInt32(119579) != 0;
                        }
                        else if (!AlignmentKind2.Equals(obj.AlignmentKind2))
                        {
                            return Licensing.EmbeddedData.ReadInt32(119575) != 0;
                        }
                        else
                        {
                            return HashCompare.GenericEqualityERIntrinsic(LayoutHint2, obj.LayoutHint2);
                        }
                    }
                    else
                    {
                        // Reached when obj is null; the result comes from an embedded integer
                        // rather than from comparing any members.
                        return Licensing.EmbeddedData.ReadInt32(119583) != 0;
                    }
                }
                else
                {
                    // Turns the nullness of obj into 1 or 0 and compares it with an embedded
                    // integer, so the outcome depends only on whether obj is null.
                    return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(119587);
                }
            }

            /// <summary>
            /// The as-cast makes both null and objects of any other type take the embedded-integer
            /// branch. Only a real IRStructOrUnionBuildingParam reaches the member-by-member
            /// overload.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as IRStructOrUnionBuildingParam;
                if (other != null)
                {
                    return Equals(other);
                }
                else
                {
                    return Licensing.EmbeddedData.ReadInt32(119591) != 0;
                }
            }
        }

        /// <summary>
        /// Immutable-looking record of one field's placement: size, offset, the offset after it,
        /// padding actually used and the padding natural alignment would need, and three alignment
        /// pairs. Equality, hashing and ordering cover these integers, with Size and Offset
        /// compared before the rest.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class IRStructFieldLayout : IEquatable<IRStructFieldLayout>, IComparable<IRStructFieldLayout>, IComparable, IStructuralEquatable, IStructuralComparable
        {
            /// <summary>
            /// The backing fields are internal and not readonly, so code in this assembly can
            /// overwrite them. Hash and ordering read them directly, so a layout changed after it
            /// was placed in a hashed collection or a sorted set will no longer be found there.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int SizeBytes;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int OffsetBytes;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int NextOffsetBytes;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int PaddingBytes;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int NaturalPaddingBytes;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int AlignmentBytes;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int NextAlignmentBytes;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int NaturalAlignmentBytes;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int NextNaturalAlignmentBytes;

            /// <summary>
            /// Stores the nine arguments verbatim, with no checks. Negative values, or a NextOffset
            /// that is smaller than Offset, are accepted as given. All nine are ints, so swapped
            /// arguments compile silently; callers must keep this exact order.
            /// </summary>
            public IRStructFieldLayout(int size, int offset, int nextOffset, int padding, int naturalPadding, int alignment, int nextAlignment, int naturalAlignment, int nextNaturalAlignment)
            {
                SizeBytes = size;
                OffsetBytes = offset;
                NextOffsetBytes = nextOffset;
                PaddingBytes = padding;
                NaturalPaddingBytes = naturalPadding;
                AlignmentBytes = alignment;
                NextAlignmentBytes = nextAlignment;
                NaturalAlignmentBytes = naturalAlignment;
                NextNaturalAlignmentBytes = nextNaturalAlignment;
            }

            /// <summary>
            /// The CompilationMapping indices 0 to 8 give F# reflection the record's field order.
            /// They match the constructor parameter order, so keep the two aligned if a field is
            /// added or moved.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public int Size => SizeBytes;

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int Offset => OffsetBytes;

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int NextOffset => NextOffsetBytes;

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public int Padding => PaddingBytes;

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public int NaturalPadding => NaturalPaddingBytes;

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public int Alignment => AlignmentBytes;

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public int NextAlignment => NextAlignmentBytes;

            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public int NaturalAlignment => NaturalAlignmentBytes;

            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public int NextNaturalAlignment => NextNaturalAlignmentBytes;

            /// <summary>
            /// Orders layouts by Size, then by Offset, then by whatever CompareFieldLayouts decides
            /// for the remaining fields. Each step builds a three-way result: an embedded integer
            /// when this side is smaller, 1 when it is larger, and 0 when they are equal. For
            /// example, sizes 8 and 4 give comp1 = 1. If that value falls outside the two embedded
            /// bounds it is returned at once; otherwise the offsets are compared the same way.
            /// </summary>
            public int CompareTo(IRStructFieldLayout obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisSize = SizeBytes;
                        int otherSize = obj.SizeBytes;
                        int comp1;
                        if (thisSize < otherSize)
                        {
                            comp1 = Licensing.EmbeddedData.ReadInt32(119595);
                        }
                        else
                        {
                            comp1 = thisSize > otherSize ? 1 : 0;
                        }
                        // Only a comp1 that is neither below the first embedded bound nor above
                        // the second lets the comparison continue to the next member. This is how
                        // ties fall through to the next member.
                        if (comp1 < Licensing.EmbeddedData.ReadInt32(119599))
                        {
                            return comp1;
                        }
                        if (comp1 > Licensing.EmbeddedData.ReadInt32(119603))
                        {
                            return comp1;
                        }

                        int thisOffset = OffsetBytes;
                        int otherOffset = obj.OffsetBytes;
                        int comp1_3;
                        if (thisOffset < otherOffset)
                        {
                            comp1_3 = Licensing.EmbeddedData.ReadInt32(119607);
                        }
                        else
                        {
                            comp1_3 = thisOffset > otherOffset ? 1 : 0;
                        }
                        if (comp1_3 < Licensing.EmbeddedData.ReadInt32(119611))
                        {
                            return comp1_3;
                        }
                        if (comp1_3 > Licensing.EmbeddedData.ReadInt32(119615))
                        {
                            return comp1_3;
                        }
                        // Size and Offset are tied here. The remaining fields are ordered by
                        // CompareFieldLayouts, which receives both records and a null comparer.
                        return CompareFieldLayouts(this, obj, null);
                    }
                    // Reached when this is set and obj is null; the three null cases each return
                    // their own embedded integer.
                    return Licensing.EmbeddedData.ReadInt32(119619);
                }
                if (obj != null)
                {
                    return Licensing.EmbeddedData.ReadInt32(119623);
                }
                return Licensing.EmbeddedData.ReadInt32(119627);
            }

            /// <summary>
            /// The direct cast throws InvalidCastException for any object that is not an
            /// IRStructFieldLayout. A null obj casts to null and reaches the null branch of the
            /// typed overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((IRStructFieldLayout)obj);
            }

            /// <summary>
            /// Follows the same Size-then-Offset scheme as the typed CompareTo. After the offset
            /// step, only the lower-bound test is made here; the offset result itself is passed as
            /// the third argument to CompareFieldLayoutsFrom, which decides from there. As in the
            /// other overload, a non-layout obj makes the cast throw.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var obj1 = (IRStructFieldLayout)obj;
                if (this != null)
                {
                    if ((IRStructFieldLayout)obj != null)
                    {
                        int thisSize = SizeBytes;
                        int otherSize = obj1.SizeBytes;
                        int comp1;
                        if (thisSize < otherSize)
                        {
                            comp1 = Licensing.EmbeddedData.ReadInt32(119631);
                        }
                        else
                        {
                            comp1 = thisSize > otherSize ? 1 : 0;
                        }
                        if (comp1 < Licensing.EmbeddedData.ReadInt32(119635))
                        {
                            return comp1;
                        }
                        if (comp1 > Licensing.EmbeddedData.ReadInt32(119639))
                        {
                            return comp1;
                        }
                        int thisOffset = OffsetBytes;
                        int otherOffset = obj1.OffsetBytes;
                        int comp1_3;
                        if (thisOffset < otherOffset)
                        {
                            comp1_3 = Licensing.EmbeddedData.ReadInt32(119643);
                        }
                        else
                        {
                            comp1_3 = thisOffset > otherOffset ? 1 : 0;
                        }
                        if (comp1_3 < Licensing.EmbeddedData.ReadInt32(119647))
                        {
                            return comp1_3;
                        }
                        return CompareFieldLayoutsFrom(this, obj1, comp1_3, null);
                    }
                    return Licensing.EmbeddedData.ReadInt32(119651);
                }
                if ((IRStructFieldLayout)obj != null)
                {
                    return Licensing.EmbeddedData.ReadInt32(119655);
                }
                return Licensing.EmbeddedData.ReadInt32(119659);
            }

            /// <summary>
            /// The hash is built by HashFieldLayout from this record with a null comparer. Because
            /// the parameterless GetHashCode routes through this overload, both share one hash
            /// path.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    return HashFieldLayout(this, null);
                }
                return Licensing.EmbeddedData.ReadInt32(119663);
            }

            /// <summary>
            /// Passing F#'s GenericEqualityComparer keeps the hash consistent with the
            /// comparer-based overload used by F# structural collections.
            /// </summary>
            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Objects of other types and null go to the embedded-integer branch. A matching layout
            /// is compared by FieldLayoutsEqualWithComparer with a null comparer.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    var obj1 = obj as IRStructFieldLayout;
                    if (obj1 != null)
                    {
                        return FieldLayoutsEqualWithComparer(this, obj1, null);
                    }
                    return Licensing.EmbeddedData.ReadInt32(119667) != 0;
                }
                return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(119671);
            }

            /// <summary>
            /// Turns the test Padding == NaturalPadding into 1 or 0 and compares that with an
            /// embedded integer. The result is decided only by whether the two padding values
            /// match.
            /// </summary>
            public bool HasExtraPadding => (PaddingBytes == NaturalPaddingBytes ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(119675);

            /// <summary>
            /// Padding beyond what natural alignment needs. For example, Padding 6 and
            /// NaturalPadding 2 give 4. The value is negative when the padding used is below the
            /// natural amount.
            /// </summary>
            public int ExtraPadding => PaddingBytes - NaturalPaddingBytes;

            /// <summary>
            /// Builds an F# printf formatter from a pooled format string typed to take five ints.
            /// It then applies Offset, Size, Padding, NaturalPadding and the extra padding in that
            /// order through FieldLayoutFormatter. Reordering these arguments still compiles but
            /// puts values under the wrong labels.
            /// </summary>
            public override string ToString()
            {
                var desc =
                    PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>>(
                        new IdentityFormatter(),
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>, Unit, string, string, Tuple<int, int, int, int, int>>
                            (Licensing.StringPool.ReadString(78437)));
                return FSharpFunc<int, int>.InvokeFast<int, int, int, string>(new FieldLayoutFormatter(desc), OffsetBytes, SizeBytes,
                    PaddingBytes, NaturalPaddingBytes, PaddingBytes - NaturalPaddingBytes);
            }

            /// <summary>
            /// With this non-null, equality is decided entirely by FieldLayoutsEqual on both
            /// records with a null comparer; how a null obj is treated there is up to that helper.
            /// </summary>
            public bool Equals(IRStructFieldLayout obj)
            {
                if (this != null)
                {
                    return FieldLayoutsEqual(this, obj, null);
                }
                else
                {
                    return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(119679);
                }
            }

            /// <summary>
            /// Null and objects of other types return the embedded-integer result without reaching
            /// the typed overload.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as IRStructFieldLayout;
                if (other != null)
                {
                    return Equals(other);
                }
                else
                {
                    return Licensing.EmbeddedData.ReadInt32(119683) != 0;
                }
            }
        }

        /// <summary>
        /// A slot in a IR type which can be either a padding slot or a field slot.
        /// </summary>
        /// <exclude />
        [DebuggerDisplay("{__DebugDisplay6(),nq}")]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [Serializable]
        public abstract partial class IRStructFieldSlot : IEquatable<IRStructFieldSlot>, IStructuralEquatable
        {
            /// <summary>
            /// The internal constructor keeps subclasses inside this assembly. The shown methods
            /// treat any slot that is not a Field as a Padding and cast it to one, so any other
            /// subclass would throw InvalidCastException in hashing and equality.
            /// </summary>
            [DebuggerNonUserCode]
            internal IRStructFieldSlot()
            {

            }

            /// <summary>
            /// Factory for the field case. The three values are stored unchanged, including a null
            /// item2.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static IRStructFieldSlot NewField(int item1, string item2, IRType item3)
            {
                return new Field(item1, item2, item3);
            }


            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay6(),nq}")]
            [DebuggerTypeProxy(typeof(FieldDebugView))]
            public partial class Field : IRStructFieldSlot
            {
                /// <summary>
                /// These fields are readonly, so a Field cannot change after construction. That
                /// keeps its hash stable while it sits in a dictionary or set.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly int item1;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item2;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType item3;

                /// <summary>
                /// Used by NewField; no argument checks are made.
                /// </summary>
                [DebuggerNonUserCode]
                internal Field(int item1, string item2, IRType item3)
                {
                    this.item1 = item1;
                    this.item2 = item2;
                    this.item3 = item3;
                }

                /// <summary>
                /// The CompilationMapping pair (0, n) marks these as field n of union case 0, the
                /// order F# reflection uses for the case's items.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode]
                public int Item1
                {
                    [DebuggerNonUserCode]
                    get { return this.item1; }
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2
                {
                    [DebuggerNonUserCode]
                    get { return this.item2; }
                }
            }

            /// <summary>
            /// Factory for the padding case; item is stored as given, with no check on its sign.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static IRStructFieldSlot NewPadding(int item)
            {
                return new Padding(item);
            }

            /// <summary>
            /// IsField and IsPadding are plain type tests. A null reference cannot call them, so a
            /// null slot is neither.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsField
            {
                [DebuggerNonUserCode]
                get { return this is Field; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsPadding
            {
                [DebuggerNonUserCode]
                get { return this is Padding; }
            }

            /// <summary>
            /// Padding gets one embedded integer and every other slot gets another. Equals builds
            /// the same pair of tags to reject slots of different cases before it casts either
            /// side.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    int tag;
                    if (this is Padding)
                    {
                        tag = Licensing.EmbeddedData.ReadInt32(119687);
                    }
                    else
                    {
                        tag = Licensing.EmbeddedData.ReadInt32(119691);
                    }
                    return tag;
                }
            }


            /// <summary>
            /// The DebuggerDisplay attributes on the class and on Field call this method by name.
            /// Renaming it breaks the debugger's display of slots. The text comes from a pooled F#
            /// format string applied to this slot.
            /// </summary>
            [DebuggerNonUserCode]
            [SpecialName]
            internal object __DebugDisplay6()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRStructFieldSlot, string>>(
                    new PrintfFormat<FSharpFunc<IRStructFieldSlot, string>, Unit, string, string,
                        string>(Licensing.StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// For a Field, item3, item2 and item1 are folded in, in that order, each with the step
            /// hash = c + (x + ((hash &lt;&lt; a) + (hash &gt;&gt; b))), where c, a and b are
            /// embedded integers. For a Padding, item is folded once. item3 is hashed with comp,
            /// which matches the comparer that Equals(object, comp) uses. This keeps slots that are
            /// equal under that comparer on the same hash.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    var hash = Licensing.EmbeddedData.ReadInt32(119695);
                    Field field;
                    string name;
                    if (this is Field)
                    {
                        field = (Field)(object)this;
                        hash = Licensing.EmbeddedData.ReadInt32(119699);
                        hash = Licensing.EmbeddedData.ReadInt32(119703) + (HashCompare.GenericHashWithComparerIntrinsic(comp, field.item3) + ((hash << Licensing.EmbeddedData.ReadInt32(119707)) + (hash >> Licensing.EmbeddedData.ReadInt32(119711))));
                        var seed = Licensing.EmbeddedData.ReadInt32(119715);
                        name = field.item2;
                        int nameHash;
                        if (name != null)
                        {
                            // String.GetHashCode agrees with the string.Equals test in Equals, so
                            // two equal names contribute the same amount.
                            nameHash = name.GetHashCode();
                        }
                        else
                        {
                            // A null name contributes a fixed embedded value. Two Fields that both
                            // have null names therefore still hash alike, matching string.Equals,
                            // which treats two nulls as equal.
                            nameHash = Licensing.EmbeddedData.ReadInt32(119719);
                        }
                        hash = seed + (nameHash + ((hash << Licensing.EmbeddedData.ReadInt32(119723)) + (hash >> Licensing.EmbeddedData.ReadInt32(119727))));
                        hash = Licensing.EmbeddedData.ReadInt32(119731) + (field.item1 + ((hash << Licensing.EmbeddedData.ReadInt32(119735)) + (hash >> Licensing.EmbeddedData.ReadInt32(119739))));
                        return hash;
                    }
                    // Every slot that is not a Field reaches this cast; only Padding is expected
                    // here.
                    var padding = (Padding)(object)this;
                    hash = Licensing.EmbeddedData.ReadInt32(119743);
                    hash = Licensing.EmbeddedData.ReadInt32(119747) + (padding.item + ((hash << Licensing.EmbeddedData.ReadInt32(119751)) + (hash >> Licensing.EmbeddedData.ReadInt32(119755))));
                    return hash;
                }
                return Licensing.EmbeddedData.ReadInt32(119759);
            }

            /// <summary>
            /// Sealed so that neither case can change hashing independently of Equals.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Computes a tag for each side, and returns an embedded result when they differ, so a
            /// Field never equals a Padding. For two Fields it compares item1, then item2 with an
            /// ordinal, null-safe string.Equals, then item3 with comp. Two Paddings are equal
            /// exactly when their item values match. For example, Padding 4 and Padding 4 are
            /// equal.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    var other = obj as IRStructFieldSlot;
                    if (other != null)
                    {
                        int thisTag, otherTag;
                        Field thisField, otherField;
                        Padding thisPadding, otherPadding;
                        int selfTag;
                        if (this is Padding)
                        {
                            selfTag = Licensing.EmbeddedData.ReadInt32(119763);
                        }
                        else
                        {
                            selfTag = Licensing.EmbeddedData.ReadInt32(119767);
                        }
                        thisTag = selfTag;
                        var target = other;
                        int targetTag;
                        if (target is Padding)
                        {
                            targetTag = Licensing.EmbeddedData.ReadInt32(119771);
                        }
                        else
                        {
                            targetTag = Licensing.EmbeddedData.ReadInt32(119775);
                        }
                        otherTag = targetTag;
                        if (thisTag == otherTag)
                        {
                            if (this is Field)
                            {
                                thisField = (Field)(object)this;
                                otherField = (Field)(object)other;
                                if (thisField.item1 == otherField.item1)
                                {
                                    if (string.Equals(thisField.item2, otherField.item2))
                                    {
                                        // item3 is compared through the supplied comparer, so
                                        // structural F# collections control how it is compared.
                                        return HashCompare.GenericEqualityWithComparerIntrinsic(comp, thisField.item3, otherField.item3);
                                    }
                                    else
                                    {
                                        return Licensing.EmbeddedData.ReadInt32(119779) != 0;
                                    }
                                }
                                else
                                {
                                    return Licensing.EmbeddedData.ReadInt32(119783) != 0;
                                }
                            }
                            else
                            {
                                thisPadding = (Padding)(object)this;
                                otherPadding = (Padding)(object)other;
                                return thisPadding.item == otherPadding.item;
                            }
                        }
                        else
                        {
                            // Slots of different cases always end here, before either is cast to a
                            // case type.
                            return Licensing.EmbeddedData.ReadInt32(119787) != 0;
                        }
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(119791) != 0;
                    }
                }
                else
                {
                    return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(119795);
                }
            }

            /// <summary>
            /// Matches the comparer overload step for step, except that item3 uses F#
            /// equivalence-relation equality instead of a supplied comparer.
            /// </summary>
            public bool Equals(IRStructFieldSlot obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag, otherTag;
                        Field thisField, otherField;
                        Padding thisPadding, otherPadding;
                        int selfTag;
                        if (this is Padding)
                        {
                            selfTag = Licensing.EmbeddedData.ReadInt32(119799);
                        }
                        else
                        {
                            selfTag = Licensing.EmbeddedData.ReadInt32(119803);
                        }
                        thisTag = selfTag;
                        var target = obj;
                        int targetTag;
                        if (target is Padding)
                        {
                            targetTag = Licensing.EmbeddedData.ReadInt32(119807);
                        }
                        else
                        {
                            targetTag = Licensing.EmbeddedData.ReadInt32(119811);
                        }
                        otherTag = targetTag;
                        if (thisTag == otherTag)
                        {
                            if (this is Field)
                            {
                                thisField = (Field)(object)this;
                                otherField = (Field)(object)obj;
                                if (thisField.item1 == otherField.item1)
                                {
                                    if (string.Equals(thisField.item2, otherField.item2))
                                    {
                                        // GenericEqualityERIntrinsic treats NaN as equal to
                                        // itself, which keeps this overload consistent with
                                        // GetHashCode for any floating values item3 holds.
                                        return HashCompare.GenericEqualityERIntrinsic(thisField.item3, otherField.item3);
                                    }
                                    else
                                    {
                                        return Licensing.EmbeddedData.ReadInt32(119815) != 0;
                                    }
                                }
                                else
                                {
                                    return Licensing.EmbeddedData.ReadInt32(119819) != 0;
                                }
                            }
                            else
                            {
                                thisPadding = (Padding)(object)this;
                                otherPadding = (Padding)(object)obj;
                                return thisPadding.item == otherPadding.item;
                            }
                        }
                        else
                        {
                            return Licensing.EmbeddedData.ReadInt32(119823) != 0;
                        }
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(119827) != 0;
                    }
                }
                else
                {
                    return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(119831);
                }
            }

            /// <summary>
            /// Sealed so that both cases share this single entry point. Null and non-slot objects
            /// get the embedded-integer result.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                var other = obj as IRStructFieldSlot;
                if (other != null)
                {
                    return Equals(other);
                }
                else
                {
                    return Licensing.EmbeddedData.ReadInt32(119835) != 0;
                }
            }
        }

    }
}
