/*
 * Returns a launch function that, on each call, fetches the kernel entry from the stream's GPU and
 * runs it with the launch parameters set to this stream.
 */
using Microsoft.FSharp.Core;

namespace Alea.FSharp
{
    [HostOnly]
    public static class StreamExtensions
    {
        [GpuManaged]
        public static FSharpFunc<LaunchParam, T> Launch<T>(this Stream @this, KernelDef<T> kernel)
        {
            return FuncConvert.ToFSharpFunc<LaunchParam, T>(lp =>
                @this.Gpu.EntryOf<FSharpFunc<LaunchParam, T>>(kernel.template).Invoke(lp.WithStream(@this)));
        }
    }
}
