/*
 * Builds a one-string formatting function from a message key and an F# format and returns it
 * wrapped in a StringFuncPassthrough. Its Invoke body matches PassthroughFormatFactory's, but this
 * class does not derive from that one, so type tests for PassthroughFormatFactory do not match it.
 * No state is kept between calls.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal class FormatStringFactory2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, /* -> */FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatStringFactory2()
            {
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                // The five-parameter format is upcast to its four-parameter base, dropping the
                // tuple type, since ApplyFormat takes that form.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                var d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ClosureFactories.StringFuncPassthrough(d);
            }
        }
    }
}
