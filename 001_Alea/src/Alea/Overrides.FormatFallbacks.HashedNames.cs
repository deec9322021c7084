/*
 * Builds, for three kinds of formatted value, a format-spec string together with the IR type and
 * IR value that go with it, and returns all three as one tuple. Each method reads width and
 * precision options, turns them into text with F# printf formatting, and appends a suffix that
 * depends on the type. When the input type's code matches chosen constants, the value is passed
 * through a builder call so that it has the new result type. Literal text, regex group names and
 * numeric thresholds all come from shared indexed tables of strings and integers. Input that fits
 * no handled case goes to one generic helper, instantiated at the type that branch needs.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Alea.IL;
using static Alea.Constructs;
using System.Text.RegularExpressions;

namespace Alea
{
  public static partial class Overrides
  {
    public static partial class CustomCallBuilders
    {
      /// <summary>
      /// Handles an integer-style conversion that a regex has already matched. The match supplies
      /// the conversion kind and an optional precision, and the caller supplies the width. The spec
      /// is assembled as the leading table string, then the prefix and size parts, then the
      /// caller's suffix, then a type suffix. The returned IR type and value may differ from irType
      /// and value when the type code selects a conversion.
      /// </summary>
      internal static Tuple<string, IRType, IRValue> c3744f1f995a5285c01f37b08388fd668(IRModuleBuildingContext ctx, string name, FSharpOption<int> width, IRValue value, IRType irType, string suffix, Match match, Microsoft.FSharp.Core.Unit unit)
      {
        // The group names for kind and precision are table entries, and the third method reads its
        // own match with the same two entries.
        string kind = match.Groups[A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52821)].Value;
        string precisionText = match.Groups[A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52840)].Value;
        // An empty capture means no precision was written. It is kept as None (null for
        // FSharpOption), so later branches can tell an absent precision from zero.
        FSharpOption<int> precision;
        if (string.Equals(precisionText, ("")))
        {
          precision = null;
        }
        else
        {
          // int.Parse throws if the captured text is not a valid int, for instance a digit run
          // beyond int range.
          precision = FSharpOption<int>.Some(int.Parse(precisionText));
        }
        string typeSuffix;
        // For these two kinds, a predicate on irType picks the type suffix. The result-type step
        // further down compares typeSuffix with that same true-branch entry, so this choice also
        // feeds the Int32 versus UInt32 decision.
        if (string.Equals(kind, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52859)) || string.Equals(kind, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52862)))
        {
          if (A.cd3d46db46c973800f601fefc512c7899.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irType)))
          {
            typeSuffix = A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52862);
          }
          else
          {
            typeSuffix = A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52865);
          }
        }
        else if (string.Equals(kind, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52868)) || string.Equals(kind, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52871)))
        {
          // These two kinds are used unchanged as the type suffix.
          typeSuffix = kind;
        }
        else
        {
          // Any other kind is not handled here and goes to the shared fallback helper.
          typeSuffix = c57c3d0ff9a22843b4b0eba8fecb637dd<string>(name, irType, default(Microsoft.FSharp.Core.Unit));
        }
        // The type code is read from irType. Only the two codes tested here replace the result
        // type; every other code keeps irType.
        int typeCode = A.cec9b8973a4d0f6357a288e499720a430.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irType));
        IRType resultType;
        if (typeCode == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46636) || typeCode == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46640))
        {
          // Int32 is chosen exactly when typeSuffix equals the entry that the predicate's true
          // branch assigned. Every other suffix gives UInt32.
          if (string.Equals(typeSuffix, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52862)))
          {
            // Both branches ask the same lookup, with ctx, for the IR type of a CLR type; only the
            // CLR type differs.
            resultType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, typeof(Int32));
          }
          else
          {
            resultType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, typeof(UInt32));
          }
        }
        else
        {
          resultType = irType;
        }
        // The code is read again from irType, not resultType, so the conversion test sees the
        // caller's original type even after the result type changed.
        typeCode = A.cec9b8973a4d0f6357a288e499720a430.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irType));
        IRValue resultValue;
        // When the code matches one of these two constants, the value is rebuilt as resultType.
        // Otherwise resultValue is the caller's value unchanged.
        if (typeCode == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46644) || typeCode == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46648))
        {
          // The three handles are fetched from ctx, value and resultType, in that order, and
          // passed straight to the invoked function.
          nint builderRef, valueRef, typeRef;
          // Here the predicate is applied to resultType and picks which of two builder functions
          // is invoked. Both take the same three handles plus a table string, and the raw result
          // is wrapped back into an IRValue of resultType.
          if (A.cd3d46db46c973800f601fefc512c7899.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(resultType)))
          {
            builderRef = A.c8de967d689ac66a71cb84b5aaeb75422.c19891eb7025ab5a35d29efa4f1cf754f(A.c237974d3ffabbaab97dd22659ab6deff.c19891eb7025ab5a35d29efa4f1cf754f(ctx));
            valueRef = A.c2b1e1d0ff336422f20a98012b6b455a7.c19891eb7025ab5a35d29efa4f1cf754f(value);
            typeRef = A.ce8eca849c9dfd4b6f9f94dc7bdd4918e.c19891eb7025ab5a35d29efa4f1cf754f(resultType);
            resultValue = A.c2c5933603e4cdeb21ac83f3a3171a825.cb7f686060b01cb1bdc8f1b3ceac472ad(A.c57a5c50821279b5d9d98d0b462aa92ce.cb7f686060b01cb1bdc8f1b3ceac472ad().Value.Invoke(builderRef, valueRef, typeRef, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456)), resultType);
          }
          else
          {
            builderRef = A.c8de967d689ac66a71cb84b5aaeb75422.c19891eb7025ab5a35d29efa4f1cf754f(A.c237974d3ffabbaab97dd22659ab6deff.c19891eb7025ab5a35d29efa4f1cf754f(ctx));
            valueRef = A.c2b1e1d0ff336422f20a98012b6b455a7.c19891eb7025ab5a35d29efa4f1cf754f(value);
            typeRef = A.ce8eca849c9dfd4b6f9f94dc7bdd4918e.c19891eb7025ab5a35d29efa4f1cf754f(resultType);
            resultValue = A.c2c5933603e4cdeb21ac83f3a3171a825.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cfec21936ac5d8deb9882bc8be2d28edd.cb7f686060b01cb1bdc8f1b3ceac472ad().Value.Invoke(builderRef, valueRef, typeRef, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456)), resultType);
          }
        }
        else
        {
          resultValue = value;
        }
        // parts holds a prefix in Item1 and a size text in Item2, and they are placed in that
        // order after the leading table string.
        Tuple<string, string> parts;
        if (width != null)
        {
          FSharpOption<int> widthOption = width;
          // With a width but no precision, only a width above the table threshold is formatted,
          // and the prefix stays empty.
          if ((precision == null) && widthOption.Value > A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46652))
          {
            int widthValue = widthOption.Value;
            // PrintFormatToStringThen formats the int with the format built from the table string,
            // then hands the text to the continuation given as its first argument. That
            // continuation's result is what lands in the tuple.
            parts = new Tuple<string, string>
            (
              "", 
              PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>
              (
                A.cfffdd81b826486ebfc48745aed593fde.cb7f686060b01cb1bdc8f1b3ceac472ad(), 
                new PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>
                (
                  A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456)
                )
              )
              .Invoke(widthValue)
            );
          }
          else if ((precision != null) && widthOption.Value > A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46656))
          {
            int precisionValue = precision.Value;
            int widthValue = widthOption.Value;
            // The prefix is a table string, the same one the precision-only branch uses.
            string prefix = A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52874);
            FSharpFunc<int, string> format = 
              PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>
              (
                A.c5b63278b42f1abcbc78e518b7fa9ea1c.cb7f686060b01cb1bdc8f1b3ceac472ad(), 
                new PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>
                (
                  A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456)
                )
              );
            int largest;
            // When both are present, the size text is built from the larger of the two. Width 8
            // with precision 3 formats 8, width 2 with precision 5 formats 5, and equal values
            // take the width.
            if (widthValue < precisionValue)
            {
              largest = precisionValue;
            }
            else
            {
              largest = widthValue;
            }
            parts = new Tuple<string, string>(prefix, format.Invoke(largest));
          }
          else
          {
            // A present width at or below this branch's threshold goes to the fallback helper,
            // which must yield the whole prefix and size pair.
            parts = c57c3d0ff9a22843b4b0eba8fecb637dd<Tuple<string, string>>(name, irType, default(Microsoft.FSharp.Core.Unit));
          }
        }
        else if (precision != null)
        {
          int precisionValue = precision.Value;
          // Without a width, a precision alone gives the same prefix, and the precision is
          // formatted through its own continuation.
          parts = new Tuple<string, string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52874), PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(A.c9cba170c102330f17096306c987b949e.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456))).Invoke(precisionValue));
        }
        else
        {
          // With no width and no precision both parts are empty, so the spec is the leading
          // string, then suffix, then typeSuffix.
          parts = new Tuple<string, string>("", "");
        }
        string sizePart = parts.Item2;
        string prefixPart = parts.Item1;
        // For example, with parts ("", "") and suffix s, the spec is lead + s + typeSuffix. Any
        // width or precision text always sits between lead and s.
        return new Tuple<string, IRType, IRValue>(((((string.Concat(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52877), prefixPart)) + sizePart) + suffix) + typeSuffix), resultType, resultValue);
      }

      /// <summary>
      /// Works like the first method but without a regex match. Only the width shapes the spec, and
      /// the type suffix always comes from the predicate on irType, never from a kind string.
      /// </summary>
      internal static Tuple<string, IRType, IRValue> c87bd36cdc887a8110f1972032681d097(IRModuleBuildingContext ctx, string name, FSharpOption<int> width, IRValue value, IRType irType, string suffix, Microsoft.FSharp.Core.Unit unit)
      {
        string widthText;
        if (width != null) 
        {
          FSharpOption<int> widthOption = width;
          // A width above the table threshold is formatted, a width at or below it goes to the
          // fallback, and no width gives empty text.
          if (widthOption.Value > A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46660))
          {
            int widthValue = widthOption.Value;
            widthText = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(A.cffbea63c4553b06b14c9ff79a7ef581c.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456))).Invoke(widthValue);
          }
          else
          {
            widthText = c57c3d0ff9a22843b4b0eba8fecb637dd<string>(name, irType, default(Microsoft.FSharp.Core.Unit));
          }
        }
        else
        {
          widthText = "";
        }
        string typeSuffix;
        if (A.cd3d46db46c973800f601fefc512c7899.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irType)))
        {
          typeSuffix = A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52862);
        }
        else
        {
          typeSuffix = A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52865);
        }
        // The result type and value follow the first method's pattern with their own table
        // constants. Here, though, the predicate that picks Int32 or UInt32 and the builder
        // function is applied to irType throughout.
        int typeCode = A.cec9b8973a4d0f6357a288e499720a430.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irType));
        IRType resultType;
        if (typeCode == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46664) || typeCode == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46668))
        {
          if (A.cd3d46db46c973800f601fefc512c7899.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irType)))
          {
            resultType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, typeof(Int32));
          }
          else
          {
            resultType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, typeof(UInt32));
          }
        }
        else
        {
          resultType = irType;
        }
        typeCode = A.cec9b8973a4d0f6357a288e499720a430.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irType));
        IRValue resultValue;
        if (typeCode == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46672) || typeCode == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46676))
        {
          nint builderRef, valueRef, typeRef;
          if (A.cd3d46db46c973800f601fefc512c7899.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irType)))
          {
            builderRef = A.c8de967d689ac66a71cb84b5aaeb75422.c19891eb7025ab5a35d29efa4f1cf754f(A.c237974d3ffabbaab97dd22659ab6deff.c19891eb7025ab5a35d29efa4f1cf754f(ctx));
            valueRef = A.c2b1e1d0ff336422f20a98012b6b455a7.c19891eb7025ab5a35d29efa4f1cf754f(value);
            typeRef = A.ce8eca849c9dfd4b6f9f94dc7bdd4918e.c19891eb7025ab5a35d29efa4f1cf754f(resultType);
            resultValue = A.c2c5933603e4cdeb21ac83f3a3171a825.cb7f686060b01cb1bdc8f1b3ceac472ad(A.c57a5c50821279b5d9d98d0b462aa92ce.cb7f686060b01cb1bdc8f1b3ceac472ad().Value.Invoke(builderRef, valueRef, typeRef, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456)), resultType);
          }
          else
          {
            builderRef = A.c8de967d689ac66a71cb84b5aaeb75422.c19891eb7025ab5a35d29efa4f1cf754f(A.c237974d3ffabbaab97dd22659ab6deff.c19891eb7025ab5a35d29efa4f1cf754f(ctx));
            valueRef = A.c2b1e1d0ff336422f20a98012b6b455a7.c19891eb7025ab5a35d29efa4f1cf754f(value);
            typeRef = A.ce8eca849c9dfd4b6f9f94dc7bdd4918e.c19891eb7025ab5a35d29efa4f1cf754f(resultType);
            resultValue = A.c2c5933603e4cdeb21ac83f3a3171a825.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cfec21936ac5d8deb9882bc8be2d28edd.cb7f686060b01cb1bdc8f1b3ceac472ad().Value.Invoke(builderRef, valueRef, typeRef, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456)), resultType);
          }
        }
        else
        {
          resultValue = value;
        }
        // The spec is lead, width text, caller suffix and type suffix, in that order.
        return new Tuple<string, IRType, IRValue>((((string.Concat(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52877), widthText)) + suffix) + typeSuffix), resultType, resultValue);
      }

      /// <summary>
      /// Handles a floating-style value. The result type is irType when a property derived from it
      /// equals a table constant, and otherwise the IR type for Double; the value is rebuilt
      /// through a builder call whenever it is not kept. An optional format string is then matched
      /// against a table regex and turned into width, precision and conversion text.
      /// </summary>
      internal static Tuple<string, IRType, IRValue> c863be1221cb9572e2d0f3087ca2fcab0(IRModuleBuildingContext ctx, string name, FSharpOption<int> width, FSharpOption<string> formatOption, IRValue value, IRType irType, Microsoft.FSharp.Core.Unit unit)
      {
        IRType resultType;
        if (A.cf40230c3a07fbe8e5be95d08532cffb9.cb7f686060b01cb1bdc8f1b3ceac472ad(A.c698a1b8281d377dd59a1516a3e134a3a.c19891eb7025ab5a35d29efa4f1cf754f(A.cecca752dbd57d6c43d5c9eff560287fc.c19891eb7025ab5a35d29efa4f1cf754f(irType))) == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46680)) 
        {
          resultType = irType;
        }
        else
        {
          resultType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, typeof(Double));
        }
        nint builderRef, valueRef, typeRef;
        IRValue resultValue;
        // The same derived property is computed again for the value step and compared with its own
        // table constant.
        if (A.cf40230c3a07fbe8e5be95d08532cffb9.cb7f686060b01cb1bdc8f1b3ceac472ad(A.c698a1b8281d377dd59a1516a3e134a3a.c19891eb7025ab5a35d29efa4f1cf754f(A.cecca752dbd57d6c43d5c9eff560287fc.c19891eb7025ab5a35d29efa4f1cf754f(irType))) == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46684))
        {
          resultValue = value;
        }
        else
        {
          builderRef = A.c8de967d689ac66a71cb84b5aaeb75422.c19891eb7025ab5a35d29efa4f1cf754f(A.c237974d3ffabbaab97dd22659ab6deff.c19891eb7025ab5a35d29efa4f1cf754f(ctx));
          valueRef = A.c2b1e1d0ff336422f20a98012b6b455a7.c19891eb7025ab5a35d29efa4f1cf754f(value);
          typeRef = A.ce8eca849c9dfd4b6f9f94dc7bdd4918e.c19891eb7025ab5a35d29efa4f1cf754f(resultType);
          // Unlike the integer paths, this path always uses one builder function, with no
          // predicate choosing between two.
          resultValue = A.c2c5933603e4cdeb21ac83f3a3171a825.cb7f686060b01cb1bdc8f1b3ceac472ad(A.c577c4b338a37a710f4f993bb87508d87.cb7f686060b01cb1bdc8f1b3ceac472ad().Value.Invoke(builderRef, valueRef, typeRef, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456)), resultType);
        }
        string widthText;
        if (width != null) 
        {
          FSharpOption<int> widthOption = width;
          if (widthOption.Value > A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46688))
          {
            int widthValue = widthOption.Value;
            widthText = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(A.c9af8ab12d4944b40f7dd356a2d4d1f04.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456))).Invoke(widthValue);
          }
          else
          {
            // As in the other methods, a present width at or below the threshold goes to the
            // fallback.
            widthText = c57c3d0ff9a22843b4b0eba8fecb637dd<string>(name, irType, default(Microsoft.FSharp.Core.Unit));
          }
        }
        else
        {
          widthText = "";
        }
        string format;
        if (formatOption != null) 
        {
          string formatText = formatOption.Value;
          // The pattern comes from the table, and its group names are the same two entries the
          // first method reads.
          Match formatMatch = Regex.Match(formatText, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52880));
          if (formatMatch.Success) 
          {
            string kind = formatMatch.Groups[A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52821)].Value;
            string precisionText = formatMatch.Groups[A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52840)].Value;
            FSharpOption<int> precision;
            if (string.Equals(precisionText, ("")))
            {
              precision = null;
            }
            else
            {
              precision = FSharpOption<int>.Some(int.Parse(precisionText));
            }
            string conversion;
            // One specific kind is replaced by another table string; every other kind is used
            // unchanged as the conversion text.
            if (string.Equals(kind, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52967))) 
            {
              conversion = A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(5623);
            }
            else
            {
              conversion = kind;
            }
            string precisionPart;
            if (precision != null) 
            {
              int precisionValue = precision.Value;
              // The precision text uses its own table format string, not the one used for width.
              precisionPart = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(A.c31e8f3ebeb5d7d0f36a0b3498cbceeac.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52970))).Invoke(precisionValue);
            }
            else
            {
              precisionPart = "";
            }
            // The spec order is lead, width, precision, conversion. With no width and no
            // precision, for example, it is lead followed by the conversion.
            format = (((string.Concat(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52877), widthText)) + precisionPart) + conversion);
          }
          else
          {
            // A format string that the pattern does not match is not partly used; the whole spec
            // comes from the fallback.
            format = c57c3d0ff9a22843b4b0eba8fecb637dd<string>(name, irType, default(Microsoft.FSharp.Core.Unit));
          }
        }
        else
        {
          // Without a format string, the spec is lead, the width text and a default conversion
          // from the table.
          format = ((string.Concat(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52877), widthText)) + A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52977));
        }
        return new Tuple<string, IRType, IRValue>(format, resultType, resultValue);
      }
    }
  }
}
