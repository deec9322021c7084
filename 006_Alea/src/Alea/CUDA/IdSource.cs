using System.Runtime.CompilerServices;
using System.Threading;

namespace Alea.CUDA
{
    /// <summary>
    /// Process-wide sources that compilation draws on: the ids of compiled modules, and (with the
    /// licensing code, Licensing/Alea.CUDA.cs) the licence state checked before code is built.
    /// </summary>
    internal static partial class IdSource
    {
        internal sealed class IdGenerator
        {
            private static readonly IdGenerator instance = new IdGenerator();
            private int lastId;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static IdGenerator GetInstance()
            {
                return instance;
            }

            /// <summary>A new id on each call, also across threads.</summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int NextId()
            {
                return Interlocked.Increment(ref lastId);
            }
        }
    }
}
