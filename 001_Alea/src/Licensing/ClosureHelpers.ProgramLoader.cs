/*
 * Holds the small F# closure classes used by licence reporting and filtering, by kernel lookup and
 * by GPU program loading. Each class stores what it captures in fields at construction and does
 * its work in Invoke. The curried wrappers, such as FormatArgumentBinder, FormatBinder,
 * LicenseInfoFormatter and StringMapper, apply one argument to an inner function and wrap the
 * partial result in the next layer, until the last layer returns the final value. ProgramLoader
 * JIT-loads a module's PTX through the CUDA driver and builds a Program from the resulting handle.
 * KernelCompiler uses that loading path to compile a kernel on demand and register its entities
 * before looking the kernel up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Alea;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Reflection;

namespace Licensing
{
    internal static partial class ClosureHelpers
    {
        internal partial class EntryAdder : FSharpFunc<LicenseCore.ProxyLicense, Unit>
        {
            /// <summary>
            /// Builds one report line for a proxy licence and appends it to the messages list: a
            /// possibly shortened activation token, the licence info and a status message,
            /// formatted in that order.
            /// </summary>
            public override Unit Invoke(LicenseCore.ProxyLicense license)
            {
                string a;
                string b = license.ActivationToken;
                string e;
                // The length threshold, the slice start and the slice length all come from
                // EmbeddedData. A token shorter than the threshold is used whole, and a longer one
                // is replaced by the slice.
                if (b.Length < EmbeddedData.ReadInt32(48503))
                {
                    e = b;
                }
                else
                {
                    e = b.Substring(EmbeddedData.ReadInt32(48507),
                        EmbeddedData.ReadInt32(48511));
                }

                a = e;
                LicenseCore.LicenseInfo c = license.Info;
                // The status text is built from the licence's State2, with null as the second
                // argument.
                b = LicenseCore.BuildStatusMessage(license.State2, null);
                List<string> f = messages;
                // The printf format read from the string pool takes a string, a LicenseInfo and a
                // string, in that order. ReturnInput is the continuation that receives the
                // finished text.
                FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>
                    d =
                        PrintfModule
                            .PrintFormatToStringThen<string,
                                FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>
                            >(new ReturnInput(),
                                new PrintfFormat
                                    <FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>,
                                        Unit, string, string,
                                        Tuple<string, LicenseCore.LicenseInfo, string>>(
                                    StringPool.ReadString(44802)));

                // InvokeFast applies the three curried arguments in one call. Their order (token,
                // info, status) must match the format's argument tuple, or the call will not
                // type-check.
                f.Add(FSharpFunc<string, LicenseCore.LicenseInfo>.InvokeFast(
                    new CurriedLicenseStringFunc(d), a, c, b));
                // F# represents the Unit value as null, so returning null is the normal "no
                // result" here.
                return null;
            }
        }

        /// <summary>
        /// Identity function on strings: Invoke returns its argument unchanged.
        /// </summary>
        [Serializable]
        internal class StringIdentity : FSharpFunc<string, string>
        {
            internal StringIdentity()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Last layer of the curried formatter chain. It forwards the final string argument to the
        /// inner function and returns that function's result.
        /// </summary>
        [Serializable]
        internal class StringMapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerMapper;

            internal StringMapper(FSharpFunc<string, string> innerMapper)
            {
                InnerMapper = innerMapper;
            }

            public override string Invoke(string arg40)
            {
                return InnerMapper.Invoke(arg40);
            }
        }

        /// <summary>
        /// Applies the LicenseInfo argument to the inner formatter and wraps the remaining
        /// string-to-string function in a StringMapper.
        /// </summary>
        [Serializable]
        internal class LicenseInfoFormatter : FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>> InnerFormatter;

            internal LicenseInfoFormatter(
                FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>> innerFormatter)
            {
                InnerFormatter = innerFormatter;
            }

            public override FSharpFunc<string, string> Invoke(LicenseCore.LicenseInfo arg30)
            {
                FSharpFunc<string, string> a = InnerFormatter.Invoke(arg30);
                return new StringMapper(a);
            }
        }

        /// <summary>
        /// Applies the first string argument and wraps the resulting LicenseInfo-taking function in
        /// a LicenseInfoFormatter. A call with (s1, info, s2) therefore passes through three
        /// wrapper layers before producing text.
        /// </summary>
        [Serializable]
        internal class FormatBinder : FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>> FormatBinder2;

            internal FormatBinder(
                FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>
                    innerBinder)
            {
                FormatBinder2 = innerBinder;
            }

            public override FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>> Invoke(string arg20)
            {
                FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>> a = FormatBinder2.Invoke(arg20);
                return new LicenseInfoFormatter(a);
            }
        }

        /// <summary>
        /// Adds one more leading string argument on top of FormatBinder, giving a four-argument
        /// curried chain: string, string, LicenseInfo, string.
        /// </summary>
        [Serializable]
        internal class FormatArgumentBinder : FSharpFunc<string,
            FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string,
                    FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>>
                OuterBinder;

            internal FormatArgumentBinder(
                FSharpFunc<string,
                        FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>>
                    outerBinder)
            {
                OuterBinder = outerBinder;
            }

            public override FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>>
                Invoke(string arg10)
            {
                FSharpFunc<string, FSharpFunc<LicenseCore.LicenseInfo, FSharpFunc<string, string>>> a =
                    OuterBinder.Invoke(arg10);
                return new FormatBinder(a);
            }
        }

        [Serializable]
        internal partial class EntryAdderAlt : FSharpFunc<LicenseCore.ProxyLicense, Unit>
        {
            /// <summary>
            /// The list that receives report lines. It is shared with the caller, so lines added
            /// here are visible through the caller's list.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public List<string> messages;

            internal EntryAdderAlt(List<string> messageList)
            {
                messages = messageList;
            }

            /// <summary>
            /// Adds the same report line as EntryAdder, for the entries loaded from files.
            /// </summary>
            public override Unit Invoke(LicenseCore.ProxyLicense license)
            {
                // A new EntryAdder is built for each call around the same list, so every licence
                // processed adds one line to that shared list.
                return new EntryAdder(messages).Invoke(license);
            }
        }

        /// <summary>
        /// Raises an exception through F#'s failwith, using the given message. The Unit return type
        /// only fits the closure's signature, because FailWith does not return normally.
        /// </summary>
        [Serializable]
        internal class FailWithMessage : FSharpFunc<string, Unit>
        {
            internal FailWithMessage()
            {
            }

            public override Unit Invoke(string message)
            {
                return Operators.FailWith<Unit>(message);
            }
        }

        /// <summary>
        /// Predicate that is true only when the given GPU type equals the captured gpuType.
        /// </summary>
        [Serializable]
        internal class GpuTypeMatcher : FSharpFunc<TargetGPU, bool>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public TargetGPU gpuType;

            internal GpuTypeMatcher(TargetGPU targetGpu)
            {
                gpuType = targetGpu;
            }

            public override bool Invoke(TargetGPU y)
            {
                return gpuType == y;
            }
        }

        [Serializable]
        internal class InvalidStatusFilter : FSharpFunc<LicenseCore.LicenseEntry, bool>
        {
            internal InvalidStatusFilter()
            {
            }

            /// <summary>
            /// Turns "status is Invalid" into 1 or 0 and compares it with a value read from
            /// EmbeddedData. That value therefore decides whether the filter keeps Invalid entries
            /// or all other entries.
            /// </summary>
            public override bool Invoke(LicenseCore.LicenseEntry entry)
            {
                return (entry.Status is LicenseCore.LicenseStatusEx.Invalid ? 1 : 0) ==
                       EmbeddedData.ReadInt32(48539);
            }
        }

        [Serializable]
        internal partial class ProxyDeviceMatcher : FSharpFunc<LicenseCore.ProxyLicense, bool>
        {
            /// <summary>
            /// The four fields are passed unchanged into LicenseDeviceMatcher and ProxyGpuValidator
            /// each time Invoke runs.
            /// </summary>
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public int defaultDeviceId;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public TargetGPU gpuType;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public int deviceId;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public int cudaCores;

            internal ProxyDeviceMatcher(int defaultDevice, TargetGPU targetGpu,
                int device, int coreCount)
            {
                defaultDeviceId = defaultDevice;
                gpuType = targetGpu;
                deviceId = device;
                cudaCores = coreCount;
            }

            /// <summary>
            /// The licence covers the device type, and its device constraint admits the device.
            /// </summary>
            public override bool Invoke(LicenseCore.ProxyLicense license)
            {
                // A new validator is built for every licence checked. The captured gpuType decides
                // the type check, and the matcher built from the three device values decides the
                // device check.
                return new LicenseCore.ProxyGpuValidator(gpuType, new LicenseCore.LicenseDeviceMatcher(defaultDeviceId, deviceId, cudaCores)).Invoke(license);
            }
        }

        /// <summary>
        /// Entry-level version of ProxyDeviceMatcher. It passes the same four captured values to a
        /// ProxyDeviceMatcher run through the entry's UseLicenseChecked.
        /// </summary>
        [Serializable]
        internal class LicenseEntryDeviceMatcher : FSharpFunc<LicenseCore.LicenseEntry, bool>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public int defaultDeviceId;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public TargetGPU gpuType;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public int deviceId;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public int cudaCores;

            internal LicenseEntryDeviceMatcher(int defaultDevice, TargetGPU targetGpu,
                int device, int coreCount)
            {
                defaultDeviceId = defaultDevice;
                gpuType = targetGpu;
                deviceId = device;
                cudaCores = coreCount;
            }

            public override bool Invoke(LicenseCore.LicenseEntry entry)
            {
                // UseLicenseChecked applies the matcher to the entry's licence and returns its
                // bool result.
                return entry.UseLicenseChecked<bool>(new ProxyDeviceMatcher(defaultDeviceId, gpuType, deviceId, cudaCores));
            }
        }

        /// <summary>
        /// Throws a plain Exception carrying the message. The Unit return type is never actually
        /// produced.
        /// </summary>
        [Serializable]
        internal class ThrowMessage : FSharpFunc<string, Unit>
        {
            internal ThrowMessage()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Last layer of a two-argument DeviceArch action. It forwards the second architecture to
        /// the inner action.
        /// </summary>
        [Serializable]
        internal class DeviceArchAction : FSharpFunc<DeviceArch, Unit>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<DeviceArch, Unit> InnerAction;

            internal DeviceArchAction(FSharpFunc<DeviceArch, Unit> innerAction)
            {
                InnerAction = innerAction;
            }

            public override Unit Invoke(DeviceArch arg20)
            {
                return InnerAction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Applies the first DeviceArch and wraps the resulting one-argument action in a
        /// DeviceArchAction.
        /// </summary>
        [Serializable]
        internal class DeviceArchActionFactory : FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>> OuterAction;

            internal DeviceArchActionFactory(FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>> outerAction)
            {
                OuterAction = outerAction;
            }

            public override FSharpFunc<DeviceArch, Unit> Invoke(DeviceArch arg10)
            {
                FSharpFunc<DeviceArch, Unit> a = OuterAction.Invoke(arg10);
                return new DeviceArchAction(a);
            }
        }

        [Serializable]
        internal partial class ProgramLoader<T> : FSharpFunc<Unit, Program<T>>
        {
            /// <summary>
            /// The GPU whose context is stored on the built program.
            /// </summary>
            public Gpu @this;

            /// <summary>
            /// Provides the PTX bytes, the module info used in errors and on the program, and the
            /// entry computation run after a successful load.
            /// </summary>
            public PTXModule<Entry<T>> Module;

            /// <summary>
            /// maxRegisters and cacheMode are optional; each is passed to the driver only when it
            /// is set.
            /// </summary>
            public JITOptions options;

            internal ProgramLoader(Gpu gpu, PTXModule<Entry<T>> module,
                JITOptions jitOptions)
            {
                this.@this = gpu;
                Module = module;
                options = jitOptions;
            }

            // cuda.h CUjit_option and CUjit_cacheMode values used by the load.
            private const int CU_JIT_MAX_REGISTERS = 0;
            private const int CU_JIT_ERROR_LOG_BUFFER = 5;
            private const int CU_JIT_ERROR_LOG_BUFFER_SIZE_BYTES = 6;
            private const int CU_JIT_CACHE_MODE = 14;
            private const int CU_JIT_CACHE_OPTION_CG = 1;
            private const int CU_JIT_CACHE_OPTION_CA = 2;
            /// <summary>
            /// Size in bytes of the error-log buffer. The same number is passed to the driver as
            /// the buffer size, so the driver never writes beyond it.
            /// </summary>
            private const int ErrorLogSize = 8192;

            /// <summary>
            /// Loads the module's PTX into the current context with the JIT options (register
            /// limit, cache mode), then builds the program and its entry from the loaded module.
            /// A failed load raises with the driver's error log.
            /// </summary>
            public override unsafe Program<T> Invoke(Unit unitVar)
            {
                // The PTX image bytes given to the driver.
                byte[] ptx = Module.bitcode;
                // The driver reads PTX as a NUL-terminated string.
                if (ptx.Length == 0 || ptx[ptx.Length - 1] != 0)
                {
                    // A copy is padded rather than the array being changed, so Module.bitcode
                    // stays as it was. For example, the 3 bytes [a, b, c] become the 4 bytes [a,
                    // b, c, 0], and an empty image becomes the single byte [0].
                    byte[] terminated = new byte[ptx.Length + 1];
                    Buffer.BlockCopy(ptx, 0, terminated, 0, ptx.Length);
                    ptx = terminated;
                }
                byte[] errorLog = new byte[ErrorLogSize];
                // Option keys and values are parallel arrays matched by index. The log-buffer
                // entry must stay at index 0 because its value, set to 0 here, is replaced with
                // the pinned buffer's address later; the size entry at index 1 pairs with
                // ErrorLogSize.
                List<int> keys = new List<int> { CU_JIT_ERROR_LOG_BUFFER, CU_JIT_ERROR_LOG_BUFFER_SIZE_BYTES };
                List<nint> values = new List<nint> { 0, ErrorLogSize };
                // The register limit is added only when the options set one, so an unset limit
                // leaves the driver's default in place.
                if (options.maxRegisters != null)
                {
                    keys.Add(CU_JIT_MAX_REGISTERS);
                    values.Add(options.maxRegisters.Value);
                }
                if (options.cacheMode != null)
                {
                    keys.Add(CU_JIT_CACHE_MODE);
                    // A CG cache mode maps to the CG option value; any other set mode maps to CA.
                    values.Add(options.cacheMode.Value.IsCG ? CU_JIT_CACHE_OPTION_CG : CU_JIT_CACHE_OPTION_CA);
                }
                int[] keyArray = keys.ToArray();
                nint[] valueArray = values.ToArray();
                // Receives the loaded module handle from the driver through its address.
                nint handle = 0;
                CUDAInterop.cudaError_enum status;
                // Pinning all four arrays stops the garbage collector from moving them while the
                // driver holds their addresses. The log buffer's address is only known once it is
                // pinned.
                fixed (byte* image = ptx)
                fixed (byte* log = errorLog)
                fixed (int* optionKeys = keyArray)
                fixed (nint* optionValues = valueArray)
                {
                    // Replaces the placeholder at index 0 with the real address of the pinned log
                    // buffer.
                    optionValues[0] = (nint)log;
                    // The option count is taken from keyArray.Length. It is 2, 3 or 4, depending
                    // on which optional settings were added.
                    status = DriverEntryPoints.ModuleLoadDataEx.Value.Invoke((IntPtr)(&handle), (IntPtr)image, (uint)keyArray.Length, (IntPtr)optionKeys, (IntPtr)optionValues);
                }
                if (status != CUDAInterop.cudaError_enum.CUDA_SUCCESS)
                {
                    // The driver writes a NUL-terminated log, so the text ends at the first zero
                    // byte. If the buffer holds no zero, all 8192 bytes are decoded; for example,
                    // "ptxas error" followed by a zero yields just "ptxas error".
                    int end = Array.IndexOf(errorLog, (byte)0);
                    string text = Encoding.ASCII.GetString(errorLog, 0, end < 0 ? errorLog.Length : end);
                    // The error message includes the driver status, the module info and the log
                    // text. No Program is built when the load fails.
                    throw new Exception(string.Format("CUDA error: {0} loading module {1}\n{2}", status, Module.moduleInfo, text));
                }
                // The handle, module info and context are set before the entry is computed,
                // because that computation receives this program.
                Program<T> program = new Program<T>();
                program.moduleInfo = Module.moduleInfo;
                program.handle = handle;
                program.context = this.@this.context;
                // The entry is computed from the loaded program, so its kernels and globals
                // resolve against this module.
                program.run = Module.entry.Compute.Invoke(program);
                return program;
            }
        }

        /// <summary>
        /// Looks up the kernel in the GPU's registered entities only, without compiling anything.
        /// It returns None when the key is not registered.
        /// </summary>
        [Serializable]
        internal class CachedKernelLookup : FSharpFunc<Unit, FSharpOption<Kernel>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public Gpu @this;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FunctionKey kernelKey;

            internal CachedKernelLookup(Gpu gpu, FunctionKey key)
            {
                this.@this = gpu;
                kernelKey = key;
            }

            public override FSharpOption<Kernel> Invoke(Unit unitVar0)
            {
                // TryGetKernel reports an absent kernel as None rather than throwing.
                return this.@this.entities.TryGetKernel(kernelKey);
            }
        }

        [Serializable]
        internal class KernelCompiler : FSharpFunc<Unit, FSharpOption<Kernel>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public Gpu @this;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public MethodInfo kernelMethodInfo;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpOption<object> instanceOpt;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpList<object> arguments;

            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)] public FunctionKey kernelKey;

            internal KernelCompiler(Gpu gpu, MethodInfo methodInfo,
                FSharpOption<object> instance, FSharpList<object> argumentList,
                FunctionKey key)
            {
                this.@this = gpu;
                kernelMethodInfo = methodInfo;
                instanceOpt = instance;
                arguments = argumentList;
                kernelKey = key;
            }

            /// <summary>
            /// Compiles the kernel's method into a template using the GPU's default compile
            /// options, then loads it with those same options. It registers the module's entities
            /// and finally looks up the key. The result can still be None if the loaded module does
            /// not register that key.
            /// </summary>
            public override FSharpOption<Kernel> Invoke(Unit unitVar0)
            {
                CompileOptions a = this.@this.DefaultCompileOptions;
                Template<Entry<FSharpFunc<Unit, GpuModuleEntities>>> b = GpuModule.TemplateOf(a, kernelMethodInfo, instanceOpt,
                    arguments);
                Program<FSharpFunc<Unit, GpuModuleEntities>> c = this.@this.LoadProgram(b, a);
                // Invoking the program's entry with null (Unit) produces the module's entities.
                // Adding them before the lookup is what lets the TryGetKernel call below find the
                // new kernel.
                this.@this.entities.AddModule(c.Entry.Invoke(null));
                return this.@this.entities.TryGetKernel(kernelKey);
            }
        }

        [Serializable]
        internal class KernelPicker : FSharpFunc<FSharpFunc<Unit, FSharpOption<Kernel>>, FSharpOption<Kernel>>
        {
            internal KernelPicker()
            {
            }

            /// <summary>
            /// Runs one lookup phase, such as CachedKernelLookup or KernelCompiler, passing null as
            /// Unit, and returns the option that phase produced.
            /// </summary>
            public override FSharpOption<Kernel> Invoke(FSharpFunc<Unit, FSharpOption<Kernel>> phase)
            {
                return phase.Invoke(null);
            }
        }

        [Serializable]
        internal class LongLineFilter : FSharpFunc<string, bool>
        {
            internal LongLineFilter()
            {
            }

            public override bool Invoke(string line)
            {
                // True only for lines strictly longer than the threshold read from EmbeddedData. A
                // line of exactly that length is not selected.
                return line.Length > EmbeddedData.ReadInt32(48703);
            }
        }

        /// <summary>
        /// Identity function on strings.
        /// </summary>
        [Serializable]
        internal class CopyString : FSharpFunc<string, string>
        {
            internal CopyString()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Identity function on strings.
        /// </summary>
        [Serializable]
        internal class RetainString : FSharpFunc<string, string>
        {
            internal RetainString()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Last layer of a Type-then-MethodInfo curried mapper. It forwards the MethodInfo to the
        /// inner function.
        /// </summary>
        [Serializable]
        internal class MethodNameMapper : FSharpFunc<MethodInfo, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, string> InnerMapper;

            internal MethodNameMapper(FSharpFunc<MethodInfo, string> innerMapper)
            {
                InnerMapper = innerMapper;
            }

            public override string Invoke(MethodInfo arg20)
            {
                return InnerMapper.Invoke(arg20);
            }
        }

        /// <summary>
        /// Applies the Type argument and wraps the resulting MethodInfo mapper in a
        /// MethodNameMapper.
        /// </summary>
        [Serializable]
        internal class TypeMethodNameMapper : FSharpFunc<Type, FSharpFunc<MethodInfo, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<MethodInfo, string>> OuterMapper;

            internal TypeMethodNameMapper(FSharpFunc<Type, FSharpFunc<MethodInfo, string>> outerMapper)
            {
                OuterMapper = outerMapper;
            }

            public override FSharpFunc<MethodInfo, string> Invoke(Type arg10)
            {
                FSharpFunc<MethodInfo, string> a = OuterMapper.Invoke(arg10);
                return new MethodNameMapper(a);
            }
        }

        /// <summary>
        /// Identity on strings, written with F#'s Operators.Identity.
        /// </summary>
        [Serializable]
        internal class IdentityStringFunction2 : FSharpFunc<string, string>
        {
            internal IdentityStringFunction2()
            {
            }

            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Identity on strings. It serves as the printf continuation in AppendLineAction, so the
        /// formatted text is returned as is.
        /// </summary>
        [Serializable]
        internal class ReturnString2 : FSharpFunc<string, string>
        {
            internal ReturnString2()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Last layer of an int-then-object formatter. It forwards the object to the inner
        /// function.
        /// </summary>
        [Serializable]
        internal class ObjectFormatter : FSharpFunc<object, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, string> InnerFormatter;

            internal ObjectFormatter(FSharpFunc<object, string> innerFormatter)
            {
                InnerFormatter = innerFormatter;
            }

            public override string Invoke(object arg20)
            {
                return InnerFormatter.Invoke(arg20);
            }
        }

        /// <summary>
        /// Applies the int argument and wraps the remaining object formatter in an ObjectFormatter.
        /// </summary>
        [Serializable]
        internal class IntObjectFormatter : FSharpFunc<int, FSharpFunc<object, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<object, string>> OuterFormatter;

            internal IntObjectFormatter(FSharpFunc<int, FSharpFunc<object, string>> outerFormatter)
            {
                OuterFormatter = outerFormatter;
            }

            public override FSharpFunc<object, string> Invoke(int arg10)
            {
                FSharpFunc<object, string> a = OuterFormatter.Invoke(arg10);
                return new ObjectFormatter(a);
            }
        }

        /// <summary>
        /// Two-argument closure that appends one formatted line per call to a shared StringBuilder.
        /// Lines appear in the order the calls are made.
        /// </summary>
        [Serializable]
        internal class AppendLineAction : OptimizedClosures.FSharpFunc<int, object, Unit>
        {
            public StringBuilder Builder;

            internal AppendLineAction(StringBuilder builder)
            {
                Builder = builder;
            }

            public override Unit Invoke(int i, object argument)
            {
                StringBuilder c = Builder;
                StringBuilder a;
                // The format is read from the string pool and built anew on every call. It takes
                // an int and then an object.
                FSharpFunc<int, FSharpFunc<object, string>> b =
                    PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<object, string>>>(
                        new ReturnString2(),
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<object, string>>, Unit, string, string, Tuple<int, object>>(
                            StringPool.ReadString(45012)));
                // AppendLine adds a newline after the formatted text, so each index-and-value pair
                // ends up on its own line.
                a = c.AppendLine(FSharpFunc<int, object>.InvokeFast(new IntObjectFormatter(b), i, argument));
                return null;
            }
        }

        /// <summary>
        /// Throws a plain Exception with the message. The Kernel return type only satisfies the
        /// closure signature, and no Kernel is ever returned.
        /// </summary>
        [Serializable]
        internal class KernelFormatterError : FSharpFunc<string, Kernel>
        {
            internal KernelFormatterError()
            {
            }

            public override Kernel Invoke(string message)
            {
                throw new Exception(message);
            }
        }
    }
}
