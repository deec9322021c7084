/*
 * Builds a curried two-string formatter from a message key and an F# format whose tuple form is
 * two strings. Invoke upcasts the format, passes it with the key to MessageCatalog.ApplyFormat,
 * and wraps the two-step function it gets back in a CurriedStringWrapper4. That wrapper puts each
 * partial result into a StringFuncWrapper7. The factory holds no state.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal class CurriedFormatFactory3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, /* -> */FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFormatFactory3()
            {
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> b = tupledArg.Item2;
                // This implicit upcast removes the Tuple<string, string> type argument to give the
                // four-parameter format that ApplyFormat takes.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> c = b;
                var t6 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(a, c);
                // Example: result.Invoke("a").Invoke("b") calls t6.Invoke("a") inside the wrapper,
                // then calls that function with "b" through a StringFuncWrapper7.
                return new ClosureFactories.CurriedStringWrapper4(t6);
            }
        }
    }
}
