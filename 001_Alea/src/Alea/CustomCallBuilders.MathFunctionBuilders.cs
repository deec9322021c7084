/*
 * Lowers static method calls into IR values for a module being built, and each nested class
 * implements ICustomCallBuilder.Build for one kind of call. One builder emits a zero constant
 * whose width and signedness follow the integer or pointer IR type of the call's generic argument.
 * Most of the others check the argument count, then pass the argument list unchanged to a named
 * device function through LibDeviceFunctionAttribute.CreateCall, with a .NET type as the declared
 * result. The last builder calls a builder function stored on its single argument. Each returns
 * Some with the built value, or null (the F# None) to decline.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

using Alea;
using static Alea.Builders;
using static Alea.Constructs;
using Alea.IL;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Turns a parameterless static generic call into a zero constant whose IR width
            /// matches the type argument's integer or pointer representation.
            /// </summary>
            internal sealed class ConstantBuilder : ICustomCallBuilder
            {
                /// <summary>
                /// Checks the call shape first, then the IR form of the type argument, and declines
                /// with null at every point where no constant fits.
                /// </summary>
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    // A null thisArg is the None option, so there is no receiver; together with
                    // the empty argument list, only a static call with no arguments gets past this
                    // point.
                    if (thisArg == null)
                        if (args.IsEmpty)
                        {
                            // Needs methodInfo to be generic, because on a non-generic method
                            // GetGenericArguments returns an empty array and indexing it throws;
                            // only the first type argument is used.
                            var x = methodInfo.GetGenericArguments()[0];
                            // The .NET type argument is mapped to its IR type, so the branch below
                            // follows the IR representation rather than the .NET type itself.
                            var irType = IRTypeBuilder.Instance.Build(moduleContext, x);
                            // TryInteger is an option that is null when the IR type is not an
                            // integer, and then control falls through to the pointer check.
                            var irTypeT = irType.TryInteger;
                            if (irTypeT != null)
                                {
                                    var num = irTypeT.Value.Bits;
                                    var signed = irTypeT.Value.Signed;

                                    // The C# type of the zero literal picks the constant's IR
                                    // width and signedness; for example, Bits 16 with Signed false
                                    // yields (ushort)0, and Bits 64 with Signed true yields 0L.
                                    switch (num)
                                    {
                                        case (8):
                                            if (signed)
                                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (sbyte)0));
                                            else
                                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (byte)0));
                                        case (16):
                                            if (signed)
                                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (short)0));
                                            else
                                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, (ushort)0));
                                        case (32):
                                            if (signed)
                                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 0));
                                            else
                                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 0u));
                                        case (64):
                                            if (signed)
                                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 0L));
                                            else
                                                return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 0UL));
                                        // Any other integer width, such as a 1-bit type, declines
                                        // instead of going on to the pointer check.
                                        default:
                                            return null;
                                    }
                                }

                            // Reached only when the IR type is not an integer; TryPointer is
                            // likewise null for non-pointer types.
                            var irPtrTypeT = irType.TryPointer;
                            if (irPtrTypeT != null)
                            {
                                var arch = irPtrTypeT.Value;
                                // A pointer's zero is a plain integer of the address size: a
                                // 32-bit address gives an int 0 and any other address size gives a
                                // long 0L.
                                if (arch.AddressSize.IsAddress32)
                                {
                                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 0));
                                }
                                else
                                {
                                    return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(moduleContext, 0L));
                                }
                            }

                            // A type argument that is neither integer nor pointer declines.
                            return null;

                        }

                    // A receiver or any argument declines the call.
                    return null;
                }
            }


            /// <summary>
            /// Lowers a one-argument static call to the device function __nv_ilogbf and declares
            /// float as its result type.
            /// </summary>
            internal sealed class ILogbBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    // Each nested check must hold: no receiver, a non-empty list and an empty tail
                    // mean exactly one argument; a call with zero or two arguments declines.
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                // The whole args list is forwarded, not just its head, so the
                                // device function receives the argument in its original position.
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_ilogbf", typeof(float), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_isfinitef and declares float as the result
            /// type; the argument-count checks match ILogbBuilder.
            /// </summary>
            internal sealed class IsFiniteBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_isfinitef", typeof(float), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_isinff and declares int as the result
            /// type.
            /// </summary>
            internal sealed class IsInfBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_isinff", typeof(int), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_isnanf and declares int as the result
            /// type.
            /// </summary>
            internal sealed class IsNanBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_isnanf", typeof(int), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a two-argument static call to __nv_ldexpf and declares float as the result
            /// type.
            /// </summary>
            internal sealed class LdexpBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    // Accepts only a static call with exactly two arguments, the value and the
                    // exponent; any other count declines.
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (false == args.TailOrNull.IsEmpty && args.TailOrNull.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                // Both arguments go through in call order as a single list, so the
                                // value comes first and the exponent second.
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_ldexpf", typeof(float), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_llrintf and declares float as the result
            /// type.
            /// </summary>
            internal sealed class LlrintBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_llrintf", typeof(float), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_llroundf and declares long as the result
            /// type.
            /// </summary>
            internal sealed class LlroundBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_llroundf", typeof(long), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_log2f and declares double as the result
            /// type.
            /// </summary>
            internal sealed class Log2Builder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_log2f", typeof(double), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_logbf and declares double as the result
            /// type.
            /// </summary>
            internal sealed class LogbBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_logbf", typeof(double), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to the device function named __nv_longJmpf and
            /// declares double as the result type.
            /// </summary>
            internal sealed class LongJmpBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_longJmpf", typeof(double), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_lrintf and declares double as the result
            /// type.
            /// </summary>
            internal sealed class LrintBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_lrintf", typeof(double), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument static call to __nv_lroundf and declares double as the result
            /// type.
            /// </summary>
            internal sealed class LroundBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(moduleContext, "__nv_lroundf", typeof(double), args));
                            }

                    return null;
                }
            }

            /// <summary>
            /// Builds its result from a function carried on the single argument instead of calling
            /// a device library function.
            /// </summary>
            internal sealed class MulHiBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleContext, FSharpOption<IRValue> thisArg, MethodInfo methodInfo, FSharpList<IRValue> args)
                {
                    // Same shape test as the other builders: a static call with exactly one
                    // argument, and anything else declines.
                    if (thisArg == null)
                        if (false == args.IsEmpty)
                            if (args.TailOrNull.IsEmpty)
                            {
                                IRValue x = args.HeadOrDefault;
                                // The argument's Properties3.Object must hold an FSharpFunc from
                                // bool to IRValue; any other object makes the cast throw
                                // InvalidCastException instead of declining.
                                var buildValue = (FSharpFunc<bool, IRValue>)x.Properties3.Object;
                                // The stored function is invoked with true, and the IRValue it
                                // returns becomes the call's result.
                                return FSharpOption<IRValue>.Some(buildValue.Invoke(true));
                            }

                    return null;
                }
            }
        }
    }
}
