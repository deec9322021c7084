/*
 * Models six memory address space cases as shared static instances, each told apart only by an
 * integer tag. Equality, ordering and hashing all reduce to comparing that tag. ToString maps each
 * tag to a fixed name. OfUInt32 turns a raw number into a case. Int and Description read per-case
 * numbers through Licensing.EmbeddedData lookups.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay37(),nq}")]
    public sealed class AddressSpace : IEquatable<AddressSpace>, IStructuralEquatable, IComparable<AddressSpace>, IComparable, IStructuralComparable
    {
        // ReSharper disable once InconsistentNaming
        internal readonly int _tag;

        /// <summary>
        /// Each instance's tag matches the constant of the same name in Tags. The static properties
        /// below hand out these instances. Equals compares tags rather than references, so another
        /// instance with the same tag still counts as equal.
        /// </summary>
        internal static readonly AddressSpace CodeInstance = new AddressSpace(0);
        internal static readonly AddressSpace GenericInstance = new AddressSpace(1);
        internal static readonly AddressSpace GlobalInstance = new AddressSpace(2);
        internal static readonly AddressSpace SharedInstance = new AddressSpace(3);
        internal static readonly AddressSpace ConstantInstance = new AddressSpace(4);
        internal static readonly AddressSpace LocalInstance = new AddressSpace(5);

        /// <summary>
        /// Callers can switch on Tag using these constants. Their 0 to 5 order is also the sort
        /// order that CompareTo produces.
        /// </summary>
        public static class Tags
        {
            public const int Code = 0;
            public const int Generic = 1;
            public const int Global = 2;
            public const int Shared = 3;
            public const int Constant = 4;
            public const int Local = 5;
        }

        /// <summary>
        /// The constructor is internal, so code outside the assembly can only reach the six static
        /// instances.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal AddressSpace(int tag)
        {
            this._tag = tag;
        }

        /// <summary>
        /// Each case pairs a static accessor with an Is property that tests Tag against the
        /// matching constant.
        /// </summary>
        public static AddressSpace Code { get { return CodeInstance; } }
        public bool IsCode { get { return this.Tag == Tags.Code; } }

        public static AddressSpace Generic { get { return GenericInstance; } }
        public bool IsGeneric { get { return this.Tag == Tags.Generic; } }

        public static AddressSpace Global { get { return GlobalInstance; } }
        public bool IsGlobal { get { return this.Tag == Tags.Global; } }

        public static AddressSpace Shared { get { return SharedInstance; } }
        public bool IsShared { get { return this.Tag == Tags.Shared; } }

        public static AddressSpace Constant { get { return ConstantInstance; } }
        public bool IsConstant { get { return this.Tag == Tags.Constant; } }

        public static AddressSpace Local { get { return LocalInstance; } }
        public bool IsLocal { get { return this.Tag == Tags.Local; } }


        public int Tag
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._tag; }
        }

        /// <summary>
        /// The debugger display shows the value formatted with the F# "%+A" printf specifier.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal Object __DebugDisplay37()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<AddressSpace, string>, Unit, string, string>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Ordering is the difference of the tags. For example, Global (2) against Shared (3) gives
        /// -1, and Local (5) against Code (0) gives 5. A null argument sorts before any instance,
        /// so the result is 1.
        /// </summary>
        public int CompareTo(AddressSpace obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    var tagThis = this._tag;
                    var tagObj = obj._tag;
                    return tagThis == tagObj ? 0 : tagThis - tagObj; ;
                }
                return 1;
            }
            return obj != null ? -1 : 0;
        }

        /// <summary>
        /// A non-null argument of another type makes the cast throw InvalidCastException. A null
        /// argument casts to null and yields 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((AddressSpace)obj);
        }

        /// <summary>
        /// The comparer argument is not used, so this gives the same result as the typed CompareTo.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            AddressSpace addressSpace = (AddressSpace)obj;
            if (this != null)
            {
                if ((AddressSpace)obj != null)
                {
                    var tagThis = this._tag;
                    var tagObj = addressSpace._tag;
                    return tagThis == tagObj ? 0 : tagThis - tagObj;
                }
                return 1;
            }
            return (AddressSpace)obj != null ? -1 : 0;
        }

        /// <summary>
        /// The hash equals the tag for tags 0 to 5, and any other tag hashes to 0. The comparer is
        /// not used.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash = 0;
                switch (this.Tag)
                {
                    case 0:
                        hash = 0;
                        break;
                    case 1:
                        hash = 1;
                        break;
                    case 2:
                        hash = 2;
                        break;
                    case 3:
                        hash = 3;
                        break;
                    case 4:
                        hash = 4;
                        break;
                    case 5:
                        hash = 5;
                        break;
                    default:
                        break;
                }
                return hash;
            }
            return 0;
        }
        /// <summary>
        /// Delegates to the structural hash with the F# generic equality comparer. Both this and
        /// Equals depend only on the tag, so they stay consistent.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// An argument of any other type gives false. The comparer is ignored.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                AddressSpace addressSpace = obj as AddressSpace;
                if (addressSpace != null)
                {
                    var tagThis = this._tag;
                    var tagObj = addressSpace._tag;
                    return tagThis == tagObj;
                }
                return false;
            }
            return obj == null;
        }

        /// <summary>
        /// Each case reads its number from EmbeddedData, with the keys for tags 1 to 5 spaced 4
        /// apart. Code and any unlisted tag share the default key.
        /// </summary>
        public int Int
        {
            get
            {
                switch (this.Tag)
                {
                    case 1: return Licensing.EmbeddedData.GetValue(880);
                    case 2: return Licensing.EmbeddedData.GetValue(884);
                    case 3: return Licensing.EmbeddedData.GetValue(888);
                    case 4: return Licensing.EmbeddedData.GetValue(892);
                    case 5: return Licensing.EmbeddedData.GetValue(896);
                    default: return Licensing.EmbeddedData.GetValue(876);
                }
            }
        }

        /// <summary>
        /// The cast reinterprets the bits of Int, so a negative Int becomes a large unsigned value.
        /// </summary>
        public uint UInt
        {
            get
            {
                return (uint)this.Int;
            }
        }

        /// <summary>
        /// Returns null, which F# treats as None, when the tag equals the looked-up value.
        /// Otherwise it returns Some of the ToString name.
        /// </summary>
        public FSharpOption<string> Description
        {
            get
            {
                if (this.Tag == Licensing.EmbeddedData.GetValue(900))
                    return null;
                return FSharpOption<string>.Some(this.ToString());
            }
        }

        /// <summary>
        /// Any tag outside 0 to 4 prints as "Local".
        /// </summary>
        public override string ToString()
        {
            switch (this.Tag)
            {
                case Tags.Code:
                    return "Code";
                case Tags.Generic:
                    return "Generic";
                case Tags.Global:
                    return "Global";
                case Tags.Shared:
                    return "Shared";
                case Tags.Constant:
                    return "Constant";
                default:
                    return "Local";
            }
        }

        /// <summary>
        /// Inputs 0 and 1 map directly to Generic and Global. This method never returns Code.
        /// </summary>
        public static AddressSpace OfUInt32(uint addressSpace)
        {
            switch (addressSpace)
            {
                case 0:
                    return AddressSpace.Generic;
                case 1:
                    return AddressSpace.Global;
            }

            // Other inputs are shifted by a looked-up base, so base+0, base+1 and base+2 give
            // Shared, Constant and Local. For example, base+2 yields offset 2 and returns Local. A
            // uint above int.MaxValue wraps negative when cast and reaches the default branch.
            var offset = (int)addressSpace - Licensing.EmbeddedData.GetValue(904);
            switch (offset)
            {
                case 0:
                    return AddressSpace.Shared;
                case 1:
                    return AddressSpace.Constant;
                case 2:
                    return AddressSpace.Local;
                default:
                    // Any unmatched value is passed to the formatting call with the
                    // ThrowingAddressSpaceFunc continuation, and that call's result is returned.
                    return PrintfModule.PrintFormatToStringThen<AddressSpace, FSharpFunc<uint, AddressSpace>>(new Licensing.SourceComparers.ThrowingAddressSpaceFunc(), new PrintfFormat<FSharpFunc<uint, AddressSpace>, Unit, string, AddressSpace, uint>("$0")).Invoke(addressSpace);
            }
        }

        /// <summary>
        /// Two instances are equal exactly when their tags match. A null argument gives false.
        /// </summary>
        public bool Equals(AddressSpace obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    var tagThis = this._tag;
                    var tagObj = obj._tag;
                    return tagThis == tagObj;
                }
                return false;
            }
            return obj == null;
        }

        /// <summary>
        /// An argument that is not an AddressSpace, including null, gives false. Anything else is
        /// handed to the typed Equals.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            AddressSpace addressSpace = obj as AddressSpace;
            if (addressSpace != null)
            {
                return this.Equals(addressSpace);
            }
            return false;
        }
    }
}
