/*
 * Adapts F# curried functions of three string arguments so that each application step passes
 * through its own wrapper object. Four tupled factories each take a string and a
 * five-type-parameter PrintfFormat. Each factory views the format as its four-parameter base,
 * passes both values to MessageCatalog.ApplyFormat, and wraps the returned three-string function
 * in an outer wrapper specific to that factory. Most outer wrappers apply the first string and
 * hand the partial result to a two-string wrapper, which applies the second string and hands its
 * result to a one-string wrapper that returns the final string. No stage caches anything, so every
 * Invoke call reaches the inner function again.
 */
namespace FormatClosures
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Core;

    static partial class ClosureFactories
    {
        /// <summary>
        /// Outer stage of a chain that no factory here builds: StringCurryRelay2 and then
        /// StringFuncRelay5 follow it. Serialization of an instance succeeds only if the wrapped
        /// function can itself be serialized, because it is held in a field.
        /// </summary>
        [Serializable]
        internal class PrintfTupleFuncRoot : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Holds the wrapped three-string function. The field is public and mutable, so
            /// assigning it changes what later Invoke calls apply to. It is hidden from debugger
            /// variable views, so inspecting a chain in a debugger shows no inner function.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;

            /// <summary>
            /// Every constructor and Invoke in these chains is marked NoInlining, so each stage
            /// keeps its own frame in stack traces and profiles.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfTupleFuncRoot(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                // The constructor does not check its argument for null. A null clo1 is stored
                // as-is and fails only on the first Invoke, with a NullReferenceException.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                // The first string goes straight to the inner function, so anything that
                // application does, including throwing, happens now and not when the last string
                // arrives.
                FSharpFunc<string, FSharpFunc<string, string>> b = this.InnerFunc.Invoke(a);
                // The partial result is wrapped rather than returned directly, so the next
                // application also passes through a stage of this chain.
                return new ClosureFactories.StringCurryRelay2(b);
            }
        }

        /// <summary>
        /// Middle stage of the PrintfTupleFuncRoot chain, holding a function that still needs two
        /// strings.
        /// </summary>
        [Serializable]
        internal class StringCurryRelay2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringCurryRelay2(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // Calling this Invoke twice with the same string calls the inner function twice.
                // Nothing is memoised, so reusing a partial application repeats the work.
                FSharpFunc<string, string> b = this.InnerFunc.Invoke(a);
                // The one-string remainder is wrapped in this chain's final stage,
                // StringFuncRelay5.
                return new ClosureFactories.StringFuncRelay5(b);
            }
        }

        /// <summary>
        /// Final stage of the PrintfTupleFuncRoot chain. It holds a function that needs only the
        /// last string.
        /// </summary>
        [Serializable]
        internal class StringFuncRelay5 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncRelay5(FSharpFunc<string, string> clo3)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Returns the inner function's string unchanged. This is the only point in the
                // chain where a string result appears.
                return this.InnerFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Outer stage built by PrintfFormatCurryCreator. For example,
        /// f.Invoke("x").Invoke("y").Invoke("z") calls d.Invoke("x"), then the partial result's
        /// Invoke("y"), then that result's Invoke("z"). That is three inner calls, and the last one
        /// returns the string.
        /// </summary>
        [Serializable]
        internal class StringCurryForward3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringCurryForward3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                // In the example, this is d.Invoke("x"), made as soon as the first string arrives.
                FSharpFunc<string, FSharpFunc<string, string>> b = this.InnerFunc.Invoke(a);
                // Continues the Creator chain with StringCurryForward2.
                return new ClosureFactories.StringCurryForward2(b);
            }
        }

        /// <summary>
        /// Middle stage of the PrintfFormatCurryCreator chain.
        /// </summary>
        [Serializable]
        internal class StringCurryForward2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringCurryForward2(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                // In the example, this applies "y" to the partial result of "x".
                FSharpFunc<string, string> b = this.InnerFunc.Invoke(a);
                // Hands the one-string remainder to StringFuncForwarder2, the Creator chain's last
                // stage.
                return new ClosureFactories.StringFuncForwarder2(b);
            }
        }

        /// <summary>
        /// Last stage of the PrintfFormatCurryCreator chain. Its Invoke yields the string that the
        /// three-string function produces once all three strings are applied.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarder2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncForwarder2(FSharpFunc<string, string> clo3)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // In the example, this applies "z" and returns the finished string.
                return this.InnerFunc.Invoke(a);
            }
        }

        /// <summary>
        /// One of four tupled factories with an identical signature. Creator, Maker, Builder and
        /// Factory differ only in the outer wrapper they return. To move a caller to another chain,
        /// swap the factory; the format handling stays the same.
        /// </summary>
        [Serializable]
        internal class PrintfFormatCurryCreator : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfFormatCurryCreator()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            /// <summary>
            /// Takes the key and the format as one tuple rather than as two curried arguments. The
            /// result is a three-string function.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                // A null tuple fails here with a NullReferenceException, before ApplyFormat is
                // called.
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> b = tupledArg.Item2;
                // This is an implicit reference conversion to the four-parameter PrintfFormat
                // base, with no copy or parse. The tuple type parameter is dropped because
                // ApplyFormat takes the four-parameter form.
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> c = b;
                // The string and the format are passed to ApplyFormat in that order, and its
                // three-string function result is taken as-is.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(a, c);
                // The result is always wrapped, even though d already has the required type, so
                // callers receive this chain's stages.
                return new ClosureFactories.StringCurryForward3(d);
            }
        }

        /// <summary>
        /// Outer stage built by PrintfFormatCurryBuilder. It leads to StringCurryOuter2 and then
        /// StringFuncAdapter.
        /// </summary>
        [Serializable]
        internal class StringCurryWrap3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringCurryWrap3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                // Applies the first string immediately, as the other outer stages do.
                FSharpFunc<string, FSharpFunc<string, string>> b = this.InnerFunc.Invoke(a);
                // Continues the Builder chain with StringCurryOuter2.
                return new ClosureFactories.StringCurryOuter2(b);
            }
        }

        /// <summary>
        /// Middle stage of the PrintfFormatCurryBuilder chain, holding a two-string function.
        /// </summary>
        [Serializable]
        internal class StringCurryOuter2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringCurryOuter2(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                FSharpFunc<string, string> b = this.InnerFunc.Invoke(a);
                // Hands the remainder to StringFuncAdapter, the Builder chain's final stage.
                return new ClosureFactories.StringFuncAdapter(b);
            }
        }

        /// <summary>
        /// Final stage of the PrintfFormatCurryBuilder chain. Its Invoke returns the inner
        /// function's string for the last argument.
        /// </summary>
        [Serializable]
        internal class StringFuncAdapter : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncAdapter(FSharpFunc<string, string> clo3)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                return this.InnerFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Tupled factory whose format handling matches the Creator, Builder and Factory variants.
        /// Its result enters the StringCurryWrap3B chain.
        /// </summary>
        [Serializable]
        internal class PrintfFormatCurryMaker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfFormatCurryMaker()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> c = b;
                // ApplyFormat is called anew on every Invoke of this factory, so the same key and
                // format produce a fresh function each time.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(a, c);
                // Starts the Maker chain: StringCurryWrap3B, then StringCurryWrap2, then
                // StringFuncWrapper3.
                return new ClosureFactories.StringCurryWrap3B(d);
            }
        }

        /// <summary>
        /// Final stage of the PrintfFormatCurryMaker chain, reached through StringCurryWrap2.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper3 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFuncWrapper3(FSharpFunc<string, string> clo3)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Applies the third string and returns the result without changing it.
                return this.InnerFunc.Invoke(a);
            }
        }

        /// <summary>
        /// Middle stage of the PrintfFormatCurryMaker chain, built by StringCurryWrap3B.
        /// </summary>
        [Serializable]
        internal class StringCurryWrap2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringCurryWrap2(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string a)
            {
                FSharpFunc<string, string> b = this.InnerFunc.Invoke(a);
                // Wraps the one-string remainder in StringFuncWrapper3.
                return new ClosureFactories.StringFuncWrapper3(b);
            }
        }

        /// <summary>
        /// Outer stage returned by PrintfFormatCurryMaker, holding the three-string function from
        /// ApplyFormat.
        /// </summary>
        [Serializable]
        internal class StringCurryWrap3B : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringCurryWrap3B(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                FSharpFunc<string, FSharpFunc<string, string>> b = this.InnerFunc.Invoke(a);
                // Continues the Maker chain with StringCurryWrap2.
                return new ClosureFactories.StringCurryWrap2(b);
            }
        }

        /// <summary>
        /// Tupled factory whose result enters the StringCurryWrap3 chain. It is otherwise the same
        /// as the other three factories.
        /// </summary>
        [Serializable]
        internal class PrintfFormatCurryBuilder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfFormatCurryBuilder()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> c = b;
                // The same key-and-format call as in the other factories. The only difference is
                // in how the result is wrapped.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(a, c);
                // Starts the Builder chain with StringCurryWrap3.
                return new ClosureFactories.StringCurryWrap3(d);
            }
        }

        /// <summary>
        /// Tupled factory whose result enters the StringCurryOuter3 chain. Only its first stage is
        /// defined among these classes.
        /// </summary>
        [Serializable]
        internal class PrintfFormatCurryFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PrintfFormatCurryFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> c = b;
                // The three-string function from ApplyFormat becomes the inner function of
                // StringCurryOuter3.
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(a, c);
                return new ClosureFactories.StringCurryOuter3(d);
            }
        }

        /// <summary>
        /// Outer stage returned by PrintfFormatCurryFactory. It hands its partial result to
        /// CurriedFuncBox and not to one of the two-string stages defined here.
        /// </summary>
        [Serializable]
        internal class StringCurryOuter3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> InnerFunc;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringCurryOuter3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                this.InnerFunc = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
            {
                // Applies the first string right away, so any effect of that application happens
                // at this call.
                FSharpFunc<string, FSharpFunc<string, string>> b = this.InnerFunc.Invoke(a);
                // The two-string remainder goes to CurriedFuncBox, whose constructor takes the
                // partial function.
                return new ClosureFactories.CurriedFuncBox(b);
            }
        }
    }
}
