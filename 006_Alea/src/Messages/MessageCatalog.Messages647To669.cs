/*
 * Builds numbered diagnostic messages and a few plain message strings by pairing a key text from
 * StringTable with an F# printf format, also read from StringTable, and applying the result to the
 * caller's arguments. Messages that take one string argument go through InvokeSingleFormat with a
 * closure from ClosureFactories. Messages with no arguments go through FormatConstant and
 * ApplyFormat, and CreateError660 builds its two-argument call inline. The CreateError methods
 * return a tuple whose first item is the number in the method's name and whose second is the
 * formatted text.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;
using Resources2;
using SingleFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>;
using SingleSpec = System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>;
using SingleInvoker = Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>;
using SingleCall = Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>;
using PairFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>;
using PairSpec = System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>>;
using PairInvoker = Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>;
using PairCall = Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>>, string>;
using ConstantFormat = Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>;
using ConstantFormatBase = Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string>;

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// Reads both texts by id, packs them into the (key, format) tuple the invoker expects, and
        /// applies the invoker to that tuple and the value in one InvokeFast call. InvokeFast hands
        /// over both arguments at once when the closure supports it and otherwise applies them one
        /// after the other.
        /// </summary>
        private static string InvokeSingleFormat(SingleInvoker invoker, int keyId, int formatId, string value)
        {
            // The type arguments of SingleFormat declare a format that consumes one string and
            // yields a string, so the text at formatId must hold exactly one string placeholder to
            // match.
            SingleSpec spec = new SingleSpec(StringTable.GetString2(keyId), new SingleFormat(StringTable.GetString2(formatId)));
            // Because both arguments are supplied together, the result is the final string rather
            // than a partially applied closure.
            return SingleCall.InvokeFast<string>(invoker, spec, value);
        }

        /// <summary>
        /// The parameter order is format id first, key id second, which is the reverse of
        /// InvokeSingleFormat. For example, CreateError656 passes 129962 as the format id and
        /// 129972 as the key id.
        /// </summary>
        private static string FormatConstant(int formatId, int keyId)
        {
            // ConstantFormat's printer type is string, so this format takes no arguments. It is
            // upcast to the four-parameter base type that ApplyFormat accepts.
            ConstantFormatBase format = new ConstantFormat(StringTable.GetString2(formatId));
            return ApplyFormat<string>(StringTable.GetString2(keyId), format);
        }

        /// <summary>
        /// Returns only the text. Unlike the CreateError methods, it attaches no error number.
        /// </summary>
        internal static string FormatMessageText2(string a)
        {
            return InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerFirst(), 129132, 129194, a);
        }

        internal static string FormatDetailText2(string a)
        {
            return InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerSecond(), 129214, 129292, a);
        }

        internal static string FormatSourceText(string a)
        {
            return InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerThird(), 129312, 129386, a);
        }

        internal static string FormatTargetText(string a)
        {
            return InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerFourth(), 129406, 129464, a);
        }

        internal static string FormatValueText(string a)
        {
            return InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerFifth(), 129484, 129552, a);
        }

        internal static string FormatNoteText(string a)
        {
            return InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerSixth(), 129572, 129638, a);
        }

        /// <summary>
        /// Pairs the formatted text with 647 so callers receive the code and the message together.
        /// The later one-argument CreateError methods follow the same shape, each with its own
        /// closure type and pair of ids.
        /// </summary>
        internal static Tuple<int, string> CreateError647(string a)
        {
            return new Tuple<int, string>(647, InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerSeventh(), 129658, 129728, a));
        }

        internal static Tuple<int, string> CreateError648(string a)
        {
            return new Tuple<int, string>(648, InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerEighth(), 129748, 129832, a));
        }

        internal static Tuple<int, string> CreateError649(string a)
        {
            return new Tuple<int, string>(649, InvokeSingleFormat(new ClosureFactories.PrintfFormatInvokerNinth(), 129852, 129942, a));
        }

        /// <summary>
        /// This takes no arguments, so the whole text comes from the constant format at 129962
        /// applied to the key at 129972.
        /// </summary>
        internal static Tuple<int, string> CreateError656()
        {
            return new Tuple<int, string>(656, FormatConstant(129962, 129972));
        }

        internal static Tuple<int, string> CreateError657()
        {
            return new Tuple<int, string>(657, FormatConstant(130036, 130046));
        }

        internal static Tuple<int, string> CreateError658()
        {
            return new Tuple<int, string>(658, FormatConstant(130112, 130122));
        }

        internal static Tuple<int, string> CreateError659()
        {
            return new Tuple<int, string>(659, FormatConstant(130212, 130222));
        }

        /// <summary>
        /// This is the only message here with two arguments.
        /// </summary>
        internal static Tuple<int, string> CreateError660(string a, string b)
        {
            PairInvoker invoker = new ClosureFactories.CurriedPrintfFormatInvoker();
            // PairFormat declares a format that consumes two strings, so the text at 130352 must
            // hold two string placeholders.
            PairSpec spec = new PairSpec(StringTable.GetString2(130284), new PairFormat(StringTable.GetString2(130352)));
            // InvokeFast<string, string> applies the invoker to spec, a and b in one call. Because
            // printf is curried, a fills the first placeholder and b the second.
            return new Tuple<int, string>(660, PairCall.InvokeFast<string, string>(invoker, spec, a, b));
        }

        internal static Tuple<int, string> CreateError661()
        {
            return new Tuple<int, string>(661, FormatConstant(130382, 130392));
        }

        internal static Tuple<int, string> CreateError662(string a)
        {
            // StringFormatterFactory1 is used through the same SingleInvoker path as the
            // PrintfFormatInvoker closures, so only the closure type and ids differ.
            return new Tuple<int, string>(662, InvokeSingleFormat(new ClosureFactories.StringFormatterFactory1(), 130484, 130560, a));
        }

        internal static Tuple<int, string> CreateError663(string a)
        {
            return new Tuple<int, string>(663, InvokeSingleFormat(new ClosureFactories.StringFormatterFactory2(), 130580, 130650, a));
        }

        internal static Tuple<int, string> CreateError664()
        {
            return new Tuple<int, string>(664, FormatConstant(130670, 130680));
        }

        internal static Tuple<int, string> CreateError665()
        {
            return new Tuple<int, string>(665, FormatConstant(130756, 130766));
        }

        internal static Tuple<int, string> CreateError666()
        {
            return new Tuple<int, string>(666, FormatConstant(130830, 130840));
        }

        internal static Tuple<int, string> CreateError667()
        {
            return new Tuple<int, string>(667, FormatConstant(130938, 130948));
        }

        /// <summary>
        /// Like 662 and 663, this inserts its single value into the one placeholder of the format
        /// at 131086.
        /// </summary>
        internal static Tuple<int, string> CreateError668(string a)
        {
            return new Tuple<int, string>(668, InvokeSingleFormat(new ClosureFactories.StringFormatterFactory3(), 131028, 131086, a));
        }

        internal static Tuple<int, string> CreateError669()
        {
            // This has no arguments and uses the constant path, with the format at 131106 and the
            // key at 131116.
            return new Tuple<int, string>(669, FormatConstant(131106, 131116));
        }
    }
}
