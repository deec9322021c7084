/*
 * Turns Console.Write and WriteLine calls with composite format strings into one printf-style
 * print instruction in the IR being built. _ConsoleWriteBuilder inspects the call's parameters. It
 * either wraps a lone argument in a fixed format or joins a constant format string with the
 * platform newline, then hands the text and remaining arguments to BuildCompositeFormatCall. That
 * method walks each placeholder and picks a conversion per argument type: strings and integers
 * inline, bools, floating point and pointers through BuildFormatArgument. It joins the text
 * pieces, packs the converted values into a stack struct and passes that struct as a byte pointer
 * to the print call. The properties at the end expose method/builder pairs held by
 * BuilderRegistry2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using static Alea.Builders;
using Alea;
using static Alea.Constructs;
using Licensing;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable SuggestUseVarKeywordEvident
namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Builds the printf conversion, its argument type and its argument value for a
            /// floating-point placeholder, from the optional .NET alignment and format specifier.
            /// Its result has the same shape as BuildFormatArgument's, so callers can use either
            /// one.
            /// </summary>
            internal static Tuple<string, IRType, IRValue> BuildFloatingPointWrite(IRModuleBuildingContext ctx, string printFormat, Microsoft.FSharp.Core.FSharpOption<int> alignment, Microsoft.FSharp.Core.FSharpOption<string> strFormat, IRValue value, IRType type, Microsoft.FSharp.Core.Unit unitVar3)
            {
                // Keeps the original type only for one floating-point kind and otherwise uses the
                // IR type built for double. The value below is widened to match, so that the type
                // stored in the argument struct and the value agree.
                var floatingType = (type.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(76903)) ? type : IRTypeBuilder.Instance.Build(ctx, typeof (double));
                // When the kind check fails, the value is extended with an LLVM fpext to the
                // chosen type rather than passed through, because printf's floating conversions
                // read a double.
                var floatValue = type.FloatingPoint.Kind.Tag == EmbeddedData.ReadInt32(76907) ?
                    value : new IRValue(LLVMInterop.BuildFPExt.Value.Invoke(ctx.IRBuilder.LLVM, value.LLVM, floatingType.LLVM, ""), floatingType);

                string alignStr;
                // A missing alignment contributes no width text. A present one must be positive to
                // become a width, and zero or negative values, including .NET's left-justify form,
                // are routed to FormatTypeFallback.
                if (alignment != null)
                {
                    if (alignment.Value > EmbeddedData.ReadInt32(76911))
                    {
                        var alignBuild = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>(
                            new CopyStringFunc(),
                            new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(StringPool.ReadString(1456)));
                        alignStr = alignBuild.Invoke(alignment.Value);
                    }
                    else
                    {
                        alignStr = FormatTypeFallback<string>(printFormat, type, null);
                    }
                }
                else
                {
                    alignStr = "";
                }

                string formatStr;
                if (strFormat != null)
                {
                    // The .NET format specifier is parsed with a pooled pattern whose named groups
                    // give the conversion character and an optional precision. A specifier that
                    // does not match is sent to FormatTypeFallback instead of being guessed.
                    var specMatch = Regex.Match(strFormat.Value, StringPool.ReadString(58680));
                    if (specMatch.Success)
                    {
                        var specChar = specMatch.Groups[StringPool.ReadString(58621)].Value;
                        var specPrecision = specMatch.Groups[StringPool.ReadString(58640)].Value;
                        // An empty precision group becomes None, so no precision text is emitted.
                        // Otherwise int.Parse turns the digits into the value formatted below.
                        var precision = string.Equals(specPrecision, "") ? null : Microsoft.FSharp.Core.FSharpOption<int>.Some(int.Parse(specPrecision));
                        // One specifier character is mapped to a different printf conversion, and
                        // any other character is used as the conversion unchanged.
                        var conversion = string.Equals(specChar, StringPool.ReadString(58767)) ? StringPool.ReadString(5720) : specChar;
                        string precisionStr;
                        if (precision != null)
                        {
                            var precisionBuild = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>(
                                new SameStringFunc(),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(StringPool.ReadString(58770)));
                            precisionStr = precisionBuild.Invoke(precision.Value);
                        }
                        else
                        {
                            precisionStr = "";
                        }
                        // The pieces go in printf order: the pooled prefix, then width, then
                        // precision, then conversion.
                        formatStr = StringPool.ReadString(58677) + alignStr + precisionStr + conversion;
                    }
                    else
                    {
                        formatStr = FormatTypeFallback<string>(printFormat, type, null);
                    }
                }
                else
                {
                    // With no format specifier at all, the default floating conversion is used,
                    // still keeping any width from the alignment.
                    formatStr = StringPool.ReadString(58677) + alignStr + StringPool.ReadString(58777);
                }
                return Tuple.Create(formatStr, floatingType, floatValue);
            }

            /// <summary>
            /// Chooses the printf conversion for non-string, non-integer arguments by probing the
            /// IR type's shape in order: bool, floating point, pointer. Anything else goes to
            /// FormatTypeFallback.
            /// </summary>
            internal static Tuple<string, IRType, IRValue> BuildFormatArgument(IRModuleBuildingContext ctx, string printFormat, Microsoft.FSharp.Core.FSharpOption<int> alignment, Microsoft.FSharp.Core.FSharpOption<string> strFormat, IRValue value, IRType type, Microsoft.FSharp.Core.Unit unitVar3)
            {
                // For bools, only alignment is honoured, and any format specifier passed in is
                // ignored on this path.
                if (type.TryBool != null)
                {
                    string alignStr;
                    if (alignment != null)
                    {
                        if (alignment.Value > EmbeddedData.ReadInt32(76915))
                        {
                            var alignBuild = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>(
                                new FloatPrecisionFormatter(),
                                new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(StringPool.ReadString(1456)));
                            alignStr = alignBuild.Invoke(alignment.Value);
                        }
                        else
                        {
                            alignStr = FormatTypeFallback<string>(printFormat, type, null);
                        }
                    }
                    else
                    {
                        alignStr = "";
                    }
                    // The bool is zero-extended to the IR type for uint, so the struct field and
                    // the conversion read a full integer rather than a one-bit value.
                    var boolType = IRTypeBuilder.Instance.Build(ctx, typeof(uint));
                    var boolValue = new IRValue(LLVMInterop.BuildZExt.Value.Invoke(ctx.IRBuilder.LLVM, value.LLVM, boolType.LLVM, ""), boolType);
                    return Tuple.Create(StringPool.ReadString(58677) + alignStr + StringPool.ReadString(58665), boolType, boolValue);
                }
                if (type.TryFloatingPoint != null)
                {
                    return BuildFloatingPointWrite(ctx, printFormat, alignment, strFormat, value, type, null);
                }
                if (type.TryPointer != null)
                {
                    // Pointers are printed with %p, and their type and value are passed through
                    // unchanged.
                    return Tuple.Create("%p", type, value);
                }
                return FormatTypeFallback<Tuple<string, IRType, IRValue>>(printFormat, type, null);
            }

            /// <summary>
            /// Builds the single print call for a composite format string. Each regex match of a
            /// placeholder adds one segment of printf text and one field to an argument struct, in
            /// the order the placeholders appear rather than in argument-index order. For example,
            /// "{1}{0}" produces fields for argument 1 and then argument 0, and a repeated "{0}{0}"
            /// produces two fields.
            /// </summary>
            internal static Microsoft.FSharp.Core.FSharpOption<IRValue> BuildCompositeFormatCall(IRModuleBuildingContext ctx, string format, Microsoft.FSharp.Collections.FSharpList<IRValue> args, Microsoft.FSharp.Core.Unit unitVar)
            {
                // Copied to an array so placeholder indices can address arguments directly.
                var va = Microsoft.FSharp.Collections.ArrayModule.OfList(args);
                var types = new List<IRType>();
                // types2 and argValues2 hold the converted types and values. Position i in each
                // matches the i-th placeholder, and together they set both the struct layout and
                // the values stored in it.
                var types2 = new List<IRType>();
                var argValues = new List<IRValue>();
                var argValues2 = new List<IRValue>();
                var printfBuilder = new List<string>();
                var formatMatch = regexCompositeFormatting.Match(format);
                while (formatMatch.Success)
                {
                    var nextMatch = formatMatch.NextMatch();
                    // Text before a placeholder is taken only for the first one. Every later
                    // stretch of literal text is carried as the trailing text of the placeholder
                    // before it, so no literal text is emitted twice.
                    var strBefore = printfBuilder.Count == 0 ?
                        format.Substring(EmbeddedData.ReadInt32(76919), formatMatch.Index)
                        : "";
                    // The trailing text runs up to the next placeholder, or to the end of the
                    // string after the last one. For "a{0}b{1}c", the match {0} at index 1 with
                    // length 3 gives Substring(4, 5 - 1 - 3), which is "b", and {1} then takes the
                    // rest, "c".
                    var strAfter = nextMatch.Success ?
                        format.Substring((formatMatch.Index + formatMatch.Length),
                            nextMatch.Index - formatMatch.Index - formatMatch.Length) : format.Substring(formatMatch.Index + formatMatch.Length);
                    var strMatch = formatMatch.Groups[EmbeddedData.ReadInt32(76923)].Value;
                    var strFormatIndex = int.Parse(formatMatch.Groups["Index"].Value);
                    var strFormatAlignment = formatMatch.Groups["Alignment"].Value;
                    var strFormat = formatMatch.Groups["Format"].Value;
                    // An empty alignment or format group becomes None. Otherwise the captured
                    // group is cut at a fixed offset before it is parsed or kept.
                    var strFormatAlignmentInt = string.Equals(strFormatAlignment, "") ? null : Microsoft.FSharp.Core.FSharpOption<int>.Some(int.Parse(strFormatAlignment.Substring(EmbeddedData.ReadInt32(76927))));
                    var strFormatFormat = string.Equals(strFormat, "") ? null : Microsoft.FSharp.Core.FSharpOption<string>.Some(strFormat.Substring(EmbeddedData.ReadInt32(76931)));

                    // A placeholder index beyond the supplied arguments stops IR building with an
                    // exception, since there would be no value to print.
                    if (strFormatIndex >= va.Length)
                    {
                        throw new Exception("Format index greater than arguments were passed.");
                    }
                    var varg = va[strFormatIndex];
                    var targ = varg.Type;

                    Tuple<string, IRType, IRValue> tuple;
                    var originCLRType = targ.TryOriginCLRType;
                    // Values whose origin CLR type is string go out as %s, unchanged.
                    if (originCLRType != null && Equals(originCLRType.Value, typeof (string)))
                    {
                        tuple = Tuple.Create("%s", targ, varg);
                    }
                    else if (targ.TryInteger != null)
                    {
                        // The integer's bit width chooses the printf length modifier, and widths
                        // outside the listed cases go to FormatTypeFallback.
                        var bits = targ.Integer.Bits;
                        string strFormat0;
                        if (bits == EmbeddedData.ReadInt32(76935))
                        {
                            strFormat0 = "";
                        }
                        else if (bits == EmbeddedData.ReadInt32(76939))
                        {
                            strFormat0 = StringPool.ReadString(58908);
                        }
                        else if (bits == EmbeddedData.ReadInt32(76943))
                        {
                            strFormat0 = "";
                        }
                        else if (bits == EmbeddedData.ReadInt32(76947))
                        {
                            strFormat0 = StringPool.ReadString(58903);
                        }
                        else
                        {
                            strFormat0 = FormatTypeFallback<string>(strMatch, targ, null);
                        }

                        if (strFormatFormat != null)
                        {
                            // Only hexadecimal specifiers are accepted for integers: X or x with
                            // an optional digit width. For example, "X8" matches with Char "X" and
                            // width "8", while "D4" fails and falls back.
                            var strFormatReg =
                                System.Text.RegularExpressions.Regex.Match(strFormatFormat.Value,
                                    @"^(?<Char>([Xx]))((?<width>[\d]+))?$");
                            if (strFormatReg.Success)
                            {
                                tuple = FormatIntegerSpecifier(ctx, strMatch, strFormatAlignmentInt, varg, targ, strFormat0, strFormatReg, null);
                            }
                            else
                            {
                                tuple = FormatTypeFallback<Tuple<string, IRType, IRValue>>(strMatch, targ, null);
                            }
                        }
                        else
                        {
                            tuple = FormatIntegerSpecifierSimple(ctx, strMatch, strFormatAlignmentInt, varg, targ, strFormat0, null);
                        }
                    }
                    else
                    {
                        tuple = BuildFormatArgument(ctx, strMatch, strFormatAlignmentInt, strFormatFormat, varg, targ, null);
                    }

                    var formatBuild = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(
                        new EmptyStringFunc(),
                        new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>(StringPool.ReadString(45876)));
                    // Fills a three-string format with the leading text, the conversion and the
                    // trailing text, and the result becomes this placeholder's segment of the
                    // final printf string.
                    printfBuilder.Add(Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string, string>(new ChainedStringFuncCurried(formatBuild), strBefore, tuple.Item1, strAfter));
                    types.Add(targ);
                    types2.Add(tuple.Item2);
                    argValues.Add(varg);
                    argValues2.Add(tuple.Item3);

                    formatMatch = nextMatch;
                }

                // Joining the segments in order rebuilds the whole printf format string, literal
                // text included.
                var printf = string.Join("", Microsoft.FSharp.Collections.SeqModule.ToArray(printfBuilder));
                var structParam = IRStructOrUnionBuildingParam.Create(types2.ToArray(), null, null);
                var resultValueType = new IRStructType(ctx.IRContext, structParam, null);
                // Stack space for a struct whose fields are the converted argument types, in
                // placeholder order.
                var allVariableStructSpace = IRCommonInstructionBuilder.Instance.BuildAlloca(ctx, resultValueType, Microsoft.FSharp.Core.FSharpOption<TypeQualifier>.Some(new TypeQualifier(EmbeddedData.ReadInt32(76951) != 0, EmbeddedData.ReadInt32(76955) != 0)), null);
                // The print call receives the struct as a byte pointer, while the typed reference
                // below is used to store each field.
                var allVariableStructSpace0 =
                    IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, allVariableStructSpace,
                        IRTypeBuilder.Instance.Build(ctx, typeof (byte)));
                var allVariableStructRef = IRCommonInstructionBuilder.Instance.BuildReference(ctx, allVariableStructSpace, null);
                var printfValue = IRCommonInstructionBuilder.Instance.BuildConstant(ctx, printf);
                // IterateIndexed hands each converted value with its position to
                // IndexedElementPrinter along with the struct reference. These stores are emitted
                // before the print call so the struct is filled when printing reads it.
                Microsoft.FSharp.Collections.ArrayModule.IterateIndexed(new IndexedElementPrinter(ctx, allVariableStructRef), argValues2.ToArray());
                var ret = IRCommonInstructionBuilder.Instance.BuildPrint(ctx, printfValue, allVariableStructSpace0);
                // The print call's result is not returned. The call site gets a nop value wrapped
                // in Some instead.
                return Microsoft.FSharp.Core.FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildNop(ctx));
            }

            /// <summary>
            /// Marks the F# curried form: context, newline flag and parameter list are three
            /// separate argument groups.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1 })]
            public static Microsoft.FSharp.Core.FSharpOption<IRValue> _ConsoleWriteBuilder(IRModuleBuildingContext ctx, bool newLine, Microsoft.FSharp.Collections.FSharpList<IRValue> irParams)
            {
                // The newline suffix depends on the operating system tag, with "\r\n" for one
                // platform and "\n" for the rest. It is empty when the builder is for Write rather
                // than WriteLine.
                var appendixNewLine = newLine ? (PlatformUtil.Instance.operatingSystem.Tag == EmbeddedData.ReadInt32(76959) ? "\r\n" : "\n") : "";

                Microsoft.FSharp.Core.FSharpOption<Tuple<string, Microsoft.FSharp.Collections.FSharpList<IRValue>>> formatAndArgs = null;
                // On an F# list a null TailOrNull means the list is empty, so an empty parameter
                // list skips both branches and the method returns None.
                if (irParams.TailOrNull != null)
                {
                    // Exactly one parameter: it is printed through a fixed pooled format that has
                    // the newline appended, with that parameter as its only argument.
                    if (irParams.TailOrNull.TailOrNull == null)
                    {
                        var singleArg = irParams.HeadOrDefault;
                        var formatBuild = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>(
                            new StringFormatter(),
                            new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(58994)));
                        var format = formatBuild.Invoke(appendixNewLine);
                        formatAndArgs = Microsoft.FSharp.Core.FSharpOption<Tuple<string, Microsoft.FSharp.Collections.FSharpList<IRValue>>>.Some(
                            Tuple.Create(format, Microsoft.FSharp.Collections.FSharpList<IRValue>.Cons(singleArg, Microsoft.FSharp.Collections.FSharpList<IRValue>.Empty)));
                    }
                    else if (irParams.HeadOrDefault.HasObject)
                    {
                        var formatArg = irParams.HeadOrDefault;
                        var formatBuild = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(
                            new IdentityStringFunc(),
                            new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>(StringPool.ReadString(59005)));
                        // Fills a two-string format with the constant format string and the
                        // newline suffix, leaving the remaining parameters as the arguments.
                        var format = Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string>(new ObjectArgumentFormatter(formatBuild), (string)formatArg.Properties3.Object, appendixNewLine);
                        formatAndArgs = Microsoft.FSharp.Core.FSharpOption<Tuple<string, Microsoft.FSharp.Collections.FSharpList<IRValue>>>.Some(
                            Tuple.Create(format, irParams.TailOrNull));
                    }
                }

                if (formatAndArgs != null)
                {
                    // A format with an empty argument list produces None rather than a print call.
                    if (formatAndArgs.Value.Item2.TailOrNull == null)
                    {
                        return null;
                    }
                    return BuildCompositeFormatCall(ctx, formatAndArgs.Value.Item1, formatAndArgs.Value.Item2, null);
                }
                return null;
            }

            /// <summary>
            /// Returns a builder object parameterised by the newline flag, so Write and WriteLine
            /// can share the construction logic above.
            /// </summary>
            public static Builders.ICustomCallBuilder ConsoleWriteBuilder(bool newLine)
            {
                return new ConsoleWriteBuilder2(newLine);
            }

            /// <summary>
            /// Each of these properties returns the method/builder pair stored in a
            /// BuilderRegistry2 field. The property builds nothing itself, so every read yields
            /// whatever that field currently holds.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static Tuple<MethodInfo,ICustomCallBuilder> ConsoleWriteLineUnit
            {
              get
              {
                return BuilderRegistry2.CallBuilderPair91;
              }
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static Tuple<MethodInfo,ICustomCallBuilder> ConsoleWriteLineBoolean
            {
              get
              {
                return BuilderRegistry2.CallBuilderPair92;
              }
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static Tuple<MethodInfo,ICustomCallBuilder> ConsoleWriteBoolean
            {
              get
              {
                return BuilderRegistry2.CallBuilderPair93;
              }
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static Tuple<MethodInfo,ICustomCallBuilder> ConsoleWriteLineInt32
            {
              get
              {
                return BuilderRegistry2.CallBuilderPair94;
              }
            }

            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
            public static Tuple<MethodInfo,ICustomCallBuilder> ConsoleWriteInt32
            {
              get
              {
                return BuilderRegistry2.CallBuilderPair95;
              }
            }
        }
    }
}
