/*
 * Builds message text by reading a key string and a format string from Resources2.StringTable by
 * numeric id, pairing the key with the format wrapped as an F# PrintfFormat, and passing that pair
 * plus any arguments to a curried F# closure. Some builders pair the resulting text with a fixed
 * message number in a tuple. Others return the text alone. FormatOneString covers the one-string
 * case, LookupPlainText covers the no-argument case, and the int and two-string cases repeat the
 * same steps inline. No state is shared: each call builds a new closure and new tuples and reads
 * the table again.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;
using StringArgFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>;
using IntArgFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>;
using TwoStringArgFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>;
using PlainFormat = Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>;

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// Reads the key text by keyId and the format text by formatId, then calls InvokeFast once.
        /// InvokeFast hands the pair to formatter and then hands value to the function that comes
        /// back. The returned string is whatever that closure produces.
        /// </summary>
        private static string FormatOneString(FSharpFunc<Tuple<string, StringArgFormat>, FSharpFunc<string, string>> formatter, int keyId, int formatId, string value)
        {
            var keyAndFormat = new Tuple<string, StringArgFormat>(
                Resources2.StringTable.GetString2(keyId),
                new StringArgFormat(Resources2.StringTable.GetString2(formatId)));
            return FSharpFunc<Tuple<string, StringArgFormat>, string>.InvokeFast(formatter, keyAndFormat, value);
        }

        /// <summary>
        /// The ids come in the opposite order to FormatOneString: format first, then key.
        /// GetMessage01 passes 160446 as the format id and 160456 as the key id. ApplyFormat then
        /// combines the key text with a format that takes no arguments.
        /// </summary>
        private static string LookupPlainText(int formatId, int keyId)
        {
            // PlainFormat derives from this four-parameter PrintfFormat, so this assignment is
            // only an upcast that drops the fifth type argument.
            PrintfFormat<string, Unit, string, string> format = new PlainFormat(Resources2.StringTable.GetString2(formatId));
            return ApplyFormat<string>(Resources2.StringTable.GetString2(keyId), format);
        }

        /// <summary>
        /// Returns the number 1048 paired with the text formatted from key 160180 and format
        /// 160228.
        /// </summary>
        internal static Tuple<int, string> BuildCodedMessage1048(string value)
        {
            return new Tuple<int, string>(1048, FormatOneString(new ClosureFactories.StringFormatFactory3(), 160180, 160228, value));
        }

        internal static Tuple<int, string> BuildCodedMessage1049(string value)
        {
            return new Tuple<int, string>(1049, FormatOneString(new ClosureFactories.WrappedStringFormatFactory(), 160248, 160302, value));
        }

        /// <summary>
        /// Repeats FormatOneString's steps with IntArgFormat because that helper only accepts a
        /// string argument. The integer reaches the closure after the key and format pair.
        /// </summary>
        internal static Tuple<int, string> BuildCodedMessage1050(int value)
        {
            FSharpFunc<Tuple<string, IntArgFormat>, FSharpFunc<int, string>> formatter = new ClosureFactories.IntFormatToString();
            var keyAndFormat = new Tuple<string, IntArgFormat>(
                Resources2.StringTable.GetString2(160322),
                new IntArgFormat(Resources2.StringTable.GetString2(160372)));
            return new Tuple<int, string>(1050, FSharpFunc<Tuple<string, IntArgFormat>, int>.InvokeFast(formatter, keyAndFormat, value));
        }

        /// <summary>
        /// Unlike the BuildCodedMessage methods, this returns only the text, with no message number
        /// attached.
        /// </summary>
        internal static string FormatMessageText(string value)
        {
            return FormatOneString(new ClosureFactories.StringComposeFactory(), 160392, 160426, value);
        }

        /// <summary>
        /// Each GetMessage method takes no arguments and reads its own fixed pair of ids. The lower
        /// id of each pair is the format id.
        /// </summary>
        internal static string GetMessage01()
        {
            return LookupPlainText(160446, 160456);
        }

        internal static string GetMessage02()
        {
            return LookupPlainText(160508, 160518);
        }

        internal static string GetMessage03()
        {
            return LookupPlainText(160566, 160576);
        }

        internal static string GetMessage04()
        {
            return LookupPlainText(160630, 160640);
        }

        internal static string GetMessage05()
        {
            return LookupPlainText(160692, 160702);
        }

        internal static string GetMessage06()
        {
            return LookupPlainText(160752, 160762);
        }

        internal static string GetMessage07()
        {
            return LookupPlainText(160808, 160818);
        }

        internal static string GetMessage08()
        {
            return LookupPlainText(160866, 160876);
        }

        internal static string GetMessage09()
        {
            return LookupPlainText(160916, 160926);
        }

        internal static string GetMessage10()
        {
            return LookupPlainText(160974, 160984);
        }

        /// <summary>
        /// Same pattern as 1048, with number 1063, key 161040 and format 161112.
        /// </summary>
        internal static Tuple<int, string> BuildCodedMessage1063(string value)
        {
            return new Tuple<int, string>(1063, FormatOneString(new ClosureFactories.StringPipeFactory(), 161040, 161112, value));
        }

        internal static Tuple<int, string> BuildCodedMessage1064(string value)
        {
            return new Tuple<int, string>(1064, FormatOneString(new ClosureFactories.StringMapFactory(), 161132, 161174, value));
        }

        internal static string FormatSubjectText(string value)
        {
            return FormatOneString(new ClosureFactories.StringFilterFactory(), 161194, 161248, value);
        }

        internal static string FormatDetailText(string value)
        {
            return FormatOneString(new ClosureFactories.StringChooserFactory(), 161268, 161314, value);
        }

        /// <summary>
        /// InvokeFast passes the key and format pair, then first, then second, so the closure
        /// receives the two strings in that order.
        /// </summary>
        internal static string FormatPairText2(string first, string second)
        {
            FSharpFunc<Tuple<string, TwoStringArgFormat>, FSharpFunc<string, FSharpFunc<string, string>>> formatter = new ClosureFactories.TwoArgFormatFactory();
            var keyAndFormat = new Tuple<string, TwoStringArgFormat>(
                Resources2.StringTable.GetString2(161334),
                new TwoStringArgFormat(Resources2.StringTable.GetString2(161410)));
            return FSharpFunc<Tuple<string, TwoStringArgFormat>, string>.InvokeFast(formatter, keyAndFormat, first, second);
        }

        internal static string FormatReasonText(string value)
        {
            return FormatOneString(new ClosureFactories.OneArgFormatFactory(), 161440, 161474, value);
        }

        /// <summary>
        /// Another no-argument lookup: 161494 is read as the format and 161504 as the key.
        /// </summary>
        internal static string GetMessage11()
        {
            return LookupPlainText(161494, 161504);
        }

        internal static string GetMessage12()
        {
            return LookupPlainText(161548, 161558);
        }

        internal static string GetMessage13()
        {
            return LookupPlainText(161594, 161604);
        }

        internal static string GetMessage14()
        {
            return LookupPlainText(161632, 161642);
        }

        internal static string GetMessage15()
        {
            return LookupPlainText(161678, 161688);
        }
    }
}
