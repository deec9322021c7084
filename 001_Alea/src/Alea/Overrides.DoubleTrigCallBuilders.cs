/*
 * Custom call builders that lower single-argument arctangent, sine, cosine and tangent calls into
 * calls to the LibDevice functions. Each builder's Build first checks that the call is static and
 * has exactly one argument, then reads that argument's IR type. A floating-point argument whose
 * width is Float is routed to the 32-bit entry, and any other floating width to the 64-bit entry.
 * Either way the target is wrapped in an F# quotation that Instruction.ofExpr turns into an IR
 * value. A builder that declines returns None, which F# represents as null. Only the arctangent
 * builder has a further path for non-floating arguments.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            // __nv_atanf / __nv_atan
            internal sealed class ATanF64CustomCallBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Produces Some IR value when the call can be lowered, and None (null) when it
                /// cannot, so no call is emitted here.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo methodInfo, FSharpList<Constructs.IRValue> args)
                {
                    // A non-null instance means an instance method call, and those are never
                    // handled here.
                    if (instance == null)
                    {
                        // check arg count
                        if (args.Length == 1)
                        {
                            // The single argument's IR type decides which LibDevice entry is
                            // picked.
                            var arg1 = args.Head;
                            var irtype = arg1.IRType;
                            // if is double
                            if (irtype.AsDoubleType != null)
                            {
                                // check float
                                if (typeFloatWidth(irtype) == FloatWidth.Float)
                                {
                                    // Each branch gets a new instruction builder, and the context
                                    // is passed unchanged to Instruction.ofExpr.
                                    var builder = Builders.instructionBuilder();
                                    var irContext = context;

                                    // The delegate is never invoked; it only selects the
                                    // float-to-float overload so its MethodInfo can head the
                                    // quotation. The IR argument becomes a quotation leaf via
                                    // Instruction.ofValue.
                                    var f = FSharpExpr.Call(new Func<float, float>(LibDevice.__nv_atanf).Method, ListModule.OfArray(new[] { Instruction.ofValue(arg1.V) }));
                                    return FSharpOption<Constructs.IRValue>.Some(Instruction.ofExpr(builder, irContext, f));
                                }
                                else
                                {
                                    // Any floating width other than Float lands here, so the
                                    // argument is treated as 64-bit.
                                    var builder = Builders.instructionBuilder();
                                    var irContext = context;

                                    // Same construction as the Float branch, but the
                                    // double-to-double overload is selected instead.
                                    var f = FSharpExpr.Call(new Func<double, double>(LibDevice.__nv_atan).Method, ListModule.OfArray(new[] { Instruction.ofValue(arg1.V) }));
                                    return FSharpOption<Constructs.IRValue>.Some(Instruction.ofExpr(builder, irContext, f));
                                }
                            }
                            // Reached only for a non-floating argument. The first generic argument
                            // of the called method, with its name and return type, is handed to
                            // MathFunctionUtil.Trig to look up a replacement method.
                            var genericArgs = methodInfo.GetGenericArguments();
                            // OptionModule.Map turns a found method into an ordinary call built
                            // with the original context, instance and arguments. If Trig finds
                            // nothing, the result stays None.
                            return OptionModule.Map(
                                FSharpFunc<MethodInfo, Constructs.IRValue>.FromConverter(m => Builders.buildCall(context, instance, m, args)),
                                ReflectionUtil.MathFunctionUtil.Trig(methodInfo.Name, genericArgs[0], methodInfo.ReturnType));
                        }
                    }
                    // Reached for instance calls and for any argument count other than one.
                    return null;
                }
            }

            /// <summary>
            /// Sine builder with the same static, one-argument and width checks as arctangent. A
            /// non-floating argument yields None here instead of a looked-up replacement.
            /// </summary>
            internal sealed class SinF64CustomCallBuilder : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// The MethodInfo parameter is not read; the argument's IR type alone picks the
                /// sine overload.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo meth, FSharpList<Constructs.IRValue> args)
                {
                    if (instance == null)
                    {
                        // check arg count
                        if (args.Length == 1)
                        {
                            var arg1 = args.Head;
                            var irtype = arg1.IRType;
                            // if is double
                            if (irtype.AsDoubleType != null)
                            {
                                // check float
                                if (typeFloatWidth(irtype) == FloatWidth.Float)
                                {
                                    var builder = Builders.instructionBuilder();
                                    var irContext = context;

                                    // For example, sin applied to a Float-width value becomes a
                                    // quoted call to the float-to-float sine entry.
                                    var f = FSharpExpr.Call(new Func<float, float>(LibDevice.__nv_sinf).Method, ListModule.OfArray(new[] { Instruction.ofValue(arg1.V) }));
                                    return FSharpOption<Constructs.IRValue>.Some(Instruction.ofExpr(builder, irContext, f));
                                }
                                else
                                {
                                    var builder = Builders.instructionBuilder();
                                    var irContext = context;

                                    var f = FSharpExpr.Call(new Func<double, double>(LibDevice.__nv_sin).Method, ListModule.OfArray(new[] { Instruction.ofValue(arg1.V) }));
                                    return FSharpOption<Constructs.IRValue>.Some(Instruction.ofExpr(builder, irContext, f));
                                }
                            }
                            // A non-floating argument is not lowered by this builder.
                            return null;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Cosine builder, identical in shape to the sine one apart from the LibDevice entries
            /// it targets.
            /// </summary>
            internal sealed class CosF64CustomCallBuilder : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo meth, FSharpList<Constructs.IRValue> args)
                {
                    if (instance == null)
                    {
                        // check arg count
                        if (args.Length == 1)
                        {
                            var arg1 = args.Head;
                            var irtype = arg1.IRType;
                            // if is double
                            if (irtype.AsDoubleType != null)
                            {
                                // check float
                                if (typeFloatWidth(irtype) == FloatWidth.Float)
                                {
                                    var builder = Builders.instructionBuilder();
                                    var irContext = context;

                                    // The Float-width argument maps to the float-to-float cosine
                                    // overload chosen through the delegate.
                                    var f = FSharpExpr.Call(new Func<float, float>(LibDevice.__nv_cosf).Method, ListModule.OfArray(new[] { Instruction.ofValue(arg1.V) }));
                                    return FSharpOption<Constructs.IRValue>.Some(Instruction.ofExpr(builder, irContext, f));
                                }
                                else
                                {
                                    var builder = Builders.instructionBuilder();
                                    var irContext = context;

                                    var f = FSharpExpr.Call(new Func<double, double>(LibDevice.__nv_cos).Method, ListModule.OfArray(new[] { Instruction.ofValue(arg1.V) }));
                                    return FSharpOption<Constructs.IRValue>.Some(Instruction.ofExpr(builder, irContext, f));
                                }
                            }
                            // A non-floating argument gives None, as in the sine builder.
                            return null;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Tangent builder, following the same static, single-argument and width rules as the
            /// sine and cosine builders.
            /// </summary>
            internal sealed class TanF64CustomCallBuilder : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo meth, FSharpList<Constructs.IRValue> args)
                {
                    if (instance == null)
                    {
                        // check arg count
                        if (args.Length == 1)
                        {
                            var arg1 = args.Head;
                            var irtype = arg1.IRType;
                            // if is double
                            if (irtype.AsDoubleType != null)
                            {
                                // check float
                                if (typeFloatWidth(irtype) == FloatWidth.Float)
                                {
                                    var builder = Builders.instructionBuilder();
                                    var irContext = context;

                                    // The delegate only selects the 32-bit tangent overload; the
                                    // IR argument is wrapped as the quotation's only operand.
                                    var f = FSharpExpr.Call(new Func<float, float>(LibDevice.__nv_tanf).Method, ListModule.OfArray(new[] { Instruction.ofValue(arg1.V) }));
                                    return FSharpOption<Constructs.IRValue>.Some(Instruction.ofExpr(builder, irContext, f));
                                }
                                else
                                {
                                    var builder = Builders.instructionBuilder();
                                    var irContext = context;

                                    var f = FSharpExpr.Call(new Func<double, double>(LibDevice.__nv_tan).Method, ListModule.OfArray(new[] { Instruction.ofValue(arg1.V) }));
                                    return FSharpOption<Constructs.IRValue>.Some(Instruction.ofExpr(builder, irContext, f));
                                }
                            }
                            // A non-floating argument gives None; there is no lookup fallback as
                            // in the arctangent builder.
                            return null;
                        }
                    }
                    // Instance calls and any argument count other than one also give None.
                    return null;
                }
            }
        }
    }
}
