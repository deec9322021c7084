/*
 * Builds numbered, localized message texts for messages 753 to 776, each returned as a pair of the
 * message number and the finished string. Every method reads two entries from
 * Resources2.StringTable through GetString2 and uses one of them as an F# printf format. Methods
 * that take no arguments build a format that needs no values and pass it, with the other entry, to
 * ApplyFormat. Methods that take arguments pack the other entry and the format into a tuple and
 * apply a closure from FormatClosures.ClosureFactories to that tuple and the caller's values with
 * InvokeFast. None of these methods calls another, so they can be used in any order.
 */
namespace Messages
{
    using Microsoft.FSharp.Core;
    using System;
    using System.Runtime.CompilerServices;

    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers, so each call keeps
        /// its own stack frame; every method in this file carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage753()
        {
            // 0x2f1 is 753 in decimal; in every method here the number in the result equals the
            // numeral in the method's name.
            int num = 0x2f1;
            // With string as the printer type the format has no holes, so it takes no arguments
            // and yields its string directly; the final Unit type argument is the tuple type,
            // empty because there are no values.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21954));
            // The five-parameter PrintfFormat derives from the four-parameter one, so this
            // assignment is only a reference upcast to the base type held in format2; no new
            // format object is made.
            PrintfFormat<string, Unit, string, string> format2 = format;
            // The second lookup uses a different key from the first, and its string goes to
            // ApplyFormat<string> together with the upcast format; whatever ApplyFormat returns
            // becomes the text paired with 753.
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x2195e), format2));
        }

        /// <summary>
        /// Same shape as FormatMessage753, with number 0x2f2 (754) and its own pair of string keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage754()
        {
            int num = 0x2f2;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x219a0));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x219aa), format2));
        }

        /// <summary>
        /// Same shape as FormatMessage753, with number 0x2f3 (755).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage755()
        {
            int num = 0x2f3;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21a1c));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21a26), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage756(string value)
        {
            // The format's printer type string -> string means it has one hole and, once given one
            // string, yields a string; its tuple type is string. InvokeFast applies the
            // StringPrintfFactoryF closure to the (looked-up string, format) tuple and then to
            // value in one call, and the string it returns is paired with 0x2f4 (754 + 2 = 756).
            // The value is handed on as received, so any check on it happens inside the closure.
            return new Tuple<int, string>(0x2f4, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.StringPrintfFactoryF(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x21a66), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x21a90))), value));
        }

        /// <summary>
        /// Same shape as FormatMessage753, with number 0x2f5 (757).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage757()
        {
            int num = 0x2f5;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21aa4));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21aae), format2));
        }

        /// <summary>
        /// Same shape as FormatMessage753, with number 0x2f6 (758).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage758()
        {
            int num = 0x2f6;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21afa));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21b04), format2));
        }

        /// <summary>
        /// Same shape as FormatMessage753, with number 0x2f7 (759).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage759()
        {
            int num = 0x2f7;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21b48));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21b52), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage760()
        {
            // Written in decimal here, 760 is 0x2f8, so the sequence of message numbers carries on
            // without a gap.
            int num = 760;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21b9a));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21ba4), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage761(string value)
        {
            // Same path as FormatMessage756, but the tuple and value go to the
            // StringPrintfFactoryG closure, and the result is paired with 0x2f9 (761).
            return new Tuple<int, string>(0x2f9, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.StringPrintfFactoryG(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x21be2), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x21c36))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage762(string value)
        {
            // Same path as FormatMessage756, with the FormatTupleToStringFunc closure and number
            // 0x2fa (762).
            return new Tuple<int, string>(0x2fa, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatTupleToStringFunc(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x21c4a), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x21c80))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage763(string first, string second)
        {
            // The printer type string -> string -> string gives the format two string holes, and
            // its tuple type Tuple<string, string> matches them. InvokeFast<string, string>
            // applies the FormatTupleToCurriedFunc closure to the (looked-up string, format)
            // tuple, then first, then second, in one call, so the argument order decides which
            // hole each value fills.
            return new Tuple<int, string>(0x2fb, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new FormatClosures.ClosureFactories.FormatTupleToCurriedFunc(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(0x21c94), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(0x21cb8))), first, second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage764(string first, string second)
        {
            // Same two-argument path as FormatMessage763, with the FormatTupleToCurriedFactory
            // closure and number 0x2fc (764); first and second reach the closure in that order.
            return new Tuple<int, string>(0x2fc, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new FormatClosures.ClosureFactories.FormatTupleToCurriedFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(0x21cd6), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(0x21d0c))), first, second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage765()
        {
            // Same shape as FormatMessage753, with number 0x2fd (765).
            int num = 0x2fd;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21d2a));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21d34), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage766()
        {
            // Same shape as FormatMessage753, with number 0x2fe (766).
            int num = 0x2fe;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21d72));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21d7c), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage767(string value)
        {
            // Same one-argument path as FormatMessage756, with the FormatTupleToStringFactory
            // closure and number 0x2ff (767).
            return new Tuple<int, string>(0x2ff, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatTupleToStringFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(0x21de6), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x21e2a))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage768(string text, int number)
        {
            // The printer type string -> int -> string means the format's first hole takes a
            // string and its second an int, with tuple type Tuple<string, int>. InvokeFast<int,
            // string> feeds the tuple, then text, then number to the FormatTupleIntToCurriedFunc
            // closure, so number stays an int here with no conversion to text at this call site;
            // the result is paired with 0x300 (768).
            return new Tuple<int, string>(0x300, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>>, string>.InvokeFast<int, string>(new FormatClosures.ClosureFactories.FormatTupleIntToCurriedFunc(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>>(Resources2.StringTable.GetString2(0x21e3e), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>(Resources2.StringTable.GetString2(0x21e70))), text, number));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage769(string text, int number)
        {
            // Same path as FormatMessage768, with the FormatTupleIntToCurriedFactory closure and
            // number 0x301 (769); text fills the string hole and number the int hole.
            return new Tuple<int, string>(0x301, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>>, string>.InvokeFast<int, string>(new FormatClosures.ClosureFactories.FormatTupleIntToCurriedFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>>(Resources2.StringTable.GetString2(0x21e8e), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>(Resources2.StringTable.GetString2(0x21ed6))), text, number));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage770()
        {
            // 770 in decimal equals 0x302, next after 0x301 in FormatMessage769.
            int num = 770;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21ef4));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21efe), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage771()
        {
            // Same shape as FormatMessage753, with number 0x303 (771).
            int num = 0x303;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21f36));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21f40), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage772()
        {
            // Same shape as FormatMessage753, with number 0x304 (772).
            int num = 0x304;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21f92));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21f9c), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage773()
        {
            // Same shape as FormatMessage753, with number 0x305 (773).
            int num = 0x305;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x21fd8));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x21fe2), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage774()
        {
            // Same shape as FormatMessage753, with number 0x306 (774).
            int num = 0x306;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x2202c));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x22036), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage775()
        {
            // Same shape as FormatMessage753, with number 0x307 (775).
            int num = 0x307;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x22070));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x2207a), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage776()
        {
            // Same shape as FormatMessage753, with number 0x308 (776), the last message number
            // this file returns.
            int num = 0x308;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x220e6));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(0x220f0), format2));
        }
    }
}
