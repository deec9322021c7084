/*
 * Builds message texts from resource strings by pairing a leading string from StringTable with a
 * printf-style format, also read from StringTable, and applying that pair to the caller's string
 * arguments through an F# curried printer. Every method except ReportCode355 and ReportCode356
 * creates a new ClosureFactories object and casts it to a printer. That printer takes the (string,
 * format) tuple first and then one, two or three strings, and the method calls it in one step with
 * FSharpFunc.InvokeFast. The first seven methods return the text together with a fixed code from
 * 340 to 346, and the next eight return only the text. ReportCode355 and ReportCode356 hand an
 * argument-free format to ApplyFormat and tag its result with 355 or 356. These methods keep no
 * fields and share no state, so their own code does not depend on call order.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using FormatClosures;
using Resources2;

namespace Messages
{
    using OneArgFormat = PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>;
    using TwoArgFormat = PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>;
    using ThreeArgFormat = PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>;
    using OneArgPrinter = FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>;
    using TwoArgPrinter = FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>;
    using ThreeArgPrinter = FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>;

    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining stops the JIT from merging this body into callers, so each message builder
        /// stays its own call frame. Returns code 340 with the text built from the two arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatTwoPartError(string a, string b)
        {
            // A fresh printer is made on every call, and nothing is cached between calls.
            var printer = (TwoArgPrinter)new ClosureFactories.PrintfPairBinder();
            // The first tuple item is a resource string handed to the printer unchanged. The
            // second is a format whose type fixes two string arguments at compile time; the
            // resource text itself is only parsed when the printer runs.
            var format = new Tuple<string, TwoArgFormat>(StringTable.GetString2(104484), new TwoArgFormat(StringTable.GetString2(104574)));
            // InvokeFast applies the printer to the tuple, then to a, then to b. It takes the
            // faster multi-argument path when the closure supports it and applies the arguments
            // one at a time otherwise, and the result is the same text either way.
            string text = FSharpFunc<Tuple<string, TwoArgFormat>, string>.InvokeFast<string, string>(printer, format, a, b);
            // The code is a constant and does not depend on a, b or the resource text.
            return new Tuple<int, string>(340, text);
        }

        /// <summary>
        /// Follows the same two-argument pipeline as FormatTwoPartError, but uses a different
        /// closure and different resource keys, and tags the text with 341.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatTwoPartWarning(string a, string b)
        {
            var printer = (TwoArgPrinter)new ClosureFactories.PrintfPairThunk();
            var format = new Tuple<string, TwoArgFormat>(StringTable.GetString2(104604), new TwoArgFormat(StringTable.GetString2(104706)));
            string text = FSharpFunc<Tuple<string, TwoArgFormat>, string>.InvokeFast<string, string>(printer, format, a, b);
            return new Tuple<int, string>(341, text);
        }

        /// <summary>
        /// One-argument form: the format type takes a single string, and the result is tagged with
        /// 342.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatOnePartError(string a)
        {
            var printer = (OneArgPrinter)new ClosureFactories.TupledPrintfOneArg();
            var format = new Tuple<string, OneArgFormat>(StringTable.GetString2(104736), new OneArgFormat(StringTable.GetString2(104854)));
            // The InvokeFast overload with one type argument applies the tuple, then a. For
            // example, FormatOnePartError("x") yields (342, text), where text is whatever the
            // printer builds from the pair and "x".
            string text = FSharpFunc<Tuple<string, OneArgFormat>, string>.InvokeFast<string>(printer, format, a);
            return new Tuple<int, string>(342, text);
        }

        /// <summary>
        /// Same one-argument pipeline as FormatOnePartError, with its own closure and keys,
        /// returning code 343.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatOnePartWarning(string a)
        {
            var printer = (OneArgPrinter)new ClosureFactories.TupledPrintfFactory();
            var format = new Tuple<string, OneArgFormat>(StringTable.GetString2(104874), new OneArgFormat(StringTable.GetString2(104994)));
            string text = FSharpFunc<Tuple<string, OneArgFormat>, string>.InvokeFast<string>(printer, format, a);
            return new Tuple<int, string>(343, text);
        }

        /// <summary>
        /// Same one-argument pipeline, returning code 344.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatOnePartNotice(string a)
        {
            var printer = (OneArgPrinter)new ClosureFactories.TupledFormatFactory();
            var format = new Tuple<string, OneArgFormat>(StringTable.GetString2(105014), new OneArgFormat(StringTable.GetString2(105116)));
            string text = FSharpFunc<Tuple<string, OneArgFormat>, string>.InvokeFast<string>(printer, format, a);
            return new Tuple<int, string>(344, text);
        }

        /// <summary>
        /// Same one-argument pipeline, returning code 345.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatOnePartInfo(string a)
        {
            var printer = (OneArgPrinter)new ClosureFactories.PrintfStringFactory();
            var format = new Tuple<string, OneArgFormat>(StringTable.GetString2(105136), new OneArgFormat(StringTable.GetString2(105222)));
            string text = FSharpFunc<Tuple<string, OneArgFormat>, string>.InvokeFast<string>(printer, format, a);
            return new Tuple<int, string>(345, text);
        }

        /// <summary>
        /// Same one-argument pipeline, returning code 346.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatOnePartDetail(string a)
        {
            var printer = (OneArgPrinter)new ClosureFactories.PrintfBinderFactory();
            var format = new Tuple<string, OneArgFormat>(StringTable.GetString2(105242), new OneArgFormat(StringTable.GetString2(105318)));
            string text = FSharpFunc<Tuple<string, OneArgFormat>, string>.InvokeFast<string>(printer, format, a);
            return new Tuple<int, string>(346, text);
        }

        /// <summary>
        /// Unlike the methods above, this returns only the formatted string with no numeric code,
        /// so callers get no code to tag it with. The same holds for the seven methods after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatTwoPartMessage(string a, string b)
        {
            var printer = (TwoArgPrinter)new ClosureFactories.CurriedPrintfFactory();
            var format = new Tuple<string, TwoArgFormat>(StringTable.GetString2(105338), new TwoArgFormat(StringTable.GetString2(105428)));
            // Applies the tuple, then a, then b, and returns the printer's result directly.
            return FSharpFunc<Tuple<string, TwoArgFormat>, string>.InvokeFast<string, string>(printer, format, a, b);
        }

        /// <summary>
        /// Two-argument pipeline with its own closure type and resource keys, returning the text
        /// only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatSecondPairMessage(string a, string b)
        {
            var printer = (TwoArgPrinter)new ClosureFactories.CurriedPrintfBuilder();
            var format = new Tuple<string, TwoArgFormat>(StringTable.GetString2(105458), new TwoArgFormat(StringTable.GetString2(105568)));
            return FSharpFunc<Tuple<string, TwoArgFormat>, string>.InvokeFast<string, string>(printer, format, a, b);
        }

        /// <summary>
        /// Two-argument pipeline returning the text only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatThirdPairMessage(string a, string b)
        {
            var printer = (TwoArgPrinter)new ClosureFactories.CurriedPrintfCreator();
            var format = new Tuple<string, TwoArgFormat>(StringTable.GetString2(105598), new TwoArgFormat(StringTable.GetString2(105712)));
            return FSharpFunc<Tuple<string, TwoArgFormat>, string>.InvokeFast<string, string>(printer, format, a, b);
        }

        /// <summary>
        /// Two-argument pipeline returning the text only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatFourthPairMessage(string a, string b)
        {
            var printer = (TwoArgPrinter)new ClosureFactories.TwoArgCurriedFormatFactory();
            var format = new Tuple<string, TwoArgFormat>(StringTable.GetString2(105742), new TwoArgFormat(StringTable.GetString2(105830)));
            return FSharpFunc<Tuple<string, TwoArgFormat>, string>.InvokeFast<string, string>(printer, format, a, b);
        }

        /// <summary>
        /// Two-argument pipeline returning the text only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatFifthPairMessage(string a, string b)
        {
            var printer = (TwoArgPrinter)new ClosureFactories.TupleFormatFactory();
            var format = new Tuple<string, TwoArgFormat>(StringTable.GetString2(105860), new TwoArgFormat(StringTable.GetString2(105970)));
            return FSharpFunc<Tuple<string, TwoArgFormat>, string>.InvokeFast<string, string>(printer, format, a, b);
        }

        /// <summary>
        /// Three-argument form: the format type fixes three string arguments, and the result is the
        /// bare text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatTripleMessage(string a, string b, string c)
        {
            var printer = (ThreeArgPrinter)new ClosureFactories.ThreeArgFormatFactory2();
            var format = new Tuple<string, ThreeArgFormat>(StringTable.GetString2(106000), new ThreeArgFormat(StringTable.GetString2(106096)));
            // The InvokeFast overload with three type arguments applies the tuple, then a, b and c
            // in order, so swapping the arguments changes which placeholder each one fills.
            return FSharpFunc<Tuple<string, ThreeArgFormat>, string>.InvokeFast<string, string, string>(printer, format, a, b, c);
        }

        /// <summary>
        /// Same three-argument pipeline as FormatTripleMessage, with a different closure and
        /// different keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatSecondTripleMessage(string a, string b, string c)
        {
            var printer = (ThreeArgPrinter)new ClosureFactories.ThreeArgChainFactory();
            var format = new Tuple<string, ThreeArgFormat>(StringTable.GetString2(106136), new ThreeArgFormat(StringTable.GetString2(106232)));
            return FSharpFunc<Tuple<string, ThreeArgFormat>, string>.InvokeFast<string, string, string>(printer, format, a, b, c);
        }

        /// <summary>
        /// Two-argument pipeline returning the text only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatSixthPairMessage(string a, string b)
        {
            var printer = (TwoArgPrinter)new ClosureFactories.PrintfPairToCurriedTwo();
            var format = new Tuple<string, TwoArgFormat>(StringTable.GetString2(106272), new TwoArgFormat(StringTable.GetString2(106362)));
            return FSharpFunc<Tuple<string, TwoArgFormat>, string>.InvokeFast<string, string>(printer, format, a, b);
        }

        /// <summary>
        /// Builds no printer closure; instead it passes a leading resource string and a format that
        /// expects no arguments to ApplyFormat, then tags the result with 355.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode355()
        {
            // The Unit in the final type slot marks a format with no argument tuple. Assigning it
            // to the four-parameter PrintfFormat works as an implicit upcast to its base type.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(StringTable.GetString2(106392));
            // ApplyFormat is called with string as its type argument, matching the string result
            // type of the format.
            string text = ApplyFormat<string>(StringTable.GetString2(106402), format);
            return new Tuple<int, string>(355, text);
        }

        /// <summary>
        /// Same pattern as ReportCode355, with different resource keys and code 356.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode356()
        {
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(StringTable.GetString2(106504));
            string text = ApplyFormat<string>(StringTable.GetString2(106514), format);
            return new Tuple<int, string>(356, text);
        }
    }
}
