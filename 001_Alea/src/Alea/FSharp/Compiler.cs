/*
 * Wraps kernel definition, compile, link and load for F# callers. makeKernel wraps the kernel
 * definition in a delayed template, so nothing happens until the template is run. When it runs, it
 * yields an entry that applies the loaded program to the kernel symbol and returns that pairing's
 * Launch. The load functions pass the template straight to the GPU unless diagnostics tracing is
 * on. With tracing on, they first compile the template and link it explicitly for the device's
 * architecture, then load the linked PTX module. A failed compile or link becomes a plain
 * Exception.
 */
using System;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.FSharp
{
    /// <summary>
    /// A kernel made from a quotation: the template that compiles it into a launch function.
    /// </summary>
    [Serializable]
    public class KernelDef<T>
    {
        /// <summary>
        /// The GPU and Stream Launch extensions read this template to obtain the launch entry.
        /// </summary>
        internal Template<Entry<FSharpFunc<LaunchParam, T>>> template;

        public KernelDef(Template<Entry<FSharpFunc<LaunchParam, T>>> template)
        {
            this.template = template;
        }
    }

    public static class Compiler
    {
        /// <summary>
        /// Delay defers DefineKernel until the template is evaluated. The entry function then binds
        /// the resulting kernel symbol to whichever program is loaded.
        /// </summary>
        public static KernelDef<T> makeKernel<T>(FSharpExpr<T> kernel)
        {
            return new KernelDef<T>(Compilation.gpumodule.Delay(
                FuncConvert.ToFSharpFunc<Unit, Template<Entry<FSharpFunc<LaunchParam, T>>>>(_ =>
                    Compilation.gpumodule.Bind(Alea.Compiler.DefineKernel(kernel),
                        FuncConvert.ToFSharpFunc<KernelSymbol<T>, Template<Entry<FSharpFunc<LaunchParam, T>>>>(gpuKernel =>
                            Compilation.gpumodule.Return(new Entry<FSharpFunc<LaunchParam, T>>(
                                FuncConvert.ToFSharpFunc<Program, FSharpFunc<LaunchParam, T>>(program =>
                                    ProgramExtensions.Apply<T>(program, gpuKernel).Launch))))))));
        }

        public static IRModule<T> compileWithOptions<T>(CompileOptions options, Template<T> template)
        {
            // Options are passed through, and the two trailing arguments are given as null.
            CompileResult<T> result = Alea.Compiler.Compile<T>(template, options, null, null);
            if (result.IsSuccess)
            {
                return result.IRModule;
            }
            // Only the success flag is checked, so the exception carries no detail of why
            // compilation failed.
            throw new Exception("Compile Failed.");
        }

        public static IRModule<T> compile<T>(Template<T> template)
        {
            CompileResult<T> result = Alea.Compiler.Compile<T>(template);
            if (result.IsSuccess)
            {
                return result.IRModule;
            }
            throw new Exception("Compile Failed.");
        }

        public static PTXModule<T> linkWithLibrariesAndArch<T>(FSharpList<IRModule> libraries, DeviceArch arch, IRModule<T> irm)
        {
            // Links against the given libraries for the given architecture. An empty library list
            // links only the module itself.
            LinkResult<T> result = Alea.Compiler.Link<T>(irm, libraries, arch);
            if (result.IsSuccess)
            {
                return result.PTXModule;
            }
            throw new Exception("Link failed.");
        }

        /// <summary>
        /// The trace-off path lets the GPU compile and link internally. The trace-on path runs each
        /// stage here, so each stage can be observed on its own.
        /// </summary>
        public static Program<T> load<T>(Gpu gpu, Template<Entry<T>> template)
        {
            if (!Settings.Instance.Diagnostics.Trace)
            {
                return gpu.LoadProgram<T>(template);
            }
            // Reading lazyArch.Value forces the device architecture to be determined before
            // linking. No extra libraries are passed.
            return gpu.LoadProgram<T>(linkWithLibrariesAndArch<Entry<T>>(FSharpList<IRModule>.Empty,
                                                                       gpu.Device.lazyArch.Value,
                                                                       compile<Entry<T>>(template)));
        }

        public static Program<T> loadWithOptions<T>(CompileOptions options, Gpu gpu, Template<Entry<T>> template)
        {
            if (!Settings.Instance.Diagnostics.Trace)
            {
                return gpu.LoadProgram<T>(template, options);
            }
            // The same options go to compile, and the library list is empty, as in load.
            return gpu.LoadProgram<T>(linkWithLibrariesAndArch<Entry<T>>(FSharpList<IRModule>.Empty,
                                                                       gpu.Device.lazyArch.Value,
                                                                       compileWithOptions<Entry<T>>(options, template)));
        }

        public static Program<T> loadWithLibraries<T>(FSharpList<IRModule> libraries, Gpu gpu, Template<Entry<T>> template)
        {
            if (!Settings.Instance.Diagnostics.Trace)
            {
                return gpu.LoadProgram<T>(template, libraries);
            }
            // The libraries are used at link time, and compilation uses default options.
            return gpu.LoadProgram<T>(linkWithLibrariesAndArch<Entry<T>>(libraries,
                                                                       gpu.Device.lazyArch.Value,
                                                                       compile<Entry<T>>(template)));
        }

        public static Program<T> loadWithOptionsAndLibraries<T>(CompileOptions options, FSharpList<IRModule> libraries, Gpu gpu, Template<Entry<T>> template)
        {
            if (!Settings.Instance.Diagnostics.Trace)
            {
                return gpu.LoadProgram<T>(template, options, libraries);
            }
            // This path combines both: the options go to compile and the libraries go to link.
            return gpu.LoadProgram<T>(linkWithLibrariesAndArch<Entry<T>>(libraries,
                                                                       gpu.Device.lazyArch.Value,
                                                                       compileWithOptions<Entry<T>>(options, template)));
        }
    }
}
