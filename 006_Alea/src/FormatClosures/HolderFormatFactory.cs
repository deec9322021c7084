/*
 * Builds a one-string formatting function from a message key and an F# format. Invoke gives the
 * key and the upcast format to MessageCatalog.ApplyFormat and wraps the resulting function in a
 * StringFuncHolder4, which forwards each string to it. The factory keeps no fields, so calls do
 * not affect one another.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal class HolderFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, /* -> */FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal HolderFormatFactory()
            {
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                // This implicit upcast discards the string tuple type argument to produce the
                // four-parameter format that ApplyFormat expects.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                var t5 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ClosureFactories.StringFuncHolder4(t5);
            }
        }
    }
}
