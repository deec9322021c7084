/*
 * Turns a pair of message text and an F# printf format into a callable closure. Each *FormatFunc
 * class unpacks that pair, passes both parts to Messages.MessageCatalog.ApplyFormat, and wraps the
 * returned printer in a matching wrapper closure. Each wrapper keeps the printer in a public Inner
 * field and forwards every Invoke to it, so calling the wrapper with the format's arguments yields
 * the resulting string. For curried printers, StringToIntFunc and SuffixFactory take the first
 * argument, call Inner with it, and wrap the partly applied printer in a further wrapper, so the
 * arguments are supplied one call at a time. Every constructor in this file calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized before it stores anything, so creating any
 * of these closures first runs that initializer.
 */
namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        internal partial class FormatCurriedFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Builds a one-string-argument printer from the (text, format) pair, using the same
            /// steps as FormatTupleFunc below. The only difference is that the result is wrapped as
            /// StringMapperNine instead of StringTransform6. NoInlining keeps the JIT from inlining
            /// this method, so it stays a separate frame in stack traces.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                // Item1 is the message text and Item2 is the printf format. Both are passed on
                // unchanged, with no null or empty check here.
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // The type argument FSharpFunc<string, string> matches the format's first
                // PrintfFormat parameter. It states that the resulting printer takes one string
                // and returns a string, as the format's tuple parameter of string also indicates.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(text, baseFormat);
                // The caller gets a wrapper, not the raw printer. Invoking that wrapper with a
                // string is what produces the message.
                return new StringMapperNine(formatter);
            }
        }

        /// <summary>
        /// Serializable lets serializers that honor the attribute process the closure together with
        /// its Inner field. This only works if the stored printer is serializable as well.
        /// </summary>
        [System.Serializable]
        internal class StringTransform6 : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// The initializer runs before Inner is assigned. The inner argument is stored as given
            /// without a null check, so a null printer fails only later, when Invoke dereferences
            /// Inner.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringTransform6(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Hidden from debugger variable windows. The field is still public and can be
            /// reassigned, and any reassignment changes what later Invoke calls return.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Forwards the argument as is and returns the printer's result unchanged. For
                // example, if Inner maps "disk" to "no disk", Invoke("disk") returns "no disk".
                // Exceptions thrown by the printer propagate to the caller.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Stateless factory closure: it has no fields, so one instance can be reused for any
        /// number of (text, format) pairs.
        /// </summary>
        [System.Serializable]
        internal class FormatTupleFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Only runs the shared initializer. No other setup is needed because every input
            /// arrives through Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatTupleFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Each call makes a fresh ApplyFormat call and allocates a new StringTransform6, so no
            /// printer is cached or shared between calls.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // Whatever ApplyFormat returns becomes the wrapper's Inner. If it throws, no
                // wrapper is created and the exception reaches this method's caller.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(text, baseFormat);
                // The result of this step is what callers invoke with the single string argument.
                return new StringTransform6(formatter);
            }
        }

        /// <summary>
        /// Has the same shape as StringTransform6. In this file it is created only by
        /// MessageFormatFunc.
        /// </summary>
        [System.Serializable]
        internal class MessageTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Runs the initializer, then keeps the printer without copying or checking it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MessageTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Public and hidden from the debugger, like every Inner field in this file.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Pure delegation: MessageTransform adds no behavior of its own to the printer it
                // wraps.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Factory for MessageTransform. It has no state, so instances are interchangeable.
        /// </summary>
        [System.Serializable]
        internal class MessageFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Only the initializer call. All work is deferred to Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MessageFormatFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Unpacks the pair, asks ApplyFormat for a one-string printer, and wraps that printer
            /// as MessageTransform.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // As in the other factories, the printer's arity is fixed by the type argument,
                // here one string in and one string out.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(text, baseFormat);
                // Returns a new MessageTransform for each call.
                return new MessageTransform(formatter);
            }
        }

        /// <summary>
        /// Another single-string wrapper, created in this file only by TextFormatFunc.
        /// </summary>
        [System.Serializable]
        internal class TextTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// The initializer call comes before storing inner, matching every other constructor
            /// here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TextTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Holds the printer that Invoke uses. A null value makes Invoke throw
            /// NullReferenceException.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Passes value straight through and returns the printer's string.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Factory pairing a (text, format) tuple with a TextTransform wrapper.
        /// </summary>
        [System.Serializable]
        internal class TextFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// No fields to set, only the shared initializer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TextFormatFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Follows the same unpack, ApplyFormat and wrap sequence as FormatTupleFunc.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // The text and format go to ApplyFormat in that order, text first.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(text, baseFormat);
                // The caller receives the TextTransform and supplies the single string argument
                // later.
                return new TextTransform(formatter);
            }
        }

        /// <summary>
        /// Last stage of a curried two-argument printer: it holds the function that still needs the
        /// int and returns the final string.
        /// </summary>
        [System.Serializable]
        internal class IntToStringFunc : Microsoft.FSharp.Core.FSharpFunc<int, string>
        {
            /// <summary>
            /// Stores the remaining int-to-string step. This constructor is called from
            /// StringToIntFunc.Invoke with the partly applied printer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntToStringFunc(Microsoft.FSharp.Core.FSharpFunc<int, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// The printer after its string argument has already been applied.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<int, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(int value)
            {
                // Completes the curried call. Invoke(7) returns exactly Inner.Invoke(7), which is
                // the fully formatted string.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// First stage of a curried string-then-int printer. Invoking it consumes the string and
        /// hands back an IntToStringFunc for the int.
        /// </summary>
        [System.Serializable]
        internal class StringToIntFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>
        {
            /// <summary>
            /// Runs the initializer and then stores the whole curried printer, which has not yet
            /// been applied.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringToIntFunc(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Function from string to the next function from int to string, as ApplyFormat
            /// returned it for PairFormatFunc.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(string value)
            {
                // Applies only the first argument. For example, Invoke("count") calls Inner with
                // "count" and returns a function that still waits for the int.
                var next = Inner.Invoke(value);
                // Rewraps each partial result so that every stage is a closure from this file.
                // Each call creates a new IntToStringFunc, so one StringToIntFunc can be applied
                // to many strings independently.
                return new IntToStringFunc(next);
            }
        }

        /// <summary>
        /// Factory for two-argument messages. The PrintfFormat tuple parameter
        /// System.Tuple&lt;string, int&gt; shows that the format takes a string and then an int, in
        /// that order.
        /// </summary>
        [System.Serializable]
        internal class PairFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, int>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>
        {
            /// <summary>
            /// Stateless, so only the initializer runs.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PairFormatFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// The result is the curried chain: calling Invoke(s) and then Invoke(n) on what comes
            /// back gives the message string.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, int>>> tupledArg)
            {
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // The type argument is the curried printer type string -> int -> string, so
                // ApplyFormat is asked for a function that takes its two arguments one call at a
                // time.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>(text, baseFormat);
                // Wraps only the outer stage here. The inner IntToStringFunc is created when the
                // string argument arrives.
                return new StringToIntFunc(formatter);
            }
        }

        /// <summary>
        /// Single-string wrapper created in this file only by LabelFormatFunc.
        /// </summary>
        [System.Serializable]
        internal class LabelTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Initializer first, then storage, without validating inner.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LabelTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Public field read by every Invoke call, so later reassignment affects future
            /// results.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Delegates directly and returns the printer's output unchanged.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Stateless factory that produces LabelTransform wrappers.
        /// </summary>
        [System.Serializable]
        internal class LabelFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Nothing to initialize besides the shared runtime call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LabelFormatFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Unpacks the pair, formats it through ApplyFormat, and wraps the resulting one-string
            /// printer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // The type argument fixes the printer as one string in and one string out,
                // matching the format's first type parameter.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(text, baseFormat);
                // Each call returns a new LabelTransform wrapper.
                return new LabelTransform(formatter);
            }
        }

        /// <summary>
        /// Single-string wrapper created in this file only by TitleFormatFunc.
        /// </summary>
        [System.Serializable]
        internal class TitleTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Keeps the given printer as is after the initializer has run.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TitleTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Hidden from the debugger but public. A null value here makes Invoke throw
            /// NullReferenceException.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Returns whatever the printer returns for value, and lets any exception from it
                // propagate.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Factory pairing a (text, format) tuple with a TitleTransform.
        /// </summary>
        [System.Serializable]
        internal class TitleFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Constructor with no fields to set.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TitleFormatFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Same sequence as the other single-string factories, differing only in the wrapper
            /// type it returns.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // Text and format are handed over unchanged.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(text, baseFormat);
                // The TitleTransform wrapper is what callers later invoke with one string.
                return new TitleTransform(formatter);
            }
        }

        /// <summary>
        /// Single-string wrapper created in this file only by BodyFormatFunc.
        /// </summary>
        [System.Serializable]
        internal class BodyTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Stores inner without copying it, so the wrapper and ApplyFormat's result refer to
            /// the same printer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BodyTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Backing printer for Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Pure forwarding with no extra processing.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Stateless factory for BodyTransform wrappers.
        /// </summary>
        [System.Serializable]
        internal class BodyFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// The shared initializer is its only work.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BodyFormatFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Unpacks the tuple, obtains a printer through ApplyFormat, and wraps it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // If ApplyFormat throws, the exception escapes before any wrapper is built.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(text, baseFormat);
                // Returns a new BodyTransform for each call.
                return new BodyTransform(formatter);
            }
        }

        /// <summary>
        /// Single-string wrapper created in this file only by FooterFormatFunc.
        /// </summary>
        [System.Serializable]
        internal class FooterTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Initializer first, then the unchecked store of inner.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FooterTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Holds the printer that each Invoke call forwards to.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Gives back the printer's result for value unchanged.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Factory producing FooterTransform wrappers from a (text, format) pair.
        /// </summary>
        [System.Serializable]
        internal class FooterFormatFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Has no fields, so one instance can serve every call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FooterFormatFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Builds a one-string printer and wraps it, using the same steps as the other
            /// factories.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                var text = tupledArg.Item1;
                var format = tupledArg.Item2;
                var baseFormat = format;
                // Requests a printer that takes one string and returns a string.
                var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(text, baseFormat);
                // Each call allocates a new FooterTransform.
                return new FooterTransform(formatter);
            }
        }

        /// <summary>
        /// Final stage behind SuffixFactory. It holds a printer that still needs one string.
        /// </summary>
        [System.Serializable]
        internal class SuffixTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Stores the partly applied printer passed in by SuffixFactory.Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal SuffixTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// The printer that remains after the first string argument has been applied.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Completes a string-then-string call by applying the second argument and
                // returning the printer's result.
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// First stage of a curried two-string printer, the string-only counterpart of
        /// StringToIntFunc.
        /// </summary>
        [System.Serializable]
        internal class SuffixFactory : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Keeps the full curried printer. Neither argument has been applied yet.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal SuffixFactory(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            /// <summary>
            /// Function from the first string to a function of the second string.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute( System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Inner;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string value)
            {
                // Applies only the first string. For example, Invoke("a") returns a closure that
                // still needs the second string before any text is produced.
                var next = Inner.Invoke(value);
                // Wraps the partial result so that the second call also goes through a closure
                // from this file. A new SuffixTransform is created for each first argument.
                return new SuffixTransform(next);
            }
        }
    }
}
