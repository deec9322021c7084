namespace Licensing
{
    using System;

    internal partial class AssemblyNameSerializer
    {
        internal byte[] Fingerprint
        {
            get
            {
                // Getters call Validate, while setters require Initialized and throw
                // InvalidOperationException otherwise. Every setter keeps the presence bit in
                // Flags in step with the stored value.
                Validate();
                return FingerprintData;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(global::Licensing.StringPool.ReadString(128443));
                }
                // The limit is 255 bytes, so 255 is accepted and 256 throws. The check runs before
                // anything is stored, so an oversized value leaves the old fingerprint and flags
                // untouched.
                if (value != null && value.Length > 255)
                {
                    throw new Exception(global::Licensing.StringPool.ReadString(129036));
                }
                // The array goes through CopyData before it is stored, while Payload keeps the
                // caller's array as given. Changes the caller makes later to a payload array
                // therefore show up in the record.
                FingerprintData = global::Licensing.StringChecks.CopyData(value);
                if (!global::Licensing.StringChecks.IsNullOrEmpty(FingerprintData))
                {
                    Flags = Flags | global::Licensing.MemoryAttributes.Attribute8388608;
                    return;
                }
                // Clears only the fingerprint bit: the mask is every attribute except
                // Attribute8388608, so all other presence bits are kept. A null or empty
                // fingerprint is stored as it comes back from CopyData and is then reported as
                // absent.
                Flags = Flags & (global::Licensing.MemoryAttributes.Attribute1 | global::Licensing.MemoryAttributes.Attribute2 | global::Licensing.MemoryAttributes.Attribute4 | global::Licensing.MemoryAttributes.Attribute8 | global::Licensing.MemoryAttributes.Attribute16 | global::Licensing.MemoryAttributes.Attribute32 | global::Licensing.MemoryAttributes.Attribute64 | global::Licensing.MemoryAttributes.Attribute128 | global::Licensing.MemoryAttributes.Attribute256 | global::Licensing.MemoryAttributes.Attribute512 | global::Licensing.MemoryAttributes.Attribute1024 | global::Licensing.MemoryAttributes.Attribute2048 | global::Licensing.MemoryAttributes.Attribute4096 | global::Licensing.MemoryAttributes.Attribute8192 | global::Licensing.MemoryAttributes.Attribute16384 | global::Licensing.MemoryAttributes.Attribute32768 | global::Licensing.MemoryAttributes.Attribute65536 | global::Licensing.MemoryAttributes.Attribute131072 | global::Licensing.MemoryAttributes.Attribute262144 | global::Licensing.MemoryAttributes.Attribute524288 | global::Licensing.MemoryAttributes.Attribute1048576 | global::Licensing.MemoryAttributes.Attribute2097152 | global::Licensing.MemoryAttributes.Attribute4194304 | global::Licensing.MemoryAttributes.Attribute16777216 | global::Licensing.MemoryAttributes.Attribute33554432 | global::Licensing.MemoryAttributes.Attribute67108864 | global::Licensing.MemoryAttributes.Attribute134217728 | global::Licensing.MemoryAttributes.Attribute268435456 | global::Licensing.MemoryAttributes.Attribute536870912 | global::Licensing.MemoryAttributes.Attribute1073741824 | global::Licensing.MemoryAttributes.Attribute2147483648);
            }
        }
        public bool HasFingerprint
        {
            get
            {
                Validate();
                // This reads the stored array rather than Attribute8388608, so it stays correct
                // even if Flags and FingerprintData get out of step.
                if (FingerprintData != null)
                {
                    return FingerprintData.Length > 0;
                }
                else
                {
                    return false;
                }
            }
        }
        public global::Licensing.FeatureFlags2 Mode
        {
            get
            {
                Validate();
                return ModeValue;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(global::Licensing.StringPool.ReadString(128443));
                }
                ModeValue = value;
                if (ModeValue != global::Licensing.FeatureFlags2.None)
                {
                    Flags = Flags | global::Licensing.MemoryAttributes.Attribute1;
                    return;
                }
                // Clears only Attribute1, the activation-mode bit. The mask keeps every other
                // attribute.
                Flags = Flags & (global::Licensing.MemoryAttributes.Attribute2 | global::Licensing.MemoryAttributes.Attribute4 | global::Licensing.MemoryAttributes.Attribute8 | global::Licensing.MemoryAttributes.Attribute16 | global::Licensing.MemoryAttributes.Attribute32 | global::Licensing.MemoryAttributes.Attribute64 | global::Licensing.MemoryAttributes.Attribute128 | global::Licensing.MemoryAttributes.Attribute256 | global::Licensing.MemoryAttributes.Attribute512 | global::Licensing.MemoryAttributes.Attribute1024 | global::Licensing.MemoryAttributes.Attribute2048 | global::Licensing.MemoryAttributes.Attribute4096 | global::Licensing.MemoryAttributes.Attribute8192 | global::Licensing.MemoryAttributes.Attribute16384 | global::Licensing.MemoryAttributes.Attribute32768 | global::Licensing.MemoryAttributes.Attribute65536 | global::Licensing.MemoryAttributes.Attribute131072 | global::Licensing.MemoryAttributes.Attribute262144 | global::Licensing.MemoryAttributes.Attribute524288 | global::Licensing.MemoryAttributes.Attribute1048576 | global::Licensing.MemoryAttributes.Attribute2097152 | global::Licensing.MemoryAttributes.Attribute4194304 | global::Licensing.MemoryAttributes.Attribute8388608 | global::Licensing.MemoryAttributes.Attribute16777216 | global::Licensing.MemoryAttributes.Attribute33554432 | global::Licensing.MemoryAttributes.Attribute67108864 | global::Licensing.MemoryAttributes.Attribute134217728 | global::Licensing.MemoryAttributes.Attribute268435456 | global::Licensing.MemoryAttributes.Attribute536870912 | global::Licensing.MemoryAttributes.Attribute1073741824 | global::Licensing.MemoryAttributes.Attribute2147483648);
            }
        }
        public bool HasActivationMode
        {
            get
            {
                Validate();
                // This compares the stored value with None instead of testing Attribute1. It
                // agrees with the flag only while the setter is the sole writer of ModeValue.
                return ModeValue != global::Licensing.FeatureFlags2.None;
            }
        }
        public DateTime IssuedOn
        {
            get
            {
                Validate();
                return IssuedOnTime;
            }
        }
        public long IssuedOnFileTime
        {
            get
            {
                Validate();
                // An unset issue date (DateTime.MinValue) maps to file time 0, so callers see 0
                // instead of an exception from ToFileTime.
                if (IssuedOnTime == DateTime.MinValue)
                {
                    return 0L;
                }
                // ToFileTime treats the stored value as local time and returns UTC ticks since
                // 1601. A round trip through the setter, which uses FromFileTime, gives back local
                // time.
                return IssuedOnTime.ToFileTime();
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(global::Licensing.StringPool.ReadString(128443));
                }
                // FromFileTime throws ArgumentOutOfRangeException for negative input. Unlike the
                // other setters, this one changes no presence flag. Setting 0 stores the 1601
                // epoch in local time, not DateTime.MinValue.
                IssuedOnTime = DateTime.FromFileTime(value);
            }
        }
        public DateTime ExpiresOn
        {
            get
            {
                Validate();
                return ExpiresOnTime;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(global::Licensing.StringPool.ReadString(128443));
                }
                ExpiresOnTime = value;
                // DateTime.MaxValue means "never expires". Any earlier value sets Attribute32, and
                // MaxValue clears it. HasExpiry2 reads that bit.
                if (ExpiresOnTime < DateTime.MaxValue)
                {
                    Flags = Flags | global::Licensing.MemoryAttributes.Attribute32;
                    return;
                }
                // Keeps every attribute except Attribute32.
                Flags = Flags & (global::Licensing.MemoryAttributes.Attribute1 | global::Licensing.MemoryAttributes.Attribute2 | global::Licensing.MemoryAttributes.Attribute4 | global::Licensing.MemoryAttributes.Attribute8 | global::Licensing.MemoryAttributes.Attribute16 | global::Licensing.MemoryAttributes.Attribute64 | global::Licensing.MemoryAttributes.Attribute128 | global::Licensing.MemoryAttributes.Attribute256 | global::Licensing.MemoryAttributes.Attribute512 | global::Licensing.MemoryAttributes.Attribute1024 | global::Licensing.MemoryAttributes.Attribute2048 | global::Licensing.MemoryAttributes.Attribute4096 | global::Licensing.MemoryAttributes.Attribute8192 | global::Licensing.MemoryAttributes.Attribute16384 | global::Licensing.MemoryAttributes.Attribute32768 | global::Licensing.MemoryAttributes.Attribute65536 | global::Licensing.MemoryAttributes.Attribute131072 | global::Licensing.MemoryAttributes.Attribute262144 | global::Licensing.MemoryAttributes.Attribute524288 | global::Licensing.MemoryAttributes.Attribute1048576 | global::Licensing.MemoryAttributes.Attribute2097152 | global::Licensing.MemoryAttributes.Attribute4194304 | global::Licensing.MemoryAttributes.Attribute8388608 | global::Licensing.MemoryAttributes.Attribute16777216 | global::Licensing.MemoryAttributes.Attribute33554432 | global::Licensing.MemoryAttributes.Attribute67108864 | global::Licensing.MemoryAttributes.Attribute134217728 | global::Licensing.MemoryAttributes.Attribute268435456 | global::Licensing.MemoryAttributes.Attribute536870912 | global::Licensing.MemoryAttributes.Attribute1073741824 | global::Licensing.MemoryAttributes.Attribute2147483648);
            }
        }
        public TimeSpan Lifetime
        {
            get
            {
                Validate();
                return LifetimeSpan;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(global::Licensing.StringPool.ReadString(128443));
                }
                LifetimeSpan = value;
                // Only exactly zero ticks counts as no lifetime. A negative span still sets
                // Attribute67108864.
                if (LifetimeSpan.Ticks == 0L)
                {
                    // Keeps every attribute except Attribute67108864, the bit HasLifetime tests.
                    Flags = Flags & (global::Licensing.MemoryAttributes.Attribute1 | global::Licensing.MemoryAttributes.Attribute2 | global::Licensing.MemoryAttributes.Attribute4 | global::Licensing.MemoryAttributes.Attribute8 | global::Licensing.MemoryAttributes.Attribute16 | global::Licensing.MemoryAttributes.Attribute32 | global::Licensing.MemoryAttributes.Attribute64 | global::Licensing.MemoryAttributes.Attribute128 | global::Licensing.MemoryAttributes.Attribute256 | global::Licensing.MemoryAttributes.Attribute512 | global::Licensing.MemoryAttributes.Attribute1024 | global::Licensing.MemoryAttributes.Attribute2048 | global::Licensing.MemoryAttributes.Attribute4096 | global::Licensing.MemoryAttributes.Attribute8192 | global::Licensing.MemoryAttributes.Attribute16384 | global::Licensing.MemoryAttributes.Attribute32768 | global::Licensing.MemoryAttributes.Attribute65536 | global::Licensing.MemoryAttributes.Attribute131072 | global::Licensing.MemoryAttributes.Attribute262144 | global::Licensing.MemoryAttributes.Attribute524288 | global::Licensing.MemoryAttributes.Attribute1048576 | global::Licensing.MemoryAttributes.Attribute2097152 | global::Licensing.MemoryAttributes.Attribute4194304 | global::Licensing.MemoryAttributes.Attribute8388608 | global::Licensing.MemoryAttributes.Attribute16777216 | global::Licensing.MemoryAttributes.Attribute33554432 | global::Licensing.MemoryAttributes.Attribute134217728 | global::Licensing.MemoryAttributes.Attribute268435456 | global::Licensing.MemoryAttributes.Attribute536870912 | global::Licensing.MemoryAttributes.Attribute1073741824 | global::Licensing.MemoryAttributes.Attribute2147483648);
                    return;
                }
                Flags = Flags | global::Licensing.MemoryAttributes.Attribute67108864;
            }
        }
        public bool HasLifetime
        {
            get
            {
                Validate();
                return (Flags & global::Licensing.MemoryAttributes.Attribute67108864) != 0;
            }
        }
        public DateTime ClockTime
        {
            get
            {
                Validate();
                // Clock.ClockTime is read only when at least one bit of CombinedAttribute36352 is
                // set. Otherwise the result is DateTime.MinValue.
                if ((Flags & global::Licensing.MemoryAttributes.CombinedAttribute36352) != 0)
                {
                    return Clock.ClockTime;
                }
                return DateTime.MinValue;
            }
        }
        public bool HasExpiry2
        {
            get
            {
                Validate();
                return (Flags & global::Licensing.MemoryAttributes.Attribute32) != 0;
            }
        }
        public string Description
        {
            get
            {
                Validate();
                return DescriptionText;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(global::Licensing.StringPool.ReadString(128443));
                }
                // At most 65535 characters. Exceeding this throws ArgumentException before the old
                // text is replaced.
                if (value != null && value.Length > 65535)
                {
                    throw new ArgumentException(global::Licensing.StringPool.ReadString(129141));
                }
                DescriptionText = value;
                // An empty string is stored but counted as absent, the same as null.
                if (DescriptionText != null && DescriptionText.Length > 0)
                {
                    Flags = Flags | global::Licensing.MemoryAttributes.Attribute128;
                    return;
                }
                // Keeps every attribute except Attribute128.
                Flags = Flags & (global::Licensing.MemoryAttributes.Attribute1 | global::Licensing.MemoryAttributes.Attribute2 | global::Licensing.MemoryAttributes.Attribute4 | global::Licensing.MemoryAttributes.Attribute8 | global::Licensing.MemoryAttributes.Attribute16 | global::Licensing.MemoryAttributes.Attribute32 | global::Licensing.MemoryAttributes.Attribute64 | global::Licensing.MemoryAttributes.Attribute256 | global::Licensing.MemoryAttributes.Attribute512 | global::Licensing.MemoryAttributes.Attribute1024 | global::Licensing.MemoryAttributes.Attribute2048 | global::Licensing.MemoryAttributes.Attribute4096 | global::Licensing.MemoryAttributes.Attribute8192 | global::Licensing.MemoryAttributes.Attribute16384 | global::Licensing.MemoryAttributes.Attribute32768 | global::Licensing.MemoryAttributes.Attribute65536 | global::Licensing.MemoryAttributes.Attribute131072 | global::Licensing.MemoryAttributes.Attribute262144 | global::Licensing.MemoryAttributes.Attribute524288 | global::Licensing.MemoryAttributes.Attribute1048576 | global::Licensing.MemoryAttributes.Attribute2097152 | global::Licensing.MemoryAttributes.Attribute4194304 | global::Licensing.MemoryAttributes.Attribute8388608 | global::Licensing.MemoryAttributes.Attribute16777216 | global::Licensing.MemoryAttributes.Attribute33554432 | global::Licensing.MemoryAttributes.Attribute67108864 | global::Licensing.MemoryAttributes.Attribute134217728 | global::Licensing.MemoryAttributes.Attribute268435456 | global::Licensing.MemoryAttributes.Attribute536870912 | global::Licensing.MemoryAttributes.Attribute1073741824 | global::Licensing.MemoryAttributes.Attribute2147483648);
            }
        }
        public bool HasDescription
        {
            get
            {
                Validate();
                return (Flags & global::Licensing.MemoryAttributes.Attribute128) != 0;
            }
        }
        public byte[] Payload
        {
            get
            {
                Validate();
                return PayloadData;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(global::Licensing.StringPool.ReadString(128443));
                }
                // Null and empty are both normalised to null, so the getter never returns an empty
                // array.
                if (value == null || value.Length == 0)
                {
                    PayloadData = null;
                    // Keeps every attribute except Attribute64, the bit HasPayload tests.
                    Flags = Flags & (global::Licensing.MemoryAttributes.Attribute1 | global::Licensing.MemoryAttributes.Attribute2 | global::Licensing.MemoryAttributes.Attribute4 | global::Licensing.MemoryAttributes.Attribute8 | global::Licensing.MemoryAttributes.Attribute16 | global::Licensing.MemoryAttributes.Attribute32 | global::Licensing.MemoryAttributes.Attribute128 | global::Licensing.MemoryAttributes.Attribute256 | global::Licensing.MemoryAttributes.Attribute512 | global::Licensing.MemoryAttributes.Attribute1024 | global::Licensing.MemoryAttributes.Attribute2048 | global::Licensing.MemoryAttributes.Attribute4096 | global::Licensing.MemoryAttributes.Attribute8192 | global::Licensing.MemoryAttributes.Attribute16384 | global::Licensing.MemoryAttributes.Attribute32768 | global::Licensing.MemoryAttributes.Attribute65536 | global::Licensing.MemoryAttributes.Attribute131072 | global::Licensing.MemoryAttributes.Attribute262144 | global::Licensing.MemoryAttributes.Attribute524288 | global::Licensing.MemoryAttributes.Attribute1048576 | global::Licensing.MemoryAttributes.Attribute2097152 | global::Licensing.MemoryAttributes.Attribute4194304 | global::Licensing.MemoryAttributes.Attribute8388608 | global::Licensing.MemoryAttributes.Attribute16777216 | global::Licensing.MemoryAttributes.Attribute33554432 | global::Licensing.MemoryAttributes.Attribute67108864 | global::Licensing.MemoryAttributes.Attribute134217728 | global::Licensing.MemoryAttributes.Attribute268435456 | global::Licensing.MemoryAttributes.Attribute536870912 | global::Licensing.MemoryAttributes.Attribute1073741824 | global::Licensing.MemoryAttributes.Attribute2147483648);
                    return;
                }
                PayloadData = value;
                Flags = Flags | global::Licensing.MemoryAttributes.Attribute64;
            }
        }
        public string PayloadBase64
        {
            get
            {
                Validate();
                // Returns string.Empty, not null, when there is no payload, so the result can
                // always be written back.
                if (HasPayload)
                {
                    return Convert.ToBase64String(PayloadData);
                }
                return string.Empty;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(global::Licensing.StringPool.ReadString(128443));
                }
                // A null or empty string leaves the current payload in place. Clearing takes
                // Payload = null.
                if (value == null || value.Length == 0)
                {
                    return;
                }
                // Invalid Base64 throws FormatException here, before Payload is assigned, so a bad
                // string leaves the record unchanged.
                byte[] value2 = Convert.FromBase64String(value);
                Payload = value2;
            }
        }
        public bool HasPayload
        {
            get
            {
                Validate();
                return (Flags & global::Licensing.MemoryAttributes.Attribute64) != 0;
            }
        }
    }
}
