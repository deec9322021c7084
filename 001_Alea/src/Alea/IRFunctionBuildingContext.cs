/*
 * Keeps the per-function state used while lowering a quotation into an LLVM function: the function
 * pointer, a stack of variable scopes, a stack of debug-info scope levels and the optional kernel
 * settings later packaged into IRFunctionAttributes. AttachFunction opens the function-level
 * variable scope and, when enabled and a source location exists, a debug subprogram.
 * IncreaseDIBlock/DecreaseDIBlock and IncreaseVariableScope/DecreaseVariableScope nest inside it,
 * and DetachFunction undoes it. Whether debug-info work happens depends on an integer read from
 * embedded data, chosen by the tag of the module's compile options. IsClean reports whether
 * everything pushed has been taken off again.
 */
namespace Alea
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Quotations;
    
    /// <summary>
    /// IRFunctionBuildingContext.
    /// </summary>
    /// <summary>
    /// Whether a kernel parameter is read and whether it is written, where that is known.
    /// </summary>
    [Serializable]
    public sealed class ParamTrackerEntry
    {
        internal FSharpOption<bool> read;
        internal FSharpOption<bool> write;

        /// <summary>
        /// Either flag may be None (null), meaning it has not been determined.
        /// </summary>
        public ParamTrackerEntry(FSharpOption<bool> read, FSharpOption<bool> write)
        {
            this.read = read;
            this.write = write;
        }

        public FSharpOption<bool> Read { get { return read; } }

        public FSharpOption<bool> Write { get { return write; } }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class IRFunctionBuildingContext : IRResourceBuildingContext
    {
	    /// <summary>
	    /// Supplies the compile options, the DI builder, DI files and the current quotation source
	    /// location used by the debug-info methods.
	    /// </summary>
	    internal IRModuleBuildingContext moduleContext;
	    internal string functionName;
        /// <summary>
        /// None (null) while no function is attached; AttachFunction sets it and DetachFunction
        /// clears it, and FunctionPointer and FunctionType throw while it is None.
        /// </summary>
        internal FSharpOption<Constructs.IRValue> functionPointer;
        /// <summary>
        /// Set only when AttachFunction actually creates a subprogram, so DIFunction throws in
        /// every other state.
        /// </summary>
        internal FSharpOption<IntPtr> diFunction;
	    /// <summary>
	    /// Can be replaced through SwapVariableTable, so the scope methods always act on whichever
	    /// table is current.
	    /// </summary>
	    internal SymbolTable<Constructs.IRValue> variableTable;

		/// <summary>
		///  we need to pop a DIScope as soon as we exit the visibility region.
		/// </summary>
		internal Stack<FSharpOption<DIScope>> diScopeStack;

        /// <summary>
        /// An entry is None when it was pushed with a zero pointer; only the top entry is ever
        /// read.
        /// </summary>
        internal Stack<FSharpOption<IntPtr>> llvmInstructionBeforeVarBindStack;

        internal IntPtr llvmLastAllocaInst;

        /// <summary>
        /// we need a flag to denote whether we generate a DIScope for quotations.
        /// The compiler flag does not help here because nested IRFunctions may
        /// be generated, e.g. quotations with lambda lifting, some functions may
        /// be flagged seq, some may not be.
        /// </summary>
        internal bool needPopDIBlockFlag;

		/// <summary>
		/// None until ParamTracker is assigned; that setter refuses a second assignment.
		/// </summary>
		internal FSharpOption<ParamTrackerEntry[]> paramTracker;

	    internal FSharpOption<FSharpFunc<Constructs.IRValue, Constructs.IRValue>[]> argumentsOpt;

        internal bool forceNoInline;
        
        internal FSharpOption<CacheConfig> cacheConfigOpt;

	    internal FSharpOption<SharedMemConfig> sharedMemConfigOpt;

        /// <summary>A function named name, to be built in the module ctx, with no scope open yet.</summary>
        public IRFunctionBuildingContext(IRModuleBuildingContext ctx, string name) : base(ctx, name)
        {
            this.moduleContext = ctx;
            this.functionName = name;
            this.variableTable = new SymbolTable<Constructs.IRValue>();
            this.diScopeStack = new Stack<FSharpOption<DIScope>>();
            this.llvmInstructionBeforeVarBindStack = new Stack<FSharpOption<IntPtr>>();
        }

        public FSharpOption<FSharpFunc<Constructs.IRValue, Constructs.IRValue>[]> ArgumentsOpt
        {
            get { return this.argumentsOpt; }
            set { this.argumentsOpt = value; }
        }

        public bool ForceNoInline
        {
            get { return this.forceNoInline; }
            set { this.forceNoInline = value; }
        }

        public IRFunctionAttributes Attributes
        {
            // Snapshots the three settings for the built function; throws if ParamTracker was
            // never set, since None is null and has no Value.
            get { return new IRFunctionAttributes(this.paramTracker.Value, this.cacheConfigOpt, this.sharedMemConfigOpt); }
        }
        
        public ParamTrackerEntry[] ParamTracker
        {
            get
            {
                return this.paramTracker.Value;
            }
            set
            {
                // None is represented as null, so any second assignment is rejected, even one with
                // the same array.
                if (this.paramTracker != null)
                {
                    throw new Exception("Parameter tracker information can only be set once.");
                }
                this.paramTracker = FSharpOption<ParamTrackerEntry[]>.Some(value);
            }
        }

        public FSharpOption<CacheConfig> CacheConfigOpt
        {
            get { return this.cacheConfigOpt; }
            set { this.cacheConfigOpt = value; }
        }

        public FSharpOption<SharedMemConfig> SharedMemConfigOpt
        {
            get { return this.sharedMemConfigOpt; }
            set { this.sharedMemConfigOpt = value; }
        }

        public bool NeedPopDIBlockFlag
        {
            get { return this.needPopDIBlockFlag; }
            set { this.needPopDIBlockFlag = value; }
        }

        public IntPtr LLVMLastAllocaInst
        {
            get { return this.llvmLastAllocaInst; }
            set { this.llvmLastAllocaInst = value; }
        }

        public FSharpOption<IntPtr> LLVMInstructionBeforeVarBind
        {
            get
            {
                // An empty stack and a top pushed with IntPtr.Zero both give None, so callers
                // cannot tell these two cases apart.
                switch (this.llvmInstructionBeforeVarBindStack.Count)
                {
                    case 0:
                        return null;
                    default:
                        return this.llvmInstructionBeforeVarBindStack.Peek();
                }
            }
        }

        public void PushLLVMInstructionBeforeVarBind(IntPtr llvmInst)
        {
            this.llvmInstructionBeforeVarBindStack.Push(llvmInst == IntPtr.Zero ? null : FSharpOption<IntPtr>.Some(llvmInst));
        }

        public void PopLLVMInstructionBeforeVarBind()
        {
            // The popped entry is discarded; popping an empty stack throws
            // InvalidOperationException.
            var dummy = this.llvmInstructionBeforeVarBindStack.Pop();
        }

        public string FunctionName
        {
            get { return this.functionName; }
        }

        /// <summary>
        /// Function pointer.
        /// </summary>
        public Constructs.IRValue FunctionPointer
        {
            get { return this.functionPointer.Value; }
        }

        public Constructs.IRFunctionType FunctionType
        {
            // Unwraps the pointer type to its pointee function type, so it throws while no
            // function is attached.
            get { return this.FunctionPointer.Type.Pointer.PointeeType.Function; }
        }

        public IntPtr DIFunction
        {
            get { return this.diFunction.Value; }
        }

        public SymbolTable<Constructs.IRValue> VariableTable
        {
            get
            {
                return this.variableTable;
            }
        }

        /// <summary>
        /// Returns the replaced table so the caller can swap it back after building with a
        /// different one.
        /// </summary>
        public SymbolTable<Constructs.IRValue> SwapVariableTable(SymbolTable<Constructs.IRValue> newTable)
        {
            var currentTable = this.variableTable;
            this.variableTable = newTable;
            return currentTable;
        }

        public void IncreaseVariableScope()
        {
            // Conses a fresh empty dictionary onto the head of the scope list, making it the
            // innermost scope until DecreaseVariableScope.
            this.VariableTable.scopeStack = FSharpList<Dictionary<string, Constructs.IRValue>>.Cons(new Dictionary<string, Constructs.IRValue>(), this.VariableTable.scopeStack);
        }

        public void DecreaseVariableScope()
        {
            this.VariableTable._DecreaseScope();
        }

        public FSharpOption<FSharpOption<DIScope>> TryCurrentDIScope
        {
            get
            {
                // None means no level has been pushed; Some(None) means the top level has no debug
                // scope, for example because no source location was available.
                switch (this.diScopeStack.Count)
                {
                    case 0:
                        return null;
                    default:
                        return FSharpOption<FSharpOption<DIScope>>.Some(this.diScopeStack.Peek());
                }
            }
        }

        public FSharpOption<DIScope> CurrentDIScope
        {
            get
            {
                // Throws InvalidOperationException on an empty stack; TryCurrentDIScope avoids
                // that.
                return this.diScopeStack.Peek();
            }
        }

        public void IncreaseDIBlock()
        {
            int enabled;
            // Tags 0 and 1 each read their own embedded-data slot and any other tag reads a third;
            // only a nonzero result enables the debug-info work below.
            switch (this.moduleContext.CompileOptions.gok.Tag)
            {
                case 0:
                    enabled = Licensing.EmbeddedData.ReadInt32(8012);
                    break;
                case 1:
                    enabled = Licensing.EmbeddedData.ReadInt32(8016);
                    break;
                default:
                    enabled = Licensing.EmbeddedData.ReadInt32(8008);
                    break;
            }

            if (enabled != 0)
            {
                var currentQuotationSourceLocationOpt = this.moduleContext.TryCurrentQuotationSourceLocation;
                // Even without a source location a None level is pushed, so the matching
                // DecreaseDIBlock pop stays balanced.
                if (currentQuotationSourceLocationOpt == null)
                {
                    this.diScopeStack.Push(null);
                    return;
                }

                var currentQuotationSourceLocation = currentQuotationSourceLocationOpt.Value;
                var file = this.moduleContext.GetOrAddDIFile(currentQuotationSourceLocation.sourceFile);

                // Peek throws on an empty stack, so this must follow AttachFunction or an earlier
                // IncreaseDIBlock that pushed a level.
                var top = this.diScopeStack.Peek();
                // A parent level without a debug scope yields a child without one, so a None level
                // carries through all nested blocks.
                if (top == null)
                {
                    this.diScopeStack.Push(null);
                    return;
                }

                var topScope = top.Value;
                // Creates a lexical block under the parent scope at the quotation's start line;
                // the column argument is an integer read from embedded data.
                var lbScope = LLVMInterop.DIBuilderCreateLexicalBlock.Value.Invoke(
                        this.moduleContext.DIBuilder.LLVM,
                        topScope.diScope,
                        file,
                        (uint)currentQuotationSourceLocation.startLine,
                        (uint)Licensing.EmbeddedData.ReadInt32(8020));

                this.diScopeStack.Push(FSharpOption<DIScope>.Some(new DIScope(lbScope, currentQuotationSourceLocation.sourceFile)));
            }
        }

        public void DecreaseDIBlock()
        {
            int enabled;
            // Pops only when its own embedded-data read is nonzero, which pairs it with a level
            // pushed by IncreaseDIBlock.
            switch (this.moduleContext.CompileOptions.gok.Tag)
            {
                case 0:
                    enabled = Licensing.EmbeddedData.ReadInt32(8028);
                    break;
                case 1:
                    enabled = Licensing.EmbeddedData.ReadInt32(8032);
                    break;
                default:
                    enabled = Licensing.EmbeddedData.ReadInt32(8024);
                    break;
            }

            if (enabled != 0)
            {
                var top = this.diScopeStack.Pop();
            }
        }

        public void AttachFunction(Constructs.IRValue fptr)
        {
            this.functionPointer = FSharpOption<Constructs.IRValue>.Some(fptr);

			// The function-level variable scope is opened before the debug check, so it exists
			// whatever the setting and DetachFunction can close it unconditionally.
			this.IncreaseVariableScope();

            int enabled;
            switch (this.moduleContext.CompileOptions.gok.Tag)
            {
                case 0:
                    enabled = Licensing.EmbeddedData.ReadInt32(8040);
                    break;
                case 1:
                    enabled = Licensing.EmbeddedData.ReadInt32(8044);
                    break;
                default:
                    enabled = Licensing.EmbeddedData.ReadInt32(8036);
                    break;
            }

            if (enabled != 0)
            {
                var locationOpt = this.moduleContext.TryCurrentQuotationSourceLocation;
                // With no source location a None level is pushed and diFunction stays None, so
                // DIFunction would throw.
                if (locationOpt == null)
                {
                    this.diScopeStack.Push(null);
                    return;
                }
                var currentQuotationSourceLocation = locationOpt.Value;

                var functionType = fptr.Type.Pointer.PointeeType.Function;

                var file = this.moduleContext.GetOrAddDIFile(currentQuotationSourceLocation.sourceFile);
                // The subroutine debug type is built from the LLVM function type, in the DI file
                // of the current source.
                var diSubroutineType = functionType.CreateDIType(this.moduleContext.DIBuilder, this.moduleContext.DITypeBuildHelper, file, this.moduleContext.CompileOptions.goh);

                var functionId = this.functionName;
                var functionScopeLine = (uint)currentQuotationSourceLocation.startLine;
                // The function name serves as both name and linkage name, and the start line as
                // both declaration and scope line; fptr.LLVM ties the subprogram to the LLVM
                // function.
                this.diFunction = FSharpOption<IntPtr>.Some(LLVMInterop.LLVMDIBuilderCreateFunction(
                        this.moduleContext.DIBuilder.LLVM,
                        file,
                        functionId,
                        functionId,
                        file,
                        (uint)currentQuotationSourceLocation.startLine,
                        diSubroutineType,
                        functionScopeLine,
                        fptr.LLVM
                ));

                var diFn = new DIScope(diFunction.Value, currentQuotationSourceLocation.sourceFile);

                // This subprogram is the bottom DI level under which IncreaseDIBlock nests lexical
                // blocks.
                this.diScopeStack.Push(FSharpOption<DIScope>.Some(diFn));
            }
        }
        
        public void DetachFunction()
        {
            int enabled;
            switch (this.moduleContext.CompileOptions.gok.Tag)
            {
                case 0:
                    enabled = Licensing.EmbeddedData.ReadInt32(8052);
                    break;
                case 1:
                    enabled = Licensing.EmbeddedData.ReadInt32(8056);
                    break;
                default:
                    enabled = Licensing.EmbeddedData.ReadInt32(8048);
                    break;
            }

            // When enabled, takes off the level AttachFunction pushed, whether that was a
            // subprogram or None, and clears diFunction.
            if (enabled != 0)
            {
                // subprogram
                var dummy = this.diScopeStack.Pop();
                this.diFunction = null;
            }
            
			// Closes the scope AttachFunction opened and detaches the pointer whatever the debug
			// setting.
			this.VariableTable._DecreaseScope();
            this.functionPointer = null;
        }

        public bool IsClean
        {
            get
            {
                // TailOrNull is null only for an empty F# list, so this requires an empty scope
                // list, no DI level left, and both the function pointer and the DI function
                // cleared.
                return
                    variableTable.scopeStack.TailOrNull == null &&            // at function scope
                    (this.diScopeStack.Count == 0) &&
                    functionPointer == null &&                  // detached
                    diFunction == null;                         // detached
            }
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="srcLocation"></param>
		/// <returns>qsl</returns>
        internal QuotationSourceLocation GetQuotationSourceLocation(FSharpExpr srcLocation)
        {
            // Throws instead of returning None, for callers that cannot proceed without a
            // location.
            var locationOpt = QuotationSourceLocation.TryGet(srcLocation);
            if (locationOpt != null)
            {
                return locationOpt.Value;
            }
            throw new Exception("Quotation source location expr not available.");
        }

        /// <summary>
        /// Takes over what a function generated for a call asked of its caller: its cache and shared
        /// memory configuration, where this function has none of its own.
        /// </summary>
        public void Merge(IRFunctionBuildingContext other)
        {
            // Only settings still None are filled from other, so existing ones win; the parameter
            // tracker is not merged.
            if (this.cacheConfigOpt == null)
            {
                this.cacheConfigOpt = other.cacheConfigOpt;
            }
            if (this.sharedMemConfigOpt == null)
            {
                this.sharedMemConfigOpt = other.sharedMemConfigOpt;
            }
        }
    }

    /// <summary>
    /// What a kernel keeps of the function it was built from: how its parameters are tracked and
    /// the cache and shared memory configurations it asks for.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class IRFunctionAttributes
    {
        internal ParamTrackerEntry[] paramTracker;
        internal FSharpOption<CacheConfig> cacheConfigOpt;
        internal FSharpOption<SharedMemConfig> sharedMemConfigOpt;

        public IRFunctionAttributes(ParamTrackerEntry[] paramTracker, FSharpOption<CacheConfig> cacheConfigOpt, FSharpOption<SharedMemConfig> sharedMemConfigOpt)
        {
            this.paramTracker = paramTracker;
            this.cacheConfigOpt = cacheConfigOpt;
            this.sharedMemConfigOpt = sharedMemConfigOpt;
        }

        public ParamTrackerEntry[] ParamTracker => this.paramTracker;

        public FSharpOption<CacheConfig> CacheConfigOpt => this.cacheConfigOpt;

        public FSharpOption<SharedMemConfig> SharedMemConfigOpt => this.sharedMemConfigOpt;
    }
}
