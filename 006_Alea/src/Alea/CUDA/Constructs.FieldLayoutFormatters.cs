/*
 * Builds curried F# function objects that turn arrays of IRStructFieldLayout records into arrays
 * of strings, in five chains of factory, partial stage and array adapter, plus five formatters
 * that each print one field. Each factory takes an optional title and passes it to
 * Constructs.CreateTitledFormatter, which yields a function from an item formatter to a sequence
 * formatter; a partial stage stores that function. Invoking the partial stage with an item
 * formatter produces the sequence formatter and wraps it in an array adapter, whose Invoke hands
 * the array on as an IEnumerable. The field formatters print one integer member of a layout
 * through an F# printf format read from Resources2.StringTable. Calls must go title, then item
 * formatter, then array, and each shown object keeps only the one function it captured at
 * construction.
 */
namespace Alea.CUDA
{
    public static partial class Constructs
    {
        internal partial class AlignmentLayoutMapperPartial : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Function from an item formatter to a sequence formatter, already bound to a title by
            /// AlignmentLayoutMapperFactory. The attribute only hides it from debugger variable
            /// windows.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> Inner;

            /// <summary>
            /// Nothing is checked here, so a null argument surfaces only later, as a
            /// NullReferenceException when Invoke calls it.
            /// </summary>
            internal AlignmentLayoutMapperPartial(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> inner)
            {
                this.Inner = inner;
            }

            /// <summary>
            /// Second step of the alignment chain. It applies the stored title-bound function to
            /// the per-field formatter, then adapts the resulting IEnumerable-based formatter so
            /// that it matches the array-based function type this override must return.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string> itemFormatter)
            {
                // The resulting formatter depends only on the title captured in Inner and on this
                // item formatter. The call does not change Inner, so this stage can be invoked
                // again with other item formatters.
                Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter = this.Inner.Invoke(itemFormatter);
                // A wrapper is needed because FSharpFunc is an abstract class and cannot be
                // variant, so a function over IEnumerable cannot be returned where a function over
                // IRStructFieldLayout[] is declared.
                return new Constructs.LayoutArrayAdapter(sequenceFormatter);
            }
        }

        /// <summary>
        /// First step of the alignment chain. It turns an optional title into the partial stage
        /// above, so a caller can fix the title once and then try several item formatters against
        /// it.
        /// </summary>
        [System.Serializable]
        internal class AlignmentLayoutMapperFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<string>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            /// <summary>
            /// Takes no arguments because the factory captures nothing; all input arrives through
            /// Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal AlignmentLayoutMapperFactory() : base()
            {
            }

            /// <summary>
            /// The option is forwarded unchanged. An absent title is a null FSharpOption at run
            /// time, and CreateTitledFormatter decides how that case is handled.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(Microsoft.FSharp.Core.FSharpOption<string> title)
            {
                // CreateTitledFormatter is requested afresh on each call, so two different titles
                // give two independent chains that share no objects.
                Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> formatterFactory = Constructs.CreateTitledFormatter<Constructs.IRStructFieldLayout>(title);
                // The partial stage keeps the title-bound function for the item formatter that
                // comes with the next call.
                return new Constructs.AlignmentLayoutMapperPartial(formatterFactory);
            }
        }

        /// <summary>
        /// Item formatter that reads only alignmentValue from a layout. Its type matches the
        /// itemFormatter parameter that the partial stages take.
        /// </summary>
        [System.Serializable]
        internal class FieldAlignmentFormatter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            /// <summary>
            /// Stateless, so one instance can serve any number of layouts.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FieldAlignmentFormatter() : base()
            {
            }

            /// <summary>
            /// Builds the text for one layout in two steps: it first gets a one-argument printing
            /// function from the format, then applies that function to the field.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // The PrintfFormat type arguments declare a single int input, so the format text
                // from the table must consume exactly one integer. The format is rebuilt from the
                // table on every call. For example, a layout whose alignmentValue is 8 yields the
                // table's text with 8 placed where the format expects its integer.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(Resources2.StringTable.GetString2(271582))).Invoke(layout.alignmentValue);
            }
        }

        /// <summary>
        /// Array adapter shared by the alignment and natural alignment partial stages. It narrows a
        /// sequence formatter to the array-typed function those stages return.
        /// </summary>
        [System.Serializable]
        internal class LayoutArrayAdapter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            /// <summary>
            /// Sequence formatter produced by a partial stage; the adapter never replaces it after
            /// construction.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> SequenceFormatter;

            /// <summary>
            /// Takes the formatter that the partial stage has just built from its title-bound
            /// function and the item formatter.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LayoutArrayAdapter(Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter) : base()
            {
                this.SequenceFormatter = sequenceFormatter;
            }

            /// <summary>
            /// An array converts to IEnumerable by reference, so nothing is copied here. An empty
            /// array is passed on as an empty sequence and a null array as null, and the sequence
            /// formatter decides what either yields.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                return this.SequenceFormatter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Same shape as AlignmentLayoutMapperPartial, but it takes the sequence formatter factory as a
        /// constructor argument rather than an inherited field.
        /// </summary>
        [System.Serializable]
        internal class NaturalAlignmentLayoutMapperPartial : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Despite its name, this holds the title-bound function that takes an item formatter,
            /// not an item formatter itself. The item formatter arrives as the argument to Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> ItemFormatter;

            /// <summary>
            /// Filled by NaturalAlignmentLayoutMapperFactory with the result of
            /// CreateTitledFormatter for its title.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NaturalAlignmentLayoutMapperPartial(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> itemFormatter) : base()
            {
                this.ItemFormatter = itemFormatter;
            }

            /// <summary>
            /// Follows the same two steps as the alignment partial stage: bind the item formatter,
            /// then adapt the result to arrays.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string> itemFormatter)
            {
                // The stored function is not changed by this call, so repeated calls with
                // different item formatters are independent.
                Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter = this.ItemFormatter.Invoke(itemFormatter);
                // Reuses LayoutArrayAdapter, whereas the byte offset, byte size and padding stages
                // build adapters of their own type; the forwarding behaviour is the same either
                // way.
                return new Constructs.LayoutArrayAdapter(sequenceFormatter);
            }
        }

        /// <summary>
        /// Title step of the natural alignment chain, built the same way as
        /// AlignmentLayoutMapperFactory.
        /// </summary>
        [System.Serializable]
        internal class NaturalAlignmentLayoutMapperFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<string>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NaturalAlignmentLayoutMapperFactory() : base()
            {
            }

            /// <summary>
            /// Passes the optional title to CreateTitledFormatter untouched, with None as null, and
            /// returns a new partial stage for each call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(Microsoft.FSharp.Core.FSharpOption<string> title)
            {
                // Each call asks CreateTitledFormatter for a new function for this title; nothing
                // is cached between calls.
                Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> formatterFactory = Constructs.CreateTitledFormatter<Constructs.IRStructFieldLayout>(title);
                return new Constructs.NaturalAlignmentLayoutMapperPartial(formatterFactory);
            }
        }

        /// <summary>
        /// Item formatter that reads only naturalAlignment2 from a layout.
        /// </summary>
        [System.Serializable]
        internal class FieldNaturalAlignmentFormatter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FieldNaturalAlignmentFormatter() : base()
            {
            }

            /// <summary>
            /// Same two-step printf pattern as FieldAlignmentFormatter, applied to a different
            /// field.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // The format is taken from its own table entry, and the table text must take
                // exactly one integer to fit the int argument declared in PrintfFormat. A layout
                // with naturalAlignment2 of 4 prints the integer 4 into that text.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(Resources2.StringTable.GetString2(271590))).Invoke(layout.naturalAlignment2);
            }
        }

        /// <summary>
        /// Array adapter used by ByteOffsetLayoutMapperPartial. It behaves identically to the other
        /// adapters.
        /// </summary>
        [System.Serializable]
        internal class ByteOffsetLayoutArrayAdapter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            /// <summary>
            /// Sequence formatter handed over by ByteOffsetLayoutMapperPartial.Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> SequenceFormatter;

            /// <summary>
            /// Stores the formatter without checking it; a null argument fails only when Invoke
            /// runs.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ByteOffsetLayoutArrayAdapter(Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter) : base()
            {
                this.SequenceFormatter = sequenceFormatter;
            }

            /// <summary>
            /// Needed for the same reason as LayoutArrayAdapter: the declared function type takes
            /// arrays, while the wrapped formatter takes any IEnumerable.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                // Passes the same array reference on, so the formatter sees the caller's elements
                // in their original order.
                return this.SequenceFormatter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Second step of the byte offset chain; it pairs a title-bound function with an item
        /// formatter.
        /// </summary>
        [System.Serializable]
        internal class ByteOffsetLayoutMapperPartial : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Title-bound function from ByteOffsetLayoutMapperFactory that still expects an item
            /// formatter, despite the field's name.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> ItemFormatter;

            /// <summary>
            /// Captured once; later calls to Invoke only read it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ByteOffsetLayoutMapperPartial(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> itemFormatter) : base()
            {
                this.ItemFormatter = itemFormatter;
            }

            /// <summary>
            /// Produces a byte-offset array formatter for whichever item formatter is passed.
            /// FieldByteOffsetFormatter has the matching type, but any
            /// IRStructFieldLayout-to-string function fits.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string> itemFormatter)
            {
                // Applying the stored function fixes the item formatter; the title was fixed
                // earlier by the factory.
                Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter = this.ItemFormatter.Invoke(itemFormatter);
                // Wraps the result in this chain's own adapter type, which forwards arrays exactly
                // as LayoutArrayAdapter does.
                return new Constructs.ByteOffsetLayoutArrayAdapter(sequenceFormatter);
            }
        }

        /// <summary>
        /// Title step of the byte offset chain. Call Invoke with the optional title, then the
        /// returned stage with an item formatter, then the returned adapter with the layout array.
        /// </summary>
        [System.Serializable]
        internal class ByteOffsetLayoutMapperFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<string>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ByteOffsetLayoutMapperFactory() : base()
            {
            }

            /// <summary>
            /// The title is forwarded untouched; the only work here is building the next stage.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(Microsoft.FSharp.Core.FSharpOption<string> title)
            {
                // A separate CreateTitledFormatter result per call keeps the chains for different
                // titles apart.
                Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> formatterFactory = Constructs.CreateTitledFormatter<Constructs.IRStructFieldLayout>(title);
                return new Constructs.ByteOffsetLayoutMapperPartial(formatterFactory);
            }
        }

        /// <summary>
        /// Item formatter that reads only byteOffset from a layout.
        /// </summary>
        [System.Serializable]
        internal class FieldByteOffsetFormatter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FieldByteOffsetFormatter() : base()
            {
            }

            /// <summary>
            /// Builds the text for one layout from its byteOffset, using the same printf steps as
            /// the other field formatters.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // The table entry must hold a format taking exactly one integer, matching the int
                // argument in the PrintfFormat type. For example, a field at byteOffset 12 yields
                // that format with 12 in its integer slot.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(Resources2.StringTable.GetString2(271598))).Invoke(layout.byteOffset);
            }
        }

        /// <summary>
        /// Array adapter used by ByteSizeLayoutMapperPartial.
        /// </summary>
        [System.Serializable]
        internal class ByteSizeLayoutArrayAdapter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            /// <summary>
            /// Sequence formatter supplied by ByteSizeLayoutMapperPartial.Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> SequenceFormatter;

            /// <summary>
            /// No validation is done; the formatter is only stored for later calls.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ByteSizeLayoutArrayAdapter(Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter) : base()
            {
                this.SequenceFormatter = sequenceFormatter;
            }

            /// <summary>
            /// Narrows the IEnumerable-based formatter to the array-based signature that
            /// ByteSizeLayoutMapperPartial must return.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                // The array is passed on as is, with no copy; empty and null inputs go straight
                // through to the formatter.
                return this.SequenceFormatter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Second step of the byte size chain, with the same shape as the byte offset stage.
        /// </summary>
        [System.Serializable]
        internal class ByteSizeLayoutMapperPartial : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Title-bound function created by ByteSizeLayoutMapperFactory that still waits for its
            /// item formatter.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> ItemFormatter;

            /// <summary>
            /// Set once here and only read afterwards.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ByteSizeLayoutMapperPartial(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> itemFormatter) : base()
            {
                this.ItemFormatter = itemFormatter;
            }

            /// <summary>
            /// Binds the given item formatter, for example a FieldByteSizeFormatter, and returns an
            /// array formatter for this chain's title.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string> itemFormatter)
            {
                // Calling the stored function twice with the same item formatter yields two
                // separate formatter objects, because nothing here caches results.
                Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter = this.ItemFormatter.Invoke(itemFormatter);
                // This chain returns its own adapter type, not LayoutArrayAdapter.
                return new Constructs.ByteSizeLayoutArrayAdapter(sequenceFormatter);
            }
        }

        /// <summary>
        /// Title step of the byte size chain, built the same way as the other factories in this
        /// file.
        /// </summary>
        [System.Serializable]
        internal class ByteSizeLayoutMapperFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<string>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ByteSizeLayoutMapperFactory() : base()
            {
            }

            /// <summary>
            /// Forwards the optional title; a missing title reaches CreateTitledFormatter as a null
            /// option.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(Microsoft.FSharp.Core.FSharpOption<string> title)
            {
                // A separate formatter factory is requested for every title passed in.
                Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> formatterFactory = Constructs.CreateTitledFormatter<Constructs.IRStructFieldLayout>(title);
                return new Constructs.ByteSizeLayoutMapperPartial(formatterFactory);
            }
        }

        /// <summary>
        /// Item formatter that reads only byteSize from a layout.
        /// </summary>
        [System.Serializable]
        internal class FieldByteSizeFormatter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FieldByteSizeFormatter() : base()
            {
            }

            /// <summary>
            /// Formats one layout's byteSize through a printf format held in the string table.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // The int type argument forces the table format to take exactly one integer. A
                // 16-byte field yields that text with 16 in place of its integer specifier.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(Resources2.StringTable.GetString2(271606))).Invoke(layout.byteSize);
            }
        }

        /// <summary>
        /// Array adapter used by PaddingLayoutMapperPartial.
        /// </summary>
        [System.Serializable]
        internal class PaddingLayoutArrayAdapter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            /// <summary>
            /// Sequence formatter supplied by PaddingLayoutMapperPartial.Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> SequenceFormatter;

            /// <summary>
            /// Stores the argument as given; a null value fails only when Invoke runs.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PaddingLayoutArrayAdapter(Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter) : base()
            {
                this.SequenceFormatter = sequenceFormatter;
            }

            /// <summary>
            /// Adapts the padding chain's IEnumerable formatter to the array signature it must
            /// expose.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                // The array passes through by reference, so the formatter sees its elements in the
                // caller's order.
                return this.SequenceFormatter.Invoke(layouts);
            }
        }

        /// <summary>
        /// Second step of the padding chain, mirroring the byte size and byte offset stages.
        /// </summary>
        [System.Serializable]
        internal class PaddingLayoutMapperPartial : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Holds the padding chain's title-bound function that expects an item formatter; the
            /// field name notwithstanding, this is not a per-layout formatter.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> ItemFormatter;

            /// <summary>
            /// Filled by PaddingLayoutMapperFactory with CreateTitledFormatter's result for its
            /// title.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PaddingLayoutMapperPartial(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> itemFormatter) : base()
            {
                this.ItemFormatter = itemFormatter;
            }

            /// <summary>
            /// Turns the item formatter into an array formatter in two steps: bind, then wrap.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]> Invoke(Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string> itemFormatter)
            {
                // The stored function is left unchanged, so this stage can be invoked repeatedly
                // with different item formatters.
                Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter = this.ItemFormatter.Invoke(itemFormatter);
                // The padding chain uses its own adapter type, which forwards arrays in the same
                // way as the others.
                return new Constructs.PaddingLayoutArrayAdapter(sequenceFormatter);
            }
        }

        /// <summary>
        /// Title step of the padding chain; it starts the sequence title, then item formatter, then
        /// array.
        /// </summary>
        [System.Serializable]
        internal class PaddingLayoutMapperFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<string>, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PaddingLayoutMapperFactory() : base()
            {
            }

            /// <summary>
            /// Passes the title through untouched and builds a fresh partial stage each time.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>> Invoke(Microsoft.FSharp.Core.FSharpOption<string> title)
            {
                // Each call gets its own function from CreateTitledFormatter, so earlier chains
                // are not affected.
                Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> formatterFactory = Constructs.CreateTitledFormatter<Constructs.IRStructFieldLayout>(title);
                return new Constructs.PaddingLayoutMapperPartial(formatterFactory);
            }
        }

        /// <summary>
        /// Item formatter that reads only the padding field of a layout.
        /// </summary>
        [System.Serializable]
        internal class FieldPaddingFormatter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FieldPaddingFormatter() : base()
            {
            }

            /// <summary>
            /// Same printf steps as the other field formatters, applied to padding.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(Constructs.IRStructFieldLayout layout)
            {
                // The table entry must be a format taking one integer, as the PrintfFormat type
                // arguments require. A field followed by 4 bytes of padding prints 4 into that
                // text.
                return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.FSharpFunc<int, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>(Resources2.StringTable.GetString2(271614))).Invoke(layout.padding);
            }
        }

        /// <summary>
        /// Array adapter with the same forwarding body as LayoutArrayAdapter.
        /// </summary>
        [System.Serializable]
        internal class NaturalPaddingLayoutArrayAdapter : Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>
        {
            /// <summary>
            /// Sequence formatter captured at construction and only read by Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> SequenceFormatter;

            /// <summary>
            /// Accepts the formatter without checking it for null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NaturalPaddingLayoutArrayAdapter(Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]> sequenceFormatter) : base()
            {
                this.SequenceFormatter = sequenceFormatter;
            }

            /// <summary>
            /// The array is handed over by reference as an IEnumerable; results for empty or null
            /// input are decided by the captured formatter.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string[] Invoke(Constructs.IRStructFieldLayout[] layouts)
            {
                return this.SequenceFormatter.Invoke(layouts);
            }
        }

        [System.Serializable]
        internal partial class FieldLayoutArrayFormatter : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Holds the titled sequence formatter factory, in the same role as ItemFormatter in
            /// the other partial stages.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Constructs.IRStructFieldLayout, string>, Microsoft.FSharp.Core.FSharpFunc<System.Collections.Generic.IEnumerable<Constructs.IRStructFieldLayout>, string[]>> ItemFormatter;
        }
    }
}
