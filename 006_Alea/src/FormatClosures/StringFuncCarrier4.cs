/*
 * Forwards each string to the one-string function it holds. CarrierFormatFactory creates it around
 * the function that ApplyFormat returns. The held function is in a public field, hidden from
 * debugger views, and is read on every call.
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
        internal class StringFuncCarrier4 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> CarriedFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncCarrier4(FSharpFunc<string, string> clo1)
                : base()
            {
                // Because this public field is writable, a reassignment changes what every later
                // call forwards to.
                CarriedFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Nothing is stored between calls. Each result is whatever CarriedFunc returns for
                // a at that moment.
                return this.CarriedFunc.Invoke(a);
            }
        }
    }
}
