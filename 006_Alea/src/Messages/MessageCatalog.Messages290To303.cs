/*
 * Builds numbered diagnostic messages from pairs of table strings and F# printf formats. Each
 * method fetches two strings by fixed id from Resources2.StringTable.GetString2 and wraps the
 * second in a PrintfFormat, whose type arguments fix how many string arguments it takes. It pairs
 * the first string with that format and passes the tuple, with the caller's strings, to a closure
 * object through FSharpFunc.InvokeFast. The ErrorReport methods put the resulting text next to a
 * fixed integer code in a Tuple<int, string>, while ComposeMessage returns only the text. The
 * methods keep no state of their own and can be called in any order.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so each message
        /// builder keeps its own frame at run time. Every method below carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeMessage(string a, string b, string c)
        {
            // InvokeFast applies the factory object as a curried function: first to the (string,
            // format) tuple, then to a, b and c in turn, and the last application yields the
            // returned string. The format's printer type string -> string -> string -> string is
            // what lets three arguments line up. Adding or removing one means changing every
            // nested FSharpFunc level, the Tuple<string, string, string> parameter and the
            // InvokeFast type arguments together. Ids 97960 and 98052 select the plain string and
            // the format text.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new global::FormatClosures.ClosureFactories.TripleFormatChainFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(global::Resources2.StringTable.GetString2(97960), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(global::Resources2.StringTable.GetString2(98052))), a, b, c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport290(string a)
        {
            // Item1 is always the literal 290 and Item2 the formatted text, so a caller that gets
            // (290, s) can tell which report built s without parsing it. Only one argument flows
            // in: the format's printer type is string -> string, and InvokeFast<string> applies
            // the factory to the tuple and then to a.
            return new Tuple<int, string>(290, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.PairFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(98092), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(98190))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport291(string a)
        {
            // Same shape as ErrorReport290, but with a different closure factory and string ids
            // 98210 and 98328. The code 291 is written into the tuple as a literal, so renumbering
            // a report means editing this value, not just the method name.
            return new Tuple<int, string>(291, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.PairFormatChainFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(98210), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(98328))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport292(string a)
        {
            // Both strings are fetched again on each call, because GetString2 is called inside the
            // expression rather than read from a cached field.
            return new Tuple<int, string>(292, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.FormatFactoryAlt(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(98348), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(98462))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport293(string a, string b)
        {
            // Two-argument form. The printer type string -> string -> string and the Tuple<string,
            // string> parameter must agree with InvokeFast<string, string>, which feeds a and then
            // b to the factory's result; the code is 293.
            return new Tuple<int, string>(293, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new global::FormatClosures.ClosureFactories.PairPrintfFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(global::Resources2.StringTable.GetString2(98482), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(global::Resources2.StringTable.GetString2(98590))), a, b));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport294(string a)
        {
            // ErrorReport294Alt also returns code 294, so Item1 alone does not tell the two apart.
            // They differ only in closure factory and in string ids: 98620/98740 here, 98760/98882
            // there.
            return new Tuple<int, string>(294, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.PrintfStringFactory2(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(98620), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(98740))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport294Alt(string a)
        {
            // Shares code 294 with ErrorReport294. A caller that must know which of the two
            // produced a report has to compare the text, because Item1 is identical.
            return new Tuple<int, string>(294, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringConverter(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(98760), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(98882))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport295(string a)
        {
            // ErrorReport295Alt also returns code 295, with ids 99032/99144 instead of 99012's
            // pair 98902/99012 used here.
            return new Tuple<int, string>(295, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringResolver(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(98902), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(99012))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport295Alt(string a)
        {
            // Second method with code 295; the format shape (one string argument) is identical to
            // ErrorReport295, and only the factory and ids differ.
            return new Tuple<int, string>(295, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringFormatter(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(99032), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(99144))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport296(string a)
        {
            // Single-argument report with code 296, built exactly like ErrorReport290 from ids
            // 99164 and 99280.
            return new Tuple<int, string>(296, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringRelayFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(99164), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(99280))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport297(string a)
        {
            // Single-argument report with code 297 from ids 99300 and 99426; the factory type
            // passed first decides how the tuple and a are combined into the text.
            return new Tuple<int, string>(297, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringBridgeFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(99300), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(99426))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport298(string a)
        {
            // Single-argument report with code 298 from ids 99446 and 99570.
            return new Tuple<int, string>(298, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringWrapperFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(99446), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(99570))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport299(string a)
        {
            // Single-argument report with code 299 from ids 99590 and 99704.
            return new Tuple<int, string>(299, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringHolderFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(99590), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(99704))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport300(string a)
        {
            // Single-argument report with code 300 from ids 99724 and 99854; it is the last
            // one-argument form in the class.
            return new Tuple<int, string>(300, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringProxyFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(global::Resources2.StringTable.GetString2(99724), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(global::Resources2.StringTable.GetString2(99854))), a));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport301(string a, string b)
        {
            // Two-argument report with code 301. As in ErrorReport293, a is applied before b, so
            // swapping the arguments at a call site swaps where they appear in the text.
            return new Tuple<int, string>(301, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new global::FormatClosures.ClosureFactories.PrintfTwoArgAdapter(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(global::Resources2.StringTable.GetString2(99874), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(global::Resources2.StringTable.GetString2(99976))), a, b));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport302(string a, string b, string c)
        {
            // Three-argument report with code 302. Its format type matches ComposeMessage's
            // exactly, but the text is paired with a code instead of being returned bare. Ids are
            // 100006 and 100142.
            return new Tuple<int, string>(302, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new global::FormatClosures.ClosureFactories.PrintfTripleAdapter(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(global::Resources2.StringTable.GetString2(100006), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(global::Resources2.StringTable.GetString2(100142))), a, b, c));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorReport303(string a, string b, string c)
        {
            // Three-argument report with code 303, from ids 100182 and 100318. Arguments a, b and
            // c reach the curried factory in that order.
            return new Tuple<int, string>(303, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new global::FormatClosures.ClosureFactories.PrintfTripleCurriedAdapter(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(global::Resources2.StringTable.GetString2(100182), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(global::Resources2.StringTable.GetString2(100318))), a, b, c));
        }
    }
}
