namespace Licensing {
using System;

 internal class StringPool
  {
   /// <summary>
   /// Decoded once by the static constructor and shared read-only by every ReadString call; offsets
   /// passed in are byte positions in this array.
   /// </summary>
   internal static readonly byte[] StringBlob;
   static StringPool()
    {
      if (StringBlob == null)
       {
         var resourceName = "QWxlYSQ=";
         var resourceNameBytes = Convert.FromBase64String(resourceName);
         resourceName = System.Text.Encoding.UTF8.GetString(resourceNameBytes, 0, resourceNameBytes.Length);
         // The resource name is kept as Base64 and turned into text first.
         // GetManifestResourceStream returns null when the assembly has no resource of that name.
         var resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
         // The blob is whatever AssemblyKeyHelper.ComputeHash returns for the resource stream. An
         // exception here surfaces as a TypeInitializationException on first use of StringPool.
         StringBlob = AssemblyKeyHelper.ComputeHash(97L, resourceStream);
       }
    }

   /// <summary>
   /// Reads a length-prefixed UTF-16 string at a byte offset; offsets past the blob throw
   /// IndexOutOfRangeException.
   /// </summary>
   internal  static  string ReadString(int offset)
    {
      int length = 0;
      // The top bit clear means a one-byte length from 0 to 127, so the byte 0x05 gives a length
      // of 5 and the text starts at offset+1.
      if ((StringBlob[offset] & 128) == 0)
        {
          length = StringBlob[offset];
          offset++;
        }
      else
        if ((StringBlob[offset] & 64) == 0)
          {
            length = (StringBlob[offset] & (~128));
            length <<= 8;
            length |= StringBlob[offset + 1];
            offset += 2;
          }
        else
          {
            // The prefix 11 means a four-byte big-endian length of up to 30 bits. Masking off the
            // two flag bits keeps the length non-negative.
            length = (StringBlob[offset] & (~(128 + 64)));
            length <<= 8;
            length |= StringBlob[offset + 1];
            length <<= 8;
            length |= StringBlob[offset + 2];
            length <<= 8;
            length |= StringBlob[offset + 3];
            offset += 4;
          }

      // The length can't be negative after masking, so only a zero length reaches this branch.
      if (length < 1)
        return string.Empty;

      // The length counts bytes, not characters: Encoding.Unicode reads UTF-16 little-endian, so
      // 258 bytes yield 129 chars.
      var text = System.Text.Encoding.Unicode.GetString(StringBlob, offset, length);
      // Interning returns the pooled instance, so repeated reads of one offset give the same
      // string reference.
      return String.Intern(text);
    }

   internal static string GetString(int offset) { return ReadString(offset); }

   internal static string GetMessage(int offset) { return ReadString(offset); }
  }

 /// <summary>
 /// Reads the numbers and packed blocks that the code keeps beside its strings. The blob is built
 /// once per AppDomain from the manifest resource, the same way StringPool builds its own.
 /// </summary>
 internal class EmbeddedData
  {
   internal static readonly byte[] DataBlob;

   static EmbeddedData()
    {
      if (DataBlob == null)
       {
         var resourceName = "QWxlYSQ=";
         var resourceNameBytes = Convert.FromBase64String(resourceName);
         resourceName = System.Text.Encoding.UTF8.GetString(resourceNameBytes, 0, resourceNameBytes.Length);
         var resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
         DataBlob = AssemblyKeyHelper.ComputeHash(97L, resourceStream);
       }
    }

   /// <summary>
   /// BitConverter reads in the machine's byte order and throws ArgumentException when fewer than
   /// four bytes remain after offset.
   /// </summary>
   internal static int ReadInt32(int offset) { return BitConverter.ToInt32(DataBlob, offset); }

   internal static long ReadInt64(int offset) { return BitConverter.ToInt64(DataBlob, offset); }

   internal static float ReadSingle(int offset) { return BitConverter.ToSingle(DataBlob, offset); }

   internal static double ReadDouble(int offset) { return BitConverter.ToDouble(DataBlob, offset); }

   internal static int GetInt(int offset) { return ReadInt32(offset); }

   internal static int GetValue(int offset) { return ReadInt32(offset); }

   internal static int Int32(int offset) { return ReadInt32(offset); }

   /// <summary>
   /// Copies as many bytes as the destination array holds, starting at offset.
   /// </summary>
   internal static void CopyPackedBlock(Array destination, int offset)
    {
      // Buffer.ByteLength throws for arrays of non-primitive element types. The copy also throws
      // when the blob holds fewer bytes than the destination needs.
      Buffer.BlockCopy(DataBlob, offset, destination, 0, Buffer.ByteLength(destination));
    }

   internal static void Fill(Array destination, int offset) { CopyPackedBlock(destination, offset); }
  }
}

namespace Alea {
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Licensing;

/// <summary>
/// A two-case union whose case tags come from DataBlob. Equality, hashing and ordering all look
/// only at _tag.
/// </summary>
[CompilationMapping(SourceConstructFlags.SumType)]
[DebuggerDisplay("{DebugDisplay(),nq}")]
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
public sealed class MachineArchitecture : IEquatable<MachineArchitecture>, IStructuralEquatable, IComparable<MachineArchitecture>, System.IComparable, IStructuralComparable {
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal readonly int _tag;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly MachineArchitecture X86Value = new MachineArchitecture(EmbeddedData.ReadInt32(352));

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly MachineArchitecture ArmValue = new MachineArchitecture(EmbeddedData.ReadInt32(356));
  [DebuggerNonUserCode]
  internal MachineArchitecture(int _tag) {
    this._tag = _tag;
  }
  [DebuggerNonUserCode]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public static MachineArchitecture X86 { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return X86Value; } }

  [DebuggerNonUserCode]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public bool IsX86 { [DebuggerNonUserCode] get { return Tag == EmbeddedData.ReadInt32(256); } }
  [DebuggerNonUserCode]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public static MachineArchitecture ARM { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return ArmValue; } }

  [DebuggerNonUserCode]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public bool IsARM { [DebuggerNonUserCode] get { return Tag == EmbeddedData.ReadInt32(260); } }
  [DebuggerNonUserCode]
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public int Tag { [DebuggerNonUserCode] get { return _tag; } }

  [DebuggerNonUserCode]
  [SpecialName]
  internal object DebugDisplay() {
    // Formats this instance with the format text stored at string offset 655.
    return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<MachineArchitecture, string>>(new PrintfFormat<FSharpFunc<MachineArchitecture, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(655))).Invoke(this);
  }

  /// <summary>
  /// A null receiver or argument gets its own fixed result from the blob. Otherwise the sign of the
  /// tag difference orders the cases: tags 2 and 5 give -3.
  /// </summary>
  public int CompareTo(MachineArchitecture obj) {
    if ((object)this != null) {
      if ((object)obj != null) {
        int thisTag = this._tag;
        int otherTag = obj._tag;
        if (thisTag == otherTag)
          return EmbeddedData.ReadInt32(264);
        return thisTag - otherTag;
      }
      return EmbeddedData.ReadInt32(268);
    }
    if ((object)obj != null) return EmbeddedData.ReadInt32(272);
    return EmbeddedData.ReadInt32(276);
  }

  public int CompareTo(object obj) {
    // A null obj casts to null and takes the null branch; any other type throws
    // InvalidCastException.
    return this.CompareTo((MachineArchitecture)obj);
  }

  /// <summary>
  /// Same ordering as CompareTo(MachineArchitecture); the comparer argument is not consulted.
  /// </summary>
  public int CompareTo(object obj, IComparer comp) {
    var other = (MachineArchitecture)obj;
    if ((object)this != null) {
      if ((object)other != null) {
        int thisTag = this._tag;
        int otherTag = other._tag;
        if (thisTag == otherTag)
          return EmbeddedData.ReadInt32(280);
        return thisTag - otherTag;
      }
      return EmbeddedData.ReadInt32(284);
    }
    if ((object)other != null) return EmbeddedData.ReadInt32(288);
    return EmbeddedData.ReadInt32(292);
  }

  /// <summary>
  /// The hash depends only on whether Tag equals the blob value at 300, so it is one of two fixed
  /// numbers. The comparer is ignored.
  /// </summary>
  public int GetHashCode(IEqualityComparer comp) {
    if ((object)this != null) {
      int hash = EmbeddedData.ReadInt32(296);
      if (Tag == EmbeddedData.ReadInt32(300)) {
        hash = EmbeddedData.ReadInt32(304);
        return hash;
      } else {
        hash = EmbeddedData.ReadInt32(308);
        return hash;
      }
    } else return EmbeddedData.ReadInt32(312);
  }

  public sealed override int GetHashCode() {
    return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
  }

  public bool Equals(object obj, IEqualityComparer comp) {
    if ((object)this != null) {
      // The 'as' cast sends both null and objects of another type to the blob result at 316.
      var other = obj as MachineArchitecture;
      if ((object)other != null) {
        int thisTag = this._tag;
        int otherTag = other._tag;
        return thisTag == otherTag;
      } else return EmbeddedData.ReadInt32(316) != 0;
    } else return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(320);
  }

  /// <summary>
  /// Each nested switch subtracts a blob value from the PlatformID and takes case 0 only on an
  /// exact match, so the three branches test three platform ids in turn.
  /// </summary>
  public static MachineArchitecture _Current {
    get {
      var platform = Environment.OSVersion.Platform;
      switch ((int)platform - EmbeddedData.ReadInt32(324)) {
      case 0:
          return (X86);
      default:
        switch ((int)platform - EmbeddedData.ReadInt32(328)) {
        case 0:
          // This branch alone inspects the machine name: two stored strings map to X86 and one
          // maps to ARM.
          var machine = UnixPlatform.GetMachineArch();
          if (string.Equals(machine, Licensing.StringPool.ReadString(980)) || string.Equals(machine, Licensing.StringPool.ReadString(987)))
            return X86;
          if (string.Equals(machine, Licensing.StringPool.ReadString(1000)))
            return ARM;
          // For an unrecognised machine name, a printf format from the pool is bound to the
          // PlatformBootstrap continuation, which receives the formatted text.
          var failWithPlatform = PrintfModule.PrintFormatToStringThen<MachineArchitecture, FSharpFunc<PlatformID, FSharpFunc<string, MachineArchitecture>>>(new PlatformBootstrap.ThrowOnArchitectureLookup(), new PrintfFormat<FSharpFunc<PlatformID, FSharpFunc<string, MachineArchitecture>>, Unit, string, MachineArchitecture, Tuple<PlatformID, string>>(Licensing.StringPool.ReadString(1013)));
          // The formatter is applied to a platform id taken from the blob at 336 and to the
          // machine string, and its result is returned.
          return FSharpFunc<PlatformID, string>.InvokeFast<MachineArchitecture>(new PlatformBootstrap.PlatformIdToArchitectureFunc(failWithPlatform), (PlatformID)EmbeddedData.ReadInt32(336), machine);
        default:
          switch ((int)platform - EmbeddedData.ReadInt32(332)) {
          case 0:
            return (X86);
          default:
            // Any platform not matched above is formatted with the format at offset 907 and passed
            // to ThrowOnArchitectureParse.
            return PrintfModule.PrintFormatToStringThen<MachineArchitecture, FSharpFunc<PlatformID, MachineArchitecture>>(new PlatformBootstrap.ThrowOnArchitectureParse(), new PrintfFormat<FSharpFunc<PlatformID, MachineArchitecture>, Unit, string, MachineArchitecture, PlatformID>(Licensing.StringPool.ReadString(907))).Invoke(platform);
          }
        }
      }
    }
  }

  public bool Equals(MachineArchitecture obj) {
    if ((object)this != null) {
      if ((object)obj != null) {
        int thisTag = this._tag;
        int otherTag = obj._tag;
        return thisTag == otherTag;
      } else return EmbeddedData.ReadInt32(340) != 0;
    } else return ((object)obj != null ? 1 : 0) == EmbeddedData.ReadInt32(344);
  }

  public sealed override bool Equals(object obj) {
    // Objects that are not MachineArchitecture, including null, return the blob-derived result
    // instead of reaching the typed Equals.
    var other = obj as MachineArchitecture;
    if ((object)other != null) {
      return this.Equals(other);
    } else return EmbeddedData.ReadInt32(348) != 0;
  }
}

}

/// <summary>
/// The string reader of the kernel library code: the same kind of reader as StringPool, over the
/// same embedded resource, so it reads through StringPool.
/// </summary>
internal static class MessageTable
{
  /// <summary>
  /// Forwards to StringPool.ReadString, so it takes the same byte offsets into the same blob.
  /// </summary>
  internal static string c174a196669edb499e5800b33cb491505(int offset) { return Licensing.StringPool.ReadString(offset); }
}
