/*
 * Builds a curried two-string formatter. The key and format in the argument pair go to
 * MessageCatalog.ApplyFormat, and the two-step function it returns is wrapped in a
 * CurriedCellWrapper, which places each partial result in a StringFuncCell2. The class keeps no
 * fields, so one instance can be reused.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal partial class PendingCellFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, /* -> */FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PendingCellFormatFactory()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                // Assigning Item2 to the four-parameter type is an implicit upcast that drops the
                // Tuple<string, string> type argument.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format = tupledArg.Item2;
                // Item1 goes to ApplyFormat untouched. Example: the result's
                // Invoke("a").Invoke("b") ends in the formatter's output for "a" and "b".
                return new ClosureFactories.CurriedCellWrapper(Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg.Item1, format));
            }
        }
    }
}
