/*
 * Holds the one-string function that a CurriedStringWrapper4 produces by applying its first
 * argument, and forwards the second argument to it. The function is stored in a public field that
 * the debugger does not display.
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
        internal class StringFuncWrapper7 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncWrapper7(FSharpFunc<string, string> clo2)
                : base()
            {
                // A later assignment to this public field changes the function that following
                // calls use.
                WrappedFunc = clo2;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Example: with WrappedFunc = f("a"), Invoke("b") returns f("a")("b").
                return this.WrappedFunc.Invoke(a);
            }
        }
    }
}
