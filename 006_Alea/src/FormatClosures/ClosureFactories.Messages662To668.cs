/*
 * Turns a pair of a catalog key and an F# format into a printing function, and wraps the result in
 * a small closure type. Each factory's Invoke takes a tuple (key, format) and passes the key and
 * the format, upcast to its four-parameter PrintfFormat base, to
 * Messages.MessageCatalog.ApplyFormat. It then wraps the function that comes back in the matching
 * formatter class. Each formatter keeps that function in one field and forwards every argument to
 * it unchanged. The two-integer path differs: CurriedIntFormatter applies the first int, then
 * wraps the partial result in IntFormatter1 so the second int can follow. The factories hold no
 * state, and nothing shown caches results, so each factory call reaches the catalog again.
 */
using System;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// Forwarding closure from string to string, built by StringFormatterFactory1 around the
        /// function that the catalog returned for one key.
        /// </summary>
        [Serializable]
        internal class StringFormatter1 : FSharpFunc<string, string>
        {
            /// <summary>
            /// The wrapped function that does the real work; the DebuggerBrowsable attribute keeps
            /// this field out of debugger variable views.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Stores clo1 without a null check; a null here only fails later, as a
            /// NullReferenceException on the first Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatter1(FSharpFunc<string, string> clo1)
            {
                InnerFunc = clo1;
            }
            /// <summary>
            /// Passes the argument straight through, so the output is exactly what the
            /// catalog-built function produces for it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Stateless factory: it takes (key, format) and returns a one-string formatter. Because it
        /// has no fields, one instance can serve any number of calls.
        /// </summary>
        [Serializable]
        internal class StringFormatterFactory1 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Left empty on purpose, because the factory reads everything it needs from the tuple
            /// given to Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatterFactory1()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                // A null tuple fails here with a NullReferenceException, before the catalog is
                // ever reached.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter
                // one. This assignment is therefore a plain reference upcast, and the same object
                // reaches ApplyFormat.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // Runs once for each Invoke, so two calls with the same key both go to the
                // catalog; the type argument fixes the result as a string-to-string function.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                // Wrapping the result yields a concrete serializable subclass of FSharpFunc rather
                // than returning the catalog's function object directly.
                return new ClosureFactories.StringFormatter1(formatter);
            }
        }

        /// <summary>
        /// Has the same shape as StringFormatter1: one forwarded string argument. It differs only
        /// in being the type built by StringFormatterFactory2.
        /// </summary>
        [Serializable]
        internal class StringFormatter2 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Holds the catalog-built function; it is only set in the constructor, though the
            /// field itself stays public and writable.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatter2(FSharpFunc<string, string> clo1)
            {
                InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Follows the same steps as StringFormatterFactory1; only the wrapper type it creates
        /// differs.
        /// </summary>
        [Serializable]
        internal class StringFormatterFactory2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatterFactory2()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // Reference upcast to the four-parameter base class; no new format object is made.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                // The caller receives a StringFormatter2 whose Invoke delegates to formatter.
                return new ClosureFactories.StringFormatter2(formatter);
            }
        }

        /// <summary>
        /// Forwards one string argument to its stored function; this is the type created by
        /// StringFormatterFactory3.
        /// </summary>
        [Serializable]
        internal class StringFormatter3 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatter3(FSharpFunc<string, string> clo1)
            {
                InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Builds a StringFormatter3 from (key, format) by the same catalog call as the other
        /// string factories.
        /// </summary>
        [Serializable]
        internal class StringFormatterFactory3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatterFactory3()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // Goes through the catalog for the given key; any exception from ApplyFormat
                // passes through to the caller.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFormatter3(formatter);
            }
        }

        /// <summary>
        /// Forwarding string closure; this is the type created by StringFormatterFactory4.
        /// </summary>
        [Serializable]
        internal class StringFormatter4 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatter4(FSharpFunc<string, string> clo1)
            {
                InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// String-formatter factory that differs from the others only in the wrapper class it
        /// returns.
        /// </summary>
        [Serializable]
        internal class StringFormatterFactory4 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatterFactory4()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // Builds the string-to-string function for the key, which is then wrapped on the
                // next line.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFormatter4(formatter);
            }
        }

        /// <summary>
        /// Forwarding string closure; this is the type created by StringFormatterFactory5.
        /// </summary>
        [Serializable]
        internal class StringFormatter5 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatter5(FSharpFunc<string, string> clo1)
            {
                InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Same key-and-format-to-formatter steps as the other string factories, producing a
        /// StringFormatter5.
        /// </summary>
        [Serializable]
        internal class StringFormatterFactory5 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatterFactory5()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // One catalog call per factory Invoke; nothing is stored on this instance
                // afterwards.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFormatter5(formatter);
            }
        }

        /// <summary>
        /// Forwarding string closure; this is the type created by StringFormatterFactory6.
        /// </summary>
        [Serializable]
        internal class StringFormatter6 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatter6(FSharpFunc<string, string> clo1)
            {
                InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// String-formatter factory that returns a StringFormatter6.
        /// </summary>
        [Serializable]
        internal class StringFormatterFactory6 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatterFactory6()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // The fifth type argument of format, string, is dropped by the upcast, so
                // ApplyFormat sees only the four-parameter form.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFormatter6(formatter);
            }
        }

        /// <summary>
        /// Final stage of the two-int path: CurriedIntFormatter creates it to hold a function that
        /// already has its first int and now needs only the second.
        /// </summary>
        [Serializable]
        internal class IntFormatter1 : FSharpFunc<int, string>
        {
            /// <summary>
            /// Partial application that came from InnerCurried; it is not the catalog's original
            /// function.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> InnerFunc;
            /// <summary>
            /// The parameter is named clo2 here, unlike the other wrappers, but it is stored the
            /// same way, without a check.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntFormatter1(FSharpFunc<int, string> clo2)
            {
                InnerFunc = clo2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(int value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Curried two-int formatter built by CurriedIntFormatterFactory. Each step takes one int,
        /// so the full string appears only after two Invoke calls.
        /// </summary>
        [Serializable]
        internal class CurriedIntFormatter : FSharpFunc<int, FSharpFunc<int, string>>
        {
            /// <summary>
            /// The catalog-built curried function; each Invoke applies exactly one int to it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> InnerCurried;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedIntFormatter(FSharpFunc<int, FSharpFunc<int, string>> clo1)
            {
                InnerCurried = clo1;
            }
            /// <summary>
            /// For example, with a format expecting two ints, Invoke(3) returns an IntFormatter1
            /// that holds InnerCurried(3). A later Invoke(4) on that result yields
            /// InnerCurried(3)(4), the finished string.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(int value)
            {
                // The partial application happens here, at the first argument, not deferred until
                // the second int arrives.
                FSharpFunc<int, string> next = InnerCurried.Invoke(value);
                // Wraps the partial function so the second stage is also one of this group's own
                // serializable FSharpFunc types.
                return new ClosureFactories.IntFormatter1(next);
            }
        }

        /// <summary>
        /// Factory for the two-int path; its format's fifth type argument is Tuple&lt;int, int&gt;,
        /// matching the two int parameters of the printer type.
        /// </summary>
        [Serializable]
        internal class CurriedIntFormatterFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>>, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedIntFormatterFactory()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>> tupledArg)
            {
                // As in the other factories, a null tupledArg throws a NullReferenceException
                // here.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>> format = tupledArg.Item2;
                // Reference upcast that drops the Tuple<int, int> type argument; the same format
                // object is passed on.
                PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string> baseFormat = format;
                // Requests a curried function from the catalog, so the two ints are applied one at
                // a time rather than as a tuple.
                FSharpFunc<int, FSharpFunc<int, string>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<int, FSharpFunc<int, string>>>(key, baseFormat);
                // Returns the first stage; the caller must Invoke twice, once for each int, to get
                // text.
                return new ClosureFactories.CurriedIntFormatter(formatter);
            }
        }

        /// <summary>
        /// Single-int forwarding closure, built by IntFormatterFactory; unlike IntFormatter1, it
        /// wraps the catalog's function directly.
        /// </summary>
        [Serializable]
        internal class IntFormatter2 : FSharpFunc<int, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntFormatter2(FSharpFunc<int, string> clo1)
            {
                InnerFunc = clo1;
            }
            /// <summary>
            /// Forwards the int unchanged, so any int value is allowed here and range handling
            /// rests with the wrapped function.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(int value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Factory for formats with one int argument; the fifth type argument of its format is int.
        /// </summary>
        [Serializable]
        internal class IntFormatterFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>>, FSharpFunc<int, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntFormatterFactory()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<int, string>, Unit, string, string> baseFormat = format;
                // Asks the catalog for an int-to-string function for the key, which the next line
                // wraps without changing it.
                FSharpFunc<int, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<int, string>>(key, baseFormat);
                return new ClosureFactories.IntFormatter2(formatter);
            }
        }

        /// <summary>
        /// Forwarding string closure; this is the type created by StringFormatterFactory7.
        /// </summary>
        [Serializable]
        internal class StringFormatter7 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatter7(FSharpFunc<string, string> clo1)
            {
                InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// String-formatter factory that returns a StringFormatter7 from a (key, format) pair.
        /// </summary>
        [Serializable]
        internal class StringFormatterFactory7 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatterFactory7()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // One catalog lookup per call. Repeated calls with an equal key and format each
                // build a new function and a new wrapper.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFormatter7(formatter);
            }
        }

        /// <summary>
        /// Forwarding string closure with the same layout as the others: one stored function and
        /// one pass-through Invoke.
        /// </summary>
        [Serializable]
        internal class StringFormatter8 : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatter8(FSharpFunc<string, string> clo1)
            {
                InnerFunc = clo1;
            }
            /// <summary>
            /// Returns the stored function's result directly; a null InnerFunc throws here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }
    }
}
