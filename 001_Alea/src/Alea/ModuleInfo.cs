/*
 * Wraps one boolean, libDeviceFlag, as an immutable record whose equality, hashing and ordering
 * are all decided by that flag alone; gps is an internal alias of it.
 */
namespace Alea
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Microsoft.FSharp.Core;

    /// <summary>
    /// ModuleInfo.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ModuleInfo : IEquatable<ModuleInfo>, IStructuralEquatable, IComparable<ModuleInfo>, IComparable, IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly bool libDeviceFlag;

		/// <summary>
		/// </summary>
		/// <param name="libDeviceFlag"></param>
        public ModuleInfo(bool libDeviceFlag)
        {
            this.libDeviceFlag = libDeviceFlag;
        }

        internal bool gps
        {
            get { return this.libDeviceFlag; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public bool LibDeviceFlag
        {
            get { return this.libDeviceFlag; }
        }

        /// <summary>
        /// A null argument sorts before any instance; otherwise false orders before true.
        /// </summary>
        public int CompareTo(ModuleInfo obj)
        {
            if (obj == null)
            {
                return 1;
            }
            return this.libDeviceFlag.CompareTo(obj.libDeviceFlag);
        }

        public int CompareTo(object obj)
        {
            // A non-ModuleInfo argument throws InvalidCastException; null reaches the typed
            // overload and gives 1.
            return this.CompareTo((ModuleInfo)obj);
        }

        /// <summary>
        /// The comparer is not used; ordering is the same as in the typed overload.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var other = (ModuleInfo)obj;
            if (other == null)
            {
                return 1;
            }
            return this.libDeviceFlag.CompareTo(other.libDeviceFlag);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int num0 = 0;
            // num0 starts at 0, so the shift terms vanish: false hashes to -1640531527 and true to
            // -1640531526.
            num0 = -1640531527 + ((this.libDeviceFlag ? 1 : 0) + ((num0 << 6) + (num0 >> 2)));
            return num0;
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// The comparer is ignored; anything that is not a ModuleInfo, null included, is unequal.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as ModuleInfo;
            if (other != null)
            {
                return this.libDeviceFlag == other.libDeviceFlag;
            }
            return false;
        }

        public bool Equals(ModuleInfo obj)
        {
            if (obj != null)
            {
                return this.libDeviceFlag == obj.libDeviceFlag;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            var objTemp = obj as ModuleInfo;
            bool equal = false;
            if (objTemp != null)
            {
                equal = this.Equals(objTemp);
            }
            return equal;
        }
    }
}
