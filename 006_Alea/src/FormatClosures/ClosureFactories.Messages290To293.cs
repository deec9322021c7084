/*
 * Turns a string and an F# printf format into a curried string function by calling
 * Messages.MessageCatalog.ApplyFormat, then wraps that function in a chain of forwarding closures,
 * one layer per argument still to be applied. Each wrapper stores an inner FSharpFunc in its
 * public Inner field and, on Invoke, forwards the argument. If the call returns another function,
 * the wrapper puts it in the next-smaller wrapper; if it returns the final string, the wrapper
 * returns it unchanged. The constructors call RuntimeSupport.RuntimeInitializer.EnsureInitialized
 * before storing anything. Apart from the TripleFormatFactory chain, the factory families differ
 * only in the wrapper types they pick.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        internal partial class PrintfFormatFactoryFive : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Splits the tuple into its string and its format and hands both to ApplyFormat, typed
            /// to yield a function of three strings. It then returns that function inside
            /// StringTernaryWrapperFour rather than bare, so callers receive the wrapper type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                var item = tupledArg.Item1;
                var format = tupledArg.Item2;
                // format2 is a second local referring to the same format object; the format is
                // passed on without any change.
                var format2 = format;
                // The explicit type argument fixes the result as a curried function of three
                // strings, matching the format's first type parameter.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> result = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, format2);
                return new StringTernaryWrapperFour(result);
            }
        }

        /// <summary>
        /// Innermost layer of the TripleFormatFactory chain: it receives the third string and
        /// produces the final text.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper14 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Hidden from debugger variable windows. The field is still public and mutable, and
            /// Invoke reads it at call time, so assigning it later changes what every subsequent
            /// call forwards to.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncWrapper14(FSharpFunc<string, string> clo3)
            {
                // Runs the runtime initializer before the field is set, so initialization has
                // happened by the time any wrapper exists. The constructor does not check clo3; a
                // null value is stored and fails with NullReferenceException on the first Invoke.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo3;
            }

            /// <summary>
            /// No further wrapping happens here because the inner result is already a string, not
            /// another function.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => Inner.Invoke(a);
        }

        /// <summary>
        /// Middle layer: it takes the second string and yields a one-string function wrapped as
        /// StringFuncWrapper14.
        /// </summary>
        [Serializable]
        internal class CurriedPairWrapper : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPairWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Applies the stored two-argument function to the second string. For a format like
                // "%s-%s-%s", after "x" and "y" the returned function still needs only the last
                // string.
                FSharpFunc<string, string> result = Inner.Invoke(a);
                // Wraps the partial result so the next application also passes through a wrapper
                // before reaching the inner closure.
                return new StringFuncWrapper14(result);
            }
        }

        /// <summary>
        /// Outermost layer of the TripleFormatFactory chain; it accepts the first of three strings.
        /// </summary>
        [Serializable]
        internal class CurriedTripleWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedTripleWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                // Partially applies the three-string function to the first string, leaving a
                // two-string function.
                FSharpFunc<string, FSharpFunc<string, string>> result = Inner.Invoke(a);
                return new CurriedPairWrapper(result);
            }
        }

        /// <summary>
        /// Stateless factory with no fields, so its output depends only on the tuple it is given
        /// and on ApplyFormat.
        /// </summary>
        [Serializable]
        internal class TripleFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TripleFormatFactory()
            {
                // Initialization here guarantees the runtime setup before the factory can be
                // invoked.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                var item = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> result = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, format2);
                // Trace: Invoke((s, fmt)) wraps r = ApplyFormat(s, fmt). Applying "a", "b" and "c"
                // then calls r.Invoke("a"), the returned function's Invoke("b") and finally
                // Invoke("c"). The layers are CurriedTripleWrapper, CurriedPairWrapper and
                // StringFuncWrapper14, and the last string is returned unchanged.
                return new CurriedTripleWrapper(result);
            }
        }

        /// <summary>
        /// Single-string layer for the TripleFormatChainFactory family; it behaves the same as
        /// StringFuncWrapper14 but is a distinct type.
        /// </summary>
        [Serializable]
        internal class LinkedStringFuncWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal LinkedStringFuncWrapper(FSharpFunc<string, string> clo3)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => Inner.Invoke(a);
        }

        /// <summary>
        /// Two-string layer for the TripleFormatChainFactory family; it wraps its partial result as
        /// LinkedStringFuncWrapper.
        /// </summary>
        [Serializable]
        internal class CurriedPairChainWrapper : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPairChainWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Applies the second string, leaving a function of one string.
                FSharpFunc<string, string> result = Inner.Invoke(a);
                return new LinkedStringFuncWrapper(result);
            }
        }

        /// <summary>
        /// Three-string layer for the TripleFormatChainFactory family; it wraps its partial result
        /// as CurriedPairChainWrapper.
        /// </summary>
        [Serializable]
        internal class CurriedTripleChainWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedTripleChainWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                // Applies the first string, leaving a curried function of two strings.
                FSharpFunc<string, FSharpFunc<string, string>> result = Inner.Invoke(a);
                return new CurriedPairChainWrapper(result);
            }
        }

        /// <summary>
        /// Same input and output types as TripleFormatFactory; only the wrapper types along the
        /// chain differ.
        /// </summary>
        [Serializable]
        internal class TripleFormatChainFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TripleFormatChainFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                var item = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> result = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(item, format2);
                // Produces the chain CurriedTripleChainWrapper, then CurriedPairChainWrapper, then
                // LinkedStringFuncWrapper, one layer removed per string applied.
                return new CurriedTripleChainWrapper(result);
            }
        }

        /// <summary>
        /// Single wrapper for PairFormatFactory results; the chain has only this one level.
        /// </summary>
        [Serializable]
        internal class StringFuncChainWrapper2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncChainWrapper2(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => Inner.Invoke(a);
        }

        /// <summary>
        /// Handles formats whose function type takes exactly one string and returns a string, so it
        /// needs only one wrapper layer.
        /// </summary>
        [Serializable]
        internal class PairFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PairFormatFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var item = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                // With a one-string format, ApplyFormat yields a function that completes on its
                // first argument; for "%s!" applied to "hi" the wrapper returns whatever that
                // function returns.
                FSharpFunc<string, string> result = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, format2);
                return new StringFuncChainWrapper2(result);
            }
        }

        /// <summary>
        /// Single wrapper used only by PairFormatChainFactory.
        /// </summary>
        [Serializable]
        internal class FormatStringWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatStringWrapper(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => Inner.Invoke(a);
        }

        /// <summary>
        /// Same input and output types as PairFormatFactory; it differs only in returning
        /// FormatStringWrapper.
        /// </summary>
        [Serializable]
        internal class PairFormatChainFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PairFormatChainFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var item = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                FSharpFunc<string, string> result = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, format2);
                // One application of the returned wrapper forwards straight to the ApplyFormat
                // result.
                return new FormatStringWrapper(result);
            }
        }

        /// <summary>
        /// Single wrapper used only by FormatFactoryAlt.
        /// </summary>
        [Serializable]
        internal class FormatStringChainWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatStringChainWrapper(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => Inner.Invoke(a);
        }

        /// <summary>
        /// Third factory for one-string formats; its Invoke matches PairFormatFactory apart from
        /// the wrapper type.
        /// </summary>
        [Serializable]
        internal class FormatFactoryAlt : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatFactoryAlt()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var item = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format2 = format;
                FSharpFunc<string, string> result = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(item, format2);
                // Wraps the one-string function; calling the wrapper with "v" returns the inner
                // function's result for "v".
                return new FormatStringChainWrapper(result);
            }
        }

        /// <summary>
        /// Final single-string layer of the PairPrintfFactory chain.
        /// </summary>
        [Serializable]
        internal class StringFuncFinalWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncFinalWrapper(FSharpFunc<string, string> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo2;
            }

            /// <summary>
            /// Forwards the last string and returns the finished text unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) => Inner.Invoke(a);
        }

        /// <summary>
        /// Outer layer for two-string formats; it turns the first application into a
        /// StringFuncFinalWrapper.
        /// </summary>
        [Serializable]
        internal class CurriedFinalWrapper : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedFinalWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Applies the first string; for a format "%s=%s" and input "k", the result still
                // waits for the second string.
                FSharpFunc<string, string> result = Inner.Invoke(a);
                return new StringFuncFinalWrapper(result);
            }
        }

        [Serializable]
        internal partial class PairPrintfFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// No fields, so repeated Invoke calls share no state.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PairPrintfFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                // Unlike the other factories, this one reads the format straight into a local and
                // passes Item1 inline, but the two values reach ApplyFormat in the same order.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> format = tupledArg.Item2;
                // Builds the two-level chain of CurriedFinalWrapper and StringFuncFinalWrapper, so
                // two string applications reach the inner function before the result string comes
                // back.
                return new ClosureFactories.CurriedFinalWrapper(Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(tupledArg.Item1, format));
            }
        }
    }
}
