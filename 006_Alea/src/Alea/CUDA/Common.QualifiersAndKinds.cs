/*
 * Defines small data types for memory address spaces, const/volatile qualifiers, a two-case
 * floating-point kind, and a source span attached to F# quotation expressions. The data types
 * define their own equality and hashing, and FloatingPointKind and QuotationSourceLocation also
 * define ordering, so instances compare by content rather than by reference. Bad input becomes an
 * exception. OfUInt32 formats an unknown code into a message that ThrowingAddressParser throws,
 * and the const-plus-volatile qualifier throws when described or printed. Display text comes from
 * the resource string table by numeric id. QuotationSourceLocation.TryGet reads a span back out of
 * an expression's custom attributes.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Common {

        public partial class AddressSpace {

            /// <summary>
            /// Maps a raw numeric code to its AddressSpace case: 0 Generic, 1 Global, 3 Shared, 4
            /// Constant, 5 Local. Code 2 and every value above 5 do not return; they end in an
            /// exception whose message contains the code.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static AddressSpace OfUInt32(uint addressSpace) {
                uint num = addressSpace;
                switch (num) {
                    case 0: 
                        return AddressSpace.Generic;
                    case 1: 
                        return AddressSpace.Global;
                }
                // Subtracting 3 lets codes 3 to 5 land on cases 0 to 2. For code 2, the unsigned
                // subtraction wraps to uint.MaxValue, which casts to -1 and matches no case. Codes
                // above 5 give results of 3 or more and also fall through.
                switch ((int)(num - 3)) {
                    case 0: 
                        return AddressSpace.Shared;
                    case 1: 
                        return AddressSpace.Constant;
                    case 2: 
                        return AddressSpace.Local;
                }
                // PrintFormatToStringThen first formats addressSpace into a message using the
                // table format, then passes that string to ThrowingAddressParser. Its Invoke
                // throws, so this return statement never actually yields a value.
                return PrintfModule.PrintFormatToStringThen<AddressSpace, FSharpFunc<uint, AddressSpace>>(new Common.ThrowingAddressParser(), new PrintfFormat<FSharpFunc<uint, AddressSpace>, Unit, string, AddressSpace, uint>(Resources2.StringTable.GetString2(273908))).Invoke(addressSpace);
            }

            /// <summary>
            /// Two AddressSpace values are equal exactly when their _tag fields match. A null
            /// argument is never equal to a non-null instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(AddressSpace obj) {
                if (this != null) {
                    if (obj != null) {
                        int a = this._tag;
                        int b = obj._tag;
                        bool flag3 = a == b;
                        return flag3;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Any argument that is not an AddressSpace, including null, gives false before the
            /// typed comparison runs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override sealed bool Equals(object obj) {
                AddressSpace a = obj as AddressSpace;
                if (a != null) {
                    return this.Equals(a);
                }
                return false;
            }
        }

        /// <summary>
        /// Acts as a continuation for printf-style formatting. It receives the finished message and
        /// raises it as a plain Exception instead of returning a result.
        /// </summary>
        [Serializable]
        internal class ThrowingAddressParser : FSharpFunc<string, AddressSpace> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ThrowingAddressParser() {}

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override AddressSpace Invoke(string message) {
                throw new Exception(message);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class TypeQualifier {
            internal bool isVolatile;

            internal bool isConst;

            /// <summary>
            /// isConst and isVolatile are independent. The only combination the other members
            /// reject is both set, which Description and ToString turn into an exception.
            /// </summary>
            public TypeQualifier(bool isConst, bool isVolatile)
            {
                this.isConst = isConst;
                this.isVolatile = isVolatile;
            }

            public bool IsConst {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return this.isConst;
                }
            }

            /// <summary>
            /// Mutable means simply not const. A volatile qualifier is therefore also mutable.
            /// </summary>
            public bool IsMutable {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return !this.isConst;
                }
            }

            public bool IsVolatile {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return this.isVolatile;
                }
            }

            /// <summary>
            /// Returns None for the plain mutable, non-volatile case. Returns Some text for
            /// volatile-only and for const-only, and throws for const plus volatile.
            /// </summary>
            public FSharpOption<string> Description {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    bool a = !this.isConst;
                    bool b = this.isVolatile;
                    // This branch covers the non-const cases: volatile gives a string, and plain
                    // mutable gives None (null).
                    if (a) {
                        if (b) {
                            return FSharpOption<string>.Some(Resources2.StringTable.GetString2(274052));
                        }
                        return null;
                    }
                    // Const combined with volatile is rejected here with an exception instead of a
                    // description.
                    if (b) {
                        throw new Exception(Resources2.StringTable.GetString2(274072));
                    }
                    return FSharpOption<string>.Some(Resources2.StringTable.GetString2(274154));
                }
            }

            /// <summary>
            /// Follows the same four-way split as Description, but plain mutable also gets a
            /// string. Const plus volatile throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() {
                bool a = !this.isConst;
                bool b = this.isVolatile;
                if (a) {
                    if (b) {
                        return Resources2.StringTable.GetString2(274168);
                    }
                    return Resources2.StringTable.GetString2(274188);
                }
                if (b) {
                    throw new Exception(Resources2.StringTable.GetString2(274206));
                }
                return Resources2.StringTable.GetString2(274288);
            }

            /// <summary>
            /// bool.GetHashCode returns 1 for true and 0 for false, so the XOR is 0 or 1. For
            /// example, Const (true,false) and Volatile (false,true) both hash to 1. A mutable
            /// non-volatile qualifier (false,false) hashes to 0, as does const plus volatile.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int GetHashCode() {
                int num = this.isConst.GetHashCode();
                return num ^ this.isVolatile.GetHashCode();
            }

            /// <summary>
            /// Equality compares both flags. It is needed because Const, Mutable and Volatile build
            /// a new instance on every access, so reference equality between two reads would fail.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Equals(object that) {
                TypeQualifier a = that as TypeQualifier;
                if (a != null) {
                    TypeQualifier a2 = a;
                    if (this.isConst == a2.isConst) {
                        return this.isVolatile == a2.isVolatile;
                    }
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Each read allocates a fresh qualifier. Compare the result with Equals, not with ==.
            /// </summary>
            public static TypeQualifier Const {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return new TypeQualifier(true, false);
                }
            }

            public static TypeQualifier Mutable {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return new TypeQualifier(false, false);
                }
            }

            public static TypeQualifier Volatile {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return new TypeQualifier(false, true);
                }
            }
        }

        /// <summary>
        /// A continuation that turns a formatted message into a failure. It is typed to return a
        /// three-way Unit choice so it can stand in where such a choice is expected.
        /// </summary>
        [Serializable]
        internal class FailingChoiceFunction : FSharpFunc<string, FSharpChoice<Unit, Unit, Unit>> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FailingChoiceFunction() {}

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpChoice<Unit, Unit, Unit> Invoke(string message) {
                // Operators.FailWith throws an Exception carrying the message, so this never
                // returns.
                return Operators.FailWith<FSharpChoice<Unit, Unit, Unit>>(message);
            }
        }

        /// <summary>
        /// A two-case union, Single (tag 0) and Double (tag 1). Equality, hashing and ordering are
        /// all decided by the tag alone.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class FloatingPointKind : IEquatable<FloatingPointKind>, IComparable<FloatingPointKind>, IStructuralEquatable, IStructuralComparable, IComparable {
            /// <summary>
            /// These constants match the values stored in _tag and returned by Tag.
            /// </summary>
            public static class Tags {
                public const int Single = 0;
                public const int Double = 1;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Shared instances for the two cases are created once in the static constructor, so
            /// Single and Double always return the same object.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly FloatingPointKind _unique_Single;

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FloatingPointKind Single {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return FloatingPointKind._unique_Single;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsSingle {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get {
                    return this.Tag == 0;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly FloatingPointKind _unique_Double;

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static FloatingPointKind Double {
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return FloatingPointKind._unique_Double;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsDouble {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get {
                    return this.Tag == 1;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [DebuggerNonUserCode]
                get {
                    return this._tag;
                }
            }

            /// <summary>
            /// Supplies the debugger display text by formatting this value with the table format
            /// string.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal object __DebugDisplay() {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<FloatingPointKind, string>>(new PrintfFormat<FSharpFunc<FloatingPointKind, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(274302))).Invoke(this);
            }

            /// <summary>
            /// Orders by tag difference. For example, Single compared to Double gives 0 - 1 = -1,
            /// so Single sorts first. A non-null value compares greater than null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(FloatingPointKind obj) {
                if (this != null) {
                    if (obj != null) {
                        int a = this._tag;
                        int b = obj._tag;
                        if (a == b) {
                            return 0;
                        }
                        return a - b;
                    }
                    return 1;
                }
                if (obj != null) {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// The cast throws InvalidCastException for an argument that is not a
            /// FloatingPointKind.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj) {
                return this.CompareTo((FloatingPointKind)obj);
            }

            /// <summary>
            /// Ignores comp and orders by tag exactly as the typed CompareTo does.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, IComparer comp) {
                FloatingPointKind a = (FloatingPointKind)obj;
                if (this != null) {
                    if (a != null) {
                        int num = this._tag;
                        int tag = a._tag;
                        if (num == tag) {
                            return 0;
                        }
                        return num - tag;
                    }
                    return 1;
                }
                if (a != null) {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// The hash is the case number, 0 for Single and 1 for Double, so it agrees with tag
            /// equality.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp) {
                if (this != null) {
                    int num = 0;
                    if (this.Tag == 0) {
                        num = 0;
                        return num;
                    }
                    num = 1;
                    return num;
                }
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override sealed int GetHashCode() {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Ignores comp. A non-FloatingPointKind argument gives false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp) {
                if (this != null) {
                    FloatingPointKind a = obj as FloatingPointKind;
                    if (a != null) {
                        return this._tag == a._tag;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Tag 1 (Double) gets one table string, and every other tag falls back to the Single
            /// text.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() {
                if (this.Tag == 1) {
                    return Resources2.StringTable.GetString2(274318);
                }
                return Resources2.StringTable.GetString2(274334);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(FloatingPointKind obj) {
                if (this != null) {
                    if (obj != null) {
                        int a = this._tag;
                        int b = obj._tag;
                        bool flag3 = a == b;
                        return flag3;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Null or foreign types give false. Otherwise the check defers to the tag comparison.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override sealed bool Equals(object obj) {
                FloatingPointKind a = obj as FloatingPointKind;
                if (a != null) {
                    return this.Equals(a);
                }
                return false;
            }

            /// <summary>
            /// Only the static constructor in this file calls this. Because equality goes by tag,
            /// any extra instance with the same tag still equals the shared one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal FloatingPointKind(int _tag) {
                this._tag = _tag;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static FloatingPointKind() {
                FloatingPointKind._unique_Single = new FloatingPointKind(0);
                FloatingPointKind._unique_Double = new FloatingPointKind(1);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class QuotationSourceLocation : IEquatable<QuotationSourceLocation>, IComparable<QuotationSourceLocation>, IStructuralEquatable, IStructuralComparable, IComparable {
            /// <summary>
            /// sourceFile and the four line/column fields describe one span. All five take part in
            /// equality, hashing and ordering.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string sourceFile;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int beginLineNumber;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int beginColumnNumber;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int endLineNumber;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int endColumnNumber;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string FilePath {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return this.sourceFile;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int BeginLine {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return this.beginLineNumber;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int BeginColumn {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return this.beginColumnNumber;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public int EndLine {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return this.endLineNumber;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public int EndColumn {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return this.endColumnNumber;
                }
            }

            /// <summary>
            /// Stores the values as given. Nothing checks that begin comes before end or that the
            /// path is non-null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuotationSourceLocation(string filePath, int beginLine, int beginColumn, int endLine, int endColumn) {
                this.sourceFile = filePath;
                this.beginLineNumber = beginLine;
                this.beginColumnNumber = beginColumn;
                this.endLineNumber = endLine;
                this.endColumnNumber = endColumn;
            }

            /// <summary>
            /// Orders first by ordinal comparison of the file path, so files sort by character
            /// code. Common.CompareSourceLocations breaks ties on the same file, and a non-null
            /// location sorts after null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(QuotationSourceLocation obj) {
                if (this != null) {
                    if (obj != null) {
                        int a = string.CompareOrdinal(this.sourceFile, obj.sourceFile);
                        if (a < 0) {
                            return a;
                        }
                        if (a > 0) {
                            return a;
                        }
                        return Common.CompareSourceLocations(this, obj, null);
                    }
                    return 1;
                }
                if (obj != null) {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// The cast throws InvalidCastException for an argument of another type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj) {
                return this.CompareTo((QuotationSourceLocation)obj);
            }

            /// <summary>
            /// Uses the same file-first ordering but breaks ties with
            /// Common.CompareSourceLocationsFast. The comp argument is not passed on; null goes in
            /// its place.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, IComparer comp) {
                QuotationSourceLocation a = (QuotationSourceLocation)obj;
                if (this != null) {
                    if (a != null) {
                        int a2 = string.CompareOrdinal(this.sourceFile, a.sourceFile);
                        if (a2 < 0) {
                            return a2;
                        }
                        if (a2 > 0) {
                            return a2;
                        }
                        return Common.CompareSourceLocationsFast(this, a, null);
                    }
                    return 1;
                }
                if (a != null) {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// Folds the fields in the order end column, end line, begin column, begin line, then
            /// the file path. Each step adds -1640531527 plus the shifted previous value plus the
            /// field. For example, with endColumn 5, the first step from 0 gives -1640531527 + 5 =
            /// -1640531522. A null path contributes 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp) {
                if (this != null) {
                    int num = 0;
                    num = -1640531527 + (((num << 6) + (num >> 2)) + this.endColumnNumber);
                    num = -1640531527 + (((num << 6) + (num >> 2)) + this.endLineNumber);
                    num = -1640531527 + (((num << 6) + (num >> 2)) + this.beginColumnNumber);
                    num = -1640531527 + (((num << 6) + (num >> 2)) + this.beginLineNumber);
                    int a = -1640531527;
                    string a_ = this.sourceFile;
                    int b;
                    if (a_ != null) {
                        b = a_.GetHashCode();
                    } else {
                        b = 0;
                    }
                    num = a + (b + ((num << 6) + (num >> 2)));
                    return num;
                }
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override sealed int GetHashCode() {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Requires an identical path, using static string.Equals so nulls match each other,
            /// and all four numeric fields equal. comp is ignored.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp) {
                if (this != null) {
                    QuotationSourceLocation a = (obj as QuotationSourceLocation);
                    if (a != null&&(string.Equals(this.sourceFile, a.sourceFile)&&this.beginLineNumber == a.beginLineNumber&&this.beginColumnNumber == a.beginColumnNumber&&this.endLineNumber == a.endLineNumber)) {
                        return this.endColumnNumber == a.endColumnNumber;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Keeps only the last path segment, for example "/src/k.fs" becomes "k.fs". A null
            /// path yields null.
            /// </summary>
            public string FileName {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return Path.GetFileName(this.sourceFile);
                }
            }

            /// <summary>
            /// Builds a curried five-argument formatter from the table format.
            /// QuotationLocationFormatter wraps it, and InvokeFast applies the path and the four
            /// numbers in field order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() {
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>, Unit, string, string, Tuple<string, int, int, int, int>>(Resources2.StringTable.GetString2(274350)));
                return FSharpFunc<string, int>.InvokeFast<int, int, int, string>(new Common.QuotationLocationFormatter(format), this.sourceFile, this.beginLineNumber, this.beginColumnNumber, this.endLineNumber, this.endColumnNumber);
            }

            /// <summary>
            /// Scans the expression's custom attributes in order. Returns the first location that
            /// QuotationLocationExtractor yields, or None if none of them produce one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static FSharpOption<QuotationSourceLocation> TryGet(FSharpExpr expr) {
                return ListModule.TryPick<FSharpExpr, QuotationSourceLocation>(new Common.QuotationLocationExtractor(), expr.CustomAttributes);
            }

            /// <summary>
            /// Same field-by-field test as the comparer-based Equals. Two null references count as
            /// equal, and null against non-null does not.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(QuotationSourceLocation obj) {
                if (this != null) {
                    if (obj != null&&(string.Equals(this.sourceFile, obj.sourceFile)&&this.beginLineNumber == obj.beginLineNumber&&this.beginColumnNumber == obj.beginColumnNumber&&this.endLineNumber == obj.endLineNumber)) {
                        return this.endColumnNumber == obj.endColumnNumber;
                    }
                    return false;
                }
                return obj == null;
            }
        }
    }
}
