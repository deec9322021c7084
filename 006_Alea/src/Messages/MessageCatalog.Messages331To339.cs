/*
 * Builds message text by reading strings from Resources2.StringTable by numeric id and passing
 * them, with caller arguments, into F# printf-style formats. Each two-argument method pairs a
 * leading resource string with a second resource wrapped as a two-string PrintfFormat. It hands
 * that pair, plus both arguments, to a fresh closure object through FSharpFunc.InvokeFast, which
 * returns the finished string. FormatCodedPair and FormatCodedText also attach a fixed numeric
 * code, and the argument-less GetResultCode methods pass a format and another resource string to
 * ApplyFormat. No state is kept between calls: every call re-reads its resources and allocates a
 * new closure and format.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Text;
using Microsoft.FSharp.Reflection;
using Operators = Microsoft.FSharp.Core.Operators;
using PairFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,Microsoft.FSharp.Core.FSharpFunc<string,string>>,Microsoft.FSharp.Core.Unit,string,string,System.Tuple<string,string>>;
using TextFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string,string>,Microsoft.FSharp.Core.Unit,string,string,string>;

namespace Messages { 
internal static partial class MessageCatalog
{
  /// <summary>
  /// NoInlining stops the JIT from folding these small methods into their callers, so each stays a
  /// separate frame in stack traces.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPair3(string a,string b)
  {
    // InvokeFast binds T to the tuple, TResult to a and V to b, with a string result. The closure
    // receives the tuple first, then a, then b. FSharp.Core calls it in one step if it derives
    // from the three-argument optimized closure form, and otherwise applies the arguments one at a
    // time.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.PrintfTwoArgCurriedInvoker(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(102636),new PairFormat(Resources2.StringTable.GetString2(102718))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithLabel(string a,string b)
  {
    // The shape matches FormatPair3, and only the closure type and the resource ids differ. Here
    // 102748 supplies the leading string and 102840 supplies the format, so changing either id
    // changes the output text without touching this code.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.TupledFormatCurrier(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(102748),new PairFormat(Resources2.StringTable.GetString2(102840))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithDetail(string a,string b)
  {
    // PairFormat's printer type takes two strings and yields a string, so the resource read by id
    // 102968 is used as a format that is expected to consume a and b in that order.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.TupledFormatCombiner(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(102870),new PairFormat(Resources2.StringTable.GetString2(102968))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithSummary(string a,string b)
  {
    // Arguments are forwarded unchanged. Null handling for a or b is left to the closure and the
    // printf machinery.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.TupledFormatBinder(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(102998),new PairFormat(Resources2.StringTable.GetString2(103098))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithNote(string a,string b)
  {
    // Each call builds a new tuple and PairFormat, so no format object is cached or shared between
    // calls or threads.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.TupledFormatDeferrer(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(103128),new PairFormat(Resources2.StringTable.GetString2(103188))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithWarning(string a,string b)
  {
    // The leading string (103218) and the format (103298) are looked up on every call, so a change
    // in the string table is seen on the next call.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.TupledFormatLifter(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(103218),new PairFormat(Resources2.StringTable.GetString2(103298))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithError(string a,string b)
  {
    // This follows the same sequence as the others, with the tuple passed first and then a and b,
    // but with its own closure type.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.TupledFormatThunk(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(103328),new PairFormat(Resources2.StringTable.GetString2(103392))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithContext(string a,string b)
  {
    // Resource ids 103422 and 103488 are read in that order: the first becomes Item1 of the tuple
    // and the second becomes the format text.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.PrintfPairFactory(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(103422),new PairFormat(Resources2.StringTable.GetString2(103488))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithHint(string a,string b)
  {
    // The result string comes entirely from the closure invoked by InvokeFast. This method adds
    // nothing before or after it.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.PrintfPairBuilder(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(103518),new PairFormat(Resources2.StringTable.GetString2(103584))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string FormatPairWithTip(string a,string b)
  {
    // This is the last of the plain two-string formatters. Those below also return a fixed code
    // next to the text.
    return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.PrintfPairCreator(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(103614),new PairFormat(Resources2.StringTable.GetString2(103674))),a,b);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static Tuple<int,string> FormatCodedPair(string a,string b)
  {
    // Item1 is the literal 331, not a value read from resources, so editing the message text
    // leaves the code unchanged. Item2 is produced exactly as in the plain pair formatters.
    return new Tuple<int,string>(331,Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,PairFormat>,string>.InvokeFast<string,string>(new FormatClosures.ClosureFactories.PrintfPairMaker(),new System.Tuple<string,PairFormat>(Resources2.StringTable.GetString2(103704),new PairFormat(Resources2.StringTable.GetString2(103802))),a,b));
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static Tuple<int,string> FormatCodedText(string a)
  {
    // This uses the two-argument InvokeFast, so the closure takes only the tuple and then a.
    // TextFormat's printer takes one string, so the format from id 103932 is expected to consume a
    // single argument. The code attached is 332.
    return new Tuple<int,string>(332,Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string,TextFormat>,string>.InvokeFast<string>(new FormatClosures.ClosureFactories.PrintfTripleFactory2(),new System.Tuple<string,TextFormat>(Resources2.StringTable.GetString2(103832),new TextFormat(Resources2.StringTable.GetString2(103932))),a));
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static Tuple<int,string> GetResultCode333()
  {
    // The code is fixed at 333 and becomes Item1 of the returned tuple.
    int c = 333;
    // With a printer type of string, this format takes no arguments: applying it yields the string
    // directly. Its last type argument is Unit because there are no holes to tuple.
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit> a = new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(103952));
    // This upcasts the five-type-argument format to its four-type-argument base, which is the type
    // ApplyFormat is called with here.
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> b = a;
    // ApplyFormat<string> receives resource 103962 and the format, and its string result becomes
    // Item2.
    return new Tuple<int,string>(c,ApplyFormat<string>(Resources2.StringTable.GetString2(103962),b));
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static Tuple<int,string> GetResultCode334()
  {
    int c = 334;
    // This repeats the 333 sequence with format id 104038 and companion string 104048.
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit> a = new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(104038));
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> b = a;
    // The pair is built as code then text, matching FormatCodedPair and FormatCodedText, so
    // callers can read Item1 the same way for each.
    return new Tuple<int,string>(c,ApplyFormat<string>(Resources2.StringTable.GetString2(104048),b));
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static Tuple<int,string> GetResultCode335()
  {
    int c = 335;
    // The format is built from id 104120, and 104130 is passed as ApplyFormat's first argument.
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit> a = new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(104120));
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> b = a;
    return new Tuple<int,string>(c,ApplyFormat<string>(Resources2.StringTable.GetString2(104130),b));
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static Tuple<int,string> GetResultCode337()
  {
    int c = 337;
    // For code 337 the format comes from 104210 and the companion string from 104220.
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit> a = new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(104210));
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> b = a;
    return new Tuple<int,string>(c,ApplyFormat<string>(Resources2.StringTable.GetString2(104220),b));
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static Tuple<int,string> GetResultCode338()
  {
    int c = 338;
    // For code 338, ids 104260 and 104270 play the same two roles.
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit> a = new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(104260));
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> b = a;
    return new Tuple<int,string>(c,ApplyFormat<string>(Resources2.StringTable.GetString2(104270),b));
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static Tuple<int,string> GetResultCode339()
  {
    int c = 339;
    // For code 339 the format is read from 104360, with 104370 passed alongside it on the next
    // line.
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit> a = new Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(104360));
    Microsoft.FSharp.Core.PrintfFormat<string,Microsoft.FSharp.Core.Unit,string,string> b = a;
    // As in every GetResultCode method, a fresh format and tuple are allocated on each call.
    return new Tuple<int,string>(c,ApplyFormat<string>(Resources2.StringTable.GetString2(104370),b));
  }
}
}
