using System;
using Microsoft.FSharp.Core;

namespace Messages
{
    internal static partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so each message
        /// builder stays a separate method that does its own table lookups on every call; every
        /// method in this class part carries the same attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> FormatMessage976(string value)
        {
            // The format's printer type is FSharpFunc<string, string>, so the format expects
            // exactly one string argument and yields a string. InvokeFast applies the
            // PrintfStringBuilderFour closure curried: first to the tuple of the string at key
            // 156752 and the format from key 156814, then to value. The resulting string becomes
            // Item2, next to code 976.
            return new global::System.Tuple<int, string>(976, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(
                new FormatClosures.ClosureFactories.PrintfStringBuilderFour(),
                new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(
                    Resources2.StringTable.GetString2(156752),
                    new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(156814))),
                value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus978()
        {
            // With a printer type of plain string and a tuple type of Unit, this format takes no
            // arguments, so nothing the caller passes can change the message.
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(156834));
            // ApplyFormat receives the companion string first and the format second, and its
            // result is paired with 978, so a caller reads 978 from Item1 and the formatted text
            // from Item2.
            return new global::System.Tuple<int, string>(978, ApplyFormat<string>(Resources2.StringTable.GetString2(156844), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus979()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(156934));
            // Each GetStatus method hard-codes its own pair of keys and its own code, so editing
            // the keys or code here affects only message 979.
            return new global::System.Tuple<int, string>(979, ApplyFormat<string>(Resources2.StringTable.GetString2(156944), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus980()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157028));
            return new global::System.Tuple<int, string>(980, ApplyFormat<string>(Resources2.StringTable.GetString2(157038), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus981()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157120));
            // The reported code is the literal 981 written here, not a value taken from the method
            // name, so renaming the method leaves the reported code unchanged.
            return new global::System.Tuple<int, string>(981, ApplyFormat<string>(Resources2.StringTable.GetString2(157130), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus982()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157204));
            return new global::System.Tuple<int, string>(982, ApplyFormat<string>(Resources2.StringTable.GetString2(157214), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus983()
        {
            // Both lookups run on every call, so a change to the entries behind keys 157322 or
            // 157332 shows up in this message without any change to this method.
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157322));
            return new global::System.Tuple<int, string>(983, ApplyFormat<string>(Resources2.StringTable.GetString2(157332), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus984()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157410));
            return new global::System.Tuple<int, string>(984, ApplyFormat<string>(Resources2.StringTable.GetString2(157420), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> FormatMessage985(string value)
        {
            // Same shape as FormatMessage976, but the closure comes from PrintfStringBuilderFive
            // and the keys and code differ. The value string is again the single printf argument
            // and is applied after the tuple.
            return new global::System.Tuple<int, string>(985, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(
                new FormatClosures.ClosureFactories.PrintfStringBuilderFive(),
                new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(
                    Resources2.StringTable.GetString2(157476),
                    new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(157530))),
                value));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus986()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157550));
            // GetStatus986 through GetStatus994 repeat the no-argument pattern; in each, the
            // format key is read before the companion key, because the format variable is built on
            // the line above.
            return new global::System.Tuple<int, string>(986, ApplyFormat<string>(Resources2.StringTable.GetString2(157560), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus987()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157636));
            return new global::System.Tuple<int, string>(987, ApplyFormat<string>(Resources2.StringTable.GetString2(157646), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus988()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157704));
            // A new PrintfFormat and a new Tuple are allocated on each call, so callers get a
            // fresh result object every time rather than a shared one.
            return new global::System.Tuple<int, string>(988, ApplyFormat<string>(Resources2.StringTable.GetString2(157714), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus989()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157752));
            return new global::System.Tuple<int, string>(989, ApplyFormat<string>(Resources2.StringTable.GetString2(157762), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus990()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157832));
            // Like the other GetStatus methods, this one takes no input, so its result depends
            // only on the two table entries and the literal 990.
            return new global::System.Tuple<int, string>(990, ApplyFormat<string>(Resources2.StringTable.GetString2(157842), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus991()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157902));
            return new global::System.Tuple<int, string>(991, ApplyFormat<string>(Resources2.StringTable.GetString2(157912), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus992()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(157994));
            // The code 992 sits in Item1 whatever text the table returns, so callers that branch
            // on the code are unaffected by changes to the message wording.
            return new global::System.Tuple<int, string>(992, ApplyFormat<string>(Resources2.StringTable.GetString2(158004), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus993()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158088));
            return new global::System.Tuple<int, string>(993, ApplyFormat<string>(Resources2.StringTable.GetString2(158098), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> GetStatus994()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158196));
            // GetStatus994 is the last of the code-numbered no-argument builders in this part;
            // anything added after it follows the same key-pair-and-literal pattern.
            return new global::System.Tuple<int, string>(994, ApplyFormat<string>(Resources2.StringTable.GetString2(158206), format));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> FormatMessage1000(int code, string text)
        {
            // The printer type FSharpFunc<int, FSharpFunc<string, string>> means the format takes
            // an int and then a string. InvokeFast with two extra type arguments applies the
            // IntFormatFactory2 closure to three curried arguments in order: the tuple of key
            // 158298's string with the key 158348 format, then code, then text. For example,
            // FormatMessage1000(5, "x") passes 5 before "x", and Item1 is still 1000, not the
            // caller's code.
            return new global::System.Tuple<int, string>(1000, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<int, FSharpFunc<string, string>>, Unit, string, string, Tuple<int, string>>>, int>.InvokeFast<string, string>(
                new FormatClosures.ClosureFactories.IntFormatFactory2(),
                new Tuple<string, PrintfFormat<FSharpFunc<int, FSharpFunc<string, string>>, Unit, string, string, Tuple<int, string>>>(
                    Resources2.StringTable.GetString2(158298),
                    new PrintfFormat<FSharpFunc<int, FSharpFunc<string, string>>, Unit, string, string, Tuple<int, string>>(Resources2.StringTable.GetString2(158348))),
                code,
                text));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText1()
        {
            // Unlike the methods above, the GetMessageText methods return the formatted string on
            // its own, so no numeric code travels with the text.
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158378));
            // The path is the same as in GetStatus: the companion string and the argument-free
            // format go to ApplyFormat, and its string is returned directly.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158388), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText22()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158418));
            // This method follows the same two-key pattern; its keys 158418 and 158428 fall
            // between those of GetMessageText1 and GetMessageText3, matching the order of the
            // methods here.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158428), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText3()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158472));
            // The result depends only on the two table entries, so repeated calls give equal
            // strings as long as the table is unchanged.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158482), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText4()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158518));
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158528), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText5()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158564));
            // As with the other GetMessageText methods, the caller has nothing to pass, so any
            // variation in the text must come from the table entries or from ApplyFormat.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158574), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText6()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158610));
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158620), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText7()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158654));
            // The companion key 158664 is always read after the format key 158654, because the
            // format variable is created first.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158664), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText8()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158694));
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158704), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText9()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158732));
            // Every GetMessageText method returns a plain string, so callers can use the result
            // directly without unpacking a tuple.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158742), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText10()
        {
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158780));
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158790), format);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMessageText11()
        {
            // This is the last builder in this part; it keeps the same lookup-format-apply
            // sequence, with its own pair of keys, 158838 and 158848.
            var format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(158838));
            return ApplyFormat<string>(Resources2.StringTable.GetString2(158848), format);
        }
    }
}
