/*
 * Adapts a curried two-string function so that each first-argument application returns a
 * StringFuncCell2 around the resulting one-string function. PendingCellFormatFactory builds this
 * wrapper around ApplyFormat's result. The wrapped function is kept in a public field and is read
 * again on every call.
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
        internal class CurriedCellWrapper : FSharpFunc<string, /* -> */FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> WrappedCellCurriedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedCellWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1)
                : base()
            {
                // The field is public and writable, so replacing it after construction redirects
                // later calls.
                WrappedCellCurriedFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Example: Invoke("a") returns a cell holding t1 = f("a"), and that cell's
                // Invoke("b") yields f("a")("b").
                FSharpFunc<string, string> t1 = this.WrappedCellCurriedFunc.Invoke(a);
                return new ClosureFactories.StringFuncCell2(t1);
            }
        }
    }
}
