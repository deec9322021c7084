/*
 * Turns a pair of a token name and an F# printf format into callable string functions, and keeps
 * those functions inside small FSharpFunc subclasses. Each factory's Invoke unpacks the tuple and
 * passes both parts to Messages.MessageCatalog.ApplyFormat, using the format's printer type as the
 * generic argument. It then wraps whatever function comes back. The one-argument factories produce
 * a wrapper that takes a single string. The two curried factories produce a wrapper that, given
 * its first string, returns a second wrapper waiting for the next string. Every constructor calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized first, and each wrapper holds only the one
 * function it forwards to.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;
namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        internal partial class StringCaptureWrapper : FSharpFunc<string, string>
        {
            /// <summary>
            /// NoInlining stops the JIT from folding this constructor into its caller, so it keeps
            /// its own frame in stack traces and debugger call stacks. The same attribute sits on
            /// every constructor and Invoke below.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringCaptureWrapper(FSharpFunc<string, string> clo1) : base()
            {
                // Runs before the captured function is assigned, so if it throws, construction
                // fails and no wrapper with an unset Callback is returned. Every constructor in
                // this file follows this order.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                // The reference is stored as given, with no null check, so a null clo1 only shows
                // up later as a NullReferenceException when Invoke runs.
                this.Callback = clo1;
            }
            /// <summary>
            /// Overrides FSharpFunc's single-argument call, so F# code that applies this object as
            /// a function ends up here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Pure delegation: the argument passes through unchanged, and the captured
                // function's result or exception goes straight back to the caller.
                return this.Callback.Invoke(a);
            }
        }

        /// <summary>
        /// The factory has no fields, so all instances behave the same and differ only by identity.
        /// </summary>
        [Serializable()]
        internal class PrintfStringFactory4 : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Takes no arguments and captures nothing; all input arrives through Invoke.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfStringFactory4() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            /// <summary>
            /// The printer type is FSharpFunc&lt;string, string&gt;, which in F# printf terms means
            /// one string placeholder. The tuple type is string, matching that single argument.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                // Item1 is read first, so a null tuple throws NullReferenceException here, before
                // ApplyFormat is reached.
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                // The generic argument equals the format's first type parameter, so the returned
                // function has the printer's shape. For a format such as "Value: %s", it takes one
                // string.
                FSharpFunc<string, string> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(nameOfToken, format);
                // The function is wrapped rather than returned directly, so callers always receive
                // a StringCaptureWrapper, whose Invoke forwards to clo1.
                return new FormatClosures.ClosureFactories.StringCaptureWrapper(clo1);
            }
        }

        /// <summary>
        /// Serializable lets this wrapper take part in runtime serialization. Its Handler field is
        /// serialized with it, so the held function must itself be serializable for that to
        /// succeed.
        /// </summary>
        [Serializable()]
        internal class StringFuncWrapper : FSharpFunc<string, string>
        {
            /// <summary>
            /// Hidden from the debugger's variable views, so stepping into Invoke is the way to see
            /// what the wrapper forwards to.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Handler;
            /// <summary>
            /// Same construction order as the other wrappers: the runtime initializer first, then
            /// the field assignment.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncWrapper(FSharpFunc<string, string> clo2) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Handler = clo2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // When created by CurriedStringFuncWrapper2, this receives the second string of a
                // two-argument format and returns the finished text.
                return this.Handler.Invoke(a);
            }
        }

        /// <summary>
        /// First stage of a two-argument format. Applying it to one string yields a
        /// StringFuncWrapper, and applying that to a second string yields the formatted text.
        /// </summary>
        [Serializable()]
        internal class CurriedStringFuncWrapper2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Public and not readonly, so code in this assembly can replace the curried function
            /// after construction. Invoke reads the field again on each call.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> CurriedCallback;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringFuncWrapper2(FSharpFunc<string, FSharpFunc<string, string>> clo1) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.CurriedCallback = clo1;
            }
            /// <summary>
            /// Each call allocates a new StringFuncWrapper, so applying the same first argument
            /// twice gives two distinct objects, each with its own captured partial function.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Partial application: only the first argument is supplied, and the result still
                // waits for the second string.
                FSharpFunc<string, string> clo2 = this.CurriedCallback.Invoke(a);
                // Example: CurriedPrintfFactory2 yields this wrapper. Invoke("a") returns a
                // StringFuncWrapper around the partial function, and that wrapper's Invoke("b")
                // gives the text with "a" and "b" filled in order.
                return new FormatClosures.ClosureFactories.StringFuncWrapper(clo2);
            }
        }

        /// <summary>
        /// Two-argument counterpart of the factories above. The printer type is string -&gt; string
        /// -&gt; string, and the tuple type is Tuple&lt;string, string&gt;, one entry per
        /// placeholder.
        /// </summary>
        [Serializable()]
        internal class CurriedPrintfFactory2 : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedPrintfFactory2() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            /// <summary>
            /// Mirrors the one-argument factories except for the generic argument and the wrapper
            /// type it builds.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                // The generic argument is the curried printer type, so the result takes the two
                // strings one at a time. A format like "%s = %s" has this shape.
                FSharpFunc<string, FSharpFunc<string, string>> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(nameOfToken, format);
                // The curried result goes into a CurriedStringFuncWrapper2, so the second stage is
                // wrapped too once the first string is applied.
                return new FormatClosures.ClosureFactories.CurriedStringFuncWrapper2(clo1);
            }
        }

        /// <summary>
        /// Same shape as StringFuncWrapper and the other one-argument wrappers here: one stored
        /// function, forwarded on Invoke without changes.
        /// </summary>
        [Serializable()]
        internal class FormatStringHolder : FSharpFunc<string, string>
        {
            /// <summary>
            /// Set once by the constructor, from the ApplyFormat result produced in
            /// FormatStringHolderFactory.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Formatter;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatStringHolder(FSharpFunc<string, string> clo1) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Formatter = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Formatter.Invoke(a);
            }
        }

        /// <summary>
        /// Same steps as PrintfStringFactory4; only the returned wrapper type differs, so results
        /// from the two factories can be told apart by runtime type.
        /// </summary>
        [Serializable()]
        internal class FormatStringHolderFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FormatStringHolderFactory() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            /// <summary>
            /// Input and output types match PrintfStringFactory4, so either factory can stand where
            /// the other is expected as an FSharpFunc value.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                // Any exception from ApplyFormat propagates out of Invoke, and no wrapper is
                // created.
                FSharpFunc<string, string> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(nameOfToken, format);
                return new FormatClosures.ClosureFactories.FormatStringHolder(clo1);
            }
        }

        /// <summary>
        /// Wraps a one-string formatting function built by TextFuncFactory and forwards calls to
        /// Transform.
        /// </summary>
        [Serializable()]
        internal class TextFuncWrapper : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Transform;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TextFuncWrapper(FSharpFunc<string, string> clo1) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Transform = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Transform.Invoke(a);
            }
        }

        /// <summary>
        /// Produces TextFuncWrapper instances by the same unpack, apply and wrap sequence used by
        /// the other single-placeholder factories.
        /// </summary>
        [Serializable()]
        internal class TextFuncFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TextFuncFactory() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                // The name and format are handed over as received; this method does not inspect or
                // validate either of them.
                FSharpFunc<string, string> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(nameOfToken, format);
                return new FormatClosures.ClosureFactories.TextFuncWrapper(clo1);
            }
        }

        /// <summary>
        /// Holds the function made by LabelFuncFactory and forwards each call to it.
        /// </summary>
        [Serializable()]
        internal class LabelFuncWrapper : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Mapper;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LabelFuncWrapper(FSharpFunc<string, string> clo1) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Mapper = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Mapper.Invoke(a);
            }
        }

        /// <summary>
        /// Unpacks the name and format pair and returns the formatted function inside a
        /// LabelFuncWrapper.
        /// </summary>
        [Serializable()]
        internal class LabelFuncFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LabelFuncFactory() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                // Nothing in this method caches a result, so every call builds a new wrapper, even
                // for the same name and format pair.
                FSharpFunc<string, string> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(nameOfToken, format);
                return new FormatClosures.ClosureFactories.LabelFuncWrapper(clo1);
            }
        }

        /// <summary>
        /// Forwarding wrapper for ValueFuncFactory's result; Converter is its only state.
        /// </summary>
        [Serializable()]
        internal class ValueFuncWrapper : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Converter;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueFuncWrapper(FSharpFunc<string, string> clo1) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Converter = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Converter.Invoke(a);
            }
        }

        /// <summary>
        /// Single-placeholder factory that returns ValueFuncWrapper instances.
        /// </summary>
        [Serializable()]
        internal class ValueFuncFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ValueFuncFactory() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                // The tuple's two items are passed to ApplyFormat as separate arguments, name
                // first and format second.
                FSharpFunc<string, string> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(nameOfToken, format);
                return new FormatClosures.ClosureFactories.ValueFuncWrapper(clo1);
            }
        }

        /// <summary>
        /// Second-stage wrapper produced by NestedCurriedFuncWrapper. Its Resolver already holds
        /// the first string and needs only the second.
        /// </summary>
        [Serializable()]
        internal class NestedStringFuncWrapper : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Resolver;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NestedStringFuncWrapper(FSharpFunc<string, string> clo2) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Resolver = clo2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Resolver.Invoke(a);
            }
        }

        /// <summary>
        /// Same two-stage pattern as CurriedStringFuncWrapper2, using NestedStringFuncWrapper for
        /// the second stage.
        /// </summary>
        [Serializable()]
        internal class NestedCurriedFuncWrapper : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> CurriedFunc;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NestedCurriedFuncWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.CurriedFunc = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // The returned partial function keeps whatever first string was given here. A
                // later call with a different first string builds an independent partial.
                FSharpFunc<string, string> clo2 = this.CurriedFunc.Invoke(a);
                return new FormatClosures.ClosureFactories.NestedStringFuncWrapper(clo2);
            }
        }

        /// <summary>
        /// Two-argument factory parallel to CurriedPrintfFactory2, but it returns a
        /// NestedCurriedFuncWrapper instead.
        /// </summary>
        [Serializable()]
        internal class NestedCurriedFuncFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NestedCurriedFuncFactory() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                // Trace: a format with two %s placeholders yields a curried function here. The
                // wrapper's Invoke("x") then yields a NestedStringFuncWrapper, whose Invoke("y")
                // returns the text with x and y in placeholder order.
                FSharpFunc<string, FSharpFunc<string, string>> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(nameOfToken, format);
                return new FormatClosures.ClosureFactories.NestedCurriedFuncWrapper(clo1);
            }
        }

        /// <summary>
        /// Holds the one-argument function from TemplateFuncFactory and forwards calls to
        /// Decorator.
        /// </summary>
        [Serializable()]
        internal class TemplateFuncWrapper : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Decorator;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TemplateFuncWrapper(FSharpFunc<string, string> clo1) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Decorator = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Decorator.Invoke(a);
            }
        }

        /// <summary>
        /// Single-placeholder factory that returns TemplateFuncWrapper instances.
        /// </summary>
        [Serializable()]
        internal class TemplateFuncFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TemplateFuncFactory() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                FSharpFunc<string, string> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(nameOfToken, format);
                return new FormatClosures.ClosureFactories.TemplateFuncWrapper(clo1);
            }
        }

        /// <summary>
        /// Forwarding wrapper for MessageFuncFactory's result; Processor is its only state.
        /// </summary>
        [Serializable()]
        internal class MessageFuncWrapper : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Processor;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MessageFuncWrapper(FSharpFunc<string, string> clo1) : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.Processor = clo1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.Processor.Invoke(a);
            }
        }

        /// <summary>
        /// Last of the single-placeholder factories, with the same unpack, ApplyFormat and wrap
        /// steps as the others.
        /// </summary>
        [Serializable()]
        internal class MessageFuncFactory : FSharpFunc<Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MessageFuncFactory() : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string nameOfToken = tupledArg.Item1;
                Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> format = tupledArg.Item2;
                // The result's type is the format's printer type, FSharpFunc<string, string>, so
                // the returned function takes exactly one string.
                FSharpFunc<string, string> clo1 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(nameOfToken, format);
                // Returned as the base FSharpFunc type, so callers see only a string-to-string
                // function and apply it with one string.
                return new FormatClosures.ClosureFactories.MessageFuncWrapper(clo1);
            }
        }
    }
}
