namespace Alea
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Collections;
    using Licensing;

    /// <summary>
    /// The PTXModuleBuilder class takes IR and links in libdevice (if the
    /// IR has calls to libdevice), and converts the LLVM IR to PTX using
    /// the device architecture major and minor version number passed in
    /// as parameters.
    /// </summary>
    [Serializable]
    public sealed partial class PTXModuleBuilder
    {
        internal Lazy<FSharpMailboxProcessor<Tuple<FSharpList<IRModule>, LinkOptions, FSharpAsyncReplyChannel<PTXModuleBuildingResult>>>> agent;
        /// <summary>
        /// Lazy gives one shared builder, created on the first access to Instance.
        /// </summary>
        internal static Lazy<PTXModuleBuilder> InstanceLazy = new Lazy<PTXModuleBuilder>();

        internal static int InitCheck;

        /// <summary>
        /// The link agent is started on the first build that goes through it.
        /// </summary>
        public PTXModuleBuilder()
        {
            this.agent = LazyExtensions.Create(new ModuleBuilderHelpers.StartMailboxProcessor(this));
        }

        /// <summary>
        /// PTXModuleBuilder 
        /// </summary>
        public static PTXModuleBuilder Instance
        {
            get { return InstanceLazy.Value; }
        }

        /// <summary>
        /// Converts LLVM-IR to PTX IR for a device architecture (targeted based on the major and minor numbers passed in)
        /// based on the link options passed.
        /// </summary>
        /// <param name="irms">LLVM IR modules.</param>
        /// <param name="options">The link options, used to describe what should be included in the PTX (libdevice, and what cuda math function names should be used)</param>
        /// <returns>PTX target code.</returns>
        public PTXModuleBuildingResult Build(FSharpList<IRModule> irms, LinkOptions options)
        {
            // Only macOS and Linux call BuildModule directly on the caller's thread, with no
            // queueing.
            switch (PlatformUtil.Instance.operatingSystem.Tag)
            {
                case 1:
                case 2:
                    {
                        return BuildModule(irms, options);
                    }
            }
            // On other systems every build goes through one mailbox agent, so requests are handled
            // one at a time in arrival order and the caller blocks until the reply arrives; the
            // null argument means no timeout is set.
            return agent.Value.PostAndReply<PTXModuleBuildingResult>(new ModuleBuilderHelpers.MakeRequestTuple(irms, options), null);
        }

        /// <summary>
        /// Adds one module's bitcode to an NVVM program; the bytes stay pinned for the call.
        /// </summary>
        internal void c2cf8986711a4f66cbc9ffe2a50f303c4(IntPtr program, byte[] bitcode, Unit unit)
        {
            var pin = GCHandle.Alloc(bitcode, GCHandleType.Pinned);
            try
            {
                NVVMInterop.nvvmSafeCall(NVVMInterop.AttachSource.Value.Invoke(program, pin.AddrOfPinnedObject(), (IntPtr)bitcode.Length, null));
            }
            finally
            {
                pin.Free();
            }
        }

        /// <summary>
        /// Links the modules with NVVM: libdevice first when a module calls into it, then every
        /// module, then the program is verified and compiled with the link options. A failed
        /// compile gives Fail with the program log; otherwise the PTX bytes and the log.
        /// </summary>
        internal PTXModuleBuildingResult BuildModule(FSharpList<IRModule> irms, LinkOptions options)
        {
            IntPtr programRef = Marshal.AllocHGlobal(IntPtr.Size);
            try
            {
                NVVMInterop.nvvmSafeCall(NVVMInterop.CreateHandle.Value.Invoke(programRef));
                IntPtr program = Marshal.ReadIntPtr(programRef);
                try
                {
                    if (ListModule.Exists(new ModuleBuilderHelpers.FilterGpsModules(), irms))
                        this.c2cf8986711a4f66cbc9ffe2a50f303c4(program, GetLibDevice(options.targetArch), null);
                    ListModule.Iterate(new ModuleBuilderHelpers.LoadBitcodeIntoProgram(this, program), irms);
                    SetNvvmOption(program);
                    string[] optionStrings = options.OptionStrings;
                    IntPtr[] optionPtrs = new IntPtr[optionStrings.Length];
                    for (int i = 0; i < optionStrings.Length; i++) optionPtrs[i] = Marshal.StringToHGlobalAnsi(optionStrings[i]);
                    var optionsPin = GCHandle.Alloc(optionPtrs, GCHandleType.Pinned);
                    NVVMInterop.__nvvmResult__ result;
                    try
                    {
                        result = NVVMInterop.RunWithOptions.Value.Invoke(program, optionStrings.Length, optionsPin.AddrOfPinnedObject());
                    }
                    finally
                    {
                        optionsPin.Free();
                        foreach (var ptr in optionPtrs) Marshal.FreeHGlobal(ptr);
                    }
                    string log = ReadLog(program);
                    if (result != NVVMInterop.__nvvmResult__.NVVM_SUCCESS)
                        return PTXModuleBuildingResult.NewFail(LinkError.NewError(result, log, string.Join(" ", optionStrings)));
                    IntPtr sizeRef = Marshal.AllocHGlobal(IntPtr.Size);
                    byte[] ptx;
                    try
                    {
                        NVVMInterop.nvvmSafeCall(NVVMInterop.ReadSize.Value.Invoke(program, sizeRef));
                        ptx = new byte[(long)Marshal.ReadIntPtr(sizeRef)];
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(sizeRef);
                    }
                    var ptxPin = GCHandle.Alloc(ptx, GCHandleType.Pinned);
                    try
                    {
                        NVVMInterop.nvvmSafeCall(NVVMInterop.ReadBuffer.Value.Invoke(program, ptxPin.AddrOfPinnedObject()));
                    }
                    finally
                    {
                        ptxPin.Free();
                    }
                    return PTXModuleBuildingResult.NewSuccess(ptx, log);
                }
                finally
                {
                    NVVMInterop.ReleaseHandle.Value.Invoke(programRef);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(programRef);
            }
        }

        internal static string ReadLog(IntPtr program)
        {
            IntPtr sizeRef = Marshal.AllocHGlobal(IntPtr.Size);
            try
            {
                NVVMInterop.nvvmSafeCall(NVVMInterop.ReadLength.Value.Invoke(program, sizeRef));
                var log = new StringBuilder((int)(long)Marshal.ReadIntPtr(sizeRef));
                NVVMInterop.nvvmSafeCall(NVVMInterop.ReadLog.Value.Invoke(program, log));
                return log.ToString();
            }
            finally
            {
                Marshal.FreeHGlobal(sizeRef);
            }
        }

        /// <summary>
        /// Obtain LibDevice bytes associated to the provided arch object.
        /// </summary>
        /// <param name="arch">The device architecture (major and minor version numbers targeted).</param>
        /// <returns>LibDevice bytes</returns>
        internal byte[] GetLibDevice(DeviceArch arch)
        {
            // The libdevice bytes depend only on the major and minor numbers of the architecture.
            return InteropUtil.Instance.LibDevice(arch.major, arch.minor);
        }

        /// <summary>
        /// Verifies the program with the configured NVVM options.
        /// </summary>
        /// <param name="program">The NVVM program handle.</param>
        internal void SetNvvmOption(IntPtr program)
        {
            // Both the option pointer and the option count come from fixed offsets in the embedded
            // data; these two reads have to stay paired with each other.
            var options = (IntPtr)EmbeddedData.ReadInt64(8976);
            // nvvmSafeCall checks the status returned by the verification call.
            NVVMInterop.nvvmSafeCall(NVVMInterop.VerifyWithOptions.Value.Invoke(program, EmbeddedData.ReadInt32(8984), options));
        }
    }

    /// <summary>
    /// TemplateExtensions
    /// </summary>
    [Serializable]
    public static class TemplateExtensions
    {
        public static Template<R> Select<T, R>(this Template<T> @this, Func<T, R> selector)
        {
            // Select lets a template be used in a LINQ query: the selector maps the value that the
            // template produces.
            return new Template<R>(new ModuleBuilderHelpers.SelectTemplateResult<R, T>(@this, selector));
        }

        /// <summary>
        /// SelectMany supports chained "from" clauses: valueSelector picks the next template, and
        /// resultSelector joins the two values.
        /// </summary>
        public static Template<R> SelectMany<T, V, R>(this Template<T> @this, Func<T, Template<V>> valueSelector, Func<T, V, R> resultSelector)
        {
            return new Template<R>(new ModuleBuilderHelpers.SelectManyTemplate<R, T, V>(@this, valueSelector, resultSelector));
        }
    }

    /// <summary>
    /// This is the builder for F#'s computation-expression syntax; each method only wraps its
    /// arguments in a template node.
    /// </summary>
    [Serializable]
    public class TemplateBuilder
    {
        public Template<B> Bind<A, B>(Template<A> x, FSharpFunc<A, Template<B>> res)
        {
            return new Template<B>(new ModuleBuilderHelpers.BindTemplate<B, A>(x, res));
        }

        public Template<A> Return<A>(A x)
        {
            return new Template<A>(new ModuleBuilderHelpers.ReturnTemplate<A>(x));
        }

        public Template<Unit> Zero()
        {
            return new Template<Unit>(new ModuleBuilderHelpers.ZeroTemplate());
        }

        /// <summary>
        /// Each element's body produces a Unit template.
        /// </summary>
        public Template<Unit> For<A>(IEnumerable<A> elements, FSharpFunc<A, Template<Unit>> forBody)
        {
            return new Template<Unit>(new ModuleBuilderHelpers.ForEachTemplate<A>(elements, forBody));
        }

        /// <summary>
        /// Combine runs partOne only for its effect and keeps the result of partTwo.
        /// </summary>
        public Template<A> Combine<A>(Template<Unit> partOne, Template<A> partTwo)
        {
            return new Template<A>(new ModuleBuilderHelpers.SequenceTemplate<A>(partOne, partTwo));
        }

        public Template<A> Delay<A>(FSharpFunc<Unit, Template<A>> restOfComputation)
        {
            return new Template<A>(new ModuleBuilderHelpers.DelayTemplate<A>(restOfComputation));
        }

        /// <summary>
        /// A is constrained to IDisposable so that the resource can be disposed.
        /// </summary>
        public Template<B> Using<A, B>(A x, FSharpFunc<A, Template<B>> res)
        where A : IDisposable
        {
            return new Template<B>(new ModuleBuilderHelpers.UsingTemplate<B, A>(x, res));
        }
    }
}
