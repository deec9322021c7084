/*
 * Adapts session kernel launches to F# style: a kernel definition becomes a function awaiting its
 * LaunchParam, and an F# unit-to-unit function launches through the C# overload.
 */
using System;
using Alea.CSharp;
using Alea.FSharp;
using GpuKernels;
using Microsoft.FSharp.Core;

namespace Alea.FSharp
{
    [Serializable]
    [AbstractClassAttribute]
    [SealedAttribute]
    [HostOnly]
    public static class SessionExtensions
    {
        [GpuManaged]
        public static FSharpFunc<LaunchParam, T> Launch<T>(this Session @this, KernelDef<T> kernel)
        {
            return new KernelThunks.SessionKernelLaunch<T>(@this, kernel);
        }

        [GpuManaged]
        public static void Launch(this Session @this, FSharpFunc<Unit, Unit> kernel, LaunchParam lp)
        {
            // Wraps the F# function in an Action so the C# launch can call it.
            Alea.CSharp.SessionExtensions.Launch(@this, new Action(new KernelThunks.UnitKernelCaller(kernel).InvokeKernel), lp);
        }
    }
}
