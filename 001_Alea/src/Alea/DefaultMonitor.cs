/*
 * Writes each High-importance message to standard error as its round-trip ("o") timestamp, a colon
 * and its text, and drops messages of every other importance.
 */
using System;

namespace Alea
{
    [Serializable]
    public sealed class DefaultMonitor
    {
        public void LogMessage(Message message)
        {
            switch (message.Importance)
            {
                case MessageImportance.High:
                    Console.Error.WriteLine("{0}: {1}", message.Time.ToString("o"), message.Text);
                    return;
                default:
                    return;
            }
        }
    }
}
