/*
 * Exposes, as read-only properties of the static ExpressionBuilders class, the operator functions
 * and quotation builders that OperatorImplementations holds, and adds a few helpers built on
 * reflection and F# quotations. Each property getter reads its OperatorImplementations member on
 * every access, and nothing is cached or changed here. InvokeOperatorByType sends a value to one
 * of the numeric operators by comparing its type against float, decimal, int and long. For
 * quotations, GetCalledMethod pulls the method out of a quotation and CreateCallBuilder wraps it
 * in a MethodCallBuilder. Each call of that builder closes the method over new type arguments
 * through MakeGenericMethodIfNeeded and emits a fresh Call quotation.
 */
namespace Licensing
{
  using System;
  using System.Linq;
  using System.Linq.Expressions;
  using System.Reflection;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Quotations;
  internal static partial class ExpressionBuilders
  {

    /// <summary>
    /// Most operators below take one call shape: a tuple of a type list and an object list,
    /// returning object. InvokeOperatorByType packs it as a single result type and the two-item
    /// list [operand; expression]. Each getter returns whatever OperatorImplementations holds at
    /// the moment it is read.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> DecimalOperator2
    {
      get
      {
        return OperatorImplementations.DecimalOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> SingleOperandOperator
    {
      get
      {
        return OperatorImplementations.SingleOperandOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> IntOperator2
    {
      get
      {
        return OperatorImplementations.IntOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> ByteOperator
    {
      get
      {
        return OperatorImplementations.ByteOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> LongOperator2
    {
      get
      {
        return OperatorImplementations.LongOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> ShortOperator
    {
      get
      {
        return OperatorImplementations.ShortOperator;
      }
    }
    /// <summary>
    /// Calls the chosen operator with the type list [resultType] and the object list [operand;
    /// expression], in that order. The checks run float, decimal, int, long, and the first exact
    /// match wins, so typeof(int?) matches none of them. For example, valueType = typeof(int) fails
    /// the float and decimal tests and reaches IntOperator2. Only these four types are handled:
    /// byte, short, double and every other type reach the exception, even though operators for some
    /// of them are exposed below.
    /// </summary>
    internal static object InvokeOperatorByType(Type valueType, object operand, Expression expression, Type resultType, Unit unit)
    {
      // F# generic equality on Type compares the two Type objects for equality, not for
      // assignability.
      bool flag = LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(valueType, typeof(float));
      if (flag)
      {
        // C# float is System.Single, and it goes to DefaultOperator rather than to DoubleOperator
        // or a float-specific operator.
        return ExpressionBuilders.DefaultOperator.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(resultType, FSharpList<Type>.Empty), FSharpList<object>.Cons(operand, FSharpList<object>.Cons(expression, FSharpList<object>.Empty))));
      }
      else
      {
        bool flag2 = LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(valueType, typeof(decimal));
        if (flag2)
        {
          return ExpressionBuilders.DecimalOperator2.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(resultType, FSharpList<Type>.Empty), FSharpList<object>.Cons(operand, FSharpList<object>.Cons(expression, FSharpList<object>.Empty))));
        }
        else
        {
          bool flag3 = LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(valueType, typeof(int));
          if (flag3)
          {
            return ExpressionBuilders.IntOperator2.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(resultType, FSharpList<Type>.Empty), FSharpList<object>.Cons(operand, FSharpList<object>.Cons(expression, FSharpList<object>.Empty))));
          }
          else
          {
            bool flag4 = LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(valueType, typeof(long));
            if (flag4)
            {
              return ExpressionBuilders.LongOperator2.Invoke(new Tuple<FSharpList<Type>, FSharpList<object>>(FSharpList<Type>.Cons(resultType, FSharpList<Type>.Empty), FSharpList<object>.Cons(operand, FSharpList<object>.Cons(expression, FSharpList<object>.Empty))));
            }
            else
            {
              // The message is read from the string pool, and callers get a plain Exception, not
              // an ArgumentException, for an unsupported value type.
              throw new Exception(StringPool.ReadString(122545));
            }
          }
        }
      }
    }
    /// <summary>
    /// Unlike the list-shaped operators, this one takes a single (Type, object) pair, so it can't
    /// stand in for them without changing the call site.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<Type, object>, object> TypedValueOperator
    {
      get
      {
        return OperatorImplementations.TypedValueOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> StringOperator
    {
      get
      {
        return OperatorImplementations.StringOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> CharOperator
    {
      get
      {
        return OperatorImplementations.CharOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> BoolOperator
    {
      get
      {
        return OperatorImplementations.BoolOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> UIntOperator
    {
      get
      {
        return OperatorImplementations.UIntOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> ULongOperator
    {
      get
      {
        return OperatorImplementations.ULongOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> UShortOperator
    {
      get
      {
        return OperatorImplementations.UShortOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> SByteOperator
    {
      get
      {
        return OperatorImplementations.SByteOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> DoubleOperator
    {
      get
      {
        return OperatorImplementations.DoubleOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> ObjectOperator
    {
      get
      {
        return OperatorImplementations.ObjectOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> GenericOperator
    {
      get
      {
        return OperatorImplementations.GenericOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<Type, object>, object> TypedObjectOperator
    {
      get
      {
        return OperatorImplementations.TypedObjectOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> ArrayOperator
    {
      get
      {
        return OperatorImplementations.ArrayOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> ListOperator
    {
      get
      {
        return OperatorImplementations.ListOperator;
      }
    }
    /// <summary>
    /// ExpressionOperator takes three items, a Type, an object and a LINQ Expression, instead of
    /// the two lists.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<Type, object, Expression>, object> ExpressionOperator
    {
      get
      {
        return OperatorImplementations.ExpressionOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> SequenceOperator
    {
      get
      {
        return OperatorImplementations.SequenceOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> SetOperator
    {
      get
      {
        return OperatorImplementations.SetOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<Type, object>, object> MapOperator
    {
      get
      {
        return OperatorImplementations.MapOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> OptionOperator
    {
      get
      {
        return OperatorImplementations.OptionOperator;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<object>>, object> TupleOperator
    {
      get
      {
        return OperatorImplementations.TupleOperator;
      }
    }

    /// <summary>
    /// The attribute tells F# callers that the method takes two curried groups of one argument
    /// each. A generic method is first reduced to its definition, so any type arguments it already
    /// carries are replaced, not added to. For example, Enumerable.Select&lt;int, string&gt; with
    /// [double; bool] becomes Select&lt;double, bool&gt;. The list must hold exactly as many types
    /// as the definition has parameters, or MakeGenericMethod throws ArgumentException. A
    /// non-generic method comes back unchanged and the list is ignored.
    /// </summary>
    [CompilationArgumentCounts(new int[] { 1, 1 })]
    internal static MethodInfo MakeGenericMethodIfNeeded(MethodInfo method, FSharpList<Type> typeArguments)
    {
      bool flag = method.IsGenericMethod;
      if (flag)
      {
        return method.GetGenericMethodDefinition().MakeGenericMethod(typeArguments.ToArray<Type>());
      }
      else
      {
        return method;
      }
    }
    /// <summary>
    /// CallGenericMethodExpression calls GetGenericMethodDefinition on this value, so it must be a
    /// generic method or that call throws InvalidOperationException.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static MethodInfo GenericMethodInfo
    {
      get
      {
        return OperatorImplementations.GenericMethodInfo;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpExpr QuotedExpression
    {
      get
      {
        return OperatorImplementations.QuotedExpression;
      }
    }
    /// <summary>
    /// Builds a Call quotation of the generic method from GenericMethodInfo, closed over the type
    /// of expr, with expr as its only argument.
    /// </summary>
    internal static FSharpExpr CallGenericMethodExpression(FSharpExpr expr)
    {
      MethodInfo genericMethodDefinition = ExpressionBuilders.GenericMethodInfo.GetGenericMethodDefinition();
      // The array length and the index written on the next line both come from EmbeddedData. Any
      // slot left unwritten stays null, and MakeGenericMethod rejects null type arguments. Both
      // values must therefore fit the method's generic parameter count.
      Type[] array = new Type[EmbeddedData.ReadInt32(152723)];
      array[EmbeddedData.ReadInt32(152727)] = expr.Type;
      // This overload of FSharpExpr.Call takes no instance expression, so it builds a static call.
      // Its type argument is the quotation's own declared type, expr.Type.
      return FSharpExpr.Call(genericMethodDefinition.MakeGenericMethod(array), FSharpList<FSharpExpr>.Cons(expr, FSharpList<FSharpExpr>.Empty));
    }
    /// <summary>
    /// Returns a function that rebuilds calls to the method found in expr, given other type and
    /// argument lists. GetCalledMethod throws ArgumentException at once if expr holds no call, so a
    /// bad template fails here rather than when the builder runs.
    /// </summary>
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> CreateCallBuilder(FSharpExpr expr)
    {
      MethodInfo methodInfo = ExpressionBuilders.GetCalledMethod(expr);
      return new ExpressionBuilders.MethodCallBuilder(methodInfo);
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<Type, Type, FSharpExpr, FSharpList<FSharpVar>, FSharpExpr>, FSharpExpr> BuildCallWithArgs
    {
      get
      {
        return OperatorImplementations.BuildCallWithArgs;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionListBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionListBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionBinaryBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionBinaryBuilder;
      }
    }
    /// <summary>
    /// The Typed* builders take a single Type plus one or two quotations directly, rather than the
    /// list pair the Expression*Builder functions use, so the two kinds aren't interchangeable.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<Type, FSharpExpr, FSharpExpr>, FSharpExpr> TypedBinaryBuilder
    {
      get
      {
        return OperatorImplementations.TypedBinaryBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionUnaryBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionUnaryBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionSequenceBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionSequenceBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<Type, FSharpExpr, FSharpExpr>, FSharpExpr> TypedConditionBuilder
    {
      get
      {
        return OperatorImplementations.TypedConditionBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionMemberBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionMemberBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionIndexBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionIndexBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<Type, FSharpExpr>, FSharpExpr> TypedExpressionBuilder
    {
      get
      {
        return OperatorImplementations.TypedExpressionBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionNewBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionNewBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionConvertBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionConvertBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Type, FSharpExpr> TypeExpressionBuilder
    {
      get
      {
        return OperatorImplementations.TypeExpressionBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionCastBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionCastBuilder;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type WrapperTypeDefinition
    {
      get
      {
        return OperatorImplementations.WrapperTypeDefinition;
      }
    }
    /// <summary>
    /// Each op_Dest* function returns an FSharpOption, and F# represents None as null. C# callers
    /// must test the result for null before reading Value.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_DestSequential
    {
      get
      {
        return OperatorImplementations.op_DestSequential;
      }
    }
    /// <summary>
    /// op_DestVarSet and op_DestVarGet return a tuple whose first item is itself optional. A null
    /// there inside a returned Some is a different case from the whole result being None.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> op_DestVarSet
    {
      get
      {
        return OperatorImplementations.op_DestVarSet;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> op_DestVarGet
    {
      get
      {
        return OperatorImplementations.op_DestVarGet;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> op_DestWhile
    {
      get
      {
        return OperatorImplementations.op_DestWhile;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_DestTupleApplication
    {
      get
      {
        return OperatorImplementations.op_DestTupleApplication;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_DestTupleSequential
    {
      get
      {
        return OperatorImplementations.op_DestTupleSequential;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_DestTupleFirst
    {
      get
      {
        return OperatorImplementations.op_DestTupleFirst;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_DestTupleSecond
    {
      get
      {
        return OperatorImplementations.op_DestTupleSecond;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_DestTupleLast
    {
      get
      {
        return OperatorImplementations.op_DestTupleLast;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_DestIfThenElse
    {
      get
      {
        return OperatorImplementations.op_DestIfThenElse;
      }
    }
    /// <summary>
    /// op_LetRecFun has the same signature as the op_Dest* functions, and callers must handle its
    /// None result the same way.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_LetRecFun
    {
      get
      {
        return OperatorImplementations.op_LetRecFun;
      }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> op_DestLet
    {
      get
      {
        return OperatorImplementations.op_DestLet;
      }
    }

    /// <summary>
    /// The generic definition of the two-argument Func delegate, closed over (argument, result)
    /// by the delegate builders.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Type FuncType
    {
      get
      {
        // The type is open: it must be closed with exactly two types, the parameter type first and
        // the result type second, before it can serve as a delegate type.
        return typeof(Func<,>);
      }
    }

    /// <summary>
    /// The method that a quotation calls, looking through the lambdas around the call.
    /// </summary>
    internal static MethodInfo GetCalledMethod(FSharpExpr expr)
    {
      // Lambdas are peeled one per recursive call. For example, <@ fun a -> fun b -> g a b @>
      // reaches the call to g after two steps, so the recursion depth equals the number of nested
      // lambdas.
      FSharpOption<Tuple<FSharpVar, FSharpExpr>> lambda = PatternsModule.LambdaPattern(expr);
      if (lambda != null)
      {
        return GetCalledMethod(lambda.Value.Item2);
      }
      // Only a Call sitting directly under the lambdas is accepted. A let, a sequence or a plain
      // value at that point reaches the exception, even if a call sits deeper inside it.
      FSharpOption<Tuple<FSharpOption<FSharpExpr>, MethodInfo, FSharpList<FSharpExpr>>> call = PatternsModule.CallPattern(expr);
      if (call == null)
      {
        throw new ArgumentException("The quotation holds no method call.", "expr");
      }
      // The MethodInfo comes back as the quotation holds it, which may be a generic method already
      // closed over types. MethodCallBuilder reduces it to its definition before closing it over
      // new ones.
      return call.Value.Item2;
    }

    /// <summary>
    /// GetGetMethod(true) also finds non-public getters. A property with no getter yields None,
    /// which C# callers see as null.
    /// </summary>
    internal static FSharpOption<MethodInfo> TryGetPropertyGetter<T>(T property) where T : PropertyInfo
    {
      MethodInfo getter = property.GetGetMethod(true);
      return getter == null ? null : FSharpOption<MethodInfo>.Some(getter);
    }

    /// <summary>
    /// Rebuilds a call to its method, closed over the type arguments given, with the argument
    /// expressions given.
    /// </summary>
    [Serializable]
    internal class MethodCallBuilder : FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr>
    {
      /// <summary>
      /// Set once by the constructor and reused by every Invoke, so one builder can emit many calls
      /// with different type arguments.
      /// </summary>
      public MethodInfo method;

      internal MethodCallBuilder(MethodInfo method)
      {
        this.method = method;
      }

      /// <summary>
      /// Item1 supplies the type arguments, which are used only when the method is generic. Item2
      /// supplies the argument quotations in parameter order. If the method is generic and Item1
      /// holds the wrong number of types, MakeGenericMethod throws ArgumentException before any
      /// quotation is built.
      /// </summary>
      public override FSharpExpr Invoke(Tuple<FSharpList<Type>, FSharpList<FSharpExpr>> tupledArg)
      {
        return FSharpExpr.Call(ExpressionBuilders.MakeGenericMethodIfNeeded(this.method, tupledArg.Item1), tupledArg.Item2);
      }
    }

    /// <summary>
    /// ExpressionCompareBuilder uses the same type-list and expression-list shape as the other
    /// Expression*Builder functions.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpFunc<Tuple<FSharpList<Type>, FSharpList<FSharpExpr>>, FSharpExpr> ExpressionCompareBuilder
    {
      get
      {
        return OperatorImplementations.ExpressionCompareBuilder;
      }
    }
  }
}
