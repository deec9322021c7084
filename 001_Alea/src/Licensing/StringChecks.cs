namespace Licensing
{
    using System;
    using System.Text;

    /// <summary>
    /// String and byte helpers of the licence record: emptiness tests, copies, comparisons, key
    /// text (base-32), the request body and the byte scrambling of the non-keyed modes.
    /// </summary>
    internal static class StringChecks
    {
        private const string KeyAlphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        internal static bool IsNullOrEmpty(string text) { return text == null || text.Length == 0; }

        internal static bool IsNullOrEmpty(byte[] data) { return data == null || data.Length == 0; }

        /// <summary>
        /// Keys are compared without the white space that copying them from mail or files adds.
        /// </summary>
        internal static string Normalize(string text)
        {
            if (text == null) return string.Empty;
            StringBuilder builder = new StringBuilder(text.Length);
            foreach (char c in text)
                if (!char.IsWhiteSpace(c)) builder.Append(c);
            return builder.ToString();
        }

        internal static byte[] CopyData(byte[] data) { return data == null ? null : (byte[])data.Clone(); }

        internal static bool AreEqual(byte[] a, int aOffset, byte[] b, int bOffset, int count)
        {
            if (a == null || b == null || a.Length < aOffset + count || b.Length < bOffset + count) return false;
            for (int i = 0; i < count; i++)
                if (a[aOffset + i] != b[bOffset + i]) return false;
            return true;
        }

        internal static byte[] Concat(byte[][] parts)
        {
            int length = 0;
            foreach (byte[] part in parts) length += part.Length;
            byte[] result = new byte[length];
            int offset = 0;
            foreach (byte[] part in parts)
            {
                part.CopyTo(result, offset);
                offset += part.Length;
            }
            return result;
        }

        internal static void Split(byte[] data, out byte[] head, out byte[] tail, int headLength)
        {
            head = new byte[headLength];
            tail = new byte[data.Length - headLength];
            Array.Copy(data, 0, head, 0, headLength);
            Array.Copy(data, headLength, tail, 0, tail.Length);
        }

        /// <summary>
        /// Inverts every byte in place; applied twice it gives the bytes back.
        /// </summary>
        internal static void Scramble(byte[] data)
        {
            for (int i = 0; i < data.Length; i++) data[i] = (byte)~data[i];
        }

        internal static string BytesToText(byte[] data)
        {
            StringBuilder builder = new StringBuilder();
            int buffer = 0, bits = 0;
            foreach (byte b in data)
            {
                buffer = (buffer << 8) | b;
                bits += 8;
                while (bits >= 5)
                {
                    bits -= 5;
                    builder.Append(KeyAlphabet[(buffer >> bits) & 31]);
                }
            }
            if (bits > 0) builder.Append(KeyAlphabet[(buffer << (5 - bits)) & 31]);
            return builder.ToString();
        }

        /// <summary>
        /// Null when the text holds a character outside the key alphabet.
        /// </summary>
        internal static byte[] TextToBytes(string text)
        {
            if (text == null) return null;
            byte[] result = new byte[text.Length * 5 / 8];
            int buffer = 0, bits = 0, index = 0;
            foreach (char c in text.ToUpperInvariant())
            {
                int value = KeyAlphabet.IndexOf(c);
                if (value < 0) return null;
                buffer = (buffer << 5) | value;
                bits += 5;
                if (bits >= 8)
                {
                    bits -= 8;
                    if (index < result.Length) result[index++] = (byte)(buffer >> bits);
                }
            }
            return result;
        }

        internal static string CombineUrl(string baseUrl, string action)
        {
            return baseUrl.TrimEnd('/') + "/" + action.TrimStart('/');
        }

        /// <summary>
        /// The fields as one JSON object, names and values in the order given.
        /// </summary>
        internal static string BuildPostData(string[] names, string[] values)
        {
            StringBuilder builder = new StringBuilder("{");
            for (int i = 0; i < names.Length; i++)
            {
                if (i > 0) builder.Append(',');
                builder.Append(Quote(names[i])).Append(':').Append(Quote(values[i]));
            }
            return builder.Append('}').ToString();
        }

        private static string Quote(string text)
        {
            if (text == null) return "null";
            StringBuilder builder = new StringBuilder("\"");
            foreach (char c in text)
            {
                if (c == '"' || c == '\\') builder.Append('\\').Append(c);
                else if (c < ' ' || c > '~') builder.Append("\\u").Append(((int)c).ToString("x4"));
                else builder.Append(c);
            }
            return builder.Append('"').ToString();
        }
    }
}
