/*
 * Builds catalog entries keyed 777 through 805. Each entry is a Tuple whose first item is an
 * integer key and whose second item is a string built from entries in Resources2.StringTable.
 * Twenty-seven builders take no argument: each fetches a format string, wraps it in an F#
 * PrintfFormat, fetches a second string and passes both to the shared ApplyFormat helper. Two
 * tagged builders, for 784 and 803, take a caller-supplied value and pass it, with a fetched
 * string and a one-argument format, to a curried closure from FormatClosures.ClosureFactories.
 * These methods hold no state, so they can be called in any order, and each call repeats its table
 * lookups.
 */
using Microsoft.FSharp.Core;
using System;
using System.Runtime.CompilerServices;

namespace Messages
{
  internal partial class MessageCatalog
  {
    /// <summary>
    /// NoInlining stops the JIT from folding this builder into its caller, so each entry keeps its
    /// own method body and stack frame. Every builder in this file carries the same attribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry777()
    {
      // The key is fixed in code and is always the tuple's first item, whatever text the lookups
      // return. Keys in this file run from 777 to 805 and each is used once, so a caller matching
      // on Item1 finds exactly one builder here for each number in that range.
      int num = 777;
      // The format text is read from table id 139598. The type arguments make this a PrintfFormat
      // whose printer, state, residue and result types are string, Unit, string and string, with
      // Unit in the fifth, tuple position.
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(139598));
      // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter one. This
      // assignment is therefore an implicit reference upcast of the same object, not a copy, and
      // it yields the type that ApplyFormat is called with.
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // The argument string, id 139608, is fetched after the format, because the format was built
      // on an earlier line. The tuple's arguments are then evaluated left to right: the key first,
      // then the ApplyFormat call. ApplyFormat<string> decides how the argument string and the
      // format are combined, and its result becomes Item2.
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(139608), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry778()
    {
      int num = 778;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(139720));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // Same shape as entry 777 with different ids: the format comes from 139720, the argument
      // from 139730, and the result is paired with key 778.
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(139730), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry779()
    {
      int num = 779;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(139826));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(139836), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry780()
    {
      int num = 780;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(139886));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // Trace for key 780: format id 139886, argument id 139896, so the result is (780,
      // ApplyFormat of text 139896 under format 139886).
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(139896), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry781()
    {
      int num = 781;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(139988));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(139998), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry782()
    {
      int num = 782;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140062));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140072), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry783()
    {
      int num = 783;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140136));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140146), pf));
    }

    /// <summary>
    /// Unlike the plain builders, this entry's text depends on its argument. The value is passed
    /// straight through without a null or empty check, so FormatTupleToStringBuilder alone decides
    /// how such input is handled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildTaggedEntry784(string value)
    {
      // InvokeFast applies a curried function of two arguments in a single call. The first
      // argument is the pair of the string at 140208 and a format from 140272, whose printer type
      // FSharpFunc<string,string> expects one string and yields a string. The second argument is
      // the value. The closure's type is therefore tuple -> string -> string, and its string
      // result becomes Item2 beside the literal key 784, which is written inline rather than held
      // in a local.
      return new Tuple<int, string>(784, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>( new FormatClosures.ClosureFactories.FormatTupleToStringBuilder(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(140208), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(140272))), value));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry785()
    {
      int num = 785;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140292));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // After the tagged entry 784, the plain pattern resumes: format 140292, argument 140302, key
      // 785.
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140302), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry786()
    {
      int num = 786;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140360));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140370), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry787()
    {
      int num = 787;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140444));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140454), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry788()
    {
      int num = 788;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140528));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140538), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry789()
    {
      int num = 789;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140694));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // Trace for key 789: format 140694, argument 140704. Each id is read again on every call,
      // since nothing here keeps the earlier result.
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140704), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry790()
    {
      int num = 790;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140748));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140758), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry791()
    {
      int num = 791;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140836));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140846), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry792()
    {
      int num = 792;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140894));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(140904), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry793()
    {
      int num = 793;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(140998));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // Trace for key 793: format 140998, argument 141008, paired with 793 in the returned tuple.
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141008), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry794()
    {
      int num = 794;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141096));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141106), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry795()
    {
      int num = 795;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141180));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141190), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry796()
    {
      int num = 796;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141250));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141260), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry797()
    {
      int num = 797;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141328));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141338), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry798()
    {
      int num = 798;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141406));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // Trace for key 798: format 141406, argument 141416. The shape matches every other
      // no-argument builder, so a change to ApplyFormat's signature has to be made in all of them.
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141416), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry799()
    {
      int num = 799;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141474));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141484), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry800()
    {
      int num = 800;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141526));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141536), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry801()
    {
      int num = 801;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141584));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // Trace for key 801: format 141584, argument 141594, returned as (801, result).
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141594), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry802()
    {
      int num = 802;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141662));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141672), pf));
    }

    /// <summary>
    /// This second tagged entry has the same parameter and type shape as entry 784, but its value
    /// is routed through FormatTupleToStringMapper instead of FormatTupleToStringBuilder. A null or
    /// empty value is again forwarded unchecked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildTaggedEntry803(string value)
    {
      // The closure is invoked with the pair of the string at 141746 and a format built from
      // 141846, then with value. The closure's string result is paired with the literal key 803.
      return new Tuple<int, string>(803, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>( new FormatClosures.ClosureFactories.FormatTupleToStringMapper(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(141746), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(141846))), value));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry804()
    {
      int num = 804;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141866));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // Back to the plain pattern for key 804: format 141866, argument 141876.
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141876), pf));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Tuple<int, string> BuildEntry805()
    {
      int num = 805;
      PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(141934));
      PrintfFormat<string, Unit, string, string> pf = printfFormat;
      // Key 805 is the highest key in this file. Format 141934 and argument 141944 produce its
      // text through the same ApplyFormat path as every other no-argument entry.
      return new Tuple<int, string>(num, MessageCatalog.ApplyFormat<string>(Resources2.StringTable.GetString2(141944), pf));
    }
  }
}
