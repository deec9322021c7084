namespace c.g.Instrumentation
{
    using Microsoft.FSharp.Core;

    /// <summary>
    /// Storage behind Alea.Instrumentation.Common.logInfo and logDebug. Both discard messages
    /// until Instrumentor.Instrument points them at its context.
    /// </summary>
    internal static class Common
    {
        internal static FSharpFunc<string, Unit> InfoLogger = new Alea.Instrumentation.Common.NoOpLogger();

        internal static FSharpFunc<string, Unit> DebugLogger = new Alea.Instrumentation.Common.NoOpDebugLogger();
    }
}
