/*
 * Exposes x, y and z as static int properties with NoInlining getters, on a class tagged
 * SRegTriple "ctaid".
 */
using Alea;
using System;
using System.Runtime.CompilerServices;

namespace Alea
{
    [Serializable]
    [SRegTriple("ctaid")]
    public static class blockIdx
    {
        public static int x { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        public static int y { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        public static int z { [MethodImpl(MethodImplOptions.NoInlining)]get; }
    }
}
