/*
 * Models a two-valued choice as an immutable object whose only state is an integer tag, with one
 * shared instance per value created at type initialization from embedded data. Callers get the
 * values through CG and CA and test them with IsCG and IsCA. Equality, ordering and hashing look
 * only at the tag, so two instances with the same tag act as the same value. The comparer
 * arguments of the structural interfaces are accepted but not consulted.
 */
using Licensing;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Alea
{
    /// <summary>
    /// The constructor is internal, so code outside the assembly sees only the instances exposed by
    /// the static properties.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed class JITCacheMode : IEquatable<JITCacheMode>, IComparable<JITCacheMode>, IComparable, IStructuralEquatable, IStructuralComparable
    {
        [DebuggerNonUserCode]
        internal JITCacheMode(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static JITCacheMode CG
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                // Returns the cached instance, so repeated reads yield the same reference.
                return JITCacheMode.CGInstance;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsCG
        {
            [DebuggerNonUserCode]
            get
            {
                // Reads the expected tag from embedded data on every call instead of comparing
                // with CGInstance, so this is true only when the value at offset 2060 equals this
                // instance's tag.
                return this.Tag == EmbeddedData.ReadInt32(2060);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static JITCacheMode CA
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get
            {
                return JITCacheMode.CAInstance;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsCA
        {
            [DebuggerNonUserCode]
            get
            {
                // Same kind of test as IsCG, against the value stored at offset 2064 rather than
                // the tag given to CAInstance.
                return this.Tag == EmbeddedData.ReadInt32(2064);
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
        internal object __DebugDisplay10()
        {
            // Builds the debugger text by running this instance through an F# printf format whose
            // pattern comes from the string pool.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<JITCacheMode, string>>(
                new PrintfFormat<FSharpFunc<JITCacheMode, string>, Unit, string, string, string>(StringPool.ReadString(655)))
                .Invoke(this);
        }

        /// <summary>
        /// Orders by tag difference: tags 0 and 1 give -1, and equal tags give 0. A null argument
        /// sorts before any instance and gives 1.
        /// </summary>
        public int CompareTo(JITCacheMode obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = this._tag;

                    int _tag = obj._tag;

                    if (num == _tag)
                        return 0;

                    return num - _tag;
                }
                return 1;
            }
            else
            {
                if (obj != null)
                    return -1;

                return 0;
            }
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for an object of another type, while null
            // passes through and yields 1.
            return this.CompareTo((JITCacheMode)obj);
        }

        /// <summary>
        /// Same ordering as the typed overload; comp is ignored and a non-JITCacheMode argument
        /// throws at the cast.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var JITCacheMode = (JITCacheMode)obj;
            if (this != null)
            {
                if ((JITCacheMode)obj != null)
                {
                    var num = this._tag;
                    var _tag = JITCacheMode._tag;

                    if (num == _tag)
                        return 0;

                    return num - _tag;
                }
                return 1;
            }
            else
            {
                if ((JITCacheMode)obj != null)
                    return -1;

                return 0;
            }
        }

        /// <summary>
        /// Hashes by tag alone: a tag of 1 gives -2096041777 and every other tag, 0 included, gives
        /// 136316583. This keeps equal tags on equal hashes, as Equals requires.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                var num = 0;

                if (this.Tag == 1)
                {
                    num = -2096041777;
                    return num;
                }
                num = 136316583;
                return num;
            }
            return 0;
        }

        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Unlike CompareTo, an argument of another type is not an error here: the as conversion
        /// makes it null and the result false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                var JITCacheMode = obj as JITCacheMode;

                if (JITCacheMode != null)
                {
                    int num = this._tag;

                    int _tag = JITCacheMode._tag;

                    return num == _tag;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Equal exactly when the tags match; a null argument never equals an existing instance.
        /// </summary>
        public bool Equals(JITCacheMode obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = this._tag;

                    int _tag = obj._tag;

                    return num == _tag;
                }
                return false;
            }
            return obj == null;
        }

        public sealed override bool Equals(object obj)
        {
            var JITCacheMode = obj as JITCacheMode;

            if (JITCacheMode != null)
                return this.Equals(JITCacheMode);

            return false;
        }    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Static initializers run in textual order when the type is first used, so both instances
        /// exist before CG or CA can return them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly JITCacheMode CGInstance = new JITCacheMode(EmbeddedData.ReadInt32(2140));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly JITCacheMode CAInstance = new JITCacheMode(EmbeddedData.ReadInt32(2144));    
    }
}
