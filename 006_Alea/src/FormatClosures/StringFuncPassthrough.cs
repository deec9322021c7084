/*
 * Forwards each string to a held one-string function and returns that function's result.
 * PassthroughFormatFactory, its derived names and FormatStringFactory2 all build it around
 * ApplyFormat's output. The function sits in a public field that debugger views do not show.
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
        internal class StringFuncPassthrough : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> PassedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncPassthrough(FSharpFunc<string, string> clo1)
                : base()
            {
                // Being public and writable, this field can be reassigned, which changes what
                // later calls reach.
                PassedFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Example: if PassedFunc returns "ok: x" for "x", Invoke("x") returns "ok: x".
                return this.PassedFunc.Invoke(a);
            }
        }
    }
}
