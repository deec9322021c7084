/*
 * Builds numbered message texts with F# printf formatting; every method except BuildTripleText
 * returns a fixed tag from 484 to 499 as Item1 and the formatted text as Item2. Each method reads
 * two entries by fixed id from Resources2.StringTable.GetString2: a companion string and the
 * format text. The PrintfFormat type arguments fix how many values each text takes and of which
 * type. Builders without arguments pass the companion string and the format to ApplyFormat. The
 * others pass the same pair, plus the caller's values, to a ClosureFactories closure through
 * FSharpFunc.InvokeFast. The methods share no state, so they can be called in any order.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining the builder, so each call runs in its own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildPlainMessage()
        {
            // The tag is returned unchanged as Item1; only Item2 depends on the string table.
            var tag = 484;
            // Printer type string with tuple type Unit declares a format with no holes, so the
            // text at id 117564 must contain no value placeholders.
            var fmt = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(117564));
            var fmt2 = fmt;
            // ApplyFormat gets the companion string from id 117574 first and the format second;
            // with no values to supply, its result is the whole message.
            return new Tuple<int, string>(tag, ApplyFormat<string>(Resources2.StringTable.GetString2(117574), fmt2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildStringMessage(string value)
        {
            // Printer type string->string with tuple type string declares one string hole.
            // InvokeFast applies PrintfPartialFactorySix to two arguments: the pair (id 117646,
            // format from id 117688) and then value. The closure's string becomes Item2 under tag
            // 485.
            return new Tuple<int, string>(485, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.PrintfPartialFactorySix(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(117646), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(117688))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildQuotedMessage(string value)
        {
            // Same shape as BuildStringMessage, with tag 486, closure PrintfPartialFactorySeven
            // and ids 117708 and 117754; only the closure and the table entries tell the two
            // apart.
            return new Tuple<int, string>(486, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.PrintfPartialFactorySeven(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(117708), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(117754))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildWarningMessage()
        {
            var tag = 487;
            var fmt = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(117774));
            var fmt2 = fmt;
            // Same pattern as BuildPlainMessage, with tag 487, format id 117774 and companion id
            // 117784.
            return new Tuple<int, string>(tag, ApplyFormat<string>(Resources2.StringTable.GetString2(117784), fmt2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildStatusMessage()
        {
            var tag = 488;
            var fmt = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(117836));
            var fmt2 = fmt;
            // Same pattern, with tag 488, format id 117836 and companion id 117846.
            return new Tuple<int, string>(tag, ApplyFormat<string>(Resources2.StringTable.GetString2(117846), fmt2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildInfoMessage()
        {
            var tag = 489;
            var fmt = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(117900));
            var fmt2 = fmt;
            // Same pattern, with tag 489, format id 117900 and companion id 117910.
            return new Tuple<int, string>(tag, ApplyFormat<string>(Resources2.StringTable.GetString2(117910), fmt2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildPairMessage(string first, string second)
        {
            // Printer type string->string->string with tuple Tuple<string,string> declares two
            // string holes, filled by first and then second. InvokeFast calls the closure's
            // multi-argument Invoke when the closure provides one; otherwise it applies the three
            // arguments one at a time. The result goes out under tag 490.
            return new Tuple<int, string>(490, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedPrintfFactoryAlt(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(117956), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(118006))), first, second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildQuotedPairMessage(string first, string second)
        {
            // Same two-string shape as BuildPairMessage, with tag 491, closure
            // TupledFormatToCurriedBinder and ids 118036 and 118088.
            return new Tuple<int, string>(491, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.TupledFormatToCurriedBinder(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(118036), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(118088))), first, second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildTextMessage(string value)
        {
            // One string hole, as in BuildStringMessage, with tag 492, closure
            // TupledFormatToStringBinder and ids 118118 and 118174.
            return new Tuple<int, string>(492, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.TupledFormatToStringBinder(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(118118), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(118174))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildLabelMessage(string value)
        {
            // One string hole, with tag 493, closure TupledFormatToStringDecorator and ids 118194
            // and 118256.
            return new Tuple<int, string>(493, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.TupledFormatToStringDecorator(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(118194), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(118256))), value));
        }

        /// <summary>
        /// Unlike the other builders, it returns only the text with no tag, and no method here
        /// produces tag 494.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildTripleText(string first, string second, string third)
        {
            // The format type declares three string holes, filled by first, second and third in
            // that order after the pair from ids 118276 and 118354.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.TupledFormatToCurriedStringBinder(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(118276), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(118354))), first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildDetailMessage(string value)
        {
            // One string hole, with tag 495, closure TupledFormatToCarrier and ids 118394 and
            // 118440.
            return new Tuple<int, string>(495, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.TupledFormatToCarrier(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(118394), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(118440))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildIndexedMessage(string first, int index, string third)
        {
            // The holes are string, int, string, so index is formatted as an integer. The
            // InvokeFast type arguments <int,string,string> name the third and fourth argument
            // types and the result. For example, BuildIndexedMessage("a", 3, "b") applies
            // TupledFormatToIntBinder to the pair (118460, 118514), then "a", 3 and "b", and
            // returns (496, the closure's string).
            return new Tuple<int, string>(496, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>>>, string>.InvokeFast<int, string, string>(new ClosureFactories.TupledFormatToIntBinder(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>>>(Resources2.StringTable.GetString2(118460), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>>(Resources2.StringTable.GetString2(118514))), first, index, third));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildIndexedPathMessage(string first, int index, string third)
        {
            // Same shape as BuildIndexedMessage, with tag 497, closure PrintfFormatBinder3 and ids
            // 118554 and 118610.
            return new Tuple<int, string>(497, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>>>, string>.InvokeFast<int, string, string>(new ClosureFactories.PrintfFormatBinder3(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>>>(Resources2.StringTable.GetString2(118554), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>>(Resources2.StringTable.GetString2(118610))), first, index, third));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildQuadMessage(string first, int index, string third, string fourth)
        {
            // Four holes, string, int, string, string, take first, index, third and fourth in
            // order. InvokeFast passes five arguments here: the pair from ids 118650 and 118706,
            // then the four values, all under tag 498.
            return new Tuple<int, string>(498, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, string, string>>>, string>.InvokeFast<int, string, string, string>(new ClosureFactories.PrintfFormatBinder4(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, string, string>>>(Resources2.StringTable.GetString2(118650), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, string, string>>(Resources2.StringTable.GetString2(118706))), first, index, third, fourth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildQuadPathMessage(string first, int index, string third, string fourth)
        {
            // Same four-hole shape as BuildQuadMessage, with tag 499, closure PrintfFormatBinder5
            // and ids 118756 and 118812.
            return new Tuple<int, string>(499, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, string, string>>>, string>.InvokeFast<int, string, string, string>(new ClosureFactories.PrintfFormatBinder5(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, string, string>>>(Resources2.StringTable.GetString2(118756), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, int, string, string>>(Resources2.StringTable.GetString2(118812))), first, index, third, fourth));
        }
    }
}
