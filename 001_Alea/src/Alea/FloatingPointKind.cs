/*
 * Represents a choice between single and double precision as a two-case union. Each case is a
 * shared instance holding an integer tag, 0 for Single and 1 for Double, and callers get those
 * instances through the static Single and Double properties. Every comparison, equality and hash
 * member works from that tag alone, so two values with the same tag behave as the same case. The
 * Is properties and the Tags constants let callers test or switch on the case.
 */
namespace Alea
{
    /// <summary>
    /// Floating point kind.
    /// </summary>
    [global::System.Serializable]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class FloatingPointKind : global::System.IEquatable<global::Alea.FloatingPointKind>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.FloatingPointKind>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Case number read by every comparison, equality and hash member; the shared Single and
        /// Double instances set it to 0 and 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Shared instance returned by every read of Single, so two values obtained from that
        /// property are also the same reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Alea.FloatingPointKind SingleCase = new global::Alea.FloatingPointKind(0);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Alea.FloatingPointKind DoubleCase = new global::Alea.FloatingPointKind(1);

        /// <summary>
        /// Internal, so code outside the assembly gets values only from the Single and Double
        /// properties; the tag is stored exactly as given.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal FloatingPointKind(int tag)
        {
            this._tag = tag;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Alea.FloatingPointKind Single {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return global::Alea.FloatingPointKind.SingleCase;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsSingle {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == Tags.Single;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Alea.FloatingPointKind Double {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return global::Alea.FloatingPointKind.DoubleCase;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsDouble {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == Tags.Double;
            }
        }

        /// <summary>The tag numbers of the two cases, for switches over Tag.</summary>
        public static class Tags
        {
            public const int Single = 0;
            public const int Double = 1;
        }

        /// <summary>
        /// Exposes the stored case number so callers can switch on the Tags constants instead of
        /// calling IsSingle and IsDouble.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Tag {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._tag;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay9()
        {
            // Formats this value through FSharp.Core's printf machinery with the %A structured
            // format and returns the resulting string.
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.FloatingPointKind, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.FloatingPointKind, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%A")).Invoke(this);
        }

        /// <summary>
        /// Orders by tag difference, so Single sorts before Double: Single.CompareTo(Double) gives
        /// 0 - 1 = -1, and the reverse gives 1. A null argument sorts before any instance, giving
        /// 1.
        /// </summary>
        public int CompareTo(global::Alea.FloatingPointKind obj)
        {
            if (this == null)
            {
                return obj != null ? -1 : 0;
            }
            else
            {
                if (obj == null)
                {
                    return 1;
                }
                else
                {
                    int a = this._tag;
                    int b = obj._tag;
                    return a != b ? a - b : 0;
                }
            }
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for an object of another type, while a null
            // object passes through as a null argument and yields 1.
            return this.CompareTo((global::Alea.FloatingPointKind)obj);
        }

        /// <summary>
        /// Same ordering as the typed CompareTo; the comparer argument is not consulted, because
        /// the tag is a plain integer.
        /// </summary>
        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            global::Alea.FloatingPointKind a = (global::Alea.FloatingPointKind)obj;
            if (this == null)
            {
                return a != null ? -1 : 0;
            }
            else
            {
                if (a == null)
                {
                    return 1;
                }
                else
                {
                    int b = this._tag;
                    int c = a._tag;
                    return b != c ? b - c : 0;
                }
            }
        }

        /// <summary>
        /// Hash is 0 for tag 0 and 1 for any other tag, which keeps it consistent with Equals,
        /// since Equals also compares only tags; the comparer argument is unused.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            if (this == null)
            {
                return 0;
            }
            else
            {
                int a = 0;
                if (this.Tag != 0)
                {
                    a = 1;
                    return a;
                }

                a = 0;
                return a;
            }
        }

        /// <summary>
        /// Delegates to the comparer overload with FSharp.Core's generic equality comparer, which
        /// that overload ignores, so the result is the same tag-based hash.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Returns false for null or for any object that is not a FloatingPointKind; otherwise the
        /// two are equal exactly when their tags match.
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            if (this == null)
            {
                return obj == null;
            }
            else
            {
                global::Alea.FloatingPointKind a = obj as global::Alea.FloatingPointKind;
                if (a != null)
                {
                    int b = this._tag;
                    int c = a._tag;
                    return b == c;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Only tag 0 prints as Single; every other tag falls to the Double branch.
        /// </summary>
        public override string ToString()
        {
            if (this.Tag != Tags.Single)
            {
                return "Double";
            }
            else
            {
                return "Single";
            }
        }

        /// <summary>
        /// A null argument is never equal to an instance, and two instances are equal when their
        /// tags match, whether or not they are the same object.
        /// </summary>
        public bool Equals(global::Alea.FloatingPointKind obj)
        {
            if (this == null)
            {
                return obj == null;
            }
            else
            {
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    int a = this._tag;
                    int b = obj._tag;
                    return a == b;
                }
            }
        }

        /// <summary>
        /// Routes through the typed Equals after an as-cast, so objects of other types compare
        /// unequal instead of throwing.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            global::Alea.FloatingPointKind a = obj as global::Alea.FloatingPointKind;
            if (a != null)
            {
                return this.Equals(a);
            }
            else
            {
                return false;
            }
        }
    }
}
