namespace Licensing
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// The module values of PlatformInterop: the support assembly, the types and method it loads
    /// by name, and the reserved codes. The module builds them at start-up from names and numbers
    /// kept in the hidden resource, which is not decoded; the fields stay unset,
    /// so a job that reaches one of them stops there. PendingCount is the start-up counter that
    /// PlatformInterop touches to run this class's initialisation first.
    /// </summary>
    internal static class ReflectionCache
    {
        internal static int PendingCount;
        internal static readonly Assembly CoreAssembly;
        internal static readonly Type FirstLoadedType;
        internal static readonly Type SecondLoadedType;
        internal static readonly Type ThirdLoadedType;
        internal static readonly Type FourthLoadedType;
        internal static readonly MethodInfo LoadedMethod;
        internal static readonly HashSet<int> FlaggedIds;
    }
}
