/*
 * Builds numbered message texts. Each method reads two strings from Resources2.StringTable by
 * integer key and wraps the second as an F# PrintfFormat, whose type arguments fix the order and
 * types of the values it takes. A ClosureFactories closure is then applied to that (string,
 * format) pair and the caller's values through FSharpFunc.InvokeFast. Most methods pair the text
 * with a fixed code (500 to 509, 512, 513) in a Tuple<int, string>, while FormatLabel3 and
 * FormatLabel4 return the text alone. BuildStatusReport and BuildHeaderReport take no values and
 * pass a table string and an argument-free format to ApplyFormat instead.
 */
using System;
using System.Resources;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// Returns code 500 with text built from label, first, second, third and detail, in that
        /// order. The curried format type string, int, int, int, string must match that order.
        /// Reordering the parameters therefore means changing the format's type arguments and the
        /// closure together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildDetailedLog(string label, int first, int second, int third, string detail)
        {
            // Pairs one table string with a PrintfFormat built from a second table string. The
            // last type argument, Tuple<string, int, int, int, string>, lists the five value types
            // the format consumes.
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>>>(Resources2.StringTable.GetString2(118862), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>>(Resources2.StringTable.GetString2(118936)));
            // InvokeFast accepts at most five arguments after the function. It takes format,
            // label, first, second and third, and returns a closure that still awaits a string.
            // The separate Invoke(detail) supplies the last format value and produces the finished
            // text.
            var tuple = new Tuple<int, string>(500, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>>, Unit, string, string, Tuple<string, int, int, int, string>>>, string>.InvokeFast<int, int, int, FSharpFunc<string, string>>(new ClosureFactories.PrintfThreeIntInvoker(), format, label, first, second, third).Invoke(detail));
            return tuple;
        }

        /// <summary>
        /// Returns code 501. Counting the format, label, first, second and detail are five
        /// InvokeFast arguments, so one call produces the text and no trailing Invoke is needed as
        /// in BuildDetailedLog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildCountedLog(string label, int first, int second, string detail)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>>(Resources2.StringTable.GetString2(118996), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>(Resources2.StringTable.GetString2(119060)));
            var tuple = new Tuple<int, string>(501, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>>, string>.InvokeFast<int, int, string, string>(new ClosureFactories.PrintfTwoIntInvoker(), format, label, first, second, detail));
            return tuple;
        }

        /// <summary>
        /// Has the same argument shape as BuildCountedLog, but returns code 502, reads its own
        /// table keys and uses PrintfTwoIntInvokerAlt as the closure. Editing either method's
        /// format therefore leaves the other unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildTimedLog(string label, int first, int second, string detail)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>>(Resources2.StringTable.GetString2(119110), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>(Resources2.StringTable.GetString2(119182)));
            var tuple = new Tuple<int, string>(502, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, int, string>>>, string>.InvokeFast<int, int, string, string>(new ClosureFactories.PrintfTwoIntInvokerAlt(), format, label, first, second, detail));
            return tuple;
        }

        /// <summary>
        /// Returns code 503. Here the string name sits between the two ints, matching the format
        /// type string, int, string, int. So BuildNamedLog(l, 1, n, 2) puts 1 in the first int slot
        /// and 2 in the last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildNamedLog(string label, int first, string name, int second)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, int, string, int>>>(Resources2.StringTable.GetString2(119232), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, int, string, int>>(Resources2.StringTable.GetString2(119278)));
            var tuple = new Tuple<int, string>(503, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, int, string, int>>>, string>.InvokeFast<int, string, int, string>(new ClosureFactories.FormatIntStringCurry(), format, label, first, name, second));
            return tuple;
        }

        /// <summary>
        /// Returns code 504 with text from label, name and value. The format type string, string,
        /// int matches that order, so the two strings must not be swapped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildPairLog(string label, string name, int value)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, string, int>>>(Resources2.StringTable.GetString2(119328), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, string, int>>(Resources2.StringTable.GetString2(119394)));
            var tuple = new Tuple<int, string>(504, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, string, int>>>, string>.InvokeFast<string, int, string>(new ClosureFactories.FormatStringStringIntCurry(), format, label, name, value));
            return tuple;
        }

        /// <summary>
        /// Returns code 505. Label plus two ints and the format make four InvokeFast arguments, and
        /// the closure yields the text directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildRangeLog(string label, int first, int second)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, int, int>>>(Resources2.StringTable.GetString2(119434), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, int, int>>(Resources2.StringTable.GetString2(119496)));
            var tuple = new Tuple<int, string>(505, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, int, int>>>, string>.InvokeFast<int, int, string>(new ClosureFactories.FormatIntIntCurry(), format, label, first, second));
            return tuple;
        }

        /// <summary>
        /// Returns code 506. Its type shape matches BuildPairLog, but it reads different table keys
        /// and applies FormatStringStringIntAdapter, so the two messages can differ in wording and
        /// layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildKeyedLog(string label, string key, int value)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, string, int>>>(Resources2.StringTable.GetString2(119536), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, string, int>>(Resources2.StringTable.GetString2(119598)));
            var tuple = new Tuple<int, string>(506, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, string, int>>>, string>.InvokeFast<string, int, string>(new ClosureFactories.FormatStringStringIntAdapter(), format, label, key, value));
            return tuple;
        }

        /// <summary>
        /// Returns code 507 with label, name, first and second. The format type string, string,
        /// int, int places both ints after the name. Swapping first and second compiles but changes
        /// which number appears where in the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildWindowLog(string label, string name, int first, int second)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, string, int, int>>>(Resources2.StringTable.GetString2(119638), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, string, int, int>>(Resources2.StringTable.GetString2(119702)));
            var tuple = new Tuple<int, string>(507, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, string, int, int>>>, string>.InvokeFast<string, int, int, string>(new ClosureFactories.FormatToStringStringIntIntFunc(), format, label, name, first, second));
            return tuple;
        }

        /// <summary>
        /// Returns code 508. The format type string, string, int, string has the int value between
        /// name and tag. That makes four values plus the format, which fits one InvokeFast call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildTaggedLog(string label, string name, int value, string tag)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, string, int, string>>>(Resources2.StringTable.GetString2(119752), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, string, int, string>>(Resources2.StringTable.GetString2(119816)));
            var tuple = new Tuple<int, string>(508, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, string, int, string>>>, string>.InvokeFast<string, int, string, string>(new ClosureFactories.FormatToStringStringIntStringFunc(), format, label, name, value, tag));
            return tuple;
        }

        /// <summary>
        /// Returns code 509 with text from the label alone. With one value, the format's last type
        /// argument is plain string rather than a tuple.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildSimpleLog(string label)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(119866), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(119902)));
            var tuple = new Tuple<int, string>(509, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatToStringFuncA(), format, label));
            return tuple;
        }

        /// <summary>
        /// Uses the same one-string shape as BuildSimpleLog but returns only the formatted text,
        /// with no code. It reads its own table keys and applies FormatToStringFuncB.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatLabel3(string label)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(119922), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(119962)));
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatToStringFuncB(), format, label);
        }

        /// <summary>
        /// Works like FormatLabel3, but uses different table keys and FormatToStringFuncC, and
        /// returns only the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatLabel4(string label)
        {
            var format = new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(119982), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(120026)));
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatToStringFuncC(), format, label);
        }

        /// <summary>
        /// Returns code 512 with text that needs no caller values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildStatusReport()
        {
            // The five-parameter PrintfFormat is held as its four-parameter base type for
            // ApplyFormat. Its first type argument, string, means the format takes no values and
            // yields the string directly.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(120046));
            // One table string and the format go to ApplyFormat, and the string it returns becomes
            // the text paired with 512.
            var tuple = new Tuple<int, string>(512, ApplyFormat<string>(Resources2.StringTable.GetString2(120056), format));
            return tuple;
        }

        /// <summary>
        /// Mirrors BuildStatusReport with its own two table keys, returning code 513.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildHeaderReport()
        {
            // As in BuildStatusReport, the format takes no values and is passed as the
            // four-parameter base type.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(120136));
            // ApplyFormat gets the table string and this format, and its result is paired with
            // 513.
            var tuple = new Tuple<int, string>(513, ApplyFormat<string>(Resources2.StringTable.GetString2(120146), format));
            return tuple;
        }
    }
}
