/*
 * Produces pairs of a fixed message number and formatted text, one method per message in the range
 * 1172 to 1186. Each method reads two strings from Resources2.StringTable by integer key. It wraps
 * one as an F# PrintfFormat and pairs it with the other. That pair goes to a closure from
 * ClosureFactories through FSharpFunc.InvokeFast, which feeds the caller's arguments into it in
 * order. The argument-free methods skip the closure and pass the two strings to ApplyFormat
 * instead. No state is kept between calls, so every call asks the string table again and builds
 * new format objects.
 */
namespace Messages
{
    using System;
    using Microsoft.FSharp.Core;
    using FormatClosures;

    internal partial class MessageCatalog
    {
        /// <summary>
        /// Returns number 1172 with text built from one string argument. InvokeFast first applies
        /// the PrintfStringTransformFactory closure to the tuple of the two looked-up strings,
        /// which must yield a function from string to string, then applies that function to a. The
        /// PrintfFormat type arguments record that the format takes exactly one string. NoInlining,
        /// used on every method here, stops the JIT from folding the method into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeNameMessage(string a) => 
            new Tuple<int, string>(1172, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.PrintfStringTransformFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(168912), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(168994))), a));

        /// <summary>
        /// Follows the single-string pattern but takes a string then an int. The format type
        /// FSharpFunc&lt;string, FSharpFunc&lt;int, string&gt;&gt; fixes the order, so a is
        /// consumed before b. InvokeFast&lt;int, string&gt; names the int argument type and the
        /// string result, and the final type argument Tuple&lt;string, int&gt; lists both argument
        /// types together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeNameIndexMessage(string a, int b) => 
            new Tuple<int, string>(1173, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>>, string>.InvokeFast<int, string>(new ClosureFactories.PrintfStringIntFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>>(Resources2.StringTable.GetString2(169014), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>(Resources2.StringTable.GetString2(169104))), a, b));

        /// <summary>
        /// Message 1174 takes the same single-string path as 1172; only the closure object,
        /// PrintfStringFormatFactory, and the two looked-up strings differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeValueMessage(string a) => 
            new Tuple<int, string>(1174, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.PrintfStringFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(169134), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(169226))), a));

        /// <summary>
        /// Message 1175 takes no arguments, so there is no closure to apply. The format and a
        /// second looked-up string go to ApplyFormat, and its string result becomes the message
        /// text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeDefaultMessage()
        {
            int num = 1175;
            // The five-type-argument PrintfFormat ends in Unit, so this format is typed to take no
            // arguments.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(169246));
            // The five-argument PrintfFormat derives from the four-argument form, so this
            // assignment is an implicit upcast of the same object to the type passed to
            // ApplyFormat.
            PrintfFormat<string, Unit, string, string> a = format;
            // Key 169246 supplies the format and key 169256 the leading string. In the
            // closure-based methods the order is reversed: the lower key fills the first tuple
            // slot and the higher key supplies the format.
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(169256), a));
        }

        /// <summary>
        /// Message 1176 takes two strings, applied curried: the factory's result takes a and
        /// returns a function that takes b. Because both parameters are strings, swapping them at a
        /// call site changes the output with no compile-time error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakePairMessage(string a, string b) => 
            new Tuple<int, string>(1176, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.PrintfCurriedStringFactory2(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(169316), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(169390))), a, b));

        /// <summary>
        /// Message 1177 is built exactly like 1176, except that it uses PrintfCurriedPairFactory
        /// and its own table keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeSecondPairMessage(string a, string b) => 
            new Tuple<int, string>(1177, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.PrintfCurriedPairFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(169420), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(169494))), a, b));

        /// <summary>
        /// Message 1178 consumes three strings in the order a, b, c through a three-level curried
        /// function. InvokeFast&lt;string, string, string&gt; gives the types of b and c and of the
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeTripleMessage(string a, string b, string c) => 
            new Tuple<int, string>(1178, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.PrintfCurriedTripleFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(169524), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(169570))), a, b, c));

        /// <summary>
        /// Also returns number 1178, as do the next two methods. The four differ only in closure
        /// factory and table keys, so a caller that goes by the number alone cannot tell their
        /// texts apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeTripleAltMessage(string a, string b, string c) => 
            new Tuple<int, string>(1178, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.TupledThreeArgFormatter(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(169610), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(169656))), a, b, c));

        /// <summary>
        /// Uses the same three-string path as the other 1178 methods; only the closure object and
        /// the two looked-up strings change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeTripleThirdMessage(string a, string b, string c) => 
            new Tuple<int, string>(1178, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.TupledThreeArgFormatterAlt(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(169696), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(169738))), a, b, c));

        /// <summary>
        /// The last of the four methods returning 1178. Like the other three, it passes its
        /// arguments in the order a, b, c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeTripleFourthMessage(string a, string b, string c) => 
            new Tuple<int, string>(1178, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.TupledThreeArgFormatterSecond(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(169778), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(169820))), a, b, c));

        /// <summary>
        /// Message 1179 passes two strings through TupledTwoArgFormatterShort. As the
        /// FSharpFunc&lt;string, FSharpFunc&lt;string, string&gt;&gt; format type requires, the
        /// arguments arrive curried, a then b.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeFirstRefPairMessage(string a, string b) => 
            new Tuple<int, string>(1179, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.TupledTwoArgFormatterShort(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(169860), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(169930))), a, b));

        /// <summary>
        /// Message 1180 repeats the two-string path with CurriedFormatFactory2. Nothing in this
        /// method checks a or b for null; both reach the closure exactly as passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeSecondRefPairMessage(string a, string b) => 
            new Tuple<int, string>(1180, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedFormatFactory2(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(169960), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(170030))), a, b));

        /// <summary>
        /// Message 1181 follows the argument-free steps of MakeDefaultMessage with its own pair of
        /// table keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeDefaultMessageB()
        {
            int num = 1181;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170060));
            PrintfFormat<string, Unit, string, string> a = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(170070), a));
        }

        /// <summary>
        /// Message 1182 takes one string and follows the MakeNameMessage path, using
        /// StringFormatFactory2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeSingleValueMessage(string a) => 
            new Tuple<int, string>(1182, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.StringFormatFactory2(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(170180), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(170212))), a));

        /// <summary>
        /// Message 1183 uses the same single-string pattern with StringFormatFactoryAlt. Each call
        /// creates a new factory object and new format objects, so nothing is reused between calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeSingleValueAltMessage(string a) => 
            new Tuple<int, string>(1183, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.StringFormatFactoryAlt(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(170232), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(170278))), a));

        /// <summary>
        /// Message 1184 is another argument-free message. Its text depends only on the two
        /// looked-up strings and on ApplyFormat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeDefaultMessageC()
        {
            int num = 1184;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170298));
            PrintfFormat<string, Unit, string, string> a = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(170308), a));
        }

        /// <summary>
        /// Message 1185 follows the same argument-free steps as 1184, with different table keys.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeDefaultMessageD()
        {
            int num = 1185;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170366));
            PrintfFormat<string, Unit, string, string> a = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(170376), a));
        }

        /// <summary>
        /// Message 1186, the highest number here, is also argument-free. Its local number, format
        /// and upcast mirror the other argument-free methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MakeDefaultMessageE()
        {
            // The number is set before the lookups but paired with the text only after ApplyFormat
            // returns. An exception from a lookup or from ApplyFormat therefore propagates before
            // any tuple is made.
            int num = 1186;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170436));
            PrintfFormat<string, Unit, string, string> a = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(170446), a));
        }
    }
}
