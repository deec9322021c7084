/*
 * Builds F# function values that turn a message key plus a typed printf format into a formatter
 * taking one or two string arguments. Each factory's Invoke unpacks a (key, format) tuple, views
 * the format as its four-parameter PrintfFormat base, passes both to
 * Messages.MessageCatalog.ApplyFormat, and wraps the function that comes back in a small
 * forwarding closure. The one-argument wrappers hand their string straight to the stored function.
 * The curried wrappers apply the first string, then wrap the function that comes back in a
 * one-argument forwarder, so the second string flows through a second wrapper. No factory Invoke
 * reads any field, so the formatter is rebuilt on every call, and each wrapper holds only the
 * function it was given.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;

namespace FormatClosures {
    internal static partial class ClosureFactories {
        /// <summary>
        /// Turns a (key, format) pair into a one-argument formatter. The PrintfFormat type
        /// arguments make the printer string -&gt; string and the state unit, make both residue and
        /// result string, and make the argument tuple a single string, so the format expects
        /// exactly one string argument.
        /// </summary>
        [global::System.Serializable]internal class PrintfStringClosureFactory:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// Takes nothing and sets nothing, so one instance carries no per-call data and can be
            /// invoked any number of times.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfStringClosureFactory() {
            }
            /// <summary>
            /// Each call goes through ApplyFormat again and nothing is cached here, so two calls
            /// with the same key and format yield two separate formatter objects and two separate
            /// wrappers.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                // Reading Item1 throws NullReferenceException if tupledArg itself is null; a null
                // key or null format is passed on to ApplyFormat unchecked.
                string key = tupledArg.Item1;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string> format = tupledArg.Item2;
                // This is an implicit reference conversion to the four-parameter PrintfFormat base
                // class that ApplyFormat accepts. It is the same object, not a copy; only the
                // argument-tuple type parameter drops out of the static type.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string> baseFormat = format;
                // The type argument has to be the format's printer type, here string -> string.
                // The result comes back typed as that printer, so it can be invoked with the one
                // string the format expects. Any exception ApplyFormat throws leaves this method
                // at once, and no wrapper is built.
                global::Microsoft.FSharp.Core.FSharpFunc<string,string> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>>(key, baseFormat);
                // The formatter is handed to StringFuncWrapperD, whose constructor takes the
                // string -> string function; that object, not the bare formatter, is what callers
                // receive.
                return new global::FormatClosures.ClosureFactories.StringFuncWrapperD(formatter);
            }
        }
        /// <summary>
        /// One-argument closure that PrintfForwarderClosureFactory returns. Calling it with a
        /// string calls the held formatter with that same string and returns its result unchanged.
        /// </summary>
        [global::System.Serializable]internal class StringClosureWrapper:global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
            /// <summary>
            /// DebuggerBrowsable Never hides this field in debugger variable views. As a public
            /// field of a Serializable type, it is part of the object's serialized state, so
            /// serializing the wrapper also serializes whatever function it holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> Inner;
            /// <summary>
            /// Stores the function exactly as given, with no null check; a null here only shows up
            /// as a NullReferenceException on the first Invoke.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringClosureWrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,string> func) {
                this.Inner = func;
            }
            /// <summary>
            /// NoInlining keeps this call as its own frame, so an exception thrown inside the
            /// formatter shows this wrapper in the stack trace just above it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string value) {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// The names cross over: this factory builds StringClosureWrapper, not a forwarder type.
        /// Apart from that, its steps match PrintfStringClosureFactory, from unpacking the tuple to
        /// calling ApplyFormat.
        /// </summary>
        [global::System.Serializable]internal class PrintfForwarderClosureFactory:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfForwarderClosureFactory() {
            }
            /// <summary>
            /// Same one-string format type as the sibling factories, so the one-argument factories
            /// can stand in for one another wherever such a tuple is taken.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string key = tupledArg.Item1;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string> format = tupledArg.Item2;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string> baseFormat = format;
                global::Microsoft.FSharp.Core.FSharpFunc<string,string> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>>(key, baseFormat);
                // Only this constructor call sets this factory apart from the other one-argument
                // factories; changing it changes the runtime type callers get back, not the text
                // the formatter produces.
                return new global::FormatClosures.ClosureFactories.StringClosureWrapper(formatter);
            }
        }
        /// <summary>
        /// Forwards in the same way as StringClosureWrapper but is a separate type.
        /// PrintfWrapperClosureFactory builds it, so the factory and wrapper names are crossed here
        /// as well.
        /// </summary>
        [global::System.Serializable]internal class StringClosureForwarder:global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> Inner;
            /// <summary>
            /// Keeps the reference as given; the wrapper never replaces Inner, so what it forwards
            /// to stays fixed for its whole life.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringClosureForwarder(global::Microsoft.FSharp.Core.FSharpFunc<string,string> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string value) {
                // If Inner maps "x" to "Hello x", then Invoke("x") returns "Hello x"; the wrapper
                // adds nothing and swallows nothing, so exceptions from Inner reach the caller.
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Builds StringClosureForwarder instances; the key and format take the same path through
        /// ApplyFormat as in the other one-argument factories.
        /// </summary>
        [global::System.Serializable]internal class PrintfWrapperClosureFactory:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfWrapperClosureFactory() {
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string key = tupledArg.Item1;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string> format = tupledArg.Item2;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string> baseFormat = format;
                global::Microsoft.FSharp.Core.FSharpFunc<string,string> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>>(key, baseFormat);
                // A fresh forwarder is created per call around the formatter just built; no two
                // calls share a wrapper.
                return new global::FormatClosures.ClosureFactories.StringClosureForwarder(formatter);
            }
        }
        /// <summary>
        /// In spite of its name, nothing is unwrapped: Invoke passes its string to Inner and
        /// returns the answer. PrintfUnwrapperClosureFactory is the type that builds it.
        /// </summary>
        [global::System.Serializable]internal class StringClosureUnwrapper:global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringClosureUnwrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,string> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string value) {
                // A null Inner gives a NullReferenceException here, not in the constructor.
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Builds StringClosureUnwrapper instances from (key, format) pairs, by the same steps as
        /// the other one-argument factories.
        /// </summary>
        [global::System.Serializable]internal class PrintfUnwrapperClosureFactory:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfUnwrapperClosureFactory() {
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string key = tupledArg.Item1;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string> format = tupledArg.Item2;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string> baseFormat = format;
                global::Microsoft.FSharp.Core.FSharpFunc<string,string> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>>(key, baseFormat);
                return new global::FormatClosures.ClosureFactories.StringClosureUnwrapper(formatter);
            }
        }
        /// <summary>
        /// Plain one-argument forwarder that PrintfRelayClosureFactory builds.
        /// </summary>
        [global::System.Serializable]internal class StringClosureRelay:global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringClosureRelay(global::Microsoft.FSharp.Core.FSharpFunc<string,string> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string value) {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Builds StringClosureRelay instances; the format again takes exactly one string.
        /// </summary>
        [global::System.Serializable]internal class PrintfRelayClosureFactory:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfRelayClosureFactory() {
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>> tupledArg) {
                string key = tupledArg.Item1;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string> format = tupledArg.Item2;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string> baseFormat = format;
                global::Microsoft.FSharp.Core.FSharpFunc<string,string> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>>(key, baseFormat);
                // The relay is built only after ApplyFormat has returned, so a failed lookup
                // produces no relay at all.
                return new global::FormatClosures.ClosureFactories.StringClosureRelay(formatter);
            }
        }
        /// <summary>
        /// Second stage of a two-string formatter. CurriedStringClosure.Invoke builds it around the
        /// function left over after the first string was applied; its Invoke takes the second
        /// string and returns the finished text.
        /// </summary>
        [global::System.Serializable]internal class CurriedStringRelayInner:global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedStringRelayInner(global::Microsoft.FSharp.Core.FSharpFunc<string,string> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string value) {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// First stage of a two-string formatter built from a curried string -&gt; string -&gt;
        /// string function. It derives from plain FSharpFunc, not an optimized two-argument
        /// closure, so F#'s two-argument call path goes through this Invoke first and then through
        /// the wrapper it returns.
        /// </summary>
        [global::System.Serializable]internal class CurriedStringClosure:global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// The curried formatter from ApplyFormat; applying it to one string gives a string
            /// -&gt; string function.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedStringClosure(global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> func) {
                this.Inner = func;
            }
            /// <summary>
            /// With formatter f, f("a") = g and g("b") = "a-b": Invoke("a") runs f on "a", gets g
            /// and returns a CurriedStringRelayInner around g; that relay's Invoke("b") returns
            /// g("b"), which is "a-b".
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string value) {
                // Inner runs again on every call, even for the same value, and a new wrapper is
                // returned each time; a result kept after the first string can be reused for any
                // number of second strings.
                global::Microsoft.FSharp.Core.FSharpFunc<string,string> next = this.Inner.Invoke(value);
                return new global::FormatClosures.ClosureFactories.CurriedStringRelayInner(next);
            }
        }
        /// <summary>
        /// Builds a two-argument formatter. In the format's type arguments the printer is string
        /// -&gt; string -&gt; string and the argument tuple is (string, string), so the format
        /// expects two string arguments in order.
        /// </summary>
        [global::System.Serializable]internal class PrintfCurriedStringFactory3:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfCurriedStringFactory3() {
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>> tupledArg) {
                string key = tupledArg.Item1;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>> format = tupledArg.Item2;
                // The conversion to the base type drops the (string, string) argument-tuple
                // parameter; the printer type, which ApplyFormat uses, is kept.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string> baseFormat = format;
                // The type argument is the whole curried printer type, so the result takes the
                // first string and gives back a function for the second.
                global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>(key, baseFormat);
                // Wrapping only the outer function here; the inner stage is wrapped later, each
                // time the first string is applied.
                return new global::FormatClosures.ClosureFactories.CurriedStringClosure(formatter);
            }
        }
        /// <summary>
        /// Second stage built by CurriedChainClosure; takes the second string and returns the
        /// finished text from the held function.
        /// </summary>
        [global::System.Serializable]internal class ChainedStringClosure:global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal ChainedStringClosure(global::Microsoft.FSharp.Core.FSharpFunc<string,string> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string value) {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Same two-stage shape as CurriedStringClosure, but it pairs with ChainedStringClosure for
        /// the second stage.
        /// </summary>
        [global::System.Serializable]internal class CurriedChainClosure:global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedChainClosure(global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string value) {
                // The first string is applied right away; the returned function is wrapped so the
                // second string also passes through a closure of this family.
                global::Microsoft.FSharp.Core.FSharpFunc<string,string> next = this.Inner.Invoke(value);
                return new global::FormatClosures.ClosureFactories.ChainedStringClosure(next);
            }
        }
        /// <summary>
        /// Same steps as PrintfCurriedStringFactory3; only the outer wrapper type,
        /// CurriedChainClosure, differs.
        /// </summary>
        [global::System.Serializable]internal class PrintfCurriedChainFactory:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfCurriedChainFactory() {
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>> tupledArg) {
                string key = tupledArg.Item1;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>> format = tupledArg.Item2;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string> baseFormat = format;
                global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>(key, baseFormat);
                return new global::FormatClosures.ClosureFactories.CurriedChainClosure(formatter);
            }
        }
        /// <summary>
        /// Second stage built by CurriedChainRelay; forwards the second string to the function left
        /// after the first.
        /// </summary>
        [global::System.Serializable]internal class ChainedStringRelay:global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal ChainedStringRelay(global::Microsoft.FSharp.Core.FSharpFunc<string,string> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string value) {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Two-stage closure that pairs with ChainedStringRelay; PrintfChainedRelayFactory builds
        /// it.
        /// </summary>
        [global::System.Serializable]internal class CurriedChainRelay:global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal CurriedChainRelay(global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,string> Invoke(string value) {
                // A null Inner, or a null function returned from it, is stored without a check;
                // the latter fails only when the second string is applied.
                global::Microsoft.FSharp.Core.FSharpFunc<string,string> next = this.Inner.Invoke(value);
                return new global::FormatClosures.ClosureFactories.ChainedStringRelay(next);
            }
        }
        /// <summary>
        /// Third curried factory with the same two-string format type; it yields CurriedChainRelay
        /// around the formatter.
        /// </summary>
        [global::System.Serializable]internal class PrintfChainedRelayFactory:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>,global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>> {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfChainedRelayFactory() {
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>> tupledArg) {
                string key = tupledArg.Item1;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>> format = tupledArg.Item2;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string> baseFormat = format;
                global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> formatter = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>>(key, baseFormat);
                return new global::FormatClosures.ClosureFactories.CurriedChainRelay(formatter);
            }
        }
        /// <summary>
        /// One-argument forwarder that PrintfFormatInvokerFirst builds.
        /// </summary>
        [global::System.Serializable]internal class StringRelayClosure:global::Microsoft.FSharp.Core.FSharpFunc<string,string> {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]public global::Microsoft.FSharp.Core.FSharpFunc<string,string> Inner;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal StringRelayClosure(global::Microsoft.FSharp.Core.FSharpFunc<string,string> func) {
                this.Inner = func;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override string Invoke(string value) {
                return this.Inner.Invoke(value);
            }
        }
        [global::System.Serializable]internal partial class PrintfFormatInvokerFirst:global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,global::Microsoft.FSharp.Core.FSharpFunc<string,string>> {
            /// <summary>
            /// Empty constructor, like those of the other factories; the Invoke below reads no
            /// fields, so an instance can serve any number of calls.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal PrintfFormatInvokerFirst() {
            }

            /// <summary>
            /// Does the same one-argument job as PrintfStringClosureFactory but without the
            /// separate key and five-parameter format locals.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                // Item2 goes straight into a variable of the four-parameter base type; this is the
                // same object, viewed through its base class.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledArg.Item2;
                // Item1 is read here, after Item2; both come from the same tuple, so the order
                // makes no difference. The formatter from ApplyFormat goes straight into a new
                // StringRelayClosure.
                return new ClosureFactories.StringRelayClosure(Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(tupledArg.Item1, format));
            }
        }
    }
}
