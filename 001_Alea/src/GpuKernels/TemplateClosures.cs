/*
 * Holds F# closures that build Template<int> workflows around kernel definition. KernelLaunchFunc
 * and KernelInfoFunc each ask the compiler to define a kernel from a MethodInfo. They then bind
 * the resulting symbol to a continuation that discards it and returns a fixed integer constant.
 * The launch variant passes a captured instance and argument list, the info variant neither, and
 * each uses its own constant.
 */
namespace GpuKernels {
    internal static partial class TemplateClosures {
        [System.Serializable]
        internal class ReturnIntTemplateFunc: Microsoft.FSharp.Core.FSharpFunc<Alea.KernelSymbol, Alea.Template<int>> {
            internal ReturnIntTemplateFunc() {
            }
            public override Alea.Template<int> Invoke(Alea.KernelSymbol symbol) {
                return Alea.Compilation.gpumodule.Return<int>(IntConstants.ScanIntConstants(23374));
            }
        }
        [System.Serializable]
        internal partial class KernelLaunchFunc: Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Alea.Template<int>> {
            /// <summary>
            /// These are captured at construction and read on each Invoke, which calls DefineKernel
            /// afresh.
            /// </summary>
            public System.Reflection.MethodInfo kernelInfo;
            public Microsoft.FSharp.Core.FSharpOption<object> instanceOpt;
            public Microsoft.FSharp.Collections.FSharpList<object> argData;
            internal KernelLaunchFunc(System.Reflection.MethodInfo kernelInfo, Microsoft.FSharp.Core.FSharpOption<object> instanceOpt, Microsoft.FSharp.Collections.FSharpList<object> argData) {
                this.kernelInfo = kernelInfo;
                this.instanceOpt = instanceOpt;
                this.argData = argData;
            }
            /// <summary>
            /// Defines the kernel for the method, instance and arguments, then yields the constant.
            /// </summary>
            public override Alea.Template<int> Invoke(Microsoft.FSharp.Core.Unit unitVar) {
                // Bind runs the definition template first and feeds its KernelSymbol to the
                // continuation.
                return Alea.Compilation.gpumodule.Bind<Alea.KernelSymbol, int>(Alea.Compiler.DefineKernel(kernelInfo, instanceOpt, argData), new ReturnIntTemplateFunc());
            }
        }
        [System.Serializable]
        internal class ReturnIntTemplateAltFunc: Microsoft.FSharp.Core.FSharpFunc<Alea.KernelSymbol, Alea.Template<int>> {
            internal ReturnIntTemplateAltFunc() {
            }
            public override Alea.Template<int> Invoke(Alea.KernelSymbol symbol) {
                return Alea.Compilation.gpumodule.Return<int>(IntConstants.ScanIntConstants(23378));
            }
        }
        [System.Serializable]
        internal partial class KernelInfoFunc: Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Alea.Template<int>> {
            public System.Reflection.MethodInfo kernelInfo;
            internal KernelInfoFunc(System.Reflection.MethodInfo kernelInfo) {
                this.kernelInfo = kernelInfo;
            }
            public override Alea.Template<int> Invoke(Microsoft.FSharp.Core.Unit unitVar) {
                // A null option is F# None, so the kernel is defined with no instance and an empty
                // argument list.
                return Alea.Compilation.gpumodule.Bind<Alea.KernelSymbol, int>(Alea.Compiler.DefineKernel(kernelInfo, null, Microsoft.FSharp.Collections.FSharpList<object>.Empty), new ReturnIntTemplateAltFunc());
            }
        }
    }
}
