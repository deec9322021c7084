/*
 * Builds numbered message texts. Each static method returns a tuple whose first item is a fixed
 * message number and whose second item is text made by filling a format template loaded from
 * Resources2.StringTable. Methods that take string arguments pass the template, a second table
 * string and those arguments to a closure from FormatClosures.ClosureFactories through
 * FSharpFunc.InvokeFast. Methods without arguments wrap the template in a PrintfFormat and pass
 * it, with the other string, to ApplyFormat. The methods share no state and can be called in any
 * order; each call asks the table for its two strings.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Messages
{
  internal partial class MessageCatalog
  {
    /// <summary>
    /// Pairs 227 with text from a one-argument template. The printer type
    /// FSharpFunc&lt;string,string&gt; means the format takes exactly one string and yields a
    /// string. NoInlining stops the JIT from folding this method into its callers, so each message
    /// stays a separate call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError227(string a)
    {
      // InvokeFast applies the curried factory closure to two arguments in turn: first the
      // (string, format) tuple, then a. FSharp.Core calls the two-argument Invoke directly when
      // the closure is an optimized closure; otherwise it applies one argument at a time. Id 90932
      // is parsed as the template, and 90872 is the plain string beside it.
      return new Tuple<int, string>(227, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatErrorFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(90872), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(90932))), a));
    }

    /// <summary>
    /// Same shape as FormatError227, but the template takes two strings. FSharpFunc&lt;string,
    /// FSharpFunc&lt;string,string&gt;&gt; consumes a first and then b, and the
    /// Tuple&lt;string,string&gt; type argument records both captured argument types.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatPair228(string a, string b)
    {
      // The three-argument InvokeFast overload applies the closure to the tuple, then a, then b.
      // Both arguments are strings, so swapping them would compile and would silently put each
      // value in the other slot.
      return new Tuple<int, string>(228, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new FormatClosures.ClosureFactories.CurriedBoxFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(90952), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(91040))), a, b));
    }

    /// <summary>
    /// Same two-argument pattern as 228, but it uses PendingCellFormatFactory instead of
    /// CurriedBoxFormatFactory. The text differs both by that factory and by the two table ids.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatPair229(string a, string b)
    {
      return new Tuple<int, string>(229, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, string>.InvokeFast<string, string>(new FormatClosures.ClosureFactories.PendingCellFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>(Resources2.StringTable.GetString2(91070), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(Resources2.StringTable.GetString2(91128))), a, b));
    }

    /// <summary>
    /// One-argument message 231, formatted by FormatClosureFactoryOne. Each one-argument method in
    /// this file names a different factory class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError231(string a)
    {
      return new Tuple<int, string>(231, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactoryOne(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(91158), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(91230))), a));
    }

    /// <summary>
    /// Message 232 takes no arguments. The template's printer type is plain string, so formatting
    /// yields the text directly, with no further application.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError232()
    {
      int c = 232;
      // The last type argument, Unit, states that the template captures no values; this printer
      // type leaves no placeholder to be filled.
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(91250));
      // Assigning to the four-parameter base type is an implicit upcast of the same object, and
      // that base type is what ApplyFormat accepts.
      PrintfFormat<string, Unit, string, string> b = a;
      // ApplyFormat<string> gets the second table string (91260) first and the template second.
      // Its string result becomes the tuple's text.
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(91260), b));
    }

    /// <summary>
    /// Same zero-argument pattern as 232. Only the number 233 and the table ids 91316 and 91326
    /// differ.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError233()
    {
      // The number is a literal, so the tuple always carries 233, whatever the table returns.
      int c = 233;
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(91316));
      PrintfFormat<string, Unit, string, string> b = a;
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(91326), b));
    }

    /// <summary>
    /// Zero-argument message 234, built from the template at id 91382 and the string at 91392.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError234()
    {
      int c = 234;
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(91382));
      PrintfFormat<string, Unit, string, string> b = a;
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(91392), b));
    }

    /// <summary>
    /// Zero-argument message 235. The template comes from id 91454 and the companion string from
    /// 91464.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError235()
    {
      int c = 235;
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(91454));
      PrintfFormat<string, Unit, string, string> b = a;
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(91464), b));
    }

    /// <summary>
    /// Zero-argument message 236, using ids 91526 (template) and 91536.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError236()
    {
      int c = 236;
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(91526));
      PrintfFormat<string, Unit, string, string> b = a;
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(91536), b));
    }

    /// <summary>
    /// One-argument message 237. The closure from FormatClosureFactoryTwo receives the (91608
    /// string, 91672 template) pair and then a.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError237(string a)
    {
      return new Tuple<int, string>(237, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactoryTwo(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(91608), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(91672))), a));
    }

    /// <summary>
    /// One-argument message 238, formatted through FormatClosureFactoryThree with table ids 91692
    /// and 91770.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError238(string a)
    {
      return new Tuple<int, string>(238, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactoryThree(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(91692), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(91770))), a));
    }

    /// <summary>
    /// One-argument message 239. FormatClosureFactoryFour consumes the pair built from ids 91790
    /// and 91856, then a.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError239(string a)
    {
      return new Tuple<int, string>(239, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactoryFour(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(91790), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(91856))), a));
    }

    /// <summary>
    /// One-argument message 240, formatted by FormatClosureFactoryFive from ids 91876 and 91950.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError240(string a)
    {
      return new Tuple<int, string>(240, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactoryFive(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(91876), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(91950))), a));
    }

    /// <summary>
    /// One-argument message 241. FormatClosureFactorySix gets the pair from ids 91970 and 92010,
    /// then a.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError241(string a)
    {
      return new Tuple<int, string>(241, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactorySix(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(91970), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(92010))), a));
    }

    /// <summary>
    /// One-argument message 242, formatted through FormatClosureFactorySeven with ids 92030 and
    /// 92074.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError242(string a)
    {
      return new Tuple<int, string>(242, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactorySeven(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(92030), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(92074))), a));
    }

    /// <summary>
    /// One-argument message 243. FormatClosureFactoryEight receives the pair from ids 92094 and
    /// 92144, then a.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError243(string a)
    {
      return new Tuple<int, string>(243, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactoryEight(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(92094), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(92144))), a));
    }

    /// <summary>
    /// Zero-argument message 244, using the same PrintfFormat-then-ApplyFormat route as 232, with
    /// ids 92164 and 92174.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError244()
    {
      int c = 244;
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(92164));
      PrintfFormat<string, Unit, string, string> b = a;
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(92174), b));
    }

    /// <summary>
    /// Numbers jump from 244 to 1203 here. Each number is a literal inside its method, so callers
    /// get exactly these values whatever order the methods appear in. This one formats a through
    /// FormatClosureFactoryNine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError1203(string a)
    {
      // The template sits at id 92326 and the companion string at 92244. As in every one-argument
      // method, the pair is built before the argument is applied.
      return new Tuple<int, string>(1203, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatClosureFactoryNine(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(92244), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(92326))), a));
    }

    /// <summary>
    /// Zero-argument message 1220, built from ids 92346 and 92356.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError1220()
    {
      int c = 1220;
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(92346));
      PrintfFormat<string, Unit, string, string> b = a;
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(92356), b));
    }

    /// <summary>
    /// Zero-argument message 1221. The template comes from id 92424 and the string passed first to
    /// ApplyFormat from 92434.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError1221()
    {
      int c = 1221;
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(92424));
      PrintfFormat<string, Unit, string, string> b = a;
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(92434), b));
    }

    /// <summary>
    /// Zero-argument message 1222, using ids 92486 and 92496.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> GetError1222()
    {
      int c = 1222;
      PrintfFormat<string, Unit, string, string, Unit> a = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(92486));
      PrintfFormat<string, Unit, string, string> b = a;
      return new Tuple<int, string>(c, ApplyFormat<string>(Resources2.StringTable.GetString2(92496), b));
    }

    /// <summary>
    /// One-argument message 1223. It goes through FormatOneFactory, a different class from the
    /// numbered FormatClosureFactory types above, with ids 92564 and 92640.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatError1223(string a)
    {
      return new Tuple<int, string>(1223, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.FormatOneFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(92564), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(92640))), a));
    }
  }
}
