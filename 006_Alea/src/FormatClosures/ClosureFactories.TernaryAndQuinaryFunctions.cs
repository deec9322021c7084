/*
 * Turns message-catalog format lookups into curried F# function objects for three- and five-string
 * messages, and supplies the per-argument wrapper classes that take those functions apart one
 * string at a time. The factory types take a (key, format) tuple, pass both to
 * Messages.MessageCatalog.ApplyFormat, and wrap the returned curried function in the outermost
 * wrapper of a chain. Each chain wrapper holds one inner FSharpFunc in a public field. Its Invoke
 * applies a single string and wraps the partial result in the wrapper one arity lower, until the
 * one-argument wrapper returns the final string. The wrappers keep no state beyond that field, so
 * a partially applied wrapper can be reused with different following arguments.
 */
namespace FormatClosures
{
    internal static partial class ClosureFactories
    {

        internal partial class FormatTernaryFunction : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Factory for three-string catalog messages. Invoke takes a tuple of a message key and
            /// a printf-style format whose holes are three strings and whose result is a string,
            /// and returns a curried function over those three strings. NoInlining on this and
            /// every other member keeps each call in its own stack frame, so a stack trace shows
            /// which wrapper level a failure passed through.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>> tupledArg)
            {
                // Item1 is the message key, passed unchanged to the catalog. Nothing here checks
                // it for null or empty, so how such keys behave depends entirely on ApplyFormat.
                string key = tupledArg.Item1;
                // Item2 carries the full five-parameter PrintfFormat, whose last type argument is
                // the three-string tuple form.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>> tupledFormat = tupledArg.Item2;
                // The five-argument PrintfFormat derives from the four-argument one, so this is an
                // implicit upcast of the same object. ApplyFormat receives the four-argument view,
                // which drops only the tuple type argument.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledFormat;
                // The type argument fixes the printer shape as string -> string -> string ->
                // string. Whatever function ApplyFormat returns for this key and format becomes
                // the inner function of the wrapper below.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(key, format);
                // The caller gets the formatter inside CurriedTripleWrapperFour rather than bare.
                // Each Invoke builds a new wrapper, so two calls with the same tuple yield
                // distinct objects.
                return new global::FormatClosures.ClosureFactories.CurriedTripleWrapperFour(formatter);
            }
        }
       
        /// <summary>
        /// Innermost level of the String chain: applies the last string argument and returns the
        /// finished string. BinaryStringFunction creates it after consuming the second-to-last
        /// argument.
        /// </summary>
        [global::System.Serializable]
        internal class StringFunction2 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Hidden from debugger variable views. Holds the one-argument function that remains
            /// after every earlier string has been applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunction;
            /// <summary>
            /// The constructor only stores the reference and does not check it. A null argument
            /// therefore surfaces as a NullReferenceException at the first Invoke, not here.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFunction2(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo5)
            {
                // The field is public and not readonly, so any code that reassigns it changes what
                // every later Invoke on this object calls.
                this.InnerFunction = clo5;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                // Plain forwarding: the returned string, or any exception, comes straight from the
                // inner function, with nothing added or caught at this level.
                return this.InnerFunction.Invoke(arg);
            }
        }

        /// <summary>
        /// Second-to-last level of the String chain. After QuinaryStringFunction and its successors
        /// have taken three strings, this level receives the fourth and hands back a
        /// StringFunction2 for the fifth.
        /// </summary>
        [global::System.Serializable]
        internal class BinaryStringFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// The two-argument curried function produced when TernaryStringFunction applied its
            /// string.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerBinaryFunction;
            /// <summary>
            /// Stores the function without checks. A null surfaces only when Invoke dereferences
            /// it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BinaryStringFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo4)
            {
                this.InnerBinaryFunction = clo4;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                // The argument is applied now, not deferred until the last string arrives, so the
                // inner curried function sees each string as soon as it is supplied.
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerBinaryFunction.Invoke(arg);
                // Returns the partial result wrapped in a new object rather than directly, so
                // every level of the chain is a String wrapper. This instance is left unchanged
                // and can be invoked again with a different string.
                return new global::FormatClosures.ClosureFactories.StringFunction2(next);
            }
        }

        /// <summary>
        /// Middle level of the five-step String chain. QuaternaryStringFunction creates it after
        /// the second string, and its Invoke takes the third and returns a BinaryStringFunction.
        /// </summary>
        [global::System.Serializable]
        internal class TernaryStringFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Three-argument curried function left after two strings were applied upstream.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerTernaryFunction;
            /// <summary>
            /// Stores the function as given. Validation, if any, is left to whoever built the inner
            /// function.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TernaryStringFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo3)
            {
                this.InnerTernaryFunction = clo3;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg)
            {
                // Supplies the third string to the inner function and gets back a function still
                // waiting for two more.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> next = this.InnerTernaryFunction.Invoke(arg);
                // A fresh BinaryStringFunction per call lets one TernaryStringFunction branch into
                // several continuations with different third arguments.
                return new global::FormatClosures.ClosureFactories.BinaryStringFunction(next);
            }
        }

        /// <summary>
        /// Second level of the five-step String chain. QuinaryStringFunction builds it after the
        /// first string, and its Invoke takes the second.
        /// </summary>
        [global::System.Serializable]
        internal class QuaternaryStringFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Four-argument curried function obtained from the catalog formatter after its first
            /// string was applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> InnerQuaternaryFunction;
            /// <summary>
            /// Stores the function without copying or checking it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal QuaternaryStringFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> clo2)
            {
                this.InnerQuaternaryFunction = clo2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(string arg)
            {
                // Applies the second string. Any exception from the inner function propagates
                // before a wrapper is created.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> next = this.InnerQuaternaryFunction.Invoke(arg);
                // The returned TernaryStringFunction owns the partial result, so the arity drops
                // from four to three in the type as well.
                return new global::FormatClosures.ClosureFactories.TernaryStringFunction(next);
            }
        }

        /// <summary>
        /// Outermost level of the String chain, built by FormatQuinaryFunction around the catalog
        /// formatter. Tracing f.Invoke("a").Invoke("b").Invoke("c").Invoke("d").Invoke("e"): the
        /// first four calls create a Quaternary, Ternary, Binary and StringFunction2 wrapper in
        /// turn, and the fifth returns the string. That is five inner applications and four new
        /// wrapper objects.
        /// </summary>
        [global::System.Serializable]
        internal class QuinaryStringFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>
        {
            /// <summary>
            /// The full five-string curried function as returned by ApplyFormat.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> InnerQuinaryFunction;
            /// <summary>
            /// Stores the catalog formatter as given. FormatQuinaryFunction is the constructor's
            /// caller in this file.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal QuinaryStringFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> clo1)
            {
                this.InnerQuinaryFunction = clo1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> Invoke(string arg)
            {
                // Applies the first of the five strings to the catalog formatter.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> next = this.InnerQuinaryFunction.Invoke(arg);
                // Starts the descent through the chain; each subsequent Invoke removes one more
                // argument level.
                return new global::FormatClosures.ClosureFactories.QuaternaryStringFunction(next);
            }
        }

        /// <summary>
        /// Five-string counterpart of the ternary factories. It takes a key and a format with five
        /// string holes, asks the catalog for the matching curried formatter, and returns it
        /// wrapped as a QuinaryStringFunction.
        /// </summary>
        [global::System.Serializable]
        internal class FormatQuinaryFunction : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string, string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>
        {
            /// <summary>
            /// Parameterless and fieldless, so one instance can serve any number of keys and
            /// formats, and concurrent calls share nothing through it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatQuinaryFunction()
            {
            }
            /// <summary>
            /// The input tuple's format type ends in a five-string tuple, while the output is the
            /// curried five-string function.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string, string, string>>> tupledArg)
            {
                // Message key, forwarded unchanged. Null or unknown keys are left to ApplyFormat
                // to handle.
                string key = tupledArg.Item1;
                // Full PrintfFormat including the five-string tuple type argument.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string, string, string>> tupledFormat = tupledArg.Item2;
                // Upcast to the four-argument PrintfFormat base, the form ApplyFormat accepts. The
                // object itself is unchanged.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledFormat;
                // Printer type string -> string -> string -> string -> string ties the format's
                // five holes to the five Invoke steps of the wrapper chain.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>(key, format);
                // Wraps the formatter so callers receive the String chain rather than the
                // catalog's own function object.
                return new global::FormatClosures.ClosureFactories.QuinaryStringFunction(formatter);
            }
        }

        /// <summary>
        /// Innermost level of the Map chain. It takes the third string of a FormatTernaryFactory
        /// result and returns the formatted message.
        /// </summary>
        [global::System.Serializable]
        internal class StringMapFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// One-argument function remaining after two strings were applied through
            /// TernaryMapFunction and BinaryMapFunction.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> InnerMapFunction;
            /// <summary>
            /// Stores the reference unchecked. A null fails at the first Invoke.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringMapFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3)
            {
                this.InnerMapFunction = clo3;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                // Direct forwarding, so the returned string is exactly what the inner function
                // produces.
                return this.InnerMapFunction.Invoke(arg);
            }
        }

        /// <summary>
        /// Middle level of the three-step Map chain. It receives the second string and returns a
        /// StringMapFunction for the third.
        /// </summary>
        [global::System.Serializable]
        internal class BinaryMapFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Two-argument curried function left after the first string was applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerBinaryMapFunction;
            /// <summary>
            /// Stores the function as given.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BinaryMapFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2)
            {
                this.InnerBinaryMapFunction = clo2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                // Applies the second string immediately, before the third is known.
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerBinaryMapFunction.Invoke(arg);
                // Each call yields a new StringMapFunction, so one BinaryMapFunction can be
                // finished with several different third strings.
                return new global::FormatClosures.ClosureFactories.StringMapFunction(next);
            }
        }

        /// <summary>
        /// Outermost level of the Map chain, created by FormatTernaryFactory around the catalog
        /// formatter. Invoke takes the first string and returns a BinaryMapFunction.
        /// </summary>
        [global::System.Serializable]
        internal class TernaryMapFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// The three-string curried formatter returned by ApplyFormat.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerTernaryMapFunction;
            /// <summary>
            /// Stores the formatter without validation.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TernaryMapFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo1)
            {
                this.InnerTernaryMapFunction = clo1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg)
            {
                // Applies the first string to the catalog formatter.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> next = this.InnerTernaryMapFunction.Invoke(arg);
                // Moves one level down the Map chain. Arity in the returned type drops from three
                // to two.
                return new global::FormatClosures.ClosureFactories.BinaryMapFunction(next);
            }
        }

        /// <summary>
        /// Same input and output types as FormatTernaryFunction, but it wraps the catalog formatter
        /// in this file's Map chain instead of CurriedTripleWrapperFour. Trace: Invoke(tuple) gives
        /// a TernaryMapFunction, then Invoke("x") a BinaryMapFunction, Invoke("y") a
        /// StringMapFunction, and Invoke("z") the string.
        /// </summary>
        [global::System.Serializable]
        internal class FormatTernaryFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// No fields and no setup, so instances are interchangeable.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatTernaryFactory()
            {
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>> tupledArg)
            {
                // Key forwarded to the catalog without checks.
                string key = tupledArg.Item1;
                // Full format including the three-string tuple type argument.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>> tupledFormat = tupledArg.Item2;
                // Implicit upcast to the four-argument PrintfFormat base expected by ApplyFormat.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledFormat;
                // The requested printer shape, three strings to a string, must match the format's
                // holes. That match is fixed at compile time by the PrintfFormat type.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(key, format);
                // Returns the formatter inside the outermost Map wrapper.
                return new global::FormatClosures.ClosureFactories.TernaryMapFunction(formatter);
            }
        }

        /// <summary>
        /// Innermost level of the Wrapper chain. It applies the last of four strings and returns
        /// the result.
        /// </summary>
        [global::System.Serializable]
        internal class StringWrapperFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// One-argument function left after the first three strings were applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string> InnerWrapperFunction;
            /// <summary>
            /// Stores the reference unchecked. A null fails at the first Invoke.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringWrapperFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo7)
            {
                this.InnerWrapperFunction = clo7;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                // Pure forwarding. The result and any exception come from the inner function
                // unchanged.
                return this.InnerWrapperFunction.Invoke(arg);
            }
        }

        /// <summary>
        /// Third level of the four-step Wrapper chain. It receives the third string and returns a
        /// StringWrapperFunction for the fourth.
        /// </summary>
        [global::System.Serializable]
        internal class BinaryWrapperFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Two-argument curried function produced by TernaryWrapperFunction.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerBinaryWrapper;
            /// <summary>
            /// Stores the function as given.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BinaryWrapperFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo6)
            {
                this.InnerBinaryWrapper = clo6;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg)
            {
                // Applies the third string now, before the fourth is known.
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> next = this.InnerBinaryWrapper.Invoke(arg);
                // A new wrapper per call keeps this instance reusable for other third strings.
                return new global::FormatClosures.ClosureFactories.StringWrapperFunction(next);
            }
        }

        /// <summary>
        /// Second level of the Wrapper chain. QuaternaryWrapperFunction creates it after the first
        /// string.
        /// </summary>
        [global::System.Serializable]
        internal class TernaryWrapperFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Three-argument curried function left after one string was applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerTernaryWrapper;
            /// <summary>
            /// Stores the function without validation.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TernaryWrapperFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo5)
            {
                this.InnerTernaryWrapper = clo5;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg)
            {
                // Applies the second string and gets back a two-argument function.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> next = this.InnerTernaryWrapper.Invoke(arg);
                // Wraps the partial result one level lower in the Wrapper chain.
                return new global::FormatClosures.ClosureFactories.BinaryWrapperFunction(next);
            }
        }

        /// <summary>
        /// Outermost level of the four-step Wrapper chain. Tracing
        /// w.Invoke("a").Invoke("b").Invoke("c").Invoke("d") creates a Ternary, Binary and
        /// StringWrapperFunction in turn, and the fourth call returns the string.
        /// </summary>
        [global::System.Serializable]
        internal class QuaternaryWrapperFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// The full four-string curried function that the chain takes apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> InnerQuaternaryWrapper;
            /// <summary>
            /// Stores the function as given, with no null check.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal QuaternaryWrapperFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>> clo4)
            {
                this.InnerQuaternaryWrapper = clo4;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(string arg)
            {
                // Applies the first of four strings.
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> next = this.InnerQuaternaryWrapper.Invoke(arg);
                // Hands the three-argument remainder to a new TernaryWrapperFunction.
                return new global::FormatClosures.ClosureFactories.TernaryWrapperFunction(next);
            }
        }

        [global::System.Serializable]
        internal partial class QuinaryPartialFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>
        {
            /// <summary>
            /// Full five-string curried function held by this object and hidden from debugger
            /// variable views. It has the same shape as the formatter kept by
            /// QuinaryStringFunction.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> Inner;
            /// <summary>
            /// Stores the function without copying or checking it. The field is public and mutable,
            /// like every other wrapper field here.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal QuinaryPartialFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>> clo3)
            {
                this.Inner = clo3;
            }
        }
    }
}
