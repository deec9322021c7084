/*
 * Exposes a set of quotation-matching functions and inlines F# quotations by expanding reflected
 * definitions and let bindings. Each property getter hands back the matching function object held
 * by ExprPatternLibrary; every one takes an FSharpExpr and yields None or a tuple of the matched
 * parts. TryInlineDefinition rewrites a single node when it is a static property get, a static
 * call or a let, and returns None otherwise. InlineAll applies it repeatedly at the root, then
 * rebuilds the tree from the result's shape.
 */
namespace Licensing
{
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

internal static partial class ExpressionBuilders
{
  /// <summary>
  /// Each getter in this group returns the matching function from ExprPatternLibrary on every read.
  /// The tuple holds a Type list followed by two subexpressions.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedBinaryPatternA
  {
    get
    {
      return ExprPatternLibrary.TypedBinaryPatternA;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedBinaryPatternB
  {
    get
    {
      return ExprPatternLibrary.TypedBinaryPatternB;
    }
  }

  /// <summary>
  /// The result tuple holds an optional target expression, a Type list and an argument list, the
  /// same layout a method call node has.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> MatchMethodCall
  {
    get
    {
      return ExprPatternLibrary.MatchMethodCall;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> OptionalTargetPatternB
  {
    get
    {
      return ExprPatternLibrary.OptionalTargetPatternB;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> MatchStaticCall
  {
    get
    {
      return ExprPatternLibrary.MatchStaticCall;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpOption<FSharpExpr>, FSharpList<Type>, FSharpList<FSharpExpr>>>> OptionalTargetPatternD
  {
    get
    {
      return ExprPatternLibrary.OptionalTargetPatternD;
    }
  }

  /// <summary>
  /// The unary variants return a Type list and a single subexpression.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> TypedUnaryPatternA
  {
    get
    {
      return ExprPatternLibrary.TypedUnaryPatternA;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr>>> TypedUnaryPatternB
  {
    get
    {
      return ExprPatternLibrary.TypedUnaryPatternB;
    }
  }

  /// <summary>
  /// The lettered ternary variants share the binary layout: a Type list and two subexpressions.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternA
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternA;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternB
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternB;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternC
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternC;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternD
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternD;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternE
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternE;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternF
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternF;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternG
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternG;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternH
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternH;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternI
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternI;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternJ
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternJ;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternK
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternK;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternL
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternL;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternM
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternM;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternN
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternN;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternO
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternO;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternP
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternP;
    }
  }

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static FSharpFunc<FSharpExpr, FSharpOption<Tuple<FSharpList<Type>, FSharpExpr, FSharpExpr>>> TypedTernaryPatternQ
  {
    get
    {
      return ExprPatternLibrary.TypedTernaryPatternQ;
    }
  }
  /// <summary>
  /// Makes one rewrite step on the root node only. Child nodes are left alone. The unit argument is
  /// ignored, so callers pass null.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  internal static FSharpOption<FSharpExpr> TryInlineDefinition(FSharpExpr expr, Unit unit)
  {
    FSharpOption<Tuple<FSharpOption<FSharpExpr>, System.Reflection.PropertyInfo, FSharpList<FSharpExpr>>> propertyGet;
    FSharpOption<System.Reflection.MethodInfo> getter;
    FSharpOption<FSharpExpr> getterDefinition;
    FSharpExpr body;
    FSharpOption<Tuple<FSharpOption<FSharpExpr>, System.Reflection.MethodInfo, FSharpList<FSharpExpr>>> call;
    FSharpOption<FSharpExpr> callDefinition;
    FSharpOption<Tuple<FSharpList<FSharpList<FSharpVar>>, FSharpExpr>> lambdas;
    FSharpList<FSharpList<FSharpVar>> parameterLists;
    FSharpList<FSharpExpr> arguments;
    FSharpMap<FSharpVar, FSharpExpr> env;
    FSharpOption<Tuple<FSharpVar, FSharpExpr, FSharpExpr>> let;
    FSharpVar boundVar;
    FSharpExpr letBody;
    // The checks run in order: property get, then call, then let. Each pattern matches a different
    // node kind, so at most one case can apply. A case that matches but fails a later check falls
    // through and ends at the null return.
    propertyGet = PatternsModule.PropertyGetPattern(expr);
    // Item1 is the target instance; None (null) means a static property, the only kind inlined
    // here.
    if (propertyGet != null && (propertyGet.Value.Item1 == null))
    {
      getter = TryGetPropertyGetter<System.Reflection.PropertyInfo>(propertyGet.Value.Item2);
      if (getter != null)
      {
        // Without a ReflectedDefinition on the getter there is no body to substitute, so the
        // property stays as it is.
        getterDefinition = FSharpExpr.TryGetReflectedDefinition(getter.Value);
        if (getterDefinition != null)
        {
          // TailOrNull is null only for an empty F# list. This limits inlining to properties read
          // with no index arguments, whose getter body needs no parameter binding.
          if (propertyGet.Value.Item3.TailOrNull == null)
          {
            body = getterDefinition.Value;
            return FSharpOption<FSharpExpr>.Some(body);
          }
        }
      }
    }
    call = PatternsModule.CallPattern(expr);
    // As with properties, only static calls (no target) are expanded, so there is no receiver to
    // bind.
    if (call != null && (call.Value.Item1 == null))
    {
      callDefinition = FSharpExpr.TryGetReflectedDefinition(call.Value.Item2);
      if (callDefinition != null)
      {
        // LambdasPattern splits the definition into parameter groups and the innermost body. If
        // the definition is not a lambda, the call is left as is.
        lambdas = DerivedPatternsModule.LambdasPattern(callDefinition.Value);
        if (lambdas != null)
        {
          parameterLists = lambdas.Value.Item1;
          body = lambdas.Value.Item2;
          arguments = call.Value.Item3;
          // Map2 pairs each parameter group with the argument at the same position and throws if
          // the two lists differ in length. For groups [[x]; [y]] and arguments [a; b], it pairs
          // [x] with a and [y] with b. The matcher turns each pair into a list of
          // variable/expression bindings, Concat flattens those lists, and OfSeq builds the map,
          // where a repeated variable keeps its last binding.
          env = MapModule.OfSeq<FSharpVar, FSharpExpr>(ListModule.Concat<Tuple<FSharpVar, FSharpExpr>>(ListModule.Map2<FSharpList<FSharpVar>, FSharpExpr, FSharpList<Tuple<FSharpVar, FSharpExpr>>>(new ExpressionBuilders.TupledBindingMatcher(), parameterLists, arguments)));
          // The lambda body, not the call, is returned with the argument expressions put in place
          // of the parameter variables the finder looks up in env.
          return FSharpOption<FSharpExpr>.Some(body.Substitute(new ExpressionBuilders.VarMapFinder(env)));
        }
      }
    }
    // A let is always rewritten when matched, so each let at the root is removed in one step.
    let = PatternsModule.LetPattern(expr);
    if (let != null)
    {
      boundVar = let.Value.Item1;
      body = let.Value.Item2;
      letBody = let.Value.Item3;
      // The environment has exactly one entry, mapping the bound variable to its value expression.
      env = MapModule.OfSeq<FSharpVar, FSharpExpr>(FSharpList<Tuple<FSharpVar, FSharpExpr>>.Cons(new Tuple<FSharpVar, FSharpExpr>(boundVar, body), FSharpList<Tuple<FSharpVar, FSharpExpr>>.Empty));
      // The result replaces the whole let node with its body after substitution; the binding
      // itself no longer appears.
      return FSharpOption<FSharpExpr>.Some(letBody.Substitute(new ExpressionBuilders.VarMapResolver(env)));
    }
    // null is None for FSharpOption. It tells InlineAll that the root can no longer be inlined.
    return null;
  }

  /// <summary>
  /// Inlines the top node until TryInlineDefinition returns None, then descends into the children. The
  /// loop ends only when TryInlineDefinition eventually yields None for the current expression.
  /// </summary>
  internal static FSharpExpr InlineAll(FSharpExpr expr)
  {
    while (true)
    {
      // Each pass replaces expr with the rewritten node. For example, a let whose body is a static
      // call with a reflected definition is rewritten twice before the loop exits.
      FSharpOption<FSharpExpr> inlined = TryInlineDefinition(expr, null);
      if (inlined == null)
      {
        break;
      }
      expr = inlined.Value;
    }
    // The shape decides how to rebuild: Choice1Of3 is a variable, Choice2Of3 a lambda (variable
    // and body), and Choice3Of3 any other node as an opaque shape plus its child list.
    FSharpChoice<FSharpVar, Tuple<FSharpVar, FSharpExpr>, Tuple<object, FSharpList<FSharpExpr>>> shape = ExprShapeModule.ShapePattern(expr);
    FSharpChoice<FSharpVar, Tuple<FSharpVar, FSharpExpr>, Tuple<object, FSharpList<FSharpExpr>>>.Choice2Of3 lambdaShape = shape as FSharpChoice<FSharpVar, Tuple<FSharpVar, FSharpExpr>, Tuple<object, FSharpList<FSharpExpr>>>.Choice2Of3;
    if (lambdaShape != null)
    {
      // The lambda keeps its own variable; only its body is inlined, through a direct recursive
      // call.
      return FSharpExpr.Lambda(lambdaShape.Item.Item1, InlineAll(lambdaShape.Item.Item2));
    }
    // A variable has no children and no definition to expand, so it is returned unchanged.
    if (shape is FSharpChoice<FSharpVar, Tuple<FSharpVar, FSharpExpr>, Tuple<object, FSharpList<FSharpExpr>>>.Choice1Of3)
    {
      return expr;
    }
    FSharpChoice<FSharpVar, Tuple<FSharpVar, FSharpExpr>, Tuple<object, FSharpList<FSharpExpr>>>.Choice3Of3 combinationShape = shape as FSharpChoice<FSharpVar, Tuple<FSharpVar, FSharpExpr>, Tuple<object, FSharpList<FSharpExpr>>>.Choice3Of3;
    // Only the combination case is left at this point. Each child goes through ExprNormalizer, and
    // RebuildShapeCombination rebuilds the same kind of node from the opaque shape and the new
    // children, which must keep their original count and order.
    return ExprShapeModule.RebuildShapeCombination(combinationShape.Item.Item1, ListModule.Map<FSharpExpr, FSharpExpr>(new ExpressionBuilders.ExprNormalizer(), combinationShape.Item.Item2));
  }
}

}
