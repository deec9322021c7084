/*
 * Builds string formatters from a (key, printf format) pair and wraps them so that callers supply
 * the string arguments one at a time through a chain of small forwarding closures. Each factory
 * class takes the tuple, upcasts the format to its four-parameter base type, gets a curried
 * formatter from Messages.MessageCatalog.ApplyFormat and returns the outermost wrapper for that
 * formatter's number of arguments. Each wrapper stage holds one function, passes one string to it
 * and wraps the partial result in the next-smaller stage. The last stage returns the finished
 * string. Wrappers share no state beyond the function each one holds, and arguments are applied
 * left to right, one per Invoke.
 */
namespace FormatClosures {
    using System;
    using Microsoft.FSharp.Core;
    
    internal static partial class ClosureFactories {
        [Serializable()]
        internal partial class EmptyFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>> {
            /// <summary>
            /// NoInlining stops the JIT from inlining this Invoke into its caller, so the factory
            /// keeps its own stack frame. Every constructor and Invoke below carries the same
            /// attribute. This factory handles formats that take a single string, and it returns
            /// the ApplyFormat result wrapped in ReleasedStringFunction.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg) {
                // Item1 is the lookup key and goes unchanged to ApplyFormat as its first argument.
                // Nothing here checks it for null or empty, so how such keys behave depends on
                // ApplyFormat alone.
                string key = tupledArg.Item1;
                // The fifth type argument of this format describes the argument tuple, which is a
                // single string for a one-argument format.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // The upcast is implicit because, in FSharp.Core, the five-parameter PrintfFormat
                // derives from the four-parameter one. The same object is passed on, and only the
                // tuple type argument is dropped, to match ApplyFormat's parameter type.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // The explicit type argument fixes the formatter's shape as string -> string. It
                // has to agree with the format's first type parameter, or the call does not
                // compile.
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                // Callers keep this closure, and each Invoke on it with one string runs the
                // formatter once.
                return new ClosureFactories.ReleasedStringFunction(formatter);
            }
        }
        
        /// <summary>
        /// Final stage of the two-string chain that CurriedStringAdapter builds. It holds the
        /// formatter with its first argument already applied.
        /// </summary>
        [Serializable()]
        internal class StringFuncAdapter12 : FSharpFunc<string, string> {
            /// <summary>
            /// Hidden from debugger variable windows. Because the class is [Serializable], this
            /// field is serialized with the wrapper, so serialization succeeds only if the held
            /// function is itself serializable.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerFunction;
            
            /// <summary>
            /// Stores the function as given, with no null check. A null shows up only as a
            /// NullReferenceException on the first Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncAdapter12(FSharpFunc<string, string> function) {
                this.innerFunction = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value) {
                // Passes the value through unchanged. For a formatter f that was already given
                // "a", Invoke("b") returns exactly f "a" "b".
                return this.innerFunction.Invoke(value);
            }
        }
        
        /// <summary>
        /// Outer stage for two-string formats, returned by FormatCurriedInvoker.
        /// </summary>
        [Serializable()]
        internal class CurriedStringAdapter : FSharpFunc<string, FSharpFunc<string, string>> {
            /// <summary>
            /// Holds the whole two-argument formatter. It is set once and never replaced, so one
            /// adapter can be invoked many times with different first arguments.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> curriedFunction;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringAdapter(FSharpFunc<string, FSharpFunc<string, string>> function) {
                this.curriedFunction = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value) {
                // Applies only the first argument. The formatter's second step runs later, when
                // the wrapper returned below is invoked.
                FSharpFunc<string, string> next = this.curriedFunction.Invoke(value);
                // Each call creates a new wrapper and caches nothing. Invoking with "a" and then
                // with "x" gives two independent closures, each with its own partial result.
                return new ClosureFactories.StringFuncAdapter12(next);
            }
        }
        
        /// <summary>
        /// Factory for formats that take two strings. It follows the same steps as the one-string
        /// factory, but wraps the result in CurriedStringAdapter, so a full application allocates
        /// two wrappers.
        /// </summary>
        [Serializable()]
        internal class FormatCurriedInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>> {
            /// <summary>
            /// The class has no fields, so one instance can serve any number of calls.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatCurriedInvoker() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg) {
                // The key is forwarded unchanged, as in the other factories.
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                // Same implicit upcast to the four-parameter base. The discarded tuple type here
                // is a pair of strings.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> baseFormat = format;
                // The formatter's shape is string -> string -> string, matching the format's first
                // type parameter.
                FSharpFunc<string, FSharpFunc<string, string>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(key, baseFormat);
                // Tracing a call: result("a") gives a StringFuncAdapter12 that holds formatter
                // "a", and calling that with "b" returns formatter "a" "b".
                return new ClosureFactories.CurriedStringAdapter(formatter);
            }
        }
        
        /// <summary>
        /// Innermost stage of the chain that TripleCurriedWrapper3 starts, reached after two
        /// arguments have been applied.
        /// </summary>
        [Serializable()]
        internal class StringFuncWrapper11 : FSharpFunc<string, string> {
            /// <summary>
            /// Holds the formatter with its first two arguments applied. It is serialized along
            /// with the wrapper.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerFunction;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncWrapper11(FSharpFunc<string, string> function) {
                this.innerFunction = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value) {
                // Supplies the third and last argument. The string returned here is the finished
                // message.
                return this.innerFunction.Invoke(value);
            }
        }
        
        /// <summary>
        /// Middle stage of the three-string chain returned by FormatTripleInvoker.
        /// </summary>
        [Serializable()]
        internal class CurriedFuncWrapper5 : FSharpFunc<string, FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> curriedInner;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncWrapper5(FSharpFunc<string, FSharpFunc<string, string>> function) {
                this.curriedInner = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value) {
                // Applies the second argument to a formatter that already holds the first.
                FSharpFunc<string, string> next = this.curriedInner.Invoke(value);
                // Each call wraps its partial result separately, so this stage can be reused for
                // several second arguments.
                return new ClosureFactories.StringFuncWrapper11(next);
            }
        }
        
        /// <summary>
        /// Outermost stage of the three-string chain that FormatTripleInvoker builds.
        /// </summary>
        [Serializable()]
        internal class TripleCurriedWrapper3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> curriedInner;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TripleCurriedWrapper3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> function) {
                this.curriedInner = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
                // Applies the first of three arguments. Nothing is formatted until the third one
                // arrives.
                FSharpFunc<string, FSharpFunc<string, string>> next = this.curriedInner.Invoke(value);
                // Tracing "x", "y", "z": this call builds a CurriedFuncWrapper5, its Invoke("y")
                // builds a StringFuncWrapper11, and that one's Invoke("z") returns formatter "x"
                // "y" "z". A full application therefore allocates three wrappers, counting the one
                // the factory creates.
                return new ClosureFactories.CurriedFuncWrapper5(next);
            }
        }
        
        /// <summary>
        /// Factory for formats that take three strings. It returns the TripleCurriedWrapper3 chain.
        /// </summary>
        [Serializable()]
        internal class FormatTripleInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatTripleInvoker() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg) {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = tupledArg.Item2;
                // The upcast drops the tuple type argument, here a triple of strings.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> baseFormat = format;
                // The formatter's shape is string -> string -> string -> string.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, baseFormat);
                // The chain adds no behaviour beyond forwarding, so the finished string is
                // whatever the ApplyFormat result produces for the three arguments.
                return new ClosureFactories.TripleCurriedWrapper3(formatter);
            }
        }
        
        /// <summary>
        /// Innermost stage of the chain that TripleFuncHolder starts.
        /// </summary>
        [Serializable()]
        internal class StringFuncHolder3 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerFunction;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncHolder3(FSharpFunc<string, string> function) {
                this.innerFunction = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value) {
                // Applies the last argument and returns the formatted string unchanged.
                return this.innerFunction.Invoke(value);
            }
        }
        
        /// <summary>
        /// Middle stage of the chain returned by FormatTripleCurriedInvoker.
        /// </summary>
        [Serializable()]
        internal class CurriedFuncHolder2 : FSharpFunc<string, FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> curriedInner;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncHolder2(FSharpFunc<string, FSharpFunc<string, string>> function) {
                this.curriedInner = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value) {
                // Applies the second argument. The third is still pending inside the returned
                // wrapper.
                FSharpFunc<string, string> next = this.curriedInner.Invoke(value);
                return new ClosureFactories.StringFuncHolder3(next);
            }
        }
        
        /// <summary>
        /// Outermost stage of the chain that FormatTripleCurriedInvoker builds.
        /// </summary>
        [Serializable()]
        internal class TripleFuncHolder : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> curriedInner;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TripleFuncHolder(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> function) {
                this.curriedInner = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
                // Applies the first argument and hands the partial formatter to
                // CurriedFuncHolder2.
                FSharpFunc<string, FSharpFunc<string, string>> next = this.curriedInner.Invoke(value);
                return new ClosureFactories.CurriedFuncHolder2(next);
            }
        }
        
        /// <summary>
        /// Has the same signature and steps as FormatTripleInvoker. Only the wrapper chain differs:
        /// TripleFuncHolder, then CurriedFuncHolder2, then StringFuncHolder3. Editing one chain
        /// does not change the closures the other factories return.
        /// </summary>
        [Serializable()]
        internal class FormatTripleCurriedInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatTripleCurriedInvoker() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg) {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> baseFormat = format;
                // Same ApplyFormat call and type argument as the other three-string factories.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, baseFormat);
                // A full application again allocates three wrappers: this one, plus one for each
                // of the first two arguments.
                return new ClosureFactories.TripleFuncHolder(formatter);
            }
        }
        
        /// <summary>
        /// Innermost stage of the chain that TripleFuncCell starts.
        /// </summary>
        [Serializable()]
        internal class StringFuncCell3 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerFunction;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncCell3(FSharpFunc<string, string> function) {
                this.innerFunction = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value) {
                // Final forward. The argument and the result pass through unchanged.
                return this.innerFunction.Invoke(value);
            }
        }
        
        /// <summary>
        /// Middle stage of the chain that FormatTriplePartialInvoker builds.
        /// </summary>
        [Serializable()]
        internal class CurriedFuncCell : FSharpFunc<string, FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> curriedInner;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncCell(FSharpFunc<string, FSharpFunc<string, string>> function) {
                this.curriedInner = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value) {
                // Applies the second argument to a formatter that already holds the first.
                FSharpFunc<string, string> next = this.curriedInner.Invoke(value);
                return new ClosureFactories.StringFuncCell3(next);
            }
        }
        
        /// <summary>
        /// Outermost stage of the chain that FormatTriplePartialInvoker returns.
        /// </summary>
        [Serializable()]
        internal class TripleFuncCell : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> curriedInner;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TripleFuncCell(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> function) {
                this.curriedInner = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value) {
                // Applies the first argument. A new CurriedFuncCell is created on each call, so
                // partial results are never shared between calls.
                FSharpFunc<string, FSharpFunc<string, string>> next = this.curriedInner.Invoke(value);
                return new ClosureFactories.CurriedFuncCell(next);
            }
        }
        
        /// <summary>
        /// Third three-string factory with the same body as the other two. It differs only in
        /// returning the TripleFuncCell, CurriedFuncCell, StringFuncCell3 chain.
        /// </summary>
        [Serializable()]
        internal class FormatTriplePartialInvoker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatTriplePartialInvoker() {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg) {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> baseFormat = format;
                // The key and the upcast format go to ApplyFormat exactly as in the other
                // factories.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, baseFormat);
                // Handing the formatter to TripleFuncCell makes it the only holder of that
                // formatter within this chain.
                return new ClosureFactories.TripleFuncCell(formatter);
            }
        }
        
        /// <summary>
        /// Final stage of the two-level chain that CurriedFuncBox starts.
        /// </summary>
        [Serializable()]
        internal class StringFuncBox3 : FSharpFunc<string, string> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> innerFunction;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncBox3(FSharpFunc<string, string> function) {
                this.innerFunction = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value) {
                // Applies the last argument and returns the result as is.
                return this.innerFunction.Invoke(value);
            }
        }
        
        /// <summary>
        /// Two-string stage. It applies the first argument and wraps the partial result in
        /// StringFuncBox3.
        /// </summary>
        [Serializable()]
        internal class CurriedFuncBox : FSharpFunc<string, FSharpFunc<string, string>> {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> curriedInner;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncBox(FSharpFunc<string, FSharpFunc<string, string>> function) {
                this.curriedInner = function;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value) {
                // Only the first argument is applied here. The second is applied when the
                // StringFuncBox3 is invoked.
                FSharpFunc<string, string> next = this.curriedInner.Invoke(value);
                // A fresh StringFuncBox3 is created on every call, with nothing cached, matching
                // the other stages.
                return new ClosureFactories.StringFuncBox3(next);
            }
        }
    }
}
