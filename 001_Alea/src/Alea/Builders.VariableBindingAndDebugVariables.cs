/*
 * Builds the LLVM IR that binds quoted variables to values, operands and references, and emits the
 * LLVM debug-info variables that describe them. The binding paths, ResolveOperandValue and
 * ResolveReferenceOperand, either spill into a new stack slot or reference existing storage.
 * Either way they end in EmitDebugDeclaration, which asks TryCreateDebugVariable for a descriptor
 * and inserts a declare, placed before the spilling store or at the end of the current block. The
 * assignment paths later rebind or store through what was bound, sharing the current function
 * context's VariableTable, keyed by variable name. All debug output depends on the compile
 * options' DiagnosticInfo, the current DI scope and the current quotation source location.
 */
using System;
using Alea.IL;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using EmbeddedData = Licensing.EmbeddedData;
using StringPool = Licensing.StringPool;

namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Makes an LLVM debug descriptor for a bound variable. The DI type depends on the
        /// reference level, and the kind of descriptor depends on the base pointer's address space.
        /// Local storage yields Some local-variable descriptor and registers the name in the scope.
        /// Shared storage may create an NVVM global-variable descriptor but returns None, as does
        /// any other address space.
        /// </summary>
        internal static FSharpOption<IntPtr> TryCreateDebugVariable(IRModuleBuildingContext context,
            FSharpVar variable, VariableType variableType, Constructs.IRValue value, DIScope scope, QuotationSourceLocation location, Unit unit)
        {
            var line = (uint) location.startLine;
            var basePointer = value.Reference.BasePointer;
            var diFile = context.GetOrAddDIFile(location.sourceFile);
            IntPtr diPointeeType;
            // Level is taken relative to an offset read from EmbeddedData. A difference of 0
            // describes the value's own type. A difference of 1 describes the pointee of the base
            // pointer, one indirection further in. Any other difference throws with a pooled
            // message.
            switch (value.Reference.Level - EmbeddedData.ReadInt32(114499))
            {
                case 0:
                    diPointeeType = value.Type.GetOrCreateDIType(context.DIBuilder,
                        context.DITypeBuildHelper);
                    break;
                case 1:
                    diPointeeType = basePointer.Type.Pointer.PointeeType.GetOrCreateDIType(context.DIBuilder,
                        context.DITypeBuildHelper);
                    break;
                default:
                    throw new Exception(StringPool.ReadString(69299));
            }
            // Only the base pointer's address space decides the path, not the value's own type.
            switch (basePointer.Type.Pointer.AddressSpace.Tag)
            {
                case AddressSpace.Tags.Local:
                {
                    // The tag, index and flags are each picked by variable kind: arguments, the
                    // return value, and everything else. The return value shares the non-argument
                    // index and flags.
                    int tag;
                    if (variableType is VariableType.Argument)
                    {
                        tag = EmbeddedData.ReadInt32(114507);
                    }
                    else if (variableType is VariableType._Return)
                    {
                        tag = EmbeddedData.ReadInt32(114511);
                    }
                    else
                    {
                        tag = EmbeddedData.ReadInt32(114503);
                    }
                    int index;
                    if (variableType is VariableType.Argument)
                    {
                        // An argument keeps its own position; every other kind gets one embedded
                        // constant as its index.
                        index = ((VariableType.Argument) variableType)._index;
                    }
                    else
                    {
                        index = EmbeddedData.ReadInt32(114515);
                    }
                    int flags;
                    if (variableType is VariableType.Argument)
                    {
                        flags = EmbeddedData.ReadInt32(114519);
                    }
                    else
                    {
                        flags = EmbeddedData.ReadInt32(114523);
                    }
                    // The name is recorded in the scope before the descriptor is created;
                    // TryCreateNamedDebugVariable does not do this.
                    scope.AddSymbol(variable.Name);
                    // This is the only path that returns Some. The descriptor uses the scope's
                    // diScope, the file from GetOrAddDIFile, the source line and the DI type
                    // chosen above.
                    return FSharpOption<IntPtr>.Some(LLVMInterop.DIBuilderCreateLocalVariable.Value.Invoke(context.DIBuilder.LLVM,
                        (uint) tag, scope.diScope, variable.Name, diFile, line, diPointeeType, (uint) flags, (uint) index));
                }
                case AddressSpace.Tags.Shared:
                {
                    // Three tests must all pass before a global descriptor is made. Two compare
                    // the results of IsAGlobalValue and IsAGlobalVariable against embedded
                    // constants. The third needs the value's size to be strictly above an embedded
                    // bound.
                    var isGlobal = (LLVMInterop.IsAGlobalValue.Value.Invoke(basePointer.LLVM) == (IntPtr) EmbeddedData.ReadInt64(114527) ? 1 : 0) == EmbeddedData.ReadInt32(114535);
                    var isAddressSpaceCompatible = (LLVMInterop.IsAGlobalVariable.Value.Invoke(basePointer.LLVM) == (IntPtr) EmbeddedData.ReadInt64(114539) ? 1 : 0) == EmbeddedData.ReadInt32(114547);
                    var type = value.Type;
                    var isSizeCompatible = type.SizeInfo.size > (uint) EmbeddedData.ReadInt32(114551);
                    if (isGlobal && isAddressSpaceCompatible && isSizeCompatible)
                    {
                        int isLocal;
                        // External linkage gets one embedded isLocal value; every other linkage
                        // gets another.
                        switch (LLVMInterop.GetLinkage.Value.Invoke(basePointer.LLVM))
                        {
                            case LLVMInterop.__LLVMLinkage__.LLVMExternalLinkage:
                                isLocal = EmbeddedData.ReadInt32(114567);
                                break;
                            default:
                                isLocal = EmbeddedData.ReadInt32(114563);
                                break;
                        }
                        // The global descriptor is scoped to the current function's DIFunction,
                        // not to the scope passed in.
                        var diCurrentScope = context.CurrentIRFunctionBuildingContext.DIFunction;
                        var diGlobalVar = LLVMInterop.LLVMDIBuilderNVVMCreateGlobalVariable(
                            context.DIBuilder.LLVM,
                            diCurrentScope,
                            variable.Name,
                            diFile,
                            line,
                            diPointeeType,
                            EmbeddedData.ReadInt32(114571),
                            isLocal,
                            basePointer.LLVM,
                            (uint) AddressSpace.Shared.Int);
                    }
                    // The shared path returns None whether or not the global descriptor was made,
                    // so EmitDebugDeclaration inserts no declare for shared storage.
                    return null;
                }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Emits the debug record for a binding whose reference is value. When storeInstruction is
        /// given, the declare goes before that store; otherwise it goes at the end of the current
        /// block. Afterwards debug locations may be tagged on the declare and the store, depending
        /// on DiagnosticInfo.
        /// </summary>
        internal static void EmitDebugDeclaration(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, FSharpVar variable,
            VariableType variableType, Constructs.IRValue value, FSharpOption<Constructs.IRValue> storeInstruction)
        {
            FSharpOption<IntPtr> diDecl;
            // Names with the pooled prefix never get a descriptor, whatever the diagnostic level.
            if (variable.Name.StartsWith(StringPool.ReadString(69324)))
            {
                diDecl = null;
            }
            else if (context.CompileOptions.DiagnosticInfo.Tag == EmbeddedData.ReadInt32(114575))
            {
                // A descriptor is tried only when both the outer scope option and its inner value
                // are present, and a source location is known. Otherwise diDecl stays None.
                var scope = context.CurrentIRFunctionBuildingContext.TryCurrentDIScope;
                var location = context.TryCurrentQuotationSourceLocation;
                if (scope != null && scope.Value != null && location != null)
                {
                    diDecl = TryCreateDebugVariable(context, variable, variableType, value, scope.Value.Value, location.Value, null);
                }
                else
                {
                    diDecl = null;
                }
            }
            else
            {
                diDecl = null;
            }

            FSharpOption<IntPtr> declareInstruction;
            // Inserting a declare needs a second tag match, against its own embedded constant, as
            // well as a descriptor.
            if (context.CompileOptions.DiagnosticInfo.Tag == EmbeddedData.ReadInt32(114579) && diDecl != null)
            {
                if (storeInstruction == null)
                {
                    // With no store to anchor to, the declare is appended to the block the IR
                    // builder is currently filling.
                    var insertLoc = LLVMInterop.GetInsertBlock.Value.Invoke(context.IRBuilder.LLVM);
                    var variableValue = value.Reference.BasePointer.LLVM;
                    declareInstruction = FSharpOption<IntPtr>.Some(LLVMInterop.DIBuilderInsertDeclareAtEnd.Value.Invoke(context.DIBuilder.LLVM,
                        variableValue, diDecl.Value, insertLoc));
                }
                else
                {
                    var variableValue2 = value.Reference.BasePointer.LLVM;
                    var valueValue = storeInstruction.Value.LLVM;
                    // With a store, the declare goes just before it, so the declare describes the
                    // slot before the spilled value is written.
                    declareInstruction = FSharpOption<IntPtr>.Some(LLVMInterop.DIBuilderInsertDeclareBefore.Value.Invoke(context.DIBuilder.LLVM,
                        variableValue2, diDecl.Value, valueValue));
                }
            }
            else
            {
                declareInstruction = null;
            }

            int emitLocations;
            // NoInfo, LineInfo and every other tag each read their own switch value. Only a
            // nonzero result tags locations.
            switch (context.CompileOptions.DiagnosticInfo.Tag)
            {
                case DiagnosticInfo.Tags.NoInfo:
                    emitLocations = EmbeddedData.ReadInt32(114587);
                    break;
                case DiagnosticInfo.Tags.LineInfo:
                    emitLocations = EmbeddedData.ReadInt32(114591);
                    break;
                default:
                    emitLocations = EmbeddedData.ReadInt32(114583);
                    break;
            }
            if (emitLocations != 0)
            {
                FSharpOption<int> locationFlags;
                // Arguments and all other kinds get different location flags, both wrapped in
                // Some.
                if (variableType is VariableType.Argument)
                {
                    locationFlags = FSharpOption<int>.Some(EmbeddedData.ReadInt32(114595));
                }
                else
                {
                    locationFlags = FSharpOption<int>.Some(EmbeddedData.ReadInt32(114599));
                }
                // Iterate does nothing on None, so the declare is tagged only if one was inserted,
                // and the store only if one was passed.
                OptionModule.Iterate<IntPtr>(new TagDebugLocationBegin(builder, context, locationFlags), declareInstruction);
                OptionModule.Iterate<Constructs.IRValue>(new TagStoreDebugLocation(builder, context, locationFlags), storeInstruction);
            }
        }

        /// <summary>
        /// Gives a value operand its binding. Const operands are used as they are, except that a
        /// mutable reference is first loaded to its current value. Non-const operands get a stack
        /// slot of their own through SpillOperandToStack.
        /// </summary>
        internal static Constructs.IRValue ResolveOperandValue(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, FSharpVar variable, Constructs.IRValue value,
            VariableType variableType, TypeQualifier qualifier, Unit unit)
        {
            if (qualifier.isConst)
            {
                // A value with no type is returned untouched, with no load and no debug record.
                if (value.TryType == null)
                {
                    return value;
                }
                else if (value.IsMutableReference)
                {
                    return value.Reference.Value();
                }
                else
                {
                    return value;
                }
            }
            else
            {
                return SpillOperandToStack(builder, context, variable, value,
                    variableType, qualifier, null);
            }
        }

        /// <summary>
        /// Gives a non-const value operand its own stack slot holding the current value, and
        /// returns a reference to the slot, described to the debugger from the store on.
        /// </summary>
        internal static Constructs.IRValue SpillOperandToStack(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, FSharpVar variable, Constructs.IRValue value,
            VariableType variableType, TypeQualifier qualifier, Unit unit)
        {
            // Loading first means the slot receives the current value rather than the reference
            // itself, so later writes to the original storage do not reach this copy.
            var current = value.IsMutableReference ? value.Reference.Value() : value;
            // The slot is sized to the loaded value's type and carries the operand's qualifier.
            var slot = builder.BuildAlloca(context, current.Type, FSharpOption<TypeQualifier>.Some(qualifier), null);
            var storeInst = builder.BuildStore(context, slot, current, FSharpOption<bool>.Some(true));
            var slotRef = builder.BuildReference(context, slot, null);
            // Passing the store places the declare just before it, in the same block as the spill.
            EmitDebugDeclaration(builder, context, variable, variableType, slotRef, FSharpOption<Constructs.IRValue>.Some(storeInst));
            return slotRef;
        }

        /// <summary>
        /// Binds a const operand to the storage it already has, with no copy.
        /// </summary>
        internal static Constructs.IRValue BindConstReference(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, FSharpVar variable, VariableType variableType, Constructs.IRValue pointer, FSharpOption<string> name)
        {
            // BuildReference gets no level option, so the binding points straight at the existing
            // storage.
            var pointerRef = builder.BuildReference(context, pointer, null);
            // With no store, EmitDebugDeclaration appends the declare at the end of the current
            // block.
            EmitDebugDeclaration(builder, context, variable, variableType, pointerRef, null);
            return pointerRef;
        }

        /// <summary>
        /// Binds a non-const reference operand. The pointer is converted to the generic address
        /// space and stored into a new stack slot of pointer type. A reference to that slot, at an
        /// embedded level, is returned and described to the debugger from the store on. A volatile
        /// pointer, or a failed address-space check, formats a message with FormatQualifiedVarName
        /// and hands it to ThrowUnit or ThrowUnitAlt.
        /// </summary>
        internal static Constructs.IRValue SpillToStackReference(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, FSharpVar variable, Constructs.IRValue value, VariableType variableType, TypeQualifier qualifier, Constructs.IRValue pointer, FSharpOption<string> name)
        {
            // The checks below inspect the converted pointer, not the pointer as passed in.
            var ptrGeneric = builder.BuildPointerConvert(context, pointer,
                AddressSpace.Generic);
            if (ptrGeneric.Type.Pointer.IsVolatile)
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new ThrowUnit(),
                    new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(69337))).Invoke(
                    FormatQualifiedVarName(variable, value, qualifier, null));
            }
            var t1 = ptrGeneric.Type.Pointer.AddressSpace;
            var t2 = AddressSpace.Generic;
            // The equality of the converted address space with Generic, as 0 or 1, is compared
            // against an embedded constant.
            if ((t1.Equals(t2, LanguagePrimitives.GenericEqualityComparer) ? 1 : 0) == EmbeddedData.ReadInt32(114607))
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new ThrowUnitAlt(),
                    new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(69396))).Invoke(
                    FormatQualifiedVarName(variable, value, qualifier, null));
            }
            // The slot holds the pointer itself, not the pointee, so the variable can later be
            // pointed elsewhere by storing into the slot.
            var localPtrGeneric = builder.BuildAlloca(context, ptrGeneric.Type,
                FSharpOption<TypeQualifier>.Some(qualifier), null);
            var storeInst = builder.BuildStore(context, localPtrGeneric, ptrGeneric,
                FSharpOption<bool>.Some(EmbeddedData.ReadInt32(114611) != 0));
            // BuildAssignment chooses its store-into-slot path by this reference level.
            var localRef = builder.BuildReference(context, localPtrGeneric,
                FSharpOption<int>.Some(EmbeddedData.ReadInt32(114615)));
            EmitDebugDeclaration(builder, context, variable,
                variableType, localRef, FSharpOption<Constructs.IRValue>.Some(storeInst));
            return localRef;
        }

        /// <summary>
        /// Binds an operand that is to be used by reference. First the address is found: an
        /// existing reference's pointer, or else a new alloca holding the value. Non-const bindings
        /// then go to a pointer slot through SpillToStackReference. Const bindings go straight to
        /// BindConstReference.
        /// </summary>
        internal static Constructs.IRValue ResolveReferenceOperand(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, FSharpVar variable,
            Constructs.IRValue value, VariableType variableType, TypeQualifier qualifier, Unit unit)
        {
            // Both loaders are built, but only the chosen one is invoked, and only once, so the
            // alloca path emits code only when the value has no reference.
            FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>> f1 = new ReferencePointerTuple(value);
            FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>> f2 = new AllocaStoreTuple(builder, context, value);
            FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>> f0;
            if ((value.TryReference != null))
            {
                f0 = f1;
            }
            else
            {
                f0 = f2;
            }
            var loadAddressLambda = f0;
            // Both branches invoke the loader before building, so the address exists before any
            // slot or declare.
            if (!qualifier.isConst)
            {
                var loadAddress = loadAddressLambda.Invoke(null);
                return SpillToStackReference(builder, context,
                    variable, value, variableType, qualifier, loadAddress.Item1,
                    loadAddress.Item2);
            }
            else
            {
                var loadAddress = loadAddressLambda.Invoke(null);
                return BindConstReference(builder, context, variable,
                    variableType, loadAddress.Item1, loadAddress.Item2);
            }
        }

        /// <summary>
        /// Setting a variable whose value has no size or a dynamic type: the name is bound to the
        /// new value and only a nop is emitted; a later binding of the name replaces it.
        /// </summary>
        internal static Constructs.IRValue BindVariableValue(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, FSharpVar variable, Constructs.IRValue value, Unit unit)
        {
            // The entry is keyed by name alone, so any two variables that share a name share one
            // entry.
            context.CurrentIRFunctionBuildingContext.VariableTable[variable.Name] = value;
            return builder.BuildNop(context);
        }

        /// <summary>
        /// Setting a variable of a reference type. A variable bound through a pointer slot (a
        /// level 2 reference, see SpillToStackReference) gets the new pointer stored into the
        /// slot, retyped to the new value's type; one bound straight to its storage (level 1) is
        /// rebound to the new storage. A new value that is no reference is first stored into a
        /// stack slot of its own.
        /// </summary>
        internal static Constructs.IRValue BuildAssignment(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, FSharpVar variable, Constructs.IRValue value, Constructs.IRValue variableValue, Unit unit)
        {
            // The loader is invoked only inside the matching branch. A binding that fits neither
            // branch therefore throws before any alloca or store is emitted for value.
            FSharpFunc<Unit, Tuple<Constructs.IRValue, FSharpOption<string>>> loadAddress = value.TryReference != null
                ? new ReferencePointerTuple(value)
                : new AllocaStoreTuple(builder, context, value);
            if (variableValue.TryReference != null && variableValue.Reference.Level == 2)
            {
                // The new address is converted to generic before the store, matching the generic
                // pointers SpillToStackReference stores into such slots.
                var pointer = builder.BuildPointerConvert(context, loadAddress.Invoke(null).Item1, AddressSpace.Generic);
                var slot = variableValue.Reference.BasePointer;
                // The slot is reinterpreted to hold the new pointer's type, so a value of a
                // different type can be assigned without changing the LLVM slot.
                var retypedSlot = new Constructs.IRValue(slot.LLVM, slot.Type.Pointer.NewWith(pointer.Type));
                // The table is updated to a reference over the retyped slot, so later reads of the
                // name see the new pointee type.
                context.CurrentIRFunctionBuildingContext.VariableTable[variable.Name] = builder.BuildReference(context, retypedSlot, FSharpOption<int>.Some(2));
                return builder.BuildStore(context, retypedSlot, pointer, null);
            }
            if (variableValue.TryReference != null && variableValue.Reference.Level == 1)
            {
                // At this level no store is needed. The name is rebound to a reference over the
                // new address, and only a nop is emitted.
                context.CurrentIRFunctionBuildingContext.VariableTable[variable.Name] = builder.BuildReference(context, loadAddress.Invoke(null).Item1, null);
                return builder.BuildNop(context);
            }
            // Any other level, or a binding with no reference, cannot be assigned this way.
            throw new Exception(string.Format("cannot assign to variable {0} bound to {1}", variable.Name, variableValue));
        }

        /// <summary>
        /// Setting a variable of a value type: the value is stored through the variable's
        /// reference into its stack slot.
        /// </summary>
        internal static Constructs.IRValue StoreVariableValue(Builders.IRCommonInstructionBuilder builder,
            IRModuleBuildingContext context, Constructs.IRValue value, Constructs.IRValue variableValue, Unit unit)
        {
            // The variable's table entry is left as is; only the memory behind Reference.Pointer
            // changes.
            return builder.BuildStore(context, variableValue.Reference.Pointer, value, null);
        }

        /// <summary>
        /// Same descriptor logic as TryCreateDebugVariable, but it takes a plain name and does not
        /// add that name to the scope. It reads its own set of embedded constants. The second tuple
        /// item is null on every path.
        /// </summary>
        internal static Tuple<FSharpOption<IntPtr>, FSharpOption<object>> TryCreateNamedDebugVariable(IRModuleBuildingContext context, string name, Constructs.IRValue value, VariableType variableType, DIScope scope,
            QuotationSourceLocation location, Unit unit)
        {
            var line = (uint) location.startLine;
            var basePointer = value.Reference.BasePointer;
            var diFile = context.GetOrAddDIFile(location.sourceFile);
            IntPtr diPointeeType;
            // As above, a level difference of 0 describes the value's type, 1 describes the base
            // pointer's pointee, and any other difference throws.
            switch (value.Reference.Level - EmbeddedData.ReadInt32(114619))
            {
                case 0:
                    diPointeeType = value.Type.GetOrCreateDIType(context.DIBuilder,
                        context.DITypeBuildHelper);
                    break;
                case 1:
                    diPointeeType = basePointer.Type.Pointer.PointeeType.GetOrCreateDIType(context.DIBuilder,
                        context.DITypeBuildHelper);
                    break;
                default:
                    throw new Exception(StringPool.ReadString(69299));
            }
            switch (basePointer.Type.Pointer.AddressSpace.Tag)
            {
                case AddressSpace.Tags.Local:
                {
                    int tag;
                    if (variableType is VariableType.Argument)
                    {
                        tag = EmbeddedData.ReadInt32(114627);
                    }
                    else if (variableType is VariableType._Return)
                    {
                        tag = EmbeddedData.ReadInt32(114631);
                    }
                    else
                    {
                        tag = EmbeddedData.ReadInt32(114623);
                    }
                    int index;
                    if (variableType is VariableType.Argument)
                    {
                        index = ((VariableType.Argument) variableType)._index;
                    }
                    else
                    {
                        index = EmbeddedData.ReadInt32(114635);
                    }
                    int flags;
                    if (variableType is VariableType.Argument)
                    {
                        flags = EmbeddedData.ReadInt32(114639);
                    }
                    else
                    {
                        flags = EmbeddedData.ReadInt32(114643);
                    }
                    // The only Some result. The descriptor is built just as in
                    // TryCreateDebugVariable, with name in place of the variable's name.
                    return new Tuple<FSharpOption<IntPtr>, FSharpOption<object>>(FSharpOption<IntPtr>.Some(LLVMInterop.DIBuilderCreateLocalVariable.Value.Invoke(context.DIBuilder.LLVM,
                        (uint) tag, scope.diScope, name, diFile, line, diPointeeType, (uint) flags, (uint) index)), null);
                }
                case AddressSpace.Tags.Shared:
                {
                    var isGlobal = (LLVMInterop.IsAGlobalValue.Value.Invoke(basePointer.LLVM) == (IntPtr) EmbeddedData.ReadInt64(114647) ? 1 : 0) == EmbeddedData.ReadInt32(114655);
                    var isAddressSpaceCompatible = (LLVMInterop.IsAGlobalVariable.Value.Invoke(basePointer.LLVM) == (IntPtr) EmbeddedData.ReadInt64(114659) ? 1 : 0) == EmbeddedData.ReadInt32(114667);
                    var type = value.Type;
                    var isSizeCompatible = type.SizeInfo.size > (uint) EmbeddedData.ReadInt32(114671);
                    if (isGlobal && isAddressSpaceCompatible && isSizeCompatible)
                    {
                        int isLocal;
                        switch (LLVMInterop.GetLinkage.Value.Invoke(basePointer.LLVM))
                        {
                            case LLVMInterop.__LLVMLinkage__.LLVMExternalLinkage:
                                isLocal = EmbeddedData.ReadInt32(114687);
                                break;
                            default:
                                isLocal = EmbeddedData.ReadInt32(114683);
                                break;
                        }
                        var diCurrentScope = context.CurrentIRFunctionBuildingContext.DIFunction;
                        // As above, this runs only when all three shared-storage tests pass,
                        // scoped to the current DIFunction.
                        var diGlobalVar = LLVMInterop.LLVMDIBuilderNVVMCreateGlobalVariable(
                            context.DIBuilder.LLVM,
                            diCurrentScope,
                            name,
                            diFile,
                            line,
                            diPointeeType,
                            EmbeddedData.ReadInt32(114691),
                            isLocal,
                            basePointer.LLVM,
                            (uint) AddressSpace.Shared.Int);
                    }
                    // The shared path yields a pair of nulls whether or not the global descriptor
                    // was made.
                    return new Tuple<FSharpOption<IntPtr>, FSharpOption<object>>(null, null);
                }
                default:
                    return new Tuple<FSharpOption<IntPtr>, FSharpOption<object>>(null, null);
            }
        }
    }
}
