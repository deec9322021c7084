/*
 * Builds IR values for constants, null pointers, a cached vprintf call, pointer and numeric
 * conversions, boxing, static-array wrapping and named variables in the LLVM module being
 * compiled. Each constant keeps its CLR value in its properties, so later steps can read the
 * literal back. Integer-pointer conversions always pass through the generic address space.
 * Variables live in the current function context's VariableTable keyed by name. BuildVarBind
 * writes entries, BuildVarGet reads them, and BuildVarSet and the debug rebind methods look up
 * entries that must already be there.
 */
namespace Alea
{
    using static Alea.Constructs;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Quotations;
    using System;

    public static partial class Builders
    {
        public sealed partial class IRCommonInstructionBuilder
        {
            /// <summary>
            /// Passes 0 as LLVMConstInt's sign-extend flag, so the value is taken as unsigned. Only
            /// the object slot of the default properties is replaced, with the boxed CLR value, so
            /// HasObject and Object can later report the literal.
            /// </summary>
            public IRValue BuildConstant(IRModuleBuildingContext ctx, uint clrValue)
            {
                var irType = IRTypeBuilder.Instance.Build(ctx, typeof (uint));
                var defaults = IRValueProperties.Default;

                return new IRValue(LLVMInterop.ConstInt.Value.Invoke(irType.LLVM, clrValue, 0), irType, new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprSlot, defaults.ExtraSlot, defaults.AutoTagFlag));
            }

            /// <summary>
            /// Same as the uint overload but 64 bits wide; this overload also makes the zero GEP
            /// indices and the 64-bit null address used elsewhere in this class.
            /// </summary>
            public IRValue BuildConstant(IRModuleBuildingContext ctx, ulong clrValue)
            {
                var irType = IRTypeBuilder.Instance.Build(ctx, typeof(ulong));
                var defaults = IRValueProperties.Default;

                return new IRValue(LLVMInterop.ConstInt.Value.Invoke(irType.LLVM, clrValue, 0), irType, new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprSlot, defaults.ExtraSlot, defaults.AutoTagFlag));
            }

            /// <summary>
            /// Real constant of the float IR type; the boxed float is kept so the exact CLR value
            /// stays readable.
            /// </summary>
            public IRValue BuildConstant(IRModuleBuildingContext ctx, float clrValue)
            {
                var irType = IRTypeBuilder.Instance.Build(ctx, typeof (float));
                var defaults = IRValueProperties.Default;

                return new IRValue(LLVMInterop.ConstReal.Value.Invoke(irType.LLVM, clrValue), irType, new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprSlot, defaults.ExtraSlot, defaults.AutoTagFlag));
            }

            public IRValue BuildConstant(IRModuleBuildingContext ctx, double clrValue)
            {
                var irType = IRTypeBuilder.Instance.Build(ctx, typeof(double));
                var defaults = IRValueProperties.Default;

                return new IRValue(LLVMInterop.ConstReal.Value.Invoke(irType.LLVM, clrValue), irType, new IRValueProperties(FSharpOption<object>.Some(clrValue), defaults.ExprSlot, defaults.ExtraSlot, defaults.AutoTagFlag));
            }

            /// <summary>
            /// The array type has Length + 1 elements because ConstStringInContext is called with
            /// DontNullTerminate = 0, which appends a terminating zero byte; for "hi" the global is
            /// a 3-element i8 array.
            /// </summary>
            public IRValue BuildConstant(IRModuleBuildingContext ctx, string clrValue)
            {

                var irI8Type = IRTypeBuilder.Instance.Build(ctx, typeof(byte));
                var irI8ConstantArrayType = IRArrayType.Create(ctx.IRContext, irI8Type, clrValue.Length + 1, null);

                var irConstStrI8Handle = LLVMInterop.ConstStringInContext.Value.Invoke(ctx.IRContext.LLVM, clrValue, (uint) clrValue.Length, 0);

                // add global i8 array constant in the constant address space
                var irGlo = LLVMInterop.AddGlobalInAddressSpace.Value.Invoke(ctx.IRModule.LLVM, irI8ConstantArrayType.LLVM, "global", (uint) AddressSpace.Constant.Int);
                LLVMInterop.SetInitializer.Value.Invoke(irGlo, irConstStrI8Handle);
                // Private linkage keeps each module's literal its own, so linking modules that
                // hold different strings under the same name merges none of them.
                LLVMInterop.SetLinkage.Value.Invoke(irGlo, LLVMInterop.__LLVMLinkage__.LLVMPrivateLinkage);
                // Flags the global as constant, matching the constant address space it was placed
                // in.
                LLVMInterop.SetGlobalConstant.Value.Invoke(irGlo, 1);

                // add GEP(global, 0, 0) and convert it to a generic pointer
                var irGloType = IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irI8ConstantArrayType, new TypeQualifier(true, false), FSharpOption<AddressSpace>.Some(AddressSpace.Constant), null);
                var irGlobal = new IRValue(irGlo, irGloType);
                // GEP(global, 0, 0): the first zero steps through the global pointer and the
                // second picks array element 0, giving a pointer to the first character.
                var irZero = this.BuildConstant(ctx, 0UL);
                var irGepStr8 = this.BuildGEP(ctx, irGlobal, ListModule.OfArray(new[] { irZero, irZero }));
                var irConstStrI8Cast = this.BuildPointerConvert(ctx, irGepStr8, AddressSpace.Generic);

                // copy with string pointer type to track the string value
                var irConstStrI8Type = IRPointerType.CreateString(ctx.IRContext, ctx.CompileOptions.AddressSize, new TypeQualifier(false, false), FSharpOption<AddressSpace>.Some(AddressSpace.Generic));
                // Shares the converted LLVM handle and changes only the IR type, so no further
                // instruction is emitted.
                var irConstStrI8CastCopy = new IRValue(irConstStrI8Cast.LLVM, irConstStrI8Type);

                // Records the literal on the string-typed copy so later code can still read the
                // text behind the pointer.
                irConstStrI8CastCopy.Properties3.TryObject = FSharpOption<object>.Some(clrValue);

                return irConstStrI8CastCopy;
            }

            /// <summary>
            /// Builds a zero integer as wide as the target address size, then casts it to a pointer
            /// with the requested pointee, qualifier and address space. For a 32-bit address size
            /// this is a uint 0 passed through BuildIntToPtr.
            /// </summary>
            public IRValue BuildNullPointer(IRModuleBuildingContext ctx, IRType irPointeeType, TypeQualifier typeQualifier, AddressSpace addressSpace)
            {
                var irPtrType = IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irPointeeType, typeQualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                var irAddrNull = ctx.CompileOptions.AddressSize.Tag == AddressSize.Tags.Address64 ? Instance.BuildConstant(ctx, 0UL) : Instance.BuildConstant(ctx, 0U);
                return Instance.BuildIntToPtr(ctx, irAddrNull, irPtrType);
            }

            /// <summary>
            /// Declares vprintf once per module, as i32(i8*, i8*) with generic pointers and the
            /// NoUnwind attribute, and caches it in IRResources under its name. Every call then
            /// reuses that declaration, and the result is the value of the emitted call.
            /// </summary>
            public IRValue BuildPrint(IRModuleBuildingContext ctx, IRValue irFormat, IRValue irBuffer)
            {
                var funName = "vprintf";

                IRValue irFun;
                // Without this cache check, each print would add another function named vprintf to
                // the same module.
                if (!ctx.IRResources.ContainsKey(funName))
                {
                    var irI32Type = IRTypeBuilder.Instance.Build(ctx, typeof(int));
                    var irI8Type = IRTypeBuilder.Instance.Build(ctx, typeof(byte));
                    var irI8PtrGenericType = IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irI8Type, new TypeQualifier(false, false), null, null);

                    var irFunType = IRTypeBuilder.Instance.BuildDeviceFunctionType(ctx, irI32Type, ListModule.OfArray(new[] { irI8PtrGenericType, irI8PtrGenericType }));
                    // The cached value is typed as a pointer to the function type in the Code
                    // address space, not as the bare function type.
                    var irPrintFunType = IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irFunType, new TypeQualifier(false, false), FSharpOption<AddressSpace>.Some(AddressSpace.Code), null);
                    var irPrintF = LLVMInterop.AddFunction.Value.Invoke(ctx.IRModule.LLVM, funName, irFunType.LLVM);
                    LLVMInterop.AddFunctionAttr.Value.Invoke(irPrintF, LLVMInterop.__LLVMAttribute__.LLVMNoUnwindAttribute);
                    var irFirstParam = LLVMInterop.GetFirstParam.Value.Invoke(irPrintF);
                    LLVMInterop.AddAttribute.Value.Invoke(irFirstParam, LLVMInterop.__LLVMAttribute__.LLVMAttributeNoneST);

                    // Built only after both attributes are set, so the cached value already
                    // carries them for later calls.
                    irFun = new IRValue(irPrintF, irPrintFunType);
                    ctx.IRResources.Add(funName, irFun);
                }
                else
                {
                    irFun = ctx.IRResources[funName];
                }

                return this.BuildCall(ctx, irFun, ListModule.OfArray(new[] { irFormat, irBuffer }));
            }

            /// <summary>
            /// Integer to pointer conversion.
            /// </summary>
            public IRValue BuildIntToPtr(IRModuleBuildingContext ctx, IRValue irSrcHandle, IRType irDstPointerType)
            {

                // The cast always yields a generic-address-space pointer, and BuildPointerConvert
                // then moves it into the destination's address space, so the integer is always
                // read as a generic address.
                var dstType = irDstPointerType.Pointer.NewWith(AddressSpace.Generic);
                var irPtr = LLVMInterop.BuildIntToPtr.Value.Invoke(ctx.IRBuilder.LLVM, irSrcHandle.LLVM, dstType.LLVM, "");
                var irCast = new IRValue(irPtr, dstType);
                return this.BuildPointerConvert(ctx, irCast, irDstPointerType.Pointer.AddressSpace);
            }

            /// <summary>
            /// Pointer to integer conversion.
            /// </summary>
            public IRValue BuildPtrToInt(IRModuleBuildingContext ctx, IRValue irSrcPointer, IRType irDstHandleType)
            {

                // first convert to the generic address space
                var pointerConv = this.BuildPointerConvert(ctx, irSrcPointer, AddressSpace.Generic);
                // Converting to generic first means the integer always holds a generic address,
                // which lets BuildIntToPtr turn it back.
                var handle = LLVMInterop.BuildPtrToInt.Value.Invoke(ctx.IRBuilder.LLVM, pointerConv.LLVM, irDstHandleType.LLVM, "");
                return new IRValue(handle, irDstHandleType);
            }

            /// <summary>
            /// An integer pair of equal bit width reuses the source handle with no instruction,
            /// while differing widths emit an int cast. Floating-point pairs of the same kind also
            /// reuse the handle. Every other pair, such as int to float, goes to
            /// Builders.FormatValueAndType. For example, i32 to i64 emits a cast, and f32 to f32
            /// emits nothing.
            /// </summary>
            public IRValue BuildNumericConvert(IRModuleBuildingContext ctx, IRValue irSrcValue, IRType irDstType)
            {
                var irSrcType = irSrcValue.Type;
                var dstHandle =
                    irSrcType.TryInteger != null && irDstType.TryInteger != null ?
                    (irSrcType.Integer.Bits == irDstType.Integer.Bits ? irSrcValue.LLVM : LLVMInterop.BuildIntCast.Value.Invoke(ctx.IRBuilder.LLVM, irSrcValue.LLVM, irDstType.LLVM, "")) :
                    (irSrcType.TryFloatingPoint != null && irDstType.TryFloatingPoint != null && irSrcType.FloatingPoint.Kind.Tag == irDstType.FloatingPoint.Kind.Tag ?
                    irSrcValue.LLVM :
                    Builders.FormatValueAndType<IntPtr>(irSrcValue, irDstType, null));

                var dstValue = new IRValue(dstHandle, irDstType);
                // The known CLR object is copied unchanged, so a uint 5 converted to an i64 still
                // carries the boxed uint, not a long.
                if (irSrcValue.HasObject)
                {
                    var obj = irSrcValue.Properties3.Object;
                    dstValue.Properties3.TryObject = FSharpOption<object>.Some(obj);
                }
                return dstValue;
            }

            /// <summary>
            /// Level defaults to 0. The returned IRReferenceValue gets a loader built over this
            /// builder and ctx, so loads through it are emitted in this module context.
            /// </summary>
            public IRValue BuildReference(IRModuleBuildingContext ctx, IRValue irBasePointer, [OptionalArgument] FSharpOption<int> level)
            {
                var actualLevel = Operators.DefaultArg(level, 0);
                FSharpFunc<IRValue, IRValue> load = new LoadWithDebugLocation(this, ctx);
                return new IRReferenceValue(irBasePointer, actualLevel, load);
            }

            /// <summary>
            /// Gives a value an addressable reference. Const references are returned unchanged. An
            /// existing reference is rebuilt over the same pointer with the default level. Any
            /// other value-type or reference-type value is stored into a fresh alloca, and a
            /// reference to that slot is returned. A value that is neither kind reaches
            /// BoxFormatter with a message.
            /// </summary>
            public IRValue BuildBox(IRModuleBuildingContext ctx, IRValue irValue)
            {
                var builder = this;

                var irType = irValue.Type;
                if (irType.IsValType)
                {
                    if (irValue.IsConstReference)
                    {
                        // const references are constant "variables" that are created if we fill values 
                        // from the outer scopes into the current function building context
                        return irValue;
                    }
                    else
                    {
                        var irAlloca = builder.BuildAlloca(ctx, irValue.Type, null, null);
                        var irStore = builder.BuildStore(ctx, irAlloca, irValue, FSharpOption<bool>.Some(true));
                        return builder.BuildReference(ctx, irAlloca, null);
                    }
                }
                else if (irType.IsRefType)
                {
                    if (irValue.TryReference != null)
                    {
                        // Reuses the existing storage instead of copying, so writes through the
                        // new reference reach the original slot.
                        return builder.BuildReference(ctx, irValue.Reference.Pointer, null);
                    }
                    else
                    {
                        var irAlloca = builder.BuildAlloca(ctx, irValue.Type, null, null);
                        var irStore = builder.BuildStore(ctx, irAlloca, irValue, FSharpOption<bool>.Some(true));
                        return builder.BuildReference(ctx, irAlloca, null);
                    }
                }

                return new BoxFormatter().Invoke(string.Format("unrecognized irvalue type {0}", irValue));
            }

            /// <summary>
            /// Inverse of BuildBox: a reference is loaded through its Value function, and any other
            /// value passes through unchanged, so unboxing an unboxed value has no effect.
            /// </summary>
            public IRValue BuildUnbox(IRModuleBuildingContext ctx, IRValue irValue)
            {
                if (irValue.TryReference != null)
                {
                    return irValue.Reference.Value();
                }
                else
                {
                    return irValue;
                }
            }

            /// <summary>
            /// Returns the raw LLVM metadata handle rather than an IRValue; the length passed is
            /// value.Length.
            /// </summary>
            public IntPtr BuildMetadataString(IRModuleBuildingContext ctx, string value)
            {
                var len = (uint)value.Length;
                return LLVMInterop.MDStringInContext.Value.Invoke(ctx.IRContext.LLVM, value, len);
            }

            /// <summary>
            /// Wraps a static array in a struct of {element pointer, new managed array}. A 2D
            /// static array gives the dimensions [Rows; Cols] and any other gives [Length], so a
            /// 4x3 static array yields lengths [4; 3]. Each dimension is turned into an IR constant
            /// before BuildArrayNew.
            /// </summary>
            public IRValue BuildArrayFromStaticArray(IRModuleBuildingContext ctx, IRValue irStaticArrayPointer, IRType irArrayType)
            {
                // copy from a static array in an LLVM address space to a managed array
                var builder = this;

                var irStaticPointerType = irStaticArrayPointer.Type.Pointer.PointeeType;
                // extract pointer: getelementptr(static array, 0, 0), converted to the generic address space
                var irIdx = builder.BuildConstant(ctx, 0UL);
                // GEP(pointer, 0, 0) addresses the first element, and converting it to the generic
                // address space lets the struct hold it regardless of where the static array
                // lives.
                var irManagedPtr = builder.BuildPointerConvert(ctx, builder.BuildGEP(ctx, irStaticArrayPointer, ListModule.OfArray(new[] { irIdx, irIdx })), AddressSpace.Generic);

                // create managed array with the dimensions of the static array
                var dims = irStaticPointerType.TryArray2D != null ? ListModule.OfArray(new[] { irStaticPointerType.Array2D.Rows, irStaticPointerType.Array2D.Cols }) : ListModule.OfArray(new[] { irStaticPointerType.Array.Length });
                var irLens = ListModule.Map(new ConstantFromLength(this, ctx), dims);
                // BuildArrayNew receives the IR type of irIdx, which is the ulong type, together
                // with the dimension constants.
                var irManagedArray = builder.BuildArrayNew(ctx, irIdx.Type, irLens);

                // create array struct from the pointer and the managed array
                return builder.BuildStructNew(ctx, irArrayType, ListModule.OfArray(new[] { irManagedPtr, irManagedArray }));
            }

            /// <summary>
            /// Builds the IR array type from the CLR type and then delegates to the IR-typed
            /// overload.
            /// </summary>
            public IRValue BuildArrayFromStaticArray(IRModuleBuildingContext ctx, IRValue irStaticArrayPointer, Type ilArrayType)
            {
                var irArrayType = IRTypeBuilder.Instance.Build(ctx, ilArrayType);
                return BuildArrayFromStaticArray(ctx, irStaticArrayPointer, irArrayType);
            }

            /// <summary>
            /// Binds with VariableType.Auto, the kind used for non-argument variables.
            /// </summary>
            public void BuildVarBind(IRModuleBuildingContext ctx, FSharpVar var, IRValue irValue)
            {
                BuildVarBind(ctx, var, irValue, VariableType.Auto);
            }

            /// <summary>
            /// Binds a variable to a value in the current variable table. Sized values are given
            /// storage that matches the variable's mutability: a mutable variable gets its own
            /// slot, an immutable one uses the value in place.
            /// </summary>
            public void BuildVarBind(IRModuleBuildingContext ctx, FSharpVar var, IRValue irValue, VariableType varType)
            {
                // Mutable variables get qualifier (false, false) and immutable ones (true, false),
                // the same constant qualifier used for the string global above.
                var qualifier = var.IsMutable ? new TypeQualifier(false, false) : new TypeQualifier(true, false);
                var irValueType = irValue.Type;
                // Reference types go through ResolveReferenceOperand and value types through
                // ResolveOperandValue, each given the qualifier and variable kind. A value that is
                // neither reaches the ThrowingFunc call with a message naming it.
                IRValue irVariable;
                // Values with no size info or with a dynamic type are bound by name, as BuildVarSet
                // rebinds them.
                if (irValueType.TrySizeInfo == null || irValueType.TryDynamic != null)
                    irVariable = irValue;
                else if (irValueType.IsRefType)
                    irVariable = Builders.ResolveReferenceOperand(this, ctx, var, irValue, varType, qualifier, null);
                else if (irValueType.IsValType)
                    irVariable = Builders.ResolveOperandValue(this, ctx, var, irValue, varType, qualifier, null);
                else
                    irVariable = new Licensing.SourceComparers.ThrowingFunc<IRValue>().Invoke(string.Format("irValue must be of ref or val type but got {0}", irValue));
                // Assigning by name overwrites any earlier entry, so binding a name again shadows
                // the old value, and BuildVarGet returns the newest binding.
                ctx.CurrentIRFunctionBuildingContext.VariableTable[var.Name] = irVariable;
            }

            /// <summary>
            /// Builds the debug information of a variable under a new name.
            /// </summary>
            public void BuildDIVarRebind(IRModuleBuildingContext ctx, string newName, IRValue irVariable, VariableType varType)
            {
                // Stays null unless debug info is on and both a current debug scope and a
                // quotation source location exist; without all three, no debug variable is made.
                FSharpOption<IntPtr> diVarMaybe = null;
                if (ctx.CompileOptions.DiagnosticInfo.Tag == DiagnosticInfo.Tags.DebugInfo)
                {
                    var diScopeMaybe = ctx.CurrentIRFunctionBuildingContext.TryCurrentDIScope;
                    var locMaybe = ctx.TryCurrentQuotationSourceLocation;
                    if (diScopeMaybe != null && diScopeMaybe.Value != null && locMaybe != null)
                    {
                        diVarMaybe = Builders.TryCreateNamedDebugVariable(ctx, newName, irVariable, varType, diScopeMaybe.Value.Value, locMaybe.Value, null).Item1;
                    }
                }

                // The debug value is emitted only when a debug variable was created. It reads
                // irVariable.Reference.BasePointer, so on this path the variable must be a
                // reference.
                var irVarMaybe = ctx.CompileOptions.DiagnosticInfo.Tag == DiagnosticInfo.Tags.DebugInfo && diVarMaybe != null
                    ? FSharpOption<IntPtr>.Some(LLVMInterop.LLVMBuildDbgValue.Value.Invoke(ctx.DIBuilder.LLVM, irVariable.Reference.BasePointer.LLVM, diVarMaybe.Value, LLVMInterop.GetCurrentDebugLocation.Value.Invoke(ctx.IRBuilder.LLVM)))
                    : null;

                // All tags share one branch. Because OptionModule.Iterate does nothing on a null
                // option, only the debug-info case with a built debug value reaches
                // DebugVariableBinder.
                switch (ctx.CompileOptions.DiagnosticInfo.Tag)
                {
                    case DiagnosticInfo.Tags.NoInfo:
                    case DiagnosticInfo.Tags.LineInfo:
                    case DiagnosticInfo.Tags.DebugInfo:
                    default:
                        var kind = varType.IsArgument
                            ? FSharpOption<int>.Some((int) LLVMInterop.LLVMVarType.LLVMVarTypeArgument)
                            : FSharpOption<int>.Some((int) LLVMInterop.LLVMVarType.LLVMVarTypeAuto);
                        OptionModule.Iterate<IntPtr>(new DebugVariableBinder(this, ctx, kind), irVarMaybe);
                        break;
                }
            }

            /// <summary>
            /// The entry under oldName must already exist. The variable is passed on as an argument
            /// at the given index, and this method itself writes nothing to VariableTable, so code
            /// keeps looking it up under oldName.
            /// </summary>
            public void BuildDIVarRebindArgument(IRModuleBuildingContext ctx, string oldName, string newName, int index)
            {
                var irVariable = ctx.CurrentIRFunctionBuildingContext.VariableTable[oldName];
                var varType = VariableType.NewArgument(index);

                BuildDIVarRebind(ctx, newName, irVariable, varType);
            }

            /// <summary>
            /// Same as the argument form but with the Auto kind; the table entry is only read.
            /// </summary>
            public void BuildDIVarRebindAuto(IRModuleBuildingContext ctx, string oldName, string newName)
            {
                var irVariable = ctx.CurrentIRFunctionBuildingContext.VariableTable[oldName];
                var varType = VariableType.Auto;

                BuildDIVarRebind(ctx, newName, irVariable, varType);
            }

            /// <summary>
            /// The lookup comes before the mutability check, so an unbound name fails there first.
            /// Dispatch mirrors BuildVarBind. Unsized or dynamic values are rebound by name through
            /// BindVariableValue. Reference types go to BuildAssignment with the existing variable.
            /// Value types are stored into the existing variable's storage through
            /// StoreVariableValue.
            /// </summary>
            public IRValue BuildVarSet(IRModuleBuildingContext ctx, FSharpVar var, IRValue irValue)
            {
                // lookup the variable in the current variable table
                var irVariable = ctx.CurrentIRFunctionBuildingContext.VariableTable[var.Name];

                // integrity check: make sure the variable we're assigning to is mutable
                if(!var.IsMutable)
                {
                    // The formatter's return value is not used here.
                    new ImmutableVarFormatter().Invoke(string.Format("Cannot assign to an immutable variable '{0}'", var.Name));
                }

                // dispatch

                var irValueType = irValue.Type;
                if (irValueType.TrySizeInfo == null || (irValueType.TryDynamic != null))
                {
                    return Builders.BindVariableValue(this, ctx, var, irValue, null);
                }

                if (irValue.Type.IsRefType)
                {
                    return Builders.BuildAssignment(this, ctx, var, irValue, irVariable, null);
                }
                if (irValue.Type.IsValType)
                {
                    return Builders.StoreVariableValue(this, ctx, irValue, irVariable, null);
                }
                return new Licensing.SourceComparers.ThrowingFunc<IRValue>().Invoke(string.Format("unrecognized irvaule of type {1} for {0}", var.Name, irValue));
            }

            /// <summary>
            /// Returns the table entry as stored, with no load. For a reference entry, BuildUnbox
            /// produces the loaded value.
            /// </summary>
            public IRValue BuildVarGet(IRModuleBuildingContext ctx, FSharpVar var)
            {
                return ctx.CurrentIRFunctionBuildingContext.VariableTable[var.Name];
            }
        }
    }
}
