using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    /// <summary>
    /// The state of one IR compilation: the native LLVM objects, the type and resource caches,
    /// the variable table, the name builders and the source-location stack. Its static values
    /// (name splitter, data layouts) are set by w/ad/CUDA/Contexts.cs.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Contexts
    {
        /// <summary>
        /// How a name builder names a resource; only automatic naming is used.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class NameSchema
        {
            internal static readonly NameSchema AutoInstance = new NameSchema._Auto();

            internal NameSchema() { }

            public static NameSchema Auto { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return AutoInstance; } }

            [Serializable]
            internal class _Auto : NameSchema { internal _Auto() { } }
        }

        /// <summary>
        /// Hands out unique names under one prefix: prefix, splitter, running number.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed class NameBuilder
        {
            internal static string splitter;
            internal static int staticInitStage;
            internal readonly string prefix;
            internal int counter;

            static NameBuilder()
            {
                // Touching the startup class runs its initialiser, which sets splitter.
                w.ad.CUDA.Contexts.ContextFlag = 0;
            }

            public NameBuilder(string prefix)
            {
                this.prefix = prefix;
            }

            public string build(NameSchema schema)
            {
                if (staticInitStage < 2)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                return prefix + splitter + Interlocked.Increment(ref counter);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class IRModuleBuildingContext : Common.DisposableObject
        {
            internal static string dataLayout32;
            internal static string dataLayout64;
            internal static int staticInitCounter;

            internal bool threadSafe;
            internal Common.CompileOptions compileOptions;
            internal FSharpOption<byte[]> bitcodeCache;
            internal Constructs.IRContext irContext;
            internal Constructs.IRModule irModule;
            internal Constructs.IRBuilder irBuilder;
            internal Dictionary<Type, Constructs.IRType> irTypeCache;
            internal FSharpOption<ReaderWriterLockSlim> irTypeCacheLock;
            internal Dictionary<string, Constructs.IRValue> irResources;
            internal Common.SymbolTable<Constructs.IRValue> irVariableTable;
            internal NameBuilder irGlobalVariableNameBuilder;
            internal NameBuilder irDeviceFunctionNameBuilder;
            internal NameBuilder irKernelFunctionNameBuilder;
            internal Stack<Common.SourceLocation> sourceLocationStack;
            internal List<Tuple<Common.SourceLocation, Common.CompileWarning>> compileWarnings;

            static IRModuleBuildingContext()
            {
                // Touching the startup class runs its initialiser, which sets the data layouts.
                w.ad.CUDA.Contexts.ContextFlag = 0;
            }

            /// <summary>
            /// Without bitcode the context owns a new LLVM context, module and builder; with
            /// bitcode it is detached from the start and builds typed values only.
            /// </summary>
            public IRModuleBuildingContext(Common.CompileOptions options, FSharpOption<byte[]> bitcode, bool threadSafe)
            {
                if (staticInitCounter < 5)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                }
                this.threadSafe = threadSafe;
                compileOptions = options;
                bitcodeCache = bitcode;
                irContext = new Constructs.IRContext(bitcode == null ? FSharpOption<IntPtr>.Some(LLVMInterop.LLVMContextCreate()) : null);
                irModule = new Constructs.IRModule(irContext, options.ModuleName);
                irModule.SetDataLayout(options.AddressSize.IsAddress64 ? dataLayout64 : dataLayout32);
                irBuilder = new Constructs.IRBuilder(irContext);
                irTypeCache = new Dictionary<Type, Constructs.IRType>();
                irTypeCacheLock = threadSafe ? FSharpOption<ReaderWriterLockSlim>.Some(new ReaderWriterLockSlim()) : null;
                irResources = new Dictionary<string, Constructs.IRValue>();
                irVariableTable = new Common.SymbolTable<Constructs.IRValue>();
                irGlobalVariableNameBuilder = new NameBuilder("GlobalVariable");
                irDeviceFunctionNameBuilder = new NameBuilder("DeviceFunction");
                irKernelFunctionNameBuilder = new NameBuilder("Kernel");
                sourceLocationStack = new Stack<Common.SourceLocation>();
                sourceLocationStack.Push(Common.SourceLocation.NotAvailable);
                compileWarnings = new List<Tuple<Common.SourceLocation, Common.CompileWarning>>();
            }

            public override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (irTypeCacheLock != null) irTypeCacheLock.Value.Dispose();
                    DisposeNativeResources();
                }
                base.Dispose(disposing);
            }

            public Common.CompileOptions CompileOptions
            {
                get { return compileOptions; }
                set { compileOptions = value; }
            }

            public Constructs.IRContext IRContext { get { return irContext; } }

            public Constructs.IRModule IRModule { get { return irModule; } }

            public Constructs.IRBuilder IRBuilder { get { return irBuilder; } }

            public Dictionary<string, Constructs.IRValue> IRResources { get { return irResources; } }

            public Common.SymbolTable<Constructs.IRValue> IRVariableTable { get { return irVariableTable; } }

            /// <summary>
            /// Installs another variable table (a lambda body's own scope) and returns the one it
            /// replaces, so the caller can put it back.
            /// </summary>
            public Common.SymbolTable<Constructs.IRValue> SwapIRVariableTable(Common.SymbolTable<Constructs.IRValue> table)
            {
                var old = irVariableTable;
                irVariableTable = table;
                return old;
            }

            public NameBuilder IRGlobalVariableNameBuilder { get { return irGlobalVariableNameBuilder; } }

            public NameBuilder IRDeviceFunctionNameBuilder { get { return irDeviceFunctionNameBuilder; } }

            public NameBuilder IRKernelFunctionNameBuilder { get { return irKernelFunctionNameBuilder; } }

            public List<Tuple<Common.SourceLocation, Common.CompileWarning>> CompileWarnings { get { return compileWarnings; } }

            /// <summary>
            /// The first IR type stored for a CLR type wins; in thread-safe mode the check and the
            /// add run under the write lock.
            /// </summary>
            public void CacheIRType(Type clrType, Constructs.IRType irType)
            {
                if (threadSafe) irTypeCacheLock.Value.EnterWriteLock();
                try
                {
                    if (!irTypeCache.ContainsKey(clrType)) irTypeCache.Add(clrType, irType);
                }
                finally
                {
                    if (threadSafe) irTypeCacheLock.Value.ExitWriteLock();
                }
            }

            public FSharpOption<Constructs.IRType> TryGetCachedIRType(Type clrType)
            {
                if (threadSafe) irTypeCacheLock.Value.EnterReadLock();
                try
                {
                    Constructs.IRType irType;
                    return irTypeCache.TryGetValue(clrType, out irType) ? FSharpOption<Constructs.IRType>.Some(irType) : null;
                }
                finally
                {
                    if (threadSafe) irTypeCacheLock.Value.ExitReadLock();
                }
            }

            /// <summary>
            /// A location that is not available repeats the current one, so every push still
            /// pairs with one pop.
            /// </summary>
            public void PushSourceLocation(Common.SourceLocation location)
            {
                sourceLocationStack.Push(location.IsNotAvailable ? sourceLocationStack.Peek() : location);
            }

            public void PushSourceLocation(FSharpExpr expr)
            {
                var quotationSourceLocation = Common.QuotationSourceLocation.TryGet(expr);
                PushSourceLocation(quotationSourceLocation == null ? Common.SourceLocation.NotAvailable : Common.SourceLocation.NewQuotation(quotationSourceLocation.Value));
            }

            public void PushSourceLocation(string description)
            {
                PushSourceLocation(Common.SourceLocation.NewDescription(description));
            }

            public Common.SourceLocation PopSourceLocation()
            {
                return sourceLocationStack.Pop();
            }

            public Common.SourceLocation CurrentSourceLocation { get { return sourceLocationStack.Peek(); } }

            /// <summary>
            /// True while no bitcode exists, that is while the native module is alive.
            /// </summary>
            public bool Attached { get { return bitcodeCache == null; } }

            /// <summary>
            /// Prints the module once, caches the bytes and releases the native objects; later
            /// reads return the cached bytes.
            /// </summary>
            public byte[] Bitcode
            {
                get
                {
                    if (bitcodeCache != null)
                    {
                        return bitcodeCache.Value;
                    }
                    var file = Path.GetTempFileName();
                    byte[] bitcode;
                    try
                    {
                        var error = LLVMInteropEx.LLVMPrintModuleToFileEx(irModule.LLVM, file);
                        if (error != null)
                        {
                            throw new Exception(error.Value);
                        }
                        bitcode = File.ReadAllBytes(file);
                    }
                    finally
                    {
                        try { File.Delete(file); } catch (Exception) { }
                    }
                    bitcodeCache = FSharpOption<byte[]>.Some(bitcode);
                    DisposeNativeResources();
                    return bitcode;
                }
            }

            internal void DisposeNativeResources()
            {
                irBuilder.Dispose();
                irModule.Dispose();
                irContext.Dispose();
            }
        }
    }
}
