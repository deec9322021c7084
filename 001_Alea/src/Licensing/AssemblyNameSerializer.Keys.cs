/*
 * Keeps the license-facing members of a partial class. A base64 license key is stored, decoded
 * into raw bytes according to mode flags, and then used to answer activation and feature queries
 * against state that Validate fills in. The decoded LicenseData bytes also serve as the key for
 * Encrypt and Decrypt. Those two wrap the values that the activation and update methods send
 * through SendRequest, and they unwrap the replies, which are stored in ActivationToken.
 * Exceptions in those request methods are recorded in the errors table rather than thrown.
 * DeveloperKey and MachineName are computed lazily and cached, and small helpers convert between
 * text, bytes and base64 and read name=value pairs from the description text.
 */
namespace Licensing
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;

    internal partial class AssemblyNameSerializer
    {
        /// <summary>
        /// Lazily fills FingerprintCache from GetConfigFilePath whenever it is null or empty, so
        /// assigning an empty string makes the next read recompute it.
        /// </summary>
        public string DeveloperKey
        {
            get
            {
                if ((this.FingerprintCache == null) || (this.FingerprintCache.Length == 0))
                {
                    this.FingerprintCache = this.GetConfigFilePath();
                }
                return this.FingerprintCache;
            }
            set
            {
                this.FingerprintCache = value;
            }
        }

        public string DesignerKey
        {
            get
            {
                return this.EditionName;
            }
            set
            {
                this.EditionName = value;
            }
        }

        /// <summary>
        /// Splits a registry path into a hive, a subkey and an optional value name, then opens or
        /// creates that subkey. The text after the last '@' becomes valueName, which is empty when
        /// there is no '@'. Each hive is recognised by either of two prefixes. The method returns
        /// true or throws; it has no path that returns false.
        /// </summary>
        private bool OpenRegistryKey(ref Microsoft.Win32.RegistryKey key, ref string valueName, string path, bool create)
        {
            // The backslash check runs on the whole path before any '@' suffix is cut off, so a
            // backslash that appears only in the value name still passes.
            int index = path.LastIndexOf('\\');
            if (index == -1)
            {
                throw new Exception(StringPool.ReadString(0x201AD));
            }
            int num2 = path.LastIndexOf('@');
            if (num2 == -1)
            {
                valueName = string.Empty;
            }
            else
            {
                valueName = path.Substring(num2 + 1);
                path = path.Substring(0, num2);
            }
            if (path.StartsWith(StringPool.ReadString(0x2024F)) || path.StartsWith(StringPool.ReadString(0x20258)))
            {
                key = Microsoft.Win32.Registry.LocalMachine;
                // A fixed count of characters is removed, whichever of the two accepted prefixes
                // matched; the Users branch below removes 4 instead of 5.
                path = path.Substring(5);
            }
            else if (path.StartsWith(StringPool.ReadString(0x2027D)) || path.StartsWith(StringPool.ReadString(0x20286)))
            {
                key = Microsoft.Win32.Registry.ClassesRoot;
                path = path.Substring(5);
            }
            else if (path.StartsWith(StringPool.ReadString(0x202A9)) || path.StartsWith(StringPool.ReadString(0x202B2)))
            {
                key = Microsoft.Win32.Registry.CurrentUser;
                path = path.Substring(5);
            }
            else if (path.StartsWith(StringPool.ReadString(0x202D5)) || path.StartsWith(StringPool.ReadString(0x202DC)))
            {
                key = Microsoft.Win32.Registry.Users;
                path = path.Substring(4);
            }
            else
            {
                throw new Exception(StringPool.ReadString(0x202F1));
            }
            // CreateSubKey opens the key writable and creates any missing levels, while OpenSubKey
            // with false opens it read-only and yields null when the key is absent, which leads to
            // the throw below.
            if (create)
            {
                key = key.CreateSubKey(path);
            }
            else
            {
                key = key.OpenSubKey(path, false);
            }
            if (key == null)
            {
                throw new Exception(StringPool.ReadString(0x203A1));
            }
            return true;
        }

        /// <summary>
        /// Cached the same way as DeveloperKey, but filled from BuildRegistryPath.
        /// </summary>
        public string MachineName
        {
            get
            {
                if ((this.MachineNameCache == null) || (this.MachineNameCache.Length == 0))
                {
                    this.MachineNameCache = this.BuildRegistryPath();
                }
                return this.MachineNameCache;
            }
            set
            {
                this.MachineNameCache = value;
            }
        }

        /// <summary>
        /// The getter returns the last successfully decoded key text. The setter resets status and
        /// errors, decodes the base64, transforms the bytes according to the mode flags, stores
        /// both forms, and then validates.
        /// </summary>
        public string LicenseKey2
        {
            get
            {
                return this.Location;
            }
            set
            {
                // Values this check rejects are refused before any state is reset, so the
                // previously loaded license stays as it was.
                if (StringChecks.IsNullOrEmpty(value))
                {
                    throw new ArgumentException(StringPool.ReadString(0x20449));
                }
                // Status, validation result and errors are cleared before decoding, so nothing
                // from the earlier key survives even if decoding throws below.
                this.State = CompileOptions2.Option1;
                this.ValidationResult = SyncMode.Default;
                this.Dispose3();
                this.errors.Clear();
                try
                {
                    if (value == null)
                    {
                        value = string.Empty;
                    }
                    value = value.Trim();
                    // Invalid base64 throws a FormatException, which is caught below, clears
                    // LicenseData and is rethrown wrapped. A whitespace-only value trims to "" and
                    // decodes to an empty array, so neither field is updated, yet Validate still
                    // runs.
                    byte[] buffer = Convert.FromBase64String(value);
                    if (!StringChecks.IsNullOrEmpty(buffer))
                    {
                        // A full license keeps its bytes exactly as decoded. Otherwise legacy mode
                        // scrambles them in place and reversed mode reverses their order, with
                        // legacy mode checked first.
                        if (!IsFullLicense)
                        {
                            if (IsLegacyMode)
                            {
                                StringChecks.Scramble(buffer);
                            }
                            else if (IsReversedMode)
                            {
                                Array.Reverse(buffer);
                            }
                        }
                        this.LicenseData = buffer;
                        this.Location = value;
                    }
                    // Validate runs even when no new bytes were stored, and Initialize is called
                    // whenever it reports failure.
                    if (!this.Validate())
                    {
                        this.Initialize();
                    }
                }
                catch (Exception exception)
                {
                    this.LicenseData = null;
                    throw new Exception(StringPool.ReadString(0x20496), exception);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void Refresh()
        {
            this.Clock.Refresh();
        }

        /// <summary>
        /// Validate is called for its side effects and its return value is ignored. Any result
        /// other than NonBlocking counts as activated, while NonBlocking counts only when one of
        /// the masked Flags bits is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool IsActivated()
        {
            this.Validate();
            if (this.ValidationResult != SyncMode.NonBlocking)
            {
                return true;
            }
            return (this.Flags & MemoryAttributes.CombinedAttribute36352) != 0;
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool IsTrusted()
        {
            return ((this.State2 & CompileOptions2.CombinedOptions) != 0);
        }

        /// <summary>
        /// Storage selects how Encrypt and Decrypt treat their text: passed through unchanged,
        /// hashed and enciphered, or only scrambled.
        /// </summary>
        public WaitState Crypto
        {
            get
            {
                return this.Storage;
            }
            set
            {
                this.Storage = value;
            }
        }

        /// <summary>
        /// In the Storage == 0 mode the output is base64 of a digest of the plaintext followed by
        /// the ciphertext produced with LicenseData. Decrypt splits off exactly 16 leading bytes,
        /// so the digest must be 16 bytes long for the two to match. In other non-Idle modes the
        /// UTF-8 bytes are only scrambled before encoding.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string Encrypt(string text)
        {
            if (this.Storage == WaitState.Idle)
            {
                return text;
            }
            if (StringChecks.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            if (this.Storage == 0)
            {
                byte[] hash = CryptoHelper.ComputeHash(bytes, 0x8003);
                byte[] iV = CipherProvider.Encrypt(bytes, this.LicenseData);
                byte[] b = StringChecks.Concat(new byte[][] { hash, iV });
                return Convert.ToBase64String(b);
            }
            StringChecks.Scramble(bytes);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Reverses Encrypt. Invalid base64 throws, and in the Storage == 0 mode a failed integrity
        /// check returns null instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string Decrypt(string text)
        {
            if (this.Storage == WaitState.Idle)
            {
                return text;
            }
            if (StringChecks.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            string str = null;
            byte[] buffer = Convert.FromBase64String(text);
            if (this.Storage == 0)
            {
                byte[] buffer3;
                byte[] buffer4;
                // The first 16 bytes are the stored digest and the rest is ciphertext. The
                // plaintext is accepted only if its recomputed digest matches those 16 bytes.
                StringChecks.Split(buffer, out buffer3, out buffer4, 0x10);
                byte[] buffer5 = CipherProvider.Decrypt(buffer4, this.LicenseData);
                byte[] buffer6 = CryptoHelper.ComputeHash(buffer5, 0x8003);
                if (StringChecks.AreEqual(buffer3, 0, buffer6, 0, 0x10))
                {
                    str = Encoding.UTF8.GetString(buffer5, 0, buffer5.Length);
                }
                return str;
            }
            // This is the same Scramble call Encrypt makes, so a round trip depends on Scramble
            // undoing itself.
            StringChecks.Scramble(buffer);
            return Encoding.UTF8.GetString(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Two separator strings are removed, and the remaining text must then be exactly 31
        /// characters and convert through TextToBytes to a non-null result. A key that is 35
        /// characters including four separator characters therefore passes the length check.
        /// </summary>
        internal static bool IsValidKey(string text)
        {
            if (text == null)
            {
                return false;
            }
            text = text.Replace(StringPool.ReadString(0xB319), string.Empty);
            text = text.Replace(StringPool.ReadString(0x20524), string.Empty);
            if (text.Length != 0x1f)
            {
                return false;
            }
            byte[] buffer = StringChecks.TextToBytes(text);
            if (buffer == null)
            {
                return false;
            }
            return true;
        }

        public static bool IsWellFormedKey(string text)
        {
            return IsValidKey(text);
        }

        /// <summary>
        /// Validate runs only when the object is not yet initialized. A ModeValue of 0 never grants
        /// anything. If the requested bits are absent, allowHigher grants access when ModeValue is
        /// numerically larger; for example ModeValue 4 and feature 2 give 4 &amp; 2 = 0, yet 4 &gt;
        /// 2 returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool CanUse(FeatureFlags2 feature, bool allowHigher)
        {
            if (!this.Initialized && !this.Validate())
            {
                return false;
            }
            if (this.ModeValue == 0)
            {
                return false;
            }
            if ((this.ModeValue & feature) == 0)
            {
                if (allowHigher)
                {
                    return (this.ModeValue > feature);
                }
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool HasFeature(int feature)
        {
            return this.HasFeature(feature, false);
        }

        /// <summary>
        /// Features are 1-based bit numbers within FingerprintData, and feature n maps to byte
        /// (n-1)/8, bit (n-1)%8. For example, feature 10 becomes 9, which is byte 1 with mask 2.
        /// Any exception raised inside the try, such as a negative index, is swallowed and the
        /// method returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool HasFeature(int feature, bool allowHigher)
        {
            if (!this.Initialized && !this.Validate())
            {
                return false;
            }
            if (this.FingerprintData == null)
            {
                return false;
            }
            try
            {
                feature--;
                int index = feature / 8;
                int num2 = feature % 8;
                if (index >= this.FingerprintData.Length)
                {
                    return false;
                }
                bool flag = (this.FingerprintData[index] & (1 << num2)) > 0;
                if (flag)
                {
                    return flag;
                }
                // The byte can exceed the mask only if a higher bit in the same byte is set,
                // because lower bits alone sum to less than the mask. Failing that, any non-zero
                // later byte counts as a higher feature.
                if (allowHigher)
                {
                    int num3 = 1 << num2;
                    if (this.FingerprintData[index] > num3)
                    {
                        return true;
                    }
                    for (int i = index + 1; i < this.FingerprintData.Length; i++)
                    {
                        if (this.FingerprintData[i] != 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Sends the encrypted key and description, the base64 machine bytes and the client id,
        /// then stores a non-empty decrypted reply in ActivationToken. A null key throws
        /// immediately, but other exceptions are recorded under Option1 and the method returns
        /// false. A reply that fails Decrypt's check comes back as null and also gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool Activate2(string key, string description)
        {
            if (key == null)
            {
                throw new ArgumentNullException(StringPool.ReadString(0x20527));
            }
            if (description == null)
            {
                description = string.Empty;
            }
            bool flag = false;
            try
            {
                string[] names = new string[] { StringPool.ReadString(0x20527), StringPool.ReadString(0x1FD49), StringPool.ReadString(0x1FCB3), StringPool.ReadString(0x1FCD6) };
                string[] values = new string[] { Encrypt(key), Encrypt(description), Convert.ToBase64String(this.GetMachineNameBytes()), this.clientId };
                string str = this.SendRequest(StringPool.ReadString(0x2053E), names, values);
                str = this.Decrypt(str);
                if ((str != null) && (str.Length > 0))
                {
                    this.ActivationToken = str;
                    return true;
                }
            }
            catch (Exception exception)
            {
                this.errors[CompileOptions2.Option1] = exception;
            }
            return flag;
        }

        /// <summary>
        /// Works like Activate2 with fewer fields, but hands the decrypted reply straight back and
        /// stores nothing. It returns null when the request or decryption throws, and the exception
        /// is recorded.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string ExchangeToken(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(StringPool.ReadString(0x20527));
            }
            string str = null;
            try
            {
                string[] names = new string[] { StringPool.ReadString(0x20527), StringPool.ReadString(0x1FCD6) };
                string[] values = new string[] { Encrypt(key), this.clientId };
                return this.Decrypt(this.SendRequest(StringPool.ReadString(0x20569), names, values));
            }
            catch (Exception exception)
            {
                this.errors[CompileOptions2.Option1] = exception;
            }
            return str;
        }

        /// <summary>
        /// Sends LicenseName instead of a caller-supplied key and accepts any non-empty decrypted
        /// reply as the new ActivationToken.
        /// </summary>
        [Obsolete("Use the UpdateLicense method instead."), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.PreserveSig)]
        public bool UpdateLicenseLegacy(string description)
        {
            if (description == null)
            {
                description = string.Empty;
            }
            bool flag = false;
            try
            {
                string[] names = new string[] { StringPool.ReadString(0x1FC9C), StringPool.ReadString(0x1FD49), StringPool.ReadString(0x1FCB3), StringPool.ReadString(0x1FCD6) };
                string[] values = new string[] { Encrypt(this.LicenseName), Encrypt(description), Convert.ToBase64String(this.GetMachineNameBytes()), this.clientId };
                string str = this.SendRequest(StringPool.ReadString(0x20592), names, values);
                str = this.Decrypt(str);
                if ((str != null) && (str.Length > 0))
                {
                    this.ActivationToken = str;
                    return true;
                }
            }
            catch (Exception exception)
            {
                this.errors[CompileOptions2.Option1] = exception;
            }
            return flag;
        }

        /// <summary>
        /// Differs from the legacy variant in the request name and in rejecting a reply equal to
        /// the current LicenseName, so it returns true only when a different value comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool UpdateLicense(string description)
        {
            if (description == null)
            {
                description = string.Empty;
            }
            bool flag = false;
            try
            {
                string[] names = new string[] { StringPool.ReadString(0x1FC9C), StringPool.ReadString(0x1FD49), StringPool.ReadString(0x1FCB3), StringPool.ReadString(0x1FCD6) };
                string[] values = new string[] { Encrypt(this.LicenseName), Encrypt(description), Convert.ToBase64String(this.GetMachineNameBytes()), this.clientId };
                string str = this.SendRequest(StringPool.ReadString(0x205AB), names, values);
                str = this.Decrypt(str);
                if (((str != null) && (str.Length > 0)) && (this.LicenseName != str))
                {
                    this.ActivationToken = str;
                    return true;
                }
            }
            catch (Exception exception)
            {
                this.errors[CompileOptions2.Option1] = exception;
            }
            return flag;
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string ToBase64(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public byte[] FromBase64(string text)
        {
            return Convert.FromBase64String(text);
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public string BytesToText(byte[] data)
        {
            return StringChecks.BytesToText(data);
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public byte[] TextToBytes(string text)
        {
            return StringChecks.TextToBytes(text);
        }

        /// <summary>
        /// Any exception is swallowed, so invalid or null base64 input yields null rather than
        /// throwing.
        /// </summary>
        public string DecodeBase64Text(string base64)
        {
            string str = null;
            try
            {
                byte[] buffer = Convert.FromBase64String(base64);
                if (buffer != null)
                {
                    str = StringChecks.BytesToText(buffer);
                }
            }
            catch
            {
            }
            return str;
        }

        /// <summary>
        /// Returns null when TextToBytes yields null or throws.
        /// </summary>
        public string EncodeTextToBase64(string text)
        {
            string str = null;
            try
            {
                byte[] buffer = StringChecks.TextToBytes(text);
                if (buffer != null)
                {
                    str = Convert.ToBase64String(buffer);
                }
            }
            catch
            {
            }
            return str;
        }

        /// <summary>
        /// Validate runs first so that DescriptionText reflects the current license before it is
        /// split.
        /// </summary>
        [ComVisible(false)]
        public Hashtable ParseParameters(string separator)
        {
            this.Validate();
            return this.SplitParameters(this.DescriptionText, separator);
        }

        /// <summary>
        /// The separator is prefixed to both the text and the name, so the first pair is matched
        /// like the others and a name matches only at the start of a pair. Null or empty arguments
        /// return null.
        /// </summary>
        public static string ExtractValue(string text, string name, string separator)
        {
            if ((text == null) || (text == ""))
            {
                return null;
            }
            if ((separator == null) || (separator == ""))
            {
                return null;
            }
            if ((name == null) || (name == ""))
            {
                return null;
            }
            string str = separator + name;
            string str2 = separator + text;
            int startIndex = 0;
            while (startIndex < str2.Length)
            {
                // Example: text "a=1;ab=2", name "ab" and separator ";" give ";a=1;ab=2", where
                // ";ab" is found at 4. Index 7 holds '=', so the value runs from 8 to the end,
                // giving "2". With text "ab=2" and name "a", the character after ";a" is 'b', so
                // the search moves on and returns null.
                startIndex = str2.IndexOf(str, startIndex);
                if (startIndex == -1)
                {
                    return null;
                }
                startIndex += str.Length;
                if (startIndex >= str2.Length)
                {
                    return null;
                }
                if (str2[startIndex] != '=')
                {
                    startIndex++;
                    continue;
                }
                startIndex++;
                int num2 = str2.IndexOf(separator, startIndex);
                if (num2 == -1)
                {
                    return str2.Substring(startIndex);
                }
                return str2.Substring(startIndex, num2 - startIndex);
            }
            return null;
        }

        /// <summary>
        /// Unlike ParseParameters, this does not call Validate first, so it reads whatever
        /// DescriptionText currently holds.
        /// </summary>
        public string GetValue(string name, string separator)
        {
            return ExtractValue(this.DescriptionText, name, separator);
        }
    }
}
