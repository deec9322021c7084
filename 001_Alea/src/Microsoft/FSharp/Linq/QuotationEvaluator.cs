/*
 * Compiles an F# quotation through QuotationEvaluation.Compile, and calling the returned function
 * with unit yields a T.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Microsoft.FSharp.Linq
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [SealedAttribute]
    internal sealed class QuotationEvaluator
    {
        internal static FSharpFunc<Unit, T> Compile<T>(FSharpExpr<T> e)
        {
            return QuotationEvaluation.Compile<T>(e);
        }
    }
}
