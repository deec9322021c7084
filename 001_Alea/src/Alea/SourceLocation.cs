/*
 * Represents where something came from as a closed three-case union: not available, a free-text
 * description, or a quotation source location. Each case is a nested subclass, and Tag reports
 * which case a value is. Instances come from NotAvailable, NewDescription and NewQuotation,
 * because the base and case constructors are internal. Equality, hashing and ordering all branch
 * on the case first and then on the payload, so values of different cases are never equal and sort
 * by case number.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Licensing;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Structural equality and comparison are written out by hand for every case. GetHashCode and
    /// Equals(object) are sealed, so the case subclasses cannot diverge from them.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class SourceLocation : IEquatable<SourceLocation>, IStructuralEquatable, IComparable<SourceLocation>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Shared instance for the payload-free case, so the NotAvailable property returns the same
        /// object on every call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly SourceLocation NotAvailableInstance = new _NotAvailable();

        /// <summary>
        /// The internal constructor limits derivation to code in this assembly, which here means
        /// the nested case classes.
        /// </summary>
        [DebuggerNonUserCode]
        internal SourceLocation()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static SourceLocation NotAvailable
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return NotAvailableInstance; }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNotAvailable
        {
            [DebuggerNonUserCode]
            get { return this is _NotAvailable; }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static SourceLocation NewDescription(string item)
        {
            return new Description(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsDescription
        {
            [DebuggerNonUserCode]
            get { return this is Description; }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static SourceLocation NewQuotation(QuotationSourceLocation item)
        {
            return new Quotation(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsQuotation
        {
            [DebuggerNonUserCode]
            get { return this is Quotation; }
        }

        /// <summary>
        /// Case number used by comparison, hashing and equality: 0 for not available, 1 for
        /// Description and 2 for Quotation. The cases are disjoint, so testing Quotation first does
        /// not change the result.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                if (this is Quotation) return 2;
                if (this is Description) return 1;
                return 0;
            }
        }

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay36()
        {
            // Renders this value through a printf-style format read from the string pool.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SourceLocation, string>>(
                new PrintfFormat<FSharpFunc<SourceLocation, string>, Unit, string, string, string>(StringPool.ReadString(655)))
                .Invoke(this);
        }

        /// <summary>
        /// Orders by case first: when the cases differ, it returns the difference of the tags, so
        /// NotAvailable against Quotation gives 0 - 2 = -2. Within a case, descriptions compare
        /// ordinally, quotations compare through the F# generic comparer, and two not-available
        /// values are equal. A null argument sorts first, so comparing against it returns 1.
        /// </summary>
        public int CompareTo(SourceLocation obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int thisTag = Tag;
                    int thatTag = obj.Tag;
                    if (thisTag != thatTag) return thisTag - thatTag;

                    var thisDescription = this as Description;
                    if (thisDescription != null)
                        return string.CompareOrdinal(thisDescription.item, ((Description)obj).item);

                    var thisQuotation = this as Quotation;
                    if (thisQuotation != null)
                        return thisQuotation.item.CompareTo(((Quotation)obj).item, LanguagePrimitives.GenericComparer);

                    return 0;
                }
                return 1;
            }
            return obj != null ? -1 : 0;
        }

        /// <summary>
        /// The cast means a non-null argument that is not a SourceLocation throws
        /// InvalidCastException. A null argument passes the cast and returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((SourceLocation)obj);
        }

        /// <summary>
        /// Same ordering as CompareTo(SourceLocation), except that the quotation payload is
        /// compared with the supplied comparer instead of the generic one.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var loc = (SourceLocation)obj;
            if (this != null)
            {
                if (loc != null)
                {
                    int thisTag = Tag;
                    int thatTag = loc.Tag;
                    if (thisTag != thatTag) return thisTag - thatTag;

                    var thisDescription = this as Description;
                    if (thisDescription != null)
                        return string.CompareOrdinal(thisDescription.item, ((Description)loc).item);

                    var thisQuotation = this as Quotation;
                    if (thisQuotation != null)
                        return thisQuotation.item.CompareTo(((Quotation)loc).item, comp);

                    return 0;
                }
                return 1;
            }
            return loc != null ? -1 : 0;
        }

        /// <summary>
        /// Adds a per-case seed to the payload hash and a fixed constant. For a description the
        /// seed 1 contributes (1 &lt;&lt; 6) + (1 &gt;&gt; 2) = 64, so a null description hashes to
        /// -1640531527 + 0 + 64 = -1640531463. A quotation uses seed 2, which contributes 128, and
        /// the not-available case hashes to 0. Overflow wraps under the default unchecked
        /// arithmetic.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                var description = this as Description;
                if (description != null)
                {
                    int hash = 1;
                    string item = description.item;
                    // A null description contributes 0 instead of throwing.
                    int itemHash = item != null ? item.GetHashCode() : 0;
                    return -1640531527 + (itemHash + ((hash << 6) + (hash >> 2)));
                }

                var quotation = this as Quotation;
                if (quotation != null)
                {
                    int hash = 2;
                    return -1640531527 + (quotation.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                }

                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Routes through the structural overload with the F# generic equality comparer, so the
        /// hash agrees with Equals for every case.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Returns false for anything that is not a SourceLocation or that has a different Tag.
        /// Descriptions are equal under ordinal string equality, quotations under the supplied
        /// comparer, and any two not-available values are equal.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                var loc = obj as SourceLocation;
                if (loc == null) return false;
                if (Tag != loc.Tag) return false;

                var thisDescription = this as Description;
                if (thisDescription != null)
                    return string.Equals(thisDescription.item, ((Description)loc).item);

                var thisQuotation = this as Quotation;
                if (thisQuotation != null)
                    return thisQuotation.item.Equals(((Quotation)loc).item, comp);

                return true;
            }
            return obj == null;
        }

        /// <summary>
        /// A description returns its raw text, which may be null. A quotation is formatted with a
        /// pooled printf format, and the not-available case returns a fixed pooled string.
        /// </summary>
        public override string ToString()
        {
            var description = this as Description;
            if (description != null)
                return description.item;

            var quotation = this as Quotation;
            if (quotation != null)
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<QuotationSourceLocation, string>>(
                    new PrintfFormat<FSharpFunc<QuotationSourceLocation, string>, Unit, string, string, QuotationSourceLocation>(StringPool.ReadString(2897)))
                    .Invoke(quotation.item);

            return StringPool.ReadString(2890);
        }

        /// <summary>
        /// Mirrors Equals(object, IEqualityComparer), except that quotation payloads are compared
        /// with their own Equals instead of a supplied comparer.
        /// </summary>
        public bool Equals(SourceLocation obj)
        {
            if (this != null)
            {
                if (obj == null) return false;
                if (Tag != obj.Tag) return false;

                var thisDescription = this as Description;
                if (thisDescription != null)
                    return string.Equals(thisDescription.item, ((Description)obj).item);

                var thisQuotation = this as Quotation;
                if (thisQuotation != null)
                    return thisQuotation.item.Equals(((Quotation)obj).item);

                return true;
            }
            return obj == null;
        }

        /// <summary>
        /// Any argument that is not a SourceLocation, including null, is unequal.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            var loc = obj as SourceLocation;
            if (loc != null)
                return Equals(loc);
            return false;
        }

        /// <summary>
        /// Payload-free case, whose shared instance the NotAvailable property returns.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(NotAvailableDebugProxy))]
        internal class _NotAvailable : SourceLocation
        {
            [DebuggerNonUserCode]
            internal _NotAvailable()
            {
            }
        }

        /// <summary>
        /// Case that carries free text. The field is readonly, so the text is fixed when
        /// NewDescription builds the value.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(DescriptionDebugProxy))]
        public class Description : SourceLocation
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            [DebuggerNonUserCode]
            internal Description(string item)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public string Item
            {
                [DebuggerNonUserCode]
                get { return item; }
            }
        }

        /// <summary>
        /// Case that carries a QuotationSourceLocation, fixed at construction by NewQuotation.
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(QuotationDebugProxy))]
        public class Quotation : SourceLocation
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly QuotationSourceLocation item;

            [DebuggerNonUserCode]
            internal Quotation(QuotationSourceLocation item)
            {
                this.item = item;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public QuotationSourceLocation Item
            {
                [DebuggerNonUserCode]
                get { return item; }
            }
        }

        [SpecialName]
        internal class NotAvailableDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal _NotAvailable Location;

            [DebuggerNonUserCode]
            public NotAvailableDebugProxy(_NotAvailable location)
            {
                Location = location;
            }
        }

        /// <summary>
        /// Debugger view that shows a Description's text as Item and hides the wrapped Location
        /// field.
        /// </summary>
        [SpecialName]
        internal class DescriptionDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Description Location;

            [DebuggerNonUserCode]
            public DescriptionDebugProxy(Description location)
            {
                Location = location;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public string Item
            {
                [DebuggerNonUserCode]
                get { return Location.item; }
            }
        }

        /// <summary>
        /// Debugger view that shows a Quotation's payload as Item and hides the wrapped Location
        /// field.
        /// </summary>
        [SpecialName]
        internal class QuotationDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Quotation Location;

            [DebuggerNonUserCode]
            public QuotationDebugProxy(Quotation location)
            {
                Location = location;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public QuotationSourceLocation Item
            {
                [DebuggerNonUserCode]
                get { return Location.item; }
            }
        }
    }
}
