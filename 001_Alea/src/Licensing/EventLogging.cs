/*
 * Sets up lazy creation of a shared Alea.Events instance and supplies F# function objects that
 * pass log text and messages on to callbacks or a monitor. The static constructor installs the
 * factory before it publishes the init state. RaiseMessage stamps text into a Message and fires
 * the message event.
 */
using System;
using System.Threading;
using Alea;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;

namespace Licensing
{
  internal static class EventLogging
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static int InitializationFlag;
    static EventLogging()
    {
      Alea.Events.instanceLazy = LazyExtensions.Create<Alea.Events>(new EventLogging.EventsFactory());
      // This is a volatile release write after instanceLazy is assigned, so that assignment cannot
      // move after the state becomes visible.
      System.Threading.Volatile.Write(ref Alea.Events.initState, EmbeddedData.ReadInt32(152399));
    }

    internal static void RaiseMessage(Alea.Events events, string text, Alea.MessageImportance importance, Unit unit)
    {
      // The timestamp is local time taken when the message is raised, and the events object itself
      // is passed as the sender.
      events.messageEvent.Trigger(events, new Alea.Message(System.DateTime.Now, importance, text));
    }

    [System.Serializable]
    internal class StringLogAction : FSharpFunc<string, Unit>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, Unit> Callback;

      internal StringLogAction(FSharpFunc<string, Unit> callback)
      {
        this.Callback = callback;
      }

      public override Unit Invoke(string text)
      {
        return this.Callback.Invoke(text);
      }
    }

    [System.Serializable]
    internal class TimestampedLogFactory : FSharpFunc<System.DateTime, FSharpFunc<string, Unit>>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<System.DateTime, FSharpFunc<string, Unit>> TimestampCallback;

      internal TimestampedLogFactory(FSharpFunc<System.DateTime, FSharpFunc<string, Unit>> timestampCallback)
      {
        this.TimestampCallback = timestampCallback;
      }

      public override FSharpFunc<string, Unit> Invoke(System.DateTime timestamp)
      {
        // Applies the curried callback to the timestamp first, then wraps the string function it
        // returns so each later string goes to that function.
        FSharpFunc<string, Unit> callback = this.TimestampCallback.Invoke(timestamp);
        return new EventLogging.StringLogAction(callback);
      }
    }

    [System.Serializable]
    internal class MonitorLogAction : FSharpFunc<Alea.Message, Unit>
    {
      public Alea.DefaultMonitor monitor;

      internal MonitorLogAction(Alea.DefaultMonitor monitor)
      {
        this.monitor = monitor;
      }

      public override Unit Invoke(Alea.Message message)
      {
        this.monitor.LogMessage(message);
        // F# represents the unit value as null.
        return null;
      }
    }

    [System.Serializable]
    internal class EventsFactory : FSharpFunc<Unit, Alea.Events>
    {
      internal EventsFactory()
      {
      }

      /// <summary>
      /// Each call builds a new Events, and the lazy wrapper made in the static constructor keeps
      /// it to one shared instance.
      /// </summary>
      public override Alea.Events Invoke(Unit unit)
      {
        return new Alea.Events();
      }
    }
  }
}
