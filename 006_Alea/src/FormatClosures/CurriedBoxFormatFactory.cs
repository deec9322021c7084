using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// Builds a curried two-string formatter from a key and format, wrapped in a
        /// CurriedBoxWrapper.
        /// </summary>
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
                // Key and format arrive tupled in a single argument.
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> b = tupledArg.Item2;
                // Upcast to the four-parameter base form ApplyFormat accepts; the fifth parameter
                // only describes the two-string tuple.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> c = b;
                // Returns a curried function: first string, then second string, then text.
                var t6 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(a, c);
                return new ClosureFactories.CurriedBoxWrapper(t6);
            }
        }
    }
}
