/*
 * Turns certain static method calls into IR values while a module is built, through classes that
 * each implement ICustomCallBuilder.Build. Each builder first checks the call's shape: no
 * instance, and either no arguments or exactly one. When the shape or the type does not fit, it
 * returns null, which is None for an FSharpOption. Two builders produce a typed zero constant for
 * the method's first generic argument, with width and signedness taken from the IR type built for
 * it. The rest pass their single argument to a call of a fixed named function, returning float or
 * double. The builders share no state, and each result depends only on the context and arguments
 * passed in.
 */
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using static Alea.Intrinsic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Builds a zero constant whose IR type matches the generic type argument of a static,
            /// parameterless generic method.
            /// </summary>
            internal sealed class GenericValueConstantBuilder : ICustomCallBuilder
            {
                /// <summary>
                /// Checks the call shape, converts the first generic argument to an IR type, then
                /// selects a zero constant by integer width and signedness or by floating-point
                /// kind; anything else yields None.
                /// </summary>
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    // instanceOpt == null means no receiver, that is, a static call. TailOrNull is
                    // null only on the empty list, so this branch needs zero arguments.
                    if (instanceOpt == null && irArgs.TailOrNull == null)
                    {
                        // The method must be a generic method: for a non-generic one,
                        // GetGenericArguments returns an empty array and indexing [0] throws. Only
                        // the first type argument is read, even if there are more.
                        var targetTypes = method.GetGenericArguments();
                        var targetType = targetTypes[0];
                        // The choice below rests on the IR type built in this context, not on the
                        // CLR type directly, so the constant's width and signedness follow the IR
                        // mapping.
                        var irType = IRTypeBuilder.Instance.Build(cxt, targetType);
                        if (irType.TryInteger != null)
                        {
                            // Example: an IR integer with Bits 16 and Signed false reaches case 16
                            // and yields a (ushort)0 constant. Bits 32 with Signed true yields the
                            // int literal 0, and Bits 64 unsigned yields 0UL.
                            var bits = irType.Integer.Bits;
                            var signed = irType.Integer.Signed;
                            switch (bits)
                            {
                                case 8: return signed ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, (sbyte)0)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, (byte)0));
                                case 16: return signed ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, (short)0)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, (ushort)0));
                                case 32: return signed ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0U));
                                case 64: return signed ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0L)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0UL));
                                // Any width other than 8, 16, 32 or 64 produces no constant, and
                                // the builder returns None.
                                default: return null;
                            }
                        }
                        // Reached only for non-integer types, because every branch of the integer
                        // switch returns.
                        if (irType.TryFloatingPoint != null)
                        {
                            // Only the single kind gets a 32-bit 0.0f. Every other floating-point
                            // kind falls to the 64-bit 0.0 constant.
                            return irType.FloatingPoint.Kind.IsSingle ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0.0f)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0.0));
                        }
                        // An IR type that is neither integer nor floating point gets None.
                        return null;
                    }
                    // A call with an instance or with any arguments is declined here.
                    return null;
                }
            }

            /// <summary>
            /// Applies the same shape checks, type lookup and zero-constant selection as
            /// GenericValueConstantBuilder, with identical results for identical input.
            /// </summary>
            internal sealed class GenericValueConstantBuilderAlt : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull == null)
                    {
                        // The same precondition holds: a non-generic method gives an empty array,
                        // and [0] throws.
                        var targetTypes = method.GetGenericArguments();
                        var targetType = targetTypes[0];
                        var irType = IRTypeBuilder.Instance.Build(cxt, targetType);
                        if (irType.TryInteger != null)
                        {
                            var bits = irType.Integer.Bits;
                            var signed = irType.Integer.Signed;
                            switch (bits)
                            {
                                case 8: return signed ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, (sbyte)0)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, (byte)0));
                                case 16: return signed ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, (short)0)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, (ushort)0));
                                case 32: return signed ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0U));
                                case 64: return signed ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0L)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0UL));
                                // Unsupported integer widths give None, as in the first builder.
                                default: return null;
                            }
                        }
                        if (irType.TryFloatingPoint != null)
                        {
                            // The single kind gives 0.0f, and any other floating-point kind gives
                            // the double 0.0.
                            return irType.FloatingPoint.Kind.IsSingle ? FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0.0f)) : FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(cxt, 0.0));
                        }
                        return null;
                    }
                    return null;
                }
            }

            /// <summary>
            /// Turns a static one-argument call into a call of the function named "__nv_acosf",
            /// with float as the result type.
            /// </summary>
            internal sealed class FloatUnaryCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    // TailOrNull is non-null only on a non-empty list, so this admits static calls
                    // with at least one argument.
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        // The tail of a one-element list is the empty list, whose TailOrNull is
                        // null. So this holds for exactly one argument, and two or more fall
                        // through to None.
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            // irArgs is passed whole. With one element, that is the single
                            // operand, and CreateCall builds the call with float as its declared
                            // result type.
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_acosf", typeof(float), irArgs));
                        }
                    }
                    // Reached for an instance call, an empty argument list, or more than one
                    // argument.
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument static check as FloatUnaryCallBuilder, emitting a call of
            /// "__nv_acoshf" typed float.
            /// </summary>
            internal sealed class FloatUnaryCallBuilder2 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        // True only when irArgs has exactly one element.
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_acoshf", typeof(float), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument check, emitting a call of "__nv_asinf" typed float.
            /// </summary>
            internal sealed class FloatUnaryCallBuilder3 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_asinf", typeof(float), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument check, emitting a call of "__nv_asinhf" typed float.
            /// </summary>
            internal sealed class FloatUnaryCallBuilder4 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_asinhf", typeof(float), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument check, emitting a call of "__nv_atanf" typed float.
            /// </summary>
            internal sealed class FloatUnaryCallBuilder5 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_atanf", typeof(float), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument check, emitting a call of "__nv_atanhf" typed float.
            /// </summary>
            internal sealed class FloatUnaryCallBuilder6 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            // Only the function name differs from the other float builders. The
                            // argument list and float result type are handled the same way.
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_atanhf", typeof(float), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// The double counterpart of the float builders: a static call with exactly one
            /// argument becomes a call of "__nv_acos" whose declared result type is double.
            /// </summary>
            internal sealed class DoubleUnaryCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        // As in the float builders, this second tail test separates exactly one
                        // argument from two or more.
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            // Passing typeof(double) rather than float sets the result type of the
                            // created call; the argument list is forwarded unchanged.
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_acos", typeof(double), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument check, emitting a call of "__nv_acosh" typed double.
            /// </summary>
            internal sealed class DoubleUnaryCallBuilder2 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_acosh", typeof(double), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument check, emitting a call of "__nv_asin" typed double.
            /// </summary>
            internal sealed class DoubleUnaryCallBuilder3 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_asin", typeof(double), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument check, emitting a call of "__nv_asinh" typed double.
            /// </summary>
            internal sealed class DoubleUnaryCallBuilder4 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_asinh", typeof(double), irArgs));
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Same one-argument check, emitting a call of "__nv_atan" typed double.
            /// </summary>
            internal sealed class DoubleUnaryCallBuilder5 : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext cxt, FSharpOption<IRValue> instanceOpt, MethodInfo method, FSharpList<IRValue> irArgs)
                {
                    if (instanceOpt == null && irArgs.TailOrNull != null)
                    {
                        var xs = irArgs;
                        if (xs.TailOrNull.TailOrNull == null)
                        {
                            var x = xs.HeadOrDefault;
                            return FSharpOption<IRValue>.Some(LibDeviceFunctionAttribute.CreateCall(cxt, "__nv_atan", typeof(double), irArgs));
                        }
                    }
                    // Instance calls, empty argument lists and multi-argument calls all yield None
                    // here.
                    return null;
                }
            }
        }
    }
}
