/*
 * Holds the one-string function produced when a CurriedBoxWrapper applies its first argument, and
 * forwards the second argument to that function. The function is kept in a public field that the
 * debugger does not display.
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
        internal class StringFuncBox2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> BoxedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncBox2(FSharpFunc<string, string> clo2)
                : base()
            {
                // A later assignment to this public field changes what following calls reach.
                BoxedFunc = clo2;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Example: if BoxedFunc is f("a"), Invoke("b") returns f("a")("b").
                return this.BoxedFunc.Invoke(a);
            }
        }
    }
}
