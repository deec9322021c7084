/*
 * Application exception whose only constructor rebuilds it from serialized data through the
 * ApplicationException base.
 */
using System;
using System.Runtime.Serialization;
using RuntimeSupport;

namespace App.Errors
{
    [Serializable]
    internal class SettingsException : ApplicationException
    {
        public SettingsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            RuntimeInitializer.EnsureInitialized();
        }
    }
}
