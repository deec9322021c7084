/*
 * Maps .NET math functions and arithmetic and comparison operators onto LLVM instructions while
 * building IR in Alea.CUDA. Each public property returns a pair of a reflected MethodInfo and a
 * custom call builder read from CudaBuilderRegistry.CustomBuilderTables. The internal Build
 * methods emit the instruction through LLVMInterop on the context's IRBuilder. Addition and
 * subtraction receive the raw argument list and fall back to a user-defined operator overload when
 * the operands are not matching floats. Division, modulus and the comparisons receive two lowered
 * values and pick a signed, unsigned or floating-point instruction from the left operand's type. A
 * builder that cannot handle the type returns null, which is how F# represents None.
 */
namespace Alea.CUDA
{
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;

  public static partial class Overrides
  {
    public static partial class CustomCallBuilders
    {
      /// <summary>
      /// Like every property in this class, this getter only returns the pair stored in
      /// CustomBuilderTables, so changing which builder handles a method means changing that table
      /// entry, not this property.
      /// </summary>
      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAsin
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorAsin;
        }
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorCos
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorCos;
        }
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorCosh
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorCosh;
        }
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAcos
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorAcos;
        }
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorTan
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorTan;
        }
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorTanh
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorTanh;
        }
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAtan
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorAtan;
        }
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorAddition
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorAddition;
        }
      }

      /// <summary>
      /// Takes the argument list, optional receiver and the called operator method. It emits an
      /// inline float add when possible, otherwise it defers to an operator overload found by
      /// reflection.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildAddition(FSharpList<Constructs.IRValue> irParams, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, Contexts.IRModuleBuildingContext ctx, Unit unitVar)
      {
        // Accepts exactly two arguments: for the F# list [a; b], Tail is [b], Tail.Tail is the
        // empty list, which is not null, and only the empty list's Tail is null. Any other count
        // skips straight to the overload lookup.
        if ((irParams.TailOrNull != null && irParams.TailOrNull.TailOrNull != null) && irParams.TailOrNull.TailOrNull.TailOrNull == null)
        {
          Constructs.IRValue left = irParams.HeadOrDefault;
          Constructs.IRValue right = irParams.TailOrNull.HeadOrDefault;
          // The LLVM type handles must be identical, so float32 + float32 becomes an fadd, while
          // float32 + float64, or int32 + int32, falls through to the overload lookup below.
          if (left.Type.TryFloatingPoint != null && left.Type.LLVM == right.Type.LLVM)
          {
            // The sum keeps the left operand's IR type; the empty name lets LLVM choose the
            // temporary's name.
            return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFAdd(ctx.IRBuilder.LLVM, left.LLVM, right.LLVM, ""), left.Type));
          }
        }
        // Indexes the first two type arguments, so the operator method being replaced has to be
        // generic with at least two of them.
        Type[] genericArguments = method.GetGenericArguments();
        // The lookup matches by operator name, both operand types and return type.
        // OptionModule.Map passes None straight through, so a type with no matching overload makes
        // this builder return None; a found overload is turned into an IR value by
        // AddOverloadMapper using the same arguments and context.
        return OptionModule.Map<MethodInfo, Constructs.IRValue>(new AddOverloadMapper(irParams, irObject, ctx), Util.CLRTypeUtil.getOverloadedBinaryOperatorMethodInfo(method.Name, genericArguments[0], genericArguments[1], method.ReturnType));
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorSubtraction
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorSubtraction;
        }
      }

      /// <summary>
      /// Follows the same steps as BuildAddition, with fsub in place of fadd and
      /// MethodCallBuildFunc handling the overload that is found.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildSubtraction(FSharpList<Constructs.IRValue> irParams, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, Contexts.IRModuleBuildingContext ctx, Unit unitVar)
      {
        if ((irParams.TailOrNull != null && irParams.TailOrNull.TailOrNull != null) && irParams.TailOrNull.TailOrNull.TailOrNull == null)
        {
          Constructs.IRValue left = irParams.HeadOrDefault;
          Constructs.IRValue right = irParams.TailOrNull.HeadOrDefault;
          // The same two-argument, identical-float-type test as in addition decides between an
          // inline fsub and the overload path.
          if (left.Type.TryFloatingPoint != null && left.Type.LLVM == right.Type.LLVM)
          {
            return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFSub(ctx.IRBuilder.LLVM, left.LLVM, right.LLVM, ""), left.Type));
          }
        }
        Type[] genericArguments = method.GetGenericArguments();
        // Returns None when no overloaded subtraction matches the operand and return types.
        return OptionModule.Map<MethodInfo, Constructs.IRValue>(new MethodCallBuildFunc(irParams, irObject, ctx), Util.CLRTypeUtil.getOverloadedBinaryOperatorMethodInfo(method.Name, genericArguments[0], genericArguments[1], method.ReturnType));
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorMultiply
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorMultiply;
        }
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorDivision
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorDivision;
        }
      }

      /// <summary>
      /// The right operand y comes before the left operand x in the parameter list, but the
      /// instruction computes x / y; swapping the two would silently invert every division.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildDivision(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue y, Constructs.IRValue x, Unit unitVar)
      {
        // Checks run in order: signed integer gives sdiv, any other integer gives udiv, and
        // floating point gives fdiv. With 32-bit x = -7 and y = 2, sdiv truncates to -3, while
        // udiv reads x as 4294967289 and yields 2147483644. The result takes x's type, and other
        // types give null.
        return x.Type.TryInteger != null && x.Type.Integer.Signed ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildSDiv(ctx.IRBuilder.LLVM, x.LLVM, y.LLVM, ""), x.Type)) : x.Type.TryInteger != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildUDiv(ctx.IRBuilder.LLVM, x.LLVM, y.LLVM, ""), x.Type)) : x.Type.TryFloatingPoint != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFDiv(ctx.IRBuilder.LLVM, x.LLVM, y.LLVM, ""), x.Type)) : null;
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorModulus
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorModulus;
        }
      }

      /// <summary>
      /// Uses the same y-then-x parameter order as BuildDivision and emits x % y, with the left
      /// operand's type deciding the instruction.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildModulus(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue y, Constructs.IRValue x, Unit unitVar)
      {
        // srem takes the sign of the dividend, so 32-bit -7 % 2 gives -1, which agrees with C#'s
        // %. urem reads the same bits unsigned (4294967289 % 2 = 1), and frem handles floats.
        // Non-numeric types give null.
        return x.Type.TryInteger != null && x.Type.Integer.Signed ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildSRem(ctx.IRBuilder.LLVM, x.LLVM, y.LLVM, ""), x.Type)) : x.Type.TryInteger != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildURem(ctx.IRBuilder.LLVM, x.LLVM, y.LLVM, ""), x.Type)) : x.Type.TryFloatingPoint != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFRem(ctx.IRBuilder.LLVM, x.LLVM, y.LLVM, ""), x.Type)) : null;
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorEquality
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorEquality;
        }
      }

      /// <summary>
      /// Emits x == y as an LLVM compare whose result is typed with the IR type built for
      /// System.Boolean, not with the operand type.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildEquality(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue y, Constructs.IRValue x, Unit unitVar)
      {
        // The signed test is absorbed by the second one, so every integer width and signedness
        // uses the same EQ predicate. Floats use ordered OEQ, so any comparison involving NaN,
        // including NaN == NaN, is false, as in .NET.
        return x.Type.TryInteger != null && x.Type.Integer.Signed || x.Type.TryInteger != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildICmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntEQ, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : x.Type.TryFloatingPoint != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFCmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMRealPredicate__.LLVMRealOEQ, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : null;
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorInequality
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorInequality;
        }
      }

      /// <summary>
      /// Same shape as BuildEquality: x != y with a bool-typed result, and null for non-numeric
      /// types.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildInequality(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue y, Constructs.IRValue x, Unit unitVar)
      {
        // Floating-point inequality uses unordered UNE, so NaN != NaN yields true here, as in
        // .NET. Integers use NE regardless of sign.
        return x.Type.TryInteger != null && x.Type.Integer.Signed || x.Type.TryInteger != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildICmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntNE, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : x.Type.TryFloatingPoint != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFCmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMRealPredicate__.LLVMRealUNE, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : null;
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorGreaterThan
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorGreaterThan;
        }
      }

      /// <summary>
      /// Emits x &gt; y as a bool-typed compare. Signedness matters here: with 32-bit x = -1 and y
      /// = 1, SGT gives false, while UGT reads x as 4294967295 and gives true.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildGreaterThan(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue y, Constructs.IRValue x, Unit unitVar)
      {
        // Floats use ordered OGT, so the result is false whenever either side is NaN; types that
        // are neither integer nor floating point give null.
        return x.Type.TryInteger != null && x.Type.Integer.Signed ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildICmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntSGT, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : x.Type.TryInteger != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildICmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntUGT, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : x.Type.TryFloatingPoint != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFCmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMRealPredicate__.LLVMRealOGT, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : null;
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorGreaterThanOrEqual
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorGreaterThanOrEqual;
        }
      }

      /// <summary>
      /// Emits x &gt;= y, choosing between SGE, UGE and OGE with the same precedence as
      /// BuildGreaterThan.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildGreaterThanOrEqual(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue y, Constructs.IRValue x, Unit unitVar)
      {
        // Ordered OGE means NaN >= NaN is false, even though OEQ and OGE would otherwise agree on
        // equal values.
        return x.Type.TryInteger != null && x.Type.Integer.Signed ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildICmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntSGE, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : x.Type.TryInteger != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildICmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntUGE, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : x.Type.TryFloatingPoint != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFCmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMRealPredicate__.LLVMRealOGE, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : null;
      }

      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorLessThan
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorLessThan;
        }
      }

      /// <summary>
      /// Emits x &lt; y; as in the other comparisons, the right operand y is passed in first.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      internal static FSharpOption<Constructs.IRValue> BuildLessThan(Contexts.IRModuleBuildingContext ctx, Constructs.IRValue y, Constructs.IRValue x, Unit unitVar)
      {
        // Signed integers use SLT, unsigned ones use ULT, so -1 < 1 holds only when the type is
        // signed. Floats use ordered OLT, which is false for NaN on either side.
        return x.Type.TryInteger != null && x.Type.Integer.Signed ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildICmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntSLT, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : x.Type.TryInteger != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildICmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMIntPredicate__.LLVMIntULT, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : x.Type.TryFloatingPoint != null ? FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.LLVMBuildFCmp(ctx.IRBuilder.LLVM, LLVMInterop.__LLVMRealPredicate__.LLVMRealOLT, x.LLVM, y.LLVM, ""), Builders.IRTypeBuilder.Instance.Build(ctx, typeof(bool)))) : null;
      }

      /// <summary>
      /// Returns the table entry for the less-than-or-equal operator, the last of the comparison
      /// pairs this class exposes.
      /// </summary>
      [CompilationMappingAttribute(SourceConstructFlags.Value)]
      public static Tuple<MethodInfo, Builders.ICustomCallBuilder> OperatorLessThanOrEqual
      {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        get
        {
          return CudaBuilderRegistry.CustomBuilderTables.OperatorLessThanOrEqual;
        }
      }
    }
  }
}
