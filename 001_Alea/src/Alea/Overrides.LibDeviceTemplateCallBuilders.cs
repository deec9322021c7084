/*
 * Four custom call builders turn a static call with exactly one floating-point argument into
 * compiler IR. Each rebuilds a stored F# quotation and hands it to the shared IR instruction
 * builder. Each Build method first checks the shape of the call, then branches on the argument's
 * floating-point kind: one kind gets a quotation instantiated with float, and every other kind
 * gets one instantiated with double. The quotation bytes, array sizes, slot indices and the
 * compared kind tag are all read from embedded data at fixed offsets, and the argument's own
 * expression is spliced in before building. The four classes run identical steps and differ only
 * in the offsets they read.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
    public static partial class Overrides
    {
        #region CustomCallBuilders

        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Marked serializable so the .NET runtime serializer can carry an instance along with
            /// objects that reference it; the class declares no fields, so no state travels with
            /// it.
            /// </summary>
            [Serializable]
            internal sealed class LibDeviceCallBuilderOne2 : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Returns Some with the built IR value, or null (F#'s None) when the call is not a
                /// static call on exactly one floating-point argument. ctx is passed through to
                /// BuildExpr, and meth is not read.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> self, MethodInfo meth, FSharpList<Constructs.IRValue> parameters)
                {
                    // F# represents None as null, so self == null means the call has no receiver.
                    // A non-null TailOrNull means the list is not empty, because only the empty
                    // list has a null tail; an empty argument list falls through to the final
                    // return null.
                    if (self == null && parameters.TailOrNull != null)
                    {
                        var pars = parameters;
                        // A one-element list has the empty list as its tail, and the empty list's
                        // tail is null. For example, [a] gives tail [], then null, and is
                        // accepted, while [a; b] gives tail [b], then [], and is rejected.
                        if (pars.TailOrNull.TailOrNull == null)
                        {
                            // HeadOrDefault cannot hit the empty case here, since the two checks
                            // above leave exactly one element.
                            var x = pars.HeadOrDefault;
                            var typeX = x.Type;
                            // TryFloatingPoint is null (None) for a type that is not floating
                            // point, and that case returns null below; FloatingPoint is read only
                            // after this check passes.
                            var valueTypeX = typeX.TryFloatingPoint;
                            if (valueTypeX != null)
                            {
                                var valueTypeXX = typeX.FloatingPoint;
                                // The tag compared against is read from embedded data. A kind
                                // whose tag matches takes the float instantiation, and every other
                                // floating-point kind falls to the double branch.
                                if (valueTypeXX.Kind.Tag == EmbeddedData.ReadInt32(88831))
                                {
                                    var builder = Builders.IRInstructionBuilder.Instance;
                                    // This is the referenced-type table for the quotation pickle.
                                    // Its length and each type's slot come from embedded data, and
                                    // the slots must match the type indices recorded in the
                                    // pickled bytes, or deserialization resolves the wrong types.
                                    var typeArgs = new System.Type[EmbeddedData.ReadInt32(88835)];
                                    typeArgs[EmbeddedData.ReadInt32(88839)] = typeof(LibDevice);
                                    typeArgs[EmbeddedData.ReadInt32(88843)] = typeof(float);
                                    typeArgs[EmbeddedData.ReadInt32(88847)] = typeof(Tuple<,>);
                                    typeArgs[EmbeddedData.ReadInt32(88851)] = typeof(string);
                                    typeArgs[EmbeddedData.ReadInt32(88855)] = typeof(Tuple<,,,,>);
                                    typeArgs[EmbeddedData.ReadInt32(88859)] = typeof(int);
                                    // No splice types are assigned; only the array length is taken
                                    // from embedded data.
                                    var spliceTypes = new System.Type[EmbeddedData.ReadInt32(88863)];
                                    var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(88867)];
                                    // The argument's F# expression fills the quotation's splice
                                    // hole, which ties the stored template to this call's actual
                                    // operand.
                                    spliceExprs[EmbeddedData.ReadInt32(88871)] = x.Properties3.Expr;
                                    // The array is sized from one offset and then filled from the
                                    // packed block at the next, so both offsets must describe the
                                    // same block.
                                    var pickled = new byte[EmbeddedData.ReadInt32(88875)];
                                    EmbeddedData.CopyPackedBlock(pickled, 88879);
                                    // Deserialize40 rebuilds the quotation. It uses
                                    // BuilderRegistry2 as the qualifying type for assembly lookup,
                                    // together with the type table, splice arrays and bytes
                                    // prepared above.
                                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), typeArgs, spliceTypes, spliceExprs, pickled);
                                    var targetGpus = ctx.CompileOptions.TargetGPUs;
                                    // BuildExpr lowers the rebuilt quotation to an IR value within
                                    // ctx. Wrapping the result in Some reports that this builder
                                    // handled the call.
                                    return FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(ctx, expr));
                                }
                                else
                                {
                                    // This follows the same steps as the branch above, but double
                                    // takes the slot that held float, and every offset points at a
                                    // separate block of embedded data.
                                    var builder = Builders.IRInstructionBuilder.Instance;
                                    var typeArgs = new System.Type[EmbeddedData.ReadInt32(89326)];
                                    typeArgs[EmbeddedData.ReadInt32(89330)] = typeof(LibDevice);
                                    typeArgs[EmbeddedData.ReadInt32(89334)] = typeof(double);
                                    typeArgs[EmbeddedData.ReadInt32(89338)] = typeof(Tuple<,>);
                                    typeArgs[EmbeddedData.ReadInt32(89342)] = typeof(string);
                                    typeArgs[EmbeddedData.ReadInt32(89346)] = typeof(Tuple<,,,,>);
                                    typeArgs[EmbeddedData.ReadInt32(89350)] = typeof(int);
                                    var spliceTypes = new System.Type[EmbeddedData.ReadInt32(89354)];
                                    var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(89358)];
                                    // The spliced operand is the same argument expression as in
                                    // the float branch; only the surrounding quotation differs.
                                    spliceExprs[EmbeddedData.ReadInt32(89362)] = x.Properties3.Expr;
                                    var pickled = new byte[EmbeddedData.ReadInt32(89366)];
                                    EmbeddedData.CopyPackedBlock(pickled, 89370);
                                    // Any mismatch between this block's type table, splice count
                                    // and bytes shows up here, when the quotation is rebuilt.
                                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), typeArgs, spliceTypes, spliceExprs, pickled);
                                    var targetGpus = ctx.CompileOptions.TargetGPUs;
                                    return FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(ctx, expr));
                                }
                            }
                            else
                            {
                                // A call whose single argument is not floating point produces
                                // None.
                                return null;
                            }
                        }
                    }
                    // Reached when the call has a receiver, or when the argument list is empty or
                    // holds more than one element.
                    return null;
                }
            }

            /// <summary>
            /// This builder shares the layout and logic of LibDeviceCallBuilderOne2. It reads its
            /// own offsets, so it rebuilds a different stored quotation.
            /// </summary>
            [Serializable]
            internal sealed class LibDeviceCallBuilderTwo2 : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Accepts only a static call with one floating-point argument and returns null for
                /// anything else, just like the first builder.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> self, MethodInfo meth, FSharpList<Constructs.IRValue> parameters)
                {
                    // A non-null self, meaning an instance call, or an empty argument list skips
                    // straight to the last return.
                    if (self == null && parameters.TailOrNull != null)
                    {
                        var pars = parameters;
                        // This requires exactly one argument: the tail of the tail must be null,
                        // so a second argument leads to null.
                        if (pars.TailOrNull.TailOrNull == null)
                        {
                            var x = pars.HeadOrDefault;
                            var typeX = x.Type;
                            // An argument type that is not floating point gives null here and ends
                            // at the else branch that returns None.
                            var valueTypeX = typeX.TryFloatingPoint;
                            if (valueTypeX != null)
                            {
                                var valueTypeXX = typeX.FloatingPoint;
                                // The kind tag for this builder comes from its own offset, so the
                                // float/double split is decided independently of the other
                                // builders.
                                if (valueTypeXX.Kind.Tag == EmbeddedData.ReadInt32(89816))
                                {
                                    var builder = Builders.IRInstructionBuilder.Instance;
                                    // The type table is filled slot by slot from embedded indices,
                                    // and those slots must agree with this builder's pickled
                                    // bytes.
                                    var typeArgs = new System.Type[EmbeddedData.ReadInt32(89820)];
                                    typeArgs[EmbeddedData.ReadInt32(89824)] = typeof(LibDevice);
                                    typeArgs[EmbeddedData.ReadInt32(89828)] = typeof(float);
                                    typeArgs[EmbeddedData.ReadInt32(89832)] = typeof(Tuple<,>);
                                    typeArgs[EmbeddedData.ReadInt32(89836)] = typeof(string);
                                    typeArgs[EmbeddedData.ReadInt32(89840)] = typeof(Tuple<,,,,>);
                                    typeArgs[EmbeddedData.ReadInt32(89844)] = typeof(int);
                                    var spliceTypes = new System.Type[EmbeddedData.ReadInt32(89848)];
                                    var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(89852)];
                                    // The single argument is spliced in, so the rebuilt quotation
                                    // computes on the call's real operand rather than a fixed
                                    // value.
                                    spliceExprs[EmbeddedData.ReadInt32(89856)] = x.Properties3.Expr;
                                    var pickled = new byte[EmbeddedData.ReadInt32(89860)];
                                    EmbeddedData.CopyPackedBlock(pickled, 89864);
                                    // The quotation is rebuilt from this builder's float-variant
                                    // block.
                                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), typeArgs, spliceTypes, spliceExprs, pickled);
                                    var targetGpus = ctx.CompileOptions.TargetGPUs;
                                    // Successful lowering is returned as Some.
                                    return FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(ctx, expr));
                                }
                                else
                                {
                                    // This is the double variant: same steps, with double in the
                                    // slot that held float and a separate embedded block.
                                    var builder = Builders.IRInstructionBuilder.Instance;
                                    var typeArgs = new System.Type[EmbeddedData.ReadInt32(90312)];
                                    typeArgs[EmbeddedData.ReadInt32(90316)] = typeof(LibDevice);
                                    typeArgs[EmbeddedData.ReadInt32(90320)] = typeof(double);
                                    typeArgs[EmbeddedData.ReadInt32(90324)] = typeof(Tuple<,>);
                                    typeArgs[EmbeddedData.ReadInt32(90328)] = typeof(string);
                                    typeArgs[EmbeddedData.ReadInt32(90332)] = typeof(Tuple<,,,,>);
                                    typeArgs[EmbeddedData.ReadInt32(90336)] = typeof(int);
                                    var spliceTypes = new System.Type[EmbeddedData.ReadInt32(90340)];
                                    var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(90344)];
                                    // The splice slot index for the double variant comes from its
                                    // own offset.
                                    spliceExprs[EmbeddedData.ReadInt32(90348)] = x.Properties3.Expr;
                                    var pickled = new byte[EmbeddedData.ReadInt32(90352)];
                                    EmbeddedData.CopyPackedBlock(pickled, 90356);
                                    // The quotation is rebuilt from the double-variant bytes.
                                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), typeArgs, spliceTypes, spliceExprs, pickled);
                                    var targetGpus = ctx.CompileOptions.TargetGPUs;
                                    return FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(ctx, expr));
                                }
                            }
                            else
                            {
                                // A non-floating-point argument yields None.
                                return null;
                            }
                        }
                    }
                    // All other call shapes yield None.
                    return null;
                }
            }

            /// <summary>
            /// Same structure again. Only the embedded offsets, and therefore the stored
            /// quotations, differ from the builders above.
            /// </summary>
            [Serializable]
            internal sealed class LibDeviceCallBuilderThree2 : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Returns Some of the lowered quotation for a static one-argument floating-point
                /// call, and null in every other case.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> self, MethodInfo meth, FSharpList<Constructs.IRValue> parameters)
                {
                    // The null self (None) and the non-empty list are both required before the
                    // length check.
                    if (self == null && parameters.TailOrNull != null)
                    {
                        var pars = parameters;
                        // Lists with two or more elements fail here and reach the final null.
                        if (pars.TailOrNull.TailOrNull == null)
                        {
                            var x = pars.HeadOrDefault;
                            var typeX = x.Type;
                            // This gate keeps FloatingPoint from being read on a type that is not
                            // floating point.
                            var valueTypeX = typeX.TryFloatingPoint;
                            if (valueTypeX != null)
                            {
                                var valueTypeXX = typeX.FloatingPoint;
                                // A tag read from this builder's offset selects the float
                                // instantiation; all other floating-point kinds use double.
                                if (valueTypeXX.Kind.Tag == EmbeddedData.ReadInt32(90803))
                                {
                                    var builder = Builders.IRInstructionBuilder.Instance;
                                    // The array length and slot positions follow the indices
                                    // recorded in the matching pickle, so changing either side
                                    // alone breaks type resolution.
                                    var typeArgs = new System.Type[EmbeddedData.ReadInt32(90807)];
                                    typeArgs[EmbeddedData.ReadInt32(90811)] = typeof(LibDevice);
                                    typeArgs[EmbeddedData.ReadInt32(90815)] = typeof(float);
                                    typeArgs[EmbeddedData.ReadInt32(90819)] = typeof(Tuple<,>);
                                    typeArgs[EmbeddedData.ReadInt32(90823)] = typeof(string);
                                    typeArgs[EmbeddedData.ReadInt32(90827)] = typeof(Tuple<,,,,>);
                                    typeArgs[EmbeddedData.ReadInt32(90831)] = typeof(int);
                                    var spliceTypes = new System.Type[EmbeddedData.ReadInt32(90835)];
                                    var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(90839)];
                                    // The operand expression fills the one splice hole.
                                    spliceExprs[EmbeddedData.ReadInt32(90843)] = x.Properties3.Expr;
                                    var pickled = new byte[EmbeddedData.ReadInt32(90847)];
                                    EmbeddedData.CopyPackedBlock(pickled, 90851);
                                    // BuilderRegistry2 again anchors assembly lookup for the
                                    // rebuilt quotation.
                                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), typeArgs, spliceTypes, spliceExprs, pickled);
                                    var targetGpus = ctx.CompileOptions.TargetGPUs;
                                    return FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(ctx, expr));
                                }
                                else
                                {
                                    // The double counterpart draws on its own block of offsets.
                                    var builder = Builders.IRInstructionBuilder.Instance;
                                    var typeArgs = new System.Type[EmbeddedData.ReadInt32(91299)];
                                    typeArgs[EmbeddedData.ReadInt32(91303)] = typeof(LibDevice);
                                    typeArgs[EmbeddedData.ReadInt32(91307)] = typeof(double);
                                    typeArgs[EmbeddedData.ReadInt32(91311)] = typeof(Tuple<,>);
                                    typeArgs[EmbeddedData.ReadInt32(91315)] = typeof(string);
                                    typeArgs[EmbeddedData.ReadInt32(91319)] = typeof(Tuple<,,,,>);
                                    typeArgs[EmbeddedData.ReadInt32(91323)] = typeof(int);
                                    var spliceTypes = new System.Type[EmbeddedData.ReadInt32(91327)];
                                    var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(91331)];
                                    // The same operand is spliced into the double-variant
                                    // template.
                                    spliceExprs[EmbeddedData.ReadInt32(91335)] = x.Properties3.Expr;
                                    var pickled = new byte[EmbeddedData.ReadInt32(91339)];
                                    EmbeddedData.CopyPackedBlock(pickled, 91343);
                                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), typeArgs, spliceTypes, spliceExprs, pickled);
                                    var targetGpus = ctx.CompileOptions.TargetGPUs;
                                    // The built IR value is returned wrapped in Some.
                                    return FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(ctx, expr));
                                }
                            }
                            else
                            {
                                // None for a non-floating-point argument.
                                return null;
                            }
                        }
                    }
                    // None for instance calls and for argument lists that do not have exactly one
                    // element.
                    return null;
                }
            }

            /// <summary>
            /// This is the fourth builder with the same logic; its offsets select yet another pair
            /// of stored float and double quotations.
            /// </summary>
            [Serializable]
            internal sealed class LibDeviceCallBuilderFour : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// Produces an IR value only for a static call with a single floating-point
                /// argument, and null otherwise.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(
                    IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> self, MethodInfo meth, FSharpList<Constructs.IRValue> parameters)
                {
                    // The receiver must be absent (null None) and the list must be non-empty.
                    if (self == null && parameters.TailOrNull != null)
                    {
                        var pars = parameters;
                        // The second tail must be null, which means exactly one argument.
                        if (pars.TailOrNull.TailOrNull == null)
                        {
                            var x = pars.HeadOrDefault;
                            var typeX = x.Type;
                            // A type that is not floating point exits through the null branch
                            // below.
                            var valueTypeX = typeX.TryFloatingPoint;
                            if (valueTypeX != null)
                            {
                                var valueTypeXX = typeX.FloatingPoint;
                                // The tag from this builder's offset picks the float template;
                                // every other kind gets the double one.
                                if (valueTypeXX.Kind.Tag == EmbeddedData.ReadInt32(91790))
                                {
                                    var builder = Builders.IRInstructionBuilder.Instance;
                                    // The type table must line up with the indices inside this
                                    // builder's float pickle.
                                    var typeArgs = new System.Type[EmbeddedData.ReadInt32(91794)];
                                    typeArgs[EmbeddedData.ReadInt32(91798)] = typeof(LibDevice);
                                    typeArgs[EmbeddedData.ReadInt32(91802)] = typeof(float);
                                    typeArgs[EmbeddedData.ReadInt32(91806)] = typeof(Tuple<,>);
                                    typeArgs[EmbeddedData.ReadInt32(91810)] = typeof(string);
                                    typeArgs[EmbeddedData.ReadInt32(91814)] = typeof(Tuple<,,,,>);
                                    typeArgs[EmbeddedData.ReadInt32(91818)] = typeof(int);
                                    var spliceTypes = new System.Type[EmbeddedData.ReadInt32(91822)];
                                    var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(91826)];
                                    // The call's argument expression is spliced into the template.
                                    spliceExprs[EmbeddedData.ReadInt32(91830)] = x.Properties3.Expr;
                                    var pickled = new byte[EmbeddedData.ReadInt32(91834)];
                                    EmbeddedData.CopyPackedBlock(pickled, 91838);
                                    // The float-variant quotation is rebuilt from its packed
                                    // bytes.
                                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), typeArgs, spliceTypes, spliceExprs, pickled);
                                    var targetGpus = ctx.CompileOptions.TargetGPUs;
                                    return FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(ctx, expr));
                                }
                                else
                                {
                                    // The double variant repeats the steps with double in the
                                    // float slot and separate offsets.
                                    var builder = Builders.IRInstructionBuilder.Instance;
                                    var typeArgs = new System.Type[EmbeddedData.ReadInt32(92285)];
                                    typeArgs[EmbeddedData.ReadInt32(92289)] = typeof(LibDevice);
                                    typeArgs[EmbeddedData.ReadInt32(92293)] = typeof(double);
                                    typeArgs[EmbeddedData.ReadInt32(92297)] = typeof(Tuple<,>);
                                    typeArgs[EmbeddedData.ReadInt32(92301)] = typeof(string);
                                    typeArgs[EmbeddedData.ReadInt32(92305)] = typeof(Tuple<,,,,>);
                                    typeArgs[EmbeddedData.ReadInt32(92309)] = typeof(int);
                                    var spliceTypes = new System.Type[EmbeddedData.ReadInt32(92313)];
                                    var spliceExprs = new Microsoft.FSharp.Quotations.FSharpExpr[EmbeddedData.ReadInt32(92317)];
                                    // The same argument fills the splice hole of the double
                                    // template.
                                    spliceExprs[EmbeddedData.ReadInt32(92321)] = x.Properties3.Expr;
                                    var pickled = new byte[EmbeddedData.ReadInt32(92325)];
                                    EmbeddedData.CopyPackedBlock(pickled, 92329);
                                    // The double-variant quotation is rebuilt before lowering.
                                    var expr = Microsoft.FSharp.Quotations.FSharpExpr.Deserialize40(typeof(BuilderRegistry2), typeArgs, spliceTypes, spliceExprs, pickled);
                                    var targetGpus = ctx.CompileOptions.TargetGPUs;
                                    // The lowered value is returned as Some.
                                    return FSharpOption<Constructs.IRValue>.Some(builder.BuildExpr(ctx, expr));
                                }
                            }
                            else
                            {
                                // None when the argument is not floating point.
                                return null;
                            }
                        }
                    }
                    // None for every other call shape.
                    return null;
                }
            }
        }

        #endregion CustomCallBuilders
    }
}
