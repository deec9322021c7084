/*
 * Builds curried formatting functions that turn arrays of struct field layouts into string arrays,
 * and wrappers that pass a curried function of up to eight strings along one argument at a time.
 * The layout path runs in three calls: a factory takes an optional title, the returned formatter
 * takes a per-field formatter, and the returned adapter takes the layout array. Both factories
 * build their inner formatter with CreateTitledFormatter and differ only in the adapter used for
 * the last stage. Each N-string action applies its inner function to one string and wraps the
 * result in the (N-1)-string action, ending in StringUnitAdapter. IRValueProperties is a record of
 * three optional values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class IRValueProperties : IEquatable<IRValueProperties>, IStructuralEquatable
        {
            /// <summary>
            /// Backing storage for TryObject. It is public, so code can write it directly without
            /// the property; both paths reach the same value. Hiding it from the debugger leaves
            /// only the property in watch windows, so the value is not shown twice.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpOption<object> ObjectOption;
            /// <summary>
            /// Backing storage for TryExpr, holding an optional F# quotation expression; the
            /// property and this field always agree because the property only reads and writes it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpOption<FSharpExpr> ExprOption;
            /// <summary>
            /// Backing storage for TryExtra, the third optional slot; like the other two, a null or
            /// None here is stored as given, with no check.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpOption<object> ExtraOption;
            /// <summary>
            /// The index in CompilationMapping gives the record field order (0, 1, 2) that F#
            /// reflection uses. Renumbering these changes the order in which record tools read or
            /// build the fields.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public FSharpOption<object> TryObject { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ObjectOption; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ObjectOption = value; } }
            /// <summary>
            /// Second record field (index 1); the getter and setter do nothing beyond reading and
            /// writing ExprOption.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpOption<FSharpExpr> TryExpr { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ExprOption; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ExprOption = value; } }
            /// <summary>
            /// Third record field (index 2); same pass-through to ExtraOption as the other two
            /// properties.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public FSharpOption<object> TryExtra { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ExtraOption; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ExtraOption = value; } }
        }

        internal partial class FieldLayoutArrayFormatter : FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>>
        {
	        /// <summary>
	        /// Stores the title-aware formatter from FieldLayoutFormatterFactory without calling
	        /// it; the formatter is first applied in Invoke, once a per-field formatter is known.
	        /// </summary>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FieldLayoutArrayFormatter(FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> itemFormatter)
	        {
		        // Every constructor in this file calls EnsureInitialized first, before any field
		        // is set. Keep that order when adding fields, so no state is stored before
		        // initialization has run.
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.ItemFormatter = itemFormatter;
	        }
	        /// <summary>
	        /// Second stage of the chain built by FieldLayoutFormatterFactory: it receives the
	        /// function that formats one layout and returns a function over whole layout arrays.
	        /// </summary>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<IRStructFieldLayout[], string[]> Invoke(FSharpFunc<IRStructFieldLayout, string> fieldFormatter)
	        {
		        // Applying the stored formatter to fieldFormatter yields a function over any
		        // sequence of layouts; that function is what the array adapter then wraps.
		        FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]> sequenceFormatter = this.ItemFormatter.Invoke(fieldFormatter);
		        // A new adapter is made on every call and nothing is cached, so two calls with
		        // different field formatters give independent results.
		        return new Constructs.NaturalPaddingLayoutArrayAdapter(sequenceFormatter);
	        }
        }

        /// <summary>
        /// Entry point of a three-step curried chain: title, then per-field formatter, then layout
        /// array. Only the title is captured here, and each Invoke returns a fresh
        /// FieldLayoutArrayFormatter.
        /// </summary>
        [Serializable]
        internal class FieldLayoutFormatterFactory : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>>>
        {
	        /// <summary>
	        /// The factory has no fields, so one instance can serve any number of titles.
	        /// </summary>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FieldLayoutFormatterFactory()
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> title)
	        {
		        // The title is passed unchanged, whether None or Some; how a title shapes the
		        // output is decided by CreateTitledFormatter, not here.
		        FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> formatter = Constructs.CreateTitledFormatter<IRStructFieldLayout>(title);
		        // Wrapping in FieldLayoutArrayFormatter keeps the curried shape and fixes which
		        // adapter is used on the last step.
		        return new Constructs.FieldLayoutArrayFormatter(formatter);
	        }
        }

        /// <summary>
        /// Cell formatter for one field layout; it reads only naturalPadding, so two layouts with
        /// equal naturalPadding give the same text.
        /// </summary>
        [Serializable]
        internal class FieldNaturalPaddingFormatter : FSharpFunc<IRStructFieldLayout, string>
        {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FieldNaturalPaddingFormatter()
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
	        }
	        /// <summary>
	        /// The format text comes from the string table and is parsed at run time. Because the
	        /// format is typed as taking one int and returning a string, the table entry must hold
	        /// exactly one integer placeholder; otherwise formatting fails when the format is used.
	        /// </summary>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override string Invoke(IRStructFieldLayout layout)
	        {
		        // Only the integer naturalPadding is put into the format string taken from the string table.
		        // Other members of the layout never appear in this cell.
		        return PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(
			        new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(271622)))
				        .Invoke(layout.naturalPadding);
	        }
        }

        /// <summary>
        /// Last stage of the chain built by FieldLayoutSequenceFormatter. It lets a formatter
        /// written for any sequence be called with an array, and adds no logic of its own.
        /// </summary>
        [Serializable]
        internal class FieldLayoutSequenceAdapter : FSharpFunc<IRStructFieldLayout[], string[]>
        {
            /// <summary>
            /// The sequence formatter made in FieldLayoutSequenceFormatter.Invoke; it is set once
            /// in the constructor, and all output comes from it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]> SequenceToArrayConverter;
	        /// <summary>
	        /// Holds the converter unchanged; no call is made until Invoke.
	        /// </summary>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FieldLayoutSequenceAdapter(FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]> sequenceToArrayConverter)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.SequenceToArrayConverter = sequenceToArrayConverter;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override string[] Invoke(IRStructFieldLayout[] layouts)
	        {
		        // The array is handed over as IEnumerable<IRStructFieldLayout> by reference
		        // conversion, so element order and count are exactly those of the array given. An
		        // empty or null array goes to the converter as is.
		        return this.SequenceToArrayConverter.Invoke(layouts);
	        }
        }

        /// <summary>
        /// Same shape as FieldLayoutArrayFormatter, except that the last stage is a
        /// FieldLayoutSequenceAdapter; choose between the two by which adapter the output needs.
        /// </summary>
        [Serializable]
        internal class FieldLayoutSequenceFormatter : FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// The title-aware formatter from FieldLayoutSequenceFormatterFactory, still waiting
            /// for its per-field formatter.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> LayoutSequenceFormatterInner;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FieldLayoutSequenceFormatter(FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> layoutSequenceFormatterInner)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.LayoutSequenceFormatterInner = layoutSequenceFormatterInner;
	        }
	        /// <summary>
	        /// Takes the per-field formatter, such as FieldNaturalPaddingFormatter or
	        /// FieldSpanFormatter, and returns the array-level function.
	        /// </summary>
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<IRStructFieldLayout[], string[]> Invoke(FSharpFunc<IRStructFieldLayout, string> fieldFormatter)
	        {
		        // Partial application: the sequence formatter now has both the title and the field
		        // formatter fixed.
		        FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]> sequenceFormatter = this.LayoutSequenceFormatterInner.Invoke(fieldFormatter);
		        // A new adapter is made per call, so formatters made with different field
		        // formatters share no state.
		        return new Constructs.FieldLayoutSequenceAdapter(sequenceFormatter);
	        }
        }

        /// <summary>
        /// Pairs with FieldLayoutSequenceFormatter in the way FieldLayoutFormatterFactory pairs
        /// with FieldLayoutArrayFormatter; the title step is identical, and only the final adapter
        /// differs.
        /// </summary>
        [Serializable]
        internal class FieldLayoutSequenceFormatterFactory : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>>>
        {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FieldLayoutSequenceFormatterFactory()
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> title)
	        {
		        // The same CreateTitledFormatter call as in FieldLayoutFormatterFactory, so the
		        // two factories give the same title handling for the same title.
		        FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> formatter = Constructs.CreateTitledFormatter<IRStructFieldLayout>(title);
		        return new Constructs.FieldLayoutSequenceFormatter(formatter);
	        }
        }

        /// <summary>
        /// Cell formatter printing the gap between a field's padding and its naturalPadding. It can
        /// be passed as the per-field formatter to either formatter chain.
        /// </summary>
        [Serializable]
        internal class FieldSpanFormatter : FSharpFunc<IRStructFieldLayout, string>
        {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FieldSpanFormatter()
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override string Invoke(IRStructFieldLayout layout)
	        {
		        // The result is padding minus naturalPadding, so the caller must give a layout where padding
		        // is at least naturalPadding, or a negative number is printed. For example, padding 12 and
		        // naturalPadding 8 formats as 4, and equal values format as 0.
		        return PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(
			        new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(271630)))
				        .Invoke(layout.padding - layout.naturalPadding);
	        }
        }

        /// <summary>
        /// Final link of the string action chain: it takes the last string and returns whatever
        /// Unit the wrapped function returns, so nothing follows it.
        /// </summary>
        [Serializable]
        internal class StringUnitAdapter : FSharpFunc<string, Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<string, Unit> StringUnitFunction;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal StringUnitAdapter(FSharpFunc<string, Unit> stringUnitFunction)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.StringUnitFunction = stringUnitFunction;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override Unit Invoke(string value)
	        {
		        // Just forwards the last string; any side effect of the whole chain that waits for
		        // all arguments happens in this call.
		        return this.StringUnitFunction.Invoke(value);
	        }
        }

        /// <summary>
        /// Takes the second-to-last string, applies the inner function to it, and wraps the
        /// remaining one-string function so the final call still goes through a wrapper.
        /// </summary>
        [Serializable]
        internal class TwoStringAction : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<string, FSharpFunc<string, Unit>> Action;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal TwoStringAction(FSharpFunc<string, FSharpFunc<string, Unit>> inner)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.Action = inner;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<string, Unit> Invoke(string value)
	        {
		        // The inner function gets the string now, before the next argument is known; any
		        // work it does on partial application happens at this step.
		        FSharpFunc<string, Unit> next = this.Action.Invoke(value);
		        return new Constructs.StringUnitAdapter(next);
	        }
        }

        /// <summary>
        /// Three-string stage; it applies one string and hands the remaining two-string function to
        /// TwoStringAction.
        /// </summary>
        [Serializable]
        internal class ThreeStringAction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> Action;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal ThreeStringAction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> inner)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.Action = inner;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<string, FSharpFunc<string, Unit>> Invoke(string value)
	        {
		        // Strings reach the inner function in call order; the first string given here is
		        // its first argument.
		        FSharpFunc<string, FSharpFunc<string, Unit>> next = this.Action.Invoke(value);
		        return new Constructs.TwoStringAction(next);
	        }
        }

        /// <summary>
        /// Four-string stage; it applies one string and wraps the rest in ThreeStringAction.
        /// </summary>
        [Serializable]
        internal class FourStringAction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> Action;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FourStringAction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> inner)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.Action = inner;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> Invoke(string value)
	        {
		        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> next = this.Action.Invoke(value);
		        return new Constructs.ThreeStringAction(next);
	        }
        }

        /// <summary>
        /// Five-string stage; one string is applied per Invoke, leaving a four-string function.
        /// </summary>
        [Serializable]
        internal class FiveStringAction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> Action;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal FiveStringAction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> inner)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.Action = inner;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> Invoke(string value)
	        {
		        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> next = this.Action.Invoke(value);
		        return new Constructs.FourStringAction(next);
	        }
        }

        /// <summary>
        /// Six-string stage; it wraps the remaining five-string function in FiveStringAction.
        /// </summary>
        [Serializable]
        internal class SixStringAction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>> Action;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal SixStringAction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>> inner)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.Action = inner;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> Invoke(string value)
	        {
		        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> next = this.Action.Invoke(value);
		        return new Constructs.FiveStringAction(next);
	        }
        }

        /// <summary>
        /// Seven-string stage; it passes on to SixStringAction after applying one string.
        /// </summary>
        [Serializable]
        internal class SevenStringAction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>> Action;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal SevenStringAction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>> inner)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.Action = inner;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>> Invoke(string value)
	        {
		        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>> next = this.Action.Invoke(value);
		        return new Constructs.SixStringAction(next);
	        }
        }

        /// <summary>
        /// Longest chain shown. For example, calling Invoke with "a" through "h" in turn makes
        /// SevenStringAction, SixStringAction and so on down to StringUnitAdapter, and the inner
        /// function sees "a" first and "h" last. Each step allocates one wrapper, eight in all for
        /// a full call.
        /// </summary>
        [Serializable]
        internal class EightStringAction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>>> Action;
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        internal EightStringAction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>>> inner)
	        {
		        RuntimeSupport.RuntimeInitializer.EnsureInitialized();
		        this.Action = inner;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>> Invoke(string value)
	        {
		        // Applying the first string here leaves a seven-string function. Wrapping it in
		        // SevenStringAction means every later step takes the same path, one string per
		        // call.
		        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>> next = this.Action.Invoke(value);
		        return new Constructs.SevenStringAction(next);
	        }
        }
    }
}
