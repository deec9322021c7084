/*
 * Extension methods on Gpu, Stream and Session that turn a C# delegate and up to ten arguments
 * into a kernel launch. Each typed Launch overload boxes its arguments, in order, into an object
 * array and hands it to a helper for its receiver. All three helpers end in LaunchDelegate.
 * LaunchDelegate resolves the delegate into a method and an optional target, asks the Gpu to get
 * or load the kernel for that method, target and argument list, puts the target in front of the
 * arguments when there is one, and calls LaunchRaw. Stream launches change the launch parameters
 * and pass no session; session launches pass the session along. GetKernelLauncher and GetKernel
 * run the same resolve-and-load steps without launching.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea.CSharp
{
    /// <summary>
    /// Holds no state: every member is static and works only on its parameters.
    /// </summary>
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
            // ResolveDelegate yields a pair: Item1 is the delegate's target as an F# option, where
            // null is F#'s None for a delegate with no target, and Item2 is the method to compile.
            var info = Licensing.PlatformInterop.ReflectionUtil.ResolveDelegate(kernelDel);
            var instance = info.Item1;
            var methodBase = info.Item2;

            // The arguments go in as an F# list and the target goes in separately, so the loaded
            // kernel is chosen for the same values that the launch will receive.
            var kernel = @this.GetOrLoad(methodBase, instance, ListModule.OfArray(arguments));
            // With no target, the arguments pass through unchanged, and deviceApply records which
            // of the two layouts the launcher received.
            var deviceApply = instance == null;
            // For example, an instance delegate on object o with arguments (a, b) gives [o, a, b],
            // and a static delegate gives [a, b]; Concat with ToArray builds a new array, so the
            // caller's array is not altered.
            var launchArguments = deviceApply ? arguments : new[] { instance.Value }.Concat(arguments).ToArray();

            return new KernelLauncher(kernel, deviceApply, launchArguments);
        }

        /// <summary>
        /// The compiled kernel of a delegate for these arguments, loaded on first use.
        /// </summary>
        [GpuManaged]
        public static Kernel GetKernel(this Gpu @this, Delegate kernelDel, params object[] arguments)
        {
            // Same resolve-and-load as GetKernelLauncher, but it returns the bare kernel, so
            // anyone launching it for an instance delegate has to put the target first, as
            // LaunchDelegate does.
            var info = Licensing.PlatformInterop.ReflectionUtil.ResolveDelegate(kernelDel);
            return @this.GetOrLoad(info.Item2, info.Item1, ListModule.OfArray(arguments));
        }

        /// <summary>
        /// Loads the kernel for the arguments and launches it; a kernel on an instance gets the
        /// instance as its first argument.
        /// </summary>
        internal static void LaunchDelegate(Gpu gpu, FSharpOption<Session> sessionOpt, Delegate kernelDel, LaunchParam lp, object[] arguments)
        {
            var info = Licensing.PlatformInterop.ReflectionUtil.ResolveDelegate(kernelDel);
            // The list is built once and serves both the loading step and, with the target
            // possibly consed on, the launch itself.
            var args = ListModule.OfArray(arguments);
            var kernel = gpu.GetOrLoad(info.Item2, info.Item1, args);
            // Cons puts the target first and keeps the argument order behind it, matching the
            // layout that GetKernelLauncher builds as an array.
            FSharpList<object> launchArgs = info.Item1 == null ? args : FSharpList<object>.Cons(info.Item1.Value, args);
            // sessionOpt is null (None) on the Gpu and Stream paths and Some on the Session path;
            // it is the only thing that differs between them here.
            kernel.LaunchRaw(sessionOpt, lp, launchArgs);
        }

        internal static void LaunchOnGpu(Gpu gpu, Delegate kernel, LaunchParam lp, object[] arguments)
        {
            // The Gpu path passes no session and leaves the launch parameters unchanged.
            LaunchDelegate(gpu, null, kernel, lp, arguments);
        }

        /// <summary>
        /// Overloads for zero to ten kernel parameters. The generic types only make the compiler
        /// check that each argument matches the delegate's parameter type; at runtime every
        /// argument is boxed into the object array.
        /// </summary>
        [GpuManaged]
        public static void Launch(this Gpu @this, Action kernel, LaunchParam lp)
        {
            // An empty array still goes through the loader, and an instance target may still be
            // put in front of it.
            LaunchOnGpu(@this, kernel, lp, new object[] {  });
        }

        [GpuManaged]
        public static void Launch<T1>(this Gpu @this, Action<T1> kernel, LaunchParam lp, T1 arg1)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1 });
        }

        [GpuManaged]
        public static void Launch<T1, T2>(this Gpu @this, Action<T1, T2> kernel, LaunchParam lp, T1 arg1, T2 arg2)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3>(this Gpu @this, Action<T1, T2, T3> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2, arg3 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4>(this Gpu @this, Action<T1, T2, T3, T4> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5>(this Gpu @this, Action<T1, T2, T3, T4, T5> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6>(this Gpu @this, Action<T1, T2, T3, T4, T5, T6> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7>(this Gpu @this, Action<T1, T2, T3, T4, T5, T6, T7> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8>(this Gpu @this, Action<T1, T2, T3, T4, T5, T6, T7, T8> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8, T9>(this Gpu @this, Action<T1, T2, T3, T4, T5, T6, T7, T8, T9> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9)
        {
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(this Gpu @this, Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9, T10 arg10)
        {
            // Ten is the most arguments these overloads take; a delegate with more parameters has
            // no overload here.
            LaunchOnGpu(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 });
        }
    }

    /// <summary>
    /// Launches on a stream: the launch parameters are rebound to this stream.
    /// </summary>
    [Serializable]
    [HostOnly]
    public static class StreamExtensions
    {
        internal static void LaunchOnStream(Stream stream, Delegate kernel, LaunchParam lp, object[] arguments)
        {
            // The Gpu comes from the stream itself, so kernel loading and the launch use the
            // stream's device, and no session is passed, as on the Gpu path.
            GpuExtensions.LaunchDelegate(stream.Gpu, null, kernel, lp.WithStream(stream), arguments);
        }

        /// <summary>
        /// These overloads mirror the Gpu ones one for one, differing only in the helper they call.
        /// </summary>
        [GpuManaged]
        public static void Launch(this Stream @this, Action kernel, LaunchParam lp)
        {
            LaunchOnStream(@this, kernel, lp, new object[] {  });
        }

        [GpuManaged]
        public static void Launch<T1>(this Stream @this, Action<T1> kernel, LaunchParam lp, T1 arg1)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1 });
        }

        [GpuManaged]
        public static void Launch<T1, T2>(this Stream @this, Action<T1, T2> kernel, LaunchParam lp, T1 arg1, T2 arg2)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3>(this Stream @this, Action<T1, T2, T3> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2, arg3 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4>(this Stream @this, Action<T1, T2, T3, T4> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5>(this Stream @this, Action<T1, T2, T3, T4, T5> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6>(this Stream @this, Action<T1, T2, T3, T4, T5, T6> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7>(this Stream @this, Action<T1, T2, T3, T4, T5, T6, T7> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8>(this Stream @this, Action<T1, T2, T3, T4, T5, T6, T7, T8> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8, T9>(this Stream @this, Action<T1, T2, T3, T4, T5, T6, T7, T8, T9> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(this Stream @this, Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9, T10 arg10)
        {
            LaunchOnStream(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 });
        }
    }

    /// <summary>
    /// Launches in a session: host arrays are marshaled through the session's memory tracker.
    /// </summary>
    [Serializable]
    [HostOnly]
    public static class SessionExtensions
    {
        internal static void LaunchInSession(Session session, Delegate kernel, LaunchParam lp, object[] arguments)
        {
            // The Gpu is taken from the session, and the launch parameters are passed unchanged,
            // unlike on the stream path.
            GpuExtensions.LaunchDelegate(session.Gpu, FSharpOption<Session>.Some(session), kernel, lp, arguments);
        }

        [GpuManaged]
        public static void Launch(this Session @this, Action kernel, LaunchParam lp)
        {
            // These overloads mirror the Gpu ones one for one; only the session argument differs.
            LaunchInSession(@this, kernel, lp, new object[] {  });
        }

        [GpuManaged]
        public static void Launch<T1>(this Session @this, Action<T1> kernel, LaunchParam lp, T1 arg1)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1 });
        }

        [GpuManaged]
        public static void Launch<T1, T2>(this Session @this, Action<T1, T2> kernel, LaunchParam lp, T1 arg1, T2 arg2)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3>(this Session @this, Action<T1, T2, T3> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2, arg3 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4>(this Session @this, Action<T1, T2, T3, T4> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5>(this Session @this, Action<T1, T2, T3, T4, T5> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6>(this Session @this, Action<T1, T2, T3, T4, T5, T6> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7>(this Session @this, Action<T1, T2, T3, T4, T5, T6, T7> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8>(this Session @this, Action<T1, T2, T3, T4, T5, T6, T7, T8> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8, T9>(this Session @this, Action<T1, T2, T3, T4, T5, T6, T7, T8, T9> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9 });
        }

        [GpuManaged]
        public static void Launch<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(this Session @this, Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> kernel, LaunchParam lp, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9, T10 arg10)
        {
            LaunchInSession(@this, kernel, lp, new object[] { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 });
        }
    }
}
