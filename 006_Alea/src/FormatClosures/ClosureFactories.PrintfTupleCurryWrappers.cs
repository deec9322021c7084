/*
 * Adapts curried F# string functions so that every single-string application passes through a
 * wrapper object one arity lower than the one before. Three entry classes take a (text, format)
 * tuple, hand both halves to MessageCatalog.ApplyFormat, and wrap the curried function it returns:
 * one entry handles seven string slots and two handle three. Each wrapper's Invoke gives one
 * string to its Inner function and wraps the partial result in the next wrapper down. In the
 * three-slot chains, a final one-argument wrapper returns the finished string. No wrapper keeps
 * any state but Inner, which its constructor sets after calling
 * RuntimeInitializer.EnsureInitialized, so strings already applied live only inside the function
 * chain and not in the wrappers.
 */
namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        internal partial class QuinaryPartialFunction : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>
        {
            /// <summary>
            /// Takes the third of the seven strings in the chain that PrintfTupleCurry7Wrapper
            /// starts, because StringCurry5Wrapper puts the five-level function it produces here.
            /// Applying one string leaves a four-level function, which is passed on to
            /// QuaternaryWrapperFunction.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
                Invoke(string a)
            {
                // Any exception from Inner propagates unchanged and no wrapper is built; a null
                // Inner fails here with a NullReferenceException.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
                    next =
                        this.Inner.Invoke(a);
                // A new wrapper is made on every call, so applying this object twice with
                // different strings gives two independent chains; nothing is cached or shared
                // between them.
                return new global::FormatClosures.ClosureFactories.QuaternaryWrapperFunction(next);
            }
        }
        /// <summary>
        /// Second step of the seven-string chain: it holds the six-level function left after
        /// StringCurry6Wrapper applied the first string. Being marked serializable makes Inner part
        /// of its serialized state, so serializing this object also requires the function held in
        /// Inner to be serializable.
        /// </summary>
        [global::System.Serializable]
        internal class StringCurry5Wrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>
        {
            /// <summary>
            /// The curried function still waiting for six strings. The field is public and
            /// writable, so reassigning it after construction changes what every later Invoke
            /// forwards to.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>> Inner;
            /// <summary>
            /// Stores the argument exactly as given, with no null check. A null therefore goes
            /// unnoticed until the first Invoke dereferences it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringCurry5Wrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>> clo2)
            {
                // The initializer runs before the field is stored, as in every constructor in this
                // file, so it has been called before this wrapper can ever be invoked.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                this.Inner = clo2;
            }
            /// <summary>
            /// Example: with Inner = f, Invoke("b") computes f("b"), a five-level function, and
            /// returns it inside a QuinaryPartialFunction that then waits for the third string.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>
                Invoke(string a)
            {
                // Only one string is applied here. The remaining five stay pending inside the
                // function that comes back.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>
                    next =
                        this.Inner.Invoke(a);
                // The wrapper drops one level at each step: six-level in, five-level out, matching
                // QuinaryPartialFunction's base type.
                return new global::FormatClosures.ClosureFactories.QuinaryPartialFunction(next);
            }
        }
        /// <summary>
        /// First step of the seven-string chain: PrintfTupleCurry7Wrapper puts exactly the function
        /// returned by ApplyFormat into this class, so Inner takes all seven strings.
        /// </summary>
        [global::System.Serializable]
        internal class StringCurry6Wrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>
        {
            /// <summary>
            /// Seven-level curried function, unchanged from what ApplyFormat produced. This class
            /// never inspects it, only forwards to it.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>> Inner;
            /// <summary>
            /// NoInlining stops the JIT from inlining these constructors and Invoke overrides, so
            /// each step of the chain keeps its own stack frame.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringCurry6Wrapper(global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>> clo1)
            {
                // Called before Inner is assigned, so initialization does not depend on the
                // argument and happens even when the argument is null.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                this.Inner = clo1;
            }
            /// <summary>
            /// These classes derive from FSharpFunc directly, not from
            /// OptimizedClosures.FSharpFunc, so an F# caller applying several strings at once still
            /// goes through one Invoke and one new wrapper per string.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>
                Invoke(string a)
            {
                // The result expects six more strings; applying the first one is the only work
                // this wrapper does itself.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>
                    next =
                        this.Inner.Invoke(a);
                // Wrapping in StringCurry5Wrapper, rather than returning the result bare, keeps
                // the next application going through a wrapper too.
                return new global::FormatClosures.ClosureFactories.StringCurry5Wrapper(next);
            }
        }
        /// <summary>
        /// Entry point of the seven-string chain. It has no fields, so one instance can be reused
        /// for any number of (text, format) pairs; each call builds its own chain.
        /// </summary>
        [global::System.Serializable]
        internal class PrintfTupleCurry7Wrapper : global::Microsoft.FSharp.Core.FSharpFunc<
            global::System.Tuple<string,
                global::Microsoft.FSharp.Core.PrintfFormat<
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                                            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>,
                    global::Microsoft.FSharp.Core.Unit,
                    string, string, global::System.Tuple<string, string, string, string, string, string, string>>>,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>>
        {
            // The parameterless constructor only triggers runtime initialization, because the
            // class has nothing to store.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            PrintfTupleCurry7Wrapper
                ()
            {
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
            }
            // Trace: Invoke(("t", fmt)) returns StringCurry6Wrapper; applying "1", "2" and "3" in
            // turn yields StringCurry5Wrapper, QuinaryPartialFunction and then
            // QuaternaryWrapperFunction. That is four new objects after this one before the fourth
            // string is given.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>
                Invoke(global::System.Tuple<string,
                    global::Microsoft.FSharp.Core.PrintfFormat<
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>,
                        global::Microsoft.FSharp.Core.Unit,
                        string, string, global::System.Tuple<string, string, string, string, string, string, string>>> tupledArg)
            {
                // The first tuple item is passed to ApplyFormat unchanged; this method does not
                // examine it.
                string text =
                    tupledArg.Item1;
                // The format's last type argument, a tuple of seven strings, matches the seven
                // curried string parameters of its printer type.
                global::Microsoft.FSharp.Core.PrintfFormat<
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>,
                        global::Microsoft.FSharp.Core.Unit,
                        string, string, global::System.Tuple<string, string, string, string, string, string, string>>
                    format =
                        tupledArg.Item2;
                // Reference upcast from the five-parameter PrintfFormat to its four-parameter base
                // class, the form ApplyFormat accepts. No new object is made; only the static type
                // drops the tuple type argument.
                global::Microsoft.FSharp.Core.PrintfFormat<
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>,
                        global::Microsoft.FSharp.Core.Unit, string, string>
                    baseFormat =
                        format;
                // ApplyFormat is instantiated with the seven-level function type as its printer
                // type, so whatever it returns is statically typed to take exactly seven strings,
                // one at a time.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>
                    curried =
                        global::Messages.MessageCatalog.ApplyFormat<
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>>>>>
                            (text, baseFormat);
                // The raw curried function is never returned to the caller; it always comes back
                // inside StringCurry6Wrapper.
                return new global::FormatClosures.ClosureFactories.StringCurry6Wrapper(curried);
            }
        }
        /// <summary>
        /// Last step of the first three-string chain: its Invoke supplies the final string and
        /// returns the resulting string rather than another function.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperA2 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Function that takes the last pending string; earlier strings are already captured
            /// inside it, not in this wrapper.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string, string> Inner
                    ;
            /// <summary>
            /// Receives the one-level function that StringCurry2Wrapper produced after the second
            /// string.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringFuncWrapperA2
                (global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                     clo3)
            {
                // Same initialization step as in the other wrappers, run before the field is set.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // Stored as given. A null here surfaces only when Invoke calls it.
                this.Inner =
                    clo3;
            }
            /// <summary>
            /// Ends the chain: whatever string Inner returns, including null, is passed straight
            /// back to the caller.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // No wrapping happens here, because the result is a string rather than a function.
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// Middle step of the first three-string chain: it holds a two-level function and turns
        /// each application into a StringFuncWrapperA2.
        /// </summary>
        [global::System.Serializable]
        internal class StringCurry2Wrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Two-level function left after StringCurry3Wrapper applied the first string.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                Inner;
            /// <summary>
            /// Stored without checks; the argument type fixes that exactly two strings remain.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringCurry2Wrapper
                (global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                     clo2)
            {
                // Initialization comes before the assignment, matching every constructor in this
                // file.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // Sole state of the wrapper; Invoke reads it on every call.
                this.Inner = clo2;
            }
            /// <summary>
            /// Example: with Inner = g, Invoke("b") computes g("b") and returns
            /// StringFuncWrapperA2(g("b")), which waits for "c".
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                Invoke(string a)
            {
                // Applies the second string, leaving a function of one string.
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                    next =
                        this.Inner.Invoke(a);
                // A new StringFuncWrapperA2 per call, so each partial application stays
                // independent.
                return new global::FormatClosures.ClosureFactories.StringFuncWrapperA2(next);
            }
        }
        /// <summary>
        /// First wrapper of the chain built by PrintfTupleCurry3Wrapper; Inner is the three-level
        /// function returned by ApplyFormat.
        /// </summary>
        [global::System.Serializable]
        internal class StringCurry3Wrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Curried function waiting for three strings, exactly as ApplyFormat returned it.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string
                            >>>
                Inner;
            /// <summary>
            /// PrintfTupleCurry3Wrapper passes its ApplyFormat result straight into this
            /// constructor.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringCurry3Wrapper
                (global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
                     clo1)
            {
                // Runs before the store, so the initializer has been called before any Invoke on
                // this object.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // No copy or validation; this wrapper and its creator share the same function
                // object.
                this.Inner = clo1;
            }
            /// <summary>
            /// Example: with Inner = f, Invoke("a") computes f("a") and returns
            /// StringCurry2Wrapper(f("a")); two strings then remain.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                Invoke(string a)
            {
                // The returned function still expects two strings.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string
                            >>
                    next =
                        this.Inner.Invoke(a);
                // Steps down to the two-level wrapper of the same chain.
                return new global::FormatClosures.ClosureFactories.StringCurry2Wrapper(next);
            }
        }
        /// <summary>
        /// Entry point of a three-string chain that ends in StringFuncWrapperA2. Like the
        /// seven-string entry, it has no fields and builds a fresh chain per call.
        /// </summary>
        [global::System.Serializable]
        internal class PrintfTupleCurry3Wrapper : global::Microsoft.FSharp.Core.FSharpFunc<
            global::System.Tuple<string,
                global::Microsoft.FSharp.Core.PrintfFormat<
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>,
                    global::Microsoft.FSharp.Core.Unit,
                    string, string, global::System.Tuple<string, string, string>>>,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// Nothing to store, so the constructor only runs initialization.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            PrintfTupleCurry3Wrapper
                ()
            {
                // The same initializer call as in the wrappers this entry creates.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
            }
            /// <summary>
            /// Trace: Invoke(("t", fmt)) gives StringCurry3Wrapper; then "a" gives
            /// StringCurry2Wrapper, "b" gives StringFuncWrapperA2, and "c" returns the final
            /// string. That is four Invoke calls in all, and three wrapper objects created.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
                Invoke(
                        global::System.Tuple<string,
                            global::Microsoft.FSharp.Core.
                                PrintfFormat<global::Microsoft.FSharp.Core.
                                FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc
                                    <string,
                                        global::Microsoft.FSharp.Core.
                                            FSharpFunc<string, string>>>,
                                global::Microsoft.FSharp.Core.Unit,
                                string, string, global::System.Tuple<string,
                                                                    string,
                                                                    string>>> tupledArg)
            {
                // Text half of the tuple, handed on to ApplyFormat unchanged.
                string text =
                                  tupledArg.Item1;
                // The format's tuple type argument has three strings, matching the three string
                // parameters of its printer type.
                global::Microsoft.FSharp.Core.
                        PrintfFormat<global::Microsoft.FSharp.Core.
                        FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.
                                    FSharpFunc<string, string>>>,
                        global::Microsoft.FSharp.Core.Unit,
                        string, string, global::System.Tuple<string, string
                            , string>>
                    format =
                        tupledArg.Item2;
                // Implicit upcast to the four-parameter PrintfFormat base class, the same object
                // seen through the type ApplyFormat takes.
                global::Microsoft.FSharp.Core.
                        PrintfFormat<global::Microsoft.FSharp.Core.
                        FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.
                                    FSharpFunc<string, string>>>,
                        global::Microsoft.FSharp.Core.Unit, string, string>
                    baseFormat =
                        format;
                // With the printer type fixed to three curried strings, the result takes exactly
                // three strings.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
                    curried =
                        global::Messages.MessageCatalog.ApplyFormat<
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
                            (text, baseFormat);
                // The curried function is returned only inside StringCurry3Wrapper, never bare.
                return new global::FormatClosures.ClosureFactories.StringCurry3Wrapper(curried);
            }
        }
        /// <summary>
        /// Final step of the second three-string chain; its Invoke returns the completed string.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperB : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// One-level function holding the first two strings already applied.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                Inner;
            /// <summary>
            /// Receives the function that StringCurry2FuncWrapper produced after the second string.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringFuncWrapperB
                (global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                     clo3)
            {
                // Initialization runs first, as in every constructor in this file.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // Stored as is; a null is only detected when Invoke dereferences it.
                this.Inner =
                    clo3;
            }
            /// <summary>
            /// The returned string, or any exception thrown by Inner, goes back to the caller
            /// untouched.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Terminal call; the wrapping stops here because the result is not a function.
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// Middle step of the second three-string chain, the same shape as StringCurry2Wrapper but
        /// ending in StringFuncWrapperB.
        /// </summary>
        [global::System.Serializable]
        internal class StringCurry2FuncWrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Two-level function remaining after the first string.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                Inner;
            /// <summary>
            /// Set once here; no other code in this class writes it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringCurry2FuncWrapper
                (global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                     clo2)
            {
                // Same ordering: initialize first, then store.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // Shared with the creator, not copied.
                this.Inner = clo2;
            }
            /// <summary>
            /// Example: Invoke("b") on Inner = g returns StringFuncWrapperB(g("b")), which waits
            /// for the last string.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                Invoke(string a)
            {
                // The second string is applied; one remains.
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                    next =
                        this.Inner.Invoke(a);
                // Each call creates a separate StringFuncWrapperB, so repeated calls do not
                // interfere.
                return new global::FormatClosures.ClosureFactories.StringFuncWrapperB(next);
            }
        }
        /// <summary>
        /// First wrapper of the chain built by PrintfTupleCurry3FuncWrapper, holding the
        /// three-level ApplyFormat result.
        /// </summary>
        [global::System.Serializable]
        internal class StringCurry3FuncWrapper : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Function waiting for all three strings.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string
                            >>>
                Inner;
            /// <summary>
            /// Filled in directly by PrintfTupleCurry3FuncWrapper.Invoke.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringCurry3FuncWrapper
                (global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
                     clo1)
            {
                // Called before the assignment, so it runs even for a null argument.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // The only field; every later Invoke forwards to it.
                this.Inner = clo1;
            }
            /// <summary>
            /// Example: Invoke("a") on Inner = f returns StringCurry2FuncWrapper(f("a")).
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                Invoke(string a)
            {
                // After this application, two strings are still pending.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string
                            >>
                    next =
                        this.Inner.Invoke(a);
                // Moves to the two-level wrapper of this chain.
                return new global::FormatClosures.ClosureFactories.StringCurry2FuncWrapper(next);
            }
        }
        /// <summary>
        /// Second three-string entry point, structurally identical to PrintfTupleCurry3Wrapper;
        /// only the wrapper classes it produces differ, and its chain ends in StringFuncWrapperB.
        /// </summary>
        [global::System.Serializable]
        internal class PrintfTupleCurry3FuncWrapper : global::Microsoft.FSharp.Core.FSharpFunc<
            global::System.Tuple<string,
                global::Microsoft.FSharp.Core.PrintfFormat<
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>,
                    global::Microsoft.FSharp.Core.Unit,
                    string, string, global::System.Tuple<string, string, string>>>,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
        {
            /// <summary>
            /// The constructor only triggers initialization; there is no state to set.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            PrintfTupleCurry3FuncWrapper
                ()
            {
                // The same initializer as in the wrappers of this chain.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
            }
            /// <summary>
            /// Trace: Invoke(("t", fmt)) gives StringCurry3FuncWrapper; then "a" gives
            /// StringCurry2FuncWrapper, "b" gives StringFuncWrapperB, and "c" returns the string.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
                Invoke(
                        global::System.Tuple<string,
                            global::Microsoft.FSharp.Core.
                                PrintfFormat<global::Microsoft.FSharp.Core.
                                FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc
                                    <string,
                                        global::Microsoft.FSharp.Core.
                                            FSharpFunc<string, string>>>,
                                global::Microsoft.FSharp.Core.Unit,
                                string, string, global::System.Tuple<string,
                                                                    string,
                                                                    string>>> tupledArg)
            {
                // Text passed through to ApplyFormat without inspection.
                string text = tupledArg.Item1;
                // The three-string tuple type argument lines up with the three curried string
                // parameters.
                global::Microsoft.FSharp.Core.
                        PrintfFormat<global::Microsoft.FSharp.Core.
                        FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.
                                    FSharpFunc<string, string>>>,
                        global::Microsoft.FSharp.Core.Unit,
                        string, string, global::System.Tuple<string, string
                            , string>>
                    format =
                        tupledArg.Item2;
                // Reference conversion to the base PrintfFormat type that ApplyFormat declares; no
                // copy is made.
                global::Microsoft.FSharp.Core.
                        PrintfFormat<global::Microsoft.FSharp.Core.
                        FSharpFunc<string,
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.
                                    FSharpFunc<string, string>>>,
                        global::Microsoft.FSharp.Core.Unit, string, string>
                    baseFormat =
                        format;
                // The result is typed to take three strings one at a time.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
                    curried =
                        global::Messages.MessageCatalog.ApplyFormat<
                            global::Microsoft.FSharp.Core.FSharpFunc<string,
                                global::Microsoft.FSharp.Core.FSharpFunc<string,
                                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
                            (text, baseFormat);
                // Wrapped before returning, so the caller only ever sees the wrapper chain.
                return new global::FormatClosures.ClosureFactories.StringCurry3FuncWrapper(curried);
            }
        }
        /// <summary>
        /// Last step of a third three-string chain; returns the completed string from Inner.
        /// </summary>
        [global::System.Serializable]
        internal class StringFuncWrapperH : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            /// <summary>
            /// Function for the final string; earlier strings are held inside it.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                Inner;
            /// <summary>
            /// Receives the one-level function produced by StringCurry2WrapperB.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringFuncWrapperH
                (global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                     clo3)
            {
                // Initialization first, as in every constructor here.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // Stored without checks or copying.
                this.Inner = clo3;
            }
            /// <summary>
            /// Passes Inner's string result, or its exception, straight to the caller.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string a)
            {
                // Terminal application; no further wrapper is created.
                return this.Inner.Invoke(a);
            }
        }
        /// <summary>
        /// Middle step of the chain that StringCurry3WrapperB starts, the same shape as the other
        /// two-level wrappers but ending in StringFuncWrapperH.
        /// </summary>
        [global::System.Serializable]
        internal class StringCurry2WrapperB : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
        {
            /// <summary>
            /// Two-level function left after the first string.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                Inner;
            /// <summary>
            /// Set once at construction.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringCurry2WrapperB
                (global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                     clo2)
            {
                // Runs before the field store.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // No null check; a null fails on the first Invoke.
                this.Inner = clo2;
            }
            /// <summary>
            /// Example: Invoke("b") on Inner = g returns StringFuncWrapperH(g("b")).
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                Invoke(string a)
            {
                // One string remains after this application.
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>
                    next =
                        this.Inner.Invoke(a);
                // A fresh StringFuncWrapperH per call keeps partial applications separate.
                return new global::FormatClosures.ClosureFactories.StringFuncWrapperH(next);
            }
        }
        /// <summary>
        /// Start of a third three-string chain of the same shape as the other two, stepping down to
        /// StringCurry2WrapperB and then StringFuncWrapperH.
        /// </summary>
        [global::System.Serializable]
        internal class StringCurry3WrapperB : global::Microsoft.FSharp.Core.FSharpFunc<string,
            global::Microsoft.FSharp.Core.FSharpFunc<string,
                global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Function still waiting for three strings.
            /// </summary>
            public
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string
                            >>>
                Inner;
            /// <summary>
            /// Stores whatever three-level function its creator supplies.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal
            StringCurry3WrapperB
                (global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
                     clo1)
            {
                // Same initialization order as in every other wrapper.
                global::RuntimeSupport.RuntimeInitializer.EnsureInitialized
                    ();
                // Sole state; read by every Invoke.
                this.Inner = clo1;
            }
            /// <summary>
            /// Example: Invoke("a") on Inner = f returns StringCurry2WrapperB(f("a")), which then
            /// takes the second string.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                    global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
                Invoke(string a)
            {
                // The first string is applied; two remain.
                global::Microsoft.FSharp.Core.FSharpFunc<string,
                        global::Microsoft.FSharp.Core.FSharpFunc<string, string
                            >>
                    next =
                        this.Inner.Invoke(a);
                // Steps down to the two-level wrapper of this chain.
                return new global::FormatClosures.ClosureFactories.StringCurry2WrapperB(next);
            }
        }
    }
}
