/*
 * Forwards each string to the one-string function it holds and returns that function's output.
 * HolderFormatFactory constructs it around ApplyFormat's result. The function is kept in a public
 * field that is hidden from debugger views.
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
        internal class StringFuncHolder4 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> HeldFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncHolder4(FSharpFunc<string, string> clo1)
                : base()
            {
                // The field is writable and public, so replacing it redirects later calls.
                HeldFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Each call reads HeldFunc again, so the result is whatever that function returns
                // for a.
                return this.HeldFunc.Invoke(a);
            }
        }
    }
}
