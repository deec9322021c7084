/*
 * Turns a string paired with an F# printf format into a string function. Each factory's Invoke
 * splits the tuple, upcasts the format to its four-parameter base, passes both to
 * Messages.MessageCatalog.ApplyFormat and wraps the returned FSharpFunc in a new forwarding
 * closure. Seven factories handle one-argument formats. Two handle curried two-argument formats,
 * whose first wrapper returns a second wrapper once it gets the first string. The factories hold
 * no state, and each wrapper defined here keeps only the function it was built with, passing every
 * call straight through.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// Stateless function object from (string, format) to a one-string function; its result is
        /// a FormatFuncWrapper1 around whatever ApplyFormat returns.
        /// </summary>
        [Serializable]
        internal class PrintfPartialFactoryOne : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// There are no fields to set, so one instance can be reused for any number of calls,
            /// since Invoke reads only its argument.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPartialFactoryOne() : base()
            {
            }
            /// <summary>
            /// Takes the two inputs in tupled form; a null tuple throws NullReferenceException when
            /// Item1 is read, before ApplyFormat is reached.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                // Item1 is passed to ApplyFormat as its first argument; the factory never inspects
                // it, so an empty or null string is passed on as is.
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                // In FSharp.Core the five-parameter PrintfFormat derives from the four-parameter
                // one, so this is an upcast that drops the tuple type argument and cannot throw; a
                // null format stays null.
                var format1 = (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format;
                // The type argument fixes the printer type to FSharpFunc<string, string>, matching
                // the single string the format takes, and res is used with that type.
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(instance, format1);
                // A new wrapper is allocated on each call, so two calls with equal arguments
                // return distinct objects.
                return new ClosureFactories.FormatFuncWrapper1(res);
            }
        }

        /// <summary>
        /// Forwarding closure returned by PrintfPartialFactoryTwo; it adds no behaviour of its own.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper4 : FSharpFunc<string, string>
        {

            /// <summary>
            /// Set once in the constructor and hidden from debugger variable windows.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncWrapper4(FSharpFunc<string, string> clo1) : base()
            {
                // The reference is stored without a null check, so a null clo1 surfaces as
                // NullReferenceException only when Invoke runs.
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // The result and any exception come from the wrapped function unchanged:
                // Invoke("x") returns exactly InnerFunc.Invoke("x").
                return this.InnerFunc.Invoke(a);
            }
        }
        /// <summary>
        /// Same steps as PrintfPartialFactoryOne; only the returned wrapper type differs.
        /// </summary>
        [Serializable]
        internal class PrintfPartialFactoryTwo : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPartialFactoryTwo() : base()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format1 = (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format;
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(instance, format1);
                return new ClosureFactories.StringFuncWrapper4(res);
            }
        }
        /// <summary>
        /// Second stage of the curried path, built by CurriedFuncWrapper4 around the function left
        /// once the first string has been applied.
        /// </summary>
        [Serializable]
        internal class CurriedResultWrapper2 : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedResultWrapper2(FSharpFunc<string, string> clo2) : base()
            {
                this.InnerFunc = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Supplies the second string, so this call produces the final result string.
                return this.InnerFunc.Invoke(a);
            }
        }
        /// <summary>
        /// First stage of the curried path returned by CurriedPrintfFactory4; each call takes one
        /// string and returns a new second-stage wrapper.
        /// </summary>
        [Serializable]
        internal class CurriedFuncWrapper4 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedFuncWrapper4(FSharpFunc<string, FSharpFunc<string, string>> clo1) : base()
            {
                // Only stores the curried function; nothing is applied until Invoke.
                this.InnerCurried = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Applies only the first argument, and no output string exists yet. With inner f,
                // Invoke("a") yields a CurriedResultWrapper2 g, and g.Invoke("b") returns
                // f.Invoke("a").Invoke("b").
                var res = this.InnerCurried.Invoke(a);
                // A wrapper is built on each call, so partial applications with different first
                // strings stay independent of each other.
                return new ClosureFactories.CurriedResultWrapper2(res);
            }
        }
        /// <summary>
        /// Curried counterpart of the one-argument factories, for a format taking two strings; the
        /// format's last type argument lists those two strings as Tuple&lt;string, string&gt;.
        /// </summary>
        [Serializable]
        internal class CurriedPrintfFactory4 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPrintfFactory4() : base()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                // The same upcast as in the one-argument factories, here keeping the curried
                // printer type FSharpFunc<string, FSharpFunc<string, string>>.
                var format1 = (PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>)format;
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(instance, format1);
                // Returns the first-stage wrapper, so callers must supply the two strings one
                // after the other, the first string before the second.
                return new ClosureFactories.CurriedFuncWrapper4(res);
            }
        }

        /// <summary>
        /// Forwarding closure returned by PrintfPartialFactoryThree; Invoke returns the wrapped
        /// function's result unchanged.
        /// </summary>
        [Serializable]
        internal class ForwardingStringFunc2 : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ForwardingStringFunc2(FSharpFunc<string, string> clo1) : base()
            {
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.InnerFunc.Invoke(a);
            }
        }
        /// <summary>
        /// Same steps as PrintfPartialFactoryOne, returning a ForwardingStringFunc2.
        /// </summary>
        [Serializable]
        internal class PrintfPartialFactoryThree : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPartialFactoryThree() : base()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format1 = (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format;
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(instance, format1);
                return new ClosureFactories.ForwardingStringFunc2(res);
            }
        }

        /// <summary>
        /// Forwarding closure returned by PrintfPartialFactoryFour; it passes each argument through
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class DelegatingStringFunc : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DelegatingStringFunc(FSharpFunc<string, string> clo1) : base()
            {
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.InnerFunc.Invoke(a);
            }
        }
        /// <summary>
        /// Same steps as PrintfPartialFactoryOne, returning a DelegatingStringFunc.
        /// </summary>
        [Serializable]
        internal class PrintfPartialFactoryFour : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPartialFactoryFour() : base()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format1 = (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format;
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(instance, format1);
                return new ClosureFactories.DelegatingStringFunc(res);
            }
        }
        /// <summary>
        /// Forwarding closure returned by PrintfPartialFactoryFive; it adds no behaviour of its
        /// own.
        /// </summary>
        [Serializable]
        internal class RedirectingStringFunc : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal RedirectingStringFunc(FSharpFunc<string, string> clo1) : base()
            {
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.InnerFunc.Invoke(a);
            }
        }
        /// <summary>
        /// Same steps as PrintfPartialFactoryOne, returning a RedirectingStringFunc.
        /// </summary>
        [Serializable]
        internal class PrintfPartialFactoryFive : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPartialFactoryFive() : base()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format1 = (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format;
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(instance, format1);
                return new ClosureFactories.RedirectingStringFunc(res);
            }
        }
        /// <summary>
        /// Forwarding closure returned by PrintfPartialFactorySix.
        /// </summary>
        [Serializable]
        internal class ProxyStringFunc : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ProxyStringFunc(FSharpFunc<string, string> clo1) : base()
            {
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.InnerFunc.Invoke(a);
            }
        }
        /// <summary>
        /// Same steps as PrintfPartialFactoryOne, returning a ProxyStringFunc.
        /// </summary>
        [Serializable]
        internal class PrintfPartialFactorySix : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPartialFactorySix() : base()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format1 = (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format;
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(instance, format1);
                return new ClosureFactories.ProxyStringFunc(res);
            }
        }
        /// <summary>
        /// Forwarding closure returned by PrintfPartialFactorySeven; Invoke only calls InnerFunc
        /// and returns its result as is.
        /// </summary>
        [Serializable]
        internal class TracingStringFunc : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TracingStringFunc(FSharpFunc<string, string> clo1) : base()
            {
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.InnerFunc.Invoke(a);
            }
        }
        /// <summary>
        /// Same steps as PrintfPartialFactoryOne, returning a TracingStringFunc.
        /// </summary>
        [Serializable]
        internal class PrintfPartialFactorySeven : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfPartialFactorySeven() : base()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                var format1 = (PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)format;
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(instance, format1);
                return new ClosureFactories.TracingStringFunc(res);
            }
        }
        /// <summary>
        /// Second stage of the CurriedPrintfFactoryAlt path, created by CurriedStepWrapper once the
        /// first string is known.
        /// </summary>
        [Serializable]
        internal class ForwardingResultFunc : FSharpFunc<string, string>
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ForwardingResultFunc(FSharpFunc<string, string> clo2) : base()
            {
                this.InnerFunc = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.InnerFunc.Invoke(a);
            }
        }
        /// <summary>
        /// First stage for CurriedPrintfFactoryAlt; it works like CurriedFuncWrapper4 but returns a
        /// ForwardingResultFunc.
        /// </summary>
        [Serializable]
        internal class CurriedStepWrapper : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurried;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStepWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1) : base()
            {
                this.InnerCurried = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Invoke("x") stores InnerCurried.Invoke("x") in a new ForwardingResultFunc, and
                // calling that with "y" yields InnerCurried.Invoke("x").Invoke("y").
                var res = this.InnerCurried.Invoke(a);
                return new ClosureFactories.ForwardingResultFunc(res);
            }
        }
        /// <summary>
        /// Same two-argument flow as CurriedPrintfFactory4, ending in a CurriedStepWrapper instead
        /// of a CurriedFuncWrapper4.
        /// </summary>
        [Serializable]
        internal class CurriedPrintfFactoryAlt : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedPrintfFactoryAlt() : base()
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
            {
                var instance = tupledArg.Item1;
                var format = tupledArg.Item2;
                // Upcast to the four-parameter base, as in CurriedPrintfFactory4, so ApplyFormat
                // receives the curried printer type.
                var format1 = (PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>)format;
                var res = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(instance, format1);
                return new ClosureFactories.CurriedStepWrapper(res);
            }
        }
        [Serializable]
        internal partial class InnerStringFuncRelay : FSharpFunc<string, string>
        {
            /// <summary>
            /// Holds the string function this relay works with; as a public field, any code holding
            /// the instance can assign it directly.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
        }
    }

}
