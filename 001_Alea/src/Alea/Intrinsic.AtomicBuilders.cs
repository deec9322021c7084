/*
 * Lowers atomic operations on device pointers into LLVM IR in one of three ways: a native atomic
 * read-modify-write instruction, a call to a device function whose name is formatted from the
 * operand width and address space, or an inline assembly call. Each builder reads the operation
 * name from the attribute and inspects the operand types. Combinations a builder does not handle
 * go to one of two failure helpers, which format a message with F# printf and pass it to a
 * reporter object. The shared IRModuleBuildingContext supplies the IR builder for instructions and
 * the module in which callees are declared.
 */
using Alea;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;

namespace Alea
{
  public static partial class Intrinsic
  {
    /// <summary>
    /// The printf format is curried as operation name, then IR type, and its continuation is an
    /// OperationErrorReporter. Because TResult is generic, callers can use the call in place of
    /// whatever their branch would have produced, such as a bin op code or a function name.
    /// </summary>
    internal static TResult FailUnsupportedOperation<TResult>(Intrinsic.AtomicOperationAttribute attribute, Constructs.IRValue value)
    {
      FSharpFunc<string, FSharpFunc<Constructs.IRType, TResult>> format = PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<string, FSharpFunc<Constructs.IRType, TResult>>>(new Intrinsic.OperationErrorReporter<TResult>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<Constructs.IRType, TResult>>, Unit, string, TResult, Tuple<string, Constructs.IRType>>(global::Licensing.StringPool.ReadString(65465)));
      // InvokeFast supplies both curried arguments in one call through the BindIRTypeFunc wrapper.
      // The arguments are the attribute's operation string and the type of the offending value.
      return FSharpFunc<string, Constructs.IRType>.InvokeFast<TResult>(new Intrinsic.BindIRTypeFunc<TResult>(format), attribute.operation, value.Type);
    }

    /// <summary>
    /// Mirrors FailUnsupportedOperation, but the second format argument is the rejected address
    /// space instead of an IR type. Its reporter is an AddressSpaceErrorReporter.
    /// </summary>
    internal static TResult FailUnsupportedAddressSpace<TResult>(Intrinsic.AtomicOperationAttribute attribute, AddressSpace addressSpace)
    {
      FSharpFunc<string, FSharpFunc<AddressSpace, TResult>> format = PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<string, FSharpFunc<AddressSpace, TResult>>>(new Intrinsic.AddressSpaceErrorReporter<TResult>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<AddressSpace, TResult>>, Unit, string, TResult, Tuple<string, AddressSpace>>(global::Licensing.StringPool.ReadString(65534)));
      return FSharpFunc<string, AddressSpace>.InvokeFast<TResult>(new Intrinsic.AddressSpaceErrorFormatter<TResult>(format), attribute.operation, addressSpace);
    }

    /// <summary>
    /// Checks that the value's type is accepted, maps the operation name to an LLVM atomic RMW bin
    /// op, and emits the instruction with a fixed ordering and a fixed final flag. The volatile
    /// flag is copied from the pointer's type.
    /// </summary>
    internal static Constructs.IRValue BuildAtomicRMW(Intrinsic.AtomicOperationAttribute attribute, IRModuleBuildingContext context, Constructs.IRValue pointer, Constructs.IRValue value)
    {
      Constructs.IRType valueType = value.Type;
      bool unsupported;
      // Non-integer types take a fixed rejection flag. Integer types are compared with two
      // embedded bit widths in turn: the first comparison decides whether the second is needed at
      // all.
      if (valueType.TryInteger == null)
        unsupported = global::Licensing.EmbeddedData.ReadInt32(111348) != 0;
      else if ((value.Type.Integer.Bits == global::Licensing.EmbeddedData.ReadInt32(111352) ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(111356))
        unsupported = (value.Type.Integer.Bits == global::Licensing.EmbeddedData.ReadInt32(111364) ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(111368);
      else
        unsupported = global::Licensing.EmbeddedData.ReadInt32(111372) != 0;
      // Rejected types are reported before the operation name is mapped. The Unit result of the
      // helper is not used.
      if (unsupported)
        Intrinsic.FailUnsupportedOperation<Unit>(attribute, value);
      string op = attribute.operation;
      LLVMInterop.__LLVMAtomicRMWBinOp__ binOp;
      // Names are matched with ordinal string.Equals in a fixed order. The fourth and fifth names
      // each choose between two bin op codes depending on Integer.Signed, so one operation name
      // lowers to a signed or an unsigned variant. Any other name goes to the failure helper,
      // typed as the bin op enum.
      if (string.Equals(op, global::Licensing.StringPool.ReadString(65637)))
        binOp = (LLVMInterop.__LLVMAtomicRMWBinOp__) global::Licensing.EmbeddedData.ReadInt32(111376);
      else if (string.Equals(op, global::Licensing.StringPool.ReadString(65644)))
        binOp = (LLVMInterop.__LLVMAtomicRMWBinOp__) global::Licensing.EmbeddedData.ReadInt32(111380);
      else if (string.Equals(op, global::Licensing.StringPool.ReadString(65651)))
        binOp = (LLVMInterop.__LLVMAtomicRMWBinOp__) global::Licensing.EmbeddedData.ReadInt32(111384);
      else if (string.Equals(op, global::Licensing.StringPool.ReadString(65660)))
        binOp = (LLVMInterop.__LLVMAtomicRMWBinOp__) (value.Type.Integer.Signed ? global::Licensing.EmbeddedData.ReadInt32(111388) : global::Licensing.EmbeddedData.ReadInt32(111392));
      else if (string.Equals(op, global::Licensing.StringPool.ReadString(65667)))
        binOp = (LLVMInterop.__LLVMAtomicRMWBinOp__) (value.Type.Integer.Signed ? global::Licensing.EmbeddedData.ReadInt32(111396) : global::Licensing.EmbeddedData.ReadInt32(111400));
      else
        binOp = Intrinsic.FailUnsupportedOperation<LLVMInterop.__LLVMAtomicRMWBinOp__>(attribute, value);
      // The ordering and the last argument are constants read from embedded data, so every
      // instruction built here uses the same ones. The call returns a raw LLVM instruction handle.
      IntPtr instruction = LLVMInterop.BuildAtomicRMW.Value.Invoke(context.IRBuilder.LLVM, binOp, pointer.LLVM, value.LLVM, (LLVMInterop.__LLVMAtomicOrdering__) global::Licensing.EmbeddedData.ReadInt32(111404), global::Licensing.EmbeddedData.ReadInt32(111408));
      // Volatility is taken from the pointer's type, not from the attribute. The handle is then
      // marked with SetVolatile.
      if (pointer.Type.Pointer.IsVolatile)
        LLVMInterop.SetVolatile.Value.Invoke(instruction, global::Licensing.EmbeddedData.ReadInt32(111412));
      // The handle is wrapped with the value's type, because an LLVM atomicrmw yields the value
      // that was in memory before the update.
      return new Constructs.IRValue(instruction, value.Type);
    }

    /// <summary>
    /// Picks a device function name from the operation and operand type, declares a function of
    /// type (pointer, value) returning the value type, and emits a call passing the pointer and
    /// then the value. This argument order must match the declared parameter list.
    /// </summary>
    internal static Constructs.IRValue BuildAtomicFunctionCall(Intrinsic.AtomicOperationAttribute attribute, IRModuleBuildingContext context, Constructs.IRValue pointer, Constructs.IRValue value)
    {
      string op = attribute.operation;
      Constructs.IRType type = value.Type;
      string index;
      // Floating-point branch: the bit width is derived by multiplying SizeInfo.size by an
      // embedded factor, and only one width is accepted. Other widths are reported before the name
      // is built.
      if (string.Equals(op, global::Licensing.StringPool.ReadString(65637)) && type.TryFloatingPoint != null)
      {
        int width = type.SizeInfo.size * global::Licensing.EmbeddedData.ReadInt32(111416);
        if (width != global::Licensing.EmbeddedData.ReadInt32(111420))
          Intrinsic.FailUnsupportedOperation<Unit>(attribute, value);
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>(new Intrinsic.FloatAtomicSuffixFormatter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>(global::Licensing.StringPool.ReadString(65674)));
        // The three-integer format receives the width, the pointer's address space number, and the
        // width again. The name therefore differs per address space as well as per width.
        index = FSharpFunc<int, int>.InvokeFast<int, string>(new Intrinsic.FloatAtomicNameBuilder(format), width, pointer.Type.Pointer.AddressSpace.Int, width);
      }
      else if (string.Equals(op, global::Licensing.StringPool.ReadString(65747)) && (type.TryInteger != null ? type.Integer.Bits == global::Licensing.EmbeddedData.ReadInt32(111424) : global::Licensing.EmbeddedData.ReadInt32(111428) != 0))
      {
        // The width is passed twice, around the address space number, in the same order as the
        // float branch.
        int width = type.Integer.Bits;
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>(new Intrinsic.IdentityStringFuncTwo(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>(global::Licensing.StringPool.ReadString(65754)));
        index = FSharpFunc<int, int>.InvokeFast<int, string>(new Intrinsic.IntToStringPartialFour(format), width, pointer.Type.Pointer.AddressSpace.Int, width);
      }
      else if (string.Equals(op, global::Licensing.StringPool.ReadString(65825)) && (type.TryInteger != null ? type.Integer.Bits == global::Licensing.EmbeddedData.ReadInt32(111432) : global::Licensing.EmbeddedData.ReadInt32(111436) != 0))
      {
        int width = type.Integer.Bits;
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>(new Intrinsic.IdentityStringFuncThree(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>(global::Licensing.StringPool.ReadString(65832)));
        index = FSharpFunc<int, int>.InvokeFast<int, string>(new Intrinsic.IntToStringPartialSix(format), width, pointer.Type.Pointer.AddressSpace.Int, width);
      }
      else
        index = Intrinsic.FailUnsupportedOperation<string>(attribute, value);
      string str = index;
      // The parameter list is built as pointer type then value type, and the return type is the
      // value type. This matches the argument list in the call below.
      Constructs.IRType functionType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionType(context, value.Type, FSharpList<Constructs.IRType>.Cons(pointer.Type, FSharpList<Constructs.IRType>.Cons(value.Type, FSharpList<Constructs.IRType>.Empty)));
      Constructs.IRValue calleeFun = Builders.IRFunctionBuilder.Instance.Declare(context, str, functionType);
      return Builders.IRCommonInstructionBuilder.Instance.BuildCall(context, calleeFun, FSharpList<Constructs.IRValue>.Cons(pointer, FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Empty)));
    }

    /// <summary>
    /// Chooses an address-space prefix and a pointer, converts the pointer to an integer, and
    /// builds inline assembly typed (pointer integer, comparand, value) returning the value type.
    /// The unit parameter is not read. Two integer widths yield Some; other widths go to the
    /// failure helper.
    /// </summary>
    internal static FSharpOption<Constructs.IRValue> BuildAtomicInlineAsm(Intrinsic.AtomicOperationAttribute attribute, IRModuleBuildingContext context, Constructs.IRValue value, Constructs.IRValue pointer, Constructs.IRValue comparand, Constructs.IRType integerType, Unit unit)
    {
      AddressSpace addressSpace = pointer.Type.Pointer.AddressSpace;
      Tuple<string, Constructs.IRValue> tuple;
      // Global pointers are used as they are. Shared and Local pointers are first converted to the
      // Generic address space. All three cases pair the pointer with the same pool string. Any
      // other address space is reported.
      switch (addressSpace.Tag)
      {
        case AddressSpace.Tags.Global:
          tuple = new Tuple<string, Constructs.IRValue>(global::Licensing.StringPool.ReadString(45837), pointer);
          break;
        case AddressSpace.Tags.Shared:
          tuple = new Tuple<string, Constructs.IRValue>(global::Licensing.StringPool.ReadString(45837), Builders.IRCommonInstructionBuilder.Instance.BuildPointerConvert(context, pointer, AddressSpace.Generic));
          break;
        case AddressSpace.Tags.Local:
          tuple = new Tuple<string, Constructs.IRValue>(global::Licensing.StringPool.ReadString(45837), Builders.IRCommonInstructionBuilder.Instance.BuildPointerConvert(context, pointer, AddressSpace.Generic));
          break;
        default:
          tuple = Intrinsic.FailUnsupportedAddressSpace<Tuple<string, Constructs.IRValue>>(attribute, addressSpace);
          break;
      }
      Tuple<string, Constructs.IRValue> tuple1 = tuple;
      string str = tuple1.Item1;
      Constructs.IRValue irValue1 = tuple1.Item2;
      // Both the constraint fragment and the integer type depend on the converted pointer's
      // AddressSize tag. Because the tests compare against separately embedded constants, they are
      // kept in step only by those two constants.
      string text = irValue1.Type.Pointer.AddressSize.Tag == global::Licensing.EmbeddedData.ReadInt32(111440) ? global::Licensing.StringPool.ReadString(65903) : global::Licensing.StringPool.ReadString(65906);
      Constructs.IRType pointerIntType = irValue1.Type.Pointer.AddressSize.Tag == global::Licensing.EmbeddedData.ReadInt32(111444) ? Builders.IRTypeBuilder.Instance.Build(context, typeof (ulong)) : Builders.IRTypeBuilder.Instance.Build(context, typeof (uint));
      // The pointer is turned into an integer of the chosen width (ulong or uint). The assembly
      // therefore receives an address integer rather than an IR pointer.
      Constructs.IRValue irValue2 = Builders.IRCommonInstructionBuilder.Instance.BuildPtrToInt(context, irValue1, pointerIntType);
      Constructs.IRType functionType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionType(context, value.Type, FSharpList<Constructs.IRType>.Cons(irValue2.Type, FSharpList<Constructs.IRType>.Cons(comparand.Type, FSharpList<Constructs.IRType>.Cons(value.Type, FSharpList<Constructs.IRType>.Empty))));
      int bits = integerType.Integer.Bits;
      string asmString;
      string constraints;
      // Subtracting an embedded constant and switching on zero tests for equality with one width.
      // If that fails, the nested switch tests a second width, and any other width is reported.
      switch (bits - global::Licensing.EmbeddedData.ReadInt32(111448))
      {
        case 0:
          // The assembly text is formatted from the address-space string, and the constraints are
          // formatted from the address-size fragment.
          asmString = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Intrinsic.IdentityStringFuncSix(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Licensing.StringPool.ReadString(65993))).Invoke(str);
          constraints = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Intrinsic.IdentityStringFuncSeven(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Licensing.StringPool.ReadString(66058))).Invoke(text);
          // Operands are passed as pointer integer, comparand, value, in the same order as the
          // function type. The optional bool flag comes from embedded data, and the last argument
          // is null.
          return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildInlineAsm(context, functionType, asmString, constraints, FSharpList<Constructs.IRValue>.Cons(irValue2, FSharpList<Constructs.IRValue>.Cons(comparand, FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Empty))), FSharpOption<bool>.Some(global::Licensing.EmbeddedData.ReadInt32(111460) != 0), null));
        default:
          switch (bits - global::Licensing.EmbeddedData.ReadInt32(111452))
          {
            case 0:
              // This is the second accepted width. It uses its own assembly and constraint
              // templates and its own embedded flag, but the same operand order.
              asmString = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Intrinsic.IdentityStringFuncFour(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Licensing.StringPool.ReadString(65909))).Invoke(str);
              constraints = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new Intrinsic.IdentityStringFuncFive(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Licensing.StringPool.ReadString(65974))).Invoke(text);
              return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildInlineAsm(context, functionType, asmString, constraints, FSharpList<Constructs.IRValue>.Cons(irValue2, FSharpList<Constructs.IRValue>.Cons(comparand, FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Empty))), FSharpOption<bool>.Some(global::Licensing.EmbeddedData.ReadInt32(111456) != 0), null));
            default:
              return Intrinsic.FailUnsupportedOperation<FSharpOption<Constructs.IRValue>>(attribute, value);
          }
      }
    }
  }
}
