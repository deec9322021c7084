/*
 * Exposes one time limit and four count limits, with their counters, remaining amounts and status
 * bits. Each limit setter stores the raw value in a backing field. It then sets one bit in Flags
 * when the value is between 1 and 32766, and clears that bit otherwise; a matching bool property
 * reports that bit. The four counters read and write Clock only while some bit of
 * CombinedAttribute36352 is set, and report zero otherwise. Each Remaining property subtracts a
 * counter from a limit and clamps the result at zero, so it gets Validate and the flag checks from
 * the getters it calls.
 */
using System;

namespace Licensing
{
internal partial class AssemblyNameSerializer
{
	public short ElapsedMinutes
	{
		get
		{
			// Validate runs before any flag or timer is read. The getters call it, but the limit
			// setters check only Initialized.
			Validate();
			// With Option8192 set in State, the whole TimeToLive counts as elapsed, so
			// RemainingMinutes comes out as zero without reading the timer.
			if ((State & CompileOptions2.Option8192) != 0)
			{
				return TimeToLive;
			}
			else
			{
				// With no timer, no time is counted. This check comes before the Flags test, so
				// loadTimer is never dereferenced when it is null.
				if (loadTimer == null)
				{
					return 0;
				}
				// Time is measured only while Attribute16384 is set in Flags; otherwise elapsed
				// stays zero even with a started timer.
				if ((Flags & MemoryAttributes.Attribute16384) != 0)
				{
					var elapsed = DateTime.Now - loadTimer.StartedAt;
					// The cast drops the fraction, so 90 seconds since StartedAt gives 1.5 minutes
					// and returns 1.
					return (System.Int16)elapsed.TotalMinutes;
                }
                else
                {
                    return 0;
                }
			}
		}
	}
	public short RemainingMinutes
	{
		get
        {
			// The subtraction is done in int and cast back to short. With TimeToLive 30 and 45
			// minutes elapsed, r is -15, which the next step clamps to 0.
			short r = (System.Int16)(TimeToLive - ElapsedMinutes);
			if (r < 0)
			{
				r = 0;
			}
			return r;
		}
	}
    public short MaxHits
    {
        get
        {
            Validate();
            return HitLimit;
        }
        set
        {
            // The exception is thrown before anything is stored, so a rejected call leaves
            // HitLimit and Flags unchanged.
            if (!Initialized)
            {
                throw new InvalidOperationException(StringPool.ReadString(128443));
            }
            // The value is stored before the range test, so MaxHits later returns a zero or
            // negative value exactly as given, even though the limit bit is cleared.
            HitLimit = value;
            // For a short, >= 32767 matches only 32767, so this test behaves like the == 32767
            // tests in the other limit setters.
            if (HitLimit <= 0 || HitLimit >= 32767)
            {
                // The mask names every bit except Attribute32768, so only that bit, the one
                // IsLimited reads, is cleared.
                Flags = Flags & (MemoryAttributes.Attribute1 | MemoryAttributes.Attribute2 | MemoryAttributes.Attribute4 | MemoryAttributes.Attribute8 | MemoryAttributes.Attribute16 | MemoryAttributes.Attribute32 | MemoryAttributes.Attribute64 | MemoryAttributes.Attribute128 | MemoryAttributes.Attribute256 | MemoryAttributes.Attribute512 | MemoryAttributes.Attribute1024 | MemoryAttributes.Attribute2048 | MemoryAttributes.Attribute4096 | MemoryAttributes.Attribute8192 | MemoryAttributes.Attribute16384 | MemoryAttributes.Attribute65536 | MemoryAttributes.Attribute131072 | MemoryAttributes.Attribute262144 | MemoryAttributes.Attribute524288 | MemoryAttributes.Attribute1048576 | MemoryAttributes.Attribute2097152 | MemoryAttributes.Attribute4194304 | MemoryAttributes.Attribute8388608 | MemoryAttributes.Attribute16777216 | MemoryAttributes.Attribute33554432 | MemoryAttributes.Attribute67108864 | MemoryAttributes.Attribute134217728 | MemoryAttributes.Attribute268435456 | MemoryAttributes.Attribute536870912 | MemoryAttributes.Attribute1073741824 | MemoryAttributes.Attribute2147483648);
            }
            else
            {
                // Sets the bit that IsLimited reports. Values from 1 to 32766 reach this branch.
                Flags = Flags | MemoryAttributes.Attribute32768;
            }
        }
    }
    public short HitCount
    {
        get
        {
            Validate();
            // Counters are live only while some bit of CombinedAttribute36352 is set; otherwise
            // reads give zero.
            if ((Flags & MemoryAttributes.CombinedAttribute36352) != 0)
            {
                return (System.Int16)Clock.Hits;
            }
            else
            {
                return 0;
            }
        }
        set
        {
            Validate();
            if ((Flags & MemoryAttributes.CombinedAttribute36352) != 0)
            {
                // When none of those bits is set, the write is dropped without an error, so a
                // later read still returns zero.
                Clock.Hits = value;
            }
        }
    }
	public short HitsRemaining
	{
		get
        {
			// Each operand goes through its own getter, so Validate runs twice. With MaxHits 10
			// and HitCount 12, the result clamps to 0.
			short r = (System.Int16)(MaxHits - HitCount);
			if (r < 0)
			{
				r = 0;
			}
			return r;
		}
	}
	public bool IsLimited {
		get {
            Validate();
			// True only after MaxHits was last set to a value from 1 to 32766.
			return (Flags & MemoryAttributes.Attribute32768) != 0;
		}
	}
    public short DefaultUsages
    {
        get
        {
            Validate();
            return MissLimit;
        }
        set
        {
            if (!Initialized)
            {
                throw new InvalidOperationException(StringPool.ReadString(128443));
            }
            // As with MaxHits, the raw value is kept even when the bit below is cleared.
            MissLimit = value;
            if (MissLimit <= 0 || MissLimit == 32767)
            {
                // The mask leaves out only Attribute256, the bit that IsStale reads, so this
                // clears that bit alone.
                Flags = Flags & (MemoryAttributes.Attribute1 | MemoryAttributes.Attribute2 | MemoryAttributes.Attribute4 | MemoryAttributes.Attribute8 | MemoryAttributes.Attribute16 | MemoryAttributes.Attribute32 | MemoryAttributes.Attribute64 | MemoryAttributes.Attribute128 | MemoryAttributes.Attribute512 | MemoryAttributes.Attribute1024 | MemoryAttributes.Attribute2048 | MemoryAttributes.Attribute4096 | MemoryAttributes.Attribute8192 | MemoryAttributes.Attribute16384 | MemoryAttributes.Attribute32768 | MemoryAttributes.Attribute65536 | MemoryAttributes.Attribute131072 | MemoryAttributes.Attribute262144 | MemoryAttributes.Attribute524288 | MemoryAttributes.Attribute1048576 | MemoryAttributes.Attribute2097152 | MemoryAttributes.Attribute4194304 | MemoryAttributes.Attribute8388608 | MemoryAttributes.Attribute16777216 | MemoryAttributes.Attribute33554432 | MemoryAttributes.Attribute67108864 | MemoryAttributes.Attribute134217728 | MemoryAttributes.Attribute268435456 | MemoryAttributes.Attribute536870912 | MemoryAttributes.Attribute1073741824 | MemoryAttributes.Attribute2147483648);
            }
            else
            {
                // DefaultUsages drives Attribute256, which IsStale reports.
                Flags = Flags | MemoryAttributes.Attribute256;
            }
        }
    }
	public bool IsStale {
		get {
            Validate();
			// True only after DefaultUsages was last set to a value from 1 to 32766.
			return (Flags & MemoryAttributes.Attribute256) != 0;
		}
	}
    public short MaxErrors
    {
        get
        {
            Validate();
            return ErrorLimit;
        }
        set
        {
            if (!Initialized)
            {
                throw new InvalidOperationException(StringPool.ReadString(128443));
            }
            ErrorLimit = value;
            if (ErrorLimit <= 0 || ErrorLimit == 32767)
            {
                // The mask leaves out only Attribute512, the bit IsLoaded reads.
                Flags = Flags & (MemoryAttributes.Attribute1 | MemoryAttributes.Attribute2 | MemoryAttributes.Attribute4 | MemoryAttributes.Attribute8 | MemoryAttributes.Attribute16 | MemoryAttributes.Attribute32 | MemoryAttributes.Attribute64 | MemoryAttributes.Attribute128 | MemoryAttributes.Attribute256 | MemoryAttributes.Attribute1024 | MemoryAttributes.Attribute2048 | MemoryAttributes.Attribute4096 | MemoryAttributes.Attribute8192 | MemoryAttributes.Attribute16384 | MemoryAttributes.Attribute32768 | MemoryAttributes.Attribute65536 | MemoryAttributes.Attribute131072 | MemoryAttributes.Attribute262144 | MemoryAttributes.Attribute524288 | MemoryAttributes.Attribute1048576 | MemoryAttributes.Attribute2097152 | MemoryAttributes.Attribute4194304 | MemoryAttributes.Attribute8388608 | MemoryAttributes.Attribute16777216 | MemoryAttributes.Attribute33554432 | MemoryAttributes.Attribute67108864 | MemoryAttributes.Attribute134217728 | MemoryAttributes.Attribute268435456 | MemoryAttributes.Attribute536870912 | MemoryAttributes.Attribute1073741824 | MemoryAttributes.Attribute2147483648);
            }
            else
            {
                // MaxErrors drives Attribute512, which IsLoaded reports.
                Flags = Flags | MemoryAttributes.Attribute512;
            }
        }
    }
    public short MissCount
    {
        get
        {
            Validate();
            // Shares the counter gate with HitCount, ErrorCount and EvictCount, so all four
            // counters switch on and off together.
            if ((Flags & MemoryAttributes.CombinedAttribute36352) != 0)
            {
                return (System.Int16)Clock.Misses;
            }
            else
            {
                return 0;
            }
        }
        set
        {
            Validate();
            if ((Flags & MemoryAttributes.CombinedAttribute36352) != 0)
            {
                // Ignored without error when the counters are gated off.
                Clock.Misses = value;
            }
        }
    }
	public short MissesRemaining
	{
		get
        {
			// The limit subtracted from here is MaxErrors, not DefaultUsages. For example,
			// MaxErrors 5 and MissCount 2 give 3.
			short r = (System.Int16)(MaxErrors - MissCount);
			if (r < 0)
			{
				r = 0;
			}
			return r;
		}
	}
	public bool IsLoaded {
		get {
            Validate();
			// True only after MaxErrors was last set to a value from 1 to 32766.
			return (Flags & MemoryAttributes.Attribute512) != 0;
		}
	}
    public short MaxEvictions
    {
        get
        {
            Validate();
            return EvictionLimit;
        }
        set
        {
            if (!Initialized)
            {
                throw new InvalidOperationException(StringPool.ReadString(128443));
            }
            EvictionLimit = value;
            if (EvictionLimit <= 0 || EvictionLimit == 32767)
            {
                // The mask leaves out only Attribute1024, the bit IsFaulted reads.
                Flags = Flags & (MemoryAttributes.Attribute1 | MemoryAttributes.Attribute2 | MemoryAttributes.Attribute4 | MemoryAttributes.Attribute8 | MemoryAttributes.Attribute16 | MemoryAttributes.Attribute32 | MemoryAttributes.Attribute64 | MemoryAttributes.Attribute128 | MemoryAttributes.Attribute256 | MemoryAttributes.Attribute512 | MemoryAttributes.Attribute2048 | MemoryAttributes.Attribute4096 | MemoryAttributes.Attribute8192 | MemoryAttributes.Attribute16384 | MemoryAttributes.Attribute32768 | MemoryAttributes.Attribute65536 | MemoryAttributes.Attribute131072 | MemoryAttributes.Attribute262144 | MemoryAttributes.Attribute524288 | MemoryAttributes.Attribute1048576 | MemoryAttributes.Attribute2097152 | MemoryAttributes.Attribute4194304 | MemoryAttributes.Attribute8388608 | MemoryAttributes.Attribute16777216 | MemoryAttributes.Attribute33554432 | MemoryAttributes.Attribute67108864 | MemoryAttributes.Attribute134217728 | MemoryAttributes.Attribute268435456 | MemoryAttributes.Attribute536870912 | MemoryAttributes.Attribute1073741824 | MemoryAttributes.Attribute2147483648);
            }
            else
            {
                // MaxEvictions drives Attribute1024, which IsFaulted reports.
                Flags = Flags | MemoryAttributes.Attribute1024;
            }
        }
    }
    public short ErrorCount
    {
        get
        {
            Validate();
            if ((Flags & MemoryAttributes.CombinedAttribute36352) != 0)
            {
                // Reads Clock.Errors and narrows it to short.
                return (System.Int16)Clock.Errors;
            }
            else
            {
                return 0;
            }
        }
        set
        {
            Validate();
            if ((Flags & MemoryAttributes.CombinedAttribute36352) != 0)
            {
                // Ignored without error when the counters are gated off.
                Clock.Errors = value;
            }
        }
    }
	public short ErrorsRemaining
	{
		get
        {
			// The limit subtracted from here is MaxEvictions. For example, MaxEvictions 4 and
			// ErrorCount 6 give -2, which clamps to 0.
			short r = (System.Int16)(MaxEvictions - ErrorCount);
			if (r < 0)
			{
				r = 0;
			}
			return r;
		}
	}
	public bool IsFaulted {
		get {
            Validate();
			// True only after MaxEvictions was last set to a value from 1 to 32766.
			return (Flags & MemoryAttributes.Attribute1024) != 0;
		}
	}
    public short MaxRetries
    {
        get
        {
            Validate();
            return RetryLimit;
        }
        set
        {
            if (!Initialized)
            {
                throw new InvalidOperationException(StringPool.ReadString(128443));
            }
            RetryLimit = value;
            if (RetryLimit <= 0 || RetryLimit == 32767)
            {
                // The mask leaves out only Attribute2048, the bit IsPinned reads.
                Flags = Flags & (MemoryAttributes.Attribute1 | MemoryAttributes.Attribute2 | MemoryAttributes.Attribute4 | MemoryAttributes.Attribute8 | MemoryAttributes.Attribute16 | MemoryAttributes.Attribute32 | MemoryAttributes.Attribute64 | MemoryAttributes.Attribute128 | MemoryAttributes.Attribute256 | MemoryAttributes.Attribute512 | MemoryAttributes.Attribute1024 | MemoryAttributes.Attribute4096 | MemoryAttributes.Attribute8192 | MemoryAttributes.Attribute16384 | MemoryAttributes.Attribute32768 | MemoryAttributes.Attribute65536 | MemoryAttributes.Attribute131072 | MemoryAttributes.Attribute262144 | MemoryAttributes.Attribute524288 | MemoryAttributes.Attribute1048576 | MemoryAttributes.Attribute2097152 | MemoryAttributes.Attribute4194304 | MemoryAttributes.Attribute8388608 | MemoryAttributes.Attribute16777216 | MemoryAttributes.Attribute33554432 | MemoryAttributes.Attribute67108864 | MemoryAttributes.Attribute134217728 | MemoryAttributes.Attribute268435456 | MemoryAttributes.Attribute536870912 | MemoryAttributes.Attribute1073741824 | MemoryAttributes.Attribute2147483648);
            }
            else
            {
                // MaxRetries drives Attribute2048, which IsPinned reports.
                Flags = Flags | MemoryAttributes.Attribute2048;
            }
        }
    }
    public short EvictCount
    {
        get
        {
            Validate();
            if ((Flags & MemoryAttributes.CombinedAttribute36352) != 0)
            {
                // Reads Clock.Evictions and narrows it to short.
                return (System.Int16)Clock.Evictions;
            }
            else
            {
                return 0;
            }
        }
        set
        {
            Validate();
            if ((Flags & MemoryAttributes.CombinedAttribute36352) != 0)
            {
                // Ignored without error when the counters are gated off.
                Clock.Evictions = value;
            }
        }
    }
	public short EvictionsRemaining
	{
		get
        {
			// The limit subtracted from here is MaxRetries. For example, MaxRetries 3 and
			// EvictCount 1 give 2.
			short r = (System.Int16)(MaxRetries - EvictCount);
			if (r < 0)
			{
				r = 0;
			}
			return r;
		}
	}
	public bool IsPinned {
		get {
            Validate();
			// True only after MaxRetries was last set to a value from 1 to 32766.
			return (Flags & MemoryAttributes.Attribute2048) != 0;
		}
	}
}
}
