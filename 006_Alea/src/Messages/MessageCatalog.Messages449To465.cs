/*
 * Builds numbered diagnostic messages and small formatted strings from entries of a shared string
 * table. Each BuildErrorResult method pairs a fixed integer code with text and returns both as a
 * Tuple<int, string>. The text comes from passing one table entry, together with an F# format read
 * from a second entry, to ApplyFormat. GetDefaultMessage takes the same steps but returns only the
 * text. The Format* helpers instead hand a tuple of a table entry and a typed PrintfFormat, plus
 * their arguments, to a closure factory through FSharpFunc.InvokeFast, so the argument types in
 * each format's signature fix how many values the message takes. No state is kept between calls,
 * so the methods can run in any order, and every call asks the table for its entries again and
 * builds new format objects.
 */
namespace Messages
{
    using Microsoft.FSharp.Core;

    internal partial class MessageCatalog
    {
        /// <summary>
        /// Returns code 449 with its message. NoInlining stops the JIT from folding the body into
        /// callers, so each builder stays a separate method. The same attribute and body shape
        /// repeat in every builder below, differing only in the code and the two table keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult449()
        {
            // The code is a literal that goes straight into the first tuple item, so callers get
            // Item1 == 449 here whatever the text lookups produce.
            int code = 449;
            // A printer type of string with unit state means, in F# printf terms, that the format
            // takes no arguments and formatting it yields the final string directly. The table
            // entry this format is built from has to agree with that shape.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bc36));
            // The five-parameter PrintfFormat derives from the four-parameter one, so this is a
            // plain upcast of the same object that drops the tuple type parameter; this base-typed
            // variable is what goes to ApplyFormat.
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            // C# evaluates arguments left to right: the code is set first, then the second table
            // entry is fetched, then that entry and the format go to ApplyFormat. Two lookups with
            // different keys happen on every call, nothing is cached here, and a new tuple is
            // allocated each time.
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bc40), baseFormat));
        }
        /// <summary>
        /// Same steps as BuildErrorResult449, returning code 450 paired with the text built from
        /// its own format key and text key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult450()
        {
            int code = 450;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bc86));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bc90), baseFormat));
        }
        /// <summary>
        /// Returns code 451; only the literal and the two table keys distinguish it from the
        /// neighbouring builders, so editing one entry's text never touches another code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult451()
        {
            int code = 451;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bcd8));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bce2), baseFormat));
        }
        /// <summary>
        /// Returns code 452 as Item1, with Item2 produced from the format and text entries named by
        /// its own two keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult452()
        {
            int code = 452;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bd34));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bd3e), baseFormat));
        }
        /// <summary>
        /// Returns code 453. As in every builder, the format object is created before the text key
        /// is looked up.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult453()
        {
            int code = 453;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bd84));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bd8e), baseFormat));
        }
        /// <summary>
        /// Returns code 454 with its message, built the same way as the builders above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult454()
        {
            int code = 454;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bde8));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bdf2), baseFormat));
        }
        /// <summary>
        /// Returns code 455. Its format type again declares no arguments, so the message is
        /// complete once ApplyFormat returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult455()
        {
            int code = 455;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1be3c));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1be46), baseFormat));
        }
        /// <summary>
        /// Returns code 456 paired with text from its own two table keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult456()
        {
            int code = 456;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1be8a));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1be94), baseFormat));
        }
        /// <summary>
        /// Returns code 457 with its formatted text; the body has the same shape as
        /// BuildErrorResult449.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult457()
        {
            int code = 457;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bee0));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1beea), baseFormat));
        }
        /// <summary>
        /// Returns code 458. Changing the literal here changes only the number callers see, not
        /// which table entries are read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult458()
        {
            int code = 458;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bf2a));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bf34), baseFormat));
        }
        /// <summary>
        /// Returns code 459 with the message built from its own pair of keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult459()
        {
            int code = 459;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bf7c));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bf86), baseFormat));
        }
        /// <summary>
        /// Returns code 460, following the same lookup, upcast and ApplyFormat sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult460()
        {
            int code = 460;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1bfd4));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1bfde), baseFormat));
        }
        /// <summary>
        /// Returns code 461; this is the same no-argument format shape as every other builder.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult461()
        {
            int code = 461;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1c034));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1c03e), baseFormat));
        }
        /// <summary>
        /// Returns code 462 with its message from two table entries.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult462()
        {
            int code = 462;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1c09c));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1c0a6), baseFormat));
        }
        /// <summary>
        /// Returns code 3002, which lies outside the 449–465 numbers of its neighbours, but the
        /// tuple is built exactly as in the other builders. Callers can tell messages apart only by
        /// Item1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult3002()
        {
            int code = 3002;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1c0ec));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1c0f6), baseFormat));
        }
        /// <summary>
        /// Returns code 3003 with its message, the same way as BuildErrorResult3002.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult3003()
        {
            int code = 3003;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1c14e));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1c158), baseFormat));
        }
        /// <summary>
        /// Formats a single string argument. The format's printer type FSharpFunc&lt;string,
        /// string&gt; declares one string hole. The tuple of a table entry and that format is given
        /// to a new TupledFormatEightFactory instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatText(string text)
        {
            // InvokeFast applies the factory to the tuple and then applies the resulting function
            // to text in one call. When the closure is an optimized two-argument F# closure it
            // takes a direct path instead of building the intermediate function. A new factory,
            // tuple and format are allocated on each call.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.TupledFormatEightFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>(Resources2.StringTable.GetString2(0x1c19a), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x1c1e4))), text);
        }
        /// <summary>
        /// Returns code 464. It sits after FormatText but is built exactly like the numbered
        /// builders before it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult464()
        {
            int code = 464;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1c1f8));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1c202), baseFormat));
        }
        /// <summary>
        /// Returns code 465 with text from its own pair of table keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorResult465()
        {
            int code = 465;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1c228));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return new global::System.Tuple<int, string>(code, global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1c232), baseFormat));
        }
        /// <summary>
        /// Runs the same lookup-and-format steps as the builders but attaches no code, so the
        /// caller receives only the string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetDefaultMessage()
        {
            // As in the builders, the format type declares no arguments.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(0x1c264));
            PrintfFormat<string, Unit, string, string> baseFormat = format;
            return global::Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x1c26e), baseFormat);
        }
        /// <summary>
        /// Formats two integers. The printer type FSharpFunc&lt;int, FSharpFunc&lt;int,
        /// string&gt;&gt; and tuple type Tuple&lt;int, int&gt; describe two int holes filled in
        /// parameter order. For FormatIntPair(3, 7), InvokeFast applies the PrintfIntIntFactory
        /// closure to the entry-and-format tuple, then to 3, then to 7, and returns the resulting
        /// string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatIntPair(int first, int second)
        {
            // The outer generic argument int and the call arguments <int, string> together fix the
            // curried order tuple → first → second → string. Passing the values in reverse would
            // fill the holes the other way round.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<int, int>>>, int>.InvokeFast<int, string>(new global::FormatClosures.ClosureFactories.PrintfIntIntFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<int, int>>>(Resources2.StringTable.GetString2(0x1c298), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, global::System.Tuple<int, int>>(Resources2.StringTable.GetString2(0x1c2ca))), first, second);
        }
        /// <summary>
        /// Has the same shape as FormatText, one string in and one string out, but goes through
        /// PrintfStringFactory3 with separate table entries.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatLabel(string text)
        {
            // The factory instance, the format and the tuple are all created on each call before
            // InvokeFast applies them to text.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.PrintfStringFactory3(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>>(Resources2.StringTable.GetString2(0x1c2e8), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(0x1c33c))), text);
        }
        /// <summary>
        /// Formats two strings. The curried printer type takes first and then second, so swapping
        /// the arguments at a call site swaps which value fills which hole.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatTextPair(string first, string second)
        {
            // InvokeFast with two trailing arguments applies PrintfStringPairFactory to the format
            // tuple, then to first, then to second.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>, string>.InvokeFast<string, string>(new global::FormatClosures.ClosureFactories.PrintfStringPairFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>(Resources2.StringTable.GetString2(0x1c350), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, global::System.Tuple<string, string>>(Resources2.StringTable.GetString2(0x1c38c))), first, second);
        }
        /// <summary>
        /// Has the same signature and argument order as FormatTextPair; only the factory,
        /// PrintfCurriedPairFactory2, and the table keys differ.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatNamedPair(string first, string second)
        {
            // The tuple type Tuple<string, string> in the format matches the two string parameters
            // passed after it.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>, string>.InvokeFast<string, string>(new global::FormatClosures.ClosureFactories.PrintfCurriedPairFactory2(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>(Resources2.StringTable.GetString2(0x1c3aa), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, global::System.Tuple<string, string>>(Resources2.StringTable.GetString2(0x1c3ea))), first, second);
        }
        /// <summary>
        /// Formats three strings in order. The printer type nests three FSharpFunc levels, and the
        /// tuple type is Tuple&lt;string, string, string&gt;.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatTextTriple(string first, string second, string third)
        {
            // InvokeFast with three trailing arguments applies PrintfTripleFactory to the format
            // tuple and then to first, second and third in turn, yielding the final string.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new global::FormatClosures.ClosureFactories.PrintfTripleFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>(Resources2.StringTable.GetString2(0x1c408), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, global::System.Tuple<string, string, string>>(Resources2.StringTable.GetString2(0x1c43c))), first, second, third);
        }
    }
}
