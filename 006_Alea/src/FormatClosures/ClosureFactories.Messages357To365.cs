/*
 * Turns a pair of a string and an F# printf format into a function that takes the format's string
 * arguments one at a time. Each factory class splits its tuple, passes both parts to
 * Messages.MessageCatalog.ApplyFormat with a type argument that matches the format's printer
 * shape, and wraps the returned function in a forwarding class. A forwarder keeps one inner
 * closure in a public field and passes each argument straight to it. Curried forwarders apply one
 * argument, then wrap the next-stage function they get back, so every stage is a forwarder until
 * the final string comes out. Every constructor calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized before storing anything.
 */
#pragma warning disable 1591

namespace FormatClosures
{
    using Microsoft.FSharp.Core;
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    internal static partial class ClosureFactories
    {
        internal partial class PrintfPairToCurriedTwo : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// NoInlining stops the JIT from inlining this method into its callers, so it keeps its
            /// own frame in stack traces; every constructor and Invoke in this file carries the
            /// same attribute.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                // Item1 is the string handed to ApplyFormat with the format; a null tuple throws
                // NullReferenceException here, before any closure is built.
                var x = tupledArg.Item1;
                var format = tupledArg.Item2;
                // format2 refers to the same PrintfFormat object as format, not a copy of it.
                var format2 = format;
                // The type argument fixes the printer shape: a function that takes two strings one
                // at a time and yields a string, matching the format's fifth type argument
                // Tuple<string, string>.
                var next = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(x, format2);
                // PrintfPairToCurriedTwoResult below has the same input and output types but wraps
                // the result in CurriedStringFuncWrapper4; this class hands it to
                // CurriedStringLink instead.
                return new ClosureFactories.CurriedStringLink(next);
            }
        }

        /// <summary>
        /// Serializing a forwarder also serializes its inner closure, so it succeeds only if that
        /// closure's runtime type is serializable too.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarder7 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Hidden from debugger variable windows, but still public and writable: replacing it
            /// after construction changes what every later Invoke forwards to.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncForwarder7(FSharpFunc<string, string> clo2)
            {
                // In every constructor here the initializer call comes before the field is stored;
                // new classes added to this file keep that order.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                // The constructor does not check for null, so a null closure is accepted here and
                // fails with NullReferenceException only on the first Invoke.
                this.innerFunc = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // The argument goes through unchanged, and whatever the inner function returns,
                // null included, is returned as is.
                return this.innerFunc.Invoke(a);
            }
        }

        /// <summary>
        /// First stage of a two-string function: it takes the first string and returns a one-string
        /// function wrapped in StringFuncForwarder7.
        /// </summary>
        [Serializable]
        internal class CurriedStringFuncWrapper4 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> innerCurried;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStringFuncWrapper4(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerCurried = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // The first string is applied now; the second is supplied later through the
                // returned forwarder.
                var clo = this.innerCurried.Invoke(a);
                // Each call allocates a new forwarder, so f.Invoke("a").Invoke("b") builds one
                // StringFuncForwarder7 per call made with a first argument.
                return new ClosureFactories.StringFuncForwarder7(clo);
            }
        }

        /// <summary>
        /// Takes a string and a two-hole string format, and returns the formatted function behind a
        /// CurriedStringFuncWrapper4.
        /// </summary>
        [Serializable]
        internal class PrintfPairToCurriedTwoResult : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPairToCurriedTwoResult()
            {
                // The factory has no fields, so construction does nothing beyond the initializer
                // call.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                var x = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                // ApplyFormat runs on every Invoke and its result is not cached, so two calls with
                // the same tuple give two separate closures.
                var next = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(x, format2);
                return new ClosureFactories.CurriedStringFuncWrapper4(next);
            }
        }

        /// <summary>
        /// Single-string forwarder returned by PrintfPairToStringFunc.
        /// </summary>
        [Serializable]
        internal class StringFuncAdapter6 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerAdapter;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncAdapter6(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerAdapter = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.innerAdapter.Invoke(a);
            }
        }

        /// <summary>
        /// Five factories in this file share this signature and body: PrintfPairToStringFunc,
        /// PrintfPairToStringRelay, PrintfPairToStringWrapper, PrintfPairToBoxedString and
        /// PrintfPairToCellString. They differ only in which forwarder class they return.
        /// </summary>
        [Serializable]
        internal class PrintfPairToStringFunc : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPairToStringFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var arg = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                // With FSharpFunc<string, string> as the printer type the format has a single
                // string hole, and its fifth type argument is plain string rather than a tuple.
                var next = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg, format2);
                return new ClosureFactories.StringFuncAdapter6(next);
            }
        }

        /// <summary>
        /// Single-string forwarder returned by PrintfPairToStringRelay.
        /// </summary>
        [Serializable]
        internal class StringFuncRelay7 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerRelay;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncRelay7(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerRelay = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.innerRelay.Invoke(a);
            }
        }

        /// <summary>
        /// Same behavior as PrintfPairToStringFunc; the result is wrapped in StringFuncRelay7.
        /// </summary>
        [Serializable]
        internal class PrintfPairToStringRelay : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPairToStringRelay()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var arg = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                var next = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg, format2);
                return new ClosureFactories.StringFuncRelay7(next);
            }
        }

        /// <summary>
        /// Single-string forwarder returned by PrintfPairToStringWrapper.
        /// </summary>
        [Serializable]
        internal class StringFuncRelayWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerRelayWrapped;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncRelayWrapper(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerRelayWrapped = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.innerRelayWrapped.Invoke(a);
            }
        }

        /// <summary>
        /// Same behavior as PrintfPairToStringFunc; the result is wrapped in
        /// StringFuncRelayWrapper.
        /// </summary>
        [Serializable]
        internal class PrintfPairToStringWrapper : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPairToStringWrapper()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var arg = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                var next = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg, format2);
                return new ClosureFactories.StringFuncRelayWrapper(next);
            }
        }

        /// <summary>
        /// Last stage of the three-string chain, built by StringPairFuncHolder; its Invoke gives
        /// the final string.
        /// </summary>
        [Serializable]
        internal class StringFuncHolder : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerHolder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncHolder(FSharpFunc<string, string> clo3)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerHolder = clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string b)
            {
                return this.innerHolder.Invoke(b);
            }
        }

        /// <summary>
        /// Middle stage of the three-string chain: it takes the second string and returns the last
        /// stage wrapped in StringFuncHolder.
        /// </summary>
        [Serializable]
        internal class StringPairFuncHolder : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> innerCurriedHolder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringPairFuncHolder(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerCurriedHolder = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string ignoreArg2Name)
            {
                var clo = this.innerCurriedHolder.Invoke(ignoreArg2Name);
                return new ClosureFactories.StringFuncHolder(clo);
            }
        }

        /// <summary>
        /// First stage of the three-string chain built by PrintfTripleToCurried; it holds the full
        /// three-argument function returned by ApplyFormat.
        /// </summary>
        [Serializable]
        internal class CurriedStringFuncHolder : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> innerTripleHolder;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStringFuncHolder(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerTripleHolder = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string ignoreArg2Name)
            {
                // Trace for f from PrintfTripleToCurried: f.Invoke("a") returns a
                // StringPairFuncHolder, its Invoke("b") returns a StringFuncHolder, and its
                // Invoke("c") returns the string. That is three calls in all, with two wrappers
                // allocated on the way.
                var clo = this.innerTripleHolder.Invoke(ignoreArg2Name);
                return new ClosureFactories.StringPairFuncHolder(clo);
            }
        }

        /// <summary>
        /// Takes a string and a three-hole string format, whose fifth type argument is
        /// Tuple&lt;string, string, string&gt;, and returns a curried three-string function.
        /// </summary>
        [Serializable]
        internal class PrintfTripleToCurried : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfTripleToCurried()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                var x = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                // The type argument nests three one-string functions, so the closure that comes
                // back takes exactly three strings before it yields a result.
                var next = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(x, format2);
                return new ClosureFactories.CurriedStringFuncHolder(next);
            }
        }

        /// <summary>
        /// Single-string forwarder returned by PrintfPairToBoxedString.
        /// </summary>
        [Serializable]
        internal class StringFuncBox : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerBox;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncBox(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerBox = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.innerBox.Invoke(a);
            }
        }

        /// <summary>
        /// Same behavior as PrintfPairToStringFunc; the result is wrapped in StringFuncBox.
        /// </summary>
        [Serializable]
        internal class PrintfPairToBoxedString : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPairToBoxedString()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var arg = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                var next = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg, format2);
                return new ClosureFactories.StringFuncBox(next);
            }
        }

        /// <summary>
        /// Single-string forwarder returned by PrintfPairToCellString.
        /// </summary>
        [Serializable]
        internal class StringFuncCell : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerCell;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncCell(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerCell = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.innerCell.Invoke(a);
            }
        }

        /// <summary>
        /// Same behavior as PrintfPairToStringFunc; the result is wrapped in StringFuncCell.
        /// </summary>
        [Serializable]
        internal class PrintfPairToCellString : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPairToCellString()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var arg = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                var next = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(arg, format2);
                return new ClosureFactories.StringFuncCell(next);
            }
        }

        /// <summary>
        /// Single-string forwarder with the same shape as the others: it holds one inner function
        /// and delegates to it.
        /// </summary>
        [Serializable]
        internal class StringFuncGate : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerGate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncGate(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerGate = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Forwards to innerGate; if that field is null, this throws
                // NullReferenceException.
                return this.innerGate.Invoke(a);
            }
        }
    }
}

#pragma warning restore 1591
