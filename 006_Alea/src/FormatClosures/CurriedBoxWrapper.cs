/*
 * Adapts a curried two-string function so that applying it to its first argument yields a
 * StringFuncBox2 around the inner one-string function. CurriedBoxFormatFactory creates this
 * wrapper from ApplyFormat's result. The wrapped function sits in a public field that is read on
 * every call.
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
        internal class CurriedBoxWrapper : FSharpFunc<string, /* -> */FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> WrappedBoxCurriedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedBoxWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1)
                : base()
            {
                // Because the field is public and writable, reassigning it later changes what
                // subsequent calls reach.
                WrappedBoxCurriedFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Only the first argument is applied here. The second reaches t1 only when the
                // returned box is invoked.
                FSharpFunc<string, string> t1 = this.WrappedBoxCurriedFunc.Invoke(a);
                return new ClosureFactories.StringFuncBox2(t1);
            }
        }
    }
}
