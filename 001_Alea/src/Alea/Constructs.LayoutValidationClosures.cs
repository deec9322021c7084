/*
 * Checks the computed layout of each struct field, collects text error messages, and builds the F#
 * closures that format and pad text columns. FieldLayoutValidator runs two independent checks on
 * one field and appends each failure to a list shared with its creator, so one field can add zero,
 * one or two messages. Each message comes from a printf format turned into a curried function, and
 * small wrapper classes feed it the field name and then an int. The padding printers and the list
 * builders (JoinWithSeparator, ListTitleHolder and their specializers) turn an optional title and
 * a string projection into a string array. The other adapters re-wrap curried functions so arrays
 * can be passed where sequences are expected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using static Microsoft.FSharp.Core.OptimizedClosures;

namespace Alea
{
    public static partial class Constructs
    {
        /// <summary>
        /// Decides whether a field's layout fits, using only its padding figures and three embedded
        /// integers read on every call.
        /// </summary>
        [Serializable]
        internal class FieldFitsPredicate : FSharpFunc<Constructs.IRStructFieldLayout, bool>
        {
            internal FieldFitsPredicate()
            {
            }

            public override bool Invoke(Constructs.IRStructFieldLayout layout)
            {
                // Below the first threshold the answer does not depend on the layout at all; it is
                // just whether the second embedded value is nonzero.
                if (layout.PaddingBytes < EmbeddedData.ReadInt32(122703))
                {
                    return EmbeddedData.ReadInt32(122707) != 0;
                }
                // Otherwise the extra padding beyond the natural padding must be under the third
                // embedded value; for example 12 padding and 4 natural gives 8, which is compared
                // with that value.
                return layout.PaddingBytes - layout.NaturalPaddingBytes < EmbeddedData.ReadInt32(122711);
            }
        }

        /// <summary>
        /// Continuation for PrintFormatToStringThen in the first alignment message; passing the
        /// formatted text through unchanged makes the printf call act like sprintf.
        /// </summary>
        [Serializable]
        internal class StringIdentity : FSharpFunc<string, string>
        {
            internal StringIdentity()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Holds the int-taking half of the curried first error format, so the message is only
        /// built once the int arrives.
        /// </summary>
        [Serializable]
        internal class PartialFormatInt : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> InnerFunction;

            internal PartialFormatInt(FSharpFunc<int, string> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override string Invoke(int value)
            {
                return this.InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Splits the two-argument error format into a string step and an int step, so InvokeFast
        /// can supply the field name and then the alignment.
        /// </summary>
        [Serializable]
        internal class FormatFieldErrorFirst : FSharpFunc<string, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, string>> FirstFunction;

            internal FormatFieldErrorFirst(FSharpFunc<string, FSharpFunc<int, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }

            public override FSharpFunc<int, string> Invoke(string value)
            {
                // The string argument is applied here; the int is still outstanding in the
                // returned wrapper.
                FSharpFunc<int, string> innerFunction = this.FirstFunction.Invoke(value);
                return new Constructs.PartialFormatInt(innerFunction);
            }
        }

        /// <summary>
        /// Continuation for the second, offset-related message; like StringIdentity it returns the
        /// formatted text unchanged.
        /// </summary>
        [Serializable]
        internal class FieldOffsetErrorFormatIdentity : FSharpFunc<string, string>
        {
            internal FieldOffsetErrorFormatIdentity()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Same shape as PartialFormatInt, but used on the offset-message path.
        /// </summary>
        [Serializable]
        internal class PartialFormatIntAlt : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> InnerFunction;

            internal PartialFormatIntAlt(FSharpFunc<int, string> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override string Invoke(int value)
            {
                return this.InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Same currying as FormatFieldErrorFirst, feeding the offset-message format.
        /// </summary>
        [Serializable]
        internal class FormatFieldErrorSecond : FSharpFunc<string, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, string>> FirstFunction;

            internal FormatFieldErrorSecond(FSharpFunc<string, FSharpFunc<int, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }

            public override FSharpFunc<int, string> Invoke(string value)
            {
                FSharpFunc<int, string> innerFunction = this.FirstFunction.Invoke(value);
                return new Constructs.PartialFormatIntAlt(innerFunction);
            }
        }

        /// <summary>
        /// Validates one field given its index and layout, and appends messages to the errors list
        /// instead of throwing, so one pass can report every field.
        /// </summary>
        [Serializable]
        internal class FieldLayoutValidator : FSharpFunc<int, Constructs.IRStructFieldLayout, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.IRStructType @this;
            /// <summary>
            /// Shared with the creator: messages added here are seen by whoever passed the list in,
            /// in the order the fields are visited.
            /// </summary>
            public List<string> errors;

            internal FieldLayoutValidator(Constructs.IRStructType owner, List<string> errors)
            {
                this.@this = owner;
                this.errors = errors;
            }

            /// <summary>
            /// i must be a valid index into the owner's fieldNames; the layout's values decide
            /// which messages, if any, are added.
            /// </summary>
            public override Unit Invoke(int i, Constructs.IRStructFieldLayout layout)
            {
                // The name is fetched once and used in both messages.
                string fieldName = this.@this.fieldNames[i].ToString();
                int alignment = layout.AlignmentBytes;
                FSharpFunc<string, FSharpFunc<int, string>> format;
                // Masks the alignment with itself minus one embedded value and compares the result
                // with another; a mismatch is reported.
                if ((alignment & alignment - EmbeddedData.ReadInt32(122715)) != EmbeddedData.ReadInt32(122719))
                {
                    List<string> errors = this.errors;
                    // The format string is parsed into a curried function of a string and then an
                    // int.
                    format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<int, string>>>(new Constructs.StringIdentity(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>(StringPool.ReadString(82946)));
                    // InvokeFast applies both arguments in one call: the field name first, then
                    // AlignmentBytes.
                    string value = FSharpFunc<string, int>.InvokeFast<string>(new Constructs.FormatFieldErrorFirst(format), fieldName, layout.AlignmentBytes);
                    errors.Add(value);
                }
                // Checked even when the first test failed. If AlignmentBytes is zero, the
                // remainder throws DivideByZeroException before any message is added.
                if (layout.OffsetBytes % layout.AlignmentBytes != 0)
                {
                    List<string> errors1 = this.errors;
                    format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<int, string>>>(new Constructs.FieldOffsetErrorFormatIdentity(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, string>>, Unit, string, string, Tuple<string, int>>(StringPool.ReadString(83023)));
                    // This message takes the field name and AlignmentBytes as its arguments, not
                    // OffsetBytes.
                    string value1 = FSharpFunc<string, int>.InvokeFast<string>(new Constructs.FormatFieldErrorSecond(format), fieldName, layout.AlignmentBytes);
                    errors1.Add(value1);
                }
                // F# represents unit as null, so null is the normal result of this function.
                return null;
            }
        }

        /// <summary>
        /// Continuation for the left-padding format; it leaves the formatted text unchanged.
        /// </summary>
        [Serializable]
        internal class IndentFormatIdentity : FSharpFunc<string, string>
        {
            internal IndentFormatIdentity()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Holds the second string step of the two-string padding format.
        /// </summary>
        [Serializable]
        internal class StringWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;

            internal StringWrapper(FSharpFunc<string, string> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override string Invoke(string value)
            {
                return this.InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the first string to the format and wraps what is left, so InvokeFast can pass
        /// two strings in order.
        /// </summary>
        [Serializable]
        internal class StringWrapperFactory : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> FirstFunction;

            internal StringWrapperFactory(FSharpFunc<string, FSharpFunc<string, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }

            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> innerFunction = this.FirstFunction.Invoke(value);
                return new Constructs.StringWrapper(innerFunction);
            }
        }

        /// <summary>
        /// Pads a string on the left until it reaches the stored width.
        /// </summary>
        [Serializable]
        internal class IndentPrinter : FSharpFunc<string, string>
        {
            public int length;

            internal IndentPrinter(int length)
            {
                this.length = length;
            }

            /// <summary>
            /// The count of padding copies is length minus the input length, and that count goes to
            /// String.replicate, which throws ArgumentException if the count is negative.
            /// </summary>
            public override string Invoke(string str)
            {
                FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new Constructs.IndentFormatIdentity(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(59005)));
                // The padding goes in as the first format argument and the input as the second.
                // For length 8 and "abc", five copies of the pad string come first, then "abc".
                return FSharpFunc<string, string>.InvokeFast<string>(new Constructs.StringWrapperFactory(format), StringModule.Replicate(this.length - str.Length, StringPool.ReadString(3628)), str);
            }
        }

        /// <summary>
        /// Continuation for the right-padding format; it returns the formatted text unchanged.
        /// </summary>
        [Serializable]
        internal class RightPadFormatIdentity : FSharpFunc<string, string>
        {
            internal RightPadFormatIdentity()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Second string step of the right-padding format.
        /// </summary>
        [Serializable]
        internal class StringWrapperAlt : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;

            internal StringWrapperAlt(FSharpFunc<string, string> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override string Invoke(string value)
            {
                return this.InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the first string and wraps the rest, as StringWrapperFactory does.
        /// </summary>
        [Serializable]
        internal class StringWrapperAltFactory : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> FirstFunction;

            internal StringWrapperAltFactory(FSharpFunc<string, FSharpFunc<string, string>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }

            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> innerFunction = this.FirstFunction.Invoke(value);
                return new Constructs.StringWrapperAlt(innerFunction);
            }
        }

        /// <summary>
        /// Mirror of IndentPrinter: same format and same padding count, but the argument order is
        /// swapped.
        /// </summary>
        [Serializable]
        internal class RightPadFunction : FSharpFunc<string, string>
        {
            public int length;

            internal RightPadFunction(int length)
            {
                this.length = length;
            }

            /// <summary>
            /// A null input throws on str.Length; an input longer than length gives a negative
            /// count, which String.replicate rejects.
            /// </summary>
            public override string Invoke(string str)
            {
                FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new Constructs.RightPadFormatIdentity(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(59005)));
                // Here the input is the first argument and the padding the second, so for length 8
                // and "abc" the text is followed by five copies of the pad string.
                return FSharpFunc<string, string>.InvokeFast<string>(new Constructs.StringWrapperAltFactory(format), str, StringModule.Replicate(this.length - str.Length, StringPool.ReadString(3628)));
            }
        }

        /// <summary>
        /// Projects a string to its length, for example for choosing column widths; a null string
        /// throws NullReferenceException.
        /// </summary>
        [Serializable]
        internal class StringLengthMeasurer : FSharpFunc<string, int>
        {
            internal StringLengthMeasurer()
            {
            }

            public override int Invoke(string str)
            {
                return str.Length;
            }
        }

        [Serializable]
        internal partial class JoinWithSeparator<T> : FSharpFunc<FSharpFunc<T, string>, IEnumerable<T>, string[]>
        {
            /// <summary>
            /// F# stores None as null, so a null here means no title line.
            /// </summary>
            public FSharpOption<string> title;

            internal JoinWithSeparator(FSharpOption<string> title)
            {
                this.title = title;
            }

            /// <summary>
            /// The column of printables: the title, when there is one, then one line per input.
            /// </summary>
            public override string[] Invoke(FSharpFunc<T, string> getStr, IEnumerable<T> inputs)
            {
                // A new list on each call, so results from earlier calls are not reused or shared.
                var lines = new List<string>();
                // Only when a title is given does it take the first slot; otherwise row 0 is the
                // first input.
                if (title != null)
                    lines.Add(title.Value);
                // Lines keep input order. An empty sequence gives just the title, or an empty
                // array when there is no title.
                foreach (var input in inputs)
                    lines.Add(getStr.Invoke(input));
                return lines.ToArray();
            }
        }

        /// <summary>
        /// Generic type function: Specialize&lt;T&gt; makes a TableFormatter for the element type
        /// the caller asks for.
        /// </summary>
        [Serializable]
        internal class NameListFunc : FSharpTypeFunc
        {
            internal NameListFunc()
            {
            }

            /// <summary>
            /// Passes itself along so the formatter keeps a link back to this specializer.
            /// </summary>
            public override object Specialize<T>()
            {
                return new Constructs.TableFormatter<T>(this);
            }
        }

        /// <summary>
        /// Takes a title, a projection and the inputs in one call, and passes them to the function
        /// CreateJoinWithSeparator builds for that title.
        /// </summary>
        [Serializable]
        internal class TableFormatter<T> : FSharpFunc<FSharpOption<string>, FSharpFunc<T, string>, IEnumerable<T>, string[]>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.NameListFunc Specializer;

            [DebuggerNonUserCode]
            internal TableFormatter(Constructs.NameListFunc specializer)
            {
                this.Specializer = specializer;
            }

            [DebuggerNonUserCode]
            public override string[] Invoke(FSharpOption<string> title, FSharpFunc<T, string> getStr, IEnumerable<T> inputs)
            {
                // The title is bound first, and the projection and inputs are then applied
                // together by InvokeFast.
                return FSharpFunc<FSharpFunc<T, string>, IEnumerable<T>>.InvokeFast<string[]>(Constructs.CreateJoinWithSeparator<T>(title), getStr, inputs);
            }
        }

        /// <summary>
        /// Same projection as StringLengthMeasurer: a string's length, throwing on null.
        /// </summary>
        [Serializable]
        internal class StringLengthProjector : FSharpFunc<string, int>
        {
            internal StringLengthProjector()
            {
            }

            public override int Invoke(string str)
            {
                return str.Length;
            }
        }

        [Serializable]
        internal partial class ListTitleHolder<T> : FSharpFunc<FSharpFunc<T, string>, IEnumerable<T>, string[]>
        {
            /// <summary>
            /// Null means None, so the title row is left out.
            /// </summary>
            public FSharpOption<string> title;

            internal ListTitleHolder(FSharpOption<string> title)
            {
                this.title = title;
            }

            /// <summary>
            /// As the join form, but an input whose text runs over several lines gives one line
            /// each.
            /// </summary>
            public override string[] Invoke(FSharpFunc<T, string> getStr, IEnumerable<T> inputs)
            {
                // The title is added once, unsplit, even if it contains line breaks.
                var lines = new List<string>();
                if (title != null)
                    lines.Add(title.Value);
                // Splits on '\n' only, so a '\r' before it stays at the end of the line; an empty
                // text still adds one empty line, and "a\nb" adds two.
                foreach (var input in inputs)
                    lines.AddRange(getStr.Invoke(input).Split('\n'));
                return lines.ToArray();
            }
        }

        /// <summary>
        /// Type function that makes the splitting ListFormatter for the requested element type.
        /// </summary>
        [Serializable]
        internal class ListFormatterSpecializer : FSharpTypeFunc
        {
            internal ListFormatterSpecializer()
            {
            }

            /// <summary>
            /// The specializer passes itself as the link kept by the formatter.
            /// </summary>
            public override object Specialize<T>()
            {
                return new Constructs.ListFormatter<T>(this);
            }
        }

        /// <summary>
        /// Splitting counterpart of TableFormatter: it uses the function CreateSplitWithSeparator
        /// builds for the title.
        /// </summary>
        [Serializable]
        internal class ListFormatter<T> : FSharpFunc<FSharpOption<string>, FSharpFunc<T, string>, IEnumerable<T>, string[]>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Constructs.ListFormatterSpecializer Specializer;

            [DebuggerNonUserCode]
            internal ListFormatter(Constructs.ListFormatterSpecializer specializer)
            {
                this.Specializer = specializer;
            }

            [DebuggerNonUserCode]
            public override string[] Invoke(FSharpOption<string> title, FSharpFunc<T, string> getStr, IEnumerable<T> inputs)
            {
                // The title is bound first, and the projection and inputs are applied together.
                return FSharpFunc<FSharpFunc<T, string>, IEnumerable<T>>.InvokeFast<string[]>(Constructs.CreateSplitWithSeparator<T>(title), getStr, inputs);
            }
        }

        /// <summary>
        /// Lets a string array be passed to a function that expects a sequence of strings; the
        /// array is passed as it is.
        /// </summary>
        [Serializable]
        internal class StringArrayMapper : FSharpFunc<string[], string[]>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IEnumerable<string>, string[]> InnerFunction;

            internal StringArrayMapper(FSharpFunc<IEnumerable<string>, string[]> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override string[] Invoke(string[] values)
            {
                return this.InnerFunction.Invoke(values);
            }
        }

        /// <summary>
        /// Binds the projection, then wraps what is left so the last argument can be typed as
        /// string[].
        /// </summary>
        [Serializable]
        internal class StringArrayMapperFactory : FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<string, string>, FSharpFunc<IEnumerable<string>, string[]>> FirstFunction;

            internal StringArrayMapperFactory(FSharpFunc<FSharpFunc<string, string>, FSharpFunc<IEnumerable<string>, string[]>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }

            /// <summary>
            /// The projection is applied now; the array comes later through StringArrayMapper.
            /// </summary>
            public override FSharpFunc<string[], string[]> Invoke(FSharpFunc<string, string> getStr)
            {
                FSharpFunc<IEnumerable<string>, string[]> innerFunction = this.FirstFunction.Invoke(getStr);
                return new Constructs.StringArrayMapper(innerFunction);
            }
        }

        /// <summary>
        /// Builds, from an optional title, a curried string-array formatter that uses the join
        /// form: title, then projection, then array.
        /// </summary>
        [Serializable]
        internal class NameArrayMapper : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>>>
        {
            internal NameArrayMapper()
            {
            }

            public override FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>> Invoke(FSharpOption<string> title)
            {
                // The title is bound here, before any projection or data is supplied.
                FSharpFunc<FSharpFunc<string, string>, FSharpFunc<IEnumerable<string>, string[]>> firstFunction = Constructs.CreateJoinWithSeparator<string>(title);
                return new Constructs.StringArrayMapperFactory(firstFunction);
            }
        }

        /// <summary>
        /// Projection used for name columns; string.ToString returns the same string, and a null
        /// name throws.
        /// </summary>
        [Serializable]
        internal class FieldNameToString : FSharpFunc<string, string>
        {
            internal FieldNameToString()
            {
            }

            public override string Invoke(string fieldName)
            {
                return fieldName.ToString();
            }
        }

        /// <summary>
        /// Narrows a sequence-of-types formatter to accept an IRType array directly.
        /// </summary>
        [Serializable]
        internal class IRTypeArrayFormatter : FSharpFunc<Constructs.IRType[], string[]>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IEnumerable<Constructs.IRType>, string[]> InnerFunction;

            internal IRTypeArrayFormatter(FSharpFunc<IEnumerable<Constructs.IRType>, string[]> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            /// <summary>
            /// The array is passed as IEnumerable&lt;IRType&gt; without conversion.
            /// </summary>
            public override string[] Invoke(Constructs.IRType[] types)
            {
                return this.InnerFunction.Invoke(types);
            }
        }

        /// <summary>
        /// Binds the type projection and wraps the rest for array input.
        /// </summary>
        [Serializable]
        internal class IRTypeArrayFormatterFactory : FSharpFunc<FSharpFunc<Constructs.IRType, string>, FSharpFunc<Constructs.IRType[], string[]>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<Constructs.IRType, string>, FSharpFunc<IEnumerable<Constructs.IRType>, string[]>> FirstFunction;

            internal IRTypeArrayFormatterFactory(FSharpFunc<FSharpFunc<Constructs.IRType, string>, FSharpFunc<IEnumerable<Constructs.IRType>, string[]>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }

            public override FSharpFunc<Constructs.IRType[], string[]> Invoke(FSharpFunc<Constructs.IRType, string> getStr)
            {
                FSharpFunc<IEnumerable<Constructs.IRType>, string[]> innerFunction = this.FirstFunction.Invoke(getStr);
                return new Constructs.IRTypeArrayFormatter(innerFunction);
            }
        }

        /// <summary>
        /// Curried builder for type columns that uses the splitting form, so a type whose text
        /// spans several lines gives several rows.
        /// </summary>
        [Serializable]
        internal class IRTypeArrayFormatterBuilder : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<Constructs.IRType, string>, FSharpFunc<Constructs.IRType[], string[]>>>
        {
            internal IRTypeArrayFormatterBuilder()
            {
            }

            public override FSharpFunc<FSharpFunc<Constructs.IRType, string>, FSharpFunc<Constructs.IRType[], string[]>> Invoke(FSharpOption<string> title)
            {
                // Title bound first; projection and array follow through the factory and
                // formatter.
                FSharpFunc<FSharpFunc<Constructs.IRType, string>, FSharpFunc<IEnumerable<Constructs.IRType>, string[]>> firstFunction = Constructs.CreateSplitWithSeparator<Constructs.IRType>(title);
                return new Constructs.IRTypeArrayFormatterFactory(firstFunction);
            }
        }

        /// <summary>
        /// Type projection using the type's own ToString; a null type throws.
        /// </summary>
        [Serializable]
        internal class FieldTypeToString : FSharpFunc<Constructs.IRType, string>
        {
            internal FieldTypeToString()
            {
            }

            public override string Invoke(Constructs.IRType fieldType)
            {
                // Multi-line results here are split into rows by the splitting formatter.
                return fieldType.ToString();
            }
        }

        /// <summary>
        /// Final string step of a two-string action whose result is unit.
        /// </summary>
        [Serializable]
        internal class StringConsumer : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> InnerFunction;

            internal StringConsumer(FSharpFunc<string, Unit> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override Unit Invoke(string value)
            {
                return this.InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the first string and wraps the rest, so a two-string printing function can be
        /// called one argument at a time.
        /// </summary>
        [Serializable]
        internal class FieldLinePrinter : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> FirstFunction;

            internal FieldLinePrinter(FSharpFunc<string, FSharpFunc<string, Unit>> firstFunction)
            {
                this.FirstFunction = firstFunction;
            }

            public override FSharpFunc<string, Unit> Invoke(string value)
            {
                FSharpFunc<string, Unit> innerFunction = this.FirstFunction.Invoke(value);
                return new Constructs.StringConsumer(innerFunction);
            }
        }

        /// <summary>
        /// Same adapter as StringArrayMapper: a string array is accepted where the inner function
        /// expects a sequence.
        /// </summary>
        [Serializable]
        internal class StringArrayConverter : FSharpFunc<string[], string[]>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IEnumerable<string>, string[]> InnerFunction;

            internal StringArrayConverter(FSharpFunc<IEnumerable<string>, string[]> innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            /// <summary>
            /// The array is passed through as it is, and the inner function's array is returned.
            /// </summary>
            public override string[] Invoke(string[] values)
            {
                return this.InnerFunction.Invoke(values);
            }
        }
    }
}
