/*
 * Lowers a two-operand method call either to one of two native intrinsics or to an ordinary
 * compiled call. Each numbered builder first requires exactly two IR arguments. It then checks the
 * left operand's IR type against a primary and then a secondary kind pattern, and emits the
 * matching intrinsic through the context's native builder handle. When neither branch fires, it
 * looks up a method by reflection from the call's name, two of its generic arguments and its
 * return type. Any method found is compiled by an invoker that runs BuildMethodCall with the
 * default call builders and an expression compiler bound to the same context.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Two operands count as the same here when the TypeSignature of each operand's IR type
            /// compares equal with ==. Every intrinsic branch below passes only after this check,
            /// so the left operand's type can safely stand for the result type.
            /// </summary>
            static bool HaveSameSignature(Constructs.IRValue lhs, Constructs.IRValue rhs)
            {
                return Internal.TypeSignature.Invoke(Internal.GetValueType.Invoke(lhs)) == Internal.TypeSignature.Invoke(Internal.GetValueType.Invoke(rhs));
            }

            internal partial class MethodCallInvoker1 : FSharpFunc<MethodInfo, Constructs.IRValue>
            {
                /// <summary>
                /// Keeps the building context, the optional receiver and the already-lowered
                /// arguments so that a later Invoke can compile a call to whichever MethodInfo it
                /// is given.
                /// </summary>
                internal MethodCallInvoker1(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FSharpList<Constructs.IRValue> irParams)
                {
                    this.ctx = ctx;
                    this.irObject = irObject;
                    this.irParams = irParams;
                }

                /// <summary>
                /// A fresh expression compiler is made from the stored context on each call, so
                /// nested expressions are lowered into the same module as the outer call.
                /// </summary>
                public override Constructs.IRValue Invoke(MethodInfo info)
                {
                    FSharpFunc<FSharpExpr, Constructs.IRValue> compile = Internal.ExprCompilerFactory1.Create(ctx);
                    return Internal.BuildMethodCall.Invoke(Internal.DefaultCallBuilders.Create(), compile, ctx, irObject, info, irParams);
                }
            }

            /// <summary>
            /// Custom call builder that favours native intrinsics for two-argument calls and
            /// otherwise delegates to a reflected method. It returns None only when the reflection
            /// lookup finds nothing.
            /// </summary>
            [Serializable]
            internal sealed class BinaryIntrinsicBuilder1 : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// The result is Some(value) on either intrinsic path or when the reflected method
                /// is found and compiled. It is None when TryFindMethod yields None, because Map
                /// passes None through.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams)
                {
                    // Calls with any other number of arguments, such as one or three, skip both
                    // intrinsic checks and go straight to the reflection lookup.
                    if (irParams.Length == 2)
                    {
                        // With the length fixed at two, Head and Tail.Head are both present, so
                        // these reads cannot hit an empty list.
                        Constructs.IRValue lhs = irParams.Head;
                        Constructs.IRValue rhs = irParams.Tail.Head;
                        Constructs.IRType lhsType = Internal.GetValueType.Invoke(lhs);

                        // When the left type matches the primary pattern, the branch is taken only
                        // if both operands share a signature. When it does not match, a decoded
                        // constant decides instead. For example, two operands of one matching type
                        // with equal signatures select the primary intrinsic.
                        bool primaryMatch = Internal.PrimaryKindPattern.Invoke(lhsType) != null
                            ? HaveSameSignature(lhs, rhs)
                            : Internal.Constants.Decode(64526) != 0;
                        if (primaryMatch)
                        {
                            // Both operands and the native builder are reduced to raw handles,
                            // because the intrinsic works on handles rather than on IR wrappers.
                            IntPtr builder = Internal.BuilderHandle.Invoke(Internal.GetBuilder.Invoke(ctx));
                            IntPtr left = Internal.ValueHandle.Invoke(lhs);
                            IntPtr right = Internal.ValueHandle.Invoke(rhs);
                            // The raw result is wrapped using the left operand's IR type, not a
                            // type read back from the emitted instruction.
                            return FSharpOption<Constructs.IRValue>.Some(Internal.WrapValue.Create(Internal.PrimaryIntrinsic1.Create().Value.Invoke(builder, left, right, ""), Internal.GetValueType.Invoke(lhs)));
                        }

                        // This check is reached only when the primary branch did not fire,
                        // including the case of a primary-pattern type whose operand signatures
                        // differ. Its rule mirrors the primary one with its own decoded fallback
                        // constant.
                        bool secondaryMatch = Internal.SecondaryKindPattern.Invoke(lhsType) != null
                            ? HaveSameSignature(lhs, rhs)
                            : Internal.Constants.Decode(64530) != 0;
                        if (secondaryMatch)
                        {
                            IntPtr builder = Internal.BuilderHandle.Invoke(Internal.GetBuilder.Invoke(ctx));
                            IntPtr left = Internal.ValueHandle.Invoke(lhs);
                            IntPtr right = Internal.ValueHandle.Invoke(rhs);
                            return FSharpOption<Constructs.IRValue>.Some(Internal.WrapValue.Create(Internal.SecondaryIntrinsic1.Create().Value.Invoke(builder, left, right, ""), Internal.GetValueType.Invoke(lhs)));
                        }
                    }

                    // The two generic arguments are picked by decoded indices. A method with too
                    // few generic arguments for those indices makes this indexing throw
                    // IndexOutOfRangeException before any lookup happens.
                    Type[] typeArgs = method.GetGenericArguments();
                    // Map applies the invoker only to a found method. The invoker compiles the
                    // call with the original receiver and arguments, so an unmatched name or
                    // signature becomes None rather than an exception.
                    return OptionModule.Map<MethodInfo, Constructs.IRValue>(
                        Internal.MethodInvokerFactory1.Create(ctx, irObject, irParams),
                        Internal.Utilities.ReflectionUtil.TryFindMethod(method.Name, typeArgs[Internal.Constants.Decode(64534)], typeArgs[Internal.Constants.Decode(64538)], method.ReturnType));
                }
            }

            /// <summary>
            /// Function object that lowers a quoted F# expression into an IR value under a fixed
            /// building context.
            /// </summary>
            [Serializable]
            internal class ExprCompiler1 : FSharpFunc<FSharpExpr, Constructs.IRValue>
            {
                /// <summary>
                /// This context is captured once at construction, and every expression compiled
                /// through this instance is lowered into it.
                /// </summary>
                public IRModuleBuildingContext ctx;

                internal ExprCompiler1(IRModuleBuildingContext ctx)
                {
                    this.ctx = ctx;
                }

                public override Constructs.IRValue Invoke(FSharpExpr expr)
                {
                    // A new ExprCompilers set is created on each invocation and handed to
                    // CompileExpr together with the stored context.
                    return Internal.CompileExpr.Invoke(Internal.ExprCompilers.Create(), ctx, expr);
                }
            }

            /// <summary>
            /// Same shape as MethodCallInvoker1, except that its expression compiler comes from
            /// ExprCompilerFactory2.
            /// </summary>
            [Serializable]
            internal class MethodCallInvoker2 : FSharpFunc<MethodInfo, Constructs.IRValue>
            {
                public IRModuleBuildingContext ctx;
                public FSharpOption<Constructs.IRValue> irObject;
                public FSharpList<Constructs.IRValue> irParams;

                internal MethodCallInvoker2(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FSharpList<Constructs.IRValue> irParams)
                {
                    this.ctx = ctx;
                    this.irObject = irObject;
                    this.irParams = irParams;
                }

                /// <summary>
                /// The receiver and arguments captured at construction are reused unchanged for
                /// whichever method the reflection lookup returned.
                /// </summary>
                public override Constructs.IRValue Invoke(MethodInfo info)
                {
                    FSharpFunc<FSharpExpr, Constructs.IRValue> compile = Internal.ExprCompilerFactory2.Create(ctx);
                    return Internal.BuildMethodCall.Invoke(Internal.DefaultCallBuilders.Create(), compile, ctx, irObject, info, irParams);
                }
            }

            /// <summary>
            /// Same decision order as BinaryIntrinsicBuilder1, but with its own decoded constants,
            /// its own intrinsics PrimaryIntrinsic2 and SecondaryIntrinsic2, and its own invoker
            /// factory.
            /// </summary>
            [Serializable]
            internal sealed class BinaryIntrinsicBuilder2 : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams)
                {
                    if (irParams.Length == 2)
                    {
                        Constructs.IRValue lhs = irParams.Head;
                        Constructs.IRValue rhs = irParams.Tail.Head;
                        Constructs.IRType lhsType = Internal.GetValueType.Invoke(lhs);

                        // The primary rule is repeated here: matching operand signatures are
                        // needed when the pattern matches, and the decoded constant decides
                        // otherwise.
                        bool primaryMatch = Internal.PrimaryKindPattern.Invoke(lhsType) != null
                            ? HaveSameSignature(lhs, rhs)
                            : Internal.Constants.Decode(64542) != 0;
                        if (primaryMatch)
                        {
                            IntPtr builder = Internal.BuilderHandle.Invoke(Internal.GetBuilder.Invoke(ctx));
                            IntPtr left = Internal.ValueHandle.Invoke(lhs);
                            IntPtr right = Internal.ValueHandle.Invoke(rhs);
                            return FSharpOption<Constructs.IRValue>.Some(Internal.WrapValue.Create(Internal.PrimaryIntrinsic2.Create().Value.Invoke(builder, left, right, ""), Internal.GetValueType.Invoke(lhs)));
                        }

                        bool secondaryMatch = Internal.SecondaryKindPattern.Invoke(lhsType) != null
                            ? HaveSameSignature(lhs, rhs)
                            : Internal.Constants.Decode(64546) != 0;
                        if (secondaryMatch)
                        {
                            IntPtr builder = Internal.BuilderHandle.Invoke(Internal.GetBuilder.Invoke(ctx));
                            IntPtr left = Internal.ValueHandle.Invoke(lhs);
                            IntPtr right = Internal.ValueHandle.Invoke(rhs);
                            return FSharpOption<Constructs.IRValue>.Some(Internal.WrapValue.Create(Internal.SecondaryIntrinsic2.Create().Value.Invoke(builder, left, right, ""), Internal.GetValueType.Invoke(lhs)));
                        }
                    }

                    // The fallback picks generic arguments by this builder's own decoded indices,
                    // so it may select different positions than the other builders.
                    Type[] typeArgs = method.GetGenericArguments();
                    return OptionModule.Map<MethodInfo, Constructs.IRValue>(
                        Internal.MethodInvokerFactory2.Create(ctx, irObject, irParams),
                        Internal.Utilities.ReflectionUtil.TryFindMethod(method.Name, typeArgs[Internal.Constants.Decode(64550)], typeArgs[Internal.Constants.Decode(64554)], method.ReturnType));
                }
            }

            /// <summary>
            /// Identical in behaviour to ExprCompiler1: it holds one context and lowers each given
            /// expression into it.
            /// </summary>
            [Serializable]
            internal class ExprCompiler2 : FSharpFunc<FSharpExpr, Constructs.IRValue>
            {
                public IRModuleBuildingContext ctx;

                internal ExprCompiler2(IRModuleBuildingContext ctx)
                {
                    this.ctx = ctx;
                }

                public override Constructs.IRValue Invoke(FSharpExpr expr)
                {
                    return Internal.CompileExpr.Invoke(Internal.ExprCompilers.Create(), ctx, expr);
                }
            }

            /// <summary>
            /// Captures the call site for the third builder's fallback path and compiles through
            /// ExprCompilerFactory3.
            /// </summary>
            [Serializable]
            internal class MethodCallInvoker3 : FSharpFunc<MethodInfo, Constructs.IRValue>
            {
                public IRModuleBuildingContext ctx;
                public FSharpOption<Constructs.IRValue> irObject;
                public FSharpList<Constructs.IRValue> irParams;

                internal MethodCallInvoker3(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FSharpList<Constructs.IRValue> irParams)
                {
                    this.ctx = ctx;
                    this.irObject = irObject;
                    this.irParams = irParams;
                }

                public override Constructs.IRValue Invoke(MethodInfo info)
                {
                    FSharpFunc<FSharpExpr, Constructs.IRValue> compile = Internal.ExprCompilerFactory3.Create(ctx);
                    return Internal.BuildMethodCall.Invoke(Internal.DefaultCallBuilders.Create(), compile, ctx, irObject, info, irParams);
                }
            }

            /// <summary>
            /// Third variant of the two-argument builder, differing only in its decoded constants,
            /// intrinsics and invoker factory.
            /// </summary>
            [Serializable]
            internal sealed class BinaryIntrinsicBuilder3 : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo method, FSharpList<Constructs.IRValue> irParams)
                {
                    if (irParams.Length == 2)
                    {
                        Constructs.IRValue lhs = irParams.Head;
                        Constructs.IRValue rhs = irParams.Tail.Head;
                        Constructs.IRType lhsType = Internal.GetValueType.Invoke(lhs);

                        // The left operand's type alone chooses the pattern. The right operand
                        // influences the outcome only through the signature comparison.
                        bool primaryMatch = Internal.PrimaryKindPattern.Invoke(lhsType) != null
                            ? HaveSameSignature(lhs, rhs)
                            : Internal.Constants.Decode(64558) != 0;
                        if (primaryMatch)
                        {
                            IntPtr builder = Internal.BuilderHandle.Invoke(Internal.GetBuilder.Invoke(ctx));
                            IntPtr left = Internal.ValueHandle.Invoke(lhs);
                            IntPtr right = Internal.ValueHandle.Invoke(rhs);
                            return FSharpOption<Constructs.IRValue>.Some(Internal.WrapValue.Create(Internal.PrimaryIntrinsic3.Create().Value.Invoke(builder, left, right, ""), Internal.GetValueType.Invoke(lhs)));
                        }

                        bool secondaryMatch = Internal.SecondaryKindPattern.Invoke(lhsType) != null
                            ? HaveSameSignature(lhs, rhs)
                            : Internal.Constants.Decode(64562) != 0;
                        if (secondaryMatch)
                        {
                            IntPtr builder = Internal.BuilderHandle.Invoke(Internal.GetBuilder.Invoke(ctx));
                            IntPtr left = Internal.ValueHandle.Invoke(lhs);
                            IntPtr right = Internal.ValueHandle.Invoke(rhs);
                            return FSharpOption<Constructs.IRValue>.Some(Internal.WrapValue.Create(Internal.SecondaryIntrinsic3.Create().Value.Invoke(builder, left, right, ""), Internal.GetValueType.Invoke(lhs)));
                        }
                    }

                    // As in the other builders, a missing method gives None, while too few generic
                    // arguments throws before the lookup.
                    Type[] typeArgs = method.GetGenericArguments();
                    return OptionModule.Map<MethodInfo, Constructs.IRValue>(
                        Internal.MethodInvokerFactory3.Create(ctx, irObject, irParams),
                        Internal.Utilities.ReflectionUtil.TryFindMethod(method.Name, typeArgs[Internal.Constants.Decode(64566)], typeArgs[Internal.Constants.Decode(64570)], method.ReturnType));
                }
            }

            /// <summary>
            /// Context-bound expression compiler with the same behaviour as the other numbered
            /// compilers.
            /// </summary>
            [Serializable]
            internal class ExprCompiler3 : FSharpFunc<FSharpExpr, Constructs.IRValue>
            {
                public IRModuleBuildingContext ctx;

                internal ExprCompiler3(IRModuleBuildingContext ctx)
                {
                    this.ctx = ctx;
                }

                public override Constructs.IRValue Invoke(FSharpExpr expr)
                {
                    return Internal.CompileExpr.Invoke(Internal.ExprCompilers.Create(), ctx, expr);
                }
            }

            /// <summary>
            /// Holds the context, receiver and arguments for a fourth call site and compiles
            /// through ExprCompilerFactory4.
            /// </summary>
            [Serializable]
            internal class MethodCallInvoker4 : FSharpFunc<MethodInfo, Constructs.IRValue>
            {
                public IRModuleBuildingContext ctx;
                public FSharpOption<Constructs.IRValue> irObject;
                public FSharpList<Constructs.IRValue> irParams;

                internal MethodCallInvoker4(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FSharpList<Constructs.IRValue> irParams)
                {
                    this.ctx = ctx;
                    this.irObject = irObject;
                    this.irParams = irParams;
                }

                /// <summary>
                /// The default call builders are passed to BuildMethodCall, so the found method is
                /// lowered by the standard call path rather than by a builder defined here.
                /// </summary>
                public override Constructs.IRValue Invoke(MethodInfo info)
                {
                    FSharpFunc<FSharpExpr, Constructs.IRValue> compile = Internal.ExprCompilerFactory4.Create(ctx);
                    return Internal.BuildMethodCall.Invoke(Internal.DefaultCallBuilders.Create(), compile, ctx, irObject, info, irParams);
                }
            }
        }
    }
}
