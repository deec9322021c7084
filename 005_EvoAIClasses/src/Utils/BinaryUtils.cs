/*
 * Reads 4-byte big-endian numbers from a BinaryReader by reversing the bytes before BitConverter,
 * and converts between strings and fixed-length byte buffers, padding short strings with zero
 * bytes.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;

namespace EvoAI.Classes.Utils
{
    public class BinaryUtils
    {
        public static float ReadSingle32(BinaryReader br)
        {
            var data = new byte[4];
            br.Read(data, 0, 4);
            // BitConverter uses host byte order, so on a little-endian host the stored bytes 00 00
            // 00 01 reverse to 01 00 00 00 and give 1.
            Array.Reverse(data);
            return BitConverter.ToSingle(data, 0);
        }

        public static int ReadInt32(BinaryReader br)
        {
            var data = new byte[4];
            br.Read(data, 0, 4);
            Array.Reverse(data);
            return BitConverter.ToInt32(data, 0);
        }

        public static uint ReadUInt32(BinaryReader br)
        {
            var data = new byte[4];
            br.Read(data, 0, 4);
            Array.Reverse(data);
            return BitConverter.ToUInt32(data, 0);
        }

        public static byte[] StringToBytes(string str, int len)
        {
            byte[] bytes = new byte[len];
            var chars = str.ToCharArray();
            for (int i = 0; i < len; i++)
            {
                // Each char must be at most 255 or Convert.ToByte throws, and a string longer than
                // len is cut to len bytes.
                if (i < chars.Length)
                    bytes[i] = Convert.ToByte(chars[i]);
                else
                    bytes[i] = 0;
            }
            return bytes;
        }

        public static string BytesToString(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }
    }
}
