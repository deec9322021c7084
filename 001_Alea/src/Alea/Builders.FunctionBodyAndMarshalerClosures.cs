/*
 * Supplies the F# function objects that the IR builders use to lower a function and to marshal
 * data. ParamSlotBinder reads each LLVM parameter of the function being built and binds it to
 * quotation variables, and TupleItemBinder2 spreads a tuple parameter over several variables.
 * BodyExpressionBuilder builds the body expression and passes its value to a return continuation.
 * ReturnValueEmitter ends the body, either storing through a pointer parameter and returning void
 * or returning the value directly. The remaining classes re-curry marshaler and field-type builder
 * functions so that an object or FieldInfo argument takes a narrower generic type, create
 * marshalers on demand, or throw or return None.
 */
namespace Alea
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Quotations;

    using static Alea.Constructs;

    public static partial class Builders
    {
        internal partial class VarIdentityFunc : FSharpFunc<Microsoft.FSharp.Quotations.FSharpVar, Microsoft.FSharp.Quotations.FSharpVar>
        {
            /// <summary>
            /// Returns a new variable with the same name and type. Its mutability flag is set from
            /// a stored integer being nonzero. ParamSlotBinder maps every parameter variable
            /// through this function and then binds these copies, not the variables it was given.
            /// </summary>
            public override Microsoft.FSharp.Quotations.FSharpVar Invoke(Microsoft.FSharp.Quotations.FSharpVar @var)
            {
                return new Microsoft.FSharp.Quotations.FSharpVar(@var.Name, @var.Type, FSharpOption<bool>.Some(global::Licensing.EmbeddedData.ReadInt32(117359) != 0));
            }
        }

        /// <summary>
        /// Called by ListModule.IterateIndexed with each variable's position. It reads item i of
        /// the captured tuple value and binds the variable to that item with the Auto variable
        /// kind. For example, variables [a; b] bind a to item 0 and b to item 1.
        /// </summary>
        [Serializable]
        internal class TupleItemBinder2 : OptimizedClosures.FSharpFunc<int, Microsoft.FSharp.Quotations.FSharpVar, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The building context into which the item-extraction and binding instructions are
            /// emitted.
            /// </summary>
            public IRModuleBuildingContext ctx;
            /// <summary>
            /// The tuple-valued parameter that the items are read from; ParamSlotBinder supplies
            /// it, already referenced or boxed.
            /// </summary>
            public Constructs.IRValue irParam;
            internal TupleItemBinder2(IRModuleBuildingContext context, Constructs.IRValue parameter)
            {
                ctx = context;
                irParam = parameter;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(int i, Microsoft.FSharp.Quotations.FSharpVar paramVar)
            {
                Constructs.IRValue itemValue = Builders.IRCommonInstructionBuilder.Instance.BuildTupleItemGet(ctx, irParam, i);
                Builders.IRCommonInstructionBuilder.Instance.BuildVarBind(ctx, paramVar, itemValue, VariableType.Auto);
                // Returns null, which is how F# unit is represented at runtime.
                return null;
            }
        }

        /// <summary>
        /// Invoked once for each parameter group, with the group index, the group's variables and
        /// the group's slot. paramIndexOffset shifts the group numbering onto LLVM parameter
        /// numbering. With an offset of 1, group 0 reads LLVM parameter 1.
        /// </summary>
        [Serializable]
        internal class ParamSlotBinder : OptimizedClosures.FSharpFunc<int, FSharpList<Microsoft.FSharp.Quotations.FSharpVar>, Constructs.IRFunctionParamSlot, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The function builder whose AnnotateAlign records an explicit alignment on parameters
            /// whose alignment is not natural.
            /// </summary>
            public Builders.IRFunctionBuilder @this;
            public IRModuleBuildingContext ctx;
            /// <summary>
            /// The LLVM function whose parameters are fetched, named and given attributes.
            /// </summary>
            public Constructs.IRValue irFunctionPointer;
            /// <summary>
            /// Added to every group index before an LLVM parameter is fetched or an alignment
            /// attribute index is computed.
            /// </summary>
            public int paramIndexOffset;
            internal ParamSlotBinder(Builders.IRFunctionBuilder builder, IRModuleBuildingContext context, Constructs.IRValue functionPointer, int indexOffset)
            {
                this.@this = builder;
                ctx = context;
                irFunctionPointer = functionPointer;
                paramIndexOffset = indexOffset;
            }

            /// <summary>
            /// Binds parameter group i to LLVM parameter i + paramIndexOffset. A by-reference slot gives a
            /// pointer of the slot's qualifier and address space, bound as a reference to it; a by-value
            /// slot gives the value itself (a reference type boxed), narrow signed integers marked for
            /// sign extension. One variable takes the value, several take its tuple items.
            /// </summary>
            public override Microsoft.FSharp.Core.Unit Invoke(int i, FSharpList<Microsoft.FSharp.Quotations.FSharpVar> paramVars, Constructs.IRFunctionParamSlot slot)
            {
                // Worked example: with i = 2 and offset 1, index is 3. LLVM parameter 3 is
                // fetched, it is named param_2, and any alignment annotation goes on attribute
                // index 4.
                int index = i + paramIndexOffset;
                nint llvmParam = LLVMInterop.GetParam.Value.Invoke(irFunctionPointer.LLVM, (uint)index);
                // The name uses the group index i, not the shifted index, so names stay param_0,
                // param_1 and so on whatever the offset is.
                LLVMInterop.SetValueName.Value.Invoke(llvmParam, string.Format("param_{0}", i));
                Constructs.IRValue irParam;
                if (slot is Constructs.IRFunctionParamSlot.ByRef)
                {
                    // In a ByRef slot, item1 is the pointee type, item2 is the qualifier and item3
                    // is the address space; all three are passed to IRPointerType.Create in that
                    // order.
                    var byRef = (Constructs.IRFunctionParamSlot.ByRef)slot;
                    // The pointer width comes from the compile options' AddressSize, so the
                    // parameter type follows the configured target address size.
                    Constructs.IRType pointerType = Constructs.IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, byRef.item1, byRef.item2, FSharpOption<AddressSpace>.Some(byRef.item3), null);
                    irParam = Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, new Constructs.IRValue(llvmParam, pointerType), null);
                }
                else
                {
                    // Any slot that is not ByRef is cast to ByVal. A slot of any other kind would
                    // fail this cast with InvalidCastException.
                    Constructs.IRType paramType = ((Constructs.IRFunctionParamSlot.ByVal)slot).item;
                    Constructs.IRValue value = new Constructs.IRValue(llvmParam, paramType);
                    // TryInteger is checked first, so .Integer is read only for integer types. A
                    // signed 16-bit type (size 2) gets sign extension. A signed 32-bit type (size
                    // 4) and any unsigned type do not.
                    if (paramType.TryInteger != null && paramType.SizeInfo.size < 4 && paramType.Integer.Signed)
                    {
                        LLVMInterop.AddAttribute.Value.Invoke(llvmParam, LLVMInterop.__LLVMAttribute__.LLVMSExtAttribute);
                    }
                    // Only a type whose declared alignment differs from its natural alignment gets
                    // an annotation; for example, a type aligned to 16 with a natural alignment of
                    // 8.
                    if (paramType.SizeInfo.alignment != paramType.SizeInfo.naturalAlignment)
                    {
                        // Attribute indices count the return value as 0, so parameter index is annotated at index + 1.
                        @this.AnnotateAlign(ctx, irFunctionPointer, index + 1, paramType.SizeInfo.alignment);
                    }
                    // Value types are bound as they are, and reference types are boxed first. A
                    // type that is neither stops the build with an exception that names the type.
                    if (paramType.IsValType)
                        irParam = value;
                    else if (paramType.IsRefType)
                        irParam = Builders.IRCommonInstructionBuilder.Instance.BuildBox(ctx, value);
                    else
                        throw new Exception(string.Format("cannot marshal type: {0}", paramType));
                }
                // Copies each variable before binding (see VarIdentityFunc). The list keeps its
                // order, which fixes the tuple item positions below.
                FSharpList<Microsoft.FSharp.Quotations.FSharpVar> vars = ListModule.Map(new VarIdentityFunc(), paramVars);
                // With one variable, the whole parameter is bound as a numbered debug argument.
                // With an empty list nothing is bound: the parameter keeps its param_ name but has
                // no variable.
                if (vars.Length == 1)
                {
                    // Debug info numbers arguments from 1.
                    Builders.IRCommonInstructionBuilder.Instance.BuildVarBind(ctx, vars.Head, irParam, VariableType.NewArgument(i + 1));
                }
                else if (vars.Length > 1)
                {
                    // Several variables mean the parameter is a tuple. Each variable takes the
                    // item at its own position and is bound as Auto rather than as a numbered
                    // argument.
                    ListModule.IterateIndexed(new TupleItemBinder2(ctx, irParam), vars);
                }
                return null;
            }
        }

        /// <summary>
        /// Emits the return at the builder's current position for the value the body produced. The
        /// function type's return slot decides the path. A ByRef slot stores the value through a
        /// pointer parameter and then returns void. Otherwise the value itself is returned, or a
        /// bare void return is built when the value's type is void.
        /// </summary>
        [Serializable]
        internal class ReturnValueEmitter : FSharpFunc<Constructs.IRValue, Microsoft.FSharp.Core.Unit>
        {
            /// <summary>
            /// The context whose IRBuilder receives the store and the return instruction.
            /// </summary>
            public IRModuleBuildingContext ctx;
            public Constructs.IRValue irFunctionPointer;
            /// <summary>
            /// The function's IR type; only its Function view's ReturnSlot is read.
            /// </summary>
            public Constructs.IRType irFunctionType;
            internal ReturnValueEmitter(IRModuleBuildingContext context, Constructs.IRValue functionPointer, Constructs.IRType functionType)
            {
                ctx = context;
                irFunctionPointer = functionPointer;
                irFunctionType = functionType;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Constructs.IRValue irReturnValue)
            {
                nint returnInstruction;
                Constructs.IRFunctionParamSlot returnSlot = irFunctionType.@Function.ReturnSlot;
                Constructs.IRFunctionParamSlot.ByRef byRefSlot;
                TypeQualifier qualifier;
                Constructs.IRType returnType;
                AddressSpace addressSpace;
                nint handle, operand, instruction;
                if (returnSlot is Constructs.IRFunctionParamSlot.ByRef)
                {
                    byRefSlot = (Constructs.IRFunctionParamSlot.ByRef)returnSlot;
                    qualifier = byRefSlot.item2;
                    returnType = byRefSlot.item1;
                    addressSpace = byRefSlot.item3;
                    operand = irFunctionPointer.LLVM;
                    // The destination is the function's LLVM parameter at a stored index. It is
                    // typed as a pointer to the slot's type, with the slot's qualifier and address
                    // space and the configured address size.
                    handle = LLVMInterop.GetParam.Value.Invoke(operand, (uint)global::Licensing.EmbeddedData.ReadInt32(117411));
                    AddressSize addressSize = ctx.CompileOptions.AddressSize;
                    Constructs.IRType pointerType = Constructs.IRPointerType.Create(ctx.IRContext, addressSize, returnType, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                    Constructs.IRValue pointer = new Constructs.IRValue(handle, pointerType);
                    // The store is built before the return because a return instruction ends the
                    // basic block, so nothing emitted after it would run.
                    Constructs.IRValue store = Builders.IRCommonInstructionBuilder.Instance.BuildStore(ctx, pointer, irReturnValue, null);
                    operand = ctx.IRBuilder.LLVM;
                    instruction = LLVMInterop.BuildRetVoid.Value.Invoke(operand);
                }
                else
                {
                    returnType = irReturnValue.Type;
                    // BuildRet needs a non-void operand, so a void-typed value takes the
                    // BuildRetVoid path instead.
                    if (returnType.TryVoid != null)
                    {
                        handle = ctx.IRBuilder.LLVM;
                        instruction = LLVMInterop.BuildRetVoid.Value.Invoke(handle);
                    }
                    else
                    {
                        handle = ctx.IRBuilder.LLVM;
                        operand = irReturnValue.LLVM;
                        instruction = LLVMInterop.BuildRet.Value.Invoke(handle, operand);
                    }
                }
                returnInstruction = instruction;
                // Tags the return instruction with the current debug location through the
                // end-position variant, passing Some of a stored integer as its option argument.
                Builders.IRCommonInstructionBuilder.Instance.TryTagCurrentDebugLocationByEnd(ctx, returnInstruction, FSharpOption<int>.Some(global::Licensing.EmbeddedData.ReadInt32(117415)));
                return null;
            }
        }

        /// <summary>
        /// Builds the body expression with the shared IRInstructionBuilder and hands the resulting
        /// value to the continuation it receives. The continuation's result becomes this function's
        /// result, so TResult is whatever the caller's return step produces.
        /// </summary>
        [Serializable]
        internal class BodyExpressionBuilder<TEntry, TResult>
            : OptimizedClosures.FSharpFunc<TEntry, FSharpFunc<Constructs.IRValue, TResult>, TResult>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRModuleBuildingContext ctx;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Quotations.FSharpExpr bodyExpr;
            internal BodyExpressionBuilder(IRModuleBuildingContext context, Microsoft.FSharp.Quotations.FSharpExpr body)
            {
                ctx = context;
                bodyExpr = body;
            }
            public override TResult Invoke(TEntry entryBB, FSharpFunc<Constructs.IRValue, TResult> buildReturn)
            {
                FSharpFunc<Constructs.IRValue, TResult> continuation = buildReturn;
                Builders.IRInstructionBuilder instructionBuilder = Builders.IRInstructionBuilder.Instance;
                TargetGPU[] targetGPUs = ctx.CompileOptions.TargetGPUs;
                // The body is built completely before the continuation runs, so any return code
                // the continuation emits follows the body's instructions.
                return continuation.Invoke(instructionBuilder.Build(ctx, bodyExpr));
            }
        }

        /// <summary>
        /// Creates a new ToUnmanagedMarshaler on every invocation, so each caller gets its own
        /// instance.
        /// </summary>
        [Serializable]
        internal class ToUnmanagedMarshalerFactory : FSharpFunc<Microsoft.FSharp.Core.Unit, Builders.ToUnmanagedMarshaler>
        {
            internal ToUnmanagedMarshalerFactory()
            {
            }
            public override Builders.ToUnmanagedMarshaler Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                return new Builders.ToUnmanagedMarshaler();
            }
        }

        /// <summary>
        /// Adapts ToUnmanagedMarshaler.MarshalWithPicks to a three-argument F# function that takes
        /// the IR type, the CLR object and the native destination buffer, in that order.
        /// </summary>
        [Serializable]
        internal class ToUnmanagedMarshalInvoker : OptimizedClosures.FSharpFunc<Constructs.IRType, object, nint, Microsoft.FSharp.Core.Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.ToUnmanagedMarshaler @this;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshalContext ctx;
            internal ToUnmanagedMarshalInvoker(Builders.ToUnmanagedMarshaler marshaler, ToUnmanagedMarshalContext context)
            {
                this.@this = marshaler;
                ctx = context;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Constructs.IRType irType, object clrObject, nint buffer)
            {
                @this.MarshalWithPicks(ctx, irType, clrObject, buffer);
                return null;
            }
        }

        /// <summary>
        /// Last layer of the marshal currying chain. It forwards the buffer pointer to the writer
        /// it wraps and returns that writer's unit.
        /// </summary>
        [Serializable]
        internal class NativeActionWrapper : FSharpFunc<nint, Microsoft.FSharp.Core.Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<nint, Microsoft.FSharp.Core.Unit> innerFunction;
            internal NativeActionWrapper(FSharpFunc<nint, Microsoft.FSharp.Core.Unit> function)
            {
                innerFunction = function;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(nint arg30)
            {
                return innerFunction.Invoke(arg30);
            }
        }

        /// <summary>
        /// Takes a value of type T and passes it to the inner writer as object; a value type is
        /// boxed by that conversion. It then wraps the resulting buffer writer in a
        /// NativeActionWrapper.
        /// </summary>
        [Serializable]
        internal class CurriedNativeWriter<T>
            : FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> innerFunction;
            internal CurriedNativeWriter(FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> function)
            {
                innerFunction = function;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> Invoke(T arg20)
            {
                Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit> writer = innerFunction.Invoke(arg20);
                return new Builders.NativeActionWrapper(writer);
            }
        }

        /// <summary>
        /// Applies the IR type to the inner function and wraps the resulting object-accepting
        /// function in a CurriedNativeWriter&lt;T&gt;. As a result, the next argument is typed T
        /// instead of object.
        /// </summary>
        [Serializable]
        internal class NativeWriterCurrier<T>
            : FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> innerFunction;
            internal NativeWriterCurrier(FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> function)
            {
                innerFunction = function;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> Invoke(Constructs.IRType arg10)
            {
                Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>> writer = innerFunction.Invoke(arg10);
                return new Builders.CurriedNativeWriter<T>(writer);
            }
        }

        /// <summary>
        /// Top of the marshal chain. Applied to a marshal context, it builds a writer with
        /// CreateUnmanagedMarshaler for this marshaler and that context. It then re-types the
        /// writer to context → IRType → T → buffer → unit. For example, applying a context, an int
        /// type, 5 and a buffer passes 5, boxed as object, to the underlying writer.
        /// </summary>
        [Serializable]
        internal class MarshalClosure<T>
            : FSharpFunc<ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>>
        {
            /// <summary>
            /// The marshaler passed to CreateUnmanagedMarshaler each time a context is applied.
            /// </summary>
            public Builders.ToUnmanagedMarshaler @this;
            internal MarshalClosure(Builders.ToUnmanagedMarshaler marshaler)
            {
                this.@this = marshaler;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> Invoke(ToUnmanagedMarshalContext arg00)
            {
                Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>> writer = Builders.CreateUnmanagedMarshaler(@this, arg00);
                return new Builders.NativeWriterCurrier<T>(writer);
            }
        }

        /// <summary>
        /// Creates a new OfUnmanagedMarshaler on every invocation; no instance is shared between
        /// calls.
        /// </summary>
        [Serializable]
        internal class OfUnmanagedMarshalerFactory : FSharpFunc<Microsoft.FSharp.Core.Unit, Builders.OfUnmanagedMarshaler>
        {
            internal OfUnmanagedMarshalerFactory()
            {
            }
            public override Builders.OfUnmanagedMarshaler Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                return new Builders.OfUnmanagedMarshaler();
            }
        }

        /// <summary>
        /// Treats the attribute object as an ICustomStructOrUnionFieldTypeBuilder and asks it for
        /// the field's IR type. An object that does not implement the interface makes the unbox
        /// throw InvalidCastException. The attribute's builder may return None to decline.
        /// </summary>
        [Serializable]
        internal class CustomFieldBuilderFilter : FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>
        {
            public IRModuleBuildingContext ctx;
            public IRTypeBuilderContext tctx;
            /// <summary>
            /// The field whose IR type is being decided; it is passed to the attribute's Build
            /// together with both contexts.
            /// </summary>
            public System.Reflection.FieldInfo info;
            internal CustomFieldBuilderFilter(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, System.Reflection.FieldInfo field)
            {
                ctx = context;
                tctx = typeContext;
                info = field;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Invoke(object attr)
            {
                return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomStructOrUnionFieldTypeBuilder>(attr).Build(ctx, tctx, info);
            }
        }

        /// <summary>
        /// Performs the same unbox and Build call as CustomFieldBuilderFilter, using its own
        /// captured module context, type-builder context and field.
        /// </summary>
        [Serializable]
        internal class DeclaringTypeBuilderFilter : FSharpFunc<object, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>
        {
            public IRModuleBuildingContext ctx;
            public IRTypeBuilderContext tctx;
            public System.Reflection.FieldInfo info;
            internal DeclaringTypeBuilderFilter(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, System.Reflection.FieldInfo field)
            {
                ctx = context;
                tctx = typeContext;
                info = field;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Invoke(object attr)
            {
                return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Builders.ICustomStructOrUnionFieldTypeBuilder>(attr).Build(ctx, tctx, info);
            }
        }

        /// <summary>
        /// Turns a message into a thrown System.Exception. Although typed to return unit, it never
        /// returns normally, so it can fill a unit-returning error callback.
        /// </summary>
        [Serializable]
        internal class ExceptionThrower : FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal ExceptionThrower()
            {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Returns null for every call, which F# reads as None for the option result.
        /// </summary>
        [Serializable]
        internal class GlobalContextProvider : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<object>>
        {
            internal GlobalContextProvider()
            {
            }
            public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                return null;
            }
        }

        /// <summary>
        /// Throws System.Exception with the given message on every call; it never returns normally.
        /// </summary>
        [Serializable]
        internal class ExceptionRaiser : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>
        {
            internal ExceptionRaiser()
            {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Returns null for every call, which F# reads as None.
        /// </summary>
        [Serializable]
        internal class ArrayElementTypeProvider : FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpOption<object>>
        {
            internal ArrayElementTypeProvider()
            {
            }
            public override Microsoft.FSharp.Core.FSharpOption<object> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                return null;
            }
        }

        /// <summary>
        /// Three-argument adapter that forwards the module context, type-builder context and field
        /// to TryBuildCustomField, together with the captured type builder.
        /// </summary>
        [Serializable]
        internal class StructFieldTypeClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Type, Constructs.IRType>> typeBuilder;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRStructOrUnionFieldTypeBuilder @this;
            internal StructFieldTypeClosure(Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Type, Constructs.IRType>> fieldTypeBuilder, Builders.IRStructOrUnionFieldTypeBuilder builder)
            {
                typeBuilder = fieldTypeBuilder;
                @this = builder;
            }

            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, System.Reflection.FieldInfo info)
            {
                return this.@this.TryBuildCustomField(this.typeBuilder, ctx, tctx, info);
            }
        }

        /// <summary>
        /// Narrows the inner function's FieldInfo argument to T. Because T derives from FieldInfo,
        /// the argument is passed through by an implicit upcast with no check.
        /// </summary>
        [Serializable]
        internal class FieldInfoFunc<T>
            : Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>
            where T : System.Reflection.FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>> innerFunction;
            internal FieldInfoFunc(Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>> function)
            {
                innerFunction = function;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Invoke(T arg30)
            {
                return innerFunction.Invoke(arg30);
            }
        }

        /// <summary>
        /// Applies the type-builder context to the inner function and wraps the resulting FieldInfo
        /// function in a FieldInfoFunc&lt;T&gt;.
        /// </summary>
        [Serializable]
        internal class TypeContextFieldCurrier<T>
            : Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>
            where T : System.Reflection.FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>> innerFunction;
            internal TypeContextFieldCurrier(Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>> function)
            {
                innerFunction = function;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext arg20)
            {
                Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>> fieldFunction = innerFunction.Invoke(arg20);
                return new Builders.FieldInfoFunc<T>(fieldFunction);
            }
        }

        /// <summary>
        /// Applies the module context to the inner function and wraps the result in a
        /// TypeContextFieldCurrier&lt;T&gt;. Together with the layers below, this yields module
        /// context → type-builder context → T → IRType option.
        /// </summary>
        [Serializable]
        internal class ModuleContextCurrier<T>
            : Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>>
            where T : System.Reflection.FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>> innerFunction;
            internal ModuleContextCurrier(Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>> function)
            {
                innerFunction = function;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>> Invoke(IRModuleBuildingContext arg10)
            {
                Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>> typeContextFunction = innerFunction.Invoke(arg10);
                return new Builders.TypeContextFieldCurrier<T>(typeContextFunction);
            }
        }

        /// <summary>
        /// Applied to a type builder, it obtains the three-level field function from
        /// CreateFieldTypeBuilder for this builder. It then narrows that function's final FieldInfo
        /// argument to T through ModuleContextCurrier, TypeContextFieldCurrier and FieldInfoFunc in
        /// turn.
        /// </summary>
        [Serializable]
        internal class StructFieldCurrier<T>
            : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Type, Constructs.IRType>>, Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>>>
            where T : System.Reflection.FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRStructOrUnionFieldTypeBuilder @this;
            internal StructFieldCurrier(Builders.IRStructOrUnionFieldTypeBuilder builder)
            {
                @this = builder;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>> Invoke(Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Type, Constructs.IRType>> arg00)
            {
                Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>> moduleFunction = Builders.CreateFieldTypeBuilder(@this, arg00);
                return new Builders.ModuleContextCurrier<T>(moduleFunction);
            }
        }

        /// <summary>
        /// Three-argument adapter that forwards the module context, type-builder context and field
        /// to TryBuildFromDeclaringType, together with the captured type builder.
        /// </summary>
        [Serializable]
        internal class UnionFieldTypeClosure : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, IRTypeBuilderContext, System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Type, Constructs.IRType>> typeBuilder;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRStructOrUnionFieldTypeBuilder @this;
            internal UnionFieldTypeClosure(Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Type, Constructs.IRType>> fieldTypeBuilder, Builders.IRStructOrUnionFieldTypeBuilder builder)
            {
                typeBuilder = fieldTypeBuilder;
                @this = builder;
            }

            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Invoke(IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, System.Reflection.FieldInfo info)
            {
                return this.@this.TryBuildFromDeclaringType(this.typeBuilder, ctx, tctx, info);
            }
        }

        /// <summary>
        /// Narrows the inner function's FieldInfo argument to T by passing it through as an upcast.
        /// It is the last layer beneath TypeContextCurrier.
        /// </summary>
        [Serializable]
        internal class FieldInfoMapper<T>
            : Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>
            where T : System.Reflection.FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>> innerFunction;
            internal FieldInfoMapper(Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>> function)
            {
                innerFunction = function;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Invoke(T arg30)
            {
                return innerFunction.Invoke(arg30);
            }
        }

        /// <summary>
        /// Applies the type-builder context to the inner function and wraps the resulting FieldInfo
        /// function in a FieldInfoMapper&lt;T&gt;, so the field argument takes type T.
        /// </summary>
        [Serializable]
        internal class TypeContextCurrier<T>
            : Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>
            where T : System.Reflection.FieldInfo
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>> innerFunction;
            internal TypeContextCurrier(Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>> function)
            {
                innerFunction = function;
            }
            public override Microsoft.FSharp.Core.FSharpFunc<T, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>> Invoke(IRTypeBuilderContext arg20)
            {
                Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>> fieldFunction = innerFunction.Invoke(arg20);
                return new Builders.FieldInfoMapper<T>(fieldFunction);
            }
        }

        [Serializable]
        internal partial class ModuleContextFieldBuilderClosure<TField>
            : Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<TField, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>>
            where TField : System.Reflection.FieldInfo
        {
            /// <summary>
            /// The three-level function that takes a module context, a type-builder context and a
            /// FieldInfo; the class type presents it as taking TField in place of FieldInfo.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<IRModuleBuildingContext, Microsoft.FSharp.Core.FSharpFunc<IRTypeBuilderContext, Microsoft.FSharp.Core.FSharpFunc<System.Reflection.FieldInfo, Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>>>> innerBuilder;
        }
    }
}
