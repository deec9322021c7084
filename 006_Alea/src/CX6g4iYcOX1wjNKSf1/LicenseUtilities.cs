namespace CX6g4iYcOX1wjNKSf1
{
    using App.Authentication;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Security;
    using System.Security.Cryptography;
    using System.Security.Policy;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Runtime;

    /// <summary>
    /// Static utility methods and properties
    /// </summary>
    internal static class LicenseUtilities
    {
        #region Constants

        /// <summary>
        /// The key size to use when generating RSA key pairs
        /// </summary>
        private const int RsaKeySize = 1024;

        /// <summary>
        /// The character set to use when creating license Ids
        /// </summary>
        private const string Base32Characters = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>
        /// The authenticated License Parameters
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private const string AuthenticatedLicenseParameters =
    @"<AuthenticatedLicenseParameters>
	              <EncryptedLicenseParameters>
	                <ProductName>ILS 5</ProductName>
	                <RSAKeyValue>
	                  <Modulus>uAIehedbR7bKRWyMpOk7kzO/69GA9Z1MjU9iYFiSXphUFVAx+S5lb3fdNs+xh4UxHidtABIqY/HcZlWJmt2f58eYENI1xl00NsSoMnqSH1rvxC4FE3E15xNVw8nKocIfiBNRnmUtSoXy42IdKTRU+mSobb8xgt7F52UyVhTZTZ8=</Modulus>
	                  <Exponent>AQAB</Exponent>
	                </RSAKeyValue>
	                <DesignSignature>YOUR_DESIGN_SIGNATURE</DesignSignature>
	                <RuntimeSignature>YOUR_RUNTIME_SIGNATURE</RuntimeSignature>
	                <KeyStrength>15</KeyStrength>
	                <ShortSerialNo>False</ShortSerialNo>
	              </EncryptedLicenseParameters>
	              <AuthenticationServerURL>http://www.infralution.net/authenticate/AuthenticationService.asmx</AuthenticationServerURL>
	              <ServerRSAKeyValue>
	                <Modulus>jV9ZCguIbiY0hVKBNe6UD0FWWaI0Y3nbaLvaiyfw9YIIHFFTSGcLA0dqm4yXNESWQXTt6jWwIKB4xUe+TzbnH5Sg7uz8+nzTBZdWoU6h4nvS8izBxaxnloPw1nnrW30JplBfk3J8uuPtd7KSuYn3ko1spAtrUCy9hTk0EveXWA8=</Modulus>
	                <Exponent>AQAB</Exponent>
	              </ServerRSAKeyValue>
	            </AuthenticatedLicenseParameters>";

        #endregion
        
        #region Fields

        /// <summary>
        /// Flag for internal use indicating whether to show details in error messages when uninstalling and release license files
        /// (used in unit tests)
        /// </summary>
        private static bool showDeleteErrorDetails = true;
        
        /// <summary>
        /// Flag for internal use indicating whether to skip the default key container and use the machine key store when creating 
        /// RSA key pairs (used in unit tests)
        /// </summary>
        private static bool skipCspProvider = false;
        
        /// <summary>
        /// For internal use - cached LicenseManager
        /// </summary>
        private static LicenseManager licenseManager;
        
        /// <summary>
        /// For internal use - cached License Information
        /// </summary>
        private static License license;
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets the path of the 'product.licenses' file used by the product.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetLicenseFilePath()
        {
            // license file is stored in the common app data folder
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            return Path.Combine(dir, "product.licenses");
        }

        /// <summary>
        /// Gets the license manager for the product.  This uses the 'product.licenses' file
        /// in the common application data folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LicenseManager GetLicenseManager()
        {
            // settings are loaded on demand
            if (licenseManager == null)
            {
                // The manager is created once and reused, so later calls share its state and file
                // path. Creation is not synchronised between threads.
                licenseManager = new LicenseManager("ILS 5", GetLicenseFilePath());
            }
            return licenseManager;
        }

        /// <summary>
        /// Gets the license currently loaded.  The license is loaded from the license manager on first use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static License GetLicense2()
        {
            // The loaded license is cached on first use. A null result is not cached, so the
            // license manager is asked again on the next call.
            return license ?? (license = GetLicenseManager().GetLicense(true));
        }

        /// <summary>
        /// Activates the given license and makes it the current license
        /// </summary>
        /// <param name="licenseFile"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ActivateLicense(string licenseFile)
        {
            var settings = GetLicenseManager();
            var newLicense = settings.qVko0KT0AAZ(licenseFile);
            // If the file does not yield a license, the current license is kept. The method still
            // returns true when a license was already loaded.
            if (newLicense != null)
            {
                // The manager is updated before the cached field, so both refer to the same new
                // license afterwards.
                settings.hLfoKxarbQF(newLicense);
                license = newLicense;
            }
            return (license != null);
        }

        #endregion

        #region Formatting methods

        /// <summary>
        /// Formats XML with linefeeds and indents for neat output in error messages and email
        /// </summary>
        /// <param name="xml"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildLicenseSummary(string xml)
        {
            string[] parts = FormatXmlLines(xml);
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(@"-------------------------------------------------------------------------------------");
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                {
                    builder.AppendLine(@"-------------------------------------------------------------------------------------");
                }
                // Each line from FormatXmlLines is written with the XML declaration in front of
                // it. Entries after the first are separated by a dashed rule, with no line break
                // after an entry.
                builder.AppendFormat(@"<?xml version=""1.0"" encoding=""UTF-8""?>{0}", parts[i]);
            }
            builder.AppendLine();
            return builder.ToString();
        }

        /// <summary>
        /// Formats multi-part XML with linefeeds and indents for neat output in error messages and email
        /// </summary>
        /// <param name="xml"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildLicenseReport(string xml)
        { 
            string[] parts = FormatXmlLines(xml);
            StringBuilder multipleXmlStr = new StringBuilder();
            multipleXmlStr.AppendLine(@"-------------------------------------------------------------------------------------");
            for (int i = 0; i < parts.Length; i++)
            {
                if (i == 0)
                {
                    multipleXmlStr.AppendFormat(@"<?xml version=""1.0"" encoding=""UTF-8""?>{0}", parts[i]);
                }
                else
                {
                    // Unlike BuildLicenseSummary, entries here are separated by a line break
                    // rather than a rule, and the block is closed by a trailing rule.
                    multipleXmlStr.AppendLine();
                    multipleXmlStr.AppendFormat(@"<?xml version=""1.0"" encoding=""UTF-8""?>{0}", parts[i]);
                }
            }
            multipleXmlStr.AppendLine(@"-------------------------------------------------------------------------------------");
            return multipleXmlStr.ToString();
        }

        #endregion

        #region Save / Load methods

        /// <summary>
        /// Reads an XmlReader and creates an Item of the appropriate type
        /// </summary>
        /// <param name="reader"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LicenseFile ReadLicenseFile(XmlReader reader)
        {
            LicenseFile item;
            reader.MoveToContent();
            // The root element name alone decides the type created. Any root element other than
            // these two throws an XmlException.
            if (reader.Name == @"ActivationLicense")
            {
                item = new AuthenticationSetting();
            }
            else if (reader.Name == @"License")
            {
                item = new LicenseFile();
            }
            else
            {
                throw new XmlException(Infralution.Licensing.Forms.LicenseResources.InvalidILSFile);
            }
            item.ReadXml(reader);
            return item;
        }

        /// <summary>
        /// Loads an Item from an XML string.  This can be a <see cref="LicenseFile"/> or an <see cref="AuthenticationSetting"/>.
        /// </summary>
        /// <param name="xml"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LicenseFile LoadLicenseFromString(string xml)
        {
            XmlReader reader = new XmlTextReader(xml, XmlNodeType.Element, null);
            LicenseFile item = ReadLicenseFile(reader);
            // The reader is closed only on success. If ReadLicenseFile throws, it is left for the
            // garbage collector.
            reader.Close();
            return item;
        }

        #endregion

        #region Properties and methods

        /// <summary>
        /// Flag for internal use indicating whether to show details in error messages when uninstalling and release license files
        /// (used in unit tests)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ThrowOnDeleteFailure()
        {
            return showDeleteErrorDetails;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ThrowOnDeleteFailure(bool value)
        {
            showDeleteErrorDetails = value;
        }

        /// <summary>
        /// Flag for internal use indicating whether to skip the default key container and use the machine key store when creating 
        /// RSA key pairs (used in unit tests)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SkipCspProvider()
        {
            return skipCspProvider;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SkipCspProvider(bool value)
        {
            skipCspProvider = value;
        }
        #endregion
        
        #region Generation and Validation methods

        /// <summary>
        /// Simple 3-digit serial number (0 - 999)
        /// </summary>
        /// <param name="s"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ComputeShortHash(string s)
        {
            int hash = (s != null) ? ComputeStringHash(s) : 0;
            // don't let it be -ve
            hash = Math.Abs(hash % 1000);
            return hash.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// N-digit serial number
        /// </summary>
        /// <param name="s"></param>
        /// <param name="digits">the number of digits - should be 1-9</param>
        /// <param name="pad">if true serial number will be padded with zeros to length specified</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ComputePaddedHash(string s, int digits, bool pad)
        {
            // The upper limit keeps 10^digits within int range: 10^9 fits, 10^10 would overflow.
            if (digits< 1 || digits > 9)
            {
                throw new ArgumentOutOfRangeException(@"Licensing for more than 1 billion installations might cause you some problems");
            }

            int hash = (s != null) ? ComputeStringHash(s) : 0;
            // calculate 10^digits
            int range = 1;
            for (int i = 0; i < digits; i++)
            {
                range *= 10;
            }
            // don't let it be -ve
            hash = Math.Abs(hash % range);
            string ret = hash.ToString(CultureInfo.InvariantCulture);
            if (pad)
            {
                // For example, digits 4 with a hash of 42 gives "0042". Without pad it gives "42".
                ret = ret.PadLeft(digits, '0');
            }
            return ret;
        }

        /// <summary>
        /// Removes a set of characters from a string
        /// </summary>
        /// <param name="s"></param>
        /// <param name="toRemove"></param>
        /// <returns>sanitized string - s with the any characters in toRemove removed </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveCharacters(string s, string toRemove)
        {
            if (s == null)
                return null;
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s)
            {
                // toRemove must not be null, while a null s returns null. Characters are compared
                // one at a time, so order in toRemove does not matter.
                if (toRemove.IndexOf(ch) < 0)
                    sb.Append(ch);
            }
            return sb.ToString();
        }
        #endregion

        #region XML helper methods

        /// <summary>
        /// Reads in an RSADsa value from an XmlReader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="length">The length in bytes to pad the array to.  If the array
        /// is bigger than this length then it will be returned unchanged</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ReadPaddedBase64(XmlReader reader, int length)
        {
            String value = reader.ReadElementString();
            byte[] ret = Convert.FromBase64String(RemoveCharacters(value, " \r\n"));
            byte[] src = ret;
            // Base64 values may arrive with their leading zero bytes dropped. Here they are padded
            // back to the fixed width. For example, a 127-byte modulus read with length 128
            // becomes 128 bytes with one leading 0x00, and the original bytes are copied to the
            // right-hand end.
            if ((ret != null) && (ret.Length < length))
            {
                // pad with leading zeros
                src = new byte[length];
                ret.CopyTo(src, length - ret.Length);
            }
            return src;
        }

        /// <summary>
        /// Reads in an RSADsa value from an XmlReader
        /// </summary>
        /// <param name="reader"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ReadBase64Element(XmlReader reader)
        {
            String value = reader.ReadElementString();
            return Convert.FromBase64String(RemoveCharacters(value, " \r\n"));
        }

        /// <summary>
        /// Reads in an RSADsa value from an XmlReader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="name">Name of element before value</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ReadNamedBase64Element(XmlReader reader, string name)
        {
            String value = reader.ReadElementString(name);
            return Convert.FromBase64String(RemoveCharacters(value, " \r\n"));
        }

        /// <summary>
        /// Writes an RSADsa value to an XmlWriter
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBase64Element(XmlWriter writer, string name, byte[] value)
        {
            writer.WriteElementString(name, Convert.ToBase64String(value));
        }

        /// <summary>
        /// Writes an RSADsa public private key to an XmlWriter
        /// </summary>
        /// <param name="rsaCsp"></param>
        /// <param name="writer"></param>
        /// <param name="name"></param>
        /// <param name="includePrivate"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRsaParameters(RSACryptoServiceProvider rsaCsp, XmlWriter writer, string name, bool includePrivate)
        {
            RSAParameters rsaParameters = rsaCsp.ExportParameters(includePrivate);
            writer.WriteStartElement(name);
            WriteBase64Element(writer, @"Modulus", rsaParameters.Modulus);
            WriteBase64Element(writer, @"Exponent", rsaParameters.Exponent);
            // only write private key parameters when include private is true
            if (includePrivate && (rsaParameters.P != null))
            {
                WriteBase64Element(writer, @"P", rsaParameters.P);
                WriteBase64Element(writer, @"Q", rsaParameters.Q);
                WriteBase64Element(writer, @"DP", rsaParameters.DP);
                WriteBase64Element(writer, @"DQ", rsaParameters.DQ);
                WriteBase64Element(writer, @"InverseQ", rsaParameters.InverseQ);
                WriteBase64Element(writer, @"D", rsaParameters.D);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads in a public / private key and adds it to an RSACryptoServiceProvider 
        /// </summary>
        /// <param name="rsaCsp"></param>
        /// <param name="reader"></param>
        /// <param name="name"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadRsaParameters(RSACryptoServiceProvider rsaCsp, XmlReader reader, string name)
        {
            RSAParameters rsaParameters = new RSAParameters();
            // 128 bytes is the modulus and D size for the 1024-bit RsaKeySize. P, Q, DP, DQ and
            // InverseQ are half that, 64 bytes.
            const int dLength = 128;
            const int pqLength = 64;

            reader.ReadStartElement(name);
            // Elements may appear in any order. An element name not listed below throws, and a
            // public-only key simply leaves the private fields null.
            while (reader.IsStartElement())
            {
                switch (reader.Name)
                {
                    case @"Modulus":
                        rsaParameters.Modulus = ReadPaddedBase64(reader, dLength);
                        break;
                    case @"Exponent":
                        rsaParameters.Exponent = ReadBase64Element(reader);
                        break;
                    case @"P":
                        rsaParameters.P = ReadPaddedBase64(reader, pqLength);
                        break;
                    case @"Q":
                        rsaParameters.Q = ReadPaddedBase64(reader, pqLength);
                        break;
                    case @"DP":
                        rsaParameters.DP = ReadPaddedBase64(reader, pqLength);
                        break;
                    case @"DQ":
                        rsaParameters.DQ = ReadPaddedBase64(reader, pqLength);
                        break;
                    case @"InverseQ":
                        rsaParameters.InverseQ = ReadPaddedBase64(reader, pqLength);
                        break;
                    case @"D":
                        rsaParameters.D = ReadPaddedBase64(reader, dLength);
                        break;
                    default:
                        const string format = @"Invalid RSAKeyValue element: {0}";
                        throw new XmlSyntaxException(string.Format(format, reader.Name));
                }
            }
            reader.ReadEndElement();
            // The parameters are imported only after the end element has been consumed, so a
            // malformed key throws before the provider is changed.
            rsaCsp.ImportParameters(rsaParameters);
        }

        /// <summary>
        /// Creates an XML string based on public / private key information from an RSACryptoServiceProvider
        /// </summary>
        /// <param name="RSACryptoServiceProvider"></param>
        /// <param name="includePrivate"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExportRsaXml(RSACryptoServiceProvider RSACryptoServiceProvider, bool includePrivate)
        {
            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter xw = new XmlTextWriter(sw))
                {
                    WriteRsaParameters(RSACryptoServiceProvider, xw, @"RSAKeyValue", includePrivate);
                }
                return sw.ToString();
            }
        }

        /// <summary>
        /// Creates a new RSACryptoServiceProvider from an XML string representing a public / private key
        /// </summary>
        /// <param name="xmlString"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RSACryptoServiceProvider ImportRsaXml(string xmlString)
        {
            RSACryptoServiceProvider RSACryptoServiceProvider = CreateRsaProvider();
            using (XmlTextReader xr = new XmlTextReader(xmlString, XmlNodeType.Element, null))
            {
                ReadRsaParameters(RSACryptoServiceProvider, xr, @"RSAKeyValue");
            }
            return RSACryptoServiceProvider;
        }
        #endregion

        #region encoding and decoding

        /// <summary>
        /// Encodes a byte array as a string.
        /// </summary>
        /// <param name="bytes"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(byte[] bytes)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // A space goes before every second byte after the first. For example, {0x01, 0x02,
                // 0x03} becomes "0102 03". FromHexString strips these spaces again.
                if ((i > 0) && (i % 2 == 0))
                {
                    result.Append(' ');
                }
                result.Append(bytes[i].ToString(@"X2", CultureInfo.InvariantCulture));
            }
            return result.ToString();
        }

        /// <summary>
        /// Decodes a string into a byte array.
        /// </summary>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] FromHexString(string value)
        {
            // make sure we can divide string into pairs of hex nibbles
            String s = RemoveCharacters(value, " \r\n");
            // An odd count of hex digits after whitespace removal is rejected, because every byte
            // needs exactly two digits. A null input is rejected here as well.
            if (s == null || (s.Length % 2 != 0))
            {
                throw new FormatException(@"Invalid hex string");
            }

            // Convert to a byte array
            byte[] bytes = new byte[PassThrough(s.Length / 2)];
            for (int src = 0, dest = 0; src < s.Length; src += 2, dest += 1)
            {
                String substring = s.Substring(src, 2);
                bytes[dest] = byte.Parse(substring, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return bytes;
        }

        /// <summary>
        /// Encodes a byte array as a string using Base32 encoding
        /// </summary>
        /// <param name="bytes"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToBase32String(byte[] bytes)
        {
            // breaks 5 bytes into groups of 8 5-bit characters
            StringBuilder result = new StringBuilder();
            int bit = 5;
            int index = 0;
            byte val;
            // Each group of 5 input bytes (40 bits) yields 8 characters of 5 bits. `bit` tracks
            // the bit offset into the current byte, and a value above 8 means the next character
            // straddles two bytes.
            while (index < bytes.Length)
            {
                if (bit > 8)
                {
                    val = (byte)(bytes[index] >> (bit - 5));
                    index++;
                    if (index != bytes.Length)
                        val = (byte)((((byte)(bytes[index] << (16 - bit))) >> 3) | val);
                    bit -= 3;
                }
                else if (bit == 8)
                {
                    val = (byte)(bytes[index] >> 3);
                    index++;
                    bit -= 3;
                }
                else
                {
                    val = (byte)(((byte)(bytes[index] << (8 - bit))) >> 3);
                    bit += 5;
                }
                result.Append(Base32Characters[val]);
                // insert dashes to improve readability
                int len = result.Length + 1;
                if ((len > 0) && ((len % 5) == 0))
                {
                    result.Append('-');
                }
            }
            // This strips a dash left after the final group so the output never ends in a
            // separator.
            if ((result.Length > 0) && (result[result.Length - 1] == '-'))
            {
                result.Remove(result.Length - 1, 1);
            }
            return result.ToString();
        }

        /// <summary>
        /// Decodes a string into a byte array using Base32 encoding
        /// </summary>
        /// <param name="value"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] FromBase32String(string value)
        {
            // removes any dash and space characters
            String s = RemoveCharacters(value, @" -");
            // make sure we are case insensitive
            s = s.ToUpper();

            // calculate how many bytes we will produce - we always produce
            // a multiple of 8 bits
            int bitCount = (s.Length * 5) / 8;

            // allocate our return array
            byte[] result = new byte[bitCount];

            // handle the trivial cases
            if (s.Length < 3)
            {
                result[0] = (byte)(Base32Characters.IndexOf(s[0])
                            | (Base32Characters.IndexOf(s[1]) << 5));
                return result;
            }

            // get a set the first chunk
            int nbits = (Base32Characters.IndexOf(s[0])
                            | (Base32Characters.IndexOf(s[1]) << 5));
            int left = 10;
            int src = 2;
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (byte)(nbits);
                nbits >>= 8;
                left -= 8;
                while ((left < 8) && (src < s.Length))
                {
                    nbits = nbits | (Base32Characters.IndexOf(s[src++]) << left);
                    left += 5;
                }
            }

            return result;
        }

        /// <summary>
        /// Encodes a byte array as a string in the desired encoding
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncodeBytes(byte[] bytes, EncodingType encoding)
        {
            return (encoding == EncodingType.Base32) ? ToBase32String(bytes) : ToHexString(bytes);
        }

        /// <summary>
        /// Decodes a String into an array of bytes from the desired encoding
        /// </summary>
        /// <param name="value"></param>
        /// <param name="encoding"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] DecodeBytes(string value, EncodingType encoding)
        {
            return (encoding == EncodingType.Base32) ? FromBase32String(value) : FromHexString(value);
        }
        #endregion

        #region Cryptography helper methods

        /// <summary>
        /// Creates a new RSACryptoServiceProvider - this will first attempt to use the default
        /// key container - if this fails it will use the machine key store
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RSACryptoServiceProvider CreateRsaProvider()
        {
            RSACryptoServiceProvider RSACryptoServiceProvider = null;
            // Services and other non-interactive processes skip the default user key container and
            // go straight to the machine key store, as does any caller that has set
            // SkipCspProvider(true).
            if (Environment.UserInteractive && !SkipCspProvider())
            {
                try
                {
                    RSACryptoServiceProvider = new RSACryptoServiceProvider(RsaKeySize);
                }
                catch
                {
                    // ignore exceptions caused by exhausting resources if key container name already used
                    // or due to security reasons if called from a hosted environment
                }
            }
            // This is reached when the default container was skipped or its constructor threw, so
            // the provider returned is never null unless this constructor also throws.
            if (RSACryptoServiceProvider == null)
            {
                CspParameters parameters = new CspParameters();
                parameters.Flags = CspProviderFlags.UseMachineKeyStore;
                RSACryptoServiceProvider = new RSACryptoServiceProvider(RsaKeySize, parameters);
            }
            return RSACryptoServiceProvider;
        }

        /// <summary>
        /// Creates a Signature for a array of bytes by first producing a SHA1 has for the bytes
        /// and then producing a signature of the hash using the RSA private key
        /// </summary>
        /// <param name="RSACryptoServiceProvider"></param>
        /// <param name="bytes"></param>
        /// <returns>The signature for the bytes</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] SignData(RSACryptoServiceProvider RSACryptoServiceProvider, byte[] bytes)
        {
            // create a hash using SHA1
            SHA1 sha1 = SHA1.Create();
            byte[] hash = sha1.ComputeHash(bytes);

            // create a signature using the hash and the private key
            return RSACryptoServiceProvider.SignHash(hash, null);
        }

        /// <summary>
        /// Verifies a Signature created by SignData.  Verifies the signature using the RSA public key
        /// section of the RSACryptoServiceProvider passed to SignData.
        /// </summary>
        /// <param name="RSACryptoServiceProvider"></param>
        /// <param name="bytes"></param>
        /// <param name="signature"></param>
        /// <returns>True if the bytes match the signature</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifySignature(RSACryptoServiceProvider RSACryptoServiceProvider, byte[] bytes, byte[] signature)
        {
            // create a hash using SHA1
            SHA1 sha1 = SHA1.Create();
            byte[] hash = sha1.ComputeHash(bytes);
            // verify the signature using the hash and the public key
            return RSACryptoServiceProvider.VerifyHash(hash, null, signature);
        }

        /// <summary>
        /// Exports The symmetric algorithm key and initialisation vector in an encrypted base-64 
        /// encoded string.  The key and IV is encrypted using an RSA public key
        /// </summary>
        /// <param name="RSACryptoServiceProvider">The RSA Private Key</param>
        /// <param name="SymmetricAlgorithm">The symmetric algorithm to export</param>
        /// <returns>A base-64 encoded string representing the current key and initialisation vector</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExportSymmetricKey(RSACryptoServiceProvider RSACryptoServiceProvider, SymmetricAlgorithm SymmetricAlgorithm)
        {
            MemoryStream memoryStream = new MemoryStream();
            // Passing false selects PKCS#1 v1.5 padding. ImportSymmetricKey decrypts with the same
            // setting, so the two must change together.
            byte[] encryptedKey = RSACryptoServiceProvider.Encrypt(SymmetricAlgorithm.Key, false);
            byte[] encryptedIV = RSACryptoServiceProvider.Encrypt(SymmetricAlgorithm.IV, false);
            // The blob layout is [int32 key length][encrypted key][int32 IV length][encrypted IV],
            // with the lengths in BitConverter's native byte order. With a 1024-bit key each
            // encrypted part is 128 bytes, so the decoded blob is 4+128+4+128 = 264 bytes.
            int keyLength = encryptedKey.Length;
            memoryStream.Write(BitConverter.GetBytes(keyLength), 0, sizeof(int));
            memoryStream.Write(encryptedKey, 0, encryptedKey.Length);
            int ivLength = encryptedIV.Length;
            memoryStream.Write(BitConverter.GetBytes(ivLength), 0, sizeof(int));
            memoryStream.Write(encryptedIV, 0, encryptedIV.Length);
            memoryStream.Flush();
            return Convert.ToBase64String(memoryStream.ToArray());
        }

        /// <summary>
        /// Imports a symmetric algorithm key and initialisation vector from an encrypted base-64 encoded string
        /// </summary>
        /// <param name="RSACryptoServiceProvider">The RSA private key item</param>
        /// <param name="SymmetricAlgorithm">The symmetric algorithm to import into</param>
        /// <param name="encodedKey">a base-64 encoded string with an encrypted key and IV produced by the
        /// ExportSymmetricKey method</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ImportSymmetricKey(RSACryptoServiceProvider RSACryptoServiceProvider, SymmetricAlgorithm SymmetricAlgorithm, string encodedKey)
        {
            byte[] bytes = Convert.FromBase64String(encodedKey);
            MemoryStream memoryStream = new MemoryStream(bytes);
            byte[] len = new byte[4];
            // The fields are read back in the exact order ExportSymmetricKey writes them, and the
            // reads are not checked for short counts.
            memoryStream.Read(len, 0, sizeof(int));
            int keyLength = BitConverter.ToInt32(len, 0);
            byte[] encryptedKey = new byte[keyLength];
            memoryStream.Read(encryptedKey, 0, keyLength);
            memoryStream.Read(len, 0, sizeof(int));
            int ivLength = BitConverter.ToInt32(len, 0);
            byte[] encryptedIV = new byte[ivLength];
            memoryStream.Read(encryptedIV, 0, encryptedIV.Length);
            // Decrypting needs the private half of the RSA key that encrypted the blob in
            // ExportSymmetricKey.
            SymmetricAlgorithm.Key = RSACryptoServiceProvider.Decrypt(encryptedKey, false);
            SymmetricAlgorithm.IV = RSACryptoServiceProvider.Decrypt(encryptedIV, false);
        }

        /// <summary>
        /// Serializes an HashTable to a byte array with encryption using the symmetric algorithm
        /// </summary>
        /// <param name="SymmetricAlgorithm"></param>
        /// <param name="table"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] EncryptHashtable(SymmetricAlgorithm SymmetricAlgorithm, Hashtable table)
        {
            MemoryStream memoryStream = new MemoryStream();
            // Disposing the CryptoStream writes the final padded block, so ToArray must run after
            // the using blocks. MemoryStream.ToArray still works once the stream is closed.
            using (CryptoStream cs = new CryptoStream(memoryStream, SymmetricAlgorithm.CreateEncryptor(), CryptoStreamMode.Write))
            {
                using (XmlTextWriter writer = new XmlTextWriter(cs, Encoding.UTF8))
                {
                    writer.WriteStartElement(@"root");
                    foreach (DictionaryEntry entry in table)
                    {
                        // Keys become element names and must therefore be valid XML names. Values
                        // are stored through ToString, so DecryptHashtable always returns string
                        // values.
                        writer.WriteElementString(entry.Key.ToString(), entry.Value.ToString());
                    }
                    writer.WriteEndElement();
                }
            }
            byte[] ret = memoryStream.ToArray();
            memoryStream.Close();
            return ret;
        }

        /// <summary>
        /// Deserializes a byte array with encryption using the symmetric algorithm into an Hashtable
        /// </summary>
        /// <param name="SymmetricAlgorithm"></param>
        /// <param name="bytes"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Hashtable DecryptHashtable(SymmetricAlgorithm SymmetricAlgorithm, byte[] bytes)
        {
            Hashtable ret = new Hashtable();
            MemoryStream memoryStream = new MemoryStream(bytes);
            using (CryptoStream cs = new CryptoStream(memoryStream, SymmetricAlgorithm.CreateDecryptor(), CryptoStreamMode.Read))
            {
                using (XmlTextReader reader = new XmlTextReader(cs, XmlNodeType.Element, null))
                {
                    reader.ReadStartElement(@"root");
                    while (reader.IsStartElement())
                    {
                        // A repeated element name overwrites the earlier value, so only the last
                        // entry with that name is kept.
                        ret[reader.Name] = reader.ReadElementString();
                    }
                    reader.ReadEndElement();
                }
            }
            return ret;
        }

        /// <summary>
        /// Encrypts a cleartext string to encrypted bytes using a symmetric algorithm
        /// </summary>
        /// <param name="SymmetricAlgorithm">the symmetric algorithm to use</param>
        /// <param name="value">The cleartext string to encrypt</param>
        /// <returns>The encrypted bytes</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] EncryptString(SymmetricAlgorithm SymmetricAlgorithm, string value)
        {
            byte[] clearTextBytes = Encoding.UTF8.GetBytes(value);
            // A new encryptor is created per call from the algorithm's current Key and IV.
            // DecryptToString needs the same Key and IV to reverse it.
            return SymmetricAlgorithm.CreateEncryptor().TransformFinalBlock(clearTextBytes, 0, clearTextBytes.Length);
        }

        /// <summary>
        /// Decrypts encrypted bytes to a cleartext string using a symmetric algorithm
        /// </summary>
        /// <param name="SymmetricAlgorithm">The symmetric algorithm to use</param>
        /// <param name="bytes">encrypted bytes to decrypt</param>
        /// <returns>The decrypted cleartext string</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecryptToString(SymmetricAlgorithm SymmetricAlgorithm, byte[] bytes)
        {
            byte[] clearTextBytes = SymmetricAlgorithm.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length);
            return Encoding.UTF8.GetString(clearTextBytes);
        }
        #endregion

        #region Private helper methods

        /// <summary>
        /// Reads the value stored for a type in an embedded resource of an Assembly, if it exists.
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="t"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LoadEmbeddedResourceValue(Assembly assembly, Type t)
        {
            string authenticatedLicenseParameters = null;
            string objectName = assembly.GetName().Name;
            // try both possible cases of the resource name
            String resourceName = objectName + @".ils.txt";
            System.IO.Stream stream = assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
            {
                resourceName = objectName + @".ILS.TXT";
                stream = assembly.GetManifestResourceStream(resourceName);
            }
            if (stream != null)
            {
                IFormatter formatter = new BinaryFormatter();
                object[] parameters = formatter.Deserialize(stream) as object[];
                if (parameters != null)
                {
                    // Only the second element of the deserialized array is used, and it must be a
                    // Hashtable. Any other shape yields null.
                    Hashtable resources = parameters[1] as Hashtable;
                    if (resources != null)
                    {
                        // search the table for the entry whose key starts with the full name of the type
                        foreach (DictionaryEntry entry in resources)
                        {
                            string key = entry.Key as string;
                            if (key != null)
                            {
                                key = key.Trim();

                                // The first key beginning with the type's full name wins.
                                // Hashtable enumeration order is unspecified, so keys sharing that
                                // prefix may match in any order.
                                if (key.IndexOf(t.FullName) == 0)
                                {
                                    authenticatedLicenseParameters = entry.Value as string;
                                    break;
                                }
                            }
                        }
                    }
                }
                stream.Close();
            }
            return authenticatedLicenseParameters;
        }

        /// <summary>
        /// Deletes a file - if deletion fails and error details are enabled, it will
        /// show error details in the message box and suppress the error
        /// </summary>
        /// <param name="fileName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFileSafely(string fileName)
        {
            try
            {
                // A missing file is treated as already deleted and does not raise an error.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (Exception ex)
            {
                // When the flag is true, the failure is reported and swallowed, and the caller
                // continues. When it is false, the original exception propagates unchanged.
                if (ThrowOnDeleteFailure())
                {
                    string msg =
                        string.Format(Infralution.Licensing.Forms.LicenseResources.UninstallErrorMsg,
                                      ex.Message, fileName);
                    ShowMessage(Infralution.Licensing.Forms.LicenseResources.UninstallErrorTitle, msg);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Shows messages either to the trace output or the message box
        /// </summary>
        /// <param name="msgTitle"></param>
        /// <param name="msg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessage(string msgTitle, string msg)
        {
            // Non-interactive processes cannot show a dialog, so the message goes to the trace
            // output instead.
            if (Environment.UserInteractive)
            {
                MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Trace.WriteLine(msgTitle + @" - " + msg);
            }
        }

        /// <summary>
        /// Returns the given length unchanged
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PassThrough(int length)
        {
            return length;
        }

        /// <summary>
        /// Checks two byte arrays that are supposed to be identical.
        /// </summary>
        /// <param name="bytes1"></param>
        /// <param name="bytes2"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool BytesEqual(byte[] bytes1, byte[] bytes2)
        {
            // This returns true for the same reference and for two nulls. A single null counts as
            // unequal.
            if (bytes1 == bytes2)
                return true;
            if ((bytes1 == null) || (bytes2 == null))
                return false;
            if (bytes1.Length != bytes2.Length)
                return false;
            for (int i = 0; i < bytes1.Length; i++)
            {
                if (bytes1[i] != bytes2[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Hash function for producing checksums - produces a 2 byte checksum
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ushort ComputeChecksum(byte[] bytes)
        {
            int hash = 5381;
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                // This is hash*33 XOR byte, starting from 5381, and it wraps silently on int
                // overflow. The same input always gives the same checksum.
                hash = ((hash << 5) + hash) ^ b;
            }
            // reduce to two bytes
            hash = hash % 0xFFFF;
            return (ushort)hash;
        }

        /// <summary>
        /// Hash function for producing serial numbers - a djb2-style hash of the characters
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ComputeStringHash(string s)
        {
            int hash = 5381;
            for (int i = 0; i < s.Length; i++)
            {
                int b = s[i];
                // The mixing steps are the same as in ComputeChecksum but applied to UTF-16 chars.
                // Changing them changes every serial number derived from existing strings.
                hash = ((hash << 5) + hash) ^ b;
            }
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string[] FormatXmlLines(string line)
        {
            // "\r\n" is listed first so that a CRLF pair is split once rather than producing an
            // empty line.
            string[] separator = { "\r\n", "\r", "\n" };

            var t = new StringWriter();
            var xt = new XmlTextWriter(t);
            var doc = new XmlDocument();
            // With a null resolver, loading the document never fetches external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(line);
            xt.Formatting = Formatting.Indented;
            doc.WriteTo(xt);
            return t.ToString().Split(separator, StringSplitOptions.None);
        }
        #endregion
    }
}
