/*
 * Loads native DLLs from a base directory and deletes directory trees. The first access to
 * NativeLibraryLoader runs its static constructor. That constructor touches StartupState, which
 * installs InstanceLazy and sets InitState to 5, so Instance can hand out one lazily built loader.
 * LoadModule loads a file under BasePath and, on failure, turns a formatted message containing the
 * path into an exception through FailureHandler.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Bootstrap;
using NativeInterop;
using Microsoft.FSharp.Core;
using w.ad.CUDA;
using Microsoft.FSharp.Collections;
using System.Runtime.CompilerServices;

namespace NativeInterop {
  [AutoOpen]
  [CompilationMapping(SourceConstructFlags.Module)]
  internal static class NativeMethods {
    [DllImport("KERNEL32.DLL", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
    internal static extern IntPtr LoadLibrary(string fileName);

    [DllImport("KERNEL32.DLL", EntryPoint = "LoadLibraryEx", CharSet = CharSet.Auto)]
    internal static extern IntPtr LoadLibraryEx(string fileName, IntPtr file, uint flags);

    /// <summary>
    /// Deletes depth-first: files first, reset to Normal so read-only ones can go, then each
    /// subdirectory recursively, then the directory itself, which must be empty because
    /// Directory.Delete is called with recursive false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DeleteDirectoryTree(string directory) {
      string[] files = System.IO.Directory.GetFiles(directory);
      string[] directories = System.IO.Directory.GetDirectories(directory);
      for (int i = 0; i < files.Length; ++i) {
        string path = files[i];
        System.IO.File.SetAttributes(path, System.IO.FileAttributes.Normal);
        System.IO.File.Delete(path);
      }

      for (int index = 0; index < directories.Length; ++index)
        NativeMethods.DeleteDirectoryTree(directories[index]);
      System.IO.Directory.Delete(directory, false);
    }

    [Serializable]
    [SealedAttribute]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal sealed class NativeLibraryLoader {
      internal string BasePath;
      internal int ReferenceCount;
      internal byte[] Payload;
      internal static Lazy<NativeMethods.NativeLibraryLoader> InstanceLazy;
      internal static int InitState;

      [MethodImpl(MethodImplOptions.NoInlining)]
      [SpecialName]
      internal static NativeMethods.NativeLibraryLoader Instance() {
        // A value under 5 means StartupState's constructor has not run, so FailStaticInit raises
        // an error rather than letting the null lazy be read.
        if (NativeMethods.NativeLibraryLoader.InitState < 5)
          LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
        return NativeMethods.NativeLibraryLoader.InstanceLazy.Value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal string GetFullPath(string fileName) {
        return System.IO.Path.Combine(BasePath, fileName);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void LoadModule(string fileName) {
        string path = System.IO.Path.Combine(BasePath, fileName);
        // Flag 8 is the Win32 LOAD_WITH_ALTERED_SEARCH_PATH value, so the DLL's own dependencies
        // are searched for in its directory; a zero handle means the load failed.
        IntPtr handle = NativeMethods.LoadLibraryEx(path, IntPtr.Zero, 8U);
        if (handle == IntPtr.Zero)
          PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new NativeMethods.FailureHandler(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(Resources2.StringTable.GetString2(273620))).Invoke(path);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static NativeLibraryLoader() {
        // Reading StartupState here forces its static constructor to run, which fills InstanceLazy
        // and InitState before Instance can read them.
        StartupState.InitValue = 0;
        _ = StartupState.InitValue;
      }
    }

    [Serializable]
    internal class FailureHandler : FSharpFunc<string, Unit> {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal FailureHandler() {
      }

      /// <summary>
      /// Continuation for the printf call in LoadModule: it receives the finished message and
      /// throws it, so the Unit return is never reached.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Unit Invoke(string message) {
        throw new Exception(message);
      }
    }

    [Serializable]
    internal class DllLoaderFactory : FSharpFunc<Unit, NativeMethods.NativeLibraryLoader> {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal DllLoaderFactory() {
      }

      /// <summary>
      /// Runs when InstanceLazy.Value is first read; the new loader starts with every field at its
      /// default.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override NativeMethods.NativeLibraryLoader Invoke(Unit unit) {
        return new NativeMethods.NativeLibraryLoader();
      }
    }
  }
}
