/*
 * Generates LLVM IR functions and kernels from F# quotation expressions. Declare finds or records
 * a function by name in the context's resource table, and DefineFunction or DefineKernel later
 * fill that declaration through BuildFunctionBody, which binds parameters, emits the body through
 * the instruction builder and then emits the return. The annotation methods append metadata nodes
 * to named module metadata. LLVM calls are made only when the context is attached; otherwise
 * declarations get values without an LLVM handle and body building does nothing. The small
 * FSharpFunc subclasses are the closures these steps hand to F# list functions and to lazy
 * creation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using static Alea.CUDA.Common;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        [SealedAttribute]
        public sealed class IRFunctionBuilder
        {
            /// <summary>
            /// Created on first access through the factory closure; ExecutionAndPublication makes
            /// concurrent first readers share one instance built by a single factory run.
            /// </summary>
            internal static Lazy<Builders.IRFunctionBuilder> LazyInstance =
               new Lazy<Builders.IRFunctionBuilder>(() => new IRFunctionBuilderFactory().Invoke(null), LazyThreadSafetyMode.ExecutionAndPublication);
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static IRFunctionBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }

            public static Builders.IRFunctionBuilder Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Any InitFlag below 1 is taken to mean static initialisation has not
                    // finished, so the getter fails instead of handing out the instance.
                    if (Builders.IRFunctionBuilder.InitFlag < 1)
                    {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return Builders.IRFunctionBuilder.LazyInstance.Value;
                }
            }
            /// <summary>
            /// Starts at 0 here, so Instance fails until some other code raises this flag to at
            /// least 1.
            /// </summary>
            internal static Int32 InitFlag = 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue Declare(IRModuleBuildingContext ctx, String functionName, IRType irFunctionType)
            {
                // Declarations are cached by name, so a second call with the same name returns the
                // first pointer and ignores the new irFunctionType, even if it differs.
                if (ctx.IRResources.ContainsKey(functionName))
                {
                    return ctx.IRResources[functionName];
                }
                // The declared value is typed as a constant pointer in the Code address space to
                // the function type, sized by the compile options' address size.
                IRType constIRType = IRPointerType.Create(
                    ctx.IRContext,
                    ctx.CompileOptions.AddressSize,
                    irFunctionType,
                    new TypeQualifier(true, false),
                    FSharpOption<AddressSpace>.Some(AddressSpace.Code),
                    null);
                IRValue irFunctionPointer;
                // A detached context creates no LLVM function, only a typed value with no LLVM
                // handle, so later LLVM-based steps must also check Attached.
                if (!(ctx.Attached))
                {
                    irFunctionPointer = new IRValue(constIRType);
                }
                else
                {
                    IntPtr llvm = LLVMInterop.LLVMAddFunction(
                        ctx.IRModule.LLVM,
                        functionName,
                        irFunctionType.LLVM);
                    irFunctionPointer = new IRValue(llvm, constIRType);
                }
                // Recording the value under its name is what makes the early return above hit on
                // later calls.
                ctx.IRResources.Add(functionName, irFunctionPointer);
                return irFunctionPointer;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AnnotateKernel(IRModuleBuildingContext ctx, IRValue irFunctionPointer)
            {
                if (ctx.Attached)
                {
                    // The node holds three operands in order: the function, a metadata string and
                    // the integer constant 1; the second argument to the string call is the length
                    // passed with it.
                    IList<IntPtr> vals = new List<IntPtr>();
                    vals.Add(irFunctionPointer.LLVM);
                    vals.Add(LLVMInterop.LLVMMDStringInContext(
                        ctx.IRContext.LLVM,
                        Resources2.StringTable.GetString2(0x41058),
                        6U));
                    vals.Add(IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 1).LLVM);
                    IntPtr[] srcs = vals.ToArray<IntPtr>();
                    IntPtr mdnode = LLVMInteropEx.LLVMMDNodeInContextEx(ctx.IRContext.LLVM, srcs);
                    // Each call appends another operand to the named module metadata, so
                    // annotating the same function twice adds a duplicate entry.
                    LLVMInterop.LLVMAddNamedMetadataOperand(ctx.IRModule.LLVM, Resources2.StringTable.GetString2(0x41068), mdnode);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AnnotateAlign(
              IRModuleBuildingContext ctx,
              IRValue irFunctionPointer,
              Int32 index,
              Int32 alignment)
            {
                if (ctx.Attached)
                {
                    // Packs the position into the high 16 bits and the alignment into the low 16.
                    // Example: index 2 with alignment 8 gives 2·65536 + 8 = 131080; index 0, used
                    // here for the return value, leaves just the alignment. An alignment of 65536
                    // or more would spill into the index bits.
                    Int32 annotation = index << 16 | alignment;
                    IList<IntPtr> vals = new List<IntPtr>();
                    vals.Add(irFunctionPointer.LLVM);
                    vals.Add(LLVMInterop.LLVMMDStringInContext(
                        ctx.IRContext.LLVM,
                        Resources2.StringTable.GetString2(0x4108C),
                        5U));
                    // As in AnnotateKernel, the node is function, string, constant, but the
                    // constant is the packed index and alignment.
                    vals.Add(IRCommonInstructionBuilder.Instance.BuildConstant(ctx, annotation).LLVM);
                    IntPtr[] srcs = vals.ToArray<IntPtr>();
                    IntPtr mdnode = LLVMInteropEx.LLVMMDNodeInContextEx(ctx.IRContext.LLVM, srcs);
                    LLVMInterop.LLVMAddNamedMetadataOperand(ctx.IRModule.LLVM, Resources2.StringTable.GetString2(0x4109A), mdnode);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void BuildFunctionBody(
              IRModuleBuildingContext ctx,
              IRValue functionPointer,
              FSharpExpr functionExpr,
              Boolean isKernel)
            {
                if (ctx.Attached)
                {
                    if (!IdSource.LicenseState.GetInstance().IsValid())
                    {
                        Licensing.LicenseManager.FailAndExit(Resources2.StringTable.GetString2(0x410BE));
                    }
                    // The expression's location is pushed for the whole body build and popped near
                    // the end; an exception thrown in between leaves it pushed.
                    ctx.PushSourceLocation(functionExpr);
                    // The expression must be a chain of lambdas; the curried parameter groups
                    // become a list of variable lists, and the innermost body is what gets
                    // generated.
                    FSharpOption<Tuple<FSharpList<FSharpList<FSharpVar>>, FSharpExpr>> lambdasMatch = DerivedPatternsModule.LambdasPattern(functionExpr);
                    if (lambdasMatch == null)
                    {
                        throw new Exception(Resources2.StringTable.GetString2(0x410FC));
                    }
                    FSharpList<FSharpList<FSharpVar>> parameters = lambdasMatch.Value.Item1;
                    FSharpExpr body = lambdasMatch.Value.Item2;
                    // A function that already has basic blocks has a body, so defining the same
                    // declaration twice throws here.
                    if (LLVMInterop.LLVMCountBasicBlocks(functionPointer.LLVM) != 0U)
                    {
                        throw new Exception(Resources2.StringTable.GetString2(0x41136));
                    }
                    IRType functionType = functionPointer.Type.Pointer.PointeeType;
                    if (!isKernel)
                    {
                        // Kernels skip the nounwind attribute; every other function gets it.
                        LLVMInterop.LLVMAddFunctionAttr(functionPointer.LLVM, LLVMInterop.__LLVMAttribute__.LLVMNoUnwindAttribute);
                    }
                    // Only a by-value return is considered for readnone or readonly; the setter
                    // clears both flags if any parameter is passed by reference or is a pointer,
                    // struct or reference type by value, and readnone is added only when both stay
                    // set.
                    if (functionType.Function.ReturnSlot is IRFunctionParamSlot.ByVal)
                    {
                        FSharpRef<Boolean> readnone = new FSharpRef<Boolean>(true);
                        FSharpRef<Boolean> @readonly = new FSharpRef<Boolean>(true);
                        ListModule.Iterate<IRFunctionParamSlot>(
                            new Builders.ParamSlotAttributeSetter(@readonly, readnone),
                            functionType.Function.ParamSlots);
                        if (readnone.contents && @readonly.contents)
                        {
                            LLVMInterop.LLVMAddFunctionAttr(functionPointer.LLVM, LLVMInterop.__LLVMAttribute__.LLVMReadNoneAttribute);
                        }
                        else if (@readonly.contents)
                        {
                            LLVMInterop.LLVMAddFunctionAttr(functionPointer.LLVM, LLVMInterop.__LLVMAttribute__.LLVMReadOnlyAttribute);
                        }
                    }
                    IRFunctionParamSlot returnSlot = functionType.Function.ReturnSlot;
                    Int32 paramOffset;
                    // With a by-reference return, LLVM parameter 0 is the hidden result pointer,
                    // so source parameters begin at LLVM index 1.
                    if (returnSlot is IRFunctionParamSlot.ByRef)
                    {
                        IntPtr returnParam = LLVMInterop.LLVMGetParam(functionPointer.LLVM, 0U);
                        LLVMInterop.LLVMSetValueName(returnParam, Resources2.StringTable.GetString2(0x4116A));
                        paramOffset = 1;
                    }
                    else
                    {
                        // Any return slot that is not ByRef is assumed to be ByVal here; the cast
                        // throws for anything else.
                        IRType returnType = ((IRFunctionParamSlot.ByVal)returnSlot).item;
                        // Signed integers under 4 bytes, such as a 1-byte or 2-byte signed value,
                        // get a sign-extension return attribute so callers see a correctly widened
                        // value.
                        if (returnType.TryInteger != null && returnType.SizeInfo.size < 4 && returnType.Integer.Signed)
                        {
                            LLVMInterop.LLVMAddReturnAttr(functionPointer.LLVM, LLVMInterop.__LLVMAttribute__.LLVMSExtAttribute);
                        }
                        if (returnType.TrySizeInfo != null)
                        {
                            IRTypeSizeInfo sizeInfo = returnType.SizeInfo;
                            // Alignment metadata is emitted only when the type's alignment differs
                            // from its natural one, using index 0 for the return value.
                            if (sizeInfo.alignment != sizeInfo.naturalAlignment)
                            {
                                AnnotateAlign(ctx, functionPointer, 0, returnType.SizeInfo.alignment);
                            }
                        }
                        paramOffset = 0;
                    }
                    IntPtr entryBlock = LLVMInterop.LLVMAppendBasicBlockInContext(
                        ctx.IRContext.LLVM,
                        functionPointer.LLVM,
                        Resources2.StringTable.GetString2(0x41174));
                    // All instructions for the body are emitted from here on into the entry block,
                    // because the builder is positioned at its end.
                    LLVMInterop.LLVMPositionBuilderAtEnd(ctx.IRBuilder.LLVM, entryBlock);
                    SymbolTable<IRValue> variableTable = ctx.IRVariableTable;
                    // A fresh dictionary is pushed as the function's scope so parameter bindings
                    // are dropped by the DecreaseScope call after the body.
                    variableTable.scopeStack = FSharpList<Dictionary<String, IRValue>>.Cons(
                        new Dictionary<String, IRValue>(),
                        variableTable.scopeStack);
                    if (functionType.Function.NumParams > 0)
                    {
                        // Walks the parameter groups and parameter slots in step with their index,
                        // passing paramOffset so LLVM parameter numbers skip the hidden return
                        // pointer; F#'s iteri2 throws if the two lists differ in length.
                        ListModule.IterateIndexed2<FSharpList<FSharpVar>, IRFunctionParamSlot>(
                            new Builders.ParamBindingClosure(this, ctx, functionPointer, paramOffset),
                            parameters,
                            functionType.Function.ParamSlots);
                    }
                    // The whole lambda body is generated as one expression, and its value is what
                    // the function returns.
                    IRValue ret = Builders.IRInstructionBuilder.Instance.Build(ctx, body);
                    // The return slot is read again rather than reusing the earlier local, which
                    // was reassigned above.
                    returnSlot = functionType.Function.ReturnSlot;
                    if (returnSlot is IRFunctionParamSlot.ByRef)
                    {
                        IRFunctionParamSlot.ByRef byRef = (IRFunctionParamSlot.ByRef)returnSlot;
                        TypeQualifier qualifier = byRef.item2;
                        IRType returnType = byRef.item1;
                        AddressSpace addressSpace = byRef.item3;
                        // The body's value is stored through the hidden pointer rebuilt with the
                        // slot's own type, qualifier and address space, and the function then
                        // returns void.
                        IntPtr returnParam = LLVMInterop.LLVMGetParam(functionPointer.LLVM, 0U);
                        IRType returnPointerType =
                            IRPointerType.Create(
                                ctx.IRContext,
                                ctx.CompileOptions.AddressSize,
                                returnType,
                                qualifier,
                                FSharpOption<AddressSpace>.Some(addressSpace),
                                null);
                        IRValue returnPointer = new IRValue(returnParam, returnPointerType);
                        IRCommonInstructionBuilder.Instance.BuildStore(
                            ctx,
                            returnPointer,
                            ret,
                            null);
                        LLVMInterop.LLVMBuildRetVoid(ctx.IRBuilder.LLVM);
                    }
                    else
                    {
                        // A void-typed body value yields a void return; any other value is
                        // returned directly.
                        if (ret.Type.TryVoid != null)
                        {
                            LLVMInterop.LLVMBuildRetVoid(ctx.IRBuilder.LLVM);
                        }
                        else
                        {
                            LLVMInterop.LLVMBuildRet(ctx.IRBuilder.LLVM, ret.LLVM);
                        }
                    }
                    ctx.IRVariableTable.DecreaseScope();
                    ctx.PopSourceLocation();
                    variableTable = ctx.IRVariableTable;
                    // After this function's scope is removed no scope should remain; any scope
                    // left means a binding scope was left open during body generation.
                    if (variableTable.scopeStack.TailOrNull != null)
                    {
                        // Thrown only after the function's own scope and the source location have
                        // been popped.
                        throw new Exception(Resources2.StringTable.GetString2(0x41182));
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DefineFunction(
              IRModuleBuildingContext ctx,
              IRValue irFunctionPointer,
              FSharpExpr functionExpr,
              FSharpOption<Boolean> isInlined)
            {
                // Non-kernel path: bodies built here get nounwind.
                BuildFunctionBody(ctx, irFunctionPointer, functionExpr, false);
                if (ctx.Attached)
                {
                    // No inlining choice leaves the attributes unchanged; true adds alwaysinline
                    // and false adds noinline, in both cases after the body exists.
                    if (isInlined == null)
                    {
                        return;
                    }
                    if (isInlined.Value)
                    {
                        LLVMInterop.LLVMAddFunctionAttr(
                            irFunctionPointer.LLVM,
                            LLVMInterop.__LLVMAttribute__.LLVMAlwaysInlineAttribute);
                    }
                    else
                    {
                        LLVMInterop.LLVMAddFunctionAttr(
                            irFunctionPointer.LLVM,
                            LLVMInterop.__LLVMAttribute__.LLVMNoInlineAttribute);
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DefineKernel(IRModuleBuildingContext ctx, IRValue irFunctionPointer, FSharpExpr functionExpr)
            {
                // Built with isKernel true, so no nounwind, then marked as a kernel through module
                // metadata; when the context is detached both steps do nothing.
                BuildFunctionBody(ctx, irFunctionPointer, functionExpr, true);
                AnnotateKernel(ctx, irFunctionPointer);
            }
        }

        internal partial class ExprValueBinder : FSharpFunc<FSharpExpr, IRValue>
        {
            /// <summary>
            /// Forwards each expression to the stored builder's BuildInstruction with the stored
            /// context, so a quotation subterm can be turned into a value by F# code that expects a
            /// function.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IRValue Invoke(FSharpExpr expr) { return Builder.BuildInstruction(Context, expr); }
        }

        [Serializable]
        internal class InstructionExprFunction : FSharpFunc<FSharpExpr, IRValue>
        {
            /// <summary>
            /// Same forwarding as ExprValueBinder, but the builder and context are set once in the
            /// constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRInstructionBuilder InstructionBuilder;
            public IRModuleBuildingContext ModuleContext;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InstructionExprFunction(IRInstructionBuilder instructionBuilder, IRModuleBuildingContext moduleContext)
            {
                this.InstructionBuilder = instructionBuilder;
                this.ModuleContext = moduleContext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IRValue Invoke(FSharpExpr expr) { return InstructionBuilder.BuildInstruction(ModuleContext, expr); }
        }

        /// <summary>
        /// The closure LazyInstance runs; it ignores its unit argument and returns a new builder
        /// each time it is invoked.
        /// </summary>
        [Serializable]
        internal class IRFunctionBuilderFactory : FSharpFunc<Unit, IRFunctionBuilder>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRFunctionBuilderFactory()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IRFunctionBuilder Invoke(Unit unit) { return new IRFunctionBuilder(); }
        }

        /// <summary>
        /// Shared by reference with BuildFunctionBody: the caller starts both flags true and reads
        /// them after iterating all parameter slots.
        /// </summary>
        [Serializable]
        internal class ParamSlotAttributeSetter : FSharpFunc<IRFunctionParamSlot, Unit>
        {
            public FSharpRef<Boolean> ReadOnlyFlag;
            public FSharpRef<Boolean> ReadNoneFlag;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamSlotAttributeSetter(FSharpRef<Boolean> @readonly, FSharpRef<Boolean> readnone)
            {
                this.ReadOnlyFlag = @readonly;
                this.ReadNoneFlag = readnone;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(IRFunctionParamSlot slot)
            {
                // Any slot that is not ByVal is cast to ByRef, which throws for other slot kinds;
                // the cast value is not used beyond that.
                IRFunctionParamSlot.ByVal byVal = slot as IRFunctionParamSlot.ByVal;
                if (byVal == null)
                {
                    IRFunctionParamSlot.ByRef byRef = (IRFunctionParamSlot.ByRef)slot;
                    ReadNoneFlag.contents = false;
                    ReadOnlyFlag.contents = false;
                    return null;
                }
                IRType slotType = byVal.item;
                // Pointer, struct and reference-type values can let the callee reach memory, so
                // they clear both flags; scalar by-value slots leave the flags as they are.
                if (slotType.TryPointer != null || slotType.TryStruct != null || slotType.IsRefType)
                {
                    ReadNoneFlag.contents = false;
                    ReadOnlyFlag.contents = false;
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Raises F#'s failwith exception with the given message, so Invoke never returns a value.
        /// </summary>
        [Serializable]
        internal class IRValueFailure : FSharpFunc<String, IRValue>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRValueFailure()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override IRValue Invoke(String message) { return Operators.FailWith<IRValue>(message); }
        }

        /// <summary>
        /// Returns a new variable with the same name and type but marked mutable; being a new
        /// variable, it is not the same as the one passed in.
        /// </summary>
        [Serializable]
        internal class MutableVarCopier : FSharpFunc<FSharpVar, FSharpVar>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MutableVarCopier()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpVar Invoke(FSharpVar variable) { return new FSharpVar(variable.Name, variable.Type, FSharpOption<bool>.Some(true)); }
        }

        /// <summary>
        /// For each index and variable pair, reads that item of the stored tuple value and binds
        /// the variable to it.
        /// </summary>
        [Serializable]
        internal class IndexedVarBinder : OptimizedClosures.FSharpFunc<Int32, FSharpVar, Unit>
        {
            public IRModuleBuildingContext ModuleContext;
            public IRValue TupleValue;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexedVarBinder(IRModuleBuildingContext moduleContext, IRValue tupleValue)
            {
                this.ModuleContext = moduleContext;
                this.TupleValue = tupleValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(Int32 index, FSharpVar variable)
            {
                var item =
                  Builders.IRCommonInstructionBuilder.Instance.BuildTupleItemGet(ModuleContext, TupleValue, index);
                Builders.IRCommonInstructionBuilder.Instance.BuildVarBind(ModuleContext, variable, item);
                return null;
            }
        }

        [Serializable]
        internal partial class ParamBindingClosure : OptimizedClosures.FSharpFunc<Int32, FSharpList<FSharpVar>, IRFunctionParamSlot, Unit>
        {
            public IRFunctionBuilder Builder;
            public IRModuleBuildingContext ModuleContext;
            public IRValue Value;
            public Int32 Index;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ParamBindingClosure(IRFunctionBuilder builder, IRModuleBuildingContext moduleContext, IRValue value, Int32 index)
            {
                this.Builder = builder;
                this.ModuleContext = moduleContext;
                this.Value = value;
                this.Index = index;
            }
        }
    }
}
