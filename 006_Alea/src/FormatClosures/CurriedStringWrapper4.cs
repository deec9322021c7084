/*
 * Adapts a curried two-string function so that applying the first string returns a
 * StringFuncWrapper7 around the inner one-string function. CurriedFormatFactory3 creates it from
 * ApplyFormat's output. The wrapped function lives in a public field, is hidden from debugger
 * views, and is read on each call.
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
        internal class CurriedStringWrapper4 : FSharpFunc<string, /* -> */FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> WrappedCurriedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringWrapper4(FSharpFunc<string, FSharpFunc<string, string>> clo1)
                : base()
            {
                // The field is public and not readonly, so a later assignment changes the function
                // that every following call uses.
                WrappedCurriedFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Only the first string is applied here. The second argument passes through the
                // returned StringFuncWrapper7 when that wrapper is invoked.
                FSharpFunc<string, string> t1 = this.WrappedCurriedFunc.Invoke(a);
                return new ClosureFactories.StringFuncWrapper7(t1);
            }
        }
    }
}
