/*
 * Builds numbered message texts. Each method fetches two strings by numeric id from
 * Resources2.StringTable, wraps the second one as an F# PrintfFormat, and combines the pair into
 * one string. Most methods return that string with a fixed code from 208 to 226, while
 * BuildDefaultMessage and BuildMessageText return the text alone. Methods with no parameters pass
 * the pair to ApplyFormat. Methods that take strings pass the pair to a closure factory through
 * FSharpFunc.InvokeFast and then supply the caller's strings. None of the methods reads or writes
 * a field, and each call creates new format and factory objects.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers, so it stays a
        /// separate frame. Every builder in this class carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage208()
        {
            // The code is fixed for each method, matches the number in the method's name, and
            // becomes Item1 of the returned tuple.
            int code = 208;
            // A printer type of string and a tuple type of Unit describe a format that takes no
            // arguments and yields its string directly. The format text comes from table id 89220.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(89220));
            // The five-parameter PrintfFormat derives from the four-parameter one. This assignment
            // is an implicit upcast to the type ApplyFormat expects, and it is still the same
            // object.
            PrintfFormat<string, Unit, string, string> typedFormat = format;
            // ApplyFormat takes the other table string (id 89230) first and the format second. Its
            // result becomes Item2, so the method returns (208, formatted text).
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(89230), typedFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage209()
        {
            // This follows the same no-argument shape as BuildMessage208. Only the code and the
            // table ids differ: 89290 for the format and 89300 for the string paired with it.
            int code = 209;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(89290));
            PrintfFormat<string, Unit, string, string> typedFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(89300), typedFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage210(string value)
        {
            // InvokeFast applies the curried factory to two arguments in one call. It first
            // applies the (table string, format) tuple, which yields a function from string to
            // string, and then applies value. The printer type FSharpFunc<string,string> means the
            // format expects exactly one string. For example, BuildMessage210("a") returns (210,
            // r), where r is that function applied to "a".
            return new Tuple<int, string>(210, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(89346), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(89404))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage211(string value)
        {
            // This has the same one-argument shape as BuildMessage210, with only the factory
            // class, the code and the table ids changed. Any edit to the format text must keep
            // exactly one string argument to match the printer type.
            return new Tuple<int, string>(211, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactoryTwo(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(89424), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(89484))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage212(string value)
        {
            // A new PrintfFactoryThree instance is created on each call, and it is used for code
            // 212 only.
            return new Tuple<int, string>(212, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactoryThree(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(89504), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(89548))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage213(string value)
        {
            // The format text for code 213 comes from id 89620. The string paired with it comes
            // from id 89568.
            return new Tuple<int, string>(213, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactoryFour(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(89568), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(89620))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage214(string value)
        {
            // This method does no null check on value. The value goes unchanged to the function
            // that PrintfFactoryFive returns.
            return new Tuple<int, string>(214, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactoryFive(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(89640), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(89682))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage215(string value)
        {
            // The tuple type string in the format matches the single string that InvokeFast
            // supplies after the pair.
            return new Tuple<int, string>(215, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactorySix(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(89702), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(89772))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage216(string value)
        {
            // Code 216 is the last entry before BuildDefaultMessage, which has no code, and
            // numbering resumes at 217 below.
            return new Tuple<int, string>(216, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactorySeven(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(89792), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(89830))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildDefaultMessage()
        {
            // This uses the same no-argument format path as BuildMessage208. The result is
            // returned as a bare string without a code, so callers receive only the text.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(89850));
            PrintfFormat<string, Unit, string, string> typedFormat = format;
            // The paired string (id 89860) is passed first to ApplyFormat, in the same order as in
            // the coded builders.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(89860), typedFormat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage217(string value)
        {
            // This is the one-argument path again, using PrintfFactoryEight and the ids 89944 and
            // 90032.
            return new Tuple<int, string>(217, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactoryEight(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(89944), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(90032))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage218(string value)
        {
            // Code 218 pairs PrintfFactoryNine with the format from id 90102.
            return new Tuple<int, string>(218, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfFactoryNine(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(90052), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(90102))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage219(string value)
        {
            // FormatStringFactory2 takes the place of the numbered PrintfFactory classes here. The
            // call shape and the single string argument are unchanged.
            return new Tuple<int, string>(219, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatStringFactory2(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(90122), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(90194))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage220()
        {
            // This is the no-argument shape again, so the tuple's text depends only on the two
            // table strings, 90214 and 90224.
            int code = 220;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(90214));
            PrintfFormat<string, Unit, string, string> typedFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(90224), typedFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage221(string first, string second)
        {
            // The printer type is a curried function of two strings, and the tuple type is
            // Tuple<string,string>, so the format takes two string arguments.
            // InvokeFast<string,string> applies the factory to three arguments in one call: the
            // (table string, format) pair, then first, then second. Swapping first and second
            // changes which argument fills which position in the text.
            return new Tuple<int, string>(221, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new FormatClosures.ClosureFactories.CurriedFormatFactory3(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(90286), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(90368))), first, second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage222()
        {
            // Code 222 uses ids 90398 and 90408 with ApplyFormat.
            int code = 222;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(90398));
            PrintfFormat<string, Unit, string, string> typedFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(90408), typedFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage223()
        {
            // Code 223 follows the same path, using ids 90490 and 90500.
            int code = 223;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(90490));
            PrintfFormat<string, Unit, string, string> typedFormat = format;
            return new Tuple<int, string>(code, ApplyFormat<string>(Resources2.StringTable.GetString2(90500), typedFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildMessageText(string value)
        {
            // This takes the one-argument path like BuildMessage210, but it returns the formatted
            // string directly instead of wrapping it in a tuple with a code.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.StringFuncFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(90560), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(90608))), value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage224(string value)
        {
            // ChainLinkFormatFactory produces the function that is applied to value, and the
            // result is paired with code 224.
            return new Tuple<int, string>(224, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.ChainLinkFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(90628), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(90688))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage225(string value)
        {
            // PassthroughFormatFactory is called in the same way as the other factories, with the
            // pair first and then value.
            return new Tuple<int, string>(225, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PassthroughFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(90708), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(90766))), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> BuildMessage226(string value)
        {
            // This is the highest code in this group. HolderFormatFactory receives the pair built
            // from ids 90786 and 90852, and then value.
            return new Tuple<int, string>(226, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.HolderFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(90786), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(90852))), value));
        }
    }
}
