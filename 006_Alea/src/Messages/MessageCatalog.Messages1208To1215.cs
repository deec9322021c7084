/*
 * Produces message text, either alone or paired with a fixed numeric code from 1208 to 1215. Each
 * method reads two strings from Resources2.StringTable by integer key and wraps one of them as an
 * F# PrintfFormat. Both strings then go to a shared formatting step: ApplyFormat for the messages
 * without parameters, or a closure from FormatClosures.ClosureFactories for the two messages that
 * take a string argument. No state is kept between calls, since every call repeats its lookups and
 * builds a new format object, so the methods can be called in any order.
 */
using System;

namespace Messages
{
  internal partial class MessageCatalog
  {
    /// <summary>
    /// NoInlining keeps this method a separate frame that the JIT will not merge into its callers.
    /// The same attribute sits on every method below.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> DescribeError1208()
    {
      // The code is a literal returned as Item1 unchanged. It is not derived from either looked-up
      // string.
      int code=1208;
      // The printer type equals the result type (both string), so this format expects no
      // arguments. The trailing Unit type parameter belongs to the five-parameter PrintfFormat
      // subclass.
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit> format=new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(0x2A0F2));
      // Assigning to the four-parameter base type is an implicit upcast to the type ApplyFormat
      // accepts. It refers to the same object, not a copy.
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> baseFormat=format;
      // The key looked up here supplies the plain string argument, while the format text came from
      // the key above. ApplyFormat receives both, and its result becomes Item2.
      return new Tuple<int, string>(code,Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x2A0FC),baseFormat));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetMessageText12()
    {
      // Builds the format the same way as DescribeError1208 but with different keys, and returns
      // only the text with no code attached.
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit> format=new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(0x2A146));
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> baseFormat=format;
      // The text returned is exactly what ApplyFormat produces, with no further processing here.
      return Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x2A150),baseFormat);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetMessageText2()
    {
      // This method repeats GetMessageText12 step for step and differs only in its two table keys.
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit> format=new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(0x2A190));
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> baseFormat=format;
      return Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x2A19A),baseFormat);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> DescribeErrorWithValue1209(string a)
    {
      // InvokeFast applies the curried two-argument factory function to the (string, format) pair
      // and then to a, in one call. The format's printer type is FSharpFunc<string,string>, so its
      // text expects exactly one string argument, which a supplies. The resulting string becomes
      // Item2 beside code 1209.
      return new Tuple<int, string>(1209,Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.StringFormatterFactory(),new Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(Resources2.StringTable.GetString2(0x2A1C0),new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(Resources2.StringTable.GetString2(0x2A20C))),a));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> DescribeErrorWithValue1210(string a)
    {
      // This has the same call shape as code 1209, but the pair goes to ForwardingStringFactory
      // instead of StringFormatterFactory, with its own two keys. The argument a reaches the
      // factory unchanged as the second argument.
      return new Tuple<int, string>(1210,Microsoft.FSharp.Core.FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, string>.InvokeFast<string>(new FormatClosures.ClosureFactories.ForwardingStringFactory(),new Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>(Resources2.StringTable.GetString2(0x2A220),new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(Resources2.StringTable.GetString2(0x2A264))),a));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> DescribeError1211()
    {
      // Codes 1211 to 1215 repeat the 1208 pattern. Only the literal code and the two table keys
      // change, so a new message of this kind means copying the block with new values.
      int code=1211;
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit> format=new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(0x2A278));
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> baseFormat=format;
      // As with 1208, the first key gave the format and this second key gives the plain string
      // passed alongside it.
      return new Tuple<int, string>(code,Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x2A282),baseFormat));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> DescribeError1212()
    {
      int code=1212;
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit> format=new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(0x2A2CC));
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> baseFormat=format;
      // The returned tuple is built fresh on each call and holds no reference back to the format
      // objects.
      return new Tuple<int, string>(code,Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x2A2D6),baseFormat));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> DescribeError1213()
    {
      int code=1213;
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit> format=new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(0x2A32E));
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> baseFormat=format;
      // The code literal and the table keys are independent of each other, so changing one does
      // not shift the other.
      return new Tuple<int, string>(code,Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x2A338),baseFormat));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> DescribeError1214()
    {
      int code=1214;
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit> format=new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(0x2A372));
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> baseFormat=format;
      // Item2 holds whatever ApplyFormat returns for this pair of strings.
      return new Tuple<int, string>(code,Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x2A37C),baseFormat));
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> DescribeError1215()
    {
      int code=1215;
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit> format=new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(0x2A3B2));
      Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string> baseFormat=format;
      // This is the last code in the file's range. It follows the same steps as 1208, with only
      // its code and keys differing.
      return new Tuple<int, string>(code,Messages.MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(0x2A3BC),baseFormat));
    }
  }
}
