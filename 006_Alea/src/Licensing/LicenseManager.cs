/*
 * Enforces the licence for Alea.cuBase V1 through static state shared across the process. A static
 * manager holds a machine-bound licence store, the embedded licence parameters, an evaluation
 * dialog factory and a fatal-exit helper. An endless loop in TrackTime keeps a DES-encrypted
 * timestamp file, guarded by a named mutex. Each round it reads the previous record, checks
 * currentLicense against the store when needed, and then either rewrites the record or ends the
 * process. ComputerLicense ties licences to hardware serials, and LicenseState checks validity
 * against the same static store.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Security.Cryptography;
using System.Reflection;

using App.SystemInfo;
using LicenseStorage;


namespace Licensing
{
	class LicenseManager
	{
		const string SharedSecret = "<SHARED_SECRET>";

		/// <summary>
		/// Embedded parameter block; GetLicenseInfo parses it into a new
		/// AuthenticatedLicenseParameters object on every call rather than caching it.
		/// </summary>
		const string	LicenseParametersXml	=
	"<AuthenticatedLicenseParameters>\r\n" +
	"	          <EncryptedLicenseParameters>\r\n" +
	"	            <ProductName>Alea.cuBase V1</ProductName>\r\n" +
	"	            <RSAKeyValue>\r\n" +
	"	              <Modulus>RSA_MODULUS_PLACEHOLDER</Modulus>\r\n" +
	"	              <Exponent>AQAB</Exponent>\r\n" +
	"	            </RSAKeyValue>\r\n" +
	"	            <DesignSignature>DESIGN_SIGNATURE_PLACEHOLDER</DesignSignature>\r\n" +
	"	            <RuntimeSignature>RUNTIME_SIGNATURE_PLACEHOLDER</RuntimeSignature>\r\n" +
	"	            <KeyStrength>7</KeyStrength>\r\n" +
	"	            <ChecksumProductInfo>True</ChecksumProductInfo>\r\n" +
	"	            <ShortSerialNo>False</ShortSerialNo>\r\n" +
	"	          </EncryptedLicenseParameters>\r\n" +
	"	          <AuthenticationServerURL>http://license.example/auth/AuthenticationService.asmx</AuthenticationServerURL>\r\n" +
	"	          <ServerRSAKeyValue>\r\n" +
	"	            <Modulus>SERVER_RSA_MODULUS_PLACEHOLDER</Modulus>\r\n" +
	"	            <Exponent>AQAB</Exponent>\r\n" +
	"	          </ServerRSAKeyValue>\r\n" +
	"	        </AuthenticatedLicenseParameters>";

		public const int 				MaxEvaluationDays	= 90;			// trial period expires after 90 days
		public const int 				FailureExitCode	= -2888;
		/// <summary>
		/// The licence folder sits under common application data, so all users of the machine share
		/// it; the same GUID string also names the mutex in TrackTime.
		/// </summary>
		static readonly string 			licenseFolder 	= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "{03872708-46a1-44b6-bc92-c36d767117e4}");
		/// <summary>
		/// Static field initializers run in textual order, so licenseFolder is already set when
		/// this store is built.
		/// </summary>
		public static readonly global::LicenseManager LicenseStore 	= new ComputerLicense("Alea.cuBase V1", licenseFolder);
		static License 		currentLicense 	= null;


		/// <summary>
		/// Built from the executing assembly's version, so version 1.3.x gives "Alea.cuBase V1
		/// (1.3)".
		/// </summary>
		static string ProductName { get {
		  var	v	= System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
		  return string.Format("Alea.cuBase V1 ({0}.{1})", v.Major, v.Minor);
		} }

		/// <summary>
		/// Prints the message through the console format text, then ends the process with
		/// FailureExitCode (-2888).
		/// </summary>
		public static void FailAndExit(string msg)
		{
			Console.WriteLine(Texts.LicenseLimitationConsole, msg);
			Environment.Exit(FailureExitCode);
			throw new Exception(string.Format(Texts.LicenseLimitationException, msg));
		}

		/// <summary>
		/// Each get builds a fresh dialog; remaining days are set equal to the maximum, so it
		/// always shows 90 of 90.
		/// </summary>
		public static EvaluationDialog EvaluationDialog { get {
			var dialog = new EvaluationDialog();
			dialog.ProductName = ProductName;
			dialog.SetEvaluationDays(MaxEvaluationDays);
			dialog.SetRemainingDays(MaxEvaluationDays);
			return dialog;
		} }

		public static LicenseParameters GetLicenseInfo()
		{
			return new AuthenticatedLicenseParameters(LicenseParametersXml);
		}

		public static bool IsLicenseActive()
		{
			// Parses the XML twice, once per test; active means unlimited or more valid days than
			// the 90-day evaluation limit.
			return GetLicenseInfo().IsUnlimited() || GetLicenseInfo().GetValidDays()>MaxEvaluationDays;
		}

		static LicenseManager()
		{
			// The field initializers have already run when this body executes, so currentLicense
			// is null after type initialization.
			currentLicense = null;
		}

		static void TrackTime()
		{
			// For debugging
			string debugValue = Environment.GetEnvironmentVariable("ALEA_LICENSE_DEBUG");
			// Debug mode needs the environment variable to be set and to differ from one
			// string-table entry.
			bool debug = debugValue != null && debugValue != Resources2.StringTable.GetString2(45318);

			var epoch = new DateTime (1970, 1, 1, 0, 0, 0, 0);  // January 1, 1970 at midnight as reference
			// Intervals are kept in milliseconds as int for Thread.Sleep; one day is 86,400,000
			// ms, which still fits in an int.
			int releaseIntervalMin = (int)TimeSpan.FromHours (1).TotalMilliseconds;
			int releaseIntervalMax = (int)TimeSpan.FromDays (1).TotalMilliseconds;
			int lockHoldIntervalMin = (int)TimeSpan.FromMinutes (1).TotalMilliseconds;
			// Outside debug mode, the default window between attempts runs from 1 minute up to
			// about 1 hour.
			int lockHoldIntervalMax = releaseIntervalMin;
			// Staleness threshold in seconds, compared against the difference between the stored
			// and current timestamps.
			double minimumRefresh = TimeSpan.FromDays (1).TotalSeconds;

			// Change the speed for debugging
			if (debug)
			{
				releaseIntervalMin = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
				releaseIntervalMax = (int)TimeSpan.FromMinutes(3).TotalMilliseconds;
				lockHoldIntervalMin = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
				lockHoldIntervalMax = (int)TimeSpan.FromMinutes(2).TotalMilliseconds;
				minimumRefresh = TimeSpan.FromMinutes(2).TotalSeconds;
			}

			// Location for storing time data
			string timePath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.CommonApplicationData), "AleaLibs.Licensing");

			// Indicate that we are running
			if (debug) Console.WriteLine ("Connecting to server to update time");

			try
			{
				var rnd = new Random ();

				// Make sure only one process uses the file at a time
				bool createdNew;
				// The mutex is created unowned and only try-locked with WaitOne(0), so a busy lock
				// skips the round instead of blocking.
				using (var mutex = new Mutex (false, // false means don't initially own the lock
					                   "{03872708-46a1-44b6-bc92-c36d767117e4}",
					                   out createdNew)) {
					// The key is a shared secret
					using (var key = new DESCryptoServiceProvider ()) {
						// Indicate if the mutex was created
						if (debug) Console.WriteLine ("Creation mutex transition {0}", createdNew);

						// Key used for encryption
						key.Key = Encoding.ASCII.GetBytes ("<DESKEY>");
						key.IV = Encoding.ASCII.GetBytes ("<DES_IV>");

						// Run continuously
						int delay = 0;
						// The loop has no exit condition; it ends only through an exception caught
						// below or through FailAndExit.
						for (;;) {
							// Wait before the next write
							Thread.Sleep (delay);
							if (debug) Console.WriteLine ("Done with iteration");

							// Set default for next round
							int releaseMin = lockHoldIntervalMin;
							// These defaults apply to any round that does not reach a successful
							// write, including rounds where another process holds the lock.
							int releaseMax = lockHoldIntervalMax;

							// Check to see if we can acquire the lock
							if (mutex.WaitOne (0)) {
								if (debug) Console.WriteLine ("Acquired lock");
								try {
									// Read the time stamp, if it exists
									double timeStamp = 0;
									bool causedTrip = false;
									try {
										// Open the file for reading
										using (var file = File.Open (timePath, FileMode.Open, FileAccess.Read, FileShare.None)) {
											using (var cs = new CryptoStream (file, key.CreateDecryptor (), CryptoStreamMode.Read)) {
												using (var reader = new BinaryReader (cs)) {
													uint magic = reader.ReadUInt32 ();
													// If the magic value differs, timeStamp stays 0 and
													// causedTrip stays false; a missing or unreadable
													// file gives the same defaults through the catch, so
													// the update path runs.
													if (magic == 0xDD1B0DBBu /* random */) {
														timeStamp = reader.ReadDouble ();
														causedTrip = reader.ReadBoolean ();
													}
												}
											}
										}
									} catch (Exception exception) {
										if (debug) Console.WriteLine ("Failed to read time file");
										if (debug) Console.WriteLine ("{0}", exception);
									}

									// See if the timestamp is valid, display it
									if (debug) Console.WriteLine ("Old timestamp {0}", timeStamp);
									if (debug) Console.WriteLine ("Prior session caused {0}", causedTrip);

									// Get the current timestamp
									double newTimeStamp = 0;
									// Seconds since the Unix epoch in UTC, in the same unit as the
									// stored value.
									newTimeStamp = (DateTime.UtcNow - epoch).TotalSeconds;
									if (debug) Console.WriteLine ("New timestamp {0}", newTimeStamp);

									// Show the duration
									if (debug && newTimeStamp >= timeStamp) Console.WriteLine ("Difference {0}", TimeSpan.FromSeconds (newTimeStamp - timeStamp));

									// If the timestamp is stale, or the user did something malicious, go ahead and update
									bool stale = newTimeStamp < timeStamp || newTimeStamp - timeStamp > minimumRefresh;
									// Stale means the clock went backwards or more than
									// minimumRefresh passed; e.g. old 1,000 and new 90,000 gives
									// 89,000 > 86,400, so it is stale. An unflagged record also
									// takes this path.
									if (!causedTrip || stale) {
										// Check the license before updating
										if (debug) Console.WriteLine ("Attempting to access the licensing server");
										try {
											// Only a known licence that the store rejects leads to
											// termination; when currentLicense is null, the code
											// goes straight to writing a flagged record.
											if (currentLicense != null && !LicenseStore.IsLicenseValid(currentLicense)) {
												try {
													using (var file = File.Open (timePath, FileMode.Create, FileAccess.Write, FileShare.None)) {
														using (var cs = new CryptoStream (file, key.CreateEncryptor (), CryptoStreamMode.Write)) {
															using (var writer = new BinaryWriter (cs)) {
																// These are all in a scope for the close operation of the FileStream... must close before releasing the lock!
																writer.Write (0xDD1B0DBBu);
																writer.Write (newTimeStamp);
																// The record is written with the flag false, so the
																// next process to read it will take the check path
																// again.
																writer.Write (false);
															}
														}
													}

													// Release the lock
													if (debug) Console.WriteLine ("Releasing lock for connect");
													// The lock is released before FailAndExit ends the
													// process, so the mutex is not left held by an
													// exiting owner.
													mutex.ReleaseMutex ();
													if (debug) Console.WriteLine ("Released lock");
												} catch (Exception exception) {
													if (debug) Console.WriteLine ("Failed to connect to the server");
													if (debug) Console.WriteLine ("{0}", exception);
												}
												FailAndExit(Texts.TimeLimitationExpiration);
												Environment.Exit(-1);
											}

											// Set the current timestamp
											if (debug) Console.WriteLine ("Writing new time file");
											using (var file = File.Open (timePath, FileMode.Create, FileAccess.Write, FileShare.None)) {
												using (var cs = new CryptoStream (file, key.CreateEncryptor (), CryptoStreamMode.Write)) {
													using (var writer = new BinaryWriter (cs)) {
														// These are all in a scope for the close operation of the FileStream... must close before releasing the lock!
														writer.Write (0xDD1B0DBBu);
														writer.Write (newTimeStamp);
														// The flag true marks a completed check; later
														// rounds skip the check until the record goes stale.
														writer.Write (true);
													}
												}
											}

											// Wait between releasing and destroying the lock
											if (debug) Console.WriteLine ("Changing interval intervals");

											// After a successful write the window widens to 1 hour
											// up to about 1 hour plus 1 day.
											releaseMin = releaseIntervalMin;
											releaseMax = releaseIntervalMax;
										} catch (Exception exception) {
											if (debug) Console.WriteLine (Resources2.StringTable.GetString2(46890));
											if (debug) Console.WriteLine ("{0}", exception);
										}
									} else {
										if (debug) Console.WriteLine ("Prior session caused time out");
									}
								} catch (Exception exception) {
									if (debug) Console.WriteLine ("Exception occurred while setting the time");
									if (debug) Console.WriteLine ("{0}", exception);
								}
								// Reached after every locked round that does not end the process,
								// whether it succeeded or threw.
								mutex.ReleaseMutex ();
								if (debug) Console.WriteLine ("Released lock in exceptional condition");
							}
							else {
								// Mutex already acquired
								if (debug) Console.WriteLine ("Someone else acquired the lock");
							}

							// Compute the delay before the next round
							delay = releaseMin + (int)(rnd.NextDouble () * releaseMax);
							// The random part scales with releaseMax and is added to releaseMin;
							// e.g. 3,600,000 + 0.5 × 86,400,000 = 46,800,000 ms, which is 13
							// hours.
							if (debug) Console.WriteLine ("Sleeping {0}", TimeSpan.FromMilliseconds ((double)delay));
							if (debug) Console.WriteLine ("Waking up");
						}
					}
				}
			} catch (Exception exception) {
				if (debug) Console.WriteLine ("Exception while creating the mutex");
				if (debug) Console.WriteLine ("{0}", exception);
			}
		}
	}
}


namespace LicenseStorage
{
	class ComputerLicense : global::LicenseManager
	{
		public ComputerLicense(string name, string path) : base(name, path) { }

		/// <summary>
		/// Matches if the machine is virtual and its BIOS serial equals the first part, or DHCP is
		/// enabled and its board serial equals the second part, ignoring case. A null string, or
		/// one without '|', throws inside the try and returns false.
		/// </summary>
		public override bool IsThisComputer(string serializedStateID)
		{
			try {
				var nullSafeOrdinalComparer = StringComparer.OrdinalIgnoreCase;

				// For "ABC|xyz", serial is "ABC" and hash is "xyz"; any parts after the second are
				// ignored.
				var pair = serializedStateID.Split('|');
				var serial = pair[0];
				var hash = pair[1];

				var compID = new HardwareProfile();
				if (compID.IsVirtualMachine() && nullSafeOrdinalComparer.Compare(compID.BiosSerial(), serial)==0) return true;
				if (compID.IsDhcpEnabled() && nullSafeOrdinalComparer.Compare(compID.BoardSerial(), hash)==0) return true;
				return false;
			} catch (Exception)
			  { return false; }
		}

		public override string GetComputerID()
		{
			// Each call queries a new HardwareProfile, so the ID reflects the hardware at call
			// time.
			return new HardwareProfile().Fingerprint();
		}

		public override string GetApplicationData()
		{
			return new HardwareProfile().ComputerName();
		}
	}
}


namespace Alea.CUDA
{
	internal static partial class IdSource
	{
		/// <summary>
		/// A single shared instance is created by the static initializer; NoInlining keeps both
		/// methods as distinct call frames.
		/// </summary>
		internal sealed class LicenseState
		{
			private static readonly LicenseState instance = new LicenseState();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static LicenseState GetInstance()
			{
				return instance;
			}

			/// <summary>Valid only when the licence store holds a licence that it accepts.</summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsValid()
			{
				var store = global::Licensing.LicenseManager.LicenseStore;
				var license = store.GetLicense(true);
				// A null licence counts as invalid without asking the store to validate it.
				return license != null && store.IsLicenseValid(license);
			}
		}
	}
}
