using System;
using System.Linq;
using Microsoft.FSharp.Collections;

namespace Alea.CSharp
{
    [Serializable]
    [HostOnly]
    public static class GpuExtensions
    {
        /// <summary>
        /// Get kernel launcher object with device side configured.
        /// </summary>
        [GpuManaged]
        public static KernelLauncher GetKernelLauncher(this Gpu @this, Delegate kernelDel, params object[] arguments)
        {
            var info = ReflectionUtil.methodInfo(kernelDel);
            var instance = info.Item1;
            var methodBase = info.Item2;

            // Loads or reuses the compiled kernel for this method, instance and argument list.
            var kernel = @this.GetOrLoad(methodBase, instance, ListModule.OfArray(arguments));
            // A static kernel has no target instance; otherwise the instance is prepended as the
            // first launch argument.
            var deviceApply = instance == null;
            var launchArguments = deviceApply ? arguments : new[] { instance.Value }.Concat(arguments).ToArray();

            return new KernelLauncher(kernel, deviceApply, launchArguments);
        }
    }
}
