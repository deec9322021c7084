/*
 * Converts a console write call, made of a composite format template and its arguments, into IR
 * that builds one format string and a struct of argument values. _ConsoleWriteBuilder picks the
 * template and argument list out of the call's IR parameters, adds the newline text when asked,
 * and hands both to consoleWriteBuilder. consoleWriteBuilder resolves each placeholder, left to
 * right, to a specifier, a field type and a field value. It does this directly for strings, or
 * through integerBuilder, alignedIntegerBuilder or stringToBytesBuilder. The specifiers are joined
 * with the surrounding literal text, and the field values are processed in the same order, so the
 * n-th specifier lines up with the n-th struct field. The properties at the end expose stored
 * pairs of a reflected method and its builder.
 */
namespace Alea {
    public static partial class Overrides {
        public static partial class CustomCallBuilders {
            /// <summary>
            /// Resolves one placeholder whose argument type matched neither earlier test in
            /// consoleWriteBuilder. It returns the specifier, the IR type to store and the IR value
            /// to store. Three type tests are tried in order and the first non-null result wins; if
            /// none matches, failWith reports the template and type. unitVar1 is the F# unit
            /// argument, and callers pass null.
            /// </summary>
            internal static global::System.Tuple<string, Constructs.IRType, Constructs.IRValue> stringToBytesBuilder(IRModuleBuildingContext ctx, string printfTemplate, global::Microsoft.FSharp.Core.FSharpOption<int> align, global::Microsoft.FSharp.Core.FSharpOption<string> padOrTrunc, Constructs.IRValue irParam, Constructs.IRType irParamT, global::Microsoft.FSharp.Core.Unit unitVar1) {
                // First branch: the value is converted to the IR type for uint, and its specifier
                // is built around optional width text.
                if ((object) A.c0cd0e700cd3168ca09ca14257f8a02d6.c19891eb7025ab5a35d29efa4f1cf754f(irParamT) != null) {
                    string formatSpecs;
                    if (align != null) {
                        // A width is accepted only when it is above a fixed threshold; a width at
                        // or below it goes to failWith instead of producing a specifier.
                        if (align.Value > A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46692)) {
                            // F# string formatting with one int hole inserts the width value into
                            // a fixed template to make the width text.
                            formatSpecs = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>((global::Microsoft.FSharp.Core.FSharpFunc<string, string>) A.c42271f9eb3ee4ee850fdd55b7ca92300.cb7f686060b01cb1bdc8f1b3ceac472ad(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, string>, global::Microsoft.FSharp.Core.Unit, string, string, int>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1456))).Invoke(align.Value);
                        } else {
                            formatSpecs = failWith<string>(printfTemplate, irParamT, null);
                        }
                    } else {
                        // With no alignment the specifier carries no width text at all.
                        formatSpecs = "";
                    }
                    // u1t is the IR type mapped from System.UInt32 in this context; it is both the
                    // converted value's type and the returned field type, so the struct field
                    // matches the converted value.
                    Constructs.IRType u1t = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, typeof(uint));
                    var irBuilder = A.c8de967d689ac66a71cb84b5aaeb75422.c19891eb7025ab5a35d29efa4f1cf754f(A.c237974d3ffabbaab97dd22659ab6deff.c19891eb7025ab5a35d29efa4f1cf754f(ctx));
                    var irParamRef = A.c2b1e1d0ff336422f20a98012b6b455a7.c19891eb7025ab5a35d29efa4f1cf754f(irParam);
                    var u1tRef = A.ce8eca849c9dfd4b6f9f94dc7bdd4918e.c19891eb7025ab5a35d29efa4f1cf754f(u1t);
                    // The parameter and the target type are passed as references to an
                    // instruction-building call, and the result is paired with u1t to form the
                    // field value.
                    Constructs.IRValue x = A.c2c5933603e4cdeb21ac83f3a3171a825.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cfec21936ac5d8deb9882bc8be2d28edd.cb7f686060b01cb1bdc8f1b3ceac472ad().Value.Invoke(irBuilder, irParamRef, u1tRef, ""), u1t);
                    // The specifier is a fixed prefix, then the optional width text, then a fixed
                    // suffix, in that order.
                    return new global::System.Tuple<string, Constructs.IRType, Constructs.IRValue>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52877) + formatSpecs + A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52865), u1t, x);
                } else if ((object) A.ce1e846f36bc04b2179212d4bf53e1a3a.c19891eb7025ab5a35d29efa4f1cf754f(irParamT) != null) {
                    // Second branch delegates every argument, padOrTrunc included, to
                    // stringBuilder.
                    return stringBuilder(ctx, printfTemplate, align, padOrTrunc, irParam, irParamT, null);
                } else if ((object) A.ca39004fda0d783a40906d5cf52dace5c.c19891eb7025ab5a35d29efa4f1cf754f(irParamT) != null) {
                    // Third branch passes the value and its type through unchanged with a fixed
                    // specifier, so no conversion is emitted for it.
                    return new global::System.Tuple<string, Constructs.IRType, Constructs.IRValue>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52980), irParamT, irParam);
                } else {
                    // Any other type ends in failWith, typed to this method's return tuple.
                    return failWith<global::System.Tuple<string, Constructs.IRType, Constructs.IRValue>>(printfTemplate, irParamT, null);
                }
            }
            /// <summary>
            /// Expands the template into one format string and a struct of arguments. For each
            /// placeholder, its text slice, field type and field value are appended to three lists
            /// kept in the same order, so position i always refers to the i-th placeholder. An
            /// argument index may repeat, in which case the same IR value becomes two separate
            /// fields.
            /// </summary>
            internal static global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> consoleWriteBuilder(IRModuleBuildingContext ctx, string builtInPrintf, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams, global::Microsoft.FSharp.Core.Unit unitVar1) {
                // Converted to an array so placeholder indices can be checked against its length
                // and used for direct lookup.
                var irArgs = global::Microsoft.FSharp.Collections.ArrayModule.OfList<Constructs.IRValue>(irParams);
                var fieldTypes = new global::System.Collections.Generic.List<Constructs.IRType>();
                var fieldValues = new global::System.Collections.Generic.List<Constructs.IRValue>();
                var outputs = new global::System.Collections.Generic.List<string>();
                // Each iteration fetches the next match before processing the current one, so the
                // current placeholder's trailing text can be cut off where the next one starts.
                global::System.Text.RegularExpressions.Match evalLoop = A.cf1658c7692b211c64aaebc53cb59e162.cb7f686060b01cb1bdc8f1b3ceac472ad().Match(builtInPrintf);
                while (evalLoop.Success) {
                    var evalLoopNext = evalLoop.NextMatch();
                    // Leading text is taken only while outputs is empty; later passes use empty
                    // text here because the previous textAfter already covered that span. Example:
                    // for literal A, placeholder P, literal B, placeholder Q, literal C, the first
                    // pass emits A, P's specifier and B, and the second emits Q's specifier and C.
                    var textBefore = outputs.Count == 0 ? builtInPrintf.Substring(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46696), evalLoop.Index) : "";
                    // textAfter runs up to the start of the next match, or to the end of the
                    // template for the last one, so each literal character after the first
                    // placeholder is emitted exactly once.
                    var textAfter = evalLoopNext.Success ? builtInPrintf.Substring(evalLoop.Index + evalLoop.Length, evalLoopNext.Index - evalLoop.Index - evalLoop.Length) : builtInPrintf.Substring(evalLoop.Index + evalLoop.Length);
                    var placeholder = evalLoop.Groups[A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46700)].Value;
                    // int.Parse throws on text that is not a valid int, which stops the whole
                    // build.
                    var argIndex = int.Parse(evalLoop.Groups[A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52985)].Value);
                    var alignText = evalLoop.Groups[A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(52996)].Value;
                    var formatText = evalLoop.Groups[A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(53015)].Value;
                    // Empty group text means the part is absent and becomes None; otherwise a
                    // fixed-length prefix is dropped before parsing the width or keeping the
                    // format text.
                    var align = string.Equals(alignText, "") ? null : global::Microsoft.FSharp.Core.FSharpOption<int>.Some(int.Parse(alignText.Substring(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46704))));
                    var format = string.Equals(formatText, "") ? null : global::Microsoft.FSharp.Core.FSharpOption<string>.Some(formatText.Substring(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46708)));
                    // An index past the last argument throws here rather than reading outside
                    // irArgs.
                    if (argIndex >= irArgs.Length) {
                        throw new global::System.Exception(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(53028));
                    }
                    var irValue = irArgs[argIndex];
                    Constructs.IRType irParamT = A.cded7df13590ef2be780a494ab69caa91.c19891eb7025ab5a35d29efa4f1cf754f(irValue);
                    // The IR type is mapped back to a CLR type when one is known; None skips the
                    // string check and falls to the later tests.
                    global::Microsoft.FSharp.Core.FSharpOption<global::System.Type> clrType = A.c65718c0f917bd2bdf509c47b8c79ca0b.c19891eb7025ab5a35d29efa4f1cf754f(irParamT);
                    global::System.Tuple<string, Constructs.IRType, Constructs.IRValue> resolved;
                    // String arguments are kept as they are, with a fixed specifier and their own
                    // IR type.
                    if (clrType != null && clrType.Value == typeof(string)) {
                        resolved = new global::System.Tuple<string, Constructs.IRType, Constructs.IRValue>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(13181), irParamT, irValue);
                    } else if ((object) A.c03f73098de952ba2d4f28db37bb6f213.c19891eb7025ab5a35d29efa4f1cf754f(irParamT) != null) {
                        // bits is derived from the IR type and chooses the length modifier: two
                        // accepted values use no modifier, two use fixed modifier text, and any
                        // other value goes to failWith.
                        int bits = A.cec9b8973a4d0f6357a288e499720a430.c19891eb7025ab5a35d29efa4f1cf754f(A.c28e5de8ff6ebbf8d47ad7795ad2b8c60.c19891eb7025ab5a35d29efa4f1cf754f(irParamT));
                        string lengthModifier;
                        if (bits == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46712)) {
                            lengthModifier = "";
                        } else if (bits == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46716)) {
                            lengthModifier = A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(53108);
                        } else if (bits == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46720)) {
                            lengthModifier = "";
                        } else if (bits == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46724)) {
                            lengthModifier = A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(53103);
                        } else {
                            lengthModifier = failWith<string>(placeholder, irParamT, null);
                        }
                        // When format text is present it must match a second pattern, and the
                        // match object is passed on; a mismatch fails instead of falling back to
                        // integerBuilder.
                        if (format != null) {
                            var formatMatch = global::System.Text.RegularExpressions.Regex.Match(format.Value, A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(53111));
                            if (formatMatch.Success) {
                                resolved = alignedIntegerBuilder(ctx, placeholder, align, irValue, irParamT, lengthModifier, formatMatch, null);
                            } else {
                                resolved = failWith<global::System.Tuple<string, Constructs.IRType, Constructs.IRValue>>(placeholder, irParamT, null);
                            }
                        } else {
                            // Without format text, integerBuilder receives only the alignment and
                            // the length modifier.
                            resolved = integerBuilder(ctx, placeholder, align, irValue, irParamT, lengthModifier, null);
                        }
                    } else {
                        // Every remaining type goes to stringToBytesBuilder, which may itself fail
                        // for unsupported types.
                        resolved = stringToBytesBuilder(ctx, placeholder, align, format, irValue, irParamT, null);
                    }
                    var printfSpec = resolved.Item1;
                    var fieldType = resolved.Item2;
                    var fieldValue = resolved.Item3;
                    // An F# format with three string holes joins textBefore, the specifier and
                    // textAfter into this placeholder's slice of the final format.
                    var inlinedResolver = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>((global::Microsoft.FSharp.Core.FSharpFunc<string, string>) A.c0e0044fa840ea69070544eccdc69e103.cb7f686060b01cb1bdc8f1b3ceac472ad(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(44440)));
                    outputs.Add(global::Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string, string>((global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>) A.cee1fa7bffe45881965901dff28ec3e88.cb7f686060b01cb1bdc8f1b3ceac472ad(inlinedResolver), textBefore, printfSpec, textAfter));
                    // Types and values are appended together so the struct layout and the
                    // processed values stay aligned.
                    fieldTypes.Add(fieldType);
                    fieldValues.Add(fieldValue);
                    evalLoop = evalLoopNext;
                }
                // The slices are concatenated with no separator; a template with no placeholder
                // yields an empty format and a struct with no fields.
                var outcome = string.Join("", global::Microsoft.FSharp.Collections.SeqModule.ToArray<string>(outputs));
                var irFinalFieldTypes = fieldTypes.ToArray();
                var irFinalFieldValues = fieldValues.ToArray();
                // The struct type is built from the ordered field types with no further options
                // and no reference hint, in a context derived from ctx.
                Constructs.IRStructOrUnionBuildingParam irFinalStructBuildingParam = A.cbdc3bbd8c94ab4e9f472f31bf60da909.cb7f686060b01cb1bdc8f1b3ceac472ad(irFinalFieldTypes, null, null);
                Constructs.IRContext irFinalStructBuildingContext = A.cddf9c2fa2b5efffe9d0126f991e45bb2.c19891eb7025ab5a35d29efa4f1cf754f(ctx);
                global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRRefTypeHint> irRefTypeHint = null;
                Constructs.IRType irFinalStructType = A.c0e03be3028438ecd1fa4d65dd5b843ae.cb7f686060b01cb1bdc8f1b3ceac472ad(irFinalStructBuildingContext, irFinalStructBuildingParam, irRefTypeHint);
                // One value of that struct type is allocated with a type qualifier built from two
                // constant flags.
                Constructs.IRValue allocStructVar = A.c5c56920af5875645495ac1f8146002e3.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, irFinalStructType, global::Microsoft.FSharp.Core.FSharpOption<TypeQualifier>.Some(A.c2b740406abf79ecd4433030529b2829e.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46728) != 0, A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46732) != 0)), null);
                // allocVar is derived from the struct allocation together with the IR type mapped
                // from System.Byte.
                Constructs.IRValue allocVar = A.c80963c04f96a30fc94c98aa40c6cb345.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, allocStructVar, A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, typeof(byte)));
                // gep0 is derived from the struct allocation and is captured by the per-field step
                // below.
                Constructs.IRValue gep0 = A.cd72e165489a811d3d883a752a44728a9.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, allocStructVar, null);
                // formatStr is made from the joined format text.
                Constructs.IRValue formatStr = A.c1bd7d0d892abe77e697cb9ebcf5cb764.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, outcome);
                // Each field value is passed with its zero-based index to a function built from
                // ctx and gep0, in placeholder order, so index i matches field type i.
                global::Microsoft.FSharp.Collections.ArrayModule.IterateIndexed<Constructs.IRValue>((global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<Constructs.IRValue, global::Microsoft.FSharp.Core.Unit>>) A.ced4b8f448146cdf85ae22ddd39b1cb74.cb7f686060b01cb1bdc8f1b3ceac472ad(ctx, gep0), irFinalFieldValues);
                // This step takes formatStr and allocVar and comes after every field value has
                // been processed.
                var callRes = A.c70bcbaa5b1a080cea0e23429a55beee2.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, formatStr, allocVar);
                // The method either throws or returns Some, here of a value built from ctx alone.
                return global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue>.Some(A.cefcb1df7398f2c51e4774a7b931bf3c3.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx));
            }
            /// <summary>
            /// F# sees this as three curried arguments of one each. Example: irParams [a] gives a
            /// one-placeholder template and the list [a]; irParams [f; x; y], with f passing the
            /// head test, gives a template built from f and the list [x; y]. Any other shape
            /// returns None.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[]{1, 1, 1})]
            public static global::Microsoft.FSharp.Core.FSharpOption<Constructs.IRValue> _ConsoleWriteBuilder(IRModuleBuildingContext ctx, bool newLine, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue> irParams) {
                string newLineSymbol;
                // The newline text depends on the platform's operating system: one constant text
                // when it equals a fixed value, another otherwise.
                if (newLine) {
                    PlatformUtil platform = A.c98f31b708da3bf852245db1ae27bfb72.cb7f686060b01cb1bdc8f1b3ceac472ad();
                    newLineSymbol = A.c302f1413aba69109f28a5bc8812cf294.cb7f686060b01cb1bdc8f1b3ceac472ad(platform.operatingSystem) == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(46736) ? A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1214) : A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(1219);
                } else {
                    newLineSymbol = "";
                }
                global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<string, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>>> formatParams = null;
                // TailOrNull is null only for the empty F# list, so an empty irParams leaves
                // formatParams as None.
                if (irParams.TailOrNull != null) {
                    // A tail with no tail of its own means exactly one argument, which is printed
                    // through a fixed template combined with the newline text by an F# format with
                    // one string hole.
                    if (irParams.TailOrNull.TailOrNull == null) {
                        var irParam = irParams.HeadOrDefault;
                        var template = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>((global::Microsoft.FSharp.Core.FSharpFunc<string, string>) A.c87d58fa2bea4d8bcca55f6211ab910ab.cb7f686060b01cb1bdc8f1b3ceac472ad(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(53194))).Invoke(newLineSymbol);
                        formatParams = global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<string, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>>>.Some(new global::System.Tuple<string, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>>(template, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Cons(irParam, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>.Empty)));
                    } else if (A.c6b58e18359f9253e8c1b3ab195507ccb.c19891eb7025ab5a35d29efa4f1cf754f(irParams.HeadOrDefault)) {
                        var xrest = irParams.TailOrNull;
                        var formatArg = irParams.HeadOrDefault;
                        var continuation = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>((global::Microsoft.FSharp.Core.FSharpFunc<string, string>) A.c759669f9107e2f0ce6c90cfa137ca7be.cb7f686060b01cb1bdc8f1b3ceac472ad(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(53205)));
                        var withFormat = global::Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string>((global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>) A.c8926033c10f673b4ed97839752589a71.cb7f686060b01cb1bdc8f1b3ceac472ad(continuation), (string) A.cc61f4e576a1982f85893ecfe68334a0f.c19891eb7025ab5a35d29efa4f1cf754f(formatArg.hcy), newLineSymbol);
                        formatParams = global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<string, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>>>.Some(new global::System.Tuple<string, global::Microsoft.FSharp.Collections.FSharpList<Constructs.IRValue>>(withFormat, xrest));
                    }
                }
                if (formatParams != null) {
                    // An empty argument list after the template returns None; otherwise the
                    // template and the remaining arguments go to consoleWriteBuilder.
                    if (formatParams.Value.Item2.TailOrNull == null) {
                        return null;
                    } else {
                        var template = formatParams.Value.Item1;
                        var irParams2 = formatParams.Value.Item2;
                        return consoleWriteBuilder(ctx, template, irParams2, null);
                    }
                } else {
                    return null;
                }
            }
            /// <summary>
            /// The newLine flag is given once, when the builder object is created.
            /// </summary>
            public static Builders.ICustomCallBuilder ConsoleWriteBuilder(bool newLine) {
                return A.cad473b7cbdcb2aba0f57f2065fb542fd.cb7f686060b01cb1bdc8f1b3ceac472ad(newLine);
            }
            /// <summary>
            /// Each of these properties reads one static field and returns its pair of a reflected
            /// method and a custom call builder, so no work is done per read.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineUnit {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c2119319e5ced0e0aabec7fd3fe6b6241;
                }
            }
            /// <summary>
            /// The Boolean entries follow the same pattern, with one field for each method.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineBoolean {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ce8dee4af85485a44e7231e5ff44d0c98;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteBoolean {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c307de54808bf88017035a2029abde76e;
                }
            }
            /// <summary>
            /// The integer entries come in WriteLine and Write pairs for Int32, Int64, UInt32 and
            /// UInt64, and each pair is held in its own field.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineInt32 {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c3b43c0e604173f53940e6535b0eb800b;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteInt32 {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c81136f1869cc444422ef941a786a1443;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineInt64 {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cc1b83dba1f35028c168f43cdf777907b;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteInt64 {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ccb449439b291f00a41ea6e3a74a1fabc;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineUInt32 {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cd9e917521c76bc7b6d3c3b3613eb0308;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteUInt32 {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cfa2e82d3991923dcc6626d664a3c4635;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteLineUInt64 {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c83a2c01c1bdb30f980ef038d19559067;
                }
            }
            [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static global::System.Tuple<global::System.Reflection.MethodInfo, Builders.ICustomCallBuilder> ConsoleWriteUInt64 {
                get {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ce1d29086e472c2da1e6eec77cc70abbe;
                }
            }
        }
    }
}
