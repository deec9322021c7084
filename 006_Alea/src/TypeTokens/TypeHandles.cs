using System;
using System.Runtime.CompilerServices;

namespace TypeTokens
{
    /// <summary>
    /// Types that the code names by metadata token instead of by a type reference, resolved
    /// through this assembly's module the way DelegateBinder resolves its tokens.
    /// </summary>
    internal static class TypeHandles
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetAttributeType(int token)
        {
            return typeof(TypeHandles).Module.ModuleHandle.ResolveTypeHandle(token);
        }
    }
}
