/*
 * An immutable options record with one flag, stored in gqo and exposed as SyncHostImplicitArray.
 * Equality, hashing and ordering all look only at that flag, with false ordering before true.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Options to create a GpuSession.
    /// </summary>
    [Serializable]
    public sealed class GpuSessionOptions : IEquatable<GpuSessionOptions>, IStructuralEquatable,
        IComparable<GpuSessionOptions>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// This flag is the record's only state and is hidden from the debugger view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool gqo;

        public GpuSessionOptions(bool syncHostImplicitArray)
        {
            gqo = syncHostImplicitArray;
        }

        /// <summary>
        /// If an implicit device array is released without any operations,
        /// normally the data will not be sync-backed to host.
        /// Use synchronous copy may cause unexpected performance issue because
        /// it will implicitly sync any opertation on the default stream, use
        /// asynchronous copy instead and must use pinned memory for the most efficient way. 
        /// </summary>
        public bool SyncHostImplicitArray
        {
            get { return gqo; }
        }

        public int CompareTo(GpuSessionOptions obj)
        {
            // A non-null instance sorts after null (returns 1); otherwise bool ordering applies,
            // so options(false).CompareTo(options(true)) is -1.
            if (this != null)
                return obj != null ? gqo.CompareTo(obj.gqo) : 1;
            return obj != null ? -1 : 0;
        }

        public int CompareTo(object obj)
        {
            // A non-options argument makes the cast throw; null casts to null and gives 1.
            return this.CompareTo((GpuSessionOptions)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            {
                var recordObj = (GpuSessionOptions)obj;
                // The result matches the typed CompareTo: null sorts first, then false before
                // true.
                return this != null
                    ? ((GpuSessionOptions)obj) != null
                        ? gqo.CompareTo(recordObj.gqo)
                        : 1
                    : ((GpuSessionOptions)obj) == null
                        ? 0
                        : -1;
            }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                var hashes = 0;
                // Tracing from hashes = 0 gives 1 + (0 + 0 + flag), so the hash is 1 for false and
                // 2 for true.
                hashes = 1 + ((((hashes << 1) + hashes) + (gqo ? 1 : 0)));
                return hashes;
            }
            return 0;
        }

        public sealed override int GetHashCode()
        {
            // This produces the same value, 1 or 2, so equal options hash alike.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                var otherGpuSessionOptions = obj as GpuSessionOptions;
                // A null argument or one of another type yields false.
                return otherGpuSessionOptions != null && gqo == otherGpuSessionOptions.gqo;
            }
            return ((obj == null ? 1 : 0) != 0);
        }

        public static GpuSessionOptions Default
        {
            // A new instance is returned on each read, with the flag set to false; it equals any
            // other false instance by value.
            get { return new GpuSessionOptions((false)); }
        }

        public bool Equals(GpuSessionOptions obj)
        {
            if (this != null)
            {
                if (obj != null)
                    return gqo == obj.gqo;
                // A null argument is never equal to an existing instance.
                return false;
            }
            return (obj == null);
        }

        public sealed override bool Equals(object obj)
        {
            // A failed cast, including null, returns false before the typed Equals is called.
            var otherGpuSessionOptions = obj as GpuSessionOptions;
            if (otherGpuSessionOptions != null)
                return Equals(otherGpuSessionOptions);
            return false;
        }
    }
}
