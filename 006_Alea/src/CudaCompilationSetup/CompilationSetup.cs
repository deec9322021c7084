/*
 * Sets up the compiler's shared singletons once: a static constructor installs a lazily created
 * PTX module builder, sets its guard value, and creates the template builder and the shared
 * builder registry.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Control;

namespace CudaCompilationSetup
{
    internal static class CompilationSetup
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly static Alea.CUDA.Compilation.TemplateBuilder TemplateBuilderInstance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int SetupFlag;

        /// <summary>
        /// The runtime runs this exactly once, before the first access to any static member of this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CompilationSetup()
        {
            Alea.CUDA.Compilation.PTXModuleBuilder.InstanceLazy = LazyExtensions.Create<Alea.CUDA.Compilation.PTXModuleBuilder>(new Alea.CUDA.Compilation.PTXModuleBuilderFactory());
            Alea.CUDA.Compilation.PTXModuleBuilder.InitGuard = 13;
            TemplateBuilderInstance = new Alea.CUDA.Compilation.TemplateBuilder();
            Alea.CUDA.Compilation.BuilderRegistry.Shared = new Alea.CUDA.Compilation.BuilderRegistry();
            Alea.CUDA.Compilation.BuilderRegistry.InitializedCount = 1;
        }
    }
}
