/*
 * Adapts tupled F# function calls onto the shared operator functions held as static members of
 * ExpressionBuilders, by packing the arguments into a pair of F# lists: one list of Type values
 * and one list of object values. Most classes hand their two lists on unchanged to one fixed
 * operator. TypeExpressionListDispatcher and TypeObjectDispatcher build the lists from separate
 * arguments. DoubleOrFallbackExpression, ExpressionFallbackDispatcher and PrimitiveTypeSwitch
 * first compare a Type against fixed numeric types to choose which operator gets the call. Each
 * adapter holds no state, so instances can be shared and invoked in any order.
 */
namespace Licensing
{
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using System;
    using System.Linq.Expressions;

    internal static partial class ExpressionBuilders
    {
        internal partial class ListPairForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            /// <summary>
            /// F# calls this override when the function value is applied to its tupled argument; a
            /// null tuple fails at the first Item access.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                // A new tuple is built around the same two list references; F# lists are
                // immutable, so the target cannot change what the caller holds.
                return ExpressionBuilders.ListOperator12.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        /// <summary>
        /// Serializable lets the runtime's serializers handle this function object, as when it is
        /// stored inside a graph that gets serialized.
        /// </summary>
        [Serializable]
        internal class TypeExpressionListDispatcher : FSharpFunc<Tuple<Type, Type, object, Expression>, object>
        {
            /// <summary>
            /// Has no fields, so the constructor has nothing to set up.
            /// </summary>
            internal TypeExpressionListDispatcher()
            {
            }

            /// <summary>
            /// Turns four separate arguments into the two-list form. For example (int, string, 5,
            /// e) becomes types [int; string] and values [5; e].
            /// </summary>
            public override object Invoke(Tuple<Type, Type, object, Expression> tupledArg)
            {
                Type exprType = tupledArg.Item1;
                Type type = tupledArg.Item2;
                object value = tupledArg.Item3;
                Expression expression = tupledArg.Item4;
                // Cons puts each item at the head, so the lists keep argument order: types are
                // [exprType; type] and values are [value; expression]. Position in each list is
                // what pairs a type with a value.
                return ExpressionBuilders.ListOperator11.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(exprType, FSharpList<Type>.Cons(type, FSharpList<Type>.Empty)), FSharpList<object>.Cons(value, FSharpList<object>.Cons(expression, FSharpList<object>.Empty))));
            }
        }

        [Serializable]
        internal class ListPairRouter : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairRouter()
            {
            }

            /// <summary>
            /// List lengths are not checked here; whatever the caller built, including empty lists,
            /// reaches ListOperator14 as is.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator14.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class TypeObjectDispatcher : FSharpFunc<Tuple<Type, object>, object>
        {
            internal TypeObjectDispatcher()
            {
            }

            /// <summary>
            /// Wraps a single type and a single value as one-element lists, so the target operator
            /// sees the same list shape it gets from the list-based callers.
            /// </summary>
            public override object Invoke(Tuple<Type, object> tupledArg)
            {
                Type type = tupledArg.Item1;
                object value = tupledArg.Item2;
                // For example (typeof(int), 7) becomes types [int] and values [7].
                return ExpressionBuilders.ListOperator13.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(type, FSharpList<Type>.Empty), FSharpList<object>.Cons(value, FSharpList<object>.Empty)));
            }
        }

        [Serializable]
        internal class ListPairCallAdapter : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairCallAdapter()
            {
            }

            /// <summary>
            /// Only forwards to ListOperator16; any checks on the lists belong to that operator.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator16.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairFirstHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairFirstHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is. Exceptions thrown by ListOperator17 reach the caller,
            /// because nothing here catches them.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator17.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairSecondHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairSecondHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator18, with no check or change to either list.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator18.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairThirdHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairThirdHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator19; an empty list on either side goes through
            /// unchanged.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator19.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairFourthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairFourthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator20, keeping the order of elements in each
            /// list.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator20.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class DoubleOrFallbackExpression : FSharpFunc<Tuple<Type, Type, object, Expression>, object>
        {
            internal DoubleOrFallbackExpression()
            {
            }

            /// <summary>
            /// Picks between two paths by the first Type argument. Only an exact match with double
            /// takes the list operator; every other type goes to ApplyNumericOperator.
            /// </summary>
            public override object Invoke(Tuple<Type, Type, object, Expression> tupledArg)
            {
                Type exprType = tupledArg.Item1;
                Type type = tupledArg.Item2;
                object value = tupledArg.Item3;
                Expression expression = tupledArg.Item4;
                // F# generic equality on Type compares the runtime type objects, so
                // Nullable<double> or any other type does not count as double here.
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(exprType, typeof(double)))
                {
                    // exprType is left out of the type list because the double branch already
                    // fixes it. For (double, t, v, e) the operator gets types [t] and values [v;
                    // e].
                    return ExpressionBuilders.ListOperator15.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(type, FSharpList<Type>.Empty), FSharpList<object>.Cons(value, FSharpList<object>.Cons(expression, FSharpList<object>.Empty))));
                }
                // Argument order changes here: the second Type moves to fourth place, after value
                // and expression, and the last parameter is given null.
                return ExpressionBuilders.ApplyNumericOperator(exprType, value, expression, type, null);
            }
        }

        [Serializable]
        internal class ListPairFifthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairFifthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator22.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator22.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairSixthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairSixthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator24.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator24.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairSeventhHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairSeventhHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator26.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator26.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairEighthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairEighthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator28.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator28.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairNinthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairNinthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator30.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator30.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class PrimitiveTypeSwitch : FSharpFunc<Tuple<Type, object>, object>
        {
            internal PrimitiveTypeSwitch()
            {
            }

            /// <summary>
            /// Sends the value to one of five operators, picked by exprType. Because that type is
            /// carried by which operator is called, each branch passes an empty type list and a
            /// one-element value list.
            /// </summary>
            public override object Invoke(Tuple<Type, object> tupledArg)
            {
                Type exprType = tupledArg.Item1;
                object value = tupledArg.Item2;
                // Checks run in order double, float, decimal, int, long. Each needs an exact type
                // match, so byte, short, uint and similar types find no branch.
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(exprType, typeof(double)))
                {
                    // For (typeof(double), 2.5) ListOperator21 gets types [] and values [2.5].
                    return ExpressionBuilders.ListOperator21.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Empty, FSharpList<object>.Cons(value, FSharpList<object>.Empty)));
                }
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(exprType, typeof(float)))
                {
                    return ExpressionBuilders.ListOperator23.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Empty, FSharpList<object>.Cons(value, FSharpList<object>.Empty)));
                }
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(exprType, typeof(decimal)))
                {
                    return ExpressionBuilders.ListOperator25.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Empty, FSharpList<object>.Cons(value, FSharpList<object>.Empty)));
                }
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(exprType, typeof(int)))
                {
                    return ExpressionBuilders.ListOperator27.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Empty, FSharpList<object>.Cons(value, FSharpList<object>.Empty)));
                }
                // The test is negated so that every type other than long throws before the long
                // call is reached.
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(exprType, typeof(long)))
                {
                    // Any type outside the five checked ones ends here with a plain Exception,
                    // whose message comes from StringPool.
                    throw new Exception(StringPool.ReadString(124096));
                }
                // Only long gets this far, because every other type has already returned or
                // thrown.
                return ExpressionBuilders.ListOperator29.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Empty, FSharpList<object>.Cons(value, FSharpList<object>.Empty)));
            }
        }

        [Serializable]
        internal class ListPairTenthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairTenthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator32.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator32.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairEleventhHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairEleventhHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ListOperator34.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ListOperator34.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairTwelfthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairTwelfthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to SingleOperandOperator. How many values that operator
            /// reads is decided there, not here.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.SingleOperandOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairThirteenthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairThirteenthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ByteOperator.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ByteOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairFourteenthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairFourteenthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to ShortOperator.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.ShortOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ExpressionFallbackDispatcher : FSharpFunc<Tuple<Type, Type, object, Expression>, object>
        {
            internal ExpressionFallbackDispatcher()
            {
            }

            /// <summary>
            /// Works the same way as DoubleOrFallbackExpression but targets a different pair of
            /// functions: ListOperator31 for double, InvokeOperatorByType for everything else.
            /// </summary>
            public override object Invoke(Tuple<Type, Type, object, Expression> tupledArg)
            {
                Type exprType = tupledArg.Item1;
                Type type = tupledArg.Item2;
                object value = tupledArg.Item3;
                Expression expression = tupledArg.Item4;
                // Only an exact double type takes the list path. For (double, t, v, e) that path
                // gets types [t] and values [v; e].
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(exprType, typeof(double)))
                {
                    return ExpressionBuilders.ListOperator31.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(type, FSharpList<Type>.Empty), FSharpList<object>.Cons(value, FSharpList<object>.Cons(expression, FSharpList<object>.Empty))));
                }
                // Like the fallback above, the second Type moves to the fourth argument and the
                // last argument is null.
                return ExpressionBuilders.InvokeOperatorByType(exprType, value, expression, type, null);
            }
        }

        [Serializable]
        internal class ListPairFifteenthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairFifteenthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to CharOperator.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.CharOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairSixteenthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairSixteenthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to UIntOperator.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.UIntOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairSeventeenthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairSeventeenthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to UShortOperator.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.UShortOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairEighteenthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairEighteenthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to DoubleOperator.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.DoubleOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal class ListPairNineteenthHandler : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object>
        {
            internal ListPairNineteenthHandler()
            {
            }

            /// <summary>
            /// Forwards the pair as is to GenericOperator, which UnusedTypedFunction below also
            /// calls.
            /// </summary>
            public override object Invoke(Tuple<FSharpList<Type>, FSharpList<object>> tupledArg)
            {
                FSharpList<Type> exprTypes = tupledArg.Item1;
                FSharpList<object> values = tupledArg.Item2;
                return ExpressionBuilders.GenericOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(exprTypes, values));
            }
        }

        [Serializable]
        internal partial class UnusedTypedFunction : FSharpFunc<Tuple<Type, object>, object>
        {
            /// <summary>
            /// Has no state, so one instance can serve any number of calls.
            /// </summary>
            internal UnusedTypedFunction()
            {
            }

            /// <summary>
            /// Adapts a (type, value) pair to the list form that GenericOperator takes.
            /// </summary>
            public override object Invoke(Tuple<Type, object> tupledArg)
            {
                // Builds both lists inline with no locals. For (typeof(int), 3) GenericOperator
                // gets types [int] and values [3]; a null tuple throws when Item1 is read.
                return ExpressionBuilders.GenericOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(tupledArg.Item1, FSharpList<Type>.Empty), FSharpList<object>.Cons(tupledArg.Item2, FSharpList<object>.Empty)));
            }
        }
    }
}
