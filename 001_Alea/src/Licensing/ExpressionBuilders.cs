/*
 * Exposes a set of operator functions, plus three Type values, as F# values, and routes a numeric
 * operation to one of them by type. Every property only forwards to a static member of
 * OperatorImplementations. The functions come in four call shapes, all returning object: a (Type,
 * object) pair, a pair of F# lists of types and objects, a (Type, object, Expression) triple and a
 * (Type, Type, object, Expression) quadruple. ApplyNumericOperator is the one member with its own
 * logic. It tests the numeric type against Single, Decimal, Int32 and Int64 in turn, packs the
 * target type, operand and expression into the list shape, and invokes the matching operator; any
 * other type raises an exception.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Licensing;
using Microsoft.FSharp.Core;
namespace Licensing
{
    internal static partial class ExpressionBuilders
    {
        /// <summary>
        /// The CompilationMapping attribute with SourceConstructFlags.Value marks this property,
        /// and each one like it below, as an F# module-level value, so F# code and FSharp.Core
        /// reflection treat it as a value binding rather than an ordinary property. Removing the
        /// attribute changes how F# callers and reflection see the member, even though C# callers
        /// are unaffected.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::System.Type ValueType
        {
            // The getter keeps no copy. Each read returns whatever OperatorImplementations exposes
            // at that moment, so this class never holds a stale value of its own.
            get
            {
                return global::OperatorImplementations.c686cd007b0fda59c59d1015522883563;
            }
        }
        /// <summary>
        /// A second Type value taken from OperatorImplementations on each read. It is a Type, not a
        /// function, so unlike most members here nothing is invoked through it.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::System.Type ResultType
        {
            get
            {
                return global::OperatorImplementations.cd27ee81ffe2c5875b0b333f7d3bb8c6f;
            }
        }
        /// <summary>
        /// A third Type value, read fresh from OperatorImplementations on every access like
        /// ValueType and ResultType.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::System.Type OperandType
        {
            get
            {
                return global::OperatorImplementations.cd40cabe3ddd5211a66e7c8f21b948a95;
            }
        }
        /// <summary>
        /// An F# function taking one (Type, object) tuple and returning object. FSharpFunc.Invoke
        /// accepts a single argument, so the type and the value must be packed into one Tuple
        /// before the call.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, object>, object> UnaryObjectOperator
        {
            get
            {
                // Callers get the shared function object itself, not a wrapper, so two reads
                // return whatever the same OperatorImplementations member holds.
                return global::OperatorImplementations.cfb0ae37294cc8876279dc2e3ade7a69f;
            }
        }
        /// <summary>
        /// An F# function over a pair of FSharpLists, one of Type and one of object, returning
        /// object. The two lists are separate, so the number of types and the number of objects
        /// need not match. ApplyNumericOperator, for example, passes one type and two objects.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator01
        {
            get
            {
                return global::OperatorImplementations.c82d7b6ef1058d833a5ab0f67c26f8799;
            }
        }
        /// <summary>
        /// Same list shape as ListOperator01: a tuple of an FSharpList of Type and an FSharpList of
        /// object, invoked once and returning a boxed result.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator02
        {
            get
            {
                return global::OperatorImplementations.cd7289257d61efcb945a320cc13976543;
            }
        }
        /// <summary>
        /// Another (Type, object) to object function, matching UnaryObjectOperator in shape.
        /// Callers build one Tuple&lt;Type, object&gt; to invoke it.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, object>, object> UnaryObjectOperator02
        {
            get
            {
                return global::OperatorImplementations.c3f2fb814e3a481aacf0af5271c47c5b6;
            }
        }
        /// <summary>
        /// List-shaped operator. Callers build both FSharpLists, commonly with Cons onto Empty as
        /// ApplyNumericOperator does, and wrap them in a single Tuple for Invoke.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator03
        {
            get
            {
                return global::OperatorImplementations.cf6d5f598f04868f345a7b67238b80359;
            }
        }
        /// <summary>
        /// List-shaped operator with the same signature as the other ListOperator values, so any of
        /// them can be swapped at a call site without changing how arguments are packed.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator04
        {
            get
            {
                return global::OperatorImplementations.c60a35f2434c76d7dc8c8021a74e90366;
            }
        }
        /// <summary>
        /// Takes a (Type, object, Expression) triple. Here the Expression is a typed slot of its
        /// own, unlike the list-shaped operators, where ApplyNumericOperator has to box the
        /// expression into the object list next to the operand.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, object, global::System.Linq.Expressions.Expression>, object> ExpressionOperator01
        {
            get
            {
                return global::OperatorImplementations.c42c55a1bb5826c7050c965ee9aaf9420;
            }
        }
        /// <summary>
        /// List-shaped operator. Its result comes back as object, so the caller must cast or unbox
        /// it to whatever type it expects.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator05
        {
            get
            {
                return global::OperatorImplementations.c9b92b5e3bc82aa243206eec49e9fb412;
            }
        }
        /// <summary>
        /// List-shaped operator, read from OperatorImplementations on each access like every
        /// function-valued property here.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator06
        {
            get
            {
                return global::OperatorImplementations.cbfbbf193f4d2bf584cf2e0d858fb233b;
            }
        }
        /// <summary>
        /// Takes a (Type, Type, object, Expression) quadruple: two types ahead of the value and the
        /// expression. The two Type slots are positional, so swapping them at a call site still
        /// compiles and gives no type error.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, object, global::System.Linq.Expressions.Expression>, object> ExpressionOperator02
        {
            get
            {
                return global::OperatorImplementations.c2cda2accf590125e7451b760eeac9960;
            }
        }
        /// <summary>
        /// List-shaped operator taking the pair of FSharpLists and returning object.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator07
        {
            get
            {
                return global::OperatorImplementations.c4c4449b11819e05af8803f6c9b691bad;
            }
        }
        /// <summary>
        /// List-shaped operator. Because FSharpList is immutable, callers can build the argument
        /// lists once and reuse them across calls.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator08
        {
            get
            {
                return global::OperatorImplementations.c9d74b6fea67f09f0569a00cd58d16edc;
            }
        }
        /// <summary>
        /// A further (Type, object) to object function with the same packing rule as
        /// UnaryObjectOperator: one Tuple argument per call.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, object>, object> UnaryObjectOperator03
        {
            get
            {
                return global::OperatorImplementations.cbbbf2f1142b8a2680a250181aaca18d0;
            }
        }
        /// <summary>
        /// List-shaped operator with the shared (FSharpList&lt;Type&gt;, FSharpList&lt;object&gt;)
        /// to object signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator09
        {
            get
            {
                return global::OperatorImplementations.c6549402e154352e86e3c66b7ea81abb2;
            }
        }
        /// <summary>
        /// List-shaped operator. An empty list is built with FSharpList.Empty; what the function
        /// does with empty input is not shown here.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator10
        {
            get
            {
                return global::OperatorImplementations.ca6a87c1ba005329351b6ac77abf6c3ee;
            }
        }
        /// <summary>
        /// Quadruple-shaped operator with the same signature as ExpressionOperator02: two types, a
        /// value, then an Expression.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, object, global::System.Linq.Expressions.Expression>, object> ExpressionOperator03
        {
            get
            {
                return global::OperatorImplementations.cad63ae4331abefc8a5b6885922957598;
            }
        }
        /// <summary>
        /// List-shaped operator forwarding to its own OperatorImplementations member.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator11
        {
            get
            {
                return global::OperatorImplementations.cee3637b6de2c0e77452c520284d9c173;
            }
        }
        /// <summary>
        /// List-shaped operator. Like the others, it is a first-class FSharpFunc value, so it can
        /// be stored or passed along before Invoke is called.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator12
        {
            get
            {
                return global::OperatorImplementations.c83de9824bf843b8cf01394c07b3b4caf;
            }
        }
        /// <summary>
        /// (Type, object) to object function, the fourth of this shape in the class.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, object>, object> UnaryObjectOperator04
        {
            get
            {
                return global::OperatorImplementations.c840d77f2adaf1bc981275e1f46041b5b;
            }
        }
        /// <summary>
        /// List-shaped operator with the shared pair-of-lists signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator13
        {
            get
            {
                return global::OperatorImplementations.c7c5d2510cbaf9840a0517a1571e03183;
            }
        }
        /// <summary>
        /// List-shaped operator, reached only through this getter; no caching happens on this side.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator14
        {
            get
            {
                return global::OperatorImplementations.cc8bfff95dd19a0653808f3b75e583041;
            }
        }
        /// <summary>
        /// Quadruple-shaped operator taking (Type, Type, object, Expression) and returning object.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, object, global::System.Linq.Expressions.Expression>, object> ExpressionOperator04
        {
            get
            {
                return global::OperatorImplementations.c3a0155fab381d2414e6aedc92f94d30c;
            }
        }
        /// <summary>
        /// List-shaped operator with the common signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator15
        {
            get
            {
                return global::OperatorImplementations.c8b35621bd6d8782eb79d8fe285962587;
            }
        }
        /// <summary>
        /// List-shaped operator. Its argument and result types match the four operators that
        /// ApplyNumericOperator dispatches to.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator16
        {
            get
            {
                return global::OperatorImplementations.c7fad7fffca09880cd8066c4f6757fd8b;
            }
        }
        /// <summary>
        /// The operator ApplyNumericOperator chooses when the numeric type is System.Single. It
        /// receives the one-element type list and the two-element operand and expression list.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> FloatOperator
        {
            get
            {
                return global::OperatorImplementations.cbff51c45400a99df61c34ab23cc68df0;
            }
        }
        /// <summary>
        /// List-shaped operator, not one of the four that ApplyNumericOperator selects.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator17
        {
            get
            {
                return global::OperatorImplementations.c9fe4ddd9261a194f570d512e3c07c655;
            }
        }
        /// <summary>
        /// Chosen by ApplyNumericOperator for System.Decimal, with the same list arguments as
        /// FloatOperator.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> DecimalOperator
        {
            get
            {
                return global::OperatorImplementations.ca1e9fa60b4e9a4f6f087143b6c5a1ffa;
            }
        }
        /// <summary>
        /// List-shaped operator outside the numeric dispatch.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator18
        {
            get
            {
                return global::OperatorImplementations.cea649979845c3005a61e9e37e6ae2237;
            }
        }
        /// <summary>
        /// Chosen by ApplyNumericOperator for System.Int32.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> IntOperator
        {
            get
            {
                return global::OperatorImplementations.c53525cba0178ff47872bea5b3fe0716a;
            }
        }
        /// <summary>
        /// List-shaped operator with the shared signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator19
        {
            get
            {
                return global::OperatorImplementations.c0f8200be390c9ef23f444f720d22c161;
            }
        }
        /// <summary>
        /// Chosen by ApplyNumericOperator for System.Int64, the last type tested before the method
        /// throws.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> LongOperator
        {
            get
            {
                return global::OperatorImplementations.c1ab8f36718a38cf82bb3c94da3ab612b;
            }
        }
        /// <summary>
        /// List-shaped operator forwarding to OperatorImplementations.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator20
        {
            get
            {
                return global::OperatorImplementations.c44d2ac74a599afb83e17a62a1e9788f5;
            }
        }
        /// <summary>
        /// Picks one of FloatOperator, DecimalOperator, IntOperator or LongOperator by comparing
        /// numericType with exact runtime types, then invokes it with ([targetType], [operand;
        /// expression]) and returns its boxed result unchanged. The expression travels as an object
        /// inside the list, not as a typed Expression. The final Unit argument takes no part in the
        /// choice. Only the four listed types are accepted: Double, Int16, Byte and all others fall
        /// through to the exception.
        /// </summary>
        internal static object ApplyNumericOperator(global::System.Type numericType, object operand, global::System.Linq.Expressions.Expression expression, global::System.Type targetType, global::Microsoft.FSharp.Core.Unit unit)
        {
            // GenericEqualityIntrinsic on two Type values ends in Type equality, so only an exact
            // match counts: typeof(int) never matches Single. FSharp.Core's generic equality
            // returns false when one side is null, so a null numericType passes every test and
            // reaches the throw. Example: numericType typeof(Single) stops here; typeof(Int64)
            // fails three tests and matches the fourth.
            if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(numericType, typeof(global::System.Single)))
            {
                // Cons(targetType, Empty) makes the list [targetType], and Cons(operand,
                // Cons(expression, Empty)) makes [operand; expression], with the operand at the
                // head. All four branches build these lists identically, so a change to the
                // packing must be made in each branch to keep the operators receiving the same
                // layout.
                return global::Licensing.ExpressionBuilders.FloatOperator.Invoke(new global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>(global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Cons(targetType, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Empty), global::Microsoft.FSharp.Collections.FSharpList<object>.Cons(operand, global::Microsoft.FSharp.Collections.FSharpList<object>.Cons(expression, global::Microsoft.FSharp.Collections.FSharpList<object>.Empty))));
            }
            else
            {
                // Reached only when numericType is not Single. The branches test mutually
                // exclusive types, so reordering them changes which comparisons run but not which
                // operator is picked.
                if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(numericType, typeof(global::System.Decimal)))
                {
                    return global::Licensing.ExpressionBuilders.DecimalOperator.Invoke(new global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>(global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Cons(targetType, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Empty), global::Microsoft.FSharp.Collections.FSharpList<object>.Cons(operand, global::Microsoft.FSharp.Collections.FSharpList<object>.Cons(expression, global::Microsoft.FSharp.Collections.FSharpList<object>.Empty))));
                }
                else
                {
                    // Int32 is tested after Decimal. Because the match is exact, integer kinds
                    // other than Int32 and Int64 are not widened to fit here.
                    if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(numericType, typeof(global::System.Int32)))
                    {
                        return global::Licensing.ExpressionBuilders.IntOperator.Invoke(new global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>(global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Cons(targetType, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Empty), global::Microsoft.FSharp.Collections.FSharpList<object>.Cons(operand, global::Microsoft.FSharp.Collections.FSharpList<object>.Cons(expression, global::Microsoft.FSharp.Collections.FSharpList<object>.Empty))));
                    }
                    else
                    {
                        // Last supported case. Int64 goes to LongOperator with the same argument
                        // lists as the other three branches.
                        if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(numericType, typeof(global::System.Int64)))
                        {
                            return global::Licensing.ExpressionBuilders.LongOperator.Invoke(new global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>(global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Cons(targetType, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>.Empty), global::Microsoft.FSharp.Collections.FSharpList<object>.Cons(operand, global::Microsoft.FSharp.Collections.FSharpList<object>.Cons(expression, global::Microsoft.FSharp.Collections.FSharpList<object>.Empty))));
                        }
                        else
                        {
                            // Any other numericType, null included, ends here with a plain
                            // System.Exception whose message is fetched from StringPool by its
                            // numeric key. Nothing is invoked before the throw, so no operator
                            // sees unsupported input.
                            throw new global::System.Exception(global::Licensing.StringPool.ReadString(122474));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// (Type, object) to object function, the fifth of this shape. Callers pack both inputs
        /// into one Tuple for Invoke.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, object>, object> UnaryObjectOperator05
        {
            get
            {
                return global::OperatorImplementations.c07b68f4e5b78874f66dec998bbd5b6f0;
            }
        }
        /// <summary>
        /// List-shaped operator with the common pair-of-lists signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator21
        {
            get
            {
                return global::OperatorImplementations.c0f1b606022f0a95bbae50eb6be65d857;
            }
        }
        /// <summary>
        /// List-shaped operator returning object.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator22
        {
            get
            {
                return global::OperatorImplementations.cd86d2314ecd0968b1bdaf73c20b23bcb;
            }
        }
        /// <summary>
        /// List-shaped operator forwarding to its OperatorImplementations member on each read.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator23
        {
            get
            {
                return global::OperatorImplementations.c13e781ec54b03692cbf050ac66348941;
            }
        }
        /// <summary>
        /// List-shaped operator. Like every FSharpFunc here, it is invoked with a single Tuple
        /// argument.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator24
        {
            get
            {
                return global::OperatorImplementations.c71cef4dfe1e01ee6e353822664c2a8c6;
            }
        }
        /// <summary>
        /// List-shaped operator with the shared signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator25
        {
            get
            {
                return global::OperatorImplementations.ceb2707b86062807b94adc9b1edabd1c0;
            }
        }
        /// <summary>
        /// List-shaped operator. Its result must be cast by the caller.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator26
        {
            get
            {
                return global::OperatorImplementations.c192ef12364da196b4ec17944f964f597;
            }
        }
        /// <summary>
        /// List-shaped operator forwarding unchanged.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator27
        {
            get
            {
                return global::OperatorImplementations.c90b772005ec1b74c223b30310d74030d;
            }
        }
        /// <summary>
        /// List-shaped operator, the same shape as the numeric operators ApplyNumericOperator uses.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator28
        {
            get
            {
                return global::OperatorImplementations.c414a9bbddd032de2bdd431f2748dd7a2;
            }
        }
        /// <summary>
        /// List-shaped operator with the common signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator29
        {
            get
            {
                return global::OperatorImplementations.cd3ef433d3d1924ccefe89e312e7271d7;
            }
        }
        /// <summary>
        /// List-shaped operator returned straight from OperatorImplementations.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator30
        {
            get
            {
                return global::OperatorImplementations.c7382c5193b9b857b3c086b06c605b391;
            }
        }
        /// <summary>
        /// Quadruple-shaped operator (Type, Type, object, Expression) to object, matching
        /// ExpressionOperator02 to 04.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, global::System.Type, object, global::System.Linq.Expressions.Expression>, object> ExpressionOperator05
        {
            get
            {
                return global::OperatorImplementations.cba3632d1e5d827d5692c5543af0575a1;
            }
        }
        /// <summary>
        /// List-shaped operator with the shared signature.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator31
        {
            get
            {
                return global::OperatorImplementations.c865ca20cf9b081caa9c95ff1e7b80d2c;
            }
        }
        /// <summary>
        /// List-shaped operator forwarding to OperatorImplementations.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator32
        {
            get
            {
                return global::OperatorImplementations.caa6aa9e8ba7ae5d4f187d59b360c19ed;
            }
        }
        /// <summary>
        /// A list-shaped operator under its own name. ApplyNumericOperator does not fall back to
        /// it; unsupported types throw instead.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> DefaultOperator
        {
            get
            {
                return global::OperatorImplementations.c65f4a5cf5b7672c3d42543e4da8deeca;
            }
        }
        /// <summary>
        /// List-shaped operator, the last member of the class, reading its value from
        /// OperatorImplementations like all the others.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Collections.FSharpList<global::System.Type>, global::Microsoft.FSharp.Collections.FSharpList<object>>, object> ListOperator34
        {
            get
            {
                return global::OperatorImplementations.cc9aca722c0728b8a2384922f0239613d;
            }
        }
    }
}
