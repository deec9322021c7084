/*
 * Turns a kernel symbol's quoted lambda into a compiled launch function. SplitLambdaArguments
 * takes the lambda's parameter variables and builds an expression that gathers them into a list of
 * objects. The constructor wraps these in a quotation over a LaunchParam variable, compiles it and
 * stores the result. Launch hands that result out only after construction has finished, and
 * ProgramExtensions.Apply is the public route to a Kernel<T> because the constructor is internal.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Licensing;

namespace Alea
{
  /// <summary>
  /// Kernel representation
  /// </summary>
  /// <typeparam name="T">type returned from launching the kernel</typeparam>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class Kernel<T> : Kernel
  {
    internal KernelSymbol<T> symbol;
    internal FSharpFunc<LaunchParam, T> launch;
    /// <summary>
    /// Set to 1 as the last constructor step; Launch checks it so the function is never handed out
    /// before it has been compiled.
    /// </summary>
    internal int initState;

    /// <summary>
    /// The launch function takes the launch parameters and gives the kernel's curried function,
    /// which launches once all the arguments are given.
    /// </summary>
    internal Kernel(Program program, KernelSymbol<T> symbol) : base(program, symbol)
    {
      this.symbol = symbol;
      // The launcher closure receives this instance through a reference cell rather than directly.
      var self = new FSharpRef<Kernel<T>>(this);
      var split = this.SplitLambdaArguments();
      var lp = new FSharpVar("lp", typeof(LaunchParam), null);
      var body = ClosureHelpers.RebuildLambdaQuotation(split.Item2, FSharpExpr.Cast<LaunchParam>(FSharpExpr.Var(lp)), new ClosureHelpers.TypedKernelLauncher<T>(self), split.Item1);
      // Compiling the lambda lp -> body and invoking it with null yields the F# function value
      // that maps launch parameters to T.
      this.launch = Microsoft.FSharp.Linq.QuotationEvaluator.Compile(FSharpExpr.Cast<FSharpFunc<LaunchParam, T>>(FSharpExpr.Lambda(lp, body))).Invoke(null);
      this.initState = 1;
    }

    /// <summary>
    /// Launch function
    /// </summary>
    public FSharpFunc<LaunchParam, T> Launch
    {
      get
      {
        // FailInit raises the F# initialization error when the property is read before the
        // constructor sets initState, such as during the base constructor.
        if (this.initState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
        return this.launch;
      }
    }

    internal Tuple<FSharpList<FSharpVar>, FSharpExpr<FSharpList<object>>> SplitLambdaArguments()
    {
      FSharpExpr<T> a = this.symbol.LambdaExpr;
      FSharpList<FSharpList<FSharpVar>> b;
      // LambdasPattern yields one variable group per nested lambda; when the symbol's expression
      // is not a lambda, c is null and the match-failure exception follows.
      FSharpOption<Tuple<FSharpList<FSharpList<FSharpVar>>, FSharpExpr>> c = DerivedPatternsModule.LambdasPattern(a);
      FSharpList<FSharpList<FSharpVar>> d, j;

      if (c != null) {
        d = c.Value.Item1;
        j = d;
      } else {
        throw new System.Exception("match failure");
      }

      b = j;

      // Example: a lambda of two curried arguments gives two groups, so e is 2 and NumParams must
      // also be 2 or the check below throws.
      int e = b.Length;

      if (e != this.symbol.NumParams) {
        throw new System.Exception("not all params were lifted");
      }

      FSharpFunc<int, FSharpFunc<FSharpExpr, FSharpList<FSharpVar>>> f = new ClosureHelpers.ParamVarsBuilder();

      FSharpList<FSharpVar> g = FSharpFunc<int, FSharpExpr<T>>.InvokeFast<FSharpList<FSharpVar>>(
      new ClosureHelpers.ParamVarsCurried<T>(f),
      e,
      a);

      // Each parameter variable becomes an expression, and ComposeExprList joins them into one
      // expression, cast to a list of objects and returned with the variables.
      FSharpList<FSharpExpr> h = ListModule.Map<FSharpVar, FSharpExpr>(new ClosureHelpers.ParamVarCallBuilder(), g);

      FSharpExpr i = ClosureHelpers.ComposeExprList(h);

      return new Tuple<FSharpList<FSharpVar>, FSharpExpr<FSharpList<object>>>(g, FSharpExpr.Cast<FSharpList<object>>(i));
    }
  }

  public static class ProgramExtensions
  {
    public static Kernel<T> Apply<T>(Program program, KernelSymbol<T> symbol)
    {
      return new Kernel<T>(program, symbol);
    }
  }
}
