/*
 * Builds a one-string formatting function from a message key and an F# format. Invoke upcasts the
 * format, passes it with the key to MessageCatalog.ApplyFormat, and wraps the function that comes
 * back in a StringFuncAdapter5, which forwards each call to it. The factory holds no fields, so
 * separate calls are independent.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal class StringFuncFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, /* -> */FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncFormatFactory()
            {
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                // The implicit upcast drops the string tuple type argument to give the
                // four-parameter base format that ApplyFormat accepts.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                var t5 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                return new ClosureFactories.StringFuncAdapter5(t5);
            }
        }
    }
}
