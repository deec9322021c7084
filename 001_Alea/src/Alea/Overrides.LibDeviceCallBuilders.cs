/*
 * Custom call builders lower single-argument static calls while an IR module is built. Each Build
 * checks the receiver and the argument list, then returns either Some IR value or null (F# None),
 * which declines the call. NopCallBuilder turns the call into a nop, and BuildLibDeviceUnaryCall
 * emits a named libdevice call with a precision suffix. GenericMethodCallBuilder redirects the
 * call to a System.Math overload through IRCallBuilder. The remaining three builders pick a
 * serialized quotation from embedded data by the argument's integer width or float precision,
 * splice the argument's expression into it and build that into IR; none of the classes holds state
 * between calls.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Single-argument static call, simply replaced by a nop.
            /// </summary>
            [Serializable]
            internal sealed class NopCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmbc, FSharpOption<IRValue> thisArgument, MethodInfo methodInfo,
                                                   FSharpList<IRValue> arguments)
                {
                    // A null thisArgument is F# None, so only static calls qualify. The tail
                    // checks accept exactly one argument: for [x] the tail is the empty list,
                    // whose TailOrNull is null. For [] the tail itself is null, and for [x; y] the
                    // second tail is not null, so both fall through.
                    if (null == thisArgument && arguments.TailOrNull != null && arguments.TailOrNull.TailOrNull == null)
                    {
                        var head = arguments.HeadOrDefault;
                        // The call as a whole becomes a single nop, and the argument's value is
                        // not passed into it.
                        return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildNop(irmbc));
                    }
                    // Returning null is F# None, meaning this builder declines the call.
                    return null;
                }
            }

            /// <summary>
            /// Lowers a one-argument floating-point call to the libdevice routine named name, with
            /// an f suffix for single precision. Other calls are left to the default builder.
            /// </summary>
            internal static FSharpOption<IRValue> BuildLibDeviceUnaryCall(IRModuleBuildingContext ctx, FSharpOption<IRValue> instance, FSharpList<IRValue> args, string name)
            {
                // Length == 1 walks the list, unlike the tail checks used in the builders below. A
                // non-null TryFloatingPoint means a float or double argument, so integer arguments
                // are declined.
                if (instance == null && args.Length == 1 && args.Head.Type.TryFloatingPoint != null)
                {
                    bool single = args.Head.Type.FloatingPoint.Kind.IsSingle;
                    // With name "__nv_log" and a float argument, this calls "__nv_logf" returning
                    // float. With a double argument it calls "__nv_log" returning double. The
                    // argument list is passed through unchanged.
                    return FSharpOption<IRValue>.Some(Intrinsic.LibDeviceFunctionAttribute.CreateCall(ctx, single ? name + "f" : name, single ? typeof(float) : typeof(double), args));
                }
                return null;
            }

            /// <summary>log</summary>
            [Serializable]
            internal sealed class LibDeviceCallBuilderThree : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmbc, FSharpOption<IRValue> thisArgument, MethodInfo methodInfo, FSharpList<IRValue> arguments)
                {
                    // Everything is delegated to the shared helper, so float and double log both
                    // lower here and every other argument shape returns null.
                    return BuildLibDeviceUnaryCall(irmbc, thisArgument, arguments, "__nv_log");
                }
            }

            /// <summary>
            /// The generic operator is built as a call to the System.Math overload of the same name
            /// and argument type, which has its own builder.
            /// </summary>
            [Serializable]
            internal sealed class GenericMethodCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmbc, FSharpOption<IRValue> thisArgument, MethodInfo methodInfo, FSharpList<IRValue> arguments)
                {
                    // Only static single-argument calls are redirected; an instance call or any
                    // other arity returns null.
                    if (thisArgument != null || arguments.Length != 1)
                        return null;
                    // The overload is looked up by the operator's name, using its return type as
                    // the only parameter type. A generic operator named Abs returning double
                    // therefore maps to Math.Abs(double). If System.Math has no such overload,
                    // GetMethod returns null and the call is declined.
                    MethodInfo mathMethod = typeof(Math).GetMethod(methodInfo.Name, new[] { methodInfo.ReturnType });
                    if (mathMethod == null)
                        return null;
                    // IRCallBuilder lowers a rebuilt static call to the Math method, with no
                    // receiver and an ExprValueLifter over the same context. The IR arguments
                    // already built are reused as they are.
                    return FSharpOption<IRValue>.Some(IRCallBuilder.Instance.Build(new ExprValueLifter(IRInstructionBuilder.Instance, irmbc), irmbc, null, mathMethod, arguments));
                }
            }

            /// <summary>
            /// Single-argument static call, lowered to a device library quotation chosen by the
            /// integer width or the floating-point precision of the argument.
            /// </summary>
            [Serializable]
            internal sealed class LibDeviceCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmbc, FSharpOption<IRValue> thisArgument, MethodInfo methodInfo, 
                                                   FSharpList<IRValue> arguments)
                {
                    // This is the same static, exactly-one-argument test as in NopCallBuilder.
                    if (null == thisArgument && arguments.TailOrNull != null && arguments.TailOrNull.TailOrNull == null)
                    {
                        var head = arguments.HeadOrDefault;
                        var headType = head.Type;
                        // Integer arguments are split by bit width, and only 32 and 64 bits have a
                        // quotation.
                        if (headType.TryInteger != null)
                        {
                            var bits = headType.Integer.Bits;
                            if (32 == bits)
                            {
                                // The block's byte length is read from the embedded data, and the
                                // packed bytes begin four bytes after that length field.
                                var bytes = new byte[EmbeddedData.ReadInt32(77523)];
                                EmbeddedData.CopyPackedBlock(bytes, 77527);
                                // Deserialize40 rebuilds the serialized quotation, with the type
                                // list resolving the types it refers to. The argument's own
                                // expression is the only splice value, so the result is an
                                // expression over the actual argument.
                                var expr =
                                    FSharpExpr.Deserialize40(typeof (BuilderRegistry2),
                                        new[] {typeof (LibDevice), typeof (int), typeof (Tuple<,>), typeof (string), typeof (Tuple<,,,,>)}, new Type[0],
                                        new FSharpExpr[] {head.Properties3.Expr},
                                        bytes);
                                var gpu = irmbc.CompileOptions.TargetGPUs;
                                // BuildExpr turns the spliced quotation into IR in this module
                                // context, and that value stands in place of the call.
                                return
                                    FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr( 
                                            irmbc, expr) 
                                    );
                            }
                            // The 64-bit path uses its own embedded block, with long as the
                            // argument type and int appended to the type list.
                            if (64 == bits)
                            {
                                var bytes = new byte[EmbeddedData.ReadInt32(77035)];
                                EmbeddedData.CopyPackedBlock(bytes, 77039);
                                var expr =
                                    FSharpExpr.Deserialize40(typeof (BuilderRegistry2),
                                        new[] {typeof (LibDevice), typeof (long), typeof (Tuple<,>), typeof (string), typeof (Tuple<,,,,>), typeof (int)}, new Type[0],
                                        new FSharpExpr[] {head.Properties3.Expr},
                                        bytes);
                                var gpu = irmbc.CompileOptions.TargetGPUs;
                                return
                                    FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(irmbc, expr));
                            }
                            // Integers of any other width, such as 8 or 16 bits, are declined.
                            return null;
                        }
                        // Floating-point arguments select one of two quotations by precision.
                        // Types that are neither integer nor floating point reach the final return
                        // null.
                        if (headType.TryFloatingPoint != null)
                        {
                            if (headType.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                            {
                                var bytes = new byte[EmbeddedData.ReadInt32(78014)];
                                EmbeddedData.CopyPackedBlock(bytes, 78018);
                                var expr =
                                    FSharpExpr.Deserialize40(typeof (BuilderRegistry2),
                                        new[] {typeof (LibDevice), typeof (float), typeof (Tuple<,>), typeof (string), typeof (Tuple<,,,,>), typeof (int)}, new Type[0], 
                                        new FSharpExpr[] {head.Properties3.Expr},
                                        bytes);
                                var gpu = irmbc.CompileOptions.TargetGPUs;
                                return
                                    FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(irmbc, expr));
                            }
                            else
                            {
                                // Every floating-point kind other than Single lands here and uses
                                // the double quotation.
                                var bytes = new byte[EmbeddedData.ReadInt32(78506)];
                                EmbeddedData.CopyPackedBlock(bytes, 78510);
                                var expr =
                                    FSharpExpr.Deserialize40(typeof (BuilderRegistry2),
                                        new[] {typeof (LibDevice), typeof (double), typeof (Tuple<,>), typeof (string), typeof (Tuple<,,,,>), typeof (int)}, new Type[0], 
                                        new FSharpExpr[] {head.Properties3.Expr},
                                        bytes);
                                var gpu = irmbc.CompileOptions.TargetGPUs;
                                return
                                    FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(irmbc, expr));
                            }
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Single-argument floating-point call, lowered to a device library quotation chosen by
            /// the precision of the argument.
            /// </summary>
            [Serializable]
            internal sealed class FloatingPointLibDeviceCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmbc, FSharpOption<IRValue> thisArgument, MethodInfo methodInfo, 
                                                   FSharpList<IRValue> arguments)
                {
                    // This accepts only a static call with exactly one argument, as the builders
                    // above do.
                    if (null == thisArgument && arguments.TailOrNull != null && arguments.TailOrNull.TailOrNull == null)
                    {
                        var head = arguments.HeadOrDefault;
                        var headType = head.Type;
                        // Unlike LibDeviceCallBuilder there is no integer case, so integer
                        // arguments return null.
                        if (headType.TryFloatingPoint != null)
                        {
                            if (headType.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                            {
                                // Each branch reads its own embedded block: a length first, then
                                // the packed bytes four bytes on.
                                var bytes = new byte[EmbeddedData.ReadInt32(79001)];
                                EmbeddedData.CopyPackedBlock(bytes, 79005);
                                var expr =
                                    FSharpExpr.Deserialize40(typeof (BuilderRegistry2),
                                        new[] {typeof (LibDevice), typeof (float), typeof (Tuple<,>), typeof (string), typeof (Tuple<,,,,>), typeof (int)}, new Type[0], 
                                        new FSharpExpr[] {head.Properties3.Expr},
                                        bytes);
                                var gpu = irmbc.CompileOptions.TargetGPUs;
                                return
                                    FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(irmbc, expr));
                            }
                            else
                            {
                                // Kinds other than Single take the double quotation.
                                var bytes = new byte[EmbeddedData.ReadInt32(79494)];
                                EmbeddedData.CopyPackedBlock(bytes, 79498);
                                var expr =
                                    FSharpExpr.Deserialize40(typeof(BuilderRegistry2),
                                        new[] { typeof(LibDevice), typeof(double), typeof(Tuple<,>), typeof(string), typeof(Tuple<,,,,>), typeof(int) }, new Type[0],
                                        new FSharpExpr[] { head.Properties3.Expr },
                                        bytes);
                                var gpu = irmbc.CompileOptions.TargetGPUs;
                                return
                                    FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(irmbc, expr));
                            }
                        }
                    }
                    // The builder declines when there is a receiver, when the arity is not one, or
                    // when the argument is not floating point.
                    return null;
                }
            }
 
            /// <summary>
            /// Single-argument floating-point call, lowered to an intrinsic quotation chosen by
            /// the precision of the argument.
            /// </summary>
            [Serializable]
            internal sealed class FloatingPointIntrinsicCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext irmbc, FSharpOption<IRValue> thisArgument, MethodInfo methodInfo,
                    FSharpList<IRValue> arguments)
                {
                    // This has the same shape as FloatingPointLibDeviceCallBuilder and differs
                    // only in the embedded blocks read. A change to the selection logic therefore
                    // has to be made in both classes alike.
                    if (null == thisArgument && arguments.TailOrNull != null && arguments.TailOrNull.TailOrNull == null)
                    {
                        var head = arguments.HeadOrDefault;
                        var headType = head.Type;
                        if (headType.TryFloatingPoint != null)
                        {
                            if (headType.FloatingPoint.Kind.Tag == FloatingPointKind.Tags.Single)
                            {
                                var bytes = new byte[EmbeddedData.ReadInt32(79990)];
                                EmbeddedData.CopyPackedBlock(bytes, 79994);
                                // The type list matches the library variant, with float as the
                                // argument type.
                                var expr =
                                    FSharpExpr.Deserialize40(typeof (BuilderRegistry2),
                                        new[] {typeof (LibDevice), typeof (float), typeof (Tuple<,>), typeof (string), typeof (Tuple<,,,,>), typeof (int)}, new Type[0],
                                        new FSharpExpr[] {head.Properties3.Expr},
                                        bytes);
                                var gpu = irmbc.CompileOptions.TargetGPUs;
                                return
                                    FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(irmbc, expr));
                            }
                            else
                            {
                                // Kinds other than Single use the double block.
                                var bytes = new byte[EmbeddedData.ReadInt32(80482)];
                                EmbeddedData.CopyPackedBlock(bytes, 80486);
                                var expr =
                                    FSharpExpr.Deserialize40(typeof (BuilderRegistry2),
                                        new[] {typeof (LibDevice), typeof (double), typeof (Tuple<,>), typeof (string), typeof (Tuple<,,,,>), typeof (int)}, new Type[0],
                                        new FSharpExpr[] {head.Properties3.Expr},
                                        bytes);
                                var gpu = irmbc.CompileOptions.TargetGPUs;
                                return
                                    FSharpOption<IRValue>.Some(IRInstructionBuilder.Instance.BuildExpr(irmbc, expr));
                            }
                        }
                    }
                    // Receivers, other arities and arguments that are not floating point are
                    // declined.
                    return null;
                }
            }
        }
    }
}
