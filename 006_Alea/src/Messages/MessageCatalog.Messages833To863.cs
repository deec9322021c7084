/*
 * Supplies entries of a numbered message table. Each method returns a pair of an integer code and
 * a string built from two lookups in Resources2.StringTable.GetString2. Thirty parameterless
 * GetMessage methods follow one recipe: fetch a text by key, wrap it in an F# PrintfFormat, upcast
 * it to the four-parameter base type, and pass it with a second fetched text to
 * ApplyFormat<string>. FormatMessage860 instead takes a caller's message and applies a curried F#
 * function to it. The methods hold no state of their own, build fresh objects on every call and
 * can be called in any order.
 */
using Messages;
using Microsoft.FSharp.Core;
using System;
using System.Runtime.CompilerServices;
namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// NoInlining asks the JIT to keep GetMessage833 as its own call instead of folding its
        /// body into callers; every method in this file carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage833()
        {
            // 0x341 is 833 in decimal, matching the method's suffix; it goes unchanged into the
            // first item of the returned tuple.
            int num = 0x341;
            // Key 144132 selects the format text. The five-parameter PrintfFormat has string as
            // its printer type, Unit as its state, string as residue and result, and Unit as its
            // tuple parameter.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144132));
            // This assignment is only a reference upcast to the four-parameter PrintfFormat base
            // class, the type handed to ApplyFormat<string>, so shortFormat and format are the
            // same object and nothing is copied.
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            // The second lookup, key 144142, is ten above the format's key, a gap that every
            // GetMessage method here keeps. Its text is ApplyFormat's first argument and the
            // format is its second; the string result is paired with 833.
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144142), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage834()
        {
            // 0x342 is 834. The format comes from key 144204 and the text passed to ApplyFormat
            // from 144214, ten higher.
            int num = 0x342;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144204));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144214), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage835()
        {
            // 0x343 is 835; the key pair is 144266 for the format and 144276 for the applied text.
            int num = 0x343;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144266));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144276), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage836()
        {
            // 0x344 is 836, paired with the result of keys 144326 and 144336.
            int num = 0x344;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144326));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144336), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage837()
        {
            // 0x345 is 837. The format key jumps to 144412 here, but the second key, 144422, still
            // sits ten above it.
            int num = 0x345;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144412));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144422), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage838()
        {
            // 0x346 is 838; keys 144480 and 144490 feed the same format-then-apply steps as
            // GetMessage833.
            int num = 0x346;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144480));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144490), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage839()
        {
            // 0x347 is 839, built from keys 144534 and 144544.
            int num = 0x347;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144534));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144544), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage840()
        {
            // 0x348 is 840. Key 144626 gives the format and 144636 the text passed to ApplyFormat.
            int num = 0x348;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144626));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144636), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage841()
        {
            // 0x349 is 841; the pair of keys is 144698 and 144708.
            int num = 0x349;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144698));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144708), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage842()
        {
            // 0x34A is 842 (0x340 is 832, plus 10), built from keys 144800 and 144810.
            int num = 0x34A;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144800));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144810), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage843()
        {
            // 0x34B is 843; keys 144892 and 144902 are read, the first wrapped as the format.
            int num = 0x34B;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(144892));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(144902), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage844()
        {
            // 0x34C is 844. Its keys, 145002 and 145012, cross into the 145000 range but keep the
            // ten-apart pattern.
            int num = 0x34C;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145002));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145012), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage845()
        {
            // 0x34D is 845, built from keys 145060 and 145070.
            int num = 0x34D;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145060));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145070), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage846()
        {
            // 0x34E is 846; the format is read from 145146 and the applied text from 145156.
            int num = 0x34E;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145146));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145156), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage847()
        {
            // 0x34F is 847, the last code before 0x350; keys 145232 and 145242.
            int num = 0x34F;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145232));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145242), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage848()
        {
            // 0x350 is 848 (3 × 256 + 5 × 16), built from keys 145312 and 145322.
            int num = 0x350;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145312));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145322), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage849()
        {
            // 0x351 is 849; keys 145402 for the format and 145412 for the applied text.
            int num = 0x351;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145402));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145412), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage850()
        {
            // 0x352 is 850, built from keys 145504 and 145514.
            int num = 0x352;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145504));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145514), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage851()
        {
            // 0x353 is 851; keys 145562 and 145572 follow the same two-lookup recipe.
            int num = 0x353;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145562));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145572), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage852()
        {
            // 0x354 is 852. The format comes from 145632 and the applied text from 145642.
            int num = 0x354;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145632));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145642), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage853()
        {
            // 0x355 is 853, built from keys 145684 and 145694.
            int num = 0x355;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145684));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145694), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage854()
        {
            // 0x356 is 854; keys 145774 and 145784.
            int num = 0x356;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145774));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145784), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage855()
        {
            // 0x357 is 855. Key 145844 is wrapped as the format and 145854 is passed to
            // ApplyFormat.
            int num = 0x357;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145844));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145854), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage856()
        {
            // 0x358 is 856, built from keys 145910 and 145920.
            int num = 0x358;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145910));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145920), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage857()
        {
            // 0x359 is 857; keys 145970 and 145980.
            int num = 0x359;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(145970));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(145980), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage858()
        {
            // 0x35A is 858. Its keys, 146056 and 146066, move into the 146000 range.
            int num = 0x35A;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(146056));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(146066), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage859()
        {
            // 0x35B is 859, built from keys 146106 and 146116; the next code, 0x35C, belongs to
            // FormatMessage860 rather than to a GetMessage method.
            int num = 0x35B;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(146106));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(146116), shortFormat));
        }

        /// <summary>
        /// Unlike its neighbours, FormatMessage860 takes an argument and returns code 0x35C, which
        /// is 860, paired with a string that depends on the caller's message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatMessage860(string message)
        {
            // InvokeFast applies the curried F# function PartialApplyFactory8 to two arguments in
            // one call: first a tuple of the text at key 146176 and a format built from key
            // 146246, then message. The format's printer type is FSharpFunc<string, string>, so
            // applying it yields a function from one string to a string, which leaves a single
            // string slot. Here the two keys are seventy apart, not ten, and no ApplyFormat call
            // is made.
            return new Tuple<int, string>(0x35C, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PartialApplyFactory8(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(146176), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(146246))), message));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage861()
        {
            // 0x35D is 861; the usual recipe resumes with keys 146266 and 146276.
            int num = 0x35D;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(146266));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(146276), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage862()
        {
            // 0x35E is 862, built from keys 146328 and 146338.
            int num = 0x35E;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(146328));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(146338), shortFormat));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> GetMessage863()
        {
            // 0x35F is 863, the highest code here; keys 146424 and 146434 supply the format and
            // the text passed to ApplyFormat.
            int num = 0x35F;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(146424));
            PrintfFormat<string, Unit, string, string> shortFormat = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(146434), shortFormat));
        }
    }
}
