/*
 * Builds diagnostic messages for codes 1096 through 1117. Most members return the numeric code
 * paired with the formatted text, while FormatTemplate1098, FormatTemplate1100 and
 * ErrorTextWithArg1105 return only the text. Every member reads its strings from
 * Resources2.StringTable.GetString2 by integer key and wraps one of them in an F# PrintfFormat.
 * Formats that take no arguments go to ApplyFormat together with a second table string; formats
 * that take string arguments run through FSharpFunc.InvokeFast with a closure from
 * FormatClosures.ClosureFactories. Nothing is stored between calls, so the members can be called
 * in any order and each call builds fresh format objects.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;


namespace Messages
{
    internal static partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining tells the JIT to keep this method as its own call frame instead of merging it
        /// into callers; every member in this file carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithArg1096(string argument)
        {
            // InvokeFast applies the factory closure to two arguments in turn: first the pair of a
            // table string and the format, then the argument string. The printer type
            // FSharpFunc<string, string> means the format consumes exactly one string, and the
            // last type parameter, string, is its argument tuple shape. The result is paired with
            // the literal 1096.
            return new Tuple<int, string>(1096, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.TupleFormatFactoryD(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(163334), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(163378))), argument));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithArg1097(string argument)
        {
            // Same shape as ErrorWithArg1096. Only the keys and the closure class differ, so the
            // closure alone decides how the pair and the argument become the final text.
            return new Tuple<int, string>(1097, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.TupleFormatFactoryE(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(163398), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(163468))), argument));
        }
        /// <summary>
        /// Returns bare text with no code, unlike the Error members that build the same kind of
        /// format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatTemplate1098()
        {
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            // Printer type string with tuple type Unit describes a format that needs no arguments:
            // printing it yields the result string directly.
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(163488)));
            // PrintfFormat with five type parameters derives from the four-parameter PrintfFormat,
            // so this assignment is an implicit upcast to the type ApplyFormat accepts.
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            // The table string read here is a different key from the one inside the format, so
            // ApplyFormat receives two separate resources.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(163498), baseFormat);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1099()
        {
            // The code literal is independent of the resource lookups. Changing it alters only the
            // first item of the returned pair, not the text.
            int code = 1099;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            // Built the same way as in FormatTemplate1098, but with different keys; the steps
            // through the return are identical.
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(163544)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            // ApplyFormat yields the message string, which is then paired with the code.
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(163554), baseFormat));
            return new Tuple<int, string>(code, message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatTemplate1100()
        {
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(163598)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(163608), baseFormat);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1101()
        {
            // Code 1101 follows the no-argument pattern: build the format, upcast it, apply it
            // with a second table string, then pair the text with the code.
            int code = 1101;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(163668)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(163678), baseFormat));
            return new Tuple<int, string>(code, message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1102()
        {
            // Code 1102 uses the same no-argument steps, with its own two keys.
            int code = 1102;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(163766)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(163776), baseFormat));
            return new Tuple<int, string>(code, message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1103()
        {
            // Code 1103 uses the same no-argument steps as Error1099.
            int code = 1103;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(163816)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(163826), baseFormat));
            return new Tuple<int, string>(code, message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1104()
        {
            // Code 1104 uses the same no-argument steps as Error1099.
            int code = 1104;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(163908)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(163918), baseFormat));
            return new Tuple<int, string>(code, message);
        }
        /// <summary>
        /// Returns only the formatted text, with no code, although it is built like the
        /// one-argument Error members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ErrorTextWithArg1105(string argument)
        {
            // The closure takes the pair of a table string and a one-string format, then the
            // argument, and returns the string directly rather than wrapping it in a Tuple.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.TupleFormatFactoryF(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(164008), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(164060))), argument);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithArg1106(string argument)
        {
            // One-argument pattern for code 1106, using TupleFormatFactoryG and its own two keys.
            return new Tuple<int, string>(1106, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.TupleFormatFactoryG(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(164080), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(164122))), argument));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1107()
        {
            // Code 1107 follows the no-argument steps. The key read at the first lookup feeds the
            // PrintfFormat and the second feeds ApplyFormat.
            int code = 1107;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(164142)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(164152), baseFormat));
            return new Tuple<int, string>(code, message);
        }
        /// <summary>
        /// The two string parameters fill the format in the order given: first, then second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithTwoArgs1108(string first, string second)
        {
            // The printer type FSharpFunc<string, FSharpFunc<string, string>> is a curried
            // two-string format, and its tuple type is Tuple<string, string>. InvokeFast<string,
            // string> applies three arguments in sequence: the pair, then first, then second.
            // Swapping first and second changes which placeholder each fills.
            return new Tuple<int, string>(1108, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new FormatClosures.ClosureFactories.CurriedTupleFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(164240), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(164296))), first, second));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithTwoArgs1109(string first, string second)
        {
            // Same two-argument shape as code 1108, but built through CurriedTupleFormatFactoryB
            // with keys 164326 and 164414.
            return new Tuple<int, string>(1109, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new FormatClosures.ClosureFactories.CurriedTupleFormatFactoryB(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(164326), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(164414))), first, second));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1110()
        {
            // Code 1110 follows the no-argument steps used by Error1099.
            int code = 1110;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(164444)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(164454), baseFormat));
            return new Tuple<int, string>(code, message);
        }
        /// <summary>
        /// The three strings are consumed in parameter order by a three-level curried format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithThreeArgs1111(string first, string second, string third)
        {
            // InvokeFast<string, string, string> applies four arguments in sequence: the pair of
            // the table string and the format, then first, second and third. Its printer type
            // nests FSharpFunc three deep, and its tuple type is Tuple<string, string, string>, so
            // the format must take exactly three strings.
            return new Tuple<int, string>(1111, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new FormatClosures.ClosureFactories.PrintfTupleToCurried(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(164544), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(164618))), first, second, third));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithArg1112(string argument)
        {
            // One-argument pattern with the PrintfTupleToStringA closure. The argument is passed
            // after the pair, and the text is paired with 1112.
            return new Tuple<int, string>(1112, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfTupleToStringA(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(164658), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(164734))), argument));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithArg1113(string argument)
        {
            // One-argument pattern with the PrintfTupleToStringB closure and code 1113.
            return new Tuple<int, string>(1113, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfTupleToStringB(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(164754), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(164824))), argument));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithArg1114(string argument)
        {
            // One-argument pattern with the PrintfTupleToStringC closure and code 1114.
            return new Tuple<int, string>(1114, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfTupleToStringC(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(164844), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(164938))), argument));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorWithArg1115(string argument)
        {
            // One-argument pattern with the PrintfTupleToStringD closure and code 1115.
            return new Tuple<int, string>(1115, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfTupleToStringD(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(164958), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(165040))), argument));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1116()
        {
            // Code 1116 follows the no-argument steps. The text depends only on the two table
            // entries, so repeated calls return equal pairs as long as those entries stay the
            // same.
            int code = 1116;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(165060)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(165070), baseFormat));
            return new Tuple<int, string>(code, message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> Error1117()
        {
            // Code 1117 follows the same no-argument steps, which makes it the last code in this
            // group.
            int code = 1117;
            global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format;
            format = (new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(165150)));
            PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
            string message;
            message = (ApplyFormat<string>(Resources2.StringTable.GetString2(165160), baseFormat));
            return new Tuple<int, string>(code, message);
        }
    }
}
