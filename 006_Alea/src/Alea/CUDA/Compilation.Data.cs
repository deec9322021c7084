/*
 * Holds the data types that carry compiled GPU code between stages, and the machinery that links
 * that code and loads it. IRModule values carry a ContextId key, compile options and bitcode. Link
 * hands their bitcode to NVVM together with a libdevice image chosen by target architecture. NVVM
 * compiles them into PTX, which comes back as a PTXModuleBuildingResult: Success with the log, or
 * Fail with a LinkError. Build posts each request to a mailbox agent whose loop calls Link, so
 * requests made through Build are linked one at a time. Util.LoadPTXModule then loads a
 * PTXModule's bytes into the CUDA driver with optional JIT settings.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Compilation
    {
        internal sealed partial class ContextId : IStructuralEquatable, IEquatable<ContextId>, IComparable<ContextId>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Orders by Key alone, and a null other counts as smaller, so any ContextId compares
            /// as 1 against null. Example: keys 3 and 7 give -1, keys 7 and 3 give 1, and equal
            /// keys give 0.
            /// </summary>
            public int CompareTo(ContextId other)
            {
                if (other != null)
                {
                    int left = Key;
                    int right = other.Key;
                    if (left < right)
                    {
                        return -1;
                    }
                    return left > right ? 1 : 0;
                }
                return 1;
            }

            /// <summary>
            /// Casts without a type test, so an argument of another type throws
            /// InvalidCastException, while null casts to null and yields 1 through the typed
            /// overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((ContextId)obj);
            }

            /// <summary>
            /// Uses the same Key ordering as the typed overload; the comparer argument is never
            /// consulted because Key is a plain int.
            /// </summary>
            public int CompareTo(object obj, IComparer comparer)
            {
                ContextId other = (ContextId)obj;
                if (other != null)
                {
                    int left = Key;
                    int right = other.Key;
                    if (left < right)
                    {
                        return -1;
                    }
                    return left > right ? 1 : 0;
                }
                return 1;
            }

            /// <summary>
            /// The fold starts at 0, so both shift terms vanish and the hash is -1640531527 + Key
            /// in unchecked int arithmetic; for Key 5 that gives -1640531522. The comparer is
            /// ignored, in step with Equals, which also looks only at Key.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = -1640531527 + (Key + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            /// <summary>
            /// Routes through the comparer overload so both hash entry points give the same value
            /// for the same Key.
            /// </summary>
            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// A null argument or one of another type gives false rather than throwing.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                ContextId other = obj as ContextId;
                if (other != null)
                {
                    return Key == other.Key;
                }
                return false;
            }

            /// <summary>
            /// Builds a key from whatever NextId on the shared IdGenerator instance returns;
            /// whether two defaults are equal depends only on those returned numbers.
            /// </summary>
            internal static ContextId CreateDefault()
            {
                return new ContextId(IdSource.IdGenerator.GetInstance().NextId());
            }

            public bool Equals(ContextId other)
            {
                if (other != null)
                {
                    return Key == other.Key;
                }
                return false;
            }

            /// <summary>
            /// Delegates to the typed Equals after a type test, so object equality and typed
            /// equality always agree.
            /// </summary>
            public override bool Equals(object obj)
            {
                ContextId other = obj as ContextId;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Carries one compiled module: the ContextId it was built under, the compile options used,
        /// and its bitcode. Link reads only the bitcode; the key and options travel with it for
        /// callers.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class IRModule 
        {
            internal ContextId Key;
            internal Common.CompileOptions Options;
            /// <summary>
            /// Stored as given, not copied, and the Bitcode property hands out this same array, so
            /// changes made through it reach the module.
            /// </summary>
            internal byte[] BitcodeBytes;

            internal IRModule(ContextId key, Common.CompileOptions options, byte[] bitcode)
            {
                Key = key;
                Options = options;
                BitcodeBytes = bitcode;
            }

            internal ContextId GetKey()
            {
                return Key;
            }
            public Common.CompileOptions CompileOptions
            {
                get { return Options; }
            }
            public byte[] Bitcode
            {
                get { return BitcodeBytes; }
            }
            /// <summary>
            /// Prints through Util.printByteArray, which decodes as ASCII, so any byte above 127
            /// shows as a question mark.
            /// </summary>
            public void Dump()
            {
                Util.printByteArray(BitcodeBytes);
            }
        }

        /// <summary>
        /// Adds a typed entry value to the module; the base constructor sets the shared fields
        /// before EntryItem is assigned.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class IRModule<T> : IRModule
        {
            internal T EntryItem;

            internal IRModule(ContextId key, Common.CompileOptions options, byte[] bitcode, T entry) : base(key, options, bitcode)
            {
                EntryItem = entry;
            }

            public T Entry
            {
                get { return EntryItem; }
            }
        }

        /// <summary>
        /// Holds a linked result: the PTX passed in as ptx, the context key, the compile options
        /// and the link options used. The field named BitcodeBytes holds that PTX, and
        /// LoadPTXModule reads it directly.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class PTXModule
        {
            internal Common.LinkOptions LinkSettings;
            internal ContextId ModuleKey;
            internal Common.CompileOptions CompileSettings;
            internal byte[] BitcodeBytes;

            internal PTXModule(ContextId key, Common.CompileOptions compileOptions, Common.LinkOptions linkOptions, byte[] ptx)
            {
                ModuleKey = key;
                CompileSettings = compileOptions;
                LinkSettings = linkOptions;
                BitcodeBytes = ptx;
            }

            internal ContextId GetModuleKey()
            {
                return ModuleKey;
            }
            public Common.CompileOptions CompileOptions
            {
                get { return CompileSettings; }
            }
            public Common.LinkOptions LinkOptions
            {
                get { return LinkSettings; }
            }
            public byte[] Bitcode
            {
                get { return BitcodeBytes; }
            }
            public void Dump()
            {
                Util.printByteArray(BitcodeBytes);
            }
        }


        /// <summary>
        /// Same as PTXModule, with a typed Entry carried alongside the PTX.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class PTXModule<T> : PTXModule
        {
            internal T EntryItem;

            internal PTXModule(ContextId key, Common.CompileOptions compileOptions, Common.LinkOptions linkOptions, byte[] ptx, T entry) : base(key, compileOptions, linkOptions, ptx)
            {
                EntryItem = entry;
            }

            public T Entry
            {
                get { return EntryItem; }
            }
        }

        /// <summary>
        /// Two-case result of a link: Success carries the PTX bytes and the NVVM log, and Fail
        /// carries a LinkError. Tag is 0 for Success and 1 for Fail, and both equality and hashing
        /// branch on the case before looking at fields.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public abstract class PTXModuleBuildingResult : IEquatable<PTXModuleBuildingResult>, System.Collections.IStructuralEquatable
        {
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(SuccessDebugView))]
            public class Success : PTXModuleBuildingResult
            {
                /// <summary>
                /// Holds the PTX bytes on success. The debugger hides this field and the message
                /// below, and shows them through SuccessDebugView as Item1 and Item2.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly byte[] Data;
                /// <summary>
                /// Holds the NVVM program log; Link passes an empty string when no log could be
                /// read.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string Message;

                [DebuggerNonUserCode]
                internal Success(byte[] item1, string item2)
                    : base()
                {
                    this.Data = item1;
                    this.Message = item2;
                }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public byte[] Item1
                {
                    [DebuggerNonUserCode]
                    get { return this.Data; }
                }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2
                {
                    [DebuggerNonUserCode]
                    get { return this.Message; }
                }
            }

            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(FailDebugView))]
            public class Fail : PTXModuleBuildingResult
            {
                /// <summary>
                /// Holds the LinkError of a failed link, exposed as Item and shown in the debugger
                /// by FailDebugView.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly Common.LinkError Error4;

                [DebuggerNonUserCode]
                internal Fail(Common.LinkError item)
                    : base()
                {
                    this.Error4 = item;
                }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public Common.LinkError Item
                {
                    [DebuggerNonUserCode]
                    get { return this.Error4; }
                }
            }

            /// <summary>
            /// Debugger proxy for Success, attached through DebuggerTypeProxy, that lists the two
            /// hidden fields under their union-field names.
            /// </summary>
            internal class SuccessDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Success Value;

                [DebuggerNonUserCode]
                public SuccessDebugView(Success obj)
                {
                    Value = obj;
                }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public byte[] Item1
                {
                    [DebuggerNonUserCode]
                    get { return Value.Data; }
                }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2
                {
                    [DebuggerNonUserCode]
                    get { return Value.Message; }
                }
            }

            /// <summary>
            /// Debugger proxy for Fail that shows the hidden error under the name Item.
            /// </summary>
            internal class FailDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Fail Value;

                [DebuggerNonUserCode]
                public FailDebugView(Fail obj)
                {
                    Value = obj;
                }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public Common.LinkError Item
                {
                    [DebuggerNonUserCode]
                    get { return Value.Error4; }
                }
            }

            /// <summary>
            /// Internal, so subclasses can only come from this assembly; the members below treat
            /// any instance that is not Success as Fail.
            /// </summary>
            [DebuggerNonUserCode]
            internal PTXModuleBuildingResult()
            {}

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsSuccess
            {
                [DebuggerNonUserCode]
                get
                {
                    return this is Success;
                }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static PTXModuleBuildingResult NewSuccess(byte[] item1, string item2)
            {
                return new Success(item1, item2);
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsFail
            {
                [DebuggerNonUserCode]
                get
                {
                    return this is Fail;
                }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static PTXModuleBuildingResult NewFail(Common.LinkError item)
            {
                return new Fail(item);
            }

            /// <summary>
            /// Maps Fail to 1 and every other instance to 0, matching the UnionCase indexes on
            /// NewSuccess and NewFail.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return this is Fail ? 1 : 0;
                }
            }

            /// <summary>
            /// Formats this value with a printf format taken from the resource string table; the
            /// debugger calls it for the DebuggerDisplay text.
            /// </summary>
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                var format = new PrintfFormat<FSharpFunc<PTXModuleBuildingResult, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(254908));
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PTXModuleBuildingResult, string>>(format).Invoke(this);
            }

            /// <summary>
            /// Success folds the message hash and then the data hash into a seed of 0, while Fail
            /// folds the LinkError hash into a seed of 1, so the case feeds into the result.
            /// Example for Fail: the shift terms of 1 are 64 and 0, so the hash is -1640531527 +
            /// (errorHash + 64). A null message counts as 0.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash;
                Success success = this as Success;
                if (success != null)
                {
                    hash = 0;
                    int messageHash = success.Message != null ? success.Message.GetHashCode() : 0;
                    hash = -1640531527 + (messageHash + ((hash << 6) + (hash >> 2)));
                    // Hashes the array through the comparer rather than by reference, in step with
                    // Equals, which compares the arrays through the same kind of comparer call.
                    hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, success.Data) + ((hash << 6) + (hash >> 2)));
                    return hash;
                }
                Fail fail = (Fail)this;
                hash = 1;
                hash = -1640531527 + (fail.Error4.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Checks the type and then Tag before casting, so the casts to Success or Fail match
            /// the actual case. Success needs equal data arrays, checked first, and an
            /// ordinal-equal message; Fail compares the errors with the same comparer.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                PTXModuleBuildingResult other = obj as PTXModuleBuildingResult;
                if (other == null)
                {
                    return false;
                }
                if (Tag != other.Tag)
                {
                    return false;
                }
                if (this is Success)
                {
                    Success left = (Success)this;
                    Success right = (Success)other;
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, left.Data, right.Data))
                    {
                        return string.Equals(left.Message, right.Message);
                    }
                    return false;
                }
                Fail leftFail = (Fail)this;
                Fail rightFail = (Fail)other;
                return leftFail.Error4.Equals(rightFail.Error4, comp);
            }

            /// <summary>
            /// Runs the same case-then-fields test as the comparer overload, but compares arrays
            /// with F#'s ER equality and the error through its own Equals.
            /// </summary>
            public bool Equals(PTXModuleBuildingResult obj)
            {
                if (obj == null)
                {
                    return false;
                }
                if (Tag != obj.Tag)
                {
                    return false;
                }
                if (this is Success)
                {
                    Success left = (Success)this;
                    Success right = (Success)obj;
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<byte[]>(left.Data, right.Data))
                    {
                        return string.Equals(left.Message, right.Message);
                    }
                    return false;
                }
                Fail leftFail = (Fail)this;
                Fail rightFail = (Fail)obj;
                return leftFail.Error4.Equals(rightFail.Error4);
            }

            public override bool Equals(object obj)
            {
                PTXModuleBuildingResult other = obj as PTXModuleBuildingResult;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        public sealed partial class PTXModuleBuilder
        {
            /// <summary>
            /// These are Lazy so each libdevice file is read at most once per builder, and only
            /// when a link first needs it. PendingBitcode serves arch below 300, CachedBitcode 300
            /// to 349, and LinkedBitcode 350 and up.
            /// </summary>
            internal Lazy<byte[]> PendingBitcode;
            internal Lazy<byte[]> CachedBitcode;
            internal Lazy<byte[]> LinkedBitcode;
            /// <summary>
            /// Mailbox that queues link requests. Each message carries the modules, the link
            /// options and the channel the result is sent back on.
            /// </summary>
            internal FSharpMailboxProcessor<Tuple<FSharpList<IRModule>, Common.LinkOptions, FSharpAsyncReplyChannel<PTXModuleBuildingResult>>> BuildAgent;
            internal static Lazy<PTXModuleBuilder> InstanceLazy;
            /// <summary>
            /// Instance refuses to return InstanceLazy.Value while this counter is below 13.
            /// </summary>
            internal static int InitGuard;

            /// <summary>
            /// Resets CompilationSetup.SetupFlag to 0 when this type is first initialized, before
            /// any builder is constructed.
            /// </summary>
            static PTXModuleBuilder()
            {
                CudaCompilationSetup.CompilationSetup.SetupFlag = 0;
            }

            internal PTXModuleBuilder()
            {
                // libdevice for the three arch generations, read from the CUDA toolkit on first use.
                PendingBitcode = new Lazy<byte[]>(() => ReadLibDevice(20));
                CachedBitcode = new Lazy<byte[]>(() => ReadLibDevice(30));
                LinkedBitcode = new Lazy<byte[]>(() => ReadLibDevice(35));
                // One agent links one request at a time, in arrival order.
                BuildAgent = FSharpMailboxProcessor<Tuple<FSharpList<IRModule>, Common.LinkOptions, FSharpAsyncReplyChannel<PTXModuleBuildingResult>>>.Start(
                    FSharpFunc<FSharpMailboxProcessor<Tuple<FSharpList<IRModule>, Common.LinkOptions, FSharpAsyncReplyChannel<PTXModuleBuildingResult>>>, FSharpAsync<Unit>>.FromConverter(Loop), null);
            }

            /// <summary>
            /// Waits for one message, replies with the Link result, then returns a new Loop over
            /// the same inbox, so the agent handles one request at a time. Receive with a null
            /// timeout waits without limit.
            /// </summary>
            internal FSharpAsync<Unit> Loop(FSharpMailboxProcessor<Tuple<FSharpList<IRModule>, Common.LinkOptions, FSharpAsyncReplyChannel<PTXModuleBuildingResult>>> inbox)
            {
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Bind(inbox.Receive(null),
                    FSharpFunc<Tuple<FSharpList<IRModule>, Common.LinkOptions, FSharpAsyncReplyChannel<PTXModuleBuildingResult>>, FSharpAsync<Unit>>.FromConverter(request =>
                    {
                        // Link finishes before Reply is sent, so a slow NVVM compile delays every
                        // request queued behind it.
                        request.Item3.Reply(Link(request.Item1, request.Item2));
                        return Loop(inbox);
                    }));
            }

            /// <summary>
            /// Links the modules with libdevice through NVVM and gives the PTX, or the link error.
            /// </summary>
            public PTXModuleBuildingResult Build(FSharpList<IRModule> modules, Common.LinkOptions options)
            {
                // PostAndReply blocks the calling thread until the agent replies; a null timeout
                // sets no time limit.
                return BuildAgent.PostAndReply(FSharpFunc<FSharpAsyncReplyChannel<PTXModuleBuildingResult>, Tuple<FSharpList<IRModule>, Common.LinkOptions, FSharpAsyncReplyChannel<PTXModuleBuildingResult>>>.FromConverter(
                    channel => Tuple.Create(modules, options, channel)), null);
            }

            /// <summary>
            /// The toolkit is found through CUDA_PATH, else /usr/local/cuda; a toolkit that has
            /// one libdevice for all archs gives that one.
            /// </summary>
            internal static byte[] ReadLibDevice(int arch)
            {
                var root = Environment.GetEnvironmentVariable("CUDA_PATH") ?? "/usr/local/cuda";
                var folder = System.IO.Path.Combine(root, "nvvm", "libdevice");
                // Example: arch 35 looks for libdevice.compute_35.10.bc under nvvm/libdevice.
                // ReadAllBytes throws if neither that file nor the fallback exists.
                var path = System.IO.Path.Combine(folder, string.Format("libdevice.compute_{0}.10.bc", arch));
                if (!System.IO.File.Exists(path)) path = System.IO.Path.Combine(folder, "libdevice.10.bc");
                return System.IO.File.ReadAllBytes(path);
            }

            internal unsafe PTXModuleBuildingResult Link(FSharpList<IRModule> modules, Common.LinkOptions options)
            {
                // The -arch option divides this number by ten. Example: 520 gives compute_52 and,
                // being at least 350, picks the libdevice 35 image; 300 gives compute_30 and the
                // libdevice 30 image.
                var arch = options.deviceArch.number;
                var libDevice = arch >= 350 ? LinkedBitcode.Value : arch >= 300 ? CachedBitcode.Value : PendingBitcode.Value;
                // In debug mode -g takes the place of the -opt flag, so no optimization level is
                // passed. Otherwise O0 linkage gives -opt=0 and any other linkage gives -opt=3.
                // The remaining flags map each boolean to 1 or 0.
                var optionTexts = new[]
                {
                    string.Format("-arch=compute_{0}", arch / 10),
                    options.debug ? "-g" : (options.linkageOpt.IsO0 ? "-opt=0" : "-opt=3"),
                    options.flushToZero ? "-ftz=1" : "-ftz=0",
                    options.precSqrt ? "-prec-sqrt=1" : "-prec-sqrt=0",
                    options.precDiv ? "-prec-div=1" : "-prec-div=0",
                    options.fma3 ? "-fma=1" : "-fma=0",
                };
                // Native copies of the option strings. Slots stay IntPtr.Zero until allocated,
                // which lets the finally block free only those that were.
                var optionPointers = new IntPtr[optionTexts.Length];
                IntPtr program = IntPtr.Zero;
                try
                {
                    // Allocated inside the try, so a failure partway still frees the strings
                    // already made.
                    for (var i = 0; i < optionTexts.Length; i++) optionPointers[i] = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(optionTexts[i]);
                    NVVMInterop.__nvvmResult__ result = NVVMInterop.nvvmCreateProgram(&program);
                    var index = 0;
                    // Modules are added in list order and named module0, module1 and so on. After
                    // the first failing call no more are added, and that error stays in result.
                    foreach (var bitcode in ListModule.Map(FSharpFunc<IRModule, byte[]>.FromConverter(irm => irm.BitcodeBytes), modules))
                    {
                        if (result != NVVMInterop.__nvvmResult__.NVVM_SUCCESS) break;
                        // fixed pins the managed array while NVVM reads from it; the pointer is
                        // valid only inside this statement.
                        fixed (byte* bytes = bitcode) result = NVVMInterop.nvvmAddModuleToProgram(program, bytes, (IntPtr)bitcode.Length, string.Format("module{0}", index++));
                    }
                    if (result == NVVMInterop.__nvvmResult__.NVVM_SUCCESS)
                    {
                        // libdevice is added after all user modules, and only when every earlier
                        // step succeeded.
                        fixed (byte* bytes = libDevice) result = NVVMInterop.nvvmAddModuleToProgram(program, bytes, (IntPtr)libDevice.Length, "libdevice");
                    }
                    if (result == NVVMInterop.__nvvmResult__.NVVM_SUCCESS)
                    {
                        fixed (IntPtr* pointers = optionPointers) result = NVVMInterop.nvvmCompileProgram(program, optionPointers.Length, pointers);
                    }
                    // The log is fetched whether or not compilation succeeded, so a Fail carries
                    // NVVM's diagnostics. It stays empty when no program was created or the size
                    // query fails.
                    var log = "";
                    IntPtr logSize;
                    if (program != IntPtr.Zero && NVVMInterop.nvvmGetProgramLogSize(program, &logSize) == NVVMInterop.__nvvmResult__.NVVM_SUCCESS)
                    {
                        // The builder's capacity is the reported log size plus one, set before the
                        // native call fills it.
                        var text = new System.Text.StringBuilder((int)logSize + 1);
                        NVVMInterop.nvvmGetProgramLog(program, text);
                        log = text.ToString();
                    }
                    // Every failure up to and including compilation ends here, with the failing
                    // result code, NVVM's text for that code, and the log.
                    if (result != NVVMInterop.__nvvmResult__.NVVM_SUCCESS)
                    {
                        return new PTXModuleBuildingResult.Fail(Common.LinkError.NewError(result, NVVMInterop.nvvmGetErrorString(result), log));
                    }
                    IntPtr size;
                    // The buffer is sized from the reported result size, and the copy into it runs
                    // only if the size query succeeded.
                    result = NVVMInterop.nvvmGetCompiledResultSize(program, &size);
                    var ptx = new byte[(int)size];
                    fixed (byte* bytes = ptx) if (result == NVVMInterop.__nvvmResult__.NVVM_SUCCESS) result = NVVMInterop.nvvmGetCompiledResult(program, bytes);
                    if (result != NVVMInterop.__nvvmResult__.NVVM_SUCCESS)
                    {
                        return new PTXModuleBuildingResult.Fail(Common.LinkError.NewError(result, NVVMInterop.nvvmGetErrorString(result), log));
                    }
                    // The bytes are returned exactly as NVVM filled them; LoadPTXModule adds a
                    // trailing zero before loading if one is missing.
                    return new PTXModuleBuildingResult.Success(ptx, log);
                }
                catch (Exception e)
                {
                    // Exceptions thrown inside the try, for example from marshalling or interop
                    // calls, become Fail through NewException rather than propagating.
                    return new PTXModuleBuildingResult.Fail(Common.LinkError.NewException(e));
                }
                finally
                {
                    // Runs on every exit from the try, including the early Fail returns, so the
                    // program is destroyed and each allocated option string is freed.
                    if (program != IntPtr.Zero) NVVMInterop.nvvmDestroyProgram(&program);
                    foreach (var pointer in optionPointers) if (pointer != IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(pointer);
                }
            }

            /// <summary>
            /// Reads InstanceLazy.Value only once InitGuard has reached 13. Below that,
            /// FailStaticInit is called to report that static initialization has not finished.
            /// </summary>
            public static PTXModuleBuilder Instance
            {
                get
                {
                    if (InitGuard < 13)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return InstanceLazy.Value;
                }
            }
        }

        /// <summary>
        /// Function value that builds a fresh PTXModuleBuilder on each Invoke, ignoring its unit
        /// argument; each builder it makes starts its own agent.
        /// </summary>
        [Serializable]
        internal class PTXModuleBuilderFactory : FSharpFunc<Unit, PTXModuleBuilder>
        {
            public override PTXModuleBuilder Invoke(Unit unitVar)
            {
                return new PTXModuleBuilder();
            }
        }

        /// <summary>
        /// Helpers that print module bytes and load PTX into the CUDA driver.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        public static class Util
        {
            /// <summary>
            /// Prints the bytes as text: PTX reads as it is, bitcode as its raw characters.
            /// </summary>
            public static void printByteArray(byte[] bytes)
            {
                Console.WriteLine(System.Text.Encoding.ASCII.GetString(bytes));
            }

            /// <summary>
            /// Loads the PTX into the current thread's context and gives the module handle; the
            /// JIT takes the register limit and the cache mode of the options that are set.
            /// </summary>
            public static IntPtr LoadPTXModule(PTXModule ptxm, Common.JITOptions options)
            {
                // Options and values are kept as parallel lists: the value at each index belongs
                // to the option at the same index. Only options that are set get added, so both
                // lists can be empty.
                var jitOptions = new System.Collections.Generic.List<CUDAInterop.CUjit_option>();
                var jitValues = new System.Collections.Generic.List<IntPtr>();
                if (options.MaxRegisters != null)
                {
                    jitOptions.Add(CUDAInterop.CUjit_option.CU_JIT_MAX_REGISTERS);
                    // The driver takes each option value in a pointer-sized slot, so the register
                    // count is passed as its integer value cast to IntPtr.
                    jitValues.Add((IntPtr)options.MaxRegisters.Value);
                }
                if (options.CacheMode != null)
                {
                    // CG is tag 0 and CA tag 1; the driver numbers them from 1.
                    jitOptions.Add(CUDAInterop.CUjit_option.CU_JIT_CACHE_MODE);
                    // Example: CA has tag 1, so the value passed is 2.
                    jitValues.Add((IntPtr)(options.CacheMode.Value.Tag + 1));
                }
                var ptx = ptxm.BitcodeBytes;
                // cuModuleLoadDataEx reads PTX as a null-terminated string, so a zero byte is
                // appended when the last byte is not zero, and an empty array becomes a single
                // zero byte. Append builds a new array and leaves the module's own bytes
                // unchanged.
                if (ptx.Length == 0 || ptx[ptx.Length - 1] != 0)
                {
                    ptx = ArrayModule.Append(ptx, new byte[] { 0 });
                }
                IntPtr module;
                // The option count comes from the list, so it matches both arrays. The driver
                // result goes through cuSafeCall, and module is the handle the driver wrote.
                CUDAInteropEx.cuSafeCall(CUDAInterop.cuModuleLoadDataEx(out module, ptx, (uint)jitOptions.Count, jitOptions.ToArray(), jitValues.ToArray()));
                return module;
            }
        }
    }
}
