using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// The kind of GPU a module is compiled for and a device is taken to be.
    /// </summary>
    public enum TargetGPU
    {
        Consumer,
        Mobile,
        Enterprise
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static class TargetGPUModule
    {
        /// <summary>Whether a target a module asks for is the kind of the available device.</summary>
        public static FSharpFunc<TargetGPU, bool> IsRequested(TargetGPU available)
        {
            return FSharpFunc<TargetGPU, bool>.FromConverter(target => target == available);
        }
    }
}
