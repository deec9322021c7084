/*
 * Provides small serializable F# function objects that each turn a tuple of types and quotation
 * expressions into one quotation expression by calling one of the ListCombinator fields on
 * ExpressionBuilders. The forwarder classes pass their input pair of type list and argument list
 * through unchanged, so the caller decides both lists. The delegate builders first make a delegate
 * quotation from a variable and a body, run it through CallGenericMethodExpression, and pass that
 * result as the second argument after the input expression. The coerce builders instead wrap their
 * first expression in a Coerce node to ResultType closed over t before forwarding. Each Invoke
 * reads only its tuple and static members of ExpressionBuilders.
 */
namespace Licensing
{
	using Microsoft.FSharp.Core;
	using Microsoft.FSharp.Collections;
	using Microsoft.FSharp.Quotations;
	using System;
	
	internal static partial class ExpressionBuilders
	{
		internal partial class ListCallForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
		{
			/// <summary>
			/// Copies Item1 and Item2 into a fresh tuple for ListCombinatorD, so that combinator
			/// gets the same type list and argument list, in the same order and count. Nothing is
			/// checked here, and an empty list is passed on as it is.
			/// </summary>
			public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
			{
				FSharpList<Type> unitVarArgs = tupledArg.Item1;
				FSharpList<FSharpExpr> args = tupledArg.Item2;
				return ExpressionBuilders.ListCombinatorD.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(unitVarArgs, args));
			}
		}
		/// <summary>
		/// Tuple order is (element type, input expression, parameter variable, body), and the
		/// delegate built from it always returns bool.
		/// </summary>
		[Serializable]
		internal class DelegateApplyBuilder : FSharpFunc<Tuple<Type, FSharpExpr, FSharpVar, FSharpExpr>, FSharpExpr>
		{
			/// <summary>
			/// Internal, so only code in this assembly can create instances.
			/// </summary>
			internal DelegateApplyBuilder()
			{
			}

			public override FSharpExpr Invoke(Tuple<Type, FSharpExpr, FSharpVar, FSharpExpr> tupledArg)
			{
				Type t = tupledArg.Item1;
				FSharpExpr input = tupledArg.Item2;
				FSharpVar predExpr = tupledArg.Item3;
				FSharpExpr predLamBody = tupledArg.Item4;
				// MakeGenericType throws if FuncType is not an open generic definition that takes
				// exactly two type arguments. For example, t = typeof(int) gives FuncType closed
				// over int and bool, with predExpr as its only parameter.
				FSharpExpr lam = FSharpExpr.NewDelegate(ExpressionBuilders.FuncType.MakeGenericType(new Type[]
				{
					t,
					typeof(bool)
				}), ListModule.OfArray<FSharpVar>(new FSharpVar[]
				{
					predExpr
				}), predLamBody);
				// The combinator receives the result of CallGenericMethodExpression, not the raw
				// delegate quotation.
				FSharpExpr lamExpr = ExpressionBuilders.CallGenericMethodExpression(lam);
				// The type list holds only t, while the argument list holds input first and the
				// wrapped delegate second. ListCombinatorC therefore sees one type argument and
				// two expression arguments in that fixed order.
				return ExpressionBuilders.ListCombinatorC.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(ListModule.OfArray<Type>(new Type[]
				{
					t
				}), ListModule.OfArray<FSharpExpr>(new FSharpExpr[]
				{
					input,
					lamExpr
				})));
			}
		}
		/// <summary>
		/// The same pass-through as ListCallForwarder, but the target is ListCombinatorF.
		/// </summary>
		[Serializable]
		internal class SequenceCallForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
		{
			internal SequenceCallForwarder()
			{
			}

			public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
			{
				FSharpList<Type> unitVarArgs = tupledArg.Item1;
				FSharpList<FSharpExpr> args = tupledArg.Item2;
				return ExpressionBuilders.ListCombinatorF.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(unitVarArgs, args));
			}
		}
		/// <summary>
		/// Works like DelegateApplyBuilder, except the delegate's return type is a second
		/// caller-supplied type t2 instead of bool, and both types go into the type list.
		/// </summary>
		[Serializable]
		internal class TwoTypeDelegateBuilder : FSharpFunc<Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr>, FSharpExpr>
		{
			internal TwoTypeDelegateBuilder()
			{
			}

			public override FSharpExpr Invoke(Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr> tupledArg)
			{
				Type t = tupledArg.Item1;
				Type t2 = tupledArg.Item2;
				FSharpExpr input = tupledArg.Item3;
				FSharpVar predExpr = tupledArg.Item4;
				FSharpExpr predLamBody = tupledArg.Item5;
				// For example, t = typeof(string) and t2 = typeof(int) give FuncType closed over
				// string and int, so predLamBody is the body of a string-to-int delegate.
				FSharpExpr lam = FSharpExpr.NewDelegate(ExpressionBuilders.FuncType.MakeGenericType(new Type[]
				{
					t,
					t2
				}), ListModule.OfArray<FSharpVar>(new FSharpVar[]
				{
					predExpr
				}), predLamBody);
				FSharpExpr lamExpr = ExpressionBuilders.CallGenericMethodExpression(lam);
				// ListCombinatorE receives the types [t; t2] and the arguments [input; lamExpr],
				// so the type order matches the delegate's parameter-then-return order.
				return ExpressionBuilders.ListCombinatorE.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(ListModule.OfArray<Type>(new Type[]
				{
					t,
					t2
				}), ListModule.OfArray<FSharpExpr>(new FSharpExpr[]
				{
					input,
					lamExpr
				})));
			}
		}
		/// <summary>
		/// Pass-through to ListCombinatorH.
		/// </summary>
		[Serializable]
		internal class NodeCallForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
		{
			internal NodeCallForwarder()
			{
			}

			public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
			{
				FSharpList<Type> unitVarArgs = tupledArg.Item1;
				FSharpList<FSharpExpr> args = tupledArg.Item2;
				return ExpressionBuilders.ListCombinatorH.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(unitVarArgs, args));
			}
		}
		/// <summary>
		/// Takes (t, expression) and builds a single-argument call for ListCombinatorG whose only
		/// argument is the coerced expression.
		/// </summary>
		[Serializable]
		internal class CoerceToGenericBuilder : FSharpFunc<Tuple<Type, FSharpExpr>, FSharpExpr>
		{
			internal CoerceToGenericBuilder()
			{
			}

			public override FSharpExpr Invoke(Tuple<Type, FSharpExpr> tupledArg)
			{
				Type t = tupledArg.Item1;
				FSharpExpr i1 = tupledArg.Item2;
				// ResultType must be a generic definition with one type parameter. For example, t
				// = typeof(int) coerces i1 to ResultType closed over int, and MakeGenericType
				// throws if the arity does not match.
				FSharpExpr arg = FSharpExpr.Coerce(i1, ExpressionBuilders.ResultType.MakeGenericType(new Type[]
				{
					t
				}));
				return ExpressionBuilders.ListCombinatorG.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(ListModule.OfArray<Type>(new Type[]
				{
					t
				}), ListModule.OfArray<FSharpExpr>(new FSharpExpr[]
				{
					arg
				})));
			}
		}
		/// <summary>
		/// Pass-through to ListCombinatorJ.
		/// </summary>
		[Serializable]
		internal class CallChainForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
		{
			internal CallChainForwarder()
			{
			}

			public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
			{
				FSharpList<Type> unitVarArgs = tupledArg.Item1;
				FSharpList<FSharpExpr> args = tupledArg.Item2;
				return ExpressionBuilders.ListCombinatorJ.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(unitVarArgs, args));
			}
		}
		/// <summary>
		/// Only the first expression is coerced; the second goes through as it was given.
		/// </summary>
		[Serializable]
		internal class CoerceWithSecondArgBuilder : FSharpFunc<Tuple<Type, FSharpExpr, FSharpExpr>, FSharpExpr>
		{
			internal CoerceWithSecondArgBuilder()
			{
			}

			public override FSharpExpr Invoke(Tuple<Type, FSharpExpr, FSharpExpr> tupledArg)
			{
				Type t = tupledArg.Item1;
				FSharpExpr i1 = tupledArg.Item2;
				FSharpExpr i2 = tupledArg.Item3;
				FSharpExpr arg = FSharpExpr.Coerce(i1, ExpressionBuilders.ResultType.MakeGenericType(new Type[]
				{
					t
				}));
				// ListCombinatorI receives the types [t] and the arguments [coerced i1; i2], so
				// the coerced value always comes first.
				return ExpressionBuilders.ListCombinatorI.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(ListModule.OfArray<Type>(new Type[]
				{
					t
				}), ListModule.OfArray<FSharpExpr>(new FSharpExpr[]
				{
					arg,
					i2
				})));
			}
		}
		/// <summary>
		/// Pass-through to ListCombinatorL.
		/// </summary>
		[Serializable]
		internal class ValueCallForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
		{
			internal ValueCallForwarder()
			{
			}

			public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
			{
				FSharpList<Type> unitVarArgs = tupledArg.Item1;
				FSharpList<FSharpExpr> args = tupledArg.Item2;
				return ExpressionBuilders.ListCombinatorL.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(unitVarArgs, args));
			}
		}
		/// <summary>
		/// Its body matches TwoTypeDelegateBuilder line for line and differs only in calling
		/// ListCombinatorK. A change to how the delegate is built has to be made in every such
		/// copy.
		/// </summary>
		[Serializable]
		internal class TypedDelegateLambdaBuilder : FSharpFunc<Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr>, FSharpExpr>
		{
			internal TypedDelegateLambdaBuilder()
			{
			}

			public override FSharpExpr Invoke(Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr> tupledArg)
			{
				Type t = tupledArg.Item1;
				Type t2 = tupledArg.Item2;
				FSharpExpr input = tupledArg.Item3;
				FSharpVar predExpr = tupledArg.Item4;
				FSharpExpr predLamBody = tupledArg.Item5;
				FSharpExpr lam = FSharpExpr.NewDelegate(ExpressionBuilders.FuncType.MakeGenericType(new Type[]
				{
					t,
					t2
				}), ListModule.OfArray<FSharpVar>(new FSharpVar[]
				{
					predExpr
				}), predLamBody);
				FSharpExpr lamExpr = ExpressionBuilders.CallGenericMethodExpression(lam);
				// The types [t; t2] and the arguments [input; lamExpr] go to ListCombinatorK in
				// the same order as in the other two-type builders.
				return ExpressionBuilders.ListCombinatorK.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(ListModule.OfArray<Type>(new Type[]
				{
					t,
					t2
				}), ListModule.OfArray<FSharpExpr>(new FSharpExpr[]
				{
					input,
					lamExpr
				})));
			}
		}
		/// <summary>
		/// Pass-through to ListCombinatorN.
		/// </summary>
		[Serializable]
		internal class ArrayCallForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
		{
			internal ArrayCallForwarder()
			{
			}

			public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
			{
				FSharpList<Type> unitVarArgs = tupledArg.Item1;
				FSharpList<FSharpExpr> args = tupledArg.Item2;
				return ExpressionBuilders.ListCombinatorN.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(unitVarArgs, args));
			}
		}
		/// <summary>
		/// A two-type delegate builder whose result comes from ListCombinatorM.
		/// </summary>
		[Serializable]
		internal class PairDelegateApplyBuilder : FSharpFunc<Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr>, FSharpExpr>
		{
			internal PairDelegateApplyBuilder()
			{
			}

			public override FSharpExpr Invoke(Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr> tupledArg)
			{
				Type t = tupledArg.Item1;
				Type t2 = tupledArg.Item2;
				FSharpExpr input = tupledArg.Item3;
				FSharpVar predExpr = tupledArg.Item4;
				FSharpExpr predLamBody = tupledArg.Item5;
				FSharpExpr lam = FSharpExpr.NewDelegate(ExpressionBuilders.FuncType.MakeGenericType(new Type[]
				{
					t,
					t2
				}), ListModule.OfArray<FSharpVar>(new FSharpVar[]
				{
					predExpr
				}), predLamBody);
				FSharpExpr lamExpr = ExpressionBuilders.CallGenericMethodExpression(lam);
				// The input expression comes first and the wrapped delegate second, with the two
				// types in the same order as the FuncType arguments.
				return ExpressionBuilders.ListCombinatorM.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(ListModule.OfArray<Type>(new Type[]
				{
					t,
					t2
				}), ListModule.OfArray<FSharpExpr>(new FSharpExpr[]
				{
					input,
					lamExpr
				})));
			}
		}
		/// <summary>
		/// Pass-through to ListCombinatorP.
		/// </summary>
		[Serializable]
		internal class CollectionCallForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
		{
			internal CollectionCallForwarder()
			{
			}

			public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
			{
				FSharpList<Type> unitVarArgs = tupledArg.Item1;
				FSharpList<FSharpExpr> args = tupledArg.Item2;
				return ExpressionBuilders.ListCombinatorP.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(unitVarArgs, args));
			}
		}
		/// <summary>
		/// A two-type delegate builder whose result comes from ListCombinatorO; the tuple order is
		/// (t, t2, input, variable, body).
		/// </summary>
		[Serializable]
		internal class PairLambdaInvokeBuilder : FSharpFunc<Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr>, FSharpExpr>
		{
			internal PairLambdaInvokeBuilder()
			{
			}

			public override FSharpExpr Invoke(Tuple<Type, Type, FSharpExpr, FSharpVar, FSharpExpr> tupledArg)
			{
				Type t = tupledArg.Item1;
				Type t2 = tupledArg.Item2;
				FSharpExpr input = tupledArg.Item3;
				FSharpVar predExpr = tupledArg.Item4;
				FSharpExpr predLamBody = tupledArg.Item5;
				FSharpExpr lam = FSharpExpr.NewDelegate(ExpressionBuilders.FuncType.MakeGenericType(new Type[]
				{
					t,
					t2
				}), ListModule.OfArray<FSharpVar>(new FSharpVar[]
				{
					predExpr
				}), predLamBody);
				FSharpExpr lamExpr = ExpressionBuilders.CallGenericMethodExpression(lam);
				return ExpressionBuilders.ListCombinatorO.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(ListModule.OfArray<Type>(new Type[]
				{
					t,
					t2
				}), ListModule.OfArray<FSharpExpr>(new FSharpExpr[]
				{
					input,
					lamExpr
				})));
			}
		}
		/// <summary>
		/// Pass-through to ListCombinatorR, the last of the forwarders here.
		/// </summary>
		[Serializable]
		internal class PropertyCallForwarder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
		{
			internal PropertyCallForwarder()
			{
			}

			public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
			{
				FSharpList<Type> unitVarArgs = tupledArg.Item1;
				FSharpList<FSharpExpr> args = tupledArg.Item2;
				return ExpressionBuilders.ListCombinatorR.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(unitVarArgs, args));
			}
		}
		[Serializable]
		internal partial class LambdaPlaceholder : FSharpFunc<Tuple<Type, FSharpExpr, FSharpVar, FSharpExpr>, FSharpExpr>
		{
			/// <summary>
			/// Internal constructor with an empty body.
			/// </summary>
			internal LambdaPlaceholder()
			{
			}

			/// <summary>
			/// Builds a predicate delegate over one element type and applies ListCombinatorQ to
			/// the input and the wrapped predicate, as DelegateApplyBuilder does for
			/// ListCombinatorC.
			/// </summary>
			public override FSharpExpr Invoke(Tuple<Type, FSharpExpr, FSharpVar, FSharpExpr> tupledArg)
			{
				Type t = tupledArg.Item1;
				// Item3 is the delegate's single parameter and Item4 is its body, following the
				// same tuple order as DelegateApplyBuilder: (type, input, variable, body).
				FSharpExpr lam = FSharpExpr.NewDelegate(ExpressionBuilders.FuncType.MakeGenericType(new Type[] { t, typeof(bool) }), ListModule.OfArray<FSharpVar>(new FSharpVar[] { tupledArg.Item3 }), tupledArg.Item4);
				FSharpExpr lamExpr = ExpressionBuilders.CallGenericMethodExpression(lam);
				// Item2, the input expression, goes ahead of the wrapped predicate, and t is the
				// only type argument passed to ListCombinatorQ.
				return ExpressionBuilders.ListCombinatorQ.Invoke(new Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>(ListModule.OfArray<Type>(new Type[] { t }), ListModule.OfArray<FSharpExpr>(new FSharpExpr[] { tupledArg.Item2, lamExpr })));
			}
		}
	}
}
