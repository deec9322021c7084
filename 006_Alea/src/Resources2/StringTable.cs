using System;
using System.IO;
using System.Reflection;

namespace Resources2
{
    /// <summary>
    /// Reader of the assembly's hidden string table. The embedded resource it reads is not part of
    /// this tree, and its entries are not decoded here: every read ends at the absent table.
    /// </summary>
    internal static class StringTable
    {
        internal static readonly byte[] StringBlob;

        static StringTable()
        {
            if (StringBlob == null)
            {
                var resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(StringTable).FullName);
                if (resourceStream != null)
                {
                    var buffer = new MemoryStream();
                    resourceStream.CopyTo(buffer);
                    StringBlob = buffer.ToArray();
                }
            }
        }

        internal static string GetString2(int offset)
        {
            return String.Intern(System.Text.Encoding.Unicode.GetString(StringBlob, offset + 4, BitConverter.ToInt32(StringBlob, offset)));
        }

        internal static bool IsEnabled(int offset)
        {
            return StringBlob[offset] != 0;
        }
    }
}
