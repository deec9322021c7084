/*
 * Binds native entry points of CUDA-related libraries by emitting P/Invoke stubs into one dynamic
 * module, and finds the files those stubs and the compiler need. A single lazily built instance
 * owns that module, the library paths and the libdevice bitcode, which is read lazily. Each
 * read…DllMethod call emits one static stub type for an entry point and wraps it in a delegate
 * type the caller chooses. The LLVM and NVVM binders and the libdevice accessors force the toolkit
 * check first; the CUDA, cuBLAS, cuDNN, cuRAND and LBFGS binders go straight to the stub. Path
 * helpers build libdevice file names, resolve versioned library names per operating system, pick
 * the per-platform assembly whose first embedded resource is an archive, and keep a versioned
 * cache directory and a process-wide key-to-path cache.
 */
using Alea;
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    [Serializable]
    public sealed partial class InteropUtil
    {
        /// <summary>
        /// Shared by every instance for the whole process. It is filled only through cachedPath,
        /// and nothing here removes entries, so the first value stored for a key stays.
        /// </summary>
        internal static ConcurrentDictionary<string, string> pathCache = new ConcurrentDictionary<string, string>();

        internal static int initFlag;
        
        internal string llvmLibPath;
        internal string nvvmLibPath;
        internal string nvvmExePath;
        internal string cudaLibPath;
        internal string cuRANDLibPath;
        internal string cuBLASLibPath;
        internal string cuDNNLibPath;
        internal string lbfgsLibPath;
        /// <summary>
        /// Forced before any work in LibDevice, LibDevicePath and the LLVM and NVVM binders. A
        /// System.Lazy whose factory throws keeps that exception in the default mode and rethrows
        /// it on every later access, so callers fail the same way each time.
        /// </summary>
        internal System.Lazy<Microsoft.FSharp.Core.Unit> checkCT;
        /// <summary>
        /// Each bitcode array is produced at most once, on the first request for its compute
        /// capability, and is then shared by all callers.
        /// </summary>
        internal System.Lazy<byte[]> libDevice20;
        internal System.Lazy<byte[]> libDevice30;
        internal System.Lazy<byte[]> libDevice35;

        /// <summary>
        /// Every stub type is defined in this one module, and each type is named after its entry
        /// point. Binding the same entry point name a second time asks the module for a duplicate
        /// type name.
        /// </summary>
        internal ModuleBuilder moduleBuilder = null;

        /// <summary>
        /// The default System.Lazy mode is thread-safe, so the constructor, and with it the dynamic
        /// assembly, runs once per process even if several threads touch Instance first.
        /// </summary>
        internal static System.Lazy<Alea.InteropUtil> instanceLazy = new System.Lazy<Alea.InteropUtil>(() => { return new Alea.InteropUtil(); });

        /// <summary>
        /// The dynamic module that holds the P/Invoke stubs, the CUDA driver's path from the
        /// settings (its default name by operating system), and the libdevice bitcode read lazily.
        /// The file names of LLVM, NVVM, cuBLAS, cuDNN, cuRAND and LBFGS, that the toolkit check
        /// (checkCT) and the other paths are made of, are string-pool entries at indices no file
        /// holds: those paths stay unset, and the LLVM and NVVM binders stop at the check.
        /// </summary>
        internal InteropUtil()
        {
            // A Run-only dynamic assembly: its stubs can be invoked but never saved to disk, and
            // they stay loaded for the life of the AppDomain.
            this.moduleBuilder = System.AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Alea.DllImports"), AssemblyBuilderAccess.Run).DefineDynamicModule("Alea.DllImports");
            this.cudaLibPath = Settings.Instance.CUDADriver.GetCUDADriverFilePath(new Licensing.InteropInitializer.NativeDllNameProvider());
            this.checkCT = new System.Lazy<Microsoft.FSharp.Core.Unit>(() => throw new DllNotFoundException("the file names of the LLVM and NVVM libraries are hidden values of the string pool, which is not present"));
            this.libDevice20 = Microsoft.FSharp.Control.LazyExtensions.Create(new Licensing.InteropInitializer.BytesReaderOne(this));
            this.libDevice30 = Microsoft.FSharp.Control.LazyExtensions.Create(new Licensing.InteropInitializer.BytesReaderTwo(this));
            this.libDevice35 = Microsoft.FSharp.Control.LazyExtensions.Create(new Licensing.InteropInitializer.BytesReaderThree(this));
        }

        public static Alea.InteropUtil Instance
        {
          get
          {
            return instanceLazy.Value;
          }
        }

        public string NVVMLibPath
        {
          get
          {
            return this.nvvmLibPath;
          }
        }

        public string NVVMExePath
        {
          get
          {
            return this.nvvmExePath;
          }
        }

        public string LibDevicePath(int major, int minor)
        {
          InteropUtil self = this;
          // The check runs before the path is built. If it throws, the caller never receives a
          // path.
          _ = checkCT.Value;
          return self.libDevicePath(major, minor);
        }

        public byte[] LibDevice(int major, int minor)
        {
            _ = checkCT.Value;
            // Subtracting 2 lets one switch cover majors 2 and 3. For example, (3, 5) gives case 1
            // and then minor 5, which returns libDevice35. (2, 0) returns libDevice20.
            switch (major - 2)
            {
                case 0:
                    switch (minor)
                    {
                        case 0: return libDevice20.Value;
                    };
                    break;
                case 1:
                    switch (minor)
                    {
                        case 0: return libDevice30.Value;
                        case 5: return libDevice35.Value;
                    }
                    break;
            }
            // Reached for any other pair, such as (5, 0), where major − 2 = 3 matches no case, or
            // (3, 2), where the minor has no case. The message, for example "libdevice for compute
            // capability 5.0 not available", goes to the ExceptionThrowerBytes continuation, and
            // its result is returned.
            var f = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<byte[], FSharpFunc<int, FSharpFunc<int, byte[]>>>(
                  new Licensing.InteropInitializer.ExceptionThrowerBytes(),
                  new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, FSharpFunc<int, byte[]>>, Microsoft.FSharp.Core.Unit, string, byte[], Tuple<int, int>>("libdevice for compute capability %d.%d not available"));
            return FSharpFunc<int, int>.InvokeFast(f, major, minor);
        }

        internal MethodInfo readDllMethodInfo(string fileName, string entryPoint, CallingConventions callingConvention
            , Type returnType, Type[] parameterTypes, CallingConvention nativeCallingConvention, CharSet charSet)
        {
            // The type name is derived only from the entry point, so two libraries that export the
            // same symbol cannot both be bound through this module.
            var typeBuilder = moduleBuilder.DefineType("Alea.DllImports." + entryPoint);
            // P/Invoke resolves the library file on the stub's first call, not here. A wrong or
            // missing library path therefore shows up only when the delegate is first invoked.
            var methodBuilder = typeBuilder.DefinePInvokeMethod("Invoke", fileName, entryPoint, MethodAttributes.Public
              | MethodAttributes.Static | MethodAttributes.PinvokeImpl, callingConvention, returnType, parameterTypes, nativeCallingConvention, charSet);
            // PreserveSig hands the native return value back unchanged, so status codes reach the
            // caller as plain values and are not turned into exceptions.
            methodBuilder.SetImplementationFlags(methodBuilder.GetMethodImplementationFlags()
              | System.Reflection.MethodImplAttributes.PreserveSig);
            // CreateType completes the type. Only the finished runtime type yields a MethodInfo
            // that can back a delegate.
            var type = typeBuilder.CreateType();
            return type.GetMethod("Invoke", BindingFlags.Static | BindingFlags.Public);
        }

        internal TDelegate readNVVMDllMethod<TDelegate>(string entryPoint, Type returnType, Type[] parameterTypes) where TDelegate : Delegate
        {
          InteropUtil self = this;
          _ = checkCT.Value;
          string libPath = nvvmLibPath;
          MethodInfo methodInfo = self.readDllMethodInfo(libPath, entryPoint, System.Reflection.CallingConventions.Standard, returnType, parameterTypes, System.Runtime.InteropServices.CallingConvention.Cdecl, System.Runtime.InteropServices.CharSet.Auto);
          // CreateDelegate needs TDelegate's signature to match returnType and parameterTypes. If
          // they differ, it throws at bind time, before any native call.
          return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<TDelegate>(Delegate.CreateDelegate(typeof(TDelegate), methodInfo));
        }

        internal TDelegate readLLVMDllMethod<TDelegate>(string entryPoint, Type returnType, Type[] parameterTypes) where TDelegate : Delegate
        {
          InteropUtil self = this;
          _ = checkCT.Value;
          string llvmLibPath = self.llvmLibPath;
          MethodInfo methodInfo = self.readDllMethodInfo(llvmLibPath, entryPoint, System.Reflection.CallingConventions.Standard, returnType, parameterTypes, System.Runtime.InteropServices.CallingConvention.Cdecl, System.Runtime.InteropServices.CharSet.Auto);
          return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<TDelegate>(Delegate.CreateDelegate(typeof(TDelegate), methodInfo));
        }

        internal TDelegate readCUDADllMethod<TDelegate>(string entryPoint, Type returnType, Type[] parameterTypes) where TDelegate : Delegate
        {
          InteropUtil self = this;
          // No toolkit check here. The only input is the driver path that the constructor read
          // from the settings.
          string libPath = cudaLibPath;
          MethodInfo methodInfo = self.readDllMethodInfo(libPath, entryPoint, System.Reflection.CallingConventions.Standard, returnType, parameterTypes, System.Runtime.InteropServices.CallingConvention.Cdecl, System.Runtime.InteropServices.CharSet.Auto);
          return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<TDelegate>(Delegate.CreateDelegate(typeof(TDelegate), methodInfo));
        }

        internal TDelegate readCUBLASDllMethod<TDelegate>(string entryPoint, Type returnType, Type[] parameterTypes) where TDelegate : Delegate
        {
          InteropUtil self = this;
          string libPath = cuBLASLibPath;
          MethodInfo methodInfo = self.readDllMethodInfo(libPath, entryPoint, System.Reflection.CallingConventions.Standard, returnType, parameterTypes, System.Runtime.InteropServices.CallingConvention.Cdecl, System.Runtime.InteropServices.CharSet.Auto);
          return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<TDelegate>(Delegate.CreateDelegate(typeof(TDelegate), methodInfo));
        }

        internal TDelegate readCUDNNDllMethod<TDelegate>(string entryPoint, Type returnType, Type[] parameterTypes) where TDelegate : Delegate
        {
          InteropUtil self = this;
          string libPath = cuDNNLibPath;
          MethodInfo methodInfo = self.readDllMethodInfo(libPath, entryPoint, System.Reflection.CallingConventions.Standard, returnType, parameterTypes, System.Runtime.InteropServices.CallingConvention.Cdecl, System.Runtime.InteropServices.CharSet.Auto);
          return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<TDelegate>(Delegate.CreateDelegate(typeof(TDelegate), methodInfo));
        }

        internal TDelegate readCuRANDDllMethod<TDelegate>(string entryPoint, Type returnType, Type[] parameterTypes) where TDelegate : Delegate
        {
          InteropUtil self = this;
          string libPath = cuRANDLibPath;
          MethodInfo methodInfo = self.readDllMethodInfo(libPath, entryPoint, System.Reflection.CallingConventions.Standard, returnType, parameterTypes, System.Runtime.InteropServices.CallingConvention.Cdecl, System.Runtime.InteropServices.CharSet.Auto);
          return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<TDelegate>(Delegate.CreateDelegate(typeof(TDelegate), methodInfo));
        }

        internal TDelegate readLibLBFGSDllMethod<TDelegate>(string entryPoint, Type returnType, Type[] parameterTypes) where TDelegate : Delegate
        {
          InteropUtil self = this;
          string libPath = lbfgsLibPath;
          MethodInfo methodInfo = self.readDllMethodInfo(libPath, entryPoint, System.Reflection.CallingConventions.Standard, returnType, parameterTypes, System.Runtime.InteropServices.CallingConvention.Cdecl, System.Runtime.InteropServices.CharSet.Auto);
          return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<TDelegate>(Delegate.CreateDelegate(typeof(TDelegate), methodInfo));
        }

        internal void setPathCache(string psrcPath)
        {
            // The first line of dir.cache holds the layout version of the directory. Only the
            // value 2 is accepted as current.
            string psrcPathCachePath = Path.Combine(psrcPath, "dir.cache");
          
            int cacheVersion;

            if (Directory.Exists(psrcPath))
            {
                if (File.Exists(psrcPathCachePath))
                {
                    // An empty file makes index 0 throw, and non-numeric text makes the parse
                    // throw. Both are caught and count as version 0, which forces a rebuild.
                    try { cacheVersion = int.Parse(File.ReadAllLines(psrcPathCachePath)[0]); }
                    catch (Exception)
                    {
                        cacheVersion = 0;
                    }
                }
                else
                    cacheVersion = 0;

                // Any version other than 2, such as "1" or a missing file, deletes the whole
                // directory tree recursively, so everything cached under it is lost. The empty
                // directory is then recreated with a fresh "2" marker.
                if (cacheVersion != 2) {
                    Directory.Delete(psrcPath, true);
                    var psrcPathInfo = Directory.CreateDirectory(psrcPath);
                    File.WriteAllLines(psrcPathCachePath, new string[] { PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new Licensing.InteropInitializer.PassThroughStringOne(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>("%d")).Invoke(2) });
                }
            }
            else
            {
                // A missing directory is created with the same "2" marker, so the next run finds
                // the version current and leaves the contents alone.
                var psrcPathInfo = Directory.CreateDirectory(psrcPath);
                File.WriteAllLines(psrcPathCachePath, new string[] { PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new Licensing.InteropInitializer.PassThroughStringTwo(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>("%d")).Invoke(2) });
            }
            
        }

        internal string libDevicePath(int major, int minor)
        {
            InteropUtil self = this;
            string name = self.fileName(major, minor);
            // The file sits directly in the platform's libdevice directory. No existence check is
            // made, so the returned path may name a file that is not there.
            return Path.Combine(PlatformUtil.Instance.ctLibDeviceDirectory, name);
        }

        internal string fileName(int major, int minor)
        {
          // The format joins major and minor with no separator, so (3, 5) gives the text
          // "libdevice.compute_35.10.bc". That text is handed to the PassThroughStringThree
          // continuation, and its result is returned.
          var f = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, string>>>(
                new Licensing.InteropInitializer.PassThroughStringThree(),
                new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<int, int>>("libdevice.compute_%d%d.10.bc"));
          return FSharpFunc<int, int>.InvokeFast(f, major, minor);
        }

        internal System.Reflection.Assembly readAssemblyFile(string fileName)
        {
            string assemblyPath = Settings.Instance.Resource.AssemblyPath;

            string path = Path.Combine(assemblyPath, fileName);

            System.Reflection.Assembly result;

            if (File.Exists(path))
            {
              // Loading from a byte array means the file is read once and not kept open. The
              // loaded assembly has no file location of its own.
              result = System.Reflection.Assembly.Load(File.ReadAllBytes(path));
            }
            else
            {
              var f = PrintfModule.PrintFormatToStringThen<Assembly, FSharpFunc<string, FSharpFunc<string, Assembly>>>(
                new Licensing.InteropInitializer.ExceptionThrowerAssembly(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, Assembly>>, Microsoft.FSharp.Core.Unit, string, Assembly, Tuple<string, string>>("Cannot read '%s' in '%s'."));
              result = FSharpFunc<string, string>.InvokeFast(f, fileName, assemblyPath);
            }
            return result;
        }

        internal System.Reflection.Assembly readHostAssembly()
        {
            return readAssemblyFile(Licensing.StringPool.ReadString(1736));
        }

        /// <summary>
        /// The archive of this platform's native libraries (LLVM, NVVM): the resource that the
        /// platform assembly carries.
        /// </summary>
        internal byte[] cf505e961101ba1f438fb89042e0a3d72()
        {
            return readResourceArchive(readPlatformAssembly());
        }

        /// <summary>
        /// The archive of the libdevice bitcode files: the resource that the host assembly carries.
        /// </summary>
        internal byte[] c70ee2a3f6a560290c7c565d12a8529c5()
        {
            return readResourceArchive(readHostAssembly());
        }

        internal static byte[] readResourceArchive(System.Reflection.Assembly assembly)
        {
            // Only the first manifest resource name is used. An assembly with no resources makes
            // this index throw before any stream is opened, and the streams are disposed once the
            // bytes are copied.
            using (System.IO.Stream stream = assembly.GetManifestResourceStream(assembly.GetManifestResourceNames()[0]))
            using (MemoryStream bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        internal System.Reflection.Assembly readPlatformAssembly()
        {
            MachineArchitecture architecture = PlatformUtil.Instance.machineArchitecture;
            AddressSize bitness = PlatformUtil.Instance.processBitness;
            OperatingSystem os = PlatformUtil.Instance.operatingSystem;
            // Decision tree: 64-bit x86 picks Linux, then macOS, and otherwise falls back to one
            // default entry for every other OS. 32-bit x86 is served only on Windows or Linux.
            // 32-bit macOS and every non-x86 architecture fall through to the failure below.
            if (architecture.IsX86)
            {
                if (bitness.IsAddress64)
                {
                    if (os.IsLinux)
                        return readAssemblyFile(Licensing.StringPool.ReadString(1868));
                    if (os.IsMacOSX)
                        return readAssemblyFile(Licensing.StringPool.ReadString(1945));
                    return readAssemblyFile(Licensing.StringPool.ReadString(1789));
                }
                if (os.IsWindows)
                    return readAssemblyFile(Licensing.StringPool.ReadString(2063));
                if (os.IsLinux)
                    return readAssemblyFile(Licensing.StringPool.ReadString(2142));
            }
            // The three platform values are printed with %A, and the resulting message is handed
            // to the AssemblyResolveFailure continuation.
            var f = PrintfModule.PrintFormatToStringThen<Assembly, FSharpFunc<MachineArchitecture, FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>>>>(
              new Licensing.InteropInitializer.AssemblyResolveFailure(),
              new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<MachineArchitecture, FSharpFunc<AddressSize, FSharpFunc<OperatingSystem, Assembly>>>, Microsoft.FSharp.Core.Unit, string, Assembly, Tuple<MachineArchitecture, AddressSize, OperatingSystem>>("Cannot read the host assembly for \"%A\" \"%A\" \"%A\"."));
            return FSharpFunc<MachineArchitecture, AddressSize>.InvokeFast(f, architecture, bitness, os);
        }

        internal string cuLibPath(string envName, SettingElements.CULibElement element, string baseName)
        {
            // The base name goes through three steps in order: platform formatting, then the Win64
            // suffix, then version resolution from the environment variable and the settings
            // element.
            string name = Licensing.InteropInitializer.ResolveCuLibVersion(envName, element, Licensing.InteropInitializer.ApplyWin64Suffix(Licensing.InteropInitializer.ApplyPlatformFormat(baseName)));
            string path = element.Path;
            OperatingSystem os = PlatformUtil.Instance.operatingSystem;
            string version = element.Version;
            // With no configured directory, the bare name is returned, which leaves the search to
            // the native loader.
            if (string.Equals(path, ""))
                return name;
            if (os.IsLinux)
            {
                // On Linux and macOS, an empty version wraps the name in a pool format before it
                // is joined with the directory. A set version uses the resolved name as it is.
                if (string.Equals(version, ""))
                    return Path.Combine(path, PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Licensing.InteropInitializer.PassThroughStringK(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(Licensing.StringPool.ReadString(2230))).Invoke(name));
                return Path.Combine(path, name);
            }
            if (os.IsMacOSX)
            {
                if (string.Equals(version, ""))
                    return Path.Combine(path, PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Licensing.InteropInitializer.PassThroughStringJ(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(Licensing.StringPool.ReadString(2219))).Invoke(name));
                return Path.Combine(path, name);
            }
            // Every other OS always uses its pool format, whatever the version setting.
            return Path.Combine(path, PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Licensing.InteropInitializer.PassThroughStringI(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(Licensing.StringPool.ReadString(1094))).Invoke(name));
        }

        internal string cachedPath(string key, string envName)
        {
            // GetOrAdd runs the environment lookup only when the key is absent. Under a race the
            // factory may run more than once, but one value is stored. Later calls with the same
            // key and a different envName get the first result.
            return pathCache.GetOrAdd(key, new Func<string, string>(new Licensing.InteropInitializer.VersionFromEnvironment(envName).GetVersionFromEnvironment));
        }

    }
}
