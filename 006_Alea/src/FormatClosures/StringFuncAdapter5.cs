/*
 * Wraps a one-string function and forwards every call to it unchanged. StringFuncFormatFactory
 * builds this wrapper around ApplyFormat's result. The held function sits in a public field that
 * is hidden from debugger views.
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
        internal class StringFuncAdapter5 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> AdaptedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncAdapter5(FSharpFunc<string, string> clo1)
                : base()
            {
                // The field is public and writable, so reassigning it redirects later calls.
                AdaptedFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // No result is cached. Each call re-runs AdaptedFunc, so the output follows
                // whatever that function returns for a.
                return this.AdaptedFunc.Invoke(a);
            }
        }
    }
}
