/*
 * Builds curried F# functions that produce message text from a catalog key and a typed printf
 * format, one argument at a time. Each FormatTo… class takes a (key, format) tuple and passes both
 * to Messages.MessageCatalog.ApplyFormat. It then wraps the returned curried function in a chain
 * of forwarding closures. Each forwarder holds the closure already applied to earlier arguments in
 * InnerFunc. Its Invoke applies one more argument and wraps the partial result in the next stage's
 * forwarder, and the last stage returns the finished string. Every constructor calls
 * RuntimeInitializer.EnsureInitialized before it stores anything.
 */
using System;
using Microsoft.FSharp.Core;
namespace FormatClosures {
    internal static partial class ClosureFactories {
        /// <summary>
        /// Third stage of the string, string, int, int chain: it receives the second string, and
        /// its InnerFunc has already been applied to the first one.
        /// </summary>
        [global::System.Serializable]
        internal class StringToIntIntFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>> {
            /// <summary>
            /// The closure still awaiting the remaining arguments. It is hidden from the debugger's
            /// variable view, and because the class is serializable the field is part of its
            /// serialized state.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringToIntIntFunc(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> clo2) {
                // Runs before the field is stored, so initialization has been requested before any
                // forwarder exists, whichever stage is built first.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(string value) {
                // Applies the second string to the stored closure, leaving a function of two ints;
                // a null InnerFunc would throw NullReferenceException here.
                FSharpFunc<int, FSharpFunc<int, string>> next = this.InnerFunc.Invoke(value);
                // Hands the two-int remainder to IntIntStringForwarder, so the int arguments go
                // through one more forwarding step before the string is produced.
                return new IntIntStringForwarder(next);
            }
        }
        /// <summary>
        /// Entry stage returned by FormatToStringStringIntIntFunc. For the arguments "a", "b", 1,
        /// 2, Invoke("a") builds a StringToIntIntFunc, whose Invoke("b") builds an
        /// IntIntStringForwarder that consumes 1 and 2.
        /// </summary>
        [global::System.Serializable]
        internal class StringStringToIntIntFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringStringToIntIntFunc(FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>> clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> Invoke(string value) {
                // Applies the first string argument only; nothing is formatted yet, since three
                // arguments are still outstanding.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>> next = this.InnerFunc.Invoke(value);
                // Each call allocates a fresh wrapper, so one partially applied entry can be
                // invoked many times with different strings without sharing later stages.
                return new StringToIntIntFunc(next);
            }
        }
        /// <summary>
        /// Holds no fields, so one instance can serve any number of (key, format) pairs. Its format
        /// must consume string, string, int and int and yield a string.
        /// </summary>
        [global::System.Serializable]
        internal class FormatToStringStringIntIntFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, int, int>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>> {
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal FormatToStringStringIntIntFunc() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, string, int, int>>> tupledArg) {
                // The catalog key is passed through unchanged; how it selects text is decided in
                // ApplyFormat.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, string, int, int>> format = tupledArg.Item2;
                // PrintfFormat with five type arguments derives from the four-argument form, so
                // this is a plain reference upcast that drops the captured-tuple type parameter
                // ApplyFormat does not take.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string> baseFormat = format;
                // ApplyFormat is called with the full printer type as its type argument, so the
                // function it returns has the same curried shape as the format: string, then
                // string, then int, then int, giving string.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, string>>>>>(key, baseFormat);
                // The formatter is not invoked here; only the wrapper is returned, and formatting
                // happens when the last argument arrives further down the chain.
                return new StringStringToIntIntFunc(formatter);
            }
        }
        /// <summary>
        /// Last stage of the string, string, int, string chain: InnerFunc has already received the
        /// two strings and the int, and this Invoke supplies the closing string.
        /// </summary>
        [global::System.Serializable]
        internal class StringTransform4 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringTransform4(FSharpFunc<string, string> clo4) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo4;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override string Invoke(string value) {
                // Returns whatever the inner closure produces, so the final text comes from the
                // function ApplyFormat built.
                return this.InnerFunc.Invoke(value);
            }
        }
        /// <summary>
        /// Third stage of the string, string, int, string chain, taking the int argument.
        /// </summary>
        [global::System.Serializable]
        internal class IntToStringStringFunc : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, string>> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal IntToStringStringFunc(FSharpFunc<int, FSharpFunc<string, string>> clo3) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo3;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, string> Invoke(int value) {
                // Applying the int leaves a function that still needs the final string.
                FSharpFunc<string, string> next = this.InnerFunc.Invoke(value);
                // Wraps that remainder so the last string goes through StringTransform4 rather
                // than directly to the inner closure.
                return new StringTransform4(next);
            }
        }
        /// <summary>
        /// Second stage of the string, string, int, string chain, receiving the second string.
        /// </summary>
        [global::System.Serializable]
        internal class StringToIntStringStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringToIntStringStringFunc(FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> clo2) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<int, FSharpFunc<string, string>> Invoke(string value) {
                // Applies the second string; the int and final string are still outstanding.
                FSharpFunc<int, FSharpFunc<string, string>> next = this.InnerFunc.Invoke(value);
                // For the arguments "a", "b", 3, "c", this stage receives "b" and returns the
                // stage that will take 3.
                return new IntToStringStringFunc(next);
            }
        }
        /// <summary>
        /// Entry stage returned by FormatToStringStringIntStringFunc. Its only difference from
        /// StringStringToIntIntFunc is that the fourth argument is a string, not an int.
        /// </summary>
        [global::System.Serializable]
        internal class StringStringToIntStringStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringStringToIntStringStringFunc(FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>> clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> Invoke(string value) {
                // Applies the first string to the formatter from ApplyFormat.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>> next = this.InnerFunc.Invoke(value);
                // Continues the chain with StringToIntStringStringFunc, which carries the partial
                // result forward.
                return new StringToIntStringStringFunc(next);
            }
        }
        /// <summary>
        /// Stateless like FormatToStringStringIntIntFunc, but its format must consume string,
        /// string, int and string.
        /// </summary>
        [global::System.Serializable]
        internal class FormatToStringStringIntStringFunc : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, int, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> {
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal FormatToStringStringIntStringFunc() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, string, int, string>>> tupledArg) {
                // Reads the catalog key first; it goes to ApplyFormat without any check.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, string, int, string>> format = tupledArg.Item2;
                // Same reference upcast as in the int, int variant: the tuple-typed parameter of
                // the format is dropped and no new object is created.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string> baseFormat = format;
                // The returned formatter expects its four arguments in the format's order: string,
                // string, int, string.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, FSharpFunc<string, string>>>>>(key, baseFormat);
                // Only wraps the formatter; no argument is applied until the caller invokes the
                // returned chain.
                return new StringStringToIntStringStringFunc(formatter);
            }
        }
        /// <summary>
        /// Single-argument forwarder for a format that consumes one string. Invoke passes that
        /// string to the formatter and returns its result.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperE2 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringFuncWrapperE2(FSharpFunc<string, string> clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override string Invoke(string value) {
                // With one argument there is no further stage, so the inner result is returned as
                // is.
                return this.InnerFunc.Invoke(value);
            }
        }
        /// <summary>
        /// Handles formats that take exactly one string. A caller passing a key and such a format
        /// gets back a one-step function, e.g. f("x") yields the formatted text for "x".
        /// </summary>
        [global::System.Serializable]
        internal class FormatToStringFuncA : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal FormatToStringFuncA() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                // Key and format are split out of the tuple in that order; Item1 is the key and
                // Item2 the format.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // Reference upcast to the four-argument PrintfFormat that ApplyFormat accepts; the
                // string type parameter used for captured arguments is dropped.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // ApplyFormat returns the one-argument function directly, as its type argument is
                // just string to string.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                // The result is wrapped in StringFuncWrapperE2, so the caller gets this file's
                // forwarder rather than the function from ApplyFormat itself.
                return new StringFuncWrapperE2(formatter);
            }
        }
        /// <summary>
        /// Same forwarding behavior as StringFuncWrapperE2; it is the wrapper FormatToStringFuncB
        /// returns.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperA : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            /// <summary>
            /// Receives the formatter produced for FormatToStringFuncB's key and format.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringFuncWrapperA(FSharpFunc<string, string> clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override string Invoke(string value) {
                // Passes the single string through and returns the inner function's output
                // unchanged.
                return this.InnerFunc.Invoke(value);
            }
        }
        /// <summary>
        /// Same steps as FormatToStringFuncA; the only difference is that the result is wrapped in
        /// StringFuncWrapperA.
        /// </summary>
        [global::System.Serializable]
        internal class FormatToStringFuncB : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal FormatToStringFuncB() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // The formatter is built again on every Invoke; nothing is cached between calls
                // with the same key.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                // The caller receives a StringFuncWrapperA around the one-string formatter.
                return new StringFuncWrapperA(formatter);
            }
        }
        /// <summary>
        /// One-string forwarder paired with FormatToStringFuncC; its behavior matches the other
        /// string-to-string wrappers.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperB3 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringFuncWrapperB3(FSharpFunc<string, string> clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override string Invoke(string value) {
                // Forwards the argument and returns the formatted text with no further stage.
                return this.InnerFunc.Invoke(value);
            }
        }
        /// <summary>
        /// Another one-string format adapter with the same body as A and B, differing only in that
        /// it wraps the result in StringFuncWrapperB3.
        /// </summary>
        [global::System.Serializable]
        internal class FormatToStringFuncC : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal FormatToStringFuncC() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                // Unpacks the key for ApplyFormat; a null tuple would throw NullReferenceException
                // here.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // The type argument fixes the expected printer shape to one string in, one string
                // out.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                // Wraps the formatter in StringFuncWrapperB3 before returning it.
                return new StringFuncWrapperB3(formatter);
            }
        }
        /// <summary>
        /// One-string forwarder returned by FormatToStringFuncD.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperC : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringFuncWrapperC(FSharpFunc<string, string> clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override string Invoke(string value) {
                // Applies the one string and returns the inner result directly.
                return this.InnerFunc.Invoke(value);
            }
        }
        /// <summary>
        /// One-string format adapter like A through C, returning a StringFuncWrapperC around the
        /// ApplyFormat result.
        /// </summary>
        [global::System.Serializable]
        internal class FormatToStringFuncD : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal FormatToStringFuncD() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                // The key is read first and passed on unchanged with the upcast format.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // Same ApplyFormat call as the other one-string adapters, so equal keys and
                // formats reach ApplyFormat the same way.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                // Wraps the result in StringFuncWrapperC, which passes each call straight to the
                // inner formatter.
                return new StringFuncWrapperC(formatter);
            }
        }
        /// <summary>
        /// One-string forwarder with the same shape as the others; it wraps the closure passed to
        /// its constructor and forwards each call to it.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperD : Microsoft.FSharp.Core.FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            internal StringFuncWrapperD(FSharpFunc<string, string> clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining))]
            public override string Invoke(string value) {
                // Forwards the string and returns the inner closure's result, ending the call.
                return this.InnerFunc.Invoke(value);
            }
        }
    }
}
