/*
 * Adds a typed F# quotation of a kernel's lambda to KernelSymbol. The name and IR function
 * attributes go to the base constructor, and LambdaExpr returns the quotation unchanged.
 */
using System;
using System.Diagnostics.Contracts;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Microsoft.FSharp.Reflection;

namespace Alea
{
  #region Kernel

  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class KernelSymbol<T> : KernelSymbol
  {
    internal FSharpExpr<T> lambdaExpr;

    internal KernelSymbol(string name, FSharpExpr<T> lambdaExpr, IRFunctionAttributes attributes) : base(name, attributes)
    {
      this.lambdaExpr = lambdaExpr;
    }

    public FSharpExpr<T> LambdaExpr
    {
      get { return lambdaExpr; }
    }
  }

  #endregion
}
