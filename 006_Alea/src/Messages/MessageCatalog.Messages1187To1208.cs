/*
 * Builds message entries that pair a fixed integer code with text produced by F# printf-style
 * formatting of strings fetched from Resources2.StringTable by integer key. Every method does two
 * lookups. One string becomes a PrintfFormat. The other goes with it, either to ApplyFormat for
 * argument-free messages or, bundled in a tuple, to a ClosureFactories object that InvokeFast
 * applies along with the caller's arguments in order. The methods share no state and can be called
 * in any order, and each call repeats both lookups and builds new objects. PlainMessage and
 * SingleMessageText return bare text with no code.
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
        /// NoInlining keeps the JIT from inlining this method into its callers, so each entry stays
        /// a distinct frame; every method below carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1187()
        {
            // This literal, not the method name, decides the code placed in Item1 of the result,
            // so renaming the method would not change the code.
            int item = 1187;
            // The type arguments say the format takes no arguments and yields a string, with Unit
            // as the captured-argument tuple type; the variable is typed as the four-parameter
            // base PrintfFormat, which the five-parameter class derives from.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170488));
            // ApplyFormat receives the second looked-up string first and the format second.
            // Nothing here catches exceptions, so a failing lookup or format surfaces to the
            // caller.
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(170498), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1188()
        {
            int item = 1188;
            // Same argument-free pattern as 1187, with code 1188 and its own pair of keys.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170592));
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(170602), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1189()
        {
            int item = 1189;
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170704));
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(170714), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1190()
        {
            int item = 1190;
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170760));
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(170770), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PlainMessage()
        {
            // Built like the argument-free numbered entries, but the formatted text is returned
            // alone, with no code tuple around it.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(170816));
            return ApplyFormat<string>(Resources2.StringTable.GetString2(170826), format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> PairMessage1191(string first, string second)
        {
            // InvokeFast passes three arguments to the curried closure in one call: the tuple
            // holding the looked-up string and the format, then first, then second. This matches
            // applying them one at a time. The printer type string -> string -> string is what
            // makes exactly two strings the expected input.
            return new Tuple<int, string>(1191, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedFormatFactoryAlt(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(170864), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(170922))), first, second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> PairMessage1192(string categoryConfigurations, string append)
        {
            // This has the same type shape as 1191, but it uses CurriedFormatFactoryB2 and its own
            // keys. categoryConfigurations is passed before append.
            return new Tuple<int, string>(1192, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.CurriedFormatFactoryB2(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(170952), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(171018))), categoryConfigurations, append));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> TripleMessage1193(string projectName, string categoryName, string propertyName)
        {
            // In this three-argument form, the printer type string -> string -> string -> string
            // and the three-string tuple type select the InvokeFast<string, string, string>
            // overload. That overload passes projectName, categoryName and propertyName after the
            // tuple.
            return new Tuple<int, string>(1193, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.TripleCurriedFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(171048), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(171122))), projectName, categoryName, propertyName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> TripleMessage1194(string projectName, string categoryName, string propertyName)
        {
            // This has the same parameters and type shape as 1193; only the closure,
            // FormatTripleApplier, and the two lookup keys differ.
            return new Tuple<int, string>(1194, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.FormatTripleApplier(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(171162), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(171212))), projectName, categoryName, propertyName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> TripleMessage1195(string projectName, string categoryName, string propertyName)
        {
            // The closure here is FormatPairApplier, yet the three InvokeFast type arguments still
            // pass all three strings, in the order projectName, categoryName, propertyName.
            return new Tuple<int, string>(1195, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast<string, string, string>(new ClosureFactories.FormatPairApplier(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(171252), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(171334))), projectName, categoryName, propertyName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1196()
        {
            int item = 1196;
            // Argument-free entry with code 1196, built exactly like 1187.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(171374));
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(171384), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> SingleMessage1197(string sb)
        {
            // In this single-argument form, the printer type is string -> string.
            // InvokeFast<string> therefore applies the closure to the tuple and then to sb, and
            // returns the finished string that becomes Item2.
            return new Tuple<int, string>(1197, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatSingleApplier(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(171442), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(171494))), sb));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> SingleMessage1198(string sb)
        {
            // This has the same shape as 1197, with FormatStringApplier and its own keys; sb is
            // the only caller input.
            return new Tuple<int, string>(1198, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatStringApplier(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(171514), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(171560))), sb));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1199()
        {
            int item = 1199;
            // Argument-free entry with code 1199.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(171580));
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(171590), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> SingleMessage1200(string sb)
        {
            // This is a single-argument entry with code 1200. It uses FormatResultApplier, and sb
            // is applied after the tuple.
            return new Tuple<int, string>(1200, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatResultApplier(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(171698), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(171738))), sb));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> SingleMessage1201(string sb)
        {
            // This is a single-argument entry with code 1201. It uses FormatValueApplier and its
            // own keys.
            return new Tuple<int, string>(1201, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatValueApplier(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(171758), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(171822))), sb));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1202()
        {
            int item = 1202;
            // Argument-free entry with code 1202.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(171842));
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(171852), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SingleMessageText(string sb)
        {
            // This is built like the single-argument numbered entries, but it returns only the
            // formatted string from InvokeFast, with no code.
            return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new ClosureFactories.FormatOutputApplier(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(171934), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(171968))), sb);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> PairMessage1206(string sb, string varStorage)
        {
            // This is a two-argument entry that uses FormatCurryClosure. sb is passed first and
            // varStorage second, matching the printer type string -> string -> string.
            return new Tuple<int, string>(1206, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new ClosureFactories.FormatCurryClosure(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(171988), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(172086))), sb, varStorage));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1207()
        {
            int item = 1207;
            // Argument-free entry with code 1207.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(172116));
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(172126), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> MessageCode1208()
        {
            int item = 1208;
            // Argument-free entry with code 1208, following the same two-lookup pattern.
            PrintfFormat<string, Unit, string, string> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(172210));
            return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(172220), format));
        }
    }
}
