/*
 * Turns a pair of a range string and an F# printf format into a callable string formatter. Each
 * factory's Invoke unpacks the tuple, passes both parts to Messages.MessageCatalog.ApplyFormat,
 * and wraps the function it returns in a small forwarding closure. Formats that take one string
 * give an FSharpFunc<string, string> wrapper whose Invoke hands its argument straight to the held
 * function. Two-string formats give a curried wrapper: it applies the first string, then wraps the
 * one-argument function that remains in a second forwarding wrapper. The wrappers defined here
 * each hold their target in a field set by their constructor, and every factory call builds a new
 * wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        internal partial class PrintfPairThunk : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Invoke splits the tuple into its range string and a format whose printer takes two
            /// strings. It gets the matching curried function from ApplyFormat and returns it
            /// inside a CurriedProxy. A null tupledArg throws NullReferenceException at the first
            /// Item read.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string range = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                var format1 = format;
                // The type argument matches the format's printer type, FSharpFunc<string,
                // FSharpFunc<string, string>>, so the function returned takes its two strings one
                // at a time.
                var partialApplication = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(range, format1);
                // A new CurriedProxy is built on every call and nothing is cached, so two calls
                // with the same tuple give two distinct wrapper objects.
                return new ClosureFactories.CurriedProxy(partialApplication);
            }
        }
        /// <summary>
        /// Forwarding closure returned by TupledPrintfOneArg: it keeps the formatter that
        /// ApplyFormat produced and passes each string straight to it. Being [Serializable], it can
        /// be binary-serialized only if the function held in Inner is serializable as well.
        /// </summary>
        [Serializable]
        internal class StringFuncAdapter2 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Public and initially null, but the constructor always overwrites it. It is null only
            /// if null was passed in, and Invoke would then throw NullReferenceException.
            /// </summary>
            public FSharpFunc<string, string> Inner = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncAdapter2(FSharpFunc<string, string> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Returns exactly what the held formatter gives for a; nothing is cached, so each
                // call runs the formatter again.
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// Factory for single-string messages: the format's printer type is FSharpFunc&lt;string,
        /// string&gt; and its tuple type is string, so one string goes in and one formatted string
        /// comes out. It has no fields, so one instance can serve any number of calls.
        /// </summary>
        [Serializable]
        internal class TupledPrintfOneArg : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Empty constructor: the factory captures nothing, because everything it needs arrives
            /// in the tuple passed to Invoke.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledPrintfOneArg()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                // Item1 is the range string given to ApplyFormat together with the format; only
                // ApplyFormat gives it meaning.
                string range = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                var format1 = format;
                // ApplyFormat is instantiated at FSharpFunc<string, string>, the format's printer
                // type, so the function returned expects exactly the one string the format
                // consumes.
                var partialApplication = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(range, format1);
                // Each call wraps the result in a new object whose Invoke forwards unchanged.
                return new ClosureFactories.StringFuncAdapter2(partialApplication);
            }
        }
        /// <summary>
        /// Has the same forwarding shape as StringFuncAdapter2 but is created by
        /// TupledPrintfFactory; the two differ only in which factory builds them.
        /// </summary>
        [Serializable]
        internal class StringFuncDelegate : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncDelegate(FSharpFunc<string, string> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Adds one virtual call per use; the string returned comes only from Inner.
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// Unpacks a (range, format) pair for a one-string format and returns a StringFuncDelegate
        /// around the function ApplyFormat builds. The steps match TupledPrintfOneArg, and only the
        /// wrapper type differs.
        /// </summary>
        [Serializable]
        internal class TupledPrintfFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledPrintfFactory()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string range = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                var format1 = format;
                var partialApplication = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(range, format1);
                // The constructor does no null check, so a null result from ApplyFormat would be
                // stored and fail only when the wrapper's Invoke runs.
                return new ClosureFactories.StringFuncDelegate(partialApplication);
            }
        }
        /// <summary>
        /// Forwarding wrapper that TupledFormatFactory returns around the one-string formatter from
        /// ApplyFormat.
        /// </summary>
        [Serializable]
        internal class StringFuncHolder7 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Set once in the constructor and written nowhere else in these classes. Because it is
            /// public, other code in the assembly could still replace it.
            /// </summary>
            public FSharpFunc<string, string> Inner = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncHolder7(FSharpFunc<string, string> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// Another one-string factory with the same unpack, ApplyFormat, wrap sequence, ending in a
        /// StringFuncHolder7.
        /// </summary>
        [Serializable]
        internal class TupledFormatFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TupledFormatFactory()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string range = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                var format1 = format;
                // The range and format are passed through as received; this method applies no
                // check or default to either.
                var partialApplication = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(range, format1);
                return new ClosureFactories.StringFuncHolder7(partialApplication);
            }
        }
        /// <summary>
        /// Forwarding wrapper created by PrintfStringFactory; its Invoke does nothing beyond
        /// calling Inner.
        /// </summary>
        [Serializable]
        internal class StringFuncCarrier3 : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncCarrier3(FSharpFunc<string, string> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // A failure inside the held formatter propagates to the caller unchanged, because
                // nothing here catches it.
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// One-string factory whose Invoke returns a StringFuncCarrier3 around the ApplyFormat
        /// result.
        /// </summary>
        [Serializable]
        internal class PrintfStringFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfStringFactory()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string range = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                var format1 = format;
                var partialApplication = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(range, format1);
                // Wraps the function so the caller receives a StringFuncCarrier3 rather than the
                // raw ApplyFormat result.
                return new ClosureFactories.StringFuncCarrier3(partialApplication);
            }
        }
        /// <summary>
        /// Forwarding wrapper returned by PrintfBinderFactory, holding the one-string formatter.
        /// </summary>
        [Serializable]
        internal class StringFuncBinder : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncBinder(FSharpFunc<string, string> clo1)
            {
                this.Inner = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Result is Inner's output for a, with no change.
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// One-string factory that pairs with StringFuncBinder; a tuple whose format has a
        /// different printer type would not type-check against this Invoke.
        /// </summary>
        [Serializable]
        internal class PrintfBinderFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfBinderFactory()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string range = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                var format1 = format;
                var partialApplication = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(range, format1);
                // Builds a new StringFuncBinder per call, so each caller gets its own wrapper
                // object.
                return new ClosureFactories.StringFuncBinder(partialApplication);
            }
        }
        /// <summary>
        /// Second stage of the pair that CurriedStringFunc2 builds: it holds the function that
        /// remains after the first string was applied, and takes the second.
        /// </summary>
        [Serializable]
        internal class CurriedStringWrapper6 : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStringWrapper6(FSharpFunc<string, string> clo2)
            {
                this.Inner = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Supplying the second string here completes the message, so the returned string
                // is the fully formatted result.
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// First stage of a two-string formatter. Traced: f.Invoke("a") calls
        /// InnerCurried.Invoke("a") to get clo2 and returns new CurriedStringWrapper6(clo2); then
        /// .Invoke("b") returns clo2.Invoke("b"), the finished string.
        /// </summary>
        [Serializable]
        internal class CurriedStringFunc2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStringFunc2(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                this.InnerCurried = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Each call applies a fresh first argument. For example, Invoke("a") and
                // Invoke("c") give two wrappers that share InnerCurried but hold different clo2
                // values.
                FSharpFunc<string, string> clo2 = this.InnerCurried.Invoke(a);
                return new ClosureFactories.CurriedStringWrapper6(clo2);
            }
        }
        /// <summary>
        /// Factory for two-string messages: the printer type is FSharpFunc&lt;string,
        /// FSharpFunc&lt;string, string&gt;&gt; and the tuple type is Tuple&lt;string, string&gt;.
        /// It returns a CurriedStringFunc2, so callers pass the strings one at a time.
        /// </summary>
        [Serializable]
        internal class CurriedPrintfFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPrintfFactory()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string range = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                var format1 = format;
                // Only the first stage is wrapped here; the second-stage wrapper is created later,
                // each time the returned function is applied.
                var partialApplication = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(range, format1);
                return new ClosureFactories.CurriedStringFunc2(partialApplication);
            }
        }
        /// <summary>
        /// Second-stage forwarder created by CurriedResultFunc2 around the function that still
        /// awaits the second string.
        /// </summary>
        [Serializable]
        internal class CurriedResultWrapper : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedResultWrapper(FSharpFunc<string, string> clo2)
            {
                this.Inner = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// Curried first stage returned by CurriedPrintfBuilder. Invoke applies one string to
        /// InnerCurried and wraps what remains in a CurriedResultWrapper.
        /// </summary>
        [Serializable]
        internal class CurriedResultFunc2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedResultFunc2(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                this.InnerCurried = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Calling InnerCurried before building the wrapper means any exception from the
                // first application surfaces now, not when the second string is given.
                FSharpFunc<string, string> clo2 = this.InnerCurried.Invoke(a);
                return new ClosureFactories.CurriedResultWrapper(clo2);
            }
        }
        /// <summary>
        /// Two-string factory with the same steps as CurriedPrintfFactory, ending in a
        /// CurriedResultFunc2.
        /// </summary>
        [Serializable]
        internal class CurriedPrintfBuilder : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPrintfBuilder()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string range = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                var format1 = format;
                var partialApplication = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(range, format1);
                // Returns the curried stage directly; the caller must apply two strings in order
                // to get the message.
                return new ClosureFactories.CurriedResultFunc2(partialApplication);
            }
        }
        /// <summary>
        /// Final forwarding stage paired with ChainedStringFunc3.
        /// </summary>
        [Serializable]
        internal class ChainedStringWrapper2 : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> Inner = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ChainedStringWrapper2(FSharpFunc<string, string> clo2)
            {
                this.Inner = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// Curried first stage: Invoke("x") applies "x" to InnerCurried and returns a
        /// ChainedStringWrapper2 holding the one-string function that remains.
        /// </summary>
        [Serializable]
        internal class ChainedStringFunc3 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried = null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ChainedStringFunc3(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                this.InnerCurried = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                FSharpFunc<string, string> clo2 = this.InnerCurried.Invoke(a);
                // The wrapper adds nothing but a fixed type, so applying it to the second string
                // gives the same result as calling the remaining function directly.
                return new ClosureFactories.ChainedStringWrapper2(clo2);
            }
        }
        [Serializable]
        internal partial class CurriedPrintfCreator : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Takes no arguments and stores nothing. The class's base type has the same
            /// tuple-to-curried-function shape as CurriedPrintfFactory and CurriedPrintfBuilder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPrintfCreator()
            {
            }
        }
    }
}
