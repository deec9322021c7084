/*
 * Builds an in-memory tree from an XmlReader and reads typed attribute values from it, falling
 * back to the caller's default. Also defines a record of a source file path with begin and end
 * line and column, used to tag expressions in F# quotations. XmlTreeNode.ReadTree walks the reader
 * once, keeping a stack of open elements so each new element becomes a child of the innermost
 * unclosed one. The GetAttribute overloads parse values out of the resulting attribute tables.
 * QuotationSourceLocation compares, hashes and tests equality from its five fields, and TryGet
 * picks the first location out of an expression's custom attributes.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Licensing;

namespace Licensing {
    /// <summary>
    /// Children and attributes stay null until first read through ChildNodes or Attributes, so code
    /// that touches the raw fields must handle null, as HasChildren, FirstChild, LastChild,
    /// FindChildrenByName and GetAttribute do.
    /// </summary>
    class XmlTreeNode {
        internal string Name;

        /// <summary>
        /// Holds XmlTreeNode items in document order; null until ChildNodes is first read.
        /// </summary>
        internal ArrayList children;

        /// <summary>
        /// Maps each attribute's local name to its string value; null until Attributes is first
        /// read.
        /// </summary>
        internal Hashtable attributes;

        internal XmlTreeNode() { }

        /// <summary>
        /// Returns null for the unnamed root produced by ReadTree.
        /// </summary>
        public override string ToString() {
            return this.Name;
        }

        internal bool HasChildren {
            get {
                if (this.children != null) {
                    return children.Count > 0;
                } else
                    return false;
            }
        }

        internal ArrayList ChildNodes {
            get {
                if (this.children == null)
                    this.children = new ArrayList();
                return this.children;
            }
        }

        /// <summary>
        /// Uses an as-cast, so a list entry that is not an XmlTreeNode yields null instead of
        /// throwing.
        /// </summary>
        internal XmlTreeNode FirstChild {
            get {
                if (this.children == null || this.children.Count < 1)
                    return null;
                else
                    return this.children[0] as XmlTreeNode;
            }
        }

        internal XmlTreeNode LastChild {
            get {
                if (this.children == null || this.children.Count < 1)
                    return null;
                else
                    return this.children[this.children.Count - 1] as XmlTreeNode;
            }
        }

        internal Hashtable Attributes {
            get {
                if (this.attributes == null)
                    this.attributes = new Hashtable();
                return attributes;
            }
        }

        /// <summary>
        /// Returns an unnamed root whose children are the top-level elements. Only Element and
        /// EndElement are handled, so text, comments and other node kinds are dropped. Example:
        /// &lt;r&gt;&lt;a/&gt;&lt;b&gt;&lt;/b&gt;&lt;/r&gt; pushes r, adds a to r without pushing
        /// it, adds b to r and pushes it, then &lt;/b&gt; pops b and &lt;/r&gt; pops r, leaving
        /// only the root.
        /// </summary>
        internal static XmlTreeNode ReadTree(System.Xml.XmlReader reader) {
            ArrayList stack;
            stack = new ArrayList();
            // Seeding the stack with the root gives the first element a parent, and stack[0] is
            // what the method returns.
            stack.Add(new XmlTreeNode());
            while (reader.Read()) {
                bool isEmpty;
                XmlTreeNode node, parent;
                System.Xml.XmlNodeType nodeType = reader.NodeType;
                switch (nodeType) {
                case System.Xml.XmlNodeType.Element:
                    // IsEmptyElement must be read before moving onto the attributes, because
                    // afterwards the reader sits on an attribute node and the flag no longer
                    // describes the element.
                    isEmpty = reader.IsEmptyElement;
                    node = new XmlTreeNode();
                    node.Name = reader.Name;
                    if (reader.HasAttributes) {
                        reader.MoveToFirstAttribute();
                        // Hashtable.Add throws on a repeated key, so two attributes sharing a
                        // local name under different prefixes end the read with an
                        // ArgumentException.
                        node.Attributes.Add(reader.LocalName, reader.Value);
                        while (reader.MoveToNextAttribute()) {
                            node.Attributes.Add(reader.LocalName, reader.Value);
                        }
                    }
                    parent = stack[stack.Count - 1] as XmlTreeNode;
                    parent.ChildNodes.Add(node);
                    // A self-closing element produces no EndElement, so pushing it would leave it
                    // open and misplace every later sibling.
                    if (!isEmpty)
                        stack.Add(node);
                    break;
                case System.Xml.XmlNodeType.EndElement:
                    // Pops the innermost open element so the next element attaches to its parent.
                    stack.RemoveAt(stack.Count - 1);
                    break;
                }
            }
            return stack[0] as XmlTreeNode;
        }

        /// <summary>
        /// Looks only at direct children and matches Name exactly and case-sensitively, prefix
        /// included. Returns an empty list, never null, when there are no children or no match.
        /// </summary>
        internal ArrayList FindChildrenByName(string name) {
            ArrayList result;
            result = new ArrayList();
            if (this.children == null) {
                return result;
            }
            foreach (XmlTreeNode child in this.children) {
                if (child.Name == name) {
                    result.Add(child);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the default when there is no attribute table, the key is absent, or parsing
        /// throws for format or overflow, since every exception is swallowed. Example: "42" gives
        /// 42, while "4.2" or "abc" gives the default.
        /// </summary>
        internal int GetAttribute(string name, int defaultValue) {
            int result;
            result = defaultValue;
            try {
                if (this.attributes != null) {
                    object value;
                    value = attributes[name];
                    if (value != null) {
                        // The invariant number format keeps parsing independent of the current
                        // thread culture.
                        result = int.Parse((string)value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
            }
            catch {
            }
            return result;
        }

        /// <summary>
        /// Same lookup and fallback as the int overload, widened to long, so values beyond the int
        /// range parse here instead of falling back.
        /// </summary>
        internal long GetAttribute(string name, long defaultValue) {
            long result;
            result = defaultValue;
            try {
                if (this.attributes != null) {
                    object value;
                    value = attributes[name];
                    if (value != null) {
                        result = long.Parse((string)value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
            }
            catch {
            }
            return result;
        }

        /// <summary>
        /// Parsing uses the invariant format, so "1.5" reads as 1.5 whatever the machine culture.
        /// </summary>
        internal float GetAttribute(string name, float defaultValue) {
            float result;
            result = defaultValue;
            try {
                if (this.attributes != null) {
                    object value;
                    value = attributes[name];
                    if (value != null) {
                        result = float.Parse((string)value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    }
                }
            }
            catch {
            }
            return result;
        }

        /// <summary>
        /// The attribute holds a raw tick count, not a formatted date. Example: "0" gives
        /// DateTime.MinValue. A tick count outside the DateTime range makes the constructor throw,
        /// and the caught exception leaves the default.
        /// </summary>
        internal DateTime GetAttribute(string name, DateTime defaultValue) {
            DateTime result;
            result = defaultValue;
            try {
                if (this.attributes != null) {
                    object value;
                    value = attributes[name];
                    if (value != null) {
                        long ticks;
                        ticks = long.Parse((string)value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                        result = new DateTime(ticks);
                    }
                }
            }
            catch {
            }
            return result;
        }

        /// <summary>
        /// bool.Parse accepts "true" or "false" in any letter case with surrounding whitespace.
        /// Values such as "1" or "yes" throw, so the default is returned.
        /// </summary>
        internal bool GetAttribute(string name, bool defaultValue) {
            bool result;
            result = defaultValue;
            try {
                if (this.attributes != null) {
                    object value;
                    value = attributes[name];
                    if (value != null) {
                        result = bool.Parse((string)value);
                    }
                }
            }
            catch {
            }
            return result;
        }

        /// <summary>
        /// Values stored by ReadTree are strings, so this only falls back to the default when the
        /// table or key is missing.
        /// </summary>
        internal string GetAttribute(string name, string defaultValue) {
            string result;
            result = defaultValue;
            try {
                if (this.attributes != null) {
                    object value;
                    value = attributes[name];
                    if (value != null) {
                        result = (string)value;
                    }
                }
            }
            catch {
            }
            return result;
        }
    }
}


namespace Alea {
    /// <summary>A source code location attached to expressions in F# quotations</summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class QuotationSourceLocation : IEquatable<QuotationSourceLocation>, IStructuralEquatable, IComparable<QuotationSourceLocation>, IComparable, IStructuralComparable {
        /// <summary>
        /// These five fields back the read-only properties. The Field indices 0 to 4 in the
        /// CompilationMapping attributes record their order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string sourceFile;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int startLine;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int startColumn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int finishLine;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int finishColumn;

        ///<summary>Construct a QuotationSourceLocation from a file name and line and column starting and end positions</summary>
        public QuotationSourceLocation(string filePath, int beginLine, int beginColumn, int endLine, int endColumn) {
            // Values are stored as given. Nothing checks that the begin position precedes the end
            // or that positions are non-negative.
            this.sourceFile = filePath;
            this.startLine = beginLine;
            this.startColumn = beginColumn;
            this.finishLine = endLine;
            this.finishColumn = endColumn;
        }

        /// <summary>The path to the source code associated with an expression in an F# quotation</summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string FilePath {
            get {
                return this.sourceFile;
            }
        }

        /// <summary>The line on which text associated with an expression in an F# quotation begins</summary>
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int BeginLine {
            get {
                return this.startLine;
            }
        }

        /// <summary>The column at which text associated with an expression in an F# quotation begins</summary>
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public int BeginColumn {
            get {
                return this.startColumn;
            }
        }

        /// <summary>The line on which text associated with an expression in an F# quotation ends</summary>
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public int EndLine {
            get {
                return this.finishLine;
            }
        }

        /// <summary>The column at which text associated with an expression in an F# quotation ends</summary>
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public int EndColumn {
            get {
                return this.finishColumn;
            }
        }

        /// <summary>
        /// Paths are compared first with ordinal, case-sensitive ordering. If that result lies
        /// outside two bounds read from EmbeddedData it is returned as is; otherwise both objects
        /// pass to SourceComparers.CompareSourceLocations. The null branches return further stored
        /// values.
        /// </summary>
        public int CompareTo(QuotationSourceLocation obj) {
            if (this != null) {
                if (obj != null) {
                    int num;
                    IComparer comp;
                    comp = LanguagePrimitives.GenericComparer;
                    num = string.CompareOrdinal(this.sourceFile, obj.sourceFile);
                    if (num < EmbeddedData.ReadInt32(1084)) {
                        return num;
                    }
                    if (num > EmbeddedData.ReadInt32(1088)) {
                        return num;
                    }
                    return SourceComparers.CompareSourceLocations(this, obj, null);
                }
                return EmbeddedData.ReadInt32(1092);
            }
            if (obj != null) {
                return EmbeddedData.ReadInt32(1096);
            }
            return EmbeddedData.ReadInt32(1100);
        }

        /// <summary>
        /// A direct cast, so an argument of another type throws InvalidCastException, while null
        /// casts to null and reaches the null branch.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((QuotationSourceLocation)obj);
        }

        /// <summary>
        /// Follows the same steps as the typed CompareTo but ignores comp and hands ties to
        /// CompareSourceLocationsFallback. An argument of another type throws InvalidCastException
        /// at the cast.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
            QuotationSourceLocation quotationSourceLocation;
            quotationSourceLocation = (QuotationSourceLocation)obj;
            if (this != null) {
                if (quotationSourceLocation != null) {
                    int num;
                    num = string.CompareOrdinal(this.sourceFile, quotationSourceLocation.sourceFile);
                    if (num < EmbeddedData.ReadInt32(1104)) {
                        return num;
                    }
                    if (num > EmbeddedData.ReadInt32(1108)) {
                        return num;
                    }
                    return SourceComparers.CompareSourceLocationsFallback(this, quotationSourceLocation, null);
                }
                return EmbeddedData.ReadInt32(1112);
            }
            if (quotationSourceLocation != null) {
                return EmbeddedData.ReadInt32(1116);
            }
            return EmbeddedData.ReadInt32(1120);
        }

        /// <summary>
        /// Folds the fields in the order finishColumn, finishLine, startColumn, startLine, then the
        /// file hash. Each step adds a stored constant and the field to the running value shifted
        /// left plus shifted right. The comp argument is never used.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if (this != null) {
                int num;
                num = EmbeddedData.ReadInt32(1124);
                // In the default unchecked context these additions and shifts wrap on overflow
                // rather than throwing.
                num = EmbeddedData.ReadInt32(1128) + (this.finishColumn + ((num << EmbeddedData.ReadInt32(1132)) + (num >> EmbeddedData.ReadInt32(1136))));
                num = EmbeddedData.ReadInt32(1140) + (this.finishLine + ((num << EmbeddedData.ReadInt32(1144)) + (num >> EmbeddedData.ReadInt32(1148))));
                num = EmbeddedData.ReadInt32(1152) + (this.startColumn + ((num << EmbeddedData.ReadInt32(1156)) + (num >> EmbeddedData.ReadInt32(1160))));
                num = EmbeddedData.ReadInt32(1164) + (this.startLine + ((num << EmbeddedData.ReadInt32(1168)) + (num >> EmbeddedData.ReadInt32(1172))));
                int seed = EmbeddedData.ReadInt32(1176);
                string file = this.sourceFile;
                int fileHash;
                if (file != null) {
                    // Equality compares sourceFile with ordinal string.Equals, so equal locations
                    // produce equal file hashes. On runtimes that randomize string hashing, the
                    // result can differ between processes and should not be persisted.
                    fileHash = file.GetHashCode();
                } else {
                    fileHash = EmbeddedData.ReadInt32(1180);
                }
                num = seed + (fileHash + ((num << EmbeddedData.ReadInt32(1184)) + (num >> EmbeddedData.ReadInt32(1188))));
                return num;
            }
            return EmbeddedData.ReadInt32(1192);
        }

        public override sealed int GetHashCode() {
            // Routes the plain hash through the structural overload so both give the same value.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Tests the fields in the same order as the typed Equals and stops at the first mismatch.
        /// comp is ignored, and an object of another type reaches a stored result.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
            QuotationSourceLocation quotationSourceLocation;
            if (this != null) {
                quotationSourceLocation = obj as QuotationSourceLocation;
                if (quotationSourceLocation != null) {
                    // Static string.Equals is ordinal and case-sensitive, and treats two null
                    // paths as equal.
                    if (string.Equals(this.sourceFile, quotationSourceLocation.sourceFile)) {
                        if (this.startLine == quotationSourceLocation.startLine) {
                            if (this.startColumn == quotationSourceLocation.startColumn) {
                                if (this.finishLine == quotationSourceLocation.finishLine) {
                                    return this.finishColumn == quotationSourceLocation.finishColumn;
                                }
                                return EmbeddedData.ReadInt32(1196) != 0;
                            }
                            return EmbeddedData.ReadInt32(1200) != 0;
                        }
                        return EmbeddedData.ReadInt32(1204) != 0;
                    }
                    return EmbeddedData.ReadInt32(1208) != 0;
                }
                return EmbeddedData.ReadInt32(1212) != 0;
            }
            return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(1216);
        }

        /// <summary>An abbreviated form of the source file name</summary>
        public string FileName {
            get {
                // Strips directories from the path. Example: "src/Lib/Foo.fs" gives "Foo.fs". A
                // null path gives null.
                return System.IO.Path.GetFileName(this.sourceFile);
            }
        }

        ///<summary>Format the location as a string, with the full path or an abbreviated file name</summary>
        public string ToString(bool verbose) {
            // verbose chooses the full path; otherwise only the file name is used, matching
            // FileName.
            string text;
            if (verbose) {
                text = this.sourceFile;
            } else {
                text = System.IO.Path.GetFileName(this.sourceFile);
            }
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> format;
            // Turns the pooled format string into a curried function that takes the file text and
            // four ints, paired with a continuation object from SourceComparers.
            format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>>(
                new SourceComparers.SourceLocationFormatIdentity(),
                new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>, Unit, string, string, Tuple<string, int, int, int, int>>(StringPool.ReadString(2859)));
            // InvokeFast supplies all five arguments in one call instead of five nested Invoke
            // steps, in the order text, startLine, startColumn, finishLine, finishColumn.
            return FSharpFunc<string, int>.InvokeFast<int, int, int, string>(
                new SourceComparers.StringInt4ToStringWrapper(format),
                text, this.startLine, this.startColumn, this.finishLine, this.finishColumn);
        }

        public override string ToString() {
            // The verbosity flag for the parameterless form comes from a stored value.
            return this.ToString(EmbeddedData.ReadInt32(1220) != 0);
        }

        public static FSharpOption<QuotationSourceLocation> TryGet(FSharpExpr expr) {
            // TryPick returns Some for the first custom attribute the extractor matches, or None
            // when none match or the list is empty. A null expr throws when CustomAttributes is
            // read.
            return ListModule.TryPick<FSharpExpr, QuotationSourceLocation>(new SourceComparers.SourceLocationPatternExtractor(), expr.CustomAttributes);
        }

        /// <summary>
        /// Compares the same fields in the same order as the structural Equals, so both overloads
        /// agree for two locations.
        /// </summary>
        public bool Equals(QuotationSourceLocation obj) {
            if (this != null) {
                if (obj != null) {
                    if (string.Equals(this.sourceFile, obj.sourceFile)) {
                        if (this.startLine == obj.startLine) {
                            if (this.startColumn == obj.startColumn) {
                                if (this.finishLine == obj.finishLine) {
                                    return this.finishColumn == obj.finishColumn;
                                }
                                return EmbeddedData.ReadInt32(1224) != 0;
                            }
                            return EmbeddedData.ReadInt32(1228) != 0;
                        }
                        return EmbeddedData.ReadInt32(1232) != 0;
                    }
                    return EmbeddedData.ReadInt32(1236) != 0;
                }
                return EmbeddedData.ReadInt32(1240) != 0;
            }
            return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(1244);
        }

        public override sealed bool Equals(object obj) {
            QuotationSourceLocation quotationSourceLocation;
            quotationSourceLocation = obj as QuotationSourceLocation;
            // Null and objects of other types skip the field comparison and take the stored
            // result.
            if (quotationSourceLocation != null) {
                return this.Equals(quotationSourceLocation);
            }
            return EmbeddedData.ReadInt32(1248) != 0;
        }
    }

}
