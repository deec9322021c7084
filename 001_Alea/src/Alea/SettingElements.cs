using System.Configuration;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
    /// <summary>
    /// Represents alea specific settings.
    /// </summary>
    public static partial class SettingElements
    {
        /// <summary>
        /// Diagnostic settings.
        /// </summary>
        [System.Serializable]
        public class DiagnosticsElement : ConfigurationElement
        {
            /// <summary>
            /// Gets or sets a value indicating whether or not to check the CUDA version.
            /// </summary>
            /// <value>
            /// <c>true</c>, if CUDA version is to be checked; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("checkCUDAVersion", IsRequired = false, DefaultValue = true)]
            public bool CheckCUDAVersion
            {
                // With a default of true, the version check runs unless a configuration file turns
                // it off explicitly.
                get { return (bool)this[StringPool.ReadString(121817)]; }
                set { this[StringPool.ReadString(121817)] = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether trace messages are to be collected.
            /// </summary>
            /// <value>
            /// <c>true</c> if trace messages are to be collected; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("trace", IsRequired = false, DefaultValue = false)]
            public bool Trace
            {
                get { return (bool)this[StringPool.ReadString(121850)]; }
                set { this[StringPool.ReadString(121850)] = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the inner exceptions are listed in the exception message.
            /// </summary>
            /// <value>
            /// <c>true</c> if inner exceptions are listed in exception message; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("innerException", IsRequired = false, DefaultValue = false)]
            public bool InnerException
            {
                get { return (bool)this[StringPool.ReadString(121861)]; }
                set { this[StringPool.ReadString(121861)] = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether the loaded intermediate representation (IR) is dumped.
            /// </summary>
            /// <value>
            /// <c>true</c> if the intermediate representation is dumped; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("dumpIR", IsRequired = false, DefaultValue = false)]
            public bool DumpIR
            {
                get { return (bool)this[StringPool.ReadString(121890)]; }
                set { this[StringPool.ReadString(121890)] = value; }
            }

            /// <summary>Gets or sets a value indicating whether [dump ptx].
            /// </summary>
            /// <value>
            /// <c>true</c> if [dump ptx]; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("dumpPTX", IsRequired = false, DefaultValue = false)]
            public bool DumpPTX
            {
                get { return (bool)this[StringPool.ReadString(121903)]; }
                set { this[StringPool.ReadString(121903)] = value; }
            }

            /// <summary>Gets or sets a value indicating whether [dump error].
            /// </summary>
            /// <value>
            /// <c>true</c> if [dump error]; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("dumpError", IsRequired = false, DefaultValue = false)]
            public bool DumpError
            {
                get { return (bool)this[StringPool.ReadString(121918)]; }
                set { this[StringPool.ReadString(121918)] = value; }
            }

            /// <summary>Gets or sets a value indicating whether [save intermediate representation].
            /// </summary>
            /// <value>
            /// <c>true</c> if [save ir]; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("saveIR", IsRequired = false, DefaultValue = false)]
            public bool SaveIR
            {
                get { return (bool)this[StringPool.ReadString(121937)]; }
                set { this[StringPool.ReadString(121937)] = value; }
            }

            /// <summary>Gets or sets a value indicating whether [save ptx].
            /// </summary>
            /// <value>
            /// <c>true</c> if [save ptx]; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("savePTX", IsRequired = false, DefaultValue = false)]
            public bool SavePTX
            {
                get { return (bool)this[StringPool.ReadString(121950)]; }
                set { this[StringPool.ReadString(121950)] = value; }
            }
        }

        /// <summary>
        /// Resource settings.
        /// </summary>
        [System.Serializable]
        public class ResourceElement : ConfigurationElement
        {
            /// <summary>
            /// Gets or sets the path.
            /// </summary>
            /// <value>
            /// The path.
            /// </value>
            [ConfigurationProperty("path", IsRequired = false, DefaultValue = "@base")]
            public string Path
            {
                get { return (string)this[StringPool.ReadString(121965)]; }
                set { this[StringPool.ReadString(121965)] = value; }
            }

            /// <summary>
            /// Gets or sets the assembly path.
            /// </summary>
            /// <value>
            /// The assembly path.
            /// </value>
            [ConfigurationProperty("assemblyPath", IsRequired = false, DefaultValue = "@base")]
            public string AssemblyPath
            {
                get { return (string)this[StringPool.ReadString(121994)]; }
                set { this[StringPool.ReadString(121994)] = value; }
            }
        }

        /// <summary>
        /// CUDA driver setting.
        /// </summary>
        [System.Serializable]
        public partial class CUDADriverElement : ConfigurationElement
        {
            /// <summary>
            /// Gets or sets the default path.
            /// </summary>
            /// <value>
            /// The default path.
            /// </value>
            [ConfigurationProperty("defaultPath", IsRequired = false, DefaultValue = "")]
            public string DefaultPath
            {
                // The value is returned unchanged; placeholder substitution happens only in
                // GetCUDADriverFilePath, so other readers of this property see the raw tokens.
                get { return (string)this[StringPool.ReadString(122019)]; }
                // Each setter writes under a key looked up at run time; that key has to match the
                // name in the ConfigurationProperty attribute or the write goes to a different
                // property than the one the attribute declares.
                set { this[StringPool.ReadString(122019)] = value; }
            }

            /// <summary>
            /// Gets or sets the default name.
            /// </summary>
            /// <value>
            /// The default name.
            /// </value>
            [ConfigurationProperty("defaultName", IsRequired = false, DefaultValue = "")]
            public string DefaultName
            {
                // An empty string, which is also the declared default, means no name was
                // configured, and GetCUDADriverFilePath then builds one through its argument.
                get { return (string)this[StringPool.ReadString(122042)]; }
                set { this[StringPool.ReadString(122042)] = value; }
            }

            /// <summary>
            /// Gets the CUDA driver file path.
            /// </summary>
            /// <param name="makeDefaultName">The function to make the library default name.</param>
            /// <returns>Path to library.</returns>
            public string GetCUDADriverFilePath(FSharpFunc<Unit, string> makeDefaultName)
            {
                // The result is a full path only when the configured directory exists at the
                // moment of the call; otherwise it is the file name alone.
                var @this = this;
                var culibFileName = @this.DefaultName;
                // An empty configured name defers to the caller's function, which is invoked only
                // in that case; a non-empty name is used exactly as written, with no check that it
                // is a valid file name.
                culibFileName = string.Equals(culibFileName, "") ? makeDefaultName.Invoke(null) : culibFileName;
                var culibDllDefaultPath = @this.DefaultPath;
                // Two placeholder tokens in the configured path are substituted in turn, first
                // with the application base directory and then with the process's current working
                // directory, so the path can follow the deployment without a fixed absolute
                // location.
                var culibDllDefaultPath1 = culibDllDefaultPath.Replace(StringPool.ReadString(121974), System.AppDomain.CurrentDomain.BaseDirectory);
                var culibDllDefaultPath2 = culibDllDefaultPath1.Replace(StringPool.ReadString(121985), System.IO.Directory.GetCurrentDirectory());
                // An empty path after substitution yields the bare file name, which leaves the
                // native loader to apply its own search order.
                if (string.Equals(culibDllDefaultPath2, "")) return culibFileName;
                // A path that does not name an existing directory is ignored rather than reported,
                // so a mistyped location quietly falls back to the bare file name instead of
                // failing here.
                if (System.IO.Directory.Exists(culibDllDefaultPath2))
                    return System.IO.Path.Combine(culibDllDefaultPath2, culibFileName);
                return culibFileName; // if we can't determine then let system deal with it.
            }
        }

        /// <summary>
        /// JIT compile settings.
        /// </summary>
        [System.Serializable]
        public class JITCompileElement : ConfigurationElement
        {
            /// <summary>
            /// Gets or sets the level.
            /// </summary>
            /// <value>
            /// The level.
            /// </value>
            [ConfigurationProperty("level", IsRequired = false, DefaultValue = "Optimized")]
            public string Level
            {
                // The level is held as free text with no validation here, and a misspelled value
                // is accepted when the configuration is read.
                get { return (string)this[StringPool.ReadString(122065)]; }
                set { this[StringPool.ReadString(122065)] = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether [issue visual profiler].
            /// </summary>
            /// <value>
            /// <c>true</c> if [issue visual profiler]; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("issueVisualProfiler", IsRequired = false, DefaultValue = true)]
            public bool IssueVisualProfiler
            {
                get { return (bool)this[StringPool.ReadString(122076)]; }
                set { this[StringPool.ReadString(122076)] = value; }
            }
        }

        /// <summary>
        /// CULibElement settings.
        /// </summary>
        [System.Serializable]
        public partial class CULibElement : ConfigurationElement
        {
            /// <summary>
            /// Gets or sets the CULib path.
            /// </summary>
            /// <value>
            /// The CULib path.
            /// </value>
            [ConfigurationProperty("path", IsRequired = false, DefaultValue = "")]
            public string Path
            {
                // Unlike the other setters in these elements, the value passes through FixPath
                // before it is stored, so reading the property back may return something other
                // than what was assigned.
                get { return (string)this[StringPool.ReadString(121965)]; }
                set { this[StringPool.ReadString(121965)] = FixPath(value); }
            }

            /// <summary>
            /// Either slash is taken as the separator of the running system.
            /// </summary>
            internal static string FixPath(string path)
            {
                return path == null ? null : path.Replace('\\', System.IO.Path.DirectorySeparatorChar).Replace('/', System.IO.Path.DirectorySeparatorChar);
            }

            /// <summary>
            /// Gets or sets the version of the CuLib specified as string.
            /// </summary>
            /// <value>
            /// The version.
            /// </value>
            [ConfigurationProperty("version", IsRequired = false, DefaultValue = "")]
            public string Version
            {
                // Kept as a string with an empty default, so an unset version cannot be told apart
                // from one deliberately left blank.
                get { return (string)this[StringPool.ReadString(1441)]; }
                set { this[StringPool.ReadString(1441)] = value; }
            }
        }

        /// <summary>
        /// License settings.
        /// </summary>
        /// <seealso cref="System.Configuration.ConfigurationElement" />
        [System.Serializable]
        public class LicenseElement : ConfigurationElement
        {
            /// <summary>
            ///     Gets or sets alea licensee repository path.
            /// </summary>
            /// <value>
            ///     The path to the Alea license repository.
            /// </value>
            [ConfigurationProperty("repositoryPath", IsRequired = false)]
            public string RepositoryPath
            {
                // No DefaultValue is declared, so an unset repository path reads back as the
                // configuration system's default for a string property rather than as an empty
                // string.
                get { return (string)this[StringPool.ReadString(122115)]; }
                set { this[StringPool.ReadString(122115)] = value; }
            }

            /// <summary>
            /// Gets or sets the license proxy server.
            /// </summary>
            /// <value>
            /// The license proxy server.
            /// </value>
            [ConfigurationProperty("serverProxy", IsRequired = false)]
            public string ServerProxy
            {
                get { return (string)this[StringPool.ReadString(122144)]; }
                set { this[StringPool.ReadString(122144)] = value; }
            }
        }

        /// <summary>
        /// GPU monitor settings.
        /// </summary>
        [System.Serializable]
        public class MonitorElement : ConfigurationElement
        {
            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>
            /// The name.
            /// </value>
            [ConfigurationProperty("name", IsRequired = false, DefaultValue = "none")]
            public string Name
            {
                // "none" is the default, so monitoring is off unless a name is given.
                get { return (string)this[StringPool.ReadString(122167)]; }
                set { this[StringPool.ReadString(122167)] = value; }
            }

            /// <summary>
            /// Gets or sets the parameters.
            /// </summary>
            /// <value>
            /// The parameters.
            /// </value>
            [ConfigurationProperty("parameters", IsRequired = false, DefaultValue = "")]
            public string Parameters
            {
                get { return (string)this[StringPool.ReadString(122176)]; }
                set { this[StringPool.ReadString(122176)] = value; }
            }
        }

        /// <summary>
        /// Memory settings.
        /// </summary>
        [System.Serializable]
        public class MemoryElement : ConfigurationElement
        {
            /// <summary>
            /// Gets or sets a value indicating whether allow non-blittable memory transfer
            /// </summary>
            /// <value>
            ///   <c>true</c> if allow non-blittable memory transfer; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("allowNonBlittableMemoryTransfer", IsRequired = false, DefaultValue = false)]
            public bool AllowNonBlittableMemoryTransfer
            {
                get { return (bool)this[StringPool.ReadString(122197)]; }
                set { this[StringPool.ReadString(122197)] = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether implicit memory tracking is allowed.
            /// </summary>
            /// <value>
            /// <c>true</c> if implicit memory tracking is allowed; otherwise, <c>false</c>.
            /// </value>
            [ConfigurationProperty("allowImplicitMemoryTracking", IsRequired = false, DefaultValue = true)]
            public bool AllowImplicitMemoryTracking
            {
                // Unlike the other memory switch, this one defaults to true and must be disabled
                // explicitly.
                get { return (bool)this[StringPool.ReadString(122260)]; }
                set { this[StringPool.ReadString(122260)] = value; }
            }
        }
    }
}
