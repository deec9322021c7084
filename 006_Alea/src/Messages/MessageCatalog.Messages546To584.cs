/*
 * Builds numbered message texts: most methods pair a fixed message number with a string made from
 * two lookups in Resources2.StringTable, where the first looked-up string becomes an F#
 * PrintfFormat and is passed with the second to ApplyFormat. The result comes back as a Tuple<int,
 * string>, with Item1 holding the number written in the method and Item2 the text.
 * FormatWithArgument instead takes a caller string and applies a closure to a one-argument format
 * through FSharpFunc.InvokeFast. FormatDefaultMessage returns text alone, with no number. The
 * methods share no state and can be called in any order, and each call repeats its lookups because
 * nothing is cached.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
namespace Messages
{
  internal static partial class MessageCatalog
  {
    /// <summary>
    /// NoInlining tells the JIT to keep this method as its own call rather than merging it into a
    /// caller; every method here carries the same attribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage546()
    {
      // The number is a literal in the method and is not derived from the lookup keys, so changing
      // it changes only Item1 of the result.
      int item = 546;
      // With string as the first (printer) type argument, this PrintfFormat is typed to take no
      // arguments and produce a string directly; the text from key 122550 becomes its format
      // string.
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(122550));
      // In each two-lookup method, the second key is the first plus 10, here 122550 and 122560;
      // ApplyFormat decides how the format and this string combine, and its string result becomes
      // the message text.
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(122560), format);
      // The number and text are returned together, so a caller receives 546 alongside the text it
      // belongs to; a new tuple is allocated on every call.
      return new Tuple<int, string>(item, arg);
    }

    /// <summary>
    /// This method has the same shape as FormatMessage546, with only the number 547 and the key
    /// pair 122634/122644 changed; in this form, a method's whole identity is those three values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage547()
    {
      int item = 547;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(122634));
      // The format built on the previous line is passed here with the text from key 122644, which
      // is 122634 + 10.
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(122644), format);
      return new Tuple<int, string>(item, arg);
    }

    /// <summary>
    /// Numbers are not contiguous: this method returns 550 after the method for 547, so a number
    /// cannot be inferred from a method's position.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage550()
    {
      int item = 550;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(122694));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(122704), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage551()
    {
      int item = 551;
      // A fresh PrintfFormat is created on every call from the looked-up text, so a change in the
      // table is picked up on the next call.
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(122742));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(122752), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage552()
    {
      int item = 552;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(122796));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(122806), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage553()
    {
      int item = 553;
      // Keys rise along with the message numbers, so 553 uses 122878/122888, which lie above 552's
      // 122796/122806.
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(122878));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(122888), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage554()
    {
      int item = 554;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(122928));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(122938), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage555()
    {
      int item = 555;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(122998));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123008), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage556()
    {
      int item = 556;
      // For 556, the format text comes from 123058 and the companion string from 123068;
      // ApplyFormat<string> is instantiated with string as its result type, the same as in every
      // such method here.
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123058));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123068), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage557()
    {
      int item = 557;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123126));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123136), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage558()
    {
      int item = 558;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123212));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123222), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage559()
    {
      int item = 559;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123298));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123308), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage560()
    {
      int item = 560;
      // Key pairs are spaced unevenly, so 560 uses 123338/123348 while 561 jumps to 123446/123456;
      // each pair must be taken from its own method rather than computed.
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123338));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123348), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage561()
    {
      int item = 561;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123446));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123456), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage562()
    {
      int item = 562;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123538));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123548), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage563()
    {
      int item = 563;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123612));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123622), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage564()
    {
      int item = 564;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123686));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123696), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage565()
    {
      int item = 565;
      // For 565, the pair is 123786/123796, following the same plus-10 rule as its neighbours.
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123786));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123796), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage566()
    {
      int item = 566;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123850));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123860), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage567()
    {
      int item = 567;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(123970));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(123980), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage568()
    {
      int item = 568;
      // For 568, the text from 124074 becomes the format and the text from 124084 goes to
      // ApplyFormat with it.
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124074));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124084), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage569()
    {
      int item = 569;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124148));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124158), format);
      return new Tuple<int, string>(item, arg);
    }

    /// <summary>
    /// Returns number 571, but unlike its neighbours it takes the caller's string a, so the
    /// resulting text depends on that argument as well as on the table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatWithArgument(string a)
    {
      int item = 571;
      // The tuple pairs the text from key 124262 with a format built from key 124314; its printer
      // type FSharpFunc<string, string> means the format expects one string and then yields a
      // string. This key pair is 52 apart rather than 10.
      Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> obj = new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(124262), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(124314)));
      // InvokeFast applies the curried closure to two arguments in one call, first the tuple and
      // then a, with the same result as applying them one at a time; a new FormatToStringFuncD
      // instance is created on each call.
      string arg = FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>( new FormatClosures.ClosureFactories.FormatToStringFuncD(), obj, a);
      // Item1 is 571 whatever value a has; only Item2 varies with the argument.
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage572()
    {
      int item = 572;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124334));
      // For 572, the pair 124334/124344 is back to the plus-10 spacing after the 52-apart pair in
      // FormatWithArgument.
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124344), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage573()
    {
      int item = 573;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124440));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124450), format);
      return new Tuple<int, string>(item, arg);
    }

    /// <summary>
    /// Returns a bare string with no message number and no tuple, so a caller has no Item1 to match
    /// on; the text is built from keys 124546 and 124556 in the same way as the numbered methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string FormatDefaultMessage()
    {
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124546));
      // The result of ApplyFormat is returned directly instead of being wrapped with a number.
      return ApplyFormat<string>(Resources2.StringTable.GetString2(124556), format);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage575()
    {
      int item = 575;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124630));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124640), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage576()
    {
      // For 576, the pair is 124740/124750; like every method here, this one has no parameters and
      // no error handling of its own, so any failure in a lookup or in ApplyFormat reaches the
      // caller.
      int item = 576;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124740));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124750), format);
      return new Tuple<int, string>(item, arg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage577()
    {
      int item = 577;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124808));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124818), format);
      return new Tuple<int, string>(item, arg);
    }

    /// <summary>
    /// The numbers jump from 577 to 583 here; the returned number comes only from the literal below
    /// and not from the method's order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage583()
    {
      int item = 583;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124862));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124872), format);
      return new Tuple<int, string>(item, arg);
    }

    /// <summary>
    /// For 584, the pair is 124912/124922; a new entry in this form needs only its own number
    /// literal and key pair, with the rest of the body unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> FormatMessage584()
    {
      int item = 584;
      PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(124912));
      string arg = ApplyFormat<string>(Resources2.StringTable.GetString2(124922), format);
      return new Tuple<int, string>(item, arg);
    }
  }
}
