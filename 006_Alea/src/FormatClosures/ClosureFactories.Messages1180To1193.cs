/*
 * Wraps printf-style message formatters from Messages.MessageCatalog in chains of F# function
 * objects that take their string arguments one at a time. Each factory class takes a tupled pair
 * of a key and a PrintfFormat. It upcasts the format to its four-parameter base, passes both to
 * ApplyFormat and wraps the curried function that comes back. Each wrapper keeps one inner
 * function in InnerFunc; its Invoke applies that function to one string and then either returns
 * the final string or wraps the partial result in the wrapper for the next stage. No instance
 * shares state with another, and every constructor calls RuntimeInitializer.EnsureInitialized
 * before storing anything.
 */
using System;
using System.Runtime;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// First stage of a two-argument chain whose second stage is StringFuncHolder6. If it is
        /// applied to "a" and then "b", this class consumes only "a" by calling InnerFunc with it.
        /// The function that call returns is handed to StringFuncHolder6, which deals with "b".
        /// Because the class is Serializable, serializing an instance also serializes the object
        /// stored in InnerFunc, so that object must be serializable too.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedStringAdapter2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Two-stage curried formatter produced by ApplyFormat. The field is public and not
            /// readonly, so replacing it after construction changes what later Invoke calls use,
            /// and a null value makes Invoke throw NullReferenceException. The attribute only hides
            /// it from debugger variable windows.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            /// <summary>
            /// NoInlining keeps the constructor as its own frame instead of letting the JIT merge
            /// it into the caller. The argument is stored without a null check.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringAdapter2(FSharpFunc<string, FSharpFunc<string, string>> clo1) : base()
            {
                // Runs before the field is assigned, so whatever it initializes is in place before
                // the wrapper can be invoked. Every constructor in the class repeats this call
                // first.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            /// <summary>
            /// Consumes one string. The stored function is invoked again on every call and nothing
            /// is cached, so one adapter can be applied to several different first arguments, and
            /// each gives its own independent second stage.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg)
            {
                FSharpFunc<string, string> next = 
                this.InnerFunc.Invoke(arg);
                // A new StringFuncHolder6 is created per call, and the inner result is passed as
                // is, even if it is null.
                return new ClosureFactories.StringFuncHolder6(next);
            }

        }
        /// <summary>
        /// Entry point for a two-argument message. Invoke takes a Tuple of key and format, which is
        /// how an F# tupled argument arrives, and returns the first stage of the chain. The fifth
        /// type argument of the format, Tuple&lt;string,string&gt;, matches the two string
        /// arguments of its Printer type string -&gt; string -&gt; string.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedFormatFactory2 : FSharpFunc<global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// The class has no fields, so one instance can serve any number of calls; the
            /// constructor's only work is the initializer call.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFormatFactory2() : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Trace: Invoke(("k", fmt)) reads Item1 and Item2, calls ApplyFormat&lt;string -&gt;
            /// string -&gt; string&gt;("k", fmt) to get f, and returns new
            /// CurriedStringAdapter2(f). A null tupledArg throws NullReferenceException at the
            /// first property read, before ApplyFormat runs. ApplyFormat is called on every Invoke,
            /// so no formatter is reused between calls.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>> tupledArg)
            {
                // A null key is not checked here; it reaches ApplyFormat unchanged.
                string key = tupledArg.Item1;
                
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>> format = tupledArg.Item2;
                // Implicit upcast: the five-parameter PrintfFormat derives from the four-parameter
                // one, which is the static type passed to ApplyFormat. The object stays the same;
                // only the static type drops the Tuple argument.
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                
                // The type argument fixes the function shape ApplyFormat returns for this key.
                // Whatever comes back, null included, goes into the wrapper unchecked.
                FSharpFunc<string, FSharpFunc<string, string>> formatter = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(key, baseFormat);
                
                // The caller never holds the raw formatter, only the adapter that forwards
                // arguments to it one at a time.
                return new ClosureFactories.CurriedStringAdapter2(formatter);
            }

        }
        /// <summary>
        /// Single-stage wrapper returned by StringFormatFactory2. Invoke passes its argument to
        /// InnerFunc and returns that string unchanged, so for input "x" the result is exactly
        /// InnerFunc.Invoke("x").
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapper8 : FSharpFunc<string, string>
        {
            /// <summary>
            /// One-argument formatter from ApplyFormat. Like the other stored functions it can be
            /// reassigned, and a null here shows up only when Invoke runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncWrapper8(FSharpFunc<string, string> clo1) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                // Stored as given after the initializer call, with no copy or validation.
                this.InnerFunc = clo1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                // As the last stage it returns a string rather than another function, and any
                // exception from the inner formatter passes straight through.
                return 
                this.InnerFunc.Invoke(arg);
            }

        }
        /// <summary>
        /// Entry point for a one-argument message: the Printer type string -&gt; string and the
        /// Tuple type argument string both describe a single string argument. Invoke reads the key
        /// and format, upcasts the format, calls ApplyFormat&lt;string -&gt; string&gt; and wraps
        /// the result in StringFuncWrapper8.
        /// </summary>
        [global::System.Serializable]
        internal class StringFormatFactory2 : FSharpFunc<global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatFactory2() : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                // Item1 is read first, so a null tuple fails at this line.
                string key = tupledArg.Item1;
                
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                // Same upcast as in the two-argument factory; only the Tuple type argument is
                // dropped from the static type.
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                
                FSharpFunc<string, string> formatter = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                
                // Each call builds a new wrapper around a new formatter, so two calls with the
                // same key give two distinct objects.
                return new ClosureFactories.StringFuncWrapper8(formatter);
            }

        }
        /// <summary>
        /// Final stage for StringFormatFactoryAlt. Its Invoke has the same effect as
        /// StringFuncWrapper8's; the two differ only in which factory creates them.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncForwarder9 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Holds the formatter built by StringFormatFactoryAlt.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarder9(FSharpFunc<string, string> clo1) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                // No argument or result is inspected, so null and empty strings pass to and from
                // the inner function unchanged.
                return 
                this.InnerFunc.Invoke(arg);
            }

        }
        /// <summary>
        /// Same input and output types and the same steps as StringFormatFactory2, except that the
        /// returned wrapper is StringFuncForwarder9. Swapping one factory for the other changes
        /// only the runtime type of the result.
        /// </summary>
        [global::System.Serializable]
        internal class StringFormatFactoryAlt : FSharpFunc<global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFormatFactoryAlt() : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string key = tupledArg.Item1;
                
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                
                // Called once per Invoke with the key from Item1. The generic argument string ->
                // string states that the returned formatter takes exactly one string.
                FSharpFunc<string, string> formatter = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, baseFormat);
                
                return new ClosureFactories.StringFuncForwarder9(formatter);
            }

        }
        /// <summary>
        /// Second and last stage of the chain started by CurriedFormatFactoryAlt through
        /// CurriedStringWrapper3. It receives the partly applied formatter and completes it with
        /// the second string.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncRelay4 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Already holds the first argument, applied by CurriedStringWrapper3.Invoke.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncRelay4(FSharpFunc<string, string> clo2) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                // With "a" given to the first stage and "b" here, the result is the formatter
                // applied to "a" and then to "b".
                return 
                this.InnerFunc.Invoke(arg);
            }

        }
        /// <summary>
        /// First stage of the two-argument chain built by CurriedFormatFactoryAlt. Unlike
        /// CurriedStringAdapter2, its second stage, StringFuncRelay4, appears alongside it, so the
        /// full path can be followed: factory, this wrapper, relay, string.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedStringWrapper3 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringWrapper3(FSharpFunc<string, FSharpFunc<string, string>> clo1) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            /// <summary>
            /// Each call applies InnerFunc to arg and wraps the partial function. Calling
            /// Invoke("a") twice gives two relays, each carrying its own partial application.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg)
            {
                FSharpFunc<string, string> next = 
                this.InnerFunc.Invoke(arg);
                return new ClosureFactories.StringFuncRelay4(next);
            }

        }
        /// <summary>
        /// Two-argument entry point with the same signature as CurriedFormatFactory2. Trace:
        /// Invoke(("k", fmt)) gives CurriedStringWrapper3(f); Invoke("a") on that gives
        /// StringFuncRelay4(f.Invoke("a")); Invoke("b") on that returns f.Invoke("a").Invoke("b").
        /// </summary>
        [global::System.Serializable]
        internal class CurriedFormatFactoryAlt : FSharpFunc<global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFormatFactoryAlt() : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>> format = tupledArg.Item2;
                // Only the static type loses Tuple<string,string>; the object passed on is the
                // same one read from Item2.
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                
                FSharpFunc<string, FSharpFunc<string, string>> formatter = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(key, baseFormat);
                
                return new ClosureFactories.CurriedStringWrapper3(formatter);
            }

        }
        /// <summary>
        /// Final stage of the chain built by CurriedFormatFactoryB2 through CurriedFuncWrapperB. It
        /// turns the partly applied formatter into a string.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncDelegator : FSharpFunc<string, string>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncDelegator(FSharpFunc<string, string> clo2) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                // Returns whatever InnerFunc returns for arg, null included.
                return 
                this.InnerFunc.Invoke(arg);
            }

        }
        /// <summary>
        /// First stage for CurriedFormatFactoryB2. It applies the first string and returns a
        /// StringFuncDelegator that waits for the second.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedFuncWrapperB : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncWrapperB(FSharpFunc<string, FSharpFunc<string, string>> clo1) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            /// <summary>
            /// The inner function runs as soon as the first argument arrives, not when the second
            /// does, so an exception from that stage is raised here.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg)
            {
                FSharpFunc<string, string> next = 
                this.InnerFunc.Invoke(arg);
                return new ClosureFactories.StringFuncDelegator(next);
            }

        }
        /// <summary>
        /// Third two-argument factory with the same signature as CurriedFormatFactory2 and
        /// CurriedFormatFactoryAlt. The three differ only in the wrapper types they produce, so a
        /// result from one is never an instance of another's wrapper classes.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedFormatFactoryB2 : FSharpFunc<global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFormatFactoryB2() : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>> format = tupledArg.Item2;
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                
                // Key and format are forwarded exactly as received; this class adds no lookup or
                // caching of its own.
                FSharpFunc<string, FSharpFunc<string, string>> formatter = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(key, baseFormat);
                
                return new ClosureFactories.CurriedFuncWrapperB(formatter);
            }

        }
        /// <summary>
        /// Last of three stages in the chain started by TripleCurriedFormatFactory. It holds the
        /// formatter after the first two strings have been applied.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncBridge2 : FSharpFunc<string, string>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncBridge2(FSharpFunc<string, string> clo3) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo3;
            }

            /// <summary>
            /// Supplies the third string and returns the finished text.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                return 
                this.InnerFunc.Invoke(arg);
            }

        }
        /// <summary>
        /// Middle stage of the three-argument chain. TripleCurriedWrapper creates it after the
        /// first string; it applies the second and passes the rest to StringFuncBridge2.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedFuncWrapperC : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Formatter with the first of its three arguments already applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncWrapperC(FSharpFunc<string, FSharpFunc<string, string>> clo2) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg)
            {
                FSharpFunc<string, string> next = 
                this.InnerFunc.Invoke(arg);
                return new ClosureFactories.StringFuncBridge2(next);
            }

        }
        /// <summary>
        /// First stage of a three-argument chain. Each stage takes off one string and wraps what
        /// remains, with one wrapper class per stage.
        /// </summary>
        [global::System.Serializable]
        internal class TripleCurriedWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TripleCurriedWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            /// <summary>
            /// Trace with formatter f: Invoke("a") gives CurriedFuncWrapperC(f("a")); its
            /// Invoke("b") gives StringFuncBridge2(f("a")("b")); its Invoke("c") returns
            /// f("a")("b")("c"). Each call before the last creates one new wrapper.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = 
                this.InnerFunc.Invoke(arg);
                return new ClosureFactories.CurriedFuncWrapperC(next);
            }

        }
        /// <summary>
        /// Entry point for a three-argument message. The Printer type takes three strings in turn,
        /// and the Tuple type argument Tuple&lt;string,string,string&gt; describes the same three.
        /// Invoke passes key and format to ApplyFormat and wraps the returned function in
        /// TripleCurriedWrapper.
        /// </summary>
        [global::System.Serializable]
        internal class TripleCurriedFormatFactory : FSharpFunc<global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TripleCurriedFormatFactory() : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(global::System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>> format = tupledArg.Item2;
                // The same upcast as in the other factories; only the three-string Tuple type
                // argument is dropped.
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> baseFormat = format;
                
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = global::Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, baseFormat);
                
                return new ClosureFactories.TripleCurriedWrapper(formatter);
            }

        }
        /// <summary>
        /// Final stage returned by StringFuncChain2. It applies one last string to a formatter that
        /// already holds all earlier arguments.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncProxy3 : FSharpFunc<string, string>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncProxy3(FSharpFunc<string, string> clo3) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo3;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg)
            {
                return 
                this.InnerFunc.Invoke(arg);
            }

        }
        /// <summary>
        /// Same shape as CurriedFuncWrapperC but ends in StringFuncProxy3: Invoke applies one
        /// string and wraps the resulting one-argument function.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncChain2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncChain2(FSharpFunc<string, FSharpFunc<string, string>> clo2) : base()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }

            /// <summary>
            /// As in every staged wrapper, the inner call happens on each Invoke. A null it returns
            /// is only discovered when the StringFuncProxy3 is invoked.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg)
            {
                FSharpFunc<string, string> next = 
                this.InnerFunc.Invoke(arg);
                return new ClosureFactories.StringFuncProxy3(next);
            }

        }
        [global::System.Serializable]
        internal partial class PartialApplyThreeArgs : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Typed as a function taking three strings one at a time, the same shape that
            /// TripleCurriedWrapper wraps. Like the other stored functions, it is public and hidden
            /// from debugger variable windows.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> CurriedValue;
        }


    }
}
