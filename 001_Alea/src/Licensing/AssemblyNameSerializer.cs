/*
 * Holds one license's state: its name, numeric limits, dates, a Flags bitmask and a cached
 * validation outcome, plus handler, timer and thread fields. Each constructor first applies
 * defaults through Initialize, then routes its arguments through property setters such as
 * LicenseKey2, ActivationToken and the key property chosen by kind. Validation is lazy: Validate
 * runs TryValidate only while ValidationResult is Default and caches the outcome, and the Level,
 * Limit and TimeToLive getters and their IsXLocked companions call it before reading. Setting
 * ActivationToken or calling Reset returns the cache to Default so the next read validates again.
 * The Level, Limit and TimeToLive setters require Initialized and set or clear one Flags bit,
 * which the matching IsXLocked property reports.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace Licensing
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D5C6A29A-0399-46ad-880C-33F3A8A5B19F")]
    internal partial class AssemblyNameSerializer
    {
        private const string LicensePropertyError = "Setting a license property is not allowed.";
        internal const int KeyLength = 31;

        #region instance fields ctor

        /// <summary>
        /// Copied from the static CurrentEdition when an instance is constructed, so later changes
        /// to CurrentEdition do not reach existing instances.
        /// </summary>
        internal ByteWidth Edition;
        internal string LicenseName;
        internal string serverUrl;
        internal byte[] LicenseData;
        internal MemoryAttributes Flags;
        /// <summary>
        /// Tri-state cache: Default means not yet computed, NonBlocking means TryValidate
        /// succeeded, and Blocking means it returned false or threw. Validate recomputes only while
        /// the value is Default.
        /// </summary>
        internal SyncMode ValidationResult;
        /// <summary>
        /// Initialize sets LevelValue to 1 and the other limits below to short.MaxValue (32767).
        /// The Limit and TimeToLive setters treat 32767 the same as 0, so storing these defaults
        /// through them would leave their lock bits cleared.
        /// </summary>
        internal short LevelValue;
        internal short LimitValue;
        internal short QuotaValue;
        internal short HitLimit;
        internal short MissLimit;
        internal short ErrorLimit;
        internal short EvictionLimit;
        internal short RetryLimit;
        internal byte[] FingerprintData;
        internal FeatureFlags2 ModeValue;
        internal DateTime IssuedOnTime;
        internal DateTime ExpiresOnTime;
        internal TimeSpan LifetimeSpan;
        internal string DescriptionText;
        internal byte[] PayloadData;
        private EventHandler validatedHandler;
        private PeriodicTimer loadTimer;
        private EventHandler expiredHandler;
        private PeriodicTimer expiredHandle;
        private LogWriter logWriter;
        internal CompileOptions2 State;
        private HitCounters usageCounter;
        private StatusReporter statusReporter;
        private byte[] cryptoBuffer;
        internal string textValue;
        internal AssemblyName AssemblyIdentity;
        internal Assembly clientAssembly;
        internal string ResourceName;
        internal string Address;
        private NotifyEventHandler statusChanged;
        private ManualResetEvent stopSignal;
        private Thread workerThread;
        private LinkMode lastState;
        private DateTime expiresAt;
        private EventHandler changedHandler;
        private ManualResetEvent pollSignal;
        private Thread pollThread;
        internal byte[] data;

        /// <summary>
        /// Field initializers have already run when this body starts, so Initialized is false and
        /// Initialize applies its full defaults. That includes initVector, Mode2 and Options, which
        /// Initialize sets again to the values their initializers gave.
        /// </summary>
        public AssemblyNameSerializer()
        {
            Edition = CurrentEdition;
            ValidationResult = SyncMode.Default;
            State = CompileOptions2.Option1;

            Initialize();

            serverUrl = string.Empty;
        }

        /// <summary>
        /// Returns at once when Initialized is true, so a later call, such as the one in the
        /// ActivationToken setter, cannot wipe an initialized license. Initialize does not set
        /// Initialized itself. The dates start at the widest range: issued at DateTime.MinValue and
        /// expiring at DateTime.MaxValue.
        /// </summary>
        internal void Initialize()
        {
            if (Initialized) return;

            ModeValue = FeatureFlags2.None;
            FingerprintData = null;
            IssuedOnTime = DateTime.MinValue;
            ExpiresOnTime = DateTime.MaxValue;
            expiresAt = DateTime.MaxValue;
            PayloadData = data = null;
            DescriptionText = string.Empty;
            MissLimit = 32767;
            ErrorLimit = 32767;
            EvictionLimit = 32767;
            RetryLimit = 32767;
            LimitValue = 32767;
            QuotaValue = 32767;
            HitLimit = 32767;
            LevelValue = 1;
            Flags = MemoryAttributes.Attribute2 | MemoryAttributes.Attribute4 | MemoryAttributes.Attribute16;
            Mode2 = EmptyKind.Unspecified;
            Options = StreamKind.Default;
            initVector = null;
            Address = null;

            LifetimeSpan = new TimeSpan();
            IntervalMinutes = 0;
            AssemblyIdentity = null;
        }

        #endregion

        #region extra ctors

        /// <summary>
        /// Runs the parameterless constructor first, so defaults exist before the LicenseKey2
        /// setter handles location.
        /// </summary>
        public AssemblyNameSerializer(string location) :
            this()
        {
            this.LicenseKey2 = location;
        }

        /// <summary>
        /// Chains through the location constructor, so LicenseKey2 is set before ActivationToken.
        /// The ActivationToken setter then clears cached state and validates immediately.
        /// </summary>
        public AssemblyNameSerializer(string licenseName, string location) :
            this(location)
        { this.ActivationToken = licenseName; }

        /// <summary>
        /// Delegates with an empty key, so the kind still decides which key property receives the
        /// empty string.
        /// </summary>
        public AssemblyNameSerializer(ArchitectureKind defaultKind,
            string location) :
            this(defaultKind, string.Empty, location)
        { }

        /// <summary>
        /// Stores the kind, then routes key to the property matching it: Medium goes to
        /// DeveloperKey, Large to MachineName and Huge to DesignerKey, and any other kind drops
        /// key. Example: (Large, "k", "loc") sets StorageKind to Large, MachineName to "k", and
        /// then LicenseKey2 to "loc".
        /// </summary>
        public AssemblyNameSerializer(ArchitectureKind defaultKind,
            string key, string location) :
            this()
        {
            this.StorageKind = defaultKind;
            if (defaultKind == ArchitectureKind.Medium)
            {
                this.DeveloperKey = key;
            }
            else if (defaultKind == ArchitectureKind.Large)
            {
                this.MachineName = key;
            }
            else if (defaultKind == ArchitectureKind.Huge)
            {
                this.DesignerKey = key;
            }
            this.LicenseKey2 = location;
        }

        #endregion

        #region properties

        internal byte[] initVector = null;

        internal EmptyKind Mode2 = EmptyKind.Unspecified;
        internal StreamKind Options = StreamKind.Default;

        /// <summary>
        /// Starts false. While it is false, Initialize applies its defaults and the Level, Limit
        /// and TimeToLive setters throw InvalidOperationException.
        /// </summary>
        internal bool Initialized = false;

        private bool autoRefresh = true;
        /// <summary>
        /// Exceptions keyed by CompileOptions2 values. Validate stores a failure message or a
        /// caught exception under Option4, replacing any earlier entry, and Reset and the
        /// ActivationToken setter empty the table.
        /// </summary>
        internal Hashtable errors = new Hashtable();

        internal string licenseKey = null;

        private bool isApplying = false;
        private bool allowOffline = false;

        internal AccessFlags Channel = AccessFlags.AllFlags;
        internal ArchitectureKind DefaultKind = ArchitectureKind.Large;

        internal string FingerprintCache = string.Empty;
        internal string EditionName = string.Empty;
        internal string MachineNameCache = string.Empty;
        internal string Location = string.Empty;

        private WaitState Storage = WaitState.Waiting;

        internal string clientId = string.Empty;
        internal int IntervalMinutes = 0;

        private bool isFetching = false;


        #endregion

        /// <summary>
        /// Process-wide edition, read by the three static Is… properties below and copied into each
        /// new instance's Edition field.
        /// </summary>
        internal static ByteWidth CurrentEdition = ByteWidth.Width2;

        private static byte[] expectedPublicKeyToken = {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
        internal static int UsageIncrement = 1;


        /// <summary>
        /// These three properties compare CurrentEdition against different values, so at most one
        /// of them is true at a time.
        /// </summary>
        internal static bool IsFullLicense
        {
            get { return CurrentEdition == ByteWidth.Width2; }
        }


        internal static bool IsLegacyMode
        {
            get { return CurrentEdition == ByteWidth.Width4; }
        }

        internal static bool IsReversedMode
        {
            get { return CurrentEdition == ByteWidth.Width8; }
        }

        /// <summary>
        /// The getter returns LicenseName without validating. The setter throws when
        /// IsWellFormedKey(value) is true. Otherwise it stores the normalized value and clears the
        /// resource name, state, cached result, counter, reporter and errors, so the Validate call
        /// that follows runs TryValidate afresh.
        /// </summary>
        public string ActivationToken
        {
            get { return LicenseName; }
            set
            {
                if (IsWellFormedKey(value))
                {
                    throw new Exception(StringPool.ReadString(128255));
                }

                LicenseName = StringChecks.Normalize(value);

                ResourceName = null;
                State = CompileOptions2.Option1;
                ValidationResult = SyncMode.Default;
                usageCounter = null;
                statusReporter = null;

                Dispose3();

                errors.Clear();

                // On failure, Initialize restores defaults only when Initialized is false. Either
                // way the normalized name and the Blocking result stay in place, because
                // Initialize touches neither.
                if (!Validate())
                {
                    Initialize();
                }
            }
        }

        /// <summary>
        /// Clears the same cached state as the ActivationToken setter but keeps LicenseName and
        /// does not validate. With ValidationResult back at Default, the next getter that calls
        /// Validate recomputes it. Unlike the setter, Reset runs Dispose3 before clearing the
        /// fields.
        /// </summary>
        public void Reset()
        {
            Dispose3();

            ResourceName = null;
            State = CompileOptions2.Option1;
            ValidationResult = SyncMode.Default;
            usageCounter = null;
            statusReporter = null;
            errors.Clear();
        }

        /// <summary>
        /// Plain accessor over serverUrl, which the parameterless constructor sets to an empty
        /// string after Initialize.
        /// </summary>
        public string Tag
        {
            get { return serverUrl; }
            set { serverUrl = value; }
        }
        public bool IsValid()
        {
            return Validate();
        }

        /// <summary>
        /// Computes the outcome once and then serves the cache. Exceptions from TryValidate do not
        /// escape: the catch stores them under errors[Option4] and marks the result Blocking.
        /// Returns true only for NonBlocking.
        /// </summary>
        internal bool Validate()
        {
            if (ValidationResult == SyncMode.Default)
            {
                try
                {
                    string message = null;
                    ValidationResult =
                        TryValidate(ref message)
                            ? SyncMode.NonBlocking
                            : SyncMode.Blocking;
                    // Only a non-null, non-empty message is recorded, and it is recorded whether
                    // TryValidate returned true or false.
                    if (!(message == null || message.Length == 0))
                    {
                        errors[CompileOptions2.Option4
                        ] = new Exception(message);
                    }
                }
                catch (Exception ex)
                {
                    ValidationResult = SyncMode.Blocking;
                    errors[CompileOptions2.Option4] = ex;
                }
            }

            return ValidationResult == SyncMode.NonBlocking;
        }


        /// <summary>
        /// Reading first triggers lazy validation, but the getter returns LevelValue whatever the
        /// outcome.
        /// </summary>
        public short Level
        {
            get
            {
                Validate();
                return LevelValue;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringPool.ReadString(128443));
                }
                const short minimumLevel = 1;
                LevelValue = value;
                // A level of 1 or below clears the lock bit, and negatives take this branch too.
                // Example: Level = 1 leaves IsLevelLocked false, while Level = 5 sets
                // Attribute65536, so IsLevelLocked becomes true.
                if (LevelValue <= minimumLevel)
                {
                    // The mask names every attribute except Attribute65536. ANDing with it removes
                    // that bit and keeps the listed ones, and any flag not in the list would be
                    // dropped as well.
                    Flags = Flags &
                               (MemoryAttributes.Attribute1 |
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
                                 MemoryAttributes.Attribute2147483648);
                }
                else
                {
                    Flags = Flags | MemoryAttributes.Attribute65536;
                }
            }
        }


        /// <summary>
        /// Reports the bit the Level setter manages, after making sure validation has run.
        /// </summary>
        public bool IsLevelLocked
        {
            get
            {
                Validate();
                return (Flags & MemoryAttributes.Attribute65536) != 0;
            }
        }
        /// <summary>
        /// Follows the same pattern as Level, but the unlocked values are 0 or below and
        /// short.MaxValue, and the bit is Attribute8192.
        /// </summary>
        public short Limit
        {
            get
            {
                Validate();
                return LimitValue;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringPool.ReadString(128443));
                }
                LimitValue = value;
                // Because value is a short, >= short.MaxValue matches only 32767. Example: Limit =
                // 100 sets Attribute8192, while Limit = 0, -5 or 32767 (the Initialize default)
                // clears it.
                if (LimitValue <= 0 || LimitValue >= short.MaxValue)
                {
                    // The mask leaves out only Attribute8192 among the listed flags, so that is
                    // the bit removed.
                    Flags = Flags &
                             (MemoryAttributes.Attribute1 |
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
                               MemoryAttributes.Attribute2147483648);
                }
                else
                {
                    Flags = Flags | MemoryAttributes.Attribute8192;
                }
            }
        }

        /// <summary>
        /// Reports the Attribute8192 bit written by the Limit setter, after validation has run.
        /// </summary>
        public bool IsLimitLocked
        {
            get
            {
                Validate();
                return (Flags & MemoryAttributes.Attribute8192) != 0;
            }
        }
        
        /// <summary>
        /// Backed by QuotaValue and governed by the Attribute16384 bit. Like the others, the getter
        /// validates before returning.
        /// </summary>
        public short TimeToLive
        {
            get
            {
                Validate();
                return QuotaValue;
            }
            set
            {
                if (!Initialized)
                {
                    throw new InvalidOperationException(StringPool.ReadString(128443));
                }
                QuotaValue = value;
                // Same rule as Limit: 0, negatives and 32767 unlock. Example: TimeToLive = 30 sets
                // Attribute16384, while TimeToLive = 32767 clears it.
                if (QuotaValue <= 0 || QuotaValue >= short.MaxValue)
                {
                    // The mask leaves out only Attribute16384, so that is the bit cleared.
                    Flags = Flags &
                             (MemoryAttributes.Attribute1 |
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
                               MemoryAttributes.Attribute2147483648);
                }
                else
                {
                    Flags = Flags | MemoryAttributes.Attribute16384;
                }
            }
        }


        /// <summary>
        /// Tests the Attribute16384 bit, which the TimeToLive setter sets for values 1 to 32766 and
        /// clears otherwise.
        /// </summary>
        public bool IsQuotaLocked
        {
            get
            {
                Validate();
                return (Flags & MemoryAttributes.Attribute16384) != 0;
            }
        }
    }
}
