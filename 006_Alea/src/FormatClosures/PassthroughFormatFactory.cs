/*
 * Provides the one-string formatter factory that the largest group of derived names reuses. Invoke
 * takes a message key and an F# format, upcasts the format, and passes both to
 * MessageCatalog.ApplyFormat. It then wraps the returned string-to-string function in a
 * StringFuncPassthrough, whose Invoke forwards each string to it. No field is kept, so an instance
 * may be shared and called repeatedly, and each call builds a new wrapper. The derived classes add
 * no members, constructors or overrides, so they differ from this class only in runtime type.
 */
using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// [Serializable] lets runtime serialization include these objects. Because each derived
        /// class has its own name, serialized data records the exact derived type, not this base.
        /// </summary>
        [Serializable]
        internal class PassthroughFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, /* -> */FSharpFunc<string, string>>
        {
            /// <summary>
            /// This internal parameterless constructor does no work. It is what every derived
            /// class's implicit default constructor calls.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PassthroughFormatFactory()
            {
            }
            /// <summary>
            /// Invoke overrides FSharpFunc's abstract member, so a caller holding any derived name
            /// runs this same body. NoInlining keeps the method as a separate frame in stack
            /// traces.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                // Item1 is passed to ApplyFormat unchanged; an empty or null value is not examined
                // here.
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> b = tupledArg.Item2;
                // F#'s five-parameter format derives from the four-parameter one, so this implicit
                // upcast drops the string tuple type and yields the form ApplyFormat takes.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> c = b;
                // The type argument FSharpFunc<string, string> fixes ApplyFormat's result to a
                // function of one string.
                var t5 = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(a, c);
                // Example: with the returned wrapper w, w.Invoke("x") calls t5.Invoke("x") and
                // returns that string as is.
                return new ClosureFactories.StringFuncPassthrough(t5);
            }
        }

        // The names under which the message catalog reaches one-string formatters; each is this
        // factory, which builds the formatter the same way for any message key and format.
        [Serializable] internal class FormatClosureFactoryEight : PassthroughFormatFactory { }
        /// <summary>
        /// Nesting inside ClosureFactories lets these classes reach the internal base constructor.
        /// Each one is created with no arguments.
        /// </summary>
        [Serializable] internal class FormatClosureFactoryFive : PassthroughFormatFactory { }
        [Serializable] internal class FormatClosureFactoryFour : PassthroughFormatFactory { }
        [Serializable] internal class FormatClosureFactoryNine : PassthroughFormatFactory { }
        [Serializable] internal class FormatClosureFactoryOne : PassthroughFormatFactory { }
        [Serializable] internal class FormatClosureFactorySeven : PassthroughFormatFactory { }
        [Serializable] internal class FormatClosureFactorySix : PassthroughFormatFactory { }
        [Serializable] internal class FormatClosureFactoryThree : PassthroughFormatFactory { }
        [Serializable] internal class FormatClosureFactoryTwo : PassthroughFormatFactory { }
        [Serializable] internal class FormatErrorFactory : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory1 : PassthroughFormatFactory { }
        /// <summary>
        /// A test such as f is PassthroughFormatFactory is true for every class listed here, and
        /// only GetType() tells them apart.
        /// </summary>
        [Serializable] internal class FormatFuncFactory10 : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory2 : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory3 : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory4 : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory5 : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory6 : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory7 : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory8 : PassthroughFormatFactory { }
        [Serializable] internal class FormatFuncFactory9 : PassthroughFormatFactory { }
        [Serializable] internal class ForwardingStringFactory : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactory : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactoryEight : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactoryFive : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactoryFour : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactoryNine : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactorySeven : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactorySix : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactoryThree : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFactoryTwo : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFormatInvokerEighth : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFormatInvokerFifth : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFormatInvokerFourth : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFormatInvokerNinth : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFormatInvokerSecond : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFormatInvokerSeventh : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFormatInvokerSixth : PassthroughFormatFactory { }
        [Serializable] internal class PrintfFormatInvokerThird : PassthroughFormatFactory { }
        [Serializable] internal class PrintfStringFactory2 : PassthroughFormatFactory { }
        [Serializable] internal class SingleValuePrintfFactory : PassthroughFormatFactory { }
        [Serializable] internal class SprintfClosureFactoryA : PassthroughFormatFactory { }
        [Serializable] internal class SprintfClosureFactoryB : PassthroughFormatFactory { }
        [Serializable] internal class SprintfClosureFactoryC : PassthroughFormatFactory { }
        [Serializable] internal class StringBridgeFactory : PassthroughFormatFactory { }
        /// <summary>
        /// StringConverter and StringFormatter also take the key and format pair and return a
        /// function, not a string, because the signature comes from the base.
        /// </summary>
        [Serializable] internal class StringConverter : PassthroughFormatFactory { }
        [Serializable] internal class StringFormatter : PassthroughFormatFactory { }
        [Serializable] internal class StringFormatterFactory : PassthroughFormatFactory { }
        [Serializable] internal class StringHolderFactory : PassthroughFormatFactory { }
        [Serializable] internal class StringPrintfFactoryF : PassthroughFormatFactory { }
        [Serializable] internal class StringPrintfFactoryG : PassthroughFormatFactory { }
        [Serializable] internal class StringProxyFactory : PassthroughFormatFactory { }
        [Serializable] internal class StringRelayFactory : PassthroughFormatFactory { }
        [Serializable] internal class StringResolver : PassthroughFormatFactory { }
        [Serializable] internal class StringWrapperFactory : PassthroughFormatFactory { }
        [Serializable] internal class TupleFormatFactoryB : PassthroughFormatFactory { }
        [Serializable] internal class TupleFormatFactoryC : PassthroughFormatFactory { }
        [Serializable] internal class TupleFormatFactoryD : PassthroughFormatFactory { }
        [Serializable] internal class TupleFormatFactoryE : PassthroughFormatFactory { }
        [Serializable] internal class TupleFormatFactoryF : PassthroughFormatFactory { }
        [Serializable] internal class TupleFormatFactoryG : PassthroughFormatFactory { }
    }
}
