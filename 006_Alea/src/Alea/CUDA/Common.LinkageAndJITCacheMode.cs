/*
 * Defines two two-case option types used by compile settings, and a record that bundles those
 * settings. LinkageOpt and JITCacheMode each carry an integer tag of 0 or 1. A static constructor
 * builds one shared instance per case, and the public case properties hand out those instances.
 * Ordering, hashing and equality on both types reduce to comparing or returning that tag.
 * CompileOptions takes thirteen settings once through its constructor, including a LinkageOpt and
 * an optional JITCacheMode, and exposes them through read-only properties. Its structural hash
 * folds every field's hash, including the nested LinkageOpt's, into one integer.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Alea.CUDA;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
namespace Alea.CUDA
{
    public static partial class Common
    {
        /// <summary>
        /// Two-case union with cases O0 (tag 0) and O3 (tag 1). Callers obtain values through O0
        /// and O3 rather than constructing them, so two references to the same case normally point
        /// to the same object.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
        public class LinkageOpt : IStructuralEquatable, IEquatable<LinkageOpt>, IComparable<LinkageOpt>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Case discriminator: 0 means O0 and 1 means O3. Every comparison, hash and equality
            /// member below reads only this field.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Shared instance returned by O0. It is assigned once in the static constructor and
            /// never replaced.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly LinkageOpt _unique_O0;

            /// <summary>
            /// Runs before any static member is first used, so O0 and O3 never return null once
            /// they are reachable.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static LinkageOpt()
            {
                _unique_O0 = new LinkageOpt(0);
                _unique_O3 = new LinkageOpt(1);
            }

            /// <summary>
            /// Internal so that outside code cannot create extra case objects. The tag passed in
            /// must be 0 or 1, because IsO0, IsO3, Int and GetHashCode only recognise those values.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal LinkageOpt(int _tag)
            {
                this._tag = _tag;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static LinkageOpt O0
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return _unique_O0;
                }
            }

            /// <summary>
            /// Compares the tag rather than the reference, so it still holds for an O0 built
            /// separately through the internal constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsO0
            {
                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Tag == 0;
                }
            }

            /// <summary>
            /// Shared instance for tag 1, returned by O3 and created in the static constructor
            /// right after the O0 instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly LinkageOpt _unique_O3;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static LinkageOpt O3
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                get
                {
                    return _unique_O3;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsO3
            {
                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Tag == 1;
                }
            }

            /// <summary>
            /// Raw case number, exposed so that callers can switch on it. 0 is O0 and 1 is O3.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _tag;
                }
            }

            /// <summary>
            /// Backs the DebuggerDisplay attribute on the class: the debugger calls it to render a
            /// value as text instead of showing the raw object.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal object __DebugDisplay()
            {
                // Loads a format string from the resource string table by id, builds an F# printf
                // formatter from it, and applies that formatter to this instance to produce the
                // display text.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LinkageOpt, string>>(new PrintfFormat<FSharpFunc<LinkageOpt, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(276922))).Invoke(this);
            }

            /// <summary>
            /// Orders values by tag, so O0 sorts before O3. A null reference sorts before any
            /// value, and two nulls compare equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(LinkageOpt obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int num = _tag;
                        int num2 = obj._tag;
                        if (num == num2)
                        {
                            return 0;
                        }
                        // Returns the tag difference instead of a plain -1 or 1. For example, O3
                        // compared with O0 gives 1 - 0 = 1, and O0 compared with O3 gives -1.
                        return num - num2;
                    }
                    // A non-null value against a null argument counts as greater.
                    return 1;
                }
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// Non-generic IComparable entry point. It forwards to the typed overload after a cast.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException if obj is not a LinkageOpt. A null obj
                // passes the cast and is handled as null by the typed overload.
                return CompareTo((LinkageOpt)obj);
            }

            /// <summary>
            /// Structural comparison used by F# generic comparison. The comparer argument is not
            /// consulted, because a tag needs no element comparer, and the result matches
            /// CompareTo(LinkageOpt).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, IComparer comp)
            {
                // The direct cast throws InvalidCastException for any other type, before any
                // comparison is made.
                LinkageOpt other = (LinkageOpt)obj;
                if (this != null)
                {
                    if ((LinkageOpt)obj != null)
                    {
                        int num = _tag;
                        int num2 = other._tag;
                        if (num == num2)
                        {
                            return 0;
                        }
                        return num - num2;
                    }
                    return 1;
                }
                if ((LinkageOpt)obj != null)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// The hash equals the tag: O0 hashes to 0 and O3 hashes to 1. This stays consistent
            /// with Equals, which also compares only tags. The comparer argument is ignored.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = 0;
                    // Any tag other than 0 is folded to 1.
                    if (Tag != 0)
                    {
                        hash = 1;
                        return hash;
                    }
                    hash = 0;
                    return hash;
                }
                return 0;
            }

            /// <summary>
            /// Routes ordinary .NET hashing through the structural overload, so dictionaries and F#
            /// structural hashing agree on the same value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality: true only when obj is also a LinkageOpt with the same tag. An
            /// object of another type yields false rather than an exception.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    LinkageOpt other = obj as LinkageOpt;
                    if (other != null)
                    {
                        int num = _tag;
                        int num2 = other._tag;
                        return num == num2;
                    }
                    return false;
                }
                // Only reached when this is null, so null equals only null.
                return obj == null;
            }

            /// <summary>
            /// Converts the case to its numeric level: O3 (tag 1) yields 3 and O0 yields 0. Any
            /// other tag would also yield 0.
            /// </summary>
            public int Int
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (Tag == 1)
                    {
                        return 3;
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Typed equality used by IEquatable, for example by generic collections. It compares
            /// tags, so two separately constructed objects of the same case are equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(LinkageOpt obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int num = _tag;
                        int num2 = obj._tag;
                        return num == num2;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Routes object equality to the typed overload. A null obj or an object of another
            /// type fails the "as" conversion and yields false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                LinkageOpt other = obj as LinkageOpt;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Two-case union with cases CG (tag 0) and CA (tag 1). It follows the same
        /// shared-instance, tag-based design as LinkageOpt, and CompileOptions holds it as an
        /// optional value.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
        public class JITCacheMode : IStructuralEquatable, IEquatable<JITCacheMode>, IComparable<JITCacheMode>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Case discriminator: 0 means CG and 1 means CA. All ordering, hashing and equality
            /// below are derived from it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Shared CG instance, assigned once by the static constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly JITCacheMode _unique_CG;

            /// <summary>
            /// Creates both shared instances before first use, CG first and then CA, so the CG and
            /// CA properties never return null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static JITCacheMode()
            {
                _unique_CG = new JITCacheMode(0);
                _unique_CA = new JITCacheMode(1);
            }

            /// <summary>
            /// Internal so that outside code cannot create extra case objects. Only tags 0 and 1
            /// are recognised by IsCG, IsCA and GetHashCode.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [DebuggerNonUserCode]
            internal JITCacheMode(int _tag)
            {
                this._tag = _tag;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static JITCacheMode CG
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return _unique_CG;
                }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsCG
            {
                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Tag == 0;
                }
            }

            /// <summary>
            /// Shared CA instance with tag 1, returned by the CA property.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly JITCacheMode _unique_CA;

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static JITCacheMode CA
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _unique_CA;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsCA
            {
                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return Tag == 1;
                }
            }

            /// <summary>
            /// Raw case number: 0 is CG and 1 is CA.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _tag;
                }
            }

            [SpecialName]
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal object __DebugDisplay()
            {
                // Builds the debugger display text by applying an F# printf format, loaded from
                // the resource string table by id, to this instance.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<JITCacheMode, string>>(new PrintfFormat<FSharpFunc<JITCacheMode, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(276938))).Invoke(this);
            }

            /// <summary>
            /// Orders CG before CA by tag difference. For example, CA compared with CG gives 1 - 0
            /// = 1. Null sorts first, and two nulls compare equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(JITCacheMode obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int num = _tag;
                        int num2 = obj._tag;
                        if (num == num2)
                        {
                            return 0;
                        }
                        return num - num2;
                    }
                    return 1;
                }
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException when obj is some other type. A null obj
                // reaches the typed overload and is handled as null.
                return CompareTo((JITCacheMode)obj);
            }

            /// <summary>
            /// Ignores the comparer and gives the same result as CompareTo(JITCacheMode). The
            /// upfront cast rejects other types with InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj, IComparer comp)
            {
                JITCacheMode other = (JITCacheMode)obj;
                if (this != null)
                {
                    if ((JITCacheMode)obj != null)
                    {
                        int num = _tag;
                        int num2 = other._tag;
                        if (num == num2)
                        {
                            return 0;
                        }
                        return num - num2;
                    }
                    return 1;
                }
                if ((JITCacheMode)obj != null)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// The hash equals the tag, so CG gives 0 and CA gives 1, matching the tag-only
            /// equality below.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = 0;
                    if (Tag != 0)
                    {
                        hash = 1;
                        return hash;
                    }
                    hash = 0;
                    return hash;
                }
                return 0;
            }

            /// <summary>
            /// Makes ordinary .NET hashing produce the same value as F# structural hashing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Returns false for an object of another type instead of throwing, unlike the
            /// CompareTo overloads.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    JITCacheMode other = obj as JITCacheMode;
                    if (other != null)
                    {
                        int num = _tag;
                        int num2 = other._tag;
                        return num == num2;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Equal exactly when both tags match. A non-null instance never equals null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(JITCacheMode obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int num = _tag;
                        int num2 = obj._tag;
                        return num == num2;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// A null obj or a non-JITCacheMode obj gives false. Otherwise the call is forwarded to
            /// the typed overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                JITCacheMode other = obj as JITCacheMode;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [CompilationMapping(SourceConstructFlags.RecordType)]
        [Serializable]
        public sealed partial class CompileOptions : IEquatable<CompileOptions>, IStructuralEquatable
        {
            /// <summary>
            /// Field order matters: the hash method below reads these fields in reverse, from
            /// cacheMode back to moduleName.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string moduleName;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal AddressSize addressSize;

            /// <summary>
            /// Backs the MinimalArch property, so the field name and the property name differ.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal DeviceArch deviceArch;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool varDebug;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool fixInlineFunctionIssue;

            /// <summary>
            /// Backs LinkageG, not a property named Debug. Keep this pairing in mind when editing
            /// the constructor or the hash.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool debug;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LinkageOpt linkageOpt;

            /// <summary>
            /// Backs LinkageFTZ.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool flushToZero;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool linkagePrecSqrt;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool linkagePrecDiv;

            /// <summary>
            /// Backs LinkageFMA.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool fma2;

            /// <summary>
            /// FSharpOption: a null value here represents None, meaning no register limit was
            /// given.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<int> jitMaxRegisters;

            /// <summary>
            /// Optional cache mode. None is stored as null, and Some wraps either the CG or the CA
            /// instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<Common.JITCacheMode> cacheMode;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string ModuleName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return moduleName;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public AddressSize AddressSize
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return addressSize;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public DeviceArch MinimalArch
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return deviceArch;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public bool VarDebug
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return varDebug;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public bool FixInlineFunctionIssue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return fixInlineFunctionIssue;
                }
            }

            /// <summary>
            /// Returns the debug field. That field is set from the constructor's linkageG argument.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public bool LinkageG
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return debug;
                }
            }

            /// <summary>
            /// Returns the LinkageOpt given at construction. The hash method calls GetHashCode on
            /// it directly, so it is expected to be non-null.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public LinkageOpt LinkageOpt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return linkageOpt;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public bool LinkageFTZ
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return flushToZero;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public bool LinkagePrecSqrt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return linkagePrecSqrt;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 9)]
            public bool LinkagePrecDiv
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return linkagePrecDiv;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 10)]
            public bool LinkageFMA
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return fma2;
                }
            }

            /// <summary>
            /// Optional register cap handed over as given. Test for None before reading its Value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 11)]
            public FSharpOption<int> JITMaxRegisters
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return jitMaxRegisters;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 12)]
            public FSharpOption<Common.JITCacheMode> JITCacheMode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return cacheMode;
                }
            }

            /// <summary>
            /// Assigns each argument to its field and performs no validation or defaulting. Null
            /// strings, null options and any DeviceArch are all stored as given. The fields are
            /// internal, so code in the same assembly could change them after construction.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CompileOptions(string moduleName, AddressSize addressSize, DeviceArch minimalArch, bool varDebug, bool fixInlineFunctionIssue, bool linkageG, LinkageOpt linkageOpt, bool linkageFTZ, bool linkagePrecSqrt, bool linkagePrecDiv, bool linkageFMA, FSharpOption<int> jITMaxRegisters, FSharpOption<Common.JITCacheMode> jITCacheMode)
            {
                this.moduleName = moduleName;
                this.addressSize = addressSize;
                deviceArch = minimalArch;
                this.varDebug = varDebug;
                this.fixInlineFunctionIssue = fixInlineFunctionIssue;
                debug = linkageG;
                this.linkageOpt = linkageOpt;
                flushToZero = linkageFTZ;
                this.linkagePrecSqrt = linkagePrecSqrt;
                this.linkagePrecDiv = linkagePrecDiv;
                fma2 = linkageFMA;
                jitMaxRegisters = jITMaxRegisters;
                cacheMode = jITCacheMode;
            }

            /// <summary>
            /// Structural hash combining all thirteen fields. Each step adds a fixed constant, the
            /// field's hash, and a shifted mix of the running value, so that the order of fields
            /// affects the result. Arithmetic wraps on overflow under C#'s default unchecked
            /// context.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = 0;
                    // Starting from hash = 0, the shift terms are 0, so the first value is
                    // -1640531527 plus the comparer's hash of cacheMode. A None cacheMode is
                    // hashed by the F# generic hasher like any other value.
                    hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Common.JITCacheMode>>(comp, cacheMode) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(comp, jitMaxRegisters) + ((hash << 6) + (hash >> 2)));
                    // Each boolean contributes 1 when true and 0 when false. For example, with
                    // fma2 true the step adds 1 plus (hash << 6) + (hash >> 2) to the constant.
                    hash = -1640531527 + ((fma2 ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((linkagePrecDiv ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((linkagePrecSqrt ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((flushToZero ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                    // The nested union adds its tag (0 for O0, 1 for O3) through its own
                    // structural hash. This throws if linkageOpt is null.
                    hash = -1640531527 + (linkageOpt.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((debug ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((fixInlineFunctionIssue ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + ((varDebug ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                    hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DeviceArch>(comp, deviceArch) + ((hash << 6) + (hash >> 2)));
                    // AddressSize's structural hash overload is called with the same comparer, so
                    // nested values hash consistently under that comparer.
                    hash = -1640531527 + (addressSize.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                    int num = -1640531527;
                    string name = moduleName;
                    int num2;
                    // A null module name contributes 0 instead of throwing. A non-null one uses
                    // the ordinary string hash.
                    if (name != null)
                    {
                        string value = name;
                        num2 = value.GetHashCode();
                    }
                    else
                    {
                        num2 = 0;
                    }
                    // moduleName is folded in last, so it receives the least mixing of any field.
                    // The result is returned without further scrambling.
                    hash = num + (num2 + ((hash << 6) + (hash >> 2)));
                    return hash;
                }
                return 0;
            }

            /// <summary>
            /// Plain GetHashCode delegates to the structural overload with F#'s generic equality
            /// comparer, so both routes return the same number.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
        }
    }
}
