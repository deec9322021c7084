/*
 * Models licence device limits as two closed case hierarchies: a per-device core limit (any cores,
 * or a maximum core count) and a device constraint (any device, the default device, or a
 * restricted list pairing an integer with a core limit). Core limits are built from text by
 * FromText, which maps a parsed count to one of the two cases. Equality, hashing and ordering
 * first compare which case each value is, then compare payloads only when both sides are the same
 * payload-carrying case. Many results and case tags come from EmbeddedData and format strings from
 * StringPool, so those readers must answer before any of these members are used.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Licensing
{
    internal static partial class LicenseCore
    {
        internal abstract partial class DeviceCoreConstraint : IEquatable<DeviceCoreConstraint>, IStructuralEquatable, IComparable<DeviceCoreConstraint>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Ignores comp and hashes by case: every _AnyCores value gets the same stored
            /// constant, matching Equals, which treats all of them as equal. A MaxCores hash mixes
            /// a stored seed shifted left and right with the core count and adds a stored offset,
            /// so equal counts always give equal hashes.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this is _AnyCores)
                {
                    return EmbeddedData.ReadInt32(126331);
                }
                MaxCores maxCores = (MaxCores)this;
                int hash = EmbeddedData.ReadInt32(126335);
                return EmbeddedData.ReadInt32(126339) + (maxCores.item + ((hash << EmbeddedData.ReadInt32(126343)) + (hash >> EmbeddedData.ReadInt32(126347))));
            }

            /// <summary>
            /// Routes through the comparer overload with the F# generic comparer, keeping both hash
            /// entry points identical.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The comparer is not consulted; MaxCores payloads are compared with plain integer
            /// equality.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                DeviceCoreConstraint other = obj as DeviceCoreConstraint;
                if (other == null)
                {
                    // When obj is null or not a core constraint, the result is a stored integer
                    // tested against zero rather than a literal.
                    return EmbeddedData.ReadInt32(126379) != 0;
                }
                // Each side is mapped to a case tag so that an _AnyCores and a MaxCores never
                // reach the payload casts below.
                int thisTag = this is MaxCores ? EmbeddedData.ReadInt32(126355) : EmbeddedData.ReadInt32(126359);
                int otherTag = other is MaxCores ? EmbeddedData.ReadInt32(126363) : EmbeddedData.ReadInt32(126367);
                if (thisTag != otherTag)
                {
                    return EmbeddedData.ReadInt32(126375) != 0;
                }
                if (this is MaxCores)
                {
                    return ((MaxCores)this).item == ((MaxCores)other).item;
                }
                // Both sides are _AnyCores here, which carry no data, so the result depends only
                // on the stored value.
                return EmbeddedData.ReadInt32(126371) != 0;
            }

            /// <summary>
            /// A MaxCores value is rendered through a pooled printf format that takes the core
            /// count; the IdentityFunction continuation hands the formatted string back unchanged.
            /// Any other case returns a fixed pooled string.
            /// </summary>
            public override string ToString()
            {
                MaxCores maxCores = this as MaxCores;
                if (maxCores != null)
                {
                    PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int> format = new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(StringPool.ReadString(88122));
                    return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IdentityFunction(), format).Invoke(maxCores.item);
                }
                return StringPool.ReadString(88131);
            }

            /// <summary>
            /// int.Parse throws on null, non-numeric or out-of-range text, so callers must handle
            /// those failures. Counts at or below a stored threshold become AnyCores; larger ones
            /// become MaxCores with that count.
            /// </summary>
            internal static DeviceCoreConstraint FromText(string text)
            {
                int cores = int.Parse(text);
                if (cores <= EmbeddedData.ReadInt32(126387))
                {
                    return AnyCores;
                }
                return NewMaxCores(cores);
            }

            /// <summary>
            /// Same case-then-payload logic as the comparer overload, used directly by
            /// Equals(object) below.
            /// </summary>
            public bool Equals(DeviceCoreConstraint obj)
            {
                if (obj == null)
                {
                    return EmbeddedData.ReadInt32(126415) != 0;
                }
                int thisTag = this is MaxCores ? EmbeddedData.ReadInt32(126391) : EmbeddedData.ReadInt32(126395);
                int otherTag = obj is MaxCores ? EmbeddedData.ReadInt32(126399) : EmbeddedData.ReadInt32(126403);
                if (thisTag != otherTag)
                {
                    return EmbeddedData.ReadInt32(126411) != 0;
                }
                if (this is MaxCores)
                {
                    return ((MaxCores)this).item == ((MaxCores)obj).item;
                }
                return EmbeddedData.ReadInt32(126407) != 0;
            }

            /// <summary>
            /// Sealed so subclasses cannot change equality; non-constraint arguments, including
            /// null, fall to a stored result.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                DeviceCoreConstraint other = obj as DeviceCoreConstraint;
                if (other != null)
                {
                    return Equals(other);
                }
                return EmbeddedData.ReadInt32(126423) != 0;
            }

            /// <summary>
            /// Case with no payload: any two instances are equal and share one hash.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(AnyCoresDebugView))]
            [DebuggerDisplay("{__DebugDisplay3(),nq}")]
            internal class _AnyCores : DeviceCoreConstraint
            {
                /// <summary>
                /// Internal so instances are made only inside this hierarchy, normally reached
                /// through AnyCores.
                /// </summary>
                [DebuggerNonUserCode]
                internal _AnyCores()
                {
                }
            }

            /// <summary>
            /// Case carrying the core limit; equality and hashing read its item field directly.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(MaxCoresDebugView))]
            [DebuggerDisplay("{__DebugDisplay3(),nq}")]
            internal class MaxCores : DeviceCoreConstraint
            {
                /// <summary>
                /// Hidden from the debugger so only the Item property shows; never changes after
                /// construction.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly int item;

                [DebuggerNonUserCode]
                internal MaxCores(int item)
                {
                    this.item = item;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                internal int Item
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return item;
                    }
                }
            }

            /// <summary>
            /// Debugger proxy for _AnyCores; it only holds the target, so the debugger shows no
            /// members for that case.
            /// </summary>
            [SpecialName]
            internal class AnyCoresDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal _AnyCores target;

                [DebuggerNonUserCode]
                public AnyCoresDebugView(_AnyCores target)
                {
                    this.target = target;
                }
            }

            /// <summary>
            /// Debugger proxy for MaxCores that shows the core count through Item.
            /// </summary>
            [SpecialName]
            internal class MaxCoresDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal MaxCores target;

                [DebuggerNonUserCode]
                public MaxCoresDebugView(MaxCores target)
                {
                    this.target = target;
                }

                /// <summary>
                /// Reads the target's field on each access, so it always shows the current
                /// instance's count.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public int Item
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return target.item;
                    }
                }
            }
        }

        /// <summary>
        /// Passes its argument through unchanged; ToString uses it as the continuation for
        /// PrintFormatToStringThen to get the formatted text itself.
        /// </summary>
        [Serializable]
        internal class IdentityFunction : FSharpFunc<string, string>
        {
            internal IdentityFunction()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType | Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
        [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay2(),nq}")]
        internal abstract partial class DeviceConstraint : IEquatable<DeviceConstraint>, IStructuralEquatable, IComparable<DeviceConstraint>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Shared instance of the no-payload case, returned by AnyDevice each time.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly DeviceConstraint AnyDeviceInstance = new _AnyDevice();

            /// <summary>
            /// Shared instance of the default-device case, returned by DefaultDevice.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly DeviceConstraint DefaultDeviceInstance = new _DefaultDevice();

            /// <summary>
            /// Internal so instances are made only inside this hierarchy.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal DeviceConstraint()
            {
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static DeviceConstraint AnyDevice
            {
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
                get
                {
                    return AnyDeviceInstance;
                }
            }

            /// <summary>
            /// Tests the runtime type rather than reference identity, so any _AnyDevice instance
            /// counts, not just the shared one.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool IsAnyDevice
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this is _AnyDevice;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal static DeviceConstraint DefaultDevice
            {
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
                get
                {
                    return DefaultDeviceInstance;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal bool IsDefaultDevice
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this is _DefaultDevice;
                }
            }

            /// <summary>
            /// The array is passed straight to the Restricted constructor; each element pairs an
            /// integer with its core limit.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            internal static DeviceConstraint CreateRestricted(Tuple<int, DeviceCoreConstraint>[] items)
            {
                return new Restricted(items);
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal bool IsRestricted
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this is Restricted;
                }
            }

            /// <summary>
            /// Restricted is checked first, then _DefaultDevice; anything else falls to the last
            /// stored value. CompareTo computes tags in the same order, so ordering across cases
            /// follows these stored values.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal int Tag
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    if (this is Restricted)
                    {
                        return EmbeddedData.ReadInt32(126427);
                    }
                    if (this is _DefaultDevice)
                    {
                        return EmbeddedData.ReadInt32(126431);
                    }
                    return EmbeddedData.ReadInt32(126435);
                }
            }

            /// <summary>
            /// Named by the DebuggerDisplay attribute on the class; formats this value with a
            /// pooled printf pattern that takes the constraint itself.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Runtime.CompilerServices.SpecialName]
            internal object __DebugDisplay2()
            {
                PrintfFormat<FSharpFunc<DeviceConstraint, string>, Unit, string, string, string> format = new PrintfFormat<FSharpFunc<DeviceConstraint, string>, Unit, string, string, string>(StringPool.ReadString(655));
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DeviceConstraint, string>>(format).Invoke(this);
            }

            /// <summary>
            /// A null argument yields a stored value instead of throwing. Different cases are
            /// ordered by the difference of their tags; two Restricted values compare their arrays
            /// with F# structural comparison, which also compares each tuple's integer and core
            /// limit.
            /// </summary>
            public int CompareTo(DeviceConstraint obj)
            {
                if (obj == null)
                {
                    return EmbeddedData.ReadInt32(126467);
                }
                int thisTag = this is Restricted ? EmbeddedData.ReadInt32(126439)
                    : this is _DefaultDevice ? EmbeddedData.ReadInt32(126443)
                    : EmbeddedData.ReadInt32(126447);
                int otherTag = obj is Restricted ? EmbeddedData.ReadInt32(126451)
                    : obj is _DefaultDevice ? EmbeddedData.ReadInt32(126455)
                    : EmbeddedData.ReadInt32(126459);
                if (thisTag != otherTag)
                {
                    return thisTag - otherTag;
                }
                if (this is Restricted)
                {
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Tuple<int, DeviceCoreConstraint>[]>(LanguagePrimitives.GenericComparer, ((Restricted)this).item, ((Restricted)obj).item);
                }
                // Both sides are the same no-payload case here, so the result is a stored
                // constant.
                return EmbeddedData.ReadInt32(126463);
            }

            /// <summary>
            /// The direct cast throws InvalidCastException when obj is not a DeviceConstraint; null
            /// passes the cast and reaches the null branch.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((DeviceConstraint)obj);
            }

            /// <summary>
            /// Like CompareTo(DeviceConstraint), but the supplied comparer is used for the
            /// Restricted arrays, and the cast throws on a non-constraint argument.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                DeviceConstraint other = (DeviceConstraint)obj;
                if (other == null)
                {
                    return EmbeddedData.ReadInt32(126507);
                }
                int thisTag = this is Restricted ? EmbeddedData.ReadInt32(126479)
                    : this is _DefaultDevice ? EmbeddedData.ReadInt32(126483)
                    : EmbeddedData.ReadInt32(126487);
                int otherTag = other is Restricted ? EmbeddedData.ReadInt32(126491)
                    : other is _DefaultDevice ? EmbeddedData.ReadInt32(126495)
                    : EmbeddedData.ReadInt32(126499);
                if (thisTag != otherTag)
                {
                    return thisTag - otherTag;
                }
                if (this is Restricted)
                {
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Tuple<int, DeviceCoreConstraint>[]>(comp, ((Restricted)this).item, ((Restricted)other).item);
                }
                return EmbeddedData.ReadInt32(126503);
            }
        }
    }
}
