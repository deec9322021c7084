/*
 * Wraps string-to-string functions produced from a string and a typed printf format. Each factory
 * is an F# function value: it splits its tuple argument, passes the string and the format to
 * Messages.MessageCatalog.ApplyFormat, and puts the returned function inside its own wrapper
 * class. Each wrapper stores the inner function in a field and forwards Invoke to it, returning
 * the inner result unchanged. The curried wrappers feed one another: CurriedDoubleFuncWrapper
 * yields CurriedStringFuncWrapper3, which yields NinthStringFuncWrapper, so three string arguments
 * reach the inner three-argument function one at a time. Each constructor here calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized before it assigns any field.
 */
using Microsoft.FSharp.Core;
using System;
using System.CodeDom.Compiler;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using StringFunc = Microsoft.FSharp.Core.FSharpFunc<string, string>;
using StringFuncFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>;
using StringFuncFormatBase = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string>;
using CurriedTripleFormat = Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>;
namespace FormatClosures {
    internal static partial class ClosureFactories {
        internal partial class ForwardingFunc11 : StringFunc {
            /// <summary>
            /// NoInlining stops the JIT from folding this constructor into its callers, so the
            /// initializer call below always runs as part of a separate frame.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ForwardingFunc11(StringFunc clo1) {
                // Runs before the inner function is stored, so any setup it performs is in place
                // before this wrapper can be invoked.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.ForwardedFunc11 = clo1;
            }

            /// <summary>
            /// Forwards the argument unchanged, with no check or transformation. For example, if
            /// the inner function maps "x" to "&lt;x&gt;", then this Invoke("x") also returns
            /// "&lt;x&gt;". If the stored function is null, the call throws NullReferenceException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return this.ForwardedFunc11.Invoke(a);
            }
        }

        /// <summary>
        /// F# function from a (string, format) tuple to a wrapped string function. Instances hold
        /// no state, so one instance can serve any number of calls.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperFactory : FSharpFunc<global::System.Tuple<string, StringFuncFormat>, StringFunc> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncWrapperFactory() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            /// <summary>
            /// Builds a new wrapper on each call, so two calls with the same tuple return two
            /// distinct wrapper objects around whatever ApplyFormat returns.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(global::System.Tuple<string, StringFuncFormat> tupledArg) {
                // Item1 and Item2 follow the tuple's order; a null tuple would throw
                // NullReferenceException here, before ApplyFormat is reached.
                string a = tupledArg.Item1;
                StringFuncFormat b = tupledArg.Item2;
                // PrintfFormat with five type parameters derives from the four-parameter
                // PrintfFormat. This implicit upcast produces the base type that ApplyFormat is
                // called with here.
                StringFuncFormatBase c = b;
                // The function returned here is what the wrapper forwards to, so the string
                // results of the wrapper depend entirely on it.
                StringFunc d = Messages.MessageCatalog.ApplyFormat<StringFunc>(a, c);
                // This factory is paired with ForwardingFunc11. Each of the other factories in
                // this file has the same body and differs only in the wrapper class it constructs.
                return new ClosureFactories.ForwardingFunc11(d);
            }
        }

        /// <summary>
        /// Same forwarding behaviour as ForwardingFunc11, but marked Serializable with a public
        /// field, so the stored function is part of the object's serialized state.
        /// </summary>
        [global::System.Serializable]
        internal class SecondStringFuncWrapper : StringFunc {
            /// <summary>
            /// Public and mutable: assigning a different function after construction changes what
            /// every later Invoke call returns.
            /// </summary>
            public StringFunc innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SecondStringFuncWrapper(StringFunc clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return this.innerFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Identical steps to StringFuncWrapperFactory: split the tuple, upcast the format, call
        /// ApplyFormat, then wrap the result.
        /// </summary>
        [global::System.Serializable]
        internal class SecondStringFuncWrapperFactory : FSharpFunc<global::System.Tuple<string, StringFuncFormat>, StringFunc> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SecondStringFuncWrapperFactory() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(global::System.Tuple<string, StringFuncFormat> tupledArg) {
                string a = tupledArg.Item1;
                StringFuncFormat b = tupledArg.Item2;
                StringFuncFormatBase c = b;
                StringFunc d = Messages.MessageCatalog.ApplyFormat<StringFunc>(a, c);
                // The only difference from the previous factory is the wrapper type, so the
                // resulting objects behave the same under Invoke.
                return new ClosureFactories.SecondStringFuncWrapper(d);
            }
        }

        /// <summary>
        /// Another single-argument forwarding wrapper with the same shape as
        /// SecondStringFuncWrapper.
        /// </summary>
        [global::System.Serializable]
        internal class ThirdStringFuncWrapper : StringFunc {
            public StringFunc innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ThirdStringFuncWrapper(StringFunc clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return this.innerFunc.Invoke(a);
            }
        }

        [global::System.Serializable]
        internal class ThirdStringFuncWrapperFactory : FSharpFunc<global::System.Tuple<string, StringFuncFormat>, StringFunc> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ThirdStringFuncWrapperFactory() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(global::System.Tuple<string, StringFuncFormat> tupledArg) {
                string a = tupledArg.Item1;
                StringFuncFormat b = tupledArg.Item2;
                StringFuncFormatBase c = b;
                StringFunc d = Messages.MessageCatalog.ApplyFormat<StringFunc>(a, c);
                // Pairs ThirdStringFuncWrapperFactory with ThirdStringFuncWrapper.
                return new ClosureFactories.ThirdStringFuncWrapper(d);
            }
        }

        [global::System.Serializable]
        internal class FourthStringFuncWrapper : StringFunc {
            public StringFunc innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FourthStringFuncWrapper(StringFunc clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return this.innerFunc.Invoke(a);
            }
        }

        [global::System.Serializable]
        internal class FourthStringFuncWrapperFactory : FSharpFunc<global::System.Tuple<string, StringFuncFormat>, StringFunc> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FourthStringFuncWrapperFactory() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(global::System.Tuple<string, StringFuncFormat> tupledArg) {
                string a = tupledArg.Item1;
                StringFuncFormat b = tupledArg.Item2;
                StringFuncFormatBase c = b;
                StringFunc d = Messages.MessageCatalog.ApplyFormat<StringFunc>(a, c);
                // Pairs FourthStringFuncWrapperFactory with FourthStringFuncWrapper.
                return new ClosureFactories.FourthStringFuncWrapper(d);
            }
        }

        [global::System.Serializable]
        internal class FifthStringFuncWrapper : StringFunc {
            public StringFunc innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FifthStringFuncWrapper(StringFunc clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return this.innerFunc.Invoke(a);
            }
        }

        [global::System.Serializable]
        internal class FifthStringFuncWrapperFactory : FSharpFunc<global::System.Tuple<string, StringFuncFormat>, StringFunc> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FifthStringFuncWrapperFactory() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(global::System.Tuple<string, StringFuncFormat> tupledArg) {
                string a = tupledArg.Item1;
                StringFuncFormat b = tupledArg.Item2;
                StringFuncFormatBase c = b;
                StringFunc d = Messages.MessageCatalog.ApplyFormat<StringFunc>(a, c);
                // Pairs FifthStringFuncWrapperFactory with FifthStringFuncWrapper.
                return new ClosureFactories.FifthStringFuncWrapper(d);
            }
        }

        [global::System.Serializable]
        internal class SixthStringFuncWrapper : StringFunc {
            public StringFunc innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SixthStringFuncWrapper(StringFunc clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return this.innerFunc.Invoke(a);
            }
        }

        [global::System.Serializable]
        internal class SixthStringFuncWrapperFactory : FSharpFunc<global::System.Tuple<string, StringFuncFormat>, StringFunc> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SixthStringFuncWrapperFactory() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(global::System.Tuple<string, StringFuncFormat> tupledArg) {
                string a = tupledArg.Item1;
                StringFuncFormat b = tupledArg.Item2;
                StringFuncFormatBase c = b;
                StringFunc d = Messages.MessageCatalog.ApplyFormat<StringFunc>(a, c);
                // Pairs SixthStringFuncWrapperFactory with SixthStringFuncWrapper.
                return new ClosureFactories.SixthStringFuncWrapper(d);
            }
        }

        [global::System.Serializable]
        internal class SeventhStringFuncWrapper : StringFunc {
            public StringFunc innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SeventhStringFuncWrapper(StringFunc clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return this.innerFunc.Invoke(a);
            }
        }

        [global::System.Serializable]
        internal class SeventhStringFuncWrapperFactory : FSharpFunc<global::System.Tuple<string, StringFuncFormat>, StringFunc> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SeventhStringFuncWrapperFactory() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(global::System.Tuple<string, StringFuncFormat> tupledArg) {
                string a = tupledArg.Item1;
                StringFuncFormat b = tupledArg.Item2;
                StringFuncFormatBase c = b;
                StringFunc d = Messages.MessageCatalog.ApplyFormat<StringFunc>(a, c);
                // Pairs SeventhStringFuncWrapperFactory with SeventhStringFuncWrapper.
                return new ClosureFactories.SeventhStringFuncWrapper(d);
            }
        }

        [global::System.Serializable]
        internal class EighthStringFuncWrapper : StringFunc {
            public StringFunc innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EighthStringFuncWrapper(StringFunc clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                return this.innerFunc.Invoke(a);
            }
        }

        [global::System.Serializable]
        internal class EighthStringFuncWrapperFactory : FSharpFunc<global::System.Tuple<string, StringFuncFormat>, StringFunc> {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EighthStringFuncWrapperFactory() {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(global::System.Tuple<string, StringFuncFormat> tupledArg) {
                string a = tupledArg.Item1;
                StringFuncFormat b = tupledArg.Item2;
                StringFuncFormatBase c = b;
                StringFunc d = Messages.MessageCatalog.ApplyFormat<StringFunc>(a, c);
                // Pairs EighthStringFuncWrapperFactory with EighthStringFuncWrapper.
                return new ClosureFactories.EighthStringFuncWrapper(d);
            }
        }

        /// <summary>
        /// Last stage of the curried chain. CurriedStringFuncWrapper3 creates it after two
        /// arguments have already been applied, so its inner function takes only the final string.
        /// </summary>
        [global::System.Serializable]
        internal class NinthStringFuncWrapper : StringFunc {
            public StringFunc innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NinthStringFuncWrapper(StringFunc clo3) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a) {
                // Supplies the third and last argument, and this is the only point in the chain
                // where a string result comes out.
                return this.innerFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Middle stage of the curried chain. It takes the second argument and returns a
        /// NinthStringFuncWrapper instead of the raw function.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedStringFuncWrapper3 : FSharpFunc<string, StringFunc> {
            public FSharpFunc<string, StringFunc> innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStringFuncWrapper3(FSharpFunc<string, StringFunc> clo2) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override StringFunc Invoke(string a) {
                // Applies the inner two-argument function to one string, leaving a one-argument
                // function.
                StringFunc b = this.innerFunc.Invoke(a);
                // A new wrapper is created on each call, so one partial application can be reused
                // with different final arguments.
                return new ClosureFactories.NinthStringFuncWrapper(b);
            }
        }

        /// <summary>
        /// First stage of the curried chain. Example: with inner f, Invoke("a") returns
        /// CurriedStringFuncWrapper3(f("a")); that object's Invoke("b") returns
        /// NinthStringFuncWrapper(f("a")("b")); that object's Invoke("c") returns f("a")("b")("c").
        /// The final string is the same as calling f directly, with one wrapper object added per
        /// step.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedDoubleFuncWrapper : FSharpFunc<string, FSharpFunc<string, StringFunc>> {
            public FSharpFunc<string, FSharpFunc<string, StringFunc>> innerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedDoubleFuncWrapper(FSharpFunc<string, FSharpFunc<string, StringFunc>> clo1) {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.innerFunc = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, StringFunc> Invoke(string a) {
                // Only one argument is applied at this step; the inner function is not called
                // again until the next stage is invoked.
                FSharpFunc<string, StringFunc> b = this.innerFunc.Invoke(a);
                return new ClosureFactories.CurriedStringFuncWrapper3(b);
            }
        }

        [global::System.Serializable]
        internal partial class CurriedFormatFactory : FSharpFunc<global::System.Tuple<string, CurriedTripleFormat>, FSharpFunc<string, FSharpFunc<string, StringFunc>>> {
            /// <summary>
            /// The result type of CurriedFormatFactory is the two-level curried function type that
            /// CurriedDoubleFuncWrapper implements. Its input tuple carries a CurriedTripleFormat,
            /// whose tuple type argument is Tuple&lt;string, string, string&gt;.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedFormatFactory() {
                // Follows the same initializer-first rule as the other constructors, even though
                // this factory stores no fields.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
        }
    }
}
