/*
 * Gets a launch function for a kernel definition by asking the GPU for the entry its template
 * compiles to.
 */
using Microsoft.FSharp.Core;

namespace Alea.FSharp
{
    [HostOnly]
    public static class GpuExtensions
    {
        [GpuManaged]
        public static FSharpFunc<LaunchParam, T> Launch<T>(this Gpu @this, KernelDef<T> kernel)
        {
            return @this.EntryOf<FSharpFunc<LaunchParam, T>>(kernel.template);
        }
    }
}
