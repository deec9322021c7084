/*
 * Emits LLVM instructions for pointer handling, memory access and constants, wrapping each raw
 * LLVM handle in an IRValue that carries its IR type. Pointer helpers build on each other:
 * BuildPointerBitCast derives the new pointer type and defers to BuildBitCast, and
 * BuildPointerConvert goes through an i8 pointer and a conversion call before casting back. Loads
 * and stores share the same tail-padding bitcast and alignment rules. BuildAlloca briefly moves
 * the shared ctx.IRBuilder into the entry block and records its last alloca in the function
 * context, so later allocas land after it. BuildNop declares its callee once per module and caches
 * it in ctx.IRResources, and the unit constant is built as such a nop.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Alea.Constructs;

namespace Alea
{
  public static partial class Builders
  {
    /// Class IRCommonInstructionBuilder for building common instructions. 
    public sealed partial class IRCommonInstructionBuilder
    {
      /// <summary>Tag the current debug location by its begin position when debug info is on and the value is a plain non-constant instruction.</summary>
      public void TryTagCurrentDebugLocationByBegin(IRModuleBuildingContext ctx, IRValue irValue, FSharpOption<int> col)
      {
        // Nothing is tagged when the compile options carry no diagnostic info; after that, only a
        // value that is neither a reference nor a lambda, is not constant in either sense and has
        // an LLVM handle reaches the overload that takes the raw handle.
        if (!ctx.CompileOptions.DiagnosticInfo.IsNoInfo)
        {
          if (irValue.TryReference == null && irValue.TryLambda == null)
          {
            if (!irValue.IsConstant && !irValue.IsConstantLLVM)
            {
              if (irValue.TryLLVM != null)
              {
                TryTagCurrentDebugLocationByBegin(ctx, irValue.LLVM, col);
              }
            }
          }
        }
      }

      /// <summary>Tag the current debug location by its end position when debug info is on and the value is a plain non-constant instruction.</summary>
      public void TryTagCurrentDebugLocationByEnd(IRModuleBuildingContext ctx, IRValue irValue, FSharpOption<int> col)
      {
        // Applies the same filter as the begin variant, only in a different order (LLVM handle
        // first, then reference and lambda, then constness), so any value gets the same outcome
        // from both.
        if (!ctx.CompileOptions.DiagnosticInfo.IsNoInfo)
        {
          if (irValue.TryLLVM != null)
          {
            if (irValue.TryReference == null && irValue.TryLambda == null)
            {
              if (!irValue.IsConstant && !irValue.IsConstantLLVM)
              {
                TryTagCurrentDebugLocationByEnd(ctx, irValue.LLVM, col);
              }
            }
          }
        }
      }

      /// <summary>Build a BitCast instruction.</summary>
      public IRValue BuildBitCast(IRModuleBuildingContext ctx, IRValue irSrcValue, IRType irDstType)
      {
        // Emits an unnamed bitcast and types the result with irDstType exactly as given, so that
        // type's LLVM form must be the one the cast produces.
        var llvmValue = LLVMInterop.BuildBitCast.Value(ctx.IRBuilder.LLVM, irSrcValue.LLVM, irDstType.LLVM, "");
        return new IRValue(llvmValue, irDstType);
      }

      /// <summary>Build a bitcast instruction to change the pointee type of the source pointer.</summary>
      public IRValue BuildPointerBitCast(IRModuleBuildingContext ctx, IRValue irSrcPointer, IRType irDstPointeeType)
      {
        // The destination pointer type comes from NewWith on the source pointer type with only the
        // new pointee given, and the cast itself is the plain BuildBitCast.
        var irDstPointerType = irSrcPointer.Type.Pointer.NewWith(irDstPointeeType);
        return BuildBitCast(ctx, irSrcPointer, irDstPointerType);
      }

      /// <summary>Detect the pointer to the target type by checking whether pointer level is consistent.</summary>
      public IRValue DetectPointerValue(IRModuleBuildingContext ctx, IRValue irPointer, IRType irTargetPointerType)
      {
        var irSrcPointerType = irPointer.Type.Pointer;
        var irDstPointerType = irTargetPointerType.Pointer;
        // Equal pointer levels mean the value already fits and is returned unchanged; a source
        // exactly one level deeper, e.g. level 2 against a target of level 1, is turned into a
        // reference with BuildReference.
        if (irSrcPointerType.Level == irDstPointerType.Level) return irPointer;
        else if (irSrcPointerType.Level == irDstPointerType.Level + 1) return Instance.BuildReference(ctx, irPointer, null);
        // Any other level pair ends here: a message is formatted from the pool string with the
        // pointer and the target type, and the FailingValueFactory applied to it supplies the
        // result.
        var raise = PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRValue, FSharpFunc<IRType, IRValue>>>(new FailingValueFactory(), new PrintfFormat<FSharpFunc<IRValue, FSharpFunc<IRType, IRValue>>, Unit, string, IRValue, Tuple<IRValue, IRType>>(global::Licensing.StringPool.ReadString(71302)));
        return FSharpFunc<IRValue, IRType>.InvokeFast(raise, irPointer, irTargetPointerType);
      }

      /// <summary>Detect the pointer to the target type by checking whether pointer level is consistent.</summary>
      public IRValue DetectPointerValue(IRModuleBuildingContext ctx, IRValue irPointer, Type ilTargetPointerType)
      {
        // Builds the IR type for the CLR type in this context, then uses the same level comparison
        // as the IRType overload.
        var irTargetPointerType = IRTypeBuilder.Instance.Build(ctx, ilTargetPointerType);
        return DetectPointerValue(ctx, irPointer, irTargetPointerType);
      }

      /// <summary>Convert a pointer from its current address space to a new address space.</summary>
      public IRValue BuildPointerConvert(IRModuleBuildingContext ctx, IRValue irSrcPointer, AddressSpace irDstPointerAddressSpace)
      {
        var irSrcPointerAddressSpace = irSrcPointer.Type.Pointer.AddressSpace;
        // The lookup runs only when the address spaces differ under F# generic equality, and takes
        // the destination space before the source space; equal spaces or a failed lookup leave
        // whatConvert as None.
        var whatConvert = irSrcPointerAddressSpace.Equals(irDstPointerAddressSpace, LanguagePrimitives.GenericEqualityComparer) ? null : TryFindAddressSpaceValue(ctx, irDstPointerAddressSpace, irSrcPointerAddressSpace, null);
        // No conversion needed or none found: the pointer comes back unchanged.
        if (whatConvert == null) return irSrcPointer;
        var convertFunction = whatConvert.Value;
        var irInt8Type = IRTypeBuilder.Instance.Build(ctx, typeof(sbyte));
        // The conversion function works on an i8 pointer, so the source is first bitcast to point
        // at sbyte.
        var irGenericPtr = BuildPointerBitCast(ctx, irSrcPointer, irInt8Type);
        // The call result is typed as the same pointer with an sbyte pointee and the destination
        // address space; e.g. an int32 pointer in space A becomes i8 in A, then i8 in B.
        var irConvertedGenericPtr = new IRValue(LLVMInterop.LLVMBuildCallEx(ctx.IRBuilder.LLVM, convertFunction.LLVM, new [] { irGenericPtr.LLVM }, ""), irSrcPointer.Type.Pointer.NewWith(irInt8Type).Pointer.NewWith(irDstPointerAddressSpace));
        // The final bitcast restores the original pointee, so the caller gets an int32 pointer in
        // space B for the example above.
        return BuildPointerBitCast(ctx, irConvertedGenericPtr, irSrcPointer.Type.Pointer.PointeeType);
      }

      /// <summary>Build a getelementptr instruction.</summary>
      public IRValue BuildGEP(IRModuleBuildingContext ctx, IRValue irBasePointer, FSharpList<IRValue> irIndices)
      {
        // Folds ElementTypeResolver over the indices starting from None to find the element type
        // the address refers to; a None result keeps the base pointer's own type for the result.
        var irGEPElementType = ListModule.Fold(new ElementTypeResolver(irBasePointer, irIndices), null, irIndices);
        var irGEPValuePointerType = irGEPElementType == null ? irBasePointer.Type : irBasePointer.Type.Pointer.NewWith(irGEPElementType.Value);
        // Each index goes through GetElementPtrClosure, which also sees the base pointer and the
        // full index list, before the raw LLVM handles are gathered into an array.
        var irConvertedIndices = ListModule.Map(new GetElementPtrClosure(this, ctx, irBasePointer, irIndices), irIndices);
        var llvmItems = ArrayModule.OfList(ListModule.Map(new LLVMValueSelector(), irConvertedIndices));
        // Emits an inbounds GEP, so under LLVM rules the address must stay within the object the
        // base pointer refers to.
        var llvmValue = LLVMInterop.LLVMBuildInBoundsGEPEx(ctx.IRBuilder.LLVM, irBasePointer.LLVM, llvmItems, "");
        // Tags the raw GEP handle with the end of the current debug location, using a fixed column
        // value.
        this.TryTagCurrentDebugLocationByEnd(ctx, llvmValue, FSharpOption<int>.Some(949));
        return new IRValue(llvmValue, irGEPValuePointerType);
      }

      /// <summary>
      /// Emits a struct GEP at the field's irIndex, cast to uint, and types the result by NewWith
      /// on the struct pointer type with the field type and the struct type.
      /// </summary>
      public IRValue BuildStructGEP(IRModuleBuildingContext ctx, IRValue irStructPointer, IRStructFieldInfo irFieldInfo)
      {
        var llvmValue = LLVMInterop.BuildStructGEP.Value(ctx.IRBuilder.LLVM, irStructPointer.LLVM, (uint)irFieldInfo.irIndex, "");
        var irValuePointerType = irStructPointer.Type.Pointer.NewWith(irFieldInfo.fieldType, irStructPointer.Type.Pointer.PointeeType);
        return new IRValue(llvmValue, irValuePointerType);
      }

      /// <summary>Build a load through a pointer, volatile when the pointer type is.</summary>
      public IRValue BuildLoad(IRModuleBuildingContext ctx, IRValue irPointer)
      {
        var irPointerType = irPointer.Type.Pointer;
        var irPointeeType = irPointerType.PointeeType;
        nint irPointerLLVM;
        // A struct with tail padding is loaded through a pointer to its layout without the
        // padding; the value keeps the full pointee type.
        if (irPointeeType.TryStruct != null && irPointeeType.Struct.HasTailPadding)
        {
          // Builds a pointer type to the padding-free layout with the same address space number
          // and bitcasts the pointer to it, so the load reads the padding-free struct.
          var irNewPointer = LLVMInterop.PointerType.Value.Invoke(irPointeeType.Struct.LLVMWithoutTailPadding, (uint)irPointerType.AddressSpace.Int);
          irPointerLLVM = LLVMInterop.BuildBitCast.Value.Invoke(ctx.IRBuilder.LLVM, irPointer.LLVM, irNewPointer, "");
        }
        else irPointerLLVM = irPointer.LLVM;
        var loadInst = LLVMInterop.BuildLoad.Value.Invoke(ctx.IRBuilder.LLVM, irPointerLLVM, "");
        // Volatility comes from the pointer type, not from the pointee or the call site.
        if (irPointerType.IsVolatile) LLVMInterop.SetVolatile.Value.Invoke(loadInst, 1);
        // A pointer retyped from a reflected type keeps that type's alignment.
        var irReflectedType = irPointerType.TryReflectedType;
        LLVMInterop.SetAlignment.Value.Invoke(loadInst, (uint)(irReflectedType == null ? irPointeeType : irReflectedType.Value).SizeInfo.alignment);
        return new IRValue(loadInst, irPointeeType);
      }

      /// <summary>
      /// Build a store through a pointer. A store through a const pointer only warns, unless
      /// bypassQualifierCheck is true.
      /// </summary>
      public IRValue BuildStore(IRModuleBuildingContext ctx, IRValue irPointer, IRValue irValue, [OptionalArgument] FSharpOption<bool> bypassQualifierCheck)
      {
        var irPointerType = irPointer.Type.Pointer;
        var irPointeeType = irPointerType.PointeeType;
        // A pointer stored into a pointer slot is first converted to the slot's address space.
        var irConvertedValue = irPointeeType.TryPointer != null ? this.BuildPointerConvert(ctx, irValue, irPointeeType.Pointer.AddressSpace) : irValue;
        // An absent option counts as false; the message goes to standard error and the store is
        // still built.
        if (!Operators.DefaultArg(bypassQualifierCheck, false) && irPointerType.IsConst)
          Console.Error.WriteLine("WARNING: store through a const pointer: {0}", irPointer);
        var irValueLLVM = irConvertedValue.LLVM;
        nint irPointerLLVM;
        // Unlike the load path, the padding-free bitcast is used only when the stored value's LLVM
        // struct has as many elements as the padding-free layout; a value in the full layout is
        // stored through the original pointer.
        if (irPointeeType.TryStruct != null && irPointeeType.Struct.HasTailPadding
            && LLVMInterop.CountStructElementTypes.Value.Invoke(LLVMInterop.TypeOf.Value.Invoke(irValueLLVM)) == LLVMInterop.CountStructElementTypes.Value.Invoke(irPointeeType.Struct.LLVMWithoutTailPadding))
        {
          var irNewPointer = LLVMInterop.PointerType.Value.Invoke(irPointeeType.Struct.LLVMWithoutTailPadding, (uint)irPointerType.AddressSpace.Int);
          irPointerLLVM = LLVMInterop.BuildBitCast.Value.Invoke(ctx.IRBuilder.LLVM, irPointer.LLVM, irNewPointer, "");
        }
        else irPointerLLVM = irPointer.LLVM;
        var storeInst = LLVMInterop.BuildStore.Value.Invoke(ctx.IRBuilder.LLVM, irValueLLVM, irPointerLLVM);
        // Volatility and alignment follow the same pointer-type and reflected-type-first rules as
        // BuildLoad.
        if (irPointerType.IsVolatile) LLVMInterop.SetVolatile.Value.Invoke(storeInst, 1);
        var irReflectedType = irPointerType.TryReflectedType;
        LLVMInterop.SetAlignment.Value.Invoke(storeInst, (uint)(irReflectedType == null ? irPointeeType : irReflectedType.Value).SizeInfo.alignment);
        // A store has no value; the result only carries the instruction.
        return new IRValue(storeInst, IRTypeBuilder.Instance.Build(ctx, typeof(void)));
      }

      /// <summary>
      /// Takes the current value of a mutable reference, so later stores to its storage do not
      /// change it. Any other value is returned as it is.
      /// </summary>
      public IRValue BuildValueFreeze(IRModuleBuildingContext ctx, IRValue irValue)
      {
        // Only mutable references are dereferenced; an immutable reference passes through
        // unchanged.
        return irValue.IsMutableReference ? irValue.Reference.Dereference() : irValue;
      }

      /// <summary>Build an alloca instruction to allocate a value of a type in the entry block of the current function.</summary>
      public IRValue BuildAlloca(IRModuleBuildingContext ctx, IRType irType, [OptionalArgument] FSharpOption<TypeQualifier> qualifier, [OptionalArgument] FSharpOption<int> alignment)
      {
        // Without a given qualifier, a value type gets TypeQualifier(false, true), a reference
        // type uses its hint's qualifier, and any other type is passed to the formatter built from
        // the pool string.
        TypeQualifier qualifier_ = qualifier?.Value ?? (irType.IsValType ? new TypeQualifier(false, true) : irType.IsRefType ? irType.RefTypeHint.Qualifier : PrintfModule.PrintFormatToStringThen<TypeQualifier, FSharpFunc<IRType, TypeQualifier>>(new AllocaQualifierFormatter(), new PrintfFormat<FSharpFunc<IRType, TypeQualifier>, Unit, string, TypeQualifier, IRType>(global::Licensing.StringPool.ReadString(71428))).Invoke(irType));

        // The initial 1 is replaced in both branches below.
        uint align = 1;
        if (alignment != null)
        {
          var alignment_ = alignment.Value;
          // An explicit alignment must be one of 1, 2, 4, 8, 16 or 32; any other value, such as
          // 64, is passed to the FailWithUnit formatter.
          if (!(new[] { 1, 2, 4, 8, 16, 32 }).Contains(alignment_)) PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, Unit>>(new FailWithUnit(), new PrintfFormat<FSharpFunc<int, Unit>, Unit, string, Unit, int>(global::Licensing.StringPool.ReadString(8835))).Invoke(alignment_);
          // An explicit alignment below the type's natural alignment is reported too, e.g. 4 for a
          // type whose SizeInfo alignment is 8, with both numbers and the type in the message.
          if (alignment_ < irType.SizeInfo.alignment)
          {
            var raise = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, FSharpFunc<IRType, FSharpFunc<int, Unit>>>>(new AlignmentTooSmallReporter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<IRType, FSharpFunc<int, Unit>>>, Unit, string, Unit, Tuple<int, IRType, int>>(global::Licensing.StringPool.ReadString(71509)));
            FSharpFunc<int, IRType>.InvokeFast(raise, alignment_, irType, irType.SizeInfo.alignment);
          }
          align = (uint)alignment_;
        } else
        {
          // Without an explicit value the type's own SizeInfo alignment is used.
          align = (uint)irType.SizeInfo.alignment;
        }

        // The result is typed as a pointer to irType in the generic address space with the chosen
        // qualifier.
        var irPointerType = Constructs.IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irType, qualifier_, FSharpOption<AddressSpace>.Some(AddressSpace.Generic), null);
        var lastAllocaInst = ctx.CurrentIRFunctionBuildingContext.LLVMLastAllocaInst;
        var irBuilder = ctx.IRBuilder.LLVM;
        var irCurrentBlock = LLVMInterop.GetInsertBlock.Value(irBuilder);
        var irFunction = LLVMInterop.GetBasicBlockParent.Value(irCurrentBlock);
        var irEntryBlock = LLVMInterop.GetEntryBasicBlock.Value(irFunction);
        nint llvmAllocaInst;
        // With no alloca yet in this function, the new one goes before the entry block's
        // terminator, or at the block's end if it has none; otherwise it goes right after the last
        // alloca, so allocas keep their creation order.
        if (lastAllocaInst == IntPtr.Zero)
        {
          var irTerminalInstruction = LLVMInterop.GetBasicBlockTerminator.Value(irEntryBlock);
          if (irTerminalInstruction != IntPtr.Zero) LLVMInterop.PositionBuilderBefore.Value(irBuilder, irTerminalInstruction);
          else LLVMInterop.PositionBuilderAtEnd.Value(irBuilder, irEntryBlock);
        } else
        {
          var irNextInstruction = LLVMInterop.GetNextInstruction.Value(lastAllocaInst);
          if (irNextInstruction != IntPtr.Zero) LLVMInterop.PositionBuilderBefore.Value(irBuilder, irNextInstruction);
          else LLVMInterop.PositionBuilderAtEnd.Value(irBuilder, irEntryBlock);
        }
        
        // Allocates the storage form of the type, while the returned value is typed as a pointer
        // to irType itself.
        llvmAllocaInst = LLVMInterop.BuildAlloca.Value(ctx.IRBuilder.LLVM, irType.StorageLLVM, "");
        LLVMInterop.SetAlignment.Value(llvmAllocaInst, align);
        // Recording the new alloca lets the next call insert after it; this must happen before any
        // other alloca is built in the same function.
        ctx.CurrentIRFunctionBuildingContext.LLVMLastAllocaInst = llvmAllocaInst;
        // Puts the builder back at the end of the block it was in, so building continues there
        // after the entry-block detour.
        LLVMInterop.PositionBuilderAtEnd.Value(irBuilder, irCurrentBlock);

        var irAllocaValue = llvmAllocaInst;
        return new IRValue(irAllocaValue, irPointerType);
      }

      /// <summary>
      /// Declares the module's nop function on first use as a no-argument, unit-returning device
      /// function in the code address space, caches it under ProgramStructure.NopFunName, and then
      /// emits a call to it.
      /// </summary>
      public unsafe IRValue BuildNop(IRModuleBuildingContext ctx)
      {
        var irUnitType = IRTypeBuilder.Instance.Build(ctx, typeof(Unit));
        IRValue irNopValue;
        if (ctx.IRResources.ContainsKey(ProgramStructure.NopFunName))
          irNopValue = ctx.IRResources[ProgramStructure.NopFunName];
        else
        {
          var irNopType = IRTypeBuilder.Instance.BuildDeviceFunctionType(ctx, irUnitType, FSharpList<IRType>.Empty);
          var irNopLLVM = LLVMInterop.AddFunction.Value(ctx.IRModule.LLVM, ProgramStructure.NopFunName, irNopType.LLVM);
          var irNopPointerType = Constructs.IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irNopType, new TypeQualifier(false, true), FSharpOption<AddressSpace>.Some(AddressSpace.Code), null);
          irNopValue = new IRValue(irNopLLVM, irNopPointerType);
          ctx.IRResources.Add(ProgramStructure.NopFunName, irNopValue);
        }

        // Calls with a null argument array and a count of 0, types the call as unit and tags the
        // end of the current debug location with a fixed column value.
        var llvmValue = LLVMInterop.BuildCall.Value.Invoke(ctx.IRBuilder.LLVM, irNopValue.LLVM, IntPtr.Zero, 0, "");
        var irValue = new IRValue(llvmValue, irUnitType);
        this.TryTagCurrentDebugLocationByEnd(ctx, irValue, FSharpOption<int>.Some(3093));
        return irValue;
      }

      /// <summary>
      /// Emits a nop only when the diagnostic info is full debug info; otherwise it returns None
      /// and builds nothing.
      /// </summary>
      public FSharpOption<IRValue> TryBuildNop(IRModuleBuildingContext ctx)
      {
        if (ctx.CompileOptions.DiagnosticInfo.IsDebugInfo) return FSharpOption<IRValue>.Some(this.BuildNop(ctx));
        else return null;
      }

      /// <summary>
      /// A unit constant is built as a nop call, so unlike the other overloads its properties carry
      /// no CLR value.
      /// </summary>
      public IRValue BuildConstant(IRModuleBuildingContext ctx, Unit clrValue)
      {
        return this.BuildNop(ctx);
      }

      /// <summary>
      /// Encodes true as 1 and false as 0 with no sign extension, and keeps the CLR value in the
      /// properties next to the default expression slot, extra slot and auto-tag flag.
      /// </summary>
      public IRValue BuildConstant(IRModuleBuildingContext ctx, bool clrValue)
      {
        var irBoolType = IRTypeBuilder.Instance.Build(ctx, typeof(bool));
        var llvmValue = LLVMInterop.ConstInt.Value(irBoolType.LLVM, clrValue ? 1UL : 0UL, 0);
        var defaultProperties = Constructs.IRValueProperties.Default;
        return new IRValue(llvmValue, irBoolType, new Constructs.IRValueProperties(FSharpOption<object>.Some(clrValue), defaultProperties.ExprSlot, defaultProperties.ExtraSlot, defaultProperties.AutoTagFlag));
      }

      /// <summary>
      /// The signed value is widened to ulong with its sign and ConstInt is asked to sign-extend;
      /// e.g. -1 becomes all ones, which truncated to 8 bits is 0xFF.
      /// </summary>
      public IRValue BuildConstant(IRModuleBuildingContext ctx, sbyte clrValue)
      {
        var irInt8Type = IRTypeBuilder.Instance.Build(ctx, typeof(sbyte));
        var llvmValue = LLVMInterop.ConstInt.Value(irInt8Type.LLVM, (ulong)clrValue, 1);
        var defaultProperties = Constructs.IRValueProperties.Default;
        return new IRValue(llvmValue, irInt8Type, new Constructs.IRValueProperties(FSharpOption<object>.Some(clrValue), defaultProperties.ExprSlot, defaultProperties.ExtraSlot, defaultProperties.AutoTagFlag));
      }

      /// <summary>
      /// Same scheme as the sbyte overload at 16 bits; e.g. -2 gives the 16-bit pattern 0xFFFE.
      /// </summary>
      public IRValue BuildConstant(IRModuleBuildingContext ctx, short clrValue)
      {
        var irInt16Type = IRTypeBuilder.Instance.Build(ctx, typeof(short));
        var llvmValue = LLVMInterop.ConstInt.Value(irInt16Type.LLVM, (ulong)clrValue, 1);
        var defaultProperties = Constructs.IRValueProperties.Default;
        return new IRValue(llvmValue, irInt16Type, new Constructs.IRValueProperties(FSharpOption<object>.Some(clrValue), defaultProperties.ExprSlot, defaultProperties.ExtraSlot, defaultProperties.AutoTagFlag));
      }

      /// <summary>
      /// Same scheme at 32 bits, with the CLR int kept in the properties.
      /// </summary>
      public IRValue BuildConstant(IRModuleBuildingContext ctx, int clrValue)
      {
        var irInt32Type = IRTypeBuilder.Instance.Build(ctx, typeof(int));
        var llvmValue = LLVMInterop.ConstInt.Value(irInt32Type.LLVM, (ulong)clrValue, 1);
        var defaultProperties = Constructs.IRValueProperties.Default;
        return new IRValue(llvmValue, irInt32Type, new Constructs.IRValueProperties(FSharpOption<object>.Some(clrValue), defaultProperties.ExprSlot, defaultProperties.ExtraSlot, defaultProperties.AutoTagFlag));
      }

      /// <summary>
      /// Same scheme at 64 bits, where the cast to ulong only reinterprets the bits.
      /// </summary>
      public IRValue BuildConstant(IRModuleBuildingContext ctx, long clrValue)
      {
        var irInt64Type = IRTypeBuilder.Instance.Build(ctx, typeof(long));
        var llvmValue = LLVMInterop.ConstInt.Value(irInt64Type.LLVM, (ulong)clrValue, 1);
        var defaultProperties = Constructs.IRValueProperties.Default;
        return new IRValue(llvmValue, irInt64Type, new Constructs.IRValueProperties(FSharpOption<object>.Some(clrValue), defaultProperties.ExprSlot, defaultProperties.ExtraSlot, defaultProperties.AutoTagFlag));
      }

      /// <summary>
      /// An unsigned value widens to ulong with zeros and ConstInt gets no sign extension, so 200
      /// stays 200 rather than turning into -56.
      /// </summary>
      public IRValue BuildConstant(IRModuleBuildingContext ctx, byte clrValue)
      {
        var irUInt8Type = IRTypeBuilder.Instance.Build(ctx, typeof(byte));
        var llvmValue = LLVMInterop.ConstInt.Value(irUInt8Type.LLVM, clrValue, 0);
        var defaultProperties = Constructs.IRValueProperties.Default;
        return new IRValue(llvmValue, irUInt8Type, new Constructs.IRValueProperties(FSharpOption<object>.Some(clrValue), defaultProperties.ExprSlot, defaultProperties.ExtraSlot, defaultProperties.AutoTagFlag));
      }

      /// <summary>
      /// Same zero-extended scheme as the byte overload at 16 bits, e.g. 65535 stays 65535.
      /// </summary>
      public IRValue BuildConstant(IRModuleBuildingContext ctx, ushort clrValue)
      {
        var irUInt16Type = IRTypeBuilder.Instance.Build(ctx, typeof(ushort));
        var llvmValue = LLVMInterop.ConstInt.Value(irUInt16Type.LLVM, clrValue, 0);
        var defaultProperties = Constructs.IRValueProperties.Default;
        return new IRValue(llvmValue, irUInt16Type, new Constructs.IRValueProperties(FSharpOption<object>.Some(clrValue), defaultProperties.ExprSlot, defaultProperties.ExtraSlot, defaultProperties.AutoTagFlag));
      }
    }
  }
}

namespace Alea
{
  /// <summary>Names the compiler gives to the functions it adds to a module on its own.</summary>
  internal static class ProgramStructure
  {
    /// <summary>The no-argument, unit-returning device function that BuildNop calls.</summary>
    internal const string NopFunName = "__alea_nop";
  }
}
