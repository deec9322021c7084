/*
 * Lowers selected .NET and F# calls into IR through custom call builders, and builds integer
 * format specifier strings for formatting calls. TryBuildArrayDimension turns certain static calls
 * on 2D arrays into constants read from the array's IR type, so no runtime code is emitted, and
 * returns None when no rule matches. The property getters hand out MethodInfo and builder pairs
 * from Licensing.BuilderRegistry2 for array length, generic zero and one, System.Math functions on
 * float and double, and F# print formatting. FormatIntegerSpecifier and
 * FormatIntegerSpecifierSimple each return a specifier string together with an integer IR type and
 * value. For certain bit widths they widen the value to int or uint with LLVM sign or zero
 * extension, and the caller gets the widened pair.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomCallBuilders
        {
            /// <summary>
            /// Tries three rules in order and stops at the first match; each rule requires a static
            /// call (instance is None). The result is a constant IR value, not an emitted call.
            /// </summary>
            internal static FSharpOption<Constructs.IRValue> TryBuildArrayDimension(FSharpList<Constructs.IRValue> args, FSharpOption<Constructs.IRValue> instance, IRModuleBuildingContext ctx, string methodName, Unit unitVar) {
                // On an F# list, TailOrNull is null only for the empty list, so a non-null tail
                // whose own tail is null means exactly one argument. The first argument's type
                // must also be a 2D array.
                if (instance == null && string.Equals(methodName, Licensing.StringPool.GetString(58428)) && args.TailOrNull != null && args.TailOrNull.TailOrNull == null && args.HeadOrDefault.Type.TryArray2D != null)
                {
                    // The row count is known from the IR type at compile time, so the call folds
                    // to a long constant.
                    long rows = args.HeadOrDefault.Type.Array2D.Rows;
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, rows));
                }
                if (instance == null && string.Equals(methodName, Licensing.StringPool.GetString(58485)) && args.TailOrNull != null && args.TailOrNull.TailOrNull == null && args.HeadOrDefault.Type.TryArray2D != null)
                {
                    // Same as the rows rule, but a different method name selects the column count
                    // stored in the 2D array type.
                    long cols = args.HeadOrDefault.Type.Array2D.Cols;
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, cols));
                }
                // Unlike the two rules above, this one matches on a name prefix and checks neither
                // the argument count nor the argument types. The constant comes from
                // Licensing.EmbeddedData.
                if (instance == null && methodName.StartsWith(Licensing.StringPool.GetString(45840)))
                {
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildConstant(ctx, Licensing.EmbeddedData.ReadInt64(76851)));
                }
                // A null FSharpOption is F# None, meaning this builder does not handle the call.
                return null;
            }

            /// <summary>
            /// Each getter below reads its entry from Licensing.BuilderRegistry2 on every access.
            /// CompilationMapping marks them as F# module values.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ArrayGetLongLength {
                get { return Licensing.BuilderRegistry2.CallBuilderPair73; }
            }

            /// <summary>
            /// The internal properties hold only a MethodInfo, with no builder paired to it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static MethodInfo ArrayLongLengthMethod {
                get { return Licensing.BuilderRegistry2.MethodRef1; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static MethodInfo ArrayGetLengthMethod {
                get { return Licensing.BuilderRegistry2.MethodRef2; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> ArrayGetLength {
                get { return Licensing.BuilderRegistry2.CallBuilderPair74; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static MethodInfo ArrayLengthMethod {
                get { return Licensing.BuilderRegistry2.MethodRef3; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static MethodInfo ArrayRankMethod {
                get { return Licensing.BuilderRegistry2.MethodRef4; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> GenericZero {
                get { return Licensing.BuilderRegistry2.CallBuilderPair75; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> GenericOne {
                get { return Licensing.BuilderRegistry2.CallBuilderPair76; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathRoundFloat {
                get { return Licensing.BuilderRegistry2.CallBuilderPair77; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathSinFloat {
                get { return Licensing.BuilderRegistry2.CallBuilderPair78; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathCosFloat {
                get { return Licensing.BuilderRegistry2.CallBuilderPair79; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathLogFloat {
                get { return Licensing.BuilderRegistry2.CallBuilderPair80; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathExpFloat {
                get { return Licensing.BuilderRegistry2.CallBuilderPair81; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathSqrtFloat {
                get { return Licensing.BuilderRegistry2.CallBuilderPair82; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathRoundDouble {
                get { return Licensing.BuilderRegistry2.CallBuilderPair83; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathSinDouble {
                get { return Licensing.BuilderRegistry2.CallBuilderPair84; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathCosDouble {
                get { return Licensing.BuilderRegistry2.CallBuilderPair85; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathLogDouble {
                get { return Licensing.BuilderRegistry2.CallBuilderPair86; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathExpDouble {
                get { return Licensing.BuilderRegistry2.CallBuilderPair87; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> SystemMathSqrtDouble {
                get { return Licensing.BuilderRegistry2.CallBuilderPair88; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> FSharpPrintFormatLine {
                get { return Licensing.BuilderRegistry2.CallBuilderPair89; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, Builders.ICustomCallBuilder> FSharpPrintFormat {
                get { return Licensing.BuilderRegistry2.CallBuilderPair90; }
            }

            /// <summary>
            /// Exposes a Regex from the same registry as a module value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Regex regexCompositeFormatting {
                get { return Licensing.BuilderRegistry2.PatternRegex; }
            }

            /// <summary>
            /// Called where no specific rule fits a format or width. Being generic, the same call
            /// can stand in for a string result or a tuple result.
            /// </summary>
            internal static T FormatTypeFallback<T>(string format, Constructs.IRType irType, Unit unitVar) {
                // Builds a curried printer from a pooled format that takes a string and then an
                // IRType. FormatStringClosure<T> receives the formatted text and produces the T
                // result.
                FSharpFunc<string, FSharpFunc<Constructs.IRType, T>> printer = PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, FSharpFunc<Constructs.IRType, T>>>(new FormatStringClosure<T>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<Constructs.IRType, T>>, Unit, string, T, Tuple<string, Constructs.IRType>>(Licensing.StringPool.GetString(58542)));
                // InvokeFast applies both curried arguments, format and irType, in one call.
                return FSharpFunc<string, Constructs.IRType>.InvokeFast<T>(new FormatFunctionClosure<T>(printer), format, irType);
            }

            /// <summary>
            /// Reads the conversion and padding from a regex match, then picks a specifier and may
            /// widen the value. It returns the specifier text, the type to pass and the value to
            /// pass.
            /// </summary>
            internal static Tuple<string, Constructs.IRType, Constructs.IRValue> FormatIntegerSpecifier(IRModuleBuildingContext ctx, string format, FSharpOption<int> width, Constructs.IRValue value, Constructs.IRType irType, string lengthModifier, Match match, Unit unitVar) {
                // The group names are pooled strings, so the match must come from a pattern that
                // defines groups with those names.
                var conversion = match.Groups[Licensing.StringPool.GetString(58621)].Value;
                var paddingText = match.Groups[Licensing.StringPool.GetString(58640)].Value;
                // Empty padding text becomes None. Any other text goes through int.Parse, which
                // throws FormatException on text that is not a number.
                var padding = string.Equals(paddingText, "") ? null : FSharpOption<int>.Some(int.Parse(paddingText));

                string spec;
                // Either of two conversions is replaced by the signed or unsigned specifier,
                // chosen by irType's signedness. Two other conversions pass through unchanged, and
                // anything else goes to the fallback.
                if (string.Equals(conversion, Licensing.StringPool.GetString(58659)) || string.Equals(conversion, Licensing.StringPool.GetString(58662)))
                {
                    spec = irType.Integer.Signed ? Licensing.StringPool.GetString(58662) : Licensing.StringPool.GetString(58665);
                }
                else if (string.Equals(conversion, Licensing.StringPool.GetString(58668)) || string.Equals(conversion, Licensing.StringPool.GetString(58671)))
                {
                    spec = conversion;
                }
                else
                {
                    spec = FormatTypeFallback<string>(format, irType, null);
                }

                // Only the two widths compared here change the type; every other width keeps
                // irType.
                int bits = irType.Integer.Bits;
                Constructs.IRType promotedType;
                if (bits == Licensing.EmbeddedData.GetValue(76859) || bits == Licensing.EmbeddedData.GetValue(76863))
                {
                    // The choice between int and uint follows the chosen spec, not irType's
                    // signedness.
                    promotedType = string.Equals(spec, Licensing.StringPool.GetString(58662)) ? Builders.IRTypeBuilder.Instance.Build(ctx, typeof(int)) : Builders.IRTypeBuilder.Instance.Build(ctx, typeof(uint));
                }
                else
                {
                    promotedType = irType;
                }

                // Bits is read again from the same irType, so it holds the same width as before.
                bits = irType.Integer.Bits;
                Constructs.IRValue promotedValue;
                if (bits == Licensing.EmbeddedData.GetValue(76867) || bits == Licensing.EmbeddedData.GetValue(76871))
                {
                    // Whether to sign-extend or zero-extend follows promotedType's signedness, so
                    // the value's extension agrees with the type returned beside it.
                    promotedValue = promotedType.Integer.Signed
                        ? new Constructs.IRValue(LLVMInterop.BuildSExt.Value.Invoke(ctx.IRBuilder.LLVM, value.LLVM, promotedType.LLVM, ""), promotedType)
                        : new Constructs.IRValue(LLVMInterop.BuildZExt.Value.Invoke(ctx.IRBuilder.LLVM, value.LLVM, promotedType.LLVM, ""), promotedType);
                }
                else
                {
                    promotedValue = value;
                }

                // Item1 is a flag text and Item2 is a width text; both are placed ahead of the
                // length modifier.
                Tuple<string, string> padSpec;
                // With only a width above the threshold, the flag stays empty and the width is
                // formatted through the pooled format.
                if (width != null && padding == null && width.Value > Licensing.EmbeddedData.GetValue(76875))
                {
                    padSpec = new Tuple<string, string>("", PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new PrecisionFormatClosure(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.GetString(1456))).Invoke(width.Value));
                }
                else if (width != null && padding != null && width.Value > Licensing.EmbeddedData.GetValue(76879))
                {
                    // When both width and padding are present, the larger one is used; for
                    // example, width 8 and padding 5 give Math.Max = 8. It is written after the
                    // pooled flag text.
                    var printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new EchoStringFunc(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.GetString(1456)));
                    padSpec = new Tuple<string, string>(Licensing.StringPool.GetString(58674), printer.Invoke(Math.Max(width.Value, padding.Value)));
                }
                else if (width != null)
                {
                    // Reached when a width is present but fails the threshold checks above.
                    padSpec = FormatTypeFallback<Tuple<string, string>>(format, irType, null);
                }
                else if (padding != null)
                {
                    // With only padding, the padding value supplies the width text after the flag.
                    padSpec = new Tuple<string, string>(Licensing.StringPool.GetString(58674), PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IntegerFormatClosure(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.GetString(1456))).Invoke(padding.Value));
                }
                else
                {
                    // With neither width nor padding, both parts are empty and only the prefix,
                    // length modifier and spec remain.
                    padSpec = new Tuple<string, string>("", "");
                }

                // The order of the parts is prefix, flag, width, length modifier, then spec. The
                // widened type and value travel with the string.
                return new Tuple<string, Constructs.IRType, Constructs.IRValue>(Licensing.StringPool.GetString(58677) + padSpec.Item1 + padSpec.Item2 + lengthModifier + spec, promotedType, promotedValue);
            }

            /// <summary>
            /// Same steps as FormatIntegerSpecifier, but with no regex match: there is no padding,
            /// and the spec depends only on signedness.
            /// </summary>
            internal static Tuple<string, Constructs.IRType, Constructs.IRValue> FormatIntegerSpecifierSimple(IRModuleBuildingContext ctx, string format, FSharpOption<int> width, Constructs.IRValue value, Constructs.IRType irType, string lengthModifier, Unit unitVar) {
                string widthText;
                if (width != null)
                {
                    // A width above the threshold is formatted. A width at or below it goes to the
                    // fallback, and no width gives empty text.
                    widthText = width.Value > Licensing.EmbeddedData.GetValue(76883)
                        ? PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IntegerPrecisionClosure(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.GetString(1456))).Invoke(width.Value)
                        : FormatTypeFallback<string>(format, irType, null);
                }
                else
                {
                    widthText = "";
                }
                // Signed integers get one pooled specifier and unsigned integers the other; no
                // conversion letter is consulted.
                var spec = irType.Integer.Signed ? Licensing.StringPool.GetString(58662) : Licensing.StringPool.GetString(58665);

                int bits = irType.Integer.Bits;
                Constructs.IRType promotedType;
                // Here int or uint is chosen by irType's own signedness, because no spec from a
                // match is involved.
                if (bits == Licensing.EmbeddedData.GetValue(76887) || bits == Licensing.EmbeddedData.GetValue(76891))
                {
                    promotedType = irType.Integer.Signed ? Builders.IRTypeBuilder.Instance.Build(ctx, typeof(int)) : Builders.IRTypeBuilder.Instance.Build(ctx, typeof(uint));
                }
                else
                {
                    promotedType = irType;
                }

                bits = irType.Integer.Bits;
                Constructs.IRValue promotedValue;
                if (bits == Licensing.EmbeddedData.GetValue(76895) || bits == Licensing.EmbeddedData.GetValue(76899))
                {
                    // The extension kind follows irType's signedness, which for a widened value
                    // matches promotedType.
                    promotedValue = irType.Integer.Signed
                        ? new Constructs.IRValue(LLVMInterop.BuildSExt.Value.Invoke(ctx.IRBuilder.LLVM, value.LLVM, promotedType.LLVM, ""), promotedType)
                        : new Constructs.IRValue(LLVMInterop.BuildZExt.Value.Invoke(ctx.IRBuilder.LLVM, value.LLVM, promotedType.LLVM, ""), promotedType);
                }
                else
                {
                    promotedValue = value;
                }

                // Same concatenation as above, but without a flag part: prefix, width text, length
                // modifier, spec.
                return new Tuple<string, Constructs.IRType, Constructs.IRValue>(Licensing.StringPool.GetString(58677) + widthText + lengthModifier + spec, promotedType, promotedValue);
            }
        }
    }
}
