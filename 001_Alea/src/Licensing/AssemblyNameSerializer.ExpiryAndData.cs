/*
 * Covers two things: the expiry and data parts of AssemblyNameSerializer, and the Alea
 * PlatformUtil class. The serializer tracks whether an expiry and a data blob are set with two
 * bits in Options; NonBlocking marks an expiry and Priority marks data. Its getters run Validate
 * first, and its setters throw unless Initialized is true. WaitForExpiry waits on pollSignal in
 * slices of at most one minute until the expiry passes, then stops polling, refreshes and raises
 * the stopped notice. PlatformUtil is reached through a lazily built Instance; it builds native
 * file names for each OS tag, reads debug-header data with Mono.Cecil and unpacks zip entries to
 * disk.
 */
using Microsoft.FSharp.Core;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Management;
using System;
using System.Threading;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Reflection;
using LanguagePrimitives = Microsoft.FSharp.Core.LanguagePrimitives;
using System.Configuration.Provider;

namespace Licensing
{
  partial class AssemblyNameSerializer
  {
    #region Public Methods

    /// <summary>
    /// isFetching stays true only while Refresh runs; the finally clears it even when Refresh
    /// throws.
    /// </summary>
    public CompileOptions2 Fetch() 
    {
      this.isFetching = true;
      try
      {
        this.Refresh();
        return this.State2;
      }
      finally
      {
        this.isFetching = false;
      }
    }

    public event EventHandler Changed
    {
      // Combine and Remove build new delegates, so each accessor is synchronized on the instance
      // to stop two concurrent subscriptions from losing one of the handlers.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.changedHandler = (EventHandler)System.Delegate.Combine(this.changedHandler, value);
      }
    
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.changedHandler = (EventHandler)System.Delegate.Remove(this.changedHandler, value);
      }
    }

    #endregion

    #region Private Methods

    private void WaitForExpiry() 
    {
      while (true)
      {
        try
        {
          // The longest single wait is 60,000 ms, which is one minute.
          int num = 1000;
          num *= 60;
          if (this.IsExpired())
          {
            this.StopPolling(false);
            this.Refresh();
            this.RaiseStopped();
            break;
          }
          TimeSpan remaining = this.expiresAt - DateTime.Now;
          // Shortens the last wait so the loop wakes at the expiry: with 20 seconds left, the wait
          // becomes 20,000 ms.
          if (remaining.TotalMilliseconds < (double)num)
          {
            num = (int)remaining.TotalMilliseconds;
          }
          // A signalled pollSignal ends the loop without the stop, refresh and stopped steps.
          if (this.pollSignal.WaitOne(num, false))
          {
            break;
          }
        }
        catch (Exception)
        {
          // Any exception just starts the next pass, so the loop ends only on expiry or a signal.
          continue;
        }
      }
    }
    
    #endregion

    /// <summary>
    /// Assigning DateTime.MaxValue means no expiry and clears the NonBlocking bit; any earlier
    /// value sets it, and HasExpiry reads that bit.
    /// </summary>
    public DateTime Expiry
    {
      get
      {
        this.Validate();
        return this.expiresAt;
      }
      set
      {
        if (!this.Initialized)
        {
          throw new InvalidOperationException(StringPool.ReadString(128443));
        }
        this.expiresAt = value;
        if (this.expiresAt < DateTime.MaxValue)
        {
          this.Options |= StreamKind.NonBlocking;
        }
        else
        {
          this.Options &= ~StreamKind.NonBlocking;
        }
      }
    }

    public bool HasExpiry
    {
      get
      {
        this.Validate();
        return (this.Options & StreamKind.NonBlocking) != 0;
      }
    }

    /// <summary>
    /// Goes through the Expiry getter, so Validate runs first; the comparison uses local time.
    /// </summary>
    internal bool IsExpired()
    {
      return this.Expiry < DateTime.Now;
    }

    #region Public Methods and Operators

    public byte[] Data
    {
      get
      {
        this.Validate();
        return this.data;
      }

      set
      {
        if (!this.Initialized)
        {
          throw new
            InvalidOperationException(StringPool.ReadString(128443));
        }
        // Null and empty arrays are treated alike: the data is dropped and the Priority bit is
        // cleared, so HasData becomes false.
        if (value == null || value.Length == 0)
        {
          this.data = null;
          this.Options &= ~StreamKind.Priority;
        }
        else
        {
          this.data = value;
          this.Options |= StreamKind.Priority;
        }
      }
    }

    public string DataBase64
    {
      get
      {
        this.Validate();
        if (this.HasData)
        {
          return Convert.ToBase64String(this.data);
        }
        return string.Empty;
      }

      set
      {
        if (!this.Initialized)
        {
          throw new
            InvalidOperationException(StringPool.ReadString(128443));
        }
        // Unlike the Data setter, a null or empty string returns at once and keeps any existing
        // data; invalid Base64 makes FromBase64String throw FormatException.
        if (value == null || value.Length == 0)
        {
          return;
        }
        
        byte[] bytes = Convert.FromBase64String(value);
        this.Data = bytes;
      }
    }

    public bool HasData
    {
      get
      {
        this.Validate();
        return (this.Options &
                StreamKind.Priority) != 0;
      }
    }

    /// <summary>
    /// Passes only when the stored data matches GetMachineNameBytes in length and in every byte;
    /// any exception, such as one from null data, gives false.
    /// </summary>
    public virtual bool VerifyData()
    {
      try
      {
        byte[] bytes = this.GetMachineNameBytes();
        if (this.data.Length != bytes.Length)
        {
          return false;
        }
        for (int i = 0; i < this.data.Length; i++)
        {
          if (bytes[i] != this.data[i])
          {
            return false;
          }
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    public string DescribeState()
    {
      StringBuilder builder = new StringBuilder();
      // Steps through each single bit from 1 up to 2^26 (67,108,864), which is 27 values; State2 =
      // 5 yields entries for bits 1 and 4, joined by the pooled separator.
      for (int i = 1; i <= 64 * 1024 * 1024; i <<= 1)
      {
        if ((i & (int)this.State2) != 0)
        {
          if (builder.Length > 0)
          {
            builder.Append(StringPool.ReadString(133131));
          }
          builder.Append(((CompileOptions2)i).ToString());
          builder.Append(StringPool.ReadString(133136));
          // The error recorded for that flag supplies the text; when there is none, or its message
          // is empty, a pooled fallback string is used.
          Exception error =
            this.GetError((CompileOptions2)i);
          if (error != null && !StringChecks.IsNullOrEmpty(error.Message))
          {
            builder.Append(error.Message);
          }
          else
          {
            builder.Append(StringPool.ReadString(133141));
          }
        }
      }
      return builder.ToString();
    }

    #endregion
  }
}

namespace Alea
{
  /// <summary>
  /// One record of the host's platform (architecture, OS, process bitness and two directory paths).
  /// Its fields are internal and are filled in by code outside this class.
  /// </summary>
  [Serializable]
  [Sealed]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public sealed class PlatformUtil
  {
    #region Internal Fields

    internal MachineArchitecture machineArchitecture;

    internal OperatingSystem operatingSystem;

    internal AddressSize processBitness;

    internal string ctLibDeviceDirectory;

    internal string ctNativeDirectory;

    internal static System.Lazy<PlatformUtil> instanceHolder;

    internal static int initMarker;

    #endregion

    #region Internal Methods

    static PlatformUtil()
    {
      Licensing.PlatformBootstrap.InitState = Licensing.EmbeddedData.ReadInt32(428);
    }

    #endregion

    #region Public Properties

    public static PlatformUtil Instance
    {
      get
      {
        // The Volatile.Read makes a marker written on another thread visible here; if it is still
        // below the value read from EmbeddedData, static initialization has not finished and
        // FailStaticInit throws.
        if (Volatile.Read(ref PlatformUtil.initMarker) < Licensing.EmbeddedData.ReadInt32(360))
        {
          LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        }
        return PlatformUtil.instanceHolder.Value;
      }
    }

    public MachineArchitecture MachineArchitecture
    {
      get
      {
        return this.machineArchitecture;
      }
    }

    public OperatingSystem OperatingSystem
    {
      get
      {
        return this.operatingSystem;
      }
    }

    public AddressSize ProcessBitness
    {
      get
      {
        return this.processBitness;
      }
    }

    public string CTLibDeviceDirectory
    {
      get
      {
        return this.ctLibDeviceDirectory;
      }
    }

    public string CTNativeDirectory
    {
      get
      {
        return this.ctNativeDirectory;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Writes the entry called name of a zip archive (the native libraries are shipped together
    /// in one archive resource) to path, creating its folder.
    /// </summary>
    internal static void ExtractResource(byte[] archive, string name, string path)
    {
      // The archive is read from memory; a missing entry throws FileNotFoundException naming the
      // entry.
      using (System.IO.Compression.ZipArchive zip = new System.IO.Compression.ZipArchive(new System.IO.MemoryStream(archive), System.IO.Compression.ZipArchiveMode.Read))
      {
        System.IO.Compression.ZipArchiveEntry entry = zip.GetEntry(name);
        if (entry == null)
        {
          throw new System.IO.FileNotFoundException(name);
        }
        // Creates the target folder first; File.Create then overwrites any existing file at path.
        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
        using (System.IO.Stream source = entry.Open())
        using (System.IO.FileStream target = System.IO.File.Create(path))
        {
          source.CopyTo(target);
        }
      }
    }

    public string MakeNativeDllName(string libname)
    {
      // OS tags 1 and 2 each have their own format string, and every other tag uses a third;
      // libname fills the format.
      switch (this.operatingSystem.Tag)
      {
        case 1:
          return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Licensing.PlatformBootstrap.PassThroughLabel(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(1107))).Invoke(libname);
        case 2:
          return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Licensing.PlatformBootstrap.PassThroughValue(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(1130))).Invoke(libname);
        default:
          return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Licensing.PlatformBootstrap.PassThroughText(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(1094))).Invoke(libname);
      }
    }

    public string MakeNativeExeName(string exename)
    {
      // On tags 1 and 2 the executable name is returned unchanged; other tags format it.
      switch (this.operatingSystem.Tag)
      {
        case 1:
        case 2:
          return exename;
        default:
          return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Licensing.PlatformBootstrap.PassThroughName(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Licensing.StringPool.ReadString(1147))).Invoke(exename);
      }
    }    

    public static FSharpOption<Tuple<string, Guid>> GetModulePdbFileInfo(string dllPath)
    {
      try
      {
        // Any failure, such as an unreadable file or a missing debug header that leaves data null,
        // lands in the catch and returns null.
        var def = Mono.Cecil.ModuleDefinition.ReadModule(dllPath);
        byte[] data = null;
        var imageDebugDirectory = def.GetDebugHeader(out data);
        var rsdsData = new byte[Licensing.EmbeddedData.ReadInt32(388)];
        // Copies a slice of the debug-header bytes, with start, end, step and offset all read from
        // EmbeddedData, into rsdsData.
        for (int i = Licensing.EmbeddedData.ReadInt32(392); i < Licensing.EmbeddedData.ReadInt32(404) + Licensing.EmbeddedData.ReadInt32(408); i += Licensing.EmbeddedData.ReadInt32(400))
        {
          rsdsData[i] = data[Licensing.EmbeddedData.ReadInt32(396) + i];
        }
        var path = Encoding.UTF8.GetString(rsdsData);
        // The slice, decoded as UTF-8, must equal a pooled string; otherwise there is no result.
        if (!string.Equals(Licensing.StringPool.ReadString(1205), path)) return null;

        return Licensing.PlatformBootstrap.ParseFileEntry(data, null);
      }
      catch (Exception)
      {
        return null;
      }
    }

    public string NewLine
    {
      get
      {
        // Picks one of two pooled strings, depending on whether the OS tag equals a value read
        // from EmbeddedData.
        return (this.operatingSystem.Tag == Licensing.EmbeddedData.ReadInt32(412)) ? Licensing.StringPool.ReadString(1214) : Licensing.StringPool.ReadString(1219);
      }
    }
    #endregion
  }
}
