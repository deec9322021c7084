/*
 * Turns a message key and an F# printf format whose arguments are all strings into a curried
 * formatter, and wraps that formatter in small FSharpFunc adapters. Each Printf class takes a
 * (key, format) tuple and widens the format to the four-parameter PrintfFormat base. It passes key
 * and format to MessageCatalog.ApplyFormat and returns the outermost adapter around the result.
 * Each adapter stage applies one string to the function it holds and wraps the partial result in
 * the adapter for the next stage, and the last stage returns the finished string. Adapters keep no
 * state beyond the function they hold.
 */
using System;
using Microsoft.FSharp.Core;
namespace FormatClosures {
    internal static partial class ClosureFactories {
        internal partial class CurriedStringFuncE : FSharpFunc<string, FSharpFunc<string, string>> {
            /// <summary>
            /// Holds the two-stage curried formatter this stage forwards to.
            /// DebuggerBrowsableState.Never hides it from debugger variable windows, so step into
            /// Invoke to see it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> CurriedFuncE;
            /// <summary>
            /// NoInlining stops the JIT from inlining this constructor, so it keeps its own stack
            /// frame; the same attribute on every method here has the same effect.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringFuncE(FSharpFunc<string, FSharpFunc<string, string>> clo1) {
                // There is no null check, so a null clo1 is stored as is and only fails, with a
                // NullReferenceException, on the first Invoke.
                this.CurriedFuncE = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg) {
                // Applying the first string gives the one-argument remainder of the formatter. The
                // held formatter is called again on every Invoke, so two calls with different
                // first strings give two independent remainders.
                var next = this.CurriedFuncE.Invoke(arg);
                // The remaining one-argument stage is wrapped in StoredStringFunc, not in one
                // of the forwarding types in this file.
                return new ClosureFactories.StoredStringFunc(next);
            }
        }
        /// <summary>
        /// Entry point for two-string messages: given (key, format) it returns a CurriedStringFuncE
        /// that takes the two strings in two separate calls. For example,
        /// result.Invoke("x").Invoke("y") passes "x" to the formatter's first stage and "y" to the
        /// StoredStringFunc that wraps the remainder.
        /// </summary>
        [Serializable]
        internal class PrintfTwoArgInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTwoArgInvoker() {
            }
            /// <summary>
            /// A null tuple throws NullReferenceException when Item1 is read, before ApplyFormat is
            /// reached.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg) {
                var key = tupledArg.Item1;
                var format = tupledArg.Item2;
                // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter
                // one, so this is an implicit reference upcast. Only the Tuple<string, string>
                // type argument is dropped from the static type; the format object is the same
                // instance.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                // ApplyFormat is called with the full curried function type, so its result already
                // takes the strings one at a time. There is no try/catch, so any exception it
                // throws leaves this Invoke unchanged.
                var formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(key, baseFormat);
                // The formatter is wrapped rather than returned directly, so callers get the
                // CurriedStringFuncE stage type instead of whatever type ApplyFormat returned.
                return new ClosureFactories.CurriedStringFuncE(formatter);
            }
        }
        /// <summary>
        /// Final stage of the chain that PrintfThreeArgInvoker builds. It hands over the third
        /// string and returns the formatted text.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper12 : FSharpFunc<string, string> {
            /// <summary>
            /// The last one-argument stage of the formatter, taken from the CurriedFuncMapper that
            /// built this wrapper.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncWrapper12(FSharpFunc<string, string> clo3) {
                this.Inner = clo3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg) {
                // The result passes straight through unaltered; a null Inner throws
                // NullReferenceException here.
                return this.Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Middle stage of the PrintfThreeArgInvoker chain. It takes the second string and leaves
        /// one string still to apply.
        /// </summary>
        [Serializable]
        internal class CurriedFuncMapper : FSharpFunc<string, FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncMapper(FSharpFunc<string, FSharpFunc<string, string>> clo2) {
                this.Inner = clo2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg) {
                // This runs the two-stage remainder on the second string, so each call reaches the
                // held formatter again.
                var next = this.Inner.Invoke(arg);
                return new ClosureFactories.StringFuncWrapper12(next);
            }
        }
        /// <summary>
        /// Outermost stage returned by PrintfThreeArgInvoker. For a full application with "a", "b"
        /// and "c", the invoker allocates this object, Invoke("a") allocates a CurriedFuncMapper,
        /// Invoke("b") allocates a StringFuncWrapper12, and Invoke("c") returns the string. That is
        /// three wrappers for each complete message.
        /// </summary>
        [Serializable]
        internal class CurriedTripleFuncMapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedTripleFuncMapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1) {
                this.Inner = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg) {
                // Only the first string is applied here; the later strings are still pending in
                // next.
                var next = this.Inner.Invoke(arg);
                return new ClosureFactories.CurriedFuncMapper(next);
            }
        }
        /// <summary>
        /// Entry point for three-string messages. It follows the same steps as PrintfTwoArgInvoker
        /// but with a three-level function type and Tuple&lt;string, string, string&gt;, and
        /// returns a CurriedTripleFuncMapper.
        /// </summary>
        [Serializable]
        internal class PrintfThreeArgInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfThreeArgInvoker() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>> tupledArg) {
                var key = tupledArg.Item1;
                var format = tupledArg.Item2;
                // Implicit upcast to the four-parameter base that ApplyFormat takes; the instance
                // is not copied.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                var formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, baseFormat);
                // Callers must apply exactly three strings, one call each, to reach the formatted
                // text.
                return new ClosureFactories.CurriedTripleFuncMapper(formatter);
            }
        }
        /// <summary>
        /// Final stage of the chain that PrintfThreeArgCurriedInvoker builds. Like
        /// StringFuncWrapper12, it forwards one string and returns the result unchanged.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarder8 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarder8(FSharpFunc<string, string> clo3) {
                this.Inner = clo3;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg) {
                return this.Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Second stage of the PrintfThreeArgCurriedInvoker chain. It applies the second string and
        /// wraps the last stage in StringFuncForwarder8.
        /// </summary>
        [Serializable]
        internal class CurriedFuncForwarder : FSharpFunc<string, FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncForwarder(FSharpFunc<string, FSharpFunc<string, string>> clo2) {
                this.Inner = clo2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg) {
                // The remaining one-argument function comes from the held formatter, so its
                // behaviour is set by ApplyFormat, not by this wrapper.
                var next = this.Inner.Invoke(arg);
                return new ClosureFactories.StringFuncForwarder8(next);
            }
        }
        /// <summary>
        /// Outermost stage that PrintfThreeArgCurriedInvoker returns. Its first Invoke leads to
        /// CurriedFuncForwarder, then to StringFuncForwarder8.
        /// </summary>
        [Serializable]
        internal class CurriedThreeArgMapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedThreeArgMapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1) {
                this.Inner = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg) {
                var next = this.Inner.Invoke(arg);
                return new ClosureFactories.CurriedFuncForwarder(next);
            }
        }
        /// <summary>
        /// Same steps as PrintfThreeArgInvoker, but it builds the CurriedThreeArgMapper,
        /// CurriedFuncForwarder and StringFuncForwarder8 chain. The adapters add nothing to the
        /// text, so for the same key, format and strings the output differs only if ApplyFormat's
        /// result does.
        /// </summary>
        [Serializable]
        internal class PrintfThreeArgCurriedInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfThreeArgCurriedInvoker() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string, string>>> tupledArg) {
                // A null tuple fails here with NullReferenceException.
                var key = tupledArg.Item1;
                var format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                var formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, baseFormat);
                // The returned stage owns the formatter; no other reference to it is kept here.
                return new ClosureFactories.CurriedThreeArgMapper(formatter);
            }
        }
        /// <summary>
        /// Sole stage that PrintfOneArgInvoker returns. One Invoke with the single string gives the
        /// finished message.
        /// </summary>
        [Serializable]
        internal class StringFuncRelay3 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncRelay3(FSharpFunc<string, string> clo1) {
                this.Inner = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg) {
                // Forwards unchanged, so any exception from the formatter passes straight to the
                // caller.
                return this.Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Entry point for one-string messages. The format's tuple type argument is plain string,
        /// and the formatter needs one call, so a single wrapper is allocated.
        /// </summary>
        [Serializable]
        internal class PrintfOneArgInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfOneArgInvoker() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
                var key = tupledArg.Item1;
                var format = tupledArg.Item2;
                // Upcast that drops the string tuple type argument; the instance itself is
                // unchanged.
                PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                var formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFuncRelay3(formatter);
            }
        }
        /// <summary>
        /// Single-stage wrapper that PrintfOneArgAdapter returns, with the same forwarding
        /// behaviour as StringFuncRelay3.
        /// </summary>
        [Serializable]
        internal class StringFuncAdapter8 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncAdapter8(FSharpFunc<string, string> clo1) {
                this.Inner = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg) {
                return this.Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// Takes the same (key, format) input as PrintfOneArgInvoker and runs the same ApplyFormat
        /// call. The only difference is that it wraps the result in StringFuncAdapter8.
        /// </summary>
        [Serializable]
        internal class PrintfOneArgAdapter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfOneArgAdapter() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
                var key = tupledArg.Item1;
                var format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                // The key and format are passed on exactly as received; neither is checked for
                // null here.
                var formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                return new ClosureFactories.StringFuncAdapter8(formatter);
            }
        }
        /// <summary>
        /// Final stage of the chain that PrintfTwoArgCurriedInvoker builds. It applies the second
        /// string and returns the text.
        /// </summary>
        [Serializable]
        internal class StringFuncHolder5 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncHolder5(FSharpFunc<string, string> clo2) {
                this.Inner = clo2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg) {
                return this.Inner.Invoke(arg);
            }
        }
        /// <summary>
        /// First stage of the PrintfTwoArgCurriedInvoker chain. It applies the first string and
        /// wraps the remainder in StringFuncHolder5.
        /// </summary>
        [Serializable]
        internal class CurriedFuncHolder : FSharpFunc<string, FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncHolder(FSharpFunc<string, FSharpFunc<string, string>> clo1) {
                this.Inner = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg) {
                // A new StringFuncHolder5 is made on every call, so partial applications do not
                // share a wrapper.
                var next = this.Inner.Invoke(arg);
                return new ClosureFactories.StringFuncHolder5(next);
            }
        }
        /// <summary>
        /// Two-string entry point that does the same work as PrintfTwoArgInvoker. Its second stage
        /// is StringFuncHolder5, reached through CurriedFuncHolder, where PrintfTwoArgInvoker's is
        /// StoredStringFunc.
        /// </summary>
        [Serializable]
        internal class PrintfTwoArgCurriedInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTwoArgCurriedInvoker() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg) {
                var key = tupledArg.Item1;
                var format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                // The result must take two strings in turn, which matches the Tuple<string,
                // string> argument list of the incoming format.
                var formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(key, baseFormat);
                return new ClosureFactories.CurriedFuncHolder(formatter);
            }
        }
        /// <summary>
        /// A one-string wrapper that passes its argument to Inner and returns the result unchanged;
        /// a null Inner throws NullReferenceException on Invoke.
        /// </summary>
        [Serializable]
        internal class BoundStringFunction : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BoundStringFunction(FSharpFunc<string, string> clo2) {
                this.Inner = clo2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg) {
                // There is no extra processing before or after the call, so output and exceptions
                // are exactly those of Inner.
                return this.Inner.Invoke(arg);
            }
        }
        [Serializable]
        internal partial class CurriedFuncBase : FSharpFunc<string, FSharpFunc<string, string>> {
            /// <summary>
            /// Holds a two-stage curried string function for CurriedFuncBase, hidden from debugger
            /// variable windows like the other held functions.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
        }
    }
}
