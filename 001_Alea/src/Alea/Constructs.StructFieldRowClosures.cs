/*
 * Builds curried F# function values as small closure classes that take their arguments one Invoke
 * call at a time. Two pipelines turn an array of struct field layouts into an array of strings. A
 * mapper passes an optional string to CreateJoinWithSeparator, which returns a function over field
 * sequences, and wraps that function so it accepts arrays. The selectors produce one field's text
 * from its padding byte counts. A chain of wrappers takes eight strings, and a shorter one takes
 * three ints; each step forwards one argument and wraps the partial result until Unit comes back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Constructs
    {
        internal partial class StructFieldFormatter : FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Supplying the per-field string function fixes how each field is rendered; the result
            /// still waits for the layout array.
            /// </summary>
            public override FSharpFunc<IRStructFieldLayout[], string[]> Invoke(FSharpFunc<IRStructFieldLayout, string> arg10)
            {
                // FieldFormatter is declared outside this snippet's visible members; applying it
                // to arg10 gives a function from any field sequence to strings.
                FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]> applied = this.FieldFormatter.Invoke(arg10);
                // The sequence function is wrapped so callers can pass an IRStructFieldLayout[]
                // directly, matching the declared return type.
                return new TrailingLayoutArrayToStrings(applied);
            }
        }

        /// <summary>
        /// Top-level function taking an optional string, then a per-field formatter, then a layout
        /// array. It differs from LayoutKindMapper only in the wrapper it returns for the final
        /// stage.
        /// </summary>
        [Serializable]
        internal class LayoutFlagMapper : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>>>
        {
            internal LayoutFlagMapper() : base()
            {
            }

            /// <summary>
            /// The optional string is handed to CreateJoinWithSeparator unchanged, so both None and
            /// Some reach it. The result expects a field formatter next.
            /// </summary>
            public override FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> arg00)
            {
                FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> applied = CreateJoinWithSeparator<IRStructFieldLayout>(arg00);
                // StructFieldFormatter adapts the sequence-based result of the next stage to the
                // array-based signature this class promises.
                return new StructFieldFormatter(applied);
            }
        }

        /// <summary>
        /// String-to-string function that returns its argument. It serves as the continuation that
        /// PrintFormatToStringThen calls with the finished text.
        /// </summary>
        [Serializable]
        internal class IdentityStringOperator2 : FSharpFunc<string, string>
        {
            internal IdentityStringOperator2() : base()
            {
            }

            public override string Invoke(string x)
            {
                // Operators.Identity returns x as given, including null.
                return Operators.Identity(x);
            }
        }

        /// <summary>
        /// Renders a single field as text from its NaturalPaddingBytes value.
        /// </summary>
        [Serializable]
        internal class LayoutFlagSelector : FSharpFunc<IRStructFieldLayout, string>
        {
            internal LayoutFlagSelector() : base()
            {
            }

            public override string Invoke(IRStructFieldLayout layout)
            {
                // The format string comes from the string pool at a fixed index, and its type says
                // it consumes one int and yields a string. The identity continuation returns the
                // formatted text as is. If a field has NaturalPaddingBytes 3, the format receives
                // 3.
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IdentityStringOperator2(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(global::Licensing.StringPool.ReadString(1456))).Invoke(layout.NaturalPaddingBytes);
            }
        }

        /// <summary>
        /// Adapts a function over IEnumerable of layouts so it can be called with an array.
        /// </summary>
        [Serializable]
        internal class StructFieldArrayMapper : FSharpFunc<IRStructFieldLayout[], string[]>
        {
            /// <summary>
            /// Hidden from debugger variable windows. It holds the captured sequence function that
            /// every Invoke forwards to.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]> InnerArrayMapper;

            /// <summary>
            /// Stores func without a null check. A null here only fails later, as a
            /// NullReferenceException inside Invoke.
            /// </summary>
            internal StructFieldArrayMapper(FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]> func)
            {
                InnerArrayMapper = func;
            }

            public override string[] Invoke(IRStructFieldLayout[] arg20)
            {
                // An array is an IEnumerable, so the input passes through as is; the strings
                // returned are exactly those the inner function produces.
                return this.InnerArrayMapper.Invoke(arg20);
            }
        }

        /// <summary>
        /// Takes a per-field formatter and returns an array-accepting function, through the
        /// captured factory and StructFieldArrayMapper.
        /// </summary>
        [Serializable]
        internal class StructFieldArrayMapperFactory : FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>>
        {
            /// <summary>
            /// Captured factory mapping a field formatter to a sequence-to-strings function; it is
            /// set once by the constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> InnerFormatterFactory;

            internal StructFieldArrayMapperFactory(FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> func)
            {
                InnerFormatterFactory = func;
            }

            public override FSharpFunc<IRStructFieldLayout[], string[]> Invoke(FSharpFunc<IRStructFieldLayout, string> arg10)
            {
                // Applying the factory fixes the field formatter; the layout array is still to
                // come.
                FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]> applied = this.InnerFormatterFactory.Invoke(arg10);
                // Wrapping in StructFieldArrayMapper changes only the parameter type, from
                // sequence to array.
                return new StructFieldArrayMapper(applied);
            }
        }

        /// <summary>
        /// Same shape as LayoutFlagMapper, but its second stage is StructFieldArrayMapperFactory,
        /// which wraps with StructFieldArrayMapper instead of the TrailingLayoutArrayToStrings used
        /// on the other path.
        /// </summary>
        [Serializable]
        internal class LayoutKindMapper : FSharpFunc<FSharpOption<string>, FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>>>
        {
            internal LayoutKindMapper() : base()
            {
            }

            public override FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IRStructFieldLayout[], string[]>> Invoke(FSharpOption<string> arg00)
            {
                // The optional string goes straight to CreateJoinWithSeparator; this class adds no
                // handling of None.
                FSharpFunc<FSharpFunc<IRStructFieldLayout, string>, FSharpFunc<IEnumerable<IRStructFieldLayout>, string[]>> applied = CreateJoinWithSeparator<IRStructFieldLayout>(arg00);
                return new StructFieldArrayMapperFactory(applied);
            }
        }

        /// <summary>
        /// Identity continuation for the printf call in LayoutKindSelector; it returns its input
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class PassThroughStringOperator : FSharpFunc<string, string>
        {
            internal PassThroughStringOperator() : base()
            {
            }

            public override string Invoke(string x)
            {
                return Operators.Identity(x);
            }
        }

        /// <summary>
        /// Renders a field from the padding that exceeds its natural padding.
        /// </summary>
        [Serializable]
        internal class LayoutKindSelector : FSharpFunc<IRStructFieldLayout, string>
        {
            internal LayoutKindSelector() : base()
            {
            }

            public override string Invoke(IRStructFieldLayout layout)
            {
                // It uses the same pooled format as LayoutFlagSelector but passes the difference
                // PaddingBytes minus NaturalPaddingBytes. With PaddingBytes 8 and
                // NaturalPaddingBytes 3, it formats 5. The subtraction is unchecked int
                // arithmetic, so a negative result is formatted as a negative number.
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new PassThroughStringOperator(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(global::Licensing.StringPool.ReadString(1456))).Invoke(layout.PaddingBytes - layout.NaturalPaddingBytes);
            }
        }

        /// <summary>
        /// Last link of the eight-string chain. It takes the final string and returns whatever Unit
        /// the inner function produces.
        /// </summary>
        [Serializable]
        internal class StringSink : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> InnerSink;

            internal StringSink(FSharpFunc<string, Unit> func)
            {
                InnerSink = func;
            }

            /// <summary>
            /// Only the inner function does work here; this wrapper adds no behavior.
            /// </summary>
            public override Unit Invoke(string arg80)
            {
                return this.InnerSink.Invoke(arg80);
            }
        }

        /// <summary>
        /// Takes the seventh of eight strings and wraps the remaining one-argument function in
        /// StringSink.
        /// </summary>
        [Serializable]
        internal class StringSinkFactory : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> InnerSinkFactory;

            internal StringSinkFactory(FSharpFunc<string, FSharpFunc<string, Unit>> func)
            {
                InnerSinkFactory = func;
            }

            /// <summary>
            /// Calling the inner factory with arg70 gives the function that waits for the last
            /// string.
            /// </summary>
            public override FSharpFunc<string, Unit> Invoke(string arg70)
            {
                FSharpFunc<string, Unit> applied = this.InnerSinkFactory.Invoke(arg70);
                return new StringSink(applied);
            }
        }

        /// <summary>
        /// Takes the sixth string; the two still pending go through StringSinkFactory.
        /// </summary>
        [Serializable]
        internal class StringPairSinkFactory : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> InnerPairSinkFactory;

            internal StringPairSinkFactory(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> func)
            {
                InnerPairSinkFactory = func;
            }

            /// <summary>
            /// The partial result from the inner factory is rewrapped, so each step in the chain is
            /// one class smaller than the last.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, Unit>> Invoke(string arg60)
            {
                FSharpFunc<string, FSharpFunc<string, Unit>> applied = this.InnerPairSinkFactory.Invoke(arg60);
                return new StringSinkFactory(applied);
            }
        }

        /// <summary>
        /// Takes the fifth string, leaving three, and hands the rest to StringPairSinkFactory.
        /// </summary>
        [Serializable]
        internal class StringTripleSinkFactory : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> InnerTripleSinkFactory;

            internal StringTripleSinkFactory(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> func)
            {
                InnerTripleSinkFactory = func;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> Invoke(string arg50)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> applied = this.InnerTripleSinkFactory.Invoke(arg50);
                return new StringPairSinkFactory(applied);
            }
        }

        /// <summary>
        /// Takes the fourth string, leaving four, and returns a StringTripleSinkFactory.
        /// </summary>
        [Serializable]
        internal class StringQuadSinkFactory : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> InnerQuadSinkFactory;

            internal StringQuadSinkFactory(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> func)
            {
                InnerQuadSinkFactory = func;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> Invoke(string arg40)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>> applied = this.InnerQuadSinkFactory.Invoke(arg40);
                return new StringTripleSinkFactory(applied);
            }
        }

        /// <summary>
        /// Takes the third string, leaving five, and returns a StringQuadSinkFactory.
        /// </summary>
        [Serializable]
        internal class StringQuintSinkFactory : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>> InnerQuintSinkFactory;

            internal StringQuintSinkFactory(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>> func)
            {
                InnerQuintSinkFactory = func;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> Invoke(string arg30)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>> applied = this.InnerQuintSinkFactory.Invoke(arg30);
                return new StringQuadSinkFactory(applied);
            }
        }

        /// <summary>
        /// Takes the second string, leaving six, and returns a StringQuintSinkFactory.
        /// </summary>
        [Serializable]
        internal class StringSextSinkFactory : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>> InnerSextSinkFactory;

            internal StringSextSinkFactory(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>> func)
            {
                InnerSextSinkFactory = func;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>> Invoke(string arg20)
            {
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>> applied = this.InnerSextSinkFactory.Invoke(arg20);
                return new StringQuintSinkFactory(applied);
            }
        }

        /// <summary>
        /// Entry point of the chain: a function of eight strings returning Unit, consumed one
        /// string per Invoke. A caller passes string 1 here, then string 2 to the
        /// StringSextSinkFactory it gets back, and so on down to StringSink for string 8.
        /// </summary>
        [Serializable]
        internal class FieldRowFormatter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>>>
        {
            /// <summary>
            /// Captured eight-argument function; every wrapper down the chain holds a partial
            /// application of it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>>> InnerSeptSinkFactory;

            internal FieldRowFormatter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>>> func)
            {
                InnerSeptSinkFactory = func;
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>> Invoke(string arg10)
            {
                // The inner function receives only the first string here. Any work it does before
                // the last argument arrives belongs to it, not to these wrappers.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>>>> applied = this.InnerSeptSinkFactory.Invoke(arg10);
                return new StringSextSinkFactory(applied);
            }
        }

        /// <summary>
        /// Predicate comparing an int with a constant read once per call.
        /// </summary>
        [Serializable]
        internal class IntEqualsCheck : FSharpFunc<int, bool>
        {
            internal IntEqualsCheck() : base()
            {
            }

            public override bool Invoke(int x)
            {
                // The constant is read from embedded data at a fixed offset on every Invoke. The
                // result is true only for an exact match.
                return x == global::Licensing.EmbeddedData.ReadInt32(122723);
            }
        }

        /// <summary>
        /// Final link of the three-int chain; it forwards the third int to the captured function
        /// and returns its Unit.
        /// </summary>
        [Serializable]
        internal class IntSink : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> InnerIntSink;

            internal IntSink(FSharpFunc<int, Unit> func)
            {
                InnerIntSink = func;
            }

            public override Unit Invoke(int arg30)
            {
                return this.InnerIntSink.Invoke(arg30);
            }
        }

        /// <summary>
        /// Takes the second int and wraps the remaining single-int function in IntSink.
        /// </summary>
        [Serializable]
        internal class IntPairSinkFactory : FSharpFunc<int, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, Unit>> InnerIntPairSinkFactory;

            internal IntPairSinkFactory(FSharpFunc<int, FSharpFunc<int, Unit>> func)
            {
                InnerIntPairSinkFactory = func;
            }

            public override FSharpFunc<int, Unit> Invoke(int arg20)
            {
                FSharpFunc<int, Unit> applied = this.InnerIntPairSinkFactory.Invoke(arg20);
                return new IntSink(applied);
            }
        }

        /// <summary>
        /// Entry point for three ints: the first goes to the captured function here, the second to
        /// IntPairSinkFactory, the third to IntSink.
        /// </summary>
        [Serializable]
        internal class IntTripleSinkFactory : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>> InnerIntTripleSinkFactory;

            internal IntTripleSinkFactory(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, Unit>>> func)
            {
                InnerIntTripleSinkFactory = func;
            }

            public override FSharpFunc<int, FSharpFunc<int, Unit>> Invoke(int arg10)
            {
                FSharpFunc<int, FSharpFunc<int, Unit>> applied = this.InnerIntTripleSinkFactory.Invoke(arg10);
                return new IntPairSinkFactory(applied);
            }
        }

        /// <summary>
        /// Identity on strings written as a direct return, with the same result as the
        /// Operators.Identity classes above.
        /// </summary>
        [Serializable]
        internal class StringIdentityOperator : FSharpFunc<string, string>
        {
            internal StringIdentityOperator() : base()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Forwards one string to the captured string function and returns its result.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerStringFunction;

            internal StringFunctionWrapper(FSharpFunc<string, string> func)
            {
                InnerStringFunction = func;
            }

            public override string Invoke(string arg20)
            {
                return this.InnerStringFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Curried two-string function. The first string goes to the captured factory, and the
        /// function it returns is wrapped in StringFunctionWrapper to await the second.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapperFactory : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerStringFunctionFactory;

            internal StringFunctionWrapperFactory(FSharpFunc<string, FSharpFunc<string, string>> func)
            {
                InnerStringFunctionFactory = func;
            }

            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                FSharpFunc<string, string> applied = this.InnerStringFunctionFactory.Invoke(arg10);
                return new StringFunctionWrapper(applied);
            }
        }

        [Serializable]
        internal partial class StringLengthHolder : FSharpFunc<string, string>
        {
            /// <summary>
            /// Public mutable field set by the constructor. As a closure field it keeps the value
            /// this function was created with unless something assigns to it later.
            /// </summary>
            public int length;

            /// <summary>
            /// The int is stored as given, with no range check, so zero and negative values are
            /// kept.
            /// </summary>
            internal StringLengthHolder(int length)
            {
                this.length = length;
            }
        }
    }
}
