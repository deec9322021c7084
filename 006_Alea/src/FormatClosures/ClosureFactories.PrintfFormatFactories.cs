/*
 * Turns a message key and an F# format of three string arguments into a curried three-string
 * formatter by calling Messages.MessageCatalog.ApplyFormat, then wraps the formatter in a chain of
 * delegating closures. Each ternary wrapper applies the first string and wraps what comes back in
 * its curried partner. The curried wrapper applies the second string and wraps the result in its
 * single-argument partner, which applies the third string and returns the text. Wrappers keep
 * their inner function in a public field, and no other state is shared.
 */
using System;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// Factory object whose Invoke takes the (key, format) pair as one tupled argument, so F#
        /// code can call it as a first-class function value.
        /// </summary>
        [Serializable]
        internal class PrintfFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal PrintfFormatFactory()
            {
            }

            /// <summary>
            /// Reads only Item1 and Item2 of the tuple; the format's type arguments fix the result
            /// as three curried string arguments that yield a string.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = tupledArg.Item2;
                // The catalog lookup by key runs once per Invoke here, before any of the three
                // strings is supplied, so every later partial application reuses this one
                // formatter.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, format);
                // Unlike the numbered factories below, this one hands the formatter to
                // StringCurry3WrapperB instead of a StringTernaryWrapper.
                return new ClosureFactories.StringCurry3WrapperB(formatter);
            }
        }

        /// <summary>
        /// Last link of the chain built by StringCurriedWrapper: it holds a formatter that already
        /// has two strings applied and passes the third straight through.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapper3 : FSharpFunc<string, string>
        {
            /// <summary>
            /// Public and set once by the constructor; being a field of a [Serializable] class, it
            /// is serialized along with the wrapper, so the wrapped closure must be serializable
            /// too.
            /// </summary>
            public FSharpFunc<string, string> InnerFunction;

            internal StringFunctionWrapper3(FSharpFunc<string, string> inner)
            {
                InnerFunction = inner;
            }

            /// <summary>
            /// Returns the inner result unchanged; a null InnerFunction makes this call throw
            /// NullReferenceException.
            /// </summary>
            public override string Invoke(string value)
            {
                return InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Middle link: given a formatter still waiting for two strings, it applies one and keeps
        /// the rest wrapped.
        /// </summary>
        [Serializable]
        internal class StringCurriedWrapper : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedFunction;

            internal StringCurriedWrapper(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                InnerCurriedFunction = inner;
            }

            /// <summary>
            /// Example: with inner = f a, Invoke(b) computes f a b and returns
            /// StringFunctionWrapper3(f a b), whose Invoke(c) gives f a b c.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> next = InnerCurriedFunction.Invoke(value);
                // Wrapping each partial result, rather than returning it bare, keeps every closure
                // in the chain of this file's serializable types at the cost of one allocation per
                // applied argument.
                return new ClosureFactories.StringFunctionWrapper3(next);
            }
        }

        /// <summary>
        /// First link of the chain produced by PrintfFormatFactoryTwo; it holds the whole
        /// three-argument formatter from the catalog.
        /// </summary>
        [Serializable]
        internal class StringTernaryWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerTernaryFunction;

            internal StringTernaryWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                InnerTernaryFunction = inner;
            }

            /// <summary>
            /// Full trace: Invoke(a) returns StringCurriedWrapper(f a), then Invoke(b) returns
            /// StringFunctionWrapper3(f a b), then Invoke(c) returns f a b c, the same text as
            /// calling f directly.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = InnerTernaryFunction.Invoke(value);
                return new ClosureFactories.StringCurriedWrapper(next);
            }
        }

        /// <summary>
        /// Same steps as PrintfFormatFactory, except the formatter is wrapped in
        /// StringTernaryWrapper.
        /// </summary>
        [Serializable]
        internal class PrintfFormatFactoryTwo : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal PrintfFormatFactoryTwo()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = tupledArg.Item2;
                // The formatter comes from the same catalog call with the same type argument as in
                // the other factories, so the factories differ only in which wrapper chain they
                // start.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, format);
                // From here the chain runs StringTernaryWrapper, then StringCurriedWrapper, then
                // StringFunctionWrapper3.
                return new ClosureFactories.StringTernaryWrapper(formatter);
            }
        }

        /// <summary>
        /// Final link of the "Two" chain; it passes the third string to the formatter that already
        /// has two strings and returns its result unchanged.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapperTwo : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> InnerFunction;

            internal StringFunctionWrapperTwo(FSharpFunc<string, string> inner)
            {
                InnerFunction = inner;
            }

            public override string Invoke(string value)
            {
                return InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the second string and hands the rest to StringFunctionWrapperTwo, mirroring
        /// StringCurriedWrapper.
        /// </summary>
        [Serializable]
        internal class StringCurriedWrapperTwo : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedFunction;

            internal StringCurriedWrapperTwo(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                InnerCurriedFunction = inner;
            }

            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> next = InnerCurriedFunction.Invoke(value);
                return new ClosureFactories.StringFunctionWrapperTwo(next);
            }
        }

        /// <summary>
        /// Entry of the chain built by PrintfFormatFactoryThree; each Invoke consumes one string
        /// and returns the next wrapper.
        /// </summary>
        [Serializable]
        internal class StringTernaryWrapperTwo : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerTernaryFunction;

            internal StringTernaryWrapperTwo(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                InnerTernaryFunction = inner;
            }

            /// <summary>
            /// Invoke(a) evaluates the inner formatter on a right away, so any work the formatter
            /// does for the first argument happens here and not at the final call.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = InnerTernaryFunction.Invoke(value);
                return new ClosureFactories.StringCurriedWrapperTwo(next);
            }
        }

        /// <summary>
        /// Same steps as the other factories; its formatter goes into StringTernaryWrapperTwo.
        /// </summary>
        [Serializable]
        internal class PrintfFormatFactoryThree : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal PrintfFormatFactoryThree()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, format);
                // Chain: StringTernaryWrapperTwo, then StringCurriedWrapperTwo, then
                // StringFunctionWrapperTwo.
                return new ClosureFactories.StringTernaryWrapperTwo(formatter);
            }
        }

        /// <summary>
        /// Final link of the "Three" chain, reached through StringCurriedWrapperThree.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapperThree : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> InnerFunction;

            internal StringFunctionWrapperThree(FSharpFunc<string, string> inner)
            {
                InnerFunction = inner;
            }

            public override string Invoke(string value)
            {
                return InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the second string and wraps the result in StringFunctionWrapperThree.
        /// </summary>
        [Serializable]
        internal class StringCurriedWrapperThree : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedFunction;

            internal StringCurriedWrapperThree(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                InnerCurriedFunction = inner;
            }

            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> next = InnerCurriedFunction.Invoke(value);
                return new ClosureFactories.StringFunctionWrapperThree(next);
            }
        }

        /// <summary>
        /// Entry of the chain built by PrintfFormatFactoryFour.
        /// </summary>
        [Serializable]
        internal class StringTernaryWrapperThree : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerTernaryFunction;

            internal StringTernaryWrapperThree(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                InnerTernaryFunction = inner;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = InnerTernaryFunction.Invoke(value);
                return new ClosureFactories.StringCurriedWrapperThree(next);
            }
        }

        /// <summary>
        /// Same steps as the other factories; its formatter goes into StringTernaryWrapperThree.
        /// </summary>
        [Serializable]
        internal class PrintfFormatFactoryFour : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            internal PrintfFormatFactoryFour()
            {
            }

            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string key = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> format = tupledArg.Item2;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, format);
                // Chain: StringTernaryWrapperThree, then StringCurriedWrapperThree, then
                // StringFunctionWrapperThree.
                return new ClosureFactories.StringTernaryWrapperThree(formatter);
            }
        }

        /// <summary>
        /// Final link of the "Four" chain; it returns the inner formatter's result for the third
        /// string as is.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapperFour : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> InnerFunction;

            internal StringFunctionWrapperFour(FSharpFunc<string, string> inner)
            {
                InnerFunction = inner;
            }

            public override string Invoke(string value)
            {
                return InnerFunction.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the second string and wraps the result in StringFunctionWrapperFour.
        /// </summary>
        [Serializable]
        internal class StringCurriedWrapperFour : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedFunction;

            internal StringCurriedWrapperFour(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                InnerCurriedFunction = inner;
            }

            public override FSharpFunc<string, string> Invoke(string value)
            {
                FSharpFunc<string, string> next = InnerCurriedFunction.Invoke(value);
                return new ClosureFactories.StringFunctionWrapperFour(next);
            }
        }

        /// <summary>
        /// Entry of the "Four" chain; it takes a three-argument formatter the same way the other
        /// ternary wrappers do.
        /// </summary>
        [Serializable]
        internal class StringTernaryWrapperFour : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerTernaryFunction;

            internal StringTernaryWrapperFour(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                InnerTernaryFunction = inner;
            }

            /// <summary>
            /// Invoke(a) returns StringCurriedWrapperFour(f a); the next two calls apply b and then
            /// c, so the last call returns f a b c.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = InnerTernaryFunction.Invoke(value);
                return new ClosureFactories.StringCurriedWrapperFour(next);
            }
        }

        [Serializable]
        internal partial class PrintfFormatFactoryFive : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// The constructor takes no arguments and sets no state, like the other factories, so
            /// one instance can be reused for any number of key and format pairs.
            /// </summary>
            internal PrintfFormatFactoryFive()
            {
            }
        }
    }
}
