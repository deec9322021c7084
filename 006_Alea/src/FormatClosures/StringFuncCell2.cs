/*
 * Holds the one-string function that a CurriedCellWrapper produces from its first argument, and
 * passes the second argument to that function. The function is kept in a public field that
 * debugger views do not show.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal class StringFuncCell2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> CellFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncCell2(FSharpFunc<string, string> clo2)
                : base()
            {
                // The field is public and not readonly, so changing it after construction alters
                // later results.
                CellFunc = clo2;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Example: with CellFunc = f("a"), Invoke("b") yields f("a")("b").
                return this.CellFunc.Invoke(a);
            }
        }
    }
}
