/*
 * Builds curried closures that turn arrays of struct-field layouts, or of strings, into string
 * arrays. Each factory class takes an optional separator and passes it to CreateJoinWithSeparator,
 * which returns a curried function from a per-element formatter to a converter over IEnumerable.
 * The factory wraps that function in a mapper class. Applying the mapper to a formatter gives an
 * array-to-strings wrapper that forwards the array as an IEnumerable. Calls therefore go
 * separator, then formatter, then array. Five formatter classes render one integer field of a
 * layout through the same pooled printf format.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Constructs
    {
        /// <summary>
        /// Middle stage of the string chain: it holds the join function built by PrefixedNameArray
        /// and, once a string formatter is supplied, returns a converter over whole string arrays.
        /// </summary>
        [Serializable]
        internal class StringArrayMapper2 : FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>>
        {
            /// <summary>
            /// Curried join function captured from CreateJoinWithSeparator. It is set once in the
            /// constructor and never reassigned, so every Invoke applies the same separator; the
            /// attribute hides it from debugger variable windows.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<string, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<string>, string[]>> StringMapper;
            internal StringArrayMapper2(FSharpFunc<FSharpFunc<string, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<string>, string[]>> mapper)
            {
                this.StringMapper = mapper;
            }
            /// <summary>
            /// Applies the stored join function to the formatter, giving an IEnumerable-to-array
            /// converter, and wraps it so callers can pass a string[] directly.
            /// </summary>
            public override FSharpFunc<string[], string[]> Invoke(FSharpFunc<string, string> formatter)
            {
                FSharpFunc<global::System.Collections.Generic.IEnumerable<string>, string[]> converter = this.StringMapper.Invoke(formatter);
                // A new wrapper is made on every call, so different formatters yield independent
                // converters that share only the captured join function.
                return new StringArrayConverter(converter);
            }
        }

        /// <summary>
        /// Entry point of the string chain and stateless. Each call turns a separator option into a
        /// StringArrayMapper2, so it can be shared or invoked repeatedly.
        /// </summary>
        [Serializable]
        internal class PrefixedNameArray : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>>>
        {
            internal PrefixedNameArray()
            {
            }
            public override FSharpFunc<FSharpFunc<string, string>, FSharpFunc<string[], string[]>> Invoke(FSharpOption<string> separator)
            {
                // CreateJoinWithSeparator is instantiated at string here, whereas the layout
                // factories below instantiate it at IRStructFieldLayout; that is the only
                // difference between the two chains at this stage.
                FSharpFunc<FSharpFunc<string, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<string>, string[]>> mapper = CreateJoinWithSeparator<string>(separator);
                // The separator has no other use here; it takes effect only through the mapper
                // returned by the call above.
                return new StringArrayMapper2(mapper);
            }
        }

        /// <summary>
        /// Element formatter for the string chain that hands each field name back as text.
        /// </summary>
        [Serializable]
        internal class FieldNameToString2 : FSharpFunc<string, string>
        {
            internal FieldNameToString2()
            {
            }
            /// <summary>
            /// String.ToString returns the same string instance, so the output equals the input. A
            /// null name raises NullReferenceException here because an instance method is called on
            /// it.
            /// </summary>
            public override string Invoke(string fieldName)
            {
                return fieldName.ToString();
            }
        }

        /// <summary>
        /// Final stage of the layout chain built by IndexedLayoutMapper. It adapts an
        /// IEnumerable-based converter so callers can pass an IRStructFieldLayout[].
        /// </summary>
        [Serializable]
        internal class LayoutArrayToStrings : FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            /// <summary>
            /// Converter produced by applying the join function to one formatter; it fixes both the
            /// separator and the per-field formatting.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> ArrayConverter;
            internal LayoutArrayToStrings(FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter)
            {
                this.ArrayConverter = converter;
            }
            /// <summary>
            /// An array implements IEnumerable of its element type, so it is passed on unchanged
            /// with no copy or conversion. The length and content of the result depend entirely on
            /// the stored converter.
            /// </summary>
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                return this.ArrayConverter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Holds the layout join function and, per formatter, returns a LayoutArrayToStrings.
        /// </summary>
        [Serializable]
        internal class IndexedLayoutMapper : FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> FieldFormatter;
            internal IndexedLayoutMapper(FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper)
            {
                this.FieldFormatter = mapper;
            }
            /// <summary>
            /// Example: with a formatter such as FieldIndexFormatter, the result maps an
            /// IRStructFieldLayout[] to one string array that uses the separator chosen in
            /// IndexedLayoutMapperFactory.
            /// </summary>
            public override FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(FSharpFunc<Constructs.IRStructFieldLayout, string> formatter)
            {
                FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter = this.FieldFormatter.Invoke(formatter);
                // The wrapper type fixes which array-to-strings class a caller gets back; the four
                // sibling mappers below differ only in this type.
                return new LayoutArrayToStrings(converter);
            }
        }

        /// <summary>
        /// Stateless factory for the first layout chain. The separator option goes to
        /// CreateJoinWithSeparator, and the result is wrapped in an IndexedLayoutMapper.
        /// </summary>
        [Serializable]
        internal class IndexedLayoutMapperFactory : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            internal IndexedLayoutMapperFactory()
            {
            }
            public override FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> separator)
            {
                FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper = CreateJoinWithSeparator<Constructs.IRStructFieldLayout>(separator);
                return new IndexedLayoutMapper(mapper);
            }
        }

        /// <summary>
        /// Continuation for PrintFormatToStringThen in FieldIndexFormatter; it returns the finished
        /// text unchanged.
        /// </summary>
        [Serializable]
        internal class FieldIndexNameIdentity : FSharpFunc<string, string>
        {
            internal FieldIndexNameIdentity()
            {
            }
            /// <summary>
            /// Operators.Identity returns its argument, so the formatted string passes through
            /// unaltered.
            /// </summary>
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Renders the AlignmentBytes value of a layout as text, for use as the formatter of a
        /// layout mapper.
        /// </summary>
        [Serializable]
        internal class FieldIndexFormatter : FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            internal FieldIndexFormatter()
            {
            }
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // A PrintfFormat is built from pooled string 1456 on every call. Its type
                // arguments require the format to take exactly one int, which AlignmentBytes
                // supplies. PrintFormatToStringThen yields a function from int to string, which is
                // applied at once, and the identity continuation returns that text.
                return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new FieldIndexNameIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.ReadString(1456))).Invoke(layout.AlignmentBytes);
            }
        }

        /// <summary>
        /// Array-to-strings wrapper returned by OrdinalLayoutMapper; it behaves exactly like
        /// LayoutArrayToStrings.
        /// </summary>
        [Serializable]
        internal class OrdinalLayoutArrayToStrings : FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> ArrayConverter;
            internal OrdinalLayoutArrayToStrings(FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter)
            {
                this.ArrayConverter = converter;
            }
            /// <summary>
            /// The array is handed to the captured converter as an IEnumerable, so a zero-length
            /// array reaches the converter as an empty sequence.
            /// </summary>
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                return this.ArrayConverter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Mapper stage of the chain started by LayoutTypeSelector.
        /// </summary>
        [Serializable]
        internal class OrdinalLayoutMapper : FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> FieldFormatter;
            internal OrdinalLayoutMapper(FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper)
            {
                this.FieldFormatter = mapper;
            }
            /// <summary>
            /// Fixes the formatter by applying the stored join function, and returns an
            /// OrdinalLayoutArrayToStrings around the resulting converter.
            /// </summary>
            public override FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(FSharpFunc<Constructs.IRStructFieldLayout, string> formatter)
            {
                FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter = this.FieldFormatter.Invoke(formatter);
                return new OrdinalLayoutArrayToStrings(converter);
            }
        }

        /// <summary>
        /// Stateless factory; one separator option yields one OrdinalLayoutMapper that can be
        /// reused with many formatters.
        /// </summary>
        [Serializable]
        internal class LayoutTypeSelector : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            internal LayoutTypeSelector()
            {
            }
            public override FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> separator)
            {
                FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper = CreateJoinWithSeparator<Constructs.IRStructFieldLayout>(separator);
                return new OrdinalLayoutMapper(mapper);
            }
        }

        /// <summary>
        /// Identity continuation used only by FieldOrdinalFormatter.
        /// </summary>
        [Serializable]
        internal class FieldOrdinalNameIdentity : FSharpFunc<string, string>
        {
            internal FieldOrdinalNameIdentity()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Renders the NaturalAlignmentBytes value of a layout as text.
        /// </summary>
        [Serializable]
        internal class FieldOrdinalFormatter : FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            internal FieldOrdinalFormatter()
            {
            }
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // Uses the same pooled one-int format as the other formatters, so the alignment
                // value read here and the natural alignment value come out in the same textual
                // form; only the field read differs.
                return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new FieldOrdinalNameIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.ReadString(1456))).Invoke(layout.NaturalAlignmentBytes);
            }
        }

        /// <summary>
        /// Array-to-strings wrapper returned by SlotLayoutMapper.
        /// </summary>
        [Serializable]
        internal class SlotLayoutArrayToStrings : FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> ArrayConverter;
            internal SlotLayoutArrayToStrings(FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter)
            {
                this.ArrayConverter = converter;
            }
            /// <summary>
            /// Forwards the array unchanged to the converter chosen when SlotLayoutMapper was
            /// invoked.
            /// </summary>
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                return this.ArrayConverter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Mapper stage of the chain started by LayoutNameMapper.
        /// </summary>
        [Serializable]
        internal class SlotLayoutMapper : FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> FieldFormatter;
            internal SlotLayoutMapper(FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper)
            {
                this.FieldFormatter = mapper;
            }
            /// <summary>
            /// Each call builds a fresh SlotLayoutArrayToStrings, so the same mapper can serve
            /// several formatters at once without shared mutable state.
            /// </summary>
            public override FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(FSharpFunc<Constructs.IRStructFieldLayout, string> formatter)
            {
                FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter = this.FieldFormatter.Invoke(formatter);
                return new SlotLayoutArrayToStrings(converter);
            }
        }

        /// <summary>
        /// Stateless factory that pairs CreateJoinWithSeparator over layouts with SlotLayoutMapper.
        /// </summary>
        [Serializable]
        internal class LayoutNameMapper : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            internal LayoutNameMapper()
            {
            }
            public override FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> separator)
            {
                FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper = CreateJoinWithSeparator<Constructs.IRStructFieldLayout>(separator);
                return new SlotLayoutMapper(mapper);
            }
        }

        /// <summary>
        /// Identity continuation used only by FieldSlotFormatter.
        /// </summary>
        [Serializable]
        internal class FieldSlotNameIdentity : FSharpFunc<string, string>
        {
            internal FieldSlotNameIdentity()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Renders the OffsetBytes value of a layout as text.
        /// </summary>
        [Serializable]
        internal class FieldSlotFormatter : FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            internal FieldSlotFormatter()
            {
            }
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // Example: a layout whose OffsetBytes is 8 makes this call apply the pooled
                // one-int format to 8 and return the resulting string through the identity
                // continuation.
                return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new FieldSlotNameIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.ReadString(1456))).Invoke(layout.OffsetBytes);
            }
        }

        /// <summary>
        /// Array-to-strings wrapper returned by RankLayoutMapper.
        /// </summary>
        [Serializable]
        internal class RankLayoutArrayToStrings : FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> ArrayConverter;
            internal RankLayoutArrayToStrings(FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter)
            {
                this.ArrayConverter = converter;
            }
            /// <summary>
            /// Passes the array straight to the stored converter and returns its array unchanged.
            /// </summary>
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                return this.ArrayConverter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Mapper stage of the chain started by LayoutOffsetMapper.
        /// </summary>
        [Serializable]
        internal class RankLayoutMapper : FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> FieldFormatter;
            internal RankLayoutMapper(FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper)
            {
                this.FieldFormatter = mapper;
            }
            /// <summary>
            /// Applies the captured join function to the formatter and wraps the converter in a
            /// RankLayoutArrayToStrings.
            /// </summary>
            public override FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(FSharpFunc<Constructs.IRStructFieldLayout, string> formatter)
            {
                FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter = this.FieldFormatter.Invoke(formatter);
                return new RankLayoutArrayToStrings(converter);
            }
        }

        /// <summary>
        /// Stateless factory that pairs the layout join function with RankLayoutMapper; the
        /// separator option is forwarded untouched.
        /// </summary>
        [Serializable]
        internal class LayoutOffsetMapper : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            internal LayoutOffsetMapper()
            {
            }
            public override FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> separator)
            {
                FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper = CreateJoinWithSeparator<Constructs.IRStructFieldLayout>(separator);
                return new RankLayoutMapper(mapper);
            }
        }

        /// <summary>
        /// Identity continuation used only by FieldRankFormatter.
        /// </summary>
        [Serializable]
        internal class FieldRankNameIdentity : FSharpFunc<string, string>
        {
            internal FieldRankNameIdentity()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Renders the SizeBytes value of a layout as text.
        /// </summary>
        [Serializable]
        internal class FieldRankFormatter : FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            internal FieldRankFormatter()
            {
            }
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // The integer argument here is SizeBytes; apart from that, the call is the same
                // format-and-apply step used by the other formatters in this set.
                return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new FieldRankNameIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.ReadString(1456))).Invoke(layout.SizeBytes);
            }
        }

        /// <summary>
        /// Array-to-strings wrapper returned by PositionLayoutMapper.
        /// </summary>
        [Serializable]
        internal class PositionLayoutArrayToStrings : FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> ArrayConverter;
            internal PositionLayoutArrayToStrings(FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter)
            {
                this.ArrayConverter = converter;
            }
            /// <summary>
            /// Forwards the layout array as an IEnumerable to the converter fixed at construction.
            /// </summary>
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                return this.ArrayConverter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Mapper stage of the chain started by LayoutBitOffsetMapper.
        /// </summary>
        [Serializable]
        internal class PositionLayoutMapper : FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> FieldFormatter;
            internal PositionLayoutMapper(FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper)
            {
                this.FieldFormatter = mapper;
            }
            /// <summary>
            /// Produces a PositionLayoutArrayToStrings bound to this formatter and to the separator
            /// captured earlier.
            /// </summary>
            public override FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(FSharpFunc<Constructs.IRStructFieldLayout, string> formatter)
            {
                FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter = this.FieldFormatter.Invoke(formatter);
                return new PositionLayoutArrayToStrings(converter);
            }
        }

        /// <summary>
        /// Stateless factory that pairs the layout join function with PositionLayoutMapper.
        /// </summary>
        [Serializable]
        internal class LayoutBitOffsetMapper : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            internal LayoutBitOffsetMapper()
            {
            }
            public override FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> separator)
            {
                FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper = CreateJoinWithSeparator<Constructs.IRStructFieldLayout>(separator);
                return new PositionLayoutMapper(mapper);
            }
        }

        /// <summary>
        /// Identity continuation used only by FieldPositionFormatter.
        /// </summary>
        [Serializable]
        internal class FieldPositionNameIdentity : FSharpFunc<string, string>
        {
            internal FieldPositionNameIdentity()
            {
            }
            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Renders the PaddingBytes value of a layout as text.
        /// </summary>
        [Serializable]
        internal class FieldPositionFormatter : FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            internal FieldPositionFormatter()
            {
            }
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // Example: a layout with PaddingBytes 0 still yields a string, namely the pooled
                // format applied to 0. A zero value is formatted, not skipped.
                return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new FieldPositionNameIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Licensing.StringPool.ReadString(1456))).Invoke(layout.PaddingBytes);
            }
        }

        /// <summary>
        /// Array-to-strings wrapper with the same forwarding behaviour as the other wrappers; it
        /// adapts an IEnumerable-based converter to IRStructFieldLayout[] input.
        /// </summary>
        [Serializable]
        internal class TrailingLayoutArrayToStrings : FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> ArrayConverter;
            internal TrailingLayoutArrayToStrings(FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> converter)
            {
                this.ArrayConverter = converter;
            }
            /// <summary>
            /// Returns whatever the captured converter produces for the array, without copying or
            /// checking it.
            /// </summary>
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                return this.ArrayConverter.Invoke(layouts);
            }
        }

        [Serializable]
        internal partial class StructFieldFormatter : FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Curried layout join function, taking a formatter and returning an
            /// IEnumerable-to-string-array converter. It has the same shape as the FieldFormatter
            /// fields of the mapper classes above.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> FieldFormatter;
            /// <summary>
            /// Stores the join function once, so every use of this instance shares the same
            /// separator binding.
            /// </summary>
            internal StructFieldFormatter(FSharpFunc<FSharpFunc<Constructs.IRStructFieldLayout, string>, FSharpFunc<global::System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> mapper)
            {
                this.FieldFormatter = mapper;
            }
        }
    }
}
