using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    /// <summary>
    /// Module-level setup that every type of the assembly calls first; it has nothing to prepare.
    /// </summary>
    internal static class RuntimeInitializer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
        }
    }
}
