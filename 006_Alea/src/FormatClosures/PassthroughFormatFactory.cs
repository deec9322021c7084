using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// Makes a one-argument formatter from a key and format, wrapping the catalog result in a
        /// StringFuncPassthrough.
        /// </summary>
        [Serializable]
        internal class PassthroughFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, /* -> */FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PassthroughFormatFactory()
            {
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                // Key and format arrive tupled in a single argument.
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                // Upcast to the four-parameter PrintfFormat base that ApplyFormat takes.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                // Runs once per factory call; the returned wrapper reuses this formatter for every
                // later string.
                var t5 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ClosureFactories.StringFuncPassthrough(t5);
            }
        }
    }
}
