/*
 * Four stateless builders implement Builders.ICustomCallBuilder, and all four follow one pattern.
 * Each accepts a call only when there is no receiver and exactly one argument whose IR type is
 * floating point; in every other case it returns null, which is the F# None. For an accepted call,
 * the argument's floating-point kind picks a single- or double-precision branch. That branch
 * deserializes a stored F# quotation with FSharpExpr.Deserialize40, splicing the argument's IR
 * expression into it, and wraps the resulting IR expression value in Some. The builders differ in
 * the class passed as the qualifying type and in the byte table handed to the deserializer.
 */
namespace Alea
{
    using System;
    using System.Reflection;

    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Quotations;

    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Build is implemented explicitly, so callers can reach it only through a
            /// Builders.ICustomCallBuilder reference, not through the class type.
            /// </summary>
            internal sealed class CustomCallBuilder1 : Builders.ICustomCallBuilder
            {
                /// <summary>
                /// irValueOption is the receiver slot and irValueList holds the arguments in order.
                /// context is passed on unchanged to NewIRExpressionValue.
                /// </summary>
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irValueOption, MethodInfo methodInfo, FSharpList<Constructs.IRValue> irValueList)
                {
                    // F# represents None as null, so the first test demands a call without a
                    // receiver. For a one-element list [x], TailOrNull is the empty list, which is
                    // non-null, and that list's own TailOrNull is null, so the test passes. For []
                    // the first tail is null, and for [x; y] the second tail is non-null, so both
                    // fall through to the null return.
                    if (irValueOption == null && irValueList.TailOrNull != null && irValueList.TailOrNull.TailOrNull == null)
                    {
                        var value = irValueList.Head;
                        var valueIrType = value.Type;
                        // TryFloatingPoint yields an option, so null here means the argument is
                        // not floating point, for example an integer type. The builder then
                        // declines.
                        if (Constructs.IRType.TryFloatingPoint(valueIrType) != null)
                        {
                            // The Single branch lists System.Single among the referenced types
                            // given to the deserializer. The argument expression fills the
                            // quotation's only splice slot.
                            if (Constructs.IRType.FloatingPointKind(valueIrType) == Constructs.FloatingPointKind.Single)
                                return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewIRExpressionValue(new Builders.IRInstructionBuilder(), context, FSharpExpr.Deserialize40(typeof(CustomCallBuilder1), new Type[]{ typeof(LibDevice), typeof(System.Single), typeof(System.Tuple<,>), typeof(System.String), typeof(System.Tuple<,,,,>), typeof(System.Int32) }, new Type[] { }, new[] { Constructs.IRValue.Splice(value.IRExpression) }, new byte[] { 1,0,0,0,8,0,7,0,105,0,110,0,116,0,51,0,50,1,0,0,0,3,0,0,0,4,0,0,0,7,0,12,98,117,105,108,100,95,105,110,116,51,50,1,0,0,0,0,0,0,0,10,0,0,0,0,0,0,0,0 })));
                            // Every floating-point kind other than Single lands here and uses
                            // System.Double in the referenced-type list. A new
                            // IRInstructionBuilder is created for each result rather than shared.
                            return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewIRExpressionValue(new Builders.IRInstructionBuilder(), context, FSharpExpr.Deserialize40(typeof(CustomCallBuilder1), new Type[]{ typeof(LibDevice), typeof(System.Double), typeof(System.Tuple<,>), typeof(System.String), typeof(System.Tuple<,,,,>), typeof(System.Int32) }, new Type[] { }, new[] { Constructs.IRValue.Splice(value.IRExpression) }, new byte[] { 1,0,0,0,8,0,7,0,105,0,110,0,116,0,51,0,50,0,0,0,0,3,0,0,0,4,0,0,0,7,0,12,98,117,105,108,100,95,105,110,116,51,50,1,0,0,0,0,0,0,0,10,0,0,0,0,0,0,0,0 })));
                        }
                    }
                    // This is reached when a receiver is present, when the argument count is not
                    // one, or when the argument is not floating point.
                    return null;
                }
            }

            /// <summary>
            /// It has the same acceptance rules and branches as CustomCallBuilder1, but passes its
            /// own type as the qualifying type and uses its own byte tables.
            /// </summary>
            internal sealed class CustomCallBuilder2 : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irValueOption, MethodInfo methodInfo, FSharpList<Constructs.IRValue> irValueList)
                {
                    // Requires no receiver and exactly one argument, using the same two-level tail
                    // test as the first builder.
                    if (irValueOption == null && irValueList.TailOrNull != null && irValueList.TailOrNull.TailOrNull == null)
                    {
                        var value = irValueList.Head;
                        var valueIrType = value.Type;
                        if (Constructs.IRType.TryFloatingPoint(valueIrType) != null)
                        {
                            // This is the single-precision branch, with the argument spliced in as
                            // the only splice expression.
                            if (Constructs.IRType.FloatingPointKind(valueIrType) == Constructs.FloatingPointKind.Single)
                                return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewIRExpressionValue(new Builders.IRInstructionBuilder(), context, FSharpExpr.Deserialize40(typeof(CustomCallBuilder2), new Type[]{ typeof(LibDevice), typeof(System.Single), typeof(System.Tuple<,>), typeof(System.String), typeof(System.Tuple<,,,,>), typeof(System.Int32) }, new Type[] { }, new[] { Constructs.IRValue.Splice(value.IRExpression) }, new byte[] { 1,0,0,0,8,0,7,0,105,0,110,0,116,0,51,0,50,1,0,0,0,3,0,0,0,4,0,0,0,7,0,12,98,117,105,108,100,95,105,110,116,51,50,2,0,0,0,0,0,0,0,10,0,0,0,0,0,0,0,0 })));
                            // Any non-Single floating-point kind falls through to this
                            // double-precision branch.
                            return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewIRExpressionValue(new Builders.IRInstructionBuilder(), context, FSharpExpr.Deserialize40(typeof(CustomCallBuilder2), new Type[]{ typeof(LibDevice), typeof(System.Double), typeof(System.Tuple<,>), typeof(System.String), typeof(System.Tuple<,,,,>), typeof(System.Int32) }, new Type[] { }, new[] { Constructs.IRValue.Splice(value.IRExpression) }, new byte[] { 1,0,0,0,8,0,7,0,105,0,110,0,116,0,51,0,50,0,0,0,0,3,0,0,0,4,0,0,0,7,0,12,98,117,105,108,100,95,105,110,116,51,50,2,0,0,0,0,0,0,0,10,0,0,0,0,0,0,0,0 })));
                        }
                    }
                    // Returns None whenever the shape or type checks above fail.
                    return null;
                }
            }

            /// <summary>
            /// This is the third builder of the same pattern, keyed by its own type and byte
            /// tables.
            /// </summary>
            internal sealed class CustomCallBuilder3 : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irValueOption, MethodInfo methodInfo, FSharpList<Constructs.IRValue> irValueList)
                {
                    // The receiver must be absent and the list must hold exactly one element; an
                    // empty list fails on its null first tail.
                    if (irValueOption == null && irValueList.TailOrNull != null && irValueList.TailOrNull.TailOrNull == null)
                    {
                        var value = irValueList.Head;
                        var valueIrType = value.Type;
                        if (Constructs.IRType.TryFloatingPoint(valueIrType) != null)
                        {
                            // System.Single in the referenced types selects the single-precision
                            // form of this builder's quotation.
                            if (Constructs.IRType.FloatingPointKind(valueIrType) == Constructs.FloatingPointKind.Single)
                                return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewIRExpressionValue(new Builders.IRInstructionBuilder(), context, FSharpExpr.Deserialize40(typeof(CustomCallBuilder3), new Type[]{ typeof(LibDevice), typeof(System.Single), typeof(System.Tuple<,>), typeof(System.String), typeof(System.Tuple<,,,,>), typeof(System.Int32) }, new Type[] { }, new[] { Constructs.IRValue.Splice(value.IRExpression) }, new byte[] { 1,0,0,0,8,0,7,0,105,0,110,0,116,0,51,0,50,1,0,0,0,3,0,0,0,4,0,0,0,7,0,12,98,117,105,108,100,95,105,110,116,51,50,3,0,0,0,0,0,0,0,10,0,0,0,0,0,0,0,0 })));
                            // The double-precision form handles every other floating-point kind.
                            return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewIRExpressionValue(new Builders.IRInstructionBuilder(), context, FSharpExpr.Deserialize40(typeof(CustomCallBuilder3), new Type[]{ typeof(LibDevice), typeof(System.Double), typeof(System.Tuple<,>), typeof(System.String), typeof(System.Tuple<,,,,>), typeof(System.Int32) }, new Type[] { }, new[] { Constructs.IRValue.Splice(value.IRExpression) }, new byte[] { 1,0,0,0,8,0,7,0,105,0,110,0,116,0,51,0,50,0,0,0,0,3,0,0,0,4,0,0,0,7,0,12,98,117,105,108,100,95,105,110,116,51,50,3,0,0,0,0,0,0,0,10,0,0,0,0,0,0,0,0 })));
                        }
                    }
                    // Returns None for non-matching calls so the caller receives no value from
                    // this builder.
                    return null;
                }
            }

            /// <summary>
            /// This is the fourth builder, structured identically to the others and differing in
            /// its qualifying type and byte tables.
            /// </summary>
            internal sealed class CustomCallBuilder4 : Builders.ICustomCallBuilder
            {
                FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> irValueOption, MethodInfo methodInfo, FSharpList<Constructs.IRValue> irValueList)
                {
                    // Applies the same no-receiver, single-argument requirement; two or more
                    // arguments leave the second tail non-null.
                    if (irValueOption == null && irValueList.TailOrNull != null && irValueList.TailOrNull.TailOrNull == null)
                    {
                        var value = irValueList.Head;
                        var valueIrType = value.Type;
                        if (Constructs.IRType.TryFloatingPoint(valueIrType) != null)
                        {
                            // The Single kind takes this branch, so only a single-precision
                            // argument is deserialized with System.Single.
                            if (Constructs.IRType.FloatingPointKind(valueIrType) == Constructs.FloatingPointKind.Single)
                                return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewIRExpressionValue(new Builders.IRInstructionBuilder(), context, FSharpExpr.Deserialize40(typeof(CustomCallBuilder4), new Type[]{ typeof(LibDevice), typeof(System.Single), typeof(System.Tuple<,>), typeof(System.String), typeof(System.Tuple<,,,,>), typeof(System.Int32) }, new Type[] { }, new[] { Constructs.IRValue.Splice(value.IRExpression) }, new byte[] { 1,0,0,0,8,0,7,0,105,0,110,0,116,0,51,0,50,1,0,0,0,3,0,0,0,4,0,0,0,7,0,12,98,117,105,108,100,95,105,110,116,51,50,4,0,0,0,0,0,0,0,10,0,0,0,0,0,0,0,0 })));
                            // Any other floating-point kind reaches this branch with System.Double
                            // in the referenced-type list.
                            return FSharpOption<Constructs.IRValue>.Some(Constructs.IRValue.NewIRExpressionValue(new Builders.IRInstructionBuilder(), context, FSharpExpr.Deserialize40(typeof(CustomCallBuilder4), new Type[]{ typeof(LibDevice), typeof(System.Double), typeof(System.Tuple<,>), typeof(System.String), typeof(System.Tuple<,,,,>), typeof(System.Int32) }, new Type[] { }, new[] { Constructs.IRValue.Splice(value.IRExpression) }, new byte[] { 1,0,0,0,8,0,7,0,105,0,110,0,116,0,51,0,50,0,0,0,0,3,0,0,0,4,0,0,0,7,0,12,98,117,105,108,100,95,105,110,116,51,50,4,0,0,0,0,0,0,0,10,0,0,0,0,0,0,0,0 })));
                        }
                    }
                    // The final fallback returns None when the argument count, the receiver or the
                    // argument type does not match.
                    return null;
                }
            }
        }
    }
}
