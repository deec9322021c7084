using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace af.ag.FSharp.Metadata.Reader.Internal
{
    /// <summary>
    /// Holds shared defaults for the metadata reader, set once when the type is first used.
    /// </summary>
    static internal class Prelude
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static internal readonly Microsoft.FSharp.Metadata.Reader.Internal.Prelude.range EmptyRange;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static internal readonly Microsoft.FSharp.Metadata.Reader.Internal.Prelude.XmlDoc EmptyXmlDoc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static internal int PreludeFlags;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Prelude()
        {
            // Runs before any field below is assigned, so the string lookups happen after runtime
            // setup.
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            Microsoft.FSharp.Metadata.Reader.Internal.Prelude.PPLazyFailure.undefined = new Microsoft.FSharp.Metadata.Reader.Internal.Prelude.PPLazyFailure(new System.InvalidOperationException(Resources2.StringTable.GetString2(252608)));
            Microsoft.FSharp.Metadata.Reader.Internal.Prelude.PPLazyFailure.ees = 1;
            EmptyRange = new Microsoft.FSharp.Metadata.Reader.Internal.Prelude.range(Resources2.StringTable.GetString2(252722), new Microsoft.FSharp.Metadata.Reader.Internal.Prelude.pos(1, 0), new Microsoft.FSharp.Metadata.Reader.Internal.Prelude.pos(1, 80));
            // An empty line array gives an XmlDoc with no text, shared rather than rebuilt.
            EmptyXmlDoc = Microsoft.FSharp.Metadata.Reader.Internal.Prelude.XmlDoc.NewXmlDoc(new string[0]);
        }
    }
}
