/*
 * Builds a curried two-string formatter from a message key and an F# format whose tuple form is a
 * pair of strings. ApplyFormat turns the key and format into a function that takes one string and
 * returns a function for the next. The result is wrapped in a CurriedBoxWrapper, which boxes each
 * partial result in a StringFuncBox2. The factory and its derived names share one Invoke and keep
 * no state.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal class CurriedBoxFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, /* -> */FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedBoxFormatFactory()
            {
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> b = tupledArg.Item2;
                // The upcast drops the Tuple<string, string> type argument, because ApplyFormat
                // takes the four-parameter base format.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> c = b;
                var t6 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(a, c);
                // Example: calling the result with "a" and then "b" runs t6("a"), wraps that
                // function in a StringFuncBox2, and that box returns t6("a")("b").
                return new ClosureFactories.CurriedBoxWrapper(t6);
            }
        }

        // The names under which the message catalog reaches two-string formatters; each is this
        // factory, which builds the formatter the same way for any message key and format.
        [Serializable] internal class CurriedFormatFactoryA : CurriedBoxFormatFactory { }
        /// <summary>
        /// None of these overrides anything, so a type test for CurriedBoxFormatFactory matches
        /// every one of them.
        /// </summary>
        [Serializable] internal class CurriedFormatFactoryB : CurriedBoxFormatFactory { }
        [Serializable] internal class CurriedFormatFactoryC : CurriedBoxFormatFactory { }
        [Serializable] internal class CurriedFormatFactoryD : CurriedBoxFormatFactory { }
        [Serializable] internal class CurriedPrintfFormatInvoker : CurriedBoxFormatFactory { }
        [Serializable] internal class CurriedTupleFormatFactory : CurriedBoxFormatFactory { }
        [Serializable] internal class CurriedTupleFormatFactoryB : CurriedBoxFormatFactory { }
        [Serializable] internal class PrintfCurriedFactory : CurriedBoxFormatFactory { }
    }
}
