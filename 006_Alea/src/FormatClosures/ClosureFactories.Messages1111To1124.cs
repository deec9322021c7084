/*
 * Builds curried string formatters from a pair of message key and F# format: each PrintfTupleTo...
 * type passes the pair to Messages.MessageCatalog.ApplyFormat and wraps the function it gets back
 * so that string arguments are handed on one at a time. For three strings the chain is
 * PrintfTupleToCurried, then CurriedStringPartial3, then CurriedStringPartial2, then
 * StringFuncPassthrough. For one string, each PrintfTupleToString variant returns its own
 * StringFuncForwarder. Each wrapper holds only the function it was built with and creates a new
 * wrapper on every Invoke. Every constructor calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized before doing anything else.
 */
using Microsoft.FSharp.Core;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// This type takes the second of three strings in the chain started by
        /// PrintfTupleToCurried. Like every type here it is marked Serializable, so serializing an
        /// instance also requires the stored function to be serializable.
        /// </summary>
        [System.Serializable]
        internal class CurriedStringPartial2 : FSharpFunc<string, FSharpFunc<string, string>>
        {

            /// <summary>
            /// This field is hidden from debugger variable windows and is set only by the
            /// constructor in the code shown. Because it is public and mutable, replacing it later
            /// changes what every following Invoke applies.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedPartial;

            /// <summary>
            /// NoInlining keeps this constructor out of JIT inlining, so it stays a separate stack
            /// frame. The same attribute sits on every constructor and Invoke in this file.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringPartial2(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                // This call runs before the field is assigned, so the initializer is reached on
                // every construction, even if the wrapper is never invoked.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerCurriedPartial = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value)
            {
                // Only one argument is applied here. The result still waits for the last string,
                // so nothing is formatted yet. A null InnerCurriedPartial throws
                // NullReferenceException at this point.
                FSharpFunc<string, string> next = InnerCurriedPartial.Invoke(value);
                // The partial result is not returned bare. It is wrapped in StringFuncPassthrough,
                // and the caller receives the last step as that type.
                return new StringFuncPassthrough(next);
            }
        }

        /// <summary>
        /// This is the first step of the three-string chain: PrintfTupleToCurried returns an
        /// instance of it around the formatter from the message catalog.
        /// </summary>
        [System.Serializable]
        internal class CurriedStringPartial3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// This holds the catalog's three-string function, untouched until the first Invoke.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerCurriedPartial;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringPartial3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerCurriedPartial = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string value)
            {
                // Example: with formatter f, Invoke("a") computes f("a") and returns
                // CurriedStringPartial2 over it. Invoke("b") on that returns StringFuncPassthrough
                // over f("a")("b"), and the third string goes to that last object. Since each call
                // builds a new wrapper, one instance can be applied to different first strings
                // independently.
                FSharpFunc<string, FSharpFunc<string, string>> next = InnerCurriedPartial.Invoke(value);
                // Returning CurriedStringPartial2 rather than the raw function keeps the second
                // argument inside the chain as well.
                return new CurriedStringPartial2(next);
            }
        }

        /// <summary>
        /// This is the entry point for messages whose format takes three strings. Its tuple type
        /// argument is the three-string tuple, matching the Printer type string -&gt; string -&gt;
        /// string -&gt; string.
        /// </summary>
        [System.Serializable]
        internal class PrintfTupleToCurried : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTupleToCurried()
            {
                // The constructor stores nothing, so one instance can serve any number of key and
                // format pairs.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>> tupledArg)
            {
                // Item1 is the key given to the catalog and Item2 is the format. A null tuple
                // throws NullReferenceException here, before the catalog is reached.
                string key                    = tupledArg.Item1;
                var fmt                       = tupledArg.Item2;
                // This is an implicit upcast. The five-argument PrintfFormat derives from the
                // four-argument PrintfFormat that ApplyFormat accepts, and only the tuple type is
                // dropped.
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string> fmt2 = fmt;
                // The type argument tells ApplyFormat to return a three-string curried function.
                // That function is used as returned, with no check on it here.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(key, fmt2);
                // Wrapping gives the caller a CurriedStringPartial3 rather than the catalog's own
                // function object, so every later argument passes through the chain above.
                return new CurriedStringPartial3(formatter);
            }
        }

        /// <summary>
        /// This is the one-string wrapper returned by PrintfTupleToStringA. Invoke passes the
        /// string straight to the stored function and returns its result unchanged.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarder10 : FSharpFunc<string, string>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarder10(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                // Neither the value nor the result is checked or changed: a null input goes to
                // InnerFunc as is, and a null InnerFunc throws NullReferenceException.
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// This is the single-string variant of PrintfTupleToCurried. It uses the same key lookup
        /// through ApplyFormat, but with Printer string -&gt; string and a plain string as the
        /// tuple type.
        /// </summary>
        [System.Serializable]
        internal class PrintfTupleToStringA : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTupleToStringA()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string key                    = tupledArg.Item1;
                var fmt                       = tupledArg.Item2;
                // The same upcast as in PrintfTupleToCurried: only the trailing tuple type
                // argument is dropped.
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> fmt2 = fmt;
                // Example: for a tuple (key, fmt), the catalog builds f for that key and format,
                // and the returned StringFuncForwarder10 then maps any s to f(s).
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, fmt2);
                return new StringFuncForwarder10(formatter);
            }
        }

        /// <summary>
        /// Same forwarding as StringFuncForwarder10; this is the type that PrintfTupleToStringB
        /// returns.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderB : FSharpFunc<string, string>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarderB(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// These are the same steps as PrintfTupleToStringA; only the wrapper type it returns,
        /// StringFuncForwarderB, differs.
        /// </summary>
        [System.Serializable]
        internal class PrintfTupleToStringB : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTupleToStringB()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string key                    = tupledArg.Item1;
                var fmt                       = tupledArg.Item2;
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> fmt2 = fmt;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, fmt2);
                return new StringFuncForwarderB(formatter);
            }
        }

        /// <summary>
        /// Same forwarding as StringFuncForwarder10, paired with PrintfTupleToStringC.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderC : FSharpFunc<string, string>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarderC(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Same key and format lookup as PrintfTupleToStringA, returning a StringFuncForwarderC.
        /// </summary>
        [System.Serializable]
        internal class PrintfTupleToStringC : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTupleToStringC()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string key                    = tupledArg.Item1;
                var fmt                       = tupledArg.Item2;
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> fmt2 = fmt;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, fmt2);
                return new StringFuncForwarderC(formatter);
            }
        }

        /// <summary>
        /// Same forwarding as StringFuncForwarder10, paired with PrintfTupleToStringD.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderD : FSharpFunc<string, string>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarderD(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Same key and format lookup as PrintfTupleToStringA, returning a StringFuncForwarderD.
        /// </summary>
        [System.Serializable]
        internal class PrintfTupleToStringD : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTupleToStringD()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string key                    = tupledArg.Item1;
                var fmt                       = tupledArg.Item2;
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> fmt2 = fmt;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, fmt2);
                return new StringFuncForwarderD(formatter);
            }
        }

        /// <summary>
        /// Same forwarding as StringFuncForwarder10, paired with PrintfTupleToStringE.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderE : FSharpFunc<string, string>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarderE(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Same key and format lookup as PrintfTupleToStringA, returning a StringFuncForwarderE.
        /// </summary>
        [System.Serializable]
        internal class PrintfTupleToStringE : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTupleToStringE()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string key                    = tupledArg.Item1;
                var fmt                       = tupledArg.Item2;
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> fmt2 = fmt;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, fmt2);
                return new StringFuncForwarderE(formatter);
            }
        }

        /// <summary>
        /// Same forwarding as StringFuncForwarder10, paired with PrintfTupleToStringF.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderF : FSharpFunc<string, string>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarderF(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Same key and format lookup as PrintfTupleToStringA, returning a StringFuncForwarderF.
        /// </summary>
        [System.Serializable]
        internal class PrintfTupleToStringF : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTupleToStringF()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string key                    = tupledArg.Item1;
                var fmt                       = tupledArg.Item2;
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> fmt2 = fmt;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, fmt2);
                return new StringFuncForwarderF(formatter);
            }
        }

        /// <summary>
        /// Same forwarding as StringFuncForwarder10, paired with PrintfTupleToStringG.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarderG : FSharpFunc<string, string>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarderG(FSharpFunc<string, string> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// Same key and format lookup as PrintfTupleToStringA, returning a StringFuncForwarderG.
        /// </summary>
        [System.Serializable]
        internal class PrintfTupleToStringG : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfTupleToStringG()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
            {
                string key                    = tupledArg.Item1;
                var fmt                       = tupledArg.Item2;
                Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> fmt2 = fmt;
                FSharpFunc<string, string> formatter = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(key, fmt2);
                return new StringFuncForwarderG(formatter);
            }
        }

        /// <summary>
        /// This is the last step of the chain begun by CurriedStringPartialB. It forwards the final
        /// string to the stored function without change.
        /// </summary>
        [System.Serializable]
        internal class CurriedStringInnerForwarder : FSharpFunc<string, string>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringInnerForwarder(FSharpFunc<string, string> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return InnerFunc.Invoke(value);
            }
        }

        /// <summary>
        /// This is a two-string curried wrapper. Invoke applies the first string to the stored
        /// function and wraps the one-argument rest in CurriedStringInnerForwarder, where
        /// CurriedStringPartial2 uses StringFuncPassthrough instead.
        /// </summary>
        [System.Serializable]
        internal class CurriedStringPartialB : FSharpFunc<string, FSharpFunc<string, string>>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerCurriedPartialB;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal CurriedStringPartialB(FSharpFunc<string, FSharpFunc<string, string>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerCurriedPartialB = clo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string value)
            {
                // Example: for stored g, Invoke("x") returns CurriedStringInnerForwarder over
                // g("x"), and that forwarder's Invoke("y") returns g("x")("y"). A null field
                // throws NullReferenceException here.
                FSharpFunc<string, string> next = InnerCurriedPartialB.Invoke(value);
                return new CurriedStringInnerForwarder(next);
            }
        }

        [System.Serializable]
        internal partial class PrintfBinaryLiftFactory : FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Its base type fixes the input to a key plus a format whose Printer is string -&gt;
            /// string -&gt; string, and the result to the matching two-string curried function. The
            /// constructor stores nothing and only runs the initializer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PrintfBinaryLiftFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
        }
    }
}
