/*
 * Builds chains of F# closures that turn a (text, format) pair into a function that takes two
 * strings, one at a time, and returns a string. Each TupledFormat class splits its tuple and
 * passes the text and the format, viewed through its four-parameter base type, to
 * MessageCatalog.ApplyFormat. It then wraps the curried result in its matching Curried class. When
 * that class gets the first string, it invokes the stored function and wraps the one-string
 * function that comes back in a matching single-string class, which applies it to the second
 * string. Every constructor runs RuntimeSupport.RuntimeInitializer.EnsureInitialized before it
 * stores anything, and the wrappers share no state beyond the function each was built with.
 */
namespace FormatClosures
{
    using System;
    using System.Diagnostics;
    using Microsoft.FSharp.Core;
    using Messages;
    internal static partial class ClosureFactories
    {
        internal partial class CurriedFuncBase : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// NoInlining, used on every member in this file, keeps the JIT from folding this
            /// constructor into its callers, so it stays a separate call frame. It stores clo1 as
            /// InnerFunction only after the initializer has returned.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedFuncBase(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                // Runs before the field is assigned. If it throws, the new expression fails and no
                // CurriedFuncBase exists to be invoked.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo1;
            }
            /// <summary>
            /// Handles the first string of the curried pair. It applies InnerFunction to text at
            /// once and returns a new BoundStringFunction built around the one-string function that
            /// comes back. The caller passes the second string to that returned object.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string text)
            {
                // A null InnerFunction makes this line throw NullReferenceException before any
                // BoundStringFunction is created.
                FSharpFunc<string, string> next = InnerFunction.Invoke(text);
                return new BoundStringFunction(next);
            }
        }
        /// <summary>
        /// Takes the text and its format together as one tuple argument and yields the two-string
        /// curried function for the CurriedFuncBase path. It has no fields, so one instance gives
        /// the same behaviour on every call.
        /// </summary>
        [Serializable]
        internal class TupledFormatCurrier : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Only runs the shared initializer, because this closure has nothing to capture.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFormatCurrier()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            /// <summary>
            /// Reads both tuple items and upcasts the format. It asks MessageCatalog.ApplyFormat
            /// for a string to string-to-string function and wraps the result in CurriedFuncBase,
            /// so the first string goes through that class's Invoke. A null tupledArg throws
            /// NullReferenceException at the Item1 read.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                // The five-parameter PrintfFormat derives from the four-parameter one, so this is
                // a reference conversion of the same object. Nothing is copied; only the static
                // type loses the Tuple<string, string> parameter, matching the type handed to
                // ApplyFormat.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> baseFormat = format;
                // The type argument fixes the shape of the result: a function that takes one
                // string and returns a function from string to string.
                FSharpFunc<string, FSharpFunc<string, string>> formatted = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(text, baseFormat);
                // The caller gets a CurriedFuncBase rather than the raw ApplyFormat result.
                // Applying it to a first string still applies that result.
                return new CurriedFuncBase(formatted);
            }
        }
        /// <summary>
        /// Last link of the Combiner chain. CurriedStringCombiner.Invoke builds one around the
        /// function left after the first string, and this returns whatever that function gives for
        /// the second string.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapper2 : FSharpFunc<string, string>
        {
            /// <summary>
            /// DebuggerBrowsable Never hides this field from debugger variable windows. The field
            /// is public and not readonly, so any code that can reach the type may replace the
            /// target after construction.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            /// <summary>
            /// Stores clo2 without a null check, so a null target only shows up as a
            /// NullReferenceException on the first Invoke.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFunctionWrapper2(FSharpFunc<string, string> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string text)
            {
                // Passes text through unchanged and returns the inner result unchanged. Any
                // exception from the inner function propagates to the caller.
                return InnerFunction.Invoke(text);
            }
        }
        /// <summary>
        /// Holds the curried function that TupledFormatCombiner gets from ApplyFormat and splits
        /// its application into two steps.
        /// </summary>
        [Serializable]
        internal class CurriedStringCombiner : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// The string to string-to-string function this closure applies. The constructor sets
            /// it and every Invoke reads it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            /// <summary>
            /// Runs the initializer, then keeps clo1. No null check is made here.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringCombiner(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo1;
            }
            /// <summary>
            /// Applies InnerFunction to the first string and wraps the returned one-string function
            /// in a new StringFunctionWrapper2. Each call builds a fresh wrapper, so two calls with
            /// the same text return two distinct objects.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string text)
            {
                FSharpFunc<string, string> next = InnerFunction.Invoke(text);
                return new StringFunctionWrapper2(next);
            }
        }
        /// <summary>
        /// Follows the same steps as TupledFormatCurrier but ends in CurriedStringCombiner, so the
        /// second-string step runs through StringFunctionWrapper2.
        /// </summary>
        [Serializable]
        internal class TupledFormatCombiner : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFormatCombiner()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                // Item1 is the text and Item2 its format. Both reach ApplyFormat without change
                // apart from the upcast below.
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                // Same-object reference conversion to the base PrintfFormat type that the
                // ApplyFormat call is given.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, FSharpFunc<string, string>> formatted = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(text, baseFormat);
                // Wraps the curried result so the first string goes through
                // CurriedStringCombiner.Invoke.
                return new CurriedStringCombiner(formatted);
            }
        }
        /// <summary>
        /// Second-string step of the Binder chain. CurriedStringBinder.Invoke creates one for every
        /// first string it receives.
        /// </summary>
        [Serializable]
        internal class StringFunctionForwarder2 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Set once by the constructor; a null value fails only when Invoke runs.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            /// <summary>
            /// Runs the initializer before storing clo2, as every constructor here does.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFunctionForwarder2(FSharpFunc<string, string> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string text)
            {
                // Returns the inner function's result for text with nothing added or caught.
                return InnerFunction.Invoke(text);
            }
        }
        /// <summary>
        /// Built by TupledFormatBinder around the ApplyFormat result. For each first string it
        /// yields a StringFunctionForwarder2.
        /// </summary>
        [Serializable]
        internal class CurriedStringBinder : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringBinder(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string text)
            {
                // Evaluates the inner function on the first string straight away; any exception it
                // throws surfaces from this call, not from the later one.
                FSharpFunc<string, string> next = InnerFunction.Invoke(text);
                // The wrapper holds only the returned function, so it keeps no reference to this
                // CurriedStringBinder.
                return new StringFunctionForwarder2(next);
            }
        }
        /// <summary>
        /// Tuple-taking entry point of the Binder chain, with the same split, upcast and
        /// ApplyFormat call as the other TupledFormat classes.
        /// </summary>
        [Serializable]
        internal class TupledFormatBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFormatBinder()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> baseFormat = format;
                // The type argument makes ApplyFormat return a function that takes two strings,
                // one at a time.
                FSharpFunc<string, FSharpFunc<string, string>> formatted = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(text, baseFormat);
                return new CurriedStringBinder(formatted);
            }
        }
        /// <summary>
        /// Second-string step of the Deferrer chain; it forwards one string to the function it was
        /// built with.
        /// </summary>
        [Serializable]
        internal class StringFunctionDelegator : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFunctionDelegator(FSharpFunc<string, string> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string text)
            {
                // Direct pass-through: the result is exactly what the inner function returns for
                // text.
                return InnerFunction.Invoke(text);
            }
        }
        /// <summary>
        /// Built by TupledFormatDeferrer. Each first string produces a StringFunctionDelegator.
        /// </summary>
        [Serializable]
        internal class CurriedStringDeferrer : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringDeferrer(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string text)
            {
                // InnerFunction runs as soon as the first string arrives. Only the second
                // application waits for the StringFunctionDelegator returned below.
                FSharpFunc<string, string> next = InnerFunction.Invoke(text);
                return new StringFunctionDelegator(next);
            }
        }
        /// <summary>
        /// Tuple-taking entry point of the Deferrer chain, ending in CurriedStringDeferrer.
        /// </summary>
        [Serializable]
        internal class TupledFormatDeferrer : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFormatDeferrer()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> baseFormat = format;
                // Same ApplyFormat call as in the other TupledFormat classes; only the wrapping
                // class on the next line differs.
                FSharpFunc<string, FSharpFunc<string, string>> formatted = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(text, baseFormat);
                return new CurriedStringDeferrer(formatted);
            }
        }
        /// <summary>
        /// Second-string step of the Lifter chain; CurriedStringLifter.Invoke creates one per first
        /// string.
        /// </summary>
        [Serializable]
        internal class StringFunctionRelay : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFunctionRelay(FSharpFunc<string, string> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string text)
            {
                // Returns the inner result for text unchanged.
                return InnerFunction.Invoke(text);
            }
        }
        /// <summary>
        /// Built by TupledFormatLifter around the ApplyFormat result. On the first string it
        /// returns a StringFunctionRelay.
        /// </summary>
        [Serializable]
        internal class CurriedStringLifter : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringLifter(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string text)
            {
                // The inner function is applied here, before the relay exists, so a failure shows
                // up on the first-string call.
                FSharpFunc<string, string> next = InnerFunction.Invoke(text);
                return new StringFunctionRelay(next);
            }
        }
        /// <summary>
        /// Tuple-taking entry point of the Lifter chain. A null tuple throws NullReferenceException
        /// when Item1 is read.
        /// </summary>
        [Serializable]
        internal class TupledFormatLifter : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFormatLifter()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, FSharpFunc<string, string>> formatted = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(text, baseFormat);
                // The CurriedStringLifter becomes the caller's handle; applying it twice, once per
                // string, yields the final string.
                return new CurriedStringLifter(formatted);
            }
        }
        /// <summary>
        /// Second-string step of the Thunk chain; CurriedStringThunk.Invoke builds one around the
        /// function left after the first string.
        /// </summary>
        [Serializable]
        internal class StringFunctionHolder : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFunctionHolder(FSharpFunc<string, string> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string text)
            {
                // Forwards text and returns whatever the held function produces.
                return InnerFunction.Invoke(text);
            }
        }
        /// <summary>
        /// Built by TupledFormatThunk. Each first string yields a StringFunctionHolder.
        /// </summary>
        [Serializable]
        internal class CurriedStringThunk : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunction;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringThunk(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string text)
            {
                // Applies the inner function immediately to the first string; nothing is delayed
                // until the second string.
                FSharpFunc<string, string> next = InnerFunction.Invoke(text);
                return new StringFunctionHolder(next);
            }
        }
        /// <summary>
        /// Tuple-taking entry point of the Thunk chain, with the same steps as its siblings and
        /// ending in CurriedStringThunk.
        /// </summary>
        [Serializable]
        internal class TupledFormatThunk : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal TupledFormatThunk()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, FSharpFunc<string, string>> formatted = MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(text, baseFormat);
                return new CurriedStringThunk(formatted);
            }
        }
        /// <summary>
        /// Forwards one string to the function given to its constructor and returns that function's
        /// result.
        /// </summary>
        [Serializable]
        internal class StringFunctionAdapter : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunction;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFunctionAdapter(FSharpFunc<string, string> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                InnerFunction = clo2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string text)
            {
                // Pass-through call with no checks; a null InnerFunction throws
                // NullReferenceException here.
                return InnerFunction.Invoke(text);
            }
        }
        [Serializable]
        internal partial class CurriedPartialApply : FSharpFunc<string, FSharpFunc<string, string>>
        {
            /// <summary>
            /// The curried function passed to the constructor. This class stores it under the name
            /// Inner rather than InnerFunction.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            /// <summary>
            /// Runs the initializer first, as every constructor in this file does, then keeps clo1
            /// in Inner.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedPartialApply(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo1;
            }
        }
    }
}
