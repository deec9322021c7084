/*
 * Declares the Alea configuration section as a lazily created singleton whose properties each map
 * one named child element, such as diagnostics, memory or a CUDA library, to a typed element
 * class. Each property reads and writes the ConfigurationSection indexer with the key named in its
 * ConfigurationProperty attribute, so the two strings must match exactly.
 */
using System.Configuration;
using System;
using static Alea.SettingElements;

namespace Alea
{
    /// the settings of Alea assembly
    [Serializable]
    public sealed class Settings : ConfigurationSection
    {
        #region the singleton object with all the settings
        /// <summary>
        /// With no factory, Lazy builds the instance through the parameterless constructor on the
        /// first read of Instance, and by default only one thread runs that construction.
        /// </summary>
        internal static Lazy<Settings> instance = new Lazy<Settings>();

        internal static int initState;

        /// the unique instance of the settings
        public static Settings Instance => instance.Value;
        #endregion

        /// the diagnostics settings
        [ConfigurationProperty("diagnostics", IsRequired = false)]
        public DiagnosticsElement Diagnostics
        {
            // None of these elements is required, and when one is missing from the configuration
            // the framework supplies a default element instead of null. The casts hold because the
            // attribute model registers each key with the property's own type.
            get { return (DiagnosticsElement) this["diagnostics"]; }
            set { this["diagnostics"] = value; }
        }

        /// the resource settings
        [ConfigurationProperty("resource", IsRequired = false)]
        public ResourceElement Resource
        {
            get { return (ResourceElement) this["resource"]; }
            set { this["resource"] = value; }
        }

        /// the cuda driver settings
        [ConfigurationProperty("cudaDriver", IsRequired = false)]
        public CUDADriverElement CUDADriver
        {
            get { return (CUDADriverElement) this["cudaDriver"]; }
            set { this["cudaDriver"] = value; }
        }

        /// the jit compilation settings
        [ConfigurationProperty("jitCompile", IsRequired = false)]
        public JITCompileElement JITCompile
        {
            get { return (JITCompileElement) this["jitCompile"]; }
            set { this["jitCompile"] = value; }
        }

        /// the cublas settings
        [ConfigurationProperty("cuBLAS", IsRequired = false)]
        public CULibElement CUBLAS
        {
            // cuBLAS, cuDNN, cuRAND and LBFGS share CULibElement but are separate entries under
            // their own keys, and XML names are case-sensitive, so "cublas" would not match.
            get { return (CULibElement) this["cuBLAS"]; }
            set { this["cuBLAS"] = value; }
        }

        /// the cudnn settings
        [ConfigurationProperty("cuDNN", IsRequired = false)]
        public CULibElement CUDNN
        {
            get { return (CULibElement) this["cuDNN"]; }
            set { this["cuDNN"] = value; }
        }

        /// the curand settings
        [ConfigurationProperty("cuRAND", IsRequired = false)]
        public CULibElement CURAND
        {
            get { return (CULibElement) this["cuRAND"]; }
            set { this["cuRAND"] = value; }
        }

        /// the lbfgs settings
        [ConfigurationProperty("LBFGS", IsRequired = false)]
        public CULibElement LBFGS
        {
            get { return (CULibElement) this["LBFGS"]; }
            set { this["LBFGS"] = value; }
        }

        /// the license settings
        [ConfigurationProperty("license", IsRequired = false)]
        public LicenseElement License
        {
            get { return (LicenseElement) this["license"]; }
            set { this["license"] = value; }
        }

        /// the monitor settings
        [ConfigurationProperty("monitor", IsRequired = false)]
        public MonitorElement Monitor
        {
            get { return (MonitorElement) this["monitor"]; }
            set { this["monitor"] = value; }
        }

        /// the memory settings
        [ConfigurationProperty("memory", IsRequired = false)]
        public MemoryElement Memory
        {
            get { return (MemoryElement) this["memory"]; }
            set { this["memory"] = value; }
        }
    }
}
