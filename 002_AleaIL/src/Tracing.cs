#region Using Directives

using System.Diagnostics;

#endregion

// ReSharper disable once CheckNamespace

namespace Alea.IL
{
    /// <summary>
    /// Output depends on the listeners and switch configured for the source named "Tracing". Every
    /// event uses id EventId.
    /// </summary>
    internal static class Tracing
    {
        static readonly TraceSource TraceSource;

        static Tracing()
        {
            TraceSource = new TraceSource("Tracing");
        }

        internal static void Information(string format, params object[] data)
        {
            TraceSource.TraceEvent(TraceEventType.Information, EventId, format, data);
        }

        #region Constants

        const int EventId = 0;

        #endregion
    }
}
