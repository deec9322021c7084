/*
 * Turns kernel, function and constant-data templates into IR modules, and links IR modules into
 * PTX modules, reporting failures as result values. The Define methods wrap a symbol factory or
 * builder in a Template. Compile opens an IRModuleBuildingContext for the given or default options
 * and hands the template to ModuleBuilderHelpers. Link checks the target architecture, settles the
 * link options and passes the module with its libraries to the PTX builder. Compile without
 * options reads the shared defaultOptions at call time, so a change through DefaultCompileOptions
 * applies to every later such call.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Alea.IL;
using Licensing;

namespace Alea
{
    [Serializable]
    [Sealed]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AbstractClass]
    public static partial class Compiler
    {
        internal static object sharedState;
        internal static FSharpOption<object> bitCodeTransform;
        internal static FSharpList<Tuple<string, object>> compileSettings;
        internal static CompileOptions defaultOptions;

        internal static int initState;

        /// <summary>
        /// The fields above, the default options among them, are set by the start-up of the
        /// module (ModuleBuilderHelpers).
        /// </summary>
        static Compiler()
        {
            // Reading this field makes the runtime initialise ModuleBuilderHelpers first, so its
            // start-up has set the fields above before any Compiler member reads them.
            _ = ModuleBuilderHelpers.initState;
        }

        public static void SetIRBitCodeTransform(object transform)
        {
            // Each call replaces the stored transform, and no member here resets it to None.
            bitCodeTransform = FSharpOption<object>.Some(transform);
        }

        #region Default Compile Options

        public static CompileOptions DefaultCompileOptions
        {
            get { return defaultOptions; }
            set
            {
                // Copies every option from the assigned value except bitness, which is always
                // taken from the running process. A value built for another bitness is therefore
                // stored with the current one.
                defaultOptions = new CompileOptions(
                    value.ModuleNameValue,
                    PlatformUtil.Instance.processBitness,
                    value.MinimalArchValue,
                    value.StickToMinimalArchFlag,
                    value.DiagnosticInfoValue,
                    value.LibDeviceModeValue,
                    value.LinkageGValue,
                    value.LinkageGenerateLineInfoValue,
                    value.LinkageOptValue,
                    value.LinkageFTZValue,
                    value.LinkagePrecSqrtValue,
                    value.LinkagePrecDivValue,
                    value.LinkageFMAValue,
                    value.JITMaxRegistersValue,
                    value.JITCacheModeValue,
                    value.ExtensionsValue,
                    value.TargetGPUsValue);
            }
        }

        #endregion

        #region Compile

        public static CompileResult<T> Compile<T>(Template<T> template)
        {
            // The default is read on each call, so an assignment to DefaultCompileOptions takes
            // effect from the next call onward.
            var options = defaultOptions;
            return Compiler.compile(template, options, null, null);
        }

        public static CompileResult<T> Compile<T>(Template<T> template, CompileOptions options)
        {
            return Compiler.compile(template, options, null, null);
        }

        /// <summary>
        /// A null cache is None, so the template is built; given bitcode is used as it is.
        /// </summary>
        public static CompileResult<T> Compile<T>(Template<T> template, CompileOptions options, byte[] bitcodeCache, ModuleInfo moduleInfoCache)
        {
            return Compiler.compile(template, options, bitcodeCache == null ? null : FSharpOption<byte[]>.Some(bitcodeCache), moduleInfoCache == null ? null : FSharpOption<ModuleInfo>.Some(moduleInfoCache));
        }

        /// <summary>
        /// Builds the template in a fresh module context; a build error becomes a failed result.
        /// </summary>
        internal static CompileResult<T> compile<T>(Template<T> template, CompileOptions options, FSharpOption<byte[]> bitcodeCache, FSharpOption<ModuleInfo> moduleInfoCache)
        {
            // The using block disposes the context once the build returns or throws, so every
            // compile gets a context of its own and none is shared between calls.
            using (var context = new IRModuleBuildingContext(options, bitcodeCache, moduleInfoCache, false))
            {
                return ModuleBuilderHelpers.CompileTemplateWithFallback(template, bitcodeCache, context, null);
            }
        }

        #endregion

        #region Link with checking of architecture

        public static LinkResult<T> Link<T>(IRModule<T> irm)
        {
            // With None as the architecture, LinkOptions.Create builds the link options from the
            // module's own compile options.
            return Compiler.link(irm, FSharpList<IRModule>.Empty, LinkOptions.Create(irm.compileOptions, null), null);
        }

        public static LinkResult<T> Link<T>(IRModule<T> irm, DeviceArch arch)
        {
            return Compiler.link(irm, FSharpList<IRModule>.Empty, LinkOptions.Create(irm.compileOptions, FSharpOption<DeviceArch>.Some(arch)), null);
        }

        public static LinkResult<T> Link<T>(IRModule<T> irm, LinkOptions options)
        {
            // Architectures compare by number only. A module whose minimal arch is numbered 35,
            // linked for a target numbered 30, throws here; a target numbered 35 or higher goes
            // on.
            if (options.targetArch.number < irm.compileOptions.MinimalArchValue.number)
            {
                throw new Exception(
                    String.Format("Compiled for {0}, cannot use on {1}.",
                        irm.compileOptions.MinimalArchValue,
                        options.targetArch));
            }

            var irm2 = irm;
            var libraries = FSharpList<IRModule>.Empty;
            // For a module pinned to its minimal arch, a new LinkOptions keeps every requested
            // setting but replaces the target. A target numbered 52 with minimal arch 35 is linked
            // for 35; otherwise the options pass through unchanged.
            var options2 = irm.compileOptions.StickToMinimalArchFlag
                ? new LinkOptions(options.debugInfo, options.lineInfo, options.optLevel, irm.compileOptions.MinimalArchValue, options.flushToZero, options.preciseSqrt, options.preciseDiv, options.fusedMulAdd)
                : options;

            return Compiler.link(irm2, libraries, options2, null);
        }

        public static LinkResult<T> Link<T>(IRModule<T> irm, FSharpList<IRModule> libraries)
        {
            return Compiler.link(irm, libraries, LinkOptions.Create(irm.compileOptions, null), null);
        }

        public static LinkResult<T> Link<T>(IRModule<T> irm, FSharpList<IRModule> libraries, DeviceArch arch)
        {
            return Compiler.link(irm, libraries, LinkOptions.Create(irm.compileOptions, FSharpOption<DeviceArch>.Some(arch)), null);
        }

        public static LinkResult<T> Link<T>(IRModule<T> irm, FSharpList<IRModule> libraries, LinkOptions options)
        {    
            // Same check and arch pinning as the overload without libraries; the libraries are
            // passed on as given.
            if (options.targetArch.number < irm.compileOptions.MinimalArchValue.number)
            {
                throw new Exception(
                    String.Format("Compiled for {0}, cannot use on {1}.",
                        irm.compileOptions.MinimalArchValue,
                        options.targetArch));
            }

            var irm2 = irm;
            var libraries2 = libraries;
            var options2 = irm.compileOptions.StickToMinimalArchFlag
                ? new LinkOptions(options.debugInfo, options.lineInfo, options.optLevel, irm.compileOptions.MinimalArchValue, options.flushToZero, options.preciseSqrt, options.preciseDiv, options.fusedMulAdd)
                : options;

            return Compiler.link(irm2, libraries2, options2, null);
        }

        public static LinkResult<T> Link<T>(IRModule<T> irm, FSharpList<IRModule> libraries, LinkOptions options, byte[] bitcodeCache)
        {
            // The byte array goes to link as already linked PTX, so nothing is built, and the
            // options only end up inside the resulting PTXModule.
            return Compiler.link(irm, libraries, options, bitcodeCache == null ? null : FSharpOption<byte[]>.Some(bitcodeCache));
        }

        /// <summary>
        /// Links the module with its libraries into PTX, unless linked PTX is given as the cache.
        /// A failing link, or an exception on the way, becomes a failed result.
        /// </summary>
        internal static LinkResult<T> link<T>(IRModule<T> irm, FSharpList<IRModule> libraries, LinkOptions options, FSharpOption<byte[]> bitcodeCache)
        {
            try
            {
                byte[] ptx;
                string log;
                if (bitcodeCache != null)
                {
                    ptx = bitcodeCache.Value;
                    log = "";
                }
                else
                {
                    // The module is put at the head of the list, ahead of its libraries, before
                    // building.
                    var built = PTXModuleBuilder.Instance.Build(FSharpList<IRModule>.Cons(irm, libraries), options);
                    // A Fail result returns its error as a failure. Any other result is cast to
                    // Success, and if that cast threw, the catch below would turn it into a
                    // failure as well.
                    var failed = built as PTXModuleBuildingResult.Fail;
                    if (failed != null) return LinkResult<T>.NewFailure(failed.item);
                    var success = (PTXModuleBuildingResult.Success)built;
                    ptx = success.item1;
                    log = success.item2;
                }
                var ptxm = new PTXModule<T>(irm, options, ptx);
                // The event and the optional dump run for cached and freshly built PTX alike,
                // before the result is returned.
                Events.Instance.RaisePTXCode(ptx);
                if (Settings.Instance.Diagnostics.DumpPTX) ptxm.Dump();
                return LinkResult<T>.NewSuccess(ptxm, log);
            }
            catch (Exception exn)
            {
                // This also catches exceptions from PTX event handlers or from the dump, so a PTX
                // that built correctly can still come back as a failure.
                return LinkResult<T>.NewFailure(LinkError.NewException(exn));
            }
        }

        #endregion

        #region Kernel/Function definition

        /// <summary>
        /// Kernel and function definitions only wrap a factory or builder in a Template. Compile
        /// later passes that template to ModuleBuilderHelpers.CompileTemplateWithFallback.
        /// </summary>
        public static Template<KernelSymbol> DefineKernel(MethodInfo kernelMethodInfo, FSharpOption<object> instanceOpt, FSharpList<object> arguments)
        {
            return DefineKernelFromMethod(kernelMethodInfo, instanceOpt, arguments);
        }

        public static Template<KernelSymbol<T>> DefineKernel<T>(Microsoft.FSharp.Quotations.FSharpExpr<T> functionExpr)
        {
            return DefineKernelFromExpr(functionExpr);
        }

        public static Template<FunctionSymbol<T>> DefineFunction<T>(Microsoft.FSharp.Quotations.FSharpExpr<T> functionExpr)
        {
            // Passes None, so no inlining choice is given; the overload below passes the caller's
            // flag as Some.
            return DefineFunctionCore(functionExpr, FSharpOption<bool>.None);
        }

        public static Template<FunctionSymbol<T>> DefineFunction<T>(Microsoft.FSharp.Quotations.FSharpExpr<T> functionExpr, bool inlining)
        {
            return DefineFunctionCore(functionExpr, FSharpOption<bool>.Some(inlining));
        }

        internal static Template<KernelSymbol> DefineKernelFromMethod(MethodInfo kernelMethodInfo, FSharpOption<object> instanceOpt, FSharpList<object> arguments)
        {
            return new Template<KernelSymbol>(new ModuleBuilderHelpers.KernelSymbolFactory(kernelMethodInfo, instanceOpt, arguments));
        }

        internal static Template<KernelSymbol<T>> DefineKernelFromExpr<T>(Microsoft.FSharp.Quotations.FSharpExpr<T> functionExpr)
        {
            return new Template<KernelSymbol<T>>(new ModuleBuilderHelpers.KernelSymbolBuilder<T>(functionExpr));
        }

        internal static Template<FunctionSymbol<T>> DefineFunctionCore<T>(Microsoft.FSharp.Quotations.FSharpExpr<T> functionExpr, FSharpOption<bool> inlining)
        {
            return new Template<FunctionSymbol<T>>(new ModuleBuilderHelpers.FunctionSymbolBuilder<T>(functionExpr, inlining));
        }

        #endregion

        #region Variable/Array definition

        public static Template<GlobalArraySymbol<T>> DefineConstantArray<T>(int length) 
        { 
            // The length goes to the factory as given, with no range check made here.
            return new Template<GlobalArraySymbol<T>>(new ModuleBuilderHelpers.GlobalArraySymbolFactory<T>(length));
        }

        public static Template<GlobalVariableSymbol<T>> DefineConstantVariable<T>() 
        { 
            return new Template<GlobalVariableSymbol<T>>(new ModuleBuilderHelpers.GlobalVariableSymbolFactory<T>());
        }

        public static Template<GlobalVariableSymbol<T>> DefineConstantVariable<T>(T initValue) 
        { 
            // Unlike the overload above, this factory carries the initial value for the variable.
            return new Template<GlobalVariableSymbol<T>>(new ModuleBuilderHelpers.InitializedGlobalVariableFactory<T>(initValue));
        }

        #endregion
    }
}
