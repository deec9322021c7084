/*
 * Exposes the shared template builder from ModuleBuilderHelpers as gpumodule, an auto-opened
 * module value read through a property getter.
 */
using static Alea.Builders;
using Microsoft.FSharp.Core;

namespace Alea
{
    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    public static class Compilation
    {
        [CompilationMapping(SourceConstructFlags.Value)]
        public static TemplateBuilder gpumodule
        {
            get
            {
                return Licensing.ModuleBuilderHelpers.sharedTemplateBuilder;
            }
        }
    }
}
