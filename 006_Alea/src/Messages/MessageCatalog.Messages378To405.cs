/*
 * Builds message text from entries in Resources2.StringTable, using F# PrintfFormat objects as the
 * format carrier. Each method reads one or two entries by fixed integer key and wraps one of them
 * in a new PrintfFormat. The parameterless methods pass a table string and a no-argument format to
 * ApplyFormat. The TaggedMessage methods also return a fixed number with that text in a
 * Tuple<int,string>. The FormatValue methods and FormatPair instead hand a (string, format) tuple
 * and their own string arguments to a curried closure through FSharpFunc.InvokeFast. Nothing is
 * cached or shared between calls, so no method depends on another being called first.
 */
using System;

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining keeps every call to this method a real call with its own stack frame, so the
        /// JIT never folds it into a caller. The same attribute sits on every method in this file,
        /// so each message is built at the moment its method runs, not earlier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage378() {
            // The number is fixed, not computed, and becomes Item1 of the returned tuple. Item2
            // carries the text, so callers get both from one call.
            int c = 378;
            // In PrintfFormat<string, Unit, string, string, Unit>, the first type argument string
            // means that running the format yields a string directly, with no arguments to supply.
            // The last type argument Unit is the argument tuple and confirms that no values are
            // expected. The format text comes from the string table by key.
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108318));
            // The five-parameter PrintfFormat inherits from the four-parameter one, so this is
            // only an upcast to the type ApplyFormat accepts. The object stays the same instance
            // built on the line above.
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            // Arguments are evaluated left to right. The second table entry is therefore read
            // after the format entry, and then ApplyFormat receives it together with the format.
            // Any exception from the table lookup or from ApplyFormat propagates, because nothing
            // here catches it.
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108328), b));
        }
        /// <summary>
        /// Uses the same pattern as TaggedMessage378, with its own pair of table keys and the fixed
        /// number 379 as Item1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage379() {
            // Each tagged method has its own literal number, so a change to one method's number
            // has no effect on any other method.
            int c = 379;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108392));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108402), b));
        }
        /// <summary>
        /// Pairs the fixed number 380 with text built from its own two table entries, following the
        /// same format and ApplyFormat steps as the methods above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage380() {
            int c = 380;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108470));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108480), b));
        }
        /// <summary>
        /// Returns 381 as Item1, with Item2 produced by ApplyFormat from two table entries read by
        /// this method's keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage381() {
            int c = 381;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108552));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108562), b));
        }
        /// <summary>
        /// Returns 382 with text from its own table keys. The format is built fresh on every call,
        /// so repeated calls read the table again each time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage382() {
            int c = 382;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108634));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108644), b));
        }
        /// <summary>
        /// Returns 383 together with the ApplyFormat result for its two table entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage383() {
            int c = 383;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108710));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108720), b));
        }
        /// <summary>
        /// Returns 384 in Item1. Item2 comes from ApplyFormat applied to this method's table string
        /// and its no-argument format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage384() {
            int c = 384;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108774));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108784), b));
        }
        /// <summary>
        /// Returns 385 with text built in the same way from its own pair of table keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage385() {
            int c = 385;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108838));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108848), b));
        }
        /// <summary>
        /// Returns 386 with text from table keys 108904 and 108914. TaggedMessageAlternate386 below
        /// returns the same number but reads different keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage386() {
            int c = 386;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108904));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108914), b));
        }
        /// <summary>
        /// Shares the number 386 with TaggedMessage386 but reads different table entries. The
        /// number alone therefore does not say which of the two methods produced a tuple.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessageAlternate386() {
            // The literal matches TaggedMessage386 exactly. If one of the two numbers is changed,
            // the other still returns 386.
            int c = 386;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(108964));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(108974), b));
        }
        /// <summary>
        /// Returns 387 with text built from its two table entries through ApplyFormat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage387() {
            int c = 387;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109020));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(109030), b));
        }
        /// <summary>
        /// Unlike the tagged methods, this one returns only the string, with no number attached.
        /// The construction is the same: a no-argument format from one key and a table string from
        /// another, both passed to ApplyFormat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText1() {
            // The format takes no arguments because its printer type is string, so the method
            // needs no parameters.
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109102));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            // Returns the ApplyFormat result unchanged, so whatever that call yields for these two
            // entries is what callers see.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109112), b);
        }
        /// <summary>
        /// A plain-string message built from its own two table keys, in the same way as
        /// MessageText1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText2() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109186));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109196), b);
        }
        /// <summary>
        /// Formats a single caller-supplied string. The closure object receives a tuple of a table
        /// string and a one-argument format, then receives the value a.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatValueOne(string a) {
            // InvokeFast applies the closure to both arguments in one call: first the (string,
            // format) tuple, then a. If the closure is an F# optimized two-argument closure it
            // runs directly, and otherwise the arguments are applied one at a time. The format's
            // printer type FSharpFunc<string,string> means it consumes one string and yields a
            // string. Its last type argument, string, is that single argument. Within the tuple,
            // the first table entry is read before the format entry.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>( new FormatClosures.ClosureFactories.PrintfComposerFactory(), new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2(109250), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(Resources2.StringTable.GetString2(109284))), a);
        }
        /// <summary>
        /// Another no-argument message, returned as a bare string from ApplyFormat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText3() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109304));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109314), b);
        }
        /// <summary>
        /// Builds its message from its own table keys, with no parameters and no tag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText4() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109378));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109388), b);
        }
        /// <summary>
        /// Same no-argument pattern, with its own pair of table keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText5() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109442));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109452), b);
        }
        /// <summary>
        /// Same no-argument pattern. Both table reads happen on every call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText6() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109486));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109496), b);
        }
        /// <summary>
        /// Takes one string and formats it through a different closure factory than FormatValueOne,
        /// so the two can behave differently even though the argument shapes are identical.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatValueTwo(string a) {
            // Argument order into InvokeFast is the tuple first and a second. The format type
            // accepts exactly one string, so a is the only value supplied to it.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>( new FormatClosures.ClosureFactories.PrintfStringStepFactory(), new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2(109522), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(Resources2.StringTable.GetString2(109576))), a);
        }
        /// <summary>
        /// A parameterless message returned as the ApplyFormat result for its two table entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText7() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109596));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109606), b);
        }
        /// <summary>
        /// Formats one caller string through yet another closure factory. The tuple and format
        /// types match FormatValueOne, so only the factory and the table keys differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatValueThree(string a) {
            // A new factory instance and new format objects are created on every call, so nothing
            // from an earlier call is reused.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>( new FormatClosures.ClosureFactories.PrintfStringFactory4(), new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2(109664), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(Resources2.StringTable.GetString2(109730))), a);
        }
        /// <summary>
        /// A parameterless message produced from its own table keys through ApplyFormat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText8() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109750));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109760), b);
        }
        /// <summary>
        /// A parameterless message following the same steps as the other MessageText methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText9() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109806));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109816), b);
        }
        /// <summary>
        /// A parameterless message built from its own table keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText10() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(109854));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(109864), b);
        }
        /// <summary>
        /// Formats two caller strings at once. The format type FSharpFunc&lt;string,
        /// FSharpFunc&lt;string,string&gt;&gt; takes one string and then another, and its last type
        /// argument, Tuple&lt;string,string&gt;, records both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatPair(string a, string b) {
            // InvokeFast passes three arguments in order: the (string, format) tuple, then a, then
            // b. Swapping a and b therefore changes which of the format's two string slots each
            // value goes into.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>,string>.InvokeFast<string,string>( new FormatClosures.ClosureFactories.CurriedPrintfFactory2(), new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>(Resources2.StringTable.GetString2(109902), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>(Resources2.StringTable.GetString2(109960))), a, b);
        }
        /// <summary>
        /// Formats one caller string through its own closure factory, using the same
        /// tuple-then-value call shape as the other FormatValue methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatValueFour(string a) {
            // The table entry and the format text are read by this method's keys. The value a is
            // supplied last, after the tuple is built.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>( new FormatClosures.ClosureFactories.SingleValuePrintfFactory(), new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(Resources2.StringTable.GetString2(109990), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(Resources2.StringTable.GetString2(110050))), a);
        }
        /// <summary>
        /// A parameterless message: one key gives the format, another gives the string passed with
        /// it to ApplyFormat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText11() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(110070));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(110080), b);
        }
        /// <summary>
        /// A parameterless message built from its own two table entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string MessageText12() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(110126));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(110136), b);
        }
        /// <summary>
        /// Returns 405 as Item1 with text built exactly as in the other tagged methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int,string> TaggedMessage405() {
            // This literal is the only place the number 405 comes from, so callers that match on
            // it depend on this line.
            int c = 405;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(110180));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            // The tuple is built only after ApplyFormat returns. If either table lookup or the
            // formatting throws, no tuple is produced.
            return new global::System.Tuple<int,string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(110190), b));
        }
    }
}
