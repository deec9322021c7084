/*
 * Holds authentication settings on top of a license file: a password, a server URL, usage limits
 * and an RSA key that signs and verifies data. ReadXml and WriteXml map these settings to an
 * AuthenticationInfo element. The base class handles the ClientInfo part, and the RSA key is
 * stored as a PublicKeyToken element. The signing and verifying methods all use the same key,
 * rsaPrivateKey. The password setter replaces that key with a new provider, so signatures made
 * before a password change stop verifying against it.
 */
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using CX6g4iYcOX1wjNKSf1;
using Resources2;
using RuntimeSupport;

namespace App.Authentication
{
    internal class AuthenticationSetting : LicenseFile
    {
        private string authenticationPassword;
        private string authenticationServerURL;
        private RSACryptoServiceProvider rsaPrivateKey;
        private int maxAuthentications;
        private bool includeFirstAuthenticationDate;
        private bool includeApplicationData;

        public string AuthenticationPassword
        {
            get { return authenticationPassword; }
            set
            {
                // Setting the same password keeps the current key. Any other value, including
                // null, discards the key and creates a new provider, which drops a key loaded by
                // ReadXml.
                if (value != authenticationPassword)
                {
                    authenticationPassword = value;
                    rsaPrivateKey = LicenseUtilities
                        .CreateRsaProvider();
                }
            }
        }

        public string AuthenticationServerURL
        {
            get { return authenticationServerURL; }
            set { authenticationServerURL = value; }
        }

        #region LicenseRestrictions

        public int MaxAuthentications
        {
            get { return maxAuthentications; }
            set { maxAuthentications = value; }
        }

        public bool IncludeFirstAuthenticationDate
        {
            get { return includeFirstAuthenticationDate; }
            set { includeFirstAuthenticationDate = value; }
        }

        public bool IncludeApplicationData
        {
            get { return includeApplicationData; }
            set { includeApplicationData = value; }
        }

        #endregion

        public override void WriteXml(XmlWriter xmlWriter, bool includePrivateData)
        {
            // Passes includePrivateData for both flags, so the base public key info is written
            // only when private data is also written.
            WriteXml(xmlWriter, includePrivateData, includePrivateData);
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // When this check returns false, nothing is read from the reader.
            if (StringTable.IsEnabled(392))
            {
                xmlReader.ReadStartElement("AuthenticationInfo");
                // Child elements may come in any order, and a repeated element overwrites the
                // earlier value.
                while (xmlReader.IsStartElement())
                {
                    switch (xmlReader.Name)
                    {
                        case "AuthenticationPassword":
                            // Assigns the field directly instead of using the property setter, so
                            // reading the password never replaces a key read from PublicKeyToken,
                            // whatever their order.
                            authenticationPassword = xmlReader.ReadElementString();
                            break;

                        case "AuthenticationServerURL":
                            authenticationServerURL = xmlReader.ReadElementString();
                            break;

                        case "MaxAuthentications":
                            maxAuthentications = xmlReader.ReadElementContentAsInt();
                            break;

                        case "IncludeFirstAuthenticationDate":
                            // bool.Parse accepts "True" or "False" in any case, which matches what
                            // bool.ToString writes in WriteXml. Any other text throws
                            // FormatException.
                            includeFirstAuthenticationDate = bool.Parse(xmlReader.ReadElementString());
                            break;

                        case "IncludeApplicationData":
                            includeApplicationData = bool.Parse(xmlReader.ReadElementString());
                            break;

                        case "PublicKeyToken":
                            LicenseUtilities.ReadRsaParameters(rsaPrivateKey,
                                xmlReader, "PublicKeyToken");
                            break;

                        case "ClientInfo":
                            base.ReadXml(xmlReader);
                            break;

                        // An unrecognised element name stops the read with XmlSyntaxException, and
                        // the message is formatted with that name.
                        default:
                            throw new XmlSyntaxException(string.Format(
                                StringTable.GetString2(63642),
                                xmlReader.Name));
                    }
                }
                xmlReader.ReadEndElement();
            }
        }

        public string EncryptString(string plainText)
        {
            var data = Encoding.UTF8.GetBytes(plainText);
            // Produces an RSA signature over the UTF-8 bytes, not ciphertext. It is Base64-encoded
            // so it can be stored as text.
            var encryptedData = LicenseUtilities.SignData(rsaPrivateKey, data);
            return Convert.ToBase64String(encryptedData);
        }

        public bool VerifyString(string plainText, string base64cipherText)
        {
            var plain = Encoding.UTF8.GetBytes(plainText);
            // Throws FormatException if the input is not valid Base64.
            var cipher = Convert.FromBase64String(base64cipherText);
            return VerifyBytes(plain, cipher);
        }

        public byte[] EncryptBytes(byte[] data)
        {
            return LicenseUtilities.SignData(rsaPrivateKey, data);
        }

        public bool VerifyBytes(byte[] data, byte[] cipher)
        {
            // Checks the signature against this object's own key first, then against the key from
            // GetPublicKey. Returns true if either key accepts it.
            var verified = LicenseUtilities.VerifySignature(rsaPrivateKey, data, cipher);
            if (!verified)
            {
                verified = LicenseUtilities.VerifySignature(GetPublicKey(), data, cipher);
            }
            return verified;
        }

        public RSACryptoServiceProvider GetSigningKey()
        {
            return rsaPrivateKey;
        }

        public virtual void WriteXml(XmlWriter xmlWriter, bool includePrivateData, bool includePublicKeyInfo)
        {
            if (StringTable.IsEnabled(396))
            {
                xmlWriter.WriteStartElement("AuthenticationInfo");

                base.WriteXml(xmlWriter, includePublicKeyInfo);

                // When private data is excluded, only the base content, the server URL and the key
                // parameters are written.
                if (includePrivateData)
                {
                    xmlWriter.WriteElementString("AuthenticationPassword", AuthenticationPassword);
                    xmlWriter.WriteElementString("MaxAuthentications", MaxAuthentications.ToString());
                    xmlWriter.WriteElementString("IncludeFirstAuthenticationDate", IncludeFirstAuthenticationDate.ToString());
                    xmlWriter.WriteElementString("IncludeApplicationData", IncludeApplicationData.ToString());
                }

                xmlWriter.WriteElementString("AuthenticationServerURL", AuthenticationServerURL);
                // The includePrivateData flag is passed on to WriteRsaParameters along with the
                // signing key.
                LicenseUtilities.WriteRsaParameters(GetSigningKey(), xmlWriter, "PublicKeyToken", includePrivateData);

                xmlWriter.WriteEndElement();
            }
        }

        public virtual string ToXmlString(bool includePrivateData, bool includePublicKeyInfo)
        {
            using (var stringWriter = new StringWriter())
            {
                // The XmlTextWriter is disposed before ToString is called, so its buffered output
                // reaches the StringWriter.
                using (var xmlWriter = new XmlTextWriter(stringWriter))
                {
                    WriteXml(xmlWriter, includePrivateData, includePublicKeyInfo);
                }

                return stringWriter.ToString();
            }
        }

        public AuthenticationSetting()
        {
            RuntimeInitializer.EnsureInitialized();
            rsaPrivateKey = LicenseUtilities.CreateRsaProvider();
            // Defaults to one authentication until ReadXml or the property sets another value.
            maxAuthentications = 1;
        }
    }
}
