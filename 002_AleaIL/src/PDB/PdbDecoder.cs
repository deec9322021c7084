using System;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;

namespace Alea.IL.PDB
{
    /// <summary>
    /// Reads portable PDB files.
    /// </summary>
    public static class PdbDecoder
    {
        /// <summary>
        /// The debug information in the PDB at the path, or null where the file is no portable PDB
        /// or belongs to another build than the one whose debug directory names the guid.
        /// </summary>
        public static ModuleSourceInfo GetModuleSourceInfo(string path, Guid guid)
        {
            using (var stream = File.OpenRead(path))
            {
                var provider = MetadataReaderProvider.FromPortablePdbStream(stream, MetadataStreamOptions.PrefetchMetadata);
                try
                {
                    // The first 16 bytes of the PDB id are the guid that the module's CodeView entry holds.
                    var id = provider.GetMetadataReader().DebugMetadataHeader.Id;
                    if (new Guid(id.Take(16).ToArray()) == guid)
                        return new ModuleSourceInfo(provider);
                }
                catch (BadImageFormatException)
                {
                }
                provider.Dispose();
                return null;
            }
        }
    }
}
