/*
 * Sets up process-wide settings state once, the first time any static member of the class is
 * touched. The static constructor stores a lazily evaluated Settings instance, four lazy boolean
 * flags and four diagnostic sinks, each sink bound to its own section. SettingsLoader is the
 * deferred step: it reads the configuration section only when the Settings value is first
 * requested, and falls back to a default Settings if reading fails.
 */
using System;
using System.Configuration;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Alea;

namespace Licensing
{
    internal static class SettingsInitializer
    {
        /// <summary>
        /// Each flag runs its check on the first read of Value and then keeps the cached result.
        /// </summary>
        internal static readonly Lazy<bool> LazyFlagOne;

        internal static readonly Lazy<bool> LazyFlagTwo;

        internal static readonly Lazy<bool> LazyFlagThree;

        internal static readonly Lazy<bool> LazyFlagFour;

        /// <summary>
        /// Lock object.
        /// </summary>
        internal static readonly object SyncRoot;

        /// <summary>
        /// Each handler is a sink built with its matching DiagnosticSection, so messages are routed
        /// per section.
        /// </summary>
        internal static readonly FSharpFunc<string, Unit> GeneralDiagnosticsHandler;

        internal static readonly FSharpFunc<string, Unit> LicensingDiagnosticsHandler;

        internal static readonly FSharpFunc<string, Unit> LifeCycleDiagnosticsHandler;

        internal static readonly FSharpFunc<string, Unit> MemoryDiagnosticsHandler;

        internal static int InitCounter;

        static SettingsInitializer()
        {
            // Only the loader is stored here, so the configuration file is not read until
            // Settings.instance.Value is first used.
            Settings.instance = LazyExtensions.Create<Settings>(new SettingsLoader());
            // The volatile write makes the stored state visible to other threads that read it with
            // volatile semantics.
            Volatile.Write(ref Settings.initState, EmbeddedData.ReadInt32(152699));
            LazyFlagOne = LazyExtensions.Create<bool>(new FeatureFlags.GeneralFlagCheck());
            LazyFlagTwo = LazyExtensions.Create<bool>(new FeatureFlags.LicensingFlagCheck());
            LazyFlagThree = LazyExtensions.Create<bool>(new FeatureFlags.LifeCycleFlagCheck());
            LazyFlagFour = LazyExtensions.Create<bool>(new FeatureFlags.MemoryFlagCheck());
            SyncRoot = new object();
            // The single local is reassigned before each sink, so each constructor must stay right
            // after its section assignment.
            FeatureFlags.DiagnosticSection a = FeatureFlags.DiagnosticSection.General;
            GeneralDiagnosticsHandler = new FeatureFlags.GeneralSink(a);
            a = FeatureFlags.DiagnosticSection.Licensing;
            LicensingDiagnosticsHandler = new FeatureFlags.LicensingSink(a);
            a = FeatureFlags.DiagnosticSection.LifeCycle;
            LifeCycleDiagnosticsHandler = new FeatureFlags.LifeCycleSink(a);
            a = FeatureFlags.DiagnosticSection.Memory;
            MemoryDiagnosticsHandler = new FeatureFlags.MemorySink(a);
        }

        /// <summary>
        /// Loads the settings from the configuration section.
        /// </summary>
        [Serializable]
        internal class SettingsLoader : FSharpFunc<Unit, Settings>
        {
            internal SettingsLoader()
            {
            }

            /// <summary>
            /// Loads the settings from the configuration section, falling back to default settings.
            /// </summary>
            public override Settings Invoke(Unit _arg1)
            {
                Settings a;
                try {
                    // Any exception from reading the section or unboxing it to Settings is caught
                    // below.
                    a = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Settings>(ConfigurationManager.GetSection(StringPool.ReadString(122315)));
                } catch (Exception) {
                    // Falls back to default settings so that a broken configuration does not stop
                    // initialization.
                    a = new Settings();
                }
                return a;
            }
        }
    }
}
