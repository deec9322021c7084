/*
 * Builds string-producing F# function values from a string paired with a printf-style format. Each
 * binder takes that tuple, widens the five-parameter format to its four-parameter base type, hands
 * both to Messages.MessageCatalog.ApplyFormat, and wraps the function it gets back in a forwarding
 * class of its own. The one-argument wrappers pass each string straight to the wrapped function
 * and return its result unchanged. TripleFormatBinder does the same for a three-argument format,
 * and its result is consumed one string at a time through NestedCurriedStep, CurriedStringStep and
 * StringPipe. Every wrapper holds only the function given to its constructor.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// Result type of FormatPartialBinder: a string-to-string function that adds no behaviour
        /// of its own, so any output comes from the wrapped function.
        /// </summary>
        [Serializable]
        internal class StringMapper3 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Set once by the constructor and read by every Invoke; the attribute only hides it
            /// from debugger variable views. Because the class is Serializable, this function is
            /// serialized along with the wrapper.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            /// <summary>
            /// No null check: a null argument is accepted here and only shows up as a
            /// NullReferenceException on the first Invoke.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapper3(FSharpFunc<string, string> clo1)
            {
                WrappedFunc = clo1;
            }

            /// <summary>
            /// NoInlining keeps this method out of JIT inlining, so it stays a distinct frame in
            /// stack traces. The argument is forwarded as is, and exceptions from the wrapped
            /// function propagate unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Binder without fields whose Invoke turns a (string, format) tuple into a StringMapper3.
        /// </summary>
        [Serializable]
        internal class FormatPartialBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatPartialBinder()
            {
            }

            /// <summary>
            /// Item1 is read first, so a null tuple throws NullReferenceException before
            /// ApplyFormat is reached.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                // Widening assignment: the five-type-parameter PrintfFormat derives from the
                // four-parameter PrintfFormat, and ApplyFormat takes the base type, so the
                // tuple-type parameter (string here) is dropped.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = item2;
                // Called once per binder invocation; the returned function is then reused by the
                // wrapper for every later string, so ApplyFormat's own work happens here and not
                // per formatted call.
                FSharpFunc<string, string> loggingWriter = Messages.MessageCatalog.ApplyFormat(item, newFormat);
                // A new wrapper is allocated on every Invoke; nothing is cached between calls, so
                // binding the same tuple twice yields two distinct objects.
                return new StringMapper3(loggingWriter);
            }
        }

        /// <summary>
        /// Same forwarding shape as StringMapper3, produced by FormatFilterBinder; it passes every
        /// input through and drops or alters nothing itself.
        /// </summary>
        [Serializable]
        internal class StringFilter2 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Only state of the wrapper; a null here is not caught until Invoke dereferences it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFilter2(FSharpFunc<string, string> clo1)
            {
                WrappedFunc = clo1;
            }

            /// <summary>
            /// Output equals the wrapped function's output for the same input string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Follows the same three steps as FormatPartialBinder; only the wrapper type it returns
        /// differs.
        /// </summary>
        [Serializable]
        internal class FormatFilterBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatFilterBinder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                // Same upcast to the four-parameter base format that ApplyFormat expects.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = item2;
                FSharpFunc<string, string> loggingWriter = Messages.MessageCatalog.ApplyFormat(item, newFormat);
                // Wraps in StringFilter2, so callers can tell this binder's results apart by
                // runtime type only.
                return new StringFilter2(loggingWriter);
            }
        }

        /// <summary>
        /// Forwarding wrapper returned by FormatTransformBinder; it performs no transformation
        /// beyond calling the wrapped function.
        /// </summary>
        [Serializable]
        internal class StringTransformer : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringTransformer(FSharpFunc<string, string> clo1)
            {
                WrappedFunc = clo1;
            }

            /// <summary>
            /// A null input string is passed on unchanged; how it is handled is up to the wrapped
            /// function.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        /// <summary>
        /// One-argument binder, identical in flow to the others, returning a StringTransformer.
        /// </summary>
        [Serializable]
        internal class FormatTransformBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatTransformBinder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = item2;
                // The tuple's string and the widened format go together into ApplyFormat; the
                // order of these two arguments matches every other binder here.
                FSharpFunc<string, string> loggingWriter = Messages.MessageCatalog.ApplyFormat(item, newFormat);
                return new StringTransformer(loggingWriter);
            }
        }

        /// <summary>
        /// Last link of the three-argument chain: once CurriedStringStep has applied two strings,
        /// this applies the third and returns the final string.
        /// </summary>
        [Serializable]
        internal class StringPipe : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            /// <summary>
            /// The parameter name differs from the other wrappers, but the behaviour is the same
            /// single assignment.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringPipe(FSharpFunc<string, string> clo3)
            {
                WrappedFunc = clo3;
            }

            /// <summary>
            /// Yields the completed result; no further wrapper is created at this stage.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Middle link of the chain, holding a function that has taken one string and still needs
        /// two.
        /// </summary>
        [Serializable]
        internal class CurriedStringStep : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Curried function of two remaining string arguments; applying one returns another
            /// function.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> WrappedCurried;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStringStep(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                WrappedCurried = clo2;
            }

            /// <summary>
            /// Applies the second string and wraps the remaining one-argument function in a
            /// StringPipe, so each stage a caller receives is one of these forwarding types.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                FSharpFunc<string, string> arg = WrappedCurried.Invoke(a);
                return new StringPipe(arg);
            }
        }

        /// <summary>
        /// Outermost link returned by TripleFormatBinder, wrapping the full three-argument curried
        /// function.
        /// </summary>
        [Serializable]
        internal class NestedCurriedStep : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> WrappedCurried;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NestedCurriedStep(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                WrappedCurried = clo1;
            }

            /// <summary>
            /// Trace: NestedCurriedStep.Invoke("a") returns a CurriedStringStep, whose Invoke("b")
            /// returns a StringPipe, whose Invoke("c") returns the string the underlying function
            /// yields for a, b and c in that order. Each step allocates exactly one wrapper, three
            /// in total per complete call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                FSharpFunc<string, FSharpFunc<string, string>> arg = WrappedCurried.Invoke(a);
                return new CurriedStringStep(arg);
            }
        }

        /// <summary>
        /// Three-argument variant: the format's function type takes three strings in turn, and its
        /// tuple type is Tuple&lt;string, string, string&gt;.
        /// </summary>
        [Serializable]
        internal class TripleFormatBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TripleFormatBinder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> item2 = tupledArg.Item2;
                // Widening drops that tuple-type parameter, as in the one-argument binders.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> newFormat = item2;
                // The curried function from ApplyFormat is wrapped only at its outer level here;
                // the inner levels are wrapped as each argument arrives.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> loggingWriter = Messages.MessageCatalog.ApplyFormat(item, newFormat);
                // Returned before any string is supplied; nothing is formatted until all three
                // arguments have been applied.
                return new NestedCurriedStep(loggingWriter);
            }
        }

        /// <summary>
        /// Pass-through wrapper returned by FormatRelayBinder.
        /// </summary>
        [Serializable]
        internal class StringRelay : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringRelay(FSharpFunc<string, string> clo1)
            {
                WrappedFunc = clo1;
            }

            /// <summary>
            /// Forwards the call without inspecting or changing the input or the result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Binder returning a StringRelay; it reads the tuple, widens the format and calls
        /// ApplyFormat in the same order as the others.
        /// </summary>
        [Serializable]
        internal class FormatRelayBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatRelayBinder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = item2;
                // Any exception raised by ApplyFormat escapes this Invoke before a wrapper is
                // created.
                FSharpFunc<string, string> loggingWriter = Messages.MessageCatalog.ApplyFormat(item, newFormat);
                return new StringRelay(loggingWriter);
            }
        }

        /// <summary>
        /// Pass-through wrapper returned by FormatAdapterBinder; it converts no types, both ends
        /// are string.
        /// </summary>
        [Serializable]
        internal class StringAdapter : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringAdapter(FSharpFunc<string, string> clo1)
            {
                WrappedFunc = clo1;
            }

            /// <summary>
            /// Same single delegated call as the other string wrappers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        /// <summary>
        /// One-argument binder producing a StringAdapter around the ApplyFormat result.
        /// </summary>
        [Serializable]
        internal class FormatAdapterBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatAdapterBinder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = item2;
                // ApplyFormat is invoked synchronously here; the binder has no fallback if it
                // fails.
                FSharpFunc<string, string> loggingWriter = Messages.MessageCatalog.ApplyFormat(item, newFormat);
                return new StringAdapter(loggingWriter);
            }
        }

        /// <summary>
        /// Pass-through wrapper returned by FormatDecoratorBinder; it adds no prefix, suffix or
        /// other text of its own.
        /// </summary>
        [Serializable]
        internal class StringDecorator : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringDecorator(FSharpFunc<string, string> clo1)
            {
                WrappedFunc = clo1;
            }

            /// <summary>
            /// Return value is exactly the wrapped function's result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Binder producing a StringDecorator; apart from that type it matches FormatPartialBinder
        /// step for step.
        /// </summary>
        [Serializable]
        internal class FormatDecoratorBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatDecoratorBinder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = item2;
                // The resulting function is stored, not invoked, so no string is formatted at bind
                // time.
                FSharpFunc<string, string> loggingWriter = Messages.MessageCatalog.ApplyFormat(item, newFormat);
                return new StringDecorator(loggingWriter);
            }
        }

        /// <summary>
        /// Pass-through wrapper returned by FormatWrapperBinder.
        /// </summary>
        [Serializable]
        internal class StringWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringWrapper(FSharpFunc<string, string> clo1)
            {
                WrappedFunc = clo1;
            }

            /// <summary>
            /// Delegates directly; repeated calls with the same input reuse the same wrapped
            /// function each time.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Binder producing a StringWrapper from the tuple's string and format.
        /// </summary>
        [Serializable]
        internal class FormatWrapperBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatWrapperBinder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> newFormat = item2;
                // Same upcast-then-ApplyFormat sequence; the widening on the line above must come
                // first because ApplyFormat takes the base format type.
                FSharpFunc<string, string> loggingWriter = Messages.MessageCatalog.ApplyFormat(item, newFormat);
                return new StringWrapper(loggingWriter);
            }
        }

        /// <summary>
        /// Another single-field forwarding wrapper with the same string-to-string signature.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarder6 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> WrappedFunc;

            /// <summary>
            /// Stores the function for later calls; no validation happens here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncForwarder6(FSharpFunc<string, string> clo1)
            {
                WrappedFunc = clo1;
            }

            /// <summary>
            /// Forwards the argument and returns the wrapped function's result unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return WrappedFunc.Invoke(a);
            }
        }

        [Serializable]
        internal partial class FormatHandlerBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Empty constructor; the class declares the same tuple-to-string-function base type as
            /// the other binders.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatHandlerBinder()
            {
            }
        }
    }
}
