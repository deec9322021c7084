/*
 * Passes each string on to a single held one-string function and returns its result.
 * ChainLinkFormatFactory builds it around ApplyFormat's output. The function lives in a public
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
        internal class StringFuncChainLink : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ChainedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncChainLink(FSharpFunc<string, string> clo1)
                : base()
            {
                // This public field can be reassigned after construction, which changes the target
                // of later calls.
                ChainedFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // No caching or transformation takes place: the result is exactly ChainedFunc's
                // return value for a.
                return this.ChainedFunc.Invoke(a);
            }
        }
    }
}
