/*
 * Lowers a call to a generic conversion method into IR, taking the source and target types from
 * the method's generic arguments. Only a static call with exactly one argument is handled. Equal
 * types pass the value through, floating-point targets use the single or double operator builder,
 * and integer targets use ConversionBuilderLookup. Any other case ends in an error formatted from
 * both types.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Licensing;

namespace Alea
{
    using static Alea.Builders;
    using static Alea.Constructs;

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class ConvertAttribute : Attribute, ICustomCallBuilder
    {
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> thisPointer, MethodInfo method, FSharpList<IRValue> args)
        {
            var fromType = method.GetGenericArguments()[EmbeddedData.ReadInt32(8528)];
            var tgtType = method.GetGenericArguments()[EmbeddedData.ReadInt32(8532)];

            FSharpOption<IRValue> r = null;
            // F# None is null, so this tests for a static call; a one-element list has a non-null
            // tail whose own tail is null, so exactly one argument is accepted.
            if (thisPointer == null && args.TailOrNull != null && args.TailOrNull.TailOrNull == null)
            {
                var value = args.HeadOrDefault;
                // An identity conversion emits no instruction and returns the argument itself.
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(fromType, tgtType))
                {
                    r = FSharpOption<IRValue>.Some(value);
                }
                else
                {
                    var tgtTypeIR = IRTypeBuilder.Instance.Build(ctx, tgtType);
                    FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>> builder;
                    if (tgtTypeIR.TryFloatingPoint != null)
                    {
                        // A matching kind tag picks OperatorToSingle, otherwise OperatorToDouble;
                        // the pair is rewrapped so both branches feed the same call below.
                        var op = tgtTypeIR.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(8536)
                            ? Overrides.CustomCallBuilders.OperatorToSingle
                            : Overrides.CustomCallBuilders.OperatorToDouble;
                        builder = FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(new Tuple<MethodInfo, ICustomCallBuilder>(op.Item1, op.Item2));
                    }
                    else if (tgtTypeIR.TryInteger != null)
                    {
                        builder = ConversionBuilderLookup.GetConversionBuilder(tgtTypeIR, null);
                    }
                    else
                    {
                        builder = null;
                    }

                    if (builder != null)
                    {
                        // A None result leaves r null and falls through to the error path.
                        r = builder.Value.Item2.Build(ctx, null, builder.Value.Item1, FSharpList<IRValue>.Cons(value, FSharpList<IRValue>.Empty));
                    }
                }
            }

            if (null == r)
            {
                // Reached for a wrong call shape, an unsupported target or an empty builder
                // result; the curried formatter takes both types and passes the message to
                // ErrorRaiser, whose result is returned.
                FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>> raise =
                    PrintfModule.PrintFormatToStringThen<FSharpOption<IRValue>, FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>>>(
                        new ConversionBuilderLookup.ErrorRaiser(),
                        new PrintfFormat<FSharpFunc<Type, FSharpFunc<Type, FSharpOption<IRValue>>>, Unit, string, FSharpOption<IRValue>, Tuple<Type, Type>>(StringPool.ReadString(10001)));
                return FSharpFunc<Type, Type>.InvokeFast<FSharpOption<IRValue>>(new ConversionBuilderLookup.CurriedTypeFunc(raise), fromType, tgtType);
            }

            return FSharpOption<IRValue>.Some(r.Value);
        }
    }
}
