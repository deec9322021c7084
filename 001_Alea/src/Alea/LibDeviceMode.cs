/*
 * Represents a three-valued setting as an immutable object holding only an integer tag, with one
 * shared instance per value made at type initialization from embedded data. Auto, ForceOn and
 * ForceOff hand out those instances. IsAuto, IsForceOn and IsForceOff compare the tag with values
 * read from embedded data. Equality, ordering and hashing depend on the tag alone, and the
 * comparer arguments of the structural interfaces are not used.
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
    /// Because the constructor is internal, code outside the assembly cannot make further instances
    /// and works only with the three exposed by the static properties.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed class LibDeviceMode : IEquatable<LibDeviceMode>, IComparable<LibDeviceMode>, IComparable, IStructuralEquatable, IStructuralComparable
    {
        [DebuggerNonUserCode]
        internal LibDeviceMode(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static LibDeviceMode Auto
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                // Each read returns the same cached object, so results of repeated reads are
                // reference-equal.
                return LibDeviceMode.AutoInstance;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsAuto
        {
            [DebuggerNonUserCode]
            get
            {
                // The tag to match is read from offset 1964 on each call, not taken from
                // AutoInstance, so the test is true only when that value equals this instance's
                // tag.
                return this.Tag == EmbeddedData.ReadInt32(1964);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static LibDeviceMode ForceOn
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get
            {
                return LibDeviceMode.ForceOnInstance;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsForceOn
        {
            [DebuggerNonUserCode]
            get
            {
                // Follows the IsAuto pattern, using the value stored at offset 1968.
                return this.Tag == EmbeddedData.ReadInt32(1968);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public static LibDeviceMode ForceOff
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get
            {
                return LibDeviceMode.ForceOffInstance;
            }
        } 

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsForceOff
        {
            [DebuggerNonUserCode]
            get
            {
                // Follows the same pattern, using offset 1972.
                return this.Tag == EmbeddedData.ReadInt32(1972);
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
        internal object __DebugDisplay30()
        {
            // Debugger text comes from formatting this instance with an F# printf pattern loaded
            // from the string pool.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LibDeviceMode, string>>(
                new PrintfFormat<FSharpFunc<LibDeviceMode, string>, Unit, string, string, string>(StringPool.ReadString(655)))
                .Invoke(this);
        }

        /// <summary>
        /// Returns the tag difference, so tags 2 and 0 give 2, and 0 and 2 give -2. A null argument
        /// ranks below any instance and gives 1.
        /// </summary>
        public int CompareTo(LibDeviceMode obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    var num = this._tag;
                    var _tag = obj._tag;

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
            // A null argument casts to null and yields 1, while an object of a different type
            // makes the cast throw InvalidCastException.
            return this.CompareTo((LibDeviceMode)obj);
        }

        /// <summary>
        /// Mirrors the typed comparison; comp plays no part, and a wrong-typed argument throws at
        /// the cast.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var LibDeviceMode = (LibDeviceMode)obj;
            if (this != null)
            {
                if ((LibDeviceMode)obj != null)
                {
                    int num = this._tag;

                    int _tag = LibDeviceMode._tag;

                    if (num == _tag)
                        return 0;

                    return num - _tag;
                }
                return 1;
            }
            else
            {
                if ((LibDeviceMode)obj != null)
                    return -1;

                return 0;
            }
        }

        /// <summary>
        /// Maps tags 0, 1 and 2 each to its own fixed constant; for example, a tag of 2 hashes to
        /// -698876917. A tag outside that range falls through the switch and hashes to 0, the same
        /// value as the null case.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                var num = 0;

                switch (this.Tag)
                {
                    case 0:
                        num = 1726638283;
                        break;
                    case 1:
                        num = -1533268346;
                        break;
                    case 2:
                        num = -698876917;
                        break;
                }
                return num;
            }

            return 0;
        }

        public sealed override int GetHashCode()
        {
            // The structural hash ignores its comparer, so this gives the same value any comparer
            // would.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// A mismatched type gives false here rather than an exception, because the as conversion
        /// turns it into null.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                var LibDeviceMode = obj as LibDeviceMode;

                if (LibDeviceMode != null)
                {
                    int num = this._tag;

                    int _tag = LibDeviceMode._tag;

                    return num == _tag;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Equal exactly when both tags match; a null argument never equals an existing instance.
        /// </summary>
        public bool Equals(LibDeviceMode obj)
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

        /// <summary>
        /// Null and objects of other types fail the as conversion and return false before the typed
        /// Equals runs.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            var LibDeviceMode = obj as LibDeviceMode;

            if (LibDeviceMode != null)
                return this.Equals(LibDeviceMode);

            return false;
        }

        /// <summary>
        /// Assigned only by the constructor and read by every comparison, hash and Is test.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// These initializers run in order on first use of the type, so all three instances exist
        /// before any static property returns one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LibDeviceMode AutoInstance = new LibDeviceMode(EmbeddedData.ReadInt32(2048));
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LibDeviceMode ForceOnInstance = new LibDeviceMode(EmbeddedData.ReadInt32(2052));
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LibDeviceMode ForceOffInstance = new LibDeviceMode(EmbeddedData.ReadInt32(2056));
    }
}
