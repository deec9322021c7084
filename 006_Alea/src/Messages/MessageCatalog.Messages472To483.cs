/*
 * Produces message strings for the MessageCatalog partial class by reading text from
 * Resources2.StringTable and running it through F# printf formats. Most methods build a
 * PrintfFormat from one table entry, pair it with a second entry, and pass that pair and the
 * caller's strings to a closure factory through FSharpFunc.InvokeFast, which applies a curried
 * function to several arguments in one call. The three argument-free methods instead build a
 * format that takes no arguments and hand it, with another table entry, to ApplyFormat; two of
 * them pair the result with a fixed integer. The methods hold no fields of their own and can be
 * called in any order. Compiler warning 1591 for missing XML documentation is switched off here
 * and restored after the namespace.
 */
#pragma warning disable 1591
namespace Messages
{
    using Microsoft.FSharp.Core;
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Collections;

    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers, so each call keeps
        /// its own stack frame; every method in this file carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeThreePartMessage(string first, string second, string third)
        {
            // The format's type says it takes three strings one at a time and yields a string,
            // with (string, string, string) as its tuple parameter. InvokeFast applies the factory
            // first to the (table string, format) pair and then to first, second and third in that
            // order, so swapping arguments changes where each one lands. The arguments are passed
            // on without null checks.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new FormatClosures.ClosureFactories.PrintfTripleTupleFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(115812), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(115870))), first, second, third);
        }

        /// <summary>
        /// Takes no input and returns a pair whose first item is always 472 and whose second is the
        /// string ApplyFormat returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateCountedMessage()
        {
            int code = 472;
            // A printer type of string with a Unit tuple type means this format consumes no
            // arguments and yields its string directly.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(115910));
            // The five-parameter PrintfFormat derives from the four-parameter one, so this
            // assignment is an upcast that drops the tuple type; baseFormat is the value passed to
            // ApplyFormat.
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            // Two different table entries are read on each call: one built the format above, and
            // this one is ApplyFormat's first argument.
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(115920), baseFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatStatusLine(string text)
        {
            // The single-argument pattern. The factory is an FSharpFunc from the (string, format)
            // pair to a function from string to string, and InvokeFast applies it to the pair and
            // then to text. The format type FSharpFunc<string, string> means it expects exactly
            // one string argument.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory1(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(115984), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116030))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatHeaderLine(string text)
        {
            // Same shape as FormatStatusLine. Only the factory class and the two table ids differ,
            // so the same text can come out differently here.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory2(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116050), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116116))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatFooterLine(string text)
        {
            // A new FormatFuncFactory3 is created on every call; nothing in this method is cached
            // between calls.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory3(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116136), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116202))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatDetailLine(string text)
        {
            // Both table entries are fetched again on each call rather than stored in a field.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory4(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116222), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116288))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatErrorLine(string text)
        {
            // text goes into InvokeFast unchecked, so the result for null or empty text depends on
            // the factory and the format, not on this method.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory5(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116308), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116370))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatWarningLine(string text)
        {
            // Same single-argument call as the methods above, using FormatFuncFactory6 and its own
            // pair of table ids.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory6(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116390), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116452))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatInfoLine(string text)
        {
            // Same single-argument call, using FormatFuncFactory7.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory7(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116472), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116534))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatDebugLine(string text)
        {
            // Same single-argument call, using FormatFuncFactory8.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory8(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116554), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116596))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatLogLine(string text)
        {
            // Same single-argument call, using FormatFuncFactory9.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory9(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116616), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116684))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatNoticeLine(string text)
        {
            // Same single-argument call, using FormatFuncFactory10.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatFuncFactory10(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116704), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116754))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildDefaultMessage2()
        {
            // Works like CreateCountedMessage, but returns only the formatted string, with no
            // integer paired with it. The format again takes no arguments.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(116774));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            // ApplyFormat receives the table string and the upcast format in that order, just as
            // in the other argument-free methods.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(116784), baseFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatPromptLine(string text)
        {
            // Uses PrintfPartialFactoryOne instead of a FormatFuncFactory. The types and call
            // order match the single-argument methods, so text is still applied after the pair.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPartialFactoryOne(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116850), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(116926))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatHintLine(string text)
        {
            // Same call shape as FormatPromptLine, with PrintfPartialFactoryTwo and different
            // table ids.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPartialFactoryTwo(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(116946), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(117028))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatPairMessage(string first, string second)
        {
            // The format type string -> string -> string, with tuple type (string, string),
            // declares two string arguments. InvokeFast is therefore given three values, the pair
            // and then first and second, so reordering them changes which value fills which place.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new FormatClosures.ClosureFactories.CurriedPrintfFactory4(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(117048), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(117120))), first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatSummaryLine(string text)
        {
            // Same single-argument call, using PrintfPartialFactoryThree.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPartialFactoryThree(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(117150), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(117242))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatNoteLine(string text)
        {
            // Same single-argument call, using PrintfPartialFactoryFour.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPartialFactoryFour(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(117262), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(117340))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatTipLine(string text)
        {
            // Same single-argument call, using PrintfPartialFactoryFive.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfPartialFactoryFive(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(117360), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(117464))), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CreateCountedNotice()
        {
            // Same steps as CreateCountedMessage, except that the fixed first item is 483 and the
            // two table ids differ. For example, if ApplyFormat returned "x", this method would
            // return (483, "x").
            int code = 483;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(117484));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(117494), baseFormat));
        }
    }
}
#pragma warning restore 1591
