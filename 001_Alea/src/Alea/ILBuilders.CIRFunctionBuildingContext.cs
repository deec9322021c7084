/*
 * Holds the state used while turning one .NET method into IR. CIRFunctionBuildingContext bundles
 * the method, the module context, its disassembly, the block builders, return handling, the
 * operand stack and optional PDB source info. It adds helpers that tag values with debug
 * locations, compute the scope skip count, and emit LLVM comparisons for the IL compare opcodes.
 * CIRStack wraps a Stack<IRValue> and an optional context; each of its members except the
 * constructor first checks an initialization state, and the typed creation helpers inspect the top
 * value to pick a target IR type. Members that read Context throw until a context has been
 * assigned to the stack.
 */
#pragma warning disable 1591
namespace Alea
{
  public static partial class ILBuilders
  {
    internal abstract partial class ILFunctionParameterMetadata : global::System.IEquatable<ILBuilders.ILFunctionParameterMetadata>, global::System.Collections.IStructuralEquatable
    {
      /// <summary>
      /// Debugger view for the ByObject case: it shows only the carried payload as Item and hides
      /// the wrapped instance itself.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      internal class ByObjectDebugView
      {
        /// <summary>
        /// Hidden from the debugger's variable browsing, so only Item appears when the view is
        /// expanded.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal global::Alea.ILBuilders.ILFunctionParameterMetadata.ByObject Target;
        /// <summary>
        /// Stores the instance being displayed; the view keeps no other state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ByObjectDebugView(global::Alea.ILBuilders.ILFunctionParameterMetadata.ByObject target)
        {
          this.Target = target;
        }
        /// <summary>
        /// Mapped as field 0 of its case, the object payload, read straight from the target's item
        /// field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
        public object Item
        {
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          get
          {
            // Reads the field directly, so displaying the view runs no other logic of the case.
            return this.Target.item;
          }
        }
      }

      internal partial class ByIRValue : ILBuilders.ILFunctionParameterMetadata
      {
        /// <summary>
        /// Read-only access to the IRValue carried by this case, mapped as field 0 of case 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        internal global::Alea.Constructs.IRValue Item
        {
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          get
          {
            return this.item;
          }
        }
      }

      /// <summary>
      /// Debugger view for the ByIRValue case, built the same way as the ByObject view but typed to
      /// IRValue.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      internal class ByIRValueDebugView
      {
        /// <summary>
        /// Hidden from browsing so that the debugger lists only Item.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal global::Alea.ILBuilders.ILFunctionParameterMetadata.ByIRValue Target;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ByIRValueDebugView(global::Alea.ILBuilders.ILFunctionParameterMetadata.ByIRValue target)
        {
          this.Target = target;
        }
        /// <summary>
        /// Returns the target's item field without going through the case's own Item property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        public global::Alea.Constructs.IRValue Item
        {
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          get
          {
            return this.Target.item;
          }
        }
      }
    }

    /// <summary>
    /// Marked as an F# record with a non-public representation. Every field is set once in the
    /// constructor; only PrefixTail and SkipScopes have setters afterwards, so those two are the
    /// only state that changes while a method is being built.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
    [global::System.Serializable]
    internal sealed class CIRFunctionBuildingContext
    {
      /// <summary>
      /// The reflected method being translated.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::System.Reflection.MethodInfo Method;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Alea.IRModuleBuildingContext ModuleContext;
      /// <summary>
      /// Disassembled IL of the method; ComputeSkipScopes works from the block builders instead of
      /// this field.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Alea.IL.MethodDisassembly DisassemblyData;
      /// <summary>
      /// Block builders keyed by string. An F# map enumerates in key order, which need not be
      /// instruction order, and ComputeSkipScopes re-sorts for that reason.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Microsoft.FSharp.Collections.FSharpMap<string, global::Alea.ILBuilders.CIRBasicBlockBuilder> BlockMap;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Alea.Constructs.IRType ReturnTypeValue;
      /// <summary>
      /// Callback that emits a return of the given IRValue.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit> ReturnBuilder;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Alea.ILBuilders.CIRStack StackValue;
      /// <summary>
      /// Optional IR value for the instance; None when the method has none.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> InstanceValue;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> MetadataValue;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal bool KernelFlag;
      /// <summary>
      /// One-shot flag read and replaced by GetAndSetPrefixTail.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal bool PrefixTailFlag;
      /// <summary>
      /// Scope skip count; ComputeSkipScopes overwrites it when PDB info exists and leaves it
      /// untouched otherwise.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int SkipCount;
      /// <summary>
      /// Optional PDB source info. Its presence decides whether debug locations are tagged and
      /// whether scopes are analysed.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.IL.PDB.MethodSourceInfo> PdbSource;
      /// <summary>
      /// Argument names keyed by int index.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Microsoft.FSharp.Collections.FSharpMap<int, string> ArgumentNames;
      /// <summary>
      /// Table of callbacks taking an IRValue, exposed as VarSetHooks.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Alea.SymbolTable<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>> HookTable;
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal bool ThisFlag;
      /// <summary>
      /// Copies each argument into its field with no checks, so null or None values are stored as
      /// given.
      /// </summary>
      internal CIRFunctionBuildingContext(global::System.Reflection.MethodInfo _MethodInfo, global::Alea.IRModuleBuildingContext _IRModuleBuildingContext,
        global::Alea.IL.MethodDisassembly _ILMethodDisassembly, global::Microsoft.FSharp.Collections.FSharpMap<string, global::Alea.ILBuilders.CIRBasicBlockBuilder> _CIRBasicBlockBuilderDict,
        global::Alea.Constructs.IRType _IRReturnType, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit> _IRBuildReturn,
        global::Alea.ILBuilders.CIRStack _CIRStack, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> _IRInstanceOpt,
        global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> _IRMetadataOpt, bool _IsKernel, bool _PrefixTail, int _SkipScopes,
        global::Microsoft.FSharp.Core.FSharpOption<global::Alea.IL.PDB.MethodSourceInfo> _PdbMethodOpt, global::Microsoft.FSharp.Collections.FSharpMap<int, string> _ArgumentNameMap,
        global::Alea.SymbolTable<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>> _VarSetHooks, bool _IsThisPointer)
      {
        this.Method = _MethodInfo;
        this.ModuleContext = _IRModuleBuildingContext;
        this.DisassemblyData = _ILMethodDisassembly;
        this.BlockMap = _CIRBasicBlockBuilderDict;
        this.ReturnTypeValue = _IRReturnType;
        this.ReturnBuilder = _IRBuildReturn;
        this.StackValue = _CIRStack;
        this.InstanceValue = _IRInstanceOpt;
        this.MetadataValue = _IRMetadataOpt;
        this.KernelFlag = _IsKernel;
        this.PrefixTailFlag = _PrefixTail;
        this.SkipCount = _SkipScopes;
        this.PdbSource = _PdbMethodOpt;
        this.ArgumentNames = _ArgumentNameMap;
        this.HookTable = _VarSetHooks;
        this.ThisFlag = _IsThisPointer;
      }

      /// <summary>
      /// The properties below mirror the fields in constructor order, mapped as record fields 0 to
      /// 15.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      internal global::System.Reflection.MethodInfo MethodInfo
      {
        get
        {
          return this.Method;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
      internal global::Alea.IRModuleBuildingContext IRModuleBuildingContext
      {
        get
        {
          return this.ModuleContext;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
      internal global::Alea.IL.MethodDisassembly ILMethodDisassembly
      {
        get
        {
          return this.DisassemblyData;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
      internal global::Microsoft.FSharp.Collections.FSharpMap<string, global::Alea.ILBuilders.CIRBasicBlockBuilder> CIRBasicBlockBuilderDict
      {
        get
        {
          return this.BlockMap;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
      internal global::Alea.Constructs.IRType IRReturnType
      {
        get
        {
          return this.ReturnTypeValue;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
      internal global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit> IRBuildReturn
      {
        get
        {
          return this.ReturnBuilder;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
      internal global::Alea.ILBuilders.CIRStack CIRStack
      {
        get
        {
          return this.StackValue;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> IRInstanceOpt
      {
        get
        {
          return this.InstanceValue;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 8)]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> IRMetadataOpt
      {
        get
        {
          return this.MetadataValue;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 9)]
      internal bool IsKernel
      {
        get
        {
          return this.KernelFlag;
        }
      }

      /// <summary>
      /// Settable, unlike most fields; GetAndSetPrefixTail writes through this property.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 10)]
      internal bool PrefixTail
      {
        get
        {
          return this.PrefixTailFlag;
        }
        set
        {
          this.PrefixTailFlag = value;
        }
      }

      /// <summary>
      /// Settable so that ComputeSkipScopes can store the result of the scope analysis.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 11)]
      internal int SkipScopes
      {
        get
        {
          return this.SkipCount;
        }
        set
        {
          this.SkipCount = value;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 12)]
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.IL.PDB.MethodSourceInfo> PdbMethodOpt
      {
        get
        {
          return this.PdbSource;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 13)]
      internal global::Microsoft.FSharp.Collections.FSharpMap<int, string> ArgumentNameMap
      {
        get
        {
          return this.ArgumentNames;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 14)]
      internal global::Alea.SymbolTable<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>> VarSetHooks
      {
        get
        {
          return this.HookTable;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 15)]
      internal bool IsThisPointer
      {
        get
        {
          return this.ThisFlag;
        }
      }

      /// <summary>
      /// Attaches the current debug location to an IR value when PDB info exists, and returns the
      /// same value either way so that calls can be nested in expressions.
      /// </summary>
      internal global::Alea.Constructs.IRValue TagDebugLocation(global::Alea.Constructs.IRValue irValue)
      {
        if (this.PdbSource != null)
        {
          // The optional int passed along is read from embedded data; its meaning is decided by
          // the instruction builder.
          global::Alea.Builders.IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(this.ModuleContext, irValue, global::Microsoft.FSharp.Core.FSharpOption<int>.Some(global::Licensing.EmbeddedData.ReadInt32(49587)));
          return irValue;
        }
        else
        {
          // Without PDB info nothing is tagged and the value passes through unchanged.
          return irValue;
        }
      }

      /// <summary>
      /// Same as the IRValue overload but for a raw LLVM value handle; TryCompare uses it on the
      /// result of BuildICmp or BuildFCmp before wrapping that result.
      /// </summary>
      internal nint TagDebugLocation(nint irValue)
      {
        if (this.PdbSource != null)
        {
          // Reads a different embedded value from the IRValue overload.
          global::Alea.Builders.IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(this.ModuleContext, irValue, global::Microsoft.FSharp.Core.FSharpOption<int>.Some(global::Licensing.EmbeddedData.ReadInt32(49591)));
          return irValue;
        }
        else
        {
          return irValue;
        }
      }

      /// <summary>
      /// Recomputes SkipScopes from the method's instructions when PDB info exists; without it the
      /// call does nothing.
      /// </summary>
      internal void ComputeSkipScopes()
      {
        global::Microsoft.FSharp.Core.FSharpOption<global::Alea.IL.PDB.MethodSourceInfo> pdbSource = this.PdbSource;
        if (pdbSource != null)
        {
          global::Alea.IL.PDB.MethodSourceInfo pdbMethod = pdbSource.Value;
          global::Alea.ILBuilders.InstructionOffsetKey offsetKey = new global::Alea.ILBuilders.InstructionOffsetKey();
          global::Microsoft.FSharp.Collections.FSharpMap<string, global::Alea.ILBuilders.CIRBasicBlockBuilder> blockMap = this.BlockMap;
          // Collects each block's instruction array through BlockInstructionsSelector, one array
          // per map entry, in the map's key order.
          global::Alea.IL.Instruction[][] blockInstructions = global::Microsoft.FSharp.Collections.SeqModule.ToArray<global::Alea.IL.Instruction[]>(global::Microsoft.FSharp.Collections.SeqModule.Map<global::System.Collections.Generic.KeyValuePair<string, global::Alea.ILBuilders.CIRBasicBlockBuilder>, global::Alea.IL.Instruction[]>(new global::Alea.ILBuilders.BlockInstructionsSelector(), blockMap));
          // Flattens the arrays and sorts by the int key that InstructionOffsetKey yields, so the
          // analysis sees instructions in that order and not in map order.
          global::Alea.IL.Instruction[] instructions = global::Microsoft.FSharp.Collections.ArrayModule.SortBy<global::Alea.IL.Instruction, int>(offsetKey, global::Microsoft.FSharp.Collections.ArrayModule.Concat<global::Alea.IL.Instruction>(blockInstructions));
          // The analysis result replaces any earlier SkipScopes value.
          this.SkipScopes = pdbMethod.DIScopeAnalyze(instructions);
          return;
        }
        else
        {
          // No PDB info leaves SkipScopes as it was given to the constructor.
          return;
        }
      }

      /// <summary>
      /// Runs work with the PDB source info only when present; otherwise nothing runs, so callers
      /// get no signal that it was skipped.
      /// </summary>
      internal void WithSourceInfo(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.IL.PDB.MethodSourceInfo, global::Microsoft.FSharp.Core.Unit> work)
      {
        global::Microsoft.FSharp.Core.FSharpOption<global::Alea.IL.PDB.MethodSourceInfo> pdbSource = this.PdbSource;
        if (pdbSource != null)
        {
          global::Microsoft.FSharp.Core.FSharpOption<global::Alea.IL.PDB.MethodSourceInfo> pdb = pdbSource;
          work.Invoke(pdb.Value);
          return;
        }
        else
        {
          return;
        }
      }

      /// <summary>
      /// Returns the current prefix-tail flag and then replaces it, so a flag set for one call is
      /// consumed by the next read. For example, a true flag is returned as true and the field then
      /// holds the embedded value tested against zero.
      /// </summary>
      internal bool GetAndSetPrefixTail()
      {
        // Read before the write so that the caller sees the old value.
        bool ret = this.PrefixTailFlag;
        this.PrefixTail = global::Licensing.EmbeddedData.ReadInt32(49595) != 0;
        return ret;
      }

      /// <summary>
      /// Hands the quotation to the shared instruction builder with this method's module context.
      /// </summary>
      internal global::Alea.Constructs.IRValue BuildExpression(global::Microsoft.FSharp.Quotations.FSharpExpr expr)
      {
        return global::Alea.Builders.IRInstructionBuilder.Instance.BuildExpr(this.ModuleContext, expr);
      }

      /// <summary>
      /// Wraps a CLR object as a constant IR value. A null obj throws at GetType, since the type
      /// comes from the runtime type of the object.
      /// </summary>
      internal global::Alea.Constructs.IRValue CreateObjectValue(object obj)
      {
        // Uses the runtime type, so a string passed as object gives a CLR object type for String.
        global::Alea.Constructs.IRType irType = new global::Alea.Constructs.IRCLRObjectType(this.ModuleContext.IRContext, obj.GetType());
        global::Alea.Constructs.IRValueProperties irValueProperties;
        global::Alea.Constructs.IRValueProperties defaults = global::Alea.Constructs.IRValueProperties.Default;
        // Starts from the default properties and replaces only the first slot with the object; the
        // other three slots are copied unchanged.
        irValueProperties = new global::Alea.Constructs.IRValueProperties(global::Microsoft.FSharp.Core.FSharpOption<object>.Some(obj), defaults.ExprSlot, defaults.ExtraSlot, defaults.AutoTagFlag);
        return new global::Alea.Constructs.IRValue(irType, irValueProperties);
      }

        /// <summary>
        /// Compares two stack operands into a bool: integers, booleans and pointers with icmp (the
        /// unsigned predicate for the .un opcodes or unsigned operands), floating point with fcmp
        /// (unordered for the .un opcodes, which are true for NaN). Integers of different widths are
        /// widened to the wider one first. None when the operand types cannot be compared.
        /// </summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryCompare(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned, global::Alea.LLVMInterop.__LLVMIntPredicate__ signedPredicate, global::Alea.LLVMInterop.__LLVMIntPredicate__ unsignedPredicate, global::Alea.LLVMInterop.__LLVMRealPredicate__ orderedPredicate, global::Alea.LLVMInterop.__LLVMRealPredicate__ unorderedPredicate)
        {
          // The operand type decides the instruction family: two floats take fcmp, two integers
          // take icmp, and two bools or two pointers take icmp with the unsigned predicate. Any
          // other pairing, such as an int with a float, gives None and emits nothing.
          global::System.IntPtr builder = this.ModuleContext.IRBuilder.LLVM;
          // The result is always typed as the IR type built for bool.
          global::Alea.Constructs.IRType boolType = global::Alea.Builders.IRTypeBuilder.Instance.Build(this.ModuleContext, typeof(bool));
          global::System.IntPtr compared;
          if (a.Type.TryFloatingPoint != null && b.Type.TryFloatingPoint != null)
          {
            // With unsigned set the unordered predicate is used. For example, TryCompareLess on
            // NaN and 1.0 gives OLT, false, when unsigned is false, and ULT, true, when it is
            // true.
            compared = global::Alea.LLVMInterop.BuildFCmp.Value.Invoke(builder, unsigned ? unorderedPredicate : orderedPredicate, a.LLVM, b.LLVM, "");
          }
          else if (a.Type.TryInteger != null && b.Type.TryInteger != null)
          {
            // Both comparison operands come from this array and not from a and b directly.
            global::Alea.Constructs.IRValue[] operands = global::Alea.ILBuilders.WidenToCommonInteger(this, a, b);
            // An unsigned first operand forces the unsigned predicate even when the opcode is
            // signed. For example, int32 -1 against 1 is true under SLT, but under ULT the pattern
            // 0xFFFFFFFF is compared, which gives false.
            bool useUnsigned = unsigned || !operands[0].Type.Integer.Signed;
            compared = global::Alea.LLVMInterop.BuildICmp.Value.Invoke(builder, useUnsigned ? unsignedPredicate : signedPredicate, operands[0].LLVM, operands[1].LLVM, "");
          }
          else if ((a.Type.TryBool != null && b.Type.TryBool != null) || (a.Type.TryPointer != null && b.Type.TryPointer != null))
          {
            // Bools and pointers have no signed order here, so the unsigned predicate is used
            // whatever the flag says.
            compared = global::Alea.LLVMInterop.BuildICmp.Value.Invoke(builder, unsignedPredicate, a.LLVM, b.LLVM, "");
          }
          else
          {
            // Returning before building anything leaves no stray instruction for an unsupported
            // pairing.
            return null;
          }
          // The raw handle is tagged with the debug location first and then wrapped with the bool
          // type.
          return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue>.Some(new global::Alea.Constructs.IRValue(this.TagDebugLocation(compared), boolType));
        }

        /// <summary>
        /// The unsigned argument is ignored and false is passed on: integers use EQ either way, and
        /// floats use the ordered OEQ, so a NaN operand compares unequal.
        /// </summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryCompareEqual(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          return TryCompare(a, b, false, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntEQ, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntEQ, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealOEQ, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealUEQ);
        }

        /// <summary>bne.un: true when the operands differ or are unordered.</summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryCompareNotEqual(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          // Always passes true, so floats take UNE whatever the caller passes, while integers use
          // NE either way.
          return TryCompare(a, b, true, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntNE, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntNE, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealONE, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealUNE);
        }

        /// <summary>
        /// Passes the caller's flag through, so signed integers get SGT and floats get OGT unless
        /// unsigned is set.
        /// </summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryCompareGreater(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          return TryCompare(a, b, unsigned, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntSGT, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntUGT, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealOGT, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealUGT);
        }

        /// <summary>
        /// The flag picks SGE or UGE for integers and OGE or UGE for floats.
        /// </summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryCompareGreaterOrEqual(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          return TryCompare(a, b, unsigned, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntSGE, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntUGE, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealOGE, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealUGE);
        }

        /// <summary>
        /// The flag picks SLT or ULT for integers and OLT or ULT for floats.
        /// </summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryCompareLess(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          return TryCompare(a, b, unsigned, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntSLT, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntULT, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealOLT, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealULT);
        }

        /// <summary>
        /// The flag picks SLE or ULE for integers and OLE or ULE for floats.
        /// </summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> TryCompareLessOrEqual(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          return TryCompare(a, b, unsigned, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntSLE, global::Alea.LLVMInterop.__LLVMIntPredicate__.LLVMIntULE, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealOLE, global::Alea.LLVMInterop.__LLVMRealPredicate__.LLVMRealULE);
        }

        /// <summary>ceq: the bool of the comparison; pushing it widens it to the int32 0 or 1 of IL.</summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> BuildCeq(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          // Returns None for operand types TryCompare does not support.
          return TryCompareEqual(a, b, unsigned);
        }

        /// <summary>
        /// cgt and cgt.un differ only in the flag passed through here.
        /// </summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> BuildCgt(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          return TryCompareGreater(a, b, unsigned);
        }

        /// <summary>
        /// clt and clt.un differ only in the flag passed through here.
        /// </summary>
        internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRValue> BuildClt(global::Alea.Constructs.IRValue a, global::Alea.Constructs.IRValue b, bool unsigned)
        {
          return TryCompareLess(a, b, unsigned);
        }
    }

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    [global::System.Serializable]
    internal partial class CIRStack
    {
      /// <summary>
      /// A reference cell pointing back at this stack, created in the constructor.
      /// </summary>
      internal global::Microsoft.FSharp.Core.FSharpRef<global::Alea.ILBuilders.CIRStack> @this;
      /// <summary>
      /// The operand values; the Create helpers below look at the top with Peek, which throws
      /// InvalidOperationException when the stack is empty.
      /// </summary>
      internal global::System.Collections.Generic.Stack<global::Alea.Constructs.IRValue> stack;
      /// <summary>
      /// None until the Context setter runs; the Context getter throws while it is None.
      /// </summary>
      internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.ILBuilders.CIRFunctionBuildingContext> ctx;
      /// <summary>
      /// Guard value compared against an embedded threshold at the start of each member; FailInit
      /// is called when it is below.
      /// </summary>
      internal int InitState;
      /// <summary>
      /// Delegates to ConvertTo with the requested type after the init check.
      /// </summary>
      internal global::Alea.Constructs.IRValue PushTyped(global::Alea.Constructs.IRValue irValue, global::Alea.Constructs.IRType irType)
      {
        if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49727))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        return this.ConvertTo(irValue, irType);
      }

      /// <summary>
      /// Getter and setter both check the init state first.
      /// </summary>
      internal global::Alea.ILBuilders.CIRFunctionBuildingContext Context
      {
        get
        {
          if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49731))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }

          // The context is optional internally but required by callers, so a missing one is turned
          // into an exception.
          global::Microsoft.FSharp.Core.FSharpOption<global::Alea.ILBuilders.CIRFunctionBuildingContext> _ = this.ctx;
          if (_ == null)
          {
            // The message comes from the string pool.
            throw new global::System.Exception(global::Licensing.StringPool.ReadString(48905));
          }

          return _.Value;
        }
        set
        {
          if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49735))
          {
            global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
          }

          // Any context assigned replaces the previous one; a null value is still wrapped in Some.
          this.ctx = global::Microsoft.FSharp.Core.FSharpOption<global::Alea.ILBuilders.CIRFunctionBuildingContext>.Some(value);
        }
      }

      /// <summary>
      /// Delegates to PushLoaded after the init check.
      /// </summary>
      internal void Push(global::Alea.Constructs.IRValue irValue)
      {
        if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49739))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        this.PushLoaded(irValue);
      }

      /// <summary>
      /// Passes no target type to PopAndConvert.
      /// </summary>
      internal global::Alea.Constructs.IRValue CreateValue()
      {
        global::Alea.ILBuilders.CIRStack _instance = this;
        if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49743))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        return _instance.PopAndConvert(null);
      }

      /// <summary>
      /// Passes the given type to PopAndConvert as the target.
      /// </summary>
      internal global::Alea.Constructs.IRValue CreateValue(global::Alea.Constructs.IRType irType)
      {
        global::Alea.ILBuilders.CIRStack _instance = this;
        if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49747))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        return _instance.PopAndConvert(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.Constructs.IRType>.Some(irType));
      }

      /// <summary>
      /// Chooses a target IR type for the top value from a CLR type, unless the top value is
      /// dynamic or a CLR object, in which case no target type is given.
      /// </summary>
      internal global::Alea.Constructs.IRValue CreateValueForType(global::System.Type systemType)
      {
        global::Alea.ILBuilders.CIRStack _instance = this;
        if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49751))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        // Read first so that a missing context throws before the stack is inspected.
        global::Alea.ILBuilders.CIRFunctionBuildingContext ctx = _instance.Context;
        // Peek leaves the value on the stack; only CreateValue goes on to use it.
        global::Alea.Constructs.IRValue irValue = this.stack.Peek();
        global::Alea.Constructs.IRType _ = irValue.Type;
        // Dynamic values keep their own type, and systemType is ignored.
        if (_.TryDynamic != null)
        {
          return _instance.CreateValue();
        }

        _ = irValue.Type;
        // CLR objects also skip the conversion to systemType.
        if (_.TryCLRObject != null)
        {
          return _instance.CreateValue();
        }
        else
        {
          // The peeked value is passed through a lazy factory, so it is only turned into a
          // constant if the type builder forces the lazy value.
          return _instance.CreateValue(global::Alea.Builders.IRTypeBuilder.Instance.Build(ctx.IRModuleBuildingContext, systemType, global::Microsoft.FSharp.Control.LazyExtensions.Create<global::Microsoft.FSharp.Core.FSharpOption<object>>(new global::Alea.ILBuilders.ConstantValueFactory(irValue))));
        }
      }

      /// <summary>
      /// Keeps the top integer's signedness and changes its width to bits. For example, a signed
      /// 8-bit top with bits 32 gives a signed 32-bit target.
      /// </summary>
      internal global::Alea.Constructs.IRValue CreateIntegerValue(int bits)
      {
        global::Alea.ILBuilders.CIRStack _instance = this;
        if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49755))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        // Read before Peek, so a missing context fails even when the top value is not an integer.
        global::Alea.ILBuilders.CIRFunctionBuildingContext ctx = _instance.Context;
        global::Alea.Constructs.IRValue irValue = this.stack.Peek();
        global::Alea.Constructs.IRType _ = irValue.Type;
        // Only integer tops get a target type built here.
        if (_.TryInteger != null)
        {
          global::Alea.ILBuilders.CIRStack _self = this;
          global::Alea.Constructs.IRContext irContext = _instance.Context.ModuleContext.IRContext;
          bool signed = _.Integer.Signed;
          return _self.CreateValue(new global::Alea.Constructs.IRIntegerType(irContext, bits, signed));
        }

        // Non-integer tops: a format built from a pooled string with ErrorThrower as continuation
        // receives bits and the value, and its result is returned.
        global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>> fmt = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>>>(new global::Alea.ILBuilders.ErrorThrower(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>>, global::Microsoft.FSharp.Core.Unit, string, global::Alea.Constructs.IRValue, global::System.Tuple<int, global::Alea.Constructs.IRValue>>(global::Licensing.StringPool.ReadString(48944)));
        return global::Microsoft.FSharp.Core.FSharpFunc<int, global::Alea.Constructs.IRValue>.InvokeFast<global::Alea.Constructs.IRValue>(new global::Alea.ILBuilders.IndexedValueFunction(fmt), bits, irValue);
      }

      /// <summary>
      /// Keeps the top integer's width and sets its signedness from the argument. For example, an
      /// unsigned 16-bit top with signed true gives a signed 16-bit target.
      /// </summary>
      internal global::Alea.Constructs.IRValue CreateBoolValue(bool signed)
      {
        global::Alea.ILBuilders.CIRStack _instance = this;
        if (global::System.Threading.Volatile.Read(ref this.InitState) < global::Licensing.EmbeddedData.ReadInt32(49759))
        {
          global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }

        // Unlike CreateIntegerValue, Context is only read in the integer branch.
        global::Alea.Constructs.IRValue irValue = this.stack.Peek();
        global::Alea.Constructs.IRType _ = irValue.Type;
        if (_.TryInteger != null)
        {
          global::Alea.ILBuilders.CIRStack _self = this;
          global::Alea.Constructs.IRContext irContext = _instance.Context.ModuleContext.IRContext;
          int bits = _.Integer.Bits;
          return _self.CreateValue(new global::Alea.Constructs.IRIntegerType(irContext, bits, signed));
        }

        // Non-integer tops: the flag and the value go to a format from a pooled string whose
        // continuation is FailureThrower.
        global::Microsoft.FSharp.Core.FSharpFunc<bool, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>> fmt = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Alea.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpFunc<bool, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>>>(new global::Alea.ILBuilders.FailureThrower(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<bool, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRValue, global::Alea.Constructs.IRValue>>, global::Microsoft.FSharp.Core.Unit, string, global::Alea.Constructs.IRValue, global::System.Tuple<bool, global::Alea.Constructs.IRValue>>(global::Licensing.StringPool.ReadString(48975)));
        return global::Microsoft.FSharp.Core.FSharpFunc<bool, global::Alea.Constructs.IRValue>.InvokeFast<global::Alea.Constructs.IRValue>(new global::Alea.ILBuilders.BoolValueBuilder(fmt), signed, irValue);
      }

        /// <summary>
        /// Builds an empty stack with no context; a context must be assigned before members that
        /// read Context are used.
        /// </summary>
        internal CIRStack()
        {
          // The cell holds this instance itself.
          this.@this = new global::Microsoft.FSharp.Core.FSharpRef<global::Alea.ILBuilders.CIRStack>(this);
          this.stack = new global::System.Collections.Generic.Stack<global::Alea.Constructs.IRValue>();
          this.ctx = null;
          // Construction is over. Members compare InitState with a threshold from the embedded data and
          // refuse calls while it is below.
          this.InitState = 1;
        }
    }
  }
}
#pragma warning restore 1591
