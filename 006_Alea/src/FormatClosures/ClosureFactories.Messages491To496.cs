/*
 * Turns a message key paired with an F# printf format into a curried formatting function. It asks
 * Messages.MessageCatalog.ApplyFormat for the formatter and wraps the result in forwarding
 * closures. Each TupledFormat binder has no fields: its Invoke takes the (key, format) tuple,
 * upcasts the format to the four-parameter PrintfFormat base type, calls ApplyFormat and wraps
 * what comes back. The curried wrappers pass one argument at a time to their Inner function and
 * wrap each partial result in the next wrapper class, so a format with three holes needs three
 * Invoke calls before a string comes back. The only state is the Inner reference each wrapper gets
 * from its constructor, and instances share nothing.
 */
namespace FormatClosures
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Core.CompilerServices;
    internal static partial class ClosureFactories
    {
        internal partial class InnerStringFuncRelay : FSharpFunc<string, string>
        {
            /// <summary>
            /// This is the last stage of the chain started by TupledFormatToCurriedBinder, and
            /// StringToFuncForwarder creates a new one for every first argument it receives.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InnerStringFuncRelay(FSharpFunc<string, string> clo2)
            {
                this.Inner = clo2;
            }
            /// <summary>
            /// Hands the second string argument to the stored function and returns its result
            /// unchanged. A null Inner is accepted by the constructor and only fails here, with a
            /// NullReferenceException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// First stage for two-string formats: it holds the formatter that ApplyFormat returned and
        /// consumes the first string.
        /// </summary>
        [Serializable]
        internal class StringToFuncForwarder : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// The attribute hides this field from debugger variable windows. It is set once by the
            /// constructor and read on every Invoke.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringToFuncForwarder(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                this.Inner = clo1;
            }
            /// <summary>
            /// Applies the first argument, then wraps the returned one-argument function in a new
            /// InnerStringFuncRelay. Partial applications with different first strings therefore
            /// stay independent. Example: Invoke("x") returns relay R, and R.Invoke("y") returns
            /// the formatted message.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> next = this.Inner.Invoke(value);
                return new ClosureFactories.InnerStringFuncRelay(next);
            }
        }
        /// <summary>
        /// Entry point for formats with two string holes. The fifth PrintfFormat type argument,
        /// Tuple&lt;string, string&gt;, lists the hole types, and the first type argument is the
        /// matching printer, string -&gt; string -&gt; string.
        /// </summary>
        [Serializable]
        internal class TupledFormatToCurriedBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// With no fields, a single instance can be invoked for any number of keys.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledFormatToCurriedBinder()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                // Item1 is the catalog key and Item2 the format. A null tuple throws a
                // NullReferenceException on this access, before the catalog is touched.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                // This is an implicit reference upcast: the five-parameter PrintfFormat derives
                // from the four-parameter one, so the same object is passed on with only its
                // tuple-shape type argument dropped from the static type.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> baseFormat = format;
                // The generic argument names the same printer type as the format's first type
                // argument, so the formatter comes back already typed as a curried two-string
                // function.
                FSharpFunc<string, FSharpFunc<string, string>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(key, baseFormat);
                // The caller gets a StringToFuncForwarder rather than the raw formatter, so each
                // later partial application is wrapped too.
                return new ClosureFactories.StringToFuncForwarder(formatter);
            }
        }
        /// <summary>
        /// Single-stage wrapper produced by TupledFormatToStringBinder: Invoke passes its one
        /// string to Inner and returns the result as is.
        /// </summary>
        [Serializable]
        internal class StringFuncAdapter9 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncAdapter9(FSharpFunc<string, string> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// One-hole variant: the printer type is string -&gt; string and the tuple-shape argument
        /// is a plain string. It follows the same three steps as TupledFormatToCurriedBinder,
        /// ending in a StringFuncAdapter9.
        /// </summary>
        [Serializable]
        internal class TupledFormatToStringBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledFormatToStringBinder()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                // As in the other binders, reading Item1 on a null tuple throws before ApplyFormat
                // is called.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // The formatter needs exactly one more string to produce the message, so one
                // wrapper level is enough.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFuncAdapter9(formatter);
            }
        }
        /// <summary>
        /// Forwards one string to Inner just as StringFuncAdapter9 does. It is the wrapper that
        /// TupledFormatToStringDecorator returns.
        /// </summary>
        [Serializable]
        internal class StringFuncDecorator : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncDecorator(FSharpFunc<string, string> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Has the same type signature and steps as TupledFormatToStringBinder and
        /// TupledFormatToCarrier. The three differ only in which wrapper class they return.
        /// </summary>
        [Serializable]
        internal class TupledFormatToStringDecorator : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledFormatToStringDecorator()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // The key and format are handed over in the same order as in every binder here:
                // key first, then the upcast format.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFuncDecorator(formatter);
            }
        }
        /// <summary>
        /// Last stage of the three-string chain. StringToFuncHolder builds one of these for each
        /// second argument.
        /// </summary>
        [Serializable]
        internal class StringFuncHolder9 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncHolder9(FSharpFunc<string, string> clo3)
            {
                this.Inner = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Second stage of the three-string chain: it holds the function that still needs two
        /// strings.
        /// </summary>
        [Serializable]
        internal class StringToFuncHolder : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringToFuncHolder(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                this.Inner = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value)
            {
                // Applying the second argument leaves a function of one string, which is wrapped
                // so the final call also goes through a wrapper.
                FSharpFunc<string, string> next = this.Inner.Invoke(value);
                return new ClosureFactories.StringFuncHolder9(next);
            }
        }
        /// <summary>
        /// First stage returned by TupledFormatToCurriedStringBinder. It holds the full
        /// three-argument formatter.
        /// </summary>
        [Serializable]
        internal class StringToCurriedFuncWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringToCurriedFuncWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                this.Inner = clo1;
            }
            /// <summary>
            /// Trace for "a", "b", "c": Invoke("a") wraps Inner("a") in a StringToFuncHolder, whose
            /// Invoke("b") wraps the next result in a StringFuncHolder9, whose Invoke("c") returns
            /// the formatted string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = this.Inner.Invoke(value);
                return new ClosureFactories.StringToFuncHolder(next);
            }
        }
        /// <summary>
        /// Entry point for formats with three string holes. Tuple&lt;string, string, string&gt; is
        /// the tuple-shape argument and string -&gt; string -&gt; string -&gt; string is the
        /// printer.
        /// </summary>
        [Serializable]
        internal class TupledFormatToCurriedStringBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledFormatToCurriedStringBinder()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> baseFormat = format;
                // The printer type here is three curried string arguments deep, and each level is
                // later peeled off by one wrapper.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, baseFormat);
                return new ClosureFactories.StringToCurriedFuncWrapper(formatter);
            }
        }
        /// <summary>
        /// Wrapper returned by TupledFormatToCarrier. Its Invoke forwards a single string to Inner.
        /// </summary>
        [Serializable]
        internal class StringFuncCarrier2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncCarrier2(FSharpFunc<string, string> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        [Serializable]
        internal class TupledFormatToCarrier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledFormatToCarrier()
            {
            }
            /// <summary>
            /// Identical in flow to TupledFormatToStringBinder; only the StringFuncCarrier2 wrapper
            /// at the end differs.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFuncCarrier2(formatter);
            }
        }
        /// <summary>
        /// Last stage of the string, int, string chain. It receives the function left after the int
        /// has been applied.
        /// </summary>
        [Serializable]
        internal class StringFuncHolderB : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncHolderB(FSharpFunc<string, string> clo3)
            {
                this.Inner = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Middle stage that takes the int hole and yields a function of the final string.
        /// </summary>
        [Serializable]
        internal class IntToStringFuncWrapper : FSharpFunc<int, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntToStringFuncWrapper(FSharpFunc<int, FSharpFunc<string, string>> clo2)
            {
                this.Inner = clo2;
            }
            /// <summary>
            /// The int goes to Inner as is: this code applies no range check, so zero and negative
            /// values reach the formatter unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(int value)
            {
                FSharpFunc<string, string> next = this.Inner.Invoke(value);
                return new ClosureFactories.StringFuncHolderB(next);
            }
        }
        /// <summary>
        /// First stage of the string, int, string chain. Applying its string argument produces the
        /// int-taking stage.
        /// </summary>
        [Serializable]
        internal class StringToIntFuncWrapper2 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringToIntFuncWrapper2(FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<int, FSharpFunc<string, string>> next = this.Inner.Invoke(value);
                return new ClosureFactories.IntToStringFuncWrapper(next);
            }
        }
        /// <summary>
        /// Entry point for formats whose holes are string, int, string in that order. The
        /// Tuple&lt;string, int, string&gt; argument and the printer type list them in the same
        /// order.
        /// </summary>
        [Serializable]
        internal class TupledFormatToIntBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>>>, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledFormatToIntBinder()
            {
            }
            /// <summary>
            /// Trace with key "k": Invoke(("k", fmt)) returns wrapper W, W.Invoke("a") returns an
            /// IntToStringFuncWrapper, its Invoke(3) returns a StringFuncHolderB, and that one's
            /// Invoke("b") returns the message string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, int, string>> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>(key, baseFormat);
                // Every call builds a fresh wrapper chain, so results for different keys or
                // formats never share state.
                return new ClosureFactories.StringToIntFuncWrapper2(formatter);
            }
        }
        /// <summary>
        /// Plain one-string forwarder: Invoke returns whatever Inner returns for the given value.
        /// </summary>
        [Serializable]
        internal class StringFuncRelay2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncRelay2(FSharpFunc<string, string> clo3)
            {
                this.Inner = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        [Serializable]
        internal partial class IntFuncRelay : FSharpFunc<int, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Holds an int -&gt; string -&gt; string function. The constructor below sets it, and
            /// the attribute keeps it out of debugger variable views.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntFuncRelay(FSharpFunc<int, FSharpFunc<string, string>> clo2)
            {
                this.Inner = clo2;
            }
        }
    }
}
