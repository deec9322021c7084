/*
 * Builds string-formatting closures from a tuple of a string and an F# PrintfFormat with one, two
 * or three string holes. Each factory class narrows the format to the four-parameter PrintfFormat
 * base type and passes it, with the string, to Messages.MessageCatalog.ApplyFormat. It then wraps
 * the returned curried function in another closure object. The curried forwarders apply one string
 * to the function they hold and wrap the resulting function in the next smaller forwarder, down to
 * a one-string forwarder that returns the final string. No state is shared: each wrapper owns only
 * the function given to its constructor.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// Factory for the one-hole case, whose format's printer type is string -&gt; string.
        /// Serializable lets an instance be serialized, which for the wrapper classes also needs
        /// the runtime type of their stored function to be serializable.
        /// </summary>
        [Serializable]
        internal class PrintfStringPartial : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// NoInlining keeps the JIT from inlining these members, so each one shows as its own
            /// frame in stack traces.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfStringPartial() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                // Item1 is passed to ApplyFormat unchanged as its first argument.
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                // This is an implicit upcast. The five-parameter PrintfFormat derives from the
                // four-parameter one, so only the Tuple type argument (string here) is dropped. It
                // is the same object.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> _arg1 = item2;
                // The type argument must match the format's printer type, one string in and a
                // string out, or this line does not compile.
                FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, _arg1);
                // The function from ApplyFormat is returned inside StringFuncGate rather than
                // directly.
                return new StringFuncGate(clo2);
            }
        }

        /// <summary>
        /// Final stage of the two-hole chain built by PrintfCurriedFactory2. It holds the function
        /// left after the first string is applied and forwards the second string to it.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapper : FSharpFunc<string, string>
        {
            /// <summary>
            /// Hidden from debugger variable windows. It is set once by the constructor and read on
            /// every Invoke.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFunctionWrapper(FSharpFunc<string, string> clo2)
            {
                WrappedFunction = clo2;
            }
            /// <summary>
            /// Pure forwarding, so the result and any exception come from the wrapped function. A
            /// null field throws NullReferenceException here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => WrappedFunction.Invoke(a);
        }

        /// <summary>
        /// First stage of the two-hole chain. Applying one string yields a StringFunctionWrapper,
        /// not the raw inner function.
        /// </summary>
        [Serializable]
        internal class CurriedStringWrapper7 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> WrappedCurriedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStringWrapper7(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                WrappedCurriedFunction = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Each call allocates a new wrapper, so applying the same first string twice gives
                // two distinct objects that behave alike.
                FSharpFunc<string, string> clo2 = WrappedCurriedFunction.Invoke(a);
                return new StringFunctionWrapper(clo2);
            }
        }

        /// <summary>
        /// Two-hole variant: the format's printer is string -&gt; string -&gt; string and its Tuple
        /// type is (string, string).
        /// </summary>
        [Serializable]
        internal class PrintfCurriedFactory2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfCurriedFactory2() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
                // Same upcast as in the one-hole factory; the (string, string) Tuple type argument
                // is dropped.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> _arg1 = item2;
                FSharpFunc<string, FSharpFunc<string, string>> clo2 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(item, _arg1);
                // For example, with a two-hole format, calling the returned object with "a" and
                // then "b" runs clo2 with "a" and "b" through CurriedStringWrapper7 and then
                // StringFunctionWrapper.
                return new CurriedStringWrapper7(clo2);
            }
        }

        /// <summary>
        /// Inner stage for CurriedFunctionPartial. It has the same forwarding shape as
        /// StringFunctionWrapper, but it is a separate type, so this chain shares no classes with
        /// the PrintfCurriedFactory2 chain.
        /// </summary>
        [Serializable]
        internal class StringFunctionForwarder : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ForwardedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFunctionForwarder(FSharpFunc<string, string> clo2)
            {
                ForwardedFunction = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => ForwardedFunction.Invoke(a);
        }

        /// <summary>
        /// Outer stage of the chain returned by CurriedPrintfFactory3.
        /// </summary>
        [Serializable]
        internal class CurriedFunctionPartial : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> ForwardedCurriedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedFunctionPartial(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                ForwardedCurriedFunction = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Applying a fills the first hole, and the remaining one-string function is
                // wrapped before it is returned.
                FSharpFunc<string, string> clo2 = ForwardedCurriedFunction.Invoke(a);
                return new StringFunctionForwarder(clo2);
            }
        }

        /// <summary>
        /// Same input type and steps as PrintfCurriedFactory2; only the wrapper class it returns
        /// differs.
        /// </summary>
        [Serializable]
        internal class CurriedPrintfFactory3 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPrintfFactory3() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> _arg1 = item2;
                // ApplyFormat is generic over the printer type and is instantiated here for two
                // curried strings.
                FSharpFunc<string, FSharpFunc<string, string>> clo2 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(item, _arg1);
                return new CurriedFunctionPartial(clo2);
            }
        }

        /// <summary>
        /// Inner stage of the CurriedPipeline chain; it forwards the last string and returns the
        /// formatted result.
        /// </summary>
        [Serializable]
        internal class StringPipeline : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> PipedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringPipeline(FSharpFunc<string, string> clo2)
            {
                PipedFunction = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => PipedFunction.Invoke(a);
        }

        /// <summary>
        /// Outer stage returned by CurriedPrintfPipeline, built like CurriedFunctionPartial.
        /// </summary>
        [Serializable]
        internal class CurriedPipeline : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> PipedCurriedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPipeline(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                PipedCurriedFunction = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // The call on the stored function happens here, so ApplyFormat's function sees the
                // first string before the second is supplied.
                FSharpFunc<string, string> clo2 = PipedCurriedFunction.Invoke(a);
                return new StringPipeline(clo2);
            }
        }

        /// <summary>
        /// Third factory for the two-hole shape; it differs from the other two only in the wrapper
        /// classes it uses.
        /// </summary>
        [Serializable]
        internal class CurriedPrintfPipeline : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPrintfPipeline() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> _arg1 = item2;
                FSharpFunc<string, FSharpFunc<string, string>> clo2 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(item, _arg1);
                return new CurriedPipeline(clo2);
            }
        }

        /// <summary>
        /// Last of the three stages in the chain from TripleCurriedPrintfFactory. It receives the
        /// function left after two strings are applied.
        /// </summary>
        [Serializable]
        internal class StringTransform : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> TransformedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringTransform(FSharpFunc<string, string> clo3)
            {
                TransformedFunction = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => TransformedFunction.Invoke(a);
        }

        /// <summary>
        /// Middle stage of the three-hole chain. It holds the function left after the first string
        /// and wraps what remains after the second.
        /// </summary>
        [Serializable]
        internal class CurriedTransform : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> TransformedCurriedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedTransform(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                TransformedCurriedFunction = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // clo3 still expects the third string and is wrapped as StringTransform.
                FSharpFunc<string, string> clo3 = TransformedCurriedFunction.Invoke(a);
                return new StringTransform(clo3);
            }
        }

        /// <summary>
        /// Outermost stage of the three-hole chain.
        /// </summary>
        [Serializable]
        internal class CurriedTripleTransform : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> ComposedCurriedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedTripleTransform(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                ComposedCurriedFunction = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                // For example, with a three-hole format, Invoke("x") returns a CurriedTransform,
                // whose Invoke("y") returns a StringTransform, whose Invoke("z") returns the
                // formatted string. A full call therefore allocates three wrapper objects.
                FSharpFunc<string, FSharpFunc<string, string>> clo3 = ComposedCurriedFunction.Invoke(a);
                return new CurriedTransform(clo3);
            }
        }

        /// <summary>
        /// Three-hole variant: the printer is string -&gt; string -&gt; string -&gt; string and the
        /// Tuple type is (string, string, string).
        /// </summary>
        [Serializable]
        internal class TripleCurriedPrintfFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TripleCurriedPrintfFactory() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(
                Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> item2 = tupledArg.Item2;
                // The upcast drops the three-string Tuple type argument, which ApplyFormat's
                // parameter type does not carry.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> _arg1 = item2;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo2 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, _arg1);
                // Only the outer wrapper is built here; the inner two are created lazily as
                // strings are applied.
                return new CurriedTripleTransform(clo2);
            }
        }

        /// <summary>
        /// One-hole forwarder returned by PrintfComposerFactory.
        /// </summary>
        [Serializable]
        internal class StringComposer : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ComposedFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringComposer(FSharpFunc<string, string> clo1)
            {
                ComposedFunction = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => ComposedFunction.Invoke(a);
        }

        /// <summary>
        /// Same steps as PrintfStringPartial, except that it returns a StringComposer instead of a
        /// StringFuncGate.
        /// </summary>
        [Serializable]
        internal class PrintfComposerFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfComposerFactory() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> _arg1 = item2;
                // The formatted function for a single string hole is obtained here and wrapped on
                // the next line.
                FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, _arg1);
                return new StringComposer(clo2);
            }
        }

        /// <summary>
        /// One-hole forwarder returned by PrintfStringStepFactory.
        /// </summary>
        [Serializable]
        internal class StringComposerStep : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> ComposedStepFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringComposerStep(FSharpFunc<string, string> clo1)
            {
                ComposedStepFunction = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => ComposedStepFunction.Invoke(a);
        }

        /// <summary>
        /// Same as PrintfComposerFactory except for the wrapper type it returns.
        /// </summary>
        [Serializable]
        internal class PrintfStringStepFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfStringStepFactory() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> _arg1 = item2;
                FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, _arg1);
                // A new StringComposerStep is created on every Invoke of this factory, even for
                // the same tuple.
                return new StringComposerStep(clo2);
            }
        }

        [Serializable]
        internal partial class StringCaptureWrapper : FSharpFunc<string, string>
        {
            /// <summary>
            /// Holds a one-string function in the same way as the other forwarders, and is likewise
            /// hidden from debugger displays.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Callback;
        }
    }
}
