/*
 * Builds message strings from numbered entries in Resources2.StringTable and from the lazily
 * created ResourceManager, returning either the text alone or the text paired with a fixed integer
 * code from 203 to 207. Most helpers pair two table entries, one plain string and one wrapped as a
 * PrintfFormat, and pass that pair plus the caller's arguments to a closure from
 * FormatClosures.ClosureFactories through FSharpFunc.InvokeFast. ApplyFormat takes a different
 * route: it reads localized text under the current UI culture and hands it to
 * ClosureFactories.FormatMessage, and CodedMessageDefault is the only helper here that uses it.
 * The Initialized flag and its two accessors form a separate piece of shared state, gated by
 * InitializationLevel, which must be at least 12 before either accessor can be used.
 */
namespace Messages {
    using global::System;
    using global::System.Resources;
    using global::System.Runtime.CompilerServices;
    using global::Microsoft.FSharp.Core;
    using global::System.Globalization;
    using global::System.Runtime.InteropServices;
    using global::System.Reflection;
    
    [global::System.Serializable()]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    internal partial class MessageCatalog {
        
        /// <summary>
        /// The ResourceManager is built on the first read of Value, which in this class happens
        /// only inside ApplyFormat, so it is not created until a message goes down that path. The
        /// field itself must already hold a Lazy instance by then; reading Value through a null
        /// field throws NullReferenceException.
        /// </summary>
        internal static System.Lazy<global::System.Resources.ResourceManager> ResourceManagerCache;
        
        internal static global::System.Type FunctionTypeDefinition;
        
        /// <summary>
        /// In this class the flag is read and written through IsInitialized and SetInitialized,
        /// which both refuse access while InitializationLevel is below 12; it starts as false.
        /// </summary>
        internal static bool Initialized;

        /// <summary>
        /// Compared against 12 by both accessors: any value from the default 0 up to 11 makes them
        /// throw, and 12 or more lets them through.
        /// </summary>
        internal static int InitializationLevel;
        
        /// <summary>
        /// With InitializationLevel at 11 a call throws and never reaches the return; at 12 it
        /// returns whatever SetInitialized last stored, or false if it was never called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static bool IsInitialized() {
            // The comparison is strict, so exactly 12 already passes the check.
            if ((InitializationLevel < 12))
            {
                // FailStaticInit throws InvalidOperationException, so control never falls through
                // to the return below while the level is too low.
                global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            }
            else
            {
            }
            // Reached only once the guard has passed, so a true result also implies
            // InitializationLevel was at least 12 at the moment of the call.
            return Initialized;
        }
        
        /// <summary>
        /// Uses the same guard as IsInitialized, so a write made too early throws and leaves the
        /// flag unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static void SetInitialized(bool value) {
            if ((InitializationLevel < 12))
            {
                global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
            }
            else
            {
            }
            // Stored only after the guard passes, so Initialized cannot change through this method
            // while the level is below 12.
            Initialized = value;
        }

        /// <summary>
        /// Reads the message text stored under key and formats it with the argument types of
        /// format, so T is the curried function over the message's arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static T ApplyFormat<T>(string key, global::Microsoft.FSharp.Core.PrintfFormat<T, global::Microsoft.FSharp.Core.Unit, string, string> format) {
            // GetString searches the resources for the thread's current UI culture, falling back
            // through parent cultures to the neutral resources; if no culture has the key it
            // returns null, and that null is passed on as text. Changing CurrentUICulture between
            // two calls can therefore change which translation comes back for the same key.
            string text = ResourceManagerCache.Value.GetString(key, CultureInfo.CurrentUICulture);
            // format.Value is the raw format string and its Length is passed beside it, together
            // with an empty object list, typeof(T) and a starting 0. The object returned is cast
            // to T, so a result of any other type throws InvalidCastException. With T = string, as
            // in CodedMessageDefault, the format takes no arguments and the cast yields the
            // finished message.
            return (T)global::FormatClosures.ClosureFactories.FormatMessage(text, format.Value, format.Value.Length, global::Microsoft.FSharp.Collections.FSharpList<object>.Empty, typeof(T), 0);
        }
        
        /// <summary>
        /// Pairs two StringTable entries, the second wrapped as a PrintfFormat that takes one
        /// string, and lets InvokeFast apply StringMapperOneFactory to that pair and then to text;
        /// the string from the second application is the result. Each LocalizedMessage method below
        /// that takes a single text follows this pattern, differing only in its factory and its two
        /// table numbers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageOne(string text) {
            // InvokeFast treats the factory as a curried function of two arguments: it calls it
            // with the tuple, then calls the function that comes back with text. If the factory
            // subclasses the FSharp.Core optimized two-argument closure, both arguments go in one
            // Invoke call instead. Both table entries are fetched again on every call, and nothing
            // is cached between calls.
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringMapperOneFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(87680), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(87728))), text);
        }
        
        /// <summary>
        /// Same shape as LocalizedMessageOne with StringMapperTwoFactory; text enters only as the
        /// second InvokeFast argument, so the tuple's contents are the same on every call and only
        /// text varies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageTwo(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringMapperTwoFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(87748), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(87812))), text);
        }
        
        /// <summary>
        /// A null text is passed straight through to StringMapperThreeFactory; this method does no
        /// checking of its own, so what happens on null depends on that factory.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageThree(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringMapperThreeFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(87832), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(87910))), text);
        }
        
        /// <summary>
        /// The PrintfFormat type arguments fix this format as taking one string and producing a
        /// string, which matches the string result InvokeFast is asked for here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageFour(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringMapperFourFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(87930), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88022))), text);
        }
        
        /// <summary>
        /// Identical flow with StringMapperFiveFactory; the result is whatever string that
        /// factory's returned function produces, with no trimming or post-processing added here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageFive(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringMapperFiveFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88042), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88108))), text);
        }

        /// <summary>
        /// Uses StringMapperSixFactory; a new factory instance is created on every call, so no
        /// state carries over from one message to the next through the factory.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageSix(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringMapperSixFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88128), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88210))), text);
        }
        
        /// <summary>
        /// StringMapperSevenFactory receives the pair built from the two table entries and then
        /// text, in that order, just as in the methods above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageSeven(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringMapperSevenFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88230), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88316))), text);
        }
        
        /// <summary>
        /// Same single-string pattern with StringMapperEightFactory; an empty text is passed on as
        /// is, not replaced by a default.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageEight(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.StringMapperEightFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88336), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88374))), text);
        }
        
        /// <summary>
        /// Unlike the StringMapper methods, this one uses FormatCurriedFunc, but the call shape,
        /// the argument order and the string result are the same.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageNine(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.FormatCurriedFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88394), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88468))), text);
        }

        /// <summary>
        /// Uses FormatTupleFunc with the same tuple-then-text argument order, so text still reaches
        /// the factory as a separate second argument and not inside the tuple.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageTen(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.FormatTupleFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88488), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88540))), text);
        }
        
        /// <summary>
        /// MessageFormatFunc is applied to the table pair and then to text; like every helper here,
        /// the method returns that result directly with no code attached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageEleven(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.MessageFormatFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88560), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88616))), text);
        }
        
        /// <summary>
        /// TextFormatFunc completes the set of plain single-string helpers; any exception thrown by
        /// the factory or by the StringTable lookups propagates to the caller unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageTwelve(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.TextFormatFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88636), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88706))), text);
        }
        
        /// <summary>
        /// Three-argument InvokeFast: PairFormatFunc is applied to the tuple, then to text, then to
        /// number, in that order. The format type FSharpFunc&lt;string, FSharpFunc&lt;int,
        /// string&gt;&gt; records that the message expects a string followed by an int, so the
        /// order of text and number must match it. For example, a call with number 3 hands 3
        /// unchanged to the function returned after text was applied.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageWithNumber(string text, int number) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, int>>>, string>.InvokeFast<int, string>(new global::FormatClosures.ClosureFactories.PairFormatFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, int>>>(global::Resources2.StringTable.GetString2(88726), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, int>>(global::Resources2.StringTable.GetString2(88776))), text, number);
        }
        
        /// <summary>
        /// Returns 203 as Item1 and the formatted text as Item2; the code does not depend on text,
        /// so two calls with different text share code 203. LabelFormatFunc receives its arguments
        /// in the same order as in the LocalizedMessage methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> CodedMessageOne(string text) {
            return new global::System.Tuple<int, string>(203, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.LabelFormatFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88806), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88860))), text));
        }
        
        /// <summary>
        /// Same as CodedMessageOne but with code 204 and TitleFormatFunc; a new Tuple is allocated
        /// on every call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> CodedMessageTwo(string text) {
            return new global::System.Tuple<int, string>(204, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.TitleFormatFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88880), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(88934))), text));
        }
        
        /// <summary>
        /// Code 205 paired with the result of BodyFormatFunc; the code is fixed even when text is
        /// null or empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> CodedMessageThree(string text) {
            return new global::System.Tuple<int, string>(205, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.BodyFormatFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(88954), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(89004))), text));
        }
        
        /// <summary>
        /// Despite sitting among the coded helpers, this returns the plain string from
        /// FooterFormatFunc with no code attached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedMessageThirteen(string text) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new global::FormatClosures.ClosureFactories.FooterFormatFunc(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(global::Resources2.StringTable.GetString2(89024), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(global::Resources2.StringTable.GetString2(89060))), text);
        }
        
        /// <summary>
        /// Returns code 206; first and second are passed as the second and third InvokeFast
        /// arguments, matching the format's string-then-string function type, so swapping them
        /// swaps their places in the message.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> CodedMessageWithTwoArguments(string first, string second) {
            return new global::System.Tuple<int, string>(206, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>, string>.InvokeFast<string, string>(new global::FormatClosures.ClosureFactories.PrintfCurriedFactory(), new global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>(global::Resources2.StringTable.GetString2(89080), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>(global::Resources2.StringTable.GetString2(89132))), first, second));
        }

        /// <summary>
        /// Returns code 207 and, unlike every other helper, takes its message text from the
        /// ResourceManager through ApplyFormat, so the result follows the current UI culture; the
        /// key and the format both come from StringTable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> CodedMessageDefault() {
            // The five-type format, whose last type Unit marks an empty argument tuple, is
            // assigned to the four-type PrintfFormat that ApplyFormat accepts; in FSharp.Core the
            // five-type class derives from the four-type one, so this is an upcast. With T =
            // string there is nothing left to apply, and ApplyFormat returns the message directly.
            int code = 207; global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit> format = new global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string, global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(89162)); global::Microsoft.FSharp.Core.PrintfFormat<string, global::Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;return new global::System.Tuple<int, string>(code, ApplyFormat<string>(global::Resources2.StringTable.GetString2(89172), baseFormat));
        }
    }
}
