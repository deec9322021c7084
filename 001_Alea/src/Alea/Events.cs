/*
 * Acts as a central event hub. Internal code raises intermediate-code and PTX byte arrays,
 * JIT-compiled module descriptions and log messages, and callers subscribe through the public
 * events on the shared instance. The add and remove accessors attach handlers to each F# event's
 * Publish side, while the Raise and Log methods fire its Trigger side. Each Log overload maps to
 * one importance (Error to High, Warning to Normal, Info to Debug) and funnels through
 * WriteMessage, which passes each line to Licensing.EventLogging.RaiseMessage.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Control;

namespace Alea
{
    /// <summary>
    /// How much a message matters; DefaultMonitor prints only High.
    /// </summary>
    public enum MessageImportance
    {
        /// <summary>
        /// In declared order, High has the underlying value 0, Normal 1 and Debug 2.
        /// </summary>
        High,
        Normal,
        Debug
    }

    /// <summary>
    /// One logged message, with the local time it was raised.
    /// </summary>
    [Serializable]
    public sealed class Message
    {
        internal DateTime time;
        internal MessageImportance importance;
        internal string text;

        public Message(DateTime time, MessageImportance importance, string text)
        {
            this.time = time;
            this.importance = importance;
            this.text = text;
        }

        public DateTime Time { get { return time; } }
        public MessageImportance Importance { get { return importance; } }
        public string Text { get { return text; } }
    }

    /// <summary>
    /// Raised with the description of each module that is loaded on a GPU.
    /// </summary>
    public delegate void JITCompiledEventHandler(string description);

    [Serializable]
    public sealed partial class Events
    {
        internal static int initState;
        /// <summary>
        /// Each F# event pairs a Trigger side, used by the Raise methods, with a Publish side, used
        /// by the public accessors. Handlers belong to one Events object and are not seen by
        /// another, so subscribers should attach through Instance.
        /// </summary>
        internal FSharpEvent<EventHandler<Message>, Message> messageEvent = new FSharpEvent<EventHandler<Message>, Message>();
        internal FSharpEvent<byte[]> irCodeEvent = new FSharpEvent<byte[]>();
        internal FSharpEvent<byte[]> ptxCodeEvent = new FSharpEvent<byte[]>();
        internal FSharpDelegateEvent<JITCompiledEventHandler> jitCompiledEvent = new FSharpDelegateEvent<JITCompiledEventHandler>();

        /// <summary>
        /// Lazy with the default constructor creates the Events object on the first read of
        /// Instance. Its default thread-safe mode gives concurrent first reads the same object.
        /// </summary>
        internal static Lazy<Events> instanceLazy = new Lazy<Events>();

        public static Events Instance
        {
            get { return instanceLazy.Value; }
        }

        public event EventHandler<Message> Message
        {
            add { messageEvent.Publish.AddHandler(value); }
            remove { messageEvent.Publish.RemoveHandler(value); }
        }

        public event FSharpHandler<byte[]> IRCode
        {
            add { irCodeEvent.Publish.AddHandler(value); }
            remove { irCodeEvent.Publish.RemoveHandler(value); }
        }

        public event FSharpHandler<byte[]> PTXCode
        {
            add { ptxCodeEvent.Publish.AddHandler(value); }
            remove { ptxCodeEvent.Publish.RemoveHandler(value); }
        }

        public event JITCompiledEventHandler JITCompiled
        {
            add { jitCompiledEvent.Publish.AddHandler(value); }
            remove { jitCompiledEvent.Publish.RemoveHandler(value); }
        }

        /// <summary>trigger ir code event</summary>
        internal void RaiseIRCode(byte[] code)
        {
            irCodeEvent.Trigger(code);
        }

        /// <summary>trigger ptx code event</summary>
        internal void RaisePTXCode(byte[] code)
        {
            ptxCodeEvent.Trigger(code);
        }

        internal void RaiseJITCompiled(string handle)
        {
            // FSharpDelegateEvent.Trigger takes the handler's arguments as an object array, so the
            // single string is wrapped to match the one parameter of JITCompiledEventHandler.
            jitCompiledEvent.Trigger(new object[] { handle });
        }

        internal void LogError(string message)
        {
            this.WriteMessage(MessageImportance.High, message);
        }

        internal void LogWarning(string message)
        {
            this.WriteMessage(MessageImportance.Normal, message);
        }

        internal void LogInfo(string message)
        {
            this.WriteMessage(MessageImportance.Debug, message);
        }

        internal void LogError(IEnumerable<string> messages)
        {
            this.WriteMessage(MessageImportance.High, messages);
        }

        internal void LogWarning(IEnumerable<string> messages)
        {
            this.WriteMessage(MessageImportance.Normal, messages);
        }

        internal void LogInfo(IEnumerable<string> messages)
        {
            this.WriteMessage(MessageImportance.Debug, messages);
        }

        internal void WriteMessage(MessageImportance importance, string message)
        {
            // Forwards this instance, the text and the importance to the licensing layer, with
            // null as the last argument.
            Licensing.EventLogging.RaiseMessage(this, message, importance, null);
        }

        internal void WriteMessage(MessageImportance importance, IEnumerable<string> messages)
        {
            // Messages are logged one at a time in enumeration order, and an empty sequence logs
            // nothing.
            foreach (var message in messages)
            {
                this.WriteMessage(importance, message);
            }
        }
    }
}
