/*
 * Declares internal delegate and enum types: two callback signatures, several plain enumerations
 * with fixed integer values, and three enumerations marked [Flags] whose single-bit members can be
 * combined with bitwise OR.
 */
using System;

namespace Licensing {
    internal delegate void NotifyEventHandler(object sender, StateChangeEventArgs e);

    internal enum ToggleState {
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// Values 0 to 3 follow declaration order, so comparing two values with &lt; orders them from
    /// Small to Huge.
    /// </summary>
    internal enum ArchitectureKind {
        Small = 0,
        Medium = 1,
        Large = 2,
        Huge = 3,
    }

    /// <summary>
    /// Marked [Flags], so members combine with | and ToString lists the set names; AllOptions and
    /// CombinedOptions are written as literal numbers, not as OR expressions of the other members.
    /// </summary>
    [Flags]
    internal enum CompileOptions2 {
        None = 0,
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
        Option8 = 8,
        Option16 = 16,
        Option32 = 32,
        Option64 = 64,
        Option128 = 128,
        Option256 = 256,
        Option512 = 512,
        Option1024 = 1024,
        Option2048 = 2048,
        Option4096 = 4096,
        Option8192 = 8192,
        Option16384 = 16384,
        Option32768 = 32768,
        Option65536 = 65536,
        Option131072 = 131072,
        Option262144 = 262144,
        Option524288 = 524288,
        Option1048576 = 1048576,
        Option2097152 = 2097152,
        Option4194304 = 4194304,
        Option8388608 = 8388608,
        Option16777216 = 16777216,
        Option33554432 = 33554432,
        Option67108864 = 67108864,
        AllOptions = 134217725,
        CombinedOptions = 26500,
    }

    /// <summary>
    /// AllFlags = 127 is the OR of Flag1 through Flag64 (1 + 2 + 4 + 8 + 16 + 32 + 64), so
    /// AllFlags.HasFlag returns true for any single flag.
    /// </summary>
    [Flags]
    internal enum AccessFlags {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        AllFlags = 127,
    }

    /// <summary>
    /// Members are single bits, but without [Flags] a combined value such as Feature1 | Feature2
    /// formats as 3 instead of as a list of names.
    /// </summary>
    internal enum FeatureFlags2 {
        None = 0,
        Feature1 = 1,
        Feature2 = 2,
        Feature4 = 4,
        Feature8 = 8,
        Feature16 = 16,
        Feature32 = 32,
        Feature64 = 64,
        Feature128 = 128,
        Feature256 = 256,
        Feature512 = 512,
        Feature1024 = 1024,
        Feature2048 = 2048,
        Feature4096 = 4096,
        Feature8192 = 8192,
        Feature16384 = 16384,
        Feature32768 = 32768,
        Feature65536 = 65536,
        Feature131072 = 131072,
        Feature262144 = 262144,
        Feature524288 = 524288,
        Feature1048576 = 1048576,
        Feature2097152 = 2097152,
        Feature4194304 = 4194304,
        Feature8388608 = 8388608,
        Feature16777216 = 16777216,
        Feature33554432 = 33554432,
        Feature67108864 = 67108864,
        Feature134217728 = 134217728,
        Feature268435456 = 268435456,
        Feature536870912 = 536870912,
        Feature1073741824 = 1073741824,
    }

    /// <summary>
    /// Each member's value equals the number in its name, so casting to int gives 2, 4 or 8
    /// directly.
    /// </summary>
    internal enum ByteWidth {
        Width2 = 2,
        Width4 = 4,
        Width8 = 8,
    }

    internal enum SyncMode {
        Default = 0,
        Blocking = 1,
        NonBlocking = 2,
    }

    /// <summary>
    /// Success is 0, which is also the value of a ResultCode field that has never been assigned.
    /// </summary>
    internal enum ResultCode {
        Success = 0,
        Pending = 1,
        Failed = 2,
    }

    /// <summary>
    /// Priority is 4, leaving 3 unnamed; without [Flags], Blocking | NonBlocking is the unnamed
    /// value 3.
    /// </summary>
    internal enum StreamKind {
        Default = 0,
        Blocking = 1,
        NonBlocking = 2,
        Priority = 4,
    }

    internal enum WaitState {
        Waiting = 0,
        Signaled = 1,
        Idle = 2,
    }

    internal delegate void WaitOrTimerHandler(IntPtr lpParameter, int TimerOrWaitFired);

    /// <summary>
    /// Its only member is 0, which is also default(EmptyKind).
    /// </summary>
    internal enum EmptyKind {
        Unspecified = 0,
    }

    /// <summary>
    /// Backed by uint, so Attribute2147483648, the top bit, fits without overflow; Attribute6
    /// equals Attribute2 | Attribute4, and the Combined members are literal multi-bit values.
    /// </summary>
    [Flags]
    internal enum MemoryAttributes : uint {
        None = 0u,
        Attribute1 = 1u,
        Attribute2 = 2u,
        Attribute4 = 4u,
        Attribute6 = 6u,
        Attribute8 = 8u,
        Attribute16 = 16u,
        Attribute32 = 32u,
        Attribute64 = 64u,
        Attribute128 = 128u,
        Attribute256 = 256u,
        Attribute512 = 512u,
        Attribute1024 = 1024u,
        Attribute2048 = 2048u,
        Attribute4096 = 4096u,
        Attribute8192 = 8192u,
        Attribute16384 = 16384u,
        Attribute32768 = 32768u,
        Attribute65536 = 65536u,
        Attribute131072 = 131072u,
        Attribute262144 = 262144u,
        Attribute524288 = 524288u,
        Attribute1048576 = 1048576u,
        Attribute2097152 = 2097152u,
        Attribute4194304 = 4194304u,
        Attribute8388608 = 8388608u,
        Attribute16777216 = 16777216u,
        Attribute33554432 = 33554432u,
        Attribute67108864 = 67108864u,
        Attribute134217728 = 134217728u,
        Attribute268435456 = 268435456u,
        Attribute536870912 = 536870912u,
        Attribute1073741824 = 1073741824u,
        Attribute2147483648 = 2147483648u,
        CombinedAttribute36352 = 36352u,
        CombinedAttribute298496 = 298496u,
        CombinedAttribute302182720 = 302182720u,
        CombinedAttribute641728512 = 641728512u,
        CombinedAttribute33685760 = 33685760u,
    }

    internal enum LinkMode {
        Default = 0,
        Explicit = 1,
    }
}
