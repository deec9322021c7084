/*
 * Extracts the native files an InteropUtil instance needs and builds platform-specific library
 * file names. The static constructor creates the shared path cache and installs a lazily built
 * InteropUtil, writing InteropUtil.initFlag before and after. When invoked, ExtractLibrariesAction
 * calls setPathCache for two PlatformUtil directories and then extracts the LLVM library, the NVVM
 * library and executable, and three versioned files, skipping any target that already exists. The
 * BytesReader closures read those versioned files back after evaluating checkCT. The naming
 * helpers pick a pooled printf format by PlatformUtil's operating-system tag, and the environment
 * helpers fall back to a default version.
 */
using Licensing;
using Alea;
using static Alea.SettingElements;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Linq;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting;
using OperatingSystem = Alea.OperatingSystem;

namespace Licensing
{
  /// <summary>
  /// Holds the static extraction and naming routines, plus the F# function objects they and
  /// InteropUtil's lazy setup are built from.
  /// </summary>
  internal static class InteropInitializer
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int InitializationStage;
    /// <summary>
    /// Under CLR rules this runs once, before the first use of any static member of this class.
    /// InteropUtil's shared static state is therefore set up as soon as this class is touched.
    /// </summary>
    static InteropInitializer()
    {
      // The cache is assigned before either flag write, so it is already in place when the lazy
      // instance is installed.
      InteropUtil.pathCache = new ConcurrentDictionary<string, string>();
      // Volatile.Write has release semantics, so pathCache is visible to any thread that reads
      // this flag value with an acquire read.
      System.Threading.Volatile.Write(ref InteropUtil.initFlag, EmbeddedData.ReadInt32(152435));
      // LazyExtensions.Create only stores the factory; no InteropUtil is constructed until the
      // lazy value is first forced.
      InteropUtil.instanceLazy = LazyExtensions.Create<InteropUtil>(new InteropInitializer.InteropUtilFactory());
      // This second flag value is written after instanceLazy is assigned. A reader that sees it
      // through an acquire read also sees both pathCache and instanceLazy.
      System.Threading.Volatile.Write(ref InteropUtil.initFlag, EmbeddedData.ReadInt32(152439));
    }

    /// <summary>
    /// Writes the LLVM library to interopUtil.llvmLibPath only when no file is there. An existing
    /// file is kept as is, even if it is stale, and the Unit argument is never read.
    /// </summary>
    internal static void ExtractLlvmLibrary(InteropUtil util, string llvmLibName, Unit unit)
    {
      InteropUtil interopUtil = util;
      if (File.Exists(interopUtil.llvmLibPath))
        return;
      // The bytes come from cf505e961101ba1f438fb89042e0a3d72 and are fetched only after the
      // existence check. When the file already exists, that call is never made.
      byte[] bytes = interopUtil.cf505e961101ba1f438fb89042e0a3d72();
      string name = llvmLibName;
      string nativeDllPath = interopUtil.llvmLibPath;
      PlatformUtil.ExtractResource(bytes, name, nativeDllPath);
    }

    /// <summary>
    /// Extracts the NVVM library to nvvmLibPath if it is absent, and on some platforms the NVVM
    /// executable as well. Each target is checked on its own, so a run that has one file and lacks
    /// the other writes only the missing one.
    /// </summary>
    internal static void ExtractNvvmLibraries(InteropUtil util, string nvvmLibName, string nvvmExeName, Unit unit)
    {
      InteropUtil interopUtil = util;
      if (!File.Exists(interopUtil.nvvmLibPath))
      {
        // This uses the same byte source as the LLVM extraction; only the resource name and the
        // target path differ.
        byte[] bytes = interopUtil.cf505e961101ba1f438fb89042e0a3d72();
        string name = nvvmLibName;
        string nativeDllPath = interopUtil.nvvmLibPath;
        PlatformUtil.ExtractResource(bytes, name, nativeDllPath);
      }
      // For operating-system tags 1 and 2 the executable is also extracted. For every other tag,
      // only the library is written.
      switch (PlatformUtil.Instance.operatingSystem.Tag) 
      {
        case 1:
        case 2:
          // An executable that already exists breaks out here, before AddPermissionBits, so its
          // permission bits are left untouched.
          if (File.Exists(interopUtil.nvvmExePath))
            break;
          byte[] bytes1 = interopUtil.cf505e961101ba1f438fb89042e0a3d72();
          string name1 = nvvmExeName;
          string nativeDllPath1 = interopUtil.nvvmExePath;
          PlatformUtil.ExtractResource(bytes1, name1, nativeDllPath1);
          // The permission bits are applied right after extraction, to the same path that was just
          // written.
          UnixPlatform.AddPermissionBits(interopUtil.nvvmExePath);
          break;
      }
    }

    /// <summary>
    /// Derives the resource name (fileName) and the target path (libDevicePath) from the same
    /// major/minor pair, so each embedded resource lands in its own matching file. If the file
    /// already exists, nothing is read or written.
    /// </summary>
    internal static void ExtractVersionedLibrary(InteropUtil util, int major, int minor)
    {
      InteropUtil interopUtil = util;
      string name = interopUtil.fileName(major, minor);
      string path = interopUtil.libDevicePath(major, minor);
      if (File.Exists(path))
        return;
      // Versioned files take their bytes from c70ee2a3f6a560290c7c565d12a8529c5, not from the
      // source used for the LLVM and NVVM files.
      byte[] bytes = interopUtil.c70ee2a3f6a560290c7c565d12a8529c5();
      string resourceName = name;
      string nativeDllPath = path;
      PlatformUtil.ExtractResource(bytes, resourceName, nativeDllPath);
    }

    /// <summary>
    /// Extracts three versioned files. Each major/minor pair is read from EmbeddedData at offsets 4
    /// apart (152403/152407, 152411/152415, 152419/152423). Every call skips a file that is
    /// present, so calling this again after a full run writes nothing.
    /// </summary>
    internal static void ExtractAllLibraries(InteropUtil util, Unit unit)
    {
      InteropUtil interopUtil = util;
      InteropInitializer.ExtractVersionedLibrary(interopUtil, EmbeddedData.ReadInt32(152403), EmbeddedData.ReadInt32(152407));
      InteropInitializer.ExtractVersionedLibrary(interopUtil, EmbeddedData.ReadInt32(152411), EmbeddedData.ReadInt32(152415));
      InteropInitializer.ExtractVersionedLibrary(interopUtil, EmbeddedData.ReadInt32(152419), EmbeddedData.ReadInt32(152423));
    }

    /// <summary>
    /// For operating-system tags 1 and 2, name is substituted into the same pooled format (offset
    /// 121434). The two branches differ only in the identity continuation class, so they produce
    /// equal strings. Any other tag returns name unchanged.
    /// </summary>
    internal static string ApplyPlatformFormat(string name)
    {
      switch (PlatformUtil.Instance.operatingSystem.Tag) 
      {
        case 1:
          // The format's type takes exactly one string argument. With an identity continuation,
          // PrintFormatToStringThen yields a function that returns the formatted text, and
          // Invoke(name) fills that argument.
          return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new InteropInitializer.PassThroughStringB(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(121434))).Invoke(name);
        case 2:
          return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new InteropInitializer.PassThroughStringA(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(121434))).Invoke(name);
        default:
          return name;
      }
    }

    /// <summary>
    /// Reformats name only when the operating-system tag equals the value at EmbeddedData 152427.
    /// Every other system gets name back unchanged.
    /// </summary>
    internal static string ApplyWin64Suffix(string name)
    {
      OperatingSystem operatingSystem = PlatformUtil.Instance.operatingSystem;
      AddressSize processBitness = PlatformUtil.Instance.processBitness;
      if (operatingSystem.Tag == EmbeddedData.ReadInt32(152427))
      {
        // Within that system, a bitness tag other than the value at 152431 uses the format at
        // 121454. A matching bitness tag falls through to the format at 121445.
        if (processBitness.Tag != EmbeddedData.ReadInt32(152431))
          return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new InteropInitializer.PassThroughStringD(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(121454))).Invoke(name);
        return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new InteropInitializer.PassThroughStringC(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(121445))).Invoke(name);
      }
      return name;
    }

    /// <summary>
    /// Builds a library name from name and a version, with the format chosen by operating-system
    /// tag. An empty cuLib.Version means no explicit version: tags 1 and 2 return name as is, and
    /// other tags use defaultVersion. An explicit version is formatted with a format specific to
    /// each tag.
    /// </summary>
    internal static string ResolveCuLibVersion(string defaultVersion, CULibElement cuLib, string name)
    {
      string version = cuLib.Version;
      OperatingSystem operatingSystem = PlatformUtil.Instance.operatingSystem;
      FSharpFunc<string, FSharpFunc<string, string>> c;
      // string.Equals is false for a null Version, so a null value is handled by the
      // explicit-version switch below, not this branch.
      if (string.Equals(version, ""))
      {
        switch (operatingSystem.Tag) 
        {
          case 1:
          case 2:
            return name;
          default:
            c = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new InteropInitializer.PassThroughStringE(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(121463)));
            // Every occurrence of the pooled string at 45837 is removed from defaultVersion first.
            // InvokeFast then applies the curried formatter to name and the stripped version in
            // one call.
            return FSharpFunc<string, string>.InvokeFast<string>(new InteropInitializer.StringCurriedA(c), name, defaultVersion.Replace(StringPool.ReadString(45837), ""));
        }
      }
      // Only the default branch strips the pooled string from version. For tags 1 and 2 the
      // version is inserted exactly as configured.
      switch (operatingSystem.Tag) 
      {
        case 1:
          c = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new InteropInitializer.PassThroughStringH(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(121491)));
          return FSharpFunc<string, string>.InvokeFast<string>(new InteropInitializer.StringCurriedD(c), name, version);
        case 2:
          c = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new InteropInitializer.PassThroughStringG(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(121474)));
          return FSharpFunc<string, string>.InvokeFast<string>(new InteropInitializer.StringCurriedC(c), name, version);
        default:
          c = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new InteropInitializer.PassThroughStringF(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(121463)));
          return FSharpFunc<string, string>.InvokeFast<string>(new InteropInitializer.StringCurriedB(c), name, version.Replace(StringPool.ReadString(45837), ""));
      }
    }

    /// <summary>
    /// Returns the variable's value when it is set and non-empty. It returns defaultVersion when
    /// the variable is unset (null), set to the empty string, or when the lookup throws. For
    /// example, a null variableName raises ArgumentNullException, which is caught here.
    /// </summary>
    internal static string GetEnvironmentValueOrDefault(string defaultVersion, string variableName)
    {
      try
      {
        string environmentVariable = Environment.GetEnvironmentVariable(variableName);
        if (environmentVariable != null)
          return string.Equals(environmentVariable, "") ? defaultVersion : environmentVariable;
        return defaultVersion;
      }
      catch (Exception)
      {
        // Any exception from the lookup, such as a SecurityException, is swallowed and the default
        // is used instead.
        return defaultVersion;
      }
    }

    /// <summary>
    /// Yields a native DLL name from MakeNativeDllName, using one of two pooled base names
    /// depending on whether the operating-system tag equals the value at EmbeddedData 152443. Each
    /// Invoke re-reads the tag, so nothing is cached.
    /// </summary>
    [Serializable]
    internal class NativeDllNameProvider : FSharpFunc<Unit, string>
    {
      internal NativeDllNameProvider()
        : base()
      {
      }

      public override string Invoke(Unit unit)
      {
        return PlatformUtil.Instance.operatingSystem.Tag == EmbeddedData.ReadInt32(152443) ? PlatformUtil.Instance.MakeNativeDllName(StringPool.ReadString(121514)) : PlatformUtil.Instance.MakeNativeDllName(StringPool.ReadString(121527));
      }
    }

    /// <summary>
    /// Captures an InteropUtil and the three resource names so the whole extraction sequence can be
    /// passed around as a single unit-to-unit function.
    /// </summary>
    [Serializable]
    internal class ExtractLibrariesAction : FSharpFunc<Unit, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public InteropUtil @this;
      public string llvmLibName;
      public string nvvmLibName;
      public string nvvmExeName;

      internal ExtractLibrariesAction(InteropUtil util, string llvmLibName, string nvvmLibName, string nvvmExeName)
        : base()
      {
        this.@this = util;
        this.llvmLibName = llvmLibName;
        this.nvvmLibName = nvvmLibName;
        this.nvvmExeName = nvvmExeName;
      }

      /// <summary>
      /// Both setPathCache calls run before any extraction. The extraction methods then read
      /// llvmLibPath, nvvmLibPath, nvvmExePath and libDevicePath from this same instance. An
      /// exception in any step stops the steps after it.
      /// </summary>
      public override Unit Invoke(Unit unit)
      {
        this.@this.setPathCache(PlatformUtil.Instance.ctNativeDirectory);
        this.@this.setPathCache(PlatformUtil.Instance.ctLibDeviceDirectory);
        // F# represents the unit value as null, so null is passed for the unused Unit parameter.
        InteropInitializer.ExtractLlvmLibrary(this.@this, this.llvmLibName, null);
        InteropInitializer.ExtractNvvmLibraries(this.@this, this.nvvmLibName, this.nvvmExeName, null);
        InteropInitializer.ExtractAllLibraries(this.@this, null);
        // Returning null is returning F# unit.
        return null;
      }
    }

    /// <summary>
    /// Reads one versioned file into memory; its major/minor pair comes from EmbeddedData 152447
    /// and 152451. checkCT.Value is evaluated and discarded first, so that step always runs before
    /// the file is opened.
    /// </summary>
    [Serializable]
    internal class BytesReaderOne : FSharpFunc<Unit, byte[]>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public InteropUtil @this;

      internal BytesReaderOne(InteropUtil util)
        : base()
      {
        this.@this = util;
      }

      public override byte[] Invoke(Unit unit)
      {
        Unit obj = this.@this.checkCT.Value;
        // There is no existence check here, so File.ReadAllBytes throws if the file is missing,
        // for example when extraction has not run.
        return File.ReadAllBytes(this.@this.libDevicePath(EmbeddedData.ReadInt32(152447), EmbeddedData.ReadInt32(152451)));
      }
    }

    /// <summary>
    /// Same as BytesReaderOne, but for the pair at EmbeddedData 152455 and 152459.
    /// </summary>
    [Serializable]
    internal class BytesReaderTwo : FSharpFunc<Unit, byte[]>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public InteropUtil @this;

      internal BytesReaderTwo(InteropUtil util)
        : base()
      {
        this.@this = util;
      }

      public override byte[] Invoke(Unit unit)
      {
        Unit obj = this.@this.checkCT.Value;
        return File.ReadAllBytes(this.@this.libDevicePath(EmbeddedData.ReadInt32(152455), EmbeddedData.ReadInt32(152459)));
      }
    }

    /// <summary>
    /// Same as BytesReaderOne, but for the pair at EmbeddedData 152463 and 152467.
    /// </summary>
    [Serializable]
    internal class BytesReaderThree : FSharpFunc<Unit, byte[]>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public InteropUtil @this;

      internal BytesReaderThree(InteropUtil util)
        : base()
      {
        this.@this = util;
      }

      public override byte[] Invoke(Unit unit)
      {
        Unit obj = this.@this.checkCT.Value;
        return File.ReadAllBytes(this.@this.libDevicePath(EmbeddedData.ReadInt32(152463), EmbeddedData.ReadInt32(152467)));
      }
    }

    /// <summary>
    /// The static constructor wraps this in a lazy value. Invoke itself builds a new InteropUtil on
    /// every call, so having a single instance depends on that wrapper.
    /// </summary>
    [Serializable]
    internal class InteropUtilFactory : FSharpFunc<Unit, InteropUtil>
    {
      internal InteropUtilFactory()
        : base()
      {
      }

      public override InteropUtil Invoke(Unit unit)
      {
        return new InteropUtil();
      }
    }

    /// <summary>
    /// Turns a message into a thrown Exception. The byte[] return type lets it stand where a
    /// byte-array-producing continuation is expected; it never returns normally.
    /// </summary>
    [Serializable]
    internal class ExceptionThrowerBytes : FSharpFunc<string, byte[]>
    {
      internal ExceptionThrowerBytes()
        : base()
      {
      }

      public override byte[] Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Forwards each call to Inner unchanged. It exists so the partially applied result of
    /// IntToBytesCurried has a concrete function type.
    /// </summary>
    [Serializable]
    internal class BytesFunctionWrapper : FSharpFunc<int, byte[]>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, byte[]> Inner;

      internal BytesFunctionWrapper(FSharpFunc<int, byte[]> inner)
        : base()
      {
        this.Inner = inner;
      }

      public override byte[] Invoke(int value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Applying the first int calls Outer and wraps the result, so a two-int function can be
    /// applied one argument at a time. For example, Invoke(a).Invoke(b) returns
    /// Outer.Invoke(a).Invoke(b).
    /// </summary>
    [Serializable]
    internal class IntToBytesCurried : FSharpFunc<int, FSharpFunc<int, byte[]>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, byte[]>> Outer;

      internal IntToBytesCurried(FSharpFunc<int, FSharpFunc<int, byte[]>> outer)
        : base()
      {
        this.Outer = outer;
      }

      public override FSharpFunc<int, byte[]> Invoke(int value)
      {
        return new InteropInitializer.BytesFunctionWrapper(this.Outer.Invoke(value));
      }
    }

    /// <summary>
    /// Identity continuation that returns its argument unchanged. PassThroughStringTwo and
    /// PassThroughStringThree behave the same way.
    /// </summary>
    [Serializable]
    internal class PassThroughStringOne : FSharpFunc<string, string>
    {
      internal PassThroughStringOne()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class PassThroughStringTwo : FSharpFunc<string, string>
    {
      internal PassThroughStringTwo()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class PassThroughStringThree : FSharpFunc<string, string>
    {
      internal PassThroughStringThree()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Forwards each call to Inner, giving the result of IntToStringCurried's first application a
    /// concrete function type.
    /// </summary>
    [Serializable]
    internal class StringFunctionWrapperInt : FSharpFunc<int, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> Inner;

      internal StringFunctionWrapperInt(FSharpFunc<int, string> inner)
        : base()
      {
        this.Inner = inner;
      }

      public override string Invoke(int value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Curried form of a two-int-to-string function: Invoke(a) wraps Outer.Invoke(a), and the
    /// second int is applied through the wrapper.
    /// </summary>
    [Serializable]
    internal class IntToStringCurried : FSharpFunc<int, FSharpFunc<int, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, string>> Outer;

      internal IntToStringCurried(FSharpFunc<int, FSharpFunc<int, string>> outer)
        : base()
      {
        this.Outer = outer;
      }

      public override FSharpFunc<int, string> Invoke(int value)
      {
        return new InteropInitializer.StringFunctionWrapperInt(this.Outer.Invoke(value));
      }
    }

    /// <summary>
    /// Throws an Exception carrying the given message. The Assembly return type only lets it fit an
    /// Assembly-producing slot.
    /// </summary>
    [Serializable]
    internal class ExceptionThrowerAssembly : FSharpFunc<string, Assembly>
    {
      internal ExceptionThrowerAssembly()
        : base()
      {
      }

      public override Assembly Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Forwards a string to Inner and returns the resulting Assembly unchanged.
    /// </summary>
    [Serializable]
    internal class AssemblyFunctionWrapper : FSharpFunc<string, Assembly>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, Assembly> Inner;

      internal AssemblyFunctionWrapper(FSharpFunc<string, Assembly> inner)
        : base()
      {
        this.Inner = inner;
      }

      public override Assembly Invoke(string value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Invoke(a) applies Outer to the first string and wraps the partial result, so
    /// Invoke(a).Invoke(b) equals Outer.Invoke(a).Invoke(b).
    /// </summary>
    [Serializable]
    internal class StringToAssemblyCurried : FSharpFunc<string, FSharpFunc<string, Assembly>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, Assembly>> Outer;

      internal StringToAssemblyCurried(FSharpFunc<string, FSharpFunc<string, Assembly>> outer)
        : base()
      {
        this.Outer = outer;
      }

      public override FSharpFunc<string, Assembly> Invoke(string value)
      {
        return new InteropInitializer.AssemblyFunctionWrapper(this.Outer.Invoke(value));
      }
    }

    /// <summary>
    /// Like ExceptionThrowerAssembly, this never returns and throws an Exception with the supplied
    /// message.
    /// </summary>
    [Serializable]
    internal class AssemblyResolveFailure : FSharpFunc<string, Assembly>
    {
      internal AssemblyResolveFailure()
        : base()
      {
      }

      public override Assembly Invoke(string message)
      {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// The last link of a three-argument curried chain: it forwards an OperatingSystem to the
    /// innermost function.
    /// </summary>
    [Serializable]
    internal class OperatingSystemAssemblyWrapper : FSharpFunc<OperatingSystem, Assembly>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<OperatingSystem, Assembly> Innermost;

      internal OperatingSystemAssemblyWrapper(FSharpFunc<OperatingSystem, Assembly> innermost)
        : base()
      {
        this.Innermost = innermost;
      }

      public override Assembly Invoke(OperatingSystem value)
      {
        return this.Innermost.Invoke(value);
      }
    }

    /// <summary>
    /// The middle link: applying an AddressSize calls Inner and wraps the result for the final
    /// OperatingSystem argument.
    /// </summary>
    [Serializable]
    internal class AddressSizeCurried : FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>> Inner;

      internal AddressSizeCurried(FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>> inner)
        : base()
      {
        this.Inner = inner;
      }

      public override FSharpFunc<OperatingSystem, Assembly> Invoke(AddressSize value)
      {
        return new InteropInitializer.OperatingSystemAssemblyWrapper(this.Inner.Invoke(value));
      }
    }

    /// <summary>
    /// The outer link: applying a MachineArchitecture, then an AddressSize, then an OperatingSystem
    /// reaches Outer's innermost function, and each step returns a wrapper for the next argument.
    /// </summary>
    [Serializable]
    internal class MachineArchitectureCurried : FSharpFunc<MachineArchitecture, FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<MachineArchitecture, FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>>> Outer;

      internal MachineArchitectureCurried(FSharpFunc<MachineArchitecture, FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>>> outer)
        : base()
      {
        this.Outer = outer;
      }

      public override FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>> Invoke(MachineArchitecture value)
      {
        return new InteropInitializer.AddressSizeCurried(this.Outer.Invoke(value));
      }
    }

    /// <summary>
    /// Identity continuation for ApplyPlatformFormat's tag 2 branch.
    /// </summary>
    [Serializable]
    internal class PassThroughStringA : FSharpFunc<string, string>
    {
      internal PassThroughStringA()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Identity continuation for ApplyPlatformFormat's tag 1 branch.
    /// </summary>
    [Serializable]
    internal class PassThroughStringB : FSharpFunc<string, string>
    {
      internal PassThroughStringB()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Identity continuation for ApplyWin64Suffix when the bitness tag matches.
    /// </summary>
    [Serializable]
    internal class PassThroughStringC : FSharpFunc<string, string>
    {
      internal PassThroughStringC()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Identity continuation for ApplyWin64Suffix when the bitness tag differs.
    /// </summary>
    [Serializable]
    internal class PassThroughStringD : FSharpFunc<string, string>
    {
      internal PassThroughStringD()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Identity continuation for ResolveCuLibVersion's default-version format.
    /// </summary>
    [Serializable]
    internal class PassThroughStringE : FSharpFunc<string, string>
    {
      internal PassThroughStringE()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Forwards the second string to the function that StringCurriedA got from applying the first
    /// one.
    /// </summary>
    [Serializable]
    internal class StringFuncWrapperA : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal StringFuncWrapperA(FSharpFunc<string, string> inner)
        : base()
      {
        this.Inner = inner;
      }

      public override string Invoke(string value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Used by ResolveCuLibVersion's empty-version default branch. It applies name first and wraps
    /// the partial formatter, and InvokeFast then supplies the stripped defaultVersion.
    /// </summary>
    [Serializable]
    internal class StringCurriedA : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Outer;

      internal StringCurriedA(FSharpFunc<string, FSharpFunc<string, string>> outer)
        : base()
      {
        this.Outer = outer;
      }

      public override FSharpFunc<string, string> Invoke(string value)
      {
        return new InteropInitializer.StringFuncWrapperA(this.Outer.Invoke(value));
      }
    }

    /// <summary>
    /// Identity continuation for ResolveCuLibVersion's explicit-version default branch.
    /// </summary>
    [Serializable]
    internal class PassThroughStringF : FSharpFunc<string, string>
    {
      internal PassThroughStringF()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class StringFuncWrapperB : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal StringFuncWrapperB(FSharpFunc<string, string> inner)
        : base()
      {
        this.Inner = inner;
      }

      public override string Invoke(string value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Pairs with PassThroughStringF. It applies name, and then the version with the pooled string
    /// removed.
    /// </summary>
    [Serializable]
    internal class StringCurriedB : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Outer;

      internal StringCurriedB(FSharpFunc<string, FSharpFunc<string, string>> outer)
        : base()
      {
        this.Outer = outer;
      }

      public override FSharpFunc<string, string> Invoke(string value)
      {
        return new InteropInitializer.StringFuncWrapperB(this.Outer.Invoke(value));
      }
    }

    /// <summary>
    /// Identity continuation for ResolveCuLibVersion's tag 2 branch.
    /// </summary>
    [Serializable]
    internal class PassThroughStringG : FSharpFunc<string, string>
    {
      internal PassThroughStringG()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class StringFuncWrapperC : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal StringFuncWrapperC(FSharpFunc<string, string> inner)
        : base()
      {
        this.Inner = inner;
      }

      public override string Invoke(string value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Pairs with PassThroughStringG. It applies name, and then the explicit version unchanged.
    /// </summary>
    [Serializable]
    internal class StringCurriedC : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Outer;

      internal StringCurriedC(FSharpFunc<string, FSharpFunc<string, string>> outer)
        : base()
      {
        this.Outer = outer;
      }

      public override FSharpFunc<string, string> Invoke(string value)
      {
        return new InteropInitializer.StringFuncWrapperC(this.Outer.Invoke(value));
      }
    }

    /// <summary>
    /// Identity continuation for ResolveCuLibVersion's tag 1 branch.
    /// </summary>
    [Serializable]
    internal class PassThroughStringH : FSharpFunc<string, string>
    {
      internal PassThroughStringH()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class StringFuncWrapperD : FSharpFunc<string, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal StringFuncWrapperD(FSharpFunc<string, string> inner)
        : base()
      {
        this.Inner = inner;
      }

      public override string Invoke(string value)
      {
        return this.Inner.Invoke(value);
      }
    }

    /// <summary>
    /// Pairs with PassThroughStringH. It applies name, and then the explicit version unchanged.
    /// </summary>
    [Serializable]
    internal class StringCurriedD : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Outer;

      internal StringCurriedD(FSharpFunc<string, FSharpFunc<string, string>> outer)
        : base()
      {
        this.Outer = outer;
      }

      public override FSharpFunc<string, string> Invoke(string value)
      {
        return new InteropInitializer.StringFuncWrapperD(this.Outer.Invoke(value));
      }
    }

    [Serializable]
    internal class PassThroughStringI : FSharpFunc<string, string>
    {
      internal PassThroughStringI()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class PassThroughStringJ : FSharpFunc<string, string>
    {
      internal PassThroughStringJ()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    [Serializable]
    internal class PassThroughStringK : FSharpFunc<string, string>
    {
      internal PassThroughStringK()
        : base()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Closure that captures defaultVersion so many variable names can be looked up against the
    /// same fallback.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [SpecialName]
    [CompilationMapping(SourceConstructFlags.Closure)]
    internal sealed class VersionFromEnvironment
    {
      public string defaultVersion;

      public VersionFromEnvironment(string defaultVersion)
        : base()
      {
        this.defaultVersion = defaultVersion;
      }

      /// <summary>
      /// Delegates to GetEnvironmentValueOrDefault. With defaultVersion "8.0", an unset or empty
      /// variable gives "8.0", and a variable set to "9.2" gives "9.2".
      /// </summary>
      internal string GetVersionFromEnvironment(string variableName)
      {
        return InteropInitializer.GetEnvironmentValueOrDefault(this.defaultVersion, variableName);
      }
    }
  }
}
