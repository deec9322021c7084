/*
 * Holds small serializable F# function objects, each deriving from FSharpFunc and overriding
 * Invoke, so that C# code can stand where curried F# closures are expected. Most types either
 * return their argument unchanged or throw through Operators.FailWith, and need no state. The
 * remaining types each keep one inner curried function in a public field. Their Invoke applies
 * that function to one argument and then returns the partial result unchanged, passes it to a
 * method on a nested type of A, or wraps it in cfu. None of the stored fields is written again
 * after construction.
 */
using System;
using Microsoft.FSharp.Core;
using Alea;


namespace Alea
{
    public static partial class Intrinsic____
    {
        /// <summary>
        /// Adapts a curried function of a name and an AddressSpace so that its second stage comes
        /// back wrapped in cfu instead of being returned directly.
        /// </summary>
        [Serializable]
        internal class AddressSpaceFuncWrapper<TResult> : FSharpFunc<string, FSharpFunc<AddressSpace, TResult>>
        {
            /// <summary>
            /// Set once by the constructor and never reassigned, so every Invoke uses the same
            /// inner function; the attribute only hides it from debugger variable windows.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<string, FSharpFunc<AddressSpace, TResult>> func;
            /// <summary>
            /// No null check is made here, so a null argument only fails later, when Invoke
            /// dereferences the field.
            /// </summary>
            internal AddressSpaceFuncWrapper(FSharpFunc<string, FSharpFunc<AddressSpace, TResult>> func)
            {
                {
                    this.func = func;
                }
            }
            /// <summary>
            /// Only the first argument is applied here; the AddressSpace is not supplied, so the
            /// caller gets back a function that still waits for it, wrapped by cfu around the inner
            /// function's partial result.
            /// </summary>
            public override FSharpFunc<AddressSpace, TResult> Invoke(string name)
            {
                return new cfu<TResult>(this.func.Invoke(name));
            }
        }

        /// <summary>
        /// Returns its argument unchanged, a null string included, so it can be passed wherever an
        /// F# string-to-string function is expected without altering the value.
        /// </summary>
        [Serializable]
        internal class StringIdentity1 : FSharpFunc<string, string>
        {
            internal StringIdentity1()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Final stage of a three-int curried chain: it only forwards the last int to the stored
        /// function and returns that string.
        /// </summary>
        [Serializable]
        internal class FormatGroup1Third : FSharpFunc<int, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, string> func;
            /// <summary>
            /// As with the other wrappers, the stored function is not checked for null; a null
            /// makes Invoke throw NullReferenceException.
            /// </summary>
            internal FormatGroup1Third(FSharpFunc<int, string> func)
            {
                {
                    this.func = func;
                }
            }
            public override string Invoke(int value)
            {
                return this.func.Invoke(value);
            }
        }

        /// <summary>
        /// Middle stage of a curried chain taking two more ints before yielding a string.
        /// </summary>
        [Serializable]
        internal class FormatGroup1Second : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, FSharpFunc<int, string>> func;
            internal FormatGroup1Second(FSharpFunc<int, FSharpFunc<int, string>> func)
            {
                {
                    this.func = func;
                }
            }
            public override FSharpFunc<int, string> Invoke(int value)
            {
                // Applying one int to the stored two-int function leaves a one-int-to-string
                // function.
                var next = this.func.Invoke(value);
                // The partially applied function is not returned directly but handed to a method
                // on a nested type of A, and its result is what the caller sees.
                return A.c2462acc27b1505c7660f61d0c1507013.cb7f686060b01cb1bdc8f1b3ceac472ad(next);
            }
        }

        /// <summary>
        /// Entry stage of a curried three-int function: for a call such as Invoke(1) it applies 1
        /// to the stored function, leaving a function over the remaining two ints.
        /// </summary>
        [Serializable]
        internal class FormatGroup1First : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> func;
            internal FormatGroup1First(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> func)
            {
                {
                    this.func = func;
                }
            }
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int value)
            {
                // The remaining two-int function is passed on in the next line rather than
                // returned as is.
                var next = this.func.Invoke(value);
                // Whatever the nested type of A returns becomes the function that takes the second
                // int, so the behavior of the later stages depends on that call.
                return A.c2286deec3c079d1090db252fcbda40df.cb7f686060b01cb1bdc8f1b3ceac472ad(next);
            }
        }

        /// <summary>
        /// Same identity behavior as StringIdentity1: the input string comes back untouched.
        /// </summary>
        [Serializable]
        internal class StringIdentity2 : FSharpFunc<string, string>
        {
            internal StringIdentity2()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Same forwarding shape as FormatGroup1Third, with its own stored function.
        /// </summary>
        [Serializable]
        internal class FormatGroup2Third : FSharpFunc<int, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, string> func;
            internal FormatGroup2Third(FSharpFunc<int, string> func)
            {
                {
                    this.func = func;
                }
            }
            public override string Invoke(int value)
            {
                return this.func.Invoke(value);
            }
        }

        /// <summary>
        /// Same shape as FormatGroup1Second; only the nested type of A that receives the partial
        /// function differs.
        /// </summary>
        [Serializable]
        internal class FormatGroup2Second : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, FSharpFunc<int, string>> func;
            internal FormatGroup2Second(FSharpFunc<int, FSharpFunc<int, string>> func)
            {
                {
                    this.func = func;
                }
            }
            public override FSharpFunc<int, string> Invoke(int value)
            {
                var next = this.func.Invoke(value);
                return A.c6ab7f1ba09b8d48845a69500b8e636a2.cb7f686060b01cb1bdc8f1b3ceac472ad(next);
            }
        }

        /// <summary>
        /// Same shape as FormatGroup1First, routing its partial result through a different nested
        /// type of A.
        /// </summary>
        [Serializable]
        internal class FormatGroup2First : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> func;
            internal FormatGroup2First(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> func)
            {
                {
                    this.func = func;
                }
            }
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int value)
            {
                var next = this.func.Invoke(value);
                return A.c4401080f57a775527f7cca8058d15cc3.cb7f686060b01cb1bdc8f1b3ceac472ad(next);
            }
        }

        /// <summary>
        /// Another identity function over strings, separate from the others only by type.
        /// </summary>
        [Serializable]
        internal class StringIdentity3 : FSharpFunc<string, string>
        {
            internal StringIdentity3()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Forwards the final int to its stored function, as in the other Third types.
        /// </summary>
        [Serializable]
        internal class FormatGroup3Third : FSharpFunc<int, string>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, string> func;
            internal FormatGroup3Third(FSharpFunc<int, string> func)
            {
                {
                    this.func = func;
                }
            }
            public override string Invoke(int value)
            {
                return this.func.Invoke(value);
            }
        }

        /// <summary>
        /// Third copy of the middle stage; its partial result goes to yet another nested type of A.
        /// </summary>
        [Serializable]
        internal class FormatGroup3Second : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, FSharpFunc<int, string>> func;
            internal FormatGroup3Second(FSharpFunc<int, FSharpFunc<int, string>> func)
            {
                {
                    this.func = func;
                }
            }
            public override FSharpFunc<int, string> Invoke(int value)
            {
                var next = this.func.Invoke(value);
                return A.cab8355ac881bcc0e46987cc295d7e9dc.cb7f686060b01cb1bdc8f1b3ceac472ad(next);
            }
        }

        /// <summary>
        /// Third copy of the entry stage, again routed through its own nested type of A.
        /// </summary>
        [Serializable]
        internal class FormatGroup3First : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> func;
            internal FormatGroup3First(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> func)
            {
                {
                    this.func = func;
                }
            }
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int value)
            {
                var next = this.func.Invoke(value);
                return A.c99acda251f557056227b8311072d5579.cb7f686060b01cb1bdc8f1b3ceac472ad(next);
            }
        }

        /// <summary>
        /// StringIdentity4 through StringIdentity7 all return their input unchanged, exactly like
        /// StringIdentity1.
        /// </summary>
        [Serializable]
        internal class StringIdentity4 : FSharpFunc<string, string>
        {
            internal StringIdentity4()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class StringIdentity5 : FSharpFunc<string, string>
        {
            internal StringIdentity5()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class StringIdentity6 : FSharpFunc<string, string>
        {
            internal StringIdentity6()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class StringIdentity7 : FSharpFunc<string, string>
        {
            internal StringIdentity7()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Turns a message into a thrown exception; T only lets the function fit any expected
        /// result type, since no value of T is ever produced.
        /// </summary>
        [Serializable]
        internal class FailWithMessage1<T> : FSharpFunc<string, T>
        {
            internal FailWithMessage1()
            {
            }
            /// <summary>
            /// Never returns normally, so callers must not expect a value of T back from this path.
            /// </summary>
            public override T Invoke(string message)
            {
                // Operators.FailWith raises an exception carrying the message, so the return
                // statement exists only to satisfy the type checker.
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Identical in behavior to FailWithMessage1: any message passed in is thrown.
        /// </summary>
        [Serializable]
        internal class FailWithMessage2<T> : FSharpFunc<string, T>
        {
            internal FailWithMessage2()
            {
            }
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Same throwing behavior as FailWithMessage1 under a distinct type.
        /// </summary>
        [Serializable]
        internal class FailWithMessage3<T> : FSharpFunc<string, T>
        {
            internal FailWithMessage3()
            {
            }
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Same throwing behavior as FailWithMessage1 under a distinct type.
        /// </summary>
        [Serializable]
        internal class FailWithMessage4<T> : FSharpFunc<string, T>
        {
            internal FailWithMessage4()
            {
            }
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Same throwing behavior as FailWithMessage1 under a distinct type.
        /// </summary>
        [Serializable]
        internal class FailWithMessage5<T> : FSharpFunc<string, T>
        {
            internal FailWithMessage5()
            {
            }
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Same throwing behavior as FailWithMessage1 under a distinct type.
        /// </summary>
        [Serializable]
        internal class FailWithMessage6<T> : FSharpFunc<string, T>
        {
            internal FailWithMessage6()
            {
            }
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Same throwing behavior as FailWithMessage1 under a distinct type.
        /// </summary>
        [Serializable]
        internal class FailWithMessage7<T> : FSharpFunc<string, T>
        {
            internal FailWithMessage7()
            {
            }
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Same throwing behavior as FailWithMessage1; it holds no state, so one instance can serve
        /// any number of calls.
        /// </summary>
        [Serializable]
        internal class FailWithMessage8<T> : FSharpFunc<string, T>
        {
            internal FailWithMessage8()
            {
            }
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }
    }
}
