/*
 * Models a three-way choice: a managed space with no context, a host space tied to a Context, and
 * a device space tied to a Context. Constructors are internal, so callers obtain values through
 * the static Managed property and the NewHost and NewDevice factories. Tag, the Is properties and
 * TryContext/Context classify an instance by its runtime type. Equality and hashing first compare
 * which case an instance is and then the wrapped Context. Two Host values over one context are
 * therefore equal, while a Host and a Device over that same context are not. Debugger attributes
 * and the nested views shape how each case shows in a debugger.
 */
using Licensing;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Diagnostics;

namespace Alea
{
    /// <summary>
    /// Represent a device/host memory space. No content is associated.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{DebugDisplay(),nq}")]
    [HostOnly]
    public abstract class MemorySpace : IEquatable<MemorySpace>, IStructuralEquatable
    {
        [Serializable]
        [DebuggerTypeProxy(typeof(ManagedDebugView))]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        internal class _Managed : MemorySpace
        {
            [DebuggerNonUserCode]
            internal _Managed()
            {
            }
        }

        /// <summary>
        /// Every read of Managed returns this one object, but equality does not depend on that: any
        /// two _Managed values compare equal through the case check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly MemorySpace ManagedInstance = new _Managed();

        [DebuggerNonUserCode]
        internal MemorySpace()
        {
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static MemorySpace Managed
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                return ManagedInstance;
            }
        }

        /// <summary>
        /// Type test only, so it is true just for _Managed instances and false for both
        /// context-carrying cases.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsManaged => this is _Managed;

        [Serializable]
        [DebuggerTypeProxy(typeof(HostDebugView))]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        public class Host : MemorySpace
        {
            /// <summary>
            /// The context this host space belongs to; set once by the constructor, which does not
            /// check it for null.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly Context item;

            [DebuggerNonUserCode]
            internal Host(Context item)
            {
                this.item = item;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public Context Item => item;
        }

        /// <summary>
        /// Allocates a new Host on each call, so two calls with the same context give distinct
        /// objects that still compare equal through Equals.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static MemorySpace NewHost(Context item)
        {
            return new Host(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsHost => this is Host;

        [Serializable]
        [DebuggerTypeProxy(typeof(DeviceDebugView))]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        public class Device : MemorySpace
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly Context item;

            [DebuggerNonUserCode]
            internal Device(Context item)
            {
                this.item = item;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public Context Item => item;
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static MemorySpace NewDevice(Context item)
        {
            return new Device(item);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDevice => this is Device;

        /// <summary>
        /// Yields 0 for managed, 1 for host and 2 for device, matching the UnionCase numbers on
        /// Managed, NewHost and NewDevice; any instance that is neither Device nor Host falls
        /// through to 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                MemorySpace obj = this;
                if (obj is Device)
                {
                    return 2;
                }
                if (obj is Host)
                {
                    return 1;
                }
                return 0;
            }
        }

        [DebuggerNonUserCode]
        internal object DebugDisplay()
        {
            // Formats the value with F# structured printing (%+0.8A), which is what the
            // DebuggerDisplay attributes show.
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<MemorySpace, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Hashes the case number together with the wrapped context's hash under the given
        /// comparer, so values that Equals treats as equal hash alike.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int result = 0;
                MemorySpace memorySpace = this;
                if (memorySpace is Host)
                {
                    Host host = (Host)this;
                    result = 1;
                    // With result 1, (1 << 6) + (1 >> 2) is 64 + 0 = 64, so the hash is
                    // -1640531527 + hash(item) + 64.
                    result = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, host.item) + ((result << 6) + (result >> 2)));
                    return result;
                }
                if (memorySpace is Device)
                {
                    Device device = (Device)this;
                    result = 2;
                    // With result 2, the mix is 128 + 0 = 128, so a Device and a Host over the
                    // same context land on different hashes.
                    result = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, device.item) + ((result << 6) + (result >> 2)));
                    return result;
                }
                // The managed case carries no context and always hashes to 0.
                result = 0;
                return result;
            }

            return 0;
        }

        [DebuggerNonUserCode]
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                // A null or non-MemorySpace argument fails this cast and ends with false.
                MemorySpace memorySpace = obj as MemorySpace;
                if (memorySpace != null)
                {
                    // Numbers the cases as Device 0, Host 1, other 2; this order differs from Tag
                    // but is only compared for equality, so differing cases return false before
                    // any cast.
                    int num = (!(this is Device)) ? ((!(this is Host)) ? 2 : 1) : 0;
                    MemorySpace memorySpace2 = memorySpace;
                    int num2 = (!(memorySpace2 is Device)) ? ((!(memorySpace2 is Host)) ? 2 : 1) : 0;
                    if (num == num2)
                    {
                        MemorySpace memorySpace3 = this;
                        if (memorySpace3 is Host)
                        {
                            Host host = (Host)this;
                            Host host2 = (Host)memorySpace;
                            // The contexts are compared with the caller's comparer, so the
                            // caller's equality rules decide the result.
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, host.item, host2.item);
                        }
                        if (memorySpace3 is Device)
                        {
                            Device device = (Device)this;
                            Device device2 = (Device)memorySpace;
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, device.item, device2.item);
                        }
                        // Both sides are managed, which carry nothing further to compare.
                        return true;
                    }
                    return false;
                }
                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Some(item) for Host or Device, and null, the F# None, for the managed case.
        /// </summary>
        public FSharpOption<Context> TryContext => !(this is Host) ? (!(this is Device)) ? null : FSharpOption<Context>.Some((this as Device).item) : FSharpOption<Context>.Some((this as Host).item);

        public Context Context
        {
            get
            {
                MemorySpace memorySpace = this;
                var option = memorySpace.TryContext;
                // Only the managed case has no context, so reading Context on it throws with a
                // message taken from the string pool.
                if (option == null)
                {
                    throw new Exception(StringPool.ReadString(18572));
                }
                return option.Value;
            }
        }

        /// <summary>
        /// Same case-then-context structure as the comparer overload, but contexts are compared
        /// with F# generic equality instead of a supplied comparer.
        /// </summary>
        public bool Equals(MemorySpace obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = (!(this is Device)) ? ((!(this is Host)) ? 2 : 1) : 0;
                    int num2 = (!(obj is Device)) ? ((!(obj is Host)) ? 2 : 1) : 0;
                    if (num == num2)
                    {
                        MemorySpace memorySpace = this;
                        if (memorySpace is Host)
                        {
                            var leftHost = (Host)this;
                            var rightHost = (Host)obj;
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(leftHost.item, rightHost.item);
                        }
                        if (memorySpace is Device)
                        {
                            var leftDevice = (Device)this;
                            var rightDevice = (Device)obj;
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(leftDevice.item, rightDevice.item);
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Sealed together with GetHashCode so no subclass can change equality without changing
        /// hashing; any argument that is not a MemorySpace gives false.
        /// </summary>
        [DebuggerNonUserCode]
        public sealed override bool Equals(object obj)
        {
            MemorySpace memorySpace = obj as MemorySpace;
            if (memorySpace != null)
            {
                return Equals(memorySpace);
            }
            return false;
        }

        /// <summary>
        /// DebuggerTypeProxy makes the debugger show this view in place of a _Managed value; its
        /// single field is hidden, so the managed case displays no members.
        /// </summary>
        internal class ManagedDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal _Managed Target;

            [DebuggerNonUserCode]
            public ManagedDebugView(_Managed target)
            {
                Target = target;
            }
        }

        internal class HostDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Host Target;

            [DebuggerNonUserCode]
            public HostDebugView(Host target)
            {
                Target = target;
            }

            /// <summary>
            /// Lets the debugger show the host's context as Item while the Target field itself
            /// stays hidden.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public Context Item => Target.item;
        }

        internal class DeviceDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Device Target;

            [DebuggerNonUserCode]
            public DeviceDebugView(Device target)
            {
                Target = target;
            }

            /// <summary>
            /// Same role for the device case: only the wrapped context is shown.
            /// </summary>
            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public Context Item => Target.item;
        }
    }
}
