/*
 * Builds numbered diagnostic messages and a few unnumbered texts from entries in a shared string
 * table. Each method fetches a text and a printf-style format by fixed numeric keys through
 * Resources2.StringTable.GetString2. Messages that take arguments pass a (text, format) tuple and
 * their string arguments to a ClosureFactories function through FSharpFunc.InvokeFast. Messages
 * without arguments hand the text and format to ApplyFormat instead. Numbered methods pair the
 * resulting string with their code, 245 through 267 here, and no method keeps state, so calls can
 * come in any order.
 */
using System;
using System.Runtime.CompilerServices;
using FormatClosures;
using Microsoft.FSharp.Core;

    namespace Messages
    {
        internal partial class MessageCatalog
        {

        /// <summary>
        /// Formats two strings into one message with no code attached. The printer type
        /// FSharpFunc&lt;string, FSharpFunc&lt;string, string&gt;&gt; means the format takes
        /// exactly two string arguments, first and then second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatPairText(string first, string second)
        {
            // InvokeFast<string, string> treats the factory as a curried function of three
            // arguments: the tuple, first and second. When the closure supports it, all three are
            // applied in one call rather than through intermediate functions, and the final string
            // comes back. A new factory object is created on every call.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedPairFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(0x169F4), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(0x16A3A))), first, second);
        }

        /// <summary>
        /// Returns code 245 (0xf5) paired with the formatted text. The one-argument printer type
        /// FSharpFunc&lt;string, string&gt; means value fills a single string slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode245(string value)
        {
            // The tuple's first item is a table string and its second is the PrintfFormat built
            // from a second key. The factory receives both, plus value, and returns the finished
            // message.
            return new Tuple<int, string>(0xf5, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatStringFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x16A58), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x16A92))), value));
        }

        /// <summary>
        /// Has the same one-argument shape as the numbered messages but returns only the string, so
        /// callers get no code. It sits between 245 and 247, and no code 246 is produced here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatSingleText(string value)
        {
            // Uses TwoPartFormatFactory rather than the factory in ReportCode245, so a different
            // function is applied even though the argument types are the same.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.TwoPartFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x16AA6), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x16AF4))), value);
        }

        /// <summary>
        /// Code 247 (0xf7), following the single-argument path of ReportCode245 with its own
        /// factory and keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode247(string value)
        {
            return new Tuple<int, string>(0xf7, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.PrintfStringFactory5(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x16B08), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x16B64))), value));
        }

        /// <summary>
        /// Code 248 (0xf8), built the same way as 247.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode248(string value)
        {
            return new Tuple<int, string>(0xf8, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.ChainedFormatFactory2(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x16B78), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x16BC4))), value));
        }

        /// <summary>
        /// Code 249 (0xf9) with two string arguments. They are applied in parameter order, so
        /// swapping first and second swaps where each lands in the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode249Pair(string first, string second)
        {
            return new Tuple<int, string>(0xf9, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedPairBuilder(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(0x16BD8), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(0x16C26))), first, second));
        }

        /// <summary>
        /// Code 250 (0xfa), the same two-argument form as ReportCode249Pair but with its own
        /// factory and keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode250Pair(string first, string second)
        {
            return new Tuple<int, string>(0xfa, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedPairCreator(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(0x16C44), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(0x16CA8))), first, second));
        }

        /// <summary>
        /// Code 251 (0xfb) begins the argument-free pattern that most of the remaining methods
        /// repeat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode251()
        {
            int code = 0xfb;
            // A printer type of plain string means the format has no holes, so no arguments
            // follow. The fifth type argument, Unit, stands for the empty argument tuple.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16CC6));
            // The five-parameter PrintfFormat derives from the four-parameter form, so this line
            // is only an upcast to the type ApplyFormat accepts. The same object is passed on.
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            // ApplyFormat receives a second table string together with the format. Its result
            // becomes the text paired with the code.
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x16CD0), baseFormat));
        }

        /// <summary>
        /// Codes 252 through 257 repeat ReportCode251 step for step and differ only in the code and
        /// the two table keys; 0xfc is 252.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode252()
        {
            int code = 0xfc;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16D08));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x16D12), baseFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode253()
        {
            int code = 0xfd;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16D52));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x16D5C), baseFormat));
        }

        /// <summary>
        /// 0xfe is 254.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode254()
        {
            int code = 0xfe;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16DA0));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x16DAA), baseFormat));
        }

        /// <summary>
        /// 0xff is 255, and the next method moves on to 0x100, which is 256.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode255()
        {
            int code = 0xff;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16DEE));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x16DF8), baseFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode256()
        {
            int code = 0x100;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16E22));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x16E2C), baseFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode257()
        {
            int code = 0x101;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16E6C));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x16E76), baseFormat));
        }

        /// <summary>
        /// Argument-free text with no code. The numbered sequence skips 0x102 (258) and goes from
        /// 0x101 to 0x103.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatNoArgText()
        {
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16EB4));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(0x16EBE), baseFormat);
        }

        /// <summary>
        /// Code 259 (0x103), built the same argument-free way as 251.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode259()
        {
            int code = 0x103;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x16EEE));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x16EF8), baseFormat));
        }

        /// <summary>
        /// Code 260 (0x104) takes one argument again and uses the InvokeFast path like
        /// ReportCode245, with EmptyFormatFactory as the applied function.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode260(string value)
        {
            return new Tuple<int, string>(0x104, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.EmptyFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x16F5C), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x16FC6))), value));
        }

        /// <summary>
        /// Code 261 (0x105) takes two arguments, applied first then second through
        /// FormatCurriedInvoker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode261Pair(string first, string second)
        {
            return new Tuple<int, string>(0x105, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.FormatCurriedInvoker(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(0x16FDA), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(0x17046))), first, second));
        }

        /// <summary>
        /// FormatDefaultText, FormatAltText and FormatThirdText follow the argument-free path
        /// without a code and stand where codes 262 to 264 would fall. Each differs only in its two
        /// keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatDefaultText()
        {
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x17064));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(0x1706E), baseFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatAltText()
        {
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x170C0));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(0x170CA), baseFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatThirdText()
        {
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x17130));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(0x1713A), baseFormat);
        }

        /// <summary>
        /// Code 265 (0x109) resumes the numbered argument-free messages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode265()
        {
            int code = 0x109;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x171A4));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x171AE), baseFormat));
        }

        /// <summary>
        /// Code 266 (0x10a).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode266()
        {
            int code = 0x10a;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x171F2));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x171FC), baseFormat));
        }

        /// <summary>
        /// Code 267 (0x10b), the highest code produced here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ReportCode267()
        {
            int code = 0x10b;
            // Changing either key changes only the text. The code comes solely from the constant
            // above, so the two can be edited independently.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x17246));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(0x17250), baseFormat));
        }
    }
}
