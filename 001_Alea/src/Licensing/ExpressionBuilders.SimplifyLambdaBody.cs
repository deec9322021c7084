/*
 * Turns a lambda body over a variable into one combined quotation, peeling definitions off the
 * body until it takes a recognised shape. A matching call with one argument becomes a call built
 * from the inlined source and argument. An if-then-else whose else branch matches with one type
 * argument and no arguments becomes the then branch bound over the condition, which is itself
 * bound to the source. Any other body is inlined and coerced to a constructed wrapper type.
 */
namespace Licensing
{
    using System;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Quotations;

    internal static partial class ExpressionBuilders
    {
        internal static FSharpExpr SimplifyLambdaBody(Type sourceType, Type targetType, FSharpExpr source, FSharpVar variable, FSharpExpr body)
        {
            // Each pass either returns or replaces body with the result of TryInlineDefinition, so the
            // loop runs until one of the three cases matches.
            while (true)
            {
                var methodCall = MatchMethodCall.Invoke(body);
                // The match needs an empty first component and a non-empty argument list; the
                // inner test narrows this to exactly one argument.
                if (methodCall != null && methodCall.Value.Item1 == null && methodCall.Value.Item3.TailOrNull != null)
                {
                    var arguments = methodCall.Value.Item3;
                    if (arguments.TailOrNull.TailOrNull == null)
                    {
                        var argument = arguments.HeadOrDefault;
                        // The lambda variable is wrapped as a one-element list, and both source
                        // and argument are fully inlined first.
                        return BuildCallWithArgs.Invoke(new Tuple<Type, Type, FSharpExpr, FSharpList<FSharpVar>, FSharpExpr>(targetType, sourceType, InlineAll(source), FSharpList<FSharpVar>.Cons(variable, FSharpList<FSharpVar>.Empty), InlineAll(argument)));
                    }
                }
                var ifThenElse = PatternsModule.IfThenElsePattern(body);
                if (ifThenElse != null)
                {
                    var staticCall = MatchStaticCall.Invoke(ifThenElse.Value.Item3);
                    // The else branch must have an empty first component, exactly one type
                    // argument and no arguments; only the then branch and condition are used.
                    if (staticCall != null && staticCall.Value.Item1 == null && staticCall.Value.Item2.TailOrNull != null)
                    {
                        var typeArgs = staticCall.Value.Item2;
                        if (typeArgs.TailOrNull.TailOrNull == null && staticCall.Value.Item3.TailOrNull == null)
                        {
                            var thenBranch = ifThenElse.Value.Item2;
                            var condition = ifThenElse.Value.Item1;
                            // The condition becomes a lambda over the same variable and is bound
                            // to the source before the then branch uses it.
                            var boundCondition = BindTypeExprPairB.Invoke(new Tuple<Type, FSharpExpr, FSharpExpr>(targetType, FSharpExpr.Lambda(variable, condition), source));
                            return InlineAll(BindTypePairExprs.Invoke(new Tuple<Type, Type, FSharpExpr, FSharpExpr>(targetType, sourceType, FSharpExpr.Lambda(variable, thenBranch), boundCondition)));
                        }
                    }
                }
                var unwrapped = TryInlineDefinition(body, null);
                // A null result means no definition could be inlined, so the body is final and
                // goes down the coercion path.
                if (unwrapped == null)
                {
                    var normalized = InlineAll(body);
                    // Inlining runs twice on the body, with no check between runs that the first
                    // run finished the job.
                    var normalizedTwice = InlineAll(normalized);
                    var wrapperType = WrapperTypeDefinition;
                    // The array length and the slot given sourceType are both read from embedded
                    // data rather than written as literals.
                    var typeArguments = new Type[EmbeddedData.ReadInt32(152747)];
                    typeArguments[EmbeddedData.ReadInt32(152751)] = sourceType;
                    var coerced = FSharpExpr.Coerce(normalizedTwice, wrapperType.MakeGenericType(typeArguments));
                    return BindTypePairLambda.Invoke(new Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr>(targetType, sourceType, InlineAll(source), variable, coerced));
                }
                var innerBody = unwrapped.Value;
                var currentSourceType = sourceType;
                var currentTargetType = targetType;
                var currentSource = source;
                var currentVariable = variable;
                // Only body takes a new value here; the other parameters carry their current
                // values into the next pass.
                body = innerBody;
                variable = currentVariable;
                source = currentSource;
                targetType = currentTargetType;
                sourceType = currentSourceType;
            }
        }
    }
}
