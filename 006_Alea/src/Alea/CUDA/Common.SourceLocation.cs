/*
 * Models where a piece of code came from as a three-case union: not available, a free-text
 * description, or a location taken from a quotation. Ordering, equality and hashing compare the
 * case first and then the payload. A chain of wrapper closures forwards a curried function of a
 * string and four ints one argument at a time. QuotationLocationExtractor matches a quotation
 * shaped as a marker string paired with a tuple of a file name and four int constants, and turns
 * it into a QuotationSourceLocation.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Control;
namespace Alea.CUDA
{
  public static partial class Common
  {
    /// <summary>
    /// source location through a quotation
    /// </summary>
    public sealed partial class QuotationSourceLocation:IStructuralEquatable, IEquatable<QuotationSourceLocation>,
      IComparable<QuotationSourceLocation>, IStructuralComparable, IComparable
    {
        public override bool Equals(Object obj)
        {
            // `as` gives null for both null and foreign types, so this returns false rather than
            // throwing, and only a real QuotationSourceLocation reaches the typed Equals.
            var that = obj as QuotationSourceLocation;
            return that != null && Equals(that);
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public abstract partial class SourceLocation : IStructuralEquatable, IEquatable<SourceLocation>,
      IComparable<SourceLocation>, IStructuralComparable, IComparable
    {
        /// <summary>
        /// Each case test checks the runtime subclass; the not-available case is the _NotAvailable
        /// subclass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNotAvailable { [DebuggerNonUserCode] get { return this is _NotAvailable; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsDescription { [DebuggerNonUserCode] get { return this is SourceLocation.Description; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsQuotation { [DebuggerNonUserCode] get { return this is SourceLocation.Quotation; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                // Quotation maps to 2, Description to 1 and anything else to 0, matching the
                // UnionCase indices on the factory members; CompareTo relies on these numbers to
                // order the cases.
                return this is SourceLocation.Quotation ? 2 : this is SourceLocation.Description ? 1 : 0;
            }
        }
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Renders the value with F#'s "%+A" structured formatting for the debugger display.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SourceLocation, String>>(new PrintfFormat<FSharpFunc<SourceLocation, String>, Unit, String, String>("%+A")).Invoke(this);
        }
        /// <summary>
        /// SourceLocation.NotAvailable
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static SourceLocation NotAvailable { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_NotAvailable; } }
        /// <summary>
        /// SourceLocation.NewDescription
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static SourceLocation NewDescription(String item)
        {
            return new SourceLocation.Description(item);
        }
        /// <summary>
        /// SourceLocation.NewQuotation
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static SourceLocation NewQuotation(QuotationSourceLocation item)
        {
            return new SourceLocation.Quotation(item);
        }
        /// <summary>
        /// Built once in the static constructor, so the NotAvailable property hands out this same
        /// instance on every call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly SourceLocation _unique_NotAvailable;
        [DebuggerNonUserCode]
        internal SourceLocation()
        {
        }
        static SourceLocation()
        {
            _unique_NotAvailable = new SourceLocation._NotAvailable();
        }
        /// <summary>
        /// Returns 1 for null, so null sorts first. Different cases compare by tag difference, e.g.
        /// Description (1) against Quotation (2) gives -1, giving NotAvailable &lt; Description
        /// &lt; Quotation. Descriptions compare by ordinal string order, quotations through the F#
        /// generic comparer, and two not-available values compare equal.
        /// </summary>
        public int CompareTo(SourceLocation obj)
        {
            if (obj == null)
                return 1;
            int thisTag = this.Tag;
            int thatTag = obj.Tag;
            if (thisTag != thatTag)
                return thisTag - thatTag;
            if (this is SourceLocation.Description)
                return string.CompareOrdinal(((Description)this).item, ((Description)obj).item);
            if (this is SourceLocation.Quotation)
                return ((Quotation)this).item.CompareTo(((Quotation)obj).item, LanguagePrimitives.GenericComparer);
            return 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException for a non-SourceLocation argument; a null argument
        /// passes the cast and yields 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((SourceLocation)obj);
        }

        /// <summary>
        /// Same ordering as the typed CompareTo, except the given comparer is passed on to the
        /// quotation payload; descriptions still use ordinal comparison whatever comp is.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var that = (SourceLocation)obj;
            if (that == null)
                return 1;
            int thisTag = this.Tag;
            int thatTag = that.Tag;
            if (thisTag != thatTag)
                return thisTag - thatTag;
            if (this is SourceLocation.Description)
                return string.CompareOrdinal(((Description)this).item, ((Description)that).item);
            if (this is SourceLocation.Quotation)
                return ((Quotation)this).item.CompareTo(((Quotation)that).item, comp);
            return 0;
        }

        /// <summary>
        /// Mixes the case tag into the payload hash: for a Description the tag part is (1 &lt;&lt;
        /// 6) + (1 &gt;&gt; 2) = 64, so the result is -1640531527 + (hash of the text + 64), with a
        /// null text counting as 0. A Quotation uses (2 &lt;&lt; 6) + (2 &gt;&gt; 2) = 128 plus the
        /// payload hash under comp. The not-available case hashes to 0.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int HashObject;
            if (this is SourceLocation.Description)
            {
                var _this = (Description)this;
                HashObject = 1;
                return -1640531527 + ((_this.item == null ? 0 : _this.item.GetHashCode()) + ((HashObject << 6) + (HashObject >> 2)));
            }
            if (this is SourceLocation.Quotation)
            {
                var _this = (Quotation)this;
                HashObject = 2;
                return -1640531527 + (_this.item.GetHashCode(comp) + ((HashObject << 6) + (HashObject >> 2)));
            }
            return 0;
        }

        public override int GetHashCode()
        {
            // Uses the F# generic equality comparer so the hash agrees with structural Equals.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Null, foreign types and a tag mismatch all give false. Descriptions use ordinal string
        /// equality (two null texts are equal), quotations defer to their payload with comp, and
        /// any two not-available values are equal.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            var that = obj as SourceLocation;
            if (that == null)
                return false;
            if (this.Tag != that.Tag)
                return false;
            if (this is SourceLocation.Description)
                return string.Equals(((Description)this).item, ((Description)that).item);
            if (this is SourceLocation.Quotation)
                return ((Quotation)this).item.Equals(((Quotation)that).item, comp);
            return true;
        }

        /// <summary>
        /// A description returns its text unchanged, which may be null. A quotation is rendered
        /// through a printf format read from the string table, and the not-available case returns
        /// another string-table entry.
        /// </summary>
        public override string ToString()
        {
            if (this is SourceLocation.Description)
                return ((Description)this).item;
            if (this is SourceLocation.Quotation)
            {
                var location = ((Quotation)this).item;
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<QuotationSourceLocation, String>>(new PrintfFormat<FSharpFunc<QuotationSourceLocation, String>, Unit, String, String>(Resources2.StringTable.GetString2(274434))).Invoke(location);
            }
            return Resources2.StringTable.GetString2(274424);
        }
    }
    /// <summary>
    /// Forwards Invoke unchanged to the wrapped int-to-string function; it is the last link of the
    /// closure chain below.
    /// </summary>
    [Serializable]
    internal class IntToStringClosure : FSharpFunc<int, String>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, String> Function;
        internal IntToStringClosure(FSharpFunc<int, String> function)
        {
            this.Function = function;
        }
        public override string Invoke(int arg50)
        {
            return this.Function.Invoke(arg50);
        }
    }

    [Serializable]
    internal class IntToCurriedStringClosure : FSharpFunc<int, FSharpFunc<int, String>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, String>> Function;
        internal IntToCurriedStringClosure(FSharpFunc<int, FSharpFunc<int, String>> function)
        {
            this.Function = function;
        }
        public override FSharpFunc<int, String> Invoke(int arg40)
        {
            // Applies the first int to get a one-argument function and wraps it so the next call
            // also goes through a closure object.
            var clo5 = new Common.IntToStringClosure(this.Function.Invoke(arg40));
            return clo5;
        }
    }

    [Serializable]
    internal class ThreeIntsToStringClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>> Function;
        internal ThreeIntsToStringClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>> function)
        {
            this.Function = function;
        }
        public override FSharpFunc<int, FSharpFunc<int, String>> Invoke(int arg30)
        {
            // Applies one int and wraps the remaining two-int function, peeling off one argument
            // per Invoke.
            var clo4 = new Common.IntToCurriedStringClosure(this.Function.Invoke(arg30));
            return clo4;
        }
    }

    [Serializable]
    internal class FourIntsToStringClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>>> Function;
        internal FourIntsToStringClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>>> function)
        {
            this.Function = function;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>> Invoke(int arg20)
        {
            // Applies one int and wraps the remaining three-int function.
            var clo3 = new Common.ThreeIntsToStringClosure(this.Function.Invoke(arg20));
            return clo3;
        }
    }

    /// <summary>
    /// Heads the chain: Invoke takes the string, and each later Invoke takes one int, going through
    /// FourInts, ThreeInts, IntToCurried and IntToString. Supplying a string and four ints yields
    /// the same result as calling the wrapped function directly.
    /// </summary>
    [Serializable]
    internal class QuotationLocationFormatter : FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>>>> Function;
        internal QuotationLocationFormatter(FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>>>> function)
        {
            this.Function = function;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, String>>>> Invoke(String arg10)
        {
            var clo2 = new Common.FourIntsToStringClosure(this.Function.Invoke(arg10));
            return clo2;
        }
    }

    [Serializable]
    internal class QuotationLocationExtractor : FSharpFunc<FSharpExpr, FSharpOption<QuotationSourceLocation>>
    {
        internal QuotationLocationExtractor()
        {
        }
        /// <summary>
        /// Returns null, which is F#'s None, for any expression that does not fit the expected
        /// shape exactly.
        /// </summary>
        public override FSharpOption<QuotationSourceLocation> Invoke(FSharpExpr expr)
        {
            // NewTuplePattern gives the tuple's element expressions, or null when expr is not a
            // tuple; an empty element list is also rejected.
            var outerTuple = PatternsModule.NewTuplePattern(expr);
            if (outerTuple == null || outerTuple.Value.TailOrNull == null)
                return null;
            var outerItems = outerTuple.Value;
            var marker = Common.ValueAsString(outerItems.HeadOrDefault);
            // The first element must be a string constant equal to a marker from the string table.
            // A list whose tail's tail is null has exactly one element, so this check demands at
            // least two outer elements.
            if (marker == null || !string.Equals(marker.Value, Resources2.StringTable.GetString2(274384)) || outerItems.TailOrNull.TailOrNull == null)
                return null;
            var outerRest = outerItems.TailOrNull;
            // The second outer element must itself be a tuple, holding the file name and the four
            // numbers.
            var innerTuple = PatternsModule.NewTuplePattern(outerRest.HeadOrDefault);
            if (innerTuple == null || innerTuple.Value.TailOrNull == null)
                return null;
            var innerItems = innerTuple.Value;
            var fileName = Common.ValueAsString(innerItems.HeadOrDefault);
            // The inner tuple must start with a string constant and have at least one more
            // element.
            if (fileName == null || innerItems.TailOrNull.TailOrNull == null)
                return null;
            var tupledArg = innerItems.TailOrNull;
            // Each of the four numbers must be an int constant, tested in order; the first
            // non-constant stops the match.
            var first = Common.IntConstant(tupledArg.HeadOrDefault);
            if (first == null || tupledArg.TailOrNull.TailOrNull == null)
                return null;
            var tupledArg2 = tupledArg.TailOrNull;
            var second = Common.IntConstant(tupledArg2.HeadOrDefault);
            if (second != null && tupledArg2.TailOrNull.TailOrNull != null)
            {
                var tupledArg3 = tupledArg2.TailOrNull;
                var third = Common.IntConstant(tupledArg3.HeadOrDefault);
                if (third != null && tupledArg3.TailOrNull.TailOrNull != null)
                {
                    var tupledArg4 = tupledArg3.TailOrNull;
                    var fourth = Common.IntConstant(tupledArg4.HeadOrDefault);
                    // Requires that nothing follows the fourth int and that the outer tuple has
                    // exactly two elements. For example, (marker, ("a.fs", 3, 1, 3, 9)) becomes
                    // Some(QuotationSourceLocation("a.fs", 3, 1, 3, 9)), while a sixth inner
                    // element or a third outer element gives None.
                    if (fourth != null && tupledArg4.TailOrNull.TailOrNull == null && outerRest.TailOrNull.TailOrNull == null)
                    {
                        var f = new QuotationSourceLocation(fileName.Value, first.Value, second.Value, third.Value, fourth.Value);
                        return FSharpOption<QuotationSourceLocation>.Some(f);
                    }
                }
            }
            return null;
        }
    }
  }
}
