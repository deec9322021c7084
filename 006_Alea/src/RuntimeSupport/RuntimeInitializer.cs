using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    /// <summary>
    /// Module-level setup that every type of the assembly calls first. The setup it ran in the
    /// original build prepared the readers of the hidden strings and numbers, which are not
    /// rebuilt (see the README), so there is nothing left for it to prepare.
    /// </summary>
    internal static class RuntimeInitializer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
        }
    }
}
