/*
 * Represents one of two linkage optimisation levels, O0 and O3, as an object carrying an integer
 * tag: 0 for O0 and 1 for O3. The O0 and O3 properties hand out two shared instances, and IsO0,
 * IsO3 and Int read the tag. Every equality, hash and comparison method works on the tag alone, so
 * two distinct objects with the same tag behave as one value.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Alea
{
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class LinkageOpt : IEquatable<LinkageOpt>, IStructuralEquatable, IComparable<LinkageOpt>, IComparable, IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LinkageOpt O0Case = new LinkageOpt(0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LinkageOpt O3Case = new LinkageOpt(1);

        /// <summary>
        /// Stores whatever tag it is given; the shared cases use only 0 and 1.
        /// </summary>
        [DebuggerNonUserCode]
        internal LinkageOpt(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static LinkageOpt O0
        {
            get
            {
                return LinkageOpt.O0Case;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsO0
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 0;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static LinkageOpt O3
        {
            get
            {
                return LinkageOpt.O3Case;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsO3
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 1;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return this._tag;
            }
        }

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay33()
        {
            // The debugger text comes from F#'s %+A format of this value.
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LinkageOpt, string>>(new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<LinkageOpt, string>, Unit, string, string, string>("%+A")).Invoke(this);
        }

        public int CompareTo(LinkageOpt obj)
        {
            if (this == null)
                return !(obj == null) ? -1 : 0;
            if (obj == null)
                return 1;
            // Switches on the difference of the two tags. Equal tags give 0; otherwise the result
            // is this tag minus the other, so O3.CompareTo(O0) is 1 - 0 = 1 and O0.CompareTo(O3)
            // is -1. A null argument gives 1, which places null before either case.
            switch ((obj._tag - this._tag))
            {
                case 0:
                    return 0;
                default:
                    return this._tag - obj._tag;
            }
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for an object of another type; null passes the
            // cast and yields 1.
            return this.CompareTo((LinkageOpt) obj);
        }

        /// <summary>
        /// The comparer is never consulted, so the result matches CompareTo(LinkageOpt).
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            LinkageOpt linkageOpt = (LinkageOpt) obj;
            if (this == null)
                return !((LinkageOpt) obj == null) ? -1 : 0;
            if ((LinkageOpt) obj == null)
                return 1;
            switch ((linkageOpt._tag - this._tag))
            {
                case 0:
                    return 0;
                default:
                    return this._tag - linkageOpt._tag;
            }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
                return 0;
            // The tag is the hash, 0 for O0 and 1 for O3, which keeps the hash in step with
            // tag-only equality.
            return this._tag;
        }

        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this == null)
                return obj == null;
            // Null or an object of another type gives false; the comparer is not used.
            LinkageOpt linkageOpt = obj as LinkageOpt;
            if (linkageOpt != null)
            {
                return this._tag == linkageOpt._tag;
            }
            return false;
        }

        /// <summary>
        /// Gives the numeric optimisation level: 0 for O0 and 3 for O3.
        /// </summary>
        public int Int
        {
            get
            {
                // Any tag other than 0 yields 3.
                if (this.Tag == 0)
                    return 0;
                else
                    return 3;
            }
        }

        public bool Equals(LinkageOpt obj)
        {
            if (this == null)
                return obj == null;
            // A null argument gives false; two instances with the same tag are equal even when
            // they are different objects.
            if (obj == null)
                return false;
            return this._tag == obj._tag;
        }

        /// <summary>
        /// Anything that is not a LinkageOpt, null included, gives false; otherwise the call defers
        /// to the typed Equals.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            LinkageOpt linkageOpt = obj as LinkageOpt;
            if (linkageOpt != null)
                return this.Equals(linkageOpt);
            else
                return false;
        }
    }
}
