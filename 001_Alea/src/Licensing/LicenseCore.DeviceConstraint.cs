/*
 * Models a license's device constraint as case subclasses (any device, the default device, or a
 * restricted array of (int, DeviceCoreConstraint) pairs) together with equality, hashing, text
 * formatting and parsing. ParseDeviceConstraint picks a case either from feature flags, for tag 0,
 * or from one text argument. ToString joins Restricted entries with the same pooled separator the
 * parser splits on, so a formatted list can go back through the parser's split step. Equality and
 * hashing first tell the cases apart, then compare or hash the Restricted array structurally
 * through F# generic comparers. Small FSharpFunc subclasses wrap string and int functions, and
 * LicenseInfo is a record whose Constraint field holds one of these cases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Licensing {
    internal static partial class LicenseCore {
        internal abstract partial class DeviceConstraint : IEquatable<DeviceConstraint>, IStructuralEquatable, IComparable<DeviceConstraint>, IComparable, IStructuralComparable {
            /// <summary>
            /// The any-device case; it carries no data, so instances differ only by type in
            /// equality and hashing.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(AnyDeviceDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            internal class _AnyDevice : LicenseCore.DeviceConstraint {
                [DebuggerNonUserCode]
                internal _AnyDevice() : base() {
                }
            }
            
            /// <summary>
            /// The default-device case; like _AnyDevice it has no payload and is told apart purely
            /// by its runtime type.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(DefaultDeviceDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            internal class _DefaultDevice : LicenseCore.DeviceConstraint {
                [DebuggerNonUserCode]
                internal _DefaultDevice() : base() {
                }
            }
            
            /// <summary>
            /// The restricted case, carrying an array of (int, DeviceCoreConstraint) pairs that
            /// ToString formats entry by entry through FormatCoreConstraint.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(RestrictedDebugView))]
            internal class Restricted : LicenseCore.DeviceConstraint {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Tuple<int, LicenseCore.DeviceCoreConstraint>[] item;
                [DebuggerNonUserCode]
                internal Restricted(Tuple<int, LicenseCore.DeviceCoreConstraint>[] items) : base() {
                    this.item = items;
                }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                internal Tuple<int, LicenseCore.DeviceCoreConstraint>[] Item {
                    [DebuggerNonUserCode]
                    get {
                        return this.item;
                    }
                }
            }

            /// <summary>
            /// Debugger proxy for _AnyDevice; the debugger shows this object instead of the
            /// instance, and Target is hidden, so the payload-free case shows no members.
            /// </summary>
            internal class AnyDeviceDebugView {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal LicenseCore.DeviceConstraint._AnyDevice Target;
                [DebuggerNonUserCode]
                public AnyDeviceDebugView(LicenseCore.DeviceConstraint._AnyDevice target) {
                    this.Target = target;
                }
            }

            internal class DefaultDeviceDebugView {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal LicenseCore.DeviceConstraint._DefaultDevice Target;
                [DebuggerNonUserCode]
                public DefaultDeviceDebugView(LicenseCore.DeviceConstraint._DefaultDevice target) {
                    this.Target = target;
                }
            }

            /// <summary>
            /// Debugger proxy for Restricted that hides Target and exposes only the pair array
            /// through Item.
            /// </summary>
            internal class RestrictedDebugView {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal LicenseCore.DeviceConstraint.Restricted Target;
                [DebuggerNonUserCode]
                public RestrictedDebugView(LicenseCore.DeviceConstraint.Restricted target) {
                    this.Target = target;
                }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public Tuple<int, LicenseCore.DeviceCoreConstraint>[] Item {
                    [DebuggerNonUserCode]
                    get {
                        return this.Target.item;
                    }
                }
            }

            #region Equality & Comparison

            /// <summary>
            /// Hashes by case: the two payload-free cases return fixed values read from embedded
            /// data, and any other type that is not Restricted falls back to the same value as
            /// _AnyDevice.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp) {
                if (this == null) return EmbeddedData.ReadInt32(126547);
                int h = EmbeddedData.ReadInt32(126519);
                if (this is DeviceConstraint._AnyDevice) return EmbeddedData.ReadInt32(126523);
                if (this is DeviceConstraint._DefaultDevice) return EmbeddedData.ReadInt32(126527);
                if (!(this is DeviceConstraint.Restricted)) return EmbeddedData.ReadInt32(126523);
                var u = (LicenseCore.DeviceConstraint.Restricted)this;
                h = EmbeddedData.ReadInt32(126531);
                // Mixes the array's structural hash, computed with the supplied comparer, with a
                // seed rotated by two embedded shift amounts and offset by an embedded constant,
                // so two Restricted values with equal arrays hash alike.
                h = EmbeddedData.ReadInt32(126535) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Tuple<int, LicenseCore.DeviceCoreConstraint>[]>(comp, u.item) + ((h << EmbeddedData.ReadInt32(126539)) + (h >> EmbeddedData.ReadInt32(126543))));
                return h;
            }

            public sealed override int GetHashCode() {
                // Uses F#'s generic equality comparer so this hash agrees with the structural
                // Equals overloads below.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
                  
            /// <summary>
            /// Equality with an external comparer: a null or non-DeviceConstraint argument yields a
            /// fixed embedded result instead of a type check failure.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp) {
                if (this == null) return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(126587);
                var that = obj as DeviceConstraint;
                if (that == null) return EmbeddedData.ReadInt32(126583) != 0;
                // Maps each side to an embedded case tag (Restricted, _DefaultDevice, otherwise
                // any other case) and compares the tags, so values of different cases never reach
                // the payload comparison.
                if ((this is DeviceConstraint.Restricted ? EmbeddedData.ReadInt32(126551)
                    : (this is DeviceConstraint._DefaultDevice ? EmbeddedData.ReadInt32(126555) : EmbeddedData.ReadInt32(126559)))
                    == (that is DeviceConstraint.Restricted ? EmbeddedData.ReadInt32(126563)
                    : (that is DeviceConstraint._DefaultDevice ? EmbeddedData.ReadInt32(126567) : EmbeddedData.ReadInt32(126571)))) {
                    // they're in the same case
                    if (this is DeviceConstraint.Restricted) {
                        var x = (LicenseCore.DeviceConstraint.Restricted)this;
                        var y = (LicenseCore.DeviceConstraint.Restricted)that;
                        // Compares the two pair arrays element by element with the given comparer,
                        // so equal contents in different array instances count as equal.
                        return LanguagePrimitives.HashCompare
                            .GenericEqualityWithComparerIntrinsic<Tuple<int, LicenseCore.DeviceCoreConstraint>[]>(comp, x.item, y.item);
                    } else return EmbeddedData.ReadInt32(126575) != 0;
                } else return EmbeddedData.ReadInt32(126579) != 0;
            }

            /// <summary>
            /// Formats Restricted as each pair rendered by FormatCoreConstraint, joined and then
            /// passed through a pooled printf-style format; the other cases each return one fixed
            /// pooled string.
            /// </summary>
            public override string ToString() {
                if (this is DeviceConstraint.Restricted) {
                    var u = (LicenseCore.DeviceConstraint.Restricted)this;
                    var entries = u.item;
                    // A Restricted built with a null array makes ToString throw
                    // ArgumentNullException here instead of failing inside the loop.
                    if (entries == null) throw new ArgumentNullException(StringPool.ReadString(4068));
                    var count = entries.Length;
                    var texts = new string[count];
                    // Loop bounds come from embedded data; the do-while only runs when the last
                    // index is at or above the start, so an empty array yields an empty joined
                    // string.
                    int index = EmbeddedData.ReadInt32(126591);
                    int last = count - EmbeddedData.ReadInt32(126595);
                    if (last >= index) {
                        do {
                            var x = entries[index];
                            texts[index] = LicenseCore.FormatCoreConstraint(x.Item1, x.Item2);
                            index = index + EmbeddedData.ReadInt32(126599);
                        } while (index != last + EmbeddedData.ReadInt32(126603));
                    }
                    var sequence = (IEnumerable<string>)texts;
                    // Joins with the same pooled separator that ParseDeviceConstraint later splits
                    // on.
                    var s = string.Join(StringPool.ReadString(88054), SeqModule.ToArray<string>(sequence));
                    // Builds a one-argument printf format and supplies StringPassThroughFunc as
                    // the continuation, so the formatted string is returned unchanged after the
                    // single string argument is applied.
                    return PrintfModule
                        .PrintFormatToStringThen<string, FSharpFunc<string, string>>(
                         new StringPassThroughFunc(),
                         new PrintfFormat<FSharpFunc<string, string>,
                                                        Unit, string, string,
                                                        string>(StringPool.ReadString(88150)))
                        .Invoke(s);
                } else if (this is DeviceConstraint._DefaultDevice) {
                    return StringPool.ReadString(88143);
                } else {
                    return StringPool.ReadString(88136);
                }
            }

            /// <summary>
            /// Builds a constraint either from the license features, when tag is 0, or from the
            /// text in args at an embedded index, for any other tag.
            /// </summary>
            internal static LicenseCore.DeviceConstraint ParseDeviceConstraint(
              int tag, string[] args, LicenseCore.LicenseFeatures ft)
            {
                switch (tag) {
                    case 0:
                        // Feature path: consumerMatch holds only if consumer is enabled and the
                        // mobile flag equals an embedded value; featureMatch then also requires
                        // the enterprise flag to match, and only then is DefaultDevice chosen,
                        // else AnyDevice.
                        int consumerMatch = ft.consumerEnabled
                            ? ((ft.mobileEnabled ? 1 : 0) == EmbeddedData.ReadInt32(126663) ? 1 : 0)
                            : EmbeddedData.ReadInt32(126667);
                        int featureMatch = consumerMatch != 0
                            ? ((ft.enterpriseEnabled ? 1 : 0) == EmbeddedData.ReadInt32(126671) ? 1 : 0)
                            : EmbeddedData.ReadInt32(126675);
                        return featureMatch != 0
                                ? DefaultDevice
                                : AnyDevice;
                    default: 
                        // A too-short args array throws IndexOutOfRangeException here; a null text
                        // passes both string.Equals checks as false and then throws
                        // NullReferenceException at StartsWith.
                        string text = args[EmbeddedData.ReadInt32(126607)];
                        if (string.Equals(text, StringPool.ReadString(70589))) {
                            return AnyDevice;
                        } else if (string.Equals(text, StringPool.ReadString(58659))) {
                            return DefaultDevice;
                        } else if (text.StartsWith(StringPool.ReadString(88165))) {
                            string[] separators = new string[EmbeddedData.ReadInt32(126611)];
                            separators[EmbeddedData.ReadInt32(126615)] = StringPool.ReadString(88054);
                            // Splits with the same separator ToString joins with, and a split
                            // option read from embedded data.
                            string[] parts = text.Split(separators, 
                                (StringSplitOptions)EmbeddedData.ReadInt32(126619));
                            // When the split yields the embedded part count, a Restricted is
                            // created from a fresh array whose length also comes from embedded
                            // data, without parsing any limits.
                            if (parts.Length == EmbeddedData.ReadInt32(126623)) {
                                return CreateRestricted(
                                    new Tuple<int, LicenseCore.DeviceCoreConstraint>[EmbeddedData.ReadInt32(126627)]);
                            } else {
                                // Otherwise one part, chosen by an embedded index, holds the limit
                                // list; it is split on a second pooled separator and each piece
                                // goes through ParseCoreLimit in order.
                                var limits = parts[EmbeddedData.ReadInt32(126631)];
                                var limitSeparators = new string[EmbeddedData.ReadInt32(126635)];
                                limitSeparators[EmbeddedData.ReadInt32(126639)] = StringPool.ReadString(20774);
                                var input = limits.Split(limitSeparators, (StringSplitOptions)EmbeddedData.ReadInt32(126643));
                                if (input == null) throw new ArgumentNullException(StringPool.ReadString(4068));
                                var count = input.Length;
                                var constraints = new Tuple<int, LicenseCore.DeviceCoreConstraint>[count];
                                int index = EmbeddedData.ReadInt32(126647);
                                int last = count - EmbeddedData.ReadInt32(126651);
                                if (last >= index) {
                                    do {
                                        // Each parsed entry keeps its position, so the Restricted
                                        // array matches the order of the limits in the text.
                                        constraints[index] = LicenseCore.ParseCoreLimit(
                                                        input[index]);
                                        index = index + EmbeddedData.ReadInt32(126655);
                                    } while (index != last + EmbeddedData.ReadInt32(126659));
                                }
                                return CreateRestricted(
                                    constraints);                                
                            }
                        } else {
                            return DefaultDevice;
                        }
                }
            }


            /// <summary>
            /// Typed equality follows the same case-tag scheme as the comparer overload but
            /// compares arrays with F#'s equivalence-relation generic equality and no external
            /// comparer.
            /// </summary>
            public bool Equals(LicenseCore.DeviceConstraint obj) {
                if (this == null) return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(126715);
                if (obj == null) return EmbeddedData.ReadInt32(126711) != 0;
                if ((this is DeviceConstraint.Restricted ? EmbeddedData.ReadInt32(126679)
                    : (this is DeviceConstraint._DefaultDevice ? EmbeddedData.ReadInt32(126683) : EmbeddedData.ReadInt32(126687)))
                    == (obj is DeviceConstraint.Restricted ? EmbeddedData.ReadInt32(126691)
                    : (obj is DeviceConstraint._DefaultDevice ? EmbeddedData.ReadInt32(126695) : EmbeddedData.ReadInt32(126699)))) {
                    // they're in the same case
                    if (this is DeviceConstraint.Restricted) {
                        var x = (LicenseCore.DeviceConstraint.Restricted)this;
                        var y = (LicenseCore.DeviceConstraint.Restricted)obj;
                        return LanguagePrimitives.HashCompare
                            .GenericEqualityERIntrinsic<Tuple<int, LicenseCore.DeviceCoreConstraint>[]>(x.item, y.item);
                    } else return EmbeddedData.ReadInt32(126703) != 0;
                } else return EmbeddedData.ReadInt32(126707) != 0;
            }

            /// <summary>
            /// Any argument that is not a DeviceConstraint, including null, yields a fixed embedded
            /// result; otherwise the typed Equals decides.
            /// </summary>
            public sealed override bool Equals(object obj) {
                var that = obj as DeviceConstraint;
                if (that == null) return EmbeddedData.ReadInt32(126719) != 0;
                return this.Equals(that);
            }
          
            #endregion
        }

        [Serializable]
        internal class StringPassThroughFunc : FSharpFunc<string, string> {
            internal StringPassThroughFunc() : base() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }

        /// <summary>
        /// Wraps an int-to-string function and forwards each call to it unchanged.
        /// </summary>
        [Serializable]
        internal class IntToStringClosure : FSharpFunc<int, string> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;
            internal IntToStringClosure(FSharpFunc<int, string> inner) : base() {
                this.Inner = inner;
            }
            public override string Invoke(int value) {
                return this.Inner.Invoke(value);
            }
        }
        
        [Serializable]
        internal class CurriedIntClosure : FSharpFunc<int, FSharpFunc<int, string>> {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;
            internal CurriedIntClosure(FSharpFunc<int, FSharpFunc<int, string>> inner) : base() {
                this.Inner = inner;
            }
            public override FSharpFunc<int, string> Invoke(int value) {
                FSharpFunc<int, string> applied;
                applied = this.Inner.Invoke(value);
                return new IntToStringClosure(applied);
            }
        }
        
        [Serializable]
        internal class StringIdentityFunc : FSharpFunc<string, string> {
            internal StringIdentityFunc() : base() {
            }
            public override string Invoke(string x) {
                return Operators.Identity<string>(x);
            }
        }
        
        [Serializable]
        internal class StringSelfFunc : FSharpFunc<string, string> {
            internal StringSelfFunc() : base() {
            }
            public override string Invoke(string x) {
                return x;
            }
        }
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType | SourceConstructFlags.NonPublicRepresentation)]
        internal sealed partial class LicenseInfo : IEquatable<LicenseCore.LicenseInfo>, IStructuralEquatable, IComparable<LicenseCore.LicenseInfo>, IComparable, IStructuralComparable {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int Id;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LicenseCore.LicenseLockMode LockMode2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LicenseCore.LicenseFeatures Features2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LicenseCore.LicenseProperties Properties2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LicenseCore.DeviceConstraint Constraint;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<DateTime> Expiry;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<short> Build;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string Owner;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> Note;
        }
    }
}
