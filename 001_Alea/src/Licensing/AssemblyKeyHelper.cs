/*
 * Copies a stream's bytes into an array, and reads the simple name and public key token out of an
 * assembly's full name. Stream copies go through ComputeHash, which first takes the class-wide
 * lock through ComputeHashLocked. If the host refuses that path with a HostProtectionException,
 * ComputeHash does the same copy without the lock. All static fields are set once in the static
 * constructor.
 */
using Alea;
using System;
using System.IO;

namespace Licensing
{
  #region Class Definitions

  partial class AssemblyKeyHelper
  {
    #region Static Fields

    /// <summary>
    /// Lock object held by ComputeHashLocked, so only one thread at a time copies a stream on that
    /// path.
    /// </summary>
    private static readonly object syncRoot = new object();

    private static readonly int maxLength;

    private static readonly int fixedLength;

    private static readonly MemoryStream primaryStream;

    private static readonly MemoryStream secondaryStream;

    #endregion

    #region Constructors

    static AssemblyKeyHelper()
    {
      // 2147483647 is int.MaxValue.
      int num = 2147483647;
      maxLength = num;
      int num2 = 278016;
      fixedLength = num2;
      primaryStream = new MemoryStream(0);
      secondaryStream = new MemoryStream(0);
    }

    #endregion

    #region Private Methods

    private static string GetAssemblySimpleName(System.Reflection.Assembly assembly)
    {
      string text = assembly.FullName;
      int num = text.IndexOf(',');
      if (num >= 0)
      {
        text = text.Substring(0, num);
      }
      return text;
    }

    /// <summary>
    /// Finds "PublicKeyToken=" in either of two spellings, parses the 16 hex digits after it into a
    /// long, and turns that long into bytes; a missing or "null" token, or any parse failure, gives
    /// null.
    /// </summary>
    private static byte[] GetPublicKeyToken(System.Reflection.Assembly assembly)
    {
      try
      {
        string text = assembly.FullName;
        int num = text.IndexOf("PublicKeyToken=");
        if (num < 0)
        {
          num = text.IndexOf("publickeytoken=");
        }
        if (num < 0)
        {
          return null;
        }
        num += "PublicKeyToken=".Length;
        // A token written as "null" marks an unsigned assembly, so no bytes are returned.
        if (text[num] == 'n' || text[num] == 'N')
        {
          return null;
        }
        // Substring throws when fewer than 16 characters follow the key, and long.Parse throws on
        // non-hex text; the empty catch turns both into null.
        string text2 = text.Substring(num, 16);
        long num2 = long.Parse(text2, System.Globalization.NumberStyles.HexNumber);
        byte[] bytes = BitConverter.GetBytes(num2);
        // BitConverter uses the machine's byte order, so on a little-endian machine this reversal
        // puts the bytes in written order: "0123456789abcdef" becomes 01 23 45 67 89 ab cd ef.
        Array.Reverse(bytes);
        return bytes;
      }
      catch
      {
      }
      return null;
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// Holds syncRoot for the whole copy, so concurrent callers are served one at a time.
    /// </summary>
    internal static byte[] ComputeHashLocked(System.IO.Stream stream)
    {
      lock (syncRoot)
      {
        return ComputeHashCore(97L, stream);
      }
    }


    internal static byte[] ComputeHash(long reserved, System.IO.Stream stream)
    {
      try
      {
        return ComputeHashLocked(stream);
      }
      catch (System.Security.HostProtectionException)
      {
      }
      // Reached only when the locked path threw HostProtectionException; it repeats the same copy
      // without the lock.
      return ComputeHashCore(97L, stream);
    }

    /// <summary>
    /// The bytes of the resource as they are stored; they are not decoded. An absent resource
    /// gives an empty blob, so every read from it fails.
    /// </summary>
    private static byte[] ComputeHashCore(long reserved, System.IO.Stream stream)
    {
      // A null stream gives an empty array instead of an exception.
      if (stream == null)
      {
        return new byte[0];
      }
      MemoryStream copy = new MemoryStream();
      // Copies from the stream's current position to its end, so the caller's stream is left at
      // its end afterwards.
      stream.CopyTo(copy);
      return copy.ToArray();
    }

    #endregion

    #region Static Fields
    private static readonly byte reservedFlag;
    #endregion
  }
  #endregion
}
