/*
 * Builds static lookup data for the CUDA helpers when Util is first touched. The static
 * constructor creates three deferred Unit actions without running them and installs the lazy
 * DllLoader instance with its guard. It then captures the FSharp.Core assembly, resolves four
 * types and one method by names taken from the string table, and fills two fixed lookup sets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using NativeInterop;
using Bootstrap;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using w.ad;
using w.ad.CUDA;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using System.Runtime.CompilerServices;

namespace w.ad.CUDA {
  internal static class Util {
    /// <summary>
    /// Every static field here is hidden from debugger variable windows, and each readonly one is
    /// assigned exactly once, in the static constructor.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Lazy<Unit> LazyInitA;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Lazy<Unit> LazyInitB;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Lazy<Unit> LazyInitC;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Assembly FSharpCoreAssembly;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Type FSharpCoreOperatorsModule;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Type CoreTypeTwo;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Type CoreTypeThree;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Type CoreTypeFour;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly MethodInfo CoreOperatorMethod;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly HashSet<int> PowersOfTwo;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly HashSet<System.Type> SupportedTypes;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int InitCounter;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Util() {
      // Each Lazy only stores its initializer here; the action runs on the first read of Value,
      // and later reads reuse that result.
      Util.LazyInitA = LazyExtensions.Create<Unit>(new Alea.CUDA.Util.PlatformInitializer());
      Util.LazyInitB = LazyExtensions.Create<Unit>(new Alea.CUDA.Util.PlatformInitializerSecond());
      Util.LazyInitC = LazyExtensions.Create<Unit>(new Alea.CUDA.Util.NoOpAction());
      // The lazy instance is assigned before the guard value is written, so code that checks the
      // guard finds the instance already set.
      Alea.CUDA.Util.DllLoader.instance = LazyExtensions.Create<Alea.CUDA.Util.DllLoader>(new Alea.CUDA.Util.DllLoaderFactory());
      Alea.CUDA.Util.DllLoader.initGuard = 1;
      // Taking the assembly from FSharpFunc<,> binds it to the FSharp.Core this code was loaded
      // with rather than to one found by name.
      Util.FSharpCoreAssembly = typeof(FSharpFunc<,>).Assembly;
      // These lookups read from Alea.CUDA.Util members, not from the fields being assigned here.
      Util.FSharpCoreOperatorsModule = Alea.CUDA.Util.assemblyFSharpCore.GetType(Resources2.StringTable.GetString2(12236));
      Util.CoreTypeTwo = Alea.CUDA.Util.assemblyFSharpCore.GetType(Resources2.StringTable.GetString2(12302));
      Util.CoreTypeThree = Alea.CUDA.Util.assemblyFSharpCore.GetType(Resources2.StringTable.GetString2(12386));
      Util.CoreTypeFour = Alea.CUDA.Util.assemblyFSharpCore.GetType(Resources2.StringTable.GetString2(12508));
      Util.CoreOperatorMethod = Alea.CUDA.Util.moduleMicrosoftFSharpCoreOperators.GetMethod(Resources2.StringTable.GetString2(12600));
      // Holds 2^0 through 2^4, so Contains(8) is true while Contains(3) and Contains(32) are
      // false; the F# list only feeds the set.
      Util.PowersOfTwo = new HashSet<int>(ListModule.OfArray<int>(new int[] { 1, 2, 4, 8, 16 }));
      // Registers the blittable primitive types, which scatter and gather copy as they are; the
      // membership test matches exact types only, not subclasses.
      Util.SupportedTypes = new HashSet<Type>(ListModule.OfArray<Type>(new Type[] {
        typeof(sbyte),
        typeof(byte),
        typeof(int),
        typeof(long),
        typeof(short),
        typeof(ushort),
        typeof(uint),
        typeof(ulong),
        typeof(float),
        typeof(double),
        typeof(IntPtr),
        typeof(UIntPtr)
      }));
    }
  }
}
