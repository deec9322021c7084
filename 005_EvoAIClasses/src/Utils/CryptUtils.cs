/*
 * Encrypts text with TripleDES in ECB mode and returns Base64, and reverses that with the same
 * key; both directions use UTF-8 for the text and for the key bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace EvoAI.Classes.Utils
{
    public class CryptUtils
    {
        public static string EncryptText(string input, string key)
        {
            byte[] inputArray = UTF8Encoding.UTF8.GetBytes(input);
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
            // The UTF-8 bytes of the key must come to 16 or 24, or setting Key throws.
            tripleDES.Key = UTF8Encoding.UTF8.GetBytes(key);
            tripleDES.Mode = CipherMode.ECB;
            tripleDES.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tripleDES.CreateEncryptor();
            // PKCS7 pads to whole 8-byte blocks, so 5 input bytes give 8 bytes of output and 8
            // input bytes give 16.
            byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
            tripleDES.Clear();
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        public static string DecryptText(string input, string key)
        {
            byte[] inputArray = Convert.FromBase64String(input);
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
            tripleDES.Key = UTF8Encoding.UTF8.GetBytes(key);
            tripleDES.Mode = CipherMode.ECB;
            tripleDES.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tripleDES.CreateDecryptor();
            // Padding is stripped here, and a wrong key usually fails the padding check and
            // throws.
            byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
            tripleDES.Clear();
            return UTF8Encoding.UTF8.GetString(resultArray);
        }
    }
}
