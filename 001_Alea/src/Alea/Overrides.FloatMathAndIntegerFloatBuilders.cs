/*
 * Lowers certain static method calls to LLVM IR while a module is being built, either by expanding
 * a prebuilt quotation or by emitting an arithmetic instruction directly. The two floating-point
 * math builders take exactly one floating-point argument. Each picks one of two embedded quotation
 * payloads by the argument's floating-point kind, splices the argument in, and hands the
 * expression to IRInstructionBuilder. The two integer/float intrinsic builders emit an add or a
 * subtract when given two operands of the same LLVM type. Otherwise they look up a static method
 * by name, generic arguments and return type, and lower a call to it through IRCallBuilder, using
 * the FSharpFunc closures below to carry the context, receiver and parameters. A null result,
 * which is F#'s None, means the builder declined the call.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;

namespace Alea
{
    /// <summary>
    /// Defines some special overrides of functions used in our build in language.
    /// </summary>
    public static partial class Overrides
    {
        /// <summary>
        /// Defines the custom call builders.
        /// </summary>
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Lowers a one-argument static call on a floating-point value by deserializing a
            /// stored quotation with that argument spliced into it; the quotation refers to
            /// LibDevice and the other listed types by their slots in referencedTypes.
            /// </summary>
            [Serializable]
            internal sealed class FloatMathCallBuilder : ICustomCallBuilder
            {
                /// <summary>
                /// The info parameter is never read, so the expansion depends only on the
                /// argument's floating-point kind, not on which method was called.
                /// </summary>
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> irParams)
                {
                    // A non-null irObject is Some receiver, so instance calls are declined. The
                    // list checks demand exactly one parameter: an empty list has a null tail, and
                    // a list of two or more has a non-null tail of its tail.
                    if (irObject != null || irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull != null)
                        return null;

                    // The head is the sole argument, guaranteed by the count check above.
                    IRValue irParam = irParams.HeadOrDefault;
                    IRType irType = irParam.Type;
                    // Declines non-floating-point arguments, such as integers, so FloatingPoint
                    // below is only read on floating-point types.
                    if (irType.TryFloatingPoint == null)
                        return null;

                    FSharpExpr expr;
                    // Compares the kind's union tag with a tag read from embedded data; the
                    // matching kind takes the branch that references float, and every other
                    // floating-point kind takes the double branch.
                    if (irType.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(92775))
                    {
                        // Each type goes into the slot read from embedded data; these slots must
                        // agree with the type indices encoded in the payload bytes, or the
                        // quotation would resolve to the wrong types.
                        Type[] referencedTypes = new Type[EmbeddedData.ReadInt32(92779)];
                        referencedTypes[EmbeddedData.ReadInt32(92783)] = typeof(LibDevice);
                        referencedTypes[EmbeddedData.ReadInt32(92787)] = typeof(float);
                        referencedTypes[EmbeddedData.ReadInt32(92791)] = typeof(Tuple<,>);
                        referencedTypes[EmbeddedData.ReadInt32(92795)] = typeof(string);
                        referencedTypes[EmbeddedData.ReadInt32(92799)] = typeof(Tuple<,,,,>);
                        referencedTypes[EmbeddedData.ReadInt32(92803)] = typeof(int);
                        Type[] spliceTypes = new Type[EmbeddedData.ReadInt32(92807)];
                        FSharpExpr[] spliceExprs = new FSharpExpr[EmbeddedData.ReadInt32(92811)];
                        // Filling the splice hole with the argument's quoted form makes the
                        // expanded quotation operate on the caller's value.
                        spliceExprs[EmbeddedData.ReadInt32(92815)] = irParam.Properties3.Expr;
                        // The buffer is sized by the preceding read and filled from the packed
                        // block at the given offset. Deserialize40 then rebuilds the quotation,
                        // with BuilderRegistry2 as the qualifying type used to resolve names.
                        byte[] data = new byte[EmbeddedData.ReadInt32(92819)];
                        EmbeddedData.CopyPackedBlock(data, 92823);
                        expr = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, spliceTypes, spliceExprs, data);
                    }
                    else
                    {
                        // Same construction with double in place of float and different offsets,
                        // so this branch deserializes a separate payload.
                        Type[] referencedTypes = new Type[EmbeddedData.ReadInt32(93271)];
                        referencedTypes[EmbeddedData.ReadInt32(93275)] = typeof(LibDevice);
                        referencedTypes[EmbeddedData.ReadInt32(93279)] = typeof(double);
                        referencedTypes[EmbeddedData.ReadInt32(93283)] = typeof(Tuple<,>);
                        referencedTypes[EmbeddedData.ReadInt32(93287)] = typeof(string);
                        referencedTypes[EmbeddedData.ReadInt32(93291)] = typeof(Tuple<,,,,>);
                        referencedTypes[EmbeddedData.ReadInt32(93295)] = typeof(int);
                        Type[] spliceTypes = new Type[EmbeddedData.ReadInt32(93299)];
                        FSharpExpr[] spliceExprs = new FSharpExpr[EmbeddedData.ReadInt32(93303)];
                        spliceExprs[EmbeddedData.ReadInt32(93307)] = irParam.Properties3.Expr;
                        byte[] data = new byte[EmbeddedData.ReadInt32(93311)];
                        EmbeddedData.CopyPackedBlock(data, 93315);
                        expr = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, spliceTypes, spliceExprs, data);
                    }
                    // The quotation is lowered in the same ctx, so its instructions join the
                    // module being built, and the resulting value is returned as Some.
                    return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(ctx, expr));
                }
            }

            /// <summary>
            /// Same shape and checks as FloatMathCallBuilder, but reads its tag and payloads from
            /// other embedded offsets, so it expands a different stored quotation.
            /// </summary>
            [Serializable]
            internal sealed class FloatMathCallBuilderB : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> irParams)
                {
                    if (irObject != null || irParams.TailOrNull == null || irParams.TailOrNull.TailOrNull != null)
                        return null;

                    IRValue irParam = irParams.HeadOrDefault;
                    IRType irType = irParam.Type;
                    if (irType.TryFloatingPoint == null)
                        return null;

                    FSharpExpr expr;
                    // Same tag test as the first builder, against its own embedded tag value.
                    if (irType.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(93762))
                    {
                        Type[] referencedTypes = new Type[EmbeddedData.ReadInt32(93766)];
                        referencedTypes[EmbeddedData.ReadInt32(93770)] = typeof(LibDevice);
                        referencedTypes[EmbeddedData.ReadInt32(93774)] = typeof(float);
                        referencedTypes[EmbeddedData.ReadInt32(93778)] = typeof(Tuple<,>);
                        referencedTypes[EmbeddedData.ReadInt32(93782)] = typeof(string);
                        referencedTypes[EmbeddedData.ReadInt32(93786)] = typeof(Tuple<,,,,>);
                        referencedTypes[EmbeddedData.ReadInt32(93790)] = typeof(int);
                        Type[] spliceTypes = new Type[EmbeddedData.ReadInt32(93794)];
                        FSharpExpr[] spliceExprs = new FSharpExpr[EmbeddedData.ReadInt32(93798)];
                        spliceExprs[EmbeddedData.ReadInt32(93802)] = irParam.Properties3.Expr;
                        byte[] data = new byte[EmbeddedData.ReadInt32(93806)];
                        EmbeddedData.CopyPackedBlock(data, 93810);
                        expr = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, spliceTypes, spliceExprs, data);
                    }
                    else
                    {
                        Type[] referencedTypes = new Type[EmbeddedData.ReadInt32(94258)];
                        referencedTypes[EmbeddedData.ReadInt32(94262)] = typeof(LibDevice);
                        referencedTypes[EmbeddedData.ReadInt32(94266)] = typeof(double);
                        referencedTypes[EmbeddedData.ReadInt32(94270)] = typeof(Tuple<,>);
                        referencedTypes[EmbeddedData.ReadInt32(94274)] = typeof(string);
                        referencedTypes[EmbeddedData.ReadInt32(94278)] = typeof(Tuple<,,,,>);
                        referencedTypes[EmbeddedData.ReadInt32(94282)] = typeof(int);
                        Type[] spliceTypes = new Type[EmbeddedData.ReadInt32(94286)];
                        FSharpExpr[] spliceExprs = new FSharpExpr[EmbeddedData.ReadInt32(94290)];
                        spliceExprs[EmbeddedData.ReadInt32(94294)] = irParam.Properties3.Expr;
                        byte[] data = new byte[EmbeddedData.ReadInt32(94298)];
                        EmbeddedData.CopyPackedBlock(data, 94302);
                        expr = FSharpExpr.Deserialize40(typeof(BuilderRegistry2), referencedTypes, spliceTypes, spliceExprs, data);
                    }
                    return FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(ctx, expr));
                }
            }

            /// <summary>
            /// Closure handed to IRCallBuilder so it can lower quotations it meets while building a
            /// call; each Invoke lowers through IRInstructionBuilder in the captured context.
            /// </summary>
            [Serializable]
            internal class QuotedExprLowering : FSharpFunc<FSharpExpr, IRValue>
            {
                public IRModuleBuildingContext ctx;

                internal QuotedExprLowering(IRModuleBuildingContext ctx)
                {
                    this.ctx = ctx;
                }

                public override IRValue Invoke(FSharpExpr expr)
                {
                    return IRInstructionBuilder.Instance.BuildExpr(ctx, expr);
                }
            }

            /// <summary>
            /// Closure passed to OptionModule.Map by IntegerFloatIntrinsicBuilder. When a fallback
            /// static method is found, it builds a call to that method using the original call's
            /// receiver and parameters.
            /// </summary>
            [Serializable]
            internal class MethodInfoToIRCallFuncA : FSharpFunc<MethodInfo, IRValue>
            {
                public IRModuleBuildingContext ctx;
                /// <summary>
                /// The receiver option and parameter list are passed through unchanged to
                /// IRCallBuilder.
                /// </summary>
                public FSharpOption<IRValue> irObject;
                public FSharpList<IRValue> irParams;

                internal MethodInfoToIRCallFuncA(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, FSharpList<IRValue> irParams)
                {
                    this.ctx = ctx;
                    this.irObject = irObject;
                    this.irParams = irParams;
                }

                public override IRValue Invoke(MethodInfo info)
                {
                    // A fresh lowering closure bound to the same context is created on each
                    // invocation for IRCallBuilder to use.
                    FSharpFunc<FSharpExpr, IRValue> lowering = new QuotedExprLowering(ctx);
                    return IRCallBuilder.Instance.Build(lowering, ctx, irObject, info, irParams);
                }
            }

            /// <summary>
            /// For a two-operand call it emits an LLVM add directly when both operands share one
            /// LLVM type, integer or floating-point. Otherwise it redirects to a static method
            /// found by name.
            /// </summary>
            [Serializable]
            internal sealed class IntegerFloatIntrinsicBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> irParams)
                {
                    // Requires exactly two parameters: a tail, a tail of that tail, and nothing
                    // after it. With one or three operands the direct path is skipped and only the
                    // lookup below runs.
                    if (irParams.TailOrNull != null && irParams.TailOrNull.TailOrNull != null && irParams.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        IRValue lhs = irParams.HeadOrDefault;
                        IRValue rhs = irParams.TailOrNull.HeadOrDefault;

                        // For an integer left operand the integer path needs an identical LLVM
                        // type on the right, so i32 plus i64 does not reach BuildAdd. For a
                        // non-integer left operand the result is a flag read from embedded data,
                        // with nonzero meaning true.
                        bool isInteger = lhs.Type.TryInteger != null
                            ? lhs.Type.LLVM == rhs.Type.LLVM
                            : EmbeddedData.ReadInt32(94749) != 0;
                        // The result takes the left operand's IR type, whose LLVM type the check
                        // above made equal to the right operand's.
                        if (isInteger)
                            return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildAdd.Value.Invoke(ctx.IRBuilder.LLVM, lhs.LLVM, rhs.LLVM, ""), lhs.Type));

                        // Same pattern for floating point: two doubles reach BuildFAdd, while a
                        // float and a double fall through to the lookup.
                        bool isFloatingPoint = lhs.Type.TryFloatingPoint != null
                            ? lhs.Type.LLVM == rhs.Type.LLVM
                            : EmbeddedData.ReadInt32(94753) != 0;
                        if (isFloatingPoint)
                            return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildFAdd.Value.Invoke(ctx.IRBuilder.LLVM, lhs.LLVM, rhs.LLVM, ""), lhs.Type));
                    }

                    // Precondition: info is a generic method instance with type arguments at both
                    // positions read from embedded data. Those two arguments, the name and the
                    // return type select a static method. FindStaticMethod returns an option, and
                    // Map builds the call only when one is found, so no match yields None.
                    Type[] genericArgs = info.GetGenericArguments();
                    return OptionModule.Map<MethodInfo, IRValue>(
                        new MethodInfoToIRCallFuncA(ctx, irObject, irParams),
                        PlatformInterop.ReflectionUtil.FindStaticMethod(info.Name, genericArgs[EmbeddedData.ReadInt32(94757)], genericArgs[EmbeddedData.ReadInt32(94761)], info.ReturnType));
                }
            }

            /// <summary>
            /// Same lowering closure as QuotedExprLowering, created by MethodInfoToIRCallFuncB.
            /// </summary>
            [Serializable]
            internal class QuotedExprLoweringB : FSharpFunc<FSharpExpr, IRValue>
            {
                public IRModuleBuildingContext ctx;

                internal QuotedExprLoweringB(IRModuleBuildingContext ctx)
                {
                    this.ctx = ctx;
                }

                public override IRValue Invoke(FSharpExpr expr)
                {
                    return IRInstructionBuilder.Instance.BuildExpr(ctx, expr);
                }
            }

            /// <summary>
            /// Counterpart of MethodInfoToIRCallFuncA, used by the fallback in
            /// IntegerFloatIntrinsicBuilderB.
            /// </summary>
            [Serializable]
            internal class MethodInfoToIRCallFuncB : FSharpFunc<MethodInfo, IRValue>
            {
                public IRModuleBuildingContext ctx;
                public FSharpOption<IRValue> irObject;
                public FSharpList<IRValue> irParams;

                internal MethodInfoToIRCallFuncB(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, FSharpList<IRValue> irParams)
                {
                    this.ctx = ctx;
                    this.irObject = irObject;
                    this.irParams = irParams;
                }

                public override IRValue Invoke(MethodInfo info)
                {
                    FSharpFunc<FSharpExpr, IRValue> lowering = new QuotedExprLoweringB(ctx);
                    return IRCallBuilder.Instance.Build(lowering, ctx, irObject, info, irParams);
                }
            }

            /// <summary>
            /// Subtraction counterpart of IntegerFloatIntrinsicBuilder, with the same operand-count
            /// and type-match checks and its own embedded flags and generic-argument positions.
            /// </summary>
            [Serializable]
            internal sealed class IntegerFloatIntrinsicBuilderB : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, MethodInfo info, FSharpList<IRValue> irParams)
                {
                    if (irParams.TailOrNull != null && irParams.TailOrNull.TailOrNull != null && irParams.TailOrNull.TailOrNull.TailOrNull == null)
                    {
                        IRValue lhs = irParams.HeadOrDefault;
                        IRValue rhs = irParams.TailOrNull.HeadOrDefault;

                        bool isInteger = lhs.Type.TryInteger != null
                            ? lhs.Type.LLVM == rhs.Type.LLVM
                            : EmbeddedData.ReadInt32(94765) != 0;
                        // Operand order matters here, unlike in the add builder: parameters (a, b)
                        // produce a - b, because the first list element is the left operand of
                        // BuildSub and BuildFSub.
                        if (isInteger)
                            return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildSub.Value.Invoke(ctx.IRBuilder.LLVM, lhs.LLVM, rhs.LLVM, ""), lhs.Type));

                        bool isFloatingPoint = lhs.Type.TryFloatingPoint != null
                            ? lhs.Type.LLVM == rhs.Type.LLVM
                            : EmbeddedData.ReadInt32(94769) != 0;
                        if (isFloatingPoint)
                            return FSharpOption<IRValue>.Some(new IRValue(LLVMInterop.BuildFSub.Value.Invoke(ctx.IRBuilder.LLVM, lhs.LLVM, rhs.LLVM, ""), lhs.Type));
                    }

                    // Same fallback as the add builder. A found method is lowered through
                    // MethodInfoToIRCallFuncB, and a failed lookup gives None.
                    Type[] genericArgs = info.GetGenericArguments();
                    return OptionModule.Map<MethodInfo, IRValue>(
                        new MethodInfoToIRCallFuncB(ctx, irObject, irParams),
                        PlatformInterop.ReflectionUtil.FindStaticMethod(info.Name, genericArgs[EmbeddedData.ReadInt32(94773)], genericArgs[EmbeddedData.ReadInt32(94777)], info.ReturnType));
                }
            }

            /// <summary>
            /// Lowering closure of the same shape as QuotedExprLowering, created by
            /// MethodInfoToIRCallFuncC.
            /// </summary>
            [Serializable]
            internal class QuotedExprLoweringC : FSharpFunc<FSharpExpr, IRValue>
            {
                public IRModuleBuildingContext ctx;

                internal QuotedExprLoweringC(IRModuleBuildingContext ctx)
                {
                    this.ctx = ctx;
                }

                public override IRValue Invoke(FSharpExpr expr)
                {
                    return IRInstructionBuilder.Instance.BuildExpr(ctx, expr);
                }
            }

            /// <summary>
            /// Same closure shape as MethodInfoToIRCallFuncA. Invoking it builds a call to the
            /// given method with the captured receiver and parameters, lowering quotations through
            /// QuotedExprLoweringC.
            /// </summary>
            [Serializable]
            internal class MethodInfoToIRCallFuncC : FSharpFunc<MethodInfo, IRValue>
            {
                public IRModuleBuildingContext ctx;
                public FSharpOption<IRValue> irObject;
                public FSharpList<IRValue> irParams;

                internal MethodInfoToIRCallFuncC(IRModuleBuildingContext ctx, FSharpOption<IRValue> irObject, FSharpList<IRValue> irParams)
                {
                    this.ctx = ctx;
                    this.irObject = irObject;
                    this.irParams = irParams;
                }

                public override IRValue Invoke(MethodInfo info)
                {
                    FSharpFunc<FSharpExpr, IRValue> lowering = new QuotedExprLoweringC(ctx);
                    return IRCallBuilder.Instance.Build(lowering, ctx, irObject, info, irParams);
                }
            }
        }
    }
}
