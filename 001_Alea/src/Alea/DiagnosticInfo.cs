/*
 * Defines a closed set of three diagnostic levels. Each level is one shared instance, created once
 * in a static field and told apart only by an integer tag. Callers get a level through the static
 * DebugInfo, LineInfo or NoInfo properties. They then test it with the Is properties, or ask what
 * it implies through NeedDebugInfo and NeedLineInfo, where the debug level also implies line
 * information. Equality, hashing and ordering look only at the tag, so values with the same case
 * are equal and order follows the tag numbers 0, 1, 2.
 */
namespace Alea {
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.FSharp.Core;
    [Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto), DebuggerDisplay("{DebugDisplay(),nq}"), CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class DiagnosticInfo : IEquatable<DiagnosticInfo>, IStructuralEquatable, IComparable<DiagnosticInfo>, IComparable, IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly internal int _tag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly internal static DiagnosticInfo DebugInfoCase = new DiagnosticInfo(0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly internal static DiagnosticInfo LineInfoCase = new DiagnosticInfo(1);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly internal static DiagnosticInfo NoInfoCase = new DiagnosticInfo(2);
        [DebuggerNonUserCode()]
        internal DiagnosticInfo(int tag) {
            this._tag = tag;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        public static DiagnosticInfo DebugInfo {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get {
                {
                    return DiagnosticInfo.DebugInfoCase;
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        public bool IsDebugInfo {
            [DebuggerNonUserCode()]
            get {
                {
                    // Compares through Tag rather than by reference, so any instance holding tag 0
                    // reports as DebugInfo, not only the shared field.
                    return this.Tag == Tags.DebugInfo;
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        public static DiagnosticInfo LineInfo {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get {
                {
                    return DiagnosticInfo.LineInfoCase;
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        public bool IsLineInfo {
            [DebuggerNonUserCode()]
            get {
                {
                    return this.Tag == Tags.LineInfo;
                }
            }
        }
        [DebuggerNonUserCode(), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static DiagnosticInfo NoInfo {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get {
                {
                    return DiagnosticInfo.NoInfoCase;
                }
            }
        }
        [DebuggerNonUserCode(), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNoInfo {
            [DebuggerNonUserCode()]
            get {
                {
                    return this.Tag == Tags.NoInfo;
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode()]
        public int Tag {
            [DebuggerNonUserCode()]
            get {
                {
                    return this._tag;
                }
            }
        }
        [SpecialName, DebuggerNonUserCode()]
        internal object DebugDisplay() {
            {
                // Formats the value with the F# %+A pattern; the DebuggerDisplay attribute on the
                // class calls this to show the case in the debugger.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DiagnosticInfo, string>>(new PrintfFormat<FSharpFunc<DiagnosticInfo, string>, Unit, string, string, string>("%+A")).Invoke(this);
            }
        }
        /// <summary>
        /// Orders by tag, so DebugInfo sorts before LineInfo and LineInfo before NoInfo; a null
        /// argument sorts before any instance.
        /// </summary>
        public int CompareTo(DiagnosticInfo obj) {
            {
                if (!object.ReferenceEquals(this, null)) {
                    if (!object.ReferenceEquals(obj, null)) {
                        {
                            int a = this._tag;
                            int b = obj._tag;
                            if (a == b) {
                                return 0;
                            }
                            else {
                                // The result is the tag difference rather than -1 or 1: comparing
                                // DebugInfo (0) with NoInfo (2) returns -2, so callers should test
                                // only the sign.
                                return a - b;
                            }
                        }
                    }
                    else {
                        return 1;
                    }
                }
                else {
                    if (!object.ReferenceEquals(obj, null)) {
                        return -1;
                    }
                    else {
                        return 0;
                    }
                }
            }
        }
        public int CompareTo(object obj) {
            // The cast throws InvalidCastException when obj is some other type; a null obj passes
            // the cast and the typed overload returns 1.
            return CompareTo((DiagnosticInfo)obj);
        }
        /// <summary>
        /// Same ordering as CompareTo(DiagnosticInfo); comp is never consulted because the tag is a
        /// plain int.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
            DiagnosticInfo a = (DiagnosticInfo)obj;
            {
                if (!object.ReferenceEquals(this, null)) {
                    if (!object.ReferenceEquals((DiagnosticInfo)obj, null)) {
                        {
                            int b = this._tag;
                            int c = a._tag;
                            if (b == c) {
                                return 0;
                            }
                            else {
                                return b - c;
                            }
                        }
                    }
                    else {
                        return 1;
                    }
                }
                else {
                    if (!object.ReferenceEquals((DiagnosticInfo)obj, null)) {
                        return -1;
                    }
                    else {
                        return 0;
                    }
                }
            }
        }
        /// <summary>
        /// The hash equals the tag (0, 1 or 2) and comp is ignored, which stays consistent with
        /// equality because equal values share a tag.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if (!object.ReferenceEquals(this, null)) {
                switch (this.Tag) {
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                    default:
                        return 0;
                }
            }
            else {
                return 0;
            }
        }
        public override int GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Two values are equal exactly when their tags match; an obj of another type, or null,
        /// gives false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
            if (!object.ReferenceEquals(this, null)) {
                DiagnosticInfo a = obj as DiagnosticInfo;
                if (!object.ReferenceEquals(a, null)) {
                    {
                        int b = this._tag;
                        int c = a._tag;
                        return b == c;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>The tag numbers of the three cases, for switches over Tag.</summary>
        public static class Tags {
            public const int DebugInfo = 0;
            public const int LineInfo = 1;
            public const int NoInfo = 2;
        }

        /// <summary>
        /// True only for the DebugInfo case, the most detailed level.
        /// </summary>
        public bool NeedDebugInfo {
            get {
                {
                    return this.Tag == Tags.DebugInfo;
                }
            }
        }
        /// <summary>
        /// Line information is needed at both the DebugInfo and LineInfo levels, so requesting
        /// debug info implies line info; NoInfo and any other tag give false.
        /// </summary>
        public bool NeedLineInfo {
            get {
                switch (this.Tag) {
                    case Tags.DebugInfo:
                        return true;
                    case Tags.LineInfo:
                        return true;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Typed equality behind IEquatable; it compares tags, not references, so it matches
        /// Equals(object, IEqualityComparer) case for case.
        /// </summary>
        public bool Equals(DiagnosticInfo obj) {
            if (!object.ReferenceEquals(this, null)) {
                if (!object.ReferenceEquals(obj, null)) {
                    {
                        int a = this._tag;
                        int b = obj._tag;
                        return a == b;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Objects that aren't a DiagnosticInfo, null included, are never equal; otherwise this
        /// defers to the typed Equals, which compares tags.
        /// </summary>
        public override bool Equals(object obj) {
            DiagnosticInfo a = obj as DiagnosticInfo;
            {
                if (!object.ReferenceEquals(a, null)) {
                    return this.Equals(a);
                }
                else {
                    return false;
                }
            }
        }
    }
}
