namespace Licensing
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;

    /// <summary>
    /// Symmetric encryption with a licence record's key bytes: AES (Rijndael, CBC, PKCS7) with the
    /// SHA-256 of the key as key and its MD5 as initialisation vector.
    /// </summary>
    internal static class CipherProvider
    {
        internal static byte[] Encrypt(byte[] data, byte[] key)
        {
            using (RijndaelManaged aes = Create(key))
            using (ICryptoTransform transform = aes.CreateEncryptor())
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        internal static byte[] Decrypt(byte[] data, byte[] key)
        {
            using (RijndaelManaged aes = Create(key))
            using (ICryptoTransform transform = aes.CreateDecryptor())
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        private static RijndaelManaged Create(byte[] key)
        {
            RijndaelManaged aes = new RijndaelManaged();
            using (SHA256 sha = SHA256.Create()) aes.Key = sha.ComputeHash(key);
            using (MD5 md5 = MD5.Create()) aes.IV = md5.ComputeHash(key);
            return aes;
        }
    }

    /// <summary>
    /// An error text that the licence server sent in place of a result.
    /// </summary>
    [Serializable]
    internal class ServerException : Exception
    {
        internal ServerException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Strong-name signature check of the runtime (mscoree). Where the library is missing the
    /// call throws DllNotFoundException, which the caller treats as nothing to check.
    /// </summary>
    internal static class NativeStrongName
    {
        [DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureVerificationEx", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool StrongNameSignatureVerificationEx(string filePath, [MarshalAs(UnmanagedType.U1)] bool forceVerification, [MarshalAs(UnmanagedType.U1)] ref bool wasVerified);

        internal static bool VerifySignature(string filePath, bool forceVerification, ref bool wasVerified)
        {
            return StrongNameSignatureVerificationEx(filePath, forceVerification, ref wasVerified);
        }
    }

    /// <summary>
    /// The check for runtimes without the probed type: the native check, forced, counts only
    /// when the runtime reports that it verified the file.
    /// </summary>
    internal static class VerifierShim
    {
        internal static bool Verify(string filePath)
        {
            bool wasVerified = false;
            return NativeStrongName.VerifySignature(filePath, true, ref wasVerified) && wasVerified;
        }
    }

    /// <summary>
    /// A usage log of a licence record: lines written to a text writer until it is closed.
    /// </summary>
    internal class LogWriter
    {
        private TextWriter writer;

        internal LogWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        internal void Disconnect(int reason)
        {
            writer.WriteLine("disconnect " + reason);
        }

        internal void Close()
        {
            writer.Close();
        }
    }
}
