/*
 * Supplies custom call builders that replace a static call taking exactly one argument with IR
 * built directly. The argument is either passed through unchanged, replaced by the result of
 * IRUtilities.MarkIntsAsUnsigned, or fed to a quotation that calls a LibDevice overload chosen by
 * the argument's IR type. Each Build method first checks that there is no instance and that the F#
 * argument list holds exactly one element, and returns null, which F# reads as None, when any
 * check fails. The LibDevice builders splice the argument's handle into an FSharpExpr.Call and
 * pass it to IRInstructionBuilder.EmitQuotation together with the current builder and module
 * context.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.Builders;
using static Alea.Constructs;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Maps a single-argument static call to its own argument, without calling the
            /// instruction builder.
            /// </summary>
            [Serializable]
            internal sealed class PassThroughCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleBuildingContext, FSharpOption<IRValue> instance, MethodInfo calleeMethod, FSharpList<IRValue> arguments)
                {
                    // A null FSharpOption is None, so the instance must be absent; a null
                    // TailOrNull marks the empty list, so at least one argument is required.
                    if (instance == null && arguments.TailOrNull != null)
                    {
                        var tail = arguments;

                        // An empty second tail means exactly one argument: for [a] the check
                        // passes, while for [a; b] it fails and the method returns null.
                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            var x = tail.HeadOrDefault;

                            return FSharpOption<IRValue>.Some(x);
                        }
                    }

                    // Null stands for None here, the result for instance calls and for zero or
                    // several arguments.
                    return null;
                }
            }


            /// <summary>
            /// Accepts the same single-argument static shape as PassThroughCallBuilder, but its
            /// result comes from IRUtilities.MarkIntsAsUnsigned applied to the current instruction
            /// builder and module context.
            /// </summary>
            [Serializable]
            internal sealed class UnsignedCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleBuildingContext, FSharpOption<IRValue> instance, MethodInfo calleeMethod, FSharpList<IRValue> arguments)
                {
                    if (instance == null && arguments.TailOrNull != null)
                    {
                        var tail = arguments;

                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            var x = tail.HeadOrDefault;

                            return FSharpOption<IRValue>.Some(IRUtilities.MarkIntsAsUnsigned(Builders.IRInstructionBuilder.Get(), moduleBuildingContext));
                        }
                    }

                    return null;
                }
            }


            /// <summary>
            /// Rewrites a single numeric argument into a call to a LibDevice method, picking the
            /// int, long, float or double overload from the argument's IR type.
            /// </summary>
            [Serializable]
            internal sealed class NumericLibDeviceCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleBuildingContext, FSharpOption<IRValue> instance, MethodInfo calleeMethod, FSharpList<IRValue> arguments)
                {
                    if (instance == null && arguments.TailOrNull != null)
                    {
                        var tail = arguments;

                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            var head = tail.HeadOrDefault;

                            var type = head.Type;

                            // IntOrNull and FloatOrNull are null when the type is not of that
                            // kind, so the argument takes the integer branch, the floating branch,
                            // or ends at null when it is neither.
                            var intType = type.IntOrNull;

                            if (intType != null)
                            {
                                var bitWidth = intType.bitwidth;
                                // Only widths 32 and 64 are handled; any other width, say 8 or 16,
                                // leaves the switch and the method ends at the final return null.
                                switch (bitWidth)
                                {
                                    case 32:
                                        {
                                            // GetMethod with a one-element parameter-type array
                                            // selects the int overload, and QuotationSplice.Of
                                            // wraps the argument's handle so it becomes the call's
                                            // argument in the quotation passed to EmitQuotation.
                                            return
                                                FSharpOption<IRValue>.Some(
                                                    IRInstructionBuilder.EmitQuotation(
                                                        Builders.IRInstructionBuilder.Get(), moduleBuildingContext,
                                                            FSharpExpr.Call(
                                                                typeof(LibDevice).GetMethod("__nv_reduce_ior_sync", new[] { typeof(int) }),
                                                                ListModule.OfArray(new[] { QuotationSplice.Of(head.Handle) }))));
                                        }

                                    // A 64-bit integer maps to the long overload, built the same
                                    // way as the 32-bit case.
                                    case 64:
                                        {
                                            return
                                                FSharpOption<IRValue>.Some(IRInstructionBuilder.EmitQuotation(
                                                    IRInstructionBuilder.Get(),
                                                    moduleBuildingContext,
                                                    FSharpExpr.Call(
                                                        typeof(LibDevice).GetMethod("__nv_reduce_ior_sync", new[] { typeof(long) }),
                                                        ListModule.OfArray(new[] { QuotationSplice.Of(head.Handle) }))));
                                        }
                                }
                            }
                            else if (type.FloatOrNull != null)
                            {
                                // A 32-bit float takes the float overload; every other float size,
                                // such as 64, falls through to the double overload below.
                                if (type.FloatOrNull.size == 32)
                                {
                                    return
                                        FSharpOption<IRValue>.Some(
                                            Builders.IRInstructionBuilder.EmitQuotation(
                                                Builders.IRInstructionBuilder.Get(),
                                                moduleBuildingContext,
                                                FSharpExpr.Call(
                                                    typeof(LibDevice).GetMethod("__nv_reduce_ior_sync", new[] { typeof(float) }),
                                                    ListModule.OfArray(new[] { QuotationSplice.Of(head.Handle) }))));
                                }


                                return
                                    FSharpOption<IRValue>.Some(
                                            Builders.IRInstructionBuilder.EmitQuotation(
                                                Builders.IRInstructionBuilder.Get(),
                                                moduleBuildingContext,
                                                FSharpExpr.Call(
                                                    typeof(LibDevice).GetMethod("__nv_reduce_ior_sync", new[] { typeof(double) }),
                                                    ListModule.OfArray(new[] { QuotationSplice.Of(head.Handle) }))));
                            }
                        }
                    }

                    // Reached for instance calls, argument counts other than one, integer widths
                    // other than 32 or 64, and types that are neither integer nor float.
                    return null;
                }
            }


            /// <summary>
            /// Floating-only counterpart of NumericLibDeviceCallBuilder: integer arguments and any
            /// other non-float type are declined with null, while a float argument gets the float
            /// or double overload according to its size.
            /// </summary>
            [Serializable]
            internal sealed class FloatingLibDeviceCallBuilder : ICustomCallBuilder
            {
                FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext moduleBuildingContext, FSharpOption<IRValue> instance, MethodInfo calleeMethod, FSharpList<IRValue> arguments)
                {
                    if (instance == null && arguments.TailOrNull != null)
                    {
                        var tail = arguments;

                        if (tail.TailOrNull.TailOrNull == null)
                        {
                            var head = tail.HeadOrDefault;

                            var type = head.Type;

                            if (type.FloatOrNull != null)
                            {
                                if (type.FloatOrNull.size == 32)
                                {
                                    return
                                        FSharpOption<IRValue>.Some(
                                            IRInstructionBuilder.EmitQuotation(
                                                Builders.IRInstructionBuilder.Get(), moduleBuildingContext
                                                , FSharpExpr.Call(
                                                    typeof(LibDevice).GetMethod("__nv_reduce_ior_sync", new[] { typeof(float) }),
                                                    ListModule.OfArray(new[] { QuotationSplice.Of(head.Handle) }))));
                                }

                                // Any float size other than 32 reaches here and uses the double
                                // overload.
                                return
                                    FSharpOption<IRValue>.Some(
                                        Builders.IRInstructionBuilder.EmitQuotation(
                                            Builders.IRInstructionBuilder.Get(), moduleBuildingContext
                                            , FSharpExpr.Call(
                                                typeof(LibDevice).GetMethod("__nv_reduce_ior_sync", new[] { typeof(double) }),
                                                ListModule.OfArray(new[] { QuotationSplice.Of(head.Handle) }))));
                            }
                        }
                    }

                    // Reached for instance calls, argument counts other than one, and argument
                    // types that are not floating point.
                    return null;
                }
            }
        }
    }
}
