/*
 * Exposes x, y and z as static int properties with NoInlining getters, tagged SRegTriple "nctaid".
 */
using System;
using System.Runtime.CompilerServices;

namespace Alea
{
    [Serializable]
    [SRegTriple("nctaid")]
    public static class gridDim
    {
        public static int x { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        public static int y { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        public static int z { [MethodImpl(MethodImplOptions.NoInlining)]get; }
    }
}
