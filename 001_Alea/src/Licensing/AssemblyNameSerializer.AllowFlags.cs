/*
 * Exposes six boolean switches that each map to one member of the MemoryAttributes value held in
 * Flags, plus a field check and a teardown path for AssemblyNameSerializer. Each getter calls
 * Validate before testing its member. Each setter throws InvalidOperationException unless
 * Initialized is true, then adds or removes only its own member, so the switches share Flags
 * without resetting one another. TryValidate checks required text fields before handing
 * LicenseData and the instance to CryptoHelper.Verify. Dispose3 drives Dispose2, which calls a
 * fixed series of release and stop methods.
 */
using System;
using System.Runtime.CompilerServices;

namespace Licensing {
    partial class AssemblyNameSerializer
    {
        /// <summary>
        /// Reads and writes the Attribute2 member of Flags; true means that member is present in
        /// the combined value.
        /// </summary>
        public bool AllowDevelopment
        {
            get
            {
                // Validate runs before the member test, so whatever check it applies comes first
                // on every read.
                Validate();
                // The AND isolates Attribute2, so other members set alongside it do not change the
                // answer; Flags holding Attribute2 and Attribute4 still reads as true here.
                return (Flags & MemoryAttributes.Attribute2) != 0;
            }
            set
            {
                // Setters check Initialized directly, while getters go through Validate, so
                // reads and writes may reject different states.
                if (!Initialized)
                {
                    // The message comes from the same string pool entry used by all six setters,
                    // and Flags is left untouched when this is thrown.
                    throw new InvalidOperationException(StringPool.ReadString(0x1F5BB));
                }

                // Setting true ORs the member in, which has no effect when it is already present,
                // so repeated true assignments leave Flags unchanged.
                if (value)
                {
                    Flags |= MemoryAttributes.Attribute2;
                }
                else
                {
                    // Clearing ANDs Flags with a mask that lists every named member except
                    // Attribute2, so only Attribute2 drops out; with Flags holding Attribute2 and
                    // Attribute4, the result holds just Attribute4. The other five setters build
                    // their masks the same way, each leaving out its own member. Any member absent
                    // from these masks is cleared by every false assignment, so a member added to
                    // Flags must be added to all six masks to survive them.
                    Flags &= (
                        MemoryAttributes.Attribute1 |
                        MemoryAttributes.Attribute4 |
                        MemoryAttributes.Attribute8 |
                        MemoryAttributes.Attribute16 |
                        MemoryAttributes.Attribute32 |
                        MemoryAttributes.Attribute64 |
                        MemoryAttributes.Attribute128 |
                        MemoryAttributes.Attribute256 |
                        MemoryAttributes.Attribute512 |
                        MemoryAttributes.Attribute1024 |
                        MemoryAttributes.Attribute2048 |
                        MemoryAttributes.Attribute4096 |
                        MemoryAttributes.Attribute8192 |
                        MemoryAttributes.Attribute16384 |
                        MemoryAttributes.Attribute32768 |
                        MemoryAttributes.Attribute65536 |
                        MemoryAttributes.Attribute131072 |
                        MemoryAttributes.Attribute262144 |
                        MemoryAttributes.Attribute524288 |
                        MemoryAttributes.Attribute1048576 |
                        MemoryAttributes.Attribute2097152 |
                        MemoryAttributes.Attribute4194304 |
                        MemoryAttributes.Attribute8388608 |
                        MemoryAttributes.Attribute16777216 |
                        MemoryAttributes.Attribute33554432 |
                        MemoryAttributes.Attribute67108864 |
                        MemoryAttributes.Attribute134217728 |
                        MemoryAttributes.Attribute268435456 |
                        MemoryAttributes.Attribute536870912 |
                        MemoryAttributes.Attribute1073741824 |
                        MemoryAttributes.Attribute2147483648
                    );
                }
            }
        }
        
        /// <summary>
        /// Same read and write pattern as AllowDevelopment, bound to the Attribute4 member.
        /// </summary>
        public bool AllowTrial
        {
            get
            {
                Validate();
                // True whenever Attribute4 is present, whatever else Flags holds.
                return (Flags & MemoryAttributes.Attribute4) != 0;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringPool.ReadString(0x1F5BB));
                }

                if (value)
                {
                    Flags |= MemoryAttributes.Attribute4;
                }
                else
                {
                    // The mask omits only Attribute4 and keeps Attribute2, so turning this switch
                    // off leaves AllowDevelopment as it was.
                    Flags &= (
                        MemoryAttributes.Attribute1 |
                        MemoryAttributes.Attribute2 |
                        MemoryAttributes.Attribute8 |
                        MemoryAttributes.Attribute16 |
                        MemoryAttributes.Attribute32 |
                        MemoryAttributes.Attribute64 |
                        MemoryAttributes.Attribute128 |
                        MemoryAttributes.Attribute256 |
                        MemoryAttributes.Attribute512 |
                        MemoryAttributes.Attribute1024 |
                        MemoryAttributes.Attribute2048 |
                        MemoryAttributes.Attribute4096 |
                        MemoryAttributes.Attribute8192 |
                        MemoryAttributes.Attribute16384 |
                        MemoryAttributes.Attribute32768 |
                        MemoryAttributes.Attribute65536 |
                        MemoryAttributes.Attribute131072 |
                        MemoryAttributes.Attribute262144 |
                        MemoryAttributes.Attribute524288 |
                        MemoryAttributes.Attribute1048576 |
                        MemoryAttributes.Attribute2097152 |
                        MemoryAttributes.Attribute4194304 |
                        MemoryAttributes.Attribute8388608 |
                        MemoryAttributes.Attribute16777216 |
                        MemoryAttributes.Attribute33554432 |
                        MemoryAttributes.Attribute67108864 |
                        MemoryAttributes.Attribute134217728 |
                        MemoryAttributes.Attribute268435456 |
                        MemoryAttributes.Attribute536870912 |
                        MemoryAttributes.Attribute1073741824 |
                        MemoryAttributes.Attribute2147483648
                    );
                }
            }
        }

        /// <summary>
        /// Bound to the Attribute4096 member, with the same Validate and Initialized checks as the
        /// other switches.
        /// </summary>
        public bool AllowOffline2
        {
            get
            {
                Validate();
                // Reads only Attribute4096; the neighbouring Attribute2048 and Attribute8192
                // members do not affect the result.
                return (Flags & MemoryAttributes.Attribute4096) != 0;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringPool.ReadString(0x1F5BB));
                }

                if (value)
                {
                    Flags |= MemoryAttributes.Attribute4096;
                }
                else
                {
                    // Attribute4096 is the one member missing between Attribute2048 and
                    // Attribute8192 in this list, which is what makes this assignment remove it.
                    Flags &= (
                        MemoryAttributes.Attribute1 |
                        MemoryAttributes.Attribute2 |
                        MemoryAttributes.Attribute4 |
                        MemoryAttributes.Attribute8 |
                        MemoryAttributes.Attribute16 |
                        MemoryAttributes.Attribute32 |
                        MemoryAttributes.Attribute64 |
                        MemoryAttributes.Attribute128 |
                        MemoryAttributes.Attribute256 |
                        MemoryAttributes.Attribute512 |
                        MemoryAttributes.Attribute1024 |
                        MemoryAttributes.Attribute2048 |
                        MemoryAttributes.Attribute8192 |
                        MemoryAttributes.Attribute16384 |
                        MemoryAttributes.Attribute32768 |
                        MemoryAttributes.Attribute65536 |
                        MemoryAttributes.Attribute131072 |
                        MemoryAttributes.Attribute262144 |
                        MemoryAttributes.Attribute524288 |
                        MemoryAttributes.Attribute1048576 |
                        MemoryAttributes.Attribute2097152 |
                        MemoryAttributes.Attribute4194304 |
                        MemoryAttributes.Attribute8388608 |
                        MemoryAttributes.Attribute16777216 |
                        MemoryAttributes.Attribute33554432 |
                        MemoryAttributes.Attribute67108864 |
                        MemoryAttributes.Attribute134217728 |
                        MemoryAttributes.Attribute268435456 |
                        MemoryAttributes.Attribute536870912 |
                        MemoryAttributes.Attribute1073741824 |
                        MemoryAttributes.Attribute2147483648
                    );
                }
            }
        }

        /// <summary>
        /// Bound to the Attribute131072 member of Flags.
        /// </summary>
        public bool AllowNetwork
        {
            get
            {
                Validate();
                // True only while Attribute131072 is present; Validate is called first, as in the
                // other getters.
                return (Flags & MemoryAttributes.Attribute131072) != 0;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringPool.ReadString(0x1F5BB));
                }

                if (value)
                {
                    Flags |= MemoryAttributes.Attribute131072;
                }
                else
                {
                    // The mask skips Attribute131072 only, so AllowExtensions and AllowUpdates
                    // keep their state when this switch is turned off.
                    Flags &= (
                        MemoryAttributes.Attribute1 |
                        MemoryAttributes.Attribute2 |
                        MemoryAttributes.Attribute4 |
                        MemoryAttributes.Attribute8 |
                        MemoryAttributes.Attribute16 |
                        MemoryAttributes.Attribute32 |
                        MemoryAttributes.Attribute64 |
                        MemoryAttributes.Attribute128 |
                        MemoryAttributes.Attribute256 |
                        MemoryAttributes.Attribute512 |
                        MemoryAttributes.Attribute1024 |
                        MemoryAttributes.Attribute2048 |
                        MemoryAttributes.Attribute4096 |
                        MemoryAttributes.Attribute8192 |
                        MemoryAttributes.Attribute16384 |
                        MemoryAttributes.Attribute32768 |
                        MemoryAttributes.Attribute65536 |
                        MemoryAttributes.Attribute262144 |
                        MemoryAttributes.Attribute524288 |
                        MemoryAttributes.Attribute1048576 |
                        MemoryAttributes.Attribute2097152 |
                        MemoryAttributes.Attribute4194304 |
                        MemoryAttributes.Attribute8388608 |
                        MemoryAttributes.Attribute16777216 |
                        MemoryAttributes.Attribute33554432 |
                        MemoryAttributes.Attribute67108864 |
                        MemoryAttributes.Attribute134217728 |
                        MemoryAttributes.Attribute268435456 |
                        MemoryAttributes.Attribute536870912 |
                        MemoryAttributes.Attribute1073741824 |
                        MemoryAttributes.Attribute2147483648
                    );
                }
            }
        }

        /// <summary>
        /// Bound to the Attribute262144 member of Flags.
        /// </summary>
        public bool AllowExtensions
        {
            get
            {
                Validate();
                return (Flags & MemoryAttributes.Attribute262144) != 0;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringPool.ReadString(0x1F5BB));
                }

                if (value)
                {
                    Flags |= MemoryAttributes.Attribute262144;
                }
                else
                {
                    // Attribute131072 stays in this mask, so clearing this switch leaves
                    // AllowNetwork untouched.
                    Flags &= (
                        MemoryAttributes.Attribute1 |
                        MemoryAttributes.Attribute2 |
                        MemoryAttributes.Attribute4 |
                        MemoryAttributes.Attribute8 |
                        MemoryAttributes.Attribute16 |
                        MemoryAttributes.Attribute32 |
                        MemoryAttributes.Attribute64 |
                        MemoryAttributes.Attribute128 |
                        MemoryAttributes.Attribute256 |
                        MemoryAttributes.Attribute512 |
                        MemoryAttributes.Attribute1024 |
                        MemoryAttributes.Attribute2048 |
                        MemoryAttributes.Attribute4096 |
                        MemoryAttributes.Attribute8192 |
                        MemoryAttributes.Attribute16384 |
                        MemoryAttributes.Attribute32768 |
                        MemoryAttributes.Attribute65536 |
                        MemoryAttributes.Attribute131072 |
                        MemoryAttributes.Attribute524288 |
                        MemoryAttributes.Attribute1048576 |
                        MemoryAttributes.Attribute2097152 |
                        MemoryAttributes.Attribute4194304 |
                        MemoryAttributes.Attribute8388608 |
                        MemoryAttributes.Attribute16777216 |
                        MemoryAttributes.Attribute33554432 |
                        MemoryAttributes.Attribute67108864 |
                        MemoryAttributes.Attribute134217728 |
                        MemoryAttributes.Attribute268435456 |
                        MemoryAttributes.Attribute536870912 |
                        MemoryAttributes.Attribute1073741824 |
                        MemoryAttributes.Attribute2147483648
                    );
                }
            }
        }

        /// <summary>
        /// Bound to the Attribute2097152 member of Flags.
        /// </summary>
        public bool AllowUpdates
        {
            get
            {
                Validate();
                return (Flags & MemoryAttributes.Attribute2097152) != 0;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringPool.ReadString(0x1F5BB));
                }

                if (value)
                {
                    Flags |= MemoryAttributes.Attribute2097152;
                }
                else
                {
                    // The list jumps from Attribute1048576 to Attribute4194304, leaving out only
                    // this property's member.
                    Flags &= (
                        MemoryAttributes.Attribute1 |
                        MemoryAttributes.Attribute2 |
                        MemoryAttributes.Attribute4 |
                        MemoryAttributes.Attribute8 |
                        MemoryAttributes.Attribute16 |
                        MemoryAttributes.Attribute32 |
                        MemoryAttributes.Attribute64 |
                        MemoryAttributes.Attribute128 |
                        MemoryAttributes.Attribute256 |
                        MemoryAttributes.Attribute512 |
                        MemoryAttributes.Attribute1024 |
                        MemoryAttributes.Attribute2048 |
                        MemoryAttributes.Attribute4096 |
                        MemoryAttributes.Attribute8192 |
                        MemoryAttributes.Attribute16384 |
                        MemoryAttributes.Attribute32768 |
                        MemoryAttributes.Attribute65536 |
                        MemoryAttributes.Attribute131072 |
                        MemoryAttributes.Attribute262144 |
                        MemoryAttributes.Attribute524288 |
                        MemoryAttributes.Attribute1048576 |
                        MemoryAttributes.Attribute4194304 |
                        MemoryAttributes.Attribute8388608 |
                        MemoryAttributes.Attribute16777216 |
                        MemoryAttributes.Attribute33554432 |
                        MemoryAttributes.Attribute67108864 |
                        MemoryAttributes.Attribute134217728 |
                        MemoryAttributes.Attribute268435456 |
                        MemoryAttributes.Attribute536870912 |
                        MemoryAttributes.Attribute1073741824 |
                        MemoryAttributes.Attribute2147483648
                    );
                }
            }
        }


        /// <summary>
        /// Returns false with a pooled message in error at the first failing field check, otherwise
        /// the result of CryptoHelper.Verify. On the Verify path error keeps whatever value the
        /// caller passed in, because only the two early failures assign it.
        /// </summary>
        internal bool TryValidate(ref string error)
        {
            // LicenseName is checked first, so when it and the other fields are all missing the
            // caller sees only this first message.
            if (StringChecks.IsNullOrEmpty(LicenseName))
            {
                error = StringPool.ReadString(0x1F610);
                return false;
            }

            // Location and LicenseData share one message, so error alone cannot tell the caller
            // which of the two failed. LicenseData has to be present here because it is the input
            // Verify receives next.
            if (StringChecks.IsNullOrEmpty(Location) ||
                StringChecks.IsNullOrEmpty(LicenseData))
            {
                error = StringPool.ReadString(0x1F738);
                return false;
            }

            // Verify receives the whole instance along with LicenseData, so it can read other
            // state on this object; its answer is returned unchanged.
            return CryptoHelper.Verify(this, LicenseData);
        }

        /// <summary>
        /// Public teardown entry: runs Dispose2 with disposing set to true, then calls
        /// GC.SuppressFinalize so the runtime skips finalization for this object afterwards.
        /// </summary>
        public void Dispose3()
        {
            Dispose2(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual, so a derived class can override it and Dispose3 will reach that override; with
        /// disposing false the body shown here does nothing.
        /// </summary>
        protected virtual void Dispose2(bool disposing)
        {
            // Any exception from these calls is caught and discarded, so a throw part way through
            // skips the remaining steps and never reaches the caller of Dispose3.
            try
            {
                // Cleanup runs only when disposing is true and State differs from Option1; in
                // every other case the method returns without calling anything.
                if (disposing && State != CompileOptions2.Option1)
                {
                    // The steps run in this order: CloseLog with true, the two release calls,
                    // StopWorker, StopPolling with true, and ReportUsage last, after all the stop
                    // calls.
                    CloseLog(true);
                    ReleaseValidationHandle();
                    ReleaseExpiryHandle();
                    StopWorker();
                    StopPolling(true);
                    ReportUsage();
                }
            }
            catch { }
        }
    }
}
