/*
 * Sets up the native library loader once: its static constructor installs the lazy loader instance
 * first and only then sets the ready flag that Instance checks.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace Bootstrap {
  internal static class StartupState {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int InitValue;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static StartupState() {
      NativeInterop.NativeMethods.NativeLibraryLoader.InstanceLazy = LazyExtensions.Create<NativeInterop.NativeMethods.NativeLibraryLoader>(new NativeInterop.NativeMethods.DllLoaderFactory());
      NativeInterop.NativeMethods.NativeLibraryLoader.InitState = 5;
    }
  }
}
