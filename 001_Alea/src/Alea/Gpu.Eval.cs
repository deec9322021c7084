/*
 * Runs work on this GPU by handing functions, actions and prepared closures to its context, which
 * evaluates them and returns their result. Synchronize and the print buffer size go through that
 * same context call. DefaultCompileOptions is the compiler's default options with this device's
 * architecture put in.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    partial class Gpu
    {
        public T Eval<T>(FSharpFunc<Unit, T> f)
        {
            return this.context.Eval<T>(f);
        }

        public A EvalFunc<A>(Func<A> f)
        {
            return this.context.EvalFunc<A>(f);
        }

        public void EvalAction(Action f)
        {
            this.context.EvalAction(f);
        }

        public void Synchronize()
        {
            // Synchronizing is a prepared closure evaluated by the context, like the calls in
            // Eval, rather than a direct call here.
            this.context.Eval(new Licensing.ClosureHelpers.SynchronizeCall());
        }

        public IntPtr PrintBufferSize
        {
            get { return this.context.Eval(new Licensing.ClosureHelpers.NativeIntThunk()); }
            // The getter and the setter each evaluate a closure in the context; the setter's
            // closure carries the new value.
            set { this.context.Eval(new Licensing.ClosureHelpers.SetCudaLimit(value)); }
        }

        public CompileOptions DefaultCompileOptions
        {
            get
            {
                var opts = Compiler.DefaultCompileOptions;
                // Every argument except the third and fourth comes from the compiler defaults. The
                // third is this device's architecture, so templates compiled with these options
                // target the device they are loaded on.
                return new CompileOptions(opts.ModuleNameValue, opts.AddressSizeValue, context.Device.lazyArch.Value, true,
                    opts.DiagnosticInfoValue, opts.LibDeviceModeValue, opts.LinkageGValue, opts.LinkageGenerateLineInfoValue, opts.LinkageOptValue,
                    opts.LinkageFTZValue, opts.LinkagePrecSqrtValue, opts.LinkagePrecDivValue, opts.LinkageFMAValue, opts.JITMaxRegistersValue, opts.JITCacheModeValue, opts.ExtensionsValue, opts.TargetGPUsValue);
            }
        }
    }
}
