/*
 * Declares GPU warp vote, warp shuffle and atomic entry points as static stubs whose host bodies
 * always throw, together with helpers that build IR through an IRModuleBuildingContext. The
 * shuffle stubs carry a Shuffle attribute whose kind string __shfl_raw_helper splices into an
 * intrinsic name before emitting the call. That helper casts values not of size 32 to a native
 * type before the call and back afterwards. isAlignedFor compares a pointer's reported type
 * against a target type.
 */
namespace Alea
{
  using System;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;

  public static partial class Intrinsic____
  {
    /// <summary>
    /// Each vote stub throws when called directly, and the message names the stub.
    /// </summary>
    [All]
    public static int __all(int predicate) { throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__all")); }

    [Any]
    public static int __any(int predicate) { throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__any")); }

    [Ballot]
    public static uint __ballot(int predicate) { throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__ballot")); }

    /// <summary>
    /// Returns true only when both the size and the alignment of the pointer's pType are whole
    /// multiples of those of type, with both types unrolled first. For example, sizes 64 and 32
    /// pass the first test (64 % 32 == 0) and the alignments then decide, while sizes 48 and 32
    /// fail at once.
    /// </summary>
    internal static bool isAlignedFor(Constructs.IRValue ptr, Constructs.IRType type)
    {
      var addressSpaceType = Constructs.Value.pType(ptr);
      if (Constructs.Type.unroll(addressSpaceType).size % Constructs.Type.unroll(type).size == 0)
        return Constructs.Type.unroll(Constructs.Value.pType(ptr)).alignment % Constructs.Type.unroll(type).alignment == 0;
      else
        return false;
    }

    /// <summary>
    /// Emits one shuffle as an intrinsic call, with the value converted to a native form when
    /// needed.
    /// </summary>
    internal static Constructs.IRValue __shfl_raw_helper(Intrinsic____.ShuffleAttribute shfl,
      IRModuleBuildingContext irMBC, Constructs.IRValue lane, Constructs.IRValue clamp,
      Constructs.IRType resultType, Constructs.IRType valueType, Constructs.IRType constType,
      Constructs.IRValue input)
    {
      Constructs.IRValue nativeValue;

      /* for native int and uint, we can use the native instructions */
      if (Constructs.Type.unroll(valueType).size == 32)
        nativeValue = input;
      else
        nativeValue = Constructs.Value.ofLLVM(LLVM.buildCastToNative.Value.Invoke(Constructs.Builder.llvm(Constructs.Context.builder(irMBC)), Constructs.Value.llvm(input), Constructs.Type.llvm(resultType), ""), resultType);

      // The kind comes from the Shuffle attribute, so a kind k yields "llvm.nvvm." + k + ".i32".
      var name = "llvm.nvvm." + shfl.kind + ".i32";
      // Arguments are passed in the order value, lane, clamp, and constType is used as the call's
      // type.
      var result = Constructs.Function.callIntrinsic(Constructs.Function.intrinsics, irMBC, constType, name, "",
        FSharpList<Constructs.IRValue>.Cons(nativeValue, FSharpList<Constructs.IRValue>.Cons(lane, FSharpList<Constructs.IRValue>.Cons(clamp, FSharpList<Constructs.IRValue>.Empty))),
        FSharpOption<bool>.Some(true), null);

      // This repeats the earlier size test, so a result is cast back only when its input was cast
      // to resultType.
      if (Constructs.Type.unroll(valueType).size == 32)
        return result;
      else
        /* result as valueType */
        return Constructs.Value.ofLLVM(LLVM.buildCastFromNative.Value.Invoke(Constructs.Builder.llvm(Constructs.Context.builder(irMBC)), Constructs.Value.llvm(result), Constructs.Type.llvm(valueType), ""), valueType);
    }

    /// <summary>
    /// CompilationArgumentCounts of { 1, 1, 1 } marks the F# curried form, with each parameter in
    /// its own group.
    /// </summary>
    [Shuffle("idx")]
    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    public static T __shfl_raw<T>(T input, int srcLane, int shflC)
    {
      throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__shfl_raw"));
    }

    [Shuffle("up")]
    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    public static T __shfl_up_raw<T>(T input, int delta, int shflC)
    {
      throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__shfl_up_raw"));
    }

    [Shuffle("down")]
    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    public static T __shfl_down_raw<T>(T input, int delta, int shflC)
    {
      throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__shfl_down_raw"));
    }

    /// <summary>
    /// The xor variant is tagged with the "bfly" kind rather than "xor".
    /// </summary>
    [Shuffle("bfly")]
    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    public static T __shfl_xor_raw<T>(T input, int laneMask, int shflC)
    {
      throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__shfl_xor_raw"));
    }

    /// <summary>
    /// ReflectedDefinition keeps an F# quotation of this method, and the host body only throws.
    /// </summary>
    [ReflectedDefinition]
    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    public static T __shfl<T>(T input, int srcLane, int width)
    {
      throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__shfl"));
    }

    [ReflectedDefinition]
    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    public static T __shfl_up<T>(T input, int delta, int width)
    {
      throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__shfl"));
    }

    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    [ReflectedDefinition]
    public static T __shfl_down<T>(T input, int delta, int width)
    {
      throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__shfl"));
    }

    [ReflectedDefinition]
    [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
    public static T __shfl_xor<T>(T input, int laneMask, int width)
    {
      throw new Exception(string.Format("{0} must be used inside @cuda quotations", "__shfl"));
    }

    /// <summary>
    /// Always throws, with a message naming the operation and the pointer's pType.
    /// </summary>
    internal static T __atomic_wrapper<T>(Intrinsic____.AtomicOperationAttribute atomicOp, Constructs.IRValue ptr)
    {
      throw new Exception(string.Format("Atomic operation {0} is not supported for {1}", atomicOp.op, Constructs.Value.pType(ptr)));
    }

    /// <summary>
    /// Always throws, with a message naming the operation and the address space.
    /// </summary>
    internal static T __atomic_address_space_wrapper<T>(Intrinsic____.AtomicOperationAttribute atomicOp, AddressSpace addrSpace)
    {
      throw new Exception(string.Format("Atomic operation {0} is not supported for {1}", atomicOp.op, addrSpace));
    }
  }
}
