/*
 * Builds numbered catalog messages. Each entry returns either a pair of a message number and its
 * text, or the text alone. Every text starts as strings fetched from
 * Resources2.StringTable.GetString2 by numeric key. Entries without arguments hand one fetched
 * string and a PrintfFormat built from another to ApplyFormat. Entries with arguments pass a
 * binder closure, a tuple of (fetched string, format) and the caller's arguments to
 * FSharpFunc.InvokeFast. The methods keep no fields and never call one another, so they can be
 * called in any order; each call builds fresh format and closure objects.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace Messages {
  internal partial class MessageCatalog {
    /// <summary>
    /// Returns number 0x1af (431), paired with the text ApplyFormat produces from the string under
    /// key 0x1B554 and a format built from the string under key 0x1B54A. NoInlining keeps the JIT
    /// from folding this body into callers, so each entry stays a distinct call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage431() {
      int num = 0x1af;
      // The format string is looked up first because this statement runs before the return
      // expression. Nothing is cached, so both GetString2 lookups repeat on every call.
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1B54A));
      // In FSharp.Core, the five-argument PrintfFormat derives from the four-argument one, so this
      // is a plain upcast to the type ApplyFormat<string> accepts. The fifth type argument only
      // records the tuple form of the format's arguments.
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1B554),format));
    }

    /// <summary>
    /// Same shape as 431, with number 0x1b0 (432) and keys 0x1B580 and 0x1B58A. Every later
    /// no-argument entry differs only in its number and its two keys.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage432() {
      int num = 0x1b0;
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1B580));
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1B58A),format));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage433() {
      int num = 0x1b1;
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1B5C0));
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1B5CA),format));
    }

    /// <summary>
    /// Returns only the formatted text, with no number attached. The numbered entry 0x1b2 (434) is
    /// GetArgMessage434, which takes an argument and uses different keys.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetFormattedText434() {
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1B5F2));
      PrintfFormat<string,Unit,string,string> format = format1;
      return ApplyFormat<string>(Resources2.StringTable.GetString2(0x1B5FC),format);
    }

    /// <summary>
    /// Also returns a bare string, like GetFormattedText434. Its number 435 belongs to
    /// GetArgMessage435, which does not call this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetFormattedText435() {
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1B630));
      PrintfFormat<string,Unit,string,string> format = format1;
      return ApplyFormat<string>(Resources2.StringTable.GetString2(0x1B63A),format);
    }

    /// <summary>
    /// InvokeFast treats the binder as a curried function of two arguments. It takes a faster path
    /// when the binder is an optimized two-argument closure, and otherwise applies the arguments
    /// one after another. The first argument is a tuple of the text under 0x1B67C and a format
    /// whose printer type string -&gt; string means it expects one string. The second is the
    /// caller's argument, which is not null-checked here. The result is paired with 0x1b2 (434).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage434(string argument) => 
      new Tuple<int,string>(0x1b2,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.FormatRelayBinder(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B67C),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B6B2))),argument));

    /// <summary>
    /// Same call shape as 434, but with FormatAdapterBinder, keys 0x1B6C6 and 0x1B70C, and number
    /// 0x1b3 (435).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage435(string argument) => 
      new Tuple<int,string>(0x1b3,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.FormatAdapterBinder(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B6C6),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B70C))),argument));

    /// <summary>
    /// Uses FormatDecoratorBinder with keys 0x1B720 and 0x1B758. The number 0x1b4 is 436.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage436(string argument) => 
      new Tuple<int,string>(0x1b4,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.FormatDecoratorBinder(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B720),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B758))),argument));

    /// <summary>
    /// No-argument entry: 0x1b5 is 437, with keys 0x1B76C for the format and 0x1B776 for the text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage437() {
      int num = 0x1b5;
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1B76C));
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1B776),format));
    }

    /// <summary>
    /// Number 0x1b6 (438) is shared with GetArgMessage438Alt. This variant binds through
    /// FormatWrapperBinder with keys 0x1B7A6 and 0x1B7CE.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage438(string argument) => 
      new Tuple<int,string>(0x1b6,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.FormatWrapperBinder(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B7A6),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B7CE))),argument));

    /// <summary>
    /// Returns the same number 0x1b6 as GetArgMessage438, but with FormatHandlerBinder and keys
    /// 0x1B7E2 and 0x1B81E. The pair's number alone therefore cannot tell the two texts apart; the
    /// caller picks which method to use.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage438Alt(string argument) => 
      new Tuple<int,string>(0x1b6,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.FormatHandlerBinder(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B7E2),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B81E))),argument));

    /// <summary>
    /// Single-argument entry for 0x1b7 (439), bound through TupledFormatTwoFactory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage439(string argument) => 
      new Tuple<int,string>(0x1b7,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.TupledFormatTwoFactory(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B832),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B868))),argument));

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage440() {
      // Written in decimal rather than hex, this is the same kind of value as the others: 440
      // follows 0x1b7 = 439.
      int num = 440;
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1B87C));
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1B886),format));
    }

    /// <summary>
    /// Number 0x1b9 (441) has two variants. This one uses TupledFormatThreeFactory with keys
    /// 0x1B8CE and 0x1B8FA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage441(string argument) => 
      new Tuple<int,string>(0x1b9,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.TupledFormatThreeFactory(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B8CE),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B8FA))),argument));

    /// <summary>
    /// Second variant for 0x1b9 (441), using TupledFormatFourFactory and keys 0x1B90E and 0x1B94E.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage441Alt(string argument) => 
      new Tuple<int,string>(0x1b9,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.TupledFormatFourFactory(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B90E),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B94E))),argument));

    /// <summary>
    /// First of two entries numbered 0x1ba (442), bound through TupledFormatFiveFactory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage442(string argument) => 
      new Tuple<int,string>(0x1ba,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.TupledFormatFiveFactory(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B962),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1B9A4))),argument));

    /// <summary>
    /// Second entry for 0x1ba (442), using TupledFormatSixFactory and keys 0x1B9B8 and 0x1BA0E.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage442Alt(string argument) => 
      new Tuple<int,string>(0x1ba,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.TupledFormatSixFactory(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1B9B8),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1BA0E))),argument));

    /// <summary>
    /// The only two-argument entry here. It uses the three-argument
    /// InvokeFast&lt;string,string&gt;, whose format printer is string -&gt; string -&gt; string
    /// and whose tuple type is Tuple&lt;string,string&gt;. The values are applied in order: the
    /// (text, format) tuple, then first, then second. Swapping first and second would swap where
    /// they land in the format. The number is 0x1bb (443).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetTwoArgMessage443(string first, string second) => 
      new Tuple<int,string>(0x1bb,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>>,string>.InvokeFast<string,string>(new ClosureFactories.CurriedFormatFactory4(),new Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>>(Resources2.StringTable.GetString2(0x1BA22),new PrintfFormat<FSharpFunc<string,FSharpFunc<string,string>>,Unit,string,string,Tuple<string,string>>(Resources2.StringTable.GetString2(0x1BA78))),first,second));

    /// <summary>
    /// No-argument entry: 0x1bc is 444, with keys 0x1BA96 for the format and 0x1BAA0 for the text.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage444() {
      int num = 0x1bc;
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1BA96));
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1BAA0),format));
    }

    /// <summary>
    /// No-argument entry for 0x1bd (445).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage445() {
      int num = 0x1bd;
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1BAFC));
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1BB06),format));
    }

    /// <summary>
    /// Single-argument entry for 0x1be (446), using TupledFormatSevenFactory and keys 0x1BB36 and
    /// 0x1BB6A.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetArgMessage446(string argument) => 
      new Tuple<int,string>(0x1be,FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>,string>.InvokeFast<string>(new ClosureFactories.TupledFormatSevenFactory(),new Tuple<string,PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>>(Resources2.StringTable.GetString2(0x1BB36),new PrintfFormat<FSharpFunc<string,string>,Unit,string,string,string>(Resources2.StringTable.GetString2(0x1BB6A))),argument));

    /// <summary>
    /// No-argument entry for 0x1bf (447).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage447() {
      int num = 0x1bf;
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1BB7E));
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1BB88),format));
    }

    /// <summary>
    /// Last entry in this range: 0x1c0 is 448, built the same way as 431.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int,string> GetMessage448() {
      int num = 0x1c0;
      PrintfFormat<string,Unit,string,string,Unit> format1 = new PrintfFormat<string,Unit,string,string,Unit>(Resources2.StringTable.GetString2(0x1BBD6));
      PrintfFormat<string,Unit,string,string> format = format1;
      return new Tuple<int,string>(num,ApplyFormat<string>(Resources2.StringTable.GetString2(0x1BBE0),format));
    }
  }
}
