/*
 * Static constructor that fills IRDiscriminatedUnionType's tag and payload field names from the
 * string pool, after each one advancing staticInitializationState with Volatile.Write so the name
 * is published before the new state is seen.
 */
namespace Licensing
{
    using System.Diagnostics;
    using System.Threading;
    
    
    internal static class TypeBootstrap
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int InitFlag;
        static TypeBootstrap()
        {
            Alea.Constructs.IRDiscriminatedUnionType.TagFieldNameValue = StringPool.ReadString(83084);
            Volatile.Write(ref Alea.Constructs.IRDiscriminatedUnionType.staticInitializationState, EmbeddedData.ReadInt32(122727));
            Alea.Constructs.IRDiscriminatedUnionType.PayloadFieldNameValue = StringPool.ReadString(83091);
            Volatile.Write(ref Alea.Constructs.IRDiscriminatedUnionType.staticInitializationState, EmbeddedData.ReadInt32(122731));
        }
    }
}
